/*
 * Exposes a pair of radio buttons as an integer, 0 for In and 1 for Out, and raises InOutChanged
 * when the user changes the choice.
 */
namespace IRTAB
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for InOut.
	/// </summary>
	public delegate void InOutEventHdlr(object sender, System.EventArgs e);
	public class InOut : System.Windows.Forms.UserControl
	{
		public event InOutEventHdlr InOutChanged;
		private int inout;
		private System.Windows.Forms.RadioButton optOut;
		private System.Windows.Forms.RadioButton optIn;

		private System.ComponentModel.Container components = null;

		public InOut()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Setting the value detaches the handler first, so a change made in code raises no
		/// InOutChanged. Values other than 0 and 1 are stored but leave the buttons as they were.
		/// </summary>
		public int Data
		{

			get{return inout;}
			set
			{
				optIn.CheckedChanged -= new System.EventHandler(optIn_CheckedChanged);
				inout = value;
				if (inout == 1)
					optOut.Checked = true;
				else if (inout == 0)
					optIn.Checked = true;
				optIn.CheckedChanged += new System.EventHandler(optIn_CheckedChanged);
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.optOut = new System.Windows.Forms.RadioButton();
			this.optIn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// optOut
			// 
			this.optOut.Location = new System.Drawing.Point(32, 1);
			this.optOut.Name = "optOut";
			this.optOut.Size = new System.Drawing.Size(40, 16);
			this.optOut.TabIndex = 3;
			this.optOut.Text = "Out";
			// 
			// optIn
			// 
			this.optIn.Checked = true;
			this.optIn.Location = new System.Drawing.Point(0, 0);
			this.optIn.Name = "optIn";
			this.optIn.Size = new System.Drawing.Size(32, 16);
			this.optIn.TabIndex = 2;
			this.optIn.TabStop = true;
			this.optIn.Text = "In";
			this.optIn.CheckedChanged += new System.EventHandler(this.optIn_CheckedChanged);
			// 
			// InOut
			// 
			this.Controls.Add(this.optOut);
			this.Controls.Add(this.optIn);
			this.Name = "InOut";
			this.Size = new System.Drawing.Size(72, 16);
			this.ResumeLayout(false);

		}
		#endregion

		private void grpInOut_Enter(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Only optIn has this handler, but checking optOut unchecks optIn, so either user choice
		/// fires it and inout follows optIn's state.
		/// </summary>
		private void optIn_CheckedChanged(object sender, System.EventArgs e)
		{
			if (optIn.Checked)
				inout =0;
			else 
				inout =1;
			if (InOutChanged != null)
				InOutChanged(this, e);
		}
	}
}
