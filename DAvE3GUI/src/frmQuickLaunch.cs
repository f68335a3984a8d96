/*
 * Builds three action buttons, a Close button and a recent-workspace list in code. When the form
 * loads, it fills that list from the registry values Workspace0 to Workspace4. Each choice becomes
 * a job for the MainMDI window. RunOnMainWindow finds that window among the open forms, closes
 * this dialog with OK, and posts the job with BeginInvoke. The job therefore runs after the
 * current click has been handled and the dialog is gone. Every job ends by calling setMenuBarState
 * to refresh the menus. Close, or pressing Esc, ends the dialog with Cancel and runs nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// The start dialog shown after the splash screen: new workspace, new project, open a
	/// workspace, or one of the recent workspaces. The chosen job runs on the main window after
	/// this dialog has closed.
	/// </summary>
	public class frmQuickLaunch : System.Windows.Forms.Form
	{
		/// <summary>
		/// The registry value names are this prefix plus an index from 0 to 4, for example
		/// "Workspace3".
		/// </summary>
		private const string MruKeyName = "Workspace";

		private Button btnNewWorkspace;
		private Button btnNewProject;
		private Button btnOpenWorkspace;
		private Button btnClose;
		private Label lblRecent;
		private ListBox lstRecent;

		public frmQuickLaunch()
		{
			Text = "Quick Launch";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 250);

			btnNewWorkspace = CreateButton("Create a new workspace", 12);
			btnNewProject = CreateButton("Create a new project", 48);
			btnOpenWorkspace = CreateButton("Open an existing workspace", 84);
			btnClose = CreateButton("Close", 212);
			btnClose.DialogResult = DialogResult.Cancel;
			CancelButton = btnClose;

			lblRecent = new Label();
			lblRecent.Text = "Recent workspaces:";
			lblRecent.SetBounds(12, 120, 396, 16);
			lstRecent = new ListBox();
			lstRecent.SetBounds(12, 138, 396, 68);
			lstRecent.DoubleClick += new EventHandler(lstRecent_DoubleClick);

			btnNewWorkspace.Click += new EventHandler(btnNewWorkspace_Click);
			btnNewProject.Click += new EventHandler(btnNewProject_Click);
			btnOpenWorkspace.Click += new EventHandler(btnOpenWorkspace_Click);

			Controls.AddRange(new Control[] { btnNewWorkspace, btnNewProject, btnOpenWorkspace, lblRecent, lstRecent, btnClose });
		}

		private Button CreateButton(string text, int top)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.SetBounds(12, top, 396, 28);
			return btn;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			lstRecent.Items.Clear();
			// Missing or empty values are skipped, so the list can hold fewer than five entries.
			for (int lp = 0; lp < 5; lp++)
			{
				string ws = Utility.Instance.RegistryR(Utility.Instance.AppRegPath, MruKeyName + lp.ToString());
				if (ws != null && ws != string.Empty)
					lstRecent.Items.Add(ws);
			}
		}

		/// <summary>Closes this dialog, then runs job on the main window.</summary>
		private void RunOnMainWindow(Action<MainMDI> job)
		{
			MainMDI appWin = null;
			// If more than one MainMDI is open, the last one found wins. If none is open, the
			// dialog still closes with OK but the job never runs.
			foreach (Form form in Application.OpenForms)
			{
				if (form is MainMDI)
					appWin = (MainMDI)form;
			}
			// DialogResult is set before Close so that the ShowDialog caller sees OK.
			DialogResult = DialogResult.OK;
			Close();
			if (appWin != null)
				appWin.BeginInvoke(job, appWin);
		}

		private void btnNewWorkspace_Click(object sender, EventArgs e)
		{
			RunOnMainWindow(delegate(MainMDI appWin) { appWin.menuNewWorkspace_Click(); appWin.setMenuBarState(); });
		}

		private void btnNewProject_Click(object sender, EventArgs e)
		{
			RunOnMainWindow(delegate(MainMDI appWin) { appWin.menuNewProject_Click(); appWin.setMenuBarState(); });
		}

		private void btnOpenWorkspace_Click(object sender, EventArgs e)
		{
			// Passes null where the recent-list handler passes the chosen workspace path.
			RunOnMainWindow(delegate(MainMDI appWin) { appWin.menuOpenWorkspace_Click(null); appWin.setMenuBarState(); });
		}

		private void lstRecent_DoubleClick(object sender, EventArgs e)
		{
			// SelectedItem is null when the double-click lands on no item, and then nothing
			// happens.
			string ws = lstRecent.SelectedItem as string;
			if (ws != null)
				RunOnMainWindow(delegate(MainMDI appWin) { appWin.menuOpenWorkspace_Click(ws); appWin.setMenuBarState(); });
		}
	}
}
