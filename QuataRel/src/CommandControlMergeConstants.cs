/*
 * Merge codes from -1 to 2, with None as 0 and Left and Right as 1 and 2.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("E60019EB-06F4-400F-B07E-E50C194FDF5F")]
    public enum CommandControlMergeConstants
    {
        dsxpCommandControlMergeInherit = -1,
        dsxpCommandControlMergeNone = 0,
        dsxpCommandControlMergeLeft = 1,
        dsxpCommandControlMergeRight = 2
    }
}
