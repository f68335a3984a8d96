/*
 * Builds a tree of NDIS description files. Each node is parsed from one .ndis file and is keyed by
 * the file name without its extension. Selection and group nodes load every .ndis file in their
 * target folder as children, and those children expand the same way in turn. KTree holds the
 * top-level nodes and KTreeNode holds children, both with the same add, delete and search logic.
 * Adding first removes any node with the same key from that table or below it, and searches go
 * depth first by key. A display delegate set on a node is copied down its subtree and called by
 * Show.
 */
using System;
using System.Collections;
using System.IO;

namespace DAvEDriveFxCore
{
	public class KTreeNode
	{
		/// <summary>
		/// Set by KTreeNode.AddKTreeNode; nodes added directly to KTree keep a null parent.
		/// </summary>
		public KTreeNode parent;
		private string ndisFilePath;
		public bool Selected;

		public delegate void DisplayKTreeNode(KTreeNode kTreeNode, iDAvE.Project prj, object obj);
		public DisplayKTreeNode kTreeNodeDispDelegate;

		public string NDISFilePath
		{
			get
			{
				return this.ndisFilePath;
			}

			set
			{
				this.ndisFilePath = value;
			}
		}

		/// <summary>
		/// Children keyed by file name without extension, e.g. "motor" for a file named
		/// "motor.ndis".
		/// </summary>
		public Hashtable kTreeNodes = new Hashtable();
		public NodeInfo ndInfo = new NodeInfo();
		
		public KTreeNode()
		{

		}

		/// <summary>
		/// Only group nodes have a form; any other type gives an empty string.
		/// </summary>
		public string GetGrpFormXmlString()
		{
			if (ndInfo.type != "GROUP")
			{
				return "";
			}

			return this.ndInfo.groupInfo.dlg.GetString(this.ndisFilePath);
		}

		/// <summary>
		/// Reaches only the nodes present now; nodes added later have no delegate until this is
		/// called again.
		/// </summary>
		public void AddDispDelegate(DisplayKTreeNode dispKTreeNode)
		{
			this.kTreeNodeDispDelegate = dispKTreeNode;
			foreach (KTreeNode subNode in this.kTreeNodes.Values)
			{
				subNode.AddDispDelegate(dispKTreeNode);
			}
		}

		public bool AddKTreeNode(string ndisFilePath)
		{
			FileInfo fi = new FileInfo(ndisFilePath);
			// Removing a node with the same key first keeps the Add at the end from throwing on a
			// duplicate key; the search covers this node's table and every subtree below it.
			this.DeleteKTreeNode(fi.Name.Replace(fi.Extension, string.Empty));

			KTreeNode tNode = new KTreeNode();
			NDISParser.Instance.Parse(ndisFilePath, ref tNode.ndInfo);
			tNode.NDISFilePath = ndisFilePath;
			tNode.parent = this;
			
			// Unlike KTree.AddKTreeNode, a blank target path means no folder is read.
			if(tNode.ndInfo.tgtPath != null && tNode.ndInfo.tgtPath.Trim() != "")
			{
				if(tNode.ndInfo.IsSelection() || tNode.ndInfo.IsGroup())
				{
					// try to get dir path of this ndis file
					// check wether tgtpath is rooted path if not form abs path
					// if yes folder exists get all -
					// files and add them
					string dirPath = ndisFilePath;
					if(!Path.IsPathRooted(tNode.ndInfo.tgtPath))
					{
						// dirPath, which starts as this NDIS file's path, is replaced by tgtPath
						// resolved against that file's folder; tgtPath itself is left as written.
						Utility.Instance.FormAbsPath (ref dirPath, ref tNode.ndInfo.tgtPath, true);
					}
					else
					{
						dirPath = tNode.ndInfo.tgtPath;
					}
					
					// Reads only this folder, not its subfolders; each file found becomes a child
					// through this same method, so nested selections and groups expand in turn.
					string[] ndisFiles = Directory.GetFiles(dirPath, "*.ndis");
					foreach(string ndisFile in ndisFiles)
					{
						tNode.AddKTreeNode(ndisFile);	
					}
				}	
			}

			kTreeNodes.Add(fi.Name.Replace(fi.Extension, string.Empty), tNode);
			
			return true;
		}

		public bool DeleteKTreeNode(string ndisFilePath)
		{
			// The argument is used as a table key, i.e. a file name without its extension.
			KTreeNode tNode = (KTreeNode) this.kTreeNodes[ndisFilePath];
			if(tNode != null)
			{
				this.kTreeNodes.Remove(ndisFilePath);
				return true;
			}
			else
			{
				foreach(KTreeNode tempNode in this.kTreeNodes.Values)
				{
					if(tempNode.DeleteKTreeNode(ndisFilePath))
					{
						return true;
					}
				}
			}
			
			return false;
		}


		/// <summary>
		/// Looks in its own table first, then in each child's subtree in Hashtable order; the first
		/// match wins.
		/// </summary>
		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{
			KTreeNode tNode = null;

			tNode = (KTreeNode) this.kTreeNodes[ndisFilePath];

			if(tNode == null)
			{
				foreach(KTreeNode tempNode in this.kTreeNodes.Values)
				{
					tNode = tempNode.SearchKTreeNode(ndisFilePath);
					if(tNode != null)
					{
						break;
					}
				}
			}
			
			return tNode;
		}

		public void Show(iDAvE.Project prj)
		{
			if (this.kTreeNodeDispDelegate != null)
			{
				this.kTreeNodeDispDelegate(this, prj, null);
			}
		}
	}

	public class KTree
	{
		public Hashtable kTreeNodes = new Hashtable();
		
		public KTree()
		{

		}
		
		public bool CreateKTree(string rootNDISFilePath)
		{
			AddKTreeNode(rootNDISFilePath);

			return true;
		}


		public bool AddKTreeNode(string ndisFilePath)
		{
			FileInfo fi = new FileInfo(ndisFilePath);
			this.DeleteKTreeNode(fi.Name.Replace(fi.Extension, string.Empty));

			KTreeNode tNode = new KTreeNode();
			NDISParser.Instance.Parse(ndisFilePath, ref tNode.ndInfo);
			tNode.NDISFilePath = ndisFilePath;

			

			// Here no blank-path check is made before the target folder is followed.
			if(tNode.ndInfo.IsSelection() || tNode.ndInfo.IsGroup())
			{
				// try to get dir path of this ndis file
				// check wether tgtpath is rooted path if not form abs path
				// if yes folder exists get all -
				// files and add them
				string dirPath = ndisFilePath;
				if(!Path.IsPathRooted(tNode.ndInfo.tgtPath))
				{
					Utility.Instance.FormAbsPath (ref dirPath, ref tNode.ndInfo.tgtPath, true);
				}
				else
				{
					dirPath = tNode.ndInfo.tgtPath;
				}
					
				string[] ndisFiles = Directory.GetFiles(dirPath, "*.ndis");
				foreach(string ndisFile in ndisFiles)
				{
					tNode.AddKTreeNode(ndisFile);	
				}
			}	
			

			kTreeNodes.Add(fi.Name.Replace(fi.Extension, string.Empty), tNode);
			
			return true;
		}

		private bool DeleteKTreeNode(string ndisFilePath)
		{
			KTreeNode tNode = (KTreeNode) this.kTreeNodes[ndisFilePath];
			if(tNode != null)
			{
				this.kTreeNodes.Remove(ndisFilePath);
				return true;
			}
			else
			{
				foreach(KTreeNode tempNode in this.kTreeNodes.Values)
				{
					if(tempNode.DeleteKTreeNode(ndisFilePath))
					{
						return true;
					}
				}
			}
			
			return false;
		}


		public KTreeNode SearchKTreeNode(string ndisFilePath)
		{
			// A null key would make the Hashtable indexer throw.
			if (ndisFilePath == null)
			{
				return null;
			}

			KTreeNode tNode = null;

			tNode = (KTreeNode) this.kTreeNodes[ndisFilePath];

			if(tNode == null)
			{
				foreach(KTreeNode tempNode in this.kTreeNodes.Values)
				{
					tNode = tempNode.SearchKTreeNode(ndisFilePath);
					if(tNode != null)
					{
						break;
					}
				}
			}
			
			return tNode;
		}
		
		public void FormKTree(string rootNDISPath)
		{
			AddKTreeNode(rootNDISPath);
		}
	}
}
