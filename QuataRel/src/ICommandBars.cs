/*
 * Presents the COM collection of command bars to .NET: it can be walked with foreach, and it adds,
 * fetches, reorders, copies and aligns tool bars, menu bars and status bars. Add methods return
 * the new bar's interface, and Get methods look a bar up by an Index carried as a VARIANT. Every
 * member is InternalCall, so the runtime dispatches it to the COM object by DispId, and a failing
 * HRESULT comes back as a managed exception. Members flagged TypeLibFunc 64, which is FHidden, are
 * hidden from browsing tools but can still be called.
 */
namespace QuataRel {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4304 is the sum of FDispatchable, FNonExtensible, FDual and FHidden. The
    /// interface can be reached through IDispatch or the vtable, and its IDispatch exposes only the
    /// listed members.
    /// </summary>
    [System.Runtime.InteropServices.Guid("B27FA543-055E-4F23-B2E7-608327B95441")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    public interface ICommandBars : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler turns the COM IEnumVARIANT
        /// into an IEnumerator, and that is what lets foreach walk the bars.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both indexes are required VARIANTs, passed unchanged to the COM object, which performs
        /// the swap. An index it rejects comes back as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        void Swap([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);
        
        /// <summary>
        /// Leaving out the arguments sends Name as an empty BSTR and Visible as false, so a bar
        /// added with no arguments is requested with Visible false. InsertBefore is an optional
        /// VARIANT position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(200)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarToolBar AddToolBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Visible, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// Takes the same arguments and defaults as AddToolBar but uses DispId 201, and the COM
        /// object returns a CommandBarMenuBar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(201)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarMenuBar AddMenuBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Visible, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// Looks up an existing bar by a required VARIANT Index and returns it typed as
        /// CommandBarToolBar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(250)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarToolBar GetToolBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Menu-bar counterpart of GetToolBar, using DispId 251 and the same required VARIANT
        /// Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(251)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarMenuBar GetMenuBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Status-bar counterpart of AddToolBar, using DispId 302. When arguments are left out, the
        /// same Name and Visible defaults apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(302)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarStatusBar AddStatusBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Visible, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// Fetches a status bar by VARIANT Index, DispId 303.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(303)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarStatusBar GetStatusBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Parameterized property getter in which DockSite selects which default dock-site style
        /// the COM object returns. No setter is declared, so from .NET this property can only be
        /// read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarDockSiteStyle get_DefaultDockSiteStyle([System.Runtime.InteropServices.In] CommandBarDockSiteConstants DockSite);
        
        /// <summary>
        /// Hidden from browsers. MoveID is required and MoveToBeforeID is optional, and both are
        /// VARIANTs passed straight through to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [System.Runtime.InteropServices.DispId(4)]
        void Move([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MoveID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object MoveToBeforeID);
        
        /// <summary>
        /// Hidden from browsers. It takes the bar given by SourceID and a required BSTR CopyName,
        /// optionally places the result with InsertBefore, and returns it as a general CommandBar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.InteropServices.TypeLibFunc(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBar Clone([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CopyName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InsertBefore);
        
        /// <summary>
        /// DockSite has a real C# default of dsxpCommandBarDockSiteDefault, so calling Align() with
        /// no argument sends that constant rather than a missing VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void Align([System.Runtime.InteropServices.In] CommandBarDockSiteConstants DockSite = CommandBarDockSiteConstants.dsxpCommandBarDockSiteDefault);
    }
}
