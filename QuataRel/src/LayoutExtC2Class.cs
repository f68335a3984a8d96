namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass of the LayoutExtC2 interface, whose Guid differs from its own.
    /// </summary>
    [Guid("D8250239-EED9-4F0C-A166-D38BBA46A4B6"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class LayoutExtC2Class : LayoutExtC2, IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual IEnumerator GetEnumerator();
    }
}
