/*
 * Wraps a COM style object for collapsed dock windows, with one font setter.
 * DefaultMemberAttribute names _Default as the member used when reflection or late binding gives
 * no member name.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("D46E62AC-6A1B-49CA-B7F9-C72B182CB26C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public class DockWindowStyleCollapsedClass : IDockWindowStyleCollapsed, DockWindowStyleCollapsed {
        
        /// <summary>
        /// Let form at the standard font id, -512. It puts the stdole IFontDisp by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
