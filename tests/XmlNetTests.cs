using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using DAvEDriveFxCore;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The XMLNET project type on the Block device, driven as DAvE3GUI ProjectCon drives it: the handler
	/// loaded by WorkspaceMgr.LoadZENNEDEXHandler, the device opened from the NDIS TargetPath, then
	/// the project's dialogs, variables, motor table and project file.
	/// </summary>
	[Collection("XmlNet")]
	public class XmlNetTests : IDisposable
	{
		private readonly string kbRoot = XmlNetKb.MakeRoot();
		private readonly IKBS handler;
		private readonly IKBSProject prj;

		public XmlNetTests()
		{
			string handlerPath;
			handler = WorkspaceMgr.Instance.LoadZENNEDEXHandler("XMLNET", out handlerPath);
			Assert.True(handler.OpenZENNEDEX(XmlNetKb.DevicePath(kbRoot)));
			string projDir = Path.Combine(kbRoot, "Prj") + Path.DirectorySeparatorChar;
			// DAvE3GUI creates the project directory before it creates the project.
			Directory.CreateDirectory(projDir);
			prj = handler.CreateProject(projDir, "Block", "");
		}

		public void Dispose()
		{
			XmlNetKb.DeleteRoot(kbRoot);
		}

		[Theory]
		[InlineData("XMLNET")]
		[InlineData("SPG")]
		[InlineData("DAVEDIPS")]
		public void EachProjectTypeLoadsItsHandler(string type)
		{
			string handlerPath;
			IKBS kbs = WorkspaceMgr.Instance.LoadZENNEDEXHandler(type, out handlerPath);
			Assert.NotNull(kbs);
			Assert.Equal(type + "KBSHdlr.dll", Path.GetFileName(handlerPath));
			IDisposable disposable = kbs as IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}

		[Fact]
		public void NewProjectOpensTheModuleDialogs()
		{
			Assert.Equal("FendeBex.Block", prj.ZENNEDEXName);
			foreach (string dlg in new[] { "ControlAlgoZENNEDEX", "ControlPanelZENNEDEX", "DriveZENNEDEX", "SensorZENNEDEX", "MotorZENNEDEX" })
			{
				XmlDocument def = new XmlDocument();
				def.LoadXml(prj.GetDialogDef(dlg));
				Assert.Equal(dlg, def.DocumentElement.GetAttribute("Name"));
			}
			XmlDocument ca = new XmlDocument();
			ca.LoadXml(prj.GetDialogDef("ControlAlgoZENNEDEX"));
			// The module filled its controls from the variables when the dialog was opened.
			Assert.Equal("20", ((XmlElement)ca.SelectSingleNode("//TextBox[@Name='txtPWMGenPWMFreq']")).GetAttribute("Text"));
		}

		[Fact]
		public void ControlEventChangesDerivedVariablesAndDialog()
		{
			prj.GetDialogDef("ControlAlgoZENNEDEX");
			Assert.Equal("UpdateDialogs", prj.SendEvent("ControlAlgoZENNEDEX", "CbControlTechnique", "SelectedIndexChanged", "Speed Control (Trapezoidal)"));
			Assert.Equal(1, prj.GetVar("ControlAlgoZENNEDEX.SPEED_CTRL"));
			Assert.Equal(0, prj.GetVar("ControlAlgoZENNEDEX.VOLTAGE_CTRL"));
			Assert.Contains("Image=\"8BitSCH\"", prj.GetDialogState("ControlAlgoZENNEDEX"));

			prj.SendEvent("ControlAlgoZENNEDEX", "txtPWMGenPWMFreq", "TextChanged", "25");
			Assert.Equal(960, prj.GetVar("ControlAlgoZENNEDEX.PULSE_PERIOD"));
			Assert.Equal("0x03C0", prj.GetVar("ControlAlgoZENNEDEX.T13Period"));
		}

		[Fact]
		public void GlobalVariableForwardsToTheLinkedModule()
		{
			Validation v = prj.PutVar("MotorZENNEDEX.NomVoltage", 36);
			Assert.Equal(Validation.ValidationCode.OK, v.code);
			Assert.Equal(36, prj.GetVar("ControlAlgoZENNEDEX.NomVoltage"));
			// The linked module recomputed its working copy on the forwarded PutVar.
			Assert.Equal(36, prj.GetVar("ControlAlgoZENNEDEX.NomVoltageVal"));
		}

		[Fact]
		public void GroupPassesValuesToItsModules()
		{
			// A GROUP over three Block modules, each from its own NDIS node, under a top project.
			string[] names = { "Block", "Block2", "Block3" };
			Project group = new Project();
			group.ProjectType = "GROUP";
			group.projects = new Project[3];
			for (int i = 0; i < 3; i++)
			{
				string ndis = Path.Combine(kbRoot, "Components", "Application", names[i] + ".ndis");
				if (i > 0)
					File.WriteAllText(ndis, File.ReadAllText(XmlNetKb.NdisPath(kbRoot)).Replace("Block Commutation Drive", names[i]));
				group.projects[i] = new Project();
				group.projects[i].NDISFilePath = ndis;
				group.projects[i].prj = i == 0 ? prj : handler.CreateProject(Path.Combine(kbRoot, "Prj" + names[i]) + Path.DirectorySeparatorChar, "Block", "");
			}
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			Project top = new Project();
			top.projects = new Project[] { group };
			WorkspaceMgr.Instance.prjTrees["GroupTop"] = top;
			try
			{
				group.prj = new GroupZENNEDEXProject(group);
				Assert.Equal(Validation.ValidationCode.OK, group.prj.PutVar("MotorZENNEDEX.PolePairs", 7).code);
				Assert.Equal(7, prj.GetVar("MotorZENNEDEX.PolePairs"));

				// Block2 and Block3 read Block's pole pairs under different local names.
				GlobVarTable gvt = new GlobVarTable();
				gvt.vars = new GlobVar[3];
				string[,] vars = { { "Block Commutation Drive", "MotorZENNEDEX.PolePairs", "OUT" }, { "Block2", "MotorZENNEDEX.PolePairs", "IN" }, { "Block3", "ControlAlgoZENNEDEX.GUIRate", "IN" } };
				for (int i = 0; i < 3; i++)
				{
					gvt.vars[i].varGlobName = "PP";
					gvt.vars[i].moduleName = vars[i, 0];
					gvt.vars[i].varLocalName = vars[i, 1];
					gvt.vars[i].type = vars[i, 2];
					gvt.vars[i].init = true;
				}
				new GroupZENNEDEX(group, gvt).InitSync();
				Assert.Equal(7, group.projects[1].prj.GetVar("MotorZENNEDEX.PolePairs"));
				Assert.Equal(7, group.projects[2].prj.GetVar("ControlAlgoZENNEDEX.GUIRate"));
			}
			finally
			{
				WorkspaceMgr.Instance.prjTrees.Remove("GroupTop");
			}
		}

		[Fact]
		public void TypedMotorValueIsCheckedByTheModuleBeforeItIsStoredAndLinked()
		{
			XmlDocument def = new XmlDocument();
			def.LoadXml(prj.GetDialogDef("MotorZENNEDEX"));
			// ProjectCon runs a box's command before the event reaches the module's range check.
			Assert.Equal("", ((XmlElement)def.SelectSingleNode("//TextBox[@Name='txtPolePairs']")).GetAttribute("Command"));
			prj.SendEvent("MotorZENNEDEX", "txtPolePairs", "Validating", "7");
			Assert.Equal(7, prj.GetVar("ControlAlgoZENNEDEX.PolePairs"));
		}

		[Fact]
		public void MotorPickedFromTheTableReachesTheLinkedModule()
		{
			prj.GetDialogDef("MotorZENNEDEX");
			prj.SendEvent("MotorZENNEDEX", "CbMotorManufacturer", "SelectedIndexChanged", "EBM-PAPST");
			Assert.Equal(3000, prj.GetVar("ControlAlgoZENNEDEX.NomSpeed"));
		}

		[Fact]
		public void MotorTableRowsAreInsertedUpdatedAndDeleted()
		{
			IDatabase db = (IDatabase)prj;

			string[] row = new string[55];
			for (int i = 0; i < row.Length; i++)
				row[i] = "1";
			row[0] = "TestMotor";
			Assert.True(db.InsertDBRow("BLDCMotor", "TestMotor", row, false));
			row[1] = "T2";
			Assert.True(db.UpdateDBRow("BLDCMotor", "TestMotor", row));
			Assert.Equal("T2", ReadTable()[2, 1]);

			Assert.True(db.DeleteDBRow("BLDCMotor", "TestMotor"));
			Assert.Equal(2, ReadTable().GetLength(0));
		}

		[Fact]
		public void MotorRowOverwriteReplacesTheStoredRow()
		{
			string device = XmlNetKb.DevicePath(kbRoot);
			Common.CfgWindow motor = (Common.CfgWindow)Activator.CreateInstance(
				Assembly.LoadFrom(device).GetType("FendeBex.MotorZENNEDEX"));
			motor.ObjectList(device, new Hashtable(), new Common.DataTable(device), "");
			string[] row = (string[])motor.GetRow("BLDCMotor", "MAXON").Clone();
			row[1] = "EC45-NEW";

			// The Motor page passes overWrite once the user agreed to replace a motor of that name.
			Assert.Equal(Common.DBReturnCodes.DB_RECORDEXISTS, motor.InsertRow("BLDCMotor", "MAXON", row, false));
			Assert.Equal(Common.DBReturnCodes.DB_SUCCESS, motor.InsertRow("BLDCMotor", "MAXON", row, true));
			Assert.Equal("EC45-NEW", ReadTable()[0, 1]);
		}

		/// <summary>Tables.xml as a newly opened device reads it.</summary>
		private string[,] ReadTable()
		{
			IKBS other = (IKBS)Activator.CreateInstance(handler.GetType());
			other.OpenZENNEDEX(XmlNetKb.DevicePath(kbRoot));
			return ((IDatabase)other.CreateProject(Path.Combine(kbRoot, "Prj2"), "Block", "")).GetDBRows("BLDCMotor");
		}

		[Fact]
		public void SavedProjectReopensWithItsValues()
		{
			prj.PutVar("MotorZENNEDEX.PolePairs", 7);
			Assert.True(prj.Save());
			Assert.True(File.Exists(prj.ZENNEDEXProjectPath));

			IKBSProject reopened = handler.OpenProject(prj.ZENNEDEXProjectPath, "");
			Assert.Equal(7, reopened.GetVar("MotorZENNEDEX.PolePairs"));
			Assert.Equal(7, reopened.GetVar("ControlAlgoZENNEDEX.PolePairs"));
		}

		[Fact]
		public void DeviceDataWithoutGlobalLinksStillBuildsTheDialogs()
		{
			string dataFile = Path.Combine(Path.GetDirectoryName(XmlNetKb.DevicePath(kbRoot)), "ProjectData.xml");
			XmlDocument data = new XmlDocument();
			data.Load(dataFile);
			data.DocumentElement.RemoveChild(data.SelectSingleNode("/ProjectData/Global"));
			data.Save(dataFile);

			IKBSProject p = handler.CreateProject(Path.Combine(kbRoot, "Prj3"), "Block", "");
			Assert.Contains("CbMotorManufacturer", p.GetDialogDef("MotorZENNEDEX"));
		}
	}

	/// <summary>
	/// A KB root for one test: root.ndis with a SELECTION over Components\Application holding a copy
	/// of the installed Block.ndis, a copy of the Block device folder and the IDE templates; the
	/// registry gives the handler folder, as in the program.
	/// </summary>
	internal static class XmlNetKb
	{
		// CodeBase, not Location: the test runner runs a shadow copy of the test assembly.
		internal static readonly string AppDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(XmlNetKb).Assembly.CodeBase).LocalPath), ".."));

		internal static string MakeRoot()
		{
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDir, "registry"));
			try
			{
				WorkspaceMgr.Instance.RetrieveRootNDISPath();
			}
			catch (Exception)
			{
				// The installed root.ndis is not needed: the tests use their own root below.
			}

			string root = Path.Combine(Path.GetTempPath(), "xmlnet-" + Guid.NewGuid().ToString("N"));
			CopyDir(Path.Combine(AppDir, "KB", "Devices", "Block"), Path.Combine(root, "Devices", "Block"));
			Directory.CreateDirectory(Path.Combine(root, "Components", "Application"));
			File.Copy(Path.Combine(AppDir, "KB", "Components", "Application", "Block.ndis"), NdisPath(root));
			CopyDir(Path.Combine(AppDir, "KB", "Generators"), Path.Combine(root, "Generators"));
			File.WriteAllText(Path.Combine(root, "root.ndis"),
				"<NDIS Name=\"Root\" Type=\"SELECTION\"><TargetPath>Components\\Application\\</TargetPath></NDIS>");
			WorkspaceMgr.Instance.RootNDISPath = Path.Combine(root, "root.ndis");
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			return root;
		}

		/// <summary>
		/// Puts the program's own KB root back and deletes the test's copy.
		/// </summary>
		internal static void DeleteRoot(string root)
		{
			WorkspaceMgr.Instance.RootNDISPath = Path.Combine(AppDir, "KB", "root.ndis");
			WorkspaceMgr.Instance.kTreeRoot = new KTree();
			WorkspaceMgr.Instance.kTreeRoot.FormKTree(WorkspaceMgr.Instance.RootNDISPath);
			try
			{
				Directory.Delete(root, true);
			}
			catch (IOException)
			{
			}
		}

		internal static string NdisPath(string root)
		{
			return Path.Combine(root, "Components", "Application", "Block.ndis");
		}

		/// <summary>The device DLL as DAvE3GUI resolves the NDIS TargetPath.</summary>
		internal static string DevicePath(string root)
		{
			KTreeNode node = WorkspaceMgr.Instance.SearchKNode(NdisPath(root));
			string full = node.NDISFilePath;
			string target = node.ndInfo.tgtPath;
			Utility.Instance.FormAbsPath(ref full, ref target, true);
			return full;
		}

		private static void CopyDir(string from, string to)
		{
			foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
				Directory.CreateDirectory(dir.Replace(from, to));
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
				File.Copy(file, file.Replace(from, to), true);
		}
	}
}
