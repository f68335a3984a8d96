/*
 * Numbers three event modes 0 to 2 by declaration order. The values are sequential, not bit flags,
 * so Global | Local yields 1, which is Local rather than Both.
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
  [Guid("C9E803DE-AFAF-48AD-AA02-15C2D03C0F18")]
  public enum EventModeConstants
  {
    dsxpEventModeGlobal,
    dsxpEventModeLocal,
    dsxpEventModeBoth,
  }
}
