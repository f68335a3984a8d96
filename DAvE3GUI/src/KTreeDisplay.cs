/*
 * Runs a dialog that collects a new workspace, a new project or both, and requires one item to be
 * chosen for each step shown in kDisplay1. The constructor builds one pair of labels per step in
 * grpInfo, loads the workspace tree into the hidden TvwTree and sets which name and path fields
 * are shown for the chosen mode. Each click in kDisplay1 comes back through NodeClickedEvent,
 * which updates the step labels and copies the checked ZENNEDEX node onto TvwTree. OnOK checks
 * every step and the names, builds the paths and leaves the results in the public cur* fields for
 * the caller. It then sets DialogResult to OK, which closes the dialog.
 */
using System;
using System.Windows.Forms;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
    public class KTreeDisplay : Form
    {
        #region Constants
        /// <summary>
        /// Pixel position of the first row in grpInfo. Each step row sits incY lower than the one
        /// above it.
        /// </summary>
        const int startX = 20;
        const int startY = 15;
        const int incX = 80;
        const int incY = 25;
        /// <summary>
        /// Prefix of the data label for each step. Labels are numbered from 1, as in "dataStep1",
        /// and are found again by name in grpInfo.Controls.
        /// </summary>
        const string DataLabelName = "dataStep";
        /// <summary>
        /// Prefix of the step title label for each step, numbered from 1, as in "Step1".
        /// </summary>
        const string StepLabelName = "Step";
        /// <summary>
        /// Text of a data label whose step has no item yet. StepsChecked compares the label text
        /// against this exact string to find steps that are still open.
        /// </summary>
        const string NotSelected = ": [ Not Selected ]";
        /// <summary>
        /// Passed to FileNameValidation.ValidateFileName, together with the name, full path and
        /// extension, for both workspace and project names.
        /// </summary>
        const int maxSize = 200; 
        #endregion
        //---------------------------------

        #region Private Attributes
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage3;
        private KDisplay kDisplay1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox prjInfoFrame;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox newPrjName;
        private System.Windows.Forms.Label newPrjNameLbl;
        private System.Windows.Forms.TextBox dir;
        private System.Windows.Forms.TextBox name;
        private System.Windows.Forms.Label dirLbl;
        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        public System.Windows.Forms.TreeView TvwTree;
        private System.Windows.Forms.CheckBox createDirChkBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        
        

        private bool initSyncInProgress = false;

        /// <summary>
        /// Holds the project explorer given to the second constructor.
        /// </summary>
        private ProjectExplorer prjTreeViewer;
        /// <summary>
        /// newWS and newPrj pick the mode: workspace only, workspace and project, or project only.
        /// If both are false, every mode branch in the constructor and OnOK is skipped.
        /// </summary>
        private bool newWS;
        private bool newPrj;
        /// <summary>
        /// The cur* fields are the dialog's results. OnOK fills them, and each directory ends with
        /// a backslash.
        /// </summary>
        public string curWSName;
        public string curWSDir;
        public string curPrjName;
        public string curPrjDir;
        #endregion
        //---------------------------------

        #region Overrided methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KTreeDisplay));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.TvwTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.kDisplay1 = new DAvE3GUI.KDisplay();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.prjInfoFrame = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.newPrjName = new System.Windows.Forms.TextBox();
            this.newPrjNameLbl = new System.Windows.Forms.Label();
            this.dir = new System.Windows.Forms.TextBox();
            this.name = new System.Windows.Forms.TextBox();
            this.dirLbl = new System.Windows.Forms.Label();
            this.nameLbl = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.createDirChkBox = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.prjInfoFrame.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(802, 431);
            this.splitContainer1.SplitterDistance = 335;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(335, 431);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.TvwTree);
            this.tabPage3.Controls.Add(this.kDisplay1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(327, 405);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Applications";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // TvwTree
            // 
            this.TvwTree.CheckBoxes = true;
            this.TvwTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TvwTree.ImageIndex = 0;
            this.TvwTree.ImageList = this.imageList1;
            this.TvwTree.Location = new System.Drawing.Point(3, 228);
            this.TvwTree.Name = "TvwTree";
            this.TvwTree.SelectedImageIndex = 0;
            this.TvwTree.Size = new System.Drawing.Size(323, 169);
            this.TvwTree.TabIndex = 2;
            this.TvwTree.Visible = false;
            this.TvwTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterCheck);
            this.TvwTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1.ico");
            this.imageList1.Images.SetKeyName(1, "2.ico");
            this.imageList1.Images.SetKeyName(2, "3.ico");
            this.imageList1.Images.SetKeyName(3, "FrmWrkLib.dll #1113.ico");
            this.imageList1.Images.SetKeyName(4, "dox.ico");
            // 
            // kDisplay1
            // 
            this.kDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kDisplay1.Location = new System.Drawing.Point(3, 3);
            this.kDisplay1.Name = "kDisplay1";
            this.kDisplay1.Size = new System.Drawing.Size(321, 399);
            this.kDisplay1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel1.Controls.Add(this.grpInfo);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.prjInfoFrame);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Size = new System.Drawing.Size(463, 431);
            this.splitContainer2.SplitterDistance = 154;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 16);
            this.panel1.TabIndex = 1;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.label1);
            this.grpInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpInfo.Location = new System.Drawing.Point(0, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(463, 142);
            this.grpInfo.TabIndex = 1;
            this.grpInfo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(startX, startY);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Selected Items from each step";
            // 
            // prjInfoFrame
            // 
            this.prjInfoFrame.Controls.Add(this.button1);
            this.prjInfoFrame.Controls.Add(this.cancelBtn);
            this.prjInfoFrame.Controls.Add(this.okBtn);
            this.prjInfoFrame.Controls.Add(this.newPrjName);
            this.prjInfoFrame.Controls.Add(this.newPrjNameLbl);
            this.prjInfoFrame.Controls.Add(this.dir);
            this.prjInfoFrame.Controls.Add(this.name);
            this.prjInfoFrame.Controls.Add(this.dirLbl);
            this.prjInfoFrame.Controls.Add(this.nameLbl);
            this.prjInfoFrame.Controls.Add(this.groupBox2);
            this.prjInfoFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prjInfoFrame.Location = new System.Drawing.Point(0, 0);
            this.prjInfoFrame.Name = "prjInfoFrame";
            this.prjInfoFrame.Size = new System.Drawing.Size(463, 273);
            this.prjInfoFrame.TabIndex = 1;
            this.prjInfoFrame.TabStop = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(149, 206);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 25);
            this.button1.TabIndex = 33;
            this.button1.Text = "&Cancel";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(354, 172);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(54, 25);
            this.cancelBtn.TabIndex = 32;
            this.cancelBtn.Text = "&Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.okBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.Location = new System.Drawing.Point(283, 172);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(54, 25);
            this.okBtn.TabIndex = 31;
            this.okBtn.Text = "&OK";
            this.okBtn.Click += new System.EventHandler(this.OnOK);
            // 
            // newPrjName
            // 
            this.newPrjName.Location = new System.Drawing.Point(132, 92);
            this.newPrjName.Name = "newPrjName";
            this.newPrjName.Size = new System.Drawing.Size(170, 21);
            this.newPrjName.TabIndex = 28;
            // 
            // newPrjNameLbl
            // 
            this.newPrjNameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPrjNameLbl.Location = new System.Drawing.Point(20, 92);
            this.newPrjNameLbl.Name = "newPrjNameLbl";
            this.newPrjNameLbl.Size = new System.Drawing.Size(112, 24);
            this.newPrjNameLbl.TabIndex = 25;
            this.newPrjNameLbl.Text = "Project Name";
            // 
            // dir
            // 
            this.dir.Location = new System.Drawing.Point(132, 60);
            this.dir.Name = "dir";
            this.dir.ReadOnly = true;
            this.dir.Size = new System.Drawing.Size(257, 21);
            this.dir.TabIndex = 27;
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(132, 28);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(170, 21);
            this.name.TabIndex = 26;
            this.name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.name_KeyUp);
            this.name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.name_KeyPress);
            this.name.TextChanged += new System.EventHandler(this.name_TextChanged);
            // 
            // dirLbl
            // 
            this.dirLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirLbl.Location = new System.Drawing.Point(20, 60);
            this.dirLbl.Name = "dirLbl";
            this.dirLbl.Size = new System.Drawing.Size(112, 24);
            this.dirLbl.TabIndex = 24;
            this.dirLbl.Text = "Workspace Path";
            // 
            // nameLbl
            // 
            this.nameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nameLbl.Location = new System.Drawing.Point(20, 28);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(112, 24);
            this.nameLbl.TabIndex = 23;
            this.nameLbl.Text = "Workspace Name";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.browseBtn);
            this.groupBox2.Controls.Add(this.createDirChkBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(439, 136);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // browseBtn
            // 
            this.browseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseBtn.Location = new System.Drawing.Point(383, 49);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(27, 20);
            this.browseBtn.TabIndex = 29;
            this.browseBtn.Text = "...";
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // createDirChkBox
            // 
            this.createDirChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createDirChkBox.Location = new System.Drawing.Point(228, 106);
            this.createDirChkBox.Name = "createDirChkBox";
            this.createDirChkBox.Size = new System.Drawing.Size(168, 24);
            this.createDirChkBox.TabIndex = 0;
            this.createDirChkBox.Text = "Create Directory for New Workspace";
            this.createDirChkBox.Visible = false;
            // 
            // KTreeDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 431);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KTreeDisplay";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KTreeDisplay";
            this.Load += new System.EventHandler(this.KTreeDisplay_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.prjInfoFrame.ResumeLayout(false);
            this.prjInfoFrame.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        } 
        #endregion
        //------------------- Members Functions -------------------

        #region Constructors
        public KTreeDisplay()
        {
            // Uses no mode flags, so both stay false and the designer's field layout is kept.
            InitializeComponent();
            // Subscribes before the data labels are created, but nothing is raised until the user
            // clicks or the form loads.
            this.kDisplay1.NodeClickedEvent += new NodeClicked(kDisplay1_NodeClickedEvent);
            CreateSteps();
        }

        public KTreeDisplay(ProjectExplorer tvw, bool newWS, bool newPrj, string wsDir)
        {
            InitializeComponent();
            this.kDisplay1.NodeClickedEvent += new NodeClicked(kDisplay1_NodeClickedEvent);			
            // Must run before the form loads, so that the "dataStepN" labels already exist when
            // NodeClickedEvent handlers look them up.
            CreateSteps();
            prjTreeViewer = tvw;
            // Fills the hidden TvwTree from the workspace manager's tree so that MarkTvwTree can
            // mirror the selection made in kDisplay1.
            RefreshKTree();
            TvwTree.ExpandAll();
            this.newWS = newWS;
            this.newPrj = newPrj;
            this.curWSDir = wsDir;
            // The check box is hidden in every mode, so the workspace path always gets a subfolder
            // named after the workspace.
            this.createDirChkBox.Checked = true;
            if ((newWS == true) && (newPrj == false))
            {
                this.Text = "Create New Workspace";
                name.Visible = true;
                nameLbl.Visible = true;
                nameLbl.Text = "Workspace Name :";
                dir.Visible = true;
                dir.ReadOnly = true;
                dirLbl.Visible = true;
                dirLbl.Text = "Workspace Path :";
                newPrjName.Visible = false;
                newPrjNameLbl.Visible = false;
                createDirChkBox.Visible = false;
                // Pre-fills the path with the one OnOK saved the last time a workspace was
                // created.
                dir.Text = Utility.Instance.GetLastWSPath();
            }
            if ((newWS == true) && (newPrj == true))
            {
                this.Text = "Create New Workspace & Project";
                name.Visible = true;
                nameLbl.Visible = true;
                nameLbl.Text = "Workspace Name :";
                dir.Visible = true;
                dir.ReadOnly = true;
                dirLbl.Visible = true;
                dirLbl.Text = "Workspace Path :";
                newPrjName.Visible = true;
                newPrjNameLbl.Visible = true;
                newPrjNameLbl.Text = "Project Name :";
                createDirChkBox.Visible = false;
                dir.Text = Utility.Instance.GetLastWSPath();
            }
            if ((newWS == false) && (newPrj == true))
            {
                this.Text = "Create New Project";
                name.Visible = true;
                // When no project trees are loaded, the current solution name is suggested as the
                // project name. The path becomes the workspace directory plus that name, for
                // example "C:\ws\" + "Foo" gives "C:\ws\Foo\".
                if (WorkspaceMgr.Instance.prjTrees.Count <= 0)
                {
                    name.Text = WorkspaceMgr.Instance.CurSlnName;
                }
                nameLbl.Visible = true;
                nameLbl.Text = "Project Name :";
                dir.Visible = true;
                if (WorkspaceMgr.Instance.prjTrees.Count <= 0)
                {
                    dir.Text = curWSDir + name.Text + "\\";
                }
                else
                {
                    dir.Text = curWSDir;
                }
                dir.ReadOnly = true;
                dirLbl.Visible = true;
                dirLbl.Text = "Project Path :";
                newPrjName.Visible = false;
                newPrjNameLbl.Visible = false;
                createDirChkBox.Visible = false;
                this.browseBtn.Visible = false;
            }
            // Puts focus on the name box, so Enter there triggers OK through name_KeyPress.
            name.Select();
        } 
        #endregion
        //------------------- Members Functions -------------------

        #region Methods
        public void RefreshKTree()
        {
            // Rebuilds kTreeRoot in the workspace manager before clearing and refilling the view.
            // The old nodes are removed first so that entries do not appear twice.
            WorkspaceMgr.Instance.FormKTree();
            TvwTree.Nodes.Clear();
            FillKTree(WorkspaceMgr.Instance.kTreeRoot);
            if (TvwTree.Nodes.Count > 0)
            {
                TvwTree.SelectedNode = TvwTree.Nodes[0];
            }
        }

        /// <summary>
        /// Adds two labels to grpInfo for each entry in kDisplay1.Levels: a bold title "Step N :
        /// level" and a red data label to its right. With startY 15 and incY 25, rows sit at y =
        /// 40, 65, 90 and so on.
        /// </summary>
        private void CreateSteps()
        {
            int xpos = startX;
            int ypos = startY;
            for (int i = 0; i < kDisplay1.Levels.Length; i++)
            {
                string levelStr = kDisplay1.Levels[i];
                ypos = incY + ypos;
                Label lvl = new Label();
                lvl.AutoSize = true;
                lvl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lvl.Text = "Step " + (i + 1).ToString() + " : " + levelStr;
                lvl.Name = StepLabelName + (i + 1).ToString();
                lvl.Location = new System.Drawing.Point(xpos, ypos);
                grpInfo.Controls.Add(lvl);

                Label nameOfData = new Label();
                nameOfData.AutoSize = true;
                nameOfData.ForeColor = System.Drawing.Color.Red;
                nameOfData.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                nameOfData.Text = NotSelected;
                nameOfData.Name = DataLabelName + (i + 1).ToString();
                // Places the data label at startX plus the width of the title label already added,
                // so it follows the title on the same row.
                nameOfData.Location = new System.Drawing.Point(xpos + grpInfo.Controls[StepLabelName + (i + 1).ToString()].Width, ypos);

                grpInfo.Controls.Add(nameOfData);
            }
        }

        /// <summary>
        /// Adds a label with the given text at the header position (startX, startY) in grpInfo and
        /// returns it.
        /// </summary>
        private Label CreateLabel(string levelStr)
        {
            Label lvl = new Label();
            lvl.Text = levelStr;
            lvl.Location = new System.Drawing.Point(startX, startY);
            grpInfo.Controls.Add(lvl);
            return lvl;
        }

        /// <summary>
        /// The step number is the part of ndInfo.level before the first dot, so "2.1" gives step 2.
        /// This assumes the node's Tag is a KTreeNode whose level starts with a number.
        /// </summary>
        private void kDisplay1_NodeClickedEvent(TreeNode node)
        {
            KTreeNode kTreeNode = node.Tag as KTreeNode;
            string str = kTreeNode.ndInfo.level;
            int level = int.Parse(str.Split('.')[0]);

            // Only a checked leaf fills a step. Clicking a group node or unchecking a node leaves
            // the labels unchanged.
            if (node.Checked && node.Nodes.Count == 0)
            {
                (grpInfo.Controls[DataLabelName + level.ToString()] as Label).ForeColor = System.Drawing.Color.Blue;
                (grpInfo.Controls[DataLabelName + level.ToString()] as Label).Text = ": [" + kTreeNode.ndInfo.name + "]";
                // Clears only the step right after this one. The last step has no following label,
                // so it is skipped.
                if (level < kDisplay1.Levels.Length)
                {
                    (grpInfo.Controls[DataLabelName + (level + 1).ToString()] as Label).ForeColor = System.Drawing.Color.Red;
                    (grpInfo.Controls[DataLabelName + (level + 1).ToString()] as Label).Text = NotSelected;
                }
            }
            // Runs on every click, checked or not, so TvwTree follows whichever ZENNEDEX node
            // kDisplay1 now reports as checked.
            MarkTvwTree();
        }

        /// <summary>
        /// Scans the steps in order. The first one still showing NotSelected is named in a message,
        /// and the method returns false.
        /// </summary>
        private bool StepsChecked()
        {
            for (int i = 0; i < kDisplay1.Levels.Length; i++)
            {
                if ((grpInfo.Controls[DataLabelName + (i + 1).ToString()] as Label).Text == NotSelected)
                {
                    MessageBox.Show("Please select " + (grpInfo.Controls[StepLabelName + (i + 1).ToString()] as Label).Text + " in the Tree                    ", "DAvE Drive", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// okBtn has no DialogResult of its own (on Mono it would close the form before these
        /// checks), so the form stays open on any early return below. Only the final assignment at
        /// the end closes the dialog.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            // Sets DialogResult to None at the start, so every early return below keeps the form
            // open.
            this.DialogResult = DialogResult.None;
            this.okBtn.Select();
            if (!StepsChecked())
                return;
            if (newWS == true && newPrj == false)
            {
                string newWSDir = dir.Text.Trim();
                if (newWSDir == string.Empty)
                {
                    MessageBox.Show("Workspace Directory cannot be empty.", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                curWSName = name.Text.Trim();
                if (curWSName == string.Empty)
                {
                    MessageBox.Show("Workspace Name cannot be empty.", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A drive root such as "C:\" already ends in a backslash, so only a path that is
                // not a root gets one added. For example, "D:\Work" with the name "WS1" becomes
                // "D:\Work\WS1\", and fn becomes "D:\Work\WS1\WS1".
                System.IO.DirectoryInfo workspaceDir = new System.IO.DirectoryInfo(newWSDir);
                curWSDir = newWSDir;
                if (workspaceDir.FullName != workspaceDir.Root.FullName)
                    curWSDir = curWSDir + @"\";
                if (createDirChkBox.Checked == true)
                {
                    curWSDir = curWSDir + curWSName + @"\";
                }
                string fn = curWSDir + curWSName;
                // Validates the name together with the full path and the workspace extension. On
                // failure the name is selected so the user can type over it.
                if (FileNameValidation.ValidateFileName(curWSName, ref fn,
                    FileNameValidation.WSFileExt, "Workspace", maxSize, true) == false)
                {
                    name.Focus();
                    name.SelectAll();
                    return;
                }

                MessageBox.Show("Workspace - \"" + curWSName + "\" will be created in \"" + curWSDir + "\".", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (newWS == true && newPrj == true)
            {
                string newWSDir = dir.Text.Trim();
                if (newWSDir == string.Empty)
                {
                    MessageBox.Show("Workspace Directory cannot be empty.", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                curWSName = name.Text.Trim();
                if (curWSName == string.Empty)
                {
                    MessageBox.Show("Workspace Name cannot be empty.", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                System.IO.DirectoryInfo workspaceDir = new System.IO.DirectoryInfo(newWSDir);
                curWSDir = newWSDir;
                if (workspaceDir.FullName != workspaceDir.Root.FullName)
                    curWSDir = curWSDir + @"\";
                if (createDirChkBox.Checked == true)
                {
                    curWSDir = curWSDir + curWSName + @"\";
                }
                string fn = curWSDir + curWSName;
                if (FileNameValidation.ValidateFileName(curWSName, ref fn,
                    FileNameValidation.WSFileExt, "Workspace", maxSize, true) == false)
                {
                    name.Focus();
                    name.SelectAll();
                    return;
                }

                curPrjName = newPrjName.Text.Trim();
                if (curPrjName == string.Empty)
                {
                    MessageBox.Show("Project Name cannot be empty.", "New Workspace & Project",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The project folder is nested in the workspace folder. For example,
                // "D:\Work\WS1\" with "P1" gives "D:\Work\WS1\P1\", and fp is "...\P1\P1".
                curPrjDir = curWSDir + curPrjName + @"\";
                string fp = curPrjDir + curPrjName;
                if (FileNameValidation.ValidateFileName(curPrjName, ref fp,
                    FileNameValidation.PJFileExt, "Project", maxSize, true) == false)
                {
                    newPrjName.Focus();
                    newPrjName.SelectAll();
                    return;
                }
                MessageBox.Show("Workspace - \"" + curWSName + "\" will be created in \"" + curWSDir + "\" and Project - \"" + curPrjName +
                    "\" will be created in \"" + curPrjDir + "\".", "New Workspace & Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (newWS == false && newPrj == true)
            {
                string newPrjDir = dir.Text.Trim();
                if (newPrjDir == string.Empty)
                {
                    MessageBox.Show("Project Directory cannot be empty.", "New Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                curPrjName = name.Text.Trim();
                if (curPrjName == string.Empty)
                {
                    MessageBox.Show("Project Name cannot be empty.", "New Project", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // In project-only mode the path comes from the dir box, which name_TextChanged
                // keeps equal to curWSDir + name + "\".
                curPrjDir = dir.Text;
                string fp = curPrjDir + curPrjName;
                if (FileNameValidation.ValidateFileName(curPrjName, ref fp,
                    FileNameValidation.PJFileExt, "Project", maxSize, true) == false)
                {
                    name.Focus();
                    name.SelectAll();
                    return;
                }
                MessageBox.Show("Project - \"" + curPrjName + "\" will be created in \"" + curPrjDir + "\".", "New Project",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (newWS)
            {
                // Stores the path as typed, without the workspace subfolder, in the registry.
                // GetLastWSPath reads it back at 439, 455 and 735.
                Utility.Instance.RegistryW(Utility.Instance.AppRegPath, Utility.Instance.LastWSPathRegKey, dir.Text.Trim());
            }
            MarkTvwTree();
            // Only this line closes the dialog, and only after all the checks for the active mode
            // have passed.
            DialogResult = DialogResult.OK;
        }

        private void MarkTvwTree()
        {
            // Reads the ZENNEDEX node currently checked in kDisplay1. If there is one, its
            // NDISFilePath is searched for under the first root of TvwTree.
            TreeNode chkZennedexNode = kDisplay1.GetCheckedZennedexNode;
            if (chkZennedexNode != null)
            {
                KTreeNode kTreeNode = chkZennedexNode.Tag as KTreeNode;
                FindMarkTree(kTreeNode.NDISFilePath, TvwTree.Nodes[0].Nodes);
            }
        }

        /// <summary>
        /// Searches depth first and compares paths without regard to case or outer spaces. A match
        /// sets Checked, which fires TvwTree_AfterCheck, and ends the search of that collection.
        /// Nodes whose Tag is not a KTreeNode are skipped together with their children.
        /// </summary>
        private void FindMarkTree(string ndisFilePath, TreeNodeCollection treeNodeCollection)
        {
            KTreeNode kTreeNode = null;
            foreach (TreeNode node in treeNodeCollection)
            {
                kTreeNode = node.Tag as KTreeNode;
                if (kTreeNode != null)
                {
                    if (string.Compare(ndisFilePath.ToUpper().Trim(), kTreeNode.NDISFilePath.ToUpper().Trim(), true) == 0)
                    {
                        node.Checked = true;
                        return;
                    }
                    FindMarkTree(ndisFilePath, node.Nodes);
                }
            }
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fldDlg = new FolderBrowserDialog();
            // An empty path box is filled with the last saved workspace path first, so the folder
            // dialog opens there.
            if (dir.Text.Trim() == "")
            {
                dir.Text = Utility.Instance.GetLastWSPath();
            }

            if ((dir.Text != null) || dir.Text != string.Empty)
            {
                fldDlg.SelectedPath = dir.Text;
            }
            if (fldDlg.ShowDialog() == DialogResult.OK)
            {
                // Replaces the path only when the user confirms the folder dialog. Cancelling
                // keeps the previous text.
                dir.Text = fldDlg.SelectedPath;
            }
            this.okBtn.Select();
        }

        /// <summary>
        /// Adds each top-level KTreeNode as a root of TvwTree. A tree with no node dictionary adds
        /// nothing.
        /// </summary>
        public void FillKTree(KTree kTree)
        {
            if (kTree.kTreeNodes != null)
            {
                foreach (KTreeNode kTreeNode in kTree.kTreeNodes.Values)
                {
                    this.FillKTree(kTreeNode, TvwTree.Nodes);
                }
            }
        }

        private void FillKTree(KTreeNode Node, TreeNodeCollection ParentNode)
        {
            if (Node == null)
            {
                return;
            }
            // An unknown type string keeps the SelectionNode default and is shown with the
            // selection icon.
            KTreeNodeTypes type = KTreeNodeTypes.SelectionNode;
            switch (Node.ndInfo.type)
            {
                case "SELECTION":
                    type = KTreeNodeTypes.SelectionNode;
                    break;

                case "GROUP":
                    type = KTreeNodeTypes.GroupNode;
                    break;

                case "ZENNEDEX":
                    type = KTreeNodeTypes.ZENNEDEXNode;
                    break;
            }

            // Children are then added under the returned collection, so the view keeps the KTree
            // hierarchy.
            TreeNodeCollection NewParent = AddNodeToTree(Node, ParentNode, type);


            if (Node.kTreeNodes != null)
            {
                foreach (KTreeNode kTreeNode in Node.kTreeNodes.Values)
                {
                    FillKTree(kTreeNode, NewParent);
                }
            }
        }

        private TreeNodeCollection AddNodeToTree(KTreeNode Node, TreeNodeCollection ParentNode, KTreeNodeTypes nodeType)
        {
            TreeNode NewNode = ExtractNodeFromKTreeNode(Node, nodeType);

            // If no node was built, the parent's collection is returned, so the children would
            // attach one level higher.
            if (NewNode == null)
            {
                return ParentNode;
            }

            if (ParentNode != null)
            {
                ParentNode.Add(NewNode);
            }
            return NewNode.Nodes;

        }

        /// <summary>
        /// The image indices point into imageList1: 2 is for selections, 0 for groups and the
        /// default case, and 3 for ZENNEDEX nodes.
        /// </summary>
        private TreeNode ExtractNodeFromKTreeNode(KTreeNode node, KTreeNodeTypes nodeType)
        {
            TreeNode newNode = new TreeNode(node.ndInfo.Name);
            // The Tag holds the source KTreeNode, and the check handlers and FindMarkTree cast it
            // back.
            newNode.Tag = node;
            switch (nodeType)
            {
                case KTreeNodeTypes.SelectionNode:
                    newNode.ImageIndex = 2;
                    newNode.SelectedImageIndex = 2;
                    break;
                case KTreeNodeTypes.GroupNode:
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    break;
                case KTreeNodeTypes.ZENNEDEXNode:
                    newNode.ImageIndex = 3;
                    newNode.SelectedImageIndex = 3;
                    break;
                default:
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    break;
            }
            return newNode;
        }

        private void name_TextChanged(object sender, EventArgs e)
        {
            // Only in project-only mode does the path follow the name. For example, with curWSDir
            // "C:\ws\", typing "P1" shows "C:\ws\P1\".
            if ((newWS == false) && (newPrj == true))
            {
                dir.Text = curWSDir + name.Text.Trim() + @"\";
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }

        private void TvwTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Root nodes are ignored. For any other node the whole tree is unchecked, this node's
            // new state is restored and all its ancestors are checked, so at most one path stays
            // checked. Each KTreeNode.Selected flag is updated to match its check box.
            bool check = e.Node.Checked;
            if (e.Node.Parent != null)
            {
                //  If we could get rid of the event firing, I wouldn't have to un-register it
                //  but the code would be riddled with if statements to prevent endless recursion
                this.TvwTree.AfterCheck -=
                    new TreeViewEventHandler(this.TvwTree_AfterCheck);
                // Runs while the handler is detached, so the Checked changes it makes do not
                // trigger this handler again.
                this.UnCheckChildNodes(this.TvwTree.Nodes);
                e.Node.Checked = check;
                (e.Node.Tag as KTreeNode).Selected = check;
                this.CheckParentNode(e.Node.Parent);
                this.TvwTree.AfterCheck +=
                    new TreeViewEventHandler(this.TvwTree_AfterCheck);
            }

        }

        /// <summary>
        /// Walks up to the root, checking each ancestor and marking its KTreeNode as selected. This
        /// relies on every Tag being a KTreeNode.
        /// </summary>
        private void CheckParentNode(TreeNode node)
        {
            if (node != null)
            {
                node.Checked = true;
                ((KTreeNode)node.Tag).Selected = true;
                CheckParentNode(node.Parent);
            }
        }

        /// <summary>
        /// Clears the check box and the Selected flag on every node in the subtree.
        /// </summary>
        private void UnCheckChildNodes(TreeNodeCollection nodes)
        {
            if (nodes != null)
            {
                foreach (TreeNode node in nodes)
                {
                    node.Checked = false;
                    ((KTreeNode)node.Tag).Selected = false;
                    UnCheckChildNodes(node.Nodes);
                }
            }
        }

        private void TvwTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void name_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. It runs OnOK as if the OK button had been clicked.
            if (e.KeyChar == (char)13)
            {
                okBtn.PerformClick();
            }
        }

        private void name_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key except Tab copies the workspace name into the project name box. Any
            // project name typed earlier is replaced the next time a key is released in the name
            // box.
            if (e.KeyCode != Keys.Tab)
            {
                this.newPrjName.Text = "";
                this.newPrjName.Text = this.name.Text;
            }
        }

        private void KTreeDisplay_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has built the step labels and subscribed to
            // NodeClickedEvent, so any NodeClickedEvent this raises finds the labels in place.
            this.kDisplay1.NotifyCheckedNodes();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // This button is hidden by the designer. Its click only copies kDisplay1's checked
            // ZENNEDEX node onto TvwTree.
            MarkTvwTree();
        } 
        #endregion
    }
}
