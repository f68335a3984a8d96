/*
 * Declares a COM interface for a document window object, with four methods that have no managed
 * body and are carried out by the COM object behind the reference. The runtime calls them through
 * the interface's slots in declaration order, so reordering or inserting members would send calls
 * to the wrong method. MoveTabGroup and CanMoveTabGroup take the same parameter list, so the same
 * pair of arguments can be passed to both.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Permissions;

namespace QuataRel
{
  [TypeLibType((short) 4288)]
  [Guid("201639A7-CBA0-4657-8EBD-F0DDFA4DFBA2")]
  [ComImport]
  public interface DocumentWindow
  {
    [DispId(-801)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();

    /// <summary>
    /// If RelativeDocumentWindow is left out, C# passes Type.Missing, which reaches the COM side as
    /// a VARIANT marking a missing argument. DocumentTabGroup falls back to
    /// dsxpDocumentTabGroupActive.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void MoveTabGroup([Optional, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [In] DocumentTabGroupConstants DocumentTabGroup, [MarshalAs(UnmanagedType.Struct)] [Optional] [In] object RelativeDocumentWindow);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void Activate();

    /// <summary>
    /// This method returns a bool, where MoveTabGroup returns nothing. Its defaults match
    /// MoveTabGroup's.
    /// </summary>
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool CanMoveTabGroup([Optional, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [In] DocumentTabGroupConstants DocumentTabGroup, [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object RelativeDocumentWindow);
  }
}
