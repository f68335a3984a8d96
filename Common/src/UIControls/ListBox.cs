using System.Collections;

namespace Common.UIControls
{
	/// <summary>
	/// ListBox class is used to track the information about listboxes
	/// </summary>
	public class ListBox: Control
	{
		public ArrayList Items;

		public ListBox()
		{
			Items = new System.Collections.ArrayList();
		}

		/// <summary>
		/// clear all items in this list box
		/// </summary>
		public void ClearItems()
		{
			Items.Clear();
		}

		/// <summary>
		/// add an item to this list box
		/// </summary>
		public void AddItem(string item)
		{
			Items.Add(item);
		}

		/// <summary>
		/// clone contents of one listbox into another
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Base fields come from the shared copy; only the item list needs its own handling.
			ListBox lb = new ListBox(); // create new listbox object
			lb = (ListBox)Clone(lb);
			// Copying the list keeps the two boxes from sharing items, so ClearItems on one does
			// not empty the other.
			lb.Items = (ArrayList)Items.Clone();
			return lb; // return the object
		}

		public override string ToString()
		{
			return "ListBox";
		}

	} // end of class
} // end of namespace
