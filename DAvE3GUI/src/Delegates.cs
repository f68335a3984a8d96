/*
 * Declares callback signatures for config-driven panel updates, parameterless actions, tree node
 * clicks, and string-named status-bar or dialog requests.
 */
using Microsoft.Win32;

namespace DAvE3GUI
{
    public delegate void UpdatePanelState(AppConfig appConfig);
    public delegate void ActivityDelegate();
    public delegate void NodeClicked(System.Windows.Forms.TreeNode node);
    public delegate void ZENNEDEXStatusBar(string statusdef);
    public delegate void ZENNEDEXOtherDialog(string dialogname);
}
