/*
 * Tests drive the IDE's main MDI form against a scratch copy of a demo workspace. The constructor
 * copies the workspace and project files into a fresh temp folder, opens them in a new frmMainMDI
 * and pumps messages; Dispose clears each editor's edit flag, closes the form and deletes the
 * folder. Tests reach the loaded project through the IDEWorkSpace singleton, so each one relies on
 * the constructor having opened the workspace into that shared instance. Builds finish
 * asynchronously, so WaitForBuild and WaitForMessage poll while pumping the message loop.
 * Non-public handlers and fields are reached through reflection to act as the dialogs' buttons
 * would.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NormeMex;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The IDE program (NormeMex, MiniIDE.exe) as the main program hosts it: a workspace opened in
	/// frmMainMDI, its projects built with the machine's make and gcc, files edited, settings.
	/// </summary>
	public class MiniIdeTests : IDisposable
	{
		private readonly string dir;
		private readonly frmMainMDI ide;

		public MiniIdeTests()
		{
			// Without the compiler's install folder in the registry the build asks for it in a dialog.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PELREBEX TECHNOLOGIES\MINIIDE\GCC");
			// Failing here turns a build that would wait on an unanswered dialog into a clear
			// failure whose message names the environment variable to set.
			Assert.True(key != null && key.GetValue("INSTALLDIR") != null, "MONO_REGISTRY_PATH must name app/registry");

			// The trailing separator lets every path below be built by plain concatenation, such
			// as dir + "demo/main.c", and matches the IDE's own ProjDir value, which also ends in
			// a separator.
			dir = Path.Combine(Path.GetTempPath(), "ide" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			string data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "tests", "data", "miniide"));
			Directory.CreateDirectory(dir + "demo");
			// The workspace file refers to demo/demo.dpr, so the copied layout must keep the demo
			// subfolder.
			foreach (string file in new string[] {"demo.dws", "demo/demo.dpr", "demo/demo.h", "demo/main.c"})
				File.Copy(Path.Combine(data, file), dir + file);

			// The hosted constructor takes the workspace path, size and location; the tests then
			// read its project through IDEWorkSpace.SingleInstance.
			ide = new frmMainMDI(dir + "demo.dws", new Size(800, 600), new Point(0, 0));
			ide.Show();
			// Lets the form handle the messages queued by Show before any test looks at its tree
			// or log.
			Application.DoEvents();
		}

		public void Dispose()
		{
			// Every MDI child is cast to frmEditSource; clearing ContentChanged means the close
			// sees no unsaved edits left by a test.
			foreach (Form child in ide.MdiChildren)
				((frmEditSource)child).ContentChanged = false;
			ide.Close();
			ide.Dispose();
			// Deletion errors are swallowed so a file still held open does not fail a passing
			// test.
			try { Directory.Delete(dir, true); } catch { }
		}

		private static IDEProject Active
		{
			// Static and process-wide: after a test opens another workspace, this returns that
			// workspace's active project.
			get { return IDEWorkSpace.SingleInstance.ActiveProject; }
		}

		/// <summary>Pumps the window messages (the build's log timer) until make has finished.</summary>
		private static void WaitForBuild()
		{
			// 600 passes with a 50 ms sleep bound the wait to about 30 seconds plus pumping time;
			// the loop stops as soon as makeProcessing turns false.
			for (int i = 0; i < 600 && IDEWorkSpace.SingleInstance.makeProcessing; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			// Turns a timeout into a failure instead of letting the test read a half-written log.
			Assert.False(IDEWorkSpace.SingleInstance.makeProcessing, "make did not finish");
		}

		/// <summary>Pumps the window messages until the message pane shows the text.</summary>
		private void WaitForMessage(string text)
		{
			// Same 30-second bound; only the newest message is checked on each pass.
			for (int i = 0; i < 600 && !LastMessage.Contains(text); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.Contains(text, LastMessage);
		}

		private string LastMessage
		{
			// Only the newest message counts, so a match further up the pane does not satisfy the
			// checks.
			get { return ide.compilerLog.MessageAt(ide.compilerLog.MessageCount - 1); }
		}

		[Fact]
		public void OpeningAWorkspaceLoadsItsProjectIntoTheTree()
		{
			Assert.Equal(1, IDEWorkSpace.SingleInstance.ProjectCount);
			Assert.Equal("gcc", Active.CompilerName);
			Assert.Equal("Host", Active.TargetName);
			// ProjDir is stored with a trailing separator.
			Assert.Equal(dir + "demo" + Path.DirectorySeparatorChar, ((IDEVar)Active.VarMap["ProjDir"]).varValue);
			Assert.Equal("-Wall", ((IDEVar)Active.VarMap["CFlags"]).varValue);
			// GetFilePath takes a folder index then a file index; folder 0 holds the source files.
			Assert.Equal(dir + "demo/main.c", Active.fileManager.GetFilePath(0, 0));
			// The first control of the tree panel is the TreeView; its root's first child is the
			// project node, whose first folder's first entry is main.c.
			TreeNode project = ((TreeView)ide.tree.Controls[0]).Nodes[0].Nodes[0];
			Assert.Equal("demo", project.Text.Trim());
			Assert.Equal("main.c", project.Nodes[0].Nodes[0].Text);
		}

		[Fact]
		public void ProjectMovedToAnotherFolderIsOpenedThere()
		{
			Active.SaveProject();	// the variables, ProjDir among them, go into the .dpr
			Directory.Move(dir + "demo", dir + "moved");
			// Only the workspace's reference moves; the .dpr still stores the old ProjDir, so this
			// shows the project directory is taken from where the .dpr now lies.
			File.WriteAllText(dir + "demo.dws", File.ReadAllText(dir + "demo.dws").Replace("demo/demo.dpr", "moved/demo.dpr"));
			IDEWorkSpace.SingleInstance.OpenExistingWorkSpace("demo", dir + "demo.dws");
			Assert.Equal(dir + "moved" + Path.DirectorySeparatorChar, Active.ProjectDirectory);
		}

		[Fact]
		public void BuildWritesTheMakefileAndCompilesWithGcc()
		{
			ide.Build();
			WaitForBuild();

			Assert.Contains("Build succeeded", LastMessage);
			Assert.True(File.Exists(dir + "demo/demo.out"));
			// The rule puts -O1 before the project's CFlags, then the output name, two spaces and
			// each source as a quoted absolute path.
			Assert.Contains("gcc -O1 -Wall -o demo.out  \"" + dir + "demo/main.c\"", File.ReadAllText(dir + "demo/demo_makefile"));
		}

		[Fact]
		public void BuildAllReportsTheErrorAndItsMessageOpensTheFileAtTheLine()
		{
			File.WriteAllText(dir + "demo/main.c", "int main(void)\n{\n\treturn undefined_x;\n}\n");
			ide.BuildAll();
			WaitForBuild();

			Assert.Contains("Build FAILED", LastMessage);
			string error = null;
			// Keeps the last message containing "error:", the one a user would click.
			for (int i = 0; i < ide.compilerLog.MessageCount; i++)
				if (ide.compilerLog.MessageAt(i).Contains("error:"))
					error = ide.compilerLog.MessageAt(i);
			Assert.StartsWith(dir + "demo/main.c:3:", error);

			frmEditSource editor = ide.compilerLog.OpenMessageSource(error);
			Assert.NotNull(editor);
			Assert.Equal(2, editor.editor.ActiveTextAreaControl.Caret.Line);
		}

		[Fact]
		public void NewWorkspaceAndProjectAreSavedAndOpenAgain()
		{
			Directory.CreateDirectory(dir + "two");
			frmNewProjectDlg dialog = new frmNewProjectDlg();
			dialog.Controls.Find("txtPrjName", true)[0].Text = "blink";
			dialog.Controls.Find("txtPrjDir", true)[0].Text = dir + "two";
			// The save handler is private, so it is invoked directly with a null sender, as a
			// click would run it.
			typeof(frmNewProjectDlg).GetMethod("btnSaveBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] {null, EventArgs.Empty});
			Assert.False(dialog.isCancelled);
			// Name and folder are the only fields set, so gcc and Host here are the dialog's
			// defaults.
			Assert.Equal("gcc", dialog.CompilerName);
			Assert.Equal("Host", dialog.TargetName);

			IDEWorkSpace ws = IDEWorkSpace.SingleInstance;
			ws.NewWorkSpace("two", dir + "two/two.dws");
			ws.AddNewProject(dialog.ProjectName, dialog.ProjectDirectory + "/blink.dpr", dialog.CompilerName, dialog.TargetName);
			ws.ActiveProjectIndex = 0;
			// The project is saved before the workspace that lists it, so reopening finds both
			// files.
			ws.ActiveProject.SaveProject();
			ws.SaveWorkSpace();

			ws.OpenExistingWorkSpace("two", dir + "two/two.dws");
			Assert.Equal(1, ws.ProjectCount);
			Assert.Equal("blink", ws.ActiveProject.ProjectName);
			Assert.Equal("gcc", ws.ActiveProject.CompilerName);
			// A new project starts with three file folders.
			Assert.Equal(3, ws.ActiveProject.fileManager.DirectoryCount);
		}

		[Fact]
		public void RemovingAProjectBeforeTheActiveOneKeepsThatProjectActive()
		{
			IDEWorkSpace ws = IDEWorkSpace.SingleInstance;
			ws.AddNewProject("two", dir + "demo/two.dpr", "gcc", "Host");
			// Projects are appended after demo: index 0 demo, 1 two, 2 three.
			ws.AddNewProject("three", dir + "demo/three.dpr", "gcc", "Host");
			ws.ActiveProjectIndex = 1;
			ws.CurrentProjectIndex = 0;
			// Removes the current project (demo at 0); two shifts from index 1 to 0, and the
			// active index must follow it rather than land on three.
			ws.RemoveProject();
			Assert.Equal("two", ws.ActiveProject.ProjectName);
		}

		[Fact]
		public void AddedFileIsCreatedAndKeptInTheProjectFile()
		{
			IDEFileManager files = Active.fileManager;
			files.currentDirectoryIndex = 0;	// Source Files, as the .dpr lists it
			// Creates the file on disk as well as its entry in the selected folder.
			files.AddNewFile("util.c", dir + "demo/util.c");
			Active.SaveProject();

			Assert.True(File.Exists(dir + "demo/util.c"));
			Assert.True(Active.flChanged);
			Assert.Contains("<File Name=\"util.c\" Path=\"util.c\" />", File.ReadAllText(dir + "demo/demo.dpr"));
		}

		[Fact]
		public void EditorUndoesRedoesFindsReplacesAndSaves()
		{
			frmEditSource editor = Active.fileManager.OpenFileForEditing(dir + "demo/main.c", 1);
			string original = editor.editor.Text;

			editor.editor.Document.Replace(0, 0, "/* demo */\n");
			Assert.True(editor.ContentChanged);
			Assert.True(editor.CanUndo);
			// EditOperations(1) undoes and (2) redoes, as the following checks show.
			editor.EditOperations(1);
			Assert.Equal(original, editor.editor.Text);
			editor.EditOperations(2);
			Assert.StartsWith("/* demo */", editor.editor.Text);

			// Find returns the character offset of the match.
			int found = editor.Find("GREETING", RichTextBoxFinds.MatchCase, 0);
			Assert.Equal(editor.editor.Text.IndexOf("GREETING"), found);
			Assert.Equal(-1, editor.Find("greeting", RichTextBoxFinds.MatchCase, 0));
			// The failed lowercase search leaves the earlier match as the target, so Replace swaps
			// GREETING, as the saved printf line shows.
			editor.Replace("\"bye\"");
			editor.SaveFile();

			Assert.False(editor.ContentChanged);
			string saved = File.ReadAllText(dir + "demo/main.c");
			Assert.Contains("printf(\"%s\\n\", \"bye\");", saved);
			Assert.StartsWith("/* demo */", saved);
		}

		[Fact]
		public void SaveAsMovesTheEditorsProjectEntryToTheNewFile()
		{
			frmEditSource editor = Active.fileManager.OpenFileForEditing(dir + "demo/main.c", 1);
			// With the tree selecting the header folder, SaveAsFile must rename the open editor's
			// entry, not the selected one.
			Active.fileManager.currentDirectoryIndex = 1;	// the tree points elsewhere
			Active.fileManager.currentFileIndex = 0;
			Application.DoEvents();
			Active.fileManager.SaveAsFile("copy.c", dir + "demo/copy.c");

			Assert.Equal(dir + "demo/copy.c", Active.fileManager.GetFilePath(0, 0));
			Assert.Equal(dir + "demo/demo.h", Active.fileManager.GetFilePath(1, 0));
			// Later saves from the same editor go to copy.c only.
			editor.editor.Document.Replace(0, 0, "// copy\n");
			editor.SaveFile();
			Assert.StartsWith("// copy", File.ReadAllText(dir + "demo/copy.c"));
			Assert.DoesNotContain("// copy", File.ReadAllText(dir + "demo/main.c"));
		}

		[Fact]
		public void BuildAfterSaveAsCompilesTheNewFile()
		{
			// The first build writes a makefile naming main.c; the second must regenerate it with
			// the new name.
			ide.Build();
			WaitForBuild();
			Active.fileManager.OpenFileForEditing(dir + "demo/main.c", 1);
			Application.DoEvents();
			Active.fileManager.SaveAsFile("copy.c", dir + "demo/copy.c");
			ide.Build();
			WaitForBuild();

			Assert.Contains("-o demo.out  \"" + dir + "demo/copy.c\"", File.ReadAllText(dir + "demo/demo_makefile"));
		}

		[Fact]
		public void EditMenuOfAMaximizedEditorActsOnTheEditor()
		{
			// While an editor is maximized, Mono's menu bar shows copies of the main menu's items.
			frmEditSource editor = Active.fileManager.OpenFileForEditing(dir + "demo/main.c", 1);
			editor.WindowState = FormWindowState.Maximized;
			Application.DoEvents();
			// Index 1 of the cloned bar is the Edit menu; in it, 3 is Select All and 4 is Cut.
			MenuItem edit = ide.Menu.CloneMenu().MenuItems[1];
			edit.MenuItems[3].PerformClick();	// Select All
			Assert.Equal(editor.editor.Text, editor.editor.ActiveTextAreaControl.SelectionManager.SelectedText);

			// OnPopup is protected, so it is invoked to run the handler that sets the items'
			// enabled states.
			typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] {EventArgs.Empty});
			Assert.True(edit.MenuItems[4].Enabled);	// Cut, with the selection
		}

		[Fact]
		public void BuildWithSdccCompilesEachSourceAndLinksTheRelFiles()
		{
			File.WriteAllText(dir + "demo/main.c", "#include \"demo.h\"\nconst char *greeting = GREETING;\nvoid main(void)\n{\n}\n");
			// Switches the .dpr to SDCC and drops the gcc-only -Wall flag, then reopens the
			// workspace so the change is read.
			File.WriteAllText(dir + "demo/demo.dpr", File.ReadAllText(dir + "demo/demo.dpr")
				.Replace("<Compiler>gcc</Compiler>", "<Compiler>SDCC</Compiler>").Replace("<Var Name=\"CFlags\" Value=\"-Wall\" />", ""));
			IDEWorkSpace.SingleInstance.OpenExistingWorkSpace("demo", dir + "demo.dws");
			ide.Build();
			WaitForBuild();

			Assert.Contains("Build succeeded", LastMessage);
			Assert.True(File.Exists(dir + "demo/demo.ihx"));
			// Each source is compiled on its own to a .rel file; $$f is make's escaped shell loop
			// variable.
			Assert.Contains("sdcc -mmcs51 -c \"$$f\"", File.ReadAllText(dir + "demo/demo_makefile"));
			Assert.Contains("sdcc -mmcs51 -o demo.ihx $(REL)", File.ReadAllText(dir + "demo/demo_makefile"));
		}

		[Fact]
		public void SettingsApplyStoresTheOptionAndTheMakefileUsesIt()
		{
			frmConfigDlg settings = new frmConfigDlg("gcc", "Host");
			Control[] flags = settings.Controls.Find("IncDirs", true);
			// Each semicolon-separated folder becomes its own vpath line and -I flag, in the order
			// given.
			flags[0].Text = "inc;lib";
			typeof(frmConfigDlg).GetMethod("btnApply_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] {null, EventArgs.Empty});

			Assert.False(settings.isCancelled);
			Assert.True(Active.settingChnged);
			// Called directly to write the makefile without running make.
			Active.ForBldSoln();
			string makefile = File.ReadAllText(dir + "demo/demo_makefile");
			Assert.Contains("vpath %.h inc\nvpath %.h lib\n", makefile);
			Assert.Contains("-Wall -Iinc -Ilib -o demo.out", makefile);
		}

		[Fact]
		public void SettingsShownWithTheLogDisabledEnableItWhenClosed()
		{
			// The settings call does not return until its form closes, so a timer closes the
			// topmost form after 300 ms.
			System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 300 };
			close.Tick += (s, e) => { close.Stop(); Application.OpenForms[Application.OpenForms.Count - 1].Close(); };
			close.Start();
			Active.ShowSettings1();
			Assert.True(ide.compilerLog.Enabled);
		}

		[Fact]
		public void RunDownloadAndDebugGoThroughTheMiniMonDebugger()
		{
			ide.Build();
			WaitForBuild();

			Active.ExcecuteDbgCmds("Run");
			WaitForMessage("Build succeeded");
			// The program's "hello" output sits two messages above the last.
			Assert.Contains("hello", ide.compilerLog.MessageAt(ide.compilerLog.MessageCount - 3));
			Active.ExcecuteDbgCmds("DownLoad");
			WaitForMessage("Build succeeded");
			// DownLoad places the built output in the project's download folder.
			Assert.True(File.Exists(dir + "demo/download/demo.out"));

			Active.Debug();
			// The debugger form is held in a private field.
			Form debugger = (Form)typeof(IDEProject).GetField("MiniMonInstance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Active);
			Assert.True(debugger.Visible);
			// The IDE hides while the debugger is shown, and closing the debugger shows it again.
			Assert.False(ide.Visible);
			Assert.Contains("<Program File=\"" + dir + "demo/demo.out\"/>", File.ReadAllText(dir + "demo/demo.mmprj"));
			debugger.Close();
			Assert.True(ide.Visible);
			debugger.Dispose();
		}

		[Fact]
		public void DebugRewritesAnExistingDebuggerProjectFromItsTemplate()
		{
			// A two-line template stands in for the debugger project format, with %ProjDir% to
			// expand.
			typeof(IDEProject).GetField("debugPrjFileFormat", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Active,
				"<PrjFiledef><Print Text=\"&lt;MiniMonProject&gt;\"/><Print Text=\"&lt;WorkDir Path=&quot;%ProjDir%&quot; Mode=&quot;run&quot;/&gt;\"/></PrjFiledef>");
			// A stale file with an old path: generation must overwrite it, not keep it.
			File.WriteAllText(dir + "demo/demo.mmprj", "<MiniMonProject><WorkDir Path=\"/old/\" Mode=\"run\"/></MiniMonProject>");
			typeof(IDEProject).GetMethod("GenerateDebugPrjFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Active, null);
			Assert.Contains("<WorkDir Path=\"" + dir + "demo/\" Mode=\"run\"/>", File.ReadAllText(dir + "demo/demo.mmprj"));
		}

		[Fact]
		public void ProjectOpenedAfterDebugKeepsTheDefaultsThatNameVariables()
		{
			// Debug leaves the variables in debug-file mode; a project opened then still expands
			// %ProjectName% while TargetType has no value yet.
			IDECommon.Common.fileGeneration = IDECommon.FileGeneration.DebugProjectFileGeneration;
			IDEWorkSpace.SingleInstance.OpenExistingWorkSpace("demo", dir + "demo.dws");
			// OutPutPathFile expands %ProjectName% to give demo.out.
			Assert.Equal("demo.out", ((IDEVar)Active.VarMap["OutPutPathFile"]).varValue);
		}

		[Fact]
		public void DptFileBecomesAProjectOfItsCAndHFiles()
		{
			File.WriteAllText(dir + "demo/gen.dpt", "Device=\"Host\"\nCompiler=\"gcc\"\nSourceFile=\"main.c\"\nHeaderFile=\"demo.h\"\nDocFile=\"notes.txt\"\n");
			// A stale gen.dpr with an old ProjDir; the project directory must still come from the
			// .dpt's folder.
			File.WriteAllText(dir + "demo/gen.dpr", "<Project><Var Name=\"ProjDir\" Value=\"/old/\" /></Project>");	// moved here
			IDEWorkSpace.SingleInstance.NewWorkSpace("gen", dir + "demo/gen.dws");
			// ReadFileInfoFromDpt is private and takes the .dpt path.
			typeof(frmMainMDI).GetMethod("ReadFileInfoFromDpt", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ide, new object[] {dir + "demo/gen.dpt"});

			IDEProject project = IDEWorkSpace.SingleInstance.ProjectInstance(0);
			Assert.Equal("gen", project.ProjectName);
			Assert.Equal(dir + "demo" + Path.DirectorySeparatorChar, project.ProjectDirectory);
			Assert.Equal(dir + "demo/main.c", project.fileManager.GetFilePath(0, 0));
			Assert.Equal(dir + "demo/demo.h", project.fileManager.GetFilePath(1, 0));
			// The third folder stays empty.
			Assert.Equal(0, project.fileManager.FileCount(2));
			Assert.Contains("<Compiler>gcc</Compiler>", File.ReadAllText(dir + "demo/gen.dpr"));
			// The variables are loaded before the settings that name them.
			Assert.Equal("gen.out", ((IDEVar)project.VarMap["OutPutPathFile"]).varValue);
			// DownloadDir is stored without a trailing separator.
			Assert.Equal(dir + "demo/download", ((IDEVar)project.VarMap["DownloadDir"]).varValue);
		}

		[Fact]
		public void MainProgramFindsTheIdeByItsRegistryValueAndBuildsThroughIt()
		{
			// As DAvE3GUI MainMDI/MainForm do: INSTALLDIR + "\\MiniIDE.exe", the hosted constructor, then
			// BuildAll and CloseSettingsWin by name.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pelrebex Technologies\MiniIDE".ToUpper());
			Assembly program = Assembly.LoadFrom((string)key.GetValue("INSTALLDIR") + "\\MiniIDE.exe");
			// Built by name from the loaded assembly with the same three arguments as the hosted
			// constructor.
			Form hosted = (Form)program.CreateInstance("NormeMex.frmMainMDI", false, BindingFlags.CreateInstance, null,
				new object[] {dir + "demo.dws", new Size(800, 600), new Point(0, 0)}, null, null);
			hosted.Show();
			// Called through reflection, as a host without a compile-time reference to the IDE
			// would call it.
			hosted.GetType().GetMethod("BuildAll").Invoke(hosted, null);
			WaitForBuild();
			hosted.GetType().GetMethod("CloseSettingsWin").Invoke(hosted, null);

			Assert.True(File.Exists(dir + "demo/demo.out"));
			hosted.Close();
		}
	}
}
