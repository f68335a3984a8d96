using System.Collections;
using System.Windows.Forms;

namespace Common.UIControls
{
	/// <summary>
	/// ComboBox class is used to track the information about comboboxes
	/// </summary>
	public class ComboBox: Control
	{
    public string SelectedText;
    private string comboValue = "";
    public ArrayList Items;
    public int SelectedIndex = 0;
    public ComboBoxStyle DropDownStyle;


		/// <summary>
		/// Items is created here so AddItem, ClearItems and Value never meet a null list.
		/// </summary>
		public ComboBox()
		{
			Items = new System.Collections.ArrayList();
			Text = "";
      SelectedText = "";
			Value = "";
		}

		/// <summary>
		/// return the value of the combobox.  If a value hasn't been set, return
		/// the first item from the list of items
		/// </summary>
		public string Value
		{
			// Reading Value with nothing set stores the first item, so later changes to Items no
			// longer affect it; Items[0] must be a string or the cast throws.
			get
			{
				if(comboValue=="")
					comboValue=Items.Count>0 ? (string)Items[0] : "";
				return comboValue;
			}
			set
			{
				// Setting "" clears the stored value, so the next read falls back to the first
				// item again.
				comboValue = value;
			}
		}

		/// <summary>
		/// clear all items in this combo box
		/// </summary>
		public void ClearItems()
		{
			Items.Clear();
		}

		/// <summary>
		/// add an item to this combo box
		/// </summary>
		public void AddItem(string item)
		{
			Items.Add(item);
		}

		/// <summary>
		/// clone contents of one combobox into another
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			ComboBox cb = new ComboBox(); // create new combobox object
			cb = (ComboBox)Clone(cb);
      cb.SelectedText = SelectedText; // copy info
			// Value is read before Items is copied, so an unset value is fixed to the source's
			// first item at clone time.
			cb.Value = Value;
			// A shallow copy: the clone gets its own list, so adding or clearing items on one box
			// leaves the other unchanged.
			cb.Items = (ArrayList)Items.Clone();
			cb.DropDownStyle=DropDownStyle;
			return cb; // return the object
		}

		public override string ToString()
		{
			return "ComboBox";
		}

	} // end of class
} // end of namespace
