/*
 * Names the hit-test results for a dock window: None, Client, Border, Caption, CloseButton and
 * CollapseButton, from 0 to 5.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("4999C50D-6182-41E9-AF33-7599E2047128")]
    public enum DockWindowHitTestConstants {
        
        dsxpDockWindowHitTestNone = 0,
        
        dsxpDockWindowHitTestClient = 1,
        
        dsxpDockWindowHitTestBorder = 2,
        
        dsxpDockWindowHitTestCaption = 3,
        
        dsxpDockWindowHitTestCloseButton = 4,
        
        dsxpDockWindowHitTestCollapseButton = 5,
    }
}
