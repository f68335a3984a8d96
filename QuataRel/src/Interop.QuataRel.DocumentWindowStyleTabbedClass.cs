/*
 * Declares the COM class implementing the DocumentWindowStyleTabbed interfaces, exposing two font
 * setters that the runtime forwards to the COM object. Both setters take a stdole.IFontDisp object
 * marshaled as an interface pointer.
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
  [Guid("D92C6838-9070-4787-A65D-CC5465DA7DC3")]
  [ComImport]
  public class DocumentWindowStyleTabbedClass : IDocumentWindowStyleTabbed, DocumentWindowStyleTabbed
  {
    /// <summary>
    /// The let_ prefix together with SpecialName marks a by-value property assignment. Despite its
    /// name, ppVal is an [In] argument: the setter receives the font and returns nothing.
    /// </summary>
    [DispId(-512)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppVal);

    [DispId(4)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void let_SelectedFont([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] [In] stdole.IFontDisp ppVal);
  }
}
