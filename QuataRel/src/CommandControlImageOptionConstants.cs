/*
 * Codes for where an image goes beside a command control: -1 sits apart, 0 is None, then Left,
 * Right and Background.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("10DF26C6-AE0A-423F-93E2-06C107627AAB")]
    public enum CommandControlImageOptionConstants
    {
        dsxpCommandControlImageOptionInherit = -1,
        dsxpCommandControlImageOptionNone = 0,
        dsxpCommandControlImageOptionLeft = 1,
        dsxpCommandControlImageOptionRight = 2,
        dsxpCommandControlImageOptionBackground = 3
    }
}
