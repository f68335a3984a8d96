/*
 * Write-only font access for a popup menu-bar style. let_Font passes an IFontDisp to the stock
 * font property, DispId -512, and the runtime forwards the call to COM.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("EE3D808B-9C10-4934-BCFC-AE5DFD3C8B05")]
    public interface ICommandBarPopupMenuBarStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
