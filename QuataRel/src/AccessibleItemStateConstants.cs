/*
 * Integer codes for IAccessibleItem.State: -1 sits below the range, then 0, 1 and 2 name the
 * states.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("ACF019B4-963F-4B48-8A36-C17BC8FF23E4")]
    public enum AccessibleItemStateConstants
    {
        dsxpAccessibleItemStateInherit = -1,
        dsxpAccessibleItemStateClear = 0,
        dsxpAccessibleItemStateChecked = 1,
        dsxpAccessibleItemStateIndeterminate = 2
    }
}
