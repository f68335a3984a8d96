/*
 * A WinForms user control that edits and displays the parameters of a current-control strategy and
 * exchanges them with the drive over CAN through CANCommAPI. Initialize must run first: it
 * registers a UIControl per parameter address in hsControlMap and then builds the drive's address
 * table, whose slot order SetParams follows when it turns the text boxes into 16-bit counts for
 * CANCommAPI.SetData. CallBackFunction handles incoming frames. Status frames update speed, status
 * bits and controller state, and trace frames feed TraceManager. Frames tagged 0x0B and 0x0C load
 * the drive constants that GetScaleValue and CalculateMinMax depend on. Parameter responses
 * convert counts back into display values. Until both constant frames have arrived, most scales
 * and limits are computed from zeros.
 */
namespace CANControlPanel.UserControls{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections; 

	public class StrategyCCBH : UserControl , IStrategy
	{

		#region "Private variables"
		/// <summary>
		/// Sizes scaling, scaleAddr and the per-trace arrays in InitGraphs, so at most three traces
		/// are plotted at once.
		/// </summary>
		private const short NomOfGraphs = 3;
		/// <summary>
		/// The member name is passed as text to sensorLessParams.ChangeFreqIncUnit in the
		/// constructor, so renaming a member changes the string that call receives.
		/// </summary>
		private enum Ramp
		{
			Exponential, Linear
		}
		/// <summary>
		/// The byte values are the addresses written into the drive's address table and echoed back
		/// in DATA0 of SETPARAM_RESPONSE. Their numeric order also matters: IsAllDataIntact tests a
		/// range from START_FREQ to BEMF_END_FREQ.
		/// </summary>
		private enum CCBHParamAddress : byte
		{
			SPEED_REFERENCE = 0x90,
			CURRENT_REF = 0x28, 
			PROP_GAIN = 0x92,
			INTEG_GAIN = 0x94,
			DIRECTION = 0x2E,
			START_FREQ = 0x80,
			BEMF_CHECK_FREQ = 0x88,
			BEMF_END_FREQ = 0x8A,
			VOLTAGE_INCR = 0x84,
			FREQ_INCR = 0x82, 
			START_DUTY_CYCLE = 0x86

		}
		/// <summary>
		/// ToString of these members gives the trace names handed to TraceManager, except the fifth
		/// trace, which uses a literal name.
		/// </summary>
		private enum CCBHGraphIds
		{
			Speed,Current,DutyCycle,CompareValue,PIOut
		}

		/// <summary>
		/// Set to 5 or 11 in the constructor. It sizes the address table and the payload, so both
		/// must agree with the indexes written in FrameSetInit and SetParams.
		/// </summary>
		private uint numOfParameters = 0;

		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.TextBox tbRTSpeed;
		private System.Windows.Forms.Label lblRTSpeed;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox grpStatusWordInfo;
		private System.Windows.Forms.Label lblStatusWord;
		private System.Windows.Forms.Label lblSWBit0;
		private System.Windows.Forms.Label lblSWBit1;
		private System.Windows.Forms.Label lblSWBit2;
		private System.Windows.Forms.Label lblSWBit3;
		private System.Windows.Forms.Label lblSWBit4;
		private System.Windows.Forms.Label lblSWBit5;
		private System.Windows.Forms.Label lblSWBit6;
		private System.Windows.Forms.Label lblSWBit7;
		private System.Windows.Forms.TextBox tbSWBit1;
		private System.Windows.Forms.TextBox tbSWBit7;
		private System.Windows.Forms.TextBox tbSWBit0;
		private System.Windows.Forms.TextBox tbSWBit6;
		private System.Windows.Forms.TextBox tbSWBit5;
		private System.Windows.Forms.TextBox tbSWBit4;
		private System.Windows.Forms.TextBox tbSWBit3;
		private System.Windows.Forms.TextBox tbSWBit2;

	
		private System.Windows.Forms.GroupBox groupBox1;
		private SensorLessParams sensorLessParams;
		private System.Windows.Forms.TextBox txtpropGain;
		private System.Windows.Forms.Label lblPropGain;
		private System.Windows.Forms.TextBox txtIntegGain;
		private System.Windows.Forms.Label lblIntegGain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblCurrentRef;
		private System.Windows.Forms.TextBox txtCurrentRef;

		#region "data members"
		/// <summary>
		/// Set true each time a TARGET_RESP_COMMAND frame arrives and cleared in Disconnect.
		/// </summary>
		private bool commCheckFlag;
		
		#endregion
		/// <summary>
		/// Controller singleton whose TgtState gates GetParams and DirectionChanged, and which
		/// receives state changes decoded from status frames.
		/// </summary>
		private Controller curController;
		/// <summary>
		/// 500 ms poll timer, started on CONNECT and stopped by commcheckGPTimer_Tick or
		/// Disconnect.
		/// </summary>
		private System.Windows.Forms.Timer commcheckGPTimer;
		private System.Windows.Forms.Timer commcheckTimer;
		private int commCheckAttempts;
		/// <summary>
		/// Counts commcheckGPTimer_Tick calls since the last success or give-up and is reset on
		/// either.
		/// </summary>
		private int commDataCheckAttempts;
		private MotorControlPanel parentWin;
		private Ramp ramp;
		/// <summary>
		/// Keys are boxed CCBHParamAddress values and values are UIControl objects. The Hashtable
		/// indexer returns null for a missing key rather than throwing, which the null checks in
		/// CalculateMinMax rely on.
		/// </summary>
		private Hashtable hsControlMap = new Hashtable();
		/// <summary>
		/// vDC, iMax, currScale and pP come from the 0x0B frame, and pwmCount, fPWM, motorSpeedMax
		/// and speedScale from the 0x0C frame. All of them stay 0 until those frames arrive.
		/// </summary>
		private double vDC;
		private double iMax;
		private double pwmCount; 
		private double fPWM; 	
		private double pP; 
		private double motorSpeedMax;
		private double currScale;
		private double speedScale;
		/// <summary>
		/// Ensures InitGraphs runs only once, on the first status response.
		/// </summary>
		private bool graphFlag = false;
		/// <summary>
		/// Compared with the raw direction value in UpdateDirectionStatus to decide whether the
		/// radio buttons must be changed.
		/// </summary>
		private Direction CurDirection = Direction.FORWARD;
		private SensorType sensorType = SensorType.SensorLess;
		#endregion
		
		/// <summary>
		/// Per-trace scale factor chosen by InitGraphs and applied to each trace word in the
		/// TRACE_DATA branch.
		/// </summary>
		float[] scaling = new float[NomOfGraphs];
		/// <summary>
		/// Slots never set hold the default value 0, which matches no case in GetUIValues, so such
		/// a trace word is passed through unconverted.
		/// </summary>
		CCBHParamAddress[] scaleAddr = new CCBHParamAddress[NomOfGraphs];

		#region "Constructors"
		/// <summary>
		/// can_data is the start-up frame. Only its DATA0 is read, and only in sensorless mode.
		/// </summary>
		public StrategyCCBH(SensorType sensorType, CAN_DATA_FRAME can_data)
		{
			
			
			// Must run before the sensorLessParams accesses below, because it is where that
			// control is created.
			InitializeComponent();
			
			this.sensorType = sensorType;
			
			if(this.sensorType == SensorType.SensorLess)
			{
				// The low nibble of DATA0 in the start-up frame picks the ramp type: zero means
				// exponential and any other value means linear. The choice changes how FREQ_INCR
				// is scaled in both directions.
				if((can_data.DATA0 & 0x0F) == 0)
				{
					ramp = Ramp.Exponential;
				}
				else
				{
					ramp = Ramp.Linear;
				}
				// 11 slots are 5 common values plus 6 sensorless start-up values, and 5 slots are
				// the common values alone. FrameSetInit and SetParams index up to these counts.
				numOfParameters = 11;
				sensorLessParams.Visible = true;
				sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
			}
			else
			{
				numOfParameters = 5;
				sensorLessParams.Visible = false;
			}
			
			// Reads this.sensorType, so the assignment above must come before it.
			SetToolTipInfo();

			commcheckGPTimer = new Timer();
			// The constructor shown here attaches no Tick handler to this timer; it only sets the
			// interval.
			commcheckGPTimer.Interval = 500;
			curController = Controller.Instance;

			commcheckTimer = new Timer();
			commcheckTimer.Interval = 200;
			commcheckTimer.Tick += new EventHandler(commcheckTimer_Tick);
			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.tbRTSpeed = new System.Windows.Forms.TextBox();
			this.lblRTSpeed = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.grpStatusWordInfo = new System.Windows.Forms.GroupBox();
			this.lblStatusWord = new System.Windows.Forms.Label();
			this.lblSWBit0 = new System.Windows.Forms.Label();
			this.lblSWBit1 = new System.Windows.Forms.Label();
			this.lblSWBit2 = new System.Windows.Forms.Label();
			this.lblSWBit3 = new System.Windows.Forms.Label();
			this.lblSWBit4 = new System.Windows.Forms.Label();
			this.lblSWBit5 = new System.Windows.Forms.Label();
			this.lblSWBit6 = new System.Windows.Forms.Label();
			this.lblSWBit7 = new System.Windows.Forms.Label();
			this.tbSWBit1 = new System.Windows.Forms.TextBox();
			this.tbSWBit7 = new System.Windows.Forms.TextBox();
			this.tbSWBit0 = new System.Windows.Forms.TextBox();
			this.tbSWBit6 = new System.Windows.Forms.TextBox();
			this.tbSWBit5 = new System.Windows.Forms.TextBox();
			this.tbSWBit4 = new System.Windows.Forms.TextBox();
			this.tbSWBit3 = new System.Windows.Forms.TextBox();
			this.tbSWBit2 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtIntegGain = new System.Windows.Forms.TextBox();
			this.lblIntegGain = new System.Windows.Forms.Label();
			this.txtpropGain = new System.Windows.Forms.TextBox();
			this.lblPropGain = new System.Windows.Forms.Label();
			this.sensorLessParams = new SensorLessParams();
			this.lblCurrentRef = new System.Windows.Forms.Label();
			this.txtCurrentRef = new System.Windows.Forms.TextBox();
			this.groupBox17.SuspendLayout();
			this.grpStatusWordInfo.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.tbRTSpeed);
			this.groupBox17.Controls.Add(this.lblRTSpeed);
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Location = new System.Drawing.Point(289, 205);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(375, 76);
			this.groupBox17.TabIndex = 268;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Actual Response";
			// 
			// tbRTSpeed
			// 
			this.tbRTSpeed.Enabled = false;
			this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbRTSpeed.Location = new System.Drawing.Point(96, 24);
			this.tbRTSpeed.Name = "tbRTSpeed";
			this.tbRTSpeed.Size = new System.Drawing.Size(60, 20);
			this.tbRTSpeed.TabIndex = 14;
			this.tbRTSpeed.Tag = "Speed";
			this.tbRTSpeed.Text = "0";
			this.tbRTSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblRTSpeed
			// 
			this.lblRTSpeed.Location = new System.Drawing.Point(21, 24);
			this.lblRTSpeed.Name = "lblRTSpeed";
			this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
			this.lblRTSpeed.TabIndex = 51;
			this.lblRTSpeed.Text = "Speed";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Location = new System.Drawing.Point(160, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 20);
			this.label20.TabIndex = 83;
			this.label20.Text = "rpm";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpStatusWordInfo
			// 
			this.grpStatusWordInfo.Controls.Add(this.lblStatusWord);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit0);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit1);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit2);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit3);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit4);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit5);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit6);
			this.grpStatusWordInfo.Controls.Add(this.lblSWBit7);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit1);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit7);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit0);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit6);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit5);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit4);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit3);
			this.grpStatusWordInfo.Controls.Add(this.tbSWBit2);
			this.grpStatusWordInfo.Location = new System.Drawing.Point(3, 205);
			this.grpStatusWordInfo.Name = "grpStatusWordInfo";
			this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
			this.grpStatusWordInfo.TabIndex = 267;
			this.grpStatusWordInfo.TabStop = false;
			this.grpStatusWordInfo.Tag = "Status Word";
			this.grpStatusWordInfo.Text = "Status Word Information";
			// 
			// lblStatusWord
			// 
			this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
			this.lblStatusWord.Name = "lblStatusWord";
			this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
			this.lblStatusWord.TabIndex = 70;
			this.lblStatusWord.Text = "Status Bits";
			this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit0
			// 
			this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit0.Location = new System.Drawing.Point(248, 48);
			this.lblSWBit0.Name = "lblSWBit0";
			this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit0.TabIndex = 69;
			this.lblSWBit0.Text = "0";
			this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit1
			// 
			this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit1.Location = new System.Drawing.Point(224, 48);
			this.lblSWBit1.Name = "lblSWBit1";
			this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit1.TabIndex = 68;
			this.lblSWBit1.Text = "1";
			this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit2
			// 
			this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit2.Location = new System.Drawing.Point(200, 48);
			this.lblSWBit2.Name = "lblSWBit2";
			this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit2.TabIndex = 67;
			this.lblSWBit2.Text = "2";
			this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit3
			// 
			this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit3.Location = new System.Drawing.Point(176, 48);
			this.lblSWBit3.Name = "lblSWBit3";
			this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit3.TabIndex = 66;
			this.lblSWBit3.Text = "3";
			this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit4
			// 
			this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit4.Location = new System.Drawing.Point(152, 48);
			this.lblSWBit4.Name = "lblSWBit4";
			this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit4.TabIndex = 65;
			this.lblSWBit4.Text = "4";
			this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit5
			// 
			this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit5.Location = new System.Drawing.Point(128, 48);
			this.lblSWBit5.Name = "lblSWBit5";
			this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit5.TabIndex = 64;
			this.lblSWBit5.Text = "5";
			this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit6
			// 
			this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit6.Location = new System.Drawing.Point(104, 48);
			this.lblSWBit6.Name = "lblSWBit6";
			this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit6.TabIndex = 63;
			this.lblSWBit6.Text = "6";
			this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit7
			// 
			this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSWBit7.Location = new System.Drawing.Point(80, 48);
			this.lblSWBit7.Name = "lblSWBit7";
			this.lblSWBit7.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit7.TabIndex = 62;
			this.lblSWBit7.Text = "7";
			this.lblSWBit7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbSWBit1
			// 
			this.tbSWBit1.Enabled = false;
			this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit1.Location = new System.Drawing.Point(224, 24);
			this.tbSWBit1.Name = "tbSWBit1";
			this.tbSWBit1.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit1.TabIndex = 57;
			this.tbSWBit1.Tag = "";
			this.tbSWBit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit7
			// 
			this.tbSWBit7.Enabled = false;
			this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit7.Location = new System.Drawing.Point(80, 24);
			this.tbSWBit7.Name = "tbSWBit7";
			this.tbSWBit7.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit7.TabIndex = 51;
			this.tbSWBit7.Tag = "";
			this.tbSWBit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit0
			// 
			this.tbSWBit0.Enabled = false;
			this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit0.Location = new System.Drawing.Point(248, 24);
			this.tbSWBit0.Name = "tbSWBit0";
			this.tbSWBit0.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit0.TabIndex = 58;
			this.tbSWBit0.Tag = "";
			this.tbSWBit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit6
			// 
			this.tbSWBit6.Enabled = false;
			this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit6.Location = new System.Drawing.Point(104, 24);
			this.tbSWBit6.Name = "tbSWBit6";
			this.tbSWBit6.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit6.TabIndex = 52;
			this.tbSWBit6.Tag = "";
			this.tbSWBit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit5
			// 
			this.tbSWBit5.Enabled = false;
			this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit5.Location = new System.Drawing.Point(128, 24);
			this.tbSWBit5.Name = "tbSWBit5";
			this.tbSWBit5.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit5.TabIndex = 53;
			this.tbSWBit5.Tag = "";
			this.tbSWBit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit4
			// 
			this.tbSWBit4.Enabled = false;
			this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit4.Location = new System.Drawing.Point(152, 24);
			this.tbSWBit4.Name = "tbSWBit4";
			this.tbSWBit4.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit4.TabIndex = 54;
			this.tbSWBit4.Tag = "";
			this.tbSWBit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit3
			// 
			this.tbSWBit3.Enabled = false;
			this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit3.Location = new System.Drawing.Point(176, 24);
			this.tbSWBit3.Name = "tbSWBit3";
			this.tbSWBit3.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit3.TabIndex = 55;
			this.tbSWBit3.Tag = "";
			this.tbSWBit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbSWBit2
			// 
			this.tbSWBit2.Enabled = false;
			this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSWBit2.Location = new System.Drawing.Point(200, 24);
			this.tbSWBit2.Name = "tbSWBit2";
			this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit2.TabIndex = 56;
			this.tbSWBit2.Tag = "";
			this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtIntegGain);
			this.groupBox1.Controls.Add(this.lblIntegGain);
			this.groupBox1.Controls.Add(this.txtpropGain);
			this.groupBox1.Controls.Add(this.lblPropGain);
			this.groupBox1.Controls.Add(this.sensorLessParams);
			this.groupBox1.Controls.Add(this.lblCurrentRef);
			this.groupBox1.Controls.Add(this.txtCurrentRef);
			this.groupBox1.Location = new System.Drawing.Point(3, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(661, 201);
			this.groupBox1.TabIndex = 269;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Control Parameters";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(173, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 20);
			this.label1.TabIndex = 298;
			this.label1.Text = "A";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIntegGain
			// 
			this.txtIntegGain.Location = new System.Drawing.Point(108, 85);
			this.txtIntegGain.Name = "txtIntegGain";
			this.txtIntegGain.Size = new System.Drawing.Size(60, 20);
			this.txtIntegGain.TabIndex = 288;
			this.txtIntegGain.Tag = "Speed Integral Gain";
			this.txtIntegGain.Text = "0.0014954";
			this.txtIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblIntegGain
			// 
			this.lblIntegGain.Location = new System.Drawing.Point(12, 85);
			this.lblIntegGain.Name = "lblIntegGain";
			this.lblIntegGain.Size = new System.Drawing.Size(90, 20);
			this.lblIntegGain.TabIndex = 297;
			this.lblIntegGain.Text = "Integral Gain";
			this.lblIntegGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtpropGain
			// 
			this.txtpropGain.Location = new System.Drawing.Point(108, 55);
			this.txtpropGain.Name = "txtpropGain";
			this.txtpropGain.Size = new System.Drawing.Size(60, 20);
			this.txtpropGain.TabIndex = 287;
			this.txtpropGain.Tag = "Speed Integral Gain";
			this.txtpropGain.Text = "0.0014954";
			this.txtpropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtpropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblPropGain
			// 
			this.lblPropGain.Location = new System.Drawing.Point(12, 55);
			this.lblPropGain.Name = "lblPropGain";
			this.lblPropGain.Size = new System.Drawing.Size(90, 20);
			this.lblPropGain.TabIndex = 295;
			this.lblPropGain.Text = "Propotional Gain";
			this.lblPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sensorLessParams
			// 
			this.sensorLessParams.Location = new System.Drawing.Point(227, 14);
			this.sensorLessParams.Name = "sensorLessParams";
			this.sensorLessParams.Size = new System.Drawing.Size(223, 171);
			this.sensorLessParams.TabIndex = 293;
			// 
			// lblCurrentRef
			// 
			this.lblCurrentRef.Location = new System.Drawing.Point(12, 23);
			this.lblCurrentRef.Name = "lblCurrentRef";
			this.lblCurrentRef.Size = new System.Drawing.Size(84, 20);
			this.lblCurrentRef.TabIndex = 292;
			this.lblCurrentRef.Text = "Current Ref";
			this.lblCurrentRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCurrentRef
			// 
			this.txtCurrentRef.Location = new System.Drawing.Point(108, 23);
			this.txtCurrentRef.Name = "txtCurrentRef";
			this.txtCurrentRef.Size = new System.Drawing.Size(60, 20);
			this.txtCurrentRef.TabIndex = 286;
			this.txtCurrentRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCurrentRef.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// StrategyCCBH
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.grpStatusWordInfo);
			this.Name = "StrategyCCBH";
			this.Size = new System.Drawing.Size(672, 285);
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.grpStatusWordInfo.ResumeLayout(false);
			this.grpStatusWordInfo.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private functions

		/// <summary>
		/// Builds one tooltip text and attaches it to the group, its title label and all sixteen
		/// bit boxes and labels. In the Hall variant, bit 4 reads Hall Error; otherwise bit 4 reads
		/// X.
		/// </summary>
		private void SetToolTipInfo()
		{
			// A new ToolTip is created on each call.
			ToolTip toolTip1 = new ToolTip();
			string strToolTip = "";
			if (sensorType == SensorType.Hall)
			{
				strToolTip = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}
			else
			{
				strToolTip = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";	
			}

			toolTip1.SetToolTip(grpStatusWordInfo, strToolTip);
			toolTip1.SetToolTip(lblStatusWord, strToolTip);
			// The controls are found by name, so the "tbSWBit"/"lblSWBit" names with suffixes 0 to
			// 7 must stay as they are.
			for (int i = 0; i < 8; i++)
			{
				toolTip1.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + i.ToString()], strToolTip);
				toolTip1.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + i.ToString()], strToolTip);
			}
			// Keeps the tooltip visible for 10 s before it hides automatically.
			toolTip1.AutoPopDelay = 10000;

		}

		private void FrameSetInit()
		{

			// The address table order fixes the payload order in SetParams: slots 0 to 4 are
			// always current ref, proportional gain, integral gain, speed and direction, and slots
			// 5 to 10 exist only for the sensorless start-up values.
			uint numberofAddrPairs = numOfParameters;
			// In Hall mode the array has only five slots, so the sensorless branch below must not
			// run. It is guarded by the same sensorType test that set the size to 5.
			byte[] address = new byte[numOfParameters];
		
			address[0] = (byte)CCBHParamAddress.CURRENT_REF; //Current 
			address[1] = (byte)CCBHParamAddress.PROP_GAIN;//PROP
			address[2] = (byte)CCBHParamAddress.INTEG_GAIN;//INTEG
			address[3] = (byte)CCBHParamAddress.SPEED_REFERENCE;//RPM
			address[4] = (byte)CCBHParamAddress.DIRECTION;//Direction
			
			if(sensorType == SensorType.SensorLess)
			{
				address[5] = (byte)CCBHParamAddress.START_FREQ;
				address[6] = (byte)CCBHParamAddress.BEMF_CHECK_FREQ;
				address[7] = (byte)CCBHParamAddress.BEMF_END_FREQ;
				address[8] = (byte)CCBHParamAddress.VOLTAGE_INCR;
				address[9] = (byte)CCBHParamAddress.FREQ_INCR;
				address[10] = (byte)CCBHParamAddress.START_DUTY_CYCLE;
			}
			// The pair count passed here equals the array length, because both come from
			// numOfParameters.
			CANCommAPI.InitAddressTable1(ref numberofAddrPairs, address);


		}

		/// <summary>
		/// init must be the MotorControlPanel. Every Add throws on a repeated key, so a second call
		/// on the same instance fails and shows the message.
		/// </summary>
		public bool Initialize(object init)
		{

			try
			{
				// A wrong argument type throws InvalidCastException, which the catch turns into a
				// message box and a false return.
				parentWin = (MotorControlPanel)init;
				UIControl control = null;
				txtCurrentRef.Clear();
				txtCurrentRef.Enabled = true;
				// Scale starts at 1 here and is replaced by GetScaleValue when this parameter's
				// response arrives.
				control = new UIControl("", txtCurrentRef, lblCurrentRef, 1f, 0);
				control.MinValue = 0f;
				// This fixed ceiling holds only until CalculateMinMax runs after the 0x0C frame.
				control.MaxValue = 7.3529f;

				hsControlMap.Add(StrategyCCBH.CCBHParamAddress.CURRENT_REF, control);
				txtCurrentRef.Tag = control;

				txtpropGain.Clear();
				txtpropGain.Enabled = true;
				control = new UIControl("", txtpropGain, lblPropGain, 1f, 3);
				control.MinValue = 0f;
				control.MaxValue = 64f;
				hsControlMap.Add(StrategyCCBH.CCBHParamAddress.PROP_GAIN, control);
				txtpropGain.Tag = control;

				txtIntegGain.Clear();
				txtIntegGain.Enabled = true;
				
				control = new UIControl("", txtIntegGain, lblIntegGain, 1f, 4);
				control.MinValue = 0f;
				control.MaxValue = 1f;

				hsControlMap.Add(StrategyCCBH.CCBHParamAddress.INTEG_GAIN, control);
				txtIntegGain.Tag = control;

			
				sensorLessParams.TxtStartFreq.Clear();
				sensorLessParams.TxtStartFreq.Enabled = true;

			
				// The sensorless controls are registered even in Hall mode, so they are blanked
				// and re-enabled with the rest. IsAllDataIntact skips them by address range in
				// that mode.
				hsControlMap.Add(CCBHParamAddress.START_FREQ, new UIControl("", sensorLessParams.TxtStartFreq, sensorLessParams.lblStartFreq, 2f, 3));

				sensorLessParams.TxtStartFreq.Tag = hsControlMap[CCBHParamAddress.START_FREQ];

				sensorLessParams.TxtBemfCheckFreq.Clear();
				sensorLessParams.TxtBemfCheckFreq.Enabled = true;

				hsControlMap.Add(CCBHParamAddress.BEMF_CHECK_FREQ, new UIControl("", sensorLessParams.TxtBemfCheckFreq, sensorLessParams.lblBefmCheckFreq, 2f, 4));
				sensorLessParams.TxtBemfCheckFreq.Tag = hsControlMap[CCBHParamAddress.BEMF_CHECK_FREQ];


				sensorLessParams.TxtBemfEndFreq.Clear();
				sensorLessParams.TxtBemfEndFreq.Enabled = true;


				hsControlMap.Add(CCBHParamAddress.BEMF_END_FREQ, new UIControl("", sensorLessParams.TxtBemfEndFreq, sensorLessParams.lblBemfEndFreq, 2f, 5));
				sensorLessParams.TxtBemfEndFreq.Tag = hsControlMap[CCBHParamAddress.BEMF_END_FREQ];


				sensorLessParams.TxtVoltageIncr.Clear();
				sensorLessParams.TxtVoltageIncr.Enabled = true;

				
				hsControlMap.Add(CCBHParamAddress.VOLTAGE_INCR, new UIControl("", sensorLessParams.TxtVoltageIncr, sensorLessParams.lblVoltageIncr, 2f, 6));
				sensorLessParams.TxtVoltageIncr.Tag = hsControlMap[CCBHParamAddress.VOLTAGE_INCR];


				sensorLessParams.TxtFreqIncr.Clear();
				sensorLessParams.TxtFreqIncr.Enabled = true;


				hsControlMap.Add(CCBHParamAddress.FREQ_INCR, new UIControl("", sensorLessParams.TxtFreqIncr, sensorLessParams.lblFreqIncr, 2f, 7));
				sensorLessParams.TxtFreqIncr.Tag = hsControlMap[CCBHParamAddress.FREQ_INCR];

				
				sensorLessParams.TxtStartDC.Clear();
				sensorLessParams.TxtStartDC.Enabled = true;

				
				hsControlMap.Add(CCBHParamAddress.START_DUTY_CYCLE, new UIControl("", sensorLessParams.TxtStartDC, sensorLessParams.lblStartDC, 2f, 8));
				sensorLessParams.TxtStartDC.Tag = hsControlMap[CCBHParamAddress.START_DUTY_CYCLE];

				// The speed box holds an address in its Tag, not a UIControl, so Data_Validation
				// would fail its cast if validation ever reached it.
				tbRTSpeed.Tag = CCBHParamAddress.SPEED_REFERENCE;
				tbRTSpeed.Clear();

				// Registering the live speed box lets a speed parameter response write into it and
				// lets DisableControls blank it on disconnect.
				hsControlMap.Add(CCBHParamAddress.SPEED_REFERENCE, new UIControl("", tbRTSpeed, lblRTSpeed, 1f, 9));

				// Runs last, once every control is in the map.
				FrameSetInit();

				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Initialization failed " + ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Converts a display value into the count sent for one address. control is looked up for
		/// every parameter but read only by the cases that use control.Scale. For an unmapped
		/// address it is null, and that address falls to the default case.
		/// </summary>
		private short GetTargetValue(float data ,CCBHParamAddress param)
		{
			UIControl control = (UIControl)hsControlMap[param];
			switch(param)
			{
				// Current reference in amps to drive counts, e.g. 1.0 A / 0.000897571 gives 1114.
				// The cast cuts off the fraction rather than rounding it.
				case CCBHParamAddress.CURRENT_REF:
				
					return (short)(data / 0.000897571f);

				case CCBHParamAddress.START_FREQ:
				case CCBHParamAddress.START_DUTY_CYCLE:
				case CCBHParamAddress.BEMF_CHECK_FREQ:
				case CCBHParamAddress.BEMF_END_FREQ:
					// Divides by the scale received for this address. With fPWM 20000, the
					// START_FREQ scale is 0.0032, so an entry of 100 becomes 31250.
					return (short)(data / control.Scale);

				// The drive takes the inverse of the voltage increment, so a larger entry sends a
				// smaller count. An entry of 0 divides to infinity before the cast.
				case CCBHParamAddress.VOLTAGE_INCR:

					return (short)((1.0f/data) * control.Scale);
				case CCBHParamAddress.FREQ_INCR:

					// The exponential ramp sends the scale over the square root of the entry, and
					// the linear ramp sends the scale over the entry. The response handler
					// reverses both.
					if(ramp == Ramp.Exponential)
						return (short)(control.Scale / Math.Sqrt(data));
					else
						return (short)(control.Scale / data);
					
				// Proportional gain has a step of 1/512, e.g. 1.5 gives 768.
				case CCBHParamAddress.PROP_GAIN:
					// With a step of 1/512, the upper limit of 64 would be 32768, one past
					// short.MaxValue. Math.Min holds it at 32767.
					return (short)Math.Min(data / 0.001953125f, short.MaxValue);
					
				// Integral gain is a fraction of 32767, e.g. 0.5 gives 16384 after rounding.
				case CCBHParamAddress.INTEG_GAIN:
					return (short)Math.Round(data * 32767);
				// The live speed box carries the direction sign, which is sent separately.
				case CCBHParamAddress.SPEED_REFERENCE:
					// With a speed scale of 4, an entry of -2000 sends 500.
					return (short)(Math.Abs(data) / GetScaleValue(CCBHParamAddress.SPEED_REFERENCE));
				default:
					// DIRECTION and any other address give 0 here. SetParams builds the direction
					// word itself.
					return 0;
			}
		}

		/// <summary>
		/// Only asks the drive to report its values when it is neither UNKNOWN nor DISCONNECT. The
		/// values come back through CallBackFunction, and the return value is always null.
		/// </summary>
		public object GetParams()
		{
			if(curController.TgtState != TargetState.UNKNOWN && curController.TgtState != TargetState.DISCONNECT)
			{
				CANCommAPI.GetData();
			}

			return null;

		}

		public bool SetParams(object dataVals)
		{
			
			try
			{
				// This blocks the calling thread for 2 s before the values are read and sent.
				System.Threading.Thread.Sleep(2000);
				// Both arrays are sized by numOfParameters, and slot i must hold the value for
				// address[i] as built in FrameSetInit, so the order of these steps has to follow
				// that table.
				Int16[] payload = new Int16[numOfParameters];
				bool errorFlag = false;
				bool _errorFlag;
				float short_data = 0;
				UIControl control = null;

				string data = txtCurrentRef.Text;
				ParseString(data, out _errorFlag, out short_data);
				// Unlike ParseString's return flag in the 16-bit strategy, _errorFlag is true on
				// failure, so the errors are combined with OR.
				errorFlag = errorFlag || _errorFlag;
				// The current reference is parsed without Trim, unlike the other fields.
				payload[0] = GetTargetValue(short_data, CCBHParamAddress.CURRENT_REF);

				control = (UIControl)txtCurrentRef.Tag;
				control.Value = short_data;

				
				data = txtpropGain.Text.Trim();
				ParseString(data, out _errorFlag, out short_data);
				payload[1] = GetTargetValue(short_data, CCBHParamAddress.PROP_GAIN);
				errorFlag = errorFlag || _errorFlag;
				control = (UIControl)txtpropGain.Tag;
				control.Value = short_data;

					
				data= txtIntegGain.Text.Trim();
				ParseString(data, out _errorFlag, out short_data);
				payload[2] = GetTargetValue(short_data, CCBHParamAddress.INTEG_GAIN);
				errorFlag = errorFlag || _errorFlag;
				control = (UIControl)txtIntegGain.Tag;
				control.Value = short_data;
			

				data = tbRTSpeed.Text.Trim();
				ParseString(data, out _errorFlag, out short_data);
				// Only the payload slot is filled for speed. No UIControl Value is stored for it.
				payload[3] = GetTargetValue(short_data, CCBHParamAddress.SPEED_REFERENCE);
				errorFlag = errorFlag || _errorFlag;
				// The direction word is 0x00 for forward and 0x08 for backward, matching
				// DirectionChanged.
				payload[4] = (short)((parentWin.RadioForward.Checked ? 0x00 : 0x08));
				
				if(sensorType == SensorType.SensorLess)
				{
					data = sensorLessParams.TxtStartFreq.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[5] = GetTargetValue(short_data, CCBHParamAddress.START_FREQ);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtStartFreq.Tag;
					control.Value = short_data;

					data = sensorLessParams.TxtBemfCheckFreq.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[6] = GetTargetValue(short_data, CCBHParamAddress.BEMF_CHECK_FREQ);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtBemfCheckFreq.Tag;
					control.Value = short_data;

					data = sensorLessParams.TxtBemfEndFreq.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[7] = GetTargetValue(short_data, CCBHParamAddress.BEMF_END_FREQ);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtBemfEndFreq.Tag;
					control.Value = short_data;

					data = sensorLessParams.TxtVoltageIncr.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[8] = GetTargetValue(short_data, CCBHParamAddress.VOLTAGE_INCR);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtVoltageIncr.Tag;
					control.Value = short_data;

					data = sensorLessParams.TxtFreqIncr.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[9] = GetTargetValue(short_data, CCBHParamAddress.FREQ_INCR);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtFreqIncr.Tag;
					control.Value = short_data;

					data = sensorLessParams.TxtStartDC.Text.Trim();
					ParseString(data, out _errorFlag, out short_data);
					payload[10] = GetTargetValue(short_data, CCBHParamAddress.START_DUTY_CYCLE);
					errorFlag = errorFlag || _errorFlag;
					control = (UIControl)sensorLessParams.TxtStartDC.Tag;
					control.Value = short_data;
				}
				
				// A single failed parse anywhere stops the whole set, and nothing is sent to the
				// drive.
				if(errorFlag)
				{
					this.Cursor = Cursors.Arrow;
					MotorControlPanel.ShowMessage("Error in scanning values", true);
					return false;
				}

				CANCommAPI.SetData(payload);


				return true;

			}
			catch(Exception ex)
			{
				MessageBox.Show("Set failed" + ex.Message);
				return true;
			}
		}

		/// <summary>
		/// The branches are tested in order and the first match wins. The 0x0B and 0x0C tests look
		/// only at DATA7, so they are reached only by frames whose CAN_ID is neither
		/// TARGET_RESP_COMMAND nor TRACE_DATA.
		/// </summary>
		public void CallBackFunction(CAN_DATA_FRAME can_data)
		{
			if(can_data.CAN_ID == (int)FrameCANId.TARGET_RESP_COMMAND)
			{
				commCheckFlag = true;
				int data = can_data.DATA4;
				short _data = 0;

				// DATA4 is the high byte. For example, 0x01, 0xF4 gives 500 counts, which with a
				// speed scale of 4 shows as 2000, or -2000 when the backward radio is checked.
				GetValue(can_data.DATA4, can_data.DATA5, out _data);

				tbRTSpeed.Text = (GetDirectionSign() * _data * GetScaleValue(CCBHParamAddress.SPEED_REFERENCE)).ToString();
			
				
				// The graph set is built from DATA6..DATA7 of the first response frame only. Later
				// frames do not rebuild it until graphFlag is cleared.
				if(graphFlag == false)
				{
					graphFlag = true;
					data = can_data.DATA6;
					data <<= 8;
					data |= can_data.DATA7;
					InitGraphs(data);
				}

				// DATA2..DATA3 form the mask of trace parameters the drive has enabled, most
				// significant byte first.
				data = can_data.DATA2;
				data <<= 8;
				data |= can_data.DATA3;

				// The enabled-parameter mask is refreshed on every status frame, unlike the graph
				// set above.
				TraceManager.Instance.ParameterEnabledCode = data;

				data = can_data.DATA0;
				TargetState newState = TargetState.STOP;
				CTrapHandled cTrapHandled = CTrapHandled.YES;

				// Bit1 (On) is tested after bit0 (Off), so it wins when both are set. When neither
				// bit is set the state stays at STOP.
				if((data & 0x01) != 0)
				{
					newState = TargetState.STOP; 

				}
				tbSWBit0.Text = (data & 0x01) == 0 ? "0" : "1";

				if((data & 0x02) != 0)
				{
					newState = TargetState.START; 
				}
				tbSWBit1.Text = (data & 0x02) == 0 ? "0" : "1";

				// Bit 2 is only displayed and does not affect the state passed on.
				tbSWBit2.Text = (data & 0x04) == 0 ? "0" : "1";

				// The trap bit only marks the trap as unhandled. It does not change the run state
				// passed on.
				if((data & 0x08) != 0)//Trap
				{
					cTrapHandled = CTrapHandled.NO; 
				}
				tbSWBit3.Text = (data & 0x08) == 0 ? "0" : "1";

				// Bits 4 to 7 always show X here, whatever the tooltip says about bit 4.
				tbSWBit4.Text = "X";

				tbSWBit5.Text = "X";

				tbSWBit6.Text = "X";

				tbSWBit7.Text = "X";

				// TraceManager is told the new state before the controller is notified.
				TraceManager.Instance.InitThreads(newState);
				curController.StateChanged(newState, cTrapHandled);
				
			}
			else if( can_data.CAN_ID == (int)FrameCANId.TRACE_DATA)
			{
				short data0,data1,data2;
				// Trace words use the same byte order as the status frame, with the even-numbered
				// byte as the high byte.
				GetValue(can_data.DATA0 ,can_data.DATA1, out data0);
				GetValue(can_data.DATA2 ,can_data.DATA3, out data1);
				GetValue(can_data.DATA4 ,can_data.DATA5, out data2);
				TraceManager.Instance.AddDataToTrace(GetUIValues( data0, scaling[0], scaleAddr[0]),
													GetUIValues( data1, scaling[1], scaleAddr[1]),
													GetUIValues( data2, scaling[2], scaleAddr[2]));

				
			}
			else if(can_data.DATA7 == 0x0B)
			{
				short data;
				GetValue(can_data.DATA0 ,can_data.DATA1, out data);
				// Raw 16-bit values are stored unscaled, as doubles, for use in later scale
				// formulas.
				this.vDC = data;
				Console.WriteLine("VDC " + this.vDC);

				GetValue(can_data.DATA2 ,can_data.DATA3, out data);
				this.iMax = data;
				Console.WriteLine("iMax " + this.iMax);

				GetValue(can_data.DATA4 ,can_data.DATA5, out data);
				this.currScale = data;
				Console.WriteLine("currScale " + this.currScale);
				
				// pP is taken from a single byte, so it ranges 0 to 255.
				this.pP = can_data.DATA6;
				Console.WriteLine("VDC " + this.pP);

			}
			else if(can_data.DATA7 == 0x0C)
			{
				short data;
				GetValue(can_data.DATA0 ,can_data.DATA1, out data);
				this.pwmCount = data;
				Console.WriteLine("pwmCount " + this.pwmCount);

				GetValue(can_data.DATA2 ,can_data.DATA3, out data);
				this.fPWM = data;
				Console.WriteLine("fpwm " + this.fPWM);

				GetValue(can_data.DATA4 ,can_data.DATA5, out data);
				this.motorSpeedMax = data;
				Console.WriteLine("motorspeedmax " + this.motorSpeedMax);

				this.speedScale = can_data.DATA6;
				Console.WriteLine("speedscale " + this.speedScale);
				// Ranges and later scales need both the 0x0B and the 0x0C values. Running this
				// after 0x0C assumes 0x0B has already arrived; before that, vDC and iMax are still
				// 0.
				CalculateMinMax();
				// Parameter values are requested only after the constants are known, so the
				// responses are converted with real scales.
				CANCommAPI.GetData();
			}
			else if(can_data.CAN_ID == (int)FrameCANId.SETPARAM_RESPONSE)
			{

				CCBHParamAddress address = (CCBHParamAddress)can_data.DATA0;
				// For an address with no entry, such as DIRECTION, the Hashtable indexer yields
				// null and nothing in the map is touched.
				UIControl control = (UIControl)hsControlMap[address];
				short data;
				// The cast on the line above accepts any byte value. Only addresses registered in
				// Initialize get a value written back.
				if(hsControlMap.ContainsKey(address))
				{
					GetValue(can_data.DATA2 ,can_data.DATA3, out data);
					// The stored Scale is refreshed on every response, and GetTargetValue later
					// uses it on the way out.
					control.Scale = GetScaleValue(address);
					switch(address)
					{
	
						case CCBHParamAddress.VOLTAGE_INCR:
							
							// Inverse of the outgoing conversion. For example, with a scale of
							// 600, a count of 3000 shows as 0.20.
							control.Value = (float)((1.0d/data) * control.Scale);
							((TextBox)control.SelfControl).Text = string.Format("{0:0.00}",control.Value);
							control.GotIntact = true;
							break;
	
						case CCBHParamAddress.FREQ_INCR:
							if(ramp == Ramp.Exponential)
							{
								// This reverses GetTargetValue for the exponential ramp: square
								// (scale / count). The linear ramp uses 64 / count.
								control.Value = (float)Math.Pow(((1.0d/data) * control.Scale), 2);
							}	
							else
							{
								control.Value = (float)((1.0d/data) * 64);
							}
								
							((TextBox)control.SelfControl).Text = string.Format("{0:0.00}",control.Value);
							control.GotIntact = true;
							break;
	
						case CCBHParamAddress.START_FREQ:
						case CCBHParamAddress.BEMF_CHECK_FREQ:
						case CCBHParamAddress.BEMF_END_FREQ:
							// For example, 31250 counts at a scale of 0.0032 show as 100.
							control.Value = (float)Math.Round(data * control.Scale);
							((TextBox)control.SelfControl).Text = control.Value.ToString();
							control.GotIntact = true;
							break;
				
						case CCBHParamAddress.CURRENT_REF:
							// Counts back to amps with iMax / 2^10 / 2^3 / currScale, the same
							// factor GetScaleValue returns for CURRENT_REF.
							control.Value = (float)(this.iMax / Math.Pow(2,10) / Math.Pow(2,3) / this.currScale * data);
							((TextBox)control.SelfControl).Text = string.Format("{0:0.00000}",control.Value);
							control.GotIntact = true;
							break;
						
						case CCBHParamAddress.SPEED_REFERENCE:
							((TextBox)control.SelfControl).Text = data.ToString();
							control.GotIntact = true;
							break;
	
						case CCBHParamAddress.PROP_GAIN:
							// With a scale of 1/512, a count of 768 shows as 1.500.
							control.Value = (float)(data * control.Scale);
							((TextBox)control.SelfControl).Text = string.Format("{0:0.000}",control.Value);
							control.GotIntact = true;
							break;

						case CCBHParamAddress.INTEG_GAIN:
							// Uses the literal 32767 rather than control.Scale, which
							// GetScaleValue also sets to 32767.
							control.Value = (float)(data / 32767.0);
							((TextBox)control.SelfControl).Text = string.Format("{0:0.00000}",control.Value);
							control.GotIntact = true;
							break;

					
						// Of the mapped addresses, only START_DUTY_CYCLE reaches this case. For
						// example, with pwmCount 1000 the scale is 0.1, so 500 counts show as 50.
						default:
							control.Value = (float)Math.Round(data *  control.Scale);
							((TextBox)control.SelfControl).Text = control.Value.ToString();
							control.GotIntact = true;
							break;
					}

					// Called for each mapped response, but it acts only on the last address of the
					// set.
					EnableConnectBtn(address);

				}

				// Direction is not in hsControlMap. A value of 8 means backward and anything else
				// forward, matching the 0x00/0x08 sent by SetParams and DirectionChanged.
				if(address == CCBHParamAddress.DIRECTION)
				{
					GetValue(can_data.DATA2 ,can_data.DATA3, out data);
					if(data == (short)8)
						parentWin.RadioBackWard.Checked = true;
					else
						parentWin.RadioForward.Checked = true;
				}
			}

			else if(can_data.CAN_ID == (int)FrameCANId.GRAPH_SCALES_COMMAND)
			{
				Console.WriteLine(can_data.DATA7);
				short scale;
				short offset;
				short validity;

				GetValue(can_data.DATA0 ,can_data.DATA1, out scale);
				GetValue(can_data.DATA2 ,can_data.DATA3, out offset);
				GetValue(can_data.DATA4 ,can_data.DATA5, out validity);
			}
		}
		
		/// <summary>
		/// Applies limits derived from the drive constants to the mapped controls, overriding those
		/// set in Initialize. It is called after the 0x0C frame, and the null checks cover
		/// addresses that have no control registered.
		/// </summary>
		private void CalculateMinMax()
		{
			UIControl control = null;
			control = (UIControl)hsControlMap[CCBHParamAddress.CURRENT_REF];
			if(control != null)
			{
				control.MinValue = 0;
				// Upper current limit is one hundredth of the reported iMax. It replaces the fixed
				// 7.3529 set in Initialize.
				control.MaxValue = (float)(this.iMax/100);
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.START_FREQ];
			if(control != null)
			{
				control.MinValue = 0;
				// The start frequency ceiling is ten times pP, e.g. 40 for a pP of 4.
				control.MaxValue = (float)(10 * this.pP);
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.BEMF_CHECK_FREQ];
			if(control != null)
			{
				control.MinValue = 0;
				control.MaxValue = 100;
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.BEMF_END_FREQ];
			if(control != null)
			{
				control.MinValue = 0;
				control.MaxValue = 100;
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.START_DUTY_CYCLE];
			if(control != null)
			{
				control.MinValue = 0;
				control.MaxValue = 100;
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.VOLTAGE_INCR];
			if(control != null)
			{
				// This fixed floor applies whatever the drive constants are.
				control.MinValue = 0.00306f;
				// Same expression as the VOLTAGE_INCR scale in GetScaleValue. It stays valid only
				// while pwmCount is nonzero.
				control.MaxValue = (float)(this.vDC * this.fPWM / this.pwmCount / 10);
			}
			control = (UIControl)hsControlMap[CCBHParamAddress.FREQ_INCR];
			if(control != null)
			{
				if(ramp == Ramp.Linear)
				{
					control.MinValue = 0.00196f;
					control.MaxValue = 64;
				}
				else
				{
					// For any positive fPWM below 2^29, the ceiling makes the minimum 1. The
					// maximum is twice fPWM, capped at 30000.
					control.MinValue = (float)(Math.Ceiling(this.fPWM / Math.Pow(2,29)));
					control.MaxValue = (float)(2 * this.fPWM > 30000 ?  30000:2 * this.fPWM);
				}
			}
		}
		/// <summary>
		/// Turns one trace word into display units, mirroring the per-parameter conversions in the
		/// SETPARAM_RESPONSE branch. Unlisted parameters pass through unscaled.
		/// </summary>
		private float GetUIValues(short data, float scale, CCBHParamAddress param)
		{
			// Trace conversion floors the voltage increment, frequency increment and gain traces,
			// and rounds the frequencies and duty cycle. For example, a proportional-gain word of
			// 768 at scale 1/512 plots as 1.
			switch( param)
			{
				case CCBHParamAddress.VOLTAGE_INCR:
					return (float)Math.Floor((1.0d/data) * scale);

				case CCBHParamAddress.FREQ_INCR:
					if(ramp == Ramp.Exponential)
						return (float)Math.Floor(Math.Pow(((1.0d/data) * scale), 2));
					else
						return (float)Math.Floor((1.0d/data) * 64);

				case CCBHParamAddress.BEMF_CHECK_FREQ:
				case CCBHParamAddress.BEMF_END_FREQ:
				case CCBHParamAddress.START_FREQ:
					return (float)Math.Round(data *  scale);

				case CCBHParamAddress.SPEED_REFERENCE:
					// Ignores the passed scale, recomputes the speed scale and applies the sign of
					// the direction radio buttons.
					return (float)(data * GetScaleValue(CCBHParamAddress.SPEED_REFERENCE) * GetDirectionSign());

				case CCBHParamAddress.PROP_GAIN:
					return (float)Math.Floor(data *  scale);

				case CCBHParamAddress.INTEG_GAIN:
					return (float)Math.Floor((float)(data / 32767.0));

				case CCBHParamAddress.START_DUTY_CYCLE:
					return (float)Math.Round(data *  scale);

				case CCBHParamAddress.CURRENT_REF:
					// The current trace is scaled but left unrounded.
					return (float)(data * scale);
			}
			return (data);
		}

		/// <summary>
		/// The sign follows the radio buttons on the parent window, not a value reported by the
		/// drive.
		/// </summary>
		private int GetDirectionSign()
		{
			if(parentWin.RadioBackWard.Checked)
				return -1;
			else 
				return 1;
		}

		/// <summary>
		/// The connect button comes back once the last value of the set has been echoed:
		/// START_DUTY_CYCLE when sensorless, INTEG_GAIN with Hall sensors.
		/// </summary>
		private void EnableConnectBtn(CCBHParamAddress param)
		{
			if(sensorType == SensorType.SensorLess && param == CCBHParamAddress.START_DUTY_CYCLE)
				parentWin.ConnectButton.Enabled = true;
			else if(sensorType == SensorType.Hall && param == CCBHParamAddress.INTEG_GAIN)
				parentWin.ConnectButton.Enabled = true;
		}

		/// <summary>
		/// Returns display units per count for one address. Every case except the two gain cases
		/// depends on drive constants from the 0x0B and 0x0C frames. DIRECTION and any unlisted
		/// address return 0.
		/// </summary>
		private float GetScaleValue( CCBHParamAddress  param )
		{
			float val = 0;
			switch(param)
			{
			case CCBHParamAddress.START_FREQ:
				
			case CCBHParamAddress.BEMF_CHECK_FREQ:
				
			case CCBHParamAddress.BEMF_END_FREQ:
				// Start-up frequency step per count is 64 / fPWM, e.g. fPWM 20000 gives 0.0032.
				val = (float)(0x40 / this.fPWM);
				break;
			case CCBHParamAddress.VOLTAGE_INCR:
				// For example, vDC 300, fPWM 20000 and pwmCount 1000 give 300 * 20000 / 1000 / 10
				// = 600.
				val = (float)(this.vDC * this.fPWM / this.pwmCount / 10);
				break;
			case CCBHParamAddress.FREQ_INCR:
				if(ramp == Ramp.Exponential)
					val = (float)(Math.Sqrt(2 * this.fPWM));
				else
					val = (float)(64);
					   
				break;
			case CCBHParamAddress.START_DUTY_CYCLE://DUTYCYCLE_CMD
				// Duty cycle in percent per count, e.g. pwmCount 1000 gives 0.1 % per count.
				val = (float) (1.0/this.pwmCount * 100);
				break;

			case CCBHParamAddress.PROP_GAIN:
				// Equals 0.001953125, the same step GetTargetValue uses for proportional gain.
				val = (float) 1.0/512;
				break;

			case CCBHParamAddress.INTEG_GAIN:
				val = 32767;
				break;
			case CCBHParamAddress.CURRENT_REF:
				// Before the 0x0B frame arrives, iMax and currScale are 0, so this gives NaN.
				val = (float)(iMax / Math.Pow(2,10) / Math.Pow(2,3) / currScale);
				break;
			case CCBHParamAddress.SPEED_REFERENCE:
				// Speed uses the larger of 4800 / pwmCount and speedScale, e.g. pwmCount 1200
				// gives 4, and that is kept over a speedScale of 2.
				val = (float)((4800d/this.pwmCount)<this.speedScale?this.speedScale:(4800d/this.pwmCount));
				break;
			}
			// Every scale lookup is also written to the console.
			Console.WriteLine((val).ToString());
			return val;
		}

		/// <summary>
		/// START and STOP only re-enable input. DISCONNECT blanks all values and clears the intact
		/// marks. CONNECT starts both polling timers.
		/// </summary>
		public void OnStateChange(TargetState state , CTrapHandled cTrap)
		{
			
			switch(state)
			{
				
				case TargetState.START:
				
					DisableControls(false);
					break;

				case TargetState.STOP:
					
					DisableControls(false);

					break;

				case TargetState.DISCONNECT:

					DisableControls(true);
					// Passing true also clears isUIStateInitDone, so range setup is done again
					// after the next connect.
					ResetDataIntact(true);

					tbRTSpeed.Text = "XXXX";

					tbSWBit0.Text = "X";
					tbSWBit1.Text = "X";
					tbSWBit2.Text = "X";
					tbSWBit3.Text = "X";
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";
					break;

				case TargetState.CONNECT:

					DisableControls(false);
					// Both polling timers start only on CONNECT. No other case here stops them.
					commcheckTimer.Start();
					commcheckGPTimer.Start();
					break;
				
			}
		}
		
		/// <summary>
		/// Sent only while connected. A direction other than forward or backward sends -1.
		/// </summary>
		public void DirectionChanged(Direction direction)
		{
			
			if(curController.TgtState != TargetState.DISCONNECT)
			{
				// Stays -1 for any direction other than FORWARD or BACKWARD.
				short data = -1;

				if(direction == Direction.FORWARD)
				{
					data = 0x00;
				}
				else if(direction == Direction.BACKWARD)
				{
					data = 0x08;
				}

				// The word goes out with the DIRECTION address, separately from the SetParams
				// payload.
				CANCommAPI.ChangeDirectionCommand(data, (byte)CCBHParamAddress.DIRECTION);
			}
		}
		/// <summary>
		/// true puts every mapped box into the disconnected look ("XXXX", disabled). false only
		/// re-enables the boxes. The speed box stays read-only either way.
		/// </summary>
		private void DisableControls(bool flag)
		{

			// Covers every registered address, including the sensorless ones in Hall mode and the
			// live speed box, so each control's SelfControl must be a TextBox for the cast below.
			foreach(CCBHParamAddress param in hsControlMap.Keys)
			{
				UIControl control = (UIControl)hsControlMap[param];
				if(control.SelfControl != null)
				{
					TextBox txtbox = (TextBox)control.SelfControl;
					
					if(flag)
					{
						txtbox.Clear();
						txtbox.Text = "XXXX";
					}
					txtbox.Enabled = !flag;

					// Visibility is only ever set to true here. With flag false, Visible is left
					// as it was.
					if(flag == true)
					{
						txtbox.Visible = flag;
						control.SelfText.Visible = flag;
					}
				}
			}
			// Runs after the loop, which may have enabled the speed box, and disables it again.
			tbRTSpeed.Enabled = false;
		}
		/// <summary>
		/// All registered controls in use must have reported back. An empty map counts as complete.
		/// </summary>
		private bool IsAllDataIntact()
		{
			bool error = true;

			foreach(CCBHParamAddress param in hsControlMap.Keys)
			{
				// In Hall mode the range START_FREQ to BEMF_END_FREQ, 0x80 to 0x8A, skips all six
				// sensorless addresses, because FREQ_INCR, VOLTAGE_INCR and START_DUTY_CYCLE lie
				// between them. None of the common addresses fall in that range.
				if(sensorType != SensorType.SensorLess && param >= CCBHParamAddress.START_FREQ && param <= CCBHParamAddress.BEMF_END_FREQ)
					continue;
				UIControl control = (UIControl)hsControlMap[param];
				
				// Any single control that has not reported makes the result false.
				error &= control.GotIntact;

			}
			return error;
		}

		/// <summary>
		/// With resetRange set, isUIStateInitDone is also cleared, so ranges are set up again on
		/// the next connect.
		/// </summary>
		private void ResetDataIntact(bool resetRange)
		{
			foreach(CCBHParamAddress param in hsControlMap.Keys)
			{
				UIControl control = (UIControl)hsControlMap[param];
				control.GotIntact = false;
				if(resetRange)
					control.isUIStateInitDone = false;

			}
		}

		/// <summary>
		/// Ticks every 500 ms. After more than 20 ticks, about 10 s, without every value and the
		/// graph scales arriving, it gives up and reports the failure on the UI thread.
		/// </summary>
		private void commcheckGPTimer_Tick(object sender, EventArgs e)
		{

			commDataCheckAttempts++;
			bool flag = IsAllDataIntact();
			if( flag  && TraceManager.Instance.CommgraphScaleFlag)
			{
				commDataCheckAttempts = 0;
				ResetDataIntact(false);
				commcheckGPTimer.Stop();
				return;
			}

			if(commDataCheckAttempts > 20)
			{
				commDataCheckAttempts = 0;
				ResetDataIntact(false);

				TraceManager.Instance.CommgraphScaleFlag = false;

				GenericDelegate disconnect = new GenericDelegate(DisconnectSelf);
		
				// BeginInvoke queues DisconnectSelf on the control's thread and returns at once,
				// so the timer is stopped before the message appears.
				BeginInvoke(disconnect, new object[] {true});

				commcheckGPTimer.Stop();
				return;
			}
			// It asks again each tick until all values are back, and asks for graph scales
			// separately while graphs exist and their scales are missing.
			if(!flag)
			{
				CANCommAPI.GetData();
			}

			if( TraceManager.Instance.NumberOfInitGraphs != 0 && !TraceManager.Instance.CommgraphScaleFlag)
			{
				CANCommAPI.GraphScaleCommand();
			}
		}

		private void commcheckTimer_Tick(object sender, EventArgs e)
		{
		}
			
		
		/// <summary>
		/// Resets both check counters, stops the poll timer, shows the message and then clicks the
		/// parent's connect button.
		/// </summary>
		private void Disconnect(bool noFlag)
		{
			commCheckAttempts = 0;
			commCheckFlag = false;
			commcheckGPTimer.Stop();
			MotorControlPanel.ShowMessage("Invalid initialization occured.Please check the hardware connection", false);
			parentWin.ConnectButton.PerformClick();

		}

		/// <summary>
		/// Only resets the data check counter and shows the message. It does not stop the timers or
		/// click any button.
		/// </summary>
		private void DisconnectSelf(bool noFlag)
		{
			commDataCheckAttempts = 0;

			MotorControlPanel.ShowMessage("Invalid initialization occured.Please reset the board manually and connect", false);



		}

		

		/// <summary>
		/// A raw value of 0 forces forward. Any other value is cast straight to Direction.
		/// </summary>
		private void UpdateDirectionStatus(int data)
		{
			// For example, data 8 with CurDirection FORWARD casts to whichever Direction has value
			// 8, and the radio buttons are set from whether that equals FORWARD.
			if(data == 0)
				CurDirection = Direction.FORWARD;

			// The radio buttons change only when the stored direction differs from the new raw
			// value.
			if( (short)CurDirection != (short)data)
			{
				CurDirection = (Direction)((short)data);
				
				bool flag = (CurDirection == Direction.FORWARD);
				parentWin.RadioForward.Checked = flag;
				parentWin.RadioBackWard.Checked = !flag;
			}
		}

		#endregion 
		
		/// <summary>
		/// "XXXX" is the disconnected placeholder and passes unchecked. A negative entry is
		/// replaced by its absolute value before the range test.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;
				if(txtBox.Tag == null || txtBox.Text == "XXXX")
				{
					e.Cancel = false;
					return;
				}

				// The box's Tag must hold a UIControl at this point.
				UIControl control = (UIControl)txtBox.Tag;
				bool flag = false;
				float minValue = control.MinValue;
				float maxValue = control.MaxValue;
				float data = 0;
				bool nonNumeric = false;

				if(txtBox.Text == null || txtBox.Text == string.Empty)
				{
					flag = true;
					nonNumeric = true;
				}
				else
				{
					try
					{
						// Parsed with the current culture, so a decimal comma or point is accepted
						// according to the system settings.
						data = float.Parse(txtBox.Text);
						
						if(Math.Sign(data) == -1)
						{
							data = (float)Math.Abs(data);
							txtBox.Text = data.ToString();
						}
					}
					catch
					{
						flag = true;
						nonNumeric = true;
					}
					// The range test also runs after a parse failure, with data still 0, but the
					// non-numeric message takes priority below.
					if(data < minValue || data > maxValue)
				    	flag = true;

				}

				if(flag && nonNumeric != false)
				{
					ShowNonNumericMesg();
					txtBox.SelectAll();
					// Restores the last value stored in the control, which was set either by
					// SetParams or by a parameter response.
					txtBox.Text = control.Value.ToString();
				}
				else if(flag) 
				{
					ShowMinMaxMesg(minValue,maxValue,"");
					txtBox.SelectAll();
					txtBox.Text = control.Value.ToString();
				}
				// Setting Cancel keeps focus in the box until it holds a value within range. The
				// box text is restored to the last stored value first.
				e.Cancel = flag;
			}
		}

		private void ShowNonNumericMesg()
		{
			MessageBox.Show("Please enter numeric value ",
				"",MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		private void ShowMinMaxMesg(float min , float max , string field)
		{
			MessageBox.Show("Please enter the value between " + min + " and " + max,
				"",MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Empty or unparsable text gives 0 and sets errorFlag. The text is parsed with the current
		/// culture's number format.
		/// </summary>
		private void ParseString(string data, out bool errorFlag, out float short_data)
		{
			errorFlag = false;
			short_data = 0f;
			if(data == null || data == string.Empty)
			{
				errorFlag = true;
				return;
			}
			try
			{
				short_data = float.Parse(data);
			}
			catch
			{
				errorFlag = true;
			}
		}

		/// <summary>
		/// Joins two bytes, most significant first, into a signed 16-bit value, e.g. 0x01, 0x2C
		/// gives 300. An msb of 0x80 or more comes out negative, e.g. 0xFF, 0xFF gives -1.
		/// </summary>
		private void GetValue(byte msb , byte lsb , out short data)
		{
			data = 0;
			data = (short)((msb * 0x100 + lsb));
		}

		/// <summary>
		/// Scales in either direction with rounding. With isUIToTgt false, for example, 100 at a
		/// scale of 0.0032 gives 31250, and with true it multiplies instead.
		/// </summary>
		private short GetValue(float data , CCBHParamAddress address , bool isUIToTgt)
		{
			double scaleConversion = GetScaling(address);
			short returnData = 0;
			if(isUIToTgt)
			{
				returnData = (short) Math.Round(data * scaleConversion, 0);
			}
			else
			{
				returnData = (short) Math.Round((double)data / scaleConversion, 0);
			}
			return returnData;
		}
		
		/// <summary>
		/// Falls back to 1.0 for addresses without a control, such as DIRECTION.
		/// </summary>
		private float GetScaling(CCBHParamAddress address)
		{
			float scale = 1.0f;
			if(hsControlMap.ContainsKey(address))
				scale = ((UIControl)hsControlMap[address]).Scale;
			return scale;
		}

		/// <summary>
		/// Bits 0 to 4 of the mask are taken in fixed priority order, and at most NomOfGraphs are
		/// kept. For example, 0x1F yields Speed, Current and DutyCycle, and the rest are dropped.
		/// </summary>
		private void InitGraphs(int data)
		{
			short numOfgraphs =	0;
			string[] names = new String[NomOfGraphs];
			// Holds 0 or 4 per slot and is passed to TraceManager.InitGraphs alongside the names.
			int[] mins = new int[NomOfGraphs];


			// scaling and scaleAddr are fields read by the TRACE_DATA branch. Slot n there maps to
			// trace word n.
			bool flag = ( 0x01 & data) == 0x01;
			if(flag && numOfgraphs < NomOfGraphs)
			{
				names[numOfgraphs] = CCBHGraphIds.Speed.ToString();
				mins[numOfgraphs] = 0;
				// The scale is captured when the graphs are built. If the drive constants arrive
				// later, this slot keeps the earlier value.
				scaling[numOfgraphs] = GetScaleValue(CCBHParamAddress.SPEED_REFERENCE);
				scaleAddr[numOfgraphs] = CCBHParamAddress.SPEED_REFERENCE;
				numOfgraphs++;	
			}
			
			flag = ( 0x02 & data) == 0x02;
			if(flag && numOfgraphs < NomOfGraphs)
			{
				mins[numOfgraphs] = 4;
				scaling[numOfgraphs] = GetScaleValue(CCBHParamAddress.CURRENT_REF);
				scaleAddr[numOfgraphs] = CCBHParamAddress.CURRENT_REF;
				names[numOfgraphs++] = CCBHGraphIds.Current.ToString();
			}
			
			flag = ( 0x04 & data) == 0x04;
			if(flag && numOfgraphs < NomOfGraphs)
			{
				mins[numOfgraphs] = 0;	
				scaling[numOfgraphs] = GetScaleValue(CCBHParamAddress.START_DUTY_CYCLE);
				scaleAddr[numOfgraphs] = CCBHParamAddress.START_DUTY_CYCLE;
				names[numOfgraphs++] = CCBHGraphIds.DutyCycle.ToString();
			}
			
			// CompareValue does not set scaleAddr, so that slot keeps whatever address it held
			// before.
			flag = ( 0x08 & data) == 0x08;
			if(flag && numOfgraphs < NomOfGraphs)
			{
				mins[numOfgraphs] = 0;
				scaling[numOfgraphs] = 1;
				names[numOfgraphs++] = CCBHGraphIds.CompareValue.ToString();
			}

			flag = ( 0x10 & data) == 0x10;
			if(flag && numOfgraphs < NomOfGraphs)
			{
				mins[numOfgraphs] = 0;	
				scaling[numOfgraphs] = GetScaleValue(CCBHParamAddress.START_DUTY_CYCLE);
				scaleAddr[numOfgraphs] = CCBHParamAddress.START_DUTY_CYCLE;
				// PIout reuses the duty-cycle scale and address, so its words plot as rounded
				// count times 100 / pwmCount.
				names[numOfgraphs++] = "PIout";
			}
				
			// Slots beyond the number of set bits keep null names and zero entries.
			TraceManager.Instance.InitGraphs(names, mins);
			
			// The graph button follows whatever TraceManager reports after the graphs are set up.
			parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;

			return;

		}
		
	}
}
