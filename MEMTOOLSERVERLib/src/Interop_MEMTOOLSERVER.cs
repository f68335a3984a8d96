/*
 * Declares four dual COM interfaces through which managed code calls into a native COM server,
 * each bound by its fixed GUID. The runtime supplies every method body and does the marshalling:
 * strings go as BSTR, object parameters as VARIANT, and object results as VARIANT, IDispatch or
 * interface pointers. DIUDEMemtool hands out DIUDEMemtoolSection objects from get_FileSection,
 * GetFileSection and CreateEmptyFileSection, and UDEFlashMod objects from get_FlashMod and
 * GetFlashMod. No state is kept on the managed side, so every call crosses to the server object
 * behind the interface pointer. Vtable calls are bound by declaration order, while DispIds serve
 * late-bound IDispatch calls.
 */
namespace MEMTOOLSERVERLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Reflection;

    /// <summary>
    ///DIUDEMemDevInfo Interface
    /// </summary>
    [TypeLibType(4160)]
    [Guid("FC0D0190-AB0B-11D3-A330-0000B45B10B3")]
    [ComImport()]
    public interface DIUDEMemDevInfo
    {

        /// <summary>
        /// DispId 0 makes Name the default value of the IDispatch object, so late-bound callers
        /// that read the object itself get this string; managed code can only read it.
        /// </summary>
        [DispId(0)]
        string Name
        {
            // The server allocates the returned BSTR, and the marshaller copies it into a managed
            // string and frees it.
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The getter and setter share DispId 1, so IDispatch callers reach both through the same
        /// id with the property-get or property-put flag.
        /// </summary>
        [DispId(1)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Declared as int, not bool, so no boolean conversion happens in marshalling and C#
        /// callers compare numbers.
        /// </summary>
        [DispId(2)]
        int Enabled
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// DispId 3 is declared as a method, so late-bound callers must invoke it rather than read
        /// it as a property.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsOnChip();

        /// <summary>
        /// Despite the Get prefix this is a read-only property, so callers write it without
        /// parentheses.
        /// </summary>
        [DispId(4)]
        int GetChipSel
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(5)]
        int NumOfMapVars
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsRangeInfoValid();

        [DispId(7)]
        int NumOfRanges
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// IndexerName renames the indexer's underlying property to RangeSize, matching DispId 8 on
        /// the server. C# still reads it as dev[range] and writes it as dev[range] = size, and each
        /// access is a server call.
        /// </summary>
        [IndexerName("RangeSize")]
        [DispId(8)]
        int this[[In()] int Range]
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// RangeStart needs two arguments, which C# cannot express as a named property, so its
        /// accessors are explicit get_/set_ methods sharing DispId 9. MapVar is optional only here:
        /// omitting it from C# passes default(int), which is 0.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_RangeStart([In()] int Range, [In(), Optional()] int MapVar);

        /// <summary>
        /// The setter has no Optional marker, so MapVar must always be given, and pVal carries the
        /// value to store.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RangeStart([In()] int Range, [In()] int MapVar, [In()] int pVal);

        /// <summary>
        /// Ranges are added by start and size but removed by index, the same Range index taken by
        /// RangeSize and get_RangeStart.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddRange([In()] int Start, [In()] int Size);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveRange([In()] int Range);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string QueryHandler();

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string QueryStringEntry([In(), MarshalAs(UnmanagedType.BStr)] string bstrEntry);

        /// <summary>
        /// The default is declared uint while WriteNumEntry writes a signed int, so callers that
        /// mix the two must convert between them.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int QueryNumEntry([In(), MarshalAs(UnmanagedType.BStr)] string bstrEntry, [In()] uint ulDefault);

        /// <summary>
        /// McuInfo and AccPrivateInfo come back as late-bound IDispatch objects typed as object, so
        /// C# callers need dynamic or reflection to call their members.
        /// </summary>
        [DispId(15)]
        object McuInfo
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteStringEntry([In(), MarshalAs(UnmanagedType.BStr)] string Entry, [In(), MarshalAs(UnmanagedType.BStr)] string Val);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteNumEntry([In(), MarshalAs(UnmanagedType.BStr)] string Entry, [In()] int Val);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object AccPrivateInfo([In(), MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// DispIds here are not contiguous, and GetConfigParam (37) is declared before SetConfigParam
    /// (36). Vtable calls follow declaration order, not DispId, so members must keep this order
    /// when the interface is edited.
    /// </summary>
    [Guid("61CB4F24-A961-11D3-9E0F-00105AAF26D3")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface DIUDEMemtool
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowAbout();

        /// <summary>
        /// Init takes a single BSTR argument. The interface itself enforces no call order between
        /// Init, ConnectTarget and Cleanup.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init([In(), MarshalAs(UnmanagedType.BStr)] string Val);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cleanup();


        /// <summary>
        /// get_FlashMod and GetFlashMod both take a VARIANT index and return UDEFlashMod, but they
        /// sit at different DispIds (8 and 38) and vtable slots. The index goes out as whatever
        /// type the caller passes, so an int becomes VT_I4.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        UDEFlashMod get_FlashMod([In(), MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EraseChip();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EraseSelectedSectors();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ProgramSections();

        /// <summary>
        /// Omitting LogFile from C# passes null, which marshals as a null BSTR.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int VerifySections([In(), Optional(), MarshalAs(UnmanagedType.BStr)] string LogFile);

        /// <summary>
        /// OnTarget has no Optional marker and must be given, while an omitted StartVal passes 0.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CalcSectionsCheckSum([In()] int OnTarget, [In(), Optional()] int StartVal);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ConnectTarget();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisconnectTarget();

        /// <summary>
        /// An omitted TestConnection passes 0.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsTargetConnected([In(), Optional()] int TestConnection);

        /// <summary>
        /// The window handle travels as a 32-bit int, and omitting it passes 0.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowTargetSetup([In(), Optional()] int ParentHWND);

        /// <summary>
        /// Data goes out as a VARIANT built from the managed value, so a byte[] becomes a SAFEARRAY
        /// of VT_UI1. An omitted Length passes 0.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteTargetMemory([In()] int Address, [In(), MarshalAs(UnmanagedType.Struct)] object /*VARIANT*/ Data, [In(), Optional()] int Length);

        /// <summary>
        /// The server fills Data as an out VARIANT, and the marshaller turns it into a managed
        /// object, so callers must cast to the type the server actually returns.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReadTargetMemory([In()] int Address, [MarshalAs(UnmanagedType.Struct)] out object /*VARIANT*/ Data, [In(), Optional()] int Length);


        /// <summary>
        /// Omitting Offset passes Type.Missing, which the marshaller sends as VT_ERROR with
        /// DISP_E_PARAMNOTFOUND, the COM marker for an absent optional VARIANT; an omitted
        /// AddImmediately passes 0.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenFile([In(), MarshalAs(UnmanagedType.BStr)] string File, [In(), Optional()] int AddImmediately, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object /*VARIANT*/ Offset);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveFile([In(), MarshalAs(UnmanagedType.BStr)] string File);

        /// <summary>
        /// Fetches a section by int index at DispId 24. GetFileSection below does the same at
        /// DispId 39 and returns the same interface type.
        /// </summary>
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DIUDEMemtoolSection get_FileSection([In()] int Index);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectAllFileSections();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnselectAllFileSections();

        /// <summary>
        /// In this method and the two after it, an omitted SelectedOnly passes 0, and the same
        /// holds for StartVal in CalcFileCheckSum.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveFileSections([In(), Optional()] int SelectedOnly);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int AddFileSections([In(), Optional()] int SelectedOnly);


        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CalcFileCheckSum([In(), Optional()] int SelectedOnly, [In(), Optional()] int StartVal);

        /// <summary>
        /// The new section comes back through the out parameter pVal rather than as a return value.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateEmptyFileSection([In()] int StartAddr, [In()] int Size, [Optional(), MarshalAs(UnmanagedType.Interface)] out DIUDEMemtoolSection pVal);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReadFileSections([In(), Optional()] int IgnoreMapping);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveLoadedSections([In(), Optional()] int SelectedOnly);

        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelOperation();

        /// <summary>
        /// The caller's object goes to the server as IDispatch. A managed object is wrapped in a
        /// COM callable wrapper, so the server reaches only what that wrapper exposes.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConnectErrorInfoSink([In(), MarshalAs(UnmanagedType.IDispatch)] object ErrorInfoSink);

        /// <summary>
        /// LogLevel is a required int passed alongside the sink.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConnectLogSink([In(), MarshalAs(UnmanagedType.IDispatch)] object LogSink, [In()] int LogLevel);

        /// <summary>
        /// The returned VARIANT is converted to a managed object whose type depends on the VARIANT
        /// type the server sets.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetConfigParam([In(), MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// newVal is built into a VARIANT from the managed value, so an int becomes VT_I4 and a
        /// string VT_BSTR.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetConfigParam([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.Struct)] object /*VARIANT*/ newVal);


        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UDEFlashMod GetFlashMod([In(), MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DIUDEMemtoolSection GetFileSection([In()] int Index);

        /// <summary>
        /// Unlike ShowTargetSetup this returns an int, and an omitted ParentHWND passes 0 in the
        /// same way.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ShowTargIntfSetup([In(), Optional()] int ParentHWND);

    }

    /// <summary>
    /// Section object handed out by DIUDEMemtool. StartAddr and Size are read-only, so Selection is
    /// the only state managed code can change here.
    /// </summary>
    [Guid("28C80980-A98B-11D3-9E0F-00105AAF26D3")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface DIUDEMemtoolSection
    {

        [DispId(1)]
        int StartAddr
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(2)]
        int Size
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// An omitted StartVal passes 0.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CalcCheckSum([In(), Optional()] int StartVal);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsDataLoaded();

        [DispId(5)]
        int Selection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// DispIds fall into two ranges, 100 to 108 for operations and 200 to 204 for dialogs.
    /// DefaultMember names the member that late-bound callers reach when they use the object
    /// without naming a member.
    /// </summary>
    [DefaultMember("Memtool")]
    [TypeLibType(4160)]
    [Guid("87C2E54C-8A02-46D6-93BE-2F7D1C8D82E4")]
    [ComImport()]
    public interface DIUDEMemtoolUi
    {

        /// <summary>
        /// FlashMod is an optional VARIANT, as in most of the Exec methods below. Omitting it
        /// passes Type.Missing, which reaches the server as VT_ERROR with DISP_E_PARAMNOTFOUND.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecChipErase([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecSectorErase([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecProgram([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        /// <summary>
        /// Omitting LogFile as well passes a null BSTR alongside the missing FlashMod.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecVerify([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod, [Optional(), In(), MarshalAs(UnmanagedType.BStr)] string LogFile);

        /// <summary>
        /// OnTarget is required and comes before the optional FlashMod, so C# callers may leave out
        /// only the trailing argument.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecCalcSectionsCheckSum([In()] int OnTarget, [Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecCalcCheckSum([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecChipProtect([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecSectorProtect([Optional(), In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        /// <summary>
        /// Unlike the other Exec methods this takes no FlashMod, and an omitted IgnoreMapping
        /// passes 0.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecRead([Optional(), In()] int IgnoreMapping);

        [DispId(200)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowAboutDialog();

        /// <summary>
        /// The dialog methods declare FlashMod without Optional, so C# callers must always pass it.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowInfoDialog([In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowStatusDialog([In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowEraseDialog([In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);

        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowProtectionDialog([In(), MarshalAs(UnmanagedType.Struct)] object FlashMod);
    }
}
