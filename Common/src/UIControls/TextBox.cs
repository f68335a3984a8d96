namespace Common.UIControls
{
	/// <summary>
	/// TextBox class is used to track the information about text boxes
	/// </summary>
	public class TextBox: Control
	{
		public string SelectedText;

		public TextBox()
		{
		}

		/// <summary>
		/// clone contents of one textbox into another
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			TextBox txtBox = new TextBox(); // create new textbox object
			txtBox = (TextBox)Clone(txtBox);
			// SelectedText is the one field the base copy does not cover.
			txtBox.SelectedText = SelectedText; // copy info
			return txtBox; // return the object
		}

		public override string ToString()
		{
			return "TextBox";
		}
	}
}
