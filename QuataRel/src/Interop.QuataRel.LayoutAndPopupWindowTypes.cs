/*
 * Declares the managed side of a COM type library's layout, popup-window, scroll and size types,
 * so that .NET code can call them through runtime-callable wrappers. The ComImport classes hold no
 * managed code. Each extern method is supplied by the runtime, which forwards the call to the COM
 * object identified by the class Guid, and DispId gives the member id used for late-bound
 * dispatch. The layout methods take a format and three bitmask enums that pick which elements,
 * styles and behaviours are written or read; every mask is optional and falls back to zero. Popup
 * windows are created, looked up, reordered and cloned through the collection class, which can
 * also be walked with foreach. The enums are plain integers sent across the COM boundary, so
 * changing a member's value changes what the COM side receives.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Identifiers fall into numeric ranges by area: menu commands from 0x7d1, customization
    /// commands from 0x835 and 0x898, dialog entries from 0x1388, 0x1770, 0x17d4 and 0x1838, and
    /// animation entries from 0xbb8. Every member has an explicit value, so declaration order means
    /// nothing; compare values, not positions.
    /// </summary>
    [Guid("7D955E2A-485D-4A99-8441-B377CAE1BC07")]
    public enum LanguageIDConstants
    {
        /// <summary>
        /// Values run consecutively up to 0x7db, then the next group starts at 0x7e4, so
        /// Enum.IsDefined returns false for the numbers in between.
        /// </summary>
        dsxpLanguageID_SYSCMD_SYSMENURESTORE = 0x7d1,
        dsxpLanguageID_SYSCMD_SYSMENUMOVE = 0x7d2,
        dsxpLanguageID_SYSCMD_SYSMENUSIZE = 0x7d3,
        dsxpLanguageID_SYSCMD_SYSMENUMINIMIZE = 0x7d4,
        dsxpLanguageID_SYSCMD_SYSMENUMAXIMIZE = 0x7d5,
        dsxpLanguageID_SYSCMD_SYSMENUCLOSE = 0x7d6,
        dsxpLanguageID_SYSCMD_SYSMENUNEWTABGROUPHORZ = 0x7d7,
        dsxpLanguageID_SYSCMD_SYSMENUNEWTABGROUPVERT = 0x7d8,
        dsxpLanguageID_SYSCMD_SYSMENUMOVETONEXTTABGROUP = 0x7d9,
        dsxpLanguageID_SYSCMD_SYSMENUMOVETOPREVIOUSTABGROUP = 0x7da,
        dsxpLanguageID_SYSCMD_SYSMENUNEXT = 0x7db,
        dsxpLanguageID_SYSCMD_DOCKMENUHIDE = 0x7e4,
        dsxpLanguageID_SYSCMD_DOCKMENUFLOATING = 0x7e5,
        dsxpLanguageID_SYSCMD_DOCKMENUAUTOHIDE = 0x7e6,
        /// <summary>
        /// The 0x835 to 0x838 block is separate from the 0x898 customization block declared further
        /// down.
        /// </summary>
        dsxpLanguageID_SYSCMD_CUSTOMIZEADDREMOVEBUTTONS = 0x835,
        dsxpLanguageID_SYSCMD_CUSTOMIZERESETTOOLBAR = 0x836,
        dsxpLanguageID_SYSCMD_CUSTOMIZETOOLBAR = 0x837,
        dsxpLanguageID_SYSCMD_CUSTOMIZEMORETOOLS = 0x838,
        /// <summary>
        /// The 0x1388 range continues without gaps to 0x139f here and resumes at 0x13a0 after the
        /// 0x898 block.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEDLG = 0x1388,
        dsxpLanguageID_CUSTOMIZEDLG_TABTOOLBARS = 0x1389,
        dsxpLanguageID_CUSTOMIZEDLG_TABCOMMANDS = 0x138a,
        dsxpLanguageID_CUSTOMIZEDLG_TABOPTIONS = 0x138b,
        dsxpLanguageID_CUSTOMIZEDLG_BTNCLOSE = 0x138c,
        dsxpLanguageID_CUSTOMIZEDLG_BTNKEYBOARD = 0x138d,
        dsxpLanguageID_CUSTOMIZEDLG_BTNNEW = 0x138e,
        dsxpLanguageID_CUSTOMIZEDLG_BTNRENAME = 0x138f,
        dsxpLanguageID_CUSTOMIZEDLG_BTNDELETE = 0x1390,
        dsxpLanguageID_CUSTOMIZEDLG_BTNRESET = 0x1391,
        dsxpLanguageID_CUSTOMIZEDLG_LBLTOOLBARS = 0x1392,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCOMMANDSHELP = 0x1393,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCOMMANDS = 0x1394,
        dsxpLanguageID_CUSTOMIZEDLG_LBLCATEGORIES = 0x1395,
        dsxpLanguageID_CUSTOMIZEDLG_LBLSELCOMMAND = 0x1396,
        dsxpLanguageID_CUSTOMIZEDLG_BTNSELCOMMANDDESC = 0x1397,
        dsxpLanguageID_CUSTOMIZEDLG_BTNSELCOMMANDMODIFY = 0x1398,
        /// <summary>
        /// FHidden only hides the member from type-library browsers; the value stays a valid
        /// constant and can be passed like any other.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_LBLPERSONALISED = 0x1399,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKMENUMRU = 0x139a,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKMENUDELAY = 0x139b,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_BTNMENURESET = 0x139c,
        dsxpLanguageID_CUSTOMIZEDLG_LBLOTHER = 0x139d,
        dsxpLanguageID_CUSTOMIZEDLG_CHKLARGEICONS = 0x139e,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        dsxpLanguageID_CUSTOMIZEDLG_CHKFONTS = 0x139f,
        /// <summary>
        /// Lower in value than the members above but declared after them. Because each value is
        /// explicit, moving this block would not change any number.
        /// </summary>
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRESET = 0x898,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLDELETE = 0x899,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRENAME = 0x89a,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLCOPYIMAGE = 0x89b,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLPASTEIMAGE = 0x89c,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLRESETIMAGE = 0x89d,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLEDITIMAGE = 0x89e,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLCHANGEIMAGE = 0x89f,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLEDEFAULT = 0x8a0,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTALWAYS = 0x8a1,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTMENUS = 0x8a2,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLSTYLETEXTIMAGE = 0x8a3,
        dsxpLanguageID_SYSCMD_CUSTOMIZECONTROLBEGINGROUP = 0x8a4,
        /// <summary>
        /// Continues the 0x1388 dialog range directly after 0x139f.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEDLG_CHKTOOLTIPS = 0x13a0,
        dsxpLanguageID_CUSTOMIZEDLG_CHKSHORTCUTS = 0x13a1,
        dsxpLanguageID_CUSTOMIZEDLG_LBLMENUANIM = 0x13a2,
        /// <summary>
        /// The 0x1770 range runs without gaps to 0x177a.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEBARDLG_NEW = 0x1770,
        dsxpLanguageID_CUSTOMIZEBARDLG_RENAME = 0x1771,
        dsxpLanguageID_CUSTOMIZEBARDLG_BTNOK = 0x1772,
        dsxpLanguageID_CUSTOMIZEBARDLG_BTNCANCEL = 0x1773,
        dsxpLanguageID_CUSTOMIZEBARDLG_LBLNAME = 0x1774,
        dsxpLanguageID_CUSTOMIZEBARDLG_NOEMPTYNAME = 0x1775,
        dsxpLanguageID_CUSTOMIZEBARDLG_NAMEEXISTS = 0x1776,
        dsxpLanguageID_CUSTOMIZEBARDLG_QUERYDELETE = 0x1777,
        dsxpLanguageID_CUSTOMIZEBARDLG_DELETECAPTION = 0x1778,
        dsxpLanguageID_CUSTOMIZEBARDLG_QUERYRESET = 0x1779,
        dsxpLanguageID_CUSTOMIZEBARDLG_RESETCAPTION = 0x177a,
        /// <summary>
        /// The 0x17d4 range runs to 0x17df here and is extended by 0x17e0 two members further down.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG = 0x17d4,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNCLOSE = 0x17d5,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNASSIGN = 0x17d6,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNREMOVE = 0x17d7,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_BTNREMOVEALL = 0x17d8,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCATEGORIES = 0x17d9,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCOMMANDS = 0x17da,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLHOTKEY = 0x17db,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLCURRENTKEYS = 0x17dc,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLSPECCMD = 0x17dd,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLSPECKEYS = 0x17de,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLDESC = 0x17df,
        /// <summary>
        /// Animation entries run from 0xbb8 to 0xbbd, declared after the much higher 0x17d4 range.
        /// </summary>
        dsxpLanguageID_MENUANIM_NONE = 0xbb8,
        dsxpLanguageID_MENUANIM_RANDOM = 0xbb9,
        dsxpLanguageID_MENUANIM_UNFOLD = 0xbba,
        dsxpLanguageID_MENUANIM_SLIDE = 0xbbb,
        dsxpLanguageID_MENUANIM_FADE = 0xbbc,
        dsxpLanguageID_MENUANIM_SYSTEM = 0xbbd,
        /// <summary>
        /// 0x1806 lies outside the 0x17d4 range it sits beside; the next member, 0x17e0, belongs to
        /// that range.
        /// </summary>
        dsxpLanguageID_CUSTOMIZEMSG_BLANKCMDCAPTION = 0x1806,
        dsxpLanguageID_CUSTOMIZEKEYBOARDDLG_LBLKEYBIND = 0x17e0,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG = 0x1838,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPICTURE = 0x1839,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPALETTE = 0x183a,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_LBLPALETTETRANS = 0x183b,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAMOVE = 0x183c,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_FRAPREVIEW = 0x183d,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNOK = 0x183e,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNCANCEL = 0x183f,
        dsxpLanguageID_CUSTOMIZEIMAGEDLG_BTNCLEAR = 0x1840,
    }

    /// <summary>
    /// Holds no managed state; every method is forwarded to the COM object. Layouts can be saved to
    /// and loaded from a file, a byte array and a string, and can also be loaded from a resource,
    /// which has no save counterpart here.
    /// </summary>
    [ComImport, Guid("AC77EDDF-9B7D-4BFB-B3AD-DC1E2144AB98"), ClassInterface(ClassInterfaceType.None)]
    public class LayoutClass : ILayout, Layout
    {
        /// <summary>
        /// When trailing arguments are omitted, C# fills in the DefaultParameterValue values:
        /// binary format and 0 for each mask. For the style and behaviour masks, 0 is the Default
        /// member, not None (-1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, DefaultParameterValue(LayoutFormatConstants.dsxpLayoutFormatBinary)] LayoutFormatConstants Format, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToSave, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToSave, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToSave);
        /// <summary>
        /// Takes the same optional format and masks, in the same order, as SaveToFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, DefaultParameterValue(LayoutFormatConstants.dsxpLayoutFormatBinary)] LayoutFormatConstants Format, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToLoad, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToLoad, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToLoad);
        /// <summary>
        /// The result comes back as a VARIANT, so its static type is object and the caller has to
        /// cast or inspect it. Unlike the file and string forms, this method takes no Format
        /// argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern object SaveToByteArray([In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToSave, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToSave, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToSave);
        /// <summary>
        /// ByteArray is marshalled as a VARIANT with the same setting as SaveToByteArray's return
        /// value, so that value can be passed straight back in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void LoadFromByteArray([MarshalAs(UnmanagedType.Struct), In] object ByteArray, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToLoad, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToLoad, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToLoad);
        /// <summary>
        /// Type and ID are sent as BSTR strings, and the optional format and masks follow them as
        /// in the file and string loaders.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void LoadFromResource([In] int hInstance, [MarshalAs(UnmanagedType.BStr), In] string Type, [MarshalAs(UnmanagedType.BStr), In] string ID, [In, Optional, DefaultParameterValue(LayoutFormatConstants.dsxpLayoutFormatBinary)] LayoutFormatConstants Format, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToLoad, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToLoad, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToLoad);

        /// <summary>
        /// The returned BSTR arrives as a managed string. As elsewhere, Format defaults to binary
        /// when omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern string SaveToString([In, Optional, DefaultParameterValue(LayoutFormatConstants.dsxpLayoutFormatBinary)] LayoutFormatConstants Format, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToSave, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToSave, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToSave);
        /// <summary>
        /// Takes the text first, then the same four optional values that SaveToString accepts, in
        /// the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string String, [In, Optional, DefaultParameterValue(LayoutFormatConstants.dsxpLayoutFormatBinary)] LayoutFormatConstants Format, [In, Optional, DefaultParameterValue(LayoutElementConstants.dsxpLayoutElementDefault)] LayoutElementConstants ElementsToLoad, [In, Optional, DefaultParameterValue(LayoutElementStyleConstants.dsxpLayoutElementStyleDefault)] LayoutElementStyleConstants StylesToLoad, [In, Optional, DefaultParameterValue(LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault)] LayoutElementBehaviourConstants BehavioursToLoad);
    }

    /// <summary>
    /// Bit mask: members from 1 to 0x200 are powers of two and combine with |, for example
    /// CommandBarDefaults | CommandBarItems = 4 | 8 = 0xC. The enum has no Flags attribute, so
    /// ToString on such a combination prints "12" rather than member names.
    /// </summary>
    [Guid("32E4D30B-28D3-48DB-B0A0-03B4DB5296C7")]
    public enum LayoutElementBehaviourConstants
    {
        /// <summary>
        /// -1 has every bit set, so a test like (mask &amp; flag) != 0 is true for every flag when
        /// the mask is None. None has to be checked before any bit tests, whereas Default (0) sets
        /// no bit.
        /// </summary>
        dsxpLayoutElementBehaviourNone = -1,
        dsxpLayoutElementBehaviourDefault = 0,
        dsxpLayoutElementBehaviourCommandDefaults = 1,
        dsxpLayoutElementBehaviourCommandItems = 2,
        dsxpLayoutElementBehaviourCommandBarDefaults = 4,
        dsxpLayoutElementBehaviourCommandBarItems = 8,
        dsxpLayoutElementBehaviourDockWindowDefaults = 0x10,
        dsxpLayoutElementBehaviourDockWindowItems = 0x20,
        dsxpLayoutElementBehaviourDocumentWindowDefaults = 0x40,
        dsxpLayoutElementBehaviourDocumentWindowItems = 0x80,
        dsxpLayoutElementBehaviourPopupWindowDefaults = 0x100,
        dsxpLayoutElementBehaviourPopupWindowItems = 0x200,
    }

    /// <summary>
    /// Unlike the style and behaviour masks, this one has no None member; 0 is Default.
    /// Combinations work the same way, for example Commands | CommandImages = 0x10 | 0x20 = 0x30.
    /// </summary>
    [Guid("4B0E2B80-7126-47F2-826F-FB0C6FD3AA1C")]
    public enum LayoutElementConstants
    {
        dsxpLayoutElementDefault = 0,
        dsxpLayoutElementDockStudio = 1,
        dsxpLayoutElementClient = 2,
        dsxpLayoutElementParent = 4,
        dsxpLayoutElementCategories = 8,
        dsxpLayoutElementCommands = 0x10,
        dsxpLayoutElementCommandImages = 0x20,
        dsxpLayoutElementCommandBars = 0x40,
        dsxpLayoutElementDockWindows = 0x80,
        dsxpLayoutElementDockWindowImages = 0x100,
        dsxpLayoutElementPopupWindows = 0x200,
        dsxpLayoutElementDocumentWindows = 0x400,
        dsxpLayoutElementDocumentWindowImages = 0x800,
    }

    /// <summary>
    /// Matches the behaviour mask value for value from -1 to 0x200, plus Client at 0x400, which the
    /// behaviour mask lacks.
    /// </summary>
    [Guid("CAC81CAE-80DB-4F06-890A-53B2DD2622B3")]
    public enum LayoutElementStyleConstants
    {
        /// <summary>
        /// As in the behaviour mask, -1 sets every bit, so bit tests against it report all styles
        /// present.
        /// </summary>
        dsxpLayoutElementStyleNone = -1,
        dsxpLayoutElementStyleDefault = 0,
        dsxpLayoutElementStyleCommandDefaults = 1,
        dsxpLayoutElementStyleCommandItems = 2,
        dsxpLayoutElementStyleCommandBarDefaults = 4,
        dsxpLayoutElementStyleCommandBarItems = 8,
        dsxpLayoutElementStyleDockWindowDefaults = 0x10,
        dsxpLayoutElementStyleDockWindowItems = 0x20,
        dsxpLayoutElementStyleDocumentWindowDefaults = 0x40,
        dsxpLayoutElementStyleDocumentWindowItems = 0x80,
        dsxpLayoutElementStylePopupWindowDefaults = 0x100,
        dsxpLayoutElementStylePopupWindowItems = 0x200,
        dsxpLayoutElementStyleClient = 0x400,
    }

    /// <summary>
    /// Only the file, resource and string methods take a format; the byte-array pair has no format
    /// parameter.
    /// </summary>
    [Guid("8BD69E5B-070E-4C76-8B5C-41045D86075A")]
    public enum LayoutFormatConstants
    {
        dsxpLayoutFormatBinary = 0,
        dsxpLayoutFormatXml = 1,
    }

    /// <summary>
    /// The DefaultMember attribute names _Default as the member used when the object is accessed
    /// without a member name. Move takes Left and Top as single-precision floats.
    /// </summary>
    [ComImport, DefaultMember("_Default"), Guid("4D93CBF9-5169-4222-B001-FB290132CE96"), ClassInterface(ClassInterfaceType.None)]
    public class PointClass : IPoint, Point
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Move([In] float Left, [In] float Top);
    }

    /// <summary>
    /// Dual interface, so it can be called through the vtable or through IDispatch; FNonExtensible
    /// means no members can be added at run time through dispatch.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("4453CEA7-6482-42ED-9974-93DCD41D5332")]
    public interface PopupWindow
    {
        /// <summary>
        /// Uses the same DispId as PopupWindowFormClass.Delete, so a late-bound Delete on either
        /// object resolves to the same member id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-801)]
        void Delete();
    }

    /// <summary>
    /// Zero is None, so default(PopupWindowHitTestConstants) means no hit.
    /// </summary>
    [Guid("4D09EAFF-9D96-488F-96B8-6DA292BABED9")]
    public enum PopupWindowHitTestConstants
    {
        dsxpPopupWindowHitTestNone = 0,
        dsxpPopupWindowHitTestClient = 1,
        dsxpPopupWindowHitTestBorder = 2,
    }

    /// <summary>
    /// The only member is 0, so default(PopupWindowTypeConstants) is Form.
    /// </summary>
    [Guid("C1C96828-1B50-4E0E-8912-43B01BE5F0CC")]
    public enum PopupWindowTypeConstants
    {
        dsxpPopupWindowTypeForm = 0,
    }

    /// <summary>
    /// ComSourceInterfaces links the COM object's outgoing _IPopupWindowFormEvents interface to
    /// _IPopupWindowFormEvents_Event, so handlers added with += are attached through a COM
    /// connection point.
    /// </summary>
    [DefaultMember("Form"), ComImport, ClassInterface(ClassInterfaceType.None), Guid("E7E3AB00-F8EE-4CAE-9EE9-459A1C914853"), ComSourceInterfaces(typeof(_IPopupWindowFormEvents))]
    public class PopupWindowFormClass : IPopupWindowForm, PopupWindowForm, _IPopupWindowFormEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-801)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// -1 is Inherit and 0 is Parent, so an unset field of this type means Parent, not Inherit.
    /// </summary>
    [Guid("315CA5ED-C2A8-49C1-B8A6-84F2CA41DECC")]
    public enum ScrollBarTypeConstants
    {
        dsxpScrollBarTypeInherit = -1,
        dsxpScrollBarTypeParent = 0,
        dsxpScrollBarTypeChild = 1,
    }

    /// <summary>
    /// Popup windows are reached through this collection. Lookups, moves and swaps take VARIANT
    /// indexes, so the argument's runtime type is passed through as it is.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("257343E4-5339-4EE2-A79D-944F76AB47F3")]
    public class PopupWindowsClass : IPopupWindows, PopupWindows, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for _NewEnum. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach works and each element arrives typed as
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both indexes are VARIANTs; FHidden only keeps the method out of type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(9)]
        public virtual extern void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// Every parameter is optional. An omitted InsertBefore makes the C# compiler pass
        /// Type.Missing, which interop sends as an absent argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern PopupWindowForm AddForm([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.IDispatch), IDispatchConstant] object Form, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern PopupWindowForm GetForm([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// MoveToBeforeID is optional; when it is left out, the call reaches the COM object with
        /// that argument missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Move([MarshalAs(UnmanagedType.Struct), In] object MoveID, [MarshalAs(UnmanagedType.Struct), Optional, In] object MoveToBeforeID);
        /// <summary>
        /// Returns the PopupWindow interface, not PopupWindowForm, so only Delete is available
        /// statically; casting the result to another interface performs a COM QueryInterface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern PopupWindow Clone([MarshalAs(UnmanagedType.Struct), In] object SourceID, [MarshalAs(UnmanagedType.BStr), In] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }

    /// <summary>
    /// -1 is Inherit and 0 is None, so default(SizeGripConstants) means None, not Inherit.
    /// </summary>
    [Guid("C7F66634-9A93-4E92-9CEB-B1D7F048DA7D")]
    public enum SizeGripConstants
    {
        dsxpSizeGripInherit = -1,
        dsxpSizeGripNone = 0,
        dsxpSizeGripAlways = 1,
        dsxpSizeGripAuto = 2,
    }

    [DefaultMember("_Default"), ComImport, Guid("5D8D009D-D213-4D26-AAB4-E3E595A4B4CD"), ClassInterface(ClassInterfaceType.None)]
    public class ScrollInfoClass : IScrollInfo, ScrollInfo
    {
        /// <summary>
        /// All six arguments are optional VARIANTs, so named arguments can send a subset. For
        /// example, SetScrollInfo(Position: 10) passes 10 and sends the other five as missing
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void SetScrollInfo([MarshalAs(UnmanagedType.Struct), In, Optional] object Min, [MarshalAs(UnmanagedType.Struct), Optional, In] object Max, [Optional, MarshalAs(UnmanagedType.Struct), In] object Page, [Optional, In, MarshalAs(UnmanagedType.Struct)] object SmallChange, [Optional, MarshalAs(UnmanagedType.Struct), In] object LargeChange, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Position);
    }

    [DefaultMember("_Default"), ComImport, Guid("19101E5E-DE4F-44F2-AA88-3D74EAED14D1"), ClassInterface(ClassInterfaceType.None)]
    public class SizeClass : ISize, Size
    {
        /// <summary>
        /// The method shares its name with the class's Size interface but lives inside SizeClass.
        /// DispId 3 also appears on PointClass.Move, which causes no clash because dispatch ids are
        /// resolved per interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Size([In] float Width, [In] float Height);
    }
}
