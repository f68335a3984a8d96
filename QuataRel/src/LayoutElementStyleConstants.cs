/*
 * Bit flags for ILayout's style selectors: AccessibilityOnly (0x90) is AccessibleItemStyle (0x10)
 * | CommandControlGroupCode (0x80), and AllStyles (0x3ff) also sets 0x20 and 0x40, which have no
 * name.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("AEAC8872-1DB2-4BCE-99F2-61EE73581B6D")]
    public enum LayoutElementStyleConstants
    {
        dsxpLayoutElementStyleDefault = 0,
        dsxpLayoutElementCommandBarStyle = 1,
        dsxpLayoutElementDockWindowStyle = 2,
        dsxpLayoutElementCommandStyle = 4,
        dsxpLayoutElementImageStyle = 8,
        dsxpLayoutElementAccessibleItemStyle = 0x10,
        dsxpLayoutElementCommandControlGroupCode = 0x80,
        dsxpLayoutElementCommandMenuButtonStyle = 0x100,
        dsxpLayoutElementClientStyle = 0x200,
        dsxpLayoutElementStyleOnly = 0x3ff,
        dsxpLayoutElementAccessibilityOnly = 0x90,
        dsxpLayoutElementAllStyles = 0x3ff
    }
}
