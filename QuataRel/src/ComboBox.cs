/*
 * Combines the combo-box, command-control, command, screen-tip and control interfaces; new
 * ComboBox() creates a ComboBoxClass.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(ComboBoxClass)), Guid("A29F354D-6CF1-48A5-ACD4-5BCE484659D3"), ComImport]
    public interface ComboBox : IComboBox, ICommandControl, ICommand, IScreenTip, IControl
    {
    }
}
