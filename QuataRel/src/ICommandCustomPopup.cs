/*
 * Binds a custom-popup command COM object to .NET. It shares Delete, ShowDescriptionPopup and the
 * hidden members with the combo-box and edit commands, and it also opens its popup and gets or
 * sets the Image, MediumImage and LargeImage properties along with string IDs for the medium and
 * large ones. Each image accessor takes a CommandImageIndexConstants Index that defaults to
 * dsxpCommandImageIndexNormal. The getter and setter of one property share a DispId, so COM treats
 * them as a single indexed property.
 */
namespace QuataRel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("C9F93FB8-BB83-4DAD-9DA3-B6F1F7382B69")]
    public interface ICommandCustomPopup : Command {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(99)]
        void _Reserved01([In] int Flags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        
        /// <summary>
        /// Both coordinates are optional VARIANTs, unlike the required floats of
        /// ShowDescriptionPopup, so ShowPopup() can be called with no position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        void ShowPopup([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);
        
        /// <summary>
        /// Shares DispId 13 with set_Image. Index picks which image state is read and defaults to
        /// the normal one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        
        /// <summary>
        /// COM propput order puts Index first and the new Image last. Index is Optional with a
        /// default, but because it comes before ppVal, a caller can leave it out only by passing
        /// ppVal as a named argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        void set_Image([In] [Optional] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
        
        /// <summary>
        /// TypeLibFunc 1024 is FNonBrowsable, which keeps this ID property out of property
        /// browsers. It returns a BSTR for the chosen Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(((short)(1024)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        
        /// <summary>
        /// Setter of the DispId 16 property; the string pVal comes last, after the optional Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(((short)(1024)))]
        void set_MediumImageID([In] [Optional] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        
        /// <summary>
        /// Writes the medium image for Index, using the same argument order as set_Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        void set_MediumImage([In] [Optional] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
        
        /// <summary>
        /// Non-browsable string ID of the large image at DispId 18, read for each Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(((short)(1024)))]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        
        /// <summary>
        /// Sets the large image's string ID and pairs with get_LargeImageID through DispId 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(((short)(1024)))]
        void set_LargeImageID([In] [Optional] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        
        /// <summary>
        /// Writes the large image for Index, with Index first and Image last as in set_Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(17)]
        void set_LargeImage([In] [Optional] [DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In] [MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
}
