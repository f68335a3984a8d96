/*
 * Mirrors CommandButton with ICommandButtonTwips first; CommandButtonTwipsClass carries the same
 * Guid and implements every listed interface.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B20D480-35DE-43A4-B666-1FE2D5DAAE1F"), CoClass(typeof(CommandButtonTwipsClass))]
    public interface CommandButtonTwips : ICommandButtonTwips, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
