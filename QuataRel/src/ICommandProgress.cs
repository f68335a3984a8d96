/*
 * Gives the progress command its own COM interface identity and adds no members of its own. It
 * redeclares the four Command members with new so they keep their slot order in this dual
 * interface, and it names _Default as the default member for late-bound and reflection callers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel;

[TypeLibType((short)4304)]
[Guid("6EAD9656-6849-4A60-A66E-62D26A2F9460")]
[ComImport]
[DefaultMember("_Default")]
public interface ICommandProgress : Command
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
    [TypeLibFunc((short)64)]
    [DispId(98)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
}
