/*
 * Declares the managed view of a COM automation server so .NET code can call into it: an imported
 * dispatch interface whose members load, edit and close a path, read and write named string and
 * number entries, and list and add MCU entries, plus an imported class whose members erase,
 * program, verify, read, empty-test and protect flash sectors and regions. None of these members
 * has a managed body. The runtime forwards each call to the COM object, matching members by DispId
 * and converting strings to BSTR and object parameters to VARIANT. Creating the class creates the
 * COM object registered under its Guid, and its event interface lets managed handlers subscribe to
 * the server's events.
 */
namespace MEMTOOLSERVERLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport marks the interface as defined by COM rather than by managed code. Its Guid is the
    /// interface ID the runtime asks for when a COM object is cast to this type, so the Guid and
    /// every DispId below must stay exactly as the server registers them.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("B9AA0130-AB0D-11D3-A330-0000B45B10B3")]
    [ComImport()]
    public interface DIUDETargInfo
    {
        /// <summary>
        /// DispId 0 is the dispatch interface's default member, so a late-bound caller that invokes
        /// the object without naming a member reaches Version.
        /// </summary>
        [DispId(0)]
        string Version
        {
            
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Init and Cleanup take and return nothing. Because the signatures do not preserve the
        /// native HRESULT, a failure reported by the server surfaces as a COMException thrown from
        /// the call.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cleanup();
        
        /// <summary>
        /// Loaded and EditMode are read-only from managed code because the interface declares only
        /// getters for them.
        /// </summary>
        [DispId(3)]
        int Loaded
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(4)]
        int EditMode
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(5)]
        string Path
        {
            
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Load and Edit pass the path in as a BSTR. Edit's New flag is marked Optional in the
        /// metadata, so the type library treats it as optional.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Edit([In()] [MarshalAs(UnmanagedType.BStr)] string Path, [Optional()] [In()] int New);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        
        /// <summary>
        /// Description is the only property of this interface with a setter. The param attributes
        /// make the assigned string travel in to the server as a BSTR.
        /// </summary>
        [DispId(9)]
        string Description
        {
            
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [DispId(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// NumOfMcus gives a count as an int. The McuInfo indexer takes an int Index, so the two
        /// together let a caller walk the entries one by one.
        /// </summary>
        [DispId(10)]
        int NumOfMcus
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// IndexerName gives the indexer the metadata name McuInfo to match the COM member, while
        /// C# code still reads it as obj[index]. The result arrives as an IDispatch pointer wrapped
        /// in a plain object, so callers either bind late or cast it to a known interface.
        /// </summary>
        [DispId(11)]
        [IndexerName("McuInfo")]
        object this[[In()] int Index]
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// McuInfos also comes back as an IDispatch-wrapped object, not as a typed interface.
        /// </summary>
        [DispId(12)]
        object McuInfos
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// QueryStringEntry and QueryNumEntry look entries up by name, and WriteStringEntry and
        /// WriteNumEntry store them under the same kind of names. The numeric reader takes
        /// ulDefault as an unsigned int but returns a signed int.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string QueryStringEntry([In()] [MarshalAs(UnmanagedType.BStr)] string Entry);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int QueryNumEntry([In()] [MarshalAs(UnmanagedType.BStr)] string Entry, [In()] uint ulDefault);
        
        /// <summary>
        /// AddMcu sends Name, Family and Type as three BSTRs and returns the server's new entry as
        /// an IDispatch-wrapped object.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddMcu([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.BStr)] string Family, [In()] [MarshalAs(UnmanagedType.BStr)] string Type);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteStringEntry([In()] [MarshalAs(UnmanagedType.BStr)] string Entry, [In()] [MarshalAs(UnmanagedType.BStr)] string Val);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteNumEntry([In()] [MarshalAs(UnmanagedType.BStr)] string Entry, [In()] int Val);
        
        /// <summary>
        /// AccPrivateInfo selects an object by Name and returns it as an IDispatch-wrapped object.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AccPrivateInfo([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ADA40108-C530-4D62-A60D-C8324355DB55")]
    [ComSourceInterfaces("MEMTOOLSERVERLib._DUDEFlashModEvents\0\0")]
    [ComImport()]
    public partial class UDEFlashModClass : DIUDEFlashMod, UDEFlashMod, _DUDEFlashModEvents_Event
    {
        
        /// <summary>
        /// Like every member of this class, this method is virtual extern with a runtime-supplied
        /// implementation, so it has no managed body and its signature must match the COM member
        /// with the same DispId. It returns a VARIANT as object. GetInternalValue further down has
        /// the same shape but DispId 66, so the two calls reach different dispatch entries.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_InternalValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// GetNumOfRemapRanges gives the count of remap ranges. The three getters that follow read
        /// one range's Start, Size and Offset by Index and return each value as a VARIANT-backed
        /// object, which the caller must convert to a numeric type.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNumOfRemapRanges();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRemapRangeStart([In()] int Index);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRemapRangeSize([In()] int Index);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRemapRangeOffset([In()] int Index);
        
        /// <summary>
        /// ClearRemapRangeTable empties the table, and AddRemapRange appends one range. Start, Size
        /// and the optional Offset are passed as VARIANTs, so any numeric type the server accepts
        /// can be supplied.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearRemapRangeTable();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddRemapRange([In()] [MarshalAs(UnmanagedType.Struct)] object Start, [In()] [MarshalAs(UnmanagedType.Struct)] object Size, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Offset);
        
        /// <summary>
        /// Unlike the IDispatch results in DIUDETargInfo, get_Sector, get_Region and get_Section
        /// return typed interfaces, so callers get DIUDEFlashSector, DIUDEFlashRegion or
        /// DIUDEMemtoolSection directly. GetSector, GetRegion and GetSection have the same
        /// signatures under DispIds 67 to 69.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEFlashSector get_Sector([In()] int Index);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEFlashRegion get_Region([In()] int Index);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEMemtoolSection get_Section([In()] int Index);
        
        /// <summary>
        /// RemoveSections takes an int SelectedOnly flag, which is marked Optional.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveSections([Optional()] [In()] int SelectedOnly);
        
        /// <summary>
        /// Erasing comes in three scopes: the whole chip, one sector or region by Index, or the
        /// currently selected sectors or regions. The selected variants take no index.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EraseChip();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EraseSector([In()] int Index);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EraseSelectedSectors();
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EraseRegion([In()] int Index);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EraseSelectedRegions();
        
        /// <summary>
        /// ProgramSections takes no arguments. VerifySections takes a LogFile path as a BSTR and
        /// returns an int result.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProgramSections();
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int VerifySections([In()] [MarshalAs(UnmanagedType.BStr)] string LogFile);
        
        /// <summary>
        /// Both checksum calls take an optional int StartVal. CalcSectionsCheckSum also takes an
        /// int OnTarget flag, and each returns the checksum as an int.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int CalcSectionsCheckSum([In()] int OnTarget, [Optional()] [In()] int StartVal);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int CalcCheckSum([Optional()] [In()] int StartVal);
        
        /// <summary>
        /// The read operations follow the same chip, sector-by-Index and selected-sectors pattern
        /// as erasing.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadSections();
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadChip();
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadSector([In()] int Index);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadSelectedSectors();
        
        /// <summary>
        /// The empty tests use the same three scopes and return an int result instead of void.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EmptyTestChip();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EmptyTestSector([In()] int Index);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int EmptyTestSelectedSectors();
        
        /// <summary>
        /// ProtectChip, ProtectSector and ProtectSelectedSectors mirror the erase scopes.
        /// InstallProtection takes separate Global and Sectors ints.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProtectChip();
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProtectSector([In()] int Index);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProtectSelectedSectors();
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InstallProtection([In()] int Global, [In()] int Sectors);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveProtection();
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisableProtection();
        
        /// <summary>
        /// IsOperationRunning reports state as an int. CancelOperation takes no arguments.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int IsOperationRunning();
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelOperation();
        
        /// <summary>
        /// Each Show call takes a parent window handle as an optional int. ShowSetup and ShowSWProt
        /// return an int, and ShowState and ShowInfo return nothing.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ShowSetup([Optional()] [In()] int ParentHWND);
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowState([Optional()] [In()] int ParentHWND);
        
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowInfo([Optional()] [In()] int ParentHWND);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ShowSWProt([Optional()] [In()] int ParentHWND);
        
        /// <summary>
        /// GetConfigParam and SetConfigParam address a parameter by its BSTR Name and carry the
        /// value as a VARIANT-backed object, so the value's type is decided by the caller and the
        /// server, not by this signature.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetConfigParam([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetConfigParam([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
        
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetInternalValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEFlashSector GetSector([In()] int Index);
        
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEFlashRegion GetRegion([In()] int Index);
        
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DIUDEMemtoolSection GetSection([In()] int Index);
        
        /// <summary>
        /// ExecXC800Prot passes Password to the server as a single int.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExecXC800Prot([In()] int Password);
        
        /// <summary>
        /// Test takes no arguments and returns nothing, so its outcome can only show up as a
        /// COMException on failure.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Test();
    }
}
