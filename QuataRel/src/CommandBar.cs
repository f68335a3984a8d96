/*
 * Joins ICommandBar with the screen-tip and control interfaces; CommandBarTwips extends it, and
 * new builds a CommandBarClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CommandBarClass)), Guid("20AE9991-2480-4E7A-A665-D49CC1302D08")]
    public interface CommandBar : ICommandBar, IScreenTip, IControl
    {
    }
}
