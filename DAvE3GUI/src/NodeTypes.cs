  /*
   * Classifies tree nodes as solution, project or module level, with a fallback for anything else.
   */
  using System.Windows.Forms;


  using DAvEDriveFxCore;

namespace DAvE3GUI
{
   public enum NodeTypes { SolutionNode, ProjectNode, ModuleNode, UnknownNode }
}
