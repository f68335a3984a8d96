/*
 * Binds a COM dock-window form class to managed code, with its events coming through
 * _IDockWindowFormEvents. The members are externs with no managed bodies, so the runtime forwards
 * each call to the COM object. They carry the same dispatch ids as the matching members of
 * DockWindow: -801, 8, 14, 21 and 29. Unlike the control classes, this one has no TypeLibType
 * flags.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("25B2FC3D-01D3-4F63-8A5E-5080759F76B8")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_IDockWindowFormEvents))]
    public class DockWindowFormClass : IDockWindowForm, DockWindowForm, _IDockWindowFormEvents_Event {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-801)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Position is marshalled as a 32-bit int. The optional RelativeDockWindow goes as a
        /// VARIANT, and when omitted from C# it arrives as a missing-argument VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Dock([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] QuataRel.DockWindowPositionConstants Position, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object RelativeDockWindow);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void Activate();
        
        /// <summary>
        /// A property with a parameter, so it appears as a get_ method. It takes a dock state and
        /// returns a position, and FNonBrowsable keeps it out of property browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern QuataRel.DockWindowPositionConstants get_RelativeDockPosition(QuataRel.DockWindowDockStateConstants DockState);
        
        /// <summary>
        /// A parameterless call at dispatch id 29.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern void Drag();
    }
}
