/*
 * Names the image styles: Inherit at -1, then TextOnly, ImageOnly and ImageAndText at 0 to 2.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("A8C4FB4E-0799-4F53-B69D-8E822B2DA06B")]
    public enum DockWindowImageStyleConstants {
        
        dsxpDockWindowImageStyleInherit = -1,
        
        dsxpDockWindowImageStyleTextOnly = 0,
        
        dsxpDockWindowImageStyleImageOnly = 1,
        
        dsxpDockWindowImageStyleImageAndText = 2,
    }
}
