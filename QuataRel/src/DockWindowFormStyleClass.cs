/*
 * Wraps a COM style object that holds two fonts, a normal one and an active one, each set as a
 * stdole IFontDisp. DefaultMemberAttribute names _Default as the member that reflection or late
 * binding reaches when no member name is given. The setters are externs whose calls go straight to
 * the COM object.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("84CBBB06-7280-4488-BF2A-B5BF2DE515D4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public class DockWindowFormStyleClass : IDockWindowFormStyle, DockWindowFormStyle {
        
        /// <summary>
        /// Let form at the standard font id, -512. It puts the font by value as an interface
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
        
        /// <summary>
        /// The second font setter, at dispatch id 9. It is separate from Font, so setting one
        /// leaves the other's call untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void let_ActiveFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
