/*
 * Chooses whether a document window shows text, an image or both. The explicit values keep Inherit
 * at -1, below the 0 to 2 range of the concrete styles.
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
  [Guid("6DD07C57-0960-4A40-9B0E-058EDFCF72C6")]
  public enum DocumentWindowImageStyleConstants
  {
    /// <summary>
    /// Inherit is the only negative member, so a test such as value &lt; 0 picks it out.
    /// </summary>
    dsxpDocumentWindowImageStyleInherit = -1, // 0xFFFFFFFF
    dsxpDocumentWindowImageStyleTextOnly = 0,
    dsxpDocumentWindowImageStyleImageOnly = 1,
    dsxpDocumentWindowImageStyleImageAndText = 2,
  }
}
