/*
 * Extends Pane with IPane2; new PaneTwips() creates a PaneTwipsClass with the same Guid.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("59CCDA50-2163-4533-9099-F349CE88FCC0"), CoClass(typeof(PaneTwipsClass))]
    public interface PaneTwips : Pane, IPane2, IPanel
    {
    }
}
