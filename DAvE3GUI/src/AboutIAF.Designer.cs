using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class AboutIAF : System.Windows.Forms.Form
	{
		// Define the Controls

		private System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.ListBox lstAbout;
		private System.Windows.Forms.PictureBox PicDID;
		private System.Windows.Forms.PictureBox PicIAF;
		private System.Windows.Forms.GroupBox groupBox2;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		// Constructor
		public  AboutIAF()
		{
			InitializeComponent();
			
            PicDID.Visible = true;
            PicIAF.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutIAF));
            this.btnOK = new System.Windows.Forms.Button();
            this.PicDID = new System.Windows.Forms.PictureBox();
            this.lstAbout = new System.Windows.Forms.ListBox();
            this.PicIAF = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicDID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicIAF)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnOK.Location = new System.Drawing.Point(171, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PicDID
            // 
            this.PicDID.Image = ((System.Drawing.Image)(resources.GetObject("PicDID.Image")));
            this.PicDID.Location = new System.Drawing.Point(0, 0);
            this.PicDID.Name = "PicDID";
            this.PicDID.Size = new System.Drawing.Size(440, 216);
            this.PicDID.TabIndex = 3;
            this.PicDID.TabStop = false;
            // 
            // lstAbout
            // 
            this.lstAbout.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstAbout.ItemHeight = 15;
            this.lstAbout.Location = new System.Drawing.Point(9, 233);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstAbout.Size = new System.Drawing.Size(416, 45);
            this.lstAbout.TabIndex = 4;
            this.lstAbout.TabStop = false;
            // 
            // PicIAF
            // 
            this.PicIAF.Image = ((System.Drawing.Image)(resources.GetObject("PicIAF.Image")));
            this.PicIAF.Location = new System.Drawing.Point(0, 0);
            this.PicIAF.Name = "PicIAF";
            this.PicIAF.Size = new System.Drawing.Size(320, 216);
            this.PicIAF.TabIndex = 5;
            this.PicIAF.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(8, 278);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 8);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // AboutIAF
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(434, 318);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lstAbout);
            this.Controls.Add(this.PicDID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.PicIAF);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutIAF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AboutIAF_KeyDown);
            this.Load += new System.EventHandler(this.AboutIAF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicDID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicIAF)).EndInit();
            this.ResumeLayout(false);

		}
		
		#endregion

		// Event handler for the Close button
		private void btnClose_Click(object sender, System.EventArgs e) {
			Close();
           
		}
		private void btnOK_Click(object sender, System.EventArgs e) {
			Close();
		}
		private void AboutIAF_Load(object sender, System.EventArgs e) {
           
		}
		
		private void AboutIAF_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			
			if( e.KeyCode == Keys.Escape ) {
				Close();
			}
		}

	}
}
