/*
 * Names the key codes that HotKeysClass.Add accepts. Letters and digits carry the code points of
 * the uppercase ASCII characters, number-pad keys start at 96 and function keys at 112, so each
 * group forms a contiguous block with gaps between groups. Members are not declared in value
 * order, which has no effect because every value is explicit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Permissions;

namespace QuataRel
{
  [Guid("9400A71B-465B-4F42-A507-C025A7E4BE08")]
  public enum HotKeyCodeConstants
  {
    dsxpHotKeyCodeNone = 0,
    dsxpHotKeyCodeBackspace = 8,
    dsxpHotKeyCodeTab = 9,
    dsxpHotKeyCodeEnter = 13,
    dsxpHotKeyCodeBreak = 19,
    dsxpHotKeyCodeEscape = 27,
    dsxpHotKeyCodeSpace = 32,
    /// <summary>
    /// PageUp through Down form the run 33 to 40. No member uses 41 to 44, so a cast such as
    /// (HotKeyCodeConstants)42 gives a value that no name matches.
    /// </summary>
    dsxpHotKeyCodePageUp = 33,
    dsxpHotKeyCodePageDown = 34,
    dsxpHotKeyCodeEnd = 35,
    dsxpHotKeyCodeHome = 36,
    dsxpHotKeyCodeLeft = 37,
    dsxpHotKeyCodeUp = 38,
    dsxpHotKeyCodeRight = 39,
    dsxpHotKeyCodeDown = 40,
    dsxpHotKeyCodeInsert = 45,
    dsxpHotKeyCodeDelete = 46,
    /// <summary>
    /// A to Z run from 65 to 90, so the nth letter of the alphabet is 64 + n; for example, S, the
    /// 19th letter, is 83.
    /// </summary>
    dsxpHotKeyCodeA = 65,
    dsxpHotKeyCodeB = 66,
    dsxpHotKeyCodeC = 67,
    dsxpHotKeyCodeD = 68,
    dsxpHotKeyCodeE = 69,
    dsxpHotKeyCodeF = 70,
    dsxpHotKeyCodeG = 71,
    dsxpHotKeyCodeH = 72,
    dsxpHotKeyCodeI = 73,
    dsxpHotKeyCodeJ = 74,
    dsxpHotKeyCodeK = 75,
    dsxpHotKeyCodeL = 76,
    dsxpHotKeyCodeM = 77,
    dsxpHotKeyCodeN = 78,
    dsxpHotKeyCodeO = 79,
    dsxpHotKeyCodeP = 80,
    dsxpHotKeyCodeQ = 81,
    dsxpHotKeyCodeR = 82,
    dsxpHotKeyCodeS = 83,
    dsxpHotKeyCodeT = 84,
    dsxpHotKeyCodeU = 85,
    dsxpHotKeyCodeV = 86,
    dsxpHotKeyCodeW = 87,
    dsxpHotKeyCodeX = 88,
    dsxpHotKeyCodeY = 89,
    dsxpHotKeyCodeZ = 90,
    /// <summary>
    /// The digits are declared after Z but take 48 to 57, below the letters, so digit d is 48 + d.
    /// </summary>
    dsxpHotKeyCode0 = 48,
    dsxpHotKeyCode1 = 49,
    dsxpHotKeyCode2 = 50,
    dsxpHotKeyCode3 = 51,
    dsxpHotKeyCode4 = 52,
    dsxpHotKeyCode5 = 53,
    dsxpHotKeyCode6 = 54,
    dsxpHotKeyCode7 = 55,
    dsxpHotKeyCode8 = 56,
    dsxpHotKeyCode9 = 57,
    /// <summary>
    /// Number-pad digit n is 96 + n, so Numpad7 is 103. The arithmetic keys continue the run from
    /// 106 to 111.
    /// </summary>
    dsxpHotKeyCodeNumpad0 = 96, // 0x00000060
    dsxpHotKeyCodeNumpad1 = 97, // 0x00000061
    dsxpHotKeyCodeNumpad2 = 98, // 0x00000062
    dsxpHotKeyCodeNumpad3 = 99, // 0x00000063
    dsxpHotKeyCodeNumpad4 = 100, // 0x00000064
    dsxpHotKeyCodeNumpad5 = 101, // 0x00000065
    dsxpHotKeyCodeNumpad6 = 102, // 0x00000066
    dsxpHotKeyCodeNumpad7 = 103, // 0x00000067
    dsxpHotKeyCodeNumpad8 = 104, // 0x00000068
    dsxpHotKeyCodeNumpad9 = 105, // 0x00000069
    dsxpHotKeyCodeMultiply = 106, // 0x0000006A
    dsxpHotKeyCodeAdd = 107, // 0x0000006B
    dsxpHotKeyCodeSeparator = 108, // 0x0000006C
    dsxpHotKeyCodeSubtract = 109, // 0x0000006D
    dsxpHotKeyCodeDecimal = 110, // 0x0000006E
    dsxpHotKeyCodeDivide = 111, // 0x0000006F
    /// <summary>
    /// Function key Fn is 111 + n, so F5 is 116 and F16, the highest member, is 127.
    /// </summary>
    dsxpHotKeyCodeF1 = 112, // 0x00000070
    dsxpHotKeyCodeF2 = 113, // 0x00000071
    dsxpHotKeyCodeF3 = 114, // 0x00000072
    dsxpHotKeyCodeF4 = 115, // 0x00000073
    dsxpHotKeyCodeF5 = 116, // 0x00000074
    dsxpHotKeyCodeF6 = 117, // 0x00000075
    dsxpHotKeyCodeF7 = 118, // 0x00000076
    dsxpHotKeyCodeF8 = 119, // 0x00000077
    dsxpHotKeyCodeF9 = 120, // 0x00000078
    dsxpHotKeyCodeF10 = 121, // 0x00000079
    dsxpHotKeyCodeF11 = 122, // 0x0000007A
    dsxpHotKeyCodeF12 = 123, // 0x0000007B
    dsxpHotKeyCodeF13 = 124, // 0x0000007C
    dsxpHotKeyCodeF14 = 125, // 0x0000007D
    dsxpHotKeyCodeF15 = 126, // 0x0000007E
    dsxpHotKeyCodeF16 = 127, // 0x0000007F
  }
}
