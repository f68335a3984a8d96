/*
 * Binds the flash module COM class into .NET. SMTFlashMod is the interface callers use, and its
 * CoClass attribute makes new SMTFlashMod() create SMTFlashModClass, which the runtime
 * instantiates through COM from the class Guid. Each method call goes to the COM object under the
 * DispId shown. The add and remove accessors let handlers subscribe to the two callbacks of
 * _DSMTFlashModEvents.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SMTLib
{
	/// <summary>
	/// This interface Guid differs from the class Guid below; the class Guid is the one used to
	/// create the COM object.
	/// </summary>
	[Guid("0A93D882-9CF3-464D-8741-138BC8C27960")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FDual)]
	[ComImport(), CoClass(typeof(SMTFlashModClass))]
	public interface SMTFlashMod : _DSMTFlashModEvents_Event, DISMTFlashMod
	{
	}

	[Guid("661A8844-7984-11D2-9C7F-006097804445")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_DSMTFlashModEvents))]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport()]
	public partial class SMTFlashModClass : DISMTFlashMod, SMTFlashMod, _DSMTFlashModEvents_Event
	{
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EraseChip();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void EraseSector([In] int Index);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ProgramSections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void VerifySections();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void ShowSetup();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void RemoveAllSections();
		/// <summary>
		/// Because _DSMTFlashModEvents_Event carries ComEventInterface, the runtime routes these
		/// accessors to a _DSMTFlashModEvents_EventProvider created for this object, and that
		/// provider does the connection point work.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler);
	}
}
