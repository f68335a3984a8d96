using System;
using System.Collections;
using System.IO;

namespace DAvE3FxCore
{
	/// <summary>
	/// Class KTree is a representation of the Structure defined in NDIS.
	/// In it current form KTree is not being used but can be considered as a
	/// class which hide the complex logic of "NDIS" and makes it simpler for
	/// the client for programmable manipulation.
	/// </summary>
	public class KTree
	{
		/// <summary>
		/// Top-level nodes keyed by NDIS file name without extension.
		/// </summary>
		public Hashtable kTreeNodes = new Hashtable();

		//Constructor of the class.
		public KTree()
		{
		}

		//Create a KTree with rootNode as a project node.
		//The rootNode is the ndis path of the selection point or group.
		public bool CreateKTree(string  rootNDISFilePath)
		{
			AddKTreeNode(rootNDISFilePath);
			return true;
		}

		//Add a node to the KTree. Node is represented
		//by an ndisFilePath.
		public bool AddKTreeNode(string ndisFilePath)
		{
			//Delete this node if already present.
			FileInfo fInfo = new FileInfo(ndisFilePath);
			// Clears any earlier node of the same name so the Add below does not hit a duplicate
			// key.
			DeleteKTreeNode(fInfo.Name.Replace(fInfo.Extension,string.Empty));

			//Create a new node, parse the NDIS and add it.
			KTreeNode kTreeNode = new KTreeNode();
			NDISParser.Instance.Parse(ndisFilePath,out kTreeNode.ndInfo);
			// Top-level nodes get no parent, so their parent stays null.
			kTreeNode.NDISFilePath = ndisFilePath;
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
				// Subfolders are not searched; only .ndis files in the target folder are added.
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
		private bool DeleteKTreeNode(string ndisFilePath)
		{
			//First check first in immediate children.
			KTreeNode kTreeNode = null;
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
				foreach(KTreeNode kTreeNode1 in this.kTreeNodes.Values)
				{
					if(kTreeNode1.DeleteKTreeNode(ndisFilePath) == true)
						return true;
				}
			}
			return false;
		}

		//Search for a node and return.
		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{
			//if ndisFilePath is NULL don't do Search.
			if(ndisFilePath == null)
				return null;

			//First check first in immediate children.
			KTreeNode kTreeNode = null;
			// Looks at top-level nodes first, then depth-first through their children.
			kTreeNode = (KTreeNode)this.kTreeNodes[ndisFilePath];
			//if not found in direct children then call for children 
			//recursively
			if(kTreeNode == null)
			{
				foreach(KTreeNode kTreeNode1 in this.kTreeNodes.Values)
				{
					kTreeNode = kTreeNode1.SearchKTreeNode(ndisFilePath);
					if(kTreeNode != null)
						break;
				}
			}
			return kTreeNode;
		}

		//Form KTree from the given root NDIS.
		public void FormKTree(string rootNDISPath)
		{
			// Same as CreateKTree; calling it again replaces the same-named root.
			AddKTreeNode(rootNDISPath);
		}
	}
}
