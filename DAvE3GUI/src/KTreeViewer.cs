/*
 * Shows the workspace's KTree in a tree view, shows the selected node's details in read-only
 * boxes, and packs the selected node into a cabinet file. RefreshKTree rebuilds the shared tree
 * through WorkspaceMgr and walks it depth first, turning each KTreeNode into a TreeNode whose Tag
 * points back at it. Any selection fires TvwTree_AfterSelect, which reads that Tag. The Pack
 * button asks for a .Cab path, validated inside the dialog's FileOk, and hands the selected node
 * and a root directory to CompDecomp.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

using DAvEDriveFxCore;

namespace DAvE3GUI
{
    public class KTreeViewer : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelKTreeView;
        private System.Windows.Forms.TreeView TvwTree;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TreeNode curActTreeNode;
        private System.Windows.Forms.TreeNode prevSelTreeNode;

        private System.Windows.Forms.GroupBox gbNodeDes;
        private System.Windows.Forms.Button btnPackZENNEDEX;
        private System.Windows.Forms.TextBox tbNodeNDIS;
        private System.Windows.Forms.TextBox tbNodeType;
        private System.Windows.Forms.TextBox tbNodeDes;
        private System.Windows.Forms.TextBox tbNodeName;
        private System.Windows.Forms.Label lblNodeNDIS;
        private System.Windows.Forms.Label lblNodeType;
        private System.Windows.Forms.Label lblNodeDes;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.TextBox tbZENNEDEXVersion;
        private System.Windows.Forms.Label lblZENNEDEXVersion;
        /// <summary>
        /// Node under the latest right-click, or null when that click missed every node;
        /// prevSelTreeNode receives the value this held before it.
        /// </summary>
        private System.Windows.Forms.TreeNode curSelTreeNode;
        public KTreeViewer()
        {
            InitializeComponent();
            // Keeps the selected node highlighted while focus is on the Pack button, since packing
            // works on whatever is selected.
            TvwTree.HideSelection = false;
            RefreshKTree();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the tree's panel to the left and lets the details group box fill what remains; the
        /// text boxes start with placeholder text that stays until a node is selected.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KTreeViewer));
            this.panelKTreeView = new System.Windows.Forms.Panel();
            this.TvwTree = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.gbNodeDes = new System.Windows.Forms.GroupBox();
            this.tbZENNEDEXVersion = new System.Windows.Forms.TextBox();
            this.lblZENNEDEXVersion = new System.Windows.Forms.Label();
            this.btnPackZENNEDEX = new System.Windows.Forms.Button();
            this.tbNodeNDIS = new System.Windows.Forms.TextBox();
            this.tbNodeType = new System.Windows.Forms.TextBox();
            this.tbNodeDes = new System.Windows.Forms.TextBox();
            this.tbNodeName = new System.Windows.Forms.TextBox();
            this.lblNodeNDIS = new System.Windows.Forms.Label();
            this.lblNodeType = new System.Windows.Forms.Label();
            this.lblNodeDes = new System.Windows.Forms.Label();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.panelKTreeView.SuspendLayout();
            this.gbNodeDes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelKTreeView
            // 
            this.panelKTreeView.Controls.Add(this.TvwTree);
            this.panelKTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelKTreeView.Location = new System.Drawing.Point(0, 0);
            this.panelKTreeView.Name = "panelKTreeView";
            this.panelKTreeView.Size = new System.Drawing.Size(248, 261);
            this.panelKTreeView.TabIndex = 1;
            // 
            // TvwTree
            // 
            this.TvwTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TvwTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TvwTree.ImageIndex = -1;
            this.TvwTree.Location = new System.Drawing.Point(0, 0);
            this.TvwTree.Name = "TvwTree";
            this.TvwTree.SelectedImageIndex = -1;
            this.TvwTree.Size = new System.Drawing.Size(248, 261);
            this.TvwTree.TabIndex = 1;
            this.TvwTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TvwTree_MouseUp);
            this.TvwTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwTree_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // gbNodeDes
            // 
            this.gbNodeDes.Controls.Add(this.tbZENNEDEXVersion);
            this.gbNodeDes.Controls.Add(this.lblZENNEDEXVersion);
            this.gbNodeDes.Controls.Add(this.btnPackZENNEDEX);
            this.gbNodeDes.Controls.Add(this.tbNodeNDIS);
            this.gbNodeDes.Controls.Add(this.tbNodeType);
            this.gbNodeDes.Controls.Add(this.tbNodeDes);
            this.gbNodeDes.Controls.Add(this.tbNodeName);
            this.gbNodeDes.Controls.Add(this.lblNodeNDIS);
            this.gbNodeDes.Controls.Add(this.lblNodeType);
            this.gbNodeDes.Controls.Add(this.lblNodeDes);
            this.gbNodeDes.Controls.Add(this.lblNodeName);
            this.gbNodeDes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNodeDes.Location = new System.Drawing.Point(248, 0);
            this.gbNodeDes.Name = "gbNodeDes";
            this.gbNodeDes.Size = new System.Drawing.Size(296, 261);
            this.gbNodeDes.TabIndex = 2;
            this.gbNodeDes.TabStop = false;
            this.gbNodeDes.Text = "KTree Node Information";
            // 
            // tbZENNEDEXVersion
            // 
            this.tbZENNEDEXVersion.Location = new System.Drawing.Point(144, 160);
            this.tbZENNEDEXVersion.Name = "tbZENNEDEXVersion";
            this.tbZENNEDEXVersion.ReadOnly = true;
            this.tbZENNEDEXVersion.Size = new System.Drawing.Size(128, 20);
            this.tbZENNEDEXVersion.TabIndex = 7;
            this.tbZENNEDEXVersion.Text = "Node Version";
            // 
            // lblZENNEDEXVersion
            // 
            this.lblZENNEDEXVersion.Location = new System.Drawing.Point(16, 160);
            this.lblZENNEDEXVersion.Name = "lblZENNEDEXVersion";
            this.lblZENNEDEXVersion.Size = new System.Drawing.Size(120, 16);
            this.lblZENNEDEXVersion.TabIndex = 7;
            this.lblZENNEDEXVersion.Text = "Node Version";
            this.lblZENNEDEXVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPackZENNEDEX
            // 
            this.btnPackZENNEDEX.Location = new System.Drawing.Point(112, 224);
            this.btnPackZENNEDEX.Name = "btnPackZENNEDEX";
            this.btnPackZENNEDEX.Size = new System.Drawing.Size(72, 24);
            this.btnPackZENNEDEX.TabIndex = 8;
            this.btnPackZENNEDEX.Text = "Pack ZENNEDEX";
            this.btnPackZENNEDEX.Click += new System.EventHandler(this.Btn_PackZENNEDEX_Click);
            // 
            // tbNodeNDIS
            // 
            this.tbNodeNDIS.Location = new System.Drawing.Point(144, 128);
            this.tbNodeNDIS.Name = "tbNodeNDIS";
            this.tbNodeNDIS.ReadOnly = true;
            this.tbNodeNDIS.Size = new System.Drawing.Size(128, 20);
            this.tbNodeNDIS.TabIndex = 6;
            this.tbNodeNDIS.Text = "NDIS File Path";
            // 
            // tbNodeType
            // 
            this.tbNodeType.Location = new System.Drawing.Point(144, 96);
            this.tbNodeType.Name = "tbNodeType";
            this.tbNodeType.ReadOnly = true;
            this.tbNodeType.Size = new System.Drawing.Size(128, 20);
            this.tbNodeType.TabIndex = 5;
            this.tbNodeType.Text = "Node Type";
            // 
            // tbNodeDes
            // 
            this.tbNodeDes.Location = new System.Drawing.Point(144, 64);
            this.tbNodeDes.Name = "tbNodeDes";
            this.tbNodeDes.ReadOnly = true;
            this.tbNodeDes.Size = new System.Drawing.Size(128, 20);
            this.tbNodeDes.TabIndex = 4;
            this.tbNodeDes.Text = "Node Description";
            // 
            // tbNodeName
            // 
            this.tbNodeName.Location = new System.Drawing.Point(144, 32);
            this.tbNodeName.Name = "tbNodeName";
            this.tbNodeName.ReadOnly = true;
            this.tbNodeName.Size = new System.Drawing.Size(128, 20);
            this.tbNodeName.TabIndex = 3;
            this.tbNodeName.Text = "Node Name";
            // 
            // lblNodeNDIS
            // 
            this.lblNodeNDIS.Location = new System.Drawing.Point(16, 128);
            this.lblNodeNDIS.Name = "lblNodeNDIS";
            this.lblNodeNDIS.Size = new System.Drawing.Size(120, 16);
            this.lblNodeNDIS.TabIndex = 2;
            this.lblNodeNDIS.Text = "NDIS File Path";
            this.lblNodeNDIS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNodeType
            // 
            this.lblNodeType.Location = new System.Drawing.Point(16, 96);
            this.lblNodeType.Name = "lblNodeType";
            this.lblNodeType.Size = new System.Drawing.Size(120, 16);
            this.lblNodeType.TabIndex = 2;
            this.lblNodeType.Text = "Node Type";
            this.lblNodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNodeDes
            // 
            this.lblNodeDes.Location = new System.Drawing.Point(16, 64);
            this.lblNodeDes.Name = "lblNodeDes";
            this.lblNodeDes.Size = new System.Drawing.Size(120, 16);
            this.lblNodeDes.TabIndex = 1;
            this.lblNodeDes.Text = "Node Description";
            this.lblNodeDes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNodeName
            // 
            this.lblNodeName.Location = new System.Drawing.Point(16, 32);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(120, 16);
            this.lblNodeName.TabIndex = 0;
            this.lblNodeName.Text = "Node Name";
            this.lblNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KTreeViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 261);
            this.Controls.Add(this.gbNodeDes);
            this.Controls.Add(this.panelKTreeView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KTreeViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KTreeViewer";
            this.panelKTreeView.ResumeLayout(false);
            this.gbNodeDes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void FillKTree(KTree kTree)
        {
            // A null kTreeNodes leaves the view empty, but kTree itself must not be null.
            // Top-level nodes go straight into TvwTree.Nodes in the order Values enumerates them.
            if (kTree.kTreeNodes != null)
            {
                foreach (KTreeNode node in kTree.kTreeNodes.Values)
                {
                    FillKTree(node,TvwTree.Nodes);
                }
            }
        }

        /// <summary>
        /// Any type other than SELECTION, GROUP or ZENNEDEX falls back to SelectionNode and so shows
        /// icon 0.
        /// </summary>
        private void FillKTree(KTreeNode Node, TreeNodeCollection ParentNode)
        {
            if (Node == null)
                return;

            KTreeNodeTypes kNodeType = KTreeNodeTypes.SelectionNode;
            // Matching is exact and case-sensitive: a type of "group" misses the GROUP case and
            // keeps the SelectionNode default.
            switch (Node.ndInfo.type)
            {
                case "SELECTION":
                    kNodeType = KTreeNodeTypes.SelectionNode;
                    break;
                case "GROUP":
                    kNodeType = KTreeNodeTypes.GroupNode;
                    break;
                case "ZENNEDEX":
                    kNodeType = KTreeNodeTypes.ZENNEDEXNode;
                    break;
            }

            // Children go into the collection AddNodeToTree returns, which is the new node's own
            // Nodes, so the TreeView nesting mirrors the KTree nesting.
            TreeNodeCollection parentToPass =  AddNodeToTree(Node, ParentNode, kNodeType);
            if (Node.kTreeNodes != null)
            {
                foreach (KTreeNode kTreeNode in Node.kTreeNodes.Values)
                {
                    FillKTree(kTreeNode,parentToPass);
                }
            }
        }

        /// <summary>
        /// Appends the converted node to ParentNode and returns the new node's child collection for
        /// the caller's recursion.
        /// </summary>
        private TreeNodeCollection AddNodeToTree(KTreeNode Node,TreeNodeCollection ParentNode,KTreeNodeTypes nodeType)
        {
            TreeNode treeNode = ExtractNodeFromKTreeNode(Node, nodeType);
            if (treeNode == null)
                return ParentNode;

            if (ParentNode != null)
                ParentNode.Add(treeNode);

            return treeNode.Nodes;
        }

        private TreeNode ExtractNodeFromKTreeNode(KTreeNode node, KTreeNodeTypes nodeType)
        {
            TreeNode tvwNode = new TreeNode(node.ndInfo.Name);
            // The Tag is the link back to the data: TvwTree_AfterSelect and PackZENNEDEX cast it
            // to KTreeNode.
            tvwNode.Tag = node;
            KTreeNodeTypes pt = nodeType;

            switch (pt)
            {
                case KTreeNodeTypes.SelectionNode :
                    tvwNode.ImageIndex = 0;
                    break;
                case KTreeNodeTypes.GroupNode :
                    tvwNode.ImageIndex = 1;
                    break;
                case KTreeNodeTypes.ZENNEDEXNode :
                    tvwNode.ImageIndex = 2;
                    break;
                default :
                    tvwNode.ImageIndex = 0;
                    break;

            }

            return tvwNode;
        }

        /// <summary>
        /// Assumes that every tree node's Tag holds a KTreeNode, as ExtractNodeFromKTreeNode sets
        /// it. A node without zennedexInfo clears the version box rather than leaving the old value
        /// there.
        /// </summary>
        private void TvwTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            curActTreeNode = TvwTree.SelectedNode;
            KTreeNode node = (KTreeNode) curActTreeNode.Tag;
            tbNodeName.Text = node.ndInfo.Name;
            tbNodeDes.Text = node.ndInfo.desc;
            tbNodeType.Text = node.ndInfo.type;
            tbNodeNDIS.Text = node.NDISFilePath;
            if (node.ndInfo.zennedexInfo != null)
                tbZENNEDEXVersion.Text = node.ndInfo.zennedexInfo.version;
            else
                tbZENNEDEXVersion.Text = string.Empty;
        }

        private void TvwTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                Point formPoint = new Point(e.X, e.Y);
                prevSelTreeNode = curSelTreeNode;
                curSelTreeNode = TvwTree.GetNodeAt(formPoint);
                if (curSelTreeNode != null)
                {
                    // Selecting the hit node fires TvwTree_AfterSelect, so the detail boxes show
                    // the right-clicked node before the popup call.
                    TvwTree.SelectedNode = curSelTreeNode;
                    DisplayCtxtPopupMenu(formPoint);
                }
            }
        }

        private void DisplayCtxtPopupMenu(Point FormPoint)
        {
        }


        private void PackerThreadFunc()
        {

        }

        static void GetCabFileName(out string cabFile)
        {
            // Stays null when the user cancels, which PackZENNEDEX takes as the signal to stop.
            cabFile = null;
            SaveFileDialog fileBrowDialog = new SaveFileDialog();

            fileBrowDialog.Title = "Select Location To Store Cabinet File ";
            fileBrowDialog.Filter = "Cab Files (*.Cab)|*.Cab";
            fileBrowDialog.FilterIndex = 1;
            fileBrowDialog.RestoreDirectory = true;
            fileBrowDialog.AddExtension = false;
            fileBrowDialog.OverwritePrompt = true;
            // FileOk runs before the dialog closes, so a rejected name keeps the dialog open for
            // another try.
            fileBrowDialog.FileOk += new System.ComponentModel.CancelEventHandler(fileBrowDialog_FileOk);
            if (fileBrowDialog.ShowDialog() == DialogResult.Cancel)
                return;

            cabFile = fileBrowDialog.FileName;
        }

        static void fileBrowDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog fileBrowDialog = (SaveFileDialog)sender;
            try
            {
                string fileName = fileBrowDialog.FileName;
                // ValidateFileName may rewrite the name through ref; writing it back makes the
                // dialog's FileName, and so GetCabFileName's result, the validated form. A false
                // result sets Cancel. Any exception is shown and also sets Cancel.
                e.Cancel = !FileNameValidation.ValidateFileName(string.Empty, ref fileName, ".Cab", "Cabinet", 254, true);
                fileBrowDialog.FileName = fileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "View KTree", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        private void PackZENNEDEX()
        {
            string resultStr = null;
            string cabFile = null;
            // The file is chosen before the selection is checked, so with no node selected the
            // user picks a path and the method then returns without a message.
            GetCabFileName(out cabFile);
            if (cabFile == null)
                return;

            // Repaints the form after the dialog closes, before the pack call below runs on the UI
            // thread.
            this.Update();
            curActTreeNode = TvwTree.SelectedNode;
            if (curActTreeNode != null)
            {
                if (curActTreeNode.Tag != null)
                {
                    this.Cursor = Cursors.Default;
                    KTreeNode node = (KTreeNode)curActTreeNode.Tag;
                    string rootNDISDir;
                    CompDecomp.RetrieveRootNDISDir(out rootNDISDir);

                    if (rootNDISDir != null)
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(rootNDISDir);
                        // The packer gets the parent of the stored root plus a trailing separator:
                        // a root of C:\Work\NDIS becomes C:\Work\.
                        rootNDISDir = dirInfo.Parent.FullName + "\\";
                        try
                        {
                            // An exception from packing becomes the message box text, so a failure
                            // is reported like a result instead of escaping the click handler.
                            CompDecomp.PackZENNEDEX(node, rootNDISDir, cabFile, out resultStr);
                        }
                        catch (System.Exception ex)
                        {
                            resultStr = ex.Message;
                        }
                    }
                    else
                        resultStr = "Unable To open registry";

                    MessageBox.Show(resultStr, "ZENNEDEX Packer");
                }
            }
        }

        public void RefreshKTree()
        {
            // FormKTree must run first so that kTreeRoot reflects the current workspace before it
            // is read.
            DAvEDriveFxCore.WorkspaceMgr.Instance.FormKTree();
            // Clearing first keeps repeated refreshes from stacking duplicate nodes.
            TvwTree.Nodes.Clear();
            FillKTree(DAvEDriveFxCore.WorkspaceMgr.Instance.kTreeRoot);
            // Selecting the first root fires TvwTree_AfterSelect and fills the detail boxes; with
            // an empty tree they keep their earlier text.
            if (TvwTree.Nodes.Count > 0)
                TvwTree.SelectedNode = TvwTree.Nodes[0];
        }

        private void Btn_PackZENNEDEX_Click(object sender, System.EventArgs e)
        {
            PackZENNEDEX();
        }
    }//end of class
}
