/*
 * Names six document tab group values, 0 to 5: Active, Previous, Next, Relative, Vertical and
 * Horizontal.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("0FD64651-E145-42A7-849E-548E6B8F771A")]
    public enum DocumentTabGroupConstants {
        
        dsxpDocumentTabGroupActive = 0,
        
        dsxpDocumentTabGroupPrevious = 1,
        
        dsxpDocumentTabGroupNext = 2,
        
        dsxpDocumentTabGroupRelative = 3,
        
        dsxpDocumentTabGroupVertical = 4,
        
        dsxpDocumentTabGroupHorizontal = 5,
    }
}
