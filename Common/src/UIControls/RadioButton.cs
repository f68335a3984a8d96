namespace Common.UIControls
{
	/// <summary>
	/// RadioButton class is used to track the information about radio buttons
	/// </summary>
	public class RadioButton: Control
	{
		public bool Value;

		public RadioButton()
		{
		}

    /// <summary>
    /// clone contents of one radio button into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      RadioButton ctrl = new RadioButton(); // create new radio button object
      ctrl = (RadioButton)Clone(ctrl);
      // The checked state must be copied here because the base Clone does not know about it.
      ctrl.Value = Value; // copy info
      return ctrl; // return the object
    }

	  public override string ToString()
	  {
	    return "RadioButton";
	  }
  
    } // end of class
} // end of namespace
