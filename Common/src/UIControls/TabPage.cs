namespace Common.UIControls
{
	/// <summary>
	/// TabPage class is used to track the information about tab pages
	/// </summary>
	public class TabPage: Control
	{
		public int TabOrder;

		public TabPage()
		{
		}

    /// <summary>
    /// clone contents of one tab page into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
    	TabPage ctrl = new TabPage(); // create new TabPage object
    	ctrl = (TabPage)Clone(ctrl);
    	ctrl.TabOrder = TabOrder; // copy info
    	return ctrl; // return the object
    }

	  public override string ToString()
	  {
	     return "TabPage";
	  }
    } // end of class
} // end of namespace
