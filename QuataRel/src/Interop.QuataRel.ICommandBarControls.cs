/*
 * Declares the COM interface of a command bar's control collection. Controls are added from a
 * command, found by command name either as a CommandBarControl or as an index, swapped by
 * position, and enumerated with foreach through the marshaled enumerator. As with the other
 * interfaces, the slot order follows declaration order.
 */
using System;
using System.Collections;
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
  [TypeLibType((short) 4304)]
  [Guid("FCDA9E32-7F75-432D-B8DF-DDCD02ABE4A6")]
  [ComImport]
  public interface ICommandBarControls : IEnumerable
  {
    [TypeLibFunc((short) 64)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IEnumerator GetEnumerator();

    /// <summary>
    /// Unlike ICategories.Swap, both positions here are plain integers rather than VARIANTs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [TypeLibFunc((short) 64)]
    void Swap([In] int Index1, [In] int Index2);

    /// <summary>
    /// Command is sent as a VARIANT, and leaving out InsertBefore makes the compiler pass -1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    CommandBarControl Add([In, MarshalAs(UnmanagedType.Struct)] object Command, [In] int InsertBefore = -1);

    /// <summary>
    /// FindControl and FindControlIndex take the same arguments, and FindLast defaults to false
    /// when omitted. One returns the control and the other returns an int index.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    CommandBarControl FindControl([MarshalAs(UnmanagedType.BStr), In] string Command, [In] bool FindLast = false);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int FindControlIndex([MarshalAs(UnmanagedType.BStr), In] string Command, [In] bool FindLast = false);
  }
}
