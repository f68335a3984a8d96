/*
 * Declares managed views of four COM dual interfaces so that .NET code can drive a flash-memory
 * tool object through the runtime's COM interop. DIUDEFlashMod is the entry object: it hands out
 * sector, region and section objects by index, keeps a remap range table, holds named
 * configuration and internal values, and runs erase, program, verify, read, empty-test, checksum
 * and protection operations. DIUDEFlashRegion reaches sectors, DIUDEFlashSector reaches ranges and
 * sections and carries per-sector flags, and DIUDEFlashRange reaches sections. No member has a
 * body: each is marked InternalCall, so the runtime forwards every call to the COM object behind
 * the interface.
 */
namespace MEMTOOLSERVERLib {
    
    
    /// <summary>
    /// DIUDEFlashMod Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A8BB23A3-A96E-11D3-9E0F-00105AAF26D3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface DIUDEFlashMod {
        
        /// <summary>
        /// The interface is ComImport and dual, so for early-bound calls the runtime maps members
        /// to vtable slots in declaration order; inserting, deleting or reordering members here
        /// shifts every later slot and calls the wrong server method. The DispId values serve
        /// late-bound IDispatch callers and must equal the server's IDs, which is why they are not
        /// contiguous. SpecialName and the get_ prefix make this the getter of a named, indexed
        /// InternalValue property, which C# can only declare as a method. The name travels as a
        /// BSTR and the result returns as a VARIANT, arriving as whatever boxed type the server
        /// stores.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_InternalValue(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Returns the number of entries in the remap range table, which is the bound for the Index
        /// passed to the three getters that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetNumOfRemapRanges();
        
        /// <summary>
        /// Start, size and offset come back as VARIANTs rather than ints, so the caller must
        /// convert the boxed value, for example with Convert.ToInt64, instead of casting to a fixed
        /// type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetRemapRangeStart(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Uses the same Index as GetRemapRangeStart; one index across all three getters describes
        /// one table entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetRemapRangeSize(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// The third part of the entry selected by Index, returned as a VARIANT like the start and
        /// size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetRemapRangeOffset(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Resets the table that GetNumOfRemapRanges and the three getters above read and that
        /// AddRemapRange fills.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearRemapRangeTable();
        
        /// <summary>
        /// All three values are VARIANTs, so any boxed numeric type can be passed. Offset carries
        /// OptionalAttribute and may be left out by a C# caller; Start and Size are required.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRemapRange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Size, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Offset);
        
        /// <summary>
        /// Property-style getter at DispId 14; GetSector at DispId 67 takes the same Index and
        /// returns the same interface type in method style, so a late-bound client can reach
        /// sectors through either ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        DIUDEFlashSector get_Sector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Property-style counterpart of GetRegion at DispId 68, taking an Index and returning a
        /// DIUDEFlashRegion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        DIUDEFlashRegion get_Region(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Property-style counterpart of GetSection at DispId 69, returning a DIUDEMemtoolSection
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        DIUDEMemtoolSection get_Section(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// SelectedOnly is an int flag marked optional; a C# caller that omits it passes
        /// default(int), which is 0. The same-named members on DIUDEFlashRange and DIUDEFlashSector
        /// make the argument required.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveSections(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int SelectedOnly);
        
        /// <summary>
        /// Whole-chip erase, with no arguments and no result value. As with every member here
        /// without PreserveSig, a failing HRESULT from the server reaches the caller as a
        /// COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EraseChip();
        
        /// <summary>
        /// Erases one sector chosen by Index, the same kind of index that GetSector takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EraseSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Takes no arguments, so the sectors affected are decided entirely by state held in the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EraseSelectedSectors();
        
        /// <summary>
        /// Region-level counterpart of EraseSector, taking a region index such as GetRegion
        /// accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EraseRegion(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Like EraseSelectedSectors, but at region level, with no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EraseSelectedRegions();
        
        /// <summary>
        /// No arguments and no return value; what is written comes from the sections already held
        /// by the server, and errors surface only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProgramSections();
        
        /// <summary>
        /// LogFile is marshalled as a BSTR. The int result is the server's [out, retval], so the
        /// caller must read its meaning from the value, not from a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VerifySections(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LogFile);
        
        /// <summary>
        /// OnTarget is a required int flag and StartVal an optional int; when StartVal is omitted
        /// from C#, 0 is passed, so a caller must pass an explicit seed whenever the server needs
        /// one other than 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CalcSectionsCheckSum(
                    [System.Runtime.InteropServices.InAttribute()] int OnTarget, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int StartVal);
        
        /// <summary>
        /// Same StartVal rule as CalcSectionsCheckSum, with no OnTarget flag; the checksum comes
        /// back as a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CalcCheckSum(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int StartVal);
        
        /// <summary>
        /// Reads without arguments; results stay in the server and are reached through the section
        /// objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadSections();
        
        /// <summary>
        /// Chip-wide read with no arguments or result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadChip();
        
        /// <summary>
        /// Reads the single sector at Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Acts on server-held state, like the other Selected operations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadSelectedSectors();
        
        /// <summary>
        /// Returns an int rather than a bool; per-sector outcomes can also be read from
        /// DIUDEFlashSector.EmptyTestResult.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EmptyTestChip();
        
        /// <summary>
        /// Empty test for one sector by Index, returning an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EmptyTestSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Runs the empty test with no arguments and returns a single int for the whole call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EmptyTestSelectedSectors();
        
        /// <summary>
        /// Chip-wide protection with no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProtectChip();
        
        /// <summary>
        /// Protects the sector at Index; DIUDEFlashSector.IsSectorProtected reports a sector's
        /// state as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProtectSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// No arguments, like the other Selected operations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProtectSelectedSectors();
        
        /// <summary>
        /// Both Global and Sectors are required ints and travel by value with no marshalling
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InstallProtection(
                    [System.Runtime.InteropServices.InAttribute()] int Global, 
                    [System.Runtime.InteropServices.InAttribute()] int Sectors);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveProtection();
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DisableProtection();
        
        /// <summary>
        /// Reports with an int, not a bool, so the caller tests the value against zero itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsOperationRunning();
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CancelOperation();
        
        /// <summary>
        /// ParentHWND is passed as a 32-bit int and is optional; omitting it from C# passes 0.
        /// ShowSetup and ShowSWProt return an int, while ShowState and ShowInfo return nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ShowSetup(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
        
        /// <summary>
        /// Same optional ParentHWND rule as ShowSetup, with no result value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowState(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
        
        /// <summary>
        /// Same optional ParentHWND rule, with no result value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowInfo(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
        
        /// <summary>
        /// Same optional ParentHWND rule, returning an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ShowSWProt(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int ParentHWND);
        
        /// <summary>
        /// Parameters are keyed by a BSTR name and read back as a VARIANT; SetConfigParam writes
        /// the same kind of name-keyed value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetConfigParam(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// newVal is boxed into a VARIANT, so the managed type passed decides the variant type the
        /// server receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConfigParam(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// Method-style counterpart of get_InternalValue: same BSTR name and VARIANT result, but
        /// DispId 66 instead of 4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetInternalValue(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Method-style twin of get_Sector, at DispId 67.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEFlashSector GetSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Method-style twin of get_Region, at DispId 68.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEFlashRegion GetRegion(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Method-style twin of get_Section, at DispId 69.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEMemtoolSection GetSection(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Password is passed as a 32-bit int, not as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExecXC800Prot(
                    [System.Runtime.InteropServices.InAttribute()] int Password);
        
        /// <summary>
        /// Takes no arguments and returns nothing; its only contract with the server is DispId 99
        /// and its vtable position as the last member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Test();
    }
    
    /// <summary>
    /// DIUDEFlashRange Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9905FB42-A98B-11D3-9E0F-00105AAF26D3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface DIUDEFlashRange {
        
        /// <summary>
        /// Read-only: only a getter is declared, so no setter is exposed to managed callers. The
        /// DispId on the property and on its accessor must stay equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Size {
            // The accessor repeats the property's DispId, so late-bound and early-bound paths
            // resolve to the same server member.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// One range carries two start addresses, this one and ProgTimeStartAddr, both as 32-bit
        /// ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int RunTimeStartAddr {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read separately from RunTimeStartAddr; both share this range's Size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ProgTimeStartAddr {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Bound for the Section indexer and GetSection on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int NumOfSections {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IndexerNameAttribute names the indexer Section in metadata, so COM and other languages
        /// see a Section property while C# callers write range[i]; the method-style alternative is
        /// GetSection at DispId 7.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Section")]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        DIUDEMemtoolSection this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            // Getter of the indexer; the returned interface pointer is wrapped in a runtime
            // callable wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Unlike the DIUDEFlashMod version, SelectedOnly is required here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveSections(
                    [System.Runtime.InteropServices.InAttribute()] int SelectedOnly);
        
        /// <summary>
        /// Method-style twin of the Section indexer, with the same Index and return type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEMemtoolSection GetSection(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// DIUDEFlashRegion Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("59837320-E38D-11D3-9E74-00105AAF26D3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface DIUDEFlashRegion {
        
        /// <summary>
        /// Bound for the Sector indexer and GetSector on this region.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int NumOfSectors {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Exposed in metadata under the name Sector; C# callers use region[i].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Sector")]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        DIUDEFlashSector this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            // Returns a DIUDEFlashSector, the same interface type that DIUDEFlashMod.GetSector
            // hands out.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Method-style twin of the Sector indexer at DispId 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEFlashSector GetSector(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// DIUDEFlashSector Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9905FB40-A98B-11D3-9E0F-00105AAF26D3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface DIUDEFlashSector {
        
        /// <summary>
        /// Bound for the Range indexer and GetRange on this sector.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int NumOfRanges {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Exposed in metadata under the name Range; each element is a DIUDEFlashRange with its own
        /// Size and start addresses.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Range")]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        DIUDEFlashRange this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            // Returns the range as an interface pointer.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Indexed Size getter whose Index is optional, so C# sees a method; omitting Index passes
        /// 0. GetSize at DispId 16 is the method-style twin.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_Size(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Same optional Index pattern as get_Size, mirrored by GetRunTimeStartAddr at DispId 17.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_RunTimeStartAddr(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Same optional Index pattern, mirrored by GetProgTimeStartAddr at DispId 18.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_ProgTimeStartAddr(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Returns an int, not a bool; the caller interprets the value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int IsSectorProtected();
        
        /// <summary>
        /// Bound for get_Section and GetSection on this sector.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int NumOfSections {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Property-style section getter; GetSection at DispId 19 is its method form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        DIUDEMemtoolSection get_Section(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// SelectedOnly is required on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveSections(
                    [System.Runtime.InteropServices.InAttribute()] int SelectedOnly);
        
        /// <summary>
        /// Selection and Enabled are the only properties in this document with setters, so they are
        /// the only per-sector state a managed caller can write directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int Selection {
            // Getter shares DispId 10 with the setter, as IDispatch property get and put pairs
            // require.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter, the property put half of DispId 10.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Writable int flag, like Selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        int Enabled {
            // Getter half of DispId 11.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter half of DispId 11.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only int holding this sector's outcome of an empty test run through DIUDEFlashMod.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int EmptyTestResult {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only int; no setter is declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int HwProtection {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only int; DIUDEFlashMod.DisableProtection is the flash module's operation on
        /// protection as a whole.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        int ProtectionDisabled {
            // Accessor DispId matches the property's.
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Method-style twin of the Range indexer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEFlashRange GetRange(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Method form of get_Size, with the same optional Index that passes 0 when omitted from
        /// C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSize(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Method form of get_RunTimeStartAddr, with the same optional Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetRunTimeStartAddr(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Method form of get_ProgTimeStartAddr, with the same optional Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetProgTimeStartAddr(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()] int Index);
        
        /// <summary>
        /// Method form of get_Section at DispId 19.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DIUDEMemtoolSection GetSection(
                    [System.Runtime.InteropServices.InAttribute()] int Index);
    }
}
