/*
 * Write-only font access for a status-bar style. let_Font is marked SpecialName as a property
 * accessor and passes an IFontDisp to the stock font property, DispId -512.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("473010F3-4173-42B9-B362-A671E77A7F4A")]
    public interface ICommandBarStatusBarStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
