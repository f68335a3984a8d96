/*
 * Modal dialog that collects a compiler installation directory, either typed into the text box or
 * picked with a folder browser. OK accepts only a non-blank path, copies it to SelectedCmpPath and
 * closes with DialogResult.OK. Cancel closes through CancelButton with DialogResult.Cancel, so
 * callers should read SelectedCmpPath only after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static NormeMex.IDECommon;

namespace NormeMex
{
	/// <summary>
	/// This dialog is used for entering the compiler path for the target for which the compiler has been installabled using the one click installer
	/// </summary>
	public class frmCmpInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtCmpPath;
		private System.Windows.Forms.Button CmdBrowse;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Holds the chosen directory. Each browse also updates it, so it can be set even when the
		/// dialog is later cancelled.
		/// </summary>
		public string SelectedCmpPath;
		public string compilerName;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblHead;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// if you want to show any instalation path already existing in the database.
		/// </summary>
		/// <param name="paraCompilerName">Compiler Name</param>
		/// <param name="paraInstalPath">Installation Path</param>
		public frmCmpInfo(string paraCompilerName,string paraInstalPath)
		{
			compilerName	= paraCompilerName;
			// Must run before lblHead and txtCmpPath are touched, because it is what creates them.
			InitializeComponent();
			lblHead.Text	= "Please select the Compiler path for " + compilerName + " (please select the directory just above the bin directory)";
			txtCmpPath.Text	= paraInstalPath;
			
		}
		/// <summary>
		/// constructor without any parameter.
		/// </summary>
		public frmCmpInfo()
		{
			InitializeComponent();
			lblHead.Text		= "Please select the Compiler Path for " + compilerName;
			
			
			
		}

		#region Dispose
		/// <summary>
		/// For disposing
		/// </summary>
		/// <param name="disposing"></param>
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
		#endregion	/* Dispose */

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.txtCmpPath = new System.Windows.Forms.TextBox();
			this.CmdBrowse = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblHead = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtCmpPath
			// 
			this.txtCmpPath.Location = new System.Drawing.Point(120, 56);
			this.txtCmpPath.Name = "txtCmpPath";
			this.txtCmpPath.Size = new System.Drawing.Size(224, 20);
			this.txtCmpPath.TabIndex = 0;
			this.txtCmpPath.Text = "";
			// 
			// CmdBrowse
			// 
			this.CmdBrowse.Location = new System.Drawing.Point(355, 56);
			this.CmdBrowse.Name = "CmdBrowse";
			this.CmdBrowse.Size = new System.Drawing.Size(24, 23);
			this.CmdBrowse.TabIndex = 1;
			this.CmdBrowse.Text = "...";
			this.CmdBrowse.Click +=new EventHandler(CmdBrowse_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Compiler Path";
			// 
			// lblHead
			// 
			this.lblHead.Location = new System.Drawing.Point(32, 8);
			this.lblHead.Name = "lblHead";
			this.lblHead.Size = new System.Drawing.Size(408, 40);
			this.lblHead.TabIndex = 3;
			this.lblHead.Text = "Please enter the Compiler Path";
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(240, 104);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Text = "&OK";
			this.cmdOk.Click +=new EventHandler(cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(328, 104);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Cancel";
			// 
			// frmCmpInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(466, 143);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lblHead);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdBrowse);
			this.Controls.Add(this.txtCmpPath);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCmpInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compiler Path";
			this.ResumeLayout(false);

		}
		#endregion	/* InitializeComponent */

		/// <summary>
		/// Opens a folderbrowse dialog and lets you select a path
		/// </summary>
		private void CmdBrowse_Click(object sender, System.EventArgs e)
		{
			string prevPath								= txtCmpPath.Text.Trim();
			FolderBrowserDialog folderDilaog			= new FolderBrowserDialog();
			folderDilaog.Description					= "Select compiler path";
			// An empty previous path leaves the folder browser at its own default start location.
			if(prevPath!=string.Empty)
				folderDilaog.SelectedPath						= prevPath;
			if(folderDilaog.ShowDialog()==DialogResult.OK)
			{
				SelectedCmpPath		= txtCmpPath.Text	= folderDilaog.SelectedPath;
			}
			else
			{
				// If the browser is dismissed, the box gets back the trimmed text it held before,
				// so surrounding spaces are dropped.
				SelectedCmpPath		= txtCmpPath.Text 	= prevPath;
			}
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only path shows a message and returns without setting
			// DialogResult, so the dialog stays open.
			if( (txtCmpPath.Text.Trim()=="") )
			{
				MessageBox.Show("Please select the compiler path ","Mini IDE",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			else
				SelectedCmpPath						= txtCmpPath.Text;
				// Reached only for a non-blank path, because the blank case returned above;
				// ShowDialog then returns OK.
				DialogResult						= DialogResult.OK;
				Close();
	
		}
	}
}
