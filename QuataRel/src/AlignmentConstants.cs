/*
 * Values for ICommandBarsOptions2000.CommandControlTextAlignment, with -1 set apart and the
 * alignments numbered 0 to 3.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("2EEDA0F2-5CBE-4FCE-B34C-1EFD1E3EA756")]
    public enum AlignmentConstants
    {
        dsxpAlignmentInherit = -1,
        dsxpAlignmentLeft = 0,
        dsxpAlignmentCenter = 1,
        dsxpAlignmentRight = 2,
        dsxpAlignmentMultiline = 3
    }
}
