/*
 * Collection interface for command bars; its IEnumerable base lets foreach walk it, and new
 * creates a CommandBarsClass.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(CommandBarsClass)), ComImport, Guid("D49DBA5C-2254-4961-9B34-011A5E78FADC")]
    public interface CommandBars : ICommandBars, IEnumerable
    {
    }
}
