/*
 * Binds a licensed, creatable COM control to managed code, with events delivered through
 * _ICustomizeToolBarsListEvents. The members are externs without managed bodies, so the runtime
 * passes each call to the COM object. Only the font setter carries data; the other two are
 * parameterless.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("6AFA89BB-9FEF-42EB-BCF2-7E7C140C46A6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_ICustomizeToolBarsListEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public partial class CustomizeToolBarsListClass : ICustomizeToolBarsList, CustomizeToolBarsList, _ICustomizeToolBarsListEvents_Event {
        
        /// <summary>
        /// Let form of the font property at the standard font id, -512. It puts the stdole
        /// IFontDisp by value as an interface pointer, rather than assigning it by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Standard refresh dispatch id, -550.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Standard about-box dispatch id, -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void About();
    }
}
