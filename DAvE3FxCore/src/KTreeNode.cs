using System;
using System.Collections;
using System.IO;

namespace DAvE3FxCore
{
	public class KTreeNode
	{
		private string ndisFilePath;
		public string NDISFilePath
		{
			get
			{
				return ndisFilePath;
			}
			set
			{
				this.ndisFilePath = value;
			}
		}

		/// <summary>
		/// Children keyed by NDIS file name without its extension.
		/// </summary>
		public Hashtable kTreeNodes = new Hashtable();
		public KTreeNode parent = null;
		public NodeInfo ndInfo = new NodeInfo();

		//Delegate and links for display of KTreeNode
		public delegate void DisplayKTreeNode(KTreeNode kTreeNode,iDAvE.Project prj);

		public DisplayKTreeNode kTreeNodeDispDelegate = null;

		public KTreeNode()
		{
		}

		///<summary>
		/// 获取当前分组节点的配置界面的 xml 描述;
		/// 如果当前节点不是分组节点，则返回空字符串.
		///</summary>
		public string GetGrpFormXmlString()
		{
			// Non-group nodes return an empty string rather than null.
			if(this.ndInfo.type != "GROUP")
				return "";

			return this.ndInfo.groupInfo.dlg.GetString( this.ndisFilePath );
		}
		/// <summary>
		/// Add the Delegates to the KTreeNode
		/// </summary>
		public void AddDispDelegate(DisplayKTreeNode	dispKTreeNode)
		{
			// Sets the delegate on this node and, recursively, on every descendant, so call it
			// again after adding nodes.
			this.kTreeNodeDispDelegate = dispKTreeNode;
			//For all KTreeNodes.
			foreach(KTreeNode kTreeNode in this.kTreeNodes.Values)
			{
				kTreeNode.AddDispDelegate(dispKTreeNode);
			}
		}

		//Add a node to the KTree. Node is represented
		//by an ndisFilePath.
		public bool AddKTreeNode(string ndisFilePath)
		{
			//Delete this node if already present.
			FileInfo fInfo = new FileInfo(ndisFilePath);
			// Removes any node with the same extension-less file name anywhere below this node, so
			// re-adding a file replaces the old subtree instead of failing on a duplicate key.
			DeleteKTreeNode(fInfo.Name.Replace(fInfo.Extension,string.Empty));

			//Create a new node, parse the NDIS and add it.
			KTreeNode kTreeNode = new KTreeNode();
			// Parsing replaces the NodeInfo created by the field initialiser.
			NDISParser.Instance.Parse(ndisFilePath,out kTreeNode.ndInfo);
			kTreeNode.NDISFilePath = ndisFilePath;
			// Unlike KTree.AddKTreeNode, this sets the parent link.
			kTreeNode.parent = this;

			//if a selection point or group found then call the function recursively.
			if(kTreeNode.ndInfo.IsSelection() || kTreeNode.ndInfo.IsGroup())
			{
				//Get the folder for this file
				string tgtDir = ndisFilePath;
				//Form only Absolute Path
				if(!Path.IsPathRooted(kTreeNode.ndInfo.tgtPath))
					Utility.Instance.FormAbsPath(ref tgtDir,ref kTreeNode.ndInfo.tgtPath,true);
				else
					tgtDir = kTreeNode.ndInfo.tgtPath;
				// Only files with the .ndis extension in the target folder become children;
				// subfolders are not searched.
				string[] ndisFileList = Directory.GetFiles(tgtDir,"*.ndis");
				foreach(string ndisFile in ndisFileList)
				{
					kTreeNode.AddKTreeNode(ndisFile);
				}
			}

			//Add it to the list.
			this.kTreeNodes.Add(fInfo.Name.Replace(fInfo.Extension,string.Empty),kTreeNode);
			return true;
		}

		//Delete any node from this currentnode.
		public bool DeleteKTreeNode(string ndisFilePath)
		{
			//First check first in immediate children.
			KTreeNode kTreeNode = null;
			// Despite the parameter name, the key is the file name without extension.
			kTreeNode = (KTreeNode)this.kTreeNodes[ndisFilePath];
			//If Got I just remove.
			if(kTreeNode != null)
			{
				this.kTreeNodes.Remove(ndisFilePath);
				return true;
			}
			else
			{
				//Recursively delete for all subnodes.
				foreach(KTreeNode childNode in this.kTreeNodes.Values)
				{
					// Stops at the first match, so only one node with that name is removed.
					if(childNode.DeleteKTreeNode(ndisFilePath) == true)
						return true;
				}
			}
			return false;
		}

		//Search for a node and return.
		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{
			//First check first in immediate children.
			KTreeNode kTreeNode = null;
			// The key is the file name without extension; the search is depth-first and returns
			// the first match.
			kTreeNode = (KTreeNode)this.kTreeNodes[ndisFilePath];
			//if not found in direct children then call for children 
			//recursively
			if(kTreeNode == null)
			{
				foreach(KTreeNode childNode in this.kTreeNodes.Values)
				{
					kTreeNode = childNode.SearchKTreeNode(ndisFilePath);
					if(kTreeNode != null)
						break;
				}
			}
			return kTreeNode;
		}

		// Function to display the KTreeNode.
		// 这里的 prj 是一个例外；此处的调用经过 KTree::Show -> KTreeNode::Show
		// -> Form1::DisplayKTreeNode
		// 指向的 Form1 作为 GUI 显示项目树的代表，项目树并不关心实际的项目内容。
		// GUI 上的项目树当前选中的 KTreeNode 的状态是当前活跃的 prj 状态，
		// 为了便于在项目树中为 *.ndis *.ndif 文件附加“粗体” “斜体” 或“已编辑”
		// 的状态标记，停靠为活跃 prj 的指针到 GUI 的项目树的代表 Form1 的属性中；
		// 如果不做这个 prj 实参的传递，那么史需要在做一遍与 WorkspaceMgr.ActvPrj
		// 完全相同的操作，会出现冗余代码。
		public void Show(iDAvE.Project	prj)
		{
			//Call delegate function
			if(this.kTreeNodeDispDelegate != null)
				this.kTreeNodeDispDelegate(this,prj);
		}
	}
}
