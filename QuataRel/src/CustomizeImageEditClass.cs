/*
 * Binds a licensed, creatable COM control to managed code, with its events surfaced through
 * _ICustomizeImageEditEvents and the matching _Event interface. Every member is a parameterless
 * extern with no managed body, so a call carries no data and the runtime just forwards it to the
 * COM object. Apart from Refresh and About, which use the standard ids -550 and -552, the members
 * sit at ids 6 to 10 and 16 to 17.
 */
namespace QuataRel {
    /// <summary>
    /// ComImport marks the class as a wrapper for the COM class with this GUID; creating it with
    /// new goes through COM activation, which for a licensed class involves its license check.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("B001D8EA-1A81-42F6-98F6-21C38349FDDF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_ICustomizeImageEditEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class CustomizeImageEditClass : ICustomizeImageEdit, CustomizeImageEdit, _ICustomizeImageEditEvents_Event {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        public virtual extern void Refresh();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The four shift members take consecutive dispatch ids 7 to 10, in the order left, up,
        /// right, down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void ShiftLeft();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void ShiftUp();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void ShiftRight();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ShiftDown();
        
        /// <summary>
        /// ApplyChanges and DiscardChanges are a pair at ids 16 and 17. Neither takes an argument,
        /// so they only act on whatever state the COM object already holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void ApplyChanges();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void DiscardChanges();
        
        /// <summary>
        /// Standard about-box dispatch id, -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void About();
    }
}
