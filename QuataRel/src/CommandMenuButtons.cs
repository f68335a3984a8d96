/*
 * Collection interface over ICommandMenuButtons that foreach can walk through IEnumerable; new
 * creates a CommandMenuButtonsClass.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(CommandMenuButtonsClass)), ComImport, Guid("87795B32-D6ED-4BFD-A723-553483365F8F")]
    public interface CommandMenuButtons : ICommandMenuButtons, IEnumerable
    {
    }
}
