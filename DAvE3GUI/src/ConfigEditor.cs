/*
 * Builds a TreeView of a ConfigElem hierarchy. CreateTree clears the tree, adds the root and
 * expands every node. CreateNode recurses so that each element's variables come first, followed by
 * its child elements. Every node's Tag holds its ConfigElem or ConfigVar, so the object can be
 * recovered from a selected node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iDAvE;

namespace DAvE3GUI
{
	/// <summary>
	/// The configuration browser: shows a project's configuration elements as a tree, each
	/// element with its variables (name = value) below it.
	/// </summary>
	public class ConfigEditor : System.Windows.Forms.Form
	{
		private TreeView cfgTree;

		public ConfigEditor(string prjName)
		{
			Text = "Configuration Browser - " + prjName;
			ClientSize = new Size(480, 420);
			cfgTree = new TreeView();
			cfgTree.Dock = DockStyle.Fill;
			Controls.Add(cfgTree);
		}

		public void CreateTree(ConfigElem rootElem)
		{
			// Clearing first makes repeated calls replace the tree instead of appending a second
			// root.
			cfgTree.Nodes.Clear();
			if (rootElem != null)
				cfgTree.Nodes.Add(CreateNode(rootElem));
			cfgTree.ExpandAll();
		}

		private TreeNode CreateNode(ConfigElem elem)
		{
			// Uses the caption when it is non-empty and falls back to the name, so an element with
			// caption "" shows its name.
			TreeNode node = new TreeNode(elem.caption != null && elem.caption != string.Empty ? elem.caption : elem.name);
			node.Tag = elem;
			if (elem.vartable != null)
			{
				foreach (ConfigVar var in elem.vartable)
				{
					if (var == null)
						continue;
					// A null value shows as "name = ", with nothing after the equals sign.
					TreeNode varNode = new TreeNode(var.name + " = " + (var.val == null ? string.Empty : var.val.ToString()));
					varNode.Tag = var;
					node.Nodes.Add(varNode);
				}
			}
			if (elem.children != null)
			{
				foreach (ConfigElem child in elem.children)
				{
					if (child != null)
						node.Nodes.Add(CreateNode(child));
				}
			}
			return node;
		}
	}
}
