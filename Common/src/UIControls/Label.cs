namespace Common.UIControls
{
	/// <summary>
	/// Label class is used to track the information about labels
	/// </summary>
	public class Label: Control
	{
		public Label()
		{
		}

    /// <summary>
    /// clone contents of one label into another
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // Label adds no fields, so the base copy covers everything.
      Label lbl=new Label(); // create new label object
      lbl=(Label)Clone(lbl);
      return lbl; // return the object
    }

	  public override string ToString()
	  {
	    return "Label";
	  }
	}
}
