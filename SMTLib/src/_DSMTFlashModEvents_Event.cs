/*
 * Declares the .NET event accessors for the flash module callbacks, one add and remove pair per
 * event, each taking the matching handler delegate. The ComEventInterface attribute names
 * _DSMTFlashModEvents as the source and _DSMTFlashModEvents_EventProvider as the class that
 * implements the accessors. ComVisible false keeps the interface hidden from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
namespace SMTLib
{
	[ComEventInterface(typeof(_DSMTFlashModEvents), typeof(_DSMTFlashModEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DSMTFlashModEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void add_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler);
		void remove_OnProgressChanged(_DSMTFlashModEvents_OnProgressChangedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall,
			MethodCodeType=MethodCodeType.Runtime)]
		void add_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall,
			MethodCodeType=MethodCodeType.Runtime)]
		void remove_OnNextOperation(_DSMTFlashModEvents_OnNextOperationEventHandler handler);
	}
}
