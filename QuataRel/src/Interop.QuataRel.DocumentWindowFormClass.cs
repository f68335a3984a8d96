/*
 * Declares the COM class that implements the DocumentWindowForm interfaces, so managed code can
 * call it directly and attach handlers to its events. Its four extern methods carry the same
 * dispatch IDs as the DocumentWindow interface (-801, 12, 15 and 17). Calls made through the class
 * or through that interface therefore reach the same COM members. None of the methods has a
 * managed body; the runtime forwards each call to the COM object.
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
  /// <summary>
  /// The source-interface string is a list of interface names ended by a double null. The runtime
  /// uses the interface it names to connect handlers attached through
  /// _IDocumentWindowFormEvents_Event.
  /// </summary>
  [ComSourceInterfaces("QuataRel._IDocumentWindowFormEvents\0\0")]
  [DefaultMember("Form")]
  [Guid("30DC0600-1AF2-488D-B135-B2255991A0E5")]
  [ComImport]
  [ClassInterface((short) 0)]
  public class DocumentWindowFormClass : IDocumentWindowForm, DocumentWindowForm, _IDocumentWindowFormEvents_Event
  {
    [DispId(-801)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete();

    /// <summary>
    /// Both optional parameters behave as in DocumentWindow.MoveTabGroup: the tab group defaults to
    /// the active group, and an omitted relative window is sent as a missing VARIANT.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void MoveTabGroup([Optional, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [In] DocumentTabGroupConstants DocumentTabGroup, [In] [MarshalAs(UnmanagedType.Struct)] [Optional] object RelativeDocumentWindow);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public virtual extern void Activate();

    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool CanMoveTabGroup([Optional, DefaultParameterValue(DocumentTabGroupConstants.dsxpDocumentTabGroupActive)] [In] DocumentTabGroupConstants DocumentTabGroup, [Optional] [MarshalAs(UnmanagedType.Struct)] [In] object RelativeDocumentWindow);
  }
}
