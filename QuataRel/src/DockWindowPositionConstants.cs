/*
 * Names dock positions. Left, Top, Right and Bottom take 0 to 3, Tabbed takes 4, and the inner
 * positions repeat the same order at 5 to 8, so InnerLeft (5) is Left (0) plus 5.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("9F59C572-89EF-42D7-B37A-EEC652D6B7C0")]
    public enum DockWindowPositionConstants {
        
        dsxpDockWindowPositionLeft = 0,
        
        dsxpDockWindowPositionTop = 1,
        
        dsxpDockWindowPositionRight = 2,
        
        dsxpDockWindowPositionBottom = 3,
        
        dsxpDockWindowPositionTabbed = 4,
        
        dsxpDockWindowPositionInnerLeft = 5,
        
        dsxpDockWindowPositionInnerTop = 6,
        
        dsxpDockWindowPositionInnerRight = 7,
        
        dsxpDockWindowPositionInnerBottom = 8,
    }
}
