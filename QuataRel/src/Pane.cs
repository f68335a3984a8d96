/*
 * Pane interface joined with the panel, screen-tip and control members; new creates a PaneClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(PaneClass)), Guid("D45268D9-4147-4A4E-AAE0-000097C528D9")]
    public interface Pane : IPane, IPanel, IScreenTip, IControl
    {
    }
}
