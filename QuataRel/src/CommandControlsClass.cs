/*
 * Declares a COM-imported collection class for command controls with no managed method bodies; the
 * runtime forwards each call to the COM object, so foreach works through GetEnumerator.
 */
namespace QuataRel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass for the enumerable collection of command controls.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D3F13F65-F1CD-4142-9FB7-2221DAD1F07A")]
    public class CommandControlsClass : CommandControls, ICommandControls, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id, which maps this call onto the object's
        /// _NewEnum member.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual IEnumerator GetEnumerator();
    }
}
