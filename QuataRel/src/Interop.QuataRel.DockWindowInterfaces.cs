/*
 * Declares managed views of a native COM component's dual interfaces for dock and document
 * windows, their styles and collections, hot keys, images and customize editors. No member has a
 * managed body, so every call goes to the native object. A caller casts a runtime callable wrapper
 * to one of these interfaces, and the runtime asks the object for that interface's GUID. No
 * interface states InterfaceType, so each is treated as dual: early-bound C# calls go through
 * vtable slots taken in declaration order, and the DispIds serve late-bound callers. Collection
 * members return wrappers typed as further interfaces, and all state lives in the native object.
 */
namespace QuataRel
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The GUID must equal the interface ID the component registers. The runtime passes it to
    /// QueryInterface, so any change makes every cast to this interface fail with
    /// InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("71431712-12EC-458F-9AC9-6BEF8EF6CB33")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ICustomizeImageEdit
    {
        
        /// <summary>
        /// InternalCall with no body is how COM import declares a member: the runtime routes the
        /// call to the native object, so no managed code may be added here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        void Refresh();
        
        /// <summary>
        /// No PreserveSig is given, so a failing HRESULT from the native Clear is raised as an
        /// exception. The call returns normally only on success, and no error code reaches the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Clear();
        
        /// <summary>
        /// Each Shift method has its own dispatch ID, 7 to 10. The IDs must stay unique within the
        /// interface, or IDispatch callers hit the wrong method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void ShiftLeft();
        
        /// <summary>
        /// Early-bound slots follow declaration order, so ShiftUp takes the slot after ShiftLeft.
        /// Swapping these declarations would make a call to one Shift method run a different native
        /// method, even though the DispIds would still match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void ShiftUp();
        
        /// <summary>
        /// A C# call through this interface never consults DispId 9. It uses the slot position, and
        /// the ID is read only when the object is driven through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void ShiftRight();
        
        /// <summary>
        /// No managed check enforces an order between Refresh, Clear and the Shift calls; each is
        /// passed straight to the native editor. Any sequencing rule is the component's, and it can
        /// only be reported as a failed HRESULT, which arrives as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void ShiftDown();
        
        /// <summary>
        /// ApplyChanges (16) and DiscardChanges (17) are separate entries. Keeping them apart lets
        /// late-bound callers commit or drop edits without the vtable order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ApplyChanges();
        
        /// <summary>
        /// Like ApplyChanges it takes no arguments and returns nothing. The pending edits live only
        /// in the native editor, and this interface holds no managed copy to restore from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void DiscardChanges();
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for AboutBox, and -550 on Refresh above is the
        /// standard ID for Refresh. Hosts that invoke these well-known IDs by number reach these
        /// members without knowing their names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void About();
    }
    
    /// <summary>
    /// Interface IDs are unique per interface even though members repeat across them. Copying a
    /// GUID from a neighbouring declaration would bind the wrong native interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F64499ED-5063-4C86-82E7-7003C2C81362")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public partial interface ICustomizeToolBarsList
    {
        
        /// <summary>
        /// -512 is the standard OLE dispatch ID for the Font property, shared by every let_Font in
        /// this file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// The same Refresh and About pair with IDs -550 and -552 appears on several interfaces
        /// here. Each is a separate slot on a separate interface, so the wrapper must be cast to
        /// the interface in hand before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        void Refresh();
        
        /// <summary>
        /// The interface is declared partial, so declarations in other parts of the same assembly
        /// join it. Slot order follows member order, so where new members are placed decides which
        /// slot About and its neighbours end up using.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void About();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4956F844-06CD-46C3-937E-28FA7F9BF72F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public partial interface IDockStudio
    {
        
        /// <summary>
        /// The let_ prefix with SpecialName marks a by-value property put. C# cannot use it as an
        /// assignment, so callers write let_Font(font) with an IFontDisp. The In direction means
        /// the font is only passed in and never written back to the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// DispId 17 is also used by DiscardChanges on ICustomizeImageEdit. A DispId alone
        /// therefore does not identify a member across these types; it has to be paired with the
        /// interface it belongs to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void AlignToParent();
        
        /// <summary>
        /// About is declared before _Reserved, so _Reserved takes the slot that follows it. Moving
        /// About below _Reserved would swap their native targets for early-bound callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void About();
        
        /// <summary>
        /// Dispatch ID 9999 and the Hidden flag keep this member out of browsers. Its vtable slot
        /// still counts for the dual layout, so it cannot be removed even if unused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9999)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void _Reserved(int Flags);
    }
    
    /// <summary>
    /// This interface derives from DockWindow. Members marked new below hide the base declarations
    /// of the same name, so calls made through this interface use the dispatch IDs given here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("847C32F4-4055-4869-B780-806A86EDE49F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDockWindowForm : DockWindow
    {
        
        /// <summary>
        /// -801 is shared by every Delete in this file. Each interface has its own dispatch table,
        /// so sharing the ID causes no clash.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        new void Delete();
        
        /// <summary>
        /// Position is passed by value as its enum's underlying integer. RelativeDockWindow goes as
        /// a VARIANT, and when a C# caller omits it the compiler supplies Type.Missing, which
        /// arrives as the "parameter not found" VARIANT rather than as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Dock([System.Runtime.InteropServices.InAttribute()] DockWindowPositionConstants Position, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDockWindow);
        
        /// <summary>
        /// With new, a caller holding an IDockWindowForm reference reaches this declaration's slot.
        /// A caller holding the base DockWindow reference to the same object uses the base
        /// declaration's slot instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        new void Activate();
        
        /// <summary>
        /// get_ with SpecialName makes this a parameterized property get. C# cannot express that as
        /// a property, so it is called as a method with the dock state as argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new DockWindowPositionConstants get_RelativeDockPosition(DockWindowDockStateConstants DockState);
        
        /// <summary>
        /// The call is synchronous: the managed thread waits until the native Drag returns. A
        /// failed HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        new void Drag();
    }
    
    /// <summary>
    /// DefaultMember names _Default as the default property, which late-bound and VB callers use
    /// when the object appears without a member name. The member itself is not declared here, so C#
    /// code cannot rely on it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E7EE2E0A-A95F-448F-AEE8-93E19B48B846")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public interface IDockWindowFormStyle
    {
        
        /// <summary>
        /// Passing null sends a null interface pointer. Whether the component accepts it is decided
        /// natively, and a rejection arrives as an exception because the signature does not
        /// preserve the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// ActiveFont uses dispatch ID 9, separate from Font (-512). The two fonts are set
        /// independently, and setting one leaves the other unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void let_ActiveFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// The attribute order differs from the interfaces above, but attribute order has no effect.
    /// Only the GUID and the flags matter for binding.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.GuidAttribute("919F8653-C501-42F3-84D7-20E7B425D6E1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDockWindowStyle
    {
        
        /// <summary>
        /// This interface declares the same two font setters with the same IDs as
        /// IDockWindowFormStyle, but under its own GUID. An object that answers for only one GUID
        /// rejects a cast to the other, even though the members line up.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// The member only takes a font in and returns nothing. A caller that needs the active font
        /// later must keep its own reference to the IFontDisp it passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void let_ActiveFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// A cast to this interface succeeds only when the native object answers QueryInterface for
    /// this GUID. Otherwise the runtime throws InvalidCastException, even if the object has a
    /// matching let_Font.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.GuidAttribute("B27263E9-2BB6-4207-8AEF-0EC2341C37AF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDockWindowStyleCollapsed
    {
        
        /// <summary>
        /// The collapsed style exposes only the general Font setter, unlike the docked and tabbed
        /// styles, which also take a second font.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// The tabbed style pairs the general Font with a SelectedFont setter. They are declared in
    /// that order, which fixes their vtable slots as first and second.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.GuidAttribute("C0CAC4CC-39FD-4A59-830B-497CC108BBA9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDockWindowStyleTabbed
    {
        
        /// <summary>
        /// Setting the font through this method and setting it late-bound by the name Font both
        /// reach the same native setter, because both resolve to DispId -512 on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// SelectedFont reuses dispatch ID 4 in both tabbed-style interfaces. The IDs are per
        /// interface, so this is no conflict.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void let_SelectedFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// Deriving from IEnumerable lets C# use foreach over the collection. The enumerator comes from
    /// the GetEnumerator declared below, not from a managed implementation.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("65FF46F8-D1D8-4066-B3CE-BCB6AFA09949")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDockWindows : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// -4 is the standard dispatch ID for _NewEnum, which COM collections use to return their
        /// IEnumVARIANT enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// CollapseAll takes no index, so it acts on the collection as a whole in a single native
        /// call rather than on one window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void CollapseAll();
        
        /// <summary>
        /// Index1 and Index2 are VARIANTs, so a caller may pass any value the marshaler can wrap,
        /// such as an int or a string. Which kinds the component accepts is decided natively, and a
        /// rejected kind comes back as an exception. FHidden only hides the member from browsers;
        /// C# can still call it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void Swap([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        /// Omitted arguments take their declared defaults. Name and Caption become empty BSTRs and
        /// Visible becomes false, sent as a VARIANT_BOOL. Image and InsertBefore arrive as the
        /// "parameter not found" VARIANT, and Form, marked IDispatchConstant, is passed as a null
        /// IDispatch. For example, AddForm() alone sends ("", "", missing, null, false, missing).
        /// The returned pointer is wrapped as DockWindowForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DockWindowForm AddForm([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Image, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.IDispatchConstant()] object Form, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Visible, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// Index is a VARIANT, and the lookup is done natively. If no window matches, a failing
        /// HRESULT becomes an exception. A null pointer returned with success comes back as null,
        /// so callers should handle both outcomes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DockWindowForm GetForm([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Like get_RelativeDockPosition, this cannot be a C# property, so it is called as
        /// get_DefaultStyleCollapsed(position). The enum goes by value, and the result is the style
        /// object the component returns for that position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DockWindowStyleCollapsed get_DefaultStyleCollapsed([System.Runtime.InteropServices.InAttribute()] CollapsedDockWindowPositionConstants Position);
        
        /// <summary>
        /// Each DockSite value selects a style object. DispId 25 belongs to this getter alone, and
        /// C# reaches it through its slot, not by the ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DockWindowDockSiteStyle get_DefaultDockSiteStyle([System.Runtime.InteropServices.InAttribute()] DockWindowDockSiteConstants DockSite);
        
        /// <summary>
        /// MoveID names the entry to move and may be any VARIANT value. MoveToBeforeID is optional;
        /// leaving it out sends the "parameter not found" VARIANT, and the component decides what
        /// position that means.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void Move([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MoveID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        /// CopyName is required and sent as a BSTR, while InsertBefore may be left out. The result
        /// is typed DockWindow, not DockWindowForm, so code that needs the form members must cast
        /// it, which runs another QueryInterface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        DockWindow Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CopyName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
    }
    
    /// <summary>
    /// Unlike the style interfaces, DefaultMember here names Form, so late-bound callers that use
    /// the object without a member name reach Form. The interface derives from DocumentWindow and
    /// hides its Delete, Activate and CanMoveTabGroup with new.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Form")]
    [System.Runtime.InteropServices.GuidAttribute("1B5990FD-2F4B-409C-9124-3213E7C142F7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDocumentWindowForm : DocumentWindow
    {
        
        /// <summary>
        /// Delete is a call on the native object, not a release of the wrapper. The managed
        /// reference stays a valid RCW, and what later calls on it do is decided by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        new void Delete();
        
        /// <summary>
        /// When DocumentTabGroup is omitted, the caller sends dsxpDocumentTabGroupActive, and
        /// RelativeDocumentWindow becomes the "parameter not found" VARIANT. For example,
        /// MoveTabGroup() is the same as MoveTabGroup(dsxpDocumentTabGroupActive, Type.Missing).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void MoveTabGroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDocumentWindow);
        
        /// <summary>
        /// The DispId here is 15, while IDockWindowForm.Activate uses 14. Code that builds
        /// late-bound calls by number must use the ID of the interface it actually holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        new void Activate();
        
        /// <summary>
        /// It takes the same arguments and defaults as MoveTabGroup, so a caller can test a move
        /// with identical values before making it. The result comes back as a VARIANT_BOOL and is
        /// converted to true or false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        new bool CanMoveTabGroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDocumentWindow);
    }
    
    /// <summary>
    /// This has the same members, order and IDs as IDockWindowStyleTabbed but a separate GUID. A
    /// style object for document tabs and one for dock tabs are therefore cast to different
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90582979-A0EA-46F9-9460-EEBA01411209")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public interface IDocumentWindowStyleTabbed
    {
        
        /// <summary>
        /// The font is set through a method call rather than a property assignment. SpecialName
        /// lets tools that read the metadata treat it as the put half of the Font property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Declared after let_Font, this member takes the second slot. Inserting a member between
        /// them would send SelectedFont calls to a different native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void let_SelectedFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
    
    /// <summary>
    /// foreach over this collection goes through the GetEnumerator below. Each element comes back
    /// as object, so the loop variable must be cast to the interface it is used as, which queries
    /// the native object again.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("585635B6-3DB6-4F25-9C2B-D531EA98FA68")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDocumentWindows : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The custom marshaler turns the native IEnumVARIANT into a managed IEnumerator. With new,
        /// foreach on this interface binds to this COM-backed method. The named marshaler type must
        /// load at runtime, or the call fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Arrangement is passed by value as its enum's integer with no managed validation. An
        /// unsupported value is the component's to reject, and the rejection surfaces as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Arrange([System.Runtime.InteropServices.InAttribute()] DocumentWindowArrangementConstants Arrangement);
        
        /// <summary>
        /// HideAll takes no arguments and acts on every document window the native collection holds
        /// in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void HideAll();
        
        /// <summary>
        /// Compared with IDockWindows.AddForm, it takes two more arguments before InsertBefore.
        /// DocumentTabGroup defaults to dsxpDocumentTabGroupActive, and RelativeDocumentWindow
        /// defaults to the "parameter not found" VARIANT. Argument order matters when passing
        /// positionally; named arguments avoid mixing up the three trailing optional ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DocumentWindowForm AddForm([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Image, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.IDispatchConstant()] object Form, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool Visible, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] DocumentTabGroupConstants DocumentTabGroup, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDocumentWindow, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// DispId 150 matches IDockWindows.GetForm, but the return type here is DocumentWindowForm.
        /// The two collections' results are different interfaces and cannot be used
        /// interchangeably.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        DocumentWindowForm GetForm([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// Code holding a hot key object must cast it to this interface to call Delete. The cast runs
    /// QueryInterface with this GUID and throws InvalidCastException if the object does not answer
    /// for it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5DEF49AE-EF2E-48F4-95EE-964BBAF1CB25")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public interface IHotKey
    {
        
        /// <summary>
        /// Only the native side acts on Delete. The managed wrapper remains until it is released or
        /// collected, and nothing is removed from managed memory by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        void Delete();
    }
    
    /// <summary>
    /// The hot key collection is enumerable like the window collections. Its items come out as
    /// object and need a cast before use.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2179F3B5-7FE7-47E4-B09E-77568E9A1D05")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHotKeys : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This uses the same custom marshaler as the window collections, so enumeration here also
        /// depends on that marshaler type loading at runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both enums are passed by value as their underlying integers with no managed validation,
        /// so a cast such as (HotKeyCodeConstants)12345 still reaches the component. A rejected
        /// registration arrives as an exception, and the returned pointer is wrapped as HotKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HotKey Add([System.Runtime.InteropServices.InAttribute()] HotKeyModifierConstants Modifiers, [System.Runtime.InteropServices.InAttribute()] HotKeyCodeConstants Code);
    }
    
    /// <summary>
    /// Both members act on the native image and return nothing. A failure in either is reported
    /// only as an exception raised from its HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9EC71D90-42DC-4066-9464-9A1515354913")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IImage
    {
        
        /// <summary>
        /// Picture is required. When omitted, Mask defaults to null and MaskColor to 0xFFFFFFFF, so
        /// ChangePicture(pic) sends (pic, null, 0xFFFFFFFF). MaskColor is a uint under the
        /// OLE_COLOR alias, so a System.Drawing.Color must first be converted to that 32-bit form,
        /// for instance with ColorTranslator.ToOle and a cast to uint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void ChangePicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Mask, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0xFFFFFFFF)] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] uint MaskColor);
        
        /// <summary>
        /// After Delete, the wrapper can still be used to call ChangePicture. Whether such a call
        /// succeeds is decided by the native object, and a failure arrives as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        void Delete();
    }
}
