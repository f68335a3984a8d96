/*
 * Lists the four layouts that DocumentWindowsClass.Arrange accepts. No member sets a value, so
 * they are numbered 0 to 3 in declaration order. Inserting or reordering members would change the
 * numbers sent across COM.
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
  [Guid("099FA6D3-4D90-4025-AA3B-CA137045F777")]
  public enum DocumentWindowArrangementConstants
  {
    dsxpDocumentWindowArrangementCascade,
    dsxpDocumentWindowArrangementTileHorizontal,
    dsxpDocumentWindowArrangementTileVertical,
    dsxpDocumentWindowArrangementArrangeIcons,
  }
}
