/*
 * Shows a workspace as a borderless tree that fills the form: one root node, project nodes under
 * it, directory nodes under each project and file nodes under each directory. Every node's Tag
 * holds an IDECommon.NodeTypes value, and the selection, removal, double-click and right-click
 * logic all switch on it. Selecting or clicking a node writes its project, directory and file
 * positions into the shared IDEWorkSpace singleton and that project's file manager, so later calls
 * such as opening the selected file act on that node. The Add methods reach nodes by index paths,
 * so parents must be added before their children.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NormeMex
{
	public class frmTreeView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView TvwTree;
		private System.Windows.Forms.ImageList imageListIDE;
		private System.Windows.Forms.ContextMenu treecontextMenu;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by AddProjectNode to whether the project it last added was the active one, and read
		/// by AddFileNode, so files must be added right after their own project for the auto-expand
		/// to match.
		/// </summary>
		private bool activePrjFlag;
		private TreeNode curActPrNode = new TreeNode();
		/// <summary>
		/// Builds the controls, then replaces any tree content with a single workspace root whose
		/// text is the argument.
		/// </summary>
		public frmTreeView(string ParamTreeRootname)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			AddWorkSpaceNode(ParamTreeRootname);
		}
		#region Protected Implementation
		/// <summary>
		/// The image list was created with components as its container, so disposing components
		/// also releases the images.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTreeView));
			this.TvwTree = new System.Windows.Forms.TreeView();
			this.imageListIDE = new System.Windows.Forms.ImageList(this.components);
			this.treecontextMenu = new System.Windows.Forms.ContextMenu();
			this.SuspendLayout();
			// 
			// TvwTree
			// 
			this.TvwTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TvwTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TvwTree.ImageIndex = 0;
			this.TvwTree.ImageList = this.imageListIDE;
			this.TvwTree.Location = new System.Drawing.Point(0, 0);
			this.TvwTree.Name = "TvwTree";
			this.TvwTree.SelectedImageIndex = 0;
			this.TvwTree.Size = new System.Drawing.Size(256, 512);
			this.TvwTree.TabIndex = 0;
			this.TvwTree.DoubleClick += new System.EventHandler(this.TvwTree_DoubleClick);
			this.TvwTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterSelect);
			this.TvwTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TvwTree_MouseUp);
			this.TvwTree.Click += new System.EventHandler(this.TvwTree_Click);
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
            // treecontextMenu
            // 
            this.treecontextMenu.Popup += new System.EventHandler(this.treecontextMenu_Popup);
            this.imageListIDE.Images.SetKeyName(8, "");
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(256, 512);
			this.Controls.Add(this.TvwTree);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTreeView";
			this.ShowIcon = false;
			this.Text = "Project Explorer";
			this.ResumeLayout(false);

		}
		#endregion
		#region Public Implementation
		/// <summary>
		/// Clears every existing node first, so any projects, directories and files already shown
		/// are dropped and the new root becomes Nodes[0], which the other Add methods index into.
		/// HideSelection is false so the selected node stays highlighted when the tree loses focus.
		/// </summary>
		public void AddWorkSpaceNode(string paramNodeName)
		{
			TreeNode TreeNodeWorkSpace = new TreeNode(paramNodeName);
			TvwTree.Nodes.Clear();
			TreeNodeWorkSpace.Tag = IDECommon.NodeTypes.WorkSpaceNode;
			TreeNodeWorkSpace.ImageIndex = 0;
			TreeNodeWorkSpace.SelectedImageIndex = 0;
			TvwTree.Nodes.Add(TreeNodeWorkSpace);
			TreeNodeWorkSpace.Expand();
			TvwTree.HideSelection = false;
		}
		/// <summary>
		/// A paramActive of 0 marks the project as active: its node is drawn bold and the debug
		/// menu is refreshed. Twenty spaces are appended to the text, so "Demo" is stored as "Demo"
		/// followed by 20 spaces, and any code comparing project node text must allow for them.
		/// </summary>
		public void AddProjectNode(string paramNodeName, short paramParentIndex, short paramActive)
		{
			TreeNode TreeNodeProject = new TreeNode(paramNodeName + "                    ");
			TreeNodeProject.Tag = IDECommon.NodeTypes.ProjectNode;
			TreeNodeProject.ImageIndex = 1;
			TreeNodeProject.SelectedImageIndex = 1;
			if(paramActive == 0)
			{
				TreeNodeProject.NodeFont = new System.Drawing.Font("MS Sans Sarif", 8.25F, System.Drawing.FontStyle.Bold);
				frmMainMDI.instance.UpdateDebugMenuItems(0);
                activePrjFlag = true;
            }
            else
            {
                activePrjFlag = false;
            }
            // The project goes under the root at paramParentIndex; an index with no root there
            // throws ArgumentOutOfRangeException.
            TvwTree.Nodes[paramParentIndex].Nodes.Add(TreeNodeProject);
            TvwTree.Nodes[paramParentIndex].Expand();
        }
        public void AddDirectoryNode(string ParamNodeName, short ParamProjectIndex)
        {
            TreeNode TreeNodeDirectory = new TreeNode(ParamNodeName);
            TreeNodeDirectory.Tag = IDECommon.NodeTypes.DirectoryNode;
            TreeNodeDirectory.ImageIndex = 2;
            TreeNodeDirectory.SelectedImageIndex = 2;
            // ParamProjectIndex is the project's position among the first root's children, the
            // same value SetCurrentIndex stores as CurrentProjectIndex.
            TvwTree.Nodes[0].Nodes[ParamProjectIndex].Nodes.Add(TreeNodeDirectory);
            TvwTree.Nodes[0].Nodes[ParamProjectIndex].Expand();
        }
        public void AddFileNode(string ParamNodeName, short ParamProjectIndex, short ParamDirectoryIndex)
        {
            TreeNode TreeNodeFile = new TreeNode(ParamNodeName);
            TreeNodeFile.Tag = IDECommon.NodeTypes.FileNode;
            TreeNodeFile.ImageIndex = 3;
            TreeNodeFile.SelectedImageIndex = 3;
            //Expand   directory to reveal the file
            TvwTree.Nodes[0].Nodes[ParamProjectIndex].Nodes[ParamDirectoryIndex].Nodes.Add(TreeNodeFile);
            // Only the directory whose text is exactly "Source Files", in a project just added as
            // active, is expanded; every other directory stays collapsed.
            if ((activePrjFlag == true) && (TvwTree.Nodes[0].Nodes[ParamProjectIndex].Nodes[ParamDirectoryIndex].Text == "Source Files"))
            {
                TvwTree.Nodes[0].Nodes[ParamProjectIndex].Nodes[ParamDirectoryIndex].Expand();
            }
        }
        /// <summary>
        /// The argument is not read. The whole project containing the selected node is removed,
        /// climbing one level from a directory and two from a file; selecting the workspace node
        /// removes nothing.
        /// </summary>
        public void RemoveProjectNode(IDECommon.NodeTypes ParamNodetype)
        {
            TreeNode TreeNodeRoot = null;
            TreeNodeRoot = TvwTree.SelectedNode;
            if (TreeNodeRoot == null)
            {
                // With nothing selected, the first project is selected and used; with no projects
                // this indexing throws.
                TvwTree.SelectedNode = TvwTree.Nodes[0].Nodes[0];
                TreeNodeRoot = TvwTree.Nodes[0].Nodes[0];
            }
            // The cast requires the Tag to be a boxed NodeTypes, which every Add method sets.
            if ((IDECommon.NodeTypes)TreeNodeRoot.Tag != IDECommon.NodeTypes.RootNode)
            {
                switch (Convert.ToByte(TreeNodeRoot.Tag))
                {
                    case (byte)IDECommon.NodeTypes.WorkSpaceNode:
                        break;
                    case (byte)IDECommon.NodeTypes.ProjectNode:
                        TvwTree.SelectedNode.Remove();
                        break;
                    case (byte)IDECommon.NodeTypes.DirectoryNode:
                        TvwTree.SelectedNode.Parent.Remove();
                        break;
                    case (byte)IDECommon.NodeTypes.FileNode:
                        TvwTree.SelectedNode.Parent.Parent.Remove();
                        break;
                }
            }
        }
        /// <summary>
        /// Removes whichever node is selected without checking its type; with no selection this
        /// throws NullReferenceException.
        /// </summary>
        public void RemoveFileNode()
        {
            TreeNode TreeNodeRoot = TvwTree.SelectedNode;
            TreeNodeRoot.Remove();
        }
        #endregion
        #region Events
        /// <summary>
        /// Runs for keyboard and mouse selection alike, keeping the shared indexes in step with the
        /// highlighted node.
        /// </summary>
        private void TvwTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            SetCurrentIndex(TvwTree.SelectedNode);
        }
        /// <summary>
        /// Only file nodes react. The path comes from the file manager using the indexes already
        /// stored by AfterSelect, and a missing file shows a message and opens nothing.
        /// </summary>
        private void TvwTree_DoubleClick(object sender, System.EventArgs e)
        {
            if (Convert.ToByte(TvwTree.SelectedNode.Tag) == Convert.ToByte(IDECommon.NodeTypes.FileNode))
            {
                String ParamFullFile = GetCurrentProject().fileManager.GetSelectedFilePath();
                if (System.IO.File.Exists(ParamFullFile) == false)
                {
                    System.Windows.Forms.MessageBox.Show(ParamFullFile + " not found in the specified path", "Mini IDE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                GetCurrentProject().fileManager.OpenSelectedFileForEditing();
                frmMainMDI.instance.UpdateMenuAfterWorkSpace();
            }
        }
        #endregion

        /// <summary>
        /// Each index is the node's position within its parent. For the third file in the second
        /// directory of the first project this stores project 0, directory 1, file 2. The project
        /// index must be written first, because GetFileManager reads it to choose which project's
        /// file manager receives the directory and file indexes.
        /// </summary>
        private void SetCurrentIndex(TreeNode ParamNode)
        {
            switch (Convert.ToByte(ParamNode.Tag))
            {
                case (byte)IDECommon.NodeTypes.WorkSpaceNode:
                    break;
                case (byte)IDECommon.NodeTypes.ProjectNode:
                    GetWorkSpace().CurrentProjectIndex = (short)ParamNode.Index;
                    break;
                case (byte)IDECommon.NodeTypes.DirectoryNode:
                    GetWorkSpace().CurrentProjectIndex = (short)ParamNode.Parent.Index;
                    GetFileManager().currentDirectoryIndex = (short)ParamNode.Index;
                    break;
                case (byte)IDECommon.NodeTypes.FileNode:
                    GetWorkSpace().CurrentProjectIndex = (short)ParamNode.Parent.Parent.Index;
                    GetFileManager().currentDirectoryIndex = (short)ParamNode.Parent.Index;
                    GetFileManager().currentFileIndex = (short)ParamNode.Index;
                    break;
            }
        }
        private IDEFileManager GetFileManager()
        {
            return GetCurrentProject().fileManager;
        }

        private IDEProject GetCurrentProject()
        {
            // Whichever project CurrentProjectIndex names is used, so this relies on
            // SetCurrentIndex having run for the node in question.
            return GetWorkSpace().ProjectInstance(IDEWorkSpace.SingleInstance.CurrentProjectIndex);
        }

        private IDEWorkSpace GetWorkSpace()
        {
            return IDEWorkSpace.SingleInstance;
        }
        
        //Handler for MouseClick Event to handle right click for context menu
        private void TvwTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	    {
		    // The node is hit-tested at the mouse position for any button, then selected and its
		    // indexes stored; only a right button goes on to show a menu.
		    Point ParamPoint = new Point(e.X, e.Y);
		    TreeNode ParamNode;
            ParamNode = TvwTree.GetNodeAt(ParamPoint);
            
            // The point is taken from tree coordinates to the screen and back into this form's
            // coordinates, because the menu is shown relative to the form.
            Point ptScreen = (Point)(TvwTree.PointToScreen(ParamPoint));
            Point ptClient = (Point)(this.PointToClient(ptScreen));

            if (ParamNode != null)
            {
                SetCurrentIndex(ParamNode);
                TvwTree.SelectedNode = ParamNode;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    switch (Convert.ToByte(ParamNode.Tag))
                    {
                        case (byte)IDECommon.NodeTypes.RootNode:
                            // A non-empty WorkSpacePath leads to project and build actions;
                            // otherwise the menu offers creating or opening a workspace.
                            if (IDEWorkSpace.SingleInstance.WorkSpacePath != String.Empty)
                            {
                                // The one ContextMenu is reused for every node type, so its items
                                // are cleared before each rebuild; without this, items from
                                // earlier clicks would pile up.
                                treecontextMenu.MenuItems.Clear();
                                treecontextMenu.MenuItems.Add("Add New Project", new System.EventHandler(this.AddNewProject));
                                treecontextMenu.MenuItems.Add("Add Existing Project", new System.EventHandler(this.AddExistingProject));
                                treecontextMenu.MenuItems.Add("Build Solution", new System.EventHandler(this.BuildSolution));
                                treecontextMenu.Show(this, ptClient);
                            }
                            else
                            {
                                treecontextMenu.MenuItems.Clear();
                                treecontextMenu.MenuItems.Add("Create New Workspace", new System.EventHandler(this.CreateWorkspace));
                                treecontextMenu.MenuItems.Add("Open Existing Workspace", new System.EventHandler(this.OpenExistingWorkspace));
                                treecontextMenu.Show(this, ptClient);
                            }
                            break;
                        case (byte)IDECommon.NodeTypes.ProjectNode:
                            treecontextMenu.MenuItems.Clear();
                            treecontextMenu.MenuItems.Add("Set as Active Project", new System.EventHandler(this.SetActiveProject));
                            treecontextMenu.MenuItems.Add("Remove from WorkSpace", new System.EventHandler(this.RemoveProject));
                            treecontextMenu.Show(this, ptClient);
                            break;
                        case (byte)IDECommon.NodeTypes.DirectoryNode:
                            treecontextMenu.MenuItems.Clear();
                            treecontextMenu.MenuItems.Add("Add New File", new System.EventHandler(this.AddNewFile));
                            treecontextMenu.MenuItems.Add("Add Existing File", new System.EventHandler(this.OpenFile));
                            treecontextMenu.Show(this, ptClient);
                            break;
                        case (byte)IDECommon.NodeTypes.FileNode:
                            treecontextMenu.MenuItems.Clear();
                            treecontextMenu.MenuItems.Add("Edit File", new System.EventHandler(this.OpenFileForEditing));
                            treecontextMenu.MenuItems.Add("Remove File", new System.EventHandler(this.RemoveFile));
                            treecontextMenu.Show(this, ptClient);
                            break;
                    }
                }
            }
	    }
        /// <summary>
        /// This and the handlers below forward to the main MDI form or the workspace, which act on
        /// the indexes stored when the node was clicked.
        /// </summary>
        private void AddNewProject(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.AddNewProject();
        }
        private void CreateWorkspace(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.NewWorkSpace();
        }
        private void OpenExistingWorkspace(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.OpenWorkSpace();
        }
        private void AddExistingProject(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.AddExistingProject();
        }
        private void BuildSolution(object sender,System.EventArgs e)
        {
            IDEWorkSpace.SingleInstance.BuildSolution();
        }
        private void RemoveProject(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.RemoveProject();
        }
        private void AddNewFile(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.AddNewFile();
        }
        private void OpenFile(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.OpenFile();
        }
        private void RemoveFile(object sender,System.EventArgs e)
        {
            frmMainMDI.instance.RemoveFile();
        }
        
        /// <summary>
        /// Runs only when the workspace already has a non-negative active index and at least one
        /// project. It clears the compiler log, stores the new active index and walks every project
        /// node. The node whose position matches is drawn bold, flagged active and has its debug
        /// and help menus refreshed; all others are reset to regular 9-point text and flagged
        /// inactive. The loop pairs tree position i with ProjectInstance(i), so both must list
        /// projects in the same order.
        /// </summary>
        public void SetActiveProject(int paraActiveNodeIndex)
        {
            if (GetWorkSpace().ActiveProjectIndex >= 0 && GetWorkSpace().ProjectCount > 0)
            {
                frmMainMDI.instance.compilerLog.ClearMessages();
                GetWorkSpace().ActiveProjectIndex = (short)paraActiveNodeIndex;
                for (short i = 0; i < this.TvwTree.Nodes[0].Nodes.Count; ++i)
                {
                    if (this.TvwTree.Nodes[0].Nodes[i].Index == paraActiveNodeIndex)
                    {
                        this.TvwTree.Nodes[0].Nodes[i].NodeFont = new System.Drawing.Font("MS Sans Sarif", 8.25f, System.Drawing.FontStyle.Bold);
                        GetWorkSpace().ProjectInstance(i).bActiveProj = true;
						frmMainMDI.instance.UpdateDebugMenuItems((short)paraActiveNodeIndex);
                        frmMainMDI.instance.UpdateHelpMenuItems((short)paraActiveNodeIndex);
                    }
                    else
                    {
                        this.TvwTree.Nodes[0].Nodes[i].NodeFont = new System.Drawing.Font("MS Sans Sarif", 9F, System.Drawing.FontStyle.Regular);
                        GetWorkSpace().ProjectInstance(i).bActiveProj = false;
                    }
                }
            }
        }
        private void SetActiveProject(object sender, System.EventArgs e)
        {
            // For a project node, the selected node's Index is its position among the projects.
            SetActiveProject(this.TvwTree.SelectedNode.Index);
        }
        /// <summary>
        /// Same as the double-click path but without the file-existence check, so a missing file
        /// goes straight to the file manager.
        /// </summary>
        private void OpenFileForEditing(object sender, System.EventArgs e)
        {
            if (Convert.ToByte(TvwTree.SelectedNode.Tag) == Convert.ToByte(IDECommon.NodeTypes.FileNode))
            {
                GetCurrentProject().fileManager.OpenSelectedFileForEditing();
                frmMainMDI.instance.UpdateMenuAfterWorkSpace();
            }
        }
		
        /// <summary>
        /// Throws if no node is selected, because the cast unboxes a null Tag.
        /// </summary>
        public IDECommon.NodeTypes GetselectedNodeType
        {
            get
            {
                return ((IDECommon.NodeTypes)(TvwTree.SelectedNode.Tag));
            }
        }
        public TreeNode SelectedNode
        {
            get
            {
                return (TvwTree.SelectedNode);
            }
        }
        
        private void treecontextMenu_Popup(object sender, System.EventArgs e)
        {
            
        }
        private void TvwTree_Click(object sender,System.EventArgs e)
        {

        }
    }
}
