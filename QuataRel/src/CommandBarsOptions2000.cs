/*
 * Adds the ICommandBarsOptions2000 members to CommandBarsOptions; its CoClass is the same
 * CommandBarsOptionsClass as the base interface.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C817CE81-5885-4EF6-B075-27BC0B96AD15"), CoClass(typeof(CommandBarsOptionsClass)), ComImport]
    public interface CommandBarsOptions2000 : CommandBarsOptions, ICommandBarsOptions2000
    {
    }
}
