namespace DAvE3GUI
{
	partial class MainMDI
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMDI));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RecentWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cfgBrowserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewPrjExplorerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewErrorLgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewCloseDlgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewClearLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolBarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewFullScreenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bldLastGenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GenerateAndBuild = new System.Windows.Forms.ToolStripMenuItem();
			this.ideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.addInsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frameWorkdHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.applicationHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blockCommutationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fieldOrientedControlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runTimeControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStrip = new System.Windows.Forms.ToolStrip();
			this.tBtnNewPrj = new System.Windows.Forms.ToolStripButton();
			this.tBtnOpenPrj = new System.Windows.Forms.ToolStripButton();
			this.tBtnOpenWs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tBtnCloseWs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tBtnSaveProject = new System.Windows.Forms.ToolStripButton();
			this.tBtnSaveWs = new System.Windows.Forms.ToolStripButton();
			this.tBtnWsAs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tBtnGenerate = new System.Windows.Forms.ToolStripButton();
			this.tBtnGenerateAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tBtnBuildSoln = new System.Windows.Forms.ToolStripButton();
			this.tBtnIde = new System.Windows.Forms.ToolStripButton();
			this.tBtnCfgBrower = new System.Windows.Forms.ToolStripButton();
			this.tBtnClub = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tBtnCanCP = new System.Windows.Forms.ToolStripButton();
			this.tBtnUARTCp = new System.Windows.Forms.ToolStripButton();
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.splitterPrjWnd = new System.Windows.Forms.Splitter();
			this.splitterErrWnd = new System.Windows.Forms.Splitter();
			this.logView = new ErrorWindow();
			this.prjTreeViewer = new ProjectExplorer();
			this.mainMenu.SuspendLayout();
			this.ToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			this.imageList.Images.SetKeyName(4, "");
			this.imageList.Images.SetKeyName(5, "");
			this.imageList.Images.SetKeyName(6, "");
			this.imageList.Images.SetKeyName(7, "");
			this.imageList.Images.SetKeyName(8, "");
			this.imageList.Images.SetKeyName(9, "CanCon.ico");
			this.imageList.Images.SetKeyName(10, "UARTConCol.ico");
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.toolsMenuItem,
            this.addInsMenuItem,
            this.helpMenuItem});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(752, 24);
			this.mainMenu.TabIndex = 15;
			this.mainMenu.Text = "menuStrip1";
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.closeMenuItem,
            this.deleteMenuItem,
            this.RecentWsMenuItem,
            this.exitMenuItem});
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileMenuItem.Text = "&File";
			// 
			// newMenuItem
			// 
			this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newWsMenuItem,
            this.newProjectMenuItem});
			this.newMenuItem.Name = "newMenuItem";
			this.newMenuItem.Size = new System.Drawing.Size(175, 22);
			this.newMenuItem.Text = "&New";
			// 
			// newWsMenuItem
			// 
			this.newWsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newWsMenuItem.Image")));
			this.newWsMenuItem.Name = "newWsMenuItem";
			this.newWsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.newWsMenuItem.Size = new System.Drawing.Size(180, 22);
			this.newWsMenuItem.Text = "Workspace";
			this.newWsMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// newProjectMenuItem
			// 
			this.newProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newProjectMenuItem.Image")));
			this.newProjectMenuItem.Name = "newProjectMenuItem";
			this.newProjectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newProjectMenuItem.Size = new System.Drawing.Size(180, 22);
			this.newProjectMenuItem.Text = "Project";
			this.newProjectMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// openMenuItem
			// 
			this.openMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openWsMenuItem,
            this.openProjectMenuItem});
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.Size = new System.Drawing.Size(175, 22);
			this.openMenuItem.Text = "&Open";
			// 
			// openWsMenuItem
			// 
			this.openWsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openWsMenuItem.Image")));
			this.openWsMenuItem.Name = "openWsMenuItem";
			this.openWsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openWsMenuItem.Size = new System.Drawing.Size(178, 22);
			this.openWsMenuItem.Text = "Workspace";
			this.openWsMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// openProjectMenuItem
			// 
			this.openProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openProjectMenuItem.Image")));
			this.openProjectMenuItem.Name = "openProjectMenuItem";
			this.openProjectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.openProjectMenuItem.Size = new System.Drawing.Size(178, 22);
			this.openProjectMenuItem.Text = "Project";
			this.openProjectMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveWsMenuItem,
            this.saveProjectMenuItem});
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.Size = new System.Drawing.Size(175, 22);
			this.saveMenuItem.Text = "&Save";
			// 
			// saveWsMenuItem
			// 
			this.saveWsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveWsMenuItem.Image")));
			this.saveWsMenuItem.Name = "saveWsMenuItem";
			this.saveWsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveWsMenuItem.Size = new System.Drawing.Size(176, 22);
			this.saveWsMenuItem.Text = "Workspace";
			this.saveWsMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// saveProjectMenuItem
			// 
			this.saveProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveProjectMenuItem.Image")));
			this.saveProjectMenuItem.Name = "saveProjectMenuItem";
			this.saveProjectMenuItem.Size = new System.Drawing.Size(176, 22);
			this.saveProjectMenuItem.Text = "Active Project";
			this.saveProjectMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// closeMenuItem
			// 
			this.closeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeWsMenuItem,
            this.closeProjectMenuItem});
			this.closeMenuItem.Name = "closeMenuItem";
			this.closeMenuItem.Size = new System.Drawing.Size(175, 22);
			this.closeMenuItem.Text = "&Close";
			// 
			// closeWsMenuItem
			// 
			this.closeWsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeWsMenuItem.Image")));
			this.closeWsMenuItem.Name = "closeWsMenuItem";
			this.closeWsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.closeWsMenuItem.Size = new System.Drawing.Size(191, 22);
			this.closeWsMenuItem.Text = "Workspace";
			this.closeWsMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// closeProjectMenuItem
			// 
			this.closeProjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeProjectMenuItem.Image")));
			this.closeProjectMenuItem.Name = "closeProjectMenuItem";
			this.closeProjectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.closeProjectMenuItem.Size = new System.Drawing.Size(191, 22);
			this.closeProjectMenuItem.Text = "Active Project";
			this.closeProjectMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteProjectMenuItem});
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(175, 22);
			this.deleteMenuItem.Text = "&Delete";
			// 
			// deleteProjectMenuItem
			// 
			this.deleteProjectMenuItem.Name = "deleteProjectMenuItem";
			this.deleteProjectMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deleteProjectMenuItem.Text = "Active Project";
			this.deleteProjectMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// RecentWsMenuItem
			// 
			this.RecentWsMenuItem.Name = "RecentWsMenuItem";
			this.RecentWsMenuItem.Size = new System.Drawing.Size(175, 22);
			this.RecentWsMenuItem.Text = "&Recent Workspace";
			this.RecentWsMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitMenuItem.Image")));
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Size = new System.Drawing.Size(175, 22);
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cfgBrowserMenuItem,
            this.viewPrjExplorerMenuItem,
            this.viewErrorLgMenuItem,
            this.viewCloseDlgMenuItem,
            this.viewClearLogMenuItem,
            this.viewToolBarMenuItem,
            this.viewFullScreenMenuItem});
			this.viewMenuItem.Name = "viewMenuItem";
			this.viewMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewMenuItem.Text = "&View";
			// 
			// cfgBrowserMenuItem
			// 
			this.cfgBrowserMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cfgBrowserMenuItem.Image")));
			this.cfgBrowserMenuItem.Name = "cfgBrowserMenuItem";
			this.cfgBrowserMenuItem.Size = new System.Drawing.Size(162, 22);
			this.cfgBrowserMenuItem.Text = "&Config Browser";
			this.cfgBrowserMenuItem.Visible = false;
			this.cfgBrowserMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewPrjExplorerMenuItem
			// 
			this.viewPrjExplorerMenuItem.Checked = true;
			this.viewPrjExplorerMenuItem.CheckOnClick = true;
			this.viewPrjExplorerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewPrjExplorerMenuItem.Name = "viewPrjExplorerMenuItem";
			this.viewPrjExplorerMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewPrjExplorerMenuItem.Text = "Project Explorer";
			this.viewPrjExplorerMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewErrorLgMenuItem
			// 
			this.viewErrorLgMenuItem.Checked = true;
			this.viewErrorLgMenuItem.CheckOnClick = true;
			this.viewErrorLgMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewErrorLgMenuItem.Name = "viewErrorLgMenuItem";
			this.viewErrorLgMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewErrorLgMenuItem.Text = "Error Log";
			this.viewErrorLgMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewCloseDlgMenuItem
			// 
			this.viewCloseDlgMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewCloseDlgMenuItem.Image")));
			this.viewCloseDlgMenuItem.Name = "viewCloseDlgMenuItem";
			this.viewCloseDlgMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewCloseDlgMenuItem.Text = "Close Dialogs";
			this.viewCloseDlgMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewClearLogMenuItem
			// 
			this.viewClearLogMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewClearLogMenuItem.Image")));
			this.viewClearLogMenuItem.Name = "viewClearLogMenuItem";
			this.viewClearLogMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewClearLogMenuItem.Text = "Clear Error Log";
			this.viewClearLogMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewToolBarMenuItem
			// 
			this.viewToolBarMenuItem.Checked = true;
			this.viewToolBarMenuItem.CheckOnClick = true;
			this.viewToolBarMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewToolBarMenuItem.Name = "viewToolBarMenuItem";
			this.viewToolBarMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewToolBarMenuItem.Text = "ToolBar";
			this.viewToolBarMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// viewFullScreenMenuItem
			// 
			this.viewFullScreenMenuItem.CheckOnClick = true;
			this.viewFullScreenMenuItem.Name = "viewFullScreenMenuItem";
			this.viewFullScreenMenuItem.Size = new System.Drawing.Size(162, 22);
			this.viewFullScreenMenuItem.Text = "Full Screen";
			this.viewFullScreenMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GenerateMenuItem,
            this.GenerateAllMenuItem,
            this.bldLastGenMenuItem,
            this.GenerateAndBuild,
            this.ideMenuItem,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
			this.toolsMenuItem.Name = "toolsMenuItem";
			this.toolsMenuItem.Size = new System.Drawing.Size(44, 20);
			this.toolsMenuItem.Text = "&Tools";
			// 
			// GenerateMenuItem
			// 
			this.GenerateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GenerateMenuItem.Image")));
			this.GenerateMenuItem.Name = "GenerateMenuItem";
			this.GenerateMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.GenerateMenuItem.Size = new System.Drawing.Size(290, 22);
			this.GenerateMenuItem.Text = "Generate";
			this.GenerateMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// GenerateAllMenuItem
			// 
			this.GenerateAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GenerateAllMenuItem.Image")));
			this.GenerateAllMenuItem.Name = "GenerateAllMenuItem";
			this.GenerateAllMenuItem.Size = new System.Drawing.Size(290, 22);
			this.GenerateAllMenuItem.Text = "Generate All";
			this.GenerateAllMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// bldLastGenMenuItem
			// 
			this.bldLastGenMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bldLastGenMenuItem.Image")));
			this.bldLastGenMenuItem.Name = "bldLastGenMenuItem";
			this.bldLastGenMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.bldLastGenMenuItem.Size = new System.Drawing.Size(290, 22);
			this.bldLastGenMenuItem.Text = "Build Last Generated Source";
			this.bldLastGenMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// GenerateAndBuild
			// 
			this.GenerateAndBuild.Image = ((System.Drawing.Image)(resources.GetObject("GenerateAndBuild.Image")));
			this.GenerateAndBuild.Name = "GenerateAndBuild";
			this.GenerateAndBuild.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)));
			this.GenerateAndBuild.Size = new System.Drawing.Size(290, 22);
			this.GenerateAndBuild.Text = "Generate and Build Active Project";
			this.GenerateAndBuild.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// ideMenuItem
			// 
			this.ideMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ideMenuItem.Image")));
			this.ideMenuItem.Name = "ideMenuItem";
			this.ideMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.ideMenuItem.Size = new System.Drawing.Size(290, 22);
			this.ideMenuItem.Text = "IDE";
			this.ideMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(290, 22);
			this.toolStripMenuItem5.Text = "Pack Zennedex";
			this.toolStripMenuItem5.Visible = false;
			this.toolStripMenuItem5.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(290, 22);
			this.toolStripMenuItem6.Text = "Install Zennedex";
			this.toolStripMenuItem6.Visible = false;
			this.toolStripMenuItem6.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// addInsMenuItem
			// 
			this.addInsMenuItem.Name = "addInsMenuItem";
			this.addInsMenuItem.Size = new System.Drawing.Size(57, 20);
			this.addInsMenuItem.Text = "&Add-Ins";
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.frameWorkdHelpToolStripMenuItem,
            this.applicationHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(48, 20);
			this.helpMenuItem.Text = "About";
			// 
			// frameWorkdHelpToolStripMenuItem
			// 
			this.frameWorkdHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("frameWorkdHelpToolStripMenuItem.Image")));
			this.frameWorkdHelpToolStripMenuItem.Name = "frameWorkdHelpToolStripMenuItem";
			this.frameWorkdHelpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
			this.frameWorkdHelpToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.frameWorkdHelpToolStripMenuItem.Text = "FrameWork Help";
			this.frameWorkdHelpToolStripMenuItem.Visible = false;
			this.frameWorkdHelpToolStripMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// applicationHelpToolStripMenuItem
			// 
			this.applicationHelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blockCommutationMenuItem,
            this.fieldOrientedControlMenuItem});
			this.applicationHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("applicationHelpToolStripMenuItem.Image")));
			this.applicationHelpToolStripMenuItem.Name = "applicationHelpToolStripMenuItem";
			this.applicationHelpToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.applicationHelpToolStripMenuItem.Text = "Application Help";
			this.applicationHelpToolStripMenuItem.Visible = false;
			this.applicationHelpToolStripMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// blockCommutationMenuItem
			// 
			this.blockCommutationMenuItem.Name = "blockCommutationMenuItem";
			this.blockCommutationMenuItem.Size = new System.Drawing.Size(190, 22);
			this.blockCommutationMenuItem.Text = "Block Commutation";
			this.blockCommutationMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// fieldOrientedControlMenuItem
			// 
			this.fieldOrientedControlMenuItem.Name = "fieldOrientedControlMenuItem";
			this.fieldOrientedControlMenuItem.Size = new System.Drawing.Size(190, 22);
			this.fieldOrientedControlMenuItem.Text = "Field Oriented Control";
			this.fieldOrientedControlMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// runTimeControlToolStripMenuItem
			// 
			this.runTimeControlToolStripMenuItem.Name = "runTimeControlToolStripMenuItem";
			this.runTimeControlToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// ToolStrip
			// 
			this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtnNewPrj,
            this.tBtnOpenPrj,
            this.tBtnOpenWs,
            this.toolStripSeparator1,
            this.tBtnCloseWs,
            this.toolStripSeparator4,
            this.tBtnSaveProject,
            this.tBtnSaveWs,
            this.tBtnWsAs,
            this.toolStripSeparator2,
            this.tBtnGenerate,
            this.tBtnGenerateAll,
            this.toolStripSeparator3,
            this.tBtnBuildSoln,
            this.tBtnIde,
            this.tBtnCfgBrower,
            this.tBtnClub,
            this.toolStripSeparator5,
            this.tBtnCanCP,
            this.tBtnUARTCp});
			this.ToolStrip.Location = new System.Drawing.Point(0, 24);
			this.ToolStrip.Name = "ToolStrip";
			this.ToolStrip.Size = new System.Drawing.Size(752, 25);
			this.ToolStrip.TabIndex = 16;
			this.ToolStrip.Text = "New Project";
			// 
			// tBtnNewPrj
			// 
			this.tBtnNewPrj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnNewPrj.Image = ((System.Drawing.Image)(resources.GetObject("tBtnNewPrj.Image")));
			this.tBtnNewPrj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnNewPrj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnNewPrj.Name = "tBtnNewPrj";
			this.tBtnNewPrj.Size = new System.Drawing.Size(23, 22);
			this.tBtnNewPrj.Text = "New Project";
			this.tBtnNewPrj.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnOpenPrj
			// 
			this.tBtnOpenPrj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnOpenPrj.Image = ((System.Drawing.Image)(resources.GetObject("tBtnOpenPrj.Image")));
			this.tBtnOpenPrj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnOpenPrj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnOpenPrj.Name = "tBtnOpenPrj";
			this.tBtnOpenPrj.Size = new System.Drawing.Size(23, 22);
			this.tBtnOpenPrj.Text = "Open Project";
			this.tBtnOpenPrj.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnOpenWs
			// 
			this.tBtnOpenWs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnOpenWs.Image = ((System.Drawing.Image)(resources.GetObject("tBtnOpenWs.Image")));
			this.tBtnOpenWs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnOpenWs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnOpenWs.Name = "tBtnOpenWs";
			this.tBtnOpenWs.Size = new System.Drawing.Size(23, 22);
			this.tBtnOpenWs.Text = "Open Workspace";
			this.tBtnOpenWs.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tBtnCloseWs
			// 
			this.tBtnCloseWs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnCloseWs.Image = ((System.Drawing.Image)(resources.GetObject("tBtnCloseWs.Image")));
			this.tBtnCloseWs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnCloseWs.ImageTransparentColor = System.Drawing.Color.White;
			this.tBtnCloseWs.Name = "tBtnCloseWs";
			this.tBtnCloseWs.Size = new System.Drawing.Size(23, 22);
			this.tBtnCloseWs.Text = "Close Workspace";
			this.tBtnCloseWs.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tBtnSaveProject
			// 
			this.tBtnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("tBtnSaveProject.Image")));
			this.tBtnSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnSaveProject.Name = "tBtnSaveProject";
			this.tBtnSaveProject.Size = new System.Drawing.Size(23, 22);
			this.tBtnSaveProject.Text = "Save Active Project";
			this.tBtnSaveProject.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnSaveWs
			// 
			this.tBtnSaveWs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnSaveWs.Image = ((System.Drawing.Image)(resources.GetObject("tBtnSaveWs.Image")));
			this.tBtnSaveWs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnSaveWs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnSaveWs.Name = "tBtnSaveWs";
			this.tBtnSaveWs.Size = new System.Drawing.Size(23, 22);
			this.tBtnSaveWs.Text = "Save Workspace";
			this.tBtnSaveWs.Visible = false;
			this.tBtnSaveWs.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnWsAs
			// 
			this.tBtnWsAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnWsAs.Image = ((System.Drawing.Image)(resources.GetObject("tBtnWsAs.Image")));
			this.tBtnWsAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tBtnWsAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnWsAs.Name = "tBtnWsAs";
			this.tBtnWsAs.Size = new System.Drawing.Size(23, 22);
			this.tBtnWsAs.Text = "Save Workspace As";
			this.tBtnWsAs.Visible = false;
			this.tBtnWsAs.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tBtnGenerate
			// 
			this.tBtnGenerate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnGenerate.Image = ((System.Drawing.Image)(resources.GetObject("tBtnGenerate.Image")));
			this.tBtnGenerate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnGenerate.Name = "tBtnGenerate";
			this.tBtnGenerate.Size = new System.Drawing.Size(23, 22);
			this.tBtnGenerate.Text = "Generate";
			this.tBtnGenerate.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnGenerateAll
			// 
			this.tBtnGenerateAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnGenerateAll.Image = ((System.Drawing.Image)(resources.GetObject("tBtnGenerateAll.Image")));
			this.tBtnGenerateAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnGenerateAll.Name = "tBtnGenerateAll";
			this.tBtnGenerateAll.Size = new System.Drawing.Size(23, 22);
			this.tBtnGenerateAll.Text = "Generate All";
			this.tBtnGenerateAll.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tBtnBuildSoln
			// 
			this.tBtnBuildSoln.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnBuildSoln.Image = ((System.Drawing.Image)(resources.GetObject("tBtnBuildSoln.Image")));
			this.tBtnBuildSoln.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnBuildSoln.Name = "tBtnBuildSoln";
			this.tBtnBuildSoln.Size = new System.Drawing.Size(23, 22);
			this.tBtnBuildSoln.Text = "Build Last Generated Source";
			this.tBtnBuildSoln.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnIde
			// 
			this.tBtnIde.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnIde.Image = ((System.Drawing.Image)(resources.GetObject("tBtnIde.Image")));
			this.tBtnIde.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnIde.Name = "tBtnIde";
			this.tBtnIde.Size = new System.Drawing.Size(23, 22);
			this.tBtnIde.Text = "Display IDE";
			this.tBtnIde.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnCfgBrower
			// 
			this.tBtnCfgBrower.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnCfgBrower.Image = ((System.Drawing.Image)(resources.GetObject("tBtnCfgBrower.Image")));
			this.tBtnCfgBrower.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnCfgBrower.Name = "tBtnCfgBrower";
			this.tBtnCfgBrower.Size = new System.Drawing.Size(23, 22);
			this.tBtnCfgBrower.Text = "Config Browser";
			this.tBtnCfgBrower.Visible = false;
			this.tBtnCfgBrower.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// tBtnClub
			// 
			this.tBtnClub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnClub.Image = ((System.Drawing.Image)(resources.GetObject("tBtnClub.Image")));
			this.tBtnClub.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnClub.Name = "tBtnClub";
			this.tBtnClub.Size = new System.Drawing.Size(23, 22);
			this.tBtnClub.Text = "Generate and Build Active Project";
			this.tBtnClub.ToolTipText = "Generate and Build Active Project";
			this.tBtnClub.Click += new System.EventHandler(this.FrontEndOperations);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tBtnCanCP
			// 
			this.tBtnCanCP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnCanCP.Image = ((System.Drawing.Image)(resources.GetObject("tBtnCanCP.Image")));
			this.tBtnCanCP.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnCanCP.Name = "tBtnCanCP";
			this.tBtnCanCP.Size = new System.Drawing.Size(23, 22);
			this.tBtnCanCP.Text = "CAN Control Panel";
			this.tBtnCanCP.Click += new System.EventHandler(this.tBtnCanCP_Click);
			// 
			// tBtnUARTCp
			// 
			this.tBtnUARTCp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tBtnUARTCp.Image = ((System.Drawing.Image)(resources.GetObject("tBtnUARTCp.Image")));
			this.tBtnUARTCp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tBtnUARTCp.Name = "tBtnUARTCp";
			this.tBtnUARTCp.Size = new System.Drawing.Size(23, 22);
			this.tBtnUARTCp.Text = "UART Control Panel";
			this.tBtnUARTCp.Click += new System.EventHandler(this.tBtnUARTCp_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 387);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(752, 22);
			this.statusBar.TabIndex = 17;
			this.statusBar.Text = "statusBar";
			// 
			// splitterPrjWnd
			// 
			this.splitterPrjWnd.Location = new System.Drawing.Point(152, 49);
			this.splitterPrjWnd.Name = "splitterPrjWnd";
			this.splitterPrjWnd.Size = new System.Drawing.Size(1, 338);
			this.splitterPrjWnd.TabIndex = 22;
			this.splitterPrjWnd.TabStop = false;
			// 
			// splitterErrWnd
			// 
			this.splitterErrWnd.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterErrWnd.Location = new System.Drawing.Point(153, 244);
			this.splitterErrWnd.Name = "splitterErrWnd";
			this.splitterErrWnd.Size = new System.Drawing.Size(599, 1);
			this.splitterErrWnd.TabIndex = 24;
			this.splitterErrWnd.TabStop = false;
			// 
			// logView
			// 
			this.logView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.logView.Location = new System.Drawing.Point(153, 245);
			this.logView.Name = "logView";
			this.logView.Size = new System.Drawing.Size(599, 142);
			this.logView.TabIndex = 23;
			// 
			// prjTreeViewer
			// 
			this.prjTreeViewer.Dock = System.Windows.Forms.DockStyle.Left;
			this.prjTreeViewer.Location = new System.Drawing.Point(0, 49);
			this.prjTreeViewer.Name = "prjTreeViewer";
			this.prjTreeViewer.Size = new System.Drawing.Size(152, 338);
			this.prjTreeViewer.TabIndex = 21;
			// 
			// MainMDI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 409);
			this.Controls.Add(this.splitterErrWnd);
			this.Controls.Add(this.logView);
			this.Controls.Add(this.splitterPrjWnd);
			this.Controls.Add(this.prjTreeViewer);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.ToolStrip);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MainMDI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DAvE Drive";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Enter += new System.EventHandler(this.MainMDI_Enter);
			this.LostFocus += new System.EventHandler(this.MainMDI_LostFocus);
			this.Leave += new System.EventHandler(this.MainMDI_Leave);
			this.Load += new System.EventHandler(this.MainMDI_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ToolStrip.ResumeLayout(false);
			this.ToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
