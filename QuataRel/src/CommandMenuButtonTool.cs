/*
 * Interface over ICommandMenuButtonTool whose new expression creates a CommandMenuButtonToolClass
 * through CoClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("AE686A19-EDE9-43DF-B31D-02C1A1E02B03"), CoClass(typeof(CommandMenuButtonToolClass)), ComImport]
    public interface CommandMenuButtonTool : ICommandMenuButtonTool
    {
    }
}
