using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NormeMex
{
	/// <summary>
	/// The compiler message pane: one line of make's output per item. A double-click splits the
	/// line by the active project's message format (MsgFormat FormatStr, Seperator) and opens the
	/// file at the line: in FormatStr, field 1 is the file, 2 the line, 3 the message text, any
	/// other digit a field that is skipped (e.g. "1:2:4:3" for gcc's file:line:column:message).
	/// </summary>
	public class frmCompilerMsg : System.Windows.Forms.Form
	{
		private ListView listViewMsg;
		private ColumnHeader columnMsg;
		private static readonly Regex errorPattern = new Regex(@"\berror\b|\*\*\*", RegexOptions.IgnoreCase);
		private bool errorSeen;

		public frmCompilerMsg()
		{
			listViewMsg = new ListView();
			columnMsg = new ColumnHeader();
			columnMsg.Text = "Output";
			columnMsg.Width = 2000;
			listViewMsg.Columns.Add(columnMsg);
			listViewMsg.View = View.Details;
			listViewMsg.FullRowSelect = true;
			listViewMsg.MultiSelect = false;
			listViewMsg.HeaderStyle = ColumnHeaderStyle.None;
			listViewMsg.Dock = DockStyle.Fill;
			listViewMsg.DoubleClick += new EventHandler(listViewMsg_DoubleClick);
			Controls.Add(listViewMsg);
			FormBorderStyle = FormBorderStyle.None;
			Text = "Output";
			Name = "frmCompilerMsg";
		}

		public int MessageCount
		{
			get { return listViewMsg.Items.Count; }
		}

		public string MessageAt(int paraIndex)
		{
			return listViewMsg.Items[paraIndex].Text;
		}

		public void LogMessage(string paraMessage, bool paraIsError)
		{
			ListViewItem item = new ListViewItem(paraMessage);
			if (paraIsError || errorPattern.IsMatch(paraMessage))
			{
				errorSeen = true;
				item.ForeColor = Color.Red;
			}
			listViewMsg.Items.Add(item);
		}

		public void ClearMessages()
		{
			listViewMsg.Items.Clear();
			errorSeen = false;
		}

		/// <summary>
		/// Called once make has exited: tells whether the messages since the last clear hold an error.
		/// </summary>
		public bool CheckBldSuccess()
		{
			bool success = !errorSeen;
			LogMessage(success ? "---------- Build succeeded ----------" : "---------- Build FAILED ----------", false);
			errorSeen = !success;
			return success;
		}

		public void EnsureLastItemVisible()
		{
			if (listViewMsg.Items.Count > 0)
				listViewMsg.EnsureVisible(listViewMsg.Items.Count - 1);
		}

		private void listViewMsg_DoubleClick(object sender, EventArgs e)
		{
			if (listViewMsg.SelectedItems.Count == 1)
				OpenMessageSource(listViewMsg.SelectedItems[0].Text);
		}

		/// <summary>
		/// Opens the file a message names at its line; returns the editor, or null when the message
		/// names no file of the workspace.
		/// </summary>
		public frmEditSource OpenMessageSource(string paraMessage)
		{
			IDEWorkSpace workSpace = IDEWorkSpace.SingleInstance;
			if (workSpace.ProjectCount == 0)
				return null;
			IDEProject active = workSpace.ActiveProject;
			if (active.MakeMesgFormat == null || active.maxMesgItems == 0)
				return null;

			string[] format = active.MakeMesgFormat.Split(new string[] {active.mesgSeperator}, StringSplitOptions.None);
			string[] fields = paraMessage.Split(new string[] {active.mesgSeperator}, active.maxMesgItems, StringSplitOptions.None);
			string file = null;
			int line = -1;
			for (int i = 0; i < format.Length && i < fields.Length; i++)
			{
				if (format[i].Trim() == "1")
					file = fields[i].Trim();
				else if (format[i].Trim() == "2" && !int.TryParse(fields[i].Trim(), out line))
					return null;
			}
			if (file == null || file == string.Empty || line < 1)
				return null;

			for (short i = 0; i < workSpace.ProjectCount; i++)
			{
				IDEProject project = workSpace.ProjectInstance(i);
				string path = file;
				try
				{
					if (!Path.IsPathRooted(path))
						path = Path.GetFullPath(Path.Combine(IDECommon.Common.getFilePath(project.ProjectPath), path));
				}
				catch (ArgumentException)
				{
					return null;
				}
				frmEditSource editor = project.fileManager.OpenFileForEditing(path, line);
				if (editor != null)
				{
					frmMainMDI.instance.UpdateMenuAfterWorkSpace();
					return editor;
				}
			}
			return null;
		}
	}
}
