/*
 * Bridges .NET event subscription to the COM connection point of the flash module. Each added
 * handler gets its own sink helper, registered with Advise, and each removal unregisters one sink
 * with Unadvise. Init creates the connection point and the sink list lazily on the first add. Both
 * are dropped when the last sink is removed, so the next add looks the point up again. Every add
 * and remove locks the provider instance, so calls on one provider are serialized.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Threading;
namespace SMTLib
{
	internal sealed partial class _DSMTFlashModEvents_EventProvider : _DSMTFlashModEvents_Event, IDisposable
	{
		/// <summary>
		/// Registers the handler under a new sink helper even if the same delegate was added
		/// before, so adding it twice yields two sinks and two callbacks per event.
		/// </summary>
		public void add_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// A null connection point means no sinks are registered yet, or the last one was
				// removed; Init then finds the point and starts an empty list.
				if (m_ConnectionPoint == null)
					Init();
				_DSMTFlashModEvents_SinkHelper sinkHelper = new _DSMTFlashModEvents_SinkHelper();
				int cookie = 0;
				// Advise hands the sink to the COM object and returns the cookie that removal
				// later passes to Unadvise. The sink joins the list only after Advise returns, so
				// a failing Advise leaves the list unchanged.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnProgressChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes only the first sink whose progress delegate equals the handler; a handler never
		/// added, or a call with no sinks, does nothing.
		/// </summary>
		public void remove_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index = index + 1)
				{
					_DSMTFlashModEvents_SinkHelper sinkHelper = (_DSMTFlashModEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Sinks made for the other event hold a null progress delegate, so the null
					// check skips them.
					if (sinkHelper.m_OnProgressChangedDelegate != null && sinkHelper.m_OnProgressChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// count still holds the size from before RemoveAt, so a value above 1
						// means other sinks remain and the point stays in use. With count 1 the
						// list is now empty, so the point is released and both fields are nulled.
						if (count > 1)
							break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same steps as add_OnProgressChanged, with the handler stored as the operation delegate
		/// of a new sink.
		/// </summary>
		public void add_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_DSMTFlashModEvents_SinkHelper sinkHelper = new _DSMTFlashModEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnNextOperationDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null)
					return;
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index = index + 1)
				{
					_DSMTFlashModEvents_SinkHelper sinkHelper = (_DSMTFlashModEvents_SinkHelper)m_aEventSinkHelpers[index];
					if (sinkHelper.m_OnNextOperationDelegate != null && sinkHelper.m_OnNextOperationDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count > 1)
							break;
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Finds the connection point for the Guid built from the byte array and starts a fresh
		/// sink list; it runs only under the lock, when m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint cp = null;
			Guid g = new Guid(new byte[]{
													183,
													198,
													107,
													118,
													34,
													195,
													74,
													72,
													165,
													8,
													151,
													193,
													84,
													138,
													237,
													80});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
			m_ConnectionPoint = cp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Set once by the constructor; Init queries it each time the connection point has to be
		/// found again.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Null before the first add and again after the last removal; holds
		/// _DSMTFlashModEvents_SinkHelper entries in the order they were advised.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// The cast throws InvalidCastException if the object does not implement
		/// UCOMIConnectionPointContainer.
		/// </summary>
		public _DSMTFlashModEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}
		/// <summary>
		/// Invokes Finalize() then GC.SuppressFinalize(this)
		/// </summary>
		public void Dispose()
		{
			// Finalize is run through reflection, so Dispose and the finalizer share one teardown
			// path.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
