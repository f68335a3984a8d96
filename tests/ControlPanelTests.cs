using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ControlPanel;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The RS232 motor control panel (ControlPanel) as the program joins it: the add-in opened with its
	/// configuration (IAddIn.Open, as the core's BuildAddinsTree does), its Controller driving the
	/// simulated board (stubs/moncom). The save/stop prompts of Connect/DisConnect are dialogs, so the
	/// tests hand the controller quiet load/save functions, except where a saved set is loaded.
	/// </summary>
	public class ControlPanelTests : IClassFixture<ControlPanelTests.Panel>
	{
		public class Panel : IDisposable
		{
			public readonly Form Mdi = new Form();
			public readonly ControlPanelAddIn AddIn = new ControlPanelAddIn();
			public readonly Form Form;

			public Panel()
			{
				Mdi.IsMdiContainer = true;
				string kb = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB")) + Path.DirectorySeparatorChar;
				Form = (Form)AddIn.Open(Mdi, kb, new string[] { "AddIns/ControlPanel/ControlPanel.xml" });
				// The timer ticks are marshalled to the panel's thread: it needs its handle.
				IntPtr handle = Form.Handle;
			}

			public void Dispose()
			{
				Release();
				Mdi.Dispose();
			}

			// A running motor is stopped first: DisConnect would ask whether to stop it.
			public static void Release()
			{
				Controller ctl = Controller.Instance;
				ctl.loadFunc = delegate { };
				ctl.saveFunc = delegate { };
				if (ctl.TgtState == TargetState.START)
					ctl.StartStop();
				if (ctl.TgtState != TargetState.DISCONNECT)
					ctl.DisConnect();
			}
		}

		private readonly Panel panel;
		private readonly Controller ctl = Controller.Instance;

		public ControlPanelTests(Panel panel)
		{
			this.panel = panel;
			Panel.Release();
		}

		// Connects with the board's parameters set for a run at 3000 rpm, ramped in 2 s.
		private void ConnectForRun()
		{
			ctl.Connect("COM1", BaudRate.BAUDRATE115200);
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDENDREF, 3000));
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.RAMPUPTIME, 2000f));
			ctl.ApplyChanges();
		}

		private Control Find(string name)
		{
			return panel.Form.Controls.Find(name, true)[0];
		}

		private static void Wait(int ms)
		{
			Thread.Sleep(ms);
		}

		[Fact]
		public void OpenedPanelConnectsAndSynchronisesTheBoardParameters()
		{
			Assert.True(((ComboBox)Find("cbTargetList")).Items.Contains("Motor board (bootstrap loader)"));

			ctl.Connect("COM1", BaudRate.BAUDRATE115200);

			Assert.Equal(TargetState.STOP, ctl.TgtState);
			Assert.Equal(CtrlrType.SC, ctl.ControllerType);
			Assert.Equal(HWBoardType.BTS, ctl.BoardType);
			Assert.Equal((ushort)4000, ctl.GetParamValue(TAGTABLE.MTRNOMSPD));
			Assert.Equal(10f, ctl.GetParamValue(TAGTABLE.KCCONST));
			Assert.Equal("Disconnect", Find("btnConnect").Text);

			// An 8-bit target's floats are written swapped, as they are read.
			MonCom mon = MonCom.Instance;
			DataWidth width = mon.MonComDataWidth;
			Parameter kc = new Parameter("kc", 12.5f, 0f, 100f, ParamType.CONST, PARAMINDEX.KC_CONST, false, null, null, CtrlrType.ALL, "F", 3);
			kc.TargetVal = 12.5f;
			mon.MonComDataWidth = DataWidth.Bits_8;
			mon.SetParamValue(kc);
			object read = mon.GetParamValue(kc);
			mon.MonComDataWidth = width;
			kc.TargetVal = 10f;
			mon.SetParamValue(kc);
			Assert.Equal(12.5f, read);

			ctl.DisConnect();
			Assert.Equal(TargetState.DISCONNECT, ctl.TgtState);
		}

		[Fact]
		public void AppliedSpeedReferenceDrivesTheMotorAndARangeErrorIsRefused()
		{
			ctl.Connect("COM1", BaudRate.BAUDRATE115200);

			Assert.NotEqual(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDENDREF, 5000));
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDENDREF, 3000));
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.RAMPUPTIME, 200f));
			ctl.ApplyChanges();
			ctl.StartStop();
			Assert.Equal(TargetState.START, ctl.TgtState);
			Wait(1500);
			Assert.InRange((short)ctl.GetParamValue(TAGTABLE.SPDCC6X), (short)2900, (short)3100);

			ctl.StartStop();
			Assert.Equal(TargetState.STOP, ctl.TgtState);
		}

		[Fact]
		public void OverCurrentTrapsTheBoardUntilTrapReset()
		{
			ctl.Connect("COM1", BaudRate.BAUDRATE115200);
			// A 1 ms ramp to full speed takes more current than the board's full scale.
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.RAMPUPTIME, 1f));
			Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDENDREF, 4000));
			ctl.ApplyChanges();
			// From rest (an earlier test may have just stopped the motor).
			for (int i = 0; i < 30 && (short)ctl.GetParamValue(TAGTABLE.SPDCC6X) != 0; i++)
				Wait(100);
			ctl.StartStop();
			Wait(300);

			short status = (short)ctl.GetParamValue(TAGTABLE.STATUSWORD);
			Assert.NotEqual(0, status & 32);
			Assert.Equal(TargetState.STOP, ctl.TgtState);
			Assert.True(Find("btnTrapReset").Enabled);

			ctl.TrapReset();
			status = (short)ctl.GetParamValue(TAGTABLE.STATUSWORD);
			Assert.Equal(0, status & 32);
		}

		[Fact]
		public void SamplingReadsThreeTracesAndTheGraphWindowPlotsThem()
		{
			ConnectForRun();
			ctl.StartStop();
			string[] vars = { TAGTABLE.SPDCC6X, TAGTABLE.CURRENT, TAGTABLE.SPDREF };
			ctl.SelGPParam.Clear();
			ctl.SelGPParam.AddRange(vars);
			ctl.GraphTableData.Clear();
			ctl.GraphTableData.AddRange(vars);
			ctl.SampleTime = 2;

			ctl.GetGraphics();
			Assert.True(GraphicFlags.Started);
			Wait(100);
			ctl.GraphicsReady();
			Assert.True(GraphicFlags.Ready);
			ctl.ReadGraphicsData();
			Assert.Equal(200, ctl.GetBuffer(TAGTABLE.SPDCC6X).Count);
			Assert.Equal(3000.0, (double)ctl.GetBuffer(TAGTABLE.SPDREF)[0], 0);

			using (GraphDialog graphs = new GraphDialog(panel.Form))
			{
				Assert.Equal(3, graphs.Controls.Count);
				AxNTGRAPHLib.AxNTGraph plot = (AxNTGRAPHLib.AxNTGraph)graphs.Controls[0].Controls[0];
				// Two points per sample draw the steps.
				Assert.Equal(400, plot.GetElementY(0).Length);
				Assert.Equal((double)ctl.GetBuffer(TAGTABLE.SPDCC6X)[199], plot.GetElementY(0)[399]);
			}
			// Of a block longer than the 200 samples, the newest 200 are kept.
			double[] block = new double[250];
			block[249] = 1;
			Assert.True(Archive.Instance.LogAllBuffers(TAGTABLE.SPDCC6X, block));
			Assert.Equal(200, ctl.GetBuffer(TAGTABLE.SPDCC6X).Count);
			Assert.Equal(1.0, (double)ctl.GetBuffer(TAGTABLE.SPDCC6X)[199]);
			ctl.StartStop();
		}

		[Fact]
		public void ClosedByItsWindowThePanelDisconnectsAndHidesUndisposed()
		{
			ctl.Connect("COM1", BaudRate.BAUDRATE115200);
			// Valid entries: a close that validates the form (Mono's WM_CLOSE) has no message to show.
			Find("cbGenComPort").Text = "COM1";
			Find("tbTriggerLevel").Text = "0";
			// Mono's MDI close box calls Close().
			panel.Form.Close();
			Assert.False(panel.Form.IsDisposed);
			Assert.False(panel.Form.Visible);
			Assert.Equal(TargetState.DISCONNECT, ctl.TgtState);
		}

		[Fact]
		public void SavedParameterSetIsWrittenBackAndOneOfAnotherStrategyRefused()
		{
			string file = Path.Combine(Path.GetTempPath(), "cp" + Guid.NewGuid().ToString("N") + ".csp");
			try
			{
				ctl.Connect("COM1", BaudRate.BAUDRATE115200);
				Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDREF, 2500));
				ctl.ApplyChanges();
				ctl.SaveOptionFile(file);
				Assert.Equal(ErrCode.SUCCESS, ctl.SetParamValue(TAGTABLE.SPDREF, 1000));
				ctl.ApplyChanges();
				ctl.DisConnect();

				// Connect asks the panel's LoadOption, which takes the set already loaded.
				ctl.loadFunc = new LoadSaveDelegate(delegate(bool flag) { });
				ctl.loadParams = new SaveParams();
				ctl.loadParams.DeSerializeData(file);
				ctl.Connect("COM1", BaudRate.BAUDRATE115200);
				ctl.DisConnect();
				ctl.Connect("COM1", BaudRate.BAUDRATE115200);
				Assert.Equal(2500, ctl.GetParamValue(TAGTABLE.SPDREF));
				ctl.DisConnect();

				ctl.loadParams = new SaveParams();
				ctl.loadParams.DeSerializeData(file);
				ctl.loadParams.ctrlType = CtrlrType.CC;
				Exception e = Assert.ThrowsAny<Exception>(() => ctl.Connect("COM1", BaudRate.BAUDRATE115200));
				Assert.Contains("do not match", e.Message);
				Assert.Equal(TargetState.DISCONNECT, ctl.TgtState);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void AParameterFileThatFailsToLoadIsDroppedAndThePortKept()
		{
			string file = Path.Combine(Path.GetTempPath(), "cp" + Guid.NewGuid().ToString("N") + ".csp");
			File.WriteAllText(file, "not a parameter set\n");
			ComboBox port = (ComboBox)Find("cbGenComPort");
			port.SelectedItem = "COM1";
			// Mono's file dialog opens on the Desktop folder and stops at a message where there is none.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			// Load Params: the file dialog (Mono's own form) is given the file, the message that
			// tells why it failed is closed.
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
			answer.Tick += delegate
			{
				Form top = Application.OpenForms[Application.OpenForms.Count - 1];
				foreach (Control c in top.Controls)
					if (c is ComboBox && c.Text == "")
						c.Text = file;
				foreach (Control c in top.Controls)
					if (c.Text == "Open")
					{
						((Button)c).PerformClick();
						return;
					}
				top.Close();
			};
			answer.Start();
			try
			{
				panel.Form.GetType().GetMethod("Button_LoadOpt_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel.Form, new object[] { null, EventArgs.Empty });
			}
			finally
			{
				answer.Dispose();
				File.Delete(file);
			}

			Assert.Equal("COM1", port.Text);
			ctl.Connect("COM1", BaudRate.BAUDRATE115200);
			Assert.Equal(TargetState.STOP, ctl.TgtState);
		}
	}
}
