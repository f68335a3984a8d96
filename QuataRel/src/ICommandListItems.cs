/*
 * Declares the early-bound COM view of a list-item collection that callers enumerate, reorder,
 * test, clear and add to, with each call forwarded to the native object. With no interface type
 * given the interface is dual, so member order fixes the vtable slots.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel;

[ComImport]
[Guid("533A3BDB-0104-4701-96BB-5FB42F2BC1D2")]
[TypeLibType((short)4304)]
public interface ICommandListItems : IEnumerable
{
    /// <summary>
    /// The custom marshaler wraps the COM enumerator returned under the standard new-enum DispId as
    /// an IEnumerator, which is what lets foreach walk the items.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)64)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)64)]
    [DispId(3)]
    void Swap([In] int Index1, [In] int Index2);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [TypeLibFunc((short)64)]
    bool Exists([Optional, In, MarshalAs(UnmanagedType.Struct)] object Caption, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void Clear();

    /// <summary>
    /// BeforeIndex is -1 when the caller omits it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CommandListItem AddItem([Optional, In, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [Optional, In, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Value, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Image, [In] int BeforeIndex = -1);
}
