/*
 * COM class behind CommandBarTwips2000, sharing its Guid; Reset, at DispId 8, is an InternalCall
 * that the runtime routes to the COM object.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("AE8730B9-B770-4345-B579-BBCD08F9D9DD")]
    public class CommandBarTwips2000Class : CommandBarTwips2000, CommandBarTwips, ICommandBarTwips2000, CommandBar, ICommandBarTwips, ICommandBar
    {
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Reset();
    }
}
