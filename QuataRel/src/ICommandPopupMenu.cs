/*
 * Describes the popup-menu command's COM interface. It has the same members and DispIds as
 * ICommandPopup but its own interface id, so a COM object supports the two as separate casts. The
 * inherited Command members are redeclared first with new, so the vtable of this dual interface
 * starts with them, and ShowPopup and the image accessors follow. Each image property is split
 * into get_ and set_ methods that share a DispId, with an index that defaults to the normal image
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel;

[Guid("E185F8D8-1D8A-46FA-8FC0-97CC6233B9ED")]
[ComImport]
[TypeLibType((short)4304)]
public interface ICommandPopupMenu : Command
{
    [DispId(-801)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Delete();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    new void ShowDescriptionPopup([In] float X, [In] float Y);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)64)]
    [DispId(99)]
    new void _Reserved01([In] int Flags);

    /// <summary>
    /// Takes the target CommandBar as an interface pointer and returns the resulting
    /// CommandBarControl; omitting BeforeIndex passes -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(98)]
    [TypeLibFunc((short)64)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

    /// <summary>
    /// X and Y are VARIANTs, so a number of any COM-compatible type may be passed, and an omitted
    /// one arrives as a missing argument.
    /// </summary>
    [DispId(103)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ShowPopup([Optional, In, MarshalAs(UnmanagedType.Struct)] object X, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Y);

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    /// <summary>
    /// The getter and setter share DispId 13, so an IDispatch caller sees one indexed Image
    /// property. To keep the default Index from C#, pass ppVal by name.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_Image([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    [TypeLibFunc((short)1024)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [TypeLibFunc((short)1024)]
    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_MediumImageID([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void set_MediumImage([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

    /// <summary>
    /// Returns a BSTR converted to a .NET string. Setting the value goes through set_LargeImageID
    /// with the same Index.
    /// </summary>
    [DispId(18)]
    [TypeLibFunc((short)1024)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    [TypeLibFunc((short)1024)]
    void set_LargeImageID([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(17)]
    Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_LargeImage([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
}
