/*
 * Runs the SPG knowledge-base handler, loaded by reflection, against a fresh temporary copy of the
 * sample workbook and its descriptor for each test. The constructor copies the files, creates the
 * handler and opens the copy. Each test then makes a project from it and works it through
 * variables, dialog XML, table rows, save and reopen, or through the workspace singleton and a
 * real form. Every test closes its project before the next step or the end, and Dispose releases
 * the handler and deletes the folder, so tests never share files.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DAvE3GUI;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The SPG project type (SPGKBSHdlr): its handler loaded from the KB root's Handlers folder and driven
	/// through IKBS, IKBSProject and IDatabase as the main program drives it, on the sample
	/// knowledge base kb/SPG/SPGSample.xls (copied, since table rows are written back to it).
	/// In the collection of the other tests that drive the WorkspaceMgr singleton.
	/// </summary>
	[Collection("XmlNet")]
	public class SpgTests : IDisposable
	{
		/// <summary>
		/// Installed KB root next to the application; handlers and sample files are read from it
		/// but never written.
		/// </summary>
		private static readonly string kbRoot = Path.Combine(XmlNetKb.AppDir, "KB");
		private readonly string dir;
		private readonly string kbPath;
		private readonly IKBS handler;

		public SpgTests()
		{
			// A unique folder per test instance, ending in a separator because paths below are
			// built by plain concatenation.
			dir = Path.Combine(Path.GetTempPath(), "spg" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir + "kb");
			kbPath = dir + "kb" + Path.DirectorySeparatorChar + "SPGSample.xls";
			// Copied rather than opened in place because table edits are written back into the
			// workbook.
			File.Copy(Path.Combine(kbRoot, "SPG", "SPGSample.xls"), kbPath);
			File.Copy(Path.Combine(kbRoot, "SPG", "SPGSample.ndis"), dir + "kb" + Path.DirectorySeparatorChar + "SPGSample.ndis");

			Assembly asm = Assembly.LoadFrom(Path.Combine(kbRoot, "Handlers", "SPGKBSHdlr.dll"));
			// Every type assignable to IKBS is instantiated and the last one wins; with none,
			// handler stays null and the next line throws.
			foreach (Type t in asm.GetTypes())
			{
				if (typeof(IKBS).IsAssignableFrom(t))
					handler = (IKBS)Activator.CreateInstance(t);
			}
			// Errors go to the shared workspace error handler, the one the main program uses.
			handler.ErrLog = WorkspaceMgr.Instance.ErrHandler;
			Assert.True(handler.OpenZENNEDEX(kbPath));
		}

		public void Dispose()
		{
			((IDisposable)handler).Dispose();
			// Deletion failures, such as a file still held open, are swallowed so cleanup never
			// fails a test.
			try { Directory.Delete(dir, true); } catch { }
		}

		private IKBSProject NewProject()
		{
			// Creates SPGSample.davx in dir; the table test deletes that file before calling this
			// again so a new project is made from the knowledge base.
			IKBSProject prj = handler.CreateProject(dir, "SPGSample", string.Empty);
			Assert.NotNull(prj);
			return prj;
		}

		private static XmlElement Control(string formXml, string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(formXml);
			// Finds a direct child of the Form root by its Name attribute; the result is null when
			// none matches.
			return (XmlElement)doc.SelectSingleNode("/Form/*[@Name='" + name + "']");
		}

		[Fact]
		public void NewProjectCopiesTheKnowledgeBaseAndDefinesItsDialog()
		{
			IKBSProject prj = NewProject();

			Assert.Equal(dir + "SPGSample.davx", prj.ZENNEDEXProjectPath);
			Assert.True(File.Exists(prj.ZENNEDEXProjectPath));
			Assert.Equal("SPGSample", prj.ZENNEDEXName);
			iDAvE.Module[] modules = prj.GetModules();
			Assert.Equal("Motor", modules[0].name);
			Assert.Equal(new string[] { "Main" }, modules[0].dialog);

			string def = prj.GetDialogDef("Main");
			Assert.Equal("1500", Control(def, "txtSpeed").GetAttribute("Value"));
			Assert.Equal("SetVar Speed", Control(def, "txtSpeed").GetAttribute("Command"));
			// The combo box lists its choices as Options/Option children.
			Assert.Equal(4, Control(def, "cmbPoles").SelectNodes("Options/Option").Count);
			Assert.Contains("Command = 'Reset SPGSample'", prj.GetMenuDef("Main", "Tools"));
			Assert.Contains("Name = 'Speed' Caption = 'Speed (rpm)' Value = '1500'", prj.GetStatus());
			ConfigElem cfg = prj.GetConfigData(null);
			Assert.Equal("Speed", cfg.vartable[0].name);
			Assert.Equal("SPGSample_Motor", cfg.children[0].name);
			Assert.Equal("Poles", cfg.children[0].vartable[0].name);
			prj.Close(false);
		}

		[Fact]
		public void ProgramMakesAnSpgProjectFromTheKTreeAndItsDialogShowsAnEnteredValue()
		{
			// The handlers come from the installed KB root (the registry's); the K-tree from a root
			// over the copy.
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(XmlNetKb.AppDir, "registry"));
			WorkspaceMgr.Instance.RetrieveRootNDISPath();
			File.WriteAllText(dir + "root.ndis", "<NDIS Name=\"Root\" Type=\"SELECTION\"><TargetPath>kb\\</TargetPath></NDIS>");
			WorkspaceMgr.Instance.RootNDISPath = dir + "root.ndis";
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			KTreeNode node = WorkspaceMgr.Instance.SearchKNode(Path.Combine(dir + "kb", "SPGSample.ndis"));
			string name = "Spg" + Guid.NewGuid().ToString("N");
			ProjectInfo info = new ProjectInfo();
			info.PrjName = name;
			WorkspaceMgr.Instance.prjInfos.Add(name, info);
			ProjectCon con = new ProjectCon();

			// Builds the project through the program's own path, from the K-tree node found for
			// the copied descriptor, rather than through the handler directly.
			Project prj = con.CreateProject(name, "SPGSample", dir, ref node, true);
			Assert.True(File.Exists(prj.ZENNEDEXProjPath));
			Assert.True(con.HandleEvent("Main", "txtSpeed", "SetVar Speed", "Validating", "3000"));
			con.ShowDialog("Main");

			Form dlg = null;
			// Picks the open form named Main that has a txtSpeed control, so it skips other forms
			// with the same name.
			foreach (Form f in Application.OpenForms)
				if (f.Name == "Main" && f.Controls.Find("txtSpeed", false).Length == 1)
					dlg = f;
			Assert.Equal("3000", dlg.Controls["txtSpeed"].Text);
			// 3000 in hexadecimal is 0BB8, padded to four digits.
			Assert.Equal("Hex: 0BB8", dlg.Controls["lblHex"].Text);
			Assert.Equal("Frequency: 100 Hz", dlg.Controls["lblFreq"].Text);
			// Tools > Reset to defaults, then a change that Frequency follows.
			Assert.True(con.HandleEvent("Main", "Reset to defaults", "Reset SPGSample", "MenuClick", string.Empty));
			Assert.Equal("Frequency: 50 Hz", dlg.Controls["lblFreq"].Text);
			Assert.True(con.HandleEvent("Main", "cmbPoles", "SetVar Poles", "Validating", "8"));
			Assert.Equal("Frequency: 100 Hz", dlg.Controls["lblFreq"].Text);
			dlg.Close();
			prj.prj.Close(false);
			// The workspace as the next test expects it: the installed root, no SPG project.
			WorkspaceMgr.Instance.prjInfos.Remove(name);
			WorkspaceMgr.Instance.ZENNEDEXHandlers.Remove("SPG");
			WorkspaceMgr.Instance.RetrieveRootNDISPath();
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
		}

		[Fact]
		public void EnteredValueRecalculatesTheWorkbookItsDependentsAndTheDialog()
		{
			IKBSProject prj = NewProject();
			prj.GetDialogDef("Main");
			object frequency = null;
			// Asking for the dialog first appears needed before values are put; the handler
			// reports Frequency changes through this callback with the new value.
			prj.RegVarChangedHdlr("Frequency", delegate(IKBSProject p, string name, object val) { frequency = val; });

			Validation v = prj.PutVar("Speed", "3000");

			Assert.Equal(Validation.ValidationCode.Valid, v.code);
			Assert.Equal(100.0, frequency);
			// SpeedHex is =DEC2HEX(Speed,4), computed by the handler's own custom function.
			Assert.Equal("0BB8", prj.GetVar("SpeedHex"));
			string state = prj.GetDialogState("Main");
			Assert.Equal("3000", Control(state, "txtSpeed").GetAttribute("Value"));
			Assert.Equal("Hex: 0BB8", Control(state, "lblHex").GetAttribute("Text"));
			prj.Close(false);
		}

		[Fact]
		public void ValueThatTheCheckCellRejectsIsRefusedWithItsMessage()
		{
			IKBSProject prj = NewProject();
			bool notified = false;
			prj.RegVarChangedHdlr("Frequency", delegate(IKBSProject p, string name, object val) { notified = true; });

			// 5000 is above the 3000 limit, so the check fails and no dependent change is
			// reported.
			Validation v = prj.PutVar("Speed", "5000");

			Assert.Equal(Validation.ValidationCode.Invalid, v.code);
			Assert.Equal("Speed must be a number from 0 to 3000 rpm", v.message);
			Assert.False(notified);
			prj.Close(false);
		}

		[Fact]
		public void TableRowsAreInsertedUpdatedAndDeletedInTheProjectAndTheKnowledgeBase()
		{
			IKBSProject prj = NewProject();
			IDatabase db = (IDatabase)prj;

			// The final false argument is kept the same in both insert calls.
			db.InsertDBRow("Motors", "M3", new string[] { "M3", "1000", "6" }, false);
			// "m3" differs from the existing key "M3" only in case and is still refused as a
			// duplicate.
			Assert.Throws<DbException>(() => db.InsertDBRow("Motors", "m3", new string[] { "M3", "1", "2" }, false));
			db.UpdateDBRow("Motors", "M3", new string[] { "M3", "1200", "6" });
			db.DeleteDBRow("Motors", "M1");

			// A full table grows by a row inserted above its last one.
			string[,] rows = db.GetDBRows("Motors");
			Assert.Equal(2, rows.GetLength(0));
			// Traced: M1, M2 becomes M1, M3, M2 after the insert, then M3, M2 once M1 is deleted.
			Assert.Equal(new string[] { "M3", "M2" }, new string[] { rows[0, 0], rows[1, 0] });
			Assert.Equal("1200", rows[0, 1]);
			prj.Close(false);

			// The knowledge base holds the same rows, so a project made from it now has them.
			File.Delete(dir + "SPGSample.davx");
			string[,] kbRows = ((IDatabase)NewProject()).GetDBRows("Motors");
			// Compares the whole two-dimensional array, values and shape.
			Assert.Equal(rows, kbRows);
		}

		[Fact]
		public void SavedProjectIsMaskedAtCloseAndReopensWithItsValues()
		{
			IKBSProject prj = NewProject();
			string file = prj.ZENNEDEXProjectPath;
			prj.PutVar("Speed", "2000");
			prj.PutVar("Pattern", "110101");
			Assert.True(prj.Save());
			prj.Close(false);

			// Closing the knowledge base with the project file is what rewrites the file; the
			// project must already be closed.
			Assert.True(handler.CloseZENNEDEX(file, false));
			byte[] head = new byte[8];
			using (FileStream fs = File.OpenRead(file))
				fs.Read(head, 0, 8);
			// After closing, the first eight bytes of the file must all be zero.
			Assert.Equal(new byte[8], head);

			// Reopening has to restore the values from the masked file.
			IKBSProject again = handler.OpenProject(file, string.Empty);
			Assert.Equal(2000.0, again.GetVar("Speed"));
			Assert.Equal("110101", again.GetVar("Pattern"));
			// The six-character pattern comes back as three two-character groups joined by colons.
			Assert.Equal("11:01:01", again.GetVar("PatternBytes"));
			again.Close(false);
		}

		[Fact]
		public void BinaryTextKeepsItsLeadingZeroAndIsCheckedByTheWorkbook()
		{
			IKBSProject prj = NewProject();

			// Stored as text, so it is not turned into the number 11.
			prj.PutVar("Pattern", "0011");
			Assert.Equal("0011", prj.GetVar("Pattern"));
			Assert.Equal(true, prj.GetVar("PatternOK"));
			prj.PutVar("Pattern", "0x11");
			// The "x" makes the text fail the workbook's binary check, so PatternOK turns false.
			Assert.Equal(false, prj.GetVar("PatternOK"));
			prj.Close(false);
		}
	}
}
