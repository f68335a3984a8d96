/*
 * Shows the open workspace as a tree and reports each selection to one subscriber. The tree's root
 * is the workspace node, whose Tag is the workspace name. Below it are top-level project nodes,
 * which can hold sub-project nodes and module nodes tagged with iDAvE.Module. CreateSlnNode must
 * run before any project is added, because the add and refresh methods do nothing while slnNode is
 * null. On each selection the handler tells the node kind by its Tag's type, updates
 * WorkspaceMgr's current module and calls davePrjTreeNodeSelDelegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAvEDriveFxCore;
using iDAvE;

namespace DAvE3GUI
{
	/// <summary>
	/// The main window's left pane: the workspace (solution) node, its projects with their
	/// sub-projects, and the modules of each opened project. Selecting a node raises
	/// davePrjTreeNodeSelected with the node's payload, type and top-level project.
	/// </summary>
	public class ProjectExplorer : System.Windows.Forms.UserControl
	{
		public delegate void DAvEPrjTreeNodeSelected(ref DAvEPrjTreeNode davePrjTreeNode);
		public delegate void ReselectPrjOptSelected(ref DAvEPrjTreeNode davePrjTreeNode);

		public DAvEPrjTreeNodeSelected davePrjTreeNodeSelDelegate;
		public ReselectPrjOptSelected reselectPrjDelegate;

		private Label lblPanelCaption;
		private TreeView prjTree;
		private TreeNode slnNode;
		private MainMDI appWin;
		private AppConfig selfAppConfig;

		public ProjectExplorer()
		{
			lblPanelCaption = new Label();
			lblPanelCaption.Text = "Project Explorer";
			lblPanelCaption.Dock = DockStyle.Top;
			lblPanelCaption.Height = 18;
			lblPanelCaption.BackColor = SystemColors.ActiveCaption;
			lblPanelCaption.ForeColor = SystemColors.ActiveCaptionText;

			prjTree = new TreeView();
			prjTree.Dock = DockStyle.Fill;
			// Keeps the selected node highlighted while the tree does not have focus.
			prjTree.HideSelection = false;
			prjTree.AfterSelect += new TreeViewEventHandler(prjTree_AfterSelect);

			// The Fill tree is added before the Top label, so the label takes its strip first and
			// the tree fills the rest.
			Controls.Add(prjTree);
			Controls.Add(lblPanelCaption);
		}

		public void SetAppWin(MainMDI appWin)
		{
			this.appWin = appWin;
		}

		public AppConfig SetAppConfig
		{
			set { selfAppConfig = value; }
		}

		public void CreateSlnNode(string slnName)
		{
			// Any project nodes from an earlier workspace are dropped along with the old root.
			prjTree.Nodes.Clear();
			slnNode = new TreeNode("Workspace '" + slnName + "'");
			slnNode.Tag = slnName;
			prjTree.Nodes.Add(slnNode);
		}

		public void RemoveWorkspace()
		{
			prjTree.Nodes.Clear();
			slnNode = null;
		}

		public void AddProjectNode(ref Project prj)
		{
			// With no workspace node the project is silently not shown.
			if (slnNode == null)
				return;
			slnNode.Nodes.Add(CreateProjectNode(prj));
		}

		/// <summary>Adds prj under the node of its parent project parentPrj.</summary>
		public void AddProjectNode(ref Project parentPrj, ref Project prj)
		{
			// The parent is matched by reference at any depth. If no node holds it, prj becomes a
			// top-level project.
			TreeNode parentNode = FindProjectNode(slnNode, parentPrj);
			if (parentNode == null)
			{
				AddProjectNode(ref prj);
				return;
			}
			parentNode.Nodes.Add(CreateProjectNode(prj));
		}

		/// <summary>
		/// Removes the top-level project node named prjName. isSln tells that the project carries
		/// the workspace's name; the workspace node itself stays.
		/// </summary>
		public void RemoveProjectNode(string prjName, bool isSln)
		{
			// isSln is not used, and only top-level nodes are searched, so a sub-project's name
			// never matches here.
			TreeNode node = FindTopProjectNode(prjName);
			if (node != null)
				node.Remove();
		}

		/// <summary>Shows the active project in bold, the others plain.</summary>
		public void SetActiveProject(string prjName, bool isSln)
		{
			if (slnNode == null)
				return;
			foreach (TreeNode node in slnNode.Nodes)
			{
				Project prj = node.Tag as Project;
				bool active = prj != null && prj.ProjectName == prjName;
				// Only top-level nodes are restyled; sub-projects keep their font.
				node.NodeFont = new Font(prjTree.Font, active ? FontStyle.Bold : FontStyle.Regular);
				node.Text = node.Text;
			}
		}

		public void ActExpnd()
		{
			if (slnNode != null)
				slnNode.Expand();
			// The active project is searched at any depth, so a sub-project can be expanded too.
			TreeNode active = WorkspaceMgr.Instance.CurActiveProject == null ? null : FindProjectNode(slnNode, WorkspaceMgr.Instance.CurActiveProject);
			if (active != null)
				active.ExpandAll();
		}

		public void ExpandSelProject()
		{
			if (prjTree.SelectedNode != null)
				prjTree.SelectedNode.ExpandAll();
		}

		/// <summary>Builds the project nodes anew, e.g. after a project's modules changed.</summary>
		public void RefreshPrjTree()
		{
			if (slnNode == null)
				return;
			Project selPrj = GetCurrentProject();
			prjTree.BeginUpdate();
			// Each top-level node and its Project stay in place while all its children are
			// rebuilt. Projects added to a Project since it was shown appear here, but a new
			// top-level project is not added.
			foreach (TreeNode node in slnNode.Nodes)
			{
				Project prj = node.Tag as Project;
				node.Nodes.Clear();
				if (prj != null)
					AddChildNodes(node, prj);
			}
			prjTree.EndUpdate();
			if (WorkspaceMgr.Instance.CurActiveProject != null)
				SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
			ActExpnd();
		}

		/// <summary>The top-level project of the selected node, or null.</summary>
		public Project GetCurrentProject()
		{
			TreeNode node = prjTree.SelectedNode;
			if (node == null || node == slnNode)
				return null;
			// Climbs to the child of the workspace node: a module under sub-project B of project A
			// yields A.
			while (node.Parent != null && node.Parent != slnNode)
				node = node.Parent;
			return node.Tag as Project;
		}

		private TreeNode CreateProjectNode(Project prj)
		{
			TreeNode node = new TreeNode(prj.ProjectName);
			node.Tag = prj;
			AddChildNodes(node, prj);
			return node;
		}

		/// <summary>The sub-projects of prj, then the modules its handler project lists.</summary>
		private void AddChildNodes(TreeNode node, Project prj)
		{
			if (prj.projects != null)
			{
				foreach (Project subPrj in prj.projects)
				{
					if (subPrj != null)
						node.Nodes.Add(CreateProjectNode(subPrj));
				}
			}
			if (prj.prj != null)
			{
				iDAvE.Module[] mods = prj.prj.GetModules();
				if (mods != null)
				{
					foreach (iDAvE.Module mod in mods)
					{
						// The label falls back to the module's name when its text is null or
						// empty.
						TreeNode modNode = new TreeNode(mod.text != null && mod.text != string.Empty ? mod.text : mod.name);
						modNode.Tag = mod;
						node.Nodes.Add(modNode);
					}
				}
			}
		}

		private TreeNode FindTopProjectNode(string prjName)
		{
			if (slnNode == null)
				return null;
			foreach (TreeNode node in slnNode.Nodes)
			{
				Project prj = node.Tag as Project;
				if (prj != null && prj.ProjectName == prjName)
					return node;
			}
			return null;
		}

		private TreeNode FindProjectNode(TreeNode start, Project prj)
		{
			if (start == null)
				return null;
			foreach (TreeNode node in start.Nodes)
			{
				// Tags are compared by reference, so an equal but distinct Project object is not
				// found.
				if (node.Tag == prj)
					return node;
				TreeNode found = FindProjectNode(node, prj);
				if (found != null)
					return found;
			}
			return null;
		}

		private void prjTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = e.Node;
			DAvEPrjTreeNode davePrjTreeNode = new DAvEPrjTreeNode();
			davePrjTreeNode.tag = node.Tag;
			if (node == slnNode)
				davePrjTreeNode.type = NodeTypes.SolutionNode;
			else if (node.Tag is Project)
				davePrjTreeNode.type = NodeTypes.ProjectNode;
			else if (node.Tag is iDAvE.Module)
				davePrjTreeNode.type = NodeTypes.ModuleNode;
			else
				davePrjTreeNode.type = NodeTypes.UnknownNode;
			// A module belongs to the project whose node holds it.
			davePrjTreeNode.parentPrj = node.Tag is iDAvE.Module ? node.Parent.Tag as Project : GetCurrentProject();
			// Selecting any node other than a module resets the current module to null.
			WorkspaceMgr.Instance.CurSelModule = node.Tag as iDAvE.Module;

			// Only one handler is held, since the field is assigned and not combined.
			if (davePrjTreeNodeSelDelegate != null)
				davePrjTreeNodeSelDelegate(ref davePrjTreeNode);
		}
	}
}
