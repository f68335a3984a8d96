/*
 * Values for ICommandBarsOptions2000.ToolbarView: -1 sits apart, then 0, 1 and 2 name text, image
 * and both.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("FA41B298-9E33-4BF7-8B68-EAB27478A219")]
    public enum CommandBarViewConstants
    {
        dsxpCommandBarViewDefault = -1,
        dsxpCommandBarViewText = 0,
        dsxpCommandBarViewImage = 1,
        dsxpCommandBarViewBoth = 2
    }
}
