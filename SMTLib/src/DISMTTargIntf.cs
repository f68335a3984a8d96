/*
 * Declares a one-method dual COM interface whose ExecSpecialCmd passes a command string to the COM
 * object as a BSTR under DispId 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[Guid("661A8848-7984-11D2-9C7F-006097804445")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface DISMTTargIntf
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExecSpecialCmd([In, MarshalAs(UnmanagedType.BStr)] string bstrCmd);
	}
}
