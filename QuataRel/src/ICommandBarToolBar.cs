/*
 * Binds a tool-bar COM object to .NET with the same Reset, Dock and Delete members and DispIds as
 * the menu bar. The runtime forwards each InternalCall to the COM object.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("4718E1F7-96D1-4C2C-A2DC-8C882AE0B82D")]
    public interface ICommandBarToolBar : CommandBar {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Reset();
        
        /// <summary>
        /// Position is required, while X and Y are optional VARIANTs that may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Dock([In] CommandBarPositionConstants Position, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object X, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
    }
}
