/*
 * Names the dock sites with Default at 0 and Left to Floating at 1 to 5. These are not
 * interchangeable with DockWindowPositionConstants: casting DockSiteLeft (1) to that enum gives
 * Top (1).
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("252144CA-88E9-4073-86EB-EFD62E2AF6D6")]
    public enum DockWindowDockSiteConstants {
        
        dsxpDockWindowDockSiteDefault = 0,
        
        dsxpDockWindowDockSiteLeft = 1,
        
        dsxpDockWindowDockSiteTop = 2,
        
        dsxpDockWindowDockSiteRight = 3,
        
        dsxpDockWindowDockSiteBottom = 4,
        
        dsxpDockWindowDockSiteFloating = 5,
    }
}
