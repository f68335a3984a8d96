/*
 * A dialog that collects a name and a folder for creating a new workspace, a new workspace with a
 * first project, or a new project in the current workspace, chosen by the two flags given to a
 * constructor. The constructor shows, hides and relabels the controls for that mode and fills the
 * path from the last workspace path or from the workspace directory. Typing in the name box keeps
 * the project path and the project-name box in step. On OK, OnOK trims and checks the inputs,
 * builds the public cur* name and directory fields, checks the file names with FileNameValidation
 * and confirms with a message box before setting DialogResult to OK. Callers should read the cur*
 * fields only after an OK result, since a failed check can leave them partly filled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// Summary description for FormToCreateNew.
	/// </summary>
	public class FormToCreateNew : System.Windows.Forms.Form
	{
        /// <summary>
        /// Length limit passed to every FileNameValidation.ValidateFileName call in OnOK.
        /// </summary>
        private const int maxSize = 200;
		private System.Windows.Forms.Label nameLbl;
		private System.Windows.Forms.Label dirLbl;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.TextBox dir;
		private System.Windows.Forms.Button browseBtn;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Mode flags read by OnOK and OnNameTextChanged; with both false the constructor changes
		/// no control, and OnOK skips all checks and returns OK.
		/// </summary>
		private bool newWS;
		private bool newPrj;
 
		/// <summary>
		/// Results for the caller; curWSDir starts as the wsDir argument, and OnOK overwrites it in
		/// workspace modes.
		/// </summary>
		public string curWSName;
		public string curWSDir;
		public string curPrjName;
		public string curPrjDir;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox createDirChkBox;
		private System.Windows.Forms.TextBox newPrjName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label instructionsLbl;

		private System.Windows.Forms.Label newPrjNameLbl;
		private bool saveAs;

		/// <summary>
		/// wsDir is joined to names by plain concatenation, so in project-only mode it is expected
		/// to end with a path separator.
		/// </summary>
		public FormToCreateNew(bool newWS, bool newPrj, string wsDir)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.newWS = newWS;
			this.newPrj = newPrj;

			this.curWSDir = wsDir;

			// The checkbox is hidden in every mode set up below, so it stays checked and OnOK
			// always puts a new workspace in a subfolder named after it.
			this.createDirChkBox.Checked = true;

			// The three blocks below are separate ifs; at most one of them matches a given pair of
			// flags.
			if (newWS && !newPrj)
			{
				this.Text = "Create New Workspace";
				this.instructionsLbl.Text = "Create New Workspace. \nSpecify the Workspace Name and Path where this Workspace needs to be created.";
				
				this.name.Visible = true;
				this.nameLbl.Visible = true;
				this.nameLbl.Text = "Workspace Name :";

				this.dir.Visible = true;
				this.dir.ReadOnly = true;
				this.dirLbl.Visible = true;
                			
				this.dirLbl.Text = "Workspace Path :";
				
				this.newPrjName.Visible = false;
				this.newPrjNameLbl.Visible = false;

				this.createDirChkBox.Visible	= false;

				// The path box is read-only, so after this default it changes only through Browse.
				this.dir.Text = DAvEDriveFxCore.Utility.Instance.GetLastWSPath();
			}

			if (newWS)
			{
				if (newPrj)
				{
					this.Text = "Create New Workspace & Project";
					this.instructionsLbl.Text = "Create New Workspace & Project. \nSpecify the Workspace Name, Project Name and Path where this Workspace needs to be created. \nA Project will be created under the specified Workspace.";
	
					this.name.Visible = true;
					this.nameLbl.Visible = true;
					this.nameLbl.Text = "Workspace Name :";

					this.dir.Visible = true;
					this.dir.ReadOnly = true;
					this.dirLbl.Visible = true;
					this.dirLbl.Text = "Workspace Path :";
					
					this.newPrjName.Visible = true;
					this.newPrjNameLbl.Visible = true;
					this.newPrjNameLbl.Text = "Project Name :";

					this.createDirChkBox.Visible	= false;

					this.dir.Text = DAvEDriveFxCore.Utility.Instance.GetLastWSPath();
				}
			}

			if (!newWS)
			{
				if (newPrj)
				{
					this.Text = "Create New Project";
					this.instructionsLbl.Text = "Create New Project. \nSpecify the Project Name. \nProject will be created under the current Workspace.";
					
					this.name.Visible = true;
					if ( WorkspaceMgr.Instance.prjTrees.Count <= 0 )
					{
						this.name.Text = WorkspaceMgr.Instance.CurSlnName;
					}
					this.nameLbl.Visible = true;
					this.nameLbl.Text = "Project Name :";

					this.dir.Visible = true;
					if ( WorkspaceMgr.Instance.prjTrees.Count <= 0 )
					{
						// Example: wsDir "C:\ws\" and name "Demo" give "C:\ws\Demo\".
						this.dir.Text = curWSDir + this.name.Text + @"\";
					}
					else
					{
						this.dir.Text = curWSDir;
					}
					this.dir.ReadOnly = true;
					this.dirLbl.Visible = true;
					this.dirLbl.Text = "Project Path :";
					
					this.newPrjName.Visible = false;
					this.newPrjNameLbl.Visible = false;

					this.createDirChkBox.Visible	= false;

					// With Browse hidden, the project path follows only what is typed in the name
					// box.
					this.browseBtn.Visible = false;
				}
			}

			this.name.Select();
		}


		/// <summary>
		/// Sets up the same modes as the three-argument constructor, then replaces the title and
		/// instructions for a save-as. saveWSAs is applied last, so it wins if both save flags are
		/// true.
		/// </summary>
		public FormToCreateNew(bool newWS, bool newPrj, string wsDir, bool savePrjAs, bool saveWSAs)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.saveAs = true;
			this.newWS = newWS;
			this.newPrj = newPrj;

			this.curWSDir = wsDir;

			this.createDirChkBox.Checked = true;

			if ( newWS && !newPrj )
			{
				this.Text = "Create New Workspace";
				this.instructionsLbl.Text = "Create New Workspace. \nSpecify the Workspace Name and Path where this Workspace needs to be created.";
				
				this.name.Visible = true;
				this.nameLbl.Visible = true;
				this.nameLbl.Text = "Workspace Name :";

				this.dir.Visible = true;
				this.dir.ReadOnly = true;
				this.dirLbl.Visible = true;
                			
				this.dirLbl.Text = "Workspace Path :";
				
				this.newPrjName.Visible = false;
				this.newPrjNameLbl.Visible = false;

				this.createDirChkBox.Visible	= false;

				this.dir.Text = DAvEDriveFxCore.Utility.Instance.GetLastWSPath();
			}

			if ( newWS )
			{
				if ( newPrj )
				{
					this.Text = "Create New Workspace & Project";
					this.instructionsLbl.Text = "Create New Workspace & Project. \nSpecify the Workspace Name, Project Name and Path where this Workspace needs to be created. \nA Project will be created under the specified Workspace.";
	
					this.name.Visible = true;
					this.nameLbl.Visible = true;
					this.nameLbl.Text = "Workspace Name :";

					this.dir.Visible = true;
					this.dir.ReadOnly = true;
					this.dirLbl.Visible = true;
					this.dirLbl.Text = "Workspace Path :";
					
					this.newPrjName.Visible = true;
					this.newPrjNameLbl.Visible = true;
					this.newPrjNameLbl.Text = "Project Name :";

					this.createDirChkBox.Visible	= false;

					this.dir.Text = DAvEDriveFxCore.Utility.Instance.GetLastWSPath();
				}
			}

			if ( !newWS )
			{
				if ( newPrj )
				{
					this.Text = "Create New Project";
					this.instructionsLbl.Text = "Create New Project. \nSpecify the Project Name. \nProject will be created under the current Workspace.";
					
					this.name.Visible = true;
					if ( WorkspaceMgr.Instance.prjTrees.Count <= 0 )
					{
						this.name.Text = WorkspaceMgr.Instance.CurSlnName;
					}
					this.nameLbl.Visible = true;
					this.nameLbl.Text = "Project Name :";

					this.dir.Visible = true;
					if ( WorkspaceMgr.Instance.prjTrees.Count <= 0 )
					{
						this.dir.Text = curWSDir + this.name.Text + @"\";
					}
					else
					{
						this.dir.Text = curWSDir;
					}
					this.dir.ReadOnly = true;
					this.dirLbl.Visible = true;
					this.dirLbl.Text = "Project Path :";
					
					this.newPrjName.Visible = false;
					this.newPrjNameLbl.Visible = false;

					this.createDirChkBox.Visible	= false;

					this.browseBtn.Visible = false;
				}
			}

			if (savePrjAs)
			{
				this.Text = "Save Project As";
				this.instructionsLbl.Text = "Save Project As. Specify the project name to which the current Active Project is to be saved as, under the current Workspace location.";
			}

			if (saveWSAs)
			{
				this.Text = "Save Workspace As";
				this.instructionsLbl.Text = "Save Workspace As. Specify a Workspace Name and a Location where the current Workspace needs to be Saved As.";
			}

			this.name.Select();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormToCreateNew));
			this.nameLbl = new System.Windows.Forms.Label();
			this.dirLbl = new System.Windows.Forms.Label();
			this.newPrjNameLbl = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.TextBox();
			this.dir = new System.Windows.Forms.TextBox();
			this.newPrjName = new System.Windows.Forms.TextBox();
			this.browseBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.createDirChkBox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.instructionsLbl = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// nameLbl
			// 
			this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nameLbl.Location = new System.Drawing.Point(16, 16);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size(112, 24);
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Text = "Workspace Name";
			// 
			// dirLbl
			// 
			this.dirLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dirLbl.Location = new System.Drawing.Point(16, 48);
			this.dirLbl.Name = "dirLbl";
			this.dirLbl.Size = new System.Drawing.Size(112, 24);
			this.dirLbl.TabIndex = 2;
			this.dirLbl.Text = "Workspace Path";
			// 
			// newPrjNameLbl
			// 
			this.newPrjNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newPrjNameLbl.Location = new System.Drawing.Point(16, 80);
			this.newPrjNameLbl.Name = "newPrjNameLbl";
			this.newPrjNameLbl.Size = new System.Drawing.Size(112, 24);
			this.newPrjNameLbl.TabIndex = 3;
			this.newPrjNameLbl.Text = "Project Name";
			// 
			// name
			// 
			this.name.Location = new System.Drawing.Point(128, 16);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(232, 20);
			this.name.TabIndex = 5;
			this.name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.name_KeyUp);
			this.name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			this.name.TextChanged += new System.EventHandler(this.OnNameTextChanged);
			// 
			// dir
			// 
			this.dir.Location = new System.Drawing.Point(128, 48);
			this.dir.Name = "dir";
			this.dir.ReadOnly = true;
			this.dir.Size = new System.Drawing.Size(360, 20);
			this.dir.TabIndex = 6;
			this.dir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			// 
			// newPrjName
			// 
			this.newPrjName.Location = new System.Drawing.Point(128, 80);
			this.newPrjName.Name = "newPrjName";
			this.newPrjName.Size = new System.Drawing.Size(232, 20);
			this.newPrjName.TabIndex = 7;
			this.newPrjName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Enter_KeyPress);
			// 
			// browseBtn
			// 
			this.browseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.browseBtn.Location = new System.Drawing.Point(496, 48);
			this.browseBtn.Name = "browseBtn";
			this.browseBtn.Size = new System.Drawing.Size(64, 24);
			this.browseBtn.TabIndex = 8;
			this.browseBtn.Text = "Browse...";
			this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.okBtn.Location = new System.Drawing.Point(168, 224);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(88, 32);
			this.okBtn.TabIndex = 11;
			this.okBtn.Text = "OK";
			this.okBtn.Click += new System.EventHandler(this.OnOK);
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelBtn.Location = new System.Drawing.Point(304, 224);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(88, 32);
			this.cancelBtn.TabIndex = 12;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.createDirChkBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(560, 136);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			// 
			// createDirChkBox
			// 
			this.createDirChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createDirChkBox.Location = new System.Drawing.Point(336, 104);
			this.createDirChkBox.Name = "createDirChkBox";
			this.createDirChkBox.Size = new System.Drawing.Size(216, 24);
			this.createDirChkBox.TabIndex = 0;
			this.createDirChkBox.Text = "Create Directory for New Workspace";
			// 
			// groupBox1
			// 
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 136);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 80);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Instructions";
			// 
			// instructionsLbl
			// 
			this.instructionsLbl.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.instructionsLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.instructionsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.instructionsLbl.Location = new System.Drawing.Point(16, 152);
			this.instructionsLbl.Name = "instructionsLbl";
			this.instructionsLbl.Size = new System.Drawing.Size(544, 56);
			this.instructionsLbl.TabIndex = 0;
			this.instructionsLbl.Text = "Create New Project";
			// 
			// FormToCreateNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(574, 259);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.browseBtn);
			this.Controls.Add(this.newPrjName);
			this.Controls.Add(this.dir);
			this.Controls.Add(this.name);
			this.Controls.Add(this.newPrjNameLbl);
			this.Controls.Add(this.dirLbl);
			this.Controls.Add(this.nameLbl);
			this.Controls.Add(this.instructionsLbl);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormToCreateNew";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create New ";
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fills an empty path with the last workspace path, starts the folder dialog there, and
		/// replaces the path only when the user confirms. Focus then moves to OK.
		/// </summary>
		private void browseBtn_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fd = new FolderBrowserDialog();
			if ( this.dir.Text.Trim() == "" )
			{
				this.dir.Text = DAvEDriveFxCore.Utility.Instance.GetLastWSPath();
			}
			if ( this.dir.Text != null || this.dir.Text != string.Empty )
			{
				fd.SelectedPath	= this.dir.Text;
			}
			if (fd.ShowDialog() == DialogResult.OK)
					dir.Text = fd.SelectedPath;
				
			okBtn.Select();
		}

		/// <summary>
		/// OK button handler. okBtn has no DialogResult of its own (on Mono it would close the form
		/// before this check), so the dialog stays open on each early return after a failed check.
		/// The result is set to OK only at the end, once every check has passed.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
			// Also reached through Enter_KeyPress, so Enter in any text box runs the same checks.
			DialogResult	= System.Windows.Forms.DialogResult.None;
			okBtn.Select();

			if (newWS && !newPrj)
			{
				string wsDir = this.dir.Text.Trim();
				if ( wsDir == string.Empty )
				{
					MessageBox.Show("Workspace Directory cannot be empty.", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				this.curWSName = this.name.Text.Trim();
				if (this.curWSName == string.Empty)
				{
					MessageBox.Show("Workspace Name cannot be empty.", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// A trailing separator is added unless the path is a drive root. "C:\" stays
				// "C:\", while "C:\work" becomes "C:\work\". With name "Ws1" and the checkbox
				// checked, curWSDir becomes "C:\work\Ws1\" and fFile becomes "C:\work\Ws1\Ws1".
				DirectoryInfo wsDirInfo = new DirectoryInfo(wsDir);
				this.curWSDir = wsDir;
				if ( wsDirInfo.FullName != wsDirInfo.Root.FullName )
				{
					this.curWSDir += @"\";
				}
				if (createDirChkBox.Checked)
				{
					this.curWSDir += this.curWSName + @"\";
				}
                
				string fFile = this.curWSDir + this.curWSName;
                // fFile is passed by ref. On failure the name text is selected so the user can
                // retype it, and the dialog stays open.
                if (!FileNameValidation.ValidateFileName(this.curWSName, ref fFile, 
                    FileNameValidation.WSFileExt, "Workspace", maxSize, true))
                {
                    this.name.Focus();
                    this.name.SelectAll();
                    return;
                }

				MessageBox.Show("Workspace - \"" + this.curWSName + "\" " +
					"will be created in \"" + this.curWSDir + "\".", 
					"New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			if (newWS && newPrj)
			{
				string wsDir = this.dir.Text.Trim();
				if ( wsDir == string.Empty )
				{
					MessageBox.Show("Workspace Directory cannot be empty.", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				
				this.curWSName = this.name.Text.Trim();
				if (this.curWSName == string.Empty)
				{
					MessageBox.Show("Workspace Name cannot be empty.", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				DirectoryInfo wsDirInfo = new DirectoryInfo(wsDir);
				this.curWSDir = wsDir;
				if ( wsDirInfo.FullName != wsDirInfo.Root.FullName )
				{
					this.curWSDir += @"\";
				}
				if ( createDirChkBox.Checked )
				{
					this.curWSDir += this.curWSName + @"\";
				}

				string fFile = this.curWSDir + this.curWSName;
                if (!FileNameValidation.ValidateFileName(this.curWSName, ref fFile, 
                    FileNameValidation.WSFileExt, "Workspace", maxSize, true))
                {
                    this.name.Focus();
                    this.name.SelectAll();
                    return;
                }

				this.curPrjName = this.newPrjName.Text.Trim();
				if (this.curPrjName == string.Empty)
				{
					MessageBox.Show("Project Name cannot be empty.", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// The project folder is nested inside the workspace folder, for example
				// "C:\work\Ws1\P1\", and is checked as "C:\work\Ws1\P1\P1".
				this.curPrjDir = this.curWSDir + this.curPrjName + @"\";

				fFile = this.curPrjDir + this.curPrjName;
                if (!FileNameValidation.ValidateFileName(this.curPrjName, ref fFile,
                    FileNameValidation.PJFileExt, "Project", maxSize, true))
                {
                    this.newPrjName.Focus();
                    this.newPrjName.SelectAll();
                    return;
                }

				MessageBox.Show("Workspace - \"" + this.curWSName + "\"" +
					" will be created in \"" + this.curWSDir + "\"" +
					" and " +
					"Project - \"" + this.curPrjName + "\"" + 
					" will be created in \"" + this.curPrjDir  + "\".", 
					"New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			if (!newWS && newPrj)
			{
				string curPrjDir = this.dir.Text.Trim();
				if ( curPrjDir == string.Empty )
				{
					MessageBox.Show("Project Directory cannot be empty.", "New Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				

				this.curPrjName = this.name.Text.Trim();
				if (this.curPrjName == string.Empty)
				{
					MessageBox.Show("Project Name cannot be empty.", "New Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                
				// The path already ends with the project name and a separator, because
				// OnNameTextChanged builds it from the name.
				this.curPrjDir = this.dir.Text;

				string fFile = this.curPrjDir + this.curPrjName;
                if (!FileNameValidation.ValidateFileName(this.curPrjName, ref fFile,
                    FileNameValidation.PJFileExt, "Project", maxSize, true))
                {
                    this.name.Focus();
                    this.name.SelectAll();
                    return;
                }

				MessageBox.Show("Project - \"" + this.curPrjName + "\"" +
					" will be created in \"" + this.curPrjDir + "\".", 
					"New Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

            // Stores the trimmed path box as the user picked it, without the workspace subfolder
            // added above.
            if (this.newWS)
            {
                DAvEDriveFxCore.Utility.Instance.RegistryW(Utility.Instance.AppRegPath, Utility.Instance.LastWSPathRegKey, this.dir.Text.Trim());
            }

			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

        /// <summary>
        /// Project-only mode: the path is always curWSDir plus the trimmed name and a separator, so
        /// an empty name leaves curWSDir followed by a lone separator.
        /// </summary>
        private void OnNameTextChanged(object sender, System.EventArgs e)
        {
            if (!newWS && newPrj)
                this.dir.Text = curWSDir + this.name.Text.Trim() + @"\";
        }

        /// <summary>
        /// Any key other than Tab copies the workspace name into the project-name box, so the
        /// project name defaults to it. Edits made in that box last only until the next key in the
        /// name box.
        /// </summary>
        private void name_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ( e.KeyCode != Keys.Tab )
			{
                this.newPrjName.Text = "";
                this.newPrjName.Text = this.name.Text;
			}
        }

		private void Enter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == '\r' )
			{
				okBtn.PerformClick();
			}
		}

		/// <summary>
		/// The button's DialogResult is Cancel, so the form closes without any code here.
		/// </summary>
		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
		}
	}
}
