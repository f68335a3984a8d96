/*
 * Hidden dual interface whose Size method, at DispId 3, passes Width and then Height as
 * single-precision floats in one call.
 */
namespace QuataRel
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), DefaultMember("_Default"), Guid("471B4210-CF5F-4B9E-AAB9-44B06A345CC7")]
    public interface ISize
    {
        [DispId(3)]
        void Size([In] float Width, [In] float Height);
    }
}
