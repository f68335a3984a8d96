/*
 * Binds a popup menu-bar COM object to .NET. Reset, DispId 8, is the one member declared here, and
 * it runs in the COM object rather than in managed code.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("34B8D094-B348-4779-85AE-7FEF72807345")]
    public interface ICommandBarPopupMenuBar : CommandBar {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Reset();
    }
}
