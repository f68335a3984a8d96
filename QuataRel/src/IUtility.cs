/*
 * Hidden dual helper for theme colours and for twip–pixel conversion, with a separate method for
 * each axis.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("81C52536-EAE2-4ADE-94CE-8CCD74945FA2")]
    public interface IUtility
    {
        /// <summary>
        /// An indexed property exposed as a method: the index picks a theme colour, and the result
        /// is an OLE_COLOR held in a uint.
        /// </summary>
        [DispId(2)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_ThemeColor([In] ThemeColorConstants Index);
        [DispId(3)]
        float TwipsToPixelsX([In] float Twips);
        [DispId(4)]
        float TwipsToPixelsY([In] float Twips);
        [DispId(5)]
        float PixelsToTwipsX([In] float Pixels);
        [DispId(6)]
        float PixelsToTwipsY([In] float Pixels);
    }
}
