using System.Windows.Forms;

namespace Common.UIControls
{
	/// <summary>
	/// GroupBox class is used to track the information about groupboxes
	/// </summary>
	public class GroupBox: Control
	{
		public GroupBox()
		{
		}

    /// <summary>
    /// clone contents of one groupbox into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // GroupBox adds no fields, so the shared base copy is the whole clone.
      GroupBox gb = new GroupBox(); // create new GroupBox object
      gb = (GroupBox)Clone(gb);
      return gb; // return the object
    }

	  public override string ToString()
	  {
	    return "GroupBox";
	  }
  
    }
}
