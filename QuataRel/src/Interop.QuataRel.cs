#pragma warning disable CS1591
namespace QuataRel
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Defines the alignment of the picture when the client is empty.
    /// </summary>
    [Guid("6D4297CD-3C86-4213-BDD1-FE9D464CEC67")]
    public enum ClientPictureAlignmentConstants
    {

        /// <summary>
        /// Stretch is 0, so a zero-initialised value means Stretch and not Center. The values 1 to
        /// 9 must stay as the type library numbers them, because the component receives the raw
        /// integer.
        /// </summary>
        dsxpClientPictureAlignmentStretch = 0,

        /// <summary>
        /// Center is 1 and is not the zero default. Set it explicitly when centring is wanted.
        /// </summary>
        dsxpClientPictureAlignmentCenter = 1,

        /// <summary>
        /// TopLeft is 2 and starts the clockwise run of positions that ends at Left (9).
        /// </summary>
        dsxpClientPictureAlignmentTopLeft = 2,

        /// <summary>
        /// Top is 3 and follows TopLeft in the clockwise order.
        /// </summary>
        dsxpClientPictureAlignmentTop = 3,

        /// <summary>
        /// TopRight is 4.
        /// </summary>
        dsxpClientPictureAlignmentTopRight = 4,

        /// <summary>
        /// Right is 5.
        /// </summary>
        dsxpClientPictureAlignmentRight = 5,

        /// <summary>
        /// The corner and edge values go clockwise from TopLeft (2) through Left (9).
        /// </summary>
        dsxpClientPictureAlignmentBottomRight = 6,

        /// <summary>
        /// Bottom is 7.
        /// </summary>
        dsxpClientPictureAlignmentBottom = 7,

        /// <summary>
        /// BottomLeft is 8. Only Left (9) comes after it.
        /// </summary>
        dsxpClientPictureAlignmentBottomLeft = 8,

        /// <summary>
        /// Left is 9, the highest alignment. Any value above 9 has no name in this enum.
        /// </summary>
        dsxpClientPictureAlignmentLeft = 9,
    }

    /// <summary>
    /// Defines the location of a collapsed dock window.
    /// </summary>
    [Guid("00FF6009-2353-47FC-9997-9923E4BC5E0E")]
    public enum CollapsedDockWindowPositionConstants
    {

        /// <summary>
        /// The numbering matches CommandBarDockSiteConstants, with Default at 0 and Left, Top,
        /// Right, Bottom at 1 to 4. A value can cross between these two enums as a plain integer.
        /// It cannot cross to CommandBarPositionConstants that way.
        /// </summary>
        dsxpCollapsedDockWindowPositionDefault = 0,

        /// <summary>
        /// Left is 1, the same value as CommandBarDockSiteConstants Left.
        /// </summary>
        dsxpCollapsedDockWindowPositionLeft = 1,

        /// <summary>
        /// Top is 2, the same value as CommandBarDockSiteConstants Top.
        /// </summary>
        dsxpCollapsedDockWindowPositionTop = 2,

        /// <summary>
        /// Right is 3, the same value as CommandBarDockSiteConstants Right.
        /// </summary>
        dsxpCollapsedDockWindowPositionRight = 3,

        /// <summary>
        /// Bottom is 4, the highest value in this enum.
        /// </summary>
        dsxpCollapsedDockWindowPositionBottom = 4,
    }

    /// <summary>
    /// Defines the generic control interface for the CommandBarControl object.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Reviewed.")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("_Default")]
    [Guid("26DEF0B5-DA72-4461-80D1-E32C5AB3C598")]
    public interface Command
    {

        /// <summary>
        /// Delete a control from a CommandBar object.
        /// </summary>
        /// <remarks>
        /// Call the Delete method to delete a control from a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-801)]
        void Delete();

        /// <summary>
        /// Display a Command's popup description area.
        /// </summary>
        /// <param name="X">
        /// Specifies the X location of the pop-up area
        /// </param>
        /// <param name="Y">
        /// Specifies the Y location of the pop-up area
        /// </param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        /// <summary>
        /// Hidden member, kept so the dispatch ID 99 stays in this interface's slot layout.
        /// Removing or reordering it would shift the vtable of this dual interface and break
        /// early-bound calls to any later member. Flags goes to the component unchanged as a 32-bit
        /// integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        /// <summary>
        /// Dispatch IDs are scoped to each interface, so this _CopyTo uses 98 here and 20 on
        /// CommandBarControlClass. Keep each number as the type library gives it; late-bound
        /// callers resolve by that number. When BeforeIndex is omitted, the marshaller passes -1
        /// through DefaultParameterValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }

    /// <summary>
    /// Defines the CommandBarControl object's alignment.
    /// </summary>
    [Guid("31E7E508-E313-4485-A98C-1ED69347C335")]
    public enum CommandAlignmentConstants
    {

        /// <summary>
        /// -1 lies outside the concrete range 0 to 2, so Inherit cannot be mistaken for a real
        /// alignment. Values travel to the component as 32-bit integers and must match the type
        /// library exactly.
        /// </summary>
        dsxpCommandAlignmentInherit = -1,

        /// <summary>
        /// Left is 0, so a zero-initialised alignment is Left and not Inherit.
        /// </summary>
        dsxpCommandAlignmentLeft = 0,

        /// <summary>
        /// Center is 1, between Left (0) and Right (2).
        /// </summary>
        dsxpCommandAlignmentCenter = 1,

        /// <summary>
        /// Right is 2, the highest alignment value.
        /// </summary>
        dsxpCommandAlignmentRight = 2,
    }

    /// <summary>
    /// Defines the CommandBar object's autosize Style.
    /// </summary>
    [Guid("B00DE00A-152F-4520-84E9-4314005E2D17")]
    public enum CommandAutoSizeConstants
    {

        /// <summary>
        /// -1 is reserved for Inherit, and the concrete sizing modes run from 0 to 2.
        /// </summary>
        dsxpCommandAutoSizeInherit = -1,

        /// <summary>
        /// None is 0, so an unset value turns auto-size off and does not inherit it.
        /// </summary>
        dsxpCommandAutoSizeNone = 0,

        /// <summary>
        /// Content is 1, the only non-zero auto-size mode besides Spring.
        /// </summary>
        dsxpCommandAutoSizeContent = 1,

        /// <summary>
        /// Spring is 2, the largest auto-size value.
        /// </summary>
        dsxpCommandAutoSizeSpring = 2,
    }

    /// <summary>
    /// Specifies the CommandBar parent of the controls.
    /// </summary>
    [ComImport()]
    [Guid("0FAB76A8-2BD9-4186-A36D-ED88CD68474C")]
    [DefaultMember("_Default")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface CommandBar
    {

        /// <summary>
        /// Resets a command bar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a command bar its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        void Reset();
    }

    /// <summary>
    /// Defines the CommandBar object's caption' style.
    /// </summary>
    [Guid("820DCB75-E9FC-4DC2-9B85-450B1442CBA9")]
    public enum CommandBarCaptionStyleConstants
    {

        /// <summary>
        /// -1 is Inherit, and the concrete caption styles run from 0 to 2.
        /// </summary>
        dsxpCommandBarCaptionStyleInherit = -1,

        /// <summary>
        /// Flat is 0, so an unset value picks Flat and does not inherit.
        /// </summary>
        dsxpCommandBarCaptionStyleFlat = 0,

        /// <summary>
        /// Window is 1. WindowGradient follows it at 2.
        /// </summary>
        dsxpCommandBarCaptionStyleWindow = 1,

        /// <summary>
        /// WindowGradient is 2, the last caption style.
        /// </summary>
        dsxpCommandBarCaptionStyleWindowGradient = 2,
    }

    /// <summary>
    /// Defines the CommandBar object's check Style.
    /// </summary>
    [Guid("00FE96C0-19B8-4A5F-A11E-7830A726567E")]
    public enum CommandBarCheckStyleConstants
    {

        /// <summary>
        /// -1 is Inherit, and the two concrete check styles are 0 and 1.
        /// </summary>
        dsxpCommandBarCheckStyleInherit = -1,

        /// <summary>
        /// 0 is the default for an unset value, so ImageOrCheck applies rather than Inherit.
        /// </summary>
        dsxpCommandBarCheckStyleImageOrCheck = 0,

        /// <summary>
        /// ImageAndCheck is 1, the only value other than 0 that is not Inherit.
        /// </summary>
        dsxpCommandBarCheckStyleImageAndCheck = 1,
    }

    /// <summary>
    /// Manages controls on a CommandBar object.
    /// </summary>
    [Guid("3E673A8C-B4AD-416A-8E80-D89DEBB01645")]
    [DefaultMember("_Default")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandBarControlClass : ICommandBarControl, CommandBarControl
    {

        /// <summary>
        /// Delete a control from a CommandBar object.
        /// </summary>
        /// <remarks>
        /// Call the Delete method to delete a control from a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        /// <summary>
        /// Resets a control to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a control to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// Reset the images for a button type.
        /// </summary>
        /// <remarks>
        /// Call ResetImage to reset the button image to the default image.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetImage();

        /// <summary>
        /// Copies a button image to the clipboard.
        /// </summary>
        /// <remarks>
        /// Call CopyImage, then PasteImage to paste the button image.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CopyImage();

        /// <summary>
        /// Pastes a button image from the clipboard.
        /// </summary>
        /// <remarks>
        /// Call CopyImage, then PasteImage to paste the button image.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PasteImage();

        /// <summary>
        /// Same hidden dispatch ID 99 as Command._Reserved01. The class must declare every member
        /// of the interfaces it lists, in the same order, or the COM slots will not line up.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void _Reserved01([In] int Flags);

        /// <summary>
        /// Moves focus to a CommandBarControl.
        /// </summary>
        /// <remarks>
        /// Call the SetFocus method to move focus to a CommandBarControl.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetFocus();

        /// <summary>
        /// Hidden member. BeforeIndex defaults to -1 when omitted, the same sentinel used by
        /// _CopyTo and CommandBarControls.Add. The target CommandBar goes across as a COM interface
        /// pointer, so it must be a component-created bar and not a managed object.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void _MoveTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);

        /// <summary>
        /// The returned control comes back as a COM interface wrapped in a runtime callable
        /// wrapper. It is a separate object from the source control, which stays where it was.
        /// BeforeIndex of -1 is the omitted-argument value.
        /// </summary>
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
    }

    /// <summary>
    /// Manages the CommandBarControl objects in the CommandBar.
    /// </summary>
    [Guid("5F8F903E-DDF3-41D2-BA61-ADC0D95ED283")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandBarControlsClass : ICommandBarControls, CommandBarControls, System.Collections.IEnumerable
    {

        /// <summary>
        /// Returns an enumerator for the object's collection
        /// </summary>
        /// <returns>
        /// Enumerator object of the object
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Change the location of two entries.
        /// </summary>
        /// <param name="Index1">
        /// Index of the entry to swap
        /// </param>
        /// <param name="Index2">
        /// Index of the entry to swap
        /// </param>
        /// <remarks>
        /// Call the Swap method to interchange the location of two Entries.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Swap([In] int Index1, [In] int Index2);

        /// <summary>
        /// Add a control to a CommandBar object.
        /// </summary>
        /// <param name="Command">
        /// Can either be a Command object or the ID of a command.
        /// </param>
        /// <param name="InsertBefore">
        /// Index of the control before which the new control is inserted.
        /// </param>
        /// <returns>
        /// The new control being added.
        /// </returns>
        /// <remarks>
        /// Call the Add method to add a control to a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl Add([In] [MarshalAs(UnmanagedType.Struct)] object Command, [In, Optional, DefaultParameterValue(-1)] int InsertBefore);

        /// <summary>
        /// Find a CommandBarControl object in the collection.
        /// </summary>
        /// <param name="Command">
        /// The command to find
        /// </param>
        /// <param name="FindLast">
        /// If True, find the last Control with the specified Id. By default, Controls
        /// are searched from the first Control.
        /// </param>
        /// <returns>
        /// The CommandBarControl for the command requested
        /// </returns>
        /// <remarks>
        /// Call the FindControl method to search the collection
        /// for a CommandBarControl corresponding to the Command specified.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl FindControl([In] [MarshalAs(UnmanagedType.BStr)] string Command, [In, Optional, DefaultParameterValue(false)] bool FindLast);

        /// <summary>
        /// Find a CommandBarControl object in the collection.
        /// </summary>
        /// <param name="Command">
        /// The command to find
        /// </param>
        /// <param name="FindLast">
        /// TRUE 'Finds the last Control'&lt;BR&gt;FALSE 'Finds
        /// the first Control'
        /// </param>
        /// <returns>
        /// Returns the position of the CommandBarControl object in the collection
        /// </returns>
        /// <remarks>
        /// Call the FindControlIndex method to search the collection for
        /// a CommandBarControl corresponding to the Command specified.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FindControlIndex([In] [MarshalAs(UnmanagedType.BStr)] string Command, [In, Optional, DefaultParameterValue(false)] bool FindLast);
    }

    /// <summary>
    /// Defines the CommandBar object's Content customize Menu.
    /// </summary>
    [Guid("38E88957-E4D3-4204-8C2B-32FBED47EBA0")]
    public enum CommandBarCustomizeMenuConstants
    {

        /// <summary>
        /// -1 is Inherit. Only 0 and 1 are concrete choices here.
        /// </summary>
        dsxpCommandBarCustomizeMenuInherit = -1,

        /// <summary>
        /// 0 means no customize menu. A zero-initialised field therefore turns the menu off and
        /// does not inherit it.
        /// </summary>
        dsxpCommandBarCustomizeMenuNone = 0,

        /// <summary>
        /// Toolbar is 1, the only enabled customize-menu choice.
        /// </summary>
        dsxpCommandBarCustomizeMenuToolbar = 1,
    }

    /// <summary>
    /// Defines the CommandBar object's docking position.
    /// </summary>
    [Guid("13722467-2329-422C-B13B-0E33EB918680")]
    public enum CommandBarDockSiteConstants
    {

        /// <summary>
        /// Default takes 0, so the real sides run from 1 to 4. This is one more than the matching
        /// CommandBarPositionConstants values, which the Dock method takes.
        /// </summary>
        dsxpCommandBarDockSiteDefault = 0,

        /// <summary>
        /// Left is 1 here, but 0 in CommandBarPositionConstants.
        /// </summary>
        dsxpCommandBarDockSiteLeft = 1,

        /// <summary>
        /// Top is 2 here, but 1 in CommandBarPositionConstants.
        /// </summary>
        dsxpCommandBarDockSiteTop = 2,

        /// <summary>
        /// Right is 3 here, but 2 in CommandBarPositionConstants.
        /// </summary>
        dsxpCommandBarDockSiteRight = 3,

        /// <summary>
        /// Bottom is 4, the highest dock site.
        /// </summary>
        dsxpCommandBarDockSiteBottom = 4,
    }

    /// <summary>
    /// Defines the state of a CommandBar object.
    /// </summary>
    [Guid("17735257-4EDF-4FB2-AF7E-AD12B39C7937")]
    public enum CommandBarDockStateConstants
    {

        /// <summary>
        /// Docked is 0, so a default or zero-initialised value reads as Docked.
        /// </summary>
        dsxpCommandBarDockStateDocked = 0,

        /// <summary>
        /// Floating is 1, the only other state besides Docked.
        /// </summary>
        dsxpCommandBarDockStateFloating = 1,
    }

    /// <summary>
    /// Defines a MenuBar object.
    /// </summary>
    [Guid("5A60AC4B-6181-4DC8-BC84-66ACB3452816")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("QuataRel._ICommandBarMenuBarEvents\0\0")]
    [DefaultMember("_Default")]
    public class CommandBarMenuBarClass : ICommandBarMenuBar, CommandBarMenuBar, _ICommandBarMenuBarEvents_Event
    {

        /// <summary>
        /// Resets a CommandBar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a CommandBar to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// Positions a CommandBar object.
        /// </summary>
        /// <param name="Position">
        /// Position of the CommandBar object
        /// </param>
        /// <param name="X">
        /// Optional horizontal offset.
        /// </param>
        /// <param name="Y">
        /// Optional vertical offset.
        /// </param>
        /// <remarks>
        /// Call the Dock method to position the CommandBar object.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Dock([In] CommandBarPositionConstants Position, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object Y);

        /// <summary>
        /// Delete a control from a CommandBar object.
        /// </summary>
        /// <remarks>
        /// Call the Delete method to delete a control from a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Defines the style of a MenuBar object.
    /// </summary>
    [Guid("F2E51ED9-5570-47C7-8943-7C3DAA6F4D8D")]
    [DefaultMember("_Default")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandBarMenuBarStyleClass : ICommandBarMenuBarStyle, CommandBarMenuBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines a PopupBar object.
    /// </summary>
    [Guid("8A8E502D-54C0-4D3C-B4EF-32FF0F94269E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("QuataRel._ICommandBarPopupBarEvents\0\0")]
    [DefaultMember("_Default")]
    public class CommandBarPopupBarClass : ICommandBarPopupBar, CommandBarPopupBar, _ICommandBarPopupBarEvents_Event
    {

        /// <summary>
        /// Resets a CommandBar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a CommandBar to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Defines the style of a PopupBar object.
    /// </summary>
    [Guid("90ACEE2D-F195-46A7-AB04-2412D28CAE35")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("_Default")]
    public class CommandBarPopupBarStyleClass : ICommandBarPopupBarStyle, CommandBarPopupBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines a PopupMenuBar object.
    /// </summary>
    [Guid("41D9F28C-B380-419A-B710-6ACEC2AD287E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("QuataRel._ICommandBarPopupMenuBarEvents\0\0")]
    [DefaultMember("_Default")]
    public class CommandBarPopupMenuBarClass : ICommandBarPopupMenuBar, CommandBarPopupMenuBar, _ICommandBarPopupMenuBarEvents_Event
    {

        /// <summary>
        /// Resets a CommandBar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a CommandBar to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Defines the style of a PopupMenuBar object.
    /// </summary>
    [Guid("84906DD3-A59E-4C06-9827-AC9943B6653E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("_Default")]
    public class CommandBarPopupMenuBarStyleClass : ICommandBarPopupMenuBarStyle, CommandBarPopupMenuBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines the CommandBar object's position.
    /// </summary>
    [Guid("B748A451-5703-4C3F-A357-8B0AE611DB42")]
    public enum CommandBarPositionConstants
    {

        /// <summary>
        /// Position numbering starts with Left at 0. CommandBarDockSiteConstants and
        /// CollapsedDockWindowPositionConstants start Left at 1, after a Default of 0. Casting a
        /// dock site straight to a position would therefore shift each side by one, so a dock site
        /// of Top (2) would become Right (2). Map these by name, not by value.
        /// </summary>
        dsxpCommandBarPositionLeft = 0,

        /// <summary>
        /// Top is 1 here, but 2 in CommandBarDockSiteConstants.
        /// </summary>
        dsxpCommandBarPositionTop = 1,

        /// <summary>
        /// Right is 2 here, but 3 in CommandBarDockSiteConstants.
        /// </summary>
        dsxpCommandBarPositionRight = 2,

        /// <summary>
        /// Bottom is 3, the highest position value.
        /// </summary>
        dsxpCommandBarPositionBottom = 3,
    }

    /// <summary>
    /// Defines the StatusBar object.
    /// </summary>
    [Guid("C322B4C3-996B-4D04-9F9A-0942B3288500")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("QuataRel._ICommandBarStatusBarEvents\0\0")]
    [DefaultMember("_Default")]
    public class CommandBarStatusBarClass : ICommandBarStatusBar, CommandBarStatusBar, _ICommandBarStatusBarEvents_Event
    {

        /// <summary>
        /// Resets a CommandBar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a CommandBar to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// Delete a control from a CommandBar object.
        /// </summary>
        /// <remarks>
        /// Call the Delete method to delete a control from a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Defines the style of a StatusBar object.
    /// </summary>
    [Guid("0C3056C1-A845-42E8-934B-204E0ED1129B")]
    [DefaultMember("_Default")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommandBarStatusBarStyleClass : ICommandBarStatusBarStyle, CommandBarStatusBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines the style of a CommandBar object.
    /// </summary>
    [Guid("BECB92D9-5E09-41F8-91D0-113C1E6537A5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("_Default")]
    public class CommandBarStyleClass : ICommandBarStyle, CommandBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines the style of a CommandBar object.
    /// </summary>
    [Guid("B0BCB401-E480-4EDA-BFB1-FE385E86A7E6")]
    public enum CommandBarStyleConstants
    {

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleNone = 0,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleDragHandles = 1,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleCustomizeMenu = 2,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleBorderStyle = 4,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleAppearance = 8,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleBackColor = 16,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleBackColorGradient = 32,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleForeColor = 64,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleHighlightBackColor = 128,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleHighlightForeColor = 256,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleBackStyle = 512,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleCaptionStyle = 1024,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStylePopupMenuBackColor = 2048,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStylePopupMenuForeColor = 4096,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStylePopupBackColor = 8192,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStylePopupForeColor = 16384,

        /// <summary>
        /// Flags specifying standard CommandBar style
        /// </summary>
        dsxpCommandBarStyleUseThemeColors = 32768,
    }

    /// <summary>
    /// Defines a ToolBar object.
    /// </summary>
    [Guid("0ABC40E5-4DAA-40CE-BC6E-10004D69BA9C")]
    [DefaultMember("_Default")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("QuataRel._ICommandBarToolBarEvents\0\0")]
    public class CommandBarToolBarClass : ICommandBarToolBar, CommandBarToolBar, _ICommandBarToolBarEvents_Event
    {

        /// <summary>
        /// Resets a CommandBar to its default state.
        /// </summary>
        /// <remarks>
        /// Call the Reset method to reset a CommandBar to its default state.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// Positions a CommandBar object.
        /// </summary>
        /// <param name="Position">
        /// Position of the CommandBar object
        /// </param>
        /// <param name="X">
        /// Optional horizontal offset.
        /// </param>
        /// <param name="Y">
        /// Optional vertical offset.
        /// </param>
        /// <remarks>
        /// Call the Dock method to position the CommandBar object.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Dock([In] CommandBarPositionConstants Position, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object Y);

        /// <summary>
        /// Delete a control from a CommandBar object.
        /// </summary>
        /// <remarks>
        /// Call the Delete method to delete a control from a CommandBar.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-801)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Defines the style of a ToolBar object.
    /// </summary>
    [Guid("8281A4B1-287C-41A3-8348-904A1813A5A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("_Default")]
    public class CommandBarToolBarStyleClass : ICommandBarToolBarStyle, CommandBarToolBarStyle
    {

        /// <summary>
        /// Set the CommandBar font.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }

    /// <summary>
    /// Defines the type of a CommandBar object.
    /// </summary>
    [Guid("3B7E9607-EF8A-42A8-9073-729DDCCDFECE")]
    public enum CommandBarTypeConstants
    {

        /// <summary>
        /// These values are sent to the component as raw integers. The order MenuBar, ToolBar,
        /// PopupBar, PopupMenuBar, StatusBar must match the type library. A value outside 0 to 4
        /// has no named member here.
        /// </summary>
        dsxpCommandBarTypeMenuBar = 0,

        /// <summary>
        /// ToolBar is 1. The enum's default value 0 is MenuBar.
        /// </summary>
        dsxpCommandBarTypeToolBar = 1,

        /// <summary>
        /// PopupBar (2) and PopupMenuBar (3) are separate types, each with its own class and style
        /// class.
        /// </summary>
        dsxpCommandBarTypePopupBar = 2,

        /// <summary>
        /// PopupMenuBar is 3, placed between PopupBar (2) and StatusBar (4).
        /// </summary>
        dsxpCommandBarTypePopupMenuBar = 3,

        /// <summary>
        /// StatusBar is the highest type value, 4.
        /// </summary>
        dsxpCommandBarTypeStatusBar = 4,
    }
}
#pragma warning restore CS1591
