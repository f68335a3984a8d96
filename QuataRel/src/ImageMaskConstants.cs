/*
 * Codes from -3 to 8: Inherit, DefaultColor and Default take -3, -2 and -1, None is 0, and eight
 * colour names follow, from Black (1) to White (8).
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("0B33CD92-8ABE-4F20-B8E0-164662A9C127")]
    public enum ImageMaskConstants
    {
        dsxpImageMaskInherit = -3,
        dsxpImageMaskDefaultColor = -2,
        dsxpImageMaskDefault = -1,
        dsxpImageMaskNone = 0,
        dsxpImageMaskBlack = 1,
        dsxpImageMaskRed = 2,
        dsxpImageMaskGreen = 3,
        dsxpImageMaskYellow = 4,
        dsxpImageMaskBlue = 5,
        dsxpImageMaskMagenta = 6,
        dsxpImageMaskCyan = 7,
        dsxpImageMaskWhite = 8
    }
}
