/*
 * Wraps a COM style object for tabbed dock windows, with two font setters: a normal font and a
 * selected font. DefaultMemberAttribute names _Default as the member reached when reflection or
 * late binding gives no member name. Both setters forward straight to the COM object.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("37015688-E91E-41CA-B0EF-9FE8C12EDD99")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public class DockWindowStyleTabbedClass : IDockWindowStyleTabbed, DockWindowStyleTabbed {
        
        /// <summary>
        /// Let form at the standard font id, -512. It puts the stdole IFontDisp by value, not by
        /// reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// Sets the selected font at dispatch id 4, independently of the font set at -512.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void let_SelectedFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
