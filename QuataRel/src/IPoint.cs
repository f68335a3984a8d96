/*
 * Hidden dual interface; Move passes new Left and Top coordinates as single-precision floats under
 * DispId 3.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("_Default"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("DE566928-0ED1-42EA-B10F-A874924C79BB")]
    public interface IPoint
    {
        [DispId(3)]
        void Move([In] float Left, [In] float Top);
    }
}
