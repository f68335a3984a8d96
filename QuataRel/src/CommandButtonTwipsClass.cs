/*
 * COM class for CommandButtonTwips with the same Guid; it declares no members of its own, so all
 * calls go through its interfaces.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("7B20D480-35DE-43A4-B666-1FE2D5DAAE1F")]
    public class CommandButtonTwipsClass : CommandButtonTwips, ICommandButtonTwips, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
