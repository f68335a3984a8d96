/*
 * Declares the COM contract that .NET code uses to drive an unmanaged form object. Callers read
 * and write three properties, open the form with Show, and fill it with controls and pages through
 * the Add methods. They move around it with SelectPage and the refresh methods, and the interface
 * also declares handler methods that receive a Peripherals reference. Every argument is passed by
 * reference with In and Out, so the COM side may overwrite the caller's variables and the new
 * values are copied back after the call.
 */
namespace DAvE2DLL
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and no InterfaceType attribute, the runtime treats this interface as dual and
    /// calls members through vtable slots in declaration order. Reordering, inserting or removing a
    /// member shifts every later slot, so calls land on the wrong native method. The Guid must
    /// match the interface identifier the COM object answers to, or the cast to this interface
    /// throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("3EB49BC6-9337-464F-A69A-452E92A3EB28"), TypeLibType(0x10d0), ComConversionLoss]
    public interface _Peripherals
    {
        /// <summary>
        /// The setter and getter share one DispId, which is how COM pairs a put and a get into a
        /// single property for late-bound callers. The value goes in by ref, so the callee may
        /// change the caller's variable as well.
        /// </summary>
        [DispId(0x68030009)]
        void set_DontDestroyOnProjectClose([In, Out] ref bool p0);
        [DispId(0x68030009)]
        bool get_DontDestroyOnProjectClose();
        /// <summary>
        /// Scriptfile is a put/get pair on one DispId like the property above, and its string
        /// crosses as a BSTR in both directions.
        /// </summary>
        [DispId(0x68030004)]
        void set_Scriptfile([In, MarshalAs(UnmanagedType.BStr), Out] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030004)]
        string get_Scriptfile();
        /// <summary>
        /// Caption follows the same pairing, and each pair takes two consecutive vtable entries
        /// with the setter first.
        /// </summary>
        [DispId(0x68030000)]
        void set_Caption([In, MarshalAs(UnmanagedType.BStr), Out] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030000)]
        string get_Caption();
        /// <summary>
        /// When Width and Height are omitted, DefaultParameterValue supplies 9195 (0x23eb) and 6795
        /// (0x1a8b).
        /// </summary>
        [DispId(0x60030014)]
        bool Show([In, Out, Optional, DefaultParameterValue((short) 0x23eb)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x1a8b)] ref short Height);
        /// <summary>
        /// The text goes in by ref, so besides the returned BSTR the callee can also rewrite the
        /// caller's string variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030015)]
        string RemoveSpecialCharacters([In, MarshalAs(UnmanagedType.BStr), Out] ref string paraText);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030016)]
        string GetThisFormName();
        /// <summary>
        /// Unlike most Add methods, which default to position 300,300, AddFrame defaults to 0,0.
        /// Its size defaults to 5000 by 5000 (0x1388) and its Caption to an empty string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030017)]
        object AddFrame([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 0)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 0)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x1388)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x1388)] ref short Height, [In, MarshalAs(UnmanagedType.BStr), Out, Optional, DefaultParameterValue("")] ref string Caption);
        /// <summary>
        /// AddPage takes only a name and no geometry, and like every Add method returns its result
        /// as a VARIANT that appears as object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030018)]
        object AddPage([In, MarshalAs(UnmanagedType.BStr), Out] ref string name);
        /// <summary>
        /// Border is marked Optional but has no DefaultParameterValue, unlike every other Optional
        /// parameter here. The remaining defaults are position 300,300 and size 1575 (0x627) by
        /// 380.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030019)]
        object AddLabel([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional] ref short Border, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x627)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 380)] ref short Height, [In, MarshalAs(UnmanagedType.BStr), Out, Optional, DefaultParameterValue("")] ref string Caption);
        /// <summary>
        /// The default size is 975 by 315 (0x3cf by 0x13b); 315 is also the default height for
        /// combo and button controls.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001a)]
        object AddText([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x3cf)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x13b)] ref short Height);
        /// <summary>
        /// Uses the same 300,300 origin and 315 height as AddText, with a wider default width of
        /// 1815 (0x717).
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001b)]
        object AddCombo([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x717)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x13b)] ref short Height);
        /// <summary>
        /// AddOption and AddCheck have identical defaults: 1975 wide (0x7b7), 380 high and an empty
        /// caption.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001c)]
        object AddOption([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 380)] ref short Height, [In, MarshalAs(UnmanagedType.BStr), Out, Optional, DefaultParameterValue("")] ref string Caption);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001d)]
        object AddCheck([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 380)] ref short Height, [In, MarshalAs(UnmanagedType.BStr), Out, Optional, DefaultParameterValue("")] ref string Caption);
        /// <summary>
        /// AddInOut takes only a position, defaulting to 300,300, and has no size or caption
        /// parameters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001e)]
        object AddInOut([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top);
        /// <summary>
        /// The default button size is 1155 by 315 (0x483 by 0x13b), with an empty caption.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001f)]
        object AddButton([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x483)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x13b)] ref short Height, [In, MarshalAs(UnmanagedType.BStr), Out, Optional, DefaultParameterValue("")] ref string Caption);
        /// <summary>
        /// The IRTab methods use default positions other than 300,300: 0,0 here, 0,100 for
        /// AddIRTab16, and 50,100 for AddIRTab81 and AddIRTab82.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030020)]
        object AddIRTab32([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 0)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 0)] ref short Top);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030021)]
        object AddIRTab16([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 0)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 100)] ref short Top);
        /// <summary>
        /// Sources has no default and comes before the optional Left and Top, so every call must
        /// supply it even when the position is left to its defaults.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030022)]
        object AddIRTab81([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out] ref short Sources, [In, Out, Optional, DefaultParameterValue((short) 50)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 100)] ref short Top);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030023)]
        object AddIRTab82([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 50)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 100)] ref short Top);
        /// <summary>
        /// The default size is a 1000 by 1000 square (0x3e8).
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030024)]
        object AddGraphics([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x3e8)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x3e8)] ref short Height);
        /// <summary>
        /// AddListBox and AddListBoxSorted have identical parameters and defaults, a 1975 by 1975
        /// square (0x7b7); they differ only in the method and DispId invoked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030025)]
        object AddListBox([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Height);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030026)]
        object AddListBoxSorted([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Height);
        /// <summary>
        /// Scroll bars default to 1975 by 280 for AddHScroll and the transposed 280 by 1975 for
        /// AddVScroll.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030027)]
        object AddHScroll([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 280)] ref short Height);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030028)]
        object AddVScroll([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 280)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Height);
        /// <summary>
        /// AddProgressbar and AddFlexGrid copy the vertical scroll bar's defaults exactly, 280 wide
        /// by 1975 high, so callers who want another shape must pass Width and Height explicitly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030029)]
        object AddProgressbar([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 280)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Height);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003002a)]
        object AddFlexGrid([In, MarshalAs(UnmanagedType.BStr), Out] ref string name, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Left, [In, Out, Optional, DefaultParameterValue((short) 300)] ref short Top, [In, Out, Optional, DefaultParameterValue((short) 280)] ref short Width, [In, Out, Optional, DefaultParameterValue((short) 0x7b7)] ref short Height);
        /// <summary>
        /// Terminate, SelectPage and RemoveAllControls return nothing, so a failing call shows up
        /// only as an exception mapped from the returned HRESULT.
        /// </summary>
        [DispId(0x6003002b)]
        void Terminate();
        /// <summary>
        /// SelectPage picks a page by a 16-bit number, while RefreshPage further down picks one by
        /// name.
        /// </summary>
        [DispId(0x6003002c)]
        void SelectPage([In, Out] ref short iPage);
        [DispId(0x6003002d)]
        void RemoveAllControls();
        /// <summary>
        /// The On methods form a handler set: each receives the Peripherals object by ref as an
        /// interface pointer, plus event details, and returns a bool.
        /// </summary>
        [DispId(0x60030030)]
        bool OnLoad([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);
        /// <summary>
        /// Page and PageName both travel by ref, so the page is reported both by index and by name,
        /// and a handler can overwrite either.
        /// </summary>
        [DispId(0x60030031)]
        bool OnChangingPage([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In, Out] ref short Page, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string PageName);
        /// <summary>
        /// v is marshaled as a VARIANT, so it can carry a value of any automation type alongside
        /// the control name and page details.
        /// </summary>
        [DispId(0x60030032)]
        bool OnShow([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Controlname, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object v, [In, Out] ref short Page, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string PageName);
        [DispId(0x60030033)]
        bool OnClick([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Controlname);
        /// <summary>
        /// ToolId is the only 32-bit integer parameter in the interface; every other number is a
        /// 16-bit short.
        /// </summary>
        [DispId(0x60030034)]
        bool OnMenuClick([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Toolname, [In, Out] ref int ToolId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Tooltext);
        [DispId(0x60030035)]
        bool OnCancelTerminate([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);
        [DispId(0x60030036)]
        bool OnTerminate([In, Out, MarshalAs(UnmanagedType.Interface)] ref Peripherals ps);
        /// <summary>
        /// Unlike the On handlers, ControlActivity takes no Peripherals argument and describes the
        /// control entirely through three BSTRs: type, name and value.
        /// </summary>
        [DispId(0x60030037)]
        bool ControlActivity([In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraCtrlType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraCtrlName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraValue);
        /// <summary>
        /// GetPageName takes both a name and an index, while GetDave2PageName takes a name alone;
        /// both return a BSTR and may rewrite their ref arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030038)]
        string GetPageName([In, MarshalAs(UnmanagedType.BStr), Out] ref string paraName, [In, Out] ref short paraIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030039)]
        string GetDave2PageName([In, MarshalAs(UnmanagedType.BStr), Out] ref string paraName);
        /// <summary>
        /// RefreshPage picks its page by name, and RefreshAllPages takes no argument at all.
        /// </summary>
        [DispId(0x6003003a)]
        void RefreshPage([In, MarshalAs(UnmanagedType.BStr), Out] ref string paraPageName);
        [DispId(0x6003003b)]
        void RefreshAllPages();
    }
}
