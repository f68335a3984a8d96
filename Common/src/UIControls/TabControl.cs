namespace Common.UIControls
{
	/// <summary>
	/// TabControl class is used to track the information about tab controls
	/// </summary>
	public class TabControl: Control
	{
		public TabControl()
		{
		}

    /// <summary>
    /// clone contents of one tab control into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // No fields beyond the base ones, so the shared copy is complete.
      TabControl ctrl = new TabControl(); // create new TabControl object
      ctrl = (TabControl)Clone(ctrl);
      return ctrl; // return the object
    }

	  public override string ToString()
	  {
	    return "TabControl";
	  }
  
    } // end of class
} // end of namespace
