/*
 * Turns COM connection-point callbacks into .NET delegate calls, and declares wrappers for three
 * COM classes. For each source interface, an event provider finds one connection point on the
 * event source the first time a handler is added. It then creates one sink helper per handler,
 * advises it, and keeps it with its cookie in a list. The COM side calls the helper, which
 * forwards the arguments to its delegate. Removing a handler unadvises its helper, and removing
 * the last one releases the connection point so the next add starts over; the ComImport classes
 * have no bodies and the runtime routes their extern members to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Collections;
using System.Threading;
using VBA;
namespace DAvE2DLL
{
	/// <summary>
	/// Receives callbacks on the COM source interface and forwards them to a single delegate; the
	/// provider creates one instance for each handler it registers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __DAvEInterOp_SinkHelper : __DAvEInterOp
	{
		/// <summary>
		/// Assigned by the provider right after Advise; while it is null, callbacks are silently
		/// dropped by the check in VarChanged.
		/// </summary>
		public __DAvEInterOp_VarChangedEventHandler m_VarChangedDelegate;
		/// <summary>
		/// Cookie returned by Advise; remove_VarChanged passes it to Unadvise so that only this
		/// helper is detached.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Entry point the COM event source calls; it does nothing when no delegate is assigned,
		/// which covers the moment between Advise and delegate assignment.
		/// </summary>
		public void VarChanged(string name, string value)
		{
			if (m_VarChangedDelegate != null)
			{
				m_VarChangedDelegate(name, value);
				return;
			}
		}
		/// <summary>
		/// Internal, so only code in this assembly creates helpers; both fields start empty and are
		/// filled in by add_VarChanged.
		/// </summary>
		internal __DAvEInterOp_SinkHelper()
		{
			m_dwCookie = 0;
			m_VarChangedDelegate = null;
		}
	}
	/// <summary>
	/// Implements the event interface by managing sink helpers on one connection point, created
	/// lazily on the first add and released when the last handler goes.
	/// </summary>
	internal sealed class __DAvEInterOp_EventProvider : __DAvEInterOp_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor's cast; a source without IConnectionPointContainer fails there
		/// with an InvalidCastException.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds helpers in the order they were added, one per add call; it is null before the
		/// first add and again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected, which is what add_VarChanged checks to decide whether Init
		/// must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Asks the container for the connection point of the source interface whose identifier is
		/// built from the byte table, then starts an empty helper list; callers hold the lock.
		/// </summary>
		private void Init()
		{
			IConnectionPoint iConnectionPoint = null;
			Guid guid = new Guid(new byte[]
			{
				182,
				168,
				146,
				185,
				179,
				131,
				147,
				77,
				160,
				148,
				77,
				59,
				1,
				85,
				217,
				239
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iConnectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)iConnectionPoint;
			// A fresh list each time, so helpers from an earlier, released connection point never
			// carry over.
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Advises a new helper on every call, even for a delegate already registered, so adding
		/// the same handler twice gives two callbacks per event and needs two removes.
		/// </summary>
		public void add_VarChanged(__DAvEInterOp_VarChangedEventHandler handler)
		{
			// Locks on the provider instance so add and remove calls on it never interleave or see
			// a half-initialized connection point.
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DAvEInterOp_SinkHelper sinkHelper = new __DAvEInterOp_SinkHelper();
				int dwCookie = 0;
				// From here on the connection point may call the helper; the returned cookie is
				// stored for the later Unadvise.
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_VarChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Finds the first helper whose delegate equals the handler, drops it from the list and
		/// unadvises it; a handler never added, or a call before any add, changes nothing.
		/// </summary>
		public void remove_VarChanged(__DAvEInterOp_VarChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					// An empty list skips the search entirely.
					if (num < count)
					{
						while (true)
						{
							__DAvEInterOp_SinkHelper sinkHelper = (__DAvEInterOp_SinkHelper)this.m_aEventSinkHelpers[num];
							// Delegate equality compares target and method, so a newly created
							// delegate over the same method and object still matches.
							if (sinkHelper.m_VarChangedDelegate != null && sinkHelper.m_VarChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the size before RemoveAt, so 1 means the list is now
								// empty. Example: with two handlers, removing one sees count 2 and
								// keeps the connection; removing the other sees count 1, releases
								// the connection point and nulls both fields, so the next add
								// calls Init again.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								// Stops at the first match, so a handler added twice stays
								// registered once.
								break;
							}
							num++;
							if (num >= count)
							{
								// No entry matched: leave unchanged; the finally block still
								// releases the lock.
								return;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Explicit interface event, so subscriptions made through the event interface reach the
		/// add and remove methods above.
		/// </summary>
		event __DAvEInterOp_VarChangedEventHandler __DAvEInterOp_Event.VarChanged
		{
			add { this.add_VarChanged(value); }
			remove { this.remove_VarChanged(value); }
		}
		/// <summary>
		/// Only stores the source; nothing connects until the first handler is added.
		/// </summary>
		public __DAvEInterOp_EventProvider(object eventSource)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)eventSource;
		}
		/// <summary>
		/// Only suppresses finalization; advised helpers and the connection point stay in place
		/// until their handlers are removed.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for a source interface with two callbacks; each instance gets only the delegate for the
	/// event it was advised for, so its other callback does nothing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __ProjectData_SinkHelper : __ProjectData
	{
		public __ProjectData_ChangedEventHandler m_ChangedDelegate;
		public __ProjectData_AccessedEventHandler m_AccessedDelegate;
		public int m_dwCookie;
		/// <summary>
		/// Both arguments go by reference straight into the delegate, so a handler's assignments
		/// land in this method's parameters.
		/// </summary>
		public void Changed(ref string name, ref object value)
		{
			if (this.m_ChangedDelegate != null)
			{
				this.m_ChangedDelegate(ref name, ref value);
				return;
			}
		}
		/// <summary>
		/// Same forwarding as Changed, but through the Accessed delegate.
		/// </summary>
		public void Accessed(ref string name, ref object value)
		{
			if (this.m_AccessedDelegate != null)
			{
				this.m_AccessedDelegate(ref name, ref value);
				return;
			}
		}
		internal __ProjectData_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangedDelegate = null;
			this.m_AccessedDelegate = null;
		}
	}
	/// <summary>
	/// Serves two events over one connection point and one shared helper list, with the same lazy
	/// connect and release as the provider above.
	/// </summary>
	internal sealed class __ProjectData_EventProvider : __ProjectData_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Mixes helpers for both events; each helper has exactly one of its two delegates set by
		/// the add method that made it.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			IConnectionPoint iConnectionPoint = null;
			// Same lookup as the other provider's Init, using this source interface's identifier.
			Guid guid = new Guid(new byte[]
			{
				87,
				50,
				121,
				66,
				104,
				235,
				209,
				65,
				175,
				151,
				46,
				104,
				12,
				159,
				121,
				19
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out iConnectionPoint);
			this.m_ConnectionPoint = (IConnectionPoint)iConnectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Sets only the Changed delegate on the new helper, so that helper ignores Accessed
		/// callbacks.
		/// </summary>
		public void add_Changed(__ProjectData_ChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__ProjectData_SinkHelper sinkHelper = new __ProjectData_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches on the Changed delegate only; helpers added for Accessed are skipped because
		/// that field is null on them.
		/// </summary>
		public void remove_Changed(__ProjectData_ChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (num < count)
					{
						while (true)
						{
							__ProjectData_SinkHelper sinkHelper = (__ProjectData_SinkHelper)this.m_aEventSinkHelpers[num];
							if (sinkHelper.m_ChangedDelegate != null && sinkHelper.m_ChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Counts helpers of both events. Example: with one Changed and one
								// Accessed handler, removing Changed sees count 2 and keeps the
								// connection; removing Accessed then sees count 1 and releases it.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
							if (num >= count)
							{
								return;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Mirror of add_Changed that fills only the Accessed delegate, sharing the same connection
		/// point and list.
		/// </summary>
		public void add_Accessed(__ProjectData_AccessedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__ProjectData_SinkHelper sinkHelper = new __ProjectData_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_AccessedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Mirror of remove_Changed that matches on the Accessed delegate only.
		/// </summary>
		public void remove_Accessed(__ProjectData_AccessedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (num < count)
					{
						while (true)
						{
							__ProjectData_SinkHelper sinkHelper = (__ProjectData_SinkHelper)this.m_aEventSinkHelpers[num];
							if (sinkHelper.m_AccessedDelegate != null && sinkHelper.m_AccessedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
							if (num >= count)
							{
								return;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Both explicit events route into this provider's add and remove pairs, which share the
		/// lock and helper list.
		/// </summary>
		event __ProjectData_ChangedEventHandler __ProjectData_Event.Changed
		{
			add { this.add_Changed(value); }
			remove { this.remove_Changed(value); }
		}
		event __ProjectData_AccessedEventHandler __ProjectData_Event.Accessed
		{
			add { this.add_Accessed(value); }
			remove { this.remove_Accessed(value); }
		}
		/// <summary>
		/// Only stores the source; Init runs on the first add of either event.
		/// </summary>
		public __ProjectData_EventProvider(object eventSource)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)eventSource;
		}
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Wrapper for a creatable COM collection class; with ComImport and a Guid, creating an
	/// instance activates the registered COM object with that class identifier.
	/// </summary>
	[Guid("6E613949-8DC0-4D35-8D8A-6A264D7C3E6C"), TypeLibType((short)2), ClassInterface((short)0), ComImport]
	public class DAvECollectionClass : _DAvECollection, DAvECollection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard enumerator member; the custom marshaler wraps the returned COM
		/// enumerator as an IEnumerator so foreach works over the collection.
		/// </summary>
		[DispId(-4), TypeLibFunc((short)64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// The index or key travels as a VARIANT by reference, so the callee may rewrite the
		/// caller's variable.
		/// </summary>
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		/// <summary>
		/// Both arguments go by reference; the key is optional and sent as a BSTR, and the added
		/// member comes back as an IDispatch object.
		/// </summary>
		[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Add([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objNewMember, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);
	}
	/// <summary>
	/// Wrapper for the main COM class; the ComSourceInterfaces string, terminated by two nulls,
	/// names the source interface that backs VarChanged.
	/// </summary>
	[ComSourceInterfaces("DAvE2DLL.__DAvEInterOp\0\0"), Guid("05D1E780-F763-42B7-8560-DB93D417B7FF"), TypeLibType((short)2), ClassInterface((short)0), ComImport]
	public class DAvEInterOpClass : _DAvEInterOp, DAvEInterOp, __DAvEInterOp_Event
	{
		[DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OpenZENNEDEX([In, MarshalAs(UnmanagedType.BStr)] string paraProductName, [In, MarshalAs(UnmanagedType.BStr)] string paraDataPath);
		[DispId(1610809374), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CreateProject([In, MarshalAs(UnmanagedType.BStr)] string paraProjdir, [In, MarshalAs(UnmanagedType.BStr)] string paraProjname, [In, MarshalAs(UnmanagedType.BStr)] string paraPassword);
		[DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool OpenProject([In, MarshalAs(UnmanagedType.BStr)] string paraFileName);
		/// <summary>
		/// Results come back as VBA Collection objects through their COM interface.
		/// </summary>
		[DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetDialogDef([In, MarshalAs(UnmanagedType.BStr)] string paraDlgName);
		[DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetModules();
		[DispId(1610809381), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetDialogState([In, MarshalAs(UnmanagedType.BStr)] string paraDlgName);
		[DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ChkglbOutVarValues();
		[DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string SendEvent([In, MarshalAs(UnmanagedType.BStr)] string paraSource, [In, MarshalAs(UnmanagedType.BStr)] string paraCtrl, [In, MarshalAs(UnmanagedType.BStr)] string paraEventType, [In, MarshalAs(UnmanagedType.BStr)] string paraValue);
		[DispId(1610809385), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveProject();
		[DispId(1610809386), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SaveAsProject([In, MarshalAs(UnmanagedType.BStr)] string paraProjectPath);
		[DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool CloseProject();
		[DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object CloseZENNEDEX();
		[DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string HotSptDlgName();
		[DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection Generate([In, MarshalAs(UnmanagedType.BStr)] string paraPath);
		[DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetMenuDef([In, MarshalAs(UnmanagedType.BStr)] string paraDlgName);
		[DispId(1610809392), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Collection GetVar([In, MarshalAs(UnmanagedType.BStr)] string paraVarName);
		/// <summary>
		/// Both arguments are marshaled as VARIANTs, so any value the COM side accepts can be
		/// passed as object.
		/// </summary>
		[DispId(1610809393), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool PutVar([In, MarshalAs(UnmanagedType.Struct)] object var, [In, MarshalAs(UnmanagedType.Struct)] object paraVal);
		[DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern Array GetConfigData();
		/// <summary>
		/// The name is passed by reference, so the callee may change the caller's string.
		/// </summary>
		[DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool WinExists([In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraDlgName);
		[DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RegVarChangedHdlr([In, MarshalAs(UnmanagedType.BStr)] string varName);
		[DispId(1610809399), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetZENNEDEXVersion();
		[DispId(1610809400), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SampleDav();
		/// <summary>
		/// Extern event backed by the source interface named above; adding and removing handlers
		/// goes through the runtime's COM event support.
		/// </summary>
		public virtual extern event __DAvEInterOp_VarChangedEventHandler VarChanged;
	}
	/// <summary>
	/// Wrapper for a control class; each get_ and set_ pair shares a DispId because together they
	/// are the get and put halves of one COM property.
	/// </summary>
	[Guid("6E635BB2-0ADA-4EE6-A11B-59ACB74E06EB"), TypeLibType((short)2), ClassInterface((short)0), ComImport]
	public class DVControlClass : _DVControl, DVControl
	{
		[DispId(1745027110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Caption();
		[DispId(1745027110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_Caption([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		[DispId(1745027109), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool get_Enabled();
		[DispId(1745027109), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_Enabled([In, Out] ref bool p0);
		/// <summary>
		/// Indexed property: the short index selects the entry, and the setter takes both the index
		/// and the value by reference.
		/// </summary>
		[DispId(1745027108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_ItemData([In, Out] ref short i);
		[DispId(1745027108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_ItemData([In, Out] ref short i, [In, Out] ref int p1);
		[DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_List([In, Out] ref short i);
		[DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_List([In, Out] ref short i, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string p1);
		[DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Additem([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object index);
		[DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RemoveItem([In, Out] ref short index);
		[DispId(1610809385), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Clear();
		/// <summary>
		/// Declared before its getter, but both share one DispId and form a single property.
		/// </summary>
		[DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_ListIndex([In, Out] ref short p0);
		[DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short get_ListIndex();
		[DispId(1745027105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Text();
		[DispId(1745027105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_Text([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
	}
}
