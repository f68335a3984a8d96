/*
 * Asks whether a file already at the target path should be copied anyway, with Yes, No, Yes to All
 * and No to All buttons. The caller puts the file name in the bold top label through SetLebel,
 * shows the form, then reads Result. All four buttons share btn_Clicked, which turns the clicked
 * button's Tag into a DIALOGRESULT and closes the form. Closing it any other way leaves Result at
 * UNKNOWN, and the Closing handler turns that into CANCEL.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAvE3GUI
{
	public class FileCopyDialog : System.Windows.Forms.Form
	{
		#region Designer Variables
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnNo;
		private System.Windows.Forms.Button btnYesToAll;
		private System.Windows.Forms.Button btnNoToAll;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblFileName;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Holds the user's choice and is UNKNOWN until a button or a close sets it.
		/// </summary>
		public DIALOGRESULT Result;

		public FileCopyDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Result = DIALOGRESULT.UNKNOWN;
			this.lblDescription.Text = "This file mentioned below is already present in the path specified.\n"+
										"Do you still want to copy the file?" ;
			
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileCopyDialog));
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNoToAll = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnYesToAll = new System.Windows.Forms.Button();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnYes
			// 
			this.btnYes.Location = new System.Drawing.Point(8, 112);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(88, 24);
			this.btnYes.TabIndex = 0;
			this.btnYes.Tag = "YES";
			this.btnYes.Text = "Yes";
			this.btnYes.Click += new System.EventHandler(this.btn_Clicked);
			// 
			// btnNoToAll
			// 
			this.btnNoToAll.Location = new System.Drawing.Point(320, 112);
			this.btnNoToAll.Name = "btnNoToAll";
			this.btnNoToAll.Size = new System.Drawing.Size(88, 24);
			this.btnNoToAll.TabIndex = 1;
			this.btnNoToAll.Tag = "NOTOALL";
			this.btnNoToAll.Text = "No To All";
			this.btnNoToAll.Click += new System.EventHandler(this.btn_Clicked);
			// 
			// btnNo
			// 
			this.btnNo.Location = new System.Drawing.Point(216, 112);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(88, 24);
			this.btnNo.TabIndex = 2;
			this.btnNo.Tag = "NO";
			this.btnNo.Text = "No";
			this.btnNo.Click += new System.EventHandler(this.btn_Clicked);
			// 
			// btnYesToAll
			// 
			this.btnYesToAll.Location = new System.Drawing.Point(112, 112);
			this.btnYesToAll.Name = "btnYesToAll";
			this.btnYesToAll.Size = new System.Drawing.Size(88, 24);
			this.btnYesToAll.TabIndex = 3;
			this.btnYesToAll.Tag = "YESTOALL";
			this.btnYesToAll.Text = "Yes to All";
			this.btnYesToAll.Click += new System.EventHandler(this.btn_Clicked);
			// 
			// lblFileName
			// 
			this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFileName.Location = new System.Drawing.Point(16, 8);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(392, 48);
			this.lblFileName.TabIndex = 5;
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 64);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(392, 40);
			this.lblDescription.TabIndex = 6;
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FileCopyDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 143);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.btnYesToAll);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnNoToAll);
			this.Controls.Add(this.btnYes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileCopyDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Confirm File Replace";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FileCopyDialog_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Clicked(object sender, System.EventArgs e)
		{
			// The Tag strings assigned in InitializeComponent pick the result, so a Tag that
			// matches no case leaves Result UNKNOWN and the close reports CANCEL.
			switch((sender as Control).Tag.ToString())
			{
				case "YES":
					this.Result = DIALOGRESULT.YES;
					break;
				case "YESTOALL":
					this.Result = DIALOGRESULT.YESTOALL;
					break;
				case "NO":
					this.Result = DIALOGRESULT.NO;
					break;
				case "NOTOALL":
					this.Result = DIALOGRESULT.NOTOALL;
					break;
			}
			this.Close();
		}

		private void FileCopyDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Also runs after btn_Clicked calls Close, so this check keeps a button's answer and
			// only a close without a click becomes CANCEL.
			if(this.Result == DIALOGRESULT.UNKNOWN)
				this.Result = DIALOGRESULT.CANCEL;
		}

		private string getMessage(string fileName)
		{
			string strMsg = "This file mentioned above is already present in the path specified.\n"+
							"Do you still want to copy the file?\n\n\"" + fileName+ "\"";
			return strMsg;
		}

		/// <summary>
		/// Write-only, and it sets the bold label above the description.
		/// </summary>
		public string SetLebel
		{
			set
			{
				lblFileName.Text = value;
			}
		}
		
	}
}
