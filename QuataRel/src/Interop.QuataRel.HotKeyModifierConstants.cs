/*
 * Gives the hot key modifiers distinct bit values 1, 2 and 4, so Shift | Control yields 3 with no
 * overlap. The enum lacks the Flags attribute, so ToString on such a combination prints the
 * number.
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
  [Guid("AF4F9799-3568-4337-9539-B2DDCEAE382C")]
  public enum HotKeyModifierConstants
  {
    dsxpHotKeyModifierNone = 0,
    dsxpHotKeyModifierShift = 1,
    dsxpHotKeyModifierControl = 2,
    dsxpHotKeyModifierAlt = 4,
  }
}
