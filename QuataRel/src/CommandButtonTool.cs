/*
 * Interface over ICommandButtonTool; writing new CommandButtonTool() creates a
 * CommandButtonToolClass through CoClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("43C956C3-9B4A-4730-BE9A-9861494CDA12"), CoClass(typeof(CommandButtonToolClass)), ComImport]
    public interface CommandButtonTool : ICommandButtonTool
    {
    }
}
