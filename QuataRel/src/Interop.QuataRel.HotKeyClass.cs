/*
 * Declares the COM class implementing the HotKey interfaces, which is the type HotKeysClass.Add
 * returns. Its one member, Delete, is forwarded to the COM object and uses dispatch ID -801, like
 * the document window Delete methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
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
  [ClassInterface((short) 0)]
  [DefaultMember("_Default")]
  [Guid("A710A907-533E-4669-A4F0-DE554DA37815")]
  [ComImport]
  public class HotKeyClass : IHotKey, HotKey
  {
    [DispId(-801)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete();
  }
}
