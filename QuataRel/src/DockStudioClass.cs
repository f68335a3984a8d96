/*
 * Binds the main licensed, creatable COM control to managed code, with events delivered through
 * _IDockStudioEvents. The members are externs with no managed bodies, so each call goes to the COM
 * object. Besides the font setter and the about box, there is one alignment call and one hidden
 * member.
 */
namespace QuataRel {
    using System;
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("B8015E2A-A402-4261-87E7-CECA5AB5D003")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_IDockStudioEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public partial class DockStudioClass : IDockStudio, DockStudio, _IDockStudioEvents_Event {
        
        /// <summary>
        /// Let form of the font property at dispatch id -512. It puts the stdole IFontDisp by
        /// value, not by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Parameterless call at dispatch id 17; the COM object does all the work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void AlignToParent();
        
        /// <summary>
        /// Standard about-box dispatch id, -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void About();
        
        /// <summary>
        /// A hidden member at dispatch id 9999 that takes one int. FHidden keeps it out of object
        /// browsers and member listings, but managed code can still call it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(9999)]
        public virtual extern void _Reserved(int Flags);
    }
}
