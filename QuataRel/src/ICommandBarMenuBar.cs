/*
 * Binds a menu-bar COM object to .NET; every member is InternalCall, so the runtime forwards each
 * call to the COM object by its DispId.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("FB0E44A4-7F0E-4D6B-8D47-FFFB9F3C1F58")]
    public interface ICommandBarMenuBar : CommandBar {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Reset();
        
        /// <summary>
        /// X and Y are optional VARIANTs, so a caller can pass Position alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Dock([In] CommandBarPositionConstants Position, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
    }
}
