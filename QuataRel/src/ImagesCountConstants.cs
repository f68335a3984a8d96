/*
 * Each value equals the number in its name: 16 (0x10), 14 and 12.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("D741561C-BB3B-4349-A89D-16658B9A0473")]
    public enum ImagesCountConstants
    {
        dsxpImagesCount16 = 0x10,
        dsxpImagesCount14 = 14,
        dsxpImagesCount12 = 12
    }
}
