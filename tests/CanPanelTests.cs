/*
 * Runs the CAN control panel add-in on its own STA thread and drives it from xUnit tests, with
 * control reads and writes marshalled to that thread through the host form's Invoke. One fixture
 * is shared by the whole test class. Each test connects to a simulated board picked through the
 * CANCOMM_BOARD environment variable, and each test's Dispose disconnects, so the next test starts
 * from DISCONNECT. Handlers already on the controller's private state and direction events are
 * detached while the fixture lives and are put back in its Dispose. Tests read the panel by
 * control name, and read its private MotorControlPanel fields by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CANControlPanel;
using Xunit;

namespace DAvE.Tests
{
    /// <summary>
    /// The CAN control panel add-in on its own UI thread, opened as the host opens it (Open, Show),
    /// talking through CANComm.dll to the simulated board (libCANComm.so, CANCOMM_BOARD).
    /// </summary>
    public sealed class CanPanelFixture : IDisposable
    {
        /// <summary>
        /// The form handed to Open as the host; its only IAccessGUI member returns the wait cursor
        /// as the progress indicator.
        /// </summary>
        private sealed class HostForm : Form, iDAvE.IAccessGUI
        {
            public object ProgressIndicator { get { return Cursors.WaitCursor; } }
        }

        /// <summary>
        /// The port name given to Controller.Connect, both by Connect and by tests that open or
        /// close the connection directly.
        /// </summary>
        public const string Port = "DRIVEMONITOR";
        private readonly Thread ui;
        private HostForm host;
        public iDAvE.IAddIn AddIn;
        public Form Panel;

        // The controller is one per process: panels opened before this one (the main window's,
        // in the GUI tests) stay off its events while these tests run, so only this panel
        // follows the board.
        private static readonly FieldInfo[] events =
        {
            typeof(Controller).GetField("OnStateChange", BindingFlags.NonPublic | BindingFlags.Instance),
            typeof(Controller).GetField("OnDirChange", BindingFlags.NonPublic | BindingFlags.Instance)
        };
        /// <summary>
        /// Snapshot of each event's handlers, index-matched to events; it is removed before the
        /// panel opens and combined back in Dispose.
        /// </summary>
        private readonly Delegate[] others = new Delegate[events.Length];

        public CanPanelFixture()
        {
            // The constructor blocks on this until AddIn and Panel are assigned on the UI thread,
            // so tests never see them null.
            ManualResetEvent ready = new ManualResetEvent(false);
            // Read on the test thread before the UI thread starts, so the snapshot holds only
            // handlers that existed before this fixture.
            for (int i = 0; i < events.Length; i++)
                others[i] = (Delegate)events[i].GetValue(Controller.Instance);
            ui = new Thread(() =>
            {
                host = new HostForm();
                host.Show();
                AddIn = new CANControlPanelAddIn();
                // The removal runs before Open, so handlers the panel adds while opening are not
                // in the snapshot and stay subscribed.
                for (int i = 0; i < events.Length; i++)
                    events[i].SetValue(Controller.Instance, Delegate.Remove((Delegate)events[i].GetValue(Controller.Instance), others[i]));
                Panel = (Form)AddIn.Open(host, AppDomain.CurrentDomain.BaseDirectory, new string[] { "" });
                AddIn.Show(null);
                ready.Set();
                // Pumps the UI thread's messages until host closes; Invoke calls from tests are
                // served here.
                Application.Run(host);
            });
            // WinForms needs an STA thread; as a background thread, a stuck message loop does not
            // keep the test process alive.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
        }

        /// <summary>
        /// Runs f on the UI thread and blocks until it returns; the result is cast back to T.
        /// </summary>
        public T Ui<T>(Func<T> f) { return (T)host.Invoke(f); }
        public void Ui(Action a) { host.Invoke(a); }

        /// <summary>Polls on the UI thread until cond holds or the time is up.</summary>
        public bool WaitFor(Func<bool> cond, int ms = 8000)
        {
            // Polls about every 100 ms, so the default 8000 ms gives roughly 80 checks.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (Ui(cond)) return true;
                Thread.Sleep(100);
            }
            // One last check after the deadline, so a condition reached during the final sleep
            // still counts.
            return Ui(cond);
        }

        public Control Find(string name)
        {
            return Ui(() => Find(Panel, name));
        }

        /// <summary>
        /// Depth-first search through nested containers; returns the first control with that Name,
        /// or null.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == name) return c;
                Control inner = Find(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        public object PanelField(string name)
        {
            // Reads a private instance field of MotorControlPanel from Panel, on the UI thread.
            return Ui(() => typeof(CANControlPanel.MotorControlPanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Panel));
        }

        public void Click(string button) { Ui(() => ((Button)Find(Panel, button)).PerformClick()); }
        public string Text(string name) { return Ui(() => Find(Panel, name).Text); }
        public TargetState State { get { return Controller.Instance.TgtState; } }

        /// <summary>Connects (no reset prompt) to a board of the given kind and waits for its parameters.</summary>
        public void Connect(string board)
        {
            // Set before connecting so the simulated board takes this kind, for example
            // "SC,SENSORLESS,XC888".
            Environment.SetEnvironmentVariable("CANCOMM_BOARD", board);
            Ui(() => AddIn.Show(null));
            Assert.True(Ui(() => Controller.Instance.Connect(Port, false)));
            // Up to 15 s until the strategy exists, txtEndSpeed holds a real value (neither "XXXX"
            // nor empty) and the target is stopped.
            Assert.True(WaitFor(() => PanelField("strategy") != null && Find(Panel, "txtEndSpeed") != null
                && Find(Panel, "txtEndSpeed").Text != "XXXX" && Find(Panel, "txtEndSpeed").Text != ""
                && Controller.Instance.TgtState == TargetState.STOP, 15000));
        }

        public void Disconnect()
        {
            Ui(() =>
            {
                // Skips an already disconnected target, so this is called after every test and
                // again in the fixture's Dispose.
                if (Controller.Instance.TgtState != TargetState.DISCONNECT)
                    Controller.Instance.DisConnect();
            });
        }

        public void Dispose()
        {
            // Order: disconnect, close host so Application.Run returns, wait up to 5 s for the
            // thread, then restore the earlier handlers ahead of the panel's own.
            Disconnect();
            Ui(() => host.Close());
            ui.Join(5000);
            for (int i = 0; i < events.Length; i++)
                events[i].SetValue(Controller.Instance, Delegate.Combine(others[i], (Delegate)events[i].GetValue(Controller.Instance)));
        }
    }

    public class CanPanelTests : IClassFixture<CanPanelFixture>, IDisposable
    {
        private readonly CanPanelFixture p;

        public CanPanelTests(CanPanelFixture fixture) { p = fixture; }

        /// <summary>
        /// Leaves the shared panel disconnected after each test, so each Connect starts from a
        /// closed connection.
        /// </summary>
        public void Dispose() { p.Disconnect(); }

        [Fact]
        public void Connect_HandshakeBuildsTheStrategyTheBoardReports()
        {
            p.Connect("SC,SENSORLESS,XC888");
            Assert.Equal(TargetState.STOP, p.State);
            Assert.Equal("BC - SC - SensorLess -  XC888", p.Text("lblInfo"));
            Assert.IsType<CANControlPanel.UserControls.StrategySCBH>(p.PanelField("strategy"));
            Assert.Equal("500", p.Text("txtStartSpeed"));
            Assert.Equal("2000", p.Text("txtEndSpeed"));
            Assert.Equal("Disconnect", p.Text("btnConnect"));

            // Later status words go on with the same strategy: INIT is not sent again.
            object strategy = p.PanelField("strategy");
            Thread.Sleep(1500);
            Assert.Same(strategy, p.PanelField("strategy"));

            // Connect on an open connection closes it: it still returns true, and the button goes
            // back to "Connect".
            Assert.True(p.Ui(() => Controller.Instance.Connect(CanPanelFixture.Port, false)));
            Assert.Equal(TargetState.DISCONNECT, p.State);
            Assert.Equal("Connect", p.Text("btnConnect"));

            // Connected again: the strategy rebuilt from the INIT reply shows the open connection.
            Assert.True(p.Ui(() => Controller.Instance.Connect(CanPanelFixture.Port, false)));
            // Up to 500 tries 10 ms apart (about 5 s) for a new strategy object; the button text
            // is read in the same Invoke, so it belongs to that strategy.
            string shown = null;
            for (int i = 0; i < 500 && shown == null; i++, Thread.Sleep(10))
                shown = p.Ui(() => p.PanelField("strategy") != strategy ? p.Text("btnConnect") : null);
            Assert.Equal("Disconnect", shown);
        }

        [Fact]
        public void Connect_XE164BoardGetsThe16BitStrategy()
        {
            p.Connect("SC,SENSORLESS,XE164");
            Assert.Equal("BC - SC - SensorLess -  XE164", p.Text("lblInfo"));
            Assert.Equal("CANControlPanel.Strategies._16Bit.StrategySCBH", p.PanelField("strategy").GetType().FullName);
            // Words come low byte first from this board: 303 counts of 6.6 rpm.
            Assert.Equal("2000", p.Text("txtEndSpeed"));
        }

        [Fact]
        public void SetThenGet_ReadsBackWhatWasWritten()
        {
            p.Connect("SC,SENSORLESS,XC888");
            p.Ui(() => p.Find("txtEndSpeed").Text = "1500");
            // The Set sends the 1500 to the board; clearing the field first means only a Get that
            // reads the board back can fill it again.
            p.Click("btnSetParam");
            p.Ui(() => p.Find("txtEndSpeed").Text = "");
            p.Click("btnGetParam");
            Assert.True(p.WaitFor(() => p.Find("txtEndSpeed").Text == "1500"));
        }

        [Fact]
        public void SetThenGet_XE164TakesTheFieldsAsNumbers()
        {
            p.Connect("SC,SENSORLESS,XE164");
            p.Ui(() => p.Find("txtEndSpeed").Text = "1650");
            p.Click("btnSetParam");
            p.Ui(() => p.Find("txtEndSpeed").Text = "");
            p.Click("btnGetParam");
            Assert.True(p.WaitFor(() => p.Find("txtEndSpeed").Text == "1650"), p.Text("txtEndSpeed"));
        }

        [Fact]
        public void SetThenGet_XE164KeepsTheLargestGainPositive()
        {
            p.Connect("SC,SENSORLESS,XE164");
            // 64 is the field's maximum: its count is held at 32767 instead of wrapping negative.
            p.Ui(() => p.Find("txtpropGain").Text = "64");
            p.Click("btnSetParam");
            p.Ui(() => p.Find("txtpropGain").Text = "");
            p.Click("btnGetParam");
            Assert.True(p.WaitFor(() => p.Find("txtpropGain").Text == "63.896"), p.Text("txtpropGain"));
        }

        [Fact]
        public void StartStop_RunsTheMotorToTheEndSpeed()
        {
            p.Connect("SC,HALL,XC886");
            p.Click("btnStartStop");
            // Both the START state and the live speed of 2000 must hold in the same poll.
            Assert.True(p.WaitFor(() => p.State == TargetState.START && p.Find("tbRTSpeed").Text == "2000"));
            Assert.Equal("Stop", p.Text("btnStartStop"));
            p.Click("btnStartStop");
            Assert.True(p.WaitFor(() => p.State == TargetState.STOP && p.Find("tbRTSpeed").Text == "0"));
        }

        [Fact]
        public void Direction_ReverseIsKeptByTheBoard()
        {
            p.Connect("SC,SENSORLESS,XC888");
            p.Ui(() => ((RadioButton)p.Find("rbMotorDirRe")).PerformClick());
            // Forward on the panel only; a Get shows what the board holds.
            p.Ui(() => ((RadioButton)p.Find("rbMotorDirFw")).Checked = true);
            // Reverse was sent by the radio click; only the panel was switched to forward, so the
            // Get must bring reverse back.
            p.Click("btnGetParam");
            Assert.True(p.WaitFor(() => ((RadioButton)p.Find("rbMotorDirRe")).Checked));
        }

        [Fact]
        public void TrapReset_ClearsTheTrapOfAnOverSpeedStart()
        {
            p.Connect("SC,SENSORLESS,XC888");
            // 4400 rpm is above the motor's 4000 rpm maximum (NORM2): the board trips.
            p.Ui(() => p.Find("txtEndSpeed").Text = "4400");
            p.Click("btnSetParam");
            p.Click("btnStartStop");
            // The trip shows as status bit 3 set and the trap reset button enabled, while the
            // state stays STOP.
            Assert.True(p.WaitFor(() => p.Find("btnTrapReset").Enabled && p.Find("tbSWBit3").Text == "1"));
            Assert.Equal(TargetState.STOP, p.State);
            p.Click("btnTrapReset");
            // After the reset the bit clears and the button is disabled again.
            Assert.True(p.WaitFor(() => !p.Find("btnTrapReset").Enabled && p.Find("tbSWBit3").Text == "0"));
        }

        [Fact]
        public void Graph_PlotsTheTracesWhileRunning()
        {
            p.Connect("SC,SENSORLESS,XE164");
            p.Click("btnStartStop");
            p.Click("btnGetGraph");
            // The graph form is a private panel field; Visible is read on the UI thread.
            Form graph = (Form)p.PanelField("graphWindow");
            Assert.True(p.Ui(() => graph.Visible));
            // More than 20 traces within the default 8 s shows that the graph is fed while the
            // motor runs.
            Assert.True(p.WaitFor(() => TraceManager.Instance.TraceCounter > 20));
            Assert.Equal(3, TraceManager.Instance.NumberOfInitGraphs);
            // Stops the motor again; the per-test Dispose only disconnects.
            p.Click("btnStartStop");
        }

        [Fact]
        public void CloseAndHide_DisconnectTheBoardAndHideThePanel()
        {
            p.Connect("SC,SENSORLESS,XC888");
            p.Click("btnStartStop");
            Assert.True(p.WaitFor(() => p.State == TargetState.START));
            // As the program does when it ends (WorkspaceMgr.CloseAddins).
            Assert.True(p.Ui(() => p.AddIn.Close(true)));
            Assert.Equal(TargetState.DISCONNECT, p.State);
            Assert.False(p.Ui(() => p.Panel.Visible));

            // Hidden while another control has the focus.
            p.Connect("SC,SENSORLESS,XC888");
            p.Ui(() =>
            {
                p.Panel.ActiveControl = p.Find("btnGetParam");
                // Clears the panel's private exitFocused flag so Close(false) runs with another
                // control focused.
                typeof(CANControlPanel.MotorControlPanel).GetField("exitFocused", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p.Panel, false);
            });
            Assert.True(p.Ui(() => p.AddIn.Close(false)));
            Assert.Equal(TargetState.DISCONNECT, p.State);
            Assert.False(p.Ui(() => p.Panel.Visible));
        }

        [Fact]
        public void CloseBoxAndExitAfterAMessageBox_DisconnectAndHideThePanel()
        {
            p.Connect("SC,SENSORLESS,XC888");
            // Mono's MDI close box calls Close().
            p.Ui(() => p.Panel.Close());
            // Either outcome passes: the form may be disposed or only hidden, but it must not stay
            // visible.
            Assert.False(p.Ui(() => p.Panel.IsDisposed || p.Panel.Visible));
            Assert.Equal(TargetState.DISCONNECT, p.State);

            p.Connect("SC,SENSORLESS,XC888");
            // Exit is the active control, but a message box took its focus: Mono raises no
            // GotFocus for the click that follows.
            p.Ui(() =>
            {
                p.Panel.ActiveControl = p.Find("btnExit");
                // Clears the flag that a GotFocus on Exit would set, just as the message box case
                // leaves it.
                typeof(CANControlPanel.MotorControlPanel).GetField("exitFocused", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p.Panel, false);
            });
            p.Click("btnExit");
            Assert.Equal(TargetState.DISCONNECT, p.State);
            Assert.False(p.Ui(() => p.Panel.Visible));
        }

        [Fact]
        public void Download_SendsAHexFileByCanAndByJtag()
        {
            // Uses the hex file copied to the test output folder under data/can.
            string hex = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "can", "blink.hex");
            // DownloadToTgt returns success as a bool; the detail of the last call is read back
            // through GetErrorMessage.
            Assert.True(CANCommAPI.DownloadToTgt(hex, (int)DownloadMethod.CAN));
            Assert.StartsWith("Download successful (CAN): 32 bytes", CANCommAPI.GetErrorMessage());
            Assert.True(CANCommAPI.DownloadToTgt(hex, (int)DownloadMethod.JTAG));
            Assert.StartsWith("Download successful (JTAG)", CANCommAPI.GetErrorMessage());
        }
    }
}
