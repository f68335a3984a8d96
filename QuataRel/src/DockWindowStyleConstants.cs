/*
 * Each value is a distinct power of two from 1 to 16384, so a set of them fits in one int: for
 * example, BackColor (2) OR CaptionStyle (16) gives 18. The enum has no Flags attribute.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("97D16ACC-4D10-4EEF-930C-EC1F306B2E96")]
    public enum DockWindowStyleConstants {
        
        /// <summary>
        /// None is 1, not 0, so it is a bit of its own. A mask of 0 holds no member, and 1 is not
        /// an empty set.
        /// </summary>
        dsxpDockWindowStyleNone = 1,
        
        dsxpDockWindowStyleBackColor = 2,
        
        dsxpDockWindowStyleBorderColor = 4,
        
        dsxpDockWindowStyleBorderStyle = 8,
        
        dsxpDockWindowStyleCaptionStyle = 16,
        
        dsxpDockWindowStyleDragHandles = 32,
        
        dsxpDockWindowStyleUseThemeColors = 64,
        
        dsxpDockWindowStyleHighlightBackColor = 128,
        
        dsxpDockWindowStyleAllowThemes = 256,
        
        dsxpDockWindowStyleAppearance = 512,
        
        dsxpDockWindowStyleActiveBackColor = 1024,
        
        dsxpDockWindowStyleBackStyle = 2048,
        
        dsxpDockWindowStyleActiveBackStyle = 4096,
        
        dsxpDockWindowStyleBackColorGradient = 8192,
        
        dsxpDockWindowStyleActiveBackColorGradient = 16384,
    }
}
