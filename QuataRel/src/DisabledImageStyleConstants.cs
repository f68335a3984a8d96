/*
 * Names the disabled-image styles: Inherit is the only negative value, -1, and it stands apart
 * from the concrete styles at 0 to 3.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("4A710BB1-A264-40E3-AD22-29A4CC0E1FA9")]
    public enum DisabledImageStyleConstants {
        
        dsxpDisabledImageStyleInherit = -1,
        
        dsxpDisabledImageStyleEtched = 0,
        
        dsxpDisabledImageStyleGrayscale = 1,
        
        dsxpDisabledImageStyleBlendedGrayscale = 2,
        
        dsxpDisabledImageStyleBlended = 3,
    }
}
