/*
 * COM class for PopupPaneTwips with the same Guid, adding Delete at DispId -801 and
 * ShowPopupWindow at DispId 9.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F4F5D16C-4755-4D1D-81C6-89F178399BE3"), ClassInterface(ClassInterfaceType.None)]
    public class PopupPaneTwipsClass : PopupPaneTwips, PopupPane, IPane2, IPane, IPanel
    {
        [DispId(-801)]
        public virtual extern void Delete();
        [DispId(9)]
        public virtual extern void ShowPopupWindow();
    }
}
