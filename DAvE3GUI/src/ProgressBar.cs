/*
 * A fixed, captionless progress window whose bar advances on a timer rather than on reported work.
 * On Load it starts a 100 ms System.Timers.Timer that steps the bar once per tick. The window
 * closes when the bar is full, or after the next tick once a caller sets ProcessFinished. Caption
 * and Message set the window title and the header label. Once activated, the window snaps back to
 * its recorded position whenever it is moved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for ProgressBar.
	/// </summary>
	public class ProgressBar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
        public System.Timers.Timer PrgBarTmr;
        public System.Windows.Forms.ProgressBar PrgBar;
        public bool ProcessFinished;
		private string prgCaption;
		private string prgMessage;
		public System.Windows.Forms.Label lblpercent;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblCaption;
		/// <summary>
		/// Position recorded by ProgressBar_Activated and restored by ProgressBar_Move once
		/// factivated is true.
		/// </summary>
		private int lleft,ttop;
		private bool factivated;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProgressBar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.ProcessFinished = false;
		}
		public string Caption
		{
			get
			{
				return prgCaption;
			}
			set
			{
				prgCaption = value;
				Text = value;
			}
		}
		public string Message
		{
			get
			{
				return prgMessage;
			}
			set
			{
				prgMessage = value;
				lblCaption.Text = value;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressBar));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblpercent = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PrgBar = new System.Windows.Forms.ProgressBar();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblCaption = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblCaption);
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(498, 72);
			this.panel1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(398, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(96, 68);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 72);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(498, 3);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
            this.splitter1.Enabled = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.lblpercent);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.PrgBar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 75);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(498, 143);
			this.panel2.TabIndex = 2;
			// 
			// lblpercent
			// 
			this.lblpercent.Location = new System.Drawing.Point(427, 40);
			this.lblpercent.Name = "lblpercent";
			this.lblpercent.Size = new System.Drawing.Size(48, 24);
			this.lblpercent.TabIndex = 2;
			this.lblpercent.Text = "0%";
			this.lblpercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 40);
			this.label2.Name = "label2";
			this.label2.TabIndex = 1;
			this.label2.Text = "Please wait...";
			// 
			// PrgBar
			// 
			this.PrgBar.Location = new System.Drawing.Point(24, 64);
			this.PrgBar.Name = "PrgBar";
			this.PrgBar.Size = new System.Drawing.Size(448, 23);
			this.PrgBar.TabIndex = 0;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(100, 68);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.Location = new System.Drawing.Point(100, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(298, 68);
			this.lblCaption.TabIndex = 2;
			this.lblCaption.Text = "   Initializing Project";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProgressBar
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(498, 218);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressBar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Initialization";
			this.ControlBox = false;
			this.Load += new System.EventHandler(this.ProgressBar_Load);
			this.Activated += new System.EventHandler(this.ProgressBar_Activated);
			this.Move += new System.EventHandler(this.ProgressBar_Move);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This runs on the UI thread, because System.Timers.Timer has its
		/// SynchronizingObject set to this form. It therefore touches the controls and calls Close on the
		/// UI thread. The test of this against null is always false.
		/// </summary>
		private void PrgBarTmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if ( this == null )
				return;

			if ( PrgBar.Value < PrgBar.Maximum )
			{
				PrgBar.PerformStep();
				// Example: with Maximum 500 and Value 250, ppf is 50.0 and the label shows "50%".
				// The int cast drops any fraction.
				float ppf = ((float)(PrgBar.Value)/(float)(PrgBar.Maximum))*100.0F;
				ppf = (int)ppf;
				lblpercent.Text = ppf.ToString() + "%";
			}
			else
			{
				PrgBarTmr.Stop();
				this.Close();
                return;
			}

			// Checked only after a step has been taken, so the bar jumps to full at most one tick
			// after the flag is set.
			if (ProcessFinished)
			{
				PrgBar.Value = PrgBar.Maximum;
                PrgBarTmr.Stop();
				this.Close();
			}
		}

		/// <summary>
		/// Maximum is seconds × 100 steps at one step per 100 ms tick. The value 5 used by Load
		/// gives 500 steps, so the bar fills after about 50 s.
		/// </summary>
		public void SetPrgBarTime(int seconds)
		{
			PrgBarTmr = new System.Timers.Timer(100);
			PrgBarTmr.AutoReset = true;
			PrgBarTmr.SynchronizingObject = this;
			PrgBarTmr.Elapsed += new System.Timers.ElapsedEventHandler(this.PrgBarTmr_Elapsed);
			PrgBar.Minimum = 1;			
			PrgBar.Maximum = seconds * 100;
			PrgBar.Step = 1;
			PrgBarTmr.Start();
		}

		private void ProgressBar_Load(object sender, System.EventArgs e)
		{
			SetPrgBarTime(5);
		}

		private void ProgressBar_Move(object sender, System.EventArgs e)
		{
			// Restoring the stored Top and Left on every move keeps the window fixed in place
			// after its first activation.
			if(factivated)
			{
				Top=ttop;
				Left=lleft;
			}
		}

		private void ProgressBar_Activated(object sender, System.EventArgs e)
		{
			ttop    = Top;
			lleft   = Left;
			factivated = true;
		}
	}
}
