/*
 * Consecutive codes from -1 to 8, passed to IStyleManager as ExcludeCommandBarStyles; they are not
 * bits, so MenuBar (1) OR Toolbar (2) equals StatusBar (3).
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("D0103535-470C-4374-B535-5050FE1B10AE")]
    public enum CommandBarStyleConstants
    {
        dsxpCommandBarStyleInherit = -1,
        dsxpCommandBarStyleNone = 0,
        dsxpCommandBarStyleMenuBar = 1,
        dsxpCommandBarStyleToolbar = 2,
        dsxpCommandBarStyleStatusBar = 3,
        dsxpCommandBarStyleBottomDockBar = 4,
        dsxpCommandBarStyleLeftDockBar = 5,
        dsxpCommandBarStyleRightDockBar = 6,
        dsxpCommandBarStyleTopDockBar = 7,
        dsxpCommandBarStylePopup = 8
    }
}
