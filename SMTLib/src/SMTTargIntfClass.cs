/*
 * Binds the target interface COM class: new SMTTargIntf() creates SMTTargIntfClass via CoClass,
 * and its one extern method sends the command string to the COM object as a BSTR under DispId 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[Guid("773298F5-BB72-491A-8BE3-217C5A0A39E8")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FDual)]
	[ComImport(), CoClass(typeof(SMTTargIntfClass))]
	public interface SMTTargIntf : DISMTTargIntf
	{
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("661A8849-7984-11D2-9C7F-006097804445")]
	[ComImport()]
	public class SMTTargIntfClass : DISMTTargIntf, SMTTargIntf
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ExecSpecialCmd(
			[In, MarshalAs(UnmanagedType.BStr)] string bstrCmd);
	}
}
