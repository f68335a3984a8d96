/*
 * Collection interface over ICommandButtons; its IEnumerable base allows foreach, and new creates
 * a CommandButtonsClass.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("8F808CAE-78D5-4F46-A0FD-FE153F441305"), CoClass(typeof(CommandButtonsClass)), ComImport]
    public interface CommandButtons : ICommandButtons, IEnumerable
    {
    }
}
