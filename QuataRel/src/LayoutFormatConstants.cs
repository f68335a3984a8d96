/*
 * Format codes for ILayout saves and loads; Binary (0) is the default of each format parameter.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("23B7CA21-65A6-4214-9B6E-6A6C17B9C091")]
    public enum LayoutFormatConstants
    {
        dsxpLayoutFormatBinary = 0,
        dsxpLayoutFormatXML = 1,
        dsxpLayoutFormatString = 2
    }
}
