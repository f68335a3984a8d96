namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Names CommandBarTwips2000Class as its coclass, and its Guid matches CommandBarTwips2000Class.
    /// </summary>
    [ComImport, CoClass(typeof(CommandBarTwips2000Class)), Guid("AE8730B9-B770-4345-B579-BBCD08F9D9DD")]
    public interface CommandBarTwips2000 : CommandBarTwips, ICommandBarTwips2000
    {
    }
}
