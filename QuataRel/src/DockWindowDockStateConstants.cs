/*
 * Names four dock states, 0 to 3: Docked, Floating, Collapsed and Expanded.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("19A4E018-579A-445C-900B-CB46F5BD0FCF")]
    public enum DockWindowDockStateConstants {
        
        dsxpDockWindowDockStateDocked = 0,
        
        dsxpDockWindowDockStateFloating = 1,
        
        dsxpDockWindowDockStateCollapsed = 2,
        
        dsxpDockWindowDockStateExpanded = 3,
    }
}
