/*
 * Extends PopupWindow with Delete at DispId -801, the same id the image and pane classes use for
 * Delete; DefaultMember names Form.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Form"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("81153EAD-023F-48F6-8A8B-3AAD130D216B")]
    public interface IPopupWindowForm : PopupWindow
    {
        [DispId(-801)]
        void Delete();
    }
}
