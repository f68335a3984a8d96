/*
 * Declares the COM class for the document window collection. Windows are added and looked up as
 * DocumentWindowForm references, the interface that DocumentWindowFormClass implements. The whole
 * set can be enumerated with foreach, laid out with a DocumentWindowArrangementConstants value, or
 * hidden in one call. Every method is extern and forwarded to the COM object.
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
  [ClassInterface((short) 0)]
  [Guid("34FE6F9A-4A5E-4287-877F-AD9E5DE357E6")]
  [ComImport]
  public class DocumentWindowsClass : IDocumentWindows, DocumentWindows, IEnumerable
  {
    /// <summary>
    /// The custom marshaler wraps the COM enumeration object in a .NET IEnumerator, which is what
    /// lets foreach walk the collection.
    /// </summary>
    [DispId(-4)]
    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Arrange([In] DocumentWindowArrangementConstants Arrangement);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void HideAll();

    /// <summary>
    /// Every parameter is optional. Name and Caption default to empty strings sent as BSTRs,
    /// Visible defaults to false and DocumentTabGroup to the active group. Image,
    /// RelativeDocumentWindow and InsertBefore travel as VARIANTs that arrive as missing when
    /// omitted, and Form is passed as an IDispatch pointer. A bare AddForm() call therefore still
    /// sends all eight values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern DocumentWindowForm AddForm([Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Name, [DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Optional, In] string Caption, [Optional, MarshalAs(UnmanagedType.Struct), In] object Image, [IDispatchConstant, Optional, MarshalAs(UnmanagedType.IDispatch), In] object Form, [Optional, DefaultParameterValue(false), In] bool Visible, [DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive), Optional, In] DocumentTabGroupConstants DocumentTabGroup, [MarshalAs(UnmanagedType.Struct), In, Optional] object RelativeDocumentWindow, [Optional, MarshalAs(UnmanagedType.Struct), In] object InsertBefore);

    /// <summary>
    /// Index crosses as a VARIANT whose type follows the boxed argument. GetForm(2) sends a 4-byte
    /// integer, while GetForm with a string sends a BSTR.
    /// </summary>
    [DispId(150)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern DocumentWindowForm GetForm([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }
}
