/*
 * Values for ICommandBarsOptions2000.MenuImageStyle: -1 sits apart, None is 0 and Blended is 1.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("2833A086-6EAD-4D24-B4D2-7007D76E0F4C")]
    public enum ImageStyleConstants
    {
        dsxpImageStyleInherit = -1,
        dsxpImageStyleNone = 0,
        dsxpImageStyleBlended = 1
    }
}
