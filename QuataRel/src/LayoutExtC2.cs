namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass is LayoutClass, the same coclass as Layout.
    /// </summary>
    [ComImport, Guid("070C18EE-90B7-4C49-88D4-57372C1BA2DF"), CoClass(typeof(LayoutClass))]
    public interface LayoutExtC2 : ILayoutExtC2
    {
    }
}
