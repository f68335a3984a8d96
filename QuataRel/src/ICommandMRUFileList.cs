/*
 * Exposes the MRU file list command through COM as a Command that redeclares four inherited
 * members with new, so each keeps its slot, in the order shown, in this dual interface's own
 * vtable. The interface names _Default as the default member for late-bound and reflection
 * callers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel;

[TypeLibType((short)4304)]
[DefaultMember("_Default")]
[Guid("34518F8C-C070-4C52-B832-A7A0529D5D41")]
[ComImport]
public interface ICommandMRUFileList : Command
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-801)]
    new void Delete();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    new void ShowDescriptionPopup([In] float X, [In] float Y);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)64)]
    [DispId(99)]
    new void _Reserved01([In] int Flags);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(98)]
    [TypeLibFunc((short)64)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
}
