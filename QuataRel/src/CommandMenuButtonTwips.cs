/*
 * Interface over ICommandMenuButtonTwips; new builds a CommandMenuButtonTwipsClass, named by its
 * CoClass attribute.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0330DA6C-0912-42F1-AEB5-A3B70ABAF2E2"), CoClass(typeof(CommandMenuButtonTwipsClass))]
    public interface CommandMenuButtonTwips : ICommandMenuButtonTwips
    {
    }
}
