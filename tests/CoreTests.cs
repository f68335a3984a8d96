/*
 * Tests the core against files written to a fresh temporary folder: NDIS files read into a K-tree,
 * path resolution, a template without a workspace section, and project and workspace files saved
 * and read back. xUnit makes a new instance for each test, so each test gets its own folder, and
 * Dispose deletes it. The workspace tests share the WorkspaceMgr singleton, so each one closes the
 * current workspace and clears the project order before it builds its own.
 */
using System;
using System.IO;
using System.Xml;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The core's jobs: the K-tree from NDIS files, the workspace file and the project file.
	/// </summary>
	public class CoreTests : IDisposable
	{
		private readonly string dir;

		public CoreTests()
		{
			// The trailing separator lets paths be joined by plain concatenation. "Sel" is made up
			// front because root.ndis points its TargetPath at .\Sel\ and NewProject's NDIS path
			// names \Sel\grp.ndis.
			dir = Path.Combine(Path.GetTempPath(), "core" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir + "Sel");
		}

		public void Dispose()
		{
			// Cleanup errors are swallowed, so a folder that is still held cannot fail a test that
			// passed.
			try { Directory.Delete(dir, true); } catch { }
		}

		private static Project NewProject(string name, string dir)
		{
			Project prj = new Project();
			prj.ProjectName = name;
			prj.ProjectType = "GROUP";
			// Backslash path kept as it is. Retrieve appends it to the base it is given, so "/kb"
			// becomes "/kb\Sel\grp.ndis".
			prj.NDISVirtualPath = "\\Sel\\grp.ndis";
			prj.ZENNEDEXType = "XMLNET";
			prj.ProjectDir = dir;
			return prj;
		}

		[Fact]
		public void KTreeHoldsTheSelectionTargetFolderRecursively()
		{
			File.WriteAllText(dir + "root.ndis", "<NDIS Name=\"Root\" Type=\"SELECTION\"><TargetPath>.\\Sel\\</TargetPath></NDIS>");
			File.WriteAllText(dir + "Sel/grp.ndis", "<NDIS Name=\"Group\" Type=\"GROUP\"><TargetPath></TargetPath></NDIS>");
			File.WriteAllText(dir + "Sel/motor.ndis", "<NDIS Name=\"Motor\" Type=\"ZENNEDEX\"><TargetPath/><ZENNEDEX Type=\"XMLNET\" Key=\"k\" Version=\"1.0\"/></NDIS>");

			KTree tree = new KTree();
			tree.FormKTree(dir + "root.ndis");

			KTreeNode root = tree.SearchKTreeNode("root");
			// The root's two children are grp and motor, read from the Sel folder. Nodes are
			// looked up by file name without the extension.
			Assert.Equal(2, root.kTreeNodes.Count);
			KTreeNode motor = tree.SearchKTreeNode("motor");
			Assert.Same(root, motor.parent);
			Assert.Equal("XMLNET", motor.ndInfo.zennedexInfo.type);
			Assert.True(tree.SearchKTreeNode("grp").ndInfo.IsGroup());
		}

		[Fact]
		public void KTreeTakesALeafWithoutTargetPath()
		{
			File.WriteAllText(dir + "root.ndis", "<NDIS Name=\"Root\" Type=\"SELECTION\"><TargetPath>.\\Sel\\</TargetPath></NDIS>");
			// Unlike motor.ndis in the previous test, this leaf has no TargetPath element at all.
			File.WriteAllText(dir + "Sel/motor.ndis", "<NDIS Name=\"Motor\" Type=\"ZENNEDEX\"><ZENNEDEX Type=\"XMLNET\" Key=\"k\" Version=\"1.0\"/></NDIS>");

			KTree tree = new KTree();
			tree.FormKTree(dir + "root.ndis");

			Assert.Same(tree.SearchKTreeNode("root"), tree.SearchKTreeNode("motor").parent);
		}

		[Fact]
		public void RelativeTargetPathsResolveAgainstTheNdisFolder()
		{
			// Starting from /kb/sub, the folder of child.ndis, ".." steps up to /kb, which gives
			// /kb/Other/. Backslashes are normalised first because the result can mix separators.
			string root = "/kb/sub/child.ndis";
			string rel = "..\\Other\\";
			Assert.True(Utility.Instance.FormAbsPath(ref root, ref rel, true));
			Assert.Equal(Path.Combine("/kb", "Other") + Path.DirectorySeparatorChar, root.Replace('\\', Path.DirectorySeparatorChar));
		}

		[Fact]
		public void TemplateWithoutWorkspaceSectionWritesNoWorkspaceFile()
		{
			File.WriteAllText(dir + "tmpl.xml", "<UserTemplate><PrjFileTemplate><Print Text=\"x\" Modify=\"\" Indent=\"\"/></PrjFileTemplate></UserTemplate>");
			new ScriptDef(dir + "tmpl.xml").GenerateWSFile(dir + "Ws.dws");
			Assert.False(File.Exists(dir + "Ws.dws"));
		}

		[Fact]
		public void ProjectSavedIsRetrievedWithItsSubProjects()
		{
			// Without the trailing separator, the saved file is expected at dir + "Top.davprj".
			Project top = NewProject("Top", dir.TrimEnd(Path.DirectorySeparatorChar));
			top.configured = true;
			top.projects = new Project[] { NewProject("Child1", ""), NewProject("Child2", "") };
			top.projects[1].configured = false;
			XmlTextWriter none = null;
			// The test closes the stream Save leaves in ProjectFileStream before the file is
			// loaded back.
			top.Save(ref none, true);
			top.ProjectFileStream.Close();

			XmlDocument doc = new XmlDocument();
			doc.Load(dir + "Top.davprj");
			Project back = new Project();
			// The project's element is the first child of the document root. "/kb" is the base its
			// NDIS path is joined to.
			back.Retrieve(doc.DocumentElement.ChildNodes[0], "/kb");

			Assert.Equal("Top", back.ProjectName);
			Assert.Equal("GROUP", back.ProjectType);
			Assert.Equal("/kb\\Sel\\grp.ndis", back.NDISFilePath);
			Assert.True(back.configured);
			Assert.Equal(new[] { "Child1", "Child2" }, Array.ConvertAll(back.projects, p => p.ProjectName));
			Assert.False(back.projects[1].configured);
			// A sub-project saved without children reads back with a null array, not an empty one.
			Assert.Null(back.projects[0].projects);
		}

		[Fact]
		public void WorkspaceSaveWritesEachProjectRelativeToItAndCloseReleasesIt()
		{
			// The manager is a singleton, so the state a previous test left is cleared first.
			WorkspaceMgr mgr = WorkspaceMgr.Instance;
			// A new workspace, as File > New Workspace starts it.
			mgr.CloseWorkspace(false);
			mgr.prjOrder.Clear();
			mgr.CurSlnPath = dir;
			mgr.CurSlnName = "Ws";
			Project prj = NewProject("CoreP1", dir + "CoreP1");
			Directory.CreateDirectory(prj.ProjectDir);
			mgr.AddProject("CoreP1", ref prj);
			mgr.prjOrder.Add("CoreP1");
			mgr.CurActiveProject = prj;
			// As after File > New Project: the project and the workspace were written once.
			mgr.curWSSavedOnce = true;

			mgr.SaveWorkspace();
			mgr.CloseWorkspace(false);

			XmlDocument ws = new XmlDocument();
			ws.Load(dir + "Ws.davws");
			XmlElement info = (XmlElement)ws.SelectSingleNode("/DAvEWorkspace/Projects/ProjectInfo");
			Assert.Equal("CoreP1", info.GetAttribute("Name"));
			Assert.Equal("Yes", info.GetAttribute("ActivePrj"));
			// The project's folder is stored relative to the workspace folder: dir + "CoreP1"
			// becomes ".\CoreP1".
			Assert.Equal(".\\CoreP1", info.GetAttribute("Dir"));
			Assert.True(File.Exists(dir + "CoreP1/CoreP1.davprj"));
			// Closing releases the project trees.
			Assert.Empty(mgr.prjTrees);

			// A workspace that never opened its file closes too.
			mgr.CloseWorkspace(false);
		}

		[Fact]
		public void SaveWorkspaceOfANewWorkspaceWritesItWhole()
		{
			WorkspaceMgr mgr = WorkspaceMgr.Instance;
			// A workspace just made, not yet saved in this session.
			mgr.CloseWorkspace(false);
			mgr.prjOrder.Clear();
			mgr.CurSlnPath = dir;
			mgr.CurSlnName = "Ws";
			Project prj = NewProject("CoreP2", dir + "CoreP2");
			Directory.CreateDirectory(prj.ProjectDir);
			mgr.AddProject("CoreP2", ref prj);
			mgr.prjOrder.Add("CoreP2");

			// No active project is set and curWSSavedOnce is not set, yet the save still writes
			// both the workspace and the project file.
			mgr.SaveWorkspace();
			mgr.CloseWorkspace(false);

			XmlDocument ws = new XmlDocument();
			ws.Load(dir + "Ws.davws");
			Assert.Equal("CoreP2", ((XmlElement)ws.SelectSingleNode("/DAvEWorkspace/Projects/ProjectInfo")).GetAttribute("Name"));
			Assert.True(File.Exists(dir + "CoreP2/CoreP2.davprj"));
		}
	}
}
