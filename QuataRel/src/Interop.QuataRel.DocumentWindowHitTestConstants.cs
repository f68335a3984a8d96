/*
 * Names the eight results of a hit test on a document window, numbered 0 to 7 in declaration
 * order. None is 0, which is also the value of an unset field of this type, so a field that was
 * never assigned reads the same as a real None result.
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
  [Guid("99B219D3-CF23-4EAD-A081-732B3B76C3C5")]
  public enum DocumentWindowHitTestConstants
  {
    dsxpDocumentWindowHitTestNone,
    dsxpDocumentWindowHitTestClient,
    dsxpDocumentWindowHitTestBorder,
    dsxpDocumentWindowHitTestCaption,
    dsxpDocumentWindowHitTestSysMenuIcon,
    dsxpDocumentWindowHitTestCloseButton,
    dsxpDocumentWindowHitTestMinimizeButton,
    dsxpDocumentWindowHitTestMaximizeButton,
  }
}
