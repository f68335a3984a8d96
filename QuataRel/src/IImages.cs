/*
 * Dual COM interface for an image collection. Add wraps pictures into Image objects, Clone copies
 * one under a new name, Swap and Move reorder entries, and the hidden enumerator feeds foreach.
 * Positions and IDs travel as VARIANTs boxed in object.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E8790466-5FC1-4714-9787-13EA6783E07C"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IImages : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and new hides IEnumerable.GetEnumerator so that
        /// foreach uses this one.
        /// </summary>
        [DispId(-4), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(5), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// Omitted optional object arguments reach COM as Type.Missing, while an omitted MaskColor
        /// is 0, because its uint parameter has no DefaultParameterValue and falls back to the
        /// type's default.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image Add([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Mask, [In, Optional, ComAliasName("stdole.OLE_COLOR")] uint MaskColor, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [DispId(7), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        [DispId(8), TypeLibFunc((TypeLibFuncFlags.FHidden))]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
