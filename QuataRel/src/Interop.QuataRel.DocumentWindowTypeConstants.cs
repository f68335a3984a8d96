/*
 * Holds the only document window type, Form, with value 0. Because it is the sole member, it is
 * also the enum's default value, and any other number stored in a variable of this type matches no
 * name.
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
  [Guid("7A8ACB33-2C65-440F-97D1-134713AF3CA9")]
  public enum DocumentWindowTypeConstants
  {
    dsxpDocumentWindowTypeForm,
  }
}
