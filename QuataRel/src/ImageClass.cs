/*
 * COM class behind Image and IImage that exposes ChangePicture and Delete directly, with Delete at
 * DispId -801.
 */
namespace QuataRel
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("F1ED24A4-42E0-4A93-819A-09FC8A4F6A29")]
    public class ImageClass : IImage, Image
    {
        /// <summary>
        /// An omitted Mask passes null and an omitted MaskColor passes uint.MaxValue (0xFFFFFFFF),
        /// unlike IImages.Add, whose omitted MaskColor is 0.
        /// </summary>
        [DispId(6)]
        public virtual extern void ChangePicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Picture, [In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp Mask = null, [In, ComAliasName("stdole.OLE_COLOR")] uint MaskColor = uint.MaxValue);
        [DispId(-801)]
        public virtual extern void Delete();
    }
}
