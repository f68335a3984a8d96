/*
 * Nine positions numbered row by row from TopLeft (0) to BottomRight (8), plus -1.
 * ImageAlignmentConstants numbers columns first, so 1 means Top here but LeftCenter there; convert
 * between the two by name, not by cast.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("F1555894-B48B-4FC4-A0B4-8EF027B45A1C")]
    public enum CommandControlImageAlignmentConstants
    {
        dsxpCommandControlImageAlignmentInherit = -1,
        dsxpCommandControlImageAlignmentTopLeft = 0,
        dsxpCommandControlImageAlignmentTop = 1,
        dsxpCommandControlImageAlignmentTopRight = 2,
        dsxpCommandControlImageAlignmentLeft = 3,
        dsxpCommandControlImageAlignmentCenter = 4,
        dsxpCommandControlImageAlignmentRight = 5,
        dsxpCommandControlImageAlignmentBottomLeft = 6,
        dsxpCommandControlImageAlignmentBottom = 7,
        dsxpCommandControlImageAlignmentBottomRight = 8
    }
}
