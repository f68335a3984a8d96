/*
 * Codes 0 to 3 named Start, Middle, End and Solo, with -1 set apart; they are plain values, not
 * bits.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("30522E80-B14E-45E2-A946-92C811D68A8F")]
    public enum CommandControlGroupCodeConstants
    {
        dsxpCommandControlGroupCodeInherit = -1,
        dsxpCommandControlGroupCodeStart = 0,
        dsxpCommandControlGroupCodeMiddle = 1,
        dsxpCommandControlGroupCodeEnd = 2,
        dsxpCommandControlGroupCodeSolo = 3
    }
}
