/*
 * Interface over ICommandMenuButton; new CommandMenuButton() creates a CommandMenuButtonClass
 * through its CoClass attribute.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CommandMenuButtonClass)), Guid("58E4A883-DC0E-49D7-BC1B-384124665F31")]
    public interface CommandMenuButton : ICommandMenuButton
    {
    }
}
