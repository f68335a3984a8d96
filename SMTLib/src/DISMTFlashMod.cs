/*
 * Declares the dual COM interface for the flash module's six operations, each taking an int index
 * or nothing. Calls go straight to the COM object with no managed body, and the DispId values fix
 * the member numbers that IDispatch late binding uses.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[Guid("661A8843-7984-11D2-9C7F-006097804445")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface DISMTFlashMod
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void EraseChip();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void EraseSector([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void ProgramSections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void VerifySections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void ShowSetup();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void RemoveAllSections();
	}
}
