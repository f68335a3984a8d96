/*
 * Declares five COM interfaces that let managed code call command objects of a native host through
 * runtime wrappers, each extending Command. Casting a COM object to one of them makes the runtime
 * query for the interface whose IID is its Guid. Each call then reaches the native object through
 * the vtable slot set by declaration order, or, when late bound, through its DispId. All five
 * declare Delete, ShowDescriptionPopup, _Reserved01 and _CopyTo. They differ in whether they add
 * ShowPopup and which indexed image properties they add as get_/set_ pairs keyed by
 * CommandImageIndexConstants.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuataRel
{
    /// <summary>
    /// The TypeLibType flags mark the interface dual, so its members are reachable through both a
    /// vtable and IDispatch, and also hidden and non-extensible. With no InterfaceType attribute
    /// the runtime treats it as dual and lays out the vtable in the order members are declared
    /// here. Reordering, inserting or removing a member shifts every later slot, so calls land on
    /// the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("EAE58863-98F6-4303-B7A8-697B0EF7DE2A")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandSplitCustomPopup : Command
    {
        /// <summary>
        /// Late-bound callers reach this method by DispId -801. The id must stay as declared, or
        /// dispatch calls resolve to a different member.
        /// </summary>
        [DispId(-801)]
        void Delete();

        /// <summary>
        /// Both coordinates are single-precision floats passed by value and are required, unlike
        /// the VARIANT coordinates of ShowPopup.
        /// </summary>
        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        /// <summary>
        /// FHidden only hides the member from type browsers. It still occupies a vtable slot, so it
        /// must stay in place even if managed code never calls it.
        /// </summary>
        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        /// <summary>
        /// When BeforeIndex is omitted, the C# compiler writes -1 into the caller's code. Callers
        /// compiled against this declaration keep passing -1 even if the default here is later
        /// changed.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        /// <summary>
        /// X and Y are marshalled as VARIANTs. When a caller omits one, C# passes Type.Missing,
        /// which interop sends as a missing-argument VARIANT rather than a number.
        /// </summary>
        [DispId(103)]
        void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);

        /// <summary>
        /// get_Image and set_Image form one indexed property under DispId 13, with SpecialName
        /// marking them as accessors. Because they are declared as methods, C# calls them as
        /// get_Image(index) and set_Image(index, value). Omitting Index reads the
        /// dsxpCommandImageIndexNormal entry.
        /// </summary>
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        /// <summary>
        /// The new value comes after the index, following the COM rule that a property-put takes
        /// its value as the last parameter. Index has the same default as the getter, and a C#
        /// caller can skip it only by naming the ppVal argument.
        /// </summary>
        [SpecialName]
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        /// <summary>
        /// The ID comes back as a BSTR converted to a managed string. FNonBrowsable keeps it out of
        /// property browsers but leaves it callable.
        /// </summary>
        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// DispIds 15/16 and 17/18 each pair an image with its string ID. A getter and setter must
        /// share exactly one id so that both resolve to the same dispatch property.
        /// </summary>
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        /// <summary>
        /// The large image ID accessors follow the medium ones. A null managed string passed to the
        /// setter is marshalled as a null BSTR.
        /// </summary>
        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(17)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    /// <summary>
    /// This interface matches ICommandSplitCustomPopup member for member and differs only in Guid.
    /// Casting a COM object therefore succeeds only for whichever of the two IIDs the object
    /// reports supporting.
    /// </summary>
    [ComImport]
    [Guid("9B883693-2FFF-438E-973E-F13147F6EC99")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandSplitPopupMenu : Command
    {
        [DispId(-801)]
        void Delete();

        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        [DispId(103)]
        void ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);

        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(17)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    /// <summary>
    /// This interface declares only the shared members plus the normal-size Image property, with no
    /// ShowPopup and no medium or large images. Its vtable is therefore shorter than the others.
    /// </summary>
    [ComImport]
    [Guid("50D28C48-5303-4E55-BE70-904CACC9E38E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandStatic : Command
    {
        [DispId(-801)]
        void Delete();

        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    /// <summary>
    /// This interface carries the same image properties as the split interfaces but has no
    /// ShowPopup. From get_Image on, its vtable slots sit one position earlier than theirs even
    /// though the DispIds match, so one interface's slot layout must not be assumed for another.
    /// </summary>
    [ComImport]
    [Guid("E88CEA0C-21DB-4FD0-836F-E0DDB6AFEB38")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICommandToolButton : Command
    {
        [DispId(-801)]
        void Delete();

        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);

        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_Image([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(13)]
        void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(16)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_MediumImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(15)]
        void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);

        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LargeImageID([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [SpecialName]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Image get_LargeImage([In] CommandImageIndexConstants Index = CommandImageIndexConstants.dsxpCommandImageIndexNormal);

        [SpecialName]
        [DispId(17)]
        void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    /// <summary>
    /// This interface declares only the shared members. DefaultMemberAttribute names _Default as
    /// the member used for default access by languages that honour that attribute.
    /// </summary>
    [ComImport]
    [Guid("400740AE-727D-4ACA-AAA2-66DCDD57C0EC")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("_Default")]
    public interface ICommandWindowList : Command
    {
        /// <summary>
        /// The shared members carry the same DispIds in all five interfaces. Late-bound code can
        /// therefore use one id per member whichever interface the object was obtained through.
        /// </summary>
        [DispId(-801)]
        void Delete();

        [DispId(10)]
        void ShowDescriptionPopup([In] float X, [In] float Y);

        [DispId(99)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void _Reserved01([In] int Flags);

        /// <summary>
        /// CommandBar is passed and the new control returned as interface pointers. PreserveSig is
        /// not set, so a failing HRESULT from the native call surfaces as an exception rather than
        /// a return value.
        /// </summary>
        [DispId(98)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [In] int BeforeIndex = -1);
    }
}
