/*
 * Binds a status-bar COM object to .NET with Reset and Delete. Unlike the menu and tool bars it
 * declares no Dock, and each call is forwarded to COM by DispId.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("9BEF1832-FDAE-4C3D-A0C4-FC9C33BE9303")]
    public interface ICommandBarStatusBar : CommandBar {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
    }
}
