/*
 * Declares the COM interfaces of a memory tool server. UDEMemtool covers init, target connection,
 * file loading and access to flash modules. UDEFlashMod covers sector count, erase and
 * programming. UDEMemtoolUi is also declared here. Each interface names its class through CoClass
 * and inherits an _Event interface of add_/remove_ methods. ComEventInterface routes those methods
 * to an event provider that connects to the server's source interface. The partial classes give
 * the coclasses extern, InternalCall members, so the runtime's COM interop supplies their bodies
 * and no managed code runs in them.
 */
namespace MEMTOOLSERVERLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The rest of the server's interop that the files above use but do not hold: the coclass
    /// interfaces (with the members their callers use), the event interfaces behind the event
    /// providers (add_/remove_ methods, as the providers declare them), the flash module's sector
    /// count and the coclasses' event accessors.
    /// </summary>
    [ComImport]
    [Guid("61CB4F24-A961-11D3-9E0F-00105AAF26D3")]
    [CoClass(typeof(UDEMemtoolClass))]
    public interface UDEMemtool : _DUDEMemtoolEvents_Event {
        /// <summary>
        /// BStr marshals the string as a COM BSTR.
        /// </summary>
        void Init([In, MarshalAs(UnmanagedType.BStr)] string Val);
        void Cleanup();
        int ConnectTarget();
        void DisconnectTarget();
        /// <summary>
        /// The returned flash module is marshalled as a COM interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        UDEFlashMod GetFlashMod([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Optional marks AddImmediately and Offset as omittable in the type library. An omitted
        /// object argument is passed as Type.Missing.
        /// </summary>
        void OpenFile([In, MarshalAs(UnmanagedType.BStr)] string File, [In, Optional] int AddImmediately, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Offset);
        void SelectAllFileSections();
        int AddFileSections([In, Optional] int SelectedOnly);
    }

    [ComImport]
    [Guid("A8BB23A3-A96E-11D3-9E0F-00105AAF26D3")]
    [CoClass(typeof(UDEFlashModClass))]
    public interface UDEFlashMod : _DUDEFlashModEvents_Event {
        /// <summary>
        /// The sector count is read-only; UDEFlashModClass implements it under dispatch id 1.
        /// </summary>
        int NumOfSectors { get; }
        void EraseSector([In] int Index);
        void ProgramSections();
    }

    [ComImport]
    [Guid("29A255BA-343E-4FA9-B56C-777C17C22B13")]
    [CoClass(typeof(UDEMemtoolUiClass))]
    public interface UDEMemtoolUi : DIUDEMemtoolUi {
    }

    /// <summary>
    /// ComVisible(false) keeps this interface out of any exported type library; it serves only .NET
    /// subscribers.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DUDEMemtoolEvents), typeof(_DUDEMemtoolEvents_EventProvider))]
    public interface _DUDEMemtoolEvents_Event {
        /// <summary>
        /// These are declared as plain methods rather than events, so callers call add_X and
        /// remove_X directly instead of using += and -=.
        /// </summary>
        void add_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler);
        void remove_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler);
        void add_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler);
        void remove_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler);
        void add_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler);
        void remove_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler);
        void add_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler);
        void remove_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler);
        void add_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler);
        void remove_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler);
    }

    /// <summary>
    /// Same pattern as the UDEMemtool events, but a flash module raises only progress and
    /// next-operation events.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DUDEFlashModEvents), typeof(_DUDEFlashModEvents_EventProvider))]
    public interface _DUDEFlashModEvents_Event {
        void add_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler);
        void remove_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler);
        void add_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler);
        void remove_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler);
    }

    public partial class UDEMemtoolClass {
        /// <summary>
        /// extern with InternalCall means there is no IL body; the runtime binds each accessor to
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler);
    }

    public partial class UDEFlashModClass {
        /// <summary>
        /// DispId(1) must match the server's dispatch id for NumOfSectors.
        /// </summary>
        [DispId(1)]
        public virtual extern int NumOfSectors {
            // MethodCodeType.Runtime marks the getter as provided by the runtime and not by
            // managed code.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler);
    }
}
