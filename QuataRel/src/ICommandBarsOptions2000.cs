/*
 * Extends ICommandBarsOptions with six properties at DispIds 3 to 8. They are typed by the view,
 * image-style, alignment and text-location enums, plus an RGBQuad mask colour and a bool for
 * delayed layout recalculation.
 */
namespace QuataRel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), Guid("C817CE81-5885-4EF6-B075-27BC0B96AD15")]
    public interface ICommandBarsOptions2000 : ICommandBarsOptions
    {
        [DispId(3)]
        CommandBarViewConstants ToolbarView { get; set; }
        [DispId(4)]
        ImageStyleConstants MenuImageStyle { get; set; }
        [DispId(5)]
        RGBQuad MenuImageMaskColor { get; set; }
        [DispId(6)]
        AlignmentConstants CommandControlTextAlignment { get; set; }
        [DispId(7)]
        CommandControlTextLocationConstants CommandControlTextLocationFlags { get; set; }
        [DispId(8)]
        bool DelayedRecalcLayout { get; set; }
    }
}
