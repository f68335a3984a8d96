/*
 * Names hit-test results as ints: None, Client, Border and Splitter take 0 to 3, and the four
 * dock-site values take 4 to 7 in the order left, top, right, bottom.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("EDE1DBE7-B02C-44F0-845F-69CCE0495055")]
    public enum DockStudioHitTestConstants {
        
        dsxpDockStudioHitTestNone = 0,
        
        dsxpDockStudioHitTestClient = 1,
        
        dsxpDockStudioHitTestBorder = 2,
        
        dsxpDockStudioHitTestSplitter = 3,
        
        dsxpDockStudioHitTestDockSiteLeft = 4,
        
        dsxpDockStudioHitTestDockSiteTop = 5,
        
        dsxpDockStudioHitTestDockSiteRight = 6,
        
        dsxpDockStudioHitTestDockSiteBottom = 7,
    }
}
