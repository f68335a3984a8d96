/*
 * Names two style values: None at 0, and UseThemeColors at 1.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("169AD1AD-13B8-4298-811D-3333C83DA793")]
    public enum DockStudioStyleConstants {
        
        dsxpDockStudioStyleNone = 0,
        
        dsxpDockStudioStyleUseThemeColors = 1,
    }
}
