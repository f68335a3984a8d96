/*
 * COM class for PaneTwips with the same Guid; it lists both IPane2 and IPane and declares Delete
 * at DispId -801.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("59CCDA50-2163-4533-9099-F349CE88FCC0"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PaneTwipsClass : PaneTwips, Pane, IPane2, IPane, IPanel
    {
        [DispId(-801)]
        public virtual extern void Delete();
    }
}
