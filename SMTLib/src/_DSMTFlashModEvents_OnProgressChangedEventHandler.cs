/*
 * Handler type for the progress callback, receiving the int the COM object passes.
 */
using System;
using System.Runtime.InteropServices;
namespace SMTLib
{
	[ComVisible(false)]
	public delegate void _DSMTFlashModEvents_OnProgressChangedEventHandler([In] int Progress);
}
