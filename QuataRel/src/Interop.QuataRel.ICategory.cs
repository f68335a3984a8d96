/*
 * Declares the COM interface of a single category, whose one method is Delete. Its dispatch ID is
 * 3, unlike the -801 used by the Delete methods of the window and hot key types, so late-bound
 * callers reach it by 3.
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
  [TypeLibType((short) 4304)]
  [DefaultMember("_Default")]
  [Guid("C92B9CE3-BE4B-4A2A-8160-4710303F3A93")]
  [ComImport]
  public interface ICategory
  {
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
