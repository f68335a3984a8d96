/*
 * Collects a project name, an existing directory, a compiler and a target for a new project. The
 * constructor builds the controls and then fills the two drop-down lists from xml files under the
 * application path. The browse button only changes the directory box. Save checks the name and the
 * directory, and asks before overwriting an existing .dpr file. It then copies the four values
 * into read-only properties and clears isCancelled. Callers should check isCancelled first and
 * read the properties only when it is false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NormeMex
{
	/// <summary>
	/// Dialog for creating a new project.
	/// </summary>
	public class frmNewProjectDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// The four values below are filled only by a successful Save; when isCancelled is true
        /// they are left null.
        /// </summary>
        private string projectName;
        public string ProjectName
        {
            get{return projectName;}
        }
        private string projectDirectory;
        public string ProjectDirectory
        {
            get{return projectDirectory;}
        }
        private string compilerName;
        public string CompilerName
        {
            get{return compilerName;}
        }
        private string targetName;
        public string TargetName
        {
            get{return targetName;}
        }
        /// <summary>
        /// Starts as true, so closing the dialog any way other than Save counts as cancelled.
        /// </summary>
        public bool isCancelled = true;
		private System.Windows.Forms.GroupBox workSpcSetting;
		private System.Windows.Forms.Button browseDirBtn;
		private System.Windows.Forms.Label imgFileTypeLbl;
		private System.Windows.Forms.Label tgtTypeLbl;
		private System.Windows.Forms.Label prjDirLbl;
		private System.Windows.Forms.Label prjNameLbl;
		private System.Windows.Forms.Button btnCancelBtn;
		private System.Windows.Forms.Button btnSaveBtn;
		private System.Windows.Forms.TextBox txtPrjDir;
		private System.Windows.Forms.ComboBox cboTargetName;
		private System.Windows.Forms.ComboBox cboCompilerName;
		private System.Windows.Forms.TextBox txtPrjName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public frmNewProjectDlg()
		{
			// InitializeComponent must run first, because the loader adds items to combo boxes
			// that it creates.
			InitializeComponent();
            LoadCompilerandTargetCombo();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The null check lets Dispose run even when no designer container was created.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.workSpcSetting = new System.Windows.Forms.GroupBox();
            this.cboTargetName = new System.Windows.Forms.ComboBox();
            this.browseDirBtn = new System.Windows.Forms.Button();
            this.cboCompilerName = new System.Windows.Forms.ComboBox();
            this.imgFileTypeLbl = new System.Windows.Forms.Label();
            this.tgtTypeLbl = new System.Windows.Forms.Label();
            this.txtPrjDir = new System.Windows.Forms.TextBox();
            this.prjDirLbl = new System.Windows.Forms.Label();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.prjNameLbl = new System.Windows.Forms.Label();
            this.btnCancelBtn = new System.Windows.Forms.Button();
            this.btnSaveBtn = new System.Windows.Forms.Button();
            this.workSpcSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // workSpcSetting
            // 
            this.workSpcSetting.Controls.Add(this.cboTargetName);
            this.workSpcSetting.Controls.Add(this.browseDirBtn);
            this.workSpcSetting.Controls.Add(this.cboCompilerName);
            this.workSpcSetting.Controls.Add(this.imgFileTypeLbl);
            this.workSpcSetting.Controls.Add(this.tgtTypeLbl);
            this.workSpcSetting.Controls.Add(this.txtPrjDir);
            this.workSpcSetting.Controls.Add(this.prjDirLbl);
            this.workSpcSetting.Controls.Add(this.txtPrjName);
            this.workSpcSetting.Controls.Add(this.prjNameLbl);
            this.workSpcSetting.Location = new System.Drawing.Point(19, 17);
            this.workSpcSetting.Name = "workSpcSetting";
            this.workSpcSetting.Size = new System.Drawing.Size(319, 168);
            this.workSpcSetting.TabIndex = 1;
            this.workSpcSetting.TabStop = false;
            // 
            // cboTargetName
            // 
            this.cboTargetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTargetName.ItemHeight = 13;
            this.cboTargetName.Location = new System.Drawing.Point(128, 120);
            this.cboTargetName.Name = "cboTargetName";
            this.cboTargetName.Size = new System.Drawing.Size(144, 21);
            this.cboTargetName.TabIndex = 11;
            // 
            // browseDirBtn
            // 
            this.browseDirBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.browseDirBtn.Location = new System.Drawing.Point(280, 56);
            this.browseDirBtn.Name = "browseDirBtn";
            this.browseDirBtn.Size = new System.Drawing.Size(24, 23);
            this.browseDirBtn.TabIndex = 4;
            this.browseDirBtn.Text = "......";
            this.browseDirBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.browseDirBtn.Click += new System.EventHandler(this.browseDirBtn_Click);
            // 
            // cboCompilerName
            // 
            this.cboCompilerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompilerName.ItemHeight = 13;
            this.cboCompilerName.Location = new System.Drawing.Point(128, 88);
            this.cboCompilerName.Name = "cboCompilerName";
            this.cboCompilerName.Size = new System.Drawing.Size(144, 21);
            this.cboCompilerName.TabIndex = 6;
            // 
            // imgFileTypeLbl
            // 
            this.imgFileTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgFileTypeLbl.Location = new System.Drawing.Point(15, 88);
            this.imgFileTypeLbl.Name = "imgFileTypeLbl";
            this.imgFileTypeLbl.Size = new System.Drawing.Size(105, 20);
            this.imgFileTypeLbl.TabIndex = 5;
            this.imgFileTypeLbl.Text = "Compiler";
            this.imgFileTypeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tgtTypeLbl
            // 
            this.tgtTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tgtTypeLbl.Location = new System.Drawing.Point(15, 120);
            this.tgtTypeLbl.Name = "tgtTypeLbl";
            this.tgtTypeLbl.Size = new System.Drawing.Size(105, 20);
            this.tgtTypeLbl.TabIndex = 10;
            this.tgtTypeLbl.Text = "Target";
            this.tgtTypeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrjDir
            // 
            this.txtPrjDir.Location = new System.Drawing.Point(128, 56);
            this.txtPrjDir.Name = "txtPrjDir";
            this.txtPrjDir.Size = new System.Drawing.Size(144, 20);
            this.txtPrjDir.TabIndex = 3;
            this.txtPrjDir.Text = "";
            // 
            // prjDirLbl
            // 
            this.prjDirLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.prjDirLbl.Location = new System.Drawing.Point(15, 56);
            this.prjDirLbl.Name = "prjDirLbl";
            this.prjDirLbl.Size = new System.Drawing.Size(105, 20);
            this.prjDirLbl.TabIndex = 2;
            this.prjDirLbl.Text = "Project Directory";
            this.prjDirLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrjName
            // 
            this.txtPrjName.Location = new System.Drawing.Point(128, 24);
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Size = new System.Drawing.Size(144, 20);
            this.txtPrjName.TabIndex = 1;
            this.txtPrjName.Text = "";
            // 
            // prjNameLbl
            // 
            this.prjNameLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prjNameLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.prjNameLbl.Location = new System.Drawing.Point(15, 24);
            this.prjNameLbl.Name = "prjNameLbl";
            this.prjNameLbl.Size = new System.Drawing.Size(105, 20);
            this.prjNameLbl.TabIndex = 0;
            this.prjNameLbl.Text = "Project Name";
            this.prjNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancelBtn
            // 
            this.btnCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelBtn.Location = new System.Drawing.Point(191, 193);
            this.btnCancelBtn.Name = "btnCancelBtn";
            this.btnCancelBtn.Size = new System.Drawing.Size(50, 23);
            this.btnCancelBtn.TabIndex = 15;
            this.btnCancelBtn.Text = "&Cancel";
            this.btnCancelBtn.Click += new System.EventHandler(this.btnCancelBtn_Click);
            // 
            // btnSaveBtn
            // 
            this.btnSaveBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSaveBtn.Location = new System.Drawing.Point(119, 193);
            this.btnSaveBtn.Name = "btnSaveBtn";
            this.btnSaveBtn.Size = new System.Drawing.Size(50, 23);
            this.btnSaveBtn.TabIndex = 14;
            this.btnSaveBtn.Text = "&Save";
            this.btnSaveBtn.Click += new System.EventHandler(this.btnSaveBtn_Click);
            // 
            // frmNewProjectDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 229);
            this.Controls.Add(this.btnCancelBtn);
            this.Controls.Add(this.btnSaveBtn);
            this.Controls.Add(this.workSpcSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewProjectDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Project";
            this.workSpcSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void browseDirBtn_Click(object sender, System.EventArgs e)
		{
			String StrDir = txtPrjDir.Text;
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			folderDialog.Description = "Select New Project's Directory";
            // An empty box leaves the dialog at its default folder rather than at an empty path.
            if (StrDir != String.Empty)
            {
                folderDialog.SelectedPath = StrDir;
            }
			// Cancelling the folder dialog writes back the text read at the start, so the box
			// keeps what the user had typed.
			if(folderDialog.ShowDialog() == DialogResult.OK)
			{
				txtPrjDir.Text = folderDialog.SelectedPath;
			}
			else
				txtPrjDir.Text = StrDir;
		}
		private void btnCancelBtn_Click(object sender, System.EventArgs e)
		{
            // The form closes because of the button's DialogResult of Cancel, which a form shown
            // with ShowDialog acts on. This handler only keeps the flag true.
            isCancelled = true;
        }
		private void btnSaveBtn_Click(object sender, System.EventArgs e)
		{
            // Allows only letters, digits and underscores, with at least one character. Because of
            // this, the project name cannot hold spaces or path characters when it is turned into
            // a file name.
            string  strPattern  = @"^\w+$";
            System.Text.RegularExpressions.Match matchResult 
                = System.Text.RegularExpressions.Regex.Match(txtPrjName.Text, strPattern,
                    System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            // For example, "Motor_1" passes, while "My Motor" or an empty box fails and the dialog
            // stays open.
            if(matchResult.Success == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid project name                         ","Mini IDE");
                return;
            }
			// Trim is used here and in the file check, but the stored projectDirectory is the
			// untrimmed text.
			if(System.IO.Directory.Exists(txtPrjDir.Text.Trim()) == false)
			{
				System.Windows.Forms.MessageBox.Show("Specified directory does'nt exist","Mini IDE",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			// The project file is the directory plus "\" plus the name plus ".dpr". For example,
			// C:\Work and Motor give C:\Work\Motor.dpr.
			if(System.IO.File.Exists(txtPrjDir.Text.Trim()+ @"\"+ txtPrjName.Text.Trim() + ".dpr"))
			{
				DialogResult result = System.Windows.Forms.MessageBox.Show("Project already exists, do you want to overwrite","Mini IDE",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
				// Answering No returns without closing, so the user can pick another name or
				// folder.
				if(result == DialogResult.No)
				{
					return;
                }
			}
			// All values are stored before isCancelled is cleared and the dialog closes, so a
			// caller that sees isCancelled false gets filled fields.
			projectName = txtPrjName.Text;
			// The name has already matched the pattern, so it holds no spaces to trim; the
			// directory text may still carry outer spaces.
			projectDirectory = txtPrjDir.Text;
			compilerName = cboCompilerName.Text;
			targetName = cboTargetName.Text;
			isCancelled = false;
			Close();
		}

        /// <summary>
        /// Lists the *.xml files found in the Compiler and Target folders under the application
        /// path, and picks the first of each list.
        /// </summary>
        private void LoadCompilerandTargetCombo()
		{
            // These one-element defaults are replaced by the GetFiles results. If the first
            // GetFiles call throws, neither list is filled.
            String[] CompilerXMLs = { "" };
            String[] TargetXMLs = { "" };
			try
			{                
                // The folders are looked up as Compiler and Target, joined to AppPath() with a
                // backslash.
                CompilerXMLs = System.IO.Directory.GetFiles(IDECommon.Common.AppPath() + @"\Compiler", "*.xml");
                TargetXMLs = System.IO.Directory.GetFiles(IDECommon.Common.AppPath() + @"\Target", "*.xml");
                // In name order, as Windows lists a folder (Mono lists it in no set order), so the
                // first compiler stays the same whichever compilers are added.
                Array.Sort(CompilerXMLs, StringComparer.OrdinalIgnoreCase);

                string name;
                // Each entry shown is the name that IDECommon.Common.GetFileNameAndPath gives for
                // the file path, not the full path.
                for (short i = 0; i < CompilerXMLs.Length; i++)
                {
                    IDECommon.Common.GetFileNameAndPath(CompilerXMLs[i], out name, false);
                    cboCompilerName.Items.Add(name);
                }
                // Items[0] throws if the folder has no xml files. The catch only logs it, and the
                // target list stays empty.
                cboCompilerName.Text = (String)(cboCompilerName.Items[0]);

                // Target files are added in the order GetFiles returns them, since only the
                // compiler array is sorted.
                for (short i = 0; i < TargetXMLs.Length; i++)
                {
                    IDECommon.Common.GetFileNameAndPath(TargetXMLs[i], out name, false);
                    cboTargetName.Items.Add(name);
                }
                cboTargetName.Text = (String)(cboTargetName.Items[0]);
			}
			catch(Exception ex)
			{
				// Any failure, such as a missing Compiler or Target folder, goes to the main
				// window's compiler log instead of stopping the dialog from opening.
				frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
			}
		}
	}
}
