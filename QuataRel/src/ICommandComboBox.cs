/*
 * Binds a combo-box command COM object to .NET. It declares deletion, a description popup at given
 * float coordinates and two hidden members, and every call runs in the COM object through its
 * DispId.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("40A60083-5E6C-4735-82AF-F0DF3B8B6E80")]
    public interface ICommandComboBox : Command {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-801)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(99)]
        [TypeLibFunc(((short)(64)))]
        void _Reserved01([In] int Flags);
        
        /// <summary>
        /// BeforeIndex has a C# default of -1, so leaving it out still sends an explicit integer
        /// along with the target CommandBar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
}
