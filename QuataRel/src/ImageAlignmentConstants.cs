/*
 * Nine positions numbered column by column, from LeftTop (0) to RightBottom (8), plus -1; value 3
 * is CenterTop here but Left in CommandControlImageAlignmentConstants.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("3137ABE9-B4F3-4294-B872-08E5D22BA5D4")]
    public enum ImageAlignmentConstants
    {
        dsxpImageAlignmentInherit = -1,
        dsxpImageAlignmentLeftTop = 0,
        dsxpImageAlignmentLeftCenter = 1,
        dsxpImageAlignmentLeftBottom = 2,
        dsxpImageAlignmentCenterTop = 3,
        dsxpImageAlignmentCenterCenter = 4,
        dsxpImageAlignmentCenterBottom = 5,
        dsxpImageAlignmentRightTop = 6,
        dsxpImageAlignmentRightCenter = 7,
        dsxpImageAlignmentRightBottom = 8
    }
}
