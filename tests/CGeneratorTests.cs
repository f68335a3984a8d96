using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// C generation of a Block device project through WorkspaceMgr.Generate, as the GUI's Generate
	/// and Generate All call it; the generator is loaded from Generators\CGenerator.dll as DAvE3GUI does.
	/// </summary>
	[Collection("XmlNet")]
	public class CGeneratorTests : IDisposable
	{
		private readonly string kbRoot = XmlNetKb.MakeRoot();
		private readonly ArrayList errors = new ArrayList();
		private readonly Project prj;

		public CGeneratorTests()
		{
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = delegate(ErrorInfo e) { errors.Add(e.ErrorDesc); };
			prj = NewProject("P1");
			// The workspace, whose folder Generate writes the workspace file to.
			WorkspaceMgr.Instance.CurSlnName = "WS";
			WorkspaceMgr.Instance.CurSlnPath = kbRoot + Path.DirectorySeparatorChar;
		}

		public void Dispose()
		{
			WorkspaceMgr.Instance.ErrHandler.errDispDelegate = null;
			WorkspaceMgr.Instance.CurActiveProject = null;
			WorkspaceMgr.Instance.prjOrder.Clear();
			WorkspaceMgr.Instance.prjTrees.Clear();
			XmlNetKb.DeleteRoot(kbRoot);
		}

		private Project NewProject(string name)
		{
			return NewProject(name, WorkspaceMgr.Instance.SearchKNode(XmlNetKb.NdisPath(kbRoot)));
		}

		/// <summary>A project of the node's device, with the generators its NDIS names, as DAvE3GUI makes one.</summary>
		private Project NewProject(string name, KTreeNode node)
		{
			string device = node.NDISFilePath;
			string target = node.ndInfo.tgtPath;
			Utility.Instance.FormAbsPath(ref device, ref target, true);
			string handlerPath;
			IKBS handler = WorkspaceMgr.Instance.LoadZENNEDEXHandler("XMLNET", out handlerPath);
			handler.OpenZENNEDEX(device);
			Project p = new Project();
			p.ProjectName = name;
			p.ProjectType = "ZENNEDEX";
			p.ProjectDir = Path.Combine(kbRoot, name) + Path.DirectorySeparatorChar;
			p.NDISFilePath = node.NDISFilePath;
			Directory.CreateDirectory(p.ProjectDir);
			p.prj = handler.CreateProject(p.ProjectDir, Path.GetFileNameWithoutExtension(node.NDISFilePath), "");
			p.Generators = new IGenerator[node.ndInfo.zennedexInfo.genInfos.Length];
			for (int i = 0; i < p.Generators.Length; i++)
			{
				Assembly gen = Assembly.LoadFrom(Path.Combine(XmlNetKb.AppDir, "KB", "Generators", "CGenerator.dll"));
				p.Generators[i] = (IGenerator)gen.CreateInstance("CGenerator.CGenerator");
			}
			WorkspaceMgr.Instance.CurActiveProject = p;
			return p;
		}

		private string Output(Project p, string file)
		{
			return File.ReadAllText(Path.Combine(p.ProjectDir, "Source", file));
		}

		[Fact]
		public void GenerateWritesDefinesConditionalsAndValues()
		{
			Assert.Equal("", WorkspaceMgr.Instance.Generate(prj));
			string config = Output(prj, "BlockConfig.h");
			Assert.Contains("#define T13_TIME ", config);
			Assert.DoesNotContain("#define PWMFrequency ", config);
			string main = Output(prj, "main.c");
			Assert.Contains("#define COMMUTATION_MODE \"Hall sensor\"", main);
			Assert.DoesNotContain("DAVECG_", main);
			Assert.Contains("#define PWM_FREQUENCY_KHZ 20", main);
			Assert.False(File.Exists(Path.Combine(prj.ProjectDir, "Source", "Bemf.c")));
		}

		[Fact]
		public void RegenerationFollowsChangesAndKeepsUserCode()
		{
			WorkspaceMgr.Instance.Generate(prj);
			string mainPath = Path.Combine(prj.ProjectDir, "Source", "main.c");
			File.WriteAllText(mainPath, File.ReadAllText(mainPath).Replace(
				"/* USER CODE BEGIN (Main,2) */", "/* USER CODE BEGIN (Main,2) */\n\tLED_On();"));

			prj.prj.GetDialogDef("ControlAlgoZENNEDEX");
			prj.prj.SendEvent("ControlAlgoZENNEDEX", "txtPWMGenPWMFreq", "TextChanged", "25");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(prj));

			string main = File.ReadAllText(mainPath);
			Assert.Contains("#define PWM_FREQUENCY_KHZ 25", main);
			Assert.Contains("LED_On();", main);
		}

		[Fact]
		public void ConditionalInsideATakenElseKeepsItsOwnElse()
		{
			File.AppendAllText(Path.Combine(kbRoot, "Devices", "Block", "CGen", "Templates", "main.c"),
				"#if DAVECG_ControlAlgoZENNEDEX.BEMF\n#define SENSOR \"back-EMF\"\n#else\n" +
				"#if DAVECG_ControlAlgoZENNEDEX.SPEED_CTRL\n#define LOOP \"speed\"\n#else\n#define LOOP \"voltage\"\n#endif\n#endif\n");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(prj));
			Assert.Contains("#define LOOP \"voltage\"", Output(prj, "main.c"));
		}

		[Fact]
		public void NewProjectGeneratesCThatBuildsInHallAndSensorlessMode()
		{
			Assert.Equal("", WorkspaceMgr.Instance.Generate(prj));
			Assert.Equal(0, BuildSource(prj));
			prj.prj.GetDialogDef("ControlAlgoZENNEDEX");
			prj.prj.SendEvent("ControlAlgoZENNEDEX", "CbCommutationType", "SelectedIndexChanged", "Sensorless (BEMF)");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(prj));
			Assert.Equal(0, BuildSource(prj));
		}

		/// <summary>
		/// The FendeBex variants, from their nodes in the installed K-tree: Generate writes the
		/// device's header of CG-flagged values and a main.c that builds, and page values reach it.
		/// </summary>
		[Fact]
		public void VariantsGenerateTheirHeaderFromThePagesAndCThatBuilds()
		{
			// The installed K-tree, as the program has it; the test's folder holds the projects.
			XmlNetKb.DeleteRoot(kbRoot);
			Directory.CreateDirectory(kbRoot);
			KTree tree = WorkspaceMgr.Instance.kTreeRoot;

			// A ".S" in the folder (as in a temporary folder's name) leaves the header a header.
			Project foc = NewProject("foc.Sim", tree.SearchKTreeNode("FendeBexFoc"));
			// A new project holds what its pages compute: the default PWM's 15 kHz and Iq max 1 A.
			string header = HeaderBeforeAndAfterThePagesOpen(foc, "Foc", "FocConfig.h");
			Assert.Matches(@"#define GUI_PULSE_FREQUENCY 15000\s", header);
			Assert.Matches(@"#define MAX_CURRENT 16384\s", header);
			foc.prj.SendEvent("ControlAlgoZENNEDEX", "optUserPWM", "Click", "True");
			foc.prj.SendEvent("ControlAlgoZENNEDEX", "txtPWMGenPWMFreq", "Change", "10");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(foc));
			Assert.Contains("#define PULSE_PERIOD 1199", Output(foc, "FocConfig.h"));
			Assert.Matches(@"<Compiler>Keil</Compiler>[\s\S]*Header Files</Name>\s*<File Name=""FocConfig.h""", Output(foc, "foc.Sim.dpr"));
			Assert.Equal(0, BuildSource(foc));

			Project foc878 = NewProject("foc878", tree.SearchKTreeNode("FendeBexFoc878"));
			// Iq min 0 is 0x0000 in 16 bits.
			Assert.Contains("#define MIN_CURRENT_R_H 0x00", HeaderBeforeAndAfterThePagesOpen(foc878, "Foc878", "Foc878Config.h"));
			// The Motor page raises PIUpdate on each motor value; the device then computes the
			// firmware constants, here Iq max 1 A in counts: 1 * 2^15 / N_I_dq 8.
			foc878.prj.PutVar("MotorZENNEDEX.PIUpdate", "1");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(foc878));
			Assert.Matches(@"#define MAX_CURRENT 4096\s", Output(foc878, "Foc878Config.h"));
			Assert.Equal(0, BuildSource(foc878));

			Project b023 = NewProject("b023", tree.SearchKTreeNode("FendeBexBlock023"));
			header = HeaderBeforeAndAfterThePagesOpen(b023, "Block023", "BlockConfig.h");
			Assert.Matches(@"#define VCH 1\s", header);
			Assert.Matches(@"#define VOLTAGE_CTRL 1\s", header);
			Assert.True(File.Exists(Path.Combine(b023.ProjectDir, "Source", "Hall.c")));
			b023.prj.SendEvent("ControlAlgoZENNEDEX", "CbCommutationType", "Click", "Sensorless (BEMF)");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(b023));
			Assert.False(File.Exists(Path.Combine(b023.ProjectDir, "Source", "Hall.c")));
			Assert.True(File.Exists(Path.Combine(b023.ProjectDir, "Source", "Bemf.c")));
			Assert.Contains("#define BEMF 1", Output(b023, "BlockConfig.h"));
			Assert.Equal(0, BuildSource(b023));

			Project b024 = NewProject("b024", tree.SearchKTreeNode("FendeBexBlock024"));
			header = HeaderBeforeAndAfterThePagesOpen(b024, "Block024", "Block024Config.h");
			Assert.Matches(@"#define HALL 1\s", header);
			Assert.Matches(@"#define PULSE_PERIOD 1200\s", header);
			b024.prj.SendEvent("ControlPanelZENNEDEX", "OptControlPanelEn", "Click", "True");
			Assert.Equal("", WorkspaceMgr.Instance.Generate(b024));
			Assert.Contains("#define CONTROL_PANEL_ENABLE 1", Output(b024, "Block024Config.h"));
			Assert.Equal(0, BuildSource(b024));
		}

		/// <summary>
		/// The header of a new project, generated before any page event. It holds only C values (no
		/// True or False, no hex without 0x), and the generated C stays the same once each page of
		/// the device is opened as the GUI opens it, with nothing changed.
		/// </summary>
		private string HeaderBeforeAndAfterThePagesOpen(Project p, string device, string header)
		{
			Assert.Equal("", WorkspaceMgr.Instance.Generate(p));
			string fresh = GeneratedC(p);
			Assert.DoesNotMatch(@"#define \w+ (True|False)\s|#define \w+_HEX (?!0x)", Output(p, header));
			foreach (string ui in Directory.GetFiles(Path.Combine(XmlNetKb.AppDir, "KB", "Devices", device, "UI"), "*.xnui"))
			{
				string dialog = Path.GetFileNameWithoutExtension(ui);
				p.prj.GetDialogDef(dialog);
				foreach (Match page in Regex.Matches(File.ReadAllText(ui), "<TabPage Name=\"([^\"]*)\""))
					p.prj.SendEvent(dialog, page.Groups[1].Value, "TabIndexChanged", "");
			}
			Assert.Equal("", WorkspaceMgr.Instance.Generate(p));
			Assert.Equal(fresh, GeneratedC(p));
			return Output(p, header);
		}

		private static string GeneratedC(Project p)
		{
			string[] files = Directory.GetFiles(Path.Combine(p.ProjectDir, "Source"));
			Array.Sort(files);
			string all = "";
			foreach (string f in files)
				if (f.EndsWith(".c") || f.EndsWith(".h"))
					all += f + "\n" + File.ReadAllText(f);
			return all;
		}

		/// <summary>gcc on the C files of the generated IDE project, as MiniIDE's gcc makefile builds them.</summary>
		private static int BuildSource(Project p)
		{
			string dir = Path.Combine(p.ProjectDir, "Source");
			System.Xml.XmlDocument dpr = new System.Xml.XmlDocument();
			dpr.Load(Path.Combine(dir, p.ProjectName + ".dpr"));
			string files = "";
			foreach (System.Xml.XmlElement f in dpr.SelectNodes("//File[contains(@Name,'.c')]"))
				files += " \"" + f.GetAttribute("Name") + "\"";
			Process gcc = Process.Start(new ProcessStartInfo("gcc", "-O1 -Wall -o " + p.ProjectName + ".out" + files) { WorkingDirectory = dir, UseShellExecute = false });
			gcc.WaitForExit();
			return gcc.ExitCode;
		}

		[Fact]
		public void GenerateAllWritesTheIdeProjectAndWorkspaceFiles()
		{
			WorkspaceMgr.Instance.prjOrder.Clear();
			WorkspaceMgr.Instance.prjTrees.Clear();
			WorkspaceMgr.Instance.prjOrder.Add("P1");
			WorkspaceMgr.Instance.prjTrees["P1"] = prj;

			WorkspaceMgr.Instance.Generate();

			Assert.Contains("<File Name=\"main.c\"", File.ReadAllText(Path.Combine(prj.ProjectDir, "Source", "P1.dpr")));
			Assert.Contains("<Project Name=\"P1\"", File.ReadAllText(Path.Combine(kbRoot, "WS.dws")));
			// The shared workspace is left empty for the tests that run after this one.
			WorkspaceMgr.Instance.prjOrder.Clear();
			WorkspaceMgr.Instance.prjTrees.Clear();
		}

		[Fact]
		public void CommandsAfterASectionStayOutsideIt()
		{
			string tmpl = Path.Combine(kbRoot, "Section_Template.xml");
			File.WriteAllText(tmpl, "<UserTemplate><PrjFileTemplate><Section Name=\"S\" Include=\"False\"><Print Text=\"in\" Modify=\"\" Indent=\"\"/></Section>"
				+ "<Print Text=\"after\" Modify=\"\" Indent=\"\"/></PrjFileTemplate></UserTemplate>");
			ScriptDef def = new ScriptDef(tmpl);

			MemoryStream mem = new MemoryStream();
			StreamWriter w = new StreamWriter(mem);
			foreach (ScriptDefCmd cmd in def.arrayScriptDefCmd)
				cmd.proc(w);
			w.Flush();
			Assert.Equal("after" + w.NewLine, System.Text.Encoding.UTF8.GetString(mem.ToArray()));
		}

		[Fact]
		public void EachGeneratorGetsItsOwnArgumentsAndAMissingManifestIsReported()
		{
			string ndis = File.ReadAllText(XmlNetKb.NdisPath(kbRoot)).Replace("</Generators>",
				"<Generator Name=\"C\" Version=\"1.0\" Args=\"..\\..\\Devices\\Block\\CGen\\Missing.xml,..\\..\\Devices\\Block\\CGen\\Template.xml,true\"/></Generators>");
			File.WriteAllText(XmlNetKb.NdisPath(kbRoot), ndis);
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			Project p = NewProject("P2");

			string err = WorkspaceMgr.Instance.Generate(p);

			Assert.Contains("Manifest file doesn't exist", err);
			Assert.Contains(errors.ToArray(), e => ((string)e).Contains("Manifest file doesn't exist"));
			Assert.True(File.Exists(Path.Combine(p.ProjectDir, "Source", "main.c")));
		}
	}
}
