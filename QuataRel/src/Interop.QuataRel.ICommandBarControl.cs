/*
 * Declares the COM interface of one command bar control. Its methods reset the control, act on its
 * image, give it focus, delete it, and move or copy it onto a CommandBar. Every method is bodiless
 * and runs on the COM object. The runtime calls them through the interface's slots in declaration
 * order, so inserting or reordering members would misroute calls.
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
  [Guid("0D77EA31-679D-4E39-9590-FF581FD9D584")]
  [ComImport]
  [DefaultMember("_Default")]
  [TypeLibType((short) 4304)]
  public interface ICommandBarControl
  {
    [DispId(-801)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();

    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Reset();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void ResetImage();

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CopyImage();

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PasteImage();

    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(99)]
    void _Reserved01([In] int Flags);

    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetFocus();

    /// <summary>
    /// BeforeIndex is an ordinary C# default, so leaving it out makes the compiler pass -1. _CopyTo
    /// below uses the same default and returns a CommandBarControl.
    /// </summary>
    [DispId(19)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    void _MoveTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In] int BeforeIndex = -1);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(20)]
    [TypeLibFunc((short) 64)]
    CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In] int BeforeIndex = -1);
  }
}
