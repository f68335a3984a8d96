/*
 * Runs a Windows Forms panel that talks to a motor-control target through CANCommAPI and the
 * Controller singleton: it downloads a hex file, connects, starts or stops the motor, sets
 * direction and hosts a strategy-specific panel. Button clicks call the Controller, which reports
 * back through OnStateChange and OnDirChange, and Controller_OnStateChange rebuilds the button
 * layout for each state. Frames from the DLL enter at CallBackFunction, are moved to the UI
 * thread, and drive an INIT, NORM1, NORM2 handshake whose INIT reply creates the strategy through
 * CreateInstance and AddstrategyContol. The CONNECT handler waits for that strategy, the handshake
 * flags are cleared on DISCONNECT, and a download sets the strategy back to null. Closing from the
 * title bar or Exit disconnects and hides the form instead of closing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using CANControlPanel.Strategies;
using CANControlPanel.Strategies._16Bit;
using CANControlPanel.UserControls;
using CANControlPanel.Strategies._16Bit.FOC;
using iDAvE;
using CANControlPanel.UserControls._16Bit;

namespace CANControlPanel
{
    /// <summary>
    /// Summary description for ControlPanel.
    /// </summary>
    public class MotorControlPanel : System.Windows.Forms.Form
    {
        #region Constants
        /// <summary>
        /// Extension appended to the project name when UpdateHexFilePath builds the file it looks
        /// for; which one is used depends on the compiler string.
        /// </summary>
        private const string HexFileExtn = ".Hex";
        private const string H86FileExtn = ".H86";

        /// <summary>
        /// Command codes passed as the last argument of CANCommAPI.ExecuteCommand in the handshake.
        /// A reply frame with ID 0x75 carries the same code in DATA7, which is how CallBackFunction
        /// matches each reply to its request.
        /// </summary>
        public const byte INIT = 0x0A;
        public const byte NORM1 = 0x0B;
        public const byte NORM2 = 0x0C;
        public const byte GET = 0x57;
        public const byte GRAPH = 0x77;
        /// <summary>
        /// CAN ID that CallBackFunction treats as a status word. Each such frame is the point at
        /// which the next pending handshake command may be sent.
        /// </summary>
        public const byte StATUSWORD = 0x07;
        
        #endregion

        #region Cursors
        /// <summary>
        /// Cursor shown during blocking calls; SetBusycursor can replace it. Each handler puts
        /// Cursors.Arrow back afterwards, not the cursor that was showing before.
        /// </summary>
        public Cursor busyCursor = Cursors.WaitCursor;
        #endregion

        #region ComPort Enums


        /// <summary>
        /// Compiler names that UpdateHexFilePath compares against its compiler argument, ignoring
        /// case.
        /// </summary>
        private string compilerKeil8 = "Keil8";
        private string compilerKeil = "Keil";
        private string compilerKeil8GenHexFmt = HexFileExtn;
        private string compilerSDCC = "SDCC";
        private string compilerTasking = "Tasking";
        private string compilerSDCCGenHexFmt = HexFileExtn;

        #endregion

        #region Constants

        private const char space = ' ';
        private const char underscore = '_';

        // These constants are used for restricting the functionality of Close in control box of the form.
        // Windows Defined Constants
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// WM_SYSCOMMAND carries the chosen system command in WParam, and SC_CLOSE there is the
        /// close box or system-menu Close. WM_CLOSE is caught as well, so both routes reach the
        /// hide logic in WndProc.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_CLOSE = 0x0010;
        #endregion


        #region Controls

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnGetGraph;
        private System.Windows.Forms.Button btnSaveOpt;
        private System.Windows.Forms.Button btnLoadOpt;
        private System.Windows.Forms.ComboBox cbTargetList;
        private System.Windows.Forms.Label lblTargetList;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gbdownloadMethod;
        private System.Windows.Forms.RadioButton rbJCANBased;
        private System.Windows.Forms.RadioButton rbCANBased;
        private System.Windows.Forms.TextBox tbHexPath;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ComboBox cbGenComPort;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox grpStrgyContainer;
        /// <summary>
        /// Reset to CAN whenever the panel returns to the disconnected layout and set by
        /// DownloadMethod_Click; btnDownload_Click reads the radio buttons directly, not this
        /// field.
        /// </summary>
        private DownloadMethod currDownloadMethod;
        /// <summary>
        /// Shared Controller singleton. Its TgtState is read by AddstrategyContol to restore the
        /// layout and by the queued frame delegate in CallBackFunction to drop frames after a
        /// disconnect.
        /// </summary>
        private Controller curController;
        private bool isDownloaded;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnConnect;
        public System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.Button btnTrapReset;
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem itemMenu1;
        private System.Windows.Forms.MenuItem itemMenu2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolTip cpToolTip;
        /// <summary>
        /// Directory last given to UpdateHexFilePath; btnBrowse_Click opens its dialog there, and
        /// Exit sets it back to null.
        /// </summary>
        private string HexDirPath;

        public System.Windows.Forms.RadioButton rbMotorDirFw;
        public System.Windows.Forms.RadioButton rbMotorDirRe;
        private System.Windows.Forms.Button btnGetParam;
        private System.Windows.Forms.Button btnSetParam;
        public System.Windows.Forms.GroupBox gbDirectionCtrl;

        /// <summary>
        /// Created only by LoadConfiguration. Every use in this class checks it for null first, so
        /// before that call the graph button and the hides do nothing.
        /// </summary>
        private GraphControlForm graphWindow;

        #endregion

        #region Private
        /// <summary>
        /// Built from the target's INIT reply and set back to null by a download. While it is null,
        /// the CONNECT handler keeps waiting and NORM1 and NORM2 are held back; Get, Set and the
        /// direction buttons call it directly.
        /// </summary>
        private IStrategy strategy;
        /// <summary>
        /// Panel placed in grpStrgyContainer for the current strategy. For 16-bit targets it is a
        /// control held by the strategy object; otherwise it is the strategy object itself.
        /// </summary>
        private System.Windows.Forms.UserControl strategyControl;
        string[] strtStpCaption = { "Stop Motor", "Start Motor" };
        string[] tgtCaption = { "Initialize Target", "Disconnect" };

        #region Sample Time define

        /// <summary>
        /// Sample-time choices, boxed as ushort values: 1 to 300 in steps of 1-2-3-5 per decade.
        /// </summary>
        private object[] SampleTime = new object[] { (ushort)1, (ushort)2, (ushort)3, (ushort)5, (ushort)10, (ushort)20, (ushort)30, (ushort)50, (ushort)100, (ushort)200, (ushort)300 };

        #endregion

        public string ConfigFilePath = string.Empty;

        /// <summary>
        /// Filled by the two combo-box handlers and by the file chooser or UpdateHexFilePath.
        /// btnDownload_Click refuses to run while any of the three is empty, and connectionString
        /// is what Controller.Connect receives.
        /// </summary>
        private string connectionString = string.Empty;
        private string targetTypeString = string.Empty;
        private string hexFileToDownload = string.Empty;

        /// <summary>
        /// Number of 50 ms sleeps taken by the last WaitOnInit call.
        /// </summary>
        int initCounter = 0;
        /// <summary>
        /// Set while WndProc handles a close request and cleared when it ends; Exit clears it too.
        /// </summary>
        bool isControlBoxPressed = false;

        /// <summary>
        /// Handshake progress for one connection, all set in CallBackFunction and all cleared by
        /// DISCONNECT: CtrlInfoFlag once INIT is sent, initReplied once its reply is handled,
        /// norm1Sent and norm2Sent once each NORM command is sent, ctrlInfoMsg1 and ctrlInfoMsg2
        /// once each NORM reply arrives.
        /// </summary>
        private bool CtrlInfoFlag = false;
        private bool ctrlInfoMsg1 = false;
        private bool ctrlInfoMsg2 = false;
        private bool norm1Sent = false;
        private bool norm2Sent = false; 
        private bool initReplied = false;

        #endregion

        #region Constructor
        /// <summary>
        /// The argument is cast to Cursor, so any other object type throws InvalidCastException
        /// here.
        /// </summary>
        public void SetBusycursor(Object obj)
        {
            busyCursor = (Cursor)obj;
        }

        /// <summary>
        /// The MDI parent is read at this moment, so this has to run after MdiParent is set. Until
        /// it runs, graphWindow stays null.
        /// </summary>
        public void LoadConfiguration()
        {
            graphWindow = new GraphControlForm(this.MdiParent, this);
        }

        /// <summary>
        /// These four properties expose the direction radio buttons, the graph button and the
        /// connect button to code holding a reference to this form, such as a strategy after
        /// Initialize(this).
        /// </summary>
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

        public Button ConnectButton
        {
            get { return btnConnect; }
        }


        /// <summary>
        /// Disables the cross-thread check so handlers that touch controls from threads other than
        /// the UI thread do not throw; CallBackFunction passes the DLL's frames to the UI thread.
        /// </summary>
        public MotorControlPanel()
        {
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            curController = Controller.Instance;
            curController.OnStateChange += new StateChangeHandler(Controller_OnStateChange);
            curController.OnDirChange += new DirChangeHandler(Controller_OnDirChange);

            // The delegate is kept in curController.myDelegate, so the same instance passed to
            // CANCommAPI.SetCallBack stays referenced for as long as the controller holds it.
            curController.myDelegate = new CallBackDelegate(CallBackFunction);

 
            // Controls exist only after this call, so every control access below must follow it.
            InitializeComponent();
            // Both combo boxes hold a single item, so index 0 is the only choice; setting it fires
            // the SelectedIndexChanged handlers that fill targetTypeString and connectionString.
            cbTargetList.SelectedIndex = 0;
            cbGenComPort.SelectedIndex = 0;
            // From here the DLL may call CallBackFunction; frames arriving on another thread are
            // posted to the UI thread and dropped while the controller is disconnected.
            CANCommAPI.SetCallBack(curController.myDelegate);
            // Puts the buttons in the disconnected layout; graphWindow is still null at this
            // point, so its hide is skipped.
            InitializeInitWin();
            // Checks the Forward radio button without telling any strategy, because
            // Controller_OnDirChange only sets Checked and DirectionChanged is reached through the
            // Click event.
            Controller_OnDirChange(new DirEventArgs(Direction.FORWARD));
        }
        #endregion

        #region InitializeInitWin
        /// <summary>
        /// Same control layout as the DISCONNECT branch of Controller_OnStateChange, but it leaves
        /// the handshake flags and the strategy untouched and disables Trap Reset directly, because
        /// no trap status follows here.
        /// </summary>
        private void InitializeInitWin()
        {
            btnConnect.Text = "Connect";
            btnDownload.Enabled = true;
            btnBrowse.Enabled = true;
            gbdownloadMethod.Enabled = true;
            currDownloadMethod = DownloadMethod.CAN;
            btnLoadOpt.Enabled = true;
            btnSaveOpt.Enabled = true;
            btnGetParam.Enabled = false;
            btnSetParam.Enabled = false;
            btnStartStop.Enabled = false;
            btnConnect.Text = "Connect";
            btnStartStop.Text = "Start";
            btnGetGraph.Enabled = false;
            btnTrapReset.Enabled = false;
            TraceManager.Instance.ClearTrace(true);

            if (graphWindow != null && !graphWindow.IsDisposed)
            {
                graphWindow.Hide();
            }
            UpdateDirection(false);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Points the logic relies on: each direction radio button's Tag holds its
        /// Direction and each download radio button's Tag its DownloadMethod; JTAG starts checked
        /// with CAN disabled, so a download passes method 1; each combo box gets exactly one item;
        /// Load and Save Params start hidden; the direction buttons are wired to Click; and the
        /// form's Closing and Load handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorControlPanel));
            this.btnStartStop = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGetParam = new System.Windows.Forms.Button();
            this.btnTrapReset = new System.Windows.Forms.Button();
            this.gbDirectionCtrl = new System.Windows.Forms.GroupBox();
            this.rbMotorDirRe = new System.Windows.Forms.RadioButton();
            this.rbMotorDirFw = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.itemMenu1 = new System.Windows.Forms.MenuItem();
            this.itemMenu2 = new System.Windows.Forms.MenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSetParam = new System.Windows.Forms.Button();
            this.btnLoadOpt = new System.Windows.Forms.Button();
            this.btnSaveOpt = new System.Windows.Forms.Button();
            this.cpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnGetGraph = new System.Windows.Forms.Button();
            this.cbTargetList = new System.Windows.Forms.ComboBox();
            this.lblTargetList = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.gbdownloadMethod = new System.Windows.Forms.GroupBox();
            this.rbJCANBased = new System.Windows.Forms.RadioButton();
            this.rbCANBased = new System.Windows.Forms.RadioButton();
            this.tbHexPath = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.cbGenComPort = new System.Windows.Forms.ComboBox();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.grpStrgyContainer = new System.Windows.Forms.GroupBox();
            this.gbDirectionCtrl.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbdownloadMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartStop
            // 
            this.btnStartStop.Location = new System.Drawing.Point(8, 64);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(96, 24);
            this.btnStartStop.TabIndex = 16;
            this.btnStartStop.Text = "Start";
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(8, 32);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(96, 24);
            this.btnConnect.TabIndex = 15;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(291, 40);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(72, 23);
            this.btnExit.TabIndex = 23;
            this.btnExit.Text = "Exit";
            this.btnExit.LostFocus += new System.EventHandler(this.btnExit_LostFocus);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.GotFocus += new System.EventHandler(this.btnExit_GotFocus);
            // 
            // btnGetParam
            // 
            this.btnGetParam.Location = new System.Drawing.Point(112, 40);
            this.btnGetParam.Name = "btnGetParam";
            this.btnGetParam.Size = new System.Drawing.Size(72, 23);
            this.btnGetParam.TabIndex = 21;
            this.btnGetParam.Text = "Get";
            this.btnGetParam.Click += new System.EventHandler(this.btnGetParam_Click);
            // 
            // btnTrapReset
            // 
            this.btnTrapReset.Location = new System.Drawing.Point(22, 40);
            this.btnTrapReset.Name = "btnTrapReset";
            this.btnTrapReset.Size = new System.Drawing.Size(75, 23);
            this.btnTrapReset.TabIndex = 20;
            this.btnTrapReset.Text = "Trap Reset";
            this.btnTrapReset.Click += new System.EventHandler(this.btnTrapReset_Click);
            // 
            // gbDirectionCtrl
            // 
            this.gbDirectionCtrl.Controls.Add(this.rbMotorDirRe);
            this.gbDirectionCtrl.Controls.Add(this.rbMotorDirFw);
            this.gbDirectionCtrl.Location = new System.Drawing.Point(122, 16);
            this.gbDirectionCtrl.Name = "gbDirectionCtrl";
            this.gbDirectionCtrl.Size = new System.Drawing.Size(104, 72);
            this.gbDirectionCtrl.TabIndex = 17;
            this.gbDirectionCtrl.TabStop = false;
            this.gbDirectionCtrl.Text = "Set Direction";
            // 
            // rbMotorDirRe
            // 
            this.rbMotorDirRe.Location = new System.Drawing.Point(12, 44);
            this.rbMotorDirRe.Name = "rbMotorDirRe";
            this.rbMotorDirRe.Size = new System.Drawing.Size(88, 20);
            this.rbMotorDirRe.TabIndex = 19;
            this.rbMotorDirRe.Tag = Direction.BACKWARD;
            this.rbMotorDirRe.Text = "  Reverse  ";
            this.rbMotorDirRe.Click += new System.EventHandler(this.Motor_Direction_Changed);
            // 
            // rbMotorDirFw
            // 
            this.rbMotorDirFw.Location = new System.Drawing.Point(12, 20);
            this.rbMotorDirFw.Name = "rbMotorDirFw";
            this.rbMotorDirFw.Size = new System.Drawing.Size(88, 20);
            this.rbMotorDirFw.TabIndex = 18;
            this.rbMotorDirFw.Tag = Direction.FORWARD;
            this.rbMotorDirFw.Text = "  Forward  ";
            this.rbMotorDirFw.Click += new System.EventHandler(this.Motor_Direction_Changed);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnStartStop);
            this.groupBox8.Controls.Add(this.btnConnect);
            this.groupBox8.Controls.Add(this.gbDirectionCtrl);
            this.groupBox8.Location = new System.Drawing.Point(6, 417);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(240, 96);
            this.groupBox8.TabIndex = 65;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Motor Control Operation";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.itemMenu1,
            this.itemMenu2});
            // 
            // itemMenu1
            // 
            this.itemMenu1.Index = 0;
            this.itemMenu1.Text = "Item1";
            this.itemMenu1.Click += new System.EventHandler(this.ControlPanel_ItemMenu1_Click);
            // 
            // itemMenu2
            // 
            this.itemMenu2.Index = 1;
            this.itemMenu2.Text = "Item2";
            this.itemMenu2.Click += new System.EventHandler(this.ControlPanel_ItemMenu2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSetParam);
            this.groupBox3.Controls.Add(this.btnTrapReset);
            this.groupBox3.Controls.Add(this.btnLoadOpt);
            this.groupBox3.Controls.Add(this.btnSaveOpt);
            this.groupBox3.Controls.Add(this.btnGetParam);
            this.groupBox3.Controls.Add(this.btnExit);
            this.groupBox3.Location = new System.Drawing.Point(252, 417);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(426, 96);
            this.groupBox3.TabIndex = 68;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Control Keys";
            // 
            // btnSetParam
            // 
            this.btnSetParam.Location = new System.Drawing.Point(202, 40);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Size = new System.Drawing.Size(72, 23);
            this.btnSetParam.TabIndex = 22;
            this.btnSetParam.Text = "Set";
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            // 
            // btnLoadOpt
            // 
            this.btnLoadOpt.Location = new System.Drawing.Point(133, 16);
            this.btnLoadOpt.Name = "btnLoadOpt";
            this.btnLoadOpt.Size = new System.Drawing.Size(80, 23);
            this.btnLoadOpt.TabIndex = 241;
            this.btnLoadOpt.Text = "Load Params";
            this.btnLoadOpt.Visible = false;
            // 
            // btnSaveOpt
            // 
            this.btnSaveOpt.Location = new System.Drawing.Point(184, 16);
            this.btnSaveOpt.Name = "btnSaveOpt";
            this.btnSaveOpt.Size = new System.Drawing.Size(80, 23);
            this.btnSaveOpt.TabIndex = 242;
            this.btnSaveOpt.Text = "Save Params";
            this.btnSaveOpt.Visible = false;
            // 
            // cpToolTip
            // 
            this.cpToolTip.AutoPopDelay = 15000;
            this.cpToolTip.InitialDelay = 500;
            this.cpToolTip.ReshowDelay = 100;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.btnGetGraph);
            this.groupBox2.Controls.Add(this.cbTargetList);
            this.groupBox2.Controls.Add(this.lblTargetList);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.btnBrowse);
            this.groupBox2.Controls.Add(this.gbdownloadMethod);
            this.groupBox2.Controls.Add(this.tbHexPath);
            this.groupBox2.Controls.Add(this.btnDownload);
            this.groupBox2.Controls.Add(this.cbGenComPort);
            this.groupBox2.Controls.Add(this.lblCommPort);
            this.groupBox2.Location = new System.Drawing.Point(6, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(672, 100);
            this.groupBox2.TabIndex = 262;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Location = new System.Drawing.Point(338, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 44);
            this.groupBox1.TabIndex = 247;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Info";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(8, 24);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(31, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "        ";
            // 
            // btnGetGraph
            // 
            this.btnGetGraph.Location = new System.Drawing.Point(555, 58);
            this.btnGetGraph.Name = "btnGetGraph";
            this.btnGetGraph.Size = new System.Drawing.Size(70, 24);
            this.btnGetGraph.TabIndex = 245;
            this.btnGetGraph.Text = "Get Graph";
            this.btnGetGraph.Click += new System.EventHandler(this.btnGetGraph_Click);
            // 
            // cbTargetList
            // 
            this.cbTargetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetList.Items.AddRange(new object[] {
            "XC88x, XC878, XE164"});
            this.cbTargetList.Location = new System.Drawing.Point(47, 60);
            this.cbTargetList.Name = "cbTargetList";
            this.cbTargetList.Size = new System.Drawing.Size(139, 21);
            this.cbTargetList.TabIndex = 235;
            this.cbTargetList.SelectedIndexChanged += new System.EventHandler(this.cbTargetList_SelectedIndexChanged);
            // 
            // lblTargetList
            // 
            this.lblTargetList.Location = new System.Drawing.Point(6, 62);
            this.lblTargetList.Name = "lblTargetList";
            this.lblTargetList.Size = new System.Drawing.Size(52, 16);
            this.lblTargetList.TabIndex = 244;
            this.lblTargetList.Text = "Target";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(202, 17);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 16);
            this.label35.TabIndex = 243;
            this.label35.Text = "Hex File Path";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(526, 14);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(25, 23);
            this.btnBrowse.TabIndex = 238;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // gbdownloadMethod
            // 
            this.gbdownloadMethod.Controls.Add(this.rbJCANBased);
            this.gbdownloadMethod.Controls.Add(this.rbCANBased);
            this.gbdownloadMethod.Location = new System.Drawing.Point(202, 49);
            this.gbdownloadMethod.Name = "gbdownloadMethod";
            this.gbdownloadMethod.Size = new System.Drawing.Size(127, 42);
            this.gbdownloadMethod.TabIndex = 237;
            this.gbdownloadMethod.TabStop = false;
            this.gbdownloadMethod.Text = "Download Method";
            // 
            // rbJCANBased
            // 
            this.rbJCANBased.Checked = true;
            this.rbJCANBased.Location = new System.Drawing.Point(66, 24);
            this.rbJCANBased.Name = "rbJCANBased";
            this.rbJCANBased.Size = new System.Drawing.Size(56, 16);
            this.rbJCANBased.TabIndex = 9;
            this.rbJCANBased.TabStop = true;
            this.rbJCANBased.Tag = DownloadMethod.JTAG;
            this.rbJCANBased.Text = "JTAG";
            // 
            // rbCANBased
            // 
            this.rbCANBased.Enabled = false;
            this.rbCANBased.Location = new System.Drawing.Point(16, 24);
            this.rbCANBased.Name = "rbCANBased";
            this.rbCANBased.Size = new System.Drawing.Size(56, 16);
            this.rbCANBased.TabIndex = 8;
            this.rbCANBased.TabStop = true;
            this.rbCANBased.Tag = DownloadMethod.CAN;
            this.rbCANBased.Text = "CAN";
            // 
            // tbHexPath
            // 
            this.tbHexPath.Location = new System.Drawing.Point(280, 15);
            this.tbHexPath.Name = "tbHexPath";
            this.tbHexPath.ReadOnly = true;
            this.tbHexPath.Size = new System.Drawing.Size(240, 20);
            this.tbHexPath.TabIndex = 236;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(555, 14);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(69, 23);
            this.btnDownload.TabIndex = 240;
            this.btnDownload.Text = "Download...";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // cbGenComPort
            // 
            this.cbGenComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGenComPort.Items.AddRange(new object[] {
            "DRIVEMONITOR"});
            this.cbGenComPort.Location = new System.Drawing.Point(74, 15);
            this.cbGenComPort.Name = "cbGenComPort";
            this.cbGenComPort.Size = new System.Drawing.Size(112, 21);
            this.cbGenComPort.TabIndex = 234;
            this.cbGenComPort.SelectedIndexChanged += new System.EventHandler(this.cbGenComPort_SelectedIndexChanged);
            // 
            // lblCommPort
            // 
            this.lblCommPort.Location = new System.Drawing.Point(6, 17);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(61, 16);
            this.lblCommPort.TabIndex = 239;
            this.lblCommPort.Text = "Comm Port";
            // 
            // grpStrgyContainer
            // 
            this.grpStrgyContainer.Location = new System.Drawing.Point(6, 111);
            this.grpStrgyContainer.Name = "grpStrgyContainer";
            this.grpStrgyContainer.Size = new System.Drawing.Size(672, 300);
            this.grpStrgyContainer.TabIndex = 264;
            this.grpStrgyContainer.TabStop = false;
            // 
            // MotorControlPanel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(699, 529);
            this.Controls.Add(this.grpStrgyContainer);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotorControlPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DAvE Drive Runtime Control Panel (CAN)";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ControlPanel_Closing);
            this.Load += new System.EventHandler(this.MotorControlPanel_Load);
            this.gbDirectionCtrl.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbdownloadMethod.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Control_Closing
        /// <summary>
        /// Closing is never cancelled. The target is disconnected first, and any exception from
        /// that is swallowed so the form still closes.
        /// </summary>
        private void ControlPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                e.Cancel = false;
                curController.DisConnect();
            }
            catch { }
        }


        #endregion       

        #region CloseCP
        /// <summary>
        /// Runs btnExit_Click past its exitFocused check, so the target is disconnected and the
        /// panel hidden whether closeOrHide asks to close (as when the program ends) or to hide.
        /// </summary>
        public void CloseCP(bool closeOrHide)
        {
            exitFocused = true;
            // PerformClick raises Click only when the button can be selected, that is visible and
            // enabled, and the active control is validated first, so a text box whose Validating
            // handler cancels can stop this exit.
            btnExit.PerformClick();

        }
        #endregion

        #region UpdateHexFilePath
        /// <summary>
        /// Builds the expected hex file name from the project. Spaces in the project name become
        /// underscores. Keil8, SDCC and Tasking use .Hex; Keil uses .H86. Compiler names are
        /// compared ignoring case. Example: path "C:\prj", project "My Drive", compiler "keil8"
        /// gives "C:\prj\My_Drive.Hex".
        /// </summary>
        public void UpdateHexFilePath(string path, string prjName, string compiler)
        {
            try
            {
                // Stored even when no matching file exists, so the browse dialog still opens in
                // this folder.
                HexDirPath = path;
                string hexFileName = "";

                if (String.Compare(compiler, compilerKeil8, true) == 0 || String.Compare(compiler, compilerSDCC, true) == 0
                    || String.Compare(compiler, compilerTasking, true) == 0)
                {
                    hexFileName = path +System.IO.Path.DirectorySeparatorChar + prjName.Replace(space, underscore) + HexFileExtn;
                }
                else if (String.Compare(compiler, compilerKeil, true) == 0)											//"Keil"
                {
                    hexFileName = hexFileName = path + System.IO.Path.DirectorySeparatorChar + prjName.Replace(space, underscore) + H86FileExtn;
                }

                // For any other compiler hexFileName stays empty, so File.Exists is false and the
                // current selection is left unchanged. The same holds when the built file does not
                // exist.
                if (System.IO.File.Exists(hexFileName))
                {
                    tbHexPath.Text = hexFileName;
                    hexFileToDownload = hexFileName;
                }
                

            }//End Of try
            catch (Exception e)
            {
                // Errors, such as a null prjName with a recognised compiler, are written to the
                // console only; the current hex selection is kept.
                Console.WriteLine("Control Panel: UpdatehexFilePath() : " + e.Message);
            }

        }
        #endregion

        #region Controller_OnStateChange
        /// <summary>
        /// Set by the Exit button's GotFocus and cleared by its LostFocus; CloseCP also sets it
        /// before clicking. Only btnExit_Click reads it.
        /// </summary>
        bool exitFocused = false;
        /// <summary>
        /// Applies the target state to the buttons, then applies the trap status. The trap switch
        /// runs last and overrides btnStartStop.Enabled for every state. With UNKNOWN, both
        /// Start/Stop and Trap Reset end up disabled.
        /// </summary>
        private void Controller_OnStateChange(TargetEventArgs stateEvent)
        {
            TargetState tgtState = stateEvent.TgtState;
            CTrapHandled cTrapHStatus = stateEvent.CTrap;


            // Exit is enabled for every state, including DISCONNECT and DOWNLOAD.
            btnExit.Enabled = true;
            // Set on every state change, whatever the state.
            isDownloaded = true;

            switch( tgtState )
            {
                case TargetState.CONNECT:
                    Trace.WriteLine("onstatechange start" + DateTime.Now.ToLongTimeString());
                    // strategy is built from the INIT reply in CallBackFunction, so CONNECT has to
                    // wait for it before calling strategy.OnStateChange.
                    if (!WaitOnInit(100))
                    {
                        MessageBox.Show("No Response from Target, please reset the target or check the connections", "No Response from Target",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CANCommAPI.DisConnectTgt();
                        // Marks the controller disconnected and reruns this handler with
                        // DISCONNECT to reset the panel. Return follows so the CONNECT layout
                        // below is not applied.
                        curController.TgtState = TargetState.DISCONNECT;
                        Controller_OnStateChange(new TargetEventArgs(TargetState.DISCONNECT, CTrapHandled.UNKNOWN));
                        return;
                    }

                    Trace.WriteLine("onstatechange end" + DateTime.Now.ToLongTimeString());

                    // strategy is non-null here, since WaitOnInit returned true only once it was
                    // set.
                    strategy.OnStateChange(TargetState.CONNECT, CTrapHandled.NO);

                    btnConnect.Text = "Disconnect";
                    btnDownload.Enabled = false;
                    btnBrowse.Enabled = false;
                    gbdownloadMethod.Enabled = false;
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = false;
                    btnGetParam.Enabled = true;
                    btnSetParam.Enabled = true;
                    btnStartStop.Enabled = true;
                    // Direction can be changed only while connected and not running: CONNECT and
                    // STOP enable the two radio buttons, START and DISCONNECT disable them.
                    UpdateDirection(true);
                    break;

                case TargetState.START:
                    strategy.OnStateChange(TargetState.START, CTrapHandled.NO);
                    btnConnect.Text = "Disconnect";
                    btnDownload.Enabled = false;
                    btnBrowse.Enabled = false;
                    gbdownloadMethod.Enabled = false;
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = false;
                    btnGetParam.Enabled = true;
                    btnSetParam.Enabled = true;
                    btnStartStop.Enabled = true;
                    // The caption follows the state; the click itself always calls RunOrStop,
                    // whichever caption is showing.
                    btnStartStop.Text = "Stop";

                    UpdateDirection(false);
                    break;

                case TargetState.STOP:
                    strategy.OnStateChange(TargetState.STOP, CTrapHandled.NO);
                    btnConnect.Text = "Disconnect";
                    btnDownload.Enabled = false;
                    btnBrowse.Enabled = false;
                    gbdownloadMethod.Enabled = false;
                    btnLoadOpt.Enabled = false;
                    btnSaveOpt.Enabled = false;
                    btnGetParam.Enabled = true;
                    btnSetParam.Enabled = true;
                    btnStartStop.Enabled = true;
                    btnConnect.Enabled = true;
                    btnStartStop.Text = "Start";
                    UpdateDirection(true);
                    break;

                case TargetState.DISCONNECT:
                    // The DISCONNECT branch checks strategy for null because it also runs before
                    // any strategy exists (timeout path).
                    TraceManager.Instance.StopTraceThreads();
                    if (strategy != null)
                    {
                        strategy.OnStateChange(TargetState.DISCONNECT, CTrapHandled.NO);
                    }
                    btnDownload.Enabled = true;
                    btnBrowse.Enabled = true;
                    gbdownloadMethod.Enabled = true;
                    currDownloadMethod = DownloadMethod.CAN;
                    btnLoadOpt.Enabled = true;
                    btnSaveOpt.Enabled = true;
                    btnGetParam.Enabled = false;
                    btnSetParam.Enabled = false;
                    btnStartStop.Enabled = false;
                    btnConnect.Text = "Connect";
                    btnStartStop.Text = "Start";
                    btnGetGraph.Enabled = false;

                    // Clearing the handshake flags makes the next connection send INIT, NORM1 and
                    // NORM2 again.
                    CtrlInfoFlag = false;
                    ctrlInfoMsg1 = false;
                    ctrlInfoMsg2 = false;
                    norm1Sent = false;
                    norm2Sent = false;
                    initReplied = false;

                    TraceManager.Instance.ClearTrace(true);
                    if (graphWindow != null && !graphWindow.IsDisposed)
                    {
                        graphWindow.Hide();
                    }
                    UpdateDirection(false);
                    break;

                // Only the operation buttons are enabled; the rest of the layout stays as it was,
                // and the trap switch below may disable Start/Stop again.
                case TargetState.DOWNLOAD:
                    btnGetParam.Enabled = true;
                    btnSetParam.Enabled = true;
                    btnStartStop.Enabled = true;
                    btnConnect.Enabled = true;
                    break;

            } //switch( tgtState ){

            // NO enables Trap Reset and disables Start/Stop, YES does the reverse. For example,
            // STOP with CTrapHandled.NO leaves Start/Stop disabled even though the STOP branch had
            // just enabled it.
            switch (cTrapHStatus)
            {
               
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
        /// Polls every 50 ms until strategy is set. With counter = 100, the loop gives up once
        /// initCounter passes 100, that is after 101 sleeps, about 5 s. It returns false only if
        /// strategy is still null. Pending messages (the DLL's frames) are handled between the
        /// sleeps.
        /// </summary>
        bool WaitOnInit(int counter)
        {
            initCounter = 0;
            while (this.strategy == null)
            {
                if (initCounter > counter)
                    break;

                initCounter++;
                System.Threading.Thread.Sleep(50);
                // The INIT reply reaches CallBackFunction through the UI thread's queue.
                Application.DoEvents();
            }
            if ((this.strategy == null) && (initCounter >= counter))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Controller_OnDirChange
        /// <summary>
        /// Only sets Checked, which does not raise Click, so the strategy is not told about the
        /// change again. Any value other than BACKWARD shows Forward.
        /// </summary>
        private void Controller_OnDirChange(DirEventArgs dirEvent)
        {
            switch (dirEvent.TargetDir)
            {
                case Direction.BACKWARD:
                    this.rbMotorDirRe.Checked = true;
                    break;

                case Direction.FORWARD:
                    this.rbMotorDirFw.Checked = true;
                    break;

                default:
                    this.rbMotorDirFw.Checked = true;
                    break;
            }
        }
        #endregion


        #region WndProc
        /// <summary>
        /// A close from the title bar or system menu (SC_CLOSE, or WM_CLOSE from Mono's MDI close
        /// box) is swallowed. The form disconnects, hides the graph window and hides itself instead
        /// of closing. Other system commands pass through.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Listen for operating system messages
            if (m.Msg == WM_SYSCOMMAND || m.Msg == WM_CLOSE)
            {
                // Intercept the close command.
                if (m.Msg == WM_CLOSE || ((int)m.WParam) == SC_CLOSE)
                {
                    // Call the close proceedure.
                    isControlBoxPressed = true;

                    // Errors while disconnecting are shown to the user, but the form is still
                    // hidden afterwards.
                    try
                    {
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
                    isControlBoxPressed = false;
                    // Focus goes to Exit before hiding, so exitFocused is true when the form is
                    // shown again.
                    btnExit.Focus();
                    this.Hide();
                }
                else
                    base.WndProc(ref m);
                // Close requests end here without calling the base class; other system commands
                // reach it through the else branch.
                return;
            }

            base.WndProc(ref m);
        }
  
        #endregion

        #region EventHandlers
        #region ControlPanel_ItemMenu1_Click
        /// <summary>
        /// Both menu handlers only show an information box naming the item.
        /// </summary>
        private void ControlPanel_ItemMenu1_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 1 clicked",false );         
        }
        #endregion

        #region ControlPanel_ItemMenu2_Click
        private void ControlPanel_ItemMenu2_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 2 clicked",false);         
        }
        #endregion

        #region ControlPanel_ShiftVertical_Touch
        /// <summary>
        /// Selects all text when a text box is clicked, so typing replaces the old value; other
        /// senders are ignored.
        /// </summary>
        private void Control_Clicked(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).SelectAll();
            }         
        }
        #endregion

        #region UpdateDirection
        /// <summary>
        /// One flag drives both direction buttons: true lets the user pick a direction, false locks
        /// both.
        /// </summary>
        void UpdateDirection(bool fwRe)
        {
            rbMotorDirFw.Enabled = rbMotorDirRe.Enabled = fwRe;
        }
        #endregion

        #region Motor_Direction_Changed
        /// <summary>
        /// Raised by Click on either direction button; the Direction stored in the button's Tag at
        /// design time is what the strategy receives. If strategy is null, the resulting exception
        /// is caught and shown as an error.
        /// </summary>
        private void Motor_Direction_Changed(object sender, System.EventArgs e)
        {
            
            try
            {
                this.Cursor = busyCursor;
                System.Windows.Forms.RadioButton rbDirSelected = (System.Windows.Forms.RadioButton)sender;
                CANControlPanel.Direction targetDir = (CANControlPanel.Direction)rbDirSelected.Tag;

                strategy.DirectionChanged(targetDir);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
           finally
            {
                // The cursor is reset to Arrow, not to the cursor shown before.
                this.Cursor = Cursors.Arrow;
            }
        }
        #endregion

        #region MouseHoverToolTip 

        private void MouseHoverToolTip(object sender, System.EventArgs e)
        {
        }      

        #endregion
              

        #region private EventHandlers

        #region cbGenComPort_SelectedIndexChanged
        /// <summary>
        /// Keeps connectionString equal to the selected item's text, or empty when nothing is
        /// selected; Connect and Download both use it.
        /// </summary>
        private void cbGenComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbSelectedIndex = (ComboBox)sender;

            if (cbSelectedIndex.SelectedItem != null)
            {
                connectionString = cbSelectedIndex.SelectedItem.ToString();
            }
            else
            {
                connectionString = String.Empty;
            }
        }
        #endregion

        #region cbTargetList_SelectedIndexChanged
        /// <summary>
        /// Keeps targetTypeString equal to the selected item's text, or empty; btnDownload_Click
        /// only checks that it is not empty.
        /// </summary>
        private void cbTargetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbSelectedIndex = (ComboBox)sender;

            if (cbSelectedIndex.SelectedItem != null)
            {
                targetTypeString = cbSelectedIndex.SelectedItem.ToString();
            }
            else
            {
                targetTypeString = String.Empty;
            }
        }
        #endregion

        #region btnBrowse_Click
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The filter lists .Hex, .Ihx and .H86 together; FilterIndex 1 selects that first
            // pair.
            OpenFileDialog ofb = new OpenFileDialog();
            ofb.Title = "Select Hex File To Download";
            ofb.Filter = "Hex Files (*.Hex;*.Ihx;*.H86)|*.Hex;*.Ihx;*.H86|All Files (*.*)|*.*";
            ofb.FilterIndex = 1;
            ofb.RestoreDirectory = true;
            // If the remembered directory no longer exists, the dialog starts in its parent
            // instead.
            if (HexDirPath != null)
            {
                DirectoryInfo path;
                path = new DirectoryInfo(HexDirPath);
                if (!path.Exists)
                {
                    path = path.Parent;
                }
                ofb.InitialDirectory = path.FullName;
            }
            // Cancelling the dialog keeps the earlier file and starts no download.
            if (ofb.ShowDialog() == DialogResult.OK)
            {
                // The same path goes to the read-only box and to hexFileToDownload, which is the
                // field the download uses.
                hexFileToDownload = tbHexPath.Text = ofb.FileName;
                tbHexPath.SelectAll();
                this.Refresh();
                this.Parent.Refresh();
                // Choosing a file starts the download right away.
                btnDownload_Click(null, null);
            }
        }
        #endregion

        #region errorBox
        /// <summary>
        /// To display the Error message with Information
        /// </summary>
        /// <param name="message">Message string</param>
        public static void ShowMessage(String message, bool error)
        {

            String caption = "Control Panel Message";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = (error) ? MessageBoxIcon.Error : MessageBoxIcon.Information;


            MessageBox.Show(message, caption, buttons, icon);
            
        }

        #endregion

        #region ShowErrorMesg
        /// <summary>
        /// To display the Error message with type Error
        /// </summary>
        public static void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region ShowErrorMesg

        public static void ShowMinMaxMesg(float min, float max, String field)
        {
            MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion          


        #region Data_Validation
        /// <summary>
        /// Validating handler for parameter text boxes. The Tag must hold a UIControl that gives
        /// the min, max and last good Value. A box with no Tag, or with the text "XXXX", is always
        /// accepted.
        /// </summary>
        public static void Data_Validation(Object sender, System.ComponentModel.CancelEventArgs e)
        {


            if (sender is TextBox)
            {
                TextBox txtBox = (TextBox)sender;
                if (txtBox.Tag == null || txtBox.Text == "XXXX") //field to be ignored for validation
                {
                    e.Cancel = false;
                    return;
                }
                UIControl uiControl = (UIControl)txtBox.Tag;
                bool isErr = false;
                float min = uiControl.MinValue;
                float max = uiControl.MaxValue;
                float actual = 0;
                bool nonNumericErr = false;
                // An empty box counts as non-numeric, so it gets the numeric message rather than
                // the range one.
                if (txtBox.Text == null || txtBox.Text == String.Empty)
                {
                    isErr = true;
                    nonNumericErr = true;
                }
                else
                {                  
                    try
                    {
                        // float.Parse uses the current culture, so the decimal separator follows
                        // the system setting.
                        actual = float.Parse(txtBox.Text);
                        // A negative entry is made positive and written back before the range
                        // check. For example, "-5" becomes "5" and is then checked against min and
                        // max.
                        if (Math.Sign(actual) == -1)
                        {
                            actual = Math.Abs(actual);
                            txtBox.Text = actual.ToString();
                        }
                    }
                    catch
                    {
                        // On a parse error actual stays 0. nonNumericErr still makes it fail with
                        // the numeric message, whether or not 0 is in range.
                        isErr = true;
                        nonNumericErr = true;
                    }
                    // Example: min 0, max 100 and text "150" give actual 150, which is above max,
                    // so only isErr is set and the range message is shown.
                    if (actual < min || actual > max)
                    {
                        isErr = true;
                    }

                }
                // nonNumericErr is set only together with isErr, so every empty or unparsable
                // entry takes this branch and never also shows the range message.
                if (isErr && nonNumericErr != false)
                {
                    ShowNonNumericMesg();
                    txtBox.SelectAll();
                    // On failure the box is reset to the last good value. e.Cancel = true then
                    // keeps focus in the box.
                    txtBox.Text = uiControl.Value.ToString();
                }
                else if (isErr)
                {
                    ShowMinMaxMesg(min, max, "");
                    txtBox.SelectAll();
                    txtBox.Text = uiControl.Value.ToString();
                }

                e.Cancel = isErr;
            }
        }
        #endregion

        #region ResetMessage
        /// <summary>
        /// Returns the user's Yes, No or Cancel, leaving the caller to decide what to do with it.
        /// </summary>
        public static DialogResult ResetMessage()
        {

            String caption = "Control Panel Message";
            String message = "Do you want to reset the target.";
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            MessageBoxIcon icon = MessageBoxIcon.Question;


            return MessageBox.Show(message, caption, buttons, icon);

        }
        #endregion

        #endregion

        #region btnDownload_Click
        /// <summary>
        /// Clears the current strategy and panel reference first, so the next CONNECT waits for a
        /// fresh INIT reply from the newly flashed firmware.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // strategyControl is dropped as well, but the old panel stays in grpStrgyContainer
            // until AddstrategyContol clears the container.
            strategy = null;
            strategyControl = null;
            cbTargetList.SelectedIndex = 0;
            tbHexPath.SelectAll();
            
            // The constructor already fills connectionString and targetTypeString, so the hex file
            // is the value that can still be empty here.
            if (connectionString != String.Empty && targetTypeString != String.Empty && hexFileToDownload != String.Empty)
            {
                try
                {
                    this.Cursor = busyCursor;
                    string errorMsg = string.Empty;
                    int dloadMethod = 0;

                    // Method code passed to DownloadToTgt: 0 for CAN, 1 for JTAG. If neither radio
                    // button is checked, 0 is kept.
                    if (rbCANBased.Checked)
                    {
                        dloadMethod = 0;
                    }
                    else if (rbJCANBased.Checked)
                    {
                        dloadMethod = 1;
                    }

                    // Runs on the UI thread under the busy cursor; the outcome is read back
                    // through GetErrorMessage rather than returned by this call.
                    CANCommAPI.DownloadToTgt(hexFileToDownload, dloadMethod);
                    errorMsg = CANCommAPI.GetErrorMessage();

                    // The API's message is shown with the Information icon whatever it reports. An
                    // exception thrown by the calls above is shown as an error instead.
                    ShowMessage(errorMsg, false);

                    this.Refresh();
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
            else
            {
                // This is shown with the Information icon, not as an error.
                ShowMessage("Connection Type ,Target type or Hex File not selected", false);
            }
        }
        #endregion

        #region Button_LoadOpt_Click
        private void Button_LoadOpt_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Button_SaveOpt_Click
        private void Button_SaveOpt_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region btnConnect_Click
        /// <summary>
        /// Returns Controller.Connect's result, or false after showing any exception. showResMesg
        /// is passed through to Connect unchanged.
        /// </summary>
        private bool _connect(bool showResMesg)
        {
            cbTargetList.SelectedIndex = 0;

            try
            {
                this.Cursor = busyCursor;
                btnConnect.Enabled = true;
                return curController.Connect(connectionString, showResMesg);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// The same button serves both captions: Connect is called whether it shows Connect or
        /// Disconnect, and the Controller decides what that means for its current state.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {            
            _connect(true);
          
        }
        #endregion

       
      
    
        #region btnStartStop_Click
        /// <summary>
        /// One call serves both Start and Stop; the caption is changed later by the state events,
        /// not here.
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = busyCursor;
                curController.RunOrStop();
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
        #endregion

        #region MdiParent_Resize
        /// <summary>
        /// Handler for the MDI parent's Resize. It acts only while this panel is visible, resizing
        /// the graph window if one exists and setting StartPosition to CenterParent.
        /// </summary>
        public void MdiParent_Resize(Object sender,  System.EventArgs e)
        {
            if (this.Visible)
            {
                if( graphWindow != null)
                    graphWindow.GraphDialog_Resize(null,null);

                this.StartPosition = FormStartPosition.CenterParent;
            }
        }
        #endregion

        #region btnExit_Click
        /// <summary>
        /// Acts only while the Exit button has focus. exitFocused is kept by its GotFocus and
        /// LostFocus handlers; Exit as the active control counts too, as Mono raises no GotFocus
        /// for it after a message box. Otherwise the click is ignored.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (!exitFocused && ActiveControl != btnExit)
                return;

            try
            {
                // Errors while disconnecting are reported, but the panel is still hidden
                // afterwards.
                curController.DisConnect();


                if (graphWindow != null && !graphWindow.IsDisposed )
                {
                    graphWindow.Hide();
                }

            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }

            isControlBoxPressed = false;
            // Clearing HexDirPath makes the next browse dialog open without an initial directory
            // until UpdateHexFilePath sets it again.
            HexDirPath = null;
            // The form is hidden, not closed, so it keeps its controls, strategy panel and
            // handlers for the next Show.
            this.Hide();
        }
        #endregion

        #region btnSetParam_Click

        private void btnSetParam_Click(object sender, EventArgs e)
        {
            this.Cursor = busyCursor;
                        
            // Blocks the UI thread for 2 s before sending the parameters.
            System.Threading.Thread.Sleep(2000);
            try
            {
                // Any exception, including one from a null strategy, is shown with "Set failed"
                // directly followed by the exception message.
                strategy.SetParams(null);
            }        
            catch (Exception ex)
            {
                MessageBox.Show("Set failed" + ex.Message);
            }        
            finally
            {
                this.Cursor = Cursors.Arrow;
            }            
        }
       
        /// <summary>
        /// Separate the Real values inform of units to output number to be downloaded to DSP
        /// </summary>
        /// <param name="data">Input string</param>
        /// <param name="errorFlag">Output error flag</param>
        /// <param name="short_data">Output data to be written to MC</param>
        private void ParseString(string data, out bool errorFlag, out float short_data)
        {
            errorFlag = false;
            short_data = 0;

            if (data == null || data == String.Empty)
            {
                errorFlag = true;
                return;
            }
           
			    try
			    {
				    // On a parse failure short_data stays 0 and errorFlag is true, the same result
				    // as for empty input.
				    short_data = float.Parse(data);
               }
               catch
               {
                   errorFlag = true;
               }
            }
       
        #endregion

        #region btnGetParam_Click
        /// <summary>
        /// Unlike Set, this handler has no try block, so an exception from GetParams is not caught
        /// here.
        /// </summary>
        private void btnGetParam_Click(object sender, EventArgs e)
        {                      
            strategy.GetParams();
        }
        #endregion

        #region btnTrapReset_Click
        /// <summary>
        /// The buttons are not changed here; Controller_OnStateChange sets Trap Reset and
        /// Start/Stop from the trap status carried by state events.
        /// </summary>
        private void btnTrapReset_Click(object sender, EventArgs e)
        {

            try
            {
                this.Cursor = busyCursor;
                CANCommAPI.ResetCTrapCommand();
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
        #endregion
        #region CallBackFunction
        /// <summary>
        /// Drives the start-up handshake with the target, then forwards frames to the strategy.
        /// Order: the first status word (ID 0x07) sends INIT once; the INIT reply (ID 0x75, DATA7 =
        /// INIT) builds the strategy and sets initReplied; the next status word sends NORM1 once; its reply
        /// sets ctrlInfoMsg1; the next status word sends NORM2 once; its reply sets ctrlInfoMsg2.
        /// From then on every frame goes to the strategy.
        /// </summary>
        public void CallBackFunction(ref CAN_DATA_FRAME can_data)
        {
            // The DLL calls from its own thread; the frame is handled on the UI thread, which
            // owns the controls it updates.
            if (InvokeRequired)
            {
                // A frame that comes after the window is gone (program closing) has nowhere to go.
                if (!IsHandleCreated)
                    return;
                // Copied into a local because a ref parameter cannot be captured by an anonymous
                // method.
                CAN_DATA_FRAME frame = can_data;
                // A frame still queued when the target is disconnected belongs to the old
                // connection: the DLL sends none after DisConnectTgt.
                BeginInvoke((MethodInvoker)delegate { if (curController.TgtState != TargetState.DISCONNECT) CallBackFunction(ref frame); });
                return;
            }
            // Status words drive the sending side of the handshake; the three ID 0x75 branches
            // below handle the replies, told apart by the code in DATA7.
            if (can_data.CAN_ID == StATUSWORD)
            {
                // CtrlInfoFlag makes sure INIT is sent only once per connection; the DISCONNECT
                // state clears it so the next connection repeats the handshake.
                if (!CtrlInfoFlag)
                {
                    CtrlInfoFlag = true;
                    Trace.WriteLine("0x07 GetCtrlInfo() " + DateTime.Now.ToLongTimeString());
                    CANCommAPI.ExecuteCommand(0x00, 0x00, 0x00, INIT);                    
                }
                // norm1Sent and norm2Sent stop NORM1 and NORM2 from being resent on every status word while the
                // reply is still pending. initReplied makes them wait until the INIT reply has been
                // handled.
                if ((!ctrlInfoMsg1) && !norm1Sent && strategy != null && initReplied)
                {
                    norm1Sent = true;
                    CANCommAPI.ExecuteCommand(0x00, 0x00, 0x00, NORM1);
                    Trace.WriteLine("0x07 Exec 0B " + DateTime.Now.ToLongTimeString());
                }
                // NORM2 is requested only after the NORM1 reply has arrived, so the two replies
                // always come in that order.
                if (!ctrlInfoMsg2 && ctrlInfoMsg1 && !norm2Sent && (strategy != null) && initReplied)
                {
                    norm2Sent = true;
                    CANCommAPI.ExecuteCommand(0x00, 0x00, 0x00, NORM2);
                    Trace.WriteLine("0x07 Exec 0C " + DateTime.Now.ToLongTimeString());
                }
                Trace.WriteLine("0x07 controlpanel " + DateTime.Now.ToLongTimeString());
            }
            else if (can_data.DATA7 == INIT && can_data.CAN_ID == 0x75)
            {
                Console.WriteLine(can_data.CAN_ID.ToString());
                // CreateInstance may return without a strategy for an unknown technique;
                // initReplied is still set, and NORM1 then keeps waiting on strategy != null.
                CreateInstance(can_data);

                initReplied = true;
            }
            else if (can_data.DATA7 == NORM1 && can_data.CAN_ID == 0x75)
            {
                // strategy must already exist here; it is created by the INIT reply, which has to
                // come first.
                strategy.CallBackFunction(can_data);
                ctrlInfoMsg1 = true;
            }
            else if (can_data.DATA7 == NORM2 && can_data.CAN_ID == 0x75)
            {
                strategy.CallBackFunction(can_data);
                ctrlInfoMsg2 = true;
            }

            // Once both NORM replies are in, every frame, including the ones handled above, is
            // also passed to the strategy.
            if (strategy != null && ctrlInfoMsg1 && ctrlInfoMsg2)
            {
                strategy.CallBackFunction(can_data);
            }

            // InitReceived is set only after all three replies; the Controller reads it outside
            // this file.
            if (CtrlInfoFlag && ctrlInfoMsg1 && ctrlInfoMsg2)
            {
                Controller.Instance.InitReceived = true;
            }
        }//End call back

        /// <summary>
        /// Picks the strategy from the INIT reply. DATA1 gives the control technique, DATA2's low
        /// nibble gives the sensor type, and DATA3 gives the controller type. DATA3 = 0x10 selects
        /// the 16-bit strategy classes. Any other value selects the UserControls classes, which
        /// also receive the whole frame.
        /// </summary>
        void CreateInstance(CAN_DATA_FRAME can_data)
        {
            BCStrategy.Ramp ramp = BCStrategy.Ramp.Linear;
            FOCStrategy.V_F_Option vfOption = FOCStrategy.V_F_Option.With_V_F;

            CtrlTechType ctrlTechType;
           
            if (can_data.DATA3 == 0x10)
            {
                ramp = BCStrategy.Ramp.Linear;
                vfOption = FOCStrategy.V_F_Option.With_V_F;

                // Only the low nibble of DATA0 is tested. For example, DATA0 = 0x20 gives 0x20 &
                // 0x0F = 0, so the ramp is Exponential and the V/F option is WithOut_V_F; DATA0 =
                // 0x21 keeps Linear and With_V_F.
                if ((can_data.DATA0 & 0x0F) == 0)
                    ramp = BCStrategy.Ramp.Exponential;

                if ((can_data.DATA0 & 0x0F) == 0)
                    vfOption = FOCStrategy.V_F_Option.WithOut_V_F;

                // DATA1 is cast without a range check; a value that matches no case falls to
                // default.
                ctrlTechType = (CtrlTechType)can_data.DATA1;
                switch (ctrlTechType)
                {
                    case CtrlTechType.VC:
                        CreateStrategyInstance16(CtrlTechType.VC,
                            (SensorType)(can_data.DATA2 & 0x0F),
                            CtrlTechOpnType.None,
                            (ControllerType)(can_data.DATA3),
                            ramp, vfOption);
                        // The label shows the technique, the sensor type from DATA2's low nibble
                        // and the controller type. Enum.GetName returns null for a value
                        // SensorType does not define, which concatenates as empty text, and an
                        // undefined ControllerType prints as its number.
                        lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.VC);
                        lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                        break;
                    case CtrlTechType.SC:
                        CreateStrategyInstance16(CtrlTechType.SC,
                            (SensorType)(can_data.DATA2 & 0x0F),
                            CtrlTechOpnType.None,
                            (ControllerType)(can_data.DATA3),
                            ramp, vfOption);
                        lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.SC);
                        lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                        break;
                    case CtrlTechType.CC:
                        CreateStrategyInstance16(CtrlTechType.CC,
                            (SensorType)(can_data.DATA2 & 0x0F),
                            CtrlTechOpnType.None,
                            (ControllerType)(can_data.DATA3),
                            ramp, vfOption);
                        lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.CC);
                        lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                        break;
                    case CtrlTechType.SCC:
                        CreateStrategyInstance16(CtrlTechType.SCC,
                            (SensorType)(can_data.DATA2 & 0x0F),
                            CtrlTechOpnType.None,
                            (ControllerType)(can_data.DATA3),
                            ramp, vfOption);
                        lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.SCC);
                        lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                        break;
                    case CtrlTechType.FOCS:
                        CreateStrategyInstance16(CtrlTechType.FOCS,
                            (SensorType)(can_data.DATA2 & 0x0F),
                            CtrlTechOpnType.None,
                            (ControllerType)(can_data.DATA3),
                            ramp, vfOption);
                        // For FOC the label shows only the controller type.
                        lblInfo.Text = "FOC - " + (ControllerType)(can_data.DATA3);
                        break;
                    // An unknown technique returns without creating a strategy. strategy then
                    // stays null, and WaitOnInit in the CONNECT handler runs until it times out.
                    default:
                        return;
                }
                // Adding the panel must run on the UI thread, so it is marshalled with Invoke.
                // strategy is already assigned before this call.
                this.Invoke(new MethodInvoker(AddstrategyContol));
                return;
            }

            ctrlTechType = (CtrlTechType)can_data.DATA1;
                    
            switch (ctrlTechType)
            {
                case CtrlTechType.VC:
                    CreateStrategyInstance(CtrlTechType.VC,
                        (SensorType)(can_data.DATA2 & 0x0F),
                        CtrlTechOpnType.None,
                        (ControllerType)(can_data.DATA3),
                        can_data);
                    lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.VC);
                    lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);

                    break;

                case CtrlTechType.SC:
                    CreateStrategyInstance(CtrlTechType.SC,
                        (SensorType)(can_data.DATA2 & 0x0F),
                        CtrlTechOpnType.None,
                        (ControllerType)(can_data.DATA3),
                        can_data);
                    lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.SC);
                    lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                    break;

                case CtrlTechType.CC:                    
                    CreateStrategyInstance(CtrlTechType.CC,
                        (SensorType)(can_data.DATA2 & 0x0F),
                        CtrlTechOpnType.None,
                        (ControllerType)(can_data.DATA3),
                        can_data);
                    lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.CC);
                    lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                    break;
                case CtrlTechType.SCC:                   
                    CreateStrategyInstance(CtrlTechType.SCC,
                        (SensorType)(can_data.DATA2 & 0x0F),
                        CtrlTechOpnType.None,
                        (ControllerType)(can_data.DATA3),
                        can_data);
                    lblInfo.Text = "BC - " + Enum.GetName(typeof(CtrlTechType), CtrlTechType.SCC);
                    lblInfo.Text = lblInfo.Text + " - " + Enum.GetName(typeof(SensorType), (SensorType)(can_data.DATA2 & 0x0F)) + " -  " + (ControllerType)(can_data.DATA3);
                    break;

                case CtrlTechType.FOCS:
                    // In the non-16-bit path, FOCS ignores DATA2 and always uses SensorLess with
                    // VbFConstant.
                    CreateStrategyInstance(CtrlTechType.FOCS,
                        SensorType.SensorLess,
                        CtrlTechOpnType.VbFConstant,
                        (ControllerType)(can_data.DATA3),
                        can_data);
                    lblInfo.Text = "FOC - " + (ControllerType)(can_data.DATA3);
                    break;

                default:
                    return;
            }
            this.Invoke(new MethodInvoker(AddstrategyContol));
        }

        /// <summary>
        /// Builds a strategy object that owns its panel. strategyControl is taken from the object's
        /// control field before strategy is assigned, so code waiting for strategy != null finds
        /// the panel already set. sensorType and ramp go to the VC, SC, CC and SCC constructors,
        /// vfOption only to FOC.
        /// </summary>
        void CreateStrategyInstance16(CtrlTechType ctrlTechType, SensorType sensorType, CtrlTechOpnType ctrlTechOpnType,
            ControllerType controllerType, BCStrategy.Ramp ramp, FOCStrategy.V_F_Option vfOption)
        {
            CANControlPanel.UserControls._16Bit.StrategyVCBH vcStrategy;
            CANControlPanel.Strategies._16Bit.StrategySCBH scStrategy;
            CANControlPanel.Strategies._16Bit.StrategyCCBH ccStrategy;
            CANControlPanel.Strategies._16Bit.StrategySCCBH sccStrategy;
            CANControlPanel.Strategies._16Bit.FOC.Strategy16Bit focStrategy;

            switch (ctrlTechType)
            {
                case CtrlTechType.VC:
                    vcStrategy = new CANControlPanel.UserControls._16Bit.StrategyVCBH(sensorType, ramp);
                    strategyControl = vcStrategy.ctrlVCBH;
                    strategy = vcStrategy;
                    break;

                case CtrlTechType.SC:
                    scStrategy = new CANControlPanel.Strategies._16Bit.StrategySCBH(sensorType, ramp);
                    strategyControl = scStrategy.ctrlSCBH;
                    strategy = scStrategy;
                    break;
                case CtrlTechType.CC:
                    ccStrategy = new CANControlPanel.Strategies._16Bit.StrategyCCBH(sensorType, ramp);
                    strategyControl = ccStrategy.ctrlCCBH;
                    strategy = ccStrategy;
                    break;
                case CtrlTechType.SCC:
                    sccStrategy = new CANControlPanel.Strategies._16Bit.StrategySCCBH(sensorType, ramp);
                    strategyControl = sccStrategy.ctrlSCCBH;
                    strategy = sccStrategy;
                    break;

                case CtrlTechType.FOCS:
                    focStrategy = new CANControlPanel.Strategies._16Bit.FOC.Strategy16Bit(vfOption);
                    strategyControl = focStrategy.ctrlFOC;
                    strategy = focStrategy;
                    break;
                

                // Reached only if a caller passes a technique that is not handled; CreateInstance
                // filters these out first.
                default: throw new Exception("Invalid Control Technique type");
            }
        }

        /// <summary>
        /// Here the panel and the strategy are one object: the user control is created first and
        /// strategy is that same object seen through IStrategy. FOCS builds its control without the
        /// frame or the sensor type.
        /// </summary>
        void CreateStrategyInstance(CtrlTechType ctrlTechType, SensorType sensorType, CtrlTechOpnType ctrlTechOpnType,
            ControllerType controllerType, CAN_DATA_FRAME can_data)
        {
            switch (ctrlTechType)
            {
                case CtrlTechType.VC:
                    strategyControl = new CANControlPanel.UserControls.StrategyVCBH(sensorType, can_data);
                    // strategy becomes null if the control does not implement IStrategy.
                    strategy = strategyControl as IStrategy;
                    break;

                case CtrlTechType.CC:
                    strategyControl = new CANControlPanel.UserControls.StrategyCCBH(sensorType, can_data);
                    strategy = strategyControl as IStrategy;
                    break;

                case CtrlTechType.SC:
                    strategyControl = new CANControlPanel.UserControls.StrategySCBH(sensorType, can_data);
                    strategy = strategyControl as IStrategy;
                    break;

                case CtrlTechType.SCC:
                    strategyControl = new CANControlPanel.UserControls.StrategySCCBH(sensorType, can_data);
                    strategy = strategyControl as IStrategy;
                    break;

                case CtrlTechType.FOCS:
                    strategyControl = new CANControlPanel.UserControls.SpeedControl();
                    strategy = strategyControl as IStrategy;
                    break;

                default: throw new Exception("Invalid Control Technique type");
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It replaces whatever panel was in
        /// grpStrgyContainer with the new strategy control, then hands this form to the strategy.
        /// </summary>
        private void AddstrategyContol()
        {
            Trace.WriteLine("ADDstrategycontrl start" + DateTime.Now.ToLongTimeString());
            // Spins until strategy is non-null; in the shown callers it is always assigned before
            // Invoke.
            do
            {
            } while (this.strategy == null);            
            
            Trace.WriteLine("ADDstrategycontrl end" + DateTime.Now.ToLongTimeString());
            
            // Fill docking makes the panel take the whole group box; Controls.Clear removes any
            // earlier panel from the container without disposing it.
            strategyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            grpStrgyContainer.Controls.Clear();
            grpStrgyContainer.Controls.Add(strategyControl);
            strategyControl.Visible = true;
            strategyControl.Show();

            // The strategy receives this form, giving it the public members such as the direction
            // buttons, graph button and connect button.
            strategy.Initialize(this);
            
            // The newly loaded strategy starts blank, then takes the state of the open connection
            // with the buttons; the direction is set to Forward.
            strategy.OnStateChange(TargetState.DISCONNECT, CTrapHandled.UNKNOWN);
            Controller_OnStateChange(new TargetEventArgs(curController.TgtState, CTrapHandled.UNKNOWN));
            Controller_OnDirChange(new DirEventArgs(Direction.FORWARD));
        }

        public delegate void CreateSource();
        #endregion

        #region Control_KeyPress
        /// <summary>
        /// Enter moves focus to the next tab stop, searching nested containers and wrapping at the
        /// end; leaving a box this way runs its Validating handler.
        /// </summary>
        private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Control ctrl = (Control)sender;
            if (e.KeyChar == (char)Keys.Enter)
                
                this.SelectNextControl(ctrl, true, true, true, true);
        }
        #endregion

        #region btnGetGraph_Click
        /// <summary>
        /// Restores a minimized graph window, brings it forward, shows it and runs its resize
        /// handler; nothing happens before LoadConfiguration has created it.
        /// </summary>
        private void btnGetGraph_Click(object sender, EventArgs e)
        {
            if (graphWindow != null)
            {
                if (graphWindow.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                { graphWindow.WindowState = System.Windows.Forms.FormWindowState.Normal; }

                graphWindow.BringToFront();

                graphWindow.Show();
                graphWindow.GraphDialog_Resize(null, null);
            }
        }
        #endregion

        #region DownloadMethod_Click
        /// <summary>
        /// Stores the method from the clicked radio button's Tag; senders that are not radio
        /// buttons, or whose Tag is not a DownloadMethod, are ignored.
        /// </summary>
        private void DownloadMethod_Click(object sender, System.EventArgs e)
        {
            if (sender != null && sender is RadioButton)
            {
                RadioButton rbDownloadMethod = (RadioButton)sender;

                if ((rbDownloadMethod.Tag != null) && (rbDownloadMethod.Tag is DownloadMethod))
                {
                    currDownloadMethod = (DownloadMethod)rbDownloadMethod.Tag;
                }
            }
        }
        #endregion

        #endregion

        private void MotorControlPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// GotFocus and LostFocus keep exitFocused in step with whether the Exit button has focus.
        /// </summary>
        private void btnExit_GotFocus(object sender, EventArgs e)
        {
            exitFocused = true;
        }

        private void btnExit_LostFocus(object sender, EventArgs e)
        {
            exitFocused = false;
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void tbSCCIQStartUp_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }//End Class
}//End Namespace
