/*
 * Interface over IComboBoxTool whose new expression builds a ComboBoxToolClass through the CoClass
 * attribute.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(ComboBoxToolClass)), Guid("2D6BAF77-C8C9-47EE-8EA0-DED07527E957")]
    public interface ComboBoxTool : IComboBoxTool
    {
    }
}
