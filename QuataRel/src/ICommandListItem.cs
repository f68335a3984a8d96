/*
 * Binds a list-item COM object to .NET. Only Delete, DispId 2, is declared, and Caption is named
 * as the default member for late-bound access.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("Caption")]
    [TypeLibType(((short)(4304)))]
    [Guid("EA88691D-6593-45FB-B53E-5B56C2778E49")]
    public interface ICommandListItem {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Delete();
    }
}
