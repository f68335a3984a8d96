/*
 * Picks a highlight image style: None is 0 and Blended is 1. Inherit is -1, the same out-of-range
 * value that the other Inherit members in these enums use.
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
  [Guid("4713114F-31B5-46D9-A053-84D5008872F0")]
  public enum HighlightImageStyleConstants
  {
    dsxpHighlightImageStyleInherit = -1, // 0xFFFFFFFF
    dsxpHighlightImageStyleNone = 0,
    dsxpHighlightImageStyleBlended = 1,
  }
}
