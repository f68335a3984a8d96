/*
 * Bridges COM connection-point events from a source object to .NET delegates. Each event provider
 * keeps the source as a connection-point container. On the first handler added, it looks up the
 * connection point for one outgoing interface and starts a list of sink helpers. Every add creates
 * a new sink helper that holds just that one delegate, advises it to the connection point and
 * keeps its cookie; when the source fires an interface method, the helper forwards the call only
 * if its delegate is set. Removing a handler unadvises the matching helper, and removing the last
 * one releases the connection point so the next add runs Init again.
 */
namespace MEMTOOLSERVERLib
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// <summary>
	/// With no class interface, COM sees this helper only through the event interface it
	/// implements, which is the object Advise hands to the source.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class  _DUDEMemtoolEvents_SinkHelper : _DUDEMemtoolEvents
	{
		/// <summary>
		/// A helper has exactly one of these five delegates set, by the matching add method; the
		/// others stay null, so calls for other events do nothing.
		/// </summary>
		public  _DUDEMemtoolEvents_OnNextFlashModEventHandler m_OnNextFlashModDelegate;
		public  _DUDEMemtoolEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
		public  _DUDEMemtoolEvents_OnNextOperationEventHandler m_OnNextOperationDelegate;
		public  _DUDEMemtoolEvents_OnDisconnectTargetEventHandler m_OnDisconnectTargetDelegate;
		public  _DUDEMemtoolEvents_OnTargetConnectedEventHandler m_OnTargetConnectedDelegate;
		/// <summary>
		/// Cookie returned by Advise for this helper; the provider passes it back to Unadvise when
		/// the handler is removed.
		/// </summary>
		public  int m_dwCookie;
		/// <summary>
		/// Called by the COM source when it fires this event; it forwards the name only if this
		/// helper was created for this event.
		/// </summary>
		public  void OnNextFlashMod(string modname)
		{
			if (null != m_OnNextFlashModDelegate)
			{
				m_OnNextFlashModDelegate(modname);
			}
			return;
		}
		public  void OnProgressChanged(int progress)
		{
			if (null != m_OnProgressChangedDelegate)
			{
				m_OnProgressChangedDelegate(progress);
			}
			return;
		}
		public  void OnNextOperation(string opname)
		{
			if (null != m_OnNextOperationDelegate)
			{
				m_OnNextOperationDelegate(opname);
			}
			return;
		}
		public  void OnDisconnectTarget()
		{
			if (null != m_OnDisconnectTargetDelegate)
			{
				m_OnDisconnectTargetDelegate();
			}
			return;
		}
		public  void OnTargetConnected()
		{
			if (null != m_OnTargetConnectedDelegate)
			{
				m_OnTargetConnectedDelegate();
			}
			return;
		}
		/// <summary>
		/// Internal, so only code in this assembly creates helpers; every field starts cleared and
		/// the add method fills the cookie and one delegate after Advise.
		/// </summary>
		internal _DUDEMemtoolEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnNextFlashModDelegate = null;
			m_OnProgressChangedDelegate = null;
			m_OnNextOperationDelegate = null;
			m_OnDisconnectTargetDelegate = null;
			m_OnTargetConnectedDelegate = null;
		}
	} // End of class _DUDEMemtoolEvents_SinkHelper 

	sealed partial class _DUDEMemtoolEvents_EventProvider : _DUDEMemtoolEvents_Event, IDisposable
	{
		/// <summary>
		/// Source object cast from the constructor argument; only Init uses it, to find the
		/// connection point.
		/// </summary>
		UCOMIConnectionPointContainer m_ConnectionPointContainer ;
		/// <summary>
		/// Sink helpers currently advised, in the order added; null before the first add and again
		/// after the last remove.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means no connection is live, and each add method tests it to decide whether
		/// Init must run first.
		/// </summary>
		UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Asks the container for the connection point of the outgoing interface named by the fixed
		/// GUID below and starts an empty helper list. It runs under the lock, from an add method,
		/// only when no connection point is held.
		/// </summary>
		void Init()
		{
			UCOMIConnectionPoint pCP = null;
			Guid guid = new Guid( new Byte[] { 38, 79, 203, 97, 97, 169, 211, 17, 158, 15, 0, 16, 90, 175, 38, 211} );
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP );
			m_ConnectionPoint = (UCOMIConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
			return;
		}
		public  void add_OnNextFlashMod (_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler)
		{
			// Locking on the provider serializes adds and removes, so the connection point and the
			// helper list always change together.
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEMemtoolEvents_SinkHelper eventSinkHelper = new _DUDEMemtoolEvents_SinkHelper();
				int dwCookie;
				// Advise registers the new helper with the source and returns the cookie needed to
				// unadvise it later; the helper is listed only after Advise returns, so an Advise
				// that throws leaves the list unchanged.
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnNextFlashModDelegate = eventHandler;
				// Adding the same handler twice creates two helpers with separate cookies, so the
				// handler runs twice per event until both are removed.
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnNextFlashMod (_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler)
		{
			lock (this)
			{
				// Before any add, or after the last remove, the list is null and count is 0, so
				// the loop is skipped and removing an unknown handler does nothing.
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEMemtoolEvents_SinkHelper eventSinkHelper = (_DUDEMemtoolEvents_SinkHelper) m_aEventSinkHelpers[index];
					// Delegate Equals compares target and method, so a newly created delegate for
					// the same method and object still finds its helper; only the first match is
					// removed.
					if ( null != eventSinkHelper.m_OnNextFlashModDelegate && eventSinkHelper.m_OnNextFlashModDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						// count was read before RemoveAt, so a value of 1 means the list just
						// became empty. With two helpers listed, the first removal sees count 2
						// and keeps the connection; the second sees count 1, releases the
						// connection point and clears both fields so the next add calls Init
						// again.
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stopping here matters because RemoveAt shifted later entries down while
						// count still holds the old size.
						break;
					}
				}
			}
			return;
		}
		/// <summary>
		/// Follows the same pattern as the module-name event: one new helper per handler, holding
		/// only the progress delegate.
		/// </summary>
		public  void add_OnProgressChanged (_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEMemtoolEvents_SinkHelper eventSinkHelper = new _DUDEMemtoolEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnProgressChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnProgressChanged (_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEMemtoolEvents_SinkHelper eventSinkHelper = (_DUDEMemtoolEvents_SinkHelper) m_aEventSinkHelpers[index];
					if ( null != eventSinkHelper.m_OnProgressChangedDelegate && eventSinkHelper.m_OnProgressChangedDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		public  void add_OnNextOperation (_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEMemtoolEvents_SinkHelper eventSinkHelper = new _DUDEMemtoolEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnNextOperationDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnNextOperation (_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEMemtoolEvents_SinkHelper eventSinkHelper = (_DUDEMemtoolEvents_SinkHelper) m_aEventSinkHelpers[index];
					if ( null != eventSinkHelper.m_OnNextOperationDelegate && eventSinkHelper.m_OnNextOperationDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		public  void add_OnDisconnectTarget (_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEMemtoolEvents_SinkHelper eventSinkHelper = new _DUDEMemtoolEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnDisconnectTargetDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnDisconnectTarget (_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEMemtoolEvents_SinkHelper eventSinkHelper = (_DUDEMemtoolEvents_SinkHelper) m_aEventSinkHelpers[index];
					if ( null != eventSinkHelper.m_OnDisconnectTargetDelegate && eventSinkHelper.m_OnDisconnectTargetDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		public  void add_OnTargetConnected (_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEMemtoolEvents_SinkHelper eventSinkHelper = new _DUDEMemtoolEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnTargetConnectedDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnTargetConnected (_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEMemtoolEvents_SinkHelper eventSinkHelper = (_DUDEMemtoolEvents_SinkHelper) m_aEventSinkHelpers[index];
					if ( null != eventSinkHelper.m_OnTargetConnectedDelegate && eventSinkHelper.m_OnTargetConnectedDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		/// <summary>
		/// Takes the event source object; the cast throws InvalidCastException if it is not a
		/// connection-point container. No connection is made until the first handler is added.
		/// </summary>
		public _DUDEMemtoolEvents_EventProvider(Object objIn)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)objIn;
			return;
		}
		public void Dispose()
		{
			// Invokes the non-public Finalize found by reflection so that disposal runs the same
			// cleanup as finalization; SuppressFinalize then keeps the garbage collector from
			// running it again.
			GetType().GetMethod( "Finalize", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( this, null );
			GC.SuppressFinalize( this );
			return;
		}
	} // End of class _DUDEMemtoolEvents_EventProvider

	/// <summary>
	/// Sink for the second outgoing interface, which carries only progress and operation-name
	/// events; like the helper above, each instance has one delegate set.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class  _DUDEFlashModEvents_SinkHelper : _DUDEFlashModEvents
	{
		public  _DUDEFlashModEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
		public  _DUDEFlashModEvents_OnNextOperationEventHandler m_OnNextOperationDelegate;
		/// <summary>
		/// Cookie from this provider's own connection point; it is valid only for Unadvise on that
		/// same point.
		/// </summary>
		public  int m_dwCookie;
		public  void OnProgressChanged(int progress)
		{
			if (null != m_OnProgressChangedDelegate)
			{
				m_OnProgressChangedDelegate(progress);
			}
			return;
		}
		public  void OnNextOperation(string opname)
		{
			if (null != m_OnNextOperationDelegate)
			{
				m_OnNextOperationDelegate(opname);
			}
			return;
		}
		/// <summary>
		/// Both delegates start null and the matching add method fills exactly one of them.
		/// </summary>
		internal _DUDEFlashModEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnProgressChangedDelegate = null;
			m_OnNextOperationDelegate = null;
		}
	} // End of class _DUDEFlashModEvents_SinkHelper 

	sealed partial class _DUDEFlashModEvents_EventProvider : _DUDEFlashModEvents_Event, IDisposable
	{
		/// <summary>
		/// Uses the same lazy connection scheme as the provider above, but on a different outgoing
		/// interface, so its helpers and cookies are tracked apart from the first provider's.
		/// </summary>
		UCOMIConnectionPointContainer m_ConnectionPointContainer ;
		System.Collections.ArrayList m_aEventSinkHelpers;
		UCOMIConnectionPoint m_ConnectionPoint;
		void Init()
		{
			UCOMIConnectionPoint pCP = null;
			// The interface GUID looked up here has to be the one the sink helper implements,
			// since that helper is the object passed to Advise.
			Guid guid = new Guid( new Byte[] { 165, 35, 187, 168, 110, 169, 211, 17, 158, 15, 0, 16, 90, 175, 38, 211} );
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out pCP );
			m_ConnectionPoint = (UCOMIConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
			return;
		}
		public  void add_OnProgressChanged (_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEFlashModEvents_SinkHelper eventSinkHelper = new _DUDEFlashModEvents_SinkHelper();
				int dwCookie;
				// Each progress handler gets its own advised helper; the cookie is stored before
				// the helper is listed, so a later remove can always unadvise it.
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnProgressChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnProgressChanged (_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEFlashModEvents_SinkHelper eventSinkHelper = (_DUDEFlashModEvents_SinkHelper) m_aEventSinkHelpers[index];
					// Only helpers created for progress have this delegate set, so helpers for the
					// operation-name event are skipped even though they share the list.
					if ( null != eventSinkHelper.m_OnProgressChangedDelegate && eventSinkHelper.m_OnProgressChangedDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							// After the last helper is removed, the runtime wrapper for the
							// connection point is released; the fields are cleared so that no
							// stale reference remains for the next add.
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		public  void add_OnNextOperation (_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler)
		{
			lock (this)
			{
				if (null == m_ConnectionPoint)
				{
					Init();
				}
				_DUDEFlashModEvents_SinkHelper eventSinkHelper = new _DUDEFlashModEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise( eventSinkHelper, out dwCookie );
				eventSinkHelper.m_dwCookie = dwCookie;
				eventSinkHelper.m_OnNextOperationDelegate = eventHandler;
				m_aEventSinkHelpers.Add( eventSinkHelper );
			}
			return;
		}
		public  void remove_OnNextOperation (_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler)
		{
			lock (this)
			{
				int count = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
				for ( int index = 0; index < count; index++ )
				{
					_DUDEFlashModEvents_SinkHelper eventSinkHelper = (_DUDEFlashModEvents_SinkHelper) m_aEventSinkHelpers[index];
					if ( null != eventSinkHelper.m_OnNextOperationDelegate && eventSinkHelper.m_OnNextOperationDelegate.Equals( eventHandler ) )
					{
						m_aEventSinkHelpers.RemoveAt( index );
						m_ConnectionPoint.Unadvise( eventSinkHelper.m_dwCookie );
						if ( 1 >= count )
						{
							Marshal.ReleaseComObject( m_ConnectionPoint );
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			return;
		}
		public _DUDEFlashModEvents_EventProvider(Object objIn)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)objIn;
			return;
		}
		public void Dispose()
		{
			// Disposal here also reaches Finalize through reflection, followed by
			// SuppressFinalize, so the cleanup does not run twice.
			GetType().GetMethod( "Finalize", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( this, null );
			GC.SuppressFinalize( this );
			return;
		}
	} // End of class _DUDEFlashModEvents_EventProvider
}
