/*
 * Names the two list styles, graphical as 0 and standard as 1, under a type-library GUID.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("FAFA4D8E-A456-42DB-A4D4-64C7A61E4AD0")]
    public enum CustomizeCommandsListStyleConstants {
        
        dsxpCustomizeCommandsListStyleGraphical = 0,
        
        dsxpCustomizeCommandsListStyleStandard = 1,
    }
}
