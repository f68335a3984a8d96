/*
 * Binds an edit-box command COM object to .NET with the same four members and DispIds as the
 * combo-box command. These are Delete, ShowDescriptionPopup with required float coordinates, and
 * the hidden _Reserved01 and _CopyTo.
 */
namespace QuataRel {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [DefaultMember("_Default")]
    [TypeLibType(((short)(4304)))]
    [Guid("A8F21849-9252-4BC2-8859-F306F26728DD")]
    public interface ICommandEdit : Command {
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
        /// Takes the target CommandBar as a COM interface pointer and a BeforeIndex that is -1
        /// unless the caller gives one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In] [MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
}
