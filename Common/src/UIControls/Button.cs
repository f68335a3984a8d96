namespace Common.UIControls
{
	/// <summary>
	/// Button class is used to track the information about buttons
	/// </summary>
	public class Button: Control
	{
		public Button()
		{
		}

    /// <summary>
    /// clone contents of one button into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // Button adds no fields; the base copy covers it entirely.
      Button ctrl = new Button(); // create new Button object
      ctrl = (Button)Clone(ctrl);
      return ctrl; // return the object
    }

    public override string ToString()
    {
      return "Button";
    }

    } // end of class
} // end of namespace
