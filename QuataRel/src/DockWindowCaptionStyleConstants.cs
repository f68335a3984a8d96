/*
 * Names the caption styles: Inherit at -1 is the only negative value, and Flat, Window,
 * WindowGradient, WindowBordered and None take 0 to 4.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("650A6240-311E-4269-9071-FC27C507A566")]
    public enum DockWindowCaptionStyleConstants {
        
        dsxpDockWindowCaptionStyleInherit = -1,
        
        dsxpDockWindowCaptionStyleFlat = 0,
        
        dsxpDockWindowCaptionStyleWindow = 1,
        
        dsxpDockWindowCaptionStyleWindowGradient = 2,
        
        dsxpDockWindowCaptionStyleWindowBordered = 3,
        
        dsxpDockWindowCaptionStyleNone = 4,
    }
}
