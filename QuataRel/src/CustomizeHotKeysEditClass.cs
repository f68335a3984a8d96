/*
 * Binds a licensed, creatable COM control to managed code. No member has a managed body: the
 * runtime forwards each call to the underlying COM object. Events from the object reach .NET
 * handlers through _ICustomizeHotKeysEditEvents, which _ICustomizeHotKeysEditEvents_Event exposes
 * as subscribable events.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("3975BFFE-DE28-42DA-9E0B-94EBBC48F395")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_ICustomizeHotKeysEditEvents))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public partial class CustomizeHotKeysEditClass : ICustomizeHotKeysEdit, CustomizeHotKeysEdit, _ICustomizeHotKeysEditEvents_Event {
        
        /// <summary>
        /// Let form of the font property at the standard font dispatch id, -512: a by-value put, as
        /// opposed to a by-reference set. The stdole IFontDisp goes across as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Both arguments cross as their enums' integer values, at dispatch id 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void Assign(QuataRel.HotKeyModifierConstants KeyModifiers, QuataRel.HotKeyCodeConstants KeyCode);
        
        /// <summary>
        /// Uses the standard about-box dispatch id, -552.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void About();
    }
}
