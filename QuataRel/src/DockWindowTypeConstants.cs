/*
 * Names a single dock-window type, Form, with the value 0.
 */
namespace QuataRel {
    [System.Runtime.InteropServices.GuidAttribute("50E769EA-BC6C-4C0F-AD48-1269674EEF35")]
    public enum DockWindowTypeConstants {
        
        dsxpDockWindowTypeForm = 0,
    }
}
