/*
 * Two COM-imported classes let managed code create and call objects from a registered COM library
 * with early-bound calls. Each class carries a class identifier in its Guid attribute, so creating
 * it with new asks COM to make that object. Each extern method has no managed body; the runtime
 * forwards the call to the matching COM member by its DispId. The classes declare no fields, so
 * all grid and table data lives inside the COM objects and is reached only through these calls.
 */
namespace DAvE2DLL
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for this type, so callers
    /// reach its members through the _DVGrid and DVGrid interfaces it implements. FDual marks the
    /// interface as callable both through its vtable and through IDispatch.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("6B672CC5-E52D-48C8-9599-4DCAA39FE4E0")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DVGridClass : global::DAvE2DLL._DVGrid, global::DAvE2DLL.DVGrid
    {

        // Methods

        [global::System.Runtime.InteropServices.DispId(1745027078)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_TextMatrix([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short row, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short col);

        /// <summary>
        /// The getter and setter share one DispId because SpecialName makes them the two halves of
        /// one indexed TextMatrix property. Row and col are passed by reference, so the COM side
        /// can write back into the caller's variables. The cell text travels as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027078)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void set_TextMatrix([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short row, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short col, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p2);

        /// <summary>
        /// Rows and Cols are typed short, so the dimensions read or written here can only hold
        /// 16-bit signed values, from -32768 to 32767.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual short get_Rows();

        /// <summary>
        /// The new row count is passed by reference rather than by value. A caller must therefore
        /// supply a variable, not a literal, and should expect that variable may hold a different
        /// value when the call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void set_Rows([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short p0);

        /// <summary>
        /// Cols follows the same pattern as Rows: a getter and a setter paired under one DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual short get_Cols();

        /// <summary>
        /// As with set_Rows, the value is passed by reference, so the argument must be a variable
        /// that the COM side may overwrite.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void set_Cols([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref short p0);

        /// <summary>
        /// The VBA.Collection is returned as a COM interface pointer, and its items come back as
        /// plain objects that the caller has to cast. DVIRTabClass declares a method with the same
        /// name and signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual global::VBA.Collection GetColData();
    }
}

//------------------------------------------------

namespace DAvE2DLL
{
    /// <summary>
    /// ComConversionLoss records that some type information from the type library could not be
    /// expressed in this metadata, so some details of the COM signatures are not reflected here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ComConversionLoss()]
    [global::System.Runtime.InteropServices.Guid("E0B0483A-667F-4B4E-8EE5-FCA05A1FA50D")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DVIRTabClass : global::DAvE2DLL._DVIRTab, global::DAvE2DLL.DVIRTab
    {
        // Methods

        [global::System.Runtime.InteropServices.DispId(1610809360)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SeekList([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string s);

        /// <summary>
        /// Freeze and Melt take no arguments and return nothing. Any effect they have is held in
        /// the COM object's own state.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809361)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Freeze();

        [global::System.Runtime.InteropServices.DispId(1610809362)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Melt();

        [global::System.Runtime.InteropServices.DispId(1610809363)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Clear();

        /// <summary>
        /// Captions and Levels are System.Array, which COM interop marshals as SAFEARRAYs. Both are
        /// passed by reference, so the COM side may replace the arrays the caller passed in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809364)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Init([global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref global::System.Array Captions, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.In()] ref global::System.Array Levels);

        /// <summary>
        /// This has the same shape as DVGridClass.GetColData: a VBA.Collection returned as an
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809365)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::VBA.Collection GetColData();

        [global::System.Runtime.InteropServices.DispId(1610809366)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void IRStopScroll();

        /// <summary>
        /// The bool result uses the default COM marshaling, which converts it from a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809367)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool DataChanged();
    }


}
