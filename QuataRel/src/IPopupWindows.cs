/*
 * Collection of popup windows. AddForm registers a form under a name, GetForm fetches one by a
 * VARIANT index, Swap and Move reorder entries, Clone copies one, and the DispId -4 enumerator
 * supports foreach.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("8327E19B-B98F-47E4-A3CF-809B6BD963B9")]
    public interface IPopupWindows : IEnumerable
    {
        /// <summary>
        /// new hides IEnumerable.GetEnumerator so that foreach uses this COM enumerator, which the
        /// custom marshaler adapts from IEnumVARIANT.
        /// </summary>
        [DispId(-4), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// IDispatchConstant makes an omitted Form arrive as a null IDispatch wrapped in a
        /// DispatchWrapper, while an omitted InsertBefore arrives as Type.Missing.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindowForm AddForm([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.IDispatch), IDispatchConstant] object Form, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindowForm GetForm([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(9), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        [DispId(10), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        /// <summary>
        /// Clone returns the base PopupWindow type rather than the PopupWindowForm that AddForm and
        /// GetForm return, so callers get the base type back.
        /// </summary>
        [DispId(11), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        [return: MarshalAs(UnmanagedType.Interface)]
        PopupWindow Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
