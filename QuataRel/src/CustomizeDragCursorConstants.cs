/*
 * Lists the drag-cursor choices as ints; the values run 0, 1, 2 and then jump to 99 for Custom, so
 * don't treat them as a dense range or an array index.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("31829D7C-257D-4106-9305-A57CB09698AA")]
    public enum CustomizeDragCursorConstants {
        
        dsxpCustomizeDragCursorNone = 0,
        
        dsxpCustomizeDragCursorMove = 1,
        
        dsxpCustomizeDragCursorCopy = 2,
        
        dsxpCustomizeDragCursorCustom = 99,
    }
}
