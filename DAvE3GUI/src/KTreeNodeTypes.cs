using System.Windows.Forms;

namespace DAvE3GUI
{
    /// <summary>
    /// KTreeNodeTypes are used by both Ktree's and it's host to determined node actions which are 
    /// either user higher level triggered or context sensitive     
    /// </summary>
    ///---------------------------------------------------------------
    public enum KTreeNodeTypes { SelectionNode, GroupNode, ZENNEDEXNode }
}
