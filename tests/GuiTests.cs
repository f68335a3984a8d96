/*
 * Tests the main window's jobs by calling MainMDI, WorkspaceMgr and ProjectCon directly, often
 * reaching their non-public members by reflection instead of clicking through dialogs. Each test
 * gets a fresh temp folder holding a copy of the workspace Ws and its project P1. The constructor
 * points the singleton WorkspaceMgr at the one shared window and its error list. Dispose puts the
 * singleton, ProjectCon.AppWin and the view settings back. WorkspaceMgr, Utility and ProjectCon
 * keep static state across tests, so this reset is what stops one test's workspace from leaking
 * into the next.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DAvE3GUI;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The main program's jobs, driven through MainMDI, ProjectCon and WorkspaceMgr below their
	/// dialogs: start, view panes, a hand-made workspace opened and closed, its selection made
	/// into the GROUP project with its hot-spot dialog, save, the error window and the status bar.
	/// </summary>
	public class GuiTests : IDisposable
	{
		// One main window for the whole run, never disposed: its add-ins (opened by the ctor, as
		// the program does) bind the control panels' controllers, which keep calling it.
		private static readonly AppConfig config = new AppConfig();
		/// <summary>
		/// Built by the first test's constructor and reused by every later one; it is static so it
		/// outlives each test instance.
		/// </summary>
		private static MainMDI shared;
		private readonly string dir;
		private readonly MainMDI mdi;
		/// <summary>
		/// ProjectCon.AppWin as it was before this test. Field initializers run before the
		/// constructor body sets it to mdi, so Dispose can restore it.
		/// </summary>
		private readonly Form appWin = ProjectCon.AppWin;

		public GuiTests()
		{
			// Set only when the environment does not already name a registry folder, so a value
			// given by the runner wins.
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(XmlNetKb.AppDir, "registry"));
			// A unique folder for each test, ending in the directory separator because the paths
			// below are built by plain concatenation, such as dir + "P1".
			dir = Path.Combine(Path.GetTempPath(), "gui" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			// The test data lies two folders above the test assembly, under tests/data/gui/Ws;
			// CodeBase is a URI, so it is turned into a local path first.
			string data = Path.Combine(Path.GetDirectoryName(new Uri(typeof(GuiTests).Assembly.CodeBase).LocalPath), "..", "..", "tests", "data", "gui", "Ws");
			Directory.CreateDirectory(dir + "P1");
			File.Copy(Path.Combine(data, "Ws.davws"), dir + "Ws.davws");
			File.Copy(Path.Combine(data, "P1", "P1.davprj"), dir + "P1" + Path.DirectorySeparatorChar + "P1.davprj");
			// Only the first test builds the window; all later ones reuse it.
			if (shared == null)
			{
				// Built with the static config, so the view test below changes the window's panes
				// just by setting config properties.
				shared = new MainMDI(config);
				// Closed at the end of the run: no "really exit?" question then.
				shared.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), shared,
					typeof(MainMDI).GetMethod("MainMDI_Closing", BindingFlags.NonPublic | BindingFlags.Instance));
				// Shown so that Visible checks on its panes and MDI children report their real
				// state; a control on a hidden form always reports false.
				shared.Show();
			}
			mdi = shared;
			// The recent list and last folder go to a key that does not exist: not written.
			Utility.Instance.AppRegPath = @"SOFTWARE\DAvE.Tests\None";
			// No workspace open, whatever the tests before left.
			WorkspaceMgr.Instance.ResetWSInformation();
			// The project order left by an earlier test is dropped as well.
			WorkspaceMgr.Instance.prjOrder.Clear();
			// The root path goes back to the installed one, which
			// StartReadsTheKbRootAndTitlesTheWindow checks.
			WorkspaceMgr.Instance.RetrieveRootNDISPath();
			ProjectCon.AppWin = mdi;
			// Errors raised through the handler go to the window's error list, where OpenWorkspace
			// and ErrorRaisedThroughTheErrorHandlerIsListed read them.
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = new ErrorHandler.DisplayError(Field<ErrorWindow>("logView").AddError);
		}

		public void Dispose()
		{
			// The workspace as the next test expects it: none open, the installed root, errors to
			// no window, the panes as at start.
			if (WorkspaceMgr.Instance.CurSlnName != "")
				Invoke("CloseWorkspace");
			// Detached only after the close above, so errors raised while closing still reach the
			// list.
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = null;
			ProjectCon.AppWin = appWin;
			// Restores the panes and turns full screen off, even when
			// ViewSettingsHideThePanesAndFullScreenDropsTheFrame failed before undoing its own
			// changes.
			config.IsErrWndVisible = config.IsToolBarVisible = true;
			config.IsFullScreenSelected = false;
			WorkspaceMgr.Instance.RetrieveRootNDISPath();
			// A fresh empty tree replaces any tree built from a temporary root file, as in
			// ComponentWhoseHandlerFailsIsNotMarkedConfigured.
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			// Removing the folder is best effort; a file still held open leaves the folder behind
			// without failing the test.
			try { Directory.Delete(dir, true); } catch { }
		}

		private object Invoke(string method, params object[] args)
		{
			// Finds the method by name on MainMDI, public or not. An overloaded name throws
			// AmbiguousMatchException, and a missing name gives null and then a
			// NullReferenceException. Exceptions thrown by the called method arrive wrapped in
			// TargetInvocationException.
			return typeof(MainMDI).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(mdi, args);
		}

		private T Field<T>(string name)
		{
			// Reads a private instance field of the window and casts it to T; a wrong name gives
			// null from GetField and then a NullReferenceException.
			return (T)typeof(MainMDI).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mdi);
		}

		private static TreeNode FindNode(TreeNodeCollection nodes, string text)
		{
			// Searches depth-first: a node is tested before its children, and the first match in
			// that order is returned. Returns null when nothing matches.
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text)
					return node;
				TreeNode found = FindNode(node.Nodes, text);
				if (found != null)
					return found;
			}
			return null;
		}

		private TreeView ExplorerTree()
		{
			// The explorer pane's tree is taken to be its first child control.
			return (TreeView)Field<ProjectExplorer>("prjTreeViewer").Controls[0];
		}

		private Form GroupDialog()
		{
			// Looks for the child window titled exactly "P1 :: Demo Drive"; returns null when no
			// such child is open.
			foreach (Form child in mdi.MdiChildren)
				if (child.Text == "P1 :: Demo Drive")
					return child;
			return null;
		}

		private void OpenWorkspace()
		{
			// Opens the workspace by its path, skipping the file dialog.
			mdi.menuOpenWorkspace_Click(dir + "Ws.davws");
			ListView log = (ListView)typeof(ErrorWindow).GetField("logListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<ErrorWindow>("logView"));
			string errors = "";
			// The fifth column of every logged error, which holds the message text, is gathered so
			// that a failed open names its cause in the assertion message.
			foreach (ListViewItem item in log.Items)
				errors += item.SubItems[4].Text + "\n";
			Assert.True(WorkspaceMgr.Instance.CurSlnName == "Ws", errors);
		}

		/// <summary>The workspace opened from its file, its selection made as the new-project job makes it.</summary>
		private Project OpenWorkspaceAndSelectDemoDrive()
		{
			OpenWorkspace();
			// prjTrees is keyed by project name; P1's first child project is the selection to be
			// filled.
			Project p1 = (Project)WorkspaceMgr.Instance.prjTrees["P1"];
			Project selection = p1.projects[0];
			// The knowledge-tree node of the selection's own .ndis file, which DisplayKTreeNode is
			// given.
			KTreeNode app = WorkspaceMgr.Instance.SearchKNode(selection.NDISFilePath);
			TreeNode demo = new TreeNode("Demo Drive");
			// The tag carries the knowledge-tree node this choice stands for, found by the name
			// DemoDrive.
			demo.Tag = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode("DemoDrive");
			demo.Checked = true;
			// TreeNodeCollection has no public constructor, so a throwaway TreeView supplies one.
			TreeNodeCollection choices = new TreeView().Nodes;
			choices.Add(demo);
			mdi.DisplayKTreeNode(app, selection, choices);
			return p1;
		}

		[Fact]
		public void StartReadsTheKbRootAndTitlesTheWindow()
		{
			// GetFullPath normalises the stored path before the comparison.
			Assert.Equal(Path.Combine(XmlNetKb.AppDir, "KB", "root.ndis"), Path.GetFullPath(WorkspaceMgr.Instance.RootNDISPath));
			Assert.Equal("DAvE Drive", mdi.Text);
			Assert.True(Field<ProjectExplorer>("prjTreeViewer").Visible);
		}

		[Fact]
		public void ViewSettingsHideThePanesAndFullScreenDropsTheFrame()
		{
			// The setters act on the window at once; no refresh is called before the asserts.
			config.IsErrWndVisible = false;
			config.IsToolBarVisible = false;
			config.IsFullScreenSelected = true;

			Assert.False(Field<ErrorWindow>("logView").Visible);
			Assert.False(Field<ToolStrip>("ToolStrip").Visible);
			Assert.Equal(FormBorderStyle.None, mdi.FormBorderStyle);
			// Turning full screen off must bring back the resizable border.
			config.IsFullScreenSelected = false;
			Assert.Equal(FormBorderStyle.Sizable, mdi.FormBorderStyle);
		}

		[Fact]
		public void OpenedWorkspaceListsItsProjectsInTheExplorer()
		{
			OpenWorkspace();

			// Searched at any depth of the explorer tree.
			Assert.NotNull(FindNode(ExplorerTree().Nodes, "Application(SELECTION)"));
			Invoke("CloseWorkspace");
			Assert.Equal("", WorkspaceMgr.Instance.CurSlnName);
			// Closing the workspace empties the explorer entirely.
			Assert.Equal(0, ExplorerTree().Nodes.Count);
		}

		[Fact]
		public void SelectionMadeBecomesTheGroupProjectWithItsHotSpotDialog()
		{
			Project p1 = OpenWorkspaceAndSelectDemoDrive();

			// Once a component is chosen, the selection project's type becomes GROUP, and the last
			// assert reads that change back from P1.davprj on disk.
			Assert.Equal("GROUP", p1.projects[0].ProjectType);
			Assert.True(p1.IsConfigured());
			Assert.True(GroupDialog().Visible);
			Assert.Contains("<ProjectType>GROUP</ProjectType>", File.ReadAllText(dir + "P1" + Path.DirectorySeparatorChar + "P1.davprj"));
		}

		[Fact]
		public void GroupNodeSelectedInTheExplorerShowsTheHotSpotDialogAgain()
		{
			OpenWorkspaceAndSelectDemoDrive();
			// Closing all dialogs first shows that selecting the node, not the earlier choice, is
			// what brings the dialog back.
			Invoke("menuViewCloseDialogs_Click");
			// Passes when no dialog is left or when it is hidden.
			Assert.False(GroupDialog() != null && GroupDialog().Visible);

			TreeView tree = ExplorerTree();
			// Setting SelectedNode from code raises the tree's selection events, just as a click
			// does.
			tree.SelectedNode = FindNode(tree.Nodes, "Demo Drive");

			Assert.True(GroupDialog().Visible);
		}

		/// <summary>A second project in the workspace's folder, not yet in the workspace.</summary>
		private string SecondProject()
		{
			Directory.CreateDirectory(dir + "P2");
			string file = dir + "P2" + Path.DirectorySeparatorChar + "P2.davprj";
			// The copy renames every "P1" in P1.davprj to "P2", so the new file names its own
			// project.
			File.WriteAllText(file, File.ReadAllText(dir + "P1" + Path.DirectorySeparatorChar + "P1.davprj").Replace("P1", "P2"));
			return file;
		}

		[Fact]
		public void ProjectInsideAWorkspaceKeptInBackslashFormOpens()
		{
			OpenWorkspace();
			// The folder as New Workspace keeps it: "<dir>\<name>\".
			WorkspaceMgr.Instance.CurSlnPath = dir.TrimEnd(Path.DirectorySeparatorChar) + "\\";

			// Opening P2 from the workspace's folder must add it to prjTrees under its name.
			mdi.menuOpenProject_Click(SecondProject());

			Assert.NotNull(WorkspaceMgr.Instance.prjTrees["P2"]);
		}

		[Fact]
		public void ProjectOpenedBesideTheActiveOneLeavesThatOneActiveAndBold()
		{
			OpenWorkspace();

			mdi.menuOpenProject_Click(SecondProject());

			// Opening another project does not make it active, and only the active project is
			// drawn bold.
			Assert.Equal("P1", WorkspaceMgr.Instance.CurActiveProject.ProjectName);
			Assert.True(FindNode(ExplorerTree().Nodes, "P1").NodeFont.Bold);
			Assert.False(FindNode(ExplorerTree().Nodes, "P2").NodeFont.Bold);
		}

		[Fact]
		public void ErrorRaisedThroughTheErrorHandlerIsListed()
		{
			// ShowError goes through the errDispDelegate set in the constructor, so the message
			// lands in the shared list as its last item.
			WorkspaceMgr.Instance.ErrHandler.ShowError("Create Workspace", "Create WorkSpace", "Workspace Name cannot be empty.", Severity.Error);

			ListView log = (ListView)typeof(ErrorWindow).GetField("logListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<ErrorWindow>("logView"));
			Assert.Equal("Workspace Name cannot be empty.", log.Items[log.Items.Count - 1].SubItems[4].Text);
		}

		[Fact]
		public void StatusItemsOfAProjectFillTheStatusBar()
		{
			// The same Name is sent twice, so the second call updates the existing item instead of
			// adding one: one item is left, holding 1500 rpm.
			mdi.UpdateStatusBar("<ZENNEDEXStatus><StatusItem Name=\"Speed\" Caption=\"Speed\" Value=\"3000 rpm\"/></ZENNEDEXStatus>");
			mdi.UpdateStatusBar("<ZENNEDEXStatus><StatusItem Name=\"Speed\" Caption=\"Speed\" Value=\"1500 rpm\"/></ZENNEDEXStatus>");

			StatusStrip bar = Field<StatusStrip>("statusBar");
			Assert.Equal(1, bar.Items.Count);
			Assert.Equal("1500 rpm", bar.Items[0].Text);
		}

		[Fact]
		public void ProjectSavedAsCarriesItsNewName()
		{
			// A bare project with only its name and folder set, saved to make a .davprj file to
			// copy.
			Project prj = new Project();
			prj.ProjectName = "P1";
			prj.ProjectDir = dir + "Old";
			Directory.CreateDirectory(prj.ProjectDir);
			XmlTextWriterNone(prj);

			// Copies Old to New with the project name P1 given as P2; the assert expects P2.davprj
			// with the new name inside.
			Invoke("CopyDir", dir + "Old", dir + "New", "P1", "P2", true);

			string copied = File.ReadAllText(Path.Combine(dir + "New", "P2.davprj"));
			Assert.Contains("<ProjectName>P2</ProjectName>", copied);
		}

		[Fact]
		public void ComponentWhoseIconIsMissingIsStillOffered()
		{
			// The icon file does not exist in the temp folder, yet the node must still end up in
			// the dialog's table.
			KTreeNode node = new KTreeNode();
			node.NDISFilePath = dir + "Motor.ndis";
			node.ndInfo.name = "Motor";
			node.ndInfo.icon = "Missing.png";
			Hashtable nodes = new Hashtable();
			nodes.Add(node.NDISFilePath, node);

			SelectionDialog dlg = new SelectionDialog(ref nodes);

			Assert.Equal(1, ((Hashtable)typeof(SelectionDialog).GetField("selNodeTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Count);
			dlg.Dispose();
		}

		[Fact]
		public void ComponentWhoseHandlerFailsIsNotMarkedConfigured()
		{
			// A one-node root of type SELECTION targeting P1, with a single ZENNEDEX component of
			// type None whose handler is meant to fail.
			File.WriteAllText(dir + "root.ndis", "<NDIS Name=\"Root\" Type=\"SELECTION\"><TargetPath>P1\\</TargetPath></NDIS>");
			File.WriteAllText(dir + "P1" + Path.DirectorySeparatorChar + "None.ndis", "<NDIS Name=\"None\" Type=\"ZENNEDEX\"><TargetPath>.\\None.xml</TargetPath><ZENNEDEX Type=\"None\" Version=\"1.0\" /></NDIS>");
			WorkspaceMgr.Instance.RootNDISPath = dir + "root.ndis";
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			KTreeNode node = WorkspaceMgr.Instance.SearchKNode(dir + "P1" + Path.DirectorySeparatorChar + "None.ndis");
			// An entry for the project name is put into prjInfos for CreateProject and removed
			// again after the call.
			WorkspaceMgr.Instance.prjInfos.Add("Gui", new ProjectInfo());

			Project prj = new ProjectCon().CreateProject("Gui", "None", dir, ref node, true);

			WorkspaceMgr.Instance.prjInfos.Remove("Gui");
			Assert.False(prj.configured);
		}

		private static void XmlTextWriterNone(Project prj)
		{
			// After a save through a null writer, ProjectFileStream is closed so the file can be
			// read and copied.
			System.Xml.XmlTextWriter none = null;
			prj.Save(ref none, true);
			prj.ProjectFileStream.Close();
		}
	}
}
