/*
 * COM class implementing the image collection. Each method carries the same DispId as its IImages
 * counterpart, so calls by name or by id reach the same member. The runtime supplies the body of
 * every extern method by calling the COM object.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D8A70D7A-339F-4B14-96A8-C52DBE9D090A")]
    public class ImagesClass : IImages, Images, IEnumerable
    {
        /// <summary>
        /// The custom marshaler wraps the object's IEnumVARIANT as an IEnumerator, so foreach over
        /// an ImagesClass walks its items.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Swap([In, MarshalAs(UnmanagedType.Struct)] object Index1, [In, MarshalAs(UnmanagedType.Struct)] object Index2);
        /// <summary>
        /// Add returns an Image; Mask, MaskColor, Name and InsertBefore are optional, and an
        /// omitted InsertBefore arrives as Type.Missing.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image Add([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Mask, [In, Optional, ComAliasName("stdole.OLE_COLOR")] uint MaskColor, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
        [DispId(7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object MoveID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MoveToBeforeID);
        /// <summary>
        /// Clone requires SourceID and CopyName; only InsertBefore may be left out.
        /// </summary>
        [DispId(8), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image Clone([In, MarshalAs(UnmanagedType.Struct)] object SourceID, [In, MarshalAs(UnmanagedType.BStr)] string CopyName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object InsertBefore);
    }
}
