/*
 * Command-button interface joined with the command-control, command, screen-tip and control
 * members; new creates a CommandButtonClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F519230D-8EF9-4637-AE0C-78743604694C"), CoClass(typeof(CommandButtonClass)), ComImport]
    public interface CommandButton : ICommandButton, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
