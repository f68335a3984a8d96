using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iDAvE;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// The UART motor control panel (UARTControlPanel) as the program joins it: the add-in loaded from its KB
	/// folder and opened (as the core's BuildAddinsTree does), its panel connected over a serial
	/// port to the simulated board (stubs/UartBoard) on a pty. The test host runs with the pty shim
	/// preloaded (LD_PRELOAD, see the README), as the program does.
	/// </summary>
	public class UartPanelTests : IDisposable
	{
		private static readonly string kb = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB")) + Path.DirectorySeparatorChar;
		private static readonly string addinDir = kb + "UART Control Panel" + Path.DirectorySeparatorChar;
		private readonly string port = Path.Combine(Path.GetTempPath(), "ttyUART" + Guid.NewGuid().ToString("N").Substring(0, 8));
		private readonly Process board;
		private readonly Form mdi = new Form();
		private readonly IAddIn addIn;
		private readonly Form panel;
		private readonly object controller;

		public UartPanelTests()
		{
			board = Process.Start(new ProcessStartInfo(addinDir + "uartboard", "\"" + port + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			board.StandardOutput.ReadLine();
			mdi.IsMdiContainer = true;
			mdi.Show();
			Assembly asm = Assembly.LoadFrom(addinDir + "UARTControlPanel.dll");
			addIn = (IAddIn)asm.CreateInstance("UARTControlPanel.ControlPanelAddIn");
			panel = (Form)addIn.Open(mdi, kb, new string[] { "UART Control Panel/UARTControlPanel.dll.config" });
			addIn.Show(null);
			controller = asm.GetType("UARTControlPanel.Controller").GetField("Instance").GetValue(null);
		}

		public void Dispose()
		{
			addIn.Close(true);
			mdi.Dispose();
			board.Kill();
			board.WaitForExit();
			File.Delete(port);
		}

		private object Field(object obj, string name)
		{
			return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
		}

		private void Click(string button)
		{
			((Button)Field(panel, button)).PerformClick();
		}

		private string State
		{
			get { return controller.GetType().GetProperty("TgtState").GetValue(controller, null).ToString(); }
		}

		// Pumps the panel's messages until the condition holds or ten seconds pass.
		private bool WaitFor(Func<bool> condition)
		{
			for (int i = 0; i < 200 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return condition();
		}

		private static IEnumerable<Control> Controls(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
		}

		[Fact]
		public void ConnectsRunsTheMotorAndStopsIt()
		{
			((ComboBox)Field(panel, "cbComPort")).Text = port;
			Click("btnConnect");

			Assert.Equal("CONNECT", State);
			Assert.Equal("BC - SC - SensorLess - XC888", ((Label)Field(panel, "lblInfo")).Text);
			Control strategy = ((GroupBox)Field(panel, "grpStrgyContainer")).Controls[0];
			Assert.Equal("StrategySCBH", strategy.GetType().Name);
			// NORM1 and NORM2 are asked for by the strategy's timer, then a GET reads every value.
			Assert.True(WaitFor(() => (bool)Field(strategy, "norm2Flag")));
			Click("btnGetParam");
			TextBox endSpeed = (TextBox)Field(strategy, "txtEndSpeed");
			Assert.True(WaitFor(() => endSpeed.Text == "3000"));

			Click("btnStartStop");
			Assert.Equal("START", State);
			TextBox rtSpeed = (TextBox)Field(strategy, "tbRTSpeed");
			Assert.True(WaitFor(() => rtSpeed.Text == "3000"));
			// The running board sends its traces: the graphs are set up from the INIT reply's mask.
			Assert.True(WaitFor(() => ((Button)Field(panel, "btnGetGraph")).Enabled));

			Click("btnStartStop");
			Assert.Equal("STOP", State);
			Assert.True(WaitFor(() => rtSpeed.Text == "0"));

			Click("btnConnect");
			Assert.Equal("DISCONNECT", State);
		}

		[Fact]
		public void ASpeedAboveTheMaximumTrapsTheMotorUntilTrapReset()
		{
			((ComboBox)Field(panel, "cbComPort")).Text = port;
			Click("btnConnect");
			Control strategy = ((GroupBox)Field(panel, "grpStrgyContainer")).Controls[0];
			Assert.True(WaitFor(() => (bool)Field(strategy, "norm2Flag")));
			Click("btnGetParam");
			TextBox endSpeed = (TextBox)Field(strategy, "txtEndSpeed");
			Assert.True(WaitFor(() => endSpeed.Text == "3000"));

			endSpeed.Text = "6000";
			Click("btnSetParam");
			Click("btnStartStop");
			Button trapReset = (Button)Field(panel, "btnTrapReset");
			Button startStop = (Button)Field(panel, "btnStartStop");
			Assert.True(WaitFor(() => trapReset.Enabled));
			Assert.False(startStop.Enabled);
			Assert.Equal("STOP", State);

			Click("btnTrapReset");
			Assert.True(WaitFor(() => startStop.Enabled && !trapReset.Enabled));
			Click("btnConnect");
		}

		[Fact]
		public void SetSendsNoValueForAnEmptyBox()
		{
			((ComboBox)Field(panel, "cbComPort")).Text = port;
			Click("btnConnect");
			Control strategy = ((GroupBox)Field(panel, "grpStrgyContainer")).Controls[0];
			// After NORM2 the strategy reads every value by itself; then the link is let go quiet.
			Assert.True(WaitFor(() => ((Hashtable)Field(strategy, "parameters")).Values.Cast<object>().All(p => (bool)Field(p, "DataIntact"))));
			DateTime quiet = DateTime.Now.AddSeconds(1);
			WaitFor(() => DateTime.Now > quiet);
			TextBox endSpeed = (TextBox)Field(strategy, "txtEndSpeed");
			Assert.Equal("3000", endSpeed.Text);

			endSpeed.Text = "";
			Click("btnSetParam");
			Click("btnGetParam");
			Assert.True(WaitFor(() => endSpeed.Text != ""));
			Assert.Equal("3000", endSpeed.Text);
			Click("btnConnect");
		}

		[Fact]
		public void TheGraphZoomsInAStep()
		{
			Form graph = (Form)Field(panel, "graphWindow");
			graph.Show();
			Button zoomIn = (Button)Field(graph, "btnZoomPlus");
			zoomIn.PerformClick();
			Assert.Equal("111 %", ((Label)Field(graph, "lblZoomIndex")).Text);
			Assert.True(zoomIn.Enabled && ((Button)Field(graph, "btnZoomMinus")).Enabled);
		}

		[Fact]
		public void ExitAfterAMessageBoxDisconnectsAndHidesThePanel()
		{
			((ComboBox)Field(panel, "cbComPort")).Text = port;
			Click("btnConnect");
			Assert.Equal("CONNECT", State);
			// Exit is the active control, but a message box took its focus: Mono raises no GotFocus
			// for the click that follows.
			panel.ActiveControl = (Button)Field(panel, "btnExit");
			panel.GetType().GetField("exitFocused", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, false);
			Click("btnExit");
			Assert.Equal("DISCONNECT", State);
			Assert.False(panel.Visible);
		}

		[Fact]
		public void SerialDownloadProgramsTheBoardsFlashAndRefusesABrokenImage()
		{
			// The loader is run from the program's folder, where the program is started.
			string cwd = Environment.CurrentDirectory;
			string broken = port + ".hex";
			Environment.CurrentDirectory = Path.GetDirectoryName(kb.TrimEnd(Path.DirectorySeparatorChar));
			try
			{
				object fload = panel.GetType().Assembly.CreateInstance("UARTControlPanel.Downloader.FloadDownloader");
				MethodInfo download = fload.GetType().GetMethod("Download");
				object[] args = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "can", "blink.hex"), "", port, null };
				Assert.True((bool)download.Invoke(fload, args));
				Assert.Equal("Download Successful", args[3]);
				byte[] flash = File.ReadAllBytes(port + ".flash");
				Assert.Equal(0x10, flash[0]);
				Assert.Equal(0x2F, flash[0x1F]);

				File.WriteAllText(broken, ":10000000101112131415161718191A1B1C1D1E1F00\n:00000001FF\n");
				args = new object[] { broken, "", port, null };
				Assert.False((bool)download.Invoke(fload, args));
				Assert.Equal("Download failed ", args[3]);
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
				File.Delete(port + ".flash");
				File.Delete(broken);
			}
		}

		[Fact]
		public void XC864BoardsReconnectAndTheBoardsAfterThemShowNumbers()
		{
			// A "No Response" box is closed: a connect that fails fails the test instead of hanging it.
			using (System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 500 })
			{
				close.Tick += delegate
				{
					Form top = Application.OpenForms[Application.OpenForms.Count - 1];
					if (top.Modal)
						top.Close();
				};
				close.Start();
				// An XC864 voltage control (Hall) board, an XC864 speed control board, then the XC888.
				foreach (string kind in new[] { "1 1 5", "2 2 5", "" })
				{
					string link = kind == "" ? port : port + kind[0];
					Process xc864 = kind == "" ? null : Process.Start(new ProcessStartInfo(addinDir + "uartboard", "\"" + link + "\" " + kind) { UseShellExecute = false, RedirectStandardOutput = true });
					try
					{
						if (xc864 != null)
							xc864.StandardOutput.ReadLine();
						((ComboBox)Field(panel, "cbComPort")).Text = link;
						for (int i = 0; i < 2; i++)
						{
							Click("btnConnect");
							Assert.Equal("CONNECT", State);
							Control strategy = ((GroupBox)Field(panel, "grpStrgyContainer")).Controls[0];
							Assert.True(WaitFor(() => ((Hashtable)Field(strategy, "parameters")).Values.Cast<object>().All(p => (bool)Field(p, "DataIntact"))));
							Assert.DoesNotContain(Controls(strategy), c => c is TextBox && (c.Text == "NaN" || c.Text.Contains("Infinity")));
							Click("btnConnect");
							// As one connects again: a second later.
							DateTime again = DateTime.Now.AddSeconds(1);
							WaitFor(() => DateTime.Now > again);
						}
					}
					finally
					{
						if (xc864 != null)
						{
							xc864.Kill();
							xc864.WaitForExit();
							File.Delete(link);
						}
					}
				}
			}
		}
	}
}
