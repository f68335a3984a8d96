/*
 * Shows a checkbox tree built from the KTreeNode hierarchy that WorkspaceMgr forms, one top-level
 * node per level. A node's dotted level string, such as "2.1.3", is its 1-based path through the
 * tree, and "-1" marks nodes that are never displayed. When a nested node is checked, its branch's
 * other nodes are unchecked, top-level nodes after its level are removed and rebuilt from the
 * node's children, and NodeClickedEvent subscribers are called for every checked node. Check
 * changes made by the code itself are done with AfterCheck unhooked so they do not re-enter the
 * handler.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using DAvEDriveFxCore;

namespace DAvE3GUI
{

	public class KDisplay : System.Windows.Forms.UserControl
	{
	
		/// <summary>
		/// Attribute and element names read by LoadCategories and GetAttrValue.
		/// </summary>
		private const string AttrName = "Name";
		private const string AttrExpand = "Expand";
		private const string AttrLevel   = "Level";
		private const string NodeSteps  = "Steps";
		private const string NodeStep   = "Step";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView TreeVW;

		#region variables
		/// <summary>
		/// Backing delegate for NodeClickedEvent, which is null while nobody subscribes.
		/// </summary>
		private NodeClicked d=null;
		private System.Windows.Forms.ImageList imageList1;
		#endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KDisplay));
			this.TreeVW = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// TreeVW
			// 
			this.TreeVW.CheckBoxes = true;
			this.TreeVW.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeVW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TreeVW.HotTracking = true;
			this.TreeVW.ImageIndex = 0;
			this.TreeVW.ImageList = this.imageList1;
			this.TreeVW.Indent = 25;
			this.TreeVW.Location = new System.Drawing.Point(0, 0);
			this.TreeVW.Name = "TreeVW";
			this.TreeVW.SelectedImageIndex = 0;
			this.TreeVW.ShowLines = false;
			this.TreeVW.Size = new System.Drawing.Size(266, 420);
			this.TreeVW.TabIndex = 0;
			this.TreeVW.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeVW_AfterCheck);
			this.TreeVW.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeVW_AfterSelect);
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
			// KDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TreeVW);
			this.Name = "KDisplay";
			this.Size = new System.Drawing.Size(266, 420);
			this.Load += new System.EventHandler(this.KDisplay_Load);
			this.ResumeLayout(false);

		}
		#endregion
		public event NodeClicked NodeClickedEvent 
		{
			add 
			{
				// Combining and removing handlers happens under a lock on the control.
				lock(this) 
				{
					d += value;
				}
			}
			remove 
			{
				lock(this) 
				{
					d -= value;
				}
			}
		}
	
		public KDisplay()
		{
			// TreeVW is created here, so this call must come before the MouseMove hookup and
			// BuildTree.
			InitializeComponent();
			TreeVW.MouseMove += new MouseEventHandler(this.TreeVW_MouseMove);
			WorkspaceMgr wmgr =  WorkspaceMgr.Instance;
			wmgr.FormKTree();//this is very important, it initializes the tree ..
			BuildTree(wmgr.GetRootNode().kTreeNodes);
			TreeVW.ExpandAll();
		}

		/// <summary>
		/// Adds each node in kNodes whose first level segment equals level, so "2" picks "2.1" and
		/// "2.3" but not "3.1".
		/// </summary>
		private void BuildStep(string level,Hashtable kNodes)
		{
			foreach( KTreeNode ktreeNode in kNodes.Values)
			{
				string[] levels=ktreeNode.ndInfo.level.Split('.');
				if(levels[0]==level)
				{
					AddNode(ktreeNode);
				}
			}
		}
		/// <summary>
		/// Checks default nodes and descends only into those that were checked.
		/// </summary>
		private void Toggledefault(TreeNodeCollection treeNodeCollection)
		{
			KTreeNode ktreeNode;
			foreach( TreeNode tNode in treeNodeCollection)
			{
				ktreeNode=tNode.Tag as KTreeNode ;
				if (ktreeNode !=null )
				{
					if (ktreeNode.ndInfo.Default == true)
					{
						tNode.Checked = true;
						this.Toggledefault(tNode.Nodes);
					}
				}
			}
		}
		
		/// <summary>
		/// Sets each of the first two children false, then true, and then back to their saved
		/// state. This forces a Checked change, and with it AfterCheck, whatever the starting
		/// state, while the final checks match the start.
		/// </summary>
		private void ToggleNodes(TreeNodeCollection treeNodeCollection)
		{
			bool step1state=false,step2state=false;
			foreach( TreeNode tNode in treeNodeCollection)
			{
				if (tNode.Nodes.Count >= 2)
				{
					step1state=tNode.Nodes[0].Checked ;
					step2state=tNode.Nodes[1].Checked ;
					tNode.Nodes[0].Checked=false;tNode.Nodes[0].Checked=true;
					tNode.Nodes[1].Checked=false;tNode.Nodes[1].Checked=true;
					tNode.Nodes[0].Checked=step1state;
					tNode.Nodes[1].Checked=step2state;
					
				}
				this.ToggleNodes(tNode.Nodes);
			}
		}

		public TreeNode GetCheckedZennedexNode
		{
			get
			{
				// Searches only under the last top-level node and needs at least one top-level
				// node, since index Count - 1 is used.
				TreeNode selNode = this.GetSelectedLastStepNode(TreeVW.Nodes[TreeVW.Nodes.Count - 1].Nodes);
				return selNode;
			}
		}

		public int LevelCount
		{
			get
			{
				return TreeVW.Nodes.Count;
			}
		}

		public string[] Levels
		{
			get
			{
				string[] levels = new string[LevelCount];
				int i=0;
				foreach(TreeNode tNode in TreeVW.Nodes) 
				{
					levels[i++] = tNode.Text;
				}
				return levels;
			}
		}

		#region Private Methods

		private void BuildTree(Hashtable ktreeNodes)
		{
			try
			{
			#region[Add Level0 nodes]
				TreeNode node = null;
				KTreeNode ktreeNode = null;
				// Every root becomes a checked top-level node, and ktreeNode is left at the last
				// root enumerated. The second loop builds only that root's children.
				foreach( KTreeNode ktn in ktreeNodes.Values)
				{
					node = new TreeNode(ktn.ndInfo.name);
					node.Tag = ktn;
					ktreeNode=ktn;
					node.Checked = true;
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
					node.Expand();
					TreeVW.Nodes.Add(node);
				}
			#endregion

			#region [Iterate here and to build the other nodes...]
				int i = 0;
				foreach( KTreeNode ktn in  ktreeNode.kTreeNodes.Values)
				{
					this.AddNode(ktn);
					// i counts non-dummy children seen so far, so dummy children that come before
					// the first real one are added, which does nothing, but not expanded. Every
					// child from the first real one on is expanded.
					if(ktn.ndInfo.level != "-1")i++;
					if(i > 0) 
					{
						//go to the next os node, that will in cascade populate all the further nodes..
						this.BuildFurther(ktn);
					}
				}
			#endregion
			}
			catch(Exception ex)
			{
				// Any failure while building is only shown to the user, which may leave a partly
				// built tree.
				MessageBox.Show(ex.Message);
			}
		}

		private void TreeVW_MouseMove(object sender, MouseEventArgs e)
		{
			TreeNode selNode = TreeVW.GetNodeAt(e.Location);
			if (selNode == null)
			{
				TreeVW.Cursor = Cursors.Arrow;
			}
			else
			{
				TreeVW.Cursor = Cursors.Hand;
			}
		}

		private TreeNode GetSelectedLastStepNode(TreeNodeCollection tColl)
		{
			TreeNode ret = null;
			foreach (TreeNode tNode in tColl)
			{
				// Returns the first checked leaf in depth-first order. Checked or not, nodes that
				// have children are searched, and null comes back when no leaf is checked.
				if ((tNode.Nodes.Count == 0) && (tNode.Checked))
				{
					return tNode;
				}
				else
				{
					if (tNode.Nodes.Count > 0)
					{
						ret = GetSelectedLastStepNode(tNode.Nodes);
						if (ret != null)  
						{
							return ret;
						}
					}
				}
			}
			return ret;
		}

		private void OneMoretry(KTreeNode kNode)
		{
			foreach(KTreeNode kTreeNode in kNode.kTreeNodes.Values) 
			{
				string[] levels  = kTreeNode.ndInfo.level.Split('.');
				if(levels.Length == 1)
				{
					if ((kTreeNode).ndInfo.Default ) 
					{
						BuildFurther1(kTreeNode);
					}
				}
			}
		}
		private void BuildFurther1(KTreeNode kTreeNode)
		{
			AddNode(kTreeNode);
			if(kTreeNode.kTreeNodes.Count > 0)
			{
				BuildFurther1(kTreeNode);
			}
		}

		private void BuildFurther(KTreeNode kTreeNode)
		{
			foreach(KTreeNode ktn in kTreeNode.kTreeNodes.Values) 
			{
				AddNode(ktn);
				if(ktn.kTreeNodes.Count > 0)
				{	
					if(!ktn.ndInfo.Default) 
					{
						string[] levels=ktn.ndInfo.level.Split('.');
						// A non-default node with children is expanded only if its level starts
						// with "3" or it is a dummy. For example, "2.1" is skipped and "3.1" is
						// expanded.
						if( levels[0] != "3" && ktn.ndInfo.level != "-1" )
							continue;
					}
					BuildFurther(ktn);
				}
			}
		}
		/// <summary>
		/// Walks up through dummy ("-1") ancestors to the first real node and returns its top
		/// segment.
		/// </summary>
		private string GetparenNodeLevel( KTreeNode kNode )
		{
			if( kNode.ndInfo.level != "-1" )
			{
				string[] levels  = kNode.ndInfo.level.Split('.');
				return levels[0];
			}
			else
				return GetparenNodeLevel( kNode.parent );
		}

		private void AddNode(KTreeNode kNode)
		{
			// Selected ends true for dummies, for nested nodes once added, and for default nodes
			// that get checked.
			kNode.Selected = true;
			//Do not add a node to UI if its a dummy node
			if (kNode.ndInfo.level == "-1")
			{
					return;
			}
			kNode.Selected = false;


			string[] levels  = kNode.ndInfo.level.Split('.');
			int[] lvl = new int[levels.Length];
			int i = 0;
			foreach(string l in levels)
			{
				lvl[i++] = int.Parse(l);
			}
			
			TreeNodeCollection tNodes = TreeVW.Nodes;
			// Walks every segment but the last as a 1-based index. For "2.1.3" the node goes into
			// TreeVW.Nodes[1].Nodes[0].Nodes, so the parent path must already exist.
			for ( int ic=0;ic<levels.Length-1;ic++)
			{
				tNodes = tNodes[lvl[ic]-1].Nodes ;
			}
			
			
				// A sibling with the same trimmed text stops the add, which lets rebuilds run over
				// nodes already present.
				foreach (TreeNode tNode in tNodes)
				{
					if(tNode.Text.Trim() == kNode.ndInfo.name) 
					{
						return;
					}
				}
				
			TreeNode node = new TreeNode(kNode.ndInfo.name);
			node.Tag = kNode;
			if(levels.Length == 1) 
			{
				// A top-level node takes its icon from its level, so level 1 uses image 0, while
				// nested nodes use image 4.
				node.ImageIndex = lvl[0]-1;
				node.SelectedImageIndex = lvl[0]-1;
				node.Expand();
			}
			else
			{
				node.ImageIndex = 4;
				node.SelectedImageIndex = 4;
				kNode.Selected = true;

			}

			tNodes.Add(node);
					
			if (kNode.ndInfo.Default)
			{
				// A default node is checked only under a checked parent or at the top level.
				if (((node.Parent == null) || (node.Parent.Checked)))
				{
					
						node.Checked = true;
						kNode.Selected = true;
				}
			}
			
		}
		
		private void TreeVW_AfterSelect(object sender, TreeViewEventArgs e)
		{
			
			
			if(!e.Node.Checked)
			{
				// Selecting a node checks it, and that runs the AfterCheck rebuild.
				e.Node.Checked = true;
				
			}
			
		}
		#endregion
		private void LoadCategories()
		{
			XmlDocument xDoc = new XmlDocument();
			// Reads each Categories/Category/Steps element from a fixed path and passes its first
			// Step child.
			xDoc.Load(@"C:\Program Files\Pelrebex Technologies\DAvE Drive\KnowledgeBase\Categories.xml");
			XmlNodeList categories = xDoc.SelectNodes("/DAvEDrive/Categories/Category/Steps") ;
			foreach (XmlNode cat in categories)
			{
				Console.WriteLine (cat.Name) ;
				AddStepNode (cat[NodeStep],null);
			}
			
		}
		
		private void AddStepNode(XmlNode step, XmlNode parentStep)
		{
			string name = GetAttrValue(step,AttrName);
			string expand = GetAttrValue(step,AttrExpand);
			string strLevel = GetAttrValue(step,AttrLevel);
			int level = -1;
			// A missing Level attribute leaves level at -1.
			if(strLevel != "")
				level = int.Parse(strLevel);
			TreeNode currNode = new TreeNode(name);
			
			// A level beyond the current top-level count adds a new top-level node. Otherwise the
			// node becomes a child of the top-level node at that 1-based index.
			if(TreeVW.Nodes.Count < level)
				TreeVW.Nodes.Add(currNode);
			else
			TreeVW.Nodes[level-1].Nodes.Add(currNode);
		}
		private string GetAttrValue(XmlNode step, string attrName)
		{
			foreach (XmlAttribute attr in step.Attributes)
			{
				if (attr.Name == attrName)
				{
					return attr.Value ;
				}
			}

			// A missing attribute gives "" except Name, which throws.
			if (attrName == AttrName)  //Attribute Name not defined --> error
			{
				throw( new System.ApplicationException("Name attribte not defined in " + step.Name));
				}

			return "";
		}

		private void TreeVW_AfterCheck(object sender, TreeViewEventArgs e)
		{
			KTreeNode kTreeNode = e.Node.Tag as KTreeNode;
				
			if(e.Node.Checked == true)
			{
				string[] levels  = kTreeNode.ndInfo.level.Split('.');
				int selectedLevel = int.Parse(levels[0]);
				TreeNode parentNode = e.Node.Parent;

				// Checking a top-level node does nothing more here.
				if(parentNode != null )
				{
					TreeVW.AfterCheck -= new TreeViewEventHandler(TreeVW_AfterCheck);
					// While unhooked, this clears the branch, re-checks the node and checks its
					// first child, so the branch keeps a checked path.
					this.ClearSib(e.Node,kTreeNode.ndInfo.level);
					e.Node.Checked = true;
					if(e.Node.Nodes != null && e.Node.Nodes.Count >=1 )
					{
						e.Node.Nodes[0].Checked = true;
					}
					TreeVW.AfterCheck += new TreeViewEventHandler(TreeVW_AfterCheck);

					//Removing the Rest
					int lnCount = TreeVW.Nodes.Count;
					// Removes top-level nodes whose 0-based index is at least the 1-based
					// selectedLevel. With four levels and selectedLevel 2, indexes 3 and 2 go and
					// levels 1 and 2 remain.
					for(int l=lnCount-1;l >= selectedLevel ;l--)
					{
						TreeVW.Nodes[l].Remove();
					}


					TreeVW.BeginUpdate();
					// BuildFurther adds the removed levels again from this node's subtree.
					this.BuildFurther(kTreeNode);
				
					TreeVW.ExpandAll();
					TreeVW.EndUpdate();
					if (d != null)
					{
						this.NotifyCheckedNodes();
					}

					
				}
			}
			else
			{
				string[] levels  = kTreeNode.ndInfo.level.Split('.');
				// Top-level nodes cannot be unchecked and are re-checked at once.
				if(levels.Length == 1) 
				{
					TreeVW.AfterCheck -= new TreeViewEventHandler(TreeVW_AfterCheck);
					e.Node.Checked = true;
					TreeVW.AfterCheck += new TreeViewEventHandler(TreeVW_AfterCheck);
					return;
				}
				if(e.Node.Parent != null) 
				{
					// A nested uncheck stands only if a sibling is still checked. Otherwise it is
					// undone, so each group keeps one checked node.
					foreach(TreeNode ttNode in e.Node.Parent.Nodes) 
					{
						if(ttNode.Checked) 
						{
							return; // quit all other nodes re-selected...
						}
					}
					TreeVW.AfterCheck -= new TreeViewEventHandler(TreeVW_AfterCheck);
					e.Node.Checked = true;
					TreeVW.AfterCheck += new TreeViewEventHandler(TreeVW_AfterCheck);
				}
			}
		}

		private void ClearSib(TreeNode node, string level)
		{
			string[] levels  = level.Split('.');
			// Unchecks everything under the node's top-level ancestor, then checks each ancestor
			// on its path, but not the node. For "2.1.3" that is top node 2 and its child 1.
			int l1 =  int.Parse( levels[0] )- 1;
			
			ClearNodes(TreeVW.Nodes[l1]);
			TreeNodeCollection tNodes = null;
			tNodes = TreeVW.Nodes  ; 
			for ( int ic=0;ic<levels.Length-1 ;ic++)
			{
				tNodes[(int.Parse(levels[ic]))-1].Checked = true;
				tNodes = tNodes[(int.Parse(levels[ic]))-1].Nodes  ; 
			}
			
		}
		private void ClearNodes(TreeNode tNode)
		{
			foreach (TreeNode tn in tNode.Nodes)
			{
				tn.Checked = false;
				if (tn.Nodes.Count > 0)
					ClearNodes(tn);
			}
		}
		private void KDisplay_Load(object sender, System.EventArgs e)
		{
		}

		#region notify...nodes ...
		/// <summary>
		/// Calls subscribers for every checked node, top-level ones included, in depth-first order.
		/// Children of unchecked nodes are still visited.
		/// </summary>
		internal void NotifyCheckedNodes()
		{					   
			this._notifyCheckedNodes(TreeVW.Nodes);
		}

		private void _notifyCheckedNodes(TreeNodeCollection treeNodeCollection)
		{
			foreach(TreeNode node in treeNodeCollection)
			{
				if(node.Checked && d != null)
				{
					d(node);
				}
				this._notifyCheckedNodes(node.Nodes);
			}
		}
		#endregion

	}
}
