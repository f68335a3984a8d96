using System;

namespace Common.UIControls
{
  /// <summary>
	/// Base class for all of the UI controls
	/// </summary>
	public class Control: ICloneable
	{
		public string Name = "";
		public bool Enabled;
		public int Height;
		public int Left;
		public int TabIndex;
		public string Text = "";
		public string ToolTip = "";
		public bool Visible;
		public int Width;
		public int Top;
		public string Parent="";
		public string PageName = "";
		public string Command = ""; // command string
		public bool FRefresh = false; // refresh flag, used to force a refresh when switching UIs


		public Control()
		{
		}

		/// <summary>
		/// clone contents of one control into another
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			// Command and FRefresh are not copied, so a clone starts with an empty command and
			// FRefresh false.
			Control ctrl = new Control(); // create new control object
			ctrl.Name = Name; // copy info
			ctrl.Enabled = Enabled;
			ctrl.Height = Height;
			ctrl.Left = Left;
			ctrl.TabIndex = TabIndex;
			ctrl.Text = Text;
			ctrl.ToolTip = ToolTip;
			ctrl.Visible = Visible;
			ctrl.Width = Width;
      ctrl.Top=Top;
      ctrl.Parent=Parent;
      ctrl.PageName = PageName;
			return ctrl; // return the object
		}
    /// <summary>
    /// copy contents of this control into another
    /// </summary>
    public Control Clone(Control ctrl)
    {
      ctrl.Name = Name; // copy info
      ctrl.Enabled = Enabled;
      ctrl.Height = Height;
      ctrl.Left = Left;
      ctrl.TabIndex = TabIndex;
      ctrl.Text = Text;
      ctrl.ToolTip = ToolTip;
      ctrl.Visible = Visible;
      ctrl.Width = Width;
      ctrl.Top=Top;
      ctrl.Parent=Parent;
      ctrl.PageName = PageName;
      return ctrl; // return the object
    }
	} // end of class
} // end of namespace
