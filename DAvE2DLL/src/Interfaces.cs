/*
 * Declares the COM contract of the DAvE2DLL type library. Each coclass gets an underscore-prefixed
 * interface that carries its methods, plus a same-named interface whose CoClass attribute names
 * the implementing class. Events follow the connection-point pattern. A dispatch interface with
 * DispIds is what the engine calls. There is one delegate per event. An _Event interface uses
 * ComEventInterface to tie those events to an event provider class. Engine results come back as
 * VBA.Collection. Control and grid properties appear as get_/set_ methods taking ref parameters,
 * so callers must pass variables rather than literals.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DAvE2DLL
{
	// The interfaces, event interfaces and delegates of the type library that the coclasses in
	// DAvE2DLL.cs, DVGridAndDVIRTabClasses.cs and PeripheralsClass.cs implement, with the members those
	// coclasses declare.

	[TypeLibType((short)4304)]
	public interface _DAvEInterOp
	{
		bool OpenZENNEDEX(string paraProductName, string paraDataPath);
		bool CreateProject(string paraProjdir, string paraProjname, string paraPassword);
		bool OpenProject(string paraFileName);
		VBA.Collection GetDialogDef(string paraDlgName);
		VBA.Collection GetModules();
		VBA.Collection GetDialogState(string paraDlgName);
		void ChkglbOutVarValues();
		string SendEvent(string paraSource, string paraCtrl, string paraEventType, string paraValue);
		bool SaveProject();
		bool SaveAsProject(string paraProjectPath);
		bool CloseProject();
		object CloseZENNEDEX();
		string HotSptDlgName();
		VBA.Collection Generate(string paraPath);
		VBA.Collection GetMenuDef(string paraDlgName);
		VBA.Collection GetVar(string paraVarName);
		bool PutVar(object var, object paraVal);
		Array GetConfigData();
		/// <summary>
		/// The name is passed by reference, so the callee can overwrite the caller's variable.
		/// </summary>
		bool WinExists(ref string paraDlgName);
		void RegVarChangedHdlr(string varName);
		string GetZENNEDEXVersion();
		void SampleDav();
	}

	/// <summary>The engine's outgoing interface: it calls VarChanged for a watched variable.</summary>
	[Guid("B992A8B6-83B3-4D93-A094-4D3B0155D9EF"), TypeLibType((short)4240), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __DAvEInterOp
	{
		/// <summary>
		/// The engine invokes this member by dispatch id, so the id must stay 1 for calls to land
		/// on VarChanged.
		/// </summary>
		[DispId(1)]
		void VarChanged(string name, string value);
	}

	/// <summary>
	/// Has the same signature as VarChanged, so handlers attached through __DAvEInterOp_Event
	/// receive the engine's name and value directly.
	/// </summary>
	public delegate void __DAvEInterOp_VarChangedEventHandler(string name, string value);

	/// <summary>
	/// ComEventInterface links the .NET event to the source interface and to the provider class
	/// that does the connection-point subscribe and unsubscribe.
	/// </summary>
	[ComEventInterface(typeof(__DAvEInterOp), typeof(__DAvEInterOp_EventProvider)), TypeLibType((short)16)]
	public interface __DAvEInterOp_Event
	{
		event __DAvEInterOp_VarChangedEventHandler VarChanged;
	}

	/// <summary>
	/// Combines the method interface and the event interface, so one reference can both call the
	/// engine and subscribe to VarChanged.
	/// </summary>
	[CoClass(typeof(DAvEInterOpClass))]
	public interface DAvEInterOp : _DAvEInterOp, __DAvEInterOp_Event
	{
	}

	[TypeLibType((short)4304)]
	public interface _DAvECollection
	{
		IEnumerator GetEnumerator();
		void Remove(ref object vntIndexKey);
		object Add(ref object objNewMember, ref string sKey);
	}

	[CoClass(typeof(DAvECollectionClass))]
	public interface DAvECollection : _DAvECollection
	{
	}

	[TypeLibType((short)4304)]
	public interface _DVControl
	{
		string get_Caption();
		void set_Caption(ref string p0);
		bool get_Enabled();
		void set_Enabled(ref bool p0);
		/// <summary>
		/// The item index is a short, so list positions are limited to 32767.
		/// </summary>
		int get_ItemData(ref short i);
		void set_ItemData(ref short i, ref int p1);
		string get_List(ref short i);
		void set_List(ref short i, ref string p1);
		void Additem(ref object Item, ref object index);
		void RemoveItem(ref short index);
		void Clear();
		void set_ListIndex(ref short p0);
		short get_ListIndex();
		string get_Text();
		void set_Text(ref string p0);
	}

	[CoClass(typeof(DVControlClass))]
	public interface DVControl : _DVControl
	{
	}

	[TypeLibType((short)4304)]
	public interface _DVGrid
	{
		string get_TextMatrix(ref short row, ref short col);
		void set_TextMatrix(ref short row, ref short col, ref string p2);
		short get_Rows();
		void set_Rows(ref short p0);
		short get_Cols();
		void set_Cols(ref short p0);
		VBA.Collection GetColData();
	}

	[CoClass(typeof(DVGridClass))]
	public interface DVGrid : _DVGrid
	{
	}

	[TypeLibType((short)4304)]
	public interface _DVIRTab
	{
		void SeekList(ref string s);
		void Freeze();
		void Melt();
		void Clear();
		void Init(ref Array Captions, ref Array Levels);
		VBA.Collection GetColData();
		void IRStopScroll();
		bool DataChanged();
	}

	[CoClass(typeof(DVIRTabClass))]
	public interface DVIRTab : _DVIRTab
	{
	}

	[CoClass(typeof(PeripheralsClass))]
	public interface Peripherals : _Peripherals
	{
	}

	/// <summary>The outgoing interface of the project data: Changed and Accessed.</summary>
	[Guid("42793257-EB68-41D1-AF97-2E680C9F7913"), TypeLibType((short)4240), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __ProjectData
	{
		/// <summary>
		/// Dispatch ids 1 and 2 must match what the source calls for Changed and Accessed.
		/// </summary>
		[DispId(1)]
		void Changed(ref string name, ref object value);
		[DispId(2)]
		void Accessed(ref string name, ref object value);
	}

	/// <summary>
	/// Handlers get name and value by reference, as the source interface declares them.
	/// </summary>
	public delegate void __ProjectData_ChangedEventHandler(ref string name, ref object value);
	public delegate void __ProjectData_AccessedEventHandler(ref string name, ref object value);

	[ComEventInterface(typeof(__ProjectData), typeof(__ProjectData_EventProvider)), TypeLibType((short)16)]
	public interface __ProjectData_Event
	{
		event __ProjectData_ChangedEventHandler Changed;
		event __ProjectData_AccessedEventHandler Accessed;
	}
}

namespace VBA
{
	/// <summary>The VBA runtime's Collection: 1-based items, reached by position or by key.</summary>
	[TypeLibType((short)4288)]
	public interface _Collection
	{
		/// <summary>
		/// Index is either a position counted from 1 or a key string given at Add.
		/// </summary>
		object Item(ref object Index);
		/// <summary>
		/// Key, Before and After are optional VARIANTs, and VBA accepts Before or After but not
		/// both.
		/// </summary>
		void Add(ref object Item, ref object Key, ref object Before, ref object After);
		int Count();
		void Remove(ref object Index);
	}

	public interface Collection : _Collection
	{
	}
}
