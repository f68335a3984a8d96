/*
 * Used by ICommandBarsOptions2000.CommandControlTextLocationFlags, yet the values run 0 to 6 in
 * sequence, so Left (1) OR Right (2) gives Above (3), not both.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C2D030F4-9F2F-42F3-99BF-7B0EBFBEC176")]
    public enum CommandControlTextLocationConstants
    {
        dsxpCommandControlTextLocationInherit = -1,
        dsxpCommandControlTextLocationNone = 0,
        dsxpCommandControlTextLocationLeft = 1,
        dsxpCommandControlTextLocationRight = 2,
        dsxpCommandControlTextLocationAbove = 3,
        dsxpCommandControlTextLocationBelow = 4,
        dsxpCommandControlTextLocationBackground = 5,
        dsxpCommandControlTextLocationChild = 6
    }
}
