/*
 * Handler type for the operation callback, receiving the string the COM object passes.
 */
using System.Runtime.InteropServices;
namespace SMTLib
{
	[ComVisible(false)]
	public delegate void _DSMTFlashModEvents_OnNextOperationEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Operation);
}
