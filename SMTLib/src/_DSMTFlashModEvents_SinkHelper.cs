/*
 * Receives both event callbacks from the COM connection point and forwards each to its stored
 * delegate when one is set. The event provider creates one helper per subscribed handler and fills
 * one of the two delegate fields. It records the Advise cookie in m_dwCookie so the same helper
 * can be unadvised later.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DSMTFlashModEvents_SinkHelper : _DSMTFlashModEvents
	{
		#region Event Sinks
		/// <summary>
		/// The COM source calls both methods on every advised sink, so a helper made for the other
		/// event sees a null delegate here and ignores the call.
		/// </summary>
		public void OnProgressChanged(int Progress)
		{
			if (m_OnProgressChangedDelegate != null)
				m_OnProgressChangedDelegate(Progress);
		}
		public _DSMTFlashModEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
		public void OnNextOperation(string Operation)
		{
			if (m_OnNextOperationDelegate != null)
				m_OnNextOperationDelegate(Operation);
		}
		public _DSMTFlashModEvents_OnNextOperationEventHandler m_OnNextOperationDelegate;
		#endregion
		#region Sink Helper Implementation

		/// <summary>
		/// Zero until the provider stores the cookie returned by Advise; removal passes it to
		/// Unadvise.
		/// </summary>
		public int m_dwCookie;

		#endregion
		/// <summary>
		/// Internal, so only code in this assembly, such as the event provider, creates helpers.
		/// </summary>
		internal _DSMTFlashModEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnProgressChangedDelegate = null;
			m_OnNextOperationDelegate = null;
		}
	}
}
