namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass is LayoutExtC2Class.
    /// </summary>
    [ComImport, Guid("070C18EE-90B7-4C49-88D4-57372C1BA2DF"), CoClass(typeof(LayoutExtC2Class))]
    public interface LayoutExtC2 : ILayoutExtC2
    {
    }
}
