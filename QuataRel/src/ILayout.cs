/*
 * Saves and restores a layout to and from files, strings, byte arrays or a module resource. Each
 * call pairs a format with three selectors taken from LayoutElementConstants,
 * LayoutElementStyleConstants and LayoutElementBehaviourConstants. All selectors default to 0,
 * their Default members, and every format parameter defaults to binary.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("93E28F5F-5EC6-4A3D-9F92-BE491938D36A"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface ILayout
    {
        /// <summary>
        /// The style selector takes OR-ed bits: CommandBarStyle (1) | CommandStyle (4) passes 5,
        /// and ElementStyleOnly passes 0x3ff.
        /// </summary>
        [DispId(2)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        [DispId(3)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        /// <summary>
        /// This method has no format parameter. The result comes back as a VARIANT boxed in object,
        /// which is the same type as LoadFromByteArray's ByteArray parameter, so one call's result
        /// can be passed straight to the other.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveToByteArray([In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        [DispId(6)]
        void LoadFromByteArray([In, MarshalAs(UnmanagedType.Struct)] object ByteArray, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        /// <summary>
        /// Reads from a module resource named by a handle and two BSTR strings, with the same
        /// format and selector defaults as LoadFromFile.
        /// </summary>
        [DispId(7)]
        void LoadFromResource([In] int hInstance, [In, MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.BStr)] string ID, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        /// <summary>
        /// Returns the layout as a BSTR; the format defaults to binary, as in SaveToFile.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveToString([In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToSave = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToSave = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToSave = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
        /// <summary>
        /// Counterpart of SaveToString, taking the format and the three selectors in the same
        /// order.
        /// </summary>
        [DispId(9)]
        void LoadFromString([In, MarshalAs(UnmanagedType.BStr)] string String, [In] LayoutFormatConstants Format = LayoutFormatConstants.dsxpLayoutFormatBinary, [In] LayoutElementConstants ElementsToLoad = LayoutElementConstants.dsxpLayoutElementDefault, [In] LayoutElementStyleConstants StylesToLoad = LayoutElementStyleConstants.dsxpLayoutElementStyleDefault, [In] LayoutElementBehaviourConstants BehavioursToLoad = LayoutElementBehaviourConstants.dsxpLayoutElementBehaviourDefault);
    }
}
