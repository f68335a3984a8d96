/*
 * Gives .NET code typed, early-bound access to four COM classes of command-bar controls (a popup,
 * a popup menu, a progress control and a split custom popup) and two enums for the progress
 * control. Each class is an import shell: no method has a managed body, and the runtime forwards
 * every call to the underlying COM object. The interop attributes fix the argument and result
 * marshalling and the dispatch id a late-bound caller uses. The four classes share the same
 * dispatch ids for the members they have in common. Across the three image-bearing classes, one
 * dispatch id is shared by each get_/set_ pair, which makes each pair a single indexed COM
 * property.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport, the Guid is the class id, and creating an instance with new asks COM
    /// to activate the class registered under it. ClassInterface None means no class interface is
    /// generated, so callers reach the members through the interfaces listed after the colon.
    /// ComSourceInterfaces names the outgoing interface whose events this object raises.
    /// </summary>
    [ComImport, Guid("E85036E9-B38F-4915-B5B9-9627D354CC38"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandPopupEvents))]
    public class CommandPopupClass : ICommandPopup, CommandPopup, _ICommandPopupEvents_Event
    {
        /// <summary>
        /// InternalCall with extern means the runtime, not managed code, supplies the body and
        /// routes the call to the COM object. Any COM failure surfaces as a .NET exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-801)]
        public virtual extern void Delete();
        /// <summary>
        /// Both coordinates cross to COM as 4-byte floating-point values, unlike ShowPopup, which
        /// takes VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        /// <summary>
        /// TypeLibFunc 0x40 is the FHidden flag, so object browsers hide this member. Flags is
        /// passed through as a plain 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(99), TypeLibFunc((short) 0x40)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper typed as
        /// CommandBarControl. When BeforeIndex is omitted, the value passed is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [In, Optional, DefaultParameterValue(-1)] int BeforeIndex);
        /// <summary>
        /// MarshalAs Struct sends each object as a VARIANT, so X and Y can carry any
        /// variant-compatible value, and both are marked optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
        public virtual extern void ShowPopup([Optional, MarshalAs(UnmanagedType.Struct), In] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// get_Image and set_Image share dispatch id 13, which makes them the get and put halves of
        /// one indexed property. Index defaults to dsxpCommandImageIndexNormal when a caller leaves
        /// it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// 0x10 is 16. TypeLibFunc 0x400 is FNonBrowsable. The BSTR returned by COM is converted
        /// into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x10), TypeLibFunc((short) 0x400)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        /// <summary>
        /// The setter uses the same id, 16, as get_MediumImageID, and the string is marshalled to
        /// COM as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x10)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Dispatch id 15 is shared with set_MediumImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// 0x12 is 18. The image members and their id strings alternate ids: Image 13, MediumImage
        /// 15, MediumImageID 16, LargeImage 17, LargeImageID 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x12), TypeLibFunc((short) 0x400)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// 0x11 is 17, shared with set_LargeImage below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// The image travels as an interface pointer, and Index picks which image slot is replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }

    /// <summary>
    /// Has the same members, with the same dispatch ids, as CommandPopupClass. It differs only in
    /// its class id and its event source interface, so code written against one can be adapted to
    /// the other by swapping the type.
    /// </summary>
    [ComImport, Guid("D960C9C3-E610-490F-B209-60DCDD8B58EA"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandPopupMenuEvents))]
    public class CommandPopupMenuClass : ICommandPopupMenu, CommandPopupMenu, _ICommandPopupMenuEvents_Event
    {
        /// <summary>
        /// Every class in this namespace uses dispatch id -801 for Delete, so late-bound callers
        /// reach it the same way on each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-801)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(99), TypeLibFunc((short) 0x40)]
        public virtual extern void _Reserved01([In] int Flags);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [Optional, DefaultParameterValue(-1), In] int BeforeIndex);
        /// <summary>
        /// Dispatch id 103, as on CommandPopupClass. X and Y are passed as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(103)]
        public virtual extern void ShowPopup([Optional, In, MarshalAs(UnmanagedType.Struct)] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// As in CommandPopupClass, ids 13, 15, 16, 17 and 18 pair getters with setters for the
        /// image members below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [MarshalAs(UnmanagedType.Interface), In] Image ppVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x10), TypeLibFunc((short) 0x400)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [MarshalAs(UnmanagedType.Interface), In] Image ppVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x12), TypeLibFunc((short) 0x400)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [MarshalAs(UnmanagedType.Interface), In] Image ppVal);
    }

    /// <summary>
    /// Carries only four members, with no image members and no ShowPopup. DefaultMember names
    /// _Default as the member late-bound callers use when the object itself is invoked.
    /// </summary>
    [ComImport, DefaultMember("_Default"), Guid("CB06C5E7-8B09-40C6-A2A0-4F7FDFB3711F"), ComSourceInterfaces(typeof(_ICommandProgressEvents)), ClassInterface(ClassInterfaceType.None)]
    public class CommandProgressClass : ICommandProgress, CommandProgress, _ICommandProgressEvents_Event
    {
        /// <summary>
        /// Same dispatch id, -801, as Delete on the other three classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-801)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(99)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// 0x62 is 98, the same id the popup classes write in decimal. FHidden (0x40) keeps the
        /// member out of browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x62), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([MarshalAs(UnmanagedType.Interface), In] CommandBar CommandBar, [Optional, DefaultParameterValue(-1), In] int BeforeIndex);
    }

    /// <summary>
    /// The Guid identifies this enum in the type library. The values cross to COM as plain
    /// integers, so their numbers must stay as written.
    /// </summary>
    [Guid("C643F69F-D43E-4DD9-B0EF-AB9F89EA0B6C")]
    public enum CommandProgressScrollStyleConstants
    {
        /// <summary>
        /// The only negative value. It is kept apart from the two concrete styles, 0 and 1.
        /// </summary>
        dsxpCommandProgressScrollStyleInherit = -1,
        dsxpCommandProgressScrollStyleSegmented = 1,
        /// <summary>
        /// Smooth is 0, so a zero-initialized field of this enum type reads as Smooth, not Inherit.
        /// </summary>
        dsxpCommandProgressScrollStyleSmooth = 0
    }

    /// <summary>
    /// Numbered 0 to 2 with no gaps. The Guid ties the enum to its type library entry.
    /// </summary>
    [Guid("27C5B993-FDC4-47D0-B2E0-E1038FDAD752")]
    public enum CommandProgressTextTypeConstants
    {
        /// <summary>
        /// 0 is the default of a zero-initialized field of this type.
        /// </summary>
        dsxpCommandProgressTextTypeText = 0,
        dsxpCommandProgressTextTypeValue = 1,
        dsxpCommandProgressTextTypeValuePercent = 2
    }

    /// <summary>
    /// Same member set as the two popup classes, with its own class id and event source interface.
    /// </summary>
    [ComImport, Guid("1FA398C6-F8AD-4381-9FDA-ED050FA57C04"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ICommandSplitCustomPopupEvents))]
    public class CommandSplitCustomPopupClass : ICommandSplitCustomPopup, CommandSplitCustomPopup, _ICommandSplitCustomPopupEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-801)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ShowDescriptionPopup([In] float X, [In] float Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(99), TypeLibFunc((short) 0x40)]
        public virtual extern void _Reserved01([In] int Flags);
        /// <summary>
        /// 0x62 is 98, matching _CopyTo on the other classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x62), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl _CopyTo([In, MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar, [Optional, DefaultParameterValue(-1), In] int BeforeIndex);
        /// <summary>
        /// 0x67 is 103, the same id ShowPopup carries on the two popup classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        public virtual extern void ShowPopup([Optional, MarshalAs(UnmanagedType.Struct), In] object X, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Y);
        /// <summary>
        /// Index defaults to dsxpCommandImageIndexNormal, the same default used by every image
        /// accessor in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(13)]
        public virtual extern void set_Image([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
        /// <summary>
        /// Hex 0x10 is 16, the same id the getter and setter share.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x10)]
        public virtual extern void set_MediumImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(15)]
        public virtual extern void set_MediumImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [MarshalAs(UnmanagedType.Interface), In] Image ppVal);
        /// <summary>
        /// 0x12 is 18, which pairs with set_LargeImageID below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x400), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x12), TypeLibFunc((short) 0x400)]
        public virtual extern void set_LargeImageID([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image get_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index);
        /// <summary>
        /// Shares dispatch id 17 with get_LargeImage. The image is passed to COM as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x11)]
        public virtual extern void set_LargeImage([In, Optional, DefaultParameterValue(CommandImageIndexConstants.dsxpCommandImageIndexNormal)] CommandImageIndexConstants Index, [In, MarshalAs(UnmanagedType.Interface)] Image ppVal);
    }
}
