/*
 * Declares the dual COM interface of the memory tool object. Every member is handled by the COM
 * object with no managed body, and string arguments cross as BSTRs. The DispId values fix the
 * member numbers that IDispatch late binding uses, so each must match the value on SMTMemtoolClass
 * for the same member. Members take an int index, a string or nothing; two return dispatch objects
 * and two return ints.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	[Guid("661A883D-7984-11D2-9C7F-006097804445")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface DISMTMemtool
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Init([MarshalAs(UnmanagedType.BStr), In] string TargInfoFile);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Cleanup();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void ShowSetup();
		/// <summary>
		/// The result is an IDispatch pointer wrapped as a plain object, so a caller must cast it
		/// to the interface it expects before calling members on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(8)]
		object GetFlashModByIndex([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(9)]
		object GetFlashModByName([MarshalAs(UnmanagedType.BStr), In] string Name);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConnectTarget();
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisconnectTarget();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void OpenFile([MarshalAs(UnmanagedType.BStr), In] string File);
		/// <summary>
		/// The address comes back as a signed 32-bit int, so one at or above 0x80000000 reads as
		/// negative; for example 0x80001000 reads as -2147479552.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		int GetSectionStartAddr([In] int Index);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetSectionSize([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void SelectAllSections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void UnselectAllSections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void SelectSection([In] int Index);
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnselectSection([In] int Index);
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddSelectedSections();
	}
}
