/*
 * Declares the COM class for the hot key collection. Managed code walks it with foreach through
 * the marshaled enumerator and calls Add, which returns a HotKey built from a modifier and a key
 * code.
 */
using System;
using System.Collections;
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
  [ClassInterface((short) 0)]
  [Guid("5DD0E023-19F1-4BB3-93F6-51A3FE375EAA")]
  [ComImport]
  public class HotKeysClass : IHotKeys, HotKeys, IEnumerable
  {
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Both arguments travel as their integer values. Add(dsxpHotKeyModifierControl,
    /// dsxpHotKeyCodeS) sends 2 and 83, and a combined modifier such as Shift | Alt sends 5.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern HotKey Add([In] HotKeyModifierConstants Modifiers, [In] HotKeyCodeConstants Code);
  }
}
