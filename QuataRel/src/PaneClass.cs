/*
 * COM class sharing Pane's Guid; it adds Delete at DispId -801 to the interfaces it lists.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D45268D9-4147-4A4E-AAE0-000097C528D9")]
    public class PaneClass : Pane, IPane, IPanel, IScreenTip, IControl
    {
        [DispId(-801)]
        public virtual extern void Delete();
    }
}
