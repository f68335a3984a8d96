/*
 * Applies a standard style preset to command bars or dock windows, with optional exclusions; each
 * exclusion defaults to its None member.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)), Guid("A2A11EBB-9F18-49CA-BA68-EF596151520B")]
    public interface IStyleManager
    {
        /// <summary>
        /// Arguments go in the order StandardStyle, then the three exclusions, so skipping an
        /// earlier exclusion needs a named argument, e.g. ExcludeCommandStyles:
        /// CommandStyleConstants.dsxpCommandStyleComboBox.
        /// </summary>
        [DispId(1)]
        void ApplyStandardCommandBarStyle([In] StandardCommandBarStyleConstants StandardStyle, [In] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In] CommandBarStyleConstants ExcludeCommandBarStyles = CommandBarStyleConstants.dsxpCommandBarStyleNone, [In] CommandStyleConstants ExcludeCommandStyles = CommandStyleConstants.dsxpCommandStyleNone);
        [DispId(2)]
        void ApplyStandardDockWindowStyle([In] StandardDockWindowStyleConstants StandardStyle, [In] DockStudioStyleConstants ExcludeDockStudioStyle = DockStudioStyleConstants.dsxpDockStudioStyleNone, [In] DockWindowStyleConstants ExcludeDockWindowStyles = DockWindowStyleConstants.dsxpDockWindowStyleNone);
    }
}
