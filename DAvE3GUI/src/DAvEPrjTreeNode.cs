/*
 * Pairs a project tree item's tag object with its node type and owning Project.
 */
using iDAvE;

namespace DAvE3GUI
{
    public class DAvEPrjTreeNode
    {
        public object tag;
        public NodeTypes type;
        public Project parentPrj;
    }
}
