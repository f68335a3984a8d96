/*
 * Describes the popup command's COM interface. The four inherited Command members come first,
 * redeclared with new so they hold the leading vtable slots, and ShowPopup and three image
 * properties follow. C# has no named indexed properties, so each property appears as a get_ and
 * set_ method pair that shares one DispId, which late-bound callers resolve to the property get
 * and put. Every image accessor takes an image index state that defaults to the normal one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel;

[TypeLibType((short)4304)]
[Guid("9A7E781F-BC76-4A96-89AD-DC1F264172D3")]
[ComImport]
public interface ICommandPopup : Command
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

    /// <summary>
    /// BeforeIndex is -1 when omitted, and the returned CommandBarControl interface pointer is
    /// wrapped by the runtime before the caller sees it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)64)]
    [DispId(98)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

    /// <summary>
    /// Unlike ShowDescriptionPopup, both coordinates here are optional VARIANTs, so either may be
    /// left out; an omitted one reaches the COM side as a missing argument rather than as a number.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(103)]
    void ShowPopup([Optional, In, MarshalAs(UnmanagedType.Struct)] object X, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Y);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    /// <summary>
    /// Index comes before the required ppVal, so C# can use its default only when ppVal is passed
    /// as a named argument. The same holds for every set_ method below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void set_Image([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

    /// <summary>
    /// The string comes back as a BSTR, which the marshaler converts to a .NET string and frees.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)1024)]
    [DispId(16)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [DispId(16)]
    [TypeLibFunc((short)1024)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_MediumImageID([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_MediumImage([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    [TypeLibFunc((short)1024)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [TypeLibFunc((short)1024)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    void set_LargeImageID([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_LargeImage([Optional, In, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
}
