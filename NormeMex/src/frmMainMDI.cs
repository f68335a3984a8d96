/*
 * Main window of a small IDE. It is an MDI container that hosts a workspace tree pane, a compiler
 * message pane and editor child windows, and it routes menu and toolbar commands to the shared
 * IDEWorkSpace singleton and its projects. Workspaces are created, opened from a .dws file or
 * imported from a .dpt file (which is then watched for changes), and closed; after each such step
 * the tree is rebuilt by walking projects, directories and files by index. Menu and toolbar enable
 * state is recomputed after every workspace or file operation: SetAllMenuItems sets everything one
 * way, then individual items are narrowed. The open editor windows and their positions are written
 * to an XML options file beside the workspace when it closes, and reopened after a workspace
 * opens. Both constructors set the static instance first, so other code and the logging calls here
 * can reach the form through it.
 */
namespace NormeMex
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using static NormeMex.IDECommon;
    using System.Xml;

	// Windows Form Class
	public class frmMainMDI : System.Windows.Forms.Form
	{
        /// <summary>
        /// Extension of the per-workspace options file: saveIdeOptionals writes it and OpenIdeOpts
        /// reads it, as the workspace name plus this extension in the workspace's directory.
        /// </summary>
        const string optFileExtension = ".dop";
		#region Data Members
		/// <summary>
		/// Workspace tree pane, created in InitializeTreeAndCompilerMsgWindow; every workspace or
		/// file method here adds or removes nodes on it, so it must exist before any workspace is
		/// opened.
		/// </summary>
		public frmTreeView tree;
		/// <summary>
		/// The field initializer gives InitializeComponent a message pane to work with;
		/// InitializeTreeAndCompilerMsgWindow then replaces it with the instance that is actually
		/// docked and shown.
		/// </summary>
		public frmCompilerMsg compilerLog = new frmCompilerMsg();
		/// <summary>
		/// Assigned in both constructors and again in Main. Many methods log through
		/// instance.compilerLog rather than this, so the field must be set before any of them can
		/// fail.
		/// </summary>
		public static frmMainMDI instance;
		public	FileInfo formf;
		public	FileStream forms;
		public System.Windows.Forms.Timer formTimer = new Timer();
		public StreamReader formerrorReader;
		/// <summary>
		/// Maps each compiler name (its XML file name without extension) to a Compiler object.
		/// GetCompilersInfo fills it, UpdateCompilerMenuItems turns its keys into submenu items,
		/// and CompilerPathClick reads and updates installedPath through it.
		/// </summary>
		public Hashtable compilers = new Hashtable();
		#endregion
		
		#region IDE Defined Variables (Menus)
		private MenuItem menuItemFile;
		public System.Windows.Forms.ToolBar toolBarIDE;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		public MainMenu mainMenuIDE;
		private System.Windows.Forms.ImageList imageListIDE;
		private System.Windows.Forms.MenuItem menuItemOpen;
		private System.Windows.Forms.MenuItem menuItemClose;
		public System.Windows.Forms.StatusBar statusBarIDE;
		private System.Windows.Forms.ContextMenu contextMenuIDE;
		#endregion
		
		private IContainer components;
		private MenuItem menuItemNew;
		private MenuItem menuItemSave;
		private MenuItem menuItemSaveAs;
		private MenuItem menuItemWorkSpace;
		private MenuItem menuItemNewWS;
		private MenuItem menuItemOpenWS;
		private MenuItem menuItemCloseWS;
		private MenuItem menuItemProject;
		private MenuItem menuItemNewPrj;
		private MenuItem menuItemExistingPrj;
		private MenuItem menuItemRemovePrj;
		private MenuItem menuItemPrjSettings;
		private MenuItem menuItemBuild;
		public MenuItem menuItemRun;
		public MenuItem menuItemBBuild;
		public MenuItem menuItemDebug;
		public MenuItem menuItemDownLoad;
		private MenuItem menuItemHelp;
		private MenuItem menuItemExit;
		private Panel panelCompilerMsg;
		private Splitter splitterCompilrMsg;
		private Panel panelTreeView;
		private ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton tbButtonNew;
		private System.Windows.Forms.ToolBarButton tbButtonOpen;
		private System.Windows.Forms.ToolBarButton tbButtonSave;
		private System.Windows.Forms.ToolBarButton tbButtonSep;
		public System.Windows.Forms.ToolBarButton tbButtonBuild;
		public System.Windows.Forms.ToolBarButton tbButtonDebug;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemUndo;
		private System.Windows.Forms.MenuItem menuItemRedo;
		private System.Windows.Forms.MenuItem menuItemSelectAll;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemFind;
		private System.Windows.Forms.MenuItem menuItem5;
		public System.Windows.Forms.MenuItem menuItemBldSoln;
		public System.Windows.Forms.ToolBarButton tButtonBldSoln;
        public System.Windows.Forms.ToolBarButton tbButtonRebuild;
        public System.Windows.Forms.MenuItem menuItemRebuild;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.ToolBarButton tbButtonPrjOptions;

        private MenuItem menuItem4;
        private MenuItem menuItemCmpPath;
        private Splitter splitterTreeView;

        /// <summary>
        /// Created only when a .dpt project is imported. It watches that single file for LastWrite
        /// changes.
        /// </summary>
        private FileSystemWatcher dptWatcher;
        /// <summary>
        /// A Forms timer, so its Tick runs on the UI thread. The watcher's Changed event arrives on
        /// a thread-pool thread and only attaches the tick handler and sets a flag; the reload
        /// prompt therefore appears at the next tick, up to a second later.
        /// </summary>
        private System.Windows.Forms.Timer dptFileTimer;
        /// <summary>
        /// Set by the watcher and cleared by the first tick that sees it, so a burst of change
        /// events inside one interval leads to a single prompt.
        /// </summary>
        private bool dptFileModified;
        /// <summary>
        /// Full path of the imported .dpt file, kept so the tick handler can rebuild the workspace
        /// from it.
        /// </summary>
        private string dptFileName;
		
		/// <summary>
		/// Default Constructor for the frmMainMDI class.
		/// </summary>
		public frmMainMDI()
		{
			// As in the hosted constructor: error logging goes through the static instance.
			instance = this;
			// InitializeComponent creates the menu items, so it has to run before any of them is
			// touched below.
			InitializeComponent();
			// First set the common class member calledFromOtherAppliation to false.
			// We are calling default constructor means, we are the main form from where
			// the application starts.
			Common.calledFromOtherAppliation = false;
			// Make the run menu item and the menu dummy run disabled
			menuItemRun.Enabled=false;
			menuItemDownLoad.Enabled = false;
			// we are going to initialize the treeview and the listview.Unlike the ideAXDoc we
			// cannot drag this to any place. This will be static.
			InitializeTreeAndCompilerMsgWindow();
			// Compilers are loaded before the menu is built, because UpdateCompilerMenuItems adds
			// one submenu item for each key already in compilers.
			GetCompilersInfo();
			UpdateCompilerMenuItems(menuItemCmpPath);
			// Leaves the starting state: only the workspace New and Open items, the compiler-path
			// item and Exit are enabled.
			UpdateMenuAfterApplnOpen();
		}

		/// <summary>
		/// Overloaded constructor for the frmMainMDI class.The exported Form DAvE36IDEAX use this
		/// constructor
		/// </summary>
		/// <param name="prjFilePath">Project full path(.dpr file with complete path)</param>
		/// <param name="winSize">Size of the Control</param>
		/// <param name="location">Window Location</param>
		public frmMainMDI(string prjFilePath,Size winSize,Point location)
		{
			// Set before anything else, so that errors raised during the workspace load can be
			// logged through the static instance.
			instance = this;
			// Set the calledFromOtherAppliation flag to true.
			// We are calling the overloaded constructor means,we are being called by
			// some other application(ideAXDoc).
			Common.calledFromOtherAppliation = true;

			InitializeComponent();
			// Make the run menu item and the menu dummy run disabled
			menuItemRun.Enabled=false;
			menuItemDownLoad.Enabled = false;
			menuItemDebug.Enabled = false;
			// The rest of the setup follows the same order as the default constructor, so by the
			// time the workspace is opened the tree and the message pane already exist.
			InitializeTreeAndCompilerMsgWindow();
			GetCompilersInfo();
			UpdateCompilerMenuItems(menuItemCmpPath);
			UpdateMenuAfterApplnOpen();

			#region Open Existing Workspace
			// Receives the workspace name extracted from prjFilePath; that name labels the tree
			// root and is passed, together with the full path, to OpenExistingWorkSpace.
			string paraFilename = string.Empty;
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
			Common.GetFileNameAndPath(prjFilePath,out paraFilename,
				false);

			// Project 0 is made the active index before the workspace loads.
			workSpInst.ActiveProjectIndex = 0;
			workSpInst.OpenExistingWorkSpace
				(paraFilename,prjFilePath);
			// Tree framing follows the same walk as FrameWsTree: a project node, then its
			// directory nodes, then each directory's files, all addressed by index.
			tree.AddWorkSpaceNode(paraFilename);

			for(short cnt = 0;cnt < workSpInst.ProjectCount;cnt++)
			{
				IDEProject project = workSpInst.ProjectInstance(cnt);
				IDEFileManager fileMgr = project.fileManager;
				// CurrentProjectIndex is moved to each project in turn, because SetActiveProject
				// and the node calls take that index. It is reset to 0 after the loop.
				workSpInst.CurrentProjectIndex = cnt;
				
				if(project.bActiveProj == true)
				{
					// The active project passes ACTIVE_PRJ for both image arguments; every other
					// project passes IN_ACTIVE_PRJ as the second one.
					tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ);
					tree.SetActiveProject(
						workSpInst.CurrentProjectIndex);
				}
				else
					tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
						(int)IDECommon.TreeNodeImage.IN_ACTIVE_PRJ);

				// The directory index cnt1 is passed with each file, so a file node lands under
				// the directory node added in the same iteration. The tree order therefore matches
				// the file manager's indexes.
				for(short cnt1 = 0;cnt1 < fileMgr.DirectoryCount;cnt1++)
				{
					tree.AddDirectoryNode(fileMgr.GetDirectoryName(cnt1),workSpInst.CurrentProjectIndex);
					for(short cnt2 = 0;cnt2 < fileMgr.FileCount(cnt1);cnt2++)
					{
						tree.AddFileNode(fileMgr.GetFileName(cnt1,cnt2),workSpInst.CurrentProjectIndex,
							cnt1);
					}
				}
			}
			//Make the Current project index to zero.
			workSpInst.CurrentProjectIndex = 0;
			// All are set to true when we open a work space
			UpdateMenuAfterWorkSpace();

            // Reopens the editor windows recorded in the workspace's options file, at their saved
            // positions.
            OpenIdeOpts();
			#endregion
		}

		/// <summary>
		/// The tree and message pane are shown again once this window exists: Mono does not show
		/// a form hosted in a panel when Show is called before its container has a handle.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			tree.Show();
			compilerLog.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Singleton instance of the frmMainMDI class
		/// </summary>
		public static frmMainMDI Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Get Enabled property of all the make and build menus.
		/// This will be used in IDEProject.cs when deciding whether
		/// to build/make or not.
		/// If the make/build is going on, then make this false.
		/// </summary>
		public bool MakeProcessing 
		{
			get
			{
				// Only reads the workspace's flag. The flag is set and cleared elsewhere while a
				// make or build runs, and frmMainMDI_Closing refuses to close while it is true.
				return IDEWorkSpace.SingleInstance.makeProcessing;
			}
		}

		/// <summary>
		/// Method InitializeTreeAndListView.
		/// This method initialize the tree and compiler msg view for the IDE
		/// </summary>
		private void InitializeTreeAndCompilerMsgWindow()
		{
			// The caption is a placeholder until a workspace node replaces the root.
			tree = new frmTreeView("WorkSpace Does'nt exist");
			// Replaces the field-initialized message pane with a fresh instance.
			compilerLog = new frmCompilerMsg();

			// Now setup the tree,listView and show them.
			tree.MdiParent = this; 
			// Each pane is a Form given an MdiParent and then added to a docked panel, so it fills
			// that panel instead of floating as a normal MDI child.
			panelTreeView.Controls.Add(tree);
			tree.Dock = System.Windows.Forms.DockStyle.Fill;

			compilerLog.MdiParent = this; 
			panelCompilerMsg.Controls.Add(compilerLog);
			compilerLog.Dock = System.Windows.Forms.DockStyle.Fill;
		
			// This first Show can have no visible effect before the main window has a handle.
			// OnLoad therefore calls Show again.
			tree.Show();
			// Reinitialize the listView's size
			compilerLog.Show();
			//Need to set the interval to 300 millisecs to take care of the none windowsxp systems
			formTimer.Interval = 300;
		}

		#region CodeGen Methods
		/// <summary>
		/// Method InitializeComponent.
		/// This Method initializes the IDE's form and the constituents in the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMDI));
			this.statusBarIDE = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.mainMenuIDE = new System.Windows.Forms.MainMenu(this.components);
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemOpen = new System.Windows.Forms.MenuItem();
			this.menuItemClose = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemWorkSpace = new System.Windows.Forms.MenuItem();
			this.menuItemNewWS = new System.Windows.Forms.MenuItem();
			this.menuItemOpenWS = new System.Windows.Forms.MenuItem();
			this.menuItemCloseWS = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemRedo = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItemSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItemFind = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemCmpPath = new System.Windows.Forms.MenuItem();
			this.menuItemProject = new System.Windows.Forms.MenuItem();
			this.menuItemNewPrj = new System.Windows.Forms.MenuItem();
			this.menuItemExistingPrj = new System.Windows.Forms.MenuItem();
			this.menuItemRemovePrj = new System.Windows.Forms.MenuItem();
			this.menuItemPrjSettings = new System.Windows.Forms.MenuItem();
			this.menuItemBuild = new System.Windows.Forms.MenuItem();
			this.menuItemBBuild = new System.Windows.Forms.MenuItem();
			this.menuItemRebuild = new System.Windows.Forms.MenuItem();
			this.menuItemBldSoln = new System.Windows.Forms.MenuItem();
			this.menuItemDebug = new System.Windows.Forms.MenuItem();
			this.menuItemRun = new System.Windows.Forms.MenuItem();
			this.menuItemDownLoad = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.toolBarIDE = new System.Windows.Forms.ToolBar();
			this.tbButtonNew = new System.Windows.Forms.ToolBarButton();
			this.tbButtonOpen = new System.Windows.Forms.ToolBarButton();
			this.tbButtonSave = new System.Windows.Forms.ToolBarButton();
			this.tbButtonSep = new System.Windows.Forms.ToolBarButton();
			this.tbButtonBuild = new System.Windows.Forms.ToolBarButton();
			this.tButtonBldSoln = new System.Windows.Forms.ToolBarButton();
			this.tbButtonRebuild = new System.Windows.Forms.ToolBarButton();
			this.tbButtonDebug = new System.Windows.Forms.ToolBarButton();
			this.tbButtonPrjOptions = new System.Windows.Forms.ToolBarButton();
			this.imageListIDE = new System.Windows.Forms.ImageList(this.components);
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.contextMenuIDE = new System.Windows.Forms.ContextMenu();
			this.panelCompilerMsg = new System.Windows.Forms.Panel();
			this.splitterCompilrMsg = new System.Windows.Forms.Splitter();
			this.panelTreeView = new System.Windows.Forms.Panel();
			this.splitterTreeView = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBarIDE
			// 
			resources.ApplyResources(this.statusBarIDE, "statusBarIDE");
			this.statusBarIDE.Name = "statusBarIDE";
			this.statusBarIDE.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							 this.statusBarPanel1,
																							 this.statusBarPanel2});
			this.statusBarIDE.ShowPanels = true;
			// 
			// statusBarPanel1
			// 
			resources.ApplyResources(this.statusBarPanel1, "statusBarPanel1");
			// 
			// statusBarPanel2
			// 
			resources.ApplyResources(this.statusBarPanel2, "statusBarPanel2");
			// 
			// mainMenuIDE
			// 
			this.mainMenuIDE.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemFile,
																						this.menuItemEdit,
																						this.menuItemProject,
																						this.menuItemBuild,
																						this.menuItemHelp,
																						this.menuItem3});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemNew,
																						 this.menuItemOpen,
																						 this.menuItemClose,
																						 this.menuItemSave,
																						 this.menuItemSaveAs,
																						 this.menuItem1,
																						 this.menuItemWorkSpace,
																						 this.menuItem2,
																						 this.menuItemExit});
			resources.ApplyResources(this.menuItemFile, "menuItemFile");
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 0;
			resources.ApplyResources(this.menuItemNew, "menuItemNew");
			this.menuItemNew.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Index = 1;
			resources.ApplyResources(this.menuItemOpen, "menuItemOpen");
			this.menuItemOpen.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemClose
			// 
			this.menuItemClose.Index = 2;
			resources.ApplyResources(this.menuItemClose, "menuItemClose");
			this.menuItemClose.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 3;
			resources.ApplyResources(this.menuItemSave, "menuItemSave");
			this.menuItemSave.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 4;
			resources.ApplyResources(this.menuItemSaveAs, "menuItemSaveAs");
			this.menuItemSaveAs.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 5;
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// menuItemWorkSpace
			// 
			this.menuItemWorkSpace.Index = 6;
			this.menuItemWorkSpace.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemNewWS,
																							  this.menuItemOpenWS,
																							  this.menuItemCloseWS});
			resources.ApplyResources(this.menuItemWorkSpace, "menuItemWorkSpace");
			// 
			// menuItemNewWS
			// 
			this.menuItemNewWS.Index = 0;
			resources.ApplyResources(this.menuItemNewWS, "menuItemNewWS");
			this.menuItemNewWS.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemOpenWS
			// 
			this.menuItemOpenWS.Index = 1;
			resources.ApplyResources(this.menuItemOpenWS, "menuItemOpenWS");
			this.menuItemOpenWS.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemCloseWS
			// 
			this.menuItemCloseWS.Index = 2;
			resources.ApplyResources(this.menuItemCloseWS, "menuItemCloseWS");
			this.menuItemCloseWS.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 7;
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 8;
			resources.ApplyResources(this.menuItemExit, "menuItemExit");
			this.menuItemExit.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemUndo,
																						 this.menuItemRedo,
																						 this.menuItem7,
																						 this.menuItemSelectAll,
																						 this.menuItemCut,
																						 this.menuItemCopy,
																						 this.menuItemPaste,
																						 this.menuItem12,
																						 this.menuItemFind,
																						 this.menuItem4,
																						 this.menuItemCmpPath});
			resources.ApplyResources(this.menuItemEdit, "menuItemEdit");
			this.menuItemEdit.Popup += new System.EventHandler(this.menuItemEdit_Popup);
			// 
			// menuItemUndo
			// 
			this.menuItemUndo.Index = 0;
			resources.ApplyResources(this.menuItemUndo, "menuItemUndo");
			this.menuItemUndo.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemRedo
			// 
			this.menuItemRedo.Index = 1;
			resources.ApplyResources(this.menuItemRedo, "menuItemRedo");
			this.menuItemRedo.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// menuItemSelectAll
			// 
			this.menuItemSelectAll.Index = 3;
			resources.ApplyResources(this.menuItemSelectAll, "menuItemSelectAll");
			this.menuItemSelectAll.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemCut
			// 
			this.menuItemCut.Index = 4;
			resources.ApplyResources(this.menuItemCut, "menuItemCut");
			this.menuItemCut.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 5;
			resources.ApplyResources(this.menuItemCopy, "menuItemCopy");
			this.menuItemCopy.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 6;
			resources.ApplyResources(this.menuItemPaste, "menuItemPaste");
			this.menuItemPaste.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 7;
			resources.ApplyResources(this.menuItem12, "menuItem12");
			// 
			// menuItemFind
			// 
			this.menuItemFind.Index = 8;
			resources.ApplyResources(this.menuItemFind, "menuItemFind");
			this.menuItemFind.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 9;
			resources.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// menuItemCmpPath
			// 
			this.menuItemCmpPath.Index = 10;
			resources.ApplyResources(this.menuItemCmpPath, "menuItemCmpPath");
			// 
			// menuItemProject
			// 
			this.menuItemProject.Index = 2;
			this.menuItemProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemNewPrj,
																							 this.menuItemExistingPrj,
																							 this.menuItemRemovePrj,
																							 this.menuItemPrjSettings});
			resources.ApplyResources(this.menuItemProject, "menuItemProject");
			this.menuItemProject.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemNewPrj
			// 
			this.menuItemNewPrj.Index = 0;
			resources.ApplyResources(this.menuItemNewPrj, "menuItemNewPrj");
			this.menuItemNewPrj.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemExistingPrj
			// 
			this.menuItemExistingPrj.Index = 1;
			resources.ApplyResources(this.menuItemExistingPrj, "menuItemExistingPrj");
			this.menuItemExistingPrj.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemRemovePrj
			// 
			this.menuItemRemovePrj.Index = 2;
			resources.ApplyResources(this.menuItemRemovePrj, "menuItemRemovePrj");
			this.menuItemRemovePrj.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemPrjSettings
			// 
			this.menuItemPrjSettings.Index = 3;
			resources.ApplyResources(this.menuItemPrjSettings, "menuItemPrjSettings");
			this.menuItemPrjSettings.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemBuild
			// 
			this.menuItemBuild.Index = 3;
			this.menuItemBuild.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemBBuild,
																						   this.menuItemRebuild,
																						   this.menuItemBldSoln,
																						   this.menuItemDebug,
																						   this.menuItemRun,
																						   this.menuItemDownLoad});
			resources.ApplyResources(this.menuItemBuild, "menuItemBuild");
			this.menuItemBuild.Popup += new System.EventHandler(this.menuItemBuild_Popup);
			// 
			// menuItemBBuild
			// 
			this.menuItemBBuild.Index = 0;
			resources.ApplyResources(this.menuItemBBuild, "menuItemBBuild");
			this.menuItemBBuild.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemRebuild
			// 
			this.menuItemRebuild.Index = 1;
			resources.ApplyResources(this.menuItemRebuild, "menuItemRebuild");
			this.menuItemRebuild.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemBldSoln
			// 
			this.menuItemBldSoln.Index = 2;
			resources.ApplyResources(this.menuItemBldSoln, "menuItemBldSoln");
			this.menuItemBldSoln.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemDebug
			// 
			this.menuItemDebug.Index = 3;
			resources.ApplyResources(this.menuItemDebug, "menuItemDebug");
			this.menuItemDebug.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemRun
			// 
			this.menuItemRun.Index = 4;
			resources.ApplyResources(this.menuItemRun, "menuItemRun");
			this.menuItemRun.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemDownLoad
			// 
			this.menuItemDownLoad.Index = 5;
			resources.ApplyResources(this.menuItemDownLoad, "menuItemDownLoad");
			this.menuItemDownLoad.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 4;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem5});
			resources.ApplyResources(this.menuItemHelp, "menuItemHelp");
			this.menuItemHelp.Click += new System.EventHandler(this.HelpMenuHandler);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			resources.ApplyResources(this.menuItem5, "menuItem5");
			this.menuItem5.Click += new System.EventHandler(this.UserManual_Help);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemAbout});
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 0;
			resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
			this.menuItemAbout.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// toolBarIDE
			// 
			this.toolBarIDE.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.tbButtonNew,
																						   this.tbButtonOpen,
																						   this.tbButtonSave,
																						   this.tbButtonSep,
																						   this.tbButtonBuild,
																						   this.tButtonBldSoln,
																						   this.tbButtonRebuild,
																						   this.tbButtonDebug,
																						   this.tbButtonPrjOptions});
			resources.ApplyResources(this.toolBarIDE, "toolBarIDE");
			this.toolBarIDE.ImageList = this.imageListIDE;
			this.toolBarIDE.Name = "toolBarIDE";
			this.toolBarIDE.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarIDE_ButtonClick);
			// 
			// tbButtonNew
			// 
			resources.ApplyResources(this.tbButtonNew, "tbButtonNew");
			// 
			// tbButtonOpen
			// 
			resources.ApplyResources(this.tbButtonOpen, "tbButtonOpen");
			// 
			// tbButtonSave
			// 
			resources.ApplyResources(this.tbButtonSave, "tbButtonSave");
			// 
			// tbButtonSep
			// 
			resources.ApplyResources(this.tbButtonSep, "tbButtonSep");
			// 
			// tbButtonBuild
			// 
			resources.ApplyResources(this.tbButtonBuild, "tbButtonBuild");
			// 
			// tButtonBldSoln
			// 
			resources.ApplyResources(this.tButtonBldSoln, "tButtonBldSoln");
			// 
			// tbButtonRebuild
			// 
			resources.ApplyResources(this.tbButtonRebuild, "tbButtonRebuild");
			// 
			// tbButtonDebug
			// 
			resources.ApplyResources(this.tbButtonDebug, "tbButtonDebug");
			// 
			// tbButtonPrjOptions
			// 
			resources.ApplyResources(this.tbButtonPrjOptions, "tbButtonPrjOptions");
			// 
			// imageListIDE
			// 
			this.imageListIDE.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIDE.ImageStream")));
			this.imageListIDE.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIDE.Images.SetKeyName(0, "");
			this.imageListIDE.Images.SetKeyName(1, "");
			this.imageListIDE.Images.SetKeyName(2, "");
			this.imageListIDE.Images.SetKeyName(3, "");
			this.imageListIDE.Images.SetKeyName(4, "");
			this.imageListIDE.Images.SetKeyName(5, "");
			this.imageListIDE.Images.SetKeyName(6, "");
			this.imageListIDE.Images.SetKeyName(7, "");
			this.imageListIDE.Images.SetKeyName(8, "");
			this.imageListIDE.Images.SetKeyName(9, "");
			this.imageListIDE.Images.SetKeyName(10, "");
			this.imageListIDE.Images.SetKeyName(11, "");
			this.imageListIDE.Images.SetKeyName(12, "");
			this.imageListIDE.Images.SetKeyName(13, "");
			this.imageListIDE.Images.SetKeyName(14, "");
			this.imageListIDE.Images.SetKeyName(15, "");
			this.imageListIDE.Images.SetKeyName(16, "");
			this.imageListIDE.Images.SetKeyName(17, "");
			// 
			// toolBarButtonSave
			// 
			resources.ApplyResources(this.toolBarButtonSave, "toolBarButtonSave");
			this.toolBarButtonSave.Name = "toolBarButtonSave";
			this.toolBarButtonSave.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
			this.propertyGrid1.Name = "propertyGrid1";
			// 
			// panelCompilerMsg
			// 
			resources.ApplyResources(this.panelCompilerMsg, "panelCompilerMsg");
			this.panelCompilerMsg.Name = "panelCompilerMsg";
			// 
			// splitterCompilrMsg
			// 
			resources.ApplyResources(this.splitterCompilrMsg, "splitterCompilrMsg");
			this.splitterCompilrMsg.Name = "splitterCompilrMsg";
			this.splitterCompilrMsg.TabStop = false;
			// 
			// panelTreeView
			// 
			resources.ApplyResources(this.panelTreeView, "panelTreeView");
			this.panelTreeView.Name = "panelTreeView";
			// 
			// splitterTreeView
			// 
			resources.ApplyResources(this.splitterTreeView, "splitterTreeView");
			this.splitterTreeView.Name = "splitterTreeView";
			this.splitterTreeView.TabStop = false;
			// 
			// frmMainMDI
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.splitterTreeView);
			this.Controls.Add(this.panelTreeView);
			this.Controls.Add(this.splitterCompilrMsg);
			this.Controls.Add(this.panelCompilerMsg);
			this.Controls.Add(this.toolBarIDE);
			this.Controls.Add(this.statusBarIDE);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenuIDE;
			this.Name = "frmMainMDI";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMainMDI_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// The main entry point for the application.
		[STAThread]
		static void Main(string[] argv) 
		{
			// With no arguments the IDE runs standalone. With an argument, the first one is taken
			// as the project path and the hosted constructor opens its workspace.
			if(argv.Length == 0)
			{
				instance = new frmMainMDI();
			}
			else
			{
				// new Point(23) uses the single-int constructor, whose low 16 bits give X and high
				// 16 bits give Y, so the location is (23, 0).
				instance = new frmMainMDI(argv[0],new System.Drawing.Size(23,23),new Point(23));
			}
			// Blocks until this form closes. An Exit request ends the loop through
			// Application.Exit.
			Application.Run(instance);
		}

		#region Work Space Related Methods

		/// <summary>
		/// This method creates a New WorkSpace, by displaying a Save FileDialog,
		/// if there are no more work space and there are already opened work spaces
		/// it prompts the user to this,and writes the workspace.
		/// </summary>
		public void NewWorkSpace()
		{
			// if the code comes here,means user has to first close the existing workspace
			if(IDEWorkSpace.SingleInstance.WorkSpacePath != 
				string.Empty)
			{
				// A non-empty WorkSpacePath means a workspace is open. Answering No keeps it open
				// and abandons the new workspace.
				if(MessageBox.Show("Do you want close the current workspace ?",
					"Mini IDE",MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.No)
					return;

				// Closing saves the current workspace and its options file before the new one is
				// registered.
				CloseWorksSpace();
			}

			string paraFilename;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "New WorkSpace";
			saveFileDialog.Filter = "Work Space file (*.dws)|*.dws";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;

			// Cancelling the dialog leaves the IDE with no workspace if one was just closed above.
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Common.GetFileNameAndPath(saveFileDialog.FileName,
					out paraFilename,
					false);

					// CreateNewWorkSpace registers the name and path and resets the tree root;
					// SaveWorkSpace then writes the new workspace to disk at the chosen path.
					CreateNewWorkSpace(saveFileDialog.FileName,paraFilename);
					IDEWorkSpace.SingleInstance.SaveWorkSpace();
				}
				catch(Exception expt)
				{
					// Failures are reported in the message pane, not in a dialog, and any state
					// changed before the failure is kept.
					instance.compilerLog.LogMessage(
						expt.Message,true);
				}
			}
		}

		/// <summary>
		/// Shared by NewWorkSpace, by .dpt import and by the .dpt reload. It registers the
		/// workspace with the singleton, replaces the tree root node, and enables the menus for a
		/// workspace that has no projects yet.
		/// </summary>
		private void CreateNewWorkSpace(string paraFilePath,string paraFilename)
		{
			IDEWorkSpace.SingleInstance.NewWorkSpace(paraFilename,paraFilePath);
			tree.AddWorkSpaceNode(paraFilename);

			// Update the MenuItems Status after Work Space Creation
			UpdateMenuAfterWorkSpace();
		}

		/// <summary>
		/// This method opens an existing WorkSpace.
		/// </summary>
		public void OpenWorkSpace()
		{
			if(IDEWorkSpace.SingleInstance.WorkSpacePath != 
				string.Empty)
			{
				if(MessageBox.Show("Do you want close the current workspace ?",
					"Mini IDE",MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.No)
					return;

				CloseWorksSpace();
			}
			
			string paraFilename;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Open Workspace";
			// Filter index 1 selects .dws files. Choosing the .dpt filter imports that project
			// into a newly created workspace.
			openFileDialog.Filter = "Work Space file (*.dws)|*.dws|Dave Project file (*.dpt)|*.dpt";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					compilerLog.ClearMessages();

					IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;

					Common.GetFileNameAndPath(openFileDialog.FileName,out paraFilename,
						false);

					// The extension test is an exact, case-sensitive comparison against the
					// lowercase extensions.
					if (Path.GetExtension (openFileDialog.FileName) == ".dws")
						workSpInst.OpenExistingWorkSpace(paraFilename,openFileDialog.FileName);
					else if(Path.GetExtension (openFileDialog.FileName) == ".dpt")
					{
						dptFileName = openFileDialog.FileName;
						// A generated workspace path sits beside the .dpt. For example,
						// C:\proj\board.dpt gives C:\proj\board.dws.
						string workSpFile = Path.GetDirectoryName(openFileDialog.FileName) + "\\" + 
							Path.GetFileNameWithoutExtension(openFileDialog.FileName) + ".dws";
						CreateNewWorkSpace(workSpFile,Path.GetFileNameWithoutExtension(paraFilename));
						// This can throw NotSupported when the file names a device or compiler
						// with no XML description. The handler below catches that and undoes the
						// import.
						ReadFileInfoFromDpt(openFileDialog.FileName);

						//Added for changing dpt file watcher
						dptWatcher = new FileSystemWatcher();
						// Only LastWrite is watched, and the filter is the exact file name, so
						// other files in the same folder do not trigger a reload.
						dptWatcher.NotifyFilter = NotifyFilters.LastWrite;
						dptWatcher.Path = Path.GetDirectoryName(openFileDialog.FileName);
						dptWatcher.Filter = Path.GetFileName(openFileDialog.FileName);
						dptWatcher.EnableRaisingEvents = true;
						dptWatcher.Changed += new FileSystemEventHandler(dptWatcher_Changed);
						// The timer starts at once, but it does nothing until a change event
						// attaches its Tick handler.
						dptFileTimer = new System.Windows.Forms.Timer();
						dptFileTimer.Interval = 1000;
						dptFileTimer.Start();
					}

					// The tree is built from whatever projects the singleton now holds, whether
					// they were loaded from a .dws file or imported from a .dpt file.
					FrameWsTree(paraFilename);
					// Restores the editor windows saved for this workspace, if its options file
					// exists.
					OpenIdeOpts();
					this.Cursor = Cursors.Arrow;
				}
				catch(NotSupported expt)
				{
					// On an unsupported device or compiler, the watcher is detached and the timer
					// stopped before the half-built workspace is closed, so no reload prompt can
					// follow.
					if(dptWatcher != null)
					{
						dptWatcher.Changed -= new FileSystemEventHandler(dptWatcher_Changed);
					}
					if(dptFileTimer != null)
						dptFileTimer.Stop();
					CloseWorksSpace();
					this.Cursor = Cursors.Arrow;
					MessageBox.Show(expt.message,"Mini IDE");
				}
				catch(Exception expt)
				{
					// Any other error is only logged; the cursor is restored, and the workspace
					// and watcher stay as they were.
					instance.compilerLog.LogMessage(expt.Message,true);
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		/// <summary>
		/// This method frames the tree in the UI according
		/// to the work space hierarchy.
		/// </summary>
		private void FrameWsTree(string paraWsName)
		{
			// Rebuilds the whole tree from the workspace model. Node calls are addressed by
			// project, directory and file index, so the calls must follow the model's order.
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
			tree.AddWorkSpaceNode(paraWsName);

			for(short cnt = 0;cnt < workSpInst.ProjectCount;cnt++)
			{
				IDEProject project = workSpInst.ProjectInstance(cnt);
				IDEFileManager fileMgr = project.fileManager;
				workSpInst.CurrentProjectIndex = cnt;
				
				// The active project gets ACTIVE_PRJ for both image arguments and is marked active
				// in the tree. The others get IN_ACTIVE_PRJ as the second image.
				if(project.bActiveProj == true)
				{
					tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ);
					tree.SetActiveProject(
						workSpInst.CurrentProjectIndex);
				}
				else
					tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
						(int)IDECommon.TreeNodeImage.IN_ACTIVE_PRJ);

				for(short cnt1 = 0;cnt1 < fileMgr.DirectoryCount;cnt1++)
				{
					tree.AddDirectoryNode(fileMgr.GetDirectoryName(cnt1),workSpInst.CurrentProjectIndex);
					for(short cnt2 = 0;cnt2 < fileMgr.FileCount(cnt1);cnt2++)
					{
						tree.AddFileNode(fileMgr.GetFileName(cnt1,cnt2),workSpInst.CurrentProjectIndex,
							cnt1);
					}
				}
			}

			//Make the Current project index to zero.
			workSpInst.CurrentProjectIndex = 0;
			// All are set to true when we open a work space
			UpdateMenuAfterWorkSpace();
		}		


		/// <summary>
		/// This method adds a new project.
		/// </summary>
		public void AddNewProject()
		{
			string paraPrjFile, paraPrjName;
			paraPrjFile = paraPrjName = string.Empty;
			
			// The dialog is modal; isCancelled tells whether the user confirmed it.
			frmNewProjectDlg newPrjlg = new frmNewProjectDlg();
			newPrjlg.ShowDialog();
			if(!newPrjlg.isCancelled)
			{
				try
				{
					IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
					paraPrjName = newPrjlg.ProjectName;
					// The project file goes in the chosen directory, named after the project. For
					// example, directory C:\work and name motor give C:\work\motor.dpr.
					paraPrjFile = newPrjlg.ProjectDirectory + 
						"\\" + paraPrjName + ".dpr";

					IDEWorkSpace.SingleInstance.AddNewProject(paraPrjName,
						paraPrjFile,newPrjlg.CompilerName,newPrjlg.TargetName);
					// The project is read back through CurrentProjectIndex, so this expects
					// AddNewProject to leave the new project as the current one.
					IDEProject project = workSpInst.ProjectInstance(
						workSpInst.CurrentProjectIndex);
					// Both the project file and the workspace file are written before the tree
					// changes. If either write throws, the catch skips the tree update.
					project.SaveProject();
					IDEWorkSpace.SingleInstance.SaveWorkSpace();

					// A project that is the only one in the workspace is shown with the active
					// image.
					if(workSpInst.ProjectCount == 1)
					{
						tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
							(int)IDECommon.TreeNodeImage.ACTIVE_PRJ);
					}
					else
					{
						tree.AddProjectNode(project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
							(int)IDECommon.TreeNodeImage.IN_ACTIVE_PRJ);
					}
					// Three fixed directory nodes are added by name, in this order. The file loop
					// below places files by directory position 0, 1, 2, so the file manager's
					// directory order must match.
					tree.AddDirectoryNode("Header Files",workSpInst.CurrentProjectIndex);
					tree.AddDirectoryNode("Source Files",workSpInst.CurrentProjectIndex);
					tree.AddDirectoryNode("Resource Files",workSpInst.CurrentProjectIndex);

					for(short cnt = 0;cnt < project.fileManager.DirectoryCount;cnt++)
					{
						for(short cnt1 = 0;cnt1 < project.fileManager.FileCount(cnt);cnt1++)
						{
							tree.AddFileNode(project.fileManager.GetFileName(cnt,cnt1),
								workSpInst.CurrentProjectIndex,cnt);
						}
					}
				
					// Make the current project node as Active Node
					tree.SetActiveProject(workSpInst.CurrentProjectIndex);
					// since one project is added now,update the menu items
					UpdateMenuAfterWorkSpace();
				}
				catch(Exception expt)
				{
					instance.compilerLog.LogMessage(expt.Message,true);
				}
			}
		}

		/// <summary>
		/// This method adds the existing project into the IDE
		/// </summary>
		public void AddExistingProject()
		{
			string paraFilename;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Open Project";
			openFileDialog.Filter = "[*.dpr]|*.dpr";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			
			{
				try
				{
					IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
					// A project file that is already in the workspace is ignored without any
					// message.
					if(!workSpInst.CheckForDuplicateProject(openFileDialog.FileName))
					{
						IDECommon.Common.GetFileNameAndPath(openFileDialog.FileName,
							out paraFilename,false);

						workSpInst.AddExistingProject(
							paraFilename,openFileDialog.FileName,"Yes");

						IDEProject project = workSpInst.ProjectInstance(
							workSpInst.CurrentProjectIndex);
						// Used below to add the loaded project's directory and file nodes in index
						// order.
						IDEFileManager fileMgr = project.fileManager;
						

						// The workspace file is saved before the tree is updated, so an error here
						// skips the tree change.
						IDEWorkSpace.SingleInstance.SaveWorkSpace();

						// Now do the updation of the tree node in the UI	
						if(workSpInst.ProjectCount == 1)
						{
							tree.AddProjectNode(
								project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
								(int)IDECommon.TreeNodeImage.ACTIVE_PRJ);
						}
						else
						{ 
							tree.AddProjectNode(
								project.ProjectName,(int)IDECommon.TreeNodeImage.ACTIVE_PRJ,
								(int)IDECommon.TreeNodeImage.IN_ACTIVE_PRJ);
						}

						for(short cnt = 0;cnt < fileMgr.DirectoryCount;cnt++)
						{
							// Unlike AddNewProject, directory node names come from the loaded file
							// manager instead of fixed names.
							tree.AddDirectoryNode(fileMgr.GetDirectoryName(cnt),workSpInst.CurrentProjectIndex);
							for(short cnt1 = 0;cnt1 < fileMgr.FileCount(cnt);cnt1++)
							{
								tree.AddFileNode(fileMgr.GetFileName(cnt,cnt1),workSpInst.CurrentProjectIndex,
									cnt);
							}
						}
						// Make the current project node as Active Node
						tree.SetActiveProject(workSpInst.CurrentProjectIndex);
						// Update the MenuItems Status after Work Space Creation
						UpdateMenuAfterWorkSpace();
					}
				}
				catch(Exception expt)
				{
					instance.compilerLog.LogMessage(expt.Message,true);
				}
			}
		}

		/// <summary>
		/// This method closes the current work space.
		/// </summary>
		public void CloseWorksSpace()
		{
            // The order matters. saveIdeOptionals reads the workspace name and path and the
            // still-open editor windows, so it runs after the workspace is saved and before
            // CloseWorkSpace.
            compilerLog.ClearMessages();
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
			workSpInst.SaveWorkSpace();
            saveIdeOptionals();
			workSpInst.CloseWorkSpace();

			// The placeholder root node replaces the workspace's node.
			tree.AddWorkSpaceNode("WorkSpace Does'nt Exist");
			// Get back to the form as at initial
			UpdateMenuAfterApplnOpen();
		}

		/// <summary>
		/// This method removes an existing project.
		/// </summary>
		public void RemoveProject()
		{	
			try
			{
				IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;

				// Nothing is removed when no node is selected or the workspace root is selected.
				if(tree.SelectedNode == null || 
					tree.GetselectedNodeType == NodeTypes.WorkSpaceNode)
				{
					MessageBox.Show("Please select the project to remove",
						"Mini IDE",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}
				// The project to remove is the current project, not looked up from the selected
				// node.
				IDEProject project = CurrentProjectObj;
					// The project's open files are closed before the project leaves the workspace.
					project.fileManager.CloseAllProjectFiles();
				workSpInst.RemoveProject();
				
				workSpInst.SaveWorkSpace();
			
				// After the model is updated and saved, the project node goes from the tree, and
				// the project the workspace now reports as active is re-marked.
				tree.RemoveProjectNode(NodeTypes.ProjectNode);
				tree.SetActiveProject(workSpInst.ActiveProjectIndex);

				// Update the MenuItems Status after Workspace Operation
				UpdateMenuAfterWorkSpace();
				//Display Output fit after the removal of project
				compilerLog.ClearMessages();
			}
			catch(Exception expt)
			{
				instance.compilerLog.LogMessage(expt.Message,true);
			}
		}

		#endregion
		
		#region File Related Methods
		/// <summary>
		/// This method adds a new file to the project.
		/// </summary>
		public void AddNewFile()
		{
			string paraFilename;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Create New File";
			saveFileDialog.Filter = "[*.*]|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.OverwritePrompt = true;

			// The loop runs once in every case except one: when the user declines the
			// special-character warning, continue reopens the dialog so another name can be
			// chosen. The break at the end stops it after success, a duplicate or an error.
			while(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{	
					// Only the name without its extension is checked, and '.' is in the set. For
					// example, "my.file.c" is checked as "my.file", which contains '.', so the
					// user is asked.
					char[] SpecialC = new char[]{'~','`','!','@','#','$','%','^','&','(',')','{','}','[',']',
						'"','\'','-','+',';','=',',','.'};
					IDECommon.Common.GetFileNameAndPath(saveFileDialog.FileName,
						out paraFilename,true);

					string sFilename = Path.GetFileNameWithoutExtension (saveFileDialog.FileName);
					int nval = sFilename.IndexOfAny(SpecialC);
					if(nval>=0)
						if(DialogResult.No == MessageBox.Show("Usage of spcial characters in filenames is not recommended, do you want to continue? ","MiniIDE",MessageBoxButtons.YesNo))
						   continue;

					IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;

					//Get the Project Instance
					IDEProject project = CurrentProjectObj;
					// The duplicate check uses the full path, so the same file name in another
					// folder is accepted.
					if(!project.fileManager.CheckForDuplicateFile(saveFileDialog.FileName))
					{
						project.fileManager.AddNewFile(
							paraFilename,saveFileDialog.FileName);

						project.SaveProject();
						// The new node goes under the file manager's currentDirectoryIndex, so the
						// file manager, not this dialog, decides which folder the file appears in.
						tree.AddFileNode(paraFilename,workSpInst.CurrentProjectIndex,
							project.fileManager.currentDirectoryIndex);

						// Update the MenuItems Status after File Operation
						UpdateMenuAfterWorkSpace();
				
					}
					else	
					{
						MessageBox.Show(this,"Specified file already exists","Mini IDE",
							MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}            
				}

				catch(Exception expt)
				{
					instance.compilerLog.LogMessage(expt.Message,true);
				}
				break;
			}
		}

		/// <summary>
		/// This method provides the "SaveAs" option for files
		/// </summary>
		public void SaveAsFile()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Save As File";
			saveFileDialog.Filter = "[*.*]|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.OverwritePrompt = true;

			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					//Get the Project Instance
					IDEProject project = CurrentProjectObj;
					// Refuses a target path that is already one of the project's files.
					if(!project.fileManager.CheckForDuplicateFile(
						saveFileDialog.FileName)) //If the new filename doesn't exists in the file list
					{
						string paraFilename = string.Empty;
						IDECommon.Common.GetFileNameAndPath(
							saveFileDialog.FileName,
							out paraFilename,true);

						project.fileManager.SaveAsFile(paraFilename,
							saveFileDialog.FileName);

						project.SaveProject();
						// The tree shows the new name; Mono draws the changed caption only when the frame is set again.
						TreeNode projectNode = ((TreeView)tree.Controls[0]).Nodes[0].Nodes[IDEWorkSpace.SingleInstance.CurrentProjectIndex];
						for(short cnt1 = 0;cnt1 < project.fileManager.DirectoryCount;cnt1++)
							for(short cnt2 = 0;cnt2 < project.fileManager.FileCount(cnt1);cnt2++)
								projectNode.Nodes[cnt1].Nodes[cnt2].Text = project.fileManager.GetFileName(cnt1,cnt2);
						ActiveMdiChild.FormBorderStyle = ActiveMdiChild.FormBorderStyle;
					}
					else
					{
						MessageBox.Show(this,"Specified file already exists","Mini IDE",
							MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
				}
				catch(Exception expt)
				{
					instance.compilerLog.LogMessage(expt.Message,true);
				}
			}
		}

		/// <summary>
		/// This method helps the ide to open a file.
		/// </summary>
		public void OpenFile()
		{
			string paraFilename;
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;

			// The current project is fetched before the dialog, and its current directory picks
			// the default filter.
			IDEProject project = CurrentProjectObj;
				
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Open File";
            // Filter positions are 1-based. Index 1 shows all source and header kinds together, 2
            // shows C sources, 3 shows C headers, and later entries cover assembler files and all
            // files.
            openFileDialog.Filter = "*.c ; *.h ; *.a ; *.s ; *.inc|*.c;*.h;*.a;*.s;*.inc|" +
				 "C Source (*.c)|*.c|C Header (*.h)|*.h|ASM Source (*.s;*.a)|*.s;*.a|ASM Header (*.inc)|*.inc|All Files(*.*)|*.*";

			// Source Files opens on the C source filter, Header Files on the header filter, and
			// any other folder on the combined filter.
			if(project.fileManager.GetDirectoryName(project.fileManager.currentDirectoryIndex) == "Source Files")
			{
				openFileDialog.FilterIndex = 2;
			}
			else if(project.fileManager.GetDirectoryName(project.fileManager.currentDirectoryIndex) == "Header Files")
			{
				openFileDialog.FilterIndex = 3;
			}
			else
			{
				openFileDialog.FilterIndex = 1;
			}
			openFileDialog.RestoreDirectory = true;
			// Several files can be chosen, and each one is checked and added on its own.
			openFileDialog.Multiselect = true;
			
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					char[] SpecialC = new char[]{'~','`','!','@','#','$','%','^','&','(',')','{','}','[',']',
													'"','\'','-','+',';','=',',','.'};
					foreach(string strFile in openFileDialog.FileNames)
					{
						IDECommon.Common.GetFileNameAndPath(strFile,
							out paraFilename,true);
						string sFilename = Path.GetFileNameWithoutExtension (strFile);
						int nval = sFilename.IndexOfAny(SpecialC);
                        // Names without special characters pass at once. Others pass only if the
                        // user answers Yes to a prompt for that file.
                        if (nval < 0 || DialogResult.No != MessageBox.Show(strFile + ": Usage of spcial characters in filenames is not recommended, do you want to continue? ", "MiniIDE", MessageBoxButtons.YesNo))
						{
							 // Files already in the project are skipped without any message.
							 if(!project.fileManager.CheckForDuplicateFile(strFile))
							 {
								 project.fileManager.OpenFile(
								 paraFilename,strFile);

								// The project is saved after each added file, so files added
								// before an exception stay saved. An exception ends the loop, and
								// any later selected files are not added.
								project.SaveProject();
								tree.AddFileNode(paraFilename,workSpInst.CurrentProjectIndex,
									project.fileManager.currentDirectoryIndex);

								// Update the MenuItems Status after File Operation
								UpdateMenuAfterWorkSpace();

							 }
						}
					}
				}
				catch(Exception expt)
				{
					instance.compilerLog.LogMessage(expt.Message,true);
				}
			}
		}

		/// <summary>
		/// This method helps the IDE to open the files
		/// either from the menu or from the toolbar
		/// </summary>
		public void OpenFileFromMenuAndToolBar()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Open File";
			openFileDialog.Filter = "[*.*]|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			// The dialog opens in the active project's folder.
			openFileDialog.InitialDirectory =
				IDEWorkSpace.SingleInstance.ActiveProject.ProjectPath;
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Every MDI child is treated as an editor, and its caption is compared with the
				// full chosen path. A matching window is only brought to the front, and the file
				// is not reopened.
				foreach(Form childwin in this.MdiChildren)
				{
					frmEditSource paraWinInst = (frmEditSource)childwin;
					if(paraWinInst.Text == openFileDialog.FileName)
					{
						paraWinInst.BringToFront();
						return ;
					}
				}
				// Opens the file in a new editor window, without adding it to any project.
				frmEditSource editsource = 
					new frmEditSource(openFileDialog.FileName,IDECommon.OPEN);
				editsource.MdiParent = this;
				editsource.Show();

				UpdateMenuAfterWorkSpace(); 
			}
		}

		/// <summary>
		/// This method helps the IDE to add the files either from 
		/// the menu or from the toolbar
		/// </summary>
		public void AddNewFileFromMenuAndToolBar()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Create New File";
			saveFileDialog.Filter = "[*.*]|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.InitialDirectory = 
				IDEWorkSpace.SingleInstance.ActiveProject.ProjectPath;
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// An editor already showing that path is closed, because the file is then opened
				// again in NEW mode.
				foreach(Form childwin in this.MdiChildren)
				{
					frmEditSource paraWinInst = (frmEditSource)childwin;
					if(paraWinInst.Text == saveFileDialog.FileName)
					{
						paraWinInst.Close();
						break;
					}
				}
				frmEditSource editsource = 
					new frmEditSource(saveFileDialog.FileName,IDECommon.NEW);
				editsource.MdiParent = this;
				editsource.Show();

				UpdateMenuAfterWorkSpace(); 
			}
		}

		/// <summary>
		/// This method closes a specified file.
		/// </summary>
		public void CloseFile()
		{
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
			IDEProject project = workSpInst.ProjectInstance(
				workSpInst.CurrentProjectIndex);

			// The current project's file manager closes its own current file; the editor window
			// and the tree are not touched here.
			project.fileManager.CloseFile();

			// Update the MenuItems Status after File Operation
			UpdateMenuAfterWorkSpace();
		}

		/// <summary>
		/// This method removes a specified file from the project.
		/// </summary>
		public void RemoveFile()
		{
			//allow to remove a file from active project only
			IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
			IDEProject project = workSpInst.ProjectInstance(
				workSpInst.CurrentProjectIndex);

			// The file manager and the tree each remove their own current entry, so they must
			// refer to the same file. The project is then saved without it.
			project.fileManager.RemoveFile();
			tree.RemoveFileNode();

			project.SaveProject();

			// Update the MenuItems Status after File Operation
			UpdateMenuAfterWorkSpace();
			
		}
		#endregion
		
		#region Misc

		/// <summary>
		/// Returns the project at CurrentProjectIndex. The tree-framing loops move that index and
		/// then reset it to 0, so after a framing this is project 0, which need not be the active
		/// project.
		/// </summary>
		public IDEProject CurrentProjectObj
		{
			get
			{
				IDEWorkSpace workSpInst = IDEWorkSpace.SingleInstance;
				return workSpInst.ProjectInstance(
					workSpInst.CurrentProjectIndex);
			}
		}

		/// <summary>
		/// This method updates the menu items as required
		/// after the opening the application
		/// </summary>
		private void UpdateMenuAfterApplnOpen()
		{
			//first set all to disable
			SetAllMenuItems(false);

			//Now set some to enable
			menuItemWorkSpace.Enabled = true;
			// The Workspace submenu parent has to be re-enabled too; otherwise its New and Open
			// children could not be reached.
			menuItemNewWS.Enabled = true;
			menuItemOpenWS.Enabled = true;

			menuItemCmpPath.Enabled = true;
		}

		/// <summary>
		/// This method checks whether all the child windows are closed or not.
		/// If All child windows closed,then this method disables all the
		/// Save,SaveAs,SaveAll 
		/// </summary>
		private void CheckAllChildWinClosed()
		{
			// True when at least one MDI child exists. With no editors open, the close and save
			// items and the whole Edit menu are disabled.
			bool paraBVal = false;
			if(MdiChildren.Length != 0)
				paraBVal = true;

			menuItemClose.Enabled = paraBVal;
			menuItemSave.Enabled = paraBVal;
			tbButtonSave.Enabled = paraBVal;
			menuItemSaveAs.Enabled = paraBVal;

			foreach(MenuItem mItem in menuItemEdit.MenuItems)
			{
				mItem.Enabled = paraBVal;
			}
			// The compiler-path item sits in the Edit menu, so the loop above may have disabled
			// it; it is turned back on here so it is always usable.
			menuItemCmpPath.Enabled = true;
		}

		/// <summary>
		/// The opposite test to CheckAllChildWinClosed: the file items are enabled unless exactly
		/// one MDI child exists. With 0 or 2 or more children they are enabled; with exactly 1 they
		/// are disabled.
		/// </summary>
		public void CheckAllChildWinClosed1()
		{
			bool paraBVal = false;
			if(MdiChildren.Length != 1)
				paraBVal = true;

			menuItemClose.Enabled = paraBVal;
			menuItemSave.Enabled = paraBVal;
			tbButtonSave.Enabled = paraBVal;
			menuItemSaveAs.Enabled = paraBVal;
		}

		/// <summary>
		/// This method will set all the menu items as per the params passed.
		/// </summary>
		private void SetAllMenuItems(bool paramBool)
		{
			for(short cnt = 0;cnt < menuItemBBuild.MenuItems.Count;cnt++)
			{
				menuItemBBuild.MenuItems[cnt].Enabled = paramBool;
			}
			// This also covers the separators, the Workspace submenu parent and Exit.
			for(short cnt = 0;cnt < menuItemFile.MenuItems.Count;cnt++)
			{
				menuItemFile.MenuItems[cnt].Enabled = paramBool;
			}
			menuItemNewWS.Enabled = paramBool;
			menuItemOpenWS.Enabled = paramBool;
			menuItemCloseWS.Enabled = paramBool;

			for(short cnt = 0;cnt < menuItemProject.MenuItems.Count;cnt++)
			{
				menuItemProject.MenuItems[cnt].Enabled = paramBool;
			}

			for(short cnt = 0;cnt < menuItemBuild.MenuItems.Count;cnt++)
			{
				menuItemBuild.MenuItems[cnt].Enabled = paramBool;
			}

			// Exit stays enabled even when everything else is turned off, because the File loop
			// above has just set it too.
			menuItemExit.Enabled = true;


			tbButtonNew.Enabled		= paramBool;
			tbButtonOpen.Enabled	= paramBool;
			tbButtonSave.Enabled	= paramBool;
			tbButtonBuild.Enabled	= paramBool;
			tbButtonDebug.Enabled	= paramBool;
			tButtonBldSoln.Enabled	= paramBool;
			tbButtonRebuild.Enabled = paramBool;
			tbButtonPrjOptions.Enabled = paramBool;
		}

		/// <summary>
		/// This method updates the menu items as required after one
		/// workspace is opened
		/// </summary>
		public void UpdateMenuAfterWorkSpace()
		{
			//first set all to enable
			SetAllMenuItems(true);

			//Now set the save, saveAs and close to disable
			menuItemSave.Enabled = false;
			tbButtonSave.Enabled = false;
			menuItemSaveAs.Enabled = false;
			menuItemClose.Enabled = false;

			// With no projects, there is nothing to add files to, remove, configure, build or
			// debug.
			if(IDEWorkSpace.SingleInstance.ProjectCount == 0)
			{
				// if there is no project,don't allow to add new file from new project funcationality
				menuItemNew.Enabled = false;
				tbButtonNew.Enabled = false;
				menuItemOpen.Enabled = false;
				tbButtonOpen.Enabled = false;

				//if there is no project,there is no need of remove,
				//settings and also the build menus (all run/build/debug )
				menuItemRemovePrj.Enabled = false;
				menuItemPrjSettings.Enabled = false;
				tbButtonPrjOptions.Enabled = false;

				//buld/rebuild/build all
				menuItemRun.Enabled = false;
				menuItemBBuild.Enabled = false;
				tbButtonBuild.Enabled = false;
				tbButtonRebuild.Enabled = false;
				menuItemRebuild.Enabled = false;
				menuItemBldSoln.Enabled = false;
				tButtonBldSoln.Enabled = false;
				//make and run/debug
				menuItemDebug.Enabled = false;
				tbButtonDebug.Enabled = false;
				menuItemDownLoad.Enabled = false;
			}
			if(IDEWorkSpace.SingleInstance.ProjectCount > 0)
			{
				// With projects present, whether debug, run and download are allowed depends on
				// the active project's debugSupported flag.
				UpdateDebugMenuItems(IDEWorkSpace.SingleInstance.ActiveProjectIndex);
			}

			//Now we have to use the above checking and 
			//set proper menu as Enabled/Disabled
			CheckAllChildWinClosed();

            menuItemCmpPath.Enabled = true;
		}

		public void UpdateDebugMenuItems(short paraPrjIndex)
		{
			try
			{
				// Debug, Run and Download all follow this one flag. An invalid project index
				// throws, and the error is logged, leaving the items unchanged.
				bool Enable = IDEWorkSpace.SingleInstance.ProjectInstance(
					paraPrjIndex).debugSupported;

				instance.menuItemDebug.Enabled = Enable;
				instance.tbButtonDebug.Enabled = Enable;

				if(!Enable)
				{
					instance.tbButtonDebug.ToolTipText = 
						"Debug not supported for the present Active Project";
				}
				else
				{
					instance.tbButtonDebug.ToolTipText = 
						"Debug Active Project";
				}
				instance.menuItemRun.Enabled = Enable;
				instance.menuItemDownLoad.Enabled = Enable;
			}
			catch(Exception expt)
			{
				compilerLog.LogMessage(expt.Message,true);
			}
		}

		public void UpdateHelpMenuItems(short paraPrjIndex)
		{
			try
			{
				ArrayList helpList = 
					IDEWorkSpace.SingleInstance.ProjectInstance(
					paraPrjIndex).GetHelpInfo();

				// Every Help item except index 0 is removed, working from the last one down so
				// that each removal keeps the lower indexes valid.
				int cnt;
				//First clear all the index other than zero
				for(cnt = menuItemHelp.MenuItems.Count - 1;cnt > 0;cnt--)
					menuItemHelp.MenuItems.RemoveAt(cnt);

				short ind = 0;
				MenuItem tmp;
				foreach(IDEProject.HelpFile hFile in helpList)
				{
					tmp = new MenuItem(hFile.menuName);
					tmp.Click += new EventHandler(this.HelpMenuHandler);
					// The project's help files are inserted at positions 1, 2, and so on in list
					// order. HelpMenuHandler passes the clicked item's Index to ShowHelp, so the
					// first help file arrives as 1.
					menuItemHelp.MenuItems.Add(++ind,tmp);
				}
			}
			catch{}
		}
		

		/// <summary>
		/// This method will find the complete installed Compilers and get information
		/// of each component compilers from the respective xml files.
		/// </summary>
		private void GetCompilersInfo()
		{
			try
			{
				string []compilerFiles = null;
				string cmpInstallDir = null;
				string cmpName = null;
				
				//Get all the compiler xml files from the Compiler Dir
				compilerFiles = Directory.GetFiles(Common.AppPath() + "\\Compiler",
					"*.xml");
				foreach(string compilerfile in compilerFiles)
				{
					// The key is the file name without its extension; for example, a file named
					// abc.xml gives the key abc.
					cmpName = Path.GetFileNameWithoutExtension(compilerfile);
					// The install path is read from the registry and is null when no entry exists;
					// CompilerPathClick later fills such gaps.
					cmpInstallDir = GetCompilerInstallPath(cmpName);
					compilers.Add(cmpName,new Compiler(cmpName,cmpInstallDir));
				}
			}
			catch(Exception expt)
			{
				compilerLog.LogMessage("Error in GetCompilersInfo :" + expt.Message,true);
			}
		}

		/// <summary>
		/// This method will retrieve the Installation path for the compiler specified
		/// From registry
		/// </summary>
		/// <param name="paraCompilerName">Compiler Name</param>
		/// <returns>Installed path</returns>
		public string GetCompilerInstallPath(string  paraCompilerName)
		{
			try
			{
				const string installDir = "InstallDir";
				Microsoft.Win32.RegistryKey machineKey = 
					Microsoft.Win32.Registry.LocalMachine;
				// The key lives under HKEY_LOCAL_MACHINE, one subkey per compiler name. Both the
				// key name and the value name are uppercased, which registry lookups treat as
				// case-insensitive anyway.
				string subKey = "SOFTWARE\\Pelrebex Technologies\\MiniIDE\\" + paraCompilerName;
				Microsoft.Win32.RegistryKey targetKey = machineKey.OpenSubKey(subKey.ToUpper());
				// Returns null when the key is absent. A value of another type makes the cast
				// throw, and the catch then logs the error and returns null.
				if(targetKey != null)
					return(string) targetKey.GetValue(installDir.ToUpper());

				return null;
			}
			catch(Exception expt)
			{
				instance.compilerLog.LogMessage("Error in Getting Compiler Installation path :" + expt.Message,true);
				return null;
			}
		}

		/// <summary>
		/// This method create menu items for each available  Compiler
		/// </summary>
		/// <param name="paraMenuItem">Parent menu item to which the menu items are associated</param>
		private void UpdateCompilerMenuItems(MenuItem paraMenuItem)
		{
			try
			{
				// Hashtable keys come in no defined order, so the submenu order need not match the
				// order of the files on disk.
				foreach(string name in compilers.Keys)
				{
					paraMenuItem.MenuItems.Add(new MenuItem(name,
						new EventHandler(CompilerPathClick)));
				}
			}
			catch(Exception expt)
			{
				compilerLog.LogMessage("Error in adding menu items  :" + expt.Message,true);
			}
		}

		/// <summary>
		/// This method opens the Compiler InstallationDirpath Window
		/// </summary>
		private void CompilerPathClick(object sender,System.EventArgs e)
		{
			try
			{
				const string INSTALLDIR = "InstallDir";
				// The clicked item's caption is the compiler name, and it serves as both the
				// registry subkey and the key into compilers.
				string subKey = "SOFTWARE\\Pelrebex Technologies\\MiniIDE\\"
					+ ((MenuItem)sender).Text;
				Microsoft.Win32.RegistryKey machineKey = Microsoft.Win32.Registry.LocalMachine;
				machineKey.OpenSubKey(subKey.ToUpper());
				// A missing path is looked up again, so a path written to the registry after
				// startup is picked up here.
				if(((Compiler)compilers[((MenuItem)sender).Text]).installedPath == null)
				{
					((Compiler)compilers[((MenuItem)sender).Text]).installedPath = 
						GetCompilerInstallPath(((MenuItem)sender).Text); 
				}
				
				frmCmpInfo compilerinfoDlg = new frmCmpInfo(((MenuItem)sender).Text,
					((Compiler)compilers[((MenuItem)sender).Text]).installedPath);
				// The dialog shows the current path, and the registry is written only when the
				// user confirms with OK.
				compilerinfoDlg.ShowDialog();
				if(compilerinfoDlg.DialogResult == DialogResult.OK)
				{
					// Writing under LocalMachine usually needs elevated rights. A failed write
					// throws into the catch, and the in-memory path is then left unchanged.
					Microsoft.Win32.RegistryKey compilerKey =
					machineKey.CreateSubKey(subKey);
					compilerKey.SetValue(INSTALLDIR.ToUpper(),compilerinfoDlg.SelectedCmpPath);
					((Compiler)compilers[((MenuItem)sender).Text]).installedPath =
						compilerinfoDlg.SelectedCmpPath;
					machineKey.Close();
					compilerKey.Close();

                    // Runs only after the new path has been stored in both the registry and the
                    // Compiler object.
                    IDEWorkSpace.SingleInstance.ForceMakeFileGen();
				}
			}
			catch(Exception expt)
			{
					compilerLog.LogMessage(expt.Message,true);
			}
		}

		#endregion

		#region Event Handlers
		private void toolBarIDE_ButtonClick(object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are identified by position. Index 3 is the separator, and it falls through
			// to default.
			switch(this.toolBarIDE.Buttons.IndexOf(e.Button))
			{
				case 0:
					this.AddNewFileFromMenuAndToolBar();
					break;
				case 1:
					this.OpenFileFromMenuAndToolBar();
					break;
				case 2:
					this.CurrentProjectObj.fileManager.SaveFile();
					break;
				case 4:
					// Unlike the Build menu item, the toolbar build does not clear the message
					// pane first.
					IDEWorkSpace.SingleInstance.ActiveProject.Build();
					break;
				case 5:
					IDEWorkSpace.SingleInstance.BuildSolution();
					break;

				case 6:
					IDEWorkSpace.SingleInstance.ActiveProject.Rebuild();
					break;
				case 7:
					IDEWorkSpace.SingleInstance.ActiveProject.Debug();
					break;
				case 8:
					IDEWorkSpace.SingleInstance.ActiveProject.ShowSettings();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Method: MenuItemHandler for the File Menu 
		/// 
		/// This method is the event handler for all the menu programs.
		/// for each evaluation done on sender.(which menu ) proper actions
		/// are performed here.
		/// </summary>
		private void MenuItemHandler(object  sender,System.EventArgs e)
		{
			// With a maximized editor Mono's menu bar holds copies of the items: take ours at the same place.
			MenuItem copy = (MenuItem)sender;
			// The clicked item is mapped back to our own item by position. Walking up from the
			// copy records each Index from the leaf upward. For example, a copy of Workspace >
			// Open gives [6, 1] under the copy of File. The top-level item with the same caption
			// is then found, and the path is walked down through MenuItems[6].MenuItems[1], which
			// reaches menuItemOpenWS.
			if(copy.GetMainMenu() != Menu)
			{
				ArrayList place = new ArrayList();
				for(; copy.Parent is MenuItem; copy = (MenuItem)copy.Parent)
					place.Insert(0, copy.Index);
				foreach(MenuItem top in Menu.MenuItems)
					if(top.Text == copy.Text)
						sender = top;
				foreach(int index in place)
					sender = ((MenuItem)sender).MenuItems[index];
			}
			// Workspace and project commands return at once. The remaining branches fall through
			// to the end of the method.
			if(sender == this.menuItemNewWS)
			{
				this.NewWorkSpace();	
				return;
			}
			if(sender == this.menuItemOpenWS)
			{
				this.OpenWorkSpace();			
				return;
			}
			if(sender == this.menuItemCloseWS)
			{
				// The .dpt watcher is detached and its timer stopped before closing, so a later
				// change to that file cannot prompt a reload for a workspace that is gone.
				if(dptWatcher != null)
				{
					dptWatcher.Changed -= new FileSystemEventHandler(dptWatcher_Changed);
				}
				if(dptFileTimer != null)
					dptFileTimer.Stop();
				CloseWorksSpace();			
				return;
			}
			if(sender == this.menuItemNewPrj)
			{
				AddNewProject();
				return;
			}
			else if(sender == this.menuItemExistingPrj)
			{
				AddExistingProject();
				return;
			}
			else if(sender == this.menuItemRemovePrj)
			{
				RemoveProject();
				return;
			}
			else if(sender == this.menuItemNew)
			{
				AddNewFileFromMenuAndToolBar();
			}
			else if(sender == this.menuItemOpen)
			{
				OpenFileFromMenuAndToolBar();
			}
			else if(sender == this.menuItemSave)
			{
				this.CurrentProjectObj.fileManager.SaveFile();
			}
			else if(sender == this.menuItemClose)
			{
				CloseFile();
			}
			else if(sender == this.menuItemSaveAs)
			{
				SaveAsFile();
			}
			else if(sender == this.menuItemExit)
			{
				// When hosted, only this form closes. When standalone, the whole application
				// exits.
				if(Common.calledFromOtherAppliation)
				{
					this.Close();
				}
				else
					Application.Exit();
			}
			else if(sender == this.menuItemPrjSettings)
			{
				IDEWorkSpace.SingleInstance.ActiveProject.ShowSettings();
			}
			else if(sender == this.menuItemAbout)
			{
				string aboutText = "Product\t:  MiniIDE" +
				"\nVersion\t:  1.3" +
				"\nCompany\t:  Pelrebex Technologies";
				string aboutCaption = "About MiniIDE";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(this,aboutText, aboutCaption,buttons,
					MessageBoxIcon.Asterisk);
			}			
			else if(sender == this.menuItemBBuild)
			{
				// Clear the Output Window
				compilerLog.ClearMessages();
				// The Build, Rebuild and Build Solution commands act on the workspace's active
				// project, not on the current project.
				IDEWorkSpace.SingleInstance.ActiveProject.Build();
			}
			else if(sender == this.menuItemBldSoln)
			{
				//Clear the Output Window
				compilerLog.ClearMessages();
				IDEWorkSpace.SingleInstance.BuildSolution();
			}
			else if(sender == this.menuItemDebug)
			{
				IDEWorkSpace.SingleInstance.ActiveProject.Debug();
			}
			else if(sender == this.menuItemRun)
			{
				// Run and Download pass a command name to the active project's debug command
				// runner.
				IDEWorkSpace.SingleInstance.ActiveProject.ExcecuteDbgCmds("Run");
			}
			else if(sender == this.menuItemDownLoad)
			{
				IDEWorkSpace.SingleInstance.ActiveProject.ExcecuteDbgCmds("DownLoad");
			}
			else if(sender == this.menuItemUndo)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(1);
			}
			else if(sender == this.menuItemRedo)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(2);
			}
			else if(sender == this.menuItemSelectAll)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(3);
			}
			else if(sender == this.menuItemCut)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(4);
			}
			else if(sender == menuItemCopy)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(5);
			}
			else if(sender == this.menuItemPaste)
			{
				((frmEditSource)this.ActiveMdiChild).EditOperations(6);
			}
			else if(sender == this.menuItemFind)
			{
				// Find opens as a modeless window owned by this form, so it stays above it and
				// closes with it.
				frmFind  findDlg = new frmFind();
				findDlg.Owner = this;
				findDlg.Show();
			}
			else if(sender == menuItemRebuild)
			{
				IDEWorkSpace.SingleInstance.ActiveProject.Rebuild();
			}

		}

		/// <summary>
		/// Event : Click,this event handler function handles the help menu items,
		/// this displays the helpfile related to the project
		/// </summary>
		private void HelpMenuHandler(object paraObject,System.EventArgs paraEvntArgs)
		{
			try
			{
				// The clicked item's Index tells the project which help file to show.
				IDEWorkSpace.SingleInstance.ActiveProject.ShowHelp(
					((MenuItem)paraObject).Index);
			}
			catch(Exception expt)
			{
				compilerLog.LogMessage(expt.Message,true);
			}
		}
		private void UserManual_Help(object paraObject,System.EventArgs paraEvntArgs)
		{
			try
			{
                String user_manual = IDECommon.Common.AppPath() + "\\UserManual\\MiniIDE_User_Manual.pdf";
                // Removes a "file:\" prefix that AppPath may include, so that a plain file path is
                // passed on.
                user_manual = user_manual.Replace(@"file:\", "");
                HelpWin.ShowURL(user_manual, false);
			}
			catch(Exception expt)
			{
				compilerLog.LogMessage(expt.Message,true);
			}
		}

		private void menuItemBuild_Popup(object sender, System.EventArgs e)
		{
			// The captions name the active project and are refreshed each time the Build menu
			// opens; for example, a project named motor gives "Build  motor" followed by padding
			// spaces.
			if(IDEWorkSpace.SingleInstance.ProjectCount > 0)
			{
				this.menuItemBBuild.Text = "Build  "+
					IDEWorkSpace.SingleInstance.ActiveProject.ProjectName + 
					"       ";

				menuItemRebuild.Text = "Rebuild " +
					IDEWorkSpace.SingleInstance.ActiveProject.ProjectName
					+ "    ";
           }
		}

		private void menuItemEdit_Popup(object sender, System.EventArgs e)
		{
			// The items are first set from the number of open editors, then refined from the
			// active editor's own state.
			CheckAllChildWinClosed();
			if(MdiChildren.Length > 0)
			{
				menuItemRedo.Enabled = ((frmEditSource)ActiveMdiChild).
					CanRedo;
				menuItemUndo.Enabled = ((frmEditSource)ActiveMdiChild).
					CanUndo;
				menuItemCut.Enabled = menuItemCopy.Enabled = 
					((frmEditSource)ActiveMdiChild).
					CanCutOrCopy;
				menuItemPaste.Enabled = ((frmEditSource)ActiveMdiChild).
					CanPaste;
			}
			// The enable state is copied by position onto the items of the menu that actually
			// popped up, so copies of the menu show the same state as ours.
			foreach(MenuItem item in ((MenuItem)sender).MenuItems)
				item.Enabled = menuItemEdit.MenuItems[item.Index].Enabled;
		}
		
        //Method added for changing the Dpt file watchers
        private void ReadFileInfoFromDpt(string paraDptFile)
        {
            try
            {
                StreamReader reader = new StreamReader(paraDptFile);
                string line = null;
                string[] splitLine;
                // Each line is split on '='. For example, Compiler="abc" gives the key Compiler
                // and, once the quotes are removed, the value abc.
                char[] spacer = { '=' };
                string target = null;
                string cmp = null;
                ArrayList fileslist = new ArrayList();
                while ((line = reader.ReadLine()) != null)
                {
                    splitLine = line.Split(spacer);
                    if (splitLine.Length >= 1)
                    {
                        switch (splitLine[0])
                        {
                            case "Device":
                                target = splitLine[1].Replace("\"", "");
                                // The device is accepted only if a matching XML file exists in the
                                // application's Target folder. The reader is closed before the
                                // throw.
                                if (!File.Exists(Common.AppPath() +
                                    "\\Target\\" + target + ".xml"))
                                {
                                    reader.Close();
                                    throw new NotSupported(target + " target is not supported by MiniIDE");
                                }
                                // continue skips the File test below for Device and Compiler
                                // lines.
                                continue;
                            case "Compiler":
                                cmp = splitLine[1].Replace("\"", "");
                                if (!File.Exists(Common.AppPath() +
                                    "\\Compiler\\" + cmp + ".xml"))
                                {
                                    reader.Close();
                                    throw new NotSupported(cmp + " compiler is not supported by MiniIDE");
                                }
                                continue;
                        }
                        // Any other key containing "File" adds its value to the file list, for
                        // example File1 or SourceFile. Only the text between the first and second
                        // '=' is kept.
                        if (splitLine[0].IndexOf("File") >= 0 &&
                            splitLine.Length > 1)
                        {
                            fileslist.Add(splitLine[1].Replace("\"", ""));
                        }
                    }
                }
                reader.Close();
                // The imported project is named after the .dpt file, and its .dpr file is placed
                // beside it. The compiler and target stay null if their lines were missing.
                IDEWorkSpace.SingleInstance.AddDptProject(Path.GetFileNameWithoutExtension(Path.GetFileName(paraDptFile)),
                    Path.GetDirectoryName(paraDptFile) + "\\" + Path.GetFileNameWithoutExtension(paraDptFile) + ".dpr",
                    cmp, target, fileslist);
                // The workspace is saved as soon as the imported project has been added.
                IDEWorkSpace.SingleInstance.SaveWorkSpace();
            }
            catch (NotSupported expt)
            {
                // NotSupported is rethrown so the caller can undo the import. Other errors are
                // only logged, and the caller goes on to frame whatever was loaded.
                throw expt;
            }
            catch (Exception expt)
            {
                compilerLog.LogMessage("ReadFileInfoFromDpt: " + expt.Message, true);
            }
        }

        //Event handler for the dpt file changed
        private void dptWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // The tick handler is attached on each change event, and the flag then makes the next
            // tick show the prompt.
            dptFileTimer.Tick += new EventHandler(dptFileTimer_Tick);
            dptFileModified = true;
        }

        //Event handler for the dpt file changed
        private void dptFileTimer_Tick(object sender, EventArgs e)
        {
            if (dptFileModified)
            {
                // The flag is cleared before the modal prompt opens, so ticks while the prompt is
                // open see false and do not stack further prompts.
                dptFileModified = false;
                string paraFilename = null;
                if (MessageBox.Show(this, dptFileName + " file is changed, do you want to reload? ", "Mini IDE",
                     MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    try
                    {
                        //Added to remove the prompt for save
                        CloseWorksSpace();
                        
                        // open the dpt file again
                        Common.GetFileNameAndPath(dptFileName, out paraFilename,
                            false);
                        string workSpFile = Path.GetDirectoryName(dptFileName) + "\\" +
                            Path.GetFileNameWithoutExtension(dptFileName) + ".dws";
                        CreateNewWorkSpace(workSpFile, Path.GetFileNameWithoutExtension(paraFilename));
                        ReadFileInfoFromDpt(dptFileName);
                        FrameWsTree(paraFilename);
                        OpenIdeOpts();
                    }
                    catch (NotSupported expt)
                    {
                        // An unsupported device or compiler after the edit stops the watching
                        // altogether and closes the workspace.
                        if (dptWatcher != null)
                        {
                            dptWatcher.Changed -= new FileSystemEventHandler(dptWatcher_Changed);
                        }
                        if (dptFileTimer != null)
                            dptFileTimer.Stop();
                        CloseWorksSpace();
                        MessageBox.Show(expt.message, "Mini IDE");
                    }
                    catch (Exception expt)
                    {
                        compilerLog.LogMessage("dptFileTimer_Tick: " + expt.Message, true);
                    }
                }
            }
            // The handler detaches itself after every tick, whether or not the user reloaded, so
            // only a new change event attaches it again.
            dptFileTimer.Tick -= new EventHandler(dptFileTimer_Tick);
        }

        private void saveIdeOptionals()
        {
            try
            {
                // Nothing is written when no workspace name is set.
                if (IDEWorkSpace.SingleInstance.WorkSpaceName.Trim() != "")//work space path s available to save
                {
                    // The options file sits beside the workspace file. For example, workspace
                    // C:\w\demo.dws named demo gives C:\w\demo.dop.
                    XmlTextWriter xmlWriter = new XmlTextWriter(@Path.GetDirectoryName(IDEWorkSpace.SingleInstance.WorkSpacePath) + @"\" + IDEWorkSpace.SingleInstance.WorkSpaceName + optFileExtension, null);
                    xmlWriter.WriteStartDocument();
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.WriteStartElement("MiniIDEOpt");
                    // Every MDI child is written as an editor, with one FileDoc element per open
                    // window.
                    foreach(Form frm in instance.MdiChildren)
                    {
                        frmEditSource winFrm = (frmEditSource)frm;
                        xmlWriter.WriteStartElement("FileDoc");
                        xmlWriter.WriteAttributeString("Name", winFrm.Text);
                        // Cord holds top, left, width and height, in that order, for example
                        // "10,20,400,300". The window's caption is stored as Name.
                        xmlWriter.WriteAttributeString("Cord", winFrm.Top.ToString() + "," + winFrm.Left.ToString() + "," + winFrm.Width.ToString() + "," + winFrm.Height.ToString());
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
            catch (Exception expt)
            {
                compilerLog.LogMessage("saveIdeOptionals: " + expt.Message, true);
            }
        }

        private void OpenIdeOpts()
        {
            try
            {
                string paraFileName = null, paraWinCoord = null;
                if (File.Exists(@Path.GetDirectoryName(IDEWorkSpace.SingleInstance.WorkSpacePath) + @"\" + IDEWorkSpace.SingleInstance.WorkSpaceName + optFileExtension))
                {
                    XmlTextReader reader = new XmlTextReader(@Path.GetDirectoryName(IDEWorkSpace.SingleInstance.WorkSpacePath) + @"\" + IDEWorkSpace.SingleInstance.WorkSpaceName + optFileExtension);
                    // Setting the resolver to null stops the reader from loading any external
                    // resources the file refers to.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        // Attributes are read by position: the first one is taken as the file name
                        // and the second as the coordinates. The order that saveIdeOptionals
                        // writes them in must therefore be kept.
                        reader.MoveToContent();
                        if (reader.Name == "FileDoc")
                        {
                            reader.MoveToNextAttribute();
                            paraFileName = reader.Value;
                            reader.MoveToNextAttribute();
                            paraWinCoord = reader.Value;
                            // Each recorded window is reopened by the workspace as it is read. An
                            // error stops the scan, is logged, and leaves the windows already
                            // opened in place.
                            IDEWorkSpace.SingleInstance.OpenWinds(paraFileName, paraWinCoord);
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception expt)
            {
                compilerLog.LogMessage("OpenIdeOpts: " + expt.Message, true);
            }
        }


        private void frmMainMDI_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Closing is refused while a build or make is running.
                if (IDEWorkSpace.SingleInstance.makeProcessing == true)
                {
                    MessageBox.Show("Cannot close the application, please wait till the build is complete",
                        "Cannot Close", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                // An editor whose save failed has cancelled the close and stays open with its
                // edits, so the workspace stays open too.
                if (e.Cancel)
                    return;
                // The options file is saved in both modes. Only a standalone IDE also closes the
                // workspace, and that close saves the options file again.
                saveIdeOptionals();
                if(!Common.calledFromOtherAppliation)
                    CloseWorksSpace();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Closes the settings window while the user press ok or cancel button
        /// in property page
        /// </summary>
        public void CloseSettingsWin()
        {
            try
            {
                // Does nothing when the workspace has no projects.
                if (IDEWorkSpace.SingleInstance.ProjectCount > 0)
                {
                    IDEWorkSpace.SingleInstance.ActiveProject.CloseSettingsWin();
                }
            }
            catch (Exception e)
            {
                compilerLog.LogMessage("CloseSettingsWin: " + e.Message, true);
            }
            }
        /// <summary>
        /// Calls the to build Build method
        /// </summary>
        public void Build()
        {
            // Does nothing without projects. Unlike the Build menu item, it does not clear the
            // message pane.
            if (IDEWorkSpace.SingleInstance.ProjectCount > 0)
            {
                IDEWorkSpace.SingleInstance.ActiveProject.Build();
            }
        }
        /// <summary>
        /// Calls the build all method
        /// </summary>
        public void BuildAll()
        {
            if (IDEWorkSpace.SingleInstance.ProjectCount > 0)
            {
                // Builds every project through the workspace, and only when at least one project
                // exists.
                IDEWorkSpace.SingleInstance.BuildSolution();
            }
        }
		#endregion
    }
}
