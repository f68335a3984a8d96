/*
 * Unlike most enums here, Inherit is -2, which leaves -1 for Default; the display choices run from
 * 0 to 3, with BestAvailable last.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C1D0EB8B-A60C-42BE-BF66-EC8A8E06C7A2")]
    public enum CommandControlStyleConstants
    {
        dsxpCommandControlStyleInherit = -2,
        dsxpCommandControlStyleDefault = -1,
        dsxpCommandControlStyleImage = 0,
        dsxpCommandControlStyleText = 1,
        dsxpCommandControlStyleBoth = 2,
        dsxpCommandControlStyleBestAvailable = 3
    }
}
