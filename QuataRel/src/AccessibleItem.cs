/*
 * COM interface over IAccessibleItem; new AccessibleItem() creates an AccessibleItemClass through
 * its CoClass attribute.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("243D061E-7779-411C-8E61-79D2B0F6B19D"), CoClass(typeof(AccessibleItemClass)), ComImport]
    public interface AccessibleItem : IAccessibleItem
    {
    }
}
