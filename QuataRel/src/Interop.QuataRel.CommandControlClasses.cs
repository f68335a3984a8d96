/*
 * Declares managed views of COM types: int-sized enums that keep their type-library GUIDs, and COM
 * class wrappers whose methods have no managed bodies. Each class is marked ComImport, so creating
 * or casting one goes through the runtime's COM interop layer. Every extern method is marked
 * InternalCall with MethodCodeType.Runtime, so the runtime supplies its body by calling into the
 * underlying COM object. The enums reach those calls as plain int arguments, such as the
 * image-state index taken by the image accessors of CommandCustomPopupClass. Several classes also
 * name event source interfaces, so COM events can be raised as managed events, while all other
 * state lives in the COM object.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
    #region Generated enums for LANSATO_DSXP_2

	/// <summary>
	/// The Guid attribute gives the enum its type-library identity, and the int base matches a
	/// 32-bit COM enum. As with any C# enum, an int outside the listed members can still be cast to
	/// it and passed through.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("5BBF0749-9CB0-4800-89AD-78E3403D88A4")]
	public enum CommandHighlightStateConstants : int
	{
		/// <summary>
		/// Only two highlight states exist: normal is 0 and hot is 1.
		/// </summary>
		dsxpCommandHighlightStateNormal = 0,
		dsxpCommandHighlightStateHot = 1,
	}

	[System.Runtime.InteropServices.GuidAttribute("EF2CC619-F49F-4C8E-8793-D90BAB097243")]
	public enum CommandComboBoxDropDownStyleConstants : int
	{
		/// <summary>
		/// Inherit is -1, set apart from the zero-based styles, but a default-initialized field of
		/// this enum holds 0, which is ImageAndText rather than Inherit.
		/// </summary>
		dsxpCommandComboBoxDropDownStyleInherit = -1,
		dsxpCommandComboBoxDropDownStyleImageAndText = 0,
		dsxpCommandComboBoxDropDownStyleTextOnly = 1,
		dsxpCommandComboBoxDropDownStyleImageOnly = 2,
	}

	[System.Runtime.InteropServices.GuidAttribute("8A0A2C76-FE12-42EC-A6ED-22560913F4D1")]
	public enum CommandPopupAnimationStyleConstants : int
	{
		/// <summary>
		/// Here too default(CommandPopupAnimationStyleConstants) is None (0), not Inherit (-1), so
		/// an unset field means no animation rather than inheriting one.
		/// </summary>
		dsxpCommandPopupAnimationStyleInherit = -1,
		dsxpCommandPopupAnimationStyleNone = 0,
		dsxpCommandPopupAnimationStyleSystemDefault = 1,
		dsxpCommandPopupAnimationStyleRandom = 2,
		dsxpCommandPopupAnimationStyleUnfold = 3,
		dsxpCommandPopupAnimationStyleSlide = 4,
		dsxpCommandPopupAnimationStyleFade = 5,
	}

	[System.Runtime.InteropServices.GuidAttribute("E163689A-38E8-42D4-BF83-9A9F64A3F0B2")]
	public enum CommandImageIndexConstants : int
	{
		/// <summary>
		/// These five values are the index argument of get_Image/set_Image and the medium and large
		/// variants in CommandCustomPopupClass, where Normal (0) is the default argument.
		/// </summary>
		dsxpCommandImageIndexNormal = 0,
		dsxpCommandImageIndexHighlight = 1,
		dsxpCommandImageIndexPressed = 2,
		dsxpCommandImageIndexDisabled = 3,
		dsxpCommandImageIndexLowColor = 4,
	}

	[System.Runtime.InteropServices.GuidAttribute("4A50F134-A58A-49F5-8488-41FFAF7CDA8C")]
	public enum CommandCaptionStyleConstants : int
	{
		/// <summary>
		/// default(CommandCaptionStyleConstants) is Default (0), while Inherit must be passed as -1
		/// explicitly.
		/// </summary>
		dsxpCommandCaptionStyleInherit = -1,
		dsxpCommandCaptionStyleDefault = 0,
		dsxpCommandCaptionStyleCaptionOnly = 1,
		dsxpCommandCaptionStyleCaptionOnlyInMenus = 2,
		dsxpCommandCaptionStyleCaptionAndImage = 3,
	}

	[System.Runtime.InteropServices.GuidAttribute("97637CFA-4E72-4B78-AC2F-BD3CF559BA3E")]
	public enum CommandLabelStyleConstants : int
	{
		/// <summary>
		/// Three values, with the same -1 Inherit pattern as the other style enums.
		/// </summary>
		dsxpCommandLabelStyleInherit = -1,
		dsxpCommandLabelStyleNone = 0,
		dsxpCommandLabelStyleLabel = 1,
	}
    #endregion
}

namespace QuataRel
{
    /// <summary>
    /// Wraps a COM collection of list items. ClassInterface None means no automatic class interface
    /// is exposed, so members are reached through the implemented interfaces, and IEnumerable lets
    /// foreach walk the items.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5082DDA1-4967-494C-BBAE-835B6D286EF5")]
    public class CommandListItemsClass :
        ICommandListItems,
        CommandListItems,
        IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler turns the
        /// IEnumVARIANT returned by COM into a managed IEnumerator, and TypeLibFunc 64 is the
        /// FHidden flag, which hides the member from browsers but leaves it callable.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return:
            MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        /// <summary>
        /// Swap takes two int positions. Range checking happens on the COM side, and a failing
        /// HRESULT from it surfaces as a COMException.
        /// </summary>
        [DispId(3)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Swap([In] int Index1, [In] int Index2);
        /// <summary>
        /// Both arguments are optional VARIANTs, so an omitted one is passed from C# as
        /// Type.Missing. How Caption and Value combine in the match is decided by the COM object.
        /// </summary>
        [DispId(4)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool Exists([In, Optional, MarshalAs(UnmanagedType.Struct)] object Caption, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Clear();
        /// <summary>
        /// Caption and Value marshal as BSTRs and default to empty strings, Image is an optional
        /// VARIANT, and BeforeIndex defaults to -1. The new item comes back as an interface pointer
        /// wrapped in a runtime-callable wrapper.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandListItem AddItem([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Value, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Image, [In] int BeforeIndex = -1);
    }

    /// <summary>
    /// Wraps one list item. DefaultMember names Caption as the member used for late-bound default
    /// access.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Caption")]
    [Guid("73535BF6-6183-45A6-AC31-1712AE289F62")]
    public class CommandListItemClass :
        ICommandListItem,
        CommandListItem
    {
        /// <summary>
        /// DispId 2 deletes this item through the item itself, not through the collection.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Delete();
    }
    /// <summary>
    /// Combo box wrapper. The ComSourceInterfaces string lists event interfaces separated by null
    /// characters and ends with a double null, and the _Event interface exposes those COM events as
    /// .NET events.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("14E6450D-982B-44C3-9076-34F41FEDAEFA")]
    [ComSourceInterfaces("QuataRel._ICommandComboBoxEvents\0\0")]
    [DefaultMember("_Default")]
    public class CommandComboBoxClass :
        ICommandComboBox,
        CommandComboBox,
        _ICommandComboBoxEvents_Event
    {
        /// <summary>
        /// Delete, ShowDescriptionPopup, _Reserved01 and _CopyTo recur with the same DispIds (-801,
        /// 10, 99, 98) in the combo box, MRU file list, custom popup and edit wrappers, so one
        /// calling pattern serves all four.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-801)]
        public extern virtual void Delete();
        /// <summary>
        /// X and Y are single-precision floats, and their unit is set by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        public extern virtual void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden by TypeLibFunc 64, and its Flags value is passed through unchecked.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(99)]
        public extern virtual void _Reserved01([In] int Flags);
        /// <summary>
        /// Takes the target CommandBar as an interface pointer and an insert position that defaults
        /// to -1, and returns the new control typed only as CommandBarControl, so callers cast it
        /// to reach control-specific members.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
    /// <summary>
    /// Collection of command bars, enumerated through the same DispId -4 and enumerator marshaler
    /// as CommandListItemsClass.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CD9DCD2C-FE79-40F7-987A-C60C7811B3BC")]
    public class CommandBarsClass :
        ICommandBars,
        CommandBars,
        IEnumerable
    {
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike CommandListItemsClass.Swap, these indexes are VARIANTs, so their COM type follows
        /// the managed value passed in: an int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// AddToolBar, AddMenuBar and AddStatusBar share one signature. Name defaults to an empty
        /// BSTR, Visible to false, and InsertBefore is an optional VARIANT, and each returns the
        /// interface specific to its kind of bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(200)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarToolBar AddToolBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarMenuBar AddMenuBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// GetToolBar, GetMenuBar and GetStatusBar take a VARIANT index and return a bar-specific
        /// interface. What happens when the index refers to a bar of another kind is decided by the
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(250)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarToolBar GetToolBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(251)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarMenuBar GetMenuBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual CommandBarStatusBar AddStatusBar([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(false)] bool Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(303)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarStatusBar GetStatusBar([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Getter of an indexed property (SpecialName, DispId 25). C# cannot declare parameterized
        /// properties, so callers invoke this method directly with a dock-site constant.
        /// </summary>
        [DispId(25)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual CommandBarDockSiteStyle get_DefaultDockSiteStyle([In] CommandBarDockSiteConstants DockSite);
        /// <summary>
        /// Hidden. MoveToBeforeID is optional, so omitting it passes Type.Missing and leaves
        /// placement to the COM side.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        /// <summary>
        /// Hidden. SourceID selects the bar to copy, CopyName is required, and the copy returns as
        /// the general CommandBar interface.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBar Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        /// <summary>
        /// The dock site defaults to dsxpCommandBarDockSiteDefault when no argument is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        public extern virtual void Align([In] CommandBarDockSiteConstants DockSite = CommandBarDockSiteConstants.dsxpCommandBarDockSiteDefault);
    }
    /// <summary>
    /// MRU file list wrapper, with the same event wiring and default member as the combo box.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandMRUFileListEvents\0\0")]
    [DefaultMember("_Default")]
    [Guid("51CFB277-78E5-48AE-9BE4-FBBF33BB5BFA")]
    public class CommandMRUFileListClass :
        ICommandMRUFileList,
        CommandMRUFileList,
        _ICommandMRUFileListEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-801)]
        public extern virtual void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        public extern virtual void ShowDescriptionPopup([In] float X, [In] float Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(99)]
        [TypeLibFunc((short)64)]
        public extern virtual void _Reserved01([In] int Flags);
        [DispId(98)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
    /// <summary>
    /// Custom popup wrapper, the one control here that declares no DefaultMember.
    /// </summary>
    [ComImport]
    [Guid("E70827A1-72F1-4B9E-A195-AD903230601C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandCustomPopupEvents\0\0")]
    public class CommandCustomPopupClass :
        ICommandCustomPopup,
        CommandCustomPopup,
        _ICommandCustomPopupEvents_Event
    {
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Delete();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ShowDescriptionPopup([In] float X, [In] float Y);
        [DispId(99)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void _Reserved01([In] int Flags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc((short)64)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
        /// <summary>
        /// Unlike ShowDescriptionPopup, the coordinates here are optional VARIANTs, so either one
        /// can be omitted and arrives as missing.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// Image, MediumImage and LargeImage are indexed properties, each split into a get_ and
        /// set_ method that share one DispId. For example,
        /// get_Image(CommandImageIndexConstants.dsxpCommandImageIndexDisabled) passes 3 as the
        /// index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(13)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        /// <summary>
        /// Setters take the index first and the new value last, matching COM property-put order,
        /// and the index defaults to Normal.
        /// </summary>
        [DispId(13)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// The ID accessors carry TypeLibFunc 1024 (FNonBrowsable) and exchange BSTR strings rather
        /// than Image interfaces.
        /// </summary>
        [DispId(16)]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public extern virtual string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(16)]
        [SpecialName]
        [TypeLibFunc((short)1024)]
        public extern virtual void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Medium-size image per state, with the same index rules as Image.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public extern virtual Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(15)]
        [SpecialName]
        public extern virtual void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Large-image ID accessors, non-browsable like MediumImageID.
        /// </summary>
        [DispId(18)]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [DispId(18)]
        [TypeLibFunc((short)1024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public extern virtual void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Large image per state, read and written through the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(17)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(17)]
        public extern virtual void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
    /// <summary>
    /// Edit control wrapper, with event source wiring and a default member like the combo box.
    /// </summary>
    [ComImport]
    [DefaultMember("_Default")]
    [Guid("16D5A27F-A755-4A6A-8D65-6E761AE25D03")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuataRel._ICommandEditEvents\0\0")]
    public class CommandEditClass :
        ICommandEdit,
        CommandEdit,
        _ICommandEditEvents_Event
    {
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Delete();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ShowDescriptionPopup([In] float X, [In] float Y);
        /// <summary>
        /// Hidden member with the same DispId 99 as in the other controls.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void _Reserved01([In] int Flags);
        /// <summary>
        /// Same copy operation as in the other controls: the -1 default insert position and the
        /// result typed as CommandBarControl.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
}
