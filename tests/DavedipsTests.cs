using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The DAVEDIPS project type: DAVEDIPSKBSHdlr's handler, loaded from the KB root's Handlers folder and
	/// opened on the NDIS entry kb/DAVEDIPS as the main program does, over the engine stand-in;
	/// its dialogs are built by the program's DialogBuilder, which loads the IRTAB controls.
	/// </summary>
	[Collection("XmlNet")]
	public class DavedipsTests : IDisposable
	{
		private static readonly string KBDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB")) + Path.DirectorySeparatorChar;
		private static readonly string NdisPath = Path.Combine(KBDir, "Components", "Application", "DAVEDIPS.ndis");
		private readonly string dir;
		private readonly List<string> errors = new List<string>();
		private readonly ErrorHandler.DisplayError collect;

		public DavedipsTests()
		{
			dir = Path.Combine(Path.GetTempPath(), "dips" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			collect = e => { if (e.ErrorSource == "DAVEDIPSKBSHdlr") errors.Add(e.ErrorName + ": " + e.ErrorDesc); };
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate += collect;
		}

		public void Dispose()
		{
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate -= collect;
			try { Directory.Delete(dir, true); } catch { }
		}

		/// <summary>The KB root the registry names (the installed app/KB).</summary>
		private static void UseInstalledRoot()
		{
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(KBDir, "..", "registry"));
			WorkspaceMgr.Instance.RetrieveRootNDISPath();
		}

		/// <summary>The handler and its knowledge base as ProjectCon sets them up for a new project.</summary>
		private static IKBS OpenHandler(out NodeInfo node)
		{
			string ndis = NdisPath;
			node = new NodeInfo();
			NDISParser.Instance.Parse(ndis, ref node);
			UseInstalledRoot();
			string handlerPath;
			IKBS handler = WorkspaceMgr.Instance.LoadZENNEDEXHandler(node.zennedexInfo.type, out handlerPath);
			handler.ErrLog = WorkspaceMgr.Instance.ErrHandler;
			string kFullPath = ndis, kBasePath = node.tgtPath;
			Utility.Instance.FormAbsPath(ref kFullPath, ref kBasePath, true);
			Assert.True(handler.OpenZENNEDEX(kFullPath));
			return handler;
		}

		private IKBSProject NewProject(out IKBS handler)
		{
			NodeInfo node;
			handler = OpenHandler(out node);
			IKBSProject prj = handler.CreateProject(dir, "DAVEDIPS", string.Empty);
			Assert.NotNull(prj);
			return prj;
		}

		private static XmlDocument Xml(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(text);
			return doc;
		}

		private static T Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T found = c as T ?? Find<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void ProgramMakesADavedipsProjectWhoseDialogShowsAndChangesInterruptLevels()
		{
			// ProjectCon makes the project from the installed K-tree node, loading the handler.
			UseInstalledRoot();
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			KTreeNode node = WorkspaceMgr.Instance.SearchKNode(NdisPath);
			string name = "Dips" + Guid.NewGuid().ToString("N");
			ProjectInfo info = new ProjectInfo();
			info.PrjName = name;
			WorkspaceMgr.Instance.prjInfos.Add(name, info);
			DAvE3GUI.ProjectCon con = new DAvE3GUI.ProjectCon();
			Project prj = con.CreateProject(name, "MCU8", dir, ref node, true);
			Assert.True(File.Exists(prj.ZENNEDEXProjPath));
			Assert.Equal(new[] { "SCU", "INT" }, Array.ConvertAll(prj.prj.GetModules(), m => m.dialog[0]));

			// The dialog's DialogBuilder loads the IRTAB controls by name and fills them.
			con.ShowDialog("INT");
			Form dlg = null;
			foreach (Form f in Application.OpenForms)
				if (f.Name == "INT" && f.Controls.Find("irtab", true).Length == 1)
					dlg = f;
			Control irtab = dlg.Controls.Find("irtab", true)[0];
			Control inOut = dlg.Controls.Find("ioEx0", true)[0];
			Assert.Equal("IRTAB.IRTAB32", irtab.GetType().FullName);
			Assert.Equal(5, Find<ListView>(irtab).Items.Count);
			Assert.Equal(0, inOut.GetType().GetProperty("Data").GetValue(inOut, null));

			// The controls' events as the dialog hands them on: IRTAB32 reports a drop of T0 on
			// level 2, group 1 ("name~level~group~oldLevel~oldGroup"), InOut its new direction;
			// the answer refreshes the open dialog.
			Assert.True(con.HandleEvent("INT", "irtab", null, "Changed", "T0~2~1~0~-1"));
			Assert.True(con.HandleEvent("INT", "ioEx0", null, "InOutChanged", 1));
			DataTable table = (DataTable)Find<DataGrid>(irtab).DataSource;
			Assert.Equal("T0", table.Rows[3 - 2][1 + 1]);
			Assert.Equal(4, Find<ListView>(irtab).Items.Count);
			Assert.Equal(1, inOut.GetType().GetProperty("Data").GetValue(inOut, null));
			Assert.Empty(errors);

			dlg.Close();
			prj.prj.Close(false);
			// The workspace as the next test expects it: no DAVEDIPS project, no cached handler.
			WorkspaceMgr.Instance.prjInfos.Remove(name);
			WorkspaceMgr.Instance.ZENNEDEXHandlers.Remove("DAVEDIPS");
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
		}

		/// <summary>A drop on IRTAB32's grid or list at a grid cell, as the drag ends over it.</summary>
		private static void Drop(Control irtab, Control target, IDataObject data, Rectangle cell)
		{
			// IRTAB32 hit-tests the grid at its own client point 15 px above the drop.
			Point p = irtab.PointToScreen(new Point(cell.X + 5, cell.Y + 20));
			irtab.GetType().GetMethod("StatusChanged").Invoke(irtab, new object[] { target, new DragEventArgs(data, 1, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move) });
		}

		[Fact]
		public void InterruptsDraggedThroughTheIrtabGridReportEachMove()
		{
			IKBS handler;
			IKBSProject prj = NewProject(out handler);
			prj.SendEvent("INT", "irtab", "Changed", "T0~2~1~0~-1");
			IRTAB.IRTAB32 irtab = new IRTAB.IRTAB32();
			irtab.Data = prj.GetVar("IRQ");
			irtab.CreateControl();
			List<string> changes = new List<string>();
			irtab.Changed += (s, e) => changes.Add((string)irtab.Data);
			DataGrid grid = Find<DataGrid>(irtab);
			ListView list = Find<ListView>(irtab);
			// On Mono the drop comes after MouseUp (and after DoDragDrop has returned).
			Action<Rectangle> pressAndRelease = cell =>
			{
				foreach (string h in new[] { "dataGridIRT_MouseDown", "dataGridIRT_MouseUp" })
					typeof(IRTAB.IRTAB32).GetMethod(h, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(irtab, new object[] { grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
			};
			// A failing drop shows "Error in IRTAB": the box is closed, so the test fails, not hangs.
			Timer close = new Timer { Interval = 500 };
			close.Tick += (s, e) => Application.OpenForms[Application.OpenForms.Count - 1].Close();
			close.Start();

			// T0 from level 2 to level 3 (group 1), ADC from the list (Mono carries the item under
			// its type) to level 1, group 0, then T0 back to the list.
			pressAndRelease(grid.GetCellBounds(1, 2));
			Drop(irtab, grid, new DataObject(DataFormats.Text, "T0"), grid.GetCellBounds(0, 2));
			Drop(irtab, grid, new DataObject(list.Items[0]), grid.GetCellBounds(2, 1));
			pressAndRelease(grid.GetCellBounds(0, 2));
			Drop(irtab, list, new DataObject(DataFormats.Text, "T0"), grid.GetCellBounds(0, 2));
			close.Dispose();

			Assert.Equal(new[] { "T0~3~1~2~1", "ADC~1~0~3~-1", "T0~0~0~3~1" }, changes);
			DataTable table = (DataTable)grid.DataSource;
			Assert.Equal(new object[] { "Level 3", "", "" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { "Level 1", "ADC", "" }, table.Rows[2].ItemArray);
			Assert.Equal(4, list.Items.Count);
		}

		[Fact]
		public void PutVarValuesReadBackAndALinkedGlobalVariableFollows()
		{
			IKBS handler;
			IKBSProject prj = NewProject(out handler);
			Assert.Equal(Validation.ValidationCode.Success, prj.PutVar("CLOCK", 32).code);
			Assert.Equal("32", prj.GetVar("CLOCK"));
			prj.PutVar("WDT_EN", true);
			Assert.Equal("True", prj.GetVar("WDT_EN"));

			List<string> changes = new List<string>();
			prj.RegVarChangedHdlr("INT_CLK", (source, name, val) => changes.Add(source.ZENNEDEXProjectName + ":" + name + "=" + val));
			// SYSCLK is a global variable of the knowledge base's config file, linked to CLOCK and INT_CLK.
			prj.PutVar("SYSCLK", "40");
			Assert.Equal("40", prj.GetVar("CLOCK"));
			Assert.Equal("40", prj.GetVar("INT_CLK"));
			Assert.Equal(new[] { "DAVEDIPS:INT_CLK=40" }, changes);
			Assert.Empty(errors);
		}

		[Fact]
		public void MenuCommandsGenerateSaveCloseAndReopen()
		{
			IKBS handler;
			IKBSProject prj = NewProject(out handler);
			prj.GetDialogDef("SCU");
			// DialogBuilder.CreateMenu: the "Popup" command names the sub menu to ask for.
			string popup = ((XmlElement)Xml(prj.GetMenuDef("SCU", "SCU")).SelectSingleNode("//MenuItem")).GetAttribute("Command");
			XmlNodeList items = Xml(prj.GetMenuDef("SCU", popup.Split(' ')[1])).SelectNodes("//MenuItem/@Caption");
			Assert.Equal("Load defaults", items[0].Value);
			Assert.Equal("Interrupts", items[1].Value);
			// A project without the sub menu (a group) finds it in its sub-project.
			Project sub = new Project(), group = new Project();
			sub.prj = prj;
			group.prj = new GroupZENNEDEXProject(group);
			group.projects = new[] { sub };
			WorkspaceMgr.Instance.prjControllers.Add(sub.GetHashCode(), new DAvE3GUI.ProjectCon(sub));
			DAvE3GUI.ZENNEDEXDialog frm = new DAvE3GUI.ZENNEDEXDialog();
			frm.Name = "SCU";
			new DAvE3GUI.DialogBuilder().CreateMenu(frm, prj.GetMenuDef("SCU", "SCU"), group);
			WorkspaceMgr.Instance.prjControllers.Remove(sub.GetHashCode());
			Assert.Equal(2, ((ToolStripMenuItem)Assert.Single(frm.MenuStrip.Items)).DropDownItems.Count);
			frm.Dispose();

			prj.PutVar("CLOCK", 16);
			Assert.Equal("UpdateDialogs", prj.SendEvent("SCU", "Load defaults", "MenuClick", string.Empty));
			Assert.Equal("24", prj.GetVar("CLOCK"));
			Assert.Equal("ShowDialog INT", prj.SendEvent("SCU", "Interrupts", "MenuClick", string.Empty));

			prj.SendEvent("SCU", "optExternal", "RadioChanged", "True");
			prj.SendEvent("SCU", "txtClock", "TextChanged", "20");
			prj.SendEvent("INT", "irtab", "Changed", "ADC~3~0~0~-1");
			string outDir = dir + "src" + Path.DirectorySeparatorChar;
			GenRetValue gen = prj.Generate(outDir);
			Assert.Equal(RetStatus.SUCCESS, gen.retVal);
			Assert.Equal(new object[] { outDir + "scu.h", outDir + "int.c" }, gen.outputList.ToArray());
			Assert.Contains("#define SCU_CLOCK_MHZ   20", File.ReadAllText(outDir + "scu.h"));
			Assert.Contains("INT_LEVEL[5] = { 3, 0,", File.ReadAllText(outDir + "int.c"));

			string prjFile = prj.ZENNEDEXProjectPath;
			Assert.True(prj.Save());
			Assert.True(prj.Close(false));
			Assert.True(handler.CloseZENNEDEX(prjFile, true));

			NodeInfo node;
			IKBSProject reopened = OpenHandler(out node).OpenProject(prjFile, string.Empty);
			Assert.Equal("External", reopened.GetVar("OSC"));
			Assert.Equal("20", reopened.GetVar("CLOCK"));
			ConfigElem scu = Array.Find(reopened.GetConfigData("SCU").children, c => c.name == "SCU");
			Assert.Equal("20", Array.Find(scu.vartable, v => v.name == "CLOCK").val);
			Assert.Empty(errors);
		}

		[Fact]
		public void DialogStateSendsOnlyWhatChangedSinceTheLastDefinitionOrState()
		{
			IKBS handler;
			IKBSProject prj = NewProject(out handler);
			prj.GetDialogDef("SCU");
			Assert.Empty(Xml(prj.GetDialogState("SCU")).SelectNodes("/Form/Control"));

			prj.SendEvent("SCU", "cmbMode", "TextChanged", "Powerdown");
			prj.PutVar("CLOCK", 8);
			XmlDocument state = Xml(prj.GetDialogState("SCU"));
			Assert.Equal(new[] { "txtClock", "lblClockNow", "cmbMode", "chkWdt" },
				Array.ConvertAll(new List<XmlNode>(EnumerateNodes(state.SelectNodes("/Form/Control"))).ToArray(), n => ((XmlElement)n).GetAttribute("Name")));
			Assert.Equal("Running at 8 MHz from the Internal oscillator", ((XmlElement)state.SelectSingleNode("//Control[@Name='lblClockNow']")).GetAttribute("Text"));
			Assert.Equal("Powerdown", ((XmlElement)state.SelectSingleNode("//Control[@Name='cmbMode']")).GetAttribute("Value"));
			Assert.Equal("False", ((XmlElement)state.SelectSingleNode("//Control[@Name='chkWdt']")).GetAttribute("Enabled"));
			Assert.Empty(Xml(prj.GetDialogState("SCU")).SelectNodes("/Form/Control"));
		}

		private static IEnumerable<XmlNode> EnumerateNodes(XmlNodeList list)
		{
			foreach (XmlNode n in list)
				yield return n;
		}
	}
}
