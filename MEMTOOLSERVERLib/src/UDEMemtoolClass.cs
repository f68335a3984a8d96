/*
 * Gives managed code a typed handle on a COM server object. Because the class is ComImport with a
 * fixed GUID, constructing it asks COM to create that object, and each extern method is forwarded
 * to it instead of running managed code. Its methods connect to a target, load and select file
 * sections, erase, program and verify, read and write target memory, compute checksums and get or
 * set configuration values. Callbacks come back through the _DUDEMemtoolEvents interface named in
 * ComSourceInterfaces, where the trailing double null ends that list of names. The delegates at
 * the end of the file mirror those callbacks one for one.
 */
namespace MEMTOOLSERVERLib {
    using System;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MEMTOOLSERVERLib._DUDEMemtoolEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("053B173F-CA49-4F31-9F90-DC9163CAD63D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public partial class UDEMemtoolClass : DIUDEMemtool, UDEMemtool, _DUDEMemtoolEvents_Event {
        
        /// <summary>
        /// Each member pairs extern with InternalCall, so the runtime routes the call to the COM
        /// object because there is no method body. DispId is the number that late-bound IDispatch
        /// callers use. No member uses PreserveSig, so a failing HRESULT from the server reaches
        /// the caller as an exception rather than as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern    void ShowAbout();
        
        /// <summary>
        /// Val is marshalled as a BSTR, and a null string becomes a null BSTR. Nothing here checks
        /// the value before it reaches the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern    void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Val);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern    void Cleanup();
        
        /// <summary>
        /// SpecialName marks get_FlashMod as a property-style getter. Index is marshalled as a
        /// VARIANT, so the caller may pass any value kind the server accepts, not just an int. The
        /// result returns as an interface pointer typed as UDEFlashMod. GetFlashMod further down
        /// has the same signature under DispId 38.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern    UDEFlashMod get_FlashMod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// EraseChip and EraseSelectedSectors take no arguments. Any selection they act on must
        /// already be held by the server object from earlier calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern    void EraseChip();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern    void EraseSelectedSectors();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern    void ProgramSections();
        
        /// <summary>
        /// LogFile carries OptionalAttribute, so type-library consumers may omit it. The int result
        /// is passed back from the server unchanged and is not interpreted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern    int VerifySections([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LogFile);
        
        /// <summary>
        /// OnTarget is a plain int rather than a bool, so it crosses to the server as a 32-bit
        /// value. StartVal is optional, and the checksum comes back as the int return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern    int CalcSectionsCheckSum([System.Runtime.InteropServices.InAttribute()] int OnTarget, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int StartVal);
        
        /// <summary>
        /// ConnectTarget returns an int from the server. DisconnectTarget and the OnTargetConnected
        /// and OnDisconnectTarget callbacks of the event interface relate to this same connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern    int ConnectTarget();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern    void DisconnectTarget();
        
        /// <summary>
        /// TestConnection is optional. The int result is returned exactly as the server produced
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern    int IsTargetConnected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int TestConnection);
        
        /// <summary>
        /// ParentHWND travels as an int, and it is optional. ShowTargIntfSetup at the end of the
        /// class takes the same parameter but, unlike this method, returns an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern    void ShowTargetSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
        
        /// <summary>
        /// Data is marshalled as a VARIANT (UnmanagedType.Struct on an object), so a managed array
        /// or scalar is converted into a VARIANT before the call. Length is optional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern    void WriteTargetMemory([System.Runtime.InteropServices.InAttribute()] int Address, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int Length);
        
        /// <summary>
        /// Data comes back as an out VARIANT converted to a managed object. The caller must
        /// therefore check its runtime type before use, since the signature does not fix it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern    void ReadTargetMemory([System.Runtime.InteropServices.InAttribute()] int Address, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Data, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int Length);
        
        /// <summary>
        /// File is a BSTR, AddImmediately an optional int, and Offset an optional VARIANT. Because
        /// Offset is a VARIANT, its value kind is left to the server to accept or reject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern    void OpenFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string File, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int AddImmediately, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Offset);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern    void SaveFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string File);
        
        /// <summary>
        /// Unlike get_FlashMod, this getter takes a plain int Index. GetFileSection with DispId 39
        /// has the same signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern    DIUDEMemtoolSection get_FileSection([System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern    void SelectAllFileSections();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern    void UnselectAllFileSections();
        
        /// <summary>
        /// RemoveFileSections, AddFileSections and CalcFileCheckSum all take an optional int
        /// SelectedOnly. This ties their effect to the selection state that SelectAllFileSections
        /// and UnselectAllFileSections change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern    void RemoveFileSections([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int SelectedOnly);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern    int AddFileSections([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int SelectedOnly);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern    int CalcFileCheckSum([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int SelectedOnly, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int StartVal);
        
        /// <summary>
        /// The new section is handed back through the out parameter pVal as an interface pointer,
        /// not as a return value. StartAddr and Size are signed 32-bit ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern    void CreateEmptyFileSection([System.Runtime.InteropServices.InAttribute()] int StartAddr, [System.Runtime.InteropServices.InAttribute()] int Size, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out DIUDEMemtoolSection pVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern    void ReadFileSections([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int IgnoreMapping);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern    void RemoveLoadedSections([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int SelectedOnly);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern    void CancelOperation();
        
        /// <summary>
        /// ErrorInfoSink is marshalled as IDispatch, so a managed object passed here is exposed to
        /// the server through a COM callable wrapper. The server can then call it late-bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern    void ConnectErrorInfoSink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ErrorInfoSink);
        
        /// <summary>
        /// LogSink is likewise marshalled as IDispatch. LogLevel is a required int that is passed
        /// through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern    void ConnectLogSink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object LogSink, [System.Runtime.InteropServices.InAttribute()] int LogLevel);
        
        /// <summary>
        /// The result is a VARIANT converted to a managed object. This method is declared before
        /// SetConfigParam although its DispId of 37 is higher, and dispatch goes by these ids, not
        /// by declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern    object GetConfigParam([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Name is a BSTR and newVal a VARIANT, so any value kind can be passed, and whether it
        /// fits Name is left to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern    void SetConfigParam([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern    UDEFlashMod GetFlashMod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern    DIUDEMemtoolSection GetFileSection([System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern    int ShowTargIntfSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
    }
    
    /// <summary>
    /// Callback interface that the class above names as its event source. The server calls these
    /// methods on a subscribed sink. TypeLibType 4096 is the FDispatchable flag, and the GUID
    /// identifies the interface to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)4096))]
    [System.Runtime.InteropServices.GuidAttribute("61CB4F26-A961-11D3-9E0F-00105AAF26D3")]
    public interface _DUDEMemtoolEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTargetConnected();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDisconnectTarget();
        
        /// <summary>
        /// Operation arrives as a BSTR marshalled to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNextOperation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Operation);
        
        /// <summary>
        /// Progress is a plain int, and no range is set in this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnProgressChanged([System.Runtime.InteropServices.In] int Progress);
        
        /// <summary>
        /// FlashMod arrives here as a BSTR string, whereas the class methods take a flash module as
        /// a VARIANT or an interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNextFlashMod([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FlashMod);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM. Each one has the same parameters and
    /// marshalling as the matching method of _DUDEMemtoolEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEMemtoolEvents_OnTargetConnectedEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEMemtoolEvents_OnDisconnectTargetEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEMemtoolEvents_OnNextOperationEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Operation);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEMemtoolEvents_OnProgressChangedEventHandler([System.Runtime.InteropServices.In] int Progress);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUDEMemtoolEvents_OnNextFlashModEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FlashMod);
}
