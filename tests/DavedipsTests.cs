using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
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
	/// The DAVEDIPS project type: 028's handler, loaded from the KB root's Handlers folder and
	/// opened on the NDIS entry kb/DAVEDIPS as the main program does, over the engine stand-in;
	/// the dialogs' IRTAB controls come from IRTAB.dll as the DialogBuilder loads them.
	/// </summary>
	public class DavedipsTests : IDisposable
	{
		private static readonly string KBDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB")) + Path.DirectorySeparatorChar;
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

		/// <summary>The handler and its knowledge base as ProjectCon sets them up for a new project.</summary>
		private static IKBS OpenHandler(out NodeInfo node)
		{
			string ndis = KBDir + "DAVEDIPS" + Path.DirectorySeparatorChar + "DAVEDIPS.ndis";
			node = new NodeInfo();
			NDISParser.Instance.Parse(ndis, ref node);
			Assembly handlerDll = Assembly.LoadFrom(KBDir + "Handlers" + Path.DirectorySeparatorChar + node.zennedexInfo.type + "KBSHdlr.dll");
			IKBS handler = (IKBS)handlerDll.CreateInstance(node.zennedexInfo.type + "KBSHdlr." + node.zennedexInfo.type + "KBSHdlr");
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

		private static Control NewDialogControl(string type)
		{
			// DialogBuilder.GetControl
			return (Control)Assembly.LoadWithPartialName(type.Substring(0, type.LastIndexOf('.'))).CreateInstance(type);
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
		public void NewProjectDialogHoldsIrtabControlsThatShowAndChangeInterruptLevels()
		{
			IKBS handler;
			IKBSProject prj = NewProject(out handler);
			iDAvE.Module[] modules = prj.GetModules();
			Assert.Equal(new[] { "SCU", "INT" }, Array.ConvertAll(modules, m => m.dialog[0]));

			XmlDocument def = Xml(prj.GetDialogDef("INT"));
			XmlElement irtabDef = (XmlElement)def.SelectSingleNode("/Form/IRTAB.IRTAB32");
			XmlElement inOutDef = (XmlElement)def.SelectSingleNode("/Form/IRTAB.InOut");
			Assert.Equal("^[IRQ]", irtabDef.GetAttribute("Value"));
			Assert.Equal("Changed", irtabDef.GetAttribute("Event"));
			Assert.Equal("0", inOutDef.GetAttribute("Data"));

			// UpdateDialog: Value "^[var]" → GetVar → the ValueField property.
			Control irtab = NewDialogControl(irtabDef.Name);
			PropertyInfo data = irtab.GetType().GetProperty(irtabDef.GetAttribute("ValueField"));
			data.SetValue(irtab, prj.GetVar("IRQ"), null);
			Assert.Equal(5, Find<ListView>(irtab).Items.Count);

			// The control reports a drop of T0 on level 2, group 1 through HandleCustomEvent.
			prj.SendEvent("INT", "irtab", "Changed", "T0~2~1~0~-1");
			XmlElement state = (XmlElement)Xml(prj.GetDialogState("INT")).SelectSingleNode("/Form/Control[@Name='irtab']");
			Assert.Equal("^[IRQ]", state.GetAttribute("Value"));
			data.SetValue(irtab, prj.GetVar("IRQ"), null);
			DataTable table = (DataTable)Find<DataGrid>(irtab).DataSource;
			Assert.Equal("T0", table.Rows[3 - 2][1 + 1]);
			Assert.Equal(4, Find<ListView>(irtab).Items.Count);

			Control inOut = NewDialogControl(inOutDef.Name);
			PropertyInfo inOutData = inOut.GetType().GetProperty("Data");
			inOutData.SetValue(inOut, Convert.ChangeType(inOutDef.GetAttribute("Data"), inOutData.PropertyType), null);
			inOutData.SetValue(inOut, 1, null);
			prj.SendEvent("INT", "ioEx0", "InOutChanged", inOutData.GetValue(inOut, null));
			state = (XmlElement)Xml(prj.GetDialogState("INT")).SelectSingleNode("/Form/Control[@Name='ioEx0']");
			Assert.Equal("1", state.GetAttribute("Data"));
			Assert.Empty(errors);
			irtab.Dispose();
			inOut.Dispose();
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
