/*
 * Declares the COM interface of a category collection. Categories are added or cloned as Category
 * references, reordered by swapping or moving them, and enumerated with foreach through the
 * marshaled enumerator. Indexes and IDs are passed as VARIANTs, so the boxed type of each argument
 * decides the VARIANT type that is sent. The runtime calls the methods through the interface's
 * slots in declaration order, so the members must keep their order.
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
  [Guid("4D1E2196-45CE-4479-A25F-DA088C118E30")]
  [ComImport]
  public interface ICategories : IEnumerable
  {
    [DispId(-4)]
    [TypeLibFunc((short) 64)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IEnumerator GetEnumerator();

    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [MarshalAs(UnmanagedType.Struct), In] object Index2);

    /// <summary>
    /// Name is required. If InsertBefore is left out, a missing VARIANT is sent in its place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    Category Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In, Optional] object InsertBefore);

    /// <summary>
    /// MoveID must be given, while MoveToBeforeID is optional and is sent as a missing VARIANT when
    /// omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    [DispId(5)]
    void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [MarshalAs(UnmanagedType.Struct), Optional, In] object MoveToBeforeID);

    /// <summary>
    /// The source is passed as a VARIANT and the copy's name as a BSTR, with the same optional
    /// InsertBefore as Add.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    [DispId(6)]
    Category Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [MarshalAs(UnmanagedType.BStr), In] string CopyName, [MarshalAs(UnmanagedType.Struct), In, Optional] object InsertBefore);
  }
}
