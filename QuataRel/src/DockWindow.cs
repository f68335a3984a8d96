/*
 * Declares a dual, non-extensible COM interface for a dock window. Managed callers reach it
 * through its vtable, and scripting clients through IDispatch with the dispatch ids shown. Its
 * members take no data beyond a position, an optional relative window and a dock state.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("1D32A1C9-E4C5-474B-8FBA-FF0C0A3E9EB8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface DockWindow {
        
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        void Delete();
        
        /// <summary>
        /// Position crosses as a 32-bit int. RelativeDockWindow is an optional VARIANT: if a C#
        /// caller leaves it out, Type.Missing is passed, which arrives as a missing-argument
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Dock([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] QuataRel.DockWindowPositionConstants Position, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDockWindow);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void Activate();
        
        /// <summary>
        /// This is a property that takes an argument, so it appears as a get_ method. It maps a
        /// DockWindowDockStateConstants value to a DockWindowPositionConstants value. FNonBrowsable
        /// hides it from property browsers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        QuataRel.DockWindowPositionConstants get_RelativeDockPosition(QuataRel.DockWindowDockStateConstants DockState);
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void Drag();
    }
}
