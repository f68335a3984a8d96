/*
 * Selects a drag handle style: None, Single and Double take 0 to 2, and Inherit takes -1, which
 * sits below that range so it never collides with a concrete style.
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
  [Guid("91AEE31E-A247-4998-8FD5-36FFC657FA65")]
  public enum DragHandleConstants
  {
    dsxpDragHandleInherit = -1, // 0xFFFFFFFF
    dsxpDragHandleNone = 0,
    dsxpDragHandleSingle = 1,
    dsxpDragHandleDouble = 2,
  }
}
