/*
 * Write-only font access for a popup-bar style. let_Font hands an IFontDisp to the COM object's
 * stock font property, DispId -512, through a runtime-forwarded InternalCall.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("CF4DC62C-C24A-45F2-BEF7-6F51E8F12404")]
    public interface ICommandBarPopupBarStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
