/*
 * Checks each FendeBex device variant the way the program reaches it. The test builds the
 * installed K-tree from the KB folder next to the test binaries and finds the variant's node. It
 * then resolves the node's TargetPath to the device DLL, opens that DLL with the XMLNET handler,
 * and creates a project in a temporary folder. Tests then fire dialog events with SendEvent, write
 * values with PutVar, and check the derived variables with GetVar. The thread culture is switched
 * to invariant for each test, so that entries such as "0.75" and "2.5" parse the same everywhere,
 * and is restored afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using DAvEDriveFxCore;
using XMLNETKBSHdlr;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The FendeBex device variants (FendeBex.Foc, Foc878, Block023, Block024): each found in the
	/// installed K-tree, its device DLL opened by the XMLNET handler from the NDIS TargetPath as the
	/// program does, and driven through the handler's SendEvent and PutVar.
	/// </summary>
	public class FendeBexTests : IDisposable
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so this captures the culture
		/// from before the switch.
		/// </summary>
		private readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
		/// <summary>
		/// The KB folder sits one level above the test binaries' folder.
		/// </summary>
		private static readonly string KBDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB"));
		private readonly string projDir = Path.Combine(Path.GetTempPath(), "fendebex-tests-" + Guid.NewGuid().ToString("N"));

		public FendeBexTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Directory.CreateDirectory(projDir);
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = oldCulture;
			// Only IOException is swallowed, which leaves a project folder that is still in use in
			// place.
			try { Directory.Delete(projDir, true); } catch (IOException) { }
		}

		/// <summary>
		/// The variant's node in the installed K-tree (root.ndis, the Application step), as the
		/// program finds it when a new project is made from it.
		/// </summary>
		private static KTreeNode Node(string variant)
		{
			// The whole installed tree is rebuilt on each call, so tests share no tree state.
			KTree tree = new KTree();
			tree.FormKTree(Path.Combine(KBDir, "root.ndis"));
			// The key joins the prefix and the variant, for example "FendeBexFoc".
			return tree.SearchKTreeNode("FendeBex" + variant);
		}

		/// <summary>A new project of the variant: the device DLL named by the node's TargetPath, opened by the XMLNET handler.</summary>
		private XMLNETKBSProject Open(KTreeNode node)
		{
			string device = node.NDISFilePath;
			string target = node.ndInfo.tgtPath;
			// Starting from the NDIS file path, FormAbsPath writes the resolved TargetPath back
			// into device. That absolute DLL path is what OpenZENNEDEX receives. The method's
			// return value is not checked here.
			Utility.Instance.FormAbsPath(ref device, ref target, true);
			FendeBexZennedexHandler handler = new FendeBexZennedexHandler();
			Assert.True(handler.OpenZENNEDEX(device));
			return (XMLNETKBSProject)handler.CreateProject(projDir, node.ndInfo.Name, "");
		}

		private XMLNETKBSProject Open(string variant)
		{
			return Open(Node(variant));
		}

		[Theory]
		[InlineData("Foc")]
		[InlineData("Foc878")]
		[InlineData("Block023")]
		[InlineData("Block024")]
		public void EveryPageOfTheVariantOpensFromItsKTreeNode(string variant)
		{
			KTreeNode node = Node(variant);
			Assert.Equal("XMLNET", node.ndInfo.zennedexInfo.type);
			XMLNETKBSProject prj = Open(node);
			Assert.Equal("FendeBex." + variant, prj.ZENNEDEXName);
			// Every dialog that the node's NDIS lists must have a definition whose root Name
			// attribute matches it.
			foreach (Dialog dlg in node.ndInfo.zennedexInfo.dlgNames)
			{
				XmlDocument def = new XmlDocument();
				def.LoadXml(prj.GetDialogDef(dlg.name));
				Assert.Equal(dlg.name, def.DocumentElement.GetAttribute("Name"));
			}
		}

		[Fact]
		public void FocControlAlgoCompilerAndVFStartupSetTheDeviceCode()
		{
			XMLNETKBSProject prj = Open("Foc");
			prj.SendEvent("ControlAlgoZENNEDEX", "optTasking", "Click", "True");
			Assert.Equal(4144, prj.GetVar("ControlAlgoZENNEDEX.STECKER_CODE1"));
			// Ticking VF startup moves STECKER_CODE1 from 4144 to 4145 and sets VF_STARTUP to 1.
			prj.SendEvent("ControlAlgoZENNEDEX", "ChkVFStartup", "Click", "True");
			Assert.Equal(4145, prj.GetVar("ControlAlgoZENNEDEX.STECKER_CODE1"));
			Assert.Equal(1, prj.GetVar("ControlAlgoZENNEDEX.VF_STARTUP"));
		}

		[Fact]
		public void FocPutVarPICallRecomputesTimerAndSpeedNormalisation()
		{
			XMLNETKBSProject prj = Open("Foc");
			// User PWM: the entered frequency and rates, not the default PWM's 15 kHz.
			prj.SendEvent("ControlAlgoZENNEDEX", "optUserPWM", "Click", "True");
			// The frequency is entered in kHz. Nothing is recomputed until PICall is put.
			prj.PutVar("ControlAlgoZENNEDEX.PWMFrequencyVal", "20");
			Assert.Equal(iDAvE.Validation.ValidationCode.OK, prj.PutVar("ControlAlgoZENNEDEX.PICall", "1").code);
			// 24 MHz / (2 * 20 kHz) - 1, and 2^15*60 / (2^16 * 4 pole pairs * rate 10 * 1 / 20000).
			Assert.Equal(599, prj.GetVar("ControlAlgoZENNEDEX.PWMPeriod"));
			Assert.Equal(15000, prj.GetVar("ControlAlgoZENNEDEX.N_Speed"));
		}

		[Fact]
		public void FocMotorValuesReachTheControlAlgorithmThroughTheGlobalLinks()
		{
			XMLNETKBSProject prj = Open("Foc");
			prj.SendEvent("ControlAlgoZENNEDEX", "optUserPWM", "Click", "True");
			// NomSpeed is copied to the control algorithm page at once, but NomSpeedVal is only
			// updated by the PICall step below.
			prj.PutVar("MotorZENNEDEX.NomSpeed", "2000");
			Assert.Equal(2000, prj.GetVar("ControlAlgoZENNEDEX.NomSpeed"));
			// The motor page's PIUpdate is the control algorithm's PICall.
			prj.PutVar("MotorZENNEDEX.PIUpdate", "1");
			Assert.Equal(2000, prj.GetVar("ControlAlgoZENNEDEX.NomSpeedVal"));
			// 2^15 * 2000 / N_Speed 15000.
			Assert.Equal(4369, prj.GetVar("ControlAlgoZENNEDEX.SPEED_MAX_TARGET"));
		}

		[Fact]
		public void FocControlPanelDirectionSignsTheSpeedReference()
		{
			XMLNETKBSProject prj = Open("Foc");
			prj.SendEvent("ControlPanelZENNEDEX", "optForward", "Click", "True");
			// The forward value is read before reversing, so the check shows that reverse negates
			// exactly that value.
			int forward = (int)prj.GetVar("ControlPanelZENNEDEX.DEFAULT_SPEED_REF");
			prj.SendEvent("ControlPanelZENNEDEX", "optReverse", "Click", "True");
			Assert.True(forward > 0);
			Assert.Equal(-forward, prj.GetVar("ControlPanelZENNEDEX.DEFAULT_SPEED_REF"));
		}

		[Fact]
		public void FocDriveUserDeadTimeIsQuantisedToTimerCounts()
		{
			XMLNETKBSProject prj = Open("Foc");
			prj.SendEvent("DriveZENNEDEX", "optUserPS", "Click", "True");
			prj.SendEvent("DriveZENNEDEX", "txtDeadTime", "Change", "0.75");
			// 0.75 us at 66 counts per us is 49.5, rounded up to 50.
			Assert.Equal(50, prj.GetVar("DriveZENNEDEX.DeadTimeCount"));
			// The same 50 counts reach the control algorithm page as the hex text "0x32".
			Assert.Equal("0x32", prj.GetVar("ControlAlgoZENNEDEX.CCU6_DEADTIME"));
		}

		[Fact]
		public void FocSensorCompareMatchClaimsItsChannel()
		{
			XMLNETKBSProject prj = Open("Foc");
			prj.SendEvent("SensorZENNEDEX", "CbCompareMatch", "Click", "Channel 2");
			// Choosing Channel 2 marks that ADC channel as taken and keeps the chosen text.
			Assert.Equal(1, prj.GetVar("SensorZENNEDEX.ADC_Ch2_Set"));
			Assert.Equal("Channel 2", prj.GetVar("SensorZENNEDEX.CompareMatchVal"));
		}

		[Fact]
		public void Foc878PutVarPICallRunsTheSharedCommonOnTheDeviceData()
		{
			XMLNETKBSProject prj = Open("Foc878");
			// Foc878 is left on its default PWM here, which gives N_Speed 15000.
			Assert.Equal(iDAvE.Validation.ValidationCode.OK, prj.PutVar("ControlAlgoZENNEDEX.PICall", "1").code);
			Assert.Equal(15000, prj.GetVar("ControlAlgoZENNEDEX.N_Speed"));
			// 2^19 / N_Speed, rounded.
			Assert.Equal(35, prj.GetVar("ControlAlgoZENNEDEX.NORM_SPEED"));
		}

		[Fact]
		public void Foc878ControlPanelDirectionSignsTheSpeedReference()
		{
			XMLNETKBSProject prj = Open("Foc878");
			// PICall is put first so that N_Speed is set before the speed reference is derived
			// from it.
			prj.PutVar("ControlAlgoZENNEDEX.PICall", "1");
			prj.SendEvent("ControlPanelZENNEDEX", "optReverse", "Click", "True");
			// 1000 rpm with N_Speed 15000: 32768 * 1000 / 15000 = 2184, negated for reverse.
			Assert.Equal(-2184, prj.GetVar("ControlPanelZENNEDEX.DEFAULT_SPEED_REFERENCE"));
		}

		[Fact]
		public void Foc878UserSpeedGainReachesItsHexGainAtOnce()
		{
			XMLNETKBSProject prj = Open("Foc878");
			prj.SendEvent("ControlAlgoZENNEDEX", "optUserPI", "Click", "True");
			prj.SendEvent("ControlAlgoZENNEDEX", "txtSpeedFOCPGain", "Change", "2");
			// 2 * 512 - 1, from this update's gain, not the previous one.
			Assert.Equal("0x3FF", prj.GetVar("ControlAlgoZENNEDEX.DEFAULT_SPEED_KP"));
		}

		[Fact]
		public void Foc878FunctionSpeedGainBoxSelectsItsFunction()
		{
			XMLNETKBSProject prj = Open("Foc878");
			prj.SendEvent("ControlPanelZENNEDEX", "Set_Proportional_Gain_Speed", "Click", "True");
			Assert.Equal(1, prj.GetVar("ControlPanelZENNEDEX.SetPGSpeed"));
		}

		[Fact]
		public void Foc878SensorCompareMatchMovesTheAuxiliaryChannels()
		{
			XMLNETKBSProject prj = Open("Foc878");
			// Taking Channel 0 for compare match moves the first auxiliary input to Channel 1, and
			// ADC_Ch1_Set becomes 3.
			prj.SendEvent("SensorZENNEDEX", "CbCompareMatch", "Click", "Channel 0");
			Assert.Equal(0, prj.GetVar("SensorZENNEDEX.ADC_Ch0_Set"));
			Assert.Equal(3, prj.GetVar("SensorZENNEDEX.ADC_Ch1_Set"));
			Assert.Equal("Channel 1", prj.GetVar("SensorZENNEDEX.Auxiliary1Val"));
		}

		[Fact]
		public void Block023ControlTechniqueWithHallSelectsTheBlockDiagram()
		{
			XMLNETKBSProject prj = Open("Block023");
			// The commutation type is chosen before the control technique. Hall sensor plus
			// speed-inner-current control gives SCCH and the "8BitSCCH" diagram.
			prj.SendEvent("ControlAlgoZENNEDEX", "CbCommutationType", "Click", "Hall Sensor");
			prj.SendEvent("ControlAlgoZENNEDEX", "CbControlTechnique", "Click", "Speed Inner Current Control");
			Assert.Equal(1, prj.GetVar("ControlAlgoZENNEDEX.SCCH"));
			Assert.Equal("8BitSCCH", prj.GetVar("ControlAlgoZENNEDEX.BlockDiagramImage"));
			Assert.Equal(500f, prj.GetVar("ControlPanelZENNEDEX.RampupTimeVal"));
			// The dialog state names the same diagram image.
			Assert.Contains("8BitSCCH", prj.GetDialogState("ControlAlgoZENNEDEX"));
		}

		[Fact]
		public void Block023PutVarRecomputesThePwmTimer()
		{
			XMLNETKBSProject prj = Open("Block023");
			Assert.Equal(iDAvE.Validation.ValidationCode.OK, prj.PutVar("ControlAlgoZENNEDEX.PWMFrequencyVal", "20").code);
			// 66 MHz timer clock / 20 kHz, and 24 MHz * 50 us - 1.
			Assert.Equal(3300, prj.GetVar("ControlAlgoZENNEDEX.PULSE_PERIOD"));
			// T13Period is PULSE_PERIOD less one, as four hex digits: 3300 - 1 = 3299 = 0x0CE3.
			Assert.Equal("0x0CE3", prj.GetVar("ControlAlgoZENNEDEX.T13Period"));
			Assert.Equal(1199, prj.GetVar("ControlAlgoZENNEDEX.T13Count"));
		}

		[Fact]
		public void Block024UserSpeedGainIsScaledBySharedCommon()
		{
			XMLNETKBSProject prj = Open("Block024");
			prj.SendEvent("ControlPanelZENNEDEX", "optUserDefined", "Click", "True");
			// User-defined gains are only taken after optUserDefined is clicked, and "2.5" parses
			// as 2.5 under the invariant culture.
			prj.SendEvent("ControlPanelZENNEDEX", "txtSpeedPGain", "Change", "2.5");
			Assert.Equal(2.5f, prj.GetVar("ControlPanelZENNEDEX.SpeedKpVal"));
			// Kp * 2^15 / 64.
			Assert.Equal(1280, prj.GetVar("ControlAlgoZENNEDEX.SpeedKpHex"));
		}

		[Fact]
		public void Block024EnGraphTickedEnablesTheGraphBoxes()
		{
			XMLNETKBSProject prj = Open("Block024");
			// The control panel is enabled first, then the graph box is ticked.
			prj.SendEvent("ControlPanelZENNEDEX", "OptControlPanelEn", "Click", "True");
			prj.SendEvent("ControlPanelZENNEDEX", "ChkboxEnGraph", "Click", "True");
			Assert.Equal(1, prj.GetVar("ControlPanelZENNEDEX.EnGraphDisplay"));
			XmlDocument state = new XmlDocument();
			state.LoadXml(prj.GetDialogDef("ControlPanelZENNEDEX"));
			// The frame's Enabled state is read from the dialog definition, found by an XPath on
			// its Name attribute anywhere in the document.
			Assert.Equal("True", ((XmlElement)state.SelectSingleNode("//*[@Name='FrmSCCGraphParam']")).GetAttribute("Enabled"));
		}
	}
}
