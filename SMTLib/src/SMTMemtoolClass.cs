/*
 * Binds the memory tool COM class into .NET the same way. new SMTMemtool() creates SMTMemtoolClass
 * through its CoClass attribute, and the runtime creates the underlying COM object from the Guid
 * on SMTMemtoolClass. Every method is extern and forwards to the COM object under its DispId,
 * which matches the one declared on DISMTMemtool. The class adds no state and no event accessors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	/// <summary>
	/// The CoClass attribute is what lets C# code write new SMTMemtool() on an interface type.
	/// </summary>
	[Guid("86C53C41-C1C3-430D-A820-FC30C0A7FDC4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FDual)]
	[ComImport(), CoClass(typeof(SMTMemtoolClass))]
	public interface SMTMemtool : DISMTMemtool
	{
	}

	/// <summary>
	/// This Guid, not the one on SMTMemtool, is the class identifier used when the COM object is
	/// created.
	/// </summary>
	[Guid("661A883E-7984-11D2-9C7F-006097804445")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport()]
	public class SMTMemtoolClass : DISMTMemtool, SMTMemtool
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Init([MarshalAs(UnmanagedType.BStr), In] string TargInfoFile);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Cleanup();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ShowSetup();
		/// <summary>
		/// Changing a DispId or a marshaling attribute here without the same change on DISMTMemtool
		/// makes the two declarations of one member disagree.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetFlashModByIndex([In] int Index);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetFlashModByName([MarshalAs(UnmanagedType.BStr), In] string Name);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern void ConnectTarget();
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisconnectTarget();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern void OpenFile([MarshalAs(UnmanagedType.BStr), In] string File);
		/// <summary>
		/// The start address is a signed int here too, so an address at or above 0x80000000 arrives
		/// negative.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetSectionStartAddr([In] int Index);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetSectionSize([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		public virtual extern void SelectAllSections();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		public virtual extern void UnselectAllSections();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
		public virtual extern void SelectSection([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
		public virtual extern void UnselectSection([In] int Index);
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddSelectedSections();
	}
}
