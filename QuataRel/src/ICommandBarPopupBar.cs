/*
 * Binds a popup-bar COM object to .NET; its one member, Reset, is InternalCall, so the runtime
 * dispatches it to the COM object as DispId 8.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("D61FA0D4-06E3-4769-8BDC-9777D4001E2E")]
    public interface ICommandBarPopupBar : CommandBar {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Reset();
    }
}
