/*
 * Sets up the motor control form's fields and shared state, connects the form to the Controller,
 * loads the panel configuration, and declares the codes read from the target's control word. The
 * constructor first hands the controller the form's callbacks: state and direction change
 * handlers, load and save option functions, and timer and capture delegates. It also gives the
 * controller the unit table, then builds the controls, fills the tag table and forces the
 * disconnected state. LoadConfiguration is a separate public step that reads ConfigFilePath, so
 * that path has to be set before it is called. It fills cpData first and then loads the
 * programmer. The enums give the numeric value of each field of the control word.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using MotorControlPanel.IControlBase.Programmer;
using MotorControlPanel.IControlBase.Xml;

namespace ControlPanel
{
	/// <summary>
	/// The rest of the motor control form: the controls that InitializeComponent (MotorControlPanel.cs)
	/// creates, the state the event handlers (Target, GraphAndOptions) share, the constructor and the configuration.
	/// </summary>
	public partial class MotorControlPanel : Form
	{
		#region Controls
		/// <summary>
		/// Designer-owned components. Dispose releases them together, and this field stays null if
		/// none were added.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tbctl;
		private System.Windows.Forms.TabPage pgGeneral;
		private System.Windows.Forms.ComboBox cbTargetList;
		private System.Windows.Forms.Label lblTargetList;
		private System.Windows.Forms.ProgressBar pbDownloadBar;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox tbHexPath;
		private System.Windows.Forms.ComboBox cbGenFlwCtrl;
		private System.Windows.Forms.Label lblFlowCtrl;
		private System.Windows.Forms.Label lblGenDnldOption;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Label lblGenComSettings;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.ComboBox cbGenDtaBits;
		private System.Windows.Forms.Label lblDataBits;
		private System.Windows.Forms.ComboBox cbGenStpBits;
		private System.Windows.Forms.Label lblStpBits;
		private System.Windows.Forms.ComboBox cbGenParity;
		private System.Windows.Forms.Label lblParity;
		private System.Windows.Forms.ComboBox cbGenBaudRate;
		private System.Windows.Forms.Label lblBaudRate;
		private System.Windows.Forms.ComboBox cbGenComPort;
		private System.Windows.Forms.Label lblCommPort;
		private System.Windows.Forms.Button btnLoadOpt;
		private System.Windows.Forms.Button btnSaveOpt;
		private System.Windows.Forms.TabPage pgAppCtl;
		private System.Windows.Forms.TabPage pgGraphCtl;
		private System.Windows.Forms.GroupBox gbGraphicsCtrl;
		private System.Windows.Forms.GroupBox gbGraphicsStatus;
		private System.Windows.Forms.Label lblGraphicsStatus;
		private System.Windows.Forms.ProgressBar pbGraphicsBar;
		private System.Windows.Forms.Button btnEnSampling;
		private System.Windows.Forms.Button btnTraceGraph;
		private System.Windows.Forms.GroupBox gbGraphSettings;
		private System.Windows.Forms.GroupBox gbGraphVarSel;
		private System.Windows.Forms.ComboBox cbVar3;
		private System.Windows.Forms.CheckBox cboxG3;
		private System.Windows.Forms.ComboBox cbVar2;
		private System.Windows.Forms.CheckBox cboxG2;
		private System.Windows.Forms.ComboBox cbVar1;
		private System.Windows.Forms.CheckBox cboxG1;
		private System.Windows.Forms.GroupBox gbTriggerMode;
		private System.Windows.Forms.ComboBox cbSamplePeriod;
		private System.Windows.Forms.Label lblSamplePrd;
		private System.Windows.Forms.RadioButton rbManual;
		private System.Windows.Forms.RadioButton rbAutomatic;
		private System.Windows.Forms.GroupBox gbTriggerFlanke;
		private System.Windows.Forms.ComboBox cbTrigVar;
		private System.Windows.Forms.Label lblTrigVar;
		private System.Windows.Forms.Label lblTrigLbl;
		private System.Windows.Forms.RadioButton rbFFlanke;
		private System.Windows.Forms.RadioButton rbSFlanke;
		private System.Windows.Forms.TextBox tbTriggerLevel;
		private System.Windows.Forms.Button btnStartStop;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.TextBox SpdCC6xBit;
		private System.Windows.Forms.Label lblSpdCC6x;
		private System.Windows.Forms.TextBox tbSWBit6;
		private System.Windows.Forms.Label lblOverCur;
		private System.Windows.Forms.TextBox tbSWBit5;
		private System.Windows.Forms.TextBox tbSWBit4;
		private System.Windows.Forms.TextBox tbSWBit3;
		private System.Windows.Forms.TextBox tbSWBit2;
		private System.Windows.Forms.TextBox tbSWBit1;
		private System.Windows.Forms.TextBox tbSWBit0;
		private System.Windows.Forms.Label lblCTrap;
		private System.Windows.Forms.Label lblTimeOut;
		private System.Windows.Forms.Label lblHallSenErr;
		private System.Windows.Forms.Label lblIdleSte;
		private System.Windows.Forms.Label lblOff;
		private System.Windows.Forms.Label lblOn;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.TextBox CurrentBit;
		private System.Windows.Forms.Label lblCur;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnTrapReset;
		private System.Windows.Forms.TextBox tbSWBit7;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblStatusWord;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton rbMotorDirRe;
		private System.Windows.Forms.RadioButton rbMotorDirFw;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Internal rather than private, so other types in the same assembly can reach the form's
		/// menu.
		/// </summary>
		internal System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem itemMenu1;
		private System.Windows.Forms.MenuItem itemMenu2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ToolTip cpToolTip;
		private System.Windows.Forms.TabPage FOCTabPage;
		private System.Windows.Forms.GroupBox gbFOCCtlr1;
		private System.Windows.Forms.Label lblFOCspdCtlrType;
		private System.Windows.Forms.Label lblFOCspdPropGain;
		private System.Windows.Forms.TextBox tbFOCspdCtlrType;
		private System.Windows.Forms.TextBox tbFOCspdPropGain;
		private System.Windows.Forms.Label lblFOCspdIntGain;
		private System.Windows.Forms.TextBox tbFOCspdIntGain;
		private System.Windows.Forms.Label lblFOCspdCtlr;
		private System.Windows.Forms.Label lblFOCcurCtlrType;
		private System.Windows.Forms.Label lblFOCcurPropGain;
		private System.Windows.Forms.TextBox tbFOCcurCtlrType;
		private System.Windows.Forms.TextBox tbFOCcurPropGain;
		private System.Windows.Forms.Label lblFOCcurIntGain;
		private System.Windows.Forms.TextBox tbFOCcurIntGain;
		private System.Windows.Forms.Label lblFOCcurCtlr;
		private System.Windows.Forms.Label lblFOCspdStrtRef;
		private System.Windows.Forms.Label lblFOCspdEndRef;
		private System.Windows.Forms.TextBox tbFOCspdStrtRef;
		private System.Windows.Forms.TextBox tbFOCspdEndRef;
		private System.Windows.Forms.Label lblFOCrampUpTime;
		private System.Windows.Forms.TextBox tbFOCrampUpTime;
		private System.Windows.Forms.Label lblFOCspdStrtRefUnit;
		private System.Windows.Forms.Label lblFOCspdEndRefUnit;
		private System.Windows.Forms.Label lblFOCrampUpTimeUnit;
		private System.Windows.Forms.Label lblFOCphsCurRef;
		private System.Windows.Forms.TextBox tbFOCphsCurRef;
		private System.Windows.Forms.Label lblFOCphsCurRefUnit;
		private System.Windows.Forms.TabPage SCTabPage;
		private System.Windows.Forms.GroupBox gbSCCtlr1;
		private System.Windows.Forms.Label lblSCspdCtlrType;
		private System.Windows.Forms.Label lblSCspdPropGain;
		private System.Windows.Forms.TextBox tbSCspdCtlrType;
		private System.Windows.Forms.TextBox tbSCspdPropGain;
		private System.Windows.Forms.Label lblSCspdIntGain;
		private System.Windows.Forms.TextBox tbSCspdIntGain;
		private System.Windows.Forms.Label lblSCCtlr;
		private System.Windows.Forms.Label lblSCspdStrtRef;
		private System.Windows.Forms.Label lblSCspdEndRef;
		private System.Windows.Forms.TextBox tbSCspdStrtRef;
		private System.Windows.Forms.TextBox tbSCspdEndRef;
		private System.Windows.Forms.Label lblSCspdrampUpTime;
		private System.Windows.Forms.TextBox tbSCspdrampUpTime;
		private System.Windows.Forms.Label lblSCspdStrtRefUnit;
		private System.Windows.Forms.Label lblSCspdEndRefUnit;
		private System.Windows.Forms.Label lblSCspdrampUpTimeUnit;
		private System.Windows.Forms.TabPage VCTabPage;
		private System.Windows.Forms.GroupBox gbVCCtlr;
		private System.Windows.Forms.Label lblVCvStrtRef;
		private System.Windows.Forms.Label lblVCvEndRef;
		private System.Windows.Forms.TextBox tbVCvStrtRef;
		private System.Windows.Forms.TextBox tbVCvEndRef;
		private System.Windows.Forms.Label lblVCrampUpTime;
		private System.Windows.Forms.TextBox tbVCrampUpTime;
		private System.Windows.Forms.Label lblVCvStrtRefUnit;
		private System.Windows.Forms.Label lblVCvEndRefUnit;
		private System.Windows.Forms.Label lblVCrampUpTimeUnit;
		private System.Windows.Forms.Label lblVCCtlr;
		private System.Windows.Forms.TabPage CCTabPage;
		private System.Windows.Forms.GroupBox gbCCCtlr;
		private System.Windows.Forms.Label lblCCcurCtlrType;
		private System.Windows.Forms.Label lblCCcurPosGain;
		private System.Windows.Forms.TextBox tbCCcurCtlrType;
		private System.Windows.Forms.TextBox tbCCcurPosGain;
		private System.Windows.Forms.Label lblCCcurIntGain;
		private System.Windows.Forms.TextBox tbCCcurIntGain;
		private System.Windows.Forms.Label lblCCCtlr;
		private System.Windows.Forms.Label lblCCcurRef;
		private System.Windows.Forms.TextBox tbCCcurRef;
		private System.Windows.Forms.Label lblCCcurRefUnit;
		private System.Windows.Forms.TabPage SCCTabPage;
		private System.Windows.Forms.GroupBox gbSCCCtlr1;
		private System.Windows.Forms.Label lblSCCspdCtlrType;
		private System.Windows.Forms.Label lblSCCspdPropGain;
		private System.Windows.Forms.TextBox tbSCCspdCtlrType;
		private System.Windows.Forms.TextBox tbSCCspdPropGain;
		private System.Windows.Forms.Label lblSCCspdIntGain;
		private System.Windows.Forms.TextBox tbSCCspdIntGain;
		private System.Windows.Forms.Label lblSCCspdCtlr;
		private System.Windows.Forms.Label lblSCCcurCtlrType;
		private System.Windows.Forms.Label lblSCCcurPropGain;
		private System.Windows.Forms.TextBox tbSCCcurCtlrType;
		private System.Windows.Forms.TextBox tbSCCcurPropGain;
		private System.Windows.Forms.Label lblSCCcurIntGain;
		private System.Windows.Forms.TextBox tbSCCcurIntGain;
		private System.Windows.Forms.Label lblSCCcurCtlr;
		private System.Windows.Forms.Label lblSCCspdStrtRef;
		private System.Windows.Forms.Label lblSCCspdEndRef;
		private System.Windows.Forms.TextBox tbSCCspdStrtRef;
		private System.Windows.Forms.TextBox tbSCCspdEndRef;
		private System.Windows.Forms.Label lblSCCrampUpTime;
		private System.Windows.Forms.TextBox tbSCCrampUpTime;
		private System.Windows.Forms.Label lblSCCspdStrtRefUnit;
		private System.Windows.Forms.Label lblSCCspdEndRefUnit;
		private System.Windows.Forms.Label lblSCCrampUpTimeUnit;
		private System.Windows.Forms.TabPage FOCPOSTabPage;
		private System.Windows.Forms.GroupBox gbFOCPOSCtlr1;
		private System.Windows.Forms.Label lblFOCPOSspdCtlrType;
		private System.Windows.Forms.Label lblFOCPOSspdPropGain;
		private System.Windows.Forms.TextBox tbFOCPOSspdCtlrType;
		private System.Windows.Forms.TextBox tbFOCPOSspdPropGain;
		private System.Windows.Forms.Label lblFOCPOSspdIntGain;
		private System.Windows.Forms.TextBox tbFOCPOSspdIntGain;
		private System.Windows.Forms.GroupBox gbFOCPOSCtlr2;
		private System.Windows.Forms.Label lblFOCPOSspdCtlr;
		private System.Windows.Forms.Label lblFOCPOScurCtlrType;
		private System.Windows.Forms.Label lblFOCPOScurPropGain;
		private System.Windows.Forms.TextBox tbFOCPOScurCtlrType;
		private System.Windows.Forms.TextBox tbFOCPOSCurPropGain;
		private System.Windows.Forms.Label lblFOCPOScurIntGain;
		private System.Windows.Forms.TextBox tbFOCPOScurIntGain;
		private System.Windows.Forms.Label lblFOCPOScurCtlr;
		private System.Windows.Forms.Label lblFOCPOSposCtlr;
		private System.Windows.Forms.Label lblFOCPOSpcurRef;
		private System.Windows.Forms.Label lblFOCPOSposRef;
		private System.Windows.Forms.TextBox tbFOCPOSpcurRef;
		private System.Windows.Forms.TextBox tbFOCPOSposRef;
		private System.Windows.Forms.Label lblFOCPOSposCtlrType;
		private System.Windows.Forms.Label lblFOCPOSposPropGain;
		private System.Windows.Forms.TextBox tbFOCPOSposCtlrType;
		private System.Windows.Forms.TextBox tbFOCPOSposPropGain;
		private System.Windows.Forms.Label lblFOCPOSspdMaxRef;
		private System.Windows.Forms.TextBox tbFOCPOSspdMaxRef;
		private System.Windows.Forms.Label lblFOCPOSRampCTE;
		private System.Windows.Forms.TextBox tbFOCPOSRampCTE;
		private System.Windows.Forms.Label lblFOCPOSspdMaxRefUnit;
		private System.Windows.Forms.Label lblFOCPOSpcurRefUnit;
		private System.Windows.Forms.Label lblFOCPOSRampCTEUnit;
		private System.Windows.Forms.GroupBox gbFOCPOSRtrAngCal;
		private System.Windows.Forms.RadioButton rbRtrAngCalEn;
		private System.Windows.Forms.RadioButton rbRtrAngCalDis;
		private System.Windows.Forms.Label lblFOCPOSposCali;
		private System.Windows.Forms.Label lblFOCPOSposCtrl;
		private System.Windows.Forms.TextBox tbFOCPOSposCali;
		private System.Windows.Forms.TextBox tbFOCPOSposCtrl;
		private System.Windows.Forms.Label lblFOCPOSposRefUint;
		private System.Windows.Forms.TabPage BEMFTabPage;
		private System.Windows.Forms.Label lblStartFreq;
		private System.Windows.Forms.Label lblStartDutyCycle;
		private System.Windows.Forms.Label lblFreqInc;
		private System.Windows.Forms.Label lblVoltageInc;
		private System.Windows.Forms.TextBox tbStartFreq;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblParamSettings;
		private System.Windows.Forms.NumericUpDown nudStartDutyCycle;
		private System.Windows.Forms.Label lblStartDutyCycleUnit;
		private System.Windows.Forms.Label lblFreqIncUnit;
		private System.Windows.Forms.Label lblBEMFCheckFreq;
		private System.Windows.Forms.TextBox tbBEMFCheckFreq;
		private System.Windows.Forms.Label lbltbBEMFEndFreq;
		private System.Windows.Forms.TextBox tbBEMFEndFreq;
		private System.Windows.Forms.Label lblVoltageIncUnit;
		private System.Windows.Forms.Label lblBEMFCheckFreqUnit;
		private System.Windows.Forms.Label lblStartFreqUnit;
		private System.Windows.Forms.Label lbltbBEMFEndFreqUnit;
		private System.Windows.Forms.Label lblFreqIncUnitSub;
		private System.Windows.Forms.TextBox tbFreqInc;
		private System.Windows.Forms.TextBox tbVoltInc;
		private System.Windows.Forms.TabControl tbAppCtl;
		#endregion

		#region Constants
		/// <summary>
		/// One extension shared by every compiler entry below, so changing it here changes all
		/// three hex formats at once.
		/// </summary>
		private const string HexFileExtn = ".Hex";

		// Compiler names as the project's configuration gives them, and the hex file each one
		// generates after the project name.
		private string compilerKeil = "Keil";
		/// <summary>
		/// Each GenHexFmt currently holds HexFileExtn, so which compiler is chosen does not change
		/// the hex file suffix.
		/// </summary>
		private string compilerKeilGenHexFmt = HexFileExtn;
		private string compilerTasking = "Tasking";
		private string compilerTaskingGenHexFmt = HexFileExtn;
		/// <summary>
		/// Keil8 is a separate name from Keil, so any match against the configured compiler name
		/// has to tell the two apart.
		/// </summary>
		private string compilerKeil8 = "Keil8";
		private string compilerKeil8GenHexFmt = HexFileExtn;

		// These constants are used for restricting the functionality of Close in control box of the form.
		// Windows Defined Constants
		private const int SC_CLOSE = 0xF060;
		/// <summary>
		/// The standard Windows message code for a system-menu command. SC_CLOSE is the command
		/// value that such a message carries for Close.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		/// <summary>
		/// The standard Windows message code for a close request, as distinct from the
		/// system-command route above.
		/// </summary>
		private const int WM_CLOSE = 0x0010;
		#endregion

		#region State
		/// <summary>
		/// Holds whatever Controller.Instance returned at construction. All event subscriptions and
		/// delegates below are registered on that object.
		/// </summary>
		private Controller curController;
		/// <summary>
		/// Starts false, so the form begins with no download recorded.
		/// </summary>
		private bool isDownloaded = false;
		/// <summary>
		/// Starts false. This flag is separate from the Windows close constants above it.
		/// </summary>
		private bool isControlBoxPressed = false;
		/// <summary>
		/// A non-generic Hashtable filled by CreateTagTable during construction. Values come back
		/// as object and need a cast, and adding a key that already exists throws
		/// ArgumentException.
		/// </summary>
		private Hashtable tagNameTable = new Hashtable();
		/// <summary>
		/// Stays null until a graph window is assigned. Anything that uses it has to allow for
		/// that.
		/// </summary>
		private GraphDialog graphWindow;
		private IProgram downloadCode;
		/// <summary>
		/// Null until LoadConfiguration has run, because only that method assigns it.
		/// </summary>
		private ControlPanelData cpData;

		/// <summary>
		/// Zero until a baud rate is chosen. The uint type rules out negative rates.
		/// </summary>
		private uint SelBaudRate = 0;
		private string SelComPort;
		private string SelectedTarget;
		private string HexDirPath;
		/// <summary>
		/// Trigger threshold as a float. It starts at 0 until a level is set.
		/// </summary>
		private float TriggerLevel = 0f;

		/// <summary>
		/// A two-entry caption pair picked by index: 0 gives "Initialize Target" and 1 gives
		/// "Disconnect". Swapping the order swaps which caption each index shows.
		/// </summary>
		private string[] tgtCaption = { "Initialize Target", "Disconnect" };
		/// <summary>
		/// Indexed the same way: 0 gives "Stop Motor" and 1 gives "Start Motor".
		/// </summary>
		private string[] strtStpCaption = { "Stop Motor", "Start Motor" };
		/// <summary>
		/// This initial value is paired with currFocPosFlag, which starts false.
		/// </summary>
		private int currFocPosValue = -11796580;
		private bool currFocPosFlag = false;

		/// <summary>
		/// Sample-time choices, boxed as ushort values: 1 to 300 in steps of 1-2-3-5 per decade.
		/// </summary>
		private object[] SampleTime = new object[] { (ushort)1, (ushort)2, (ushort)3, (ushort)5, (ushort)10, (ushort)20, (ushort)30, (ushort)50, (ushort)100, (ushort)200, (ushort)300 };

		/// <summary>
		/// The control panel's configuration XML (RunTimeControlPanel), set by the add-in.
		/// </summary>
		public string ConfigFilePath = string.Empty;
		#endregion

		#region Constructor
		/// <summary>
		/// The order matters. Callbacks and the unit table go to the controller before any controls
		/// exist, and the closing state call comes after the controls and tag table are built.
		/// </summary>
		public MotorControlPanel()
		{
			// The form keeps this reference and registers all of its handlers and delegates on it.
			curController = Controller.Instance;
			curController.OnStateChange += new StateChangeHandler(Controller_OnStateChange);
			curController.OnDirChange += new DirChangeHandler(Controller_OnDirChange);
			// The controller gets the form's own LoadOption and SaveOption as delegates, so it can
			// call back into the form to load or save options.
			curController.loadFunc = new LoadSaveDelegate(LoadOption);
			curController.saveFunc = new LoadSaveDelegate(SaveOption);
			// The refresh and capture callbacks share the TimerDelegate type. Reset uses
			// TimerDelegateRet instead, which has a different signature.
			curController.timerDelegate = new TimerDelegate(Timer_RefreshUI);
			curController.captureDelegate = new TimerDelegate(CaptureTimer);
			curController.resetcaptureDelegate = new TimerDelegateRet(ResetPB);
			// AddUnits runs here, before InitializeComponent, so it cannot depend on the designer
			// controls.
			curController.UnitTable = AddUnits();
			// The timer's ticks update the controls: they run on the form's thread.
			curController.rtTimer.SynchronizingObject = this;

			// The designer layout is built first, then SelfInitializeComponent, then the tag
			// table.
			InitializeComponent();
			SelfInitializeComponent();
			CreateTagTable();
			// Runs the state change handler once with DISCONNECT and an UNKNOWN trap status. It
			// comes after the controls are built, so any controls it sets already exist, and the
			// form opens in the same state the handler gives a disconnected target.
			Controller_OnStateChange(new TargetEventArgs(TargetState.DISCONNECT, CTrapHandled.UNKNOWN));
		}

		/// <summary>
		/// The usual form disposal pattern. Managed components are released only when disposing is
		/// true, and the base class is always called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// A null check is needed because components can stay unassigned when no designer
			// components exist.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Configuration
		/// <summary>
		/// Reads the configuration XML (baud rates per operation, the flash programmer) and loads
		/// the programmer it names.
		/// </summary>
		public void LoadConfiguration()
		{
			// The cast throws InvalidCastException if the result is some other type. A null result
			// is stored without error, and cpData is replaced on every call.
			cpData = (ControlPanelData)Deserialize.DeserializeData(ConfigFilePath, typeof(ControlPanelData));
			// Runs after cpData has been assigned, so the programmer is loaded from the data that
			// was just read.
			LoadMemTool();
		}
		#endregion
	}

	/// <summary>
	/// Codes in the target's control word (read with the stecker code): bits 0-3 strategy, 4-7
	/// board, 8-11 sensor, 12-13 algorithm, 14-15 compiler.
	/// </summary>
	public enum CtrlTypCode : ushort
	{
		/// <summary>
		/// Values 1 to 9 all fit in the four strategy bits (0-3). Zero is not defined, so a zero
		/// strategy field matches no member.
		/// </summary>
		VC = 1,
		CC = 2,
		SC = 3,
		SC_1 = 4,
		SCC = 5,
		SCC_1 = 6,
		/// <summary>
		/// FOC_S, FOC_FW and FOC_POSITION take the top codes, 7 to 9. Each code below 7 names its
		/// own strategy.
		/// </summary>
		FOC_S = 7,
		FOC_FW = 8,
		FOC_POSITION = 9
	}

	/// <summary>
	/// Codes 0 to 2 for the sensor field (bits 8-11), with room to spare in four bits.
	/// </summary>
	public enum SensorTypeCode : ushort
	{
		HALL = 0,
		EXP_BEMF = 1,
		NONEXP_BEMF = 2
	}

	/// <summary>
	/// Two codes, 0 and 1, for the board field (bits 4-7).
	/// </summary>
	public enum BoardType : ushort
	{
		USE_BTS = 0,
		USE_TLE = 1
	}

	/// <summary>
	/// Two codes for the algorithm field (bits 12-13): 0 for USE_BC and 1 for USE_FOC.
	/// </summary>
	public enum ControlAlgo : ushort
	{
		USE_BC = 0,
		USE_FOC = 1
	}

	/// <summary>
	/// Three of the four values the two compiler bits (14-15) can hold. A raw value of 3 matches no
	/// member.
	/// </summary>
	public enum CompilerUsed : ushort
	{
		KEIL = 0,
		TASKING = 1,
		/// <summary>
		/// KEIL_8BIT is a separate code from KEIL, matching the separate Keil8 compiler name above.
		/// </summary>
		KEIL_8BIT = 2
	}

	/// <summary>
	/// Rotor angle calibration state (FOC position control).
	/// </summary>
	public enum RotAngCal : short
	{
		NOTCAL = 0,
		ENABLED = 1,
		/// <summary>
		/// DONE follows ENABLED, so the values run from not calibrated (0) to enabled (1) to done
		/// (2).
		/// </summary>
		DONE = 2
	}
}
