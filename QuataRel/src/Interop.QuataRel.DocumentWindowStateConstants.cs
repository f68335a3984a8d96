/*
 * Names the three display states of a document window, numbered 0 to 2 by declaration order.
 * Normal is 0, so it is also what default(DocumentWindowStateConstants) yields.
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
  [Guid("F5FA4618-283B-4029-939A-CD1212639D43")]
  public enum DocumentWindowStateConstants
  {
    dsxpDocumentWindowStateNormal,
    dsxpDocumentWindowStateMinimized,
    dsxpDocumentWindowStateMaximized,
  }
}
