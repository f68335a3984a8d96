/*
 * Codes from -1 to 12; each name from 1 up lists one to three of Caption, Value and Text in a set
 * order, 0 names none and -1 stands apart.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("B10FD12F-65C1-4055-90C9-3E7CE5B45F75")]
    public enum CommandControlDescriptionTextConstants
    {
        dsxpCommandControlDescriptionTextInherit = -1,
        dsxpCommandControlDescriptionTextNone = 0,
        dsxpCommandControlDescriptionTextCaption = 1,
        /// <summary>
        /// CaptionText (2) and TextCaption (10) hold the same words in reverse order, so the order
        /// in a name is part of its value.
        /// </summary>
        dsxpCommandControlDescriptionTextCaptionText = 2,
        dsxpCommandControlDescriptionTextCaptionValue = 3,
        dsxpCommandControlDescriptionTextCaptionValueText = 4,
        dsxpCommandControlDescriptionTextValue = 5,
        dsxpCommandControlDescriptionTextValueCaption = 6,
        dsxpCommandControlDescriptionTextValueText = 7,
        dsxpCommandControlDescriptionTextValueCaptionText = 8,
        dsxpCommandControlDescriptionTextText = 9,
        dsxpCommandControlDescriptionTextTextCaption = 10,
        dsxpCommandControlDescriptionTextTextValue = 11,
        dsxpCommandControlDescriptionTextTextCaptionValue = 12
    }
}
