namespace Common.UIControls
{
	/// <summary>
	/// CheckBox class is used to track the information about checkboxes
	/// </summary>
	public class CheckBox: Control
	{
		// Variables
		public bool Value;

		public CheckBox()
		{
		}

		/// <summary>
		/// clone contents of one checkbox into another
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			CheckBox chk = new CheckBox(); // create new checkbox object
			chk = (CheckBox)Clone(chk);
			// Value is the checked state, which the base copy does not cover.
			chk.Value = Value; // copy info
			return chk; // return the object
		}

		public override string ToString()
		{
			return "CheckBox";
		}
	}
}
