namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass is LayoutClass.
    /// </summary>
    [Guid("93E28F5F-5EC6-4A3D-9F92-BE491938D36A"), CoClass(typeof(LayoutClass)), ComImport]
    public interface Layout : ILayout
    {
    }
}
