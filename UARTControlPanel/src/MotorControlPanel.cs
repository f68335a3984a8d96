/*
 * Drives a motor board over a serial port from a Windows Forms panel. Connect opens the port
 * through Controller, the serial receive thread cuts incoming bytes into replies, and the INIT
 * reply decides which strategy page is built and shown. Later replies go to that strategy on the
 * UI thread, while Controller's state and direction events switch buttons, texts and the direction
 * radios. Start/stop, trap reset and connect go through Controller; Get, Set and direction changes
 * go through the strategy. A disconnect drops the strategy and the stored INIT reply, so the next
 * connection builds them anew.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using UARTControlPanel.Downloader;

namespace UARTControlPanel
{
    /// <summary>
    /// The runtime control panel over the serial port: connects to the board, builds the control
    /// strategy the board reports in its INIT reply, hands it the board's replies and drives
    /// start/stop, trap reset, direction, parameters, traces and downloads.
    /// </summary>
    public class MotorControlPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// UpdateHexFilePath appends these: Keil gives .H86, and Keil8, SDCC and Tasking give .Hex.
        /// </summary>
        private const string HexFileExtn = ".Hex";
        private const string H86FileExtn = ".H86";
        private const char space = ' ';
        private const char underscore = '_';
        /// <summary>
        /// These names are compared case-insensitively, so "keil8" or "SDCC" in any casing also
        /// match.
        /// </summary>
        private string compilerKeil8 = "Keil8";
        private string compilerKeil = "Keil";
        private string compilerSDCC = "SDCC";
        private string compilerTasking = "Tasking";

        public string ConfigFilePath = string.Empty;
        /// <summary>
        /// Shown while connect, download and set run on the UI thread; each restores the arrow in a
        /// finally block.
        /// </summary>
        public Cursor busyCursor = Cursors.WaitCursor;

        /// <summary>
        /// Controller.Instance; this form attaches its state and direction handlers to it in the
        /// constructor.
        /// </summary>
        private Controller curController;
        /// <summary>
        /// Null until LoadConfiguration runs; every use checks it for null and for disposal.
        /// </summary>
        private GraphControlForm graphWindow;
        /// <summary>
        /// The same object as strategyControl, seen through IStrategy; CreateStrategy sets it and a
        /// DISCONNECT clears it.
        /// </summary>
        private IStrategy strategy;
        private UserControl strategyControl;
        /// <summary>
        /// Start folder for Browse; UpdateHexFilePath sets it and Exit clears it.
        /// </summary>
        private string HexDirPath;
        private string hexFileToDownload = string.Empty;
        /// <summary>
        /// btnExit_Click acts only when this is true; the focus handlers set it, and Closing and
        /// CloseCP force it to true.
        /// </summary>
        private bool exitFocused = false;

        // Bytes of the board's replies not yet framed, and the INIT reply the strategy is made
        // from; both are filled by the serial receive thread.
        private ArrayList rxBuffer = new ArrayList();
        /// <summary>
        /// Null until an INIT reply arrives, and null again after a disconnect; ReplyLength reads
        /// it to choose the XC864 lengths.
        /// </summary>
        private byte[] ctrlInfo;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuControlPanel;
        private System.Windows.Forms.MenuItem menuGraph;
        private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox grpDownload;
        private System.Windows.Forms.TextBox tbHexPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.RadioButton rbFload;
        private System.Windows.Forms.RadioButton rbJTAG;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.GroupBox grpDirection;
        private System.Windows.Forms.RadioButton rbMotorDirFw;
        private System.Windows.Forms.RadioButton rbMotorDirRe;
        private System.Windows.Forms.GroupBox grpStrgyContainer;
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.Button btnGetParam;
        private System.Windows.Forms.Button btnSetParam;
        private System.Windows.Forms.Button btnTrapReset;
        private System.Windows.Forms.Button btnGetGraph;
        private System.Windows.Forms.Button btnExit;

        public MotorControlPanel()
        {
            // These handlers stay attached for the life of the form; DataReceived calls
            // SerialCom_DataReceived on the serial receive thread.
            curController = Controller.Instance;
            curController.OnStateChange += new StateChangeHandler(Controller_OnStateChange);
            curController.OnDirChange += new DirChangeHandler(Controller_OnDirChange);
            SerialCom.DataReceived += new DataReceivedDelegate(SerialCom_DataReceived);

            InitializeComponent();
            // The port list is read once, when the panel is built.
            foreach (string port in SerialCom.GetPortsNames())
            {
                cbComPort.Items.Add(port);
            }
            if (cbComPort.Items.Count > 0)
            {
                cbComPort.SelectedIndex = 0;
            }
            // This runs before graphWindow exists, which the null check in InitializeInitWin
            // allows.
            InitializeInitWin();
            // Calling the handler directly shows Forward at start without telling a strategy,
            // which is still null here.
            Controller_OnDirChange(new DirEventArgs(Direction.FORWARD));
        }

        public void LoadConfiguration()
        {
            // GraphControlForm's constructor points TraceManager's plot, init and clear delegates
            // at the new window, so calling this again moves them to the newer window.
            graphWindow = new GraphControlForm(this.MdiParent, this);
        }

        public RadioButton RadioForward
        {
            get { return rbMotorDirFw; }
        }

        public RadioButton RadioBackWard
        {
            get { return rbMotorDirRe; }
        }

        public Button GraphButton
        {
            get { return btnGetGraph; }
        }

        private void InitializeInitWin()
        {
            // Restores the disconnected look; Start and Trap Reset are enabled again only by the
            // trap switch in Controller_OnStateChange.
            btnConnect.Text = "Connect";
            btnStartStop.Text = "Start";
            SetConnected(false);
            btnStartStop.Enabled = false;
            btnGetGraph.Enabled = false;
            btnTrapReset.Enabled = false;
            TraceManager.Instance.ClearTrace(true);
            if (graphWindow != null && !graphWindow.IsDisposed)
            {
                graphWindow.Hide();
            }
        }

        private void SetConnected(bool connected)
        {
            // While connected, neither the port nor a download can be changed, and Get and Set
            // work only then.
            cbComPort.Enabled = !connected;
            grpDownload.Enabled = !connected;
            btnGetParam.Enabled = connected;
            btnSetParam.Enabled = connected;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuControlPanel = new System.Windows.Forms.MenuItem();
            this.menuGraph = new System.Windows.Forms.MenuItem();
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.grpDownload = new System.Windows.Forms.GroupBox();
            this.tbHexPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rbFload = new System.Windows.Forms.RadioButton();
            this.rbJTAG = new System.Windows.Forms.RadioButton();
            this.btnDownload = new System.Windows.Forms.Button();
            this.grpDirection = new System.Windows.Forms.GroupBox();
            this.rbMotorDirFw = new System.Windows.Forms.RadioButton();
            this.rbMotorDirRe = new System.Windows.Forms.RadioButton();
            this.grpStrgyContainer = new System.Windows.Forms.GroupBox();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.btnGetParam = new System.Windows.Forms.Button();
            this.btnSetParam = new System.Windows.Forms.Button();
            this.btnTrapReset = new System.Windows.Forms.Button();
            this.btnGetGraph = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grpConnection.SuspendLayout();
            this.grpDownload.SuspendLayout();
            this.grpDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuControlPanel });
            this.menuControlPanel.Index = 0;
            this.menuControlPanel.MergeOrder = 5;
            this.menuControlPanel.Text = "UART Control Panel";
            this.menuControlPanel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuGraph });
            this.menuGraph.Index = 0;
            this.menuGraph.Text = "Graph";
            this.menuGraph.Click += new System.EventHandler(this.btnGetGraph_Click);
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.cbComPort);
            this.grpConnection.Controls.Add(this.btnConnect);
            this.grpConnection.Controls.Add(this.lblInfo);
            this.grpConnection.Location = new System.Drawing.Point(6, 4);
            this.grpConnection.Size = new System.Drawing.Size(330, 100);
            this.grpConnection.Text = "Connection";
            this.cbComPort.Location = new System.Drawing.Point(10, 22);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(200, 21);
            this.btnConnect.Location = new System.Drawing.Point(220, 20);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 24);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.lblInfo.Location = new System.Drawing.Point(10, 56);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(310, 36);
            // 
            // grpDownload
            // 
            this.grpDownload.Controls.Add(this.tbHexPath);
            this.grpDownload.Controls.Add(this.btnBrowse);
            this.grpDownload.Controls.Add(this.rbFload);
            this.grpDownload.Controls.Add(this.rbJTAG);
            this.grpDownload.Controls.Add(this.btnDownload);
            this.grpDownload.Location = new System.Drawing.Point(342, 4);
            this.grpDownload.Size = new System.Drawing.Size(336, 100);
            this.grpDownload.Text = "Download";
            this.tbHexPath.Location = new System.Drawing.Point(10, 22);
            this.tbHexPath.Name = "tbHexPath";
            this.tbHexPath.Size = new System.Drawing.Size(240, 20);
            this.btnBrowse.Location = new System.Drawing.Point(256, 20);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 24);
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.rbFload.Checked = true;
            this.rbFload.Location = new System.Drawing.Point(10, 56);
            this.rbFload.Name = "rbFload";
            this.rbFload.Size = new System.Drawing.Size(80, 24);
            this.rbFload.Tag = DownloadMethod.CAN;
            this.rbFload.Text = "Serial";
            this.rbJTAG.Location = new System.Drawing.Point(96, 56);
            this.rbJTAG.Name = "rbJTAG";
            this.rbJTAG.Size = new System.Drawing.Size(80, 24);
            this.rbJTAG.Tag = DownloadMethod.JTAG;
            this.rbJTAG.Text = "JTAG";
            this.btnDownload.Location = new System.Drawing.Point(226, 56);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 24);
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.rbMotorDirFw);
            this.grpDirection.Controls.Add(this.rbMotorDirRe);
            this.grpDirection.Location = new System.Drawing.Point(6, 110);
            this.grpDirection.Size = new System.Drawing.Size(672, 46);
            this.grpDirection.Text = "Direction";
            this.rbMotorDirFw.Location = new System.Drawing.Point(10, 16);
            this.rbMotorDirFw.Name = "rbMotorDirFw";
            this.rbMotorDirFw.Size = new System.Drawing.Size(100, 24);
            this.rbMotorDirFw.Tag = Direction.FORWARD;
            this.rbMotorDirFw.Text = "Forward";
            this.rbMotorDirFw.Click += new System.EventHandler(this.Motor_Direction_Changed);
            this.rbMotorDirRe.Location = new System.Drawing.Point(120, 16);
            this.rbMotorDirRe.Name = "rbMotorDirRe";
            this.rbMotorDirRe.Size = new System.Drawing.Size(100, 24);
            this.rbMotorDirRe.Tag = Direction.BACKWARD;
            this.rbMotorDirRe.Text = "Reverse";
            this.rbMotorDirRe.Click += new System.EventHandler(this.Motor_Direction_Changed);
            // 
            // grpStrgyContainer
            // 
            this.grpStrgyContainer.Location = new System.Drawing.Point(6, 160);
            this.grpStrgyContainer.Name = "grpStrgyContainer";
            this.grpStrgyContainer.Size = new System.Drawing.Size(672, 330);
            // 
            // buttons
            // 
            this.btnStartStop.Location = new System.Drawing.Point(6, 498);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(104, 26);
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            this.btnGetParam.Location = new System.Drawing.Point(118, 498);
            this.btnGetParam.Name = "btnGetParam";
            this.btnGetParam.Size = new System.Drawing.Size(104, 26);
            this.btnGetParam.Text = "Get";
            this.btnGetParam.Click += new System.EventHandler(this.btnGetParam_Click);
            this.btnSetParam.Location = new System.Drawing.Point(230, 498);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Size = new System.Drawing.Size(104, 26);
            this.btnSetParam.Text = "Set";
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            this.btnTrapReset.Location = new System.Drawing.Point(342, 498);
            this.btnTrapReset.Name = "btnTrapReset";
            this.btnTrapReset.Size = new System.Drawing.Size(104, 26);
            this.btnTrapReset.Text = "Trap Reset";
            this.btnTrapReset.Click += new System.EventHandler(this.btnTrapReset_Click);
            this.btnGetGraph.Location = new System.Drawing.Point(454, 498);
            this.btnGetGraph.Name = "btnGetGraph";
            this.btnGetGraph.Size = new System.Drawing.Size(104, 26);
            this.btnGetGraph.Text = "Graph";
            this.btnGetGraph.Click += new System.EventHandler(this.btnGetGraph_Click);
            this.btnExit.Location = new System.Drawing.Point(574, 498);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(104, 26);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.GotFocus += new System.EventHandler(this.btnExit_GotFocus);
            this.btnExit.LostFocus += new System.EventHandler(this.btnExit_LostFocus);
            // 
            // MotorControlPanel
            // 
            this.ClientSize = new System.Drawing.Size(684, 530);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.grpDownload);
            this.Controls.Add(this.grpDirection);
            this.Controls.Add(this.grpStrgyContainer);
            this.Controls.Add(this.btnStartStop);
            this.Controls.Add(this.btnGetParam);
            this.Controls.Add(this.btnSetParam);
            this.Controls.Add(this.btnTrapReset);
            this.Controls.Add(this.btnGetGraph);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MotorControlPanel";
            this.Text = "DAvE Drive Runtime Control Panel (UART)";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ControlPanel_Closing);
            this.grpConnection.ResumeLayout(false);
            this.grpDownload.ResumeLayout(false);
            this.grpDirection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Closing from the title bar disconnects and hides the panel, so that the add-in can show
        /// it again.
        /// </summary>
        private void ControlPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the form alive; forcing exitFocused lets btnExit_Click past its
            // focus check, since no click gave Exit the focus.
            e.Cancel = true;
            exitFocused = true;
            btnExit_Click(null, null);
        }

        /// <summary>
        /// closeOrHide is not read; the panel disconnects and hides either way.
        /// </summary>
        public void CloseCP(bool closeOrHide)
        {
            exitFocused = true;
            btnExit_Click(null, null);
        }

        /// <summary>
        /// Builds the expected hex file name from the project: spaces in the name become
        /// underscores; Keil8, SDCC and Tasking give .Hex, Keil gives .H86.
        /// </summary>
        public void UpdateHexFilePath(string path, string prjName, string compiler)
        {
            HexDirPath = path;
            // With an unknown compiler the name stays empty, File.Exists returns false and the
            // text box keeps its old path. Example: project "Motor Demo" with compiler "keil"
            // looks for Motor_Demo.H86 in path.
            string hexFileName = "";
            if (String.Compare(compiler, compilerKeil8, true) == 0 || String.Compare(compiler, compilerSDCC, true) == 0
                || String.Compare(compiler, compilerTasking, true) == 0)
            {
                hexFileName = Path.Combine(path, prjName.Replace(space, underscore) + HexFileExtn);
            }
            else if (String.Compare(compiler, compilerKeil, true) == 0)
            {
                hexFileName = Path.Combine(path, prjName.Replace(space, underscore) + H86FileExtn);
            }
            // Only a file that exists replaces the path shown in the text box.
            if (File.Exists(hexFileName))
            {
                tbHexPath.Text = hexFileName;
                hexFileToDownload = hexFileName;
            }
        }

        private void Controller_OnStateChange(TargetEventArgs stateEvent)
        {
            TargetState tgtState = stateEvent.TgtState;
            switch (tgtState)
            {
                case TargetState.CONNECT:
                    // When no INIT reply is stored, or its technique has no page, this calls
                    // Connect with false, the same call Exit makes on a live connection, and
                    // returns before any button is updated.
                    if (strategy == null && !CreateStrategy())
                    {
                        curController.Connect(cbComPort.Text, "", false);
                        return;
                    }
                    strategy.OnStateChange(TargetState.CONNECT, stateEvent.CTrap);
                    btnConnect.Text = "Disconnect";
                    btnStartStop.Text = "Start";
                    SetConnected(true);
                    UpdateDirection(true);
                    break;
                case TargetState.START:
                    // START and STOP use strategy without a null check; they rely on the CONNECT
                    // case having built it.
                    strategy.OnStateChange(TargetState.START, stateEvent.CTrap);
                    btnStartStop.Text = "Stop";
                    UpdateDirection(false);
                    break;
                case TargetState.STOP:
                    strategy.OnStateChange(TargetState.STOP, stateEvent.CTrap);
                    btnStartStop.Text = "Start";
                    UpdateDirection(true);
                    break;
                case TargetState.DISCONNECT:
                    // The trace threads stop before the strategy is told and dropped.
                    TraceManager.Instance.StopTraceThreads();
                    if (strategy != null)
                    {
                        strategy.OnStateChange(TargetState.DISCONNECT, CTrapHandled.UNKNOWN);
                    }
                    // Clearing ctrlInfo makes the next connection wait for a fresh INIT reply and
                    // returns ReplyLength to its non-XC864 lengths.
                    strategy = null;
                    ctrlInfo = null;
                    grpStrgyContainer.Controls.Clear();
                    lblInfo.Text = "";
                    InitializeInitWin();
                    UpdateDirection(false);
                    break;
            }
            // After a disconnect, InitializeInitWin has already disabled Start and Trap Reset, so
            // the trap switch is skipped.
            if (tgtState == TargetState.DISCONNECT)
            {
                return;
            }
            // The trap status decides last: a trapped target can only be reset, not started.
            switch (stateEvent.CTrap)
            {
                // NO means a trap is still pending, so only Trap Reset is offered; any status
                // other than NO or YES disables both buttons.
                case CTrapHandled.NO:
                    btnTrapReset.Enabled = true;
                    btnStartStop.Enabled = false;
                    break;
                case CTrapHandled.YES:
                    btnTrapReset.Enabled = false;
                    btnStartStop.Enabled = true;
                    break;
                default:
                    btnTrapReset.Enabled = false;
                    btnStartStop.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Builds the strategy from the board's INIT reply [0A ramp technique sensor controller
        /// maskH maskL] and puts its page in the panel. False when no reply came or the technique
        /// has no page here.
        /// </summary>
        private bool CreateStrategy()
        {
            // A local copy, because the receive thread can replace ctrlInfo at any time.
            byte[] info = ctrlInfo;
            if (info == null)
            {
                return false;
            }
            // Byte 2 is the technique, the low four bits of byte 3 are the sensor, and byte 4 is
            // the controller. Example: 0x21 in byte 3 gives sensor value 1.
            SensorType sensorType = (SensorType)(info[3] & 0x0F);
            ControllerType controllerType = (ControllerType)info[4];
            bool xc864 = controllerType == ControllerType.XC864;
            switch ((CtrlTechType)info[2])
            {
                case CtrlTechType.VC:
                    // Only VC and SC have separate XC864 pages; CC and SCC use one page for every
                    // controller.
                    strategyControl = xc864 ? (UserControl)new StrategyVCBH_XC864(sensorType, info) : new StrategyVCBH(sensorType, info);
                    break;
                case CtrlTechType.SC:
                    strategyControl = xc864 ? (UserControl)new StrategySCB_XC864(sensorType, info) : new StrategySCBH(sensorType, info);
                    break;
                case CtrlTechType.CC:
                    strategyControl = new StrategyCCBH(sensorType, info);
                    break;
                case CtrlTechType.SCC:
                    strategyControl = new StrategySCCBH(sensorType, info);
                    break;
                default:
                    ShowMessage("Control technique " + info[2] + " is not supported by this panel", true);
                    return false;
            }
            // This cast requires every page type above to implement IStrategy.
            strategy = (IStrategy)strategyControl;
            lblInfo.Text = "BC - " + (CtrlTechType)info[2] + " - " + sensorType + " - " + controllerType;
            strategyControl.Dock = DockStyle.Fill;
            grpStrgyContainer.Controls.Clear();
            grpStrgyContainer.Controls.Add(strategyControl);
            // Initialize receives this panel once the page is already docked in the container.
            strategy.Initialize(this);
            return true;
        }

        /// <summary>
        /// Length of the board's reply to each command; the XC864 firmware (known from the INIT
        /// reply on) sends a shorter status and echoes a GET ahead of its reply, which its
        /// strategies take as one frame (a zero value is told from the echo only so).
        /// </summary>
        private int ReplyLength(byte cmd)
        {
            // Until the INIT reply arrives xc864 is false, and INIT has its own fixed length
            // either way.
            byte[] info = ctrlInfo;
            bool xc864 = info != null && (ControllerType)info[4] == ControllerType.XC864;
            switch ((COMMANDS)cmd)
            {
                case COMMANDS.INIT:
                    return (int)MESSAGESIZE.INIT;
                case COMMANDS.GRAPH:
                    return (int)MESSAGESIZE.GRAPH;
                case COMMANDS.NORM1:
                case COMMANDS.NORM2:
                    return (int)MESSAGESIZE.NORM1;
                case COMMANDS.GET:
                    // If MESSAGESIZE.GET is n, an XC864 GET frame is 2n bytes: the echo followed
                    // by the reply.
                    return xc864 ? 2 * (int)MESSAGESIZE.GET : (int)MESSAGESIZE.GET;
                case COMMANDS.REGSTATUS:
                    return xc864 ? 4 : (int)MESSAGESIZE.REGSTATUS;
                // Zero marks a byte that starts no known reply; the receive loop discards it.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Runs on the serial receive thread: cuts the byte stream into replies by their command
        /// byte. The INIT reply is kept for the strategy and lets Connect go on; every other reply
        /// goes to the strategy on the UI thread, whose timers it starts.
        /// </summary>
        private void SerialCom_DataReceived(byte[] data)
        {
            // btnConnect_Click takes the same lock, so a clear can never land in the middle of
            // framing.
            lock (rxBuffer)
            {
                rxBuffer.AddRange(data);
                while (rxBuffer.Count > 0)
                {
                    // The first byte is the command, and it alone decides how many bytes the frame
                    // takes.
                    int len = ReplyLength((byte)rxBuffer[0]);
                    // Unknown bytes are dropped one at a time until a known command byte leads the
                    // buffer again.
                    if (len == 0)
                    {
                        rxBuffer.RemoveAt(0);
                        continue;
                    }
                    // A partial frame stays buffered, and the next call resumes from the same
                    // command byte.
                    if (rxBuffer.Count < len)
                    {
                        break;
                    }
                    // The frame is copied out before its bytes are removed from the buffer.
                    byte[] frame = (byte[])rxBuffer.GetRange(0, len).ToArray(typeof(byte));
                    rxBuffer.RemoveRange(0, len);
                    if (frame[0] == (byte)COMMANDS.INIT)
                    {
                        // ctrlInfo is stored before InitReceived is set, so the flag is never seen
                        // without the reply already in place.
                        ctrlInfo = frame;
                        curController.InitReceived = true;
                    }
                    else if (strategy != null && IsHandleCreated)
                    {
                        // A frame still queued when its strategy is gone (Disconnect) belongs to
                        // the old connection.
                        IStrategy target = strategy;
                        // BeginInvoke returns at once, so the receive thread never waits on the UI
                        // while holding the lock; it needs the form's handle, which is why
                        // IsHandleCreated is checked first.
                        BeginInvoke((MethodInvoker)delegate { if (strategy == target) target.CallBackFunction(frame); });
                    }
                }
            }
        }

        private void Controller_OnDirChange(DirEventArgs dirEvent)
        {
            // Setting Checked raises CheckedChanged, not the Click this form listens to, so the
            // strategy is not told about the change again.
            if (dirEvent.TargetDir == Direction.BACKWARD)
            {
                this.rbMotorDirRe.Checked = true;
            }
            else
            {
                this.rbMotorDirFw.Checked = true;
            }
        }

        void UpdateDirection(bool fwRe)
        {
            // Enabled after connect and after stop; disabled while running and after a disconnect.
            rbMotorDirFw.Enabled = rbMotorDirRe.Enabled = fwRe;
        }

        private void Motor_Direction_Changed(object sender, System.EventArgs e)
        {
            try
            {
                if (strategy != null)
                {
                    // Tag holds the Direction set in InitializeComponent; without a strategy, a
                    // click only moves the radio.
                    strategy.DirectionChanged((Direction)((RadioButton)sender).Tag);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofb = new OpenFileDialog();
            ofb.Title = "Select Hex File To Download";
            ofb.Filter = "Hex Files (*.Hex;*.Ihx;*.H86)|*.Hex;*.Ihx;*.H86|All Files (*.*)|*.*";
            ofb.RestoreDirectory = true;
            // The initial folder is set only when it exists; otherwise the dialog uses its own
            // default.
            if (HexDirPath != null && Directory.Exists(HexDirPath))
            {
                ofb.InitialDirectory = HexDirPath;
            }
            if (ofb.ShowDialog() == DialogResult.OK)
            {
                // The chosen file fills the text box and the field alike.
                hexFileToDownload = tbHexPath.Text = ofb.FileName;
            }
        }

        /// <summary>
        /// Downloads the hex file through the boot loader over the serial port, or over JTAG.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The text box is read again here, so a path typed by hand overrides the one picked
            // with Browse.
            hexFileToDownload = tbHexPath.Text.Trim();
            if (cbComPort.Text == String.Empty || hexFileToDownload == String.Empty)
            {
                ShowMessage("Com port or Hex File not selected", false);
                return;
            }
            try
            {
                this.Cursor = busyCursor;
                // Only rbJTAG decides the method; in any other state FloadDownloader is used.
                IDownload downloader = rbJTAG.Checked ? (IDownload)new JTAGDownLoader() : new FloadDownloader();
                string errMesg;
                downloader.Download(hexFileToDownload, "", cbComPort.Text, out errMesg);
                // errMesg is shown as information, whatever the outcome.
                ShowMessage(errMesg, false);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Connect toggles: it opens the port and waits for the board's INIT reply, or closes it.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = busyCursor;
                lock (rxBuffer)
                {
                    // Bytes left over from an earlier session are dropped, so framing starts at
                    // the new reply.
                    rxBuffer.Clear();
                }
                // Passing true asks Controller to connect; the state event that follows is handled
                // in Controller_OnStateChange.
                curController.Connect(cbComPort.Text, "", true);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Controller chooses between start and stop; the resulting state event changes the
                // button text.
                curController.RunOrStop();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        private void btnTrapReset_Click(object sender, EventArgs e)
        {
            try
            {
                curController.ResetTrap();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        private void btnGetParam_Click(object sender, EventArgs e)
        {
            // This button is enabled only by SetConnected(true), which runs after the strategy is
            // built.
            strategy.GetParams();
        }

        private void btnSetParam_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = busyCursor;
                strategy.SetParams(null);
            }
            catch (Exception ex)
            {
                ShowMessage("Set failed " + ex.Message, true);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void btnGetGraph_Click(object sender, EventArgs e)
        {
            if (graphWindow != null && !graphWindow.IsDisposed)
            {
                // A minimized window is restored first, or Show would leave it minimized.
                if (graphWindow.WindowState == FormWindowState.Minimized)
                {
                    graphWindow.WindowState = FormWindowState.Normal;
                }
                graphWindow.Show();
                graphWindow.BringToFront();
                // Resizing recomputes the window size from the MDI parent each time it is shown.
                graphWindow.GraphDialog_Resize(null, null);
            }
        }

        public void MdiParent_Resize(Object sender, System.EventArgs e)
        {
            // Keeps the graph window sized to the parent, but only while this panel is visible.
            if (this.Visible && graphWindow != null && !graphWindow.IsDisposed)
            {
                graphWindow.GraphDialog_Resize(null, null);
            }
        }

        /// <summary>
        /// Acts only while the Exit button has focus, as a click on it gives it (or it is the active
        /// control: Mono raises no GotFocus for it after a message box); then disconnects and hides
        /// the panel and its graph.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (!exitFocused && ActiveControl != btnExit)
            {
                return;
            }
            try
            {
                // Connect with false is called only on a live connection; DisConnect then runs in
                // every case.
                if (curController.TgtState != TargetState.DISCONNECT && curController.TgtState != TargetState.UNKNOWN)
                {
                    curController.Connect(cbComPort.Text, "", false);
                }
                curController.DisConnect();
                if (graphWindow != null && !graphWindow.IsDisposed)
                {
                    graphWindow.Hide();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
            // Clearing HexDirPath means Browse no longer starts in the old project folder until
            // UpdateHexFilePath runs again.
            HexDirPath = null;
            this.Hide();
        }

        private void btnExit_GotFocus(object sender, EventArgs e)
        {
            exitFocused = true;
        }

        private void btnExit_LostFocus(object sender, EventArgs e)
        {
            exitFocused = false;
        }

        /// <summary>
        /// Static, so it can be called without a panel instance.
        /// </summary>
        public static void ShowMessage(String message, bool error)
        {
            MessageBox.Show(message, "Control Panel Message", MessageBoxButtons.OK,
                error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns Yes, No or Cancel, and the caller acts on that result.
        /// </summary>
        public static DialogResult ResetMessage()
        {
            return MessageBox.Show("Do you want to reset the target.", "Control Panel Message",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
