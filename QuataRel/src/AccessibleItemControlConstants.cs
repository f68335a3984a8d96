/*
 * Integer codes read and written through IAccessibleItem.Control; -1 sits apart below the named
 * choices, which run from 0 to 3.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4EC205F3-8FE9-4F39-AFED-B871DCCE5779")]
    public enum AccessibleItemControlConstants
    {
        dsxpAccessibleItemControlInherit = -1,
        dsxpAccessibleItemControlNone = 0,
        dsxpAccessibleItemControlRadioButton = 1,
        dsxpAccessibleItemControlToggleButton = 2,
        dsxpAccessibleItemControlCheckBox = 3
    }
}
