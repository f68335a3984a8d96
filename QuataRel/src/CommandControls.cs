/*
 * Collection interface over ICommandControls; IEnumerable enables foreach, and new creates a
 * CommandControlsClass.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CommandControlsClass)), Guid("D3F13F65-F1CD-4142-9FB7-2221DAD1F07A")]
    public interface CommandControls : ICommandControls, IEnumerable
    {
    }
}
