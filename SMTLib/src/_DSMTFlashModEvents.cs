/*
 * Declares the outgoing dispatch-only interface the flash module fires events on: a string under
 * DispId 1 and an int under DispId 2. _DSMTFlashModEvents_SinkHelper implements it so the COM
 * object can call back into .NET.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[Guid("766BC6B7-C322-484A-A508-97C1548AED50")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport()]
	public interface _DSMTFlashModEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnNextOperation([In, MarshalAs(UnmanagedType.BStr)] string Operation);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnProgressChanged([In] int Progress);
	}
}
