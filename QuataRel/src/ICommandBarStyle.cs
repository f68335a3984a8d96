/*
 * Write-only font access for a general command-bar style. Its let_Font has the same shape and
 * DispId -512 as the per-bar style interfaces and sends an IFontDisp to COM.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("E59A0EFF-5490-43AA-B6F7-5C724F65C2DC")]
    public interface ICommandBarStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
