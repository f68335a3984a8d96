/*
 * Declares wrappers for four COM command classes (split popup menu, static, tool button and window
 * list) and the integer enumerations their members take. Each class is marked ComImport with a
 * Guid, so constructing it with new asks COM to create the object registered under that class id.
 * Each extern InternalCall method has no managed body; the runtime forwards the call to the
 * matching COM method. ClassInterface None means no extra class interface is generated, so callers
 * reach members through the interfaces each class lists, and events arrive through the source
 * interface named in ComSourceInterfaces.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
    /// <summary />
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("A0ADB3E1-0DDF-4E44-88D2-54AE2188ED0D")]
    [ComSourceInterfaces((string) "QuataRel._ICommandSplitPopupMenuEvents\0\0")]
    public class CommandSplitPopupMenuClass : ICommandSplitPopupMenu, CommandSplitPopupMenu, _ICommandSplitPopupMenuEvents_Event
    {
        /// <summary>
        /// The runtime forwards this call to the COM object, and dispatch clients reach it under id
        /// -801.
        /// </summary>
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// X and Y go by value as 4-byte floats, and the In attribute marks them as input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag, so type-library browsers hide this method. It keeps
        /// dispatch id 99 and passes Flags through as a plain integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(99)]
        [TypeLibFunc((short)64)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// Also hidden (flag 64). The CommandBar argument and the returned CommandBarControl both
        /// travel as COM interface pointers. BeforeIndex is optional and becomes -1 when a caller
        /// leaves it out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        [TypeLibFunc((short)64)]
        public virtual extern CommandBarControl _CopyTo([In][MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In][Optional][DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Unlike ShowDescriptionPopup, this method takes its coordinates as optional VARIANTs
        /// (object marshalled with UnmanagedType.Struct). Either one may be omitted or given any
        /// variant-compatible value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern void ShowPopup([In][Optional][MarshalAs(UnmanagedType.Struct)] object X, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// get_Image and set_Image share dispatch id 13 and SpecialName, which makes them the two
        /// accessors of one indexed Image property. Index picks the image slot and defaults to
        /// dsxpCommandImageIndexNormal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern Image get_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// This is the put accessor for id 13. Index comes first and the new image, an interface
        /// pointer, comes last, which matches property-put order where the value follows the
        /// indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern void set_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// TypeLibFunc 1024 is FNonBrowsable, so property browsers leave this member out. The
        /// string comes back as a BSTR and is marshalled into a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [DispId(16)]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_MediumImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Put accessor for id 16, also non-browsable. pVal is sent as a BSTR for the slot chosen
        /// by Index.
        /// </summary>
        [TypeLibFunc((short)1024)]
        [SpecialName]
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MediumImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Id 15 returns an image object, while id 16 carries a string under the same Index, so the
        /// two are distinct dispatch members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        public virtual extern Image get_MediumImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Put accessor for id 15. The image is passed as an interface pointer for the slot chosen
        /// by Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        public virtual extern void set_MediumImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Large-size counterpart of the id-16 string: dispatch id 18, non-browsable,
        /// BSTR-marshalled and indexed with the same default.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)1024)]
        [SpecialName]
        public virtual extern string get_LargeImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// As with the medium version, Index must precede the string value in the call.
        /// </summary>
        [DispId(18)]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_LargeImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Id 17 returns the large image as an interface pointer and pairs with the setter below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern Image get_LargeImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [SpecialName]
        public virtual extern void set_LargeImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
    /// <summary />
    [Guid("BECDD7C8-1ED7-4B35-9E86-C38DE6B22471")]
    [ClassInterface((short)0)]
    [ComSourceInterfaces((string) "QuataRel._ICommandStaticEvents\0\0")]
    [ComImport]
    public class CommandStaticClass : ICommandStatic, CommandStatic, _ICommandStaticEvents_Event
    {
        /// <summary>
        /// Uses the same dispatch ids (-801, 10, 99, 98, 13) as CommandSplitPopupMenuClass. This
        /// class exposes only the Image property, with no medium or large image members and no
        /// ShowPopup.
        /// </summary>
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden from browsers by flag 64, as in the other classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// BeforeIndex again defaults to -1 when omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(98)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CommandBarControl _CopyTo([In][MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In][Optional][DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// This is the only image property here, and Index defaults to dsxpCommandImageIndexNormal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(13)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
    /// <summary />
    [Guid("35F139BA-2D45-4456-81A6-A82E8B85A303")]
    public enum CommandStaticTextTypeConstants
    {
        /// <summary>
        /// Zero, so a field of this enum that was never assigned reads as Text.
        /// </summary>
        dsxpCommandStaticTextTypeText = 0,
        dsxpCommandStaticTextTypeKeyCapsLock = 1,
        dsxpCommandStaticTextTypeKeyNumLock = 2,
        dsxpCommandStaticTextTypeKeyInsert = 3,
        dsxpCommandStaticTextTypeKeyScrollLock = 4,
        dsxpCommandStaticTextTypeTime = 5,
        dsxpCommandStaticTextTypeDate = 6,
        dsxpCommandStaticTextTypeKana = 7
    }

    /// <summary />
    [Guid("BB51B333-F5BF-4C05-9A17-576D5A6B7187")]
    public enum CommandStyleConstants
    {
        /// <summary>
        /// Each member after None is a distinct single bit, so values can be OR-ed into a mask. For
        /// example, BackColor | ForeColor is 4 | 8 = 12, and None (0) is the empty mask.
        /// </summary>
        dsxpCommandStyleNone = 0,
        dsxpCommandStyleDisabledImageStyle = 1,
        dsxpCommandStyleAppearance = 2,
        dsxpCommandStyleBackColor = 4,
        dsxpCommandStyleForeColor = 8,
        dsxpCommandStyleHighlightBackColor = 0x10,
        dsxpCommandStyleHighlightForeColor = 0x20,
        dsxpCommandStylePopupMenuBackColor = 0x40,
        dsxpCommandStylePopupMenuForeColor = 0x80,
        dsxpCommandStyleHighlightImageStyle = 0x100,
        dsxpCommandStyleImageStyle = 0x200,
        /// <summary>
        /// This is the highest bit used, so a mask holding every member is 0x7FF = 2047.
        /// </summary>
        dsxpCommandStyleBorderStyle = 0x400
    }

    /// <summary />
    [Guid("C3BFC617-B6D8-4C67-BD34-6906A7D463CA")]
    public enum CommandToolBarIconSizeConstants
    {
        /// <summary>
        /// Inherit is -1, outside the sizes 0 to 2. The numbers do not follow size order, because
        /// Large is 1 and Medium is 2.
        /// </summary>
        dsxpCommandToolBarIconSizeInherit = -1,
        dsxpCommandToolBarIconSizeNormal = 0,
        dsxpCommandToolBarIconSizeLarge = 1,
        dsxpCommandToolBarIconSizeMedium = 2
    }

    /// <summary />
    [ComImport]
    [Guid("99A7003B-F7C5-4330-A1D7-95652D898432")]
    [ClassInterface((short)0)]
    [ComSourceInterfaces((string) "QuataRel._ICommandToolButtonEvents\0\0")]
    public class CommandToolButtonClass : ICommandToolButton, CommandToolButton, _ICommandToolButtonEvents_Event
    {
        /// <summary>
        /// The member layout matches CommandSplitPopupMenuClass except that ShowPopup is absent.
        /// Delete is forwarded under dispatch id -801.
        /// </summary>
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Flag 64 hides this method from type-library browsers.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// BeforeIndex defaults to -1, and both CommandBar objects cross as interface pointers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        public virtual extern CommandBarControl _CopyTo([In][MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In][Optional][DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// Dispatch id 13 pairs this getter with set_Image below, and Index defaults to the normal
        /// slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern Image get_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern void set_Image([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Non-browsable (1024) BSTR property under dispatch id 16.
        /// </summary>
        [TypeLibFunc((short)1024)]
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [TypeLibFunc((short)1024)]
        [SpecialName]
        public virtual extern void set_MediumImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// The attribute order here differs from the other classes but has no effect, because
        /// dispatch id 15 is what binds getter and setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern Image get_MediumImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_MediumImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Id 18 is non-browsable like id 16 and returns a BSTR for the chosen Index.
        /// </summary>
        [DispId(18)]
        [SpecialName]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)1024)]
        [DispId(18)]
        [SpecialName]
        public virtual extern void set_LargeImageID([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Getter for id 17. The matching setter below takes Index first and the image last.
        /// </summary>
        [SpecialName]
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void set_LargeImage([In][Optional][DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In][MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
    /// <summary />
    [Guid("8D10E4A7-7612-470B-9A9F-5563C70FA79B")]
    public enum CommandToolButtonStateConstants
    {
        /// <summary>
        /// No explicit values, so Unchecked is 0 and Checked is 1.
        /// </summary>
        dsxpCommandToolButtonStateUnchecked,
        dsxpCommandToolButtonStateChecked
    }

    /// <summary />
    [Guid("BD6C15EB-FAC0-49EF-8059-BA4282D75545")]
    public enum CommandTypeConstants
    {
        /// <summary>
        /// Values run from 0 to 12 with no gaps. ToolButton is 0, the value an unassigned field
        /// holds.
        /// </summary>
        dsxpCommandTypeToolButton = 0,
        dsxpCommandTypeEdit = 1,
        dsxpCommandTypeComboBox = 2,
        dsxpCommandTypePopup = 3,
        dsxpCommandTypePopupMenu = 4,
        dsxpCommandTypeSplitPopup = 5,
        dsxpCommandTypeSplitPopupMenu = 6,
        dsxpCommandTypeWindowList = 7,
        dsxpCommandTypeMRUFileList = 8,
        dsxpCommandTypeStatic = 9,
        dsxpCommandTypeCustomPopup = 10,
        dsxpCommandTypeSplitCustomPopup = 11,
        dsxpCommandTypeProgress = 12
    }

    /// <summary />
    [DefaultMember("_Default")]
    [Guid("CF799040-B194-47C0-AB82-C79EC5017078")]
    [ComSourceInterfaces((string) "QuataRel._ICommandWindowListEvents\0\0")]
    [ClassInterface((short)0)]
    [ComImport]
    public class CommandWindowListClass : ICommandWindowList, CommandWindowList, _ICommandWindowListEvents_Event
    {
        /// <summary>
        /// DefaultMember("_Default") names the member that late-bound callers use when they give no
        /// member name. The class itself declares only the four members below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        public virtual extern void Delete();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden by flag 64 and reached under dispatch id 99.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// Here Optional and DefaultParameterValue come before In, which changes nothing, so
        /// BeforeIndex still defaults to -1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        public virtual extern CommandBarControl _CopyTo([In][MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [Optional][DefaultParameterValue(-1)][In] int BeforeIndex);
    }
}
