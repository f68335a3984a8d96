/*
 * UserInterfaceOnly repeats UserInterface (1) and AllOptions repeats Image (0x15); 0x15 contains
 * every bit of 0x11.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("13FA542C-9BC1-4174-9B58-21E91B590ECE")]
    public enum LayoutElementConstants
    {
        dsxpLayoutElementDefault = 0,
        dsxpLayoutElementUserInterface = 1,
        dsxpLayoutElementImageUserInterfaceOnly = 0x11,
        dsxpLayoutElementImage = 0x15,
        dsxpLayoutElementUserInterfaceOnly = 1,
        dsxpLayoutElementAllOptions = 0x15
    }
}
