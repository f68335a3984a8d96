/*
 * Same interface set as ComboBox but with IComboBoxTwips first; new ComboBoxTwips() yields a
 * ComboBoxTwipsClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(ComboBoxTwipsClass)), Guid("07E0D9AB-E10D-4B23-9BBA-E33FB140503E"), ComImport]
    public interface ComboBoxTwips : IComboBoxTwips, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
