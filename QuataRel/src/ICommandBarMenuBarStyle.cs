/*
 * Lets managed code set the font of a menu-bar style through the stock font property, DispId -512.
 * This interface only writes that property and never reads it.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("02B58ECD-CD9B-45D0-B439-203C530CF25B")]
    public interface ICommandBarMenuBarStyle {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);
    }
}
