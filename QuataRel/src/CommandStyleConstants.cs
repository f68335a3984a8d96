/*
 * Consecutive codes from -1 to 3, passed as IStyleManager's ExcludeCommandStyles, where None (0)
 * is the default when the argument is omitted.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("2223BC85-EFBA-4FD8-8B58-1D151498399D")]
    public enum CommandStyleConstants
    {
        dsxpCommandStyleInherit = -1,
        dsxpCommandStyleNone = 0,
        dsxpCommandStyleCommandButton = 1,
        dsxpCommandStyleComboBox = 2,
        dsxpCommandStyleCommandMenu = 3
    }
}
