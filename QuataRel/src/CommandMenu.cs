/*
 * Menu interface combined with the command-control, command, screen-tip and control members; new
 * builds a CommandMenuClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5D6FAAE3-5599-46DD-ADE4-7E9364FD610F"), CoClass(typeof(CommandMenuClass))]
    public interface CommandMenu : ICommandMenu, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
