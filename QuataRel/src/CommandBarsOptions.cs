/*
 * Interface over ICommandBarsOptions; CommandBarsOptions2000 extends it, and new builds a
 * CommandBarsOptionsClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4EC260BA-44C3-4A73-B79B-60002E5CC66C"), ComImport, CoClass(typeof(CommandBarsOptionsClass))]
    public interface CommandBarsOptions : ICommandBarsOptions
    {
    }
}
