namespace Common.UIControls
{
	/// <summary>
	/// Picture class is used to track the information about pictures
	/// </summary>
	public class Picture: Control
	{
		public string Image = "";
		public string Color = "";
		public string BackColor = "";

		public Picture()
		{
		}

    /// <summary>
    /// clone contents of one picture into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      Picture ctrl = new Picture(); // create new Picture object
      // Image, Color and BackColor are copied after the base contents.
      ctrl = (Picture)Clone(ctrl);
      ctrl.Image = Image;
      ctrl.Color = Color;
      ctrl.BackColor = BackColor;
      return ctrl; // return the object
    }

	  public override string ToString()
	  {
	    return "Picture";
	  }
  
    } // end of class
} // end of namespace
