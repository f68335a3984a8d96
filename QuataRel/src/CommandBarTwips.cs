/*
 * Extends CommandBar with ICommandBarTwips; CommandBarTwips2000 builds on it, and new creates a
 * CommandBarTwipsClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("51FC05E7-C99A-4163-A91E-3E51DABDFCA1"), ComImport, CoClass(typeof(CommandBarTwipsClass))]
    public interface CommandBarTwips : CommandBar, ICommandBarTwips
    {
    }
}
