/*
 * Exposes a COM object to .NET code as a creatable class whose members are all declared extern, so
 * the runtime forwards every call to the COM implementation and none of them runs managed code.
 * The members are property accessor pairs, a Show call, control-adding methods that each return a
 * VARIANT, page and refresh helpers, and bool-returning On* methods that receive a Peripherals
 * reference. Every parameter is passed by reference and marshaled both in and out, so the COM side
 * may overwrite the caller's variables; strings cross as BSTRs. Each getter and setter pair shares
 * one dispatch ID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAvE2DLL
{
    /// <summary>
    /// ComImport together with the Guid means that constructing this class creates the registered
    /// COM object for that class ID, and FCanCreate marks it as creatable. ClassInterfaceType.None
    /// means no separate class interface is generated, so the object is reached through the two
    /// implemented interfaces.
    /// </summary>
    [ComImport]
    [GuidAttribute("026FFD97-D00F-43CE-A94F-B5992FC30460")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComConversionLoss]
    public class PeripheralsClass : _Peripherals, Peripherals
    {
        /// <summary>
        /// The setter takes the new value by reference and shares dispatch ID 0x68030009 with the
        /// getter below. That shared ID is what ties the two methods to one COM property, so both
        /// must change together if either declaration is edited.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x68030009)]
        public extern virtual void set_DontDestroyOnProjectClose([In][Out] ref bool p0);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x68030009)]
        public extern virtual bool get_DontDestroyOnProjectClose();

        /// <summary>
        /// Both Scriptfile accessors use dispatch ID 0x68030004. The value crosses as a BSTR, and
        /// because the setter's argument is ref, the caller's string can come back altered.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x68030004)]
        public extern virtual void set_Scriptfile([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030004)]
        public extern virtual string get_Scriptfile();

        /// <summary>
        /// Caption follows the same shape as Scriptfile, with both accessors on dispatch ID
        /// 0x68030000.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x68030000)]
        public extern virtual void set_Caption([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030000)]
        public extern virtual string get_Caption();

        /// <summary>
        /// When Width and Height are omitted, the caller's compiler fills in 9195 and 6795 at the
        /// call site from the DefaultParameterValue attributes. Changing these defaults therefore
        /// only affects callers that are rebuilt.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030014)]
        public extern virtual bool Show([In][Out][Optional][DefaultParameterValue((short)9195)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)6795)] ref short Height);

        /// <summary>
        /// The cleaned result comes back as a separate BSTR return value. paraText is also passed
        /// by reference, so whether the caller's own string is changed is decided on the COM side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030015)]
        public extern virtual string RemoveSpecialCharacters([In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraText);

        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030016)]
        public extern virtual string GetThisFormName();

        /// <summary>
        /// Only name is required. Omitting the rest gives Left 0, Top 0, Width 5000, Height 5000
        /// and an empty Caption, which is larger than any other Add* default in this class. The
        /// created frame is returned as an object marshaled from a VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030017)]
        public extern virtual object AddFrame([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)0)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)0)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)5000)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)5000)] ref short Height, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string Caption);

        /// <summary>
        /// AddPage takes only a name and no position or size, unlike the control-adding methods
        /// that follow.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030018)]
        public extern virtual object AddPage([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name);

        /// <summary>
        /// Border is the only optional parameter in this class without a DefaultParameterValue, and
        /// it sits before Left. Positional arguments are therefore shifted by one compared with
        /// AddText. The other defaults are Left 300, Top 300, Width 1575, Height 380 and an empty
        /// Caption.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030019)]
        public extern virtual object AddLabel([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional] ref short Border, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1575)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)380)] ref short Height, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string Caption);

        /// <summary>
        /// The defaults are Left 300, Top 300, Width 975 and Height 315. Unlike AddLabel, this
        /// method has no Caption or Border parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001A)]
        public extern virtual object AddText([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)315)] ref short Height);

        /// <summary>
        /// AddCombo shares AddText's parameter list but defaults to a wider Width of 1815, with the
        /// same Height of 315.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001B)]
        public extern virtual object AddCombo([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1815)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)315)] ref short Height);

        /// <summary>
        /// The defaults are Left 300, Top 300, Width 1975, Height 380 and an empty Caption.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001C)]
        public extern virtual object AddOption([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)380)] ref short Height, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string Caption);

        /// <summary>
        /// AddCheck has exactly the same parameter list and defaults as AddOption; only dispatch ID
        /// 0x6003001D separates them. Swapping the IDs would swap which COM method runs without any
        /// compile error.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001D)]
        public extern virtual object AddCheck([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)380)] ref short Height, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string Caption);

        /// <summary>
        /// AddInOut takes a name and a position only (default 300, 300). No size can be passed, so
        /// any sizing is left to the COM side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001E)]
        public extern virtual object AddInOut([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top);

        /// <summary>
        /// AddButton takes a Caption like AddLabel, but its default size is Width 1155 by Height
        /// 315.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001F)]
        public extern virtual object AddButton([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1155)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)315)] ref short Height, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string Caption);

        /// <summary>
        /// AddIRTab32 has no size parameters, and its position defaults to the origin, Left 0 and
        /// Top 0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030020)]
        public extern virtual object AddIRTab32([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)0)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)0)] ref short Top);

        /// <summary>
        /// AddIRTab16 differs from AddIRTab32 in its defaults only: Top defaults to 100 instead of
        /// 0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030021)]
        public extern virtual object AddIRTab16([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)0)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)100)] ref short Top);

        /// <summary>
        /// Sources is not optional and sits between name and Left, so every call must supply it.
        /// Calls written against AddIRTab82's parameter order would put the intended Left into
        /// Sources. Left defaults to 50 and Top to 100.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030022)]
        public extern virtual object AddIRTab81([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out] ref short Sources, [In][Out][Optional][DefaultParameterValue((short)50)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)100)] ref short Top);

        /// <summary>
        /// AddIRTab82 uses the same position defaults as AddIRTab81, Left 50 and Top 100, but has
        /// no Sources parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030023)]
        public extern virtual object AddIRTab82([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)50)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)100)] ref short Top);

        /// <summary>
        /// The default graphics area is square, 1000 by 1000, placed at 300, 300.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030024)]
        public extern virtual object AddGraphics([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1000)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1000)] ref short Height);

        /// <summary>
        /// AddListBox and AddListBoxSorted share this parameter list and the square 1975 by 1975
        /// default size. Only their dispatch IDs tell them apart.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030025)]
        public extern virtual object AddListBox([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Height);

        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030026)]
        public extern virtual object AddListBoxSorted([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Height);

        /// <summary>
        /// Defaults to a wide, short shape, Width 1975 by Height 280. AddVScroll below swaps the
        /// two values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030027)]
        public extern virtual object AddHScroll([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)280)] ref short Height);

        /// <summary>
        /// Defaults to a narrow, tall shape, Width 280 by Height 1975, the transpose of AddHScroll.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030028)]
        public extern virtual object AddVScroll([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)280)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Height);

        /// <summary>
        /// The defaults match AddVScroll, Width 280 by Height 1975. A progress bar created without
        /// explicit sizes is therefore narrow and tall.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030029)]
        public extern virtual object AddProgressbar([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)280)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Height);

        /// <summary>
        /// AddFlexGrid also inherits the 280 by 1975 defaults, so callers that want a wide grid
        /// must pass Width and Height.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003002A)]
        public extern virtual object AddFlexGrid([In][Out][MarshalAs(UnmanagedType.BStr)] ref string name, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Left, [In][Out][Optional][DefaultParameterValue((short)300)] ref short Top, [In][Out][Optional][DefaultParameterValue((short)280)] ref short Width, [In][Out][Optional][DefaultParameterValue((short)1975)] ref short Height);

        /// <summary>
        /// Terminate takes no arguments and returns nothing, so the managed caller gets no success
        /// or failure value from it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003002B)]
        public extern virtual void Terminate();

        /// <summary>
        /// The page is chosen by a short index passed by reference, so the caller must pass a
        /// variable and the COM side can write back to it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003002C)]
        public extern virtual void SelectPage([In][Out] ref short iPage);

        /// <summary>
        /// RemoveAllControls takes no arguments and reports no count or status back to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003002D)]
        public extern virtual void RemoveAllControls();

        /// <summary>
        /// Each On* method takes a Peripherals reference as ps and returns bool. Because ps is a
        /// ref interface parameter, the COM side can hand back a different interface reference in
        /// the caller's variable.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030030)]
        public extern virtual bool OnLoad([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// OnChangingPage passes the page both as a short index and as a BSTR name. Both are ref,
        /// so either may be updated on return.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030031)]
        public extern virtual bool OnChangingPage([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In][Out] ref short Page, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string PageName);

        /// <summary>
        /// OnShow adds a control name and a VARIANT value v to the page index and name. v is
        /// marshaled as a VARIANT in both directions.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030032)]
        public extern virtual bool OnShow([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Controlname, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object v, [In][Out] ref short Page, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string PageName);

        /// <summary>
        /// OnClick identifies the control only by its BSTR name, alongside ps.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030033)]
        public extern virtual bool OnClick([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Controlname);

        /// <summary>
        /// ToolId is declared int, making it the only 32-bit integer parameter in this class; every
        /// other numeric parameter is short.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030034)]
        public extern virtual bool OnMenuClick([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Toolname, [In][Out] ref int ToolId, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Tooltext);

        /// <summary>
        /// OnCancelTerminate has the same single-argument shape as OnLoad; only dispatch ID
        /// 0x60030035 distinguishes the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030035)]
        public extern virtual bool OnCancelTerminate([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// OnTerminate also has the OnLoad shape and is distinguished only by dispatch ID
        /// 0x60030036.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030036)]
        public extern virtual bool OnTerminate([In][Out][MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);

        /// <summary>
        /// ControlActivity takes three BSTRs (control type, control name and value), all by
        /// reference, and returns a bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030037)]
        public extern virtual bool ControlActivity([In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraCtrlType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraCtrlName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraValue);

        /// <summary>
        /// GetPageName takes both a name and a short index and returns a BSTR. Both inputs are ref,
        /// so either can be changed by the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030038)]
        public extern virtual string GetPageName([In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraName, [In][Out] ref short paraIndex);

        /// <summary>
        /// GetDave2PageName is the name-only counterpart of GetPageName and returns its result as a
        /// BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030039)]
        public extern virtual string GetDave2PageName([In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraName);

        /// <summary>
        /// RefreshPage selects the page by a BSTR name rather than by the short index that
        /// SelectPage uses.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003003A)]
        public extern virtual void RefreshPage([In][Out][MarshalAs(UnmanagedType.BStr)] ref string paraPageName);

        /// <summary>
        /// RefreshAllPages needs no arguments and returns nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003003B)]
        public extern virtual void RefreshAllPages();
    }
}
