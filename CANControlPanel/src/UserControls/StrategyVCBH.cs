/*
 * Provides a motor-control panel page that edits the start and end voltage, slew rate, speed and
 * (in sensorless mode) startup ramp parameters of a CAN-connected drive. Each parameter is keyed
 * by its target address in hsControlMap to a UIControl that holds its text box, range, scale and a
 * read-back flag. Initialize builds that map and registers the address table with the target.
 * CallBackFunction then decodes incoming frames into status bits, live speed, trace samples, board
 * constants and parameter read-backs. Board constants feed GetScaleValue, which drives both
 * directions of conversion: GetTargetValue for SetParams and the read-back formulas for display.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace CANControlPanel.UserControls
{
    public class StrategyVCBH : System.Windows.Forms.UserControl, IStrategy
    {
        #region Enum Definitions
        /// <summary>
        /// Chosen once in the constructor from the low nibble of the first data byte. It selects
        /// the FREQ_INCR formulas in GetTargetValue, CallBackFunction, GetUIValues, GetScaleValue
        /// and CalculateMinMax.
        /// </summary>
        private enum Ramp
        {
            Exponential,
            Linear
        }

        /// <summary>
        /// Byte values sent to the target as parameter addresses by FrameSetInit and
        /// DirectionChanged, and read back as DATA0 of ID 87 frames. Casting an arbitrary byte
        /// yields an unnamed enum value, which matches no key in hsControlMap.
        /// </summary>
        private enum VCBHParamAddress : byte
        {
            SPEED_REFERENCE = 0x90,
            START_VOLTAGE = 0x28,
            END_VOLTAGE = 0x8C,
            SLEW_RATE = 0x8E,
            DIRECTION = 0x2E,
            START_FREQ = 0x80,
            BEMF_CHECK_FREQ = 0x88,
            BEMF_END_FREQ = 0x8A,
            VOLTAGE_INCR = 0x84,
            FREQ_INCR = 0x82,
            START_DUTY_CYCLE = 0x86,
            CURRENT_REF = 0x3F
        }

        /// <summary>
        /// Besides naming trace graphs, VoltageRef + 10 (11) and VoltageEndRef + 10 (12) are the
        /// DATA7 markers that CallBackFunction uses to recognise the two board-constant frames.
        /// </summary>
        private enum VCBHGraphIds : int
        {
            Speed = 0,
            VoltageRef = 1,
            VoltageEndRef = 2,
            Current = 3,
            DutyCycle = 4,
            CompareValue = 5
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label lblStartVoltage;
        private System.Windows.Forms.Label lblEndVoltage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSlewRate;
        private System.Windows.Forms.Label lblSlewRate;
        private System.Windows.Forms.TextBox txtEndVoltage;
        private System.Windows.Forms.TextBox txtStartVoltage;
        private SensorLessParams sensorLessParams;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 11 in sensorless mode (5 common + 6 startup values), 5 otherwise. It sizes both the
        /// address table in FrameSetInit and dataToSend in SetParams, so the two must keep the same
        /// index order.
        /// </summary>
        private uint numOfParameters;
        /// <summary>
        /// Set on every ID 7 status frame and cleared by Disconnect.
        /// </summary>
        private bool commCheckFlag;
        private Controller curController;
        /// <summary>
        /// Interval 500 ms. It is started on CONNECT and stopped inside commcheckGPTimer_Tick or by
        /// Disconnect.
        /// </summary>
        private System.Windows.Forms.Timer commcheckGPTimer;
        private System.Windows.Forms.Timer commcheckTimer;
        /// <summary>
        /// commCheckAttempts is reset by Disconnect; commDataCheckAttempts counts read-back polling
        /// ticks and is reset on success, on timeout and by DisconnectSelf.
        /// </summary>
        private int commCheckAttempts;
        private int commDataCheckAttempts;
        private MotorControlPanel parentWin;
        /// <summary>
        /// vDC, iMax, currScale and pP come from the DATA7 == 11 frame; pwmCount, fPWM,
        /// motorSpeedMax and speedScale come from the DATA7 == 12 frame. All are 0 until those
        /// frames arrive. Until then, the double divisions in GetScaleValue give infinity or NaN
        /// instead of throwing.
        /// </summary>
        private Ramp ramp;
        private double vDC;
        private double iMax;
        private double pwmCount;
        private double fPWM;
        private double pP;
        private double motorSpeedMax;
        private double currScale;
        private double speedScale;
        /// <summary>
        /// Makes InitGraphs run only on the first ID 7 frame; nothing in this class clears it
        /// again.
        /// </summary>
        private bool graphFlag;

        /// <summary>
        /// Keys are VCBHParamAddress values and values are UIControl objects. Hashtable.Add throws
        /// on a duplicate key, so a second Initialize call on the same instance fails in its catch
        /// block and returns false.
        /// </summary>
        private Hashtable hsControlMap = new Hashtable();
        private Direction CurDirection = Direction.FORWARD;

        private SensorType sensorType = SensorType.SensorLess;

        /// <summary>
        /// scaling and scaleAddr hold, per trace slot 0..2, the scale and address chosen by
        /// InitGraphs. ID 119 frames use them to convert the three samples.
        /// </summary>
        private const int NomOfGraphs = 3;
        private float[] scaling = new float[NomOfGraphs];
        VCBHParamAddress[] scaleAddr = new VCBHParamAddress[NomOfGraphs];

        public StrategyVCBH(SensorType sensorType, CAN_DATA_FRAME can_data)
        {
            InitializeComponent();
            this.sensorType = sensorType;
            if (this.sensorType == SensorType.SensorLess)
            {
                // Only the low four bits matter. For example, DATA0 = 0x10 gives Exponential and
                // DATA0 = 0x03 gives Linear.
                if ((can_data.DATA0 & 0x0F) == 0)
                {
                    ramp = Ramp.Exponential;
                }
                else
                {
                    ramp = Ramp.Linear;
                }
                numOfParameters = 11;
                sensorLessParams.Visible = true;
                // Passes the ramp name ("Exponential" or "Linear") to the child control so it can
                // adjust the frequency-increment unit.
                sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
            }
            else
            {
                // In sensored mode the startup group is hidden and only the first five address
                // slots are used.
                numOfParameters = 5;
                sensorLessParams.Visible = false;
            }
            SetToolTipInfo();
            // Only commcheckTimer gets a Tick handler here. Both timers are System.Windows.Forms
            // timers, so their ticks run on the UI thread.
            commcheckGPTimer = new System.Windows.Forms.Timer();
            commcheckGPTimer.Interval = 500;
            curController = Controller.Instance;
            commcheckTimer = new System.Windows.Forms.Timer();
            commcheckTimer.Interval = 200;
            commcheckTimer.Tick += new EventHandler(commcheckTimer_Tick);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. The string Tags set here on txtSlewRate and txtEndVoltage are replaced
        /// by UIControl objects in Initialize. That replacement must happen before Data_Validation
        /// runs, because it casts any non-null Tag to UIControl.
        /// </summary>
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sensorLessParams = new SensorLessParams();
            this.lblStartVoltage = new System.Windows.Forms.Label();
            this.lblEndVoltage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlewRate = new System.Windows.Forms.TextBox();
            this.lblSlewRate = new System.Windows.Forms.Label();
            this.txtEndVoltage = new System.Windows.Forms.TextBox();
            this.txtStartVoltage = new System.Windows.Forms.TextBox();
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
            this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
            this.lblStatusWord.Name = "lblStatusWord";
            this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
            this.lblStatusWord.TabIndex = 70;
            this.lblStatusWord.Text = "Status Bits";
            this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit0
            // 
            this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit0.Location = new System.Drawing.Point(248, 48);
            this.lblSWBit0.Name = "lblSWBit0";
            this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit0.TabIndex = 69;
            this.lblSWBit0.Text = "0";
            this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit1
            // 
            this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit1.Location = new System.Drawing.Point(224, 48);
            this.lblSWBit1.Name = "lblSWBit1";
            this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit1.TabIndex = 68;
            this.lblSWBit1.Text = "1";
            this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit2
            // 
            this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit2.Location = new System.Drawing.Point(200, 48);
            this.lblSWBit2.Name = "lblSWBit2";
            this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit2.TabIndex = 67;
            this.lblSWBit2.Text = "2";
            this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit3
            // 
            this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit3.Location = new System.Drawing.Point(176, 48);
            this.lblSWBit3.Name = "lblSWBit3";
            this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit3.TabIndex = 66;
            this.lblSWBit3.Text = "3";
            this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit4
            // 
            this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit4.Location = new System.Drawing.Point(152, 48);
            this.lblSWBit4.Name = "lblSWBit4";
            this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit4.TabIndex = 65;
            this.lblSWBit4.Text = "4";
            this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit5
            // 
            this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit5.Location = new System.Drawing.Point(128, 48);
            this.lblSWBit5.Name = "lblSWBit5";
            this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit5.TabIndex = 64;
            this.lblSWBit5.Text = "5";
            this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit6
            // 
            this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSWBit6.Location = new System.Drawing.Point(104, 48);
            this.lblSWBit6.Name = "lblSWBit6";
            this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
            this.lblSWBit6.TabIndex = 63;
            this.lblSWBit6.Text = "6";
            this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSWBit7
            // 
            this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSWBit2.Location = new System.Drawing.Point(200, 24);
            this.tbSWBit2.Name = "tbSWBit2";
            this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
            this.tbSWBit2.TabIndex = 56;
            this.tbSWBit2.Tag = "";
            this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.sensorLessParams);
            this.groupBox1.Controls.Add(this.lblStartVoltage);
            this.groupBox1.Controls.Add(this.lblEndVoltage);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSlewRate);
            this.groupBox1.Controls.Add(this.lblSlewRate);
            this.groupBox1.Controls.Add(this.txtEndVoltage);
            this.groupBox1.Controls.Add(this.txtStartVoltage);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 201);
            this.groupBox1.TabIndex = 269;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voltage Control Parameters";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(173, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 20);
            this.label2.TabIndex = 300;
            this.label2.Text = "V";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(173, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 20);
            this.label1.TabIndex = 299;
            this.label1.Text = "V";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensorLessParams
            // 
            this.sensorLessParams.Location = new System.Drawing.Point(227, 11);
            this.sensorLessParams.Name = "sensorLessParams";
            this.sensorLessParams.Size = new System.Drawing.Size(227, 171);
            this.sensorLessParams.TabIndex = 293;
            // 
            // lblStartVoltage
            // 
            this.lblStartVoltage.Location = new System.Drawing.Point(12, 23);
            this.lblStartVoltage.Name = "lblStartVoltage";
            this.lblStartVoltage.Size = new System.Drawing.Size(84, 20);
            this.lblStartVoltage.TabIndex = 292;
            this.lblStartVoltage.Text = "Start Voltage";
            this.lblStartVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndVoltage
            // 
            this.lblEndVoltage.Location = new System.Drawing.Point(12, 52);
            this.lblEndVoltage.Name = "lblEndVoltage";
            this.lblEndVoltage.Size = new System.Drawing.Size(84, 20);
            this.lblEndVoltage.TabIndex = 291;
            this.lblEndVoltage.Text = "End Voltage";
            this.lblEndVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(171, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 290;
            this.label4.Text = "V/S";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSlewRate
            // 
            this.txtSlewRate.Location = new System.Drawing.Point(108, 80);
            this.txtSlewRate.Name = "txtSlewRate";
            this.txtSlewRate.Size = new System.Drawing.Size(60, 20);
            this.txtSlewRate.TabIndex = 288;
            this.txtSlewRate.Tag = "Speed Integral Gain";
            this.txtSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlewRate.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblSlewRate
            // 
            this.lblSlewRate.Location = new System.Drawing.Point(12, 80);
            this.lblSlewRate.Name = "lblSlewRate";
            this.lblSlewRate.Size = new System.Drawing.Size(84, 20);
            this.lblSlewRate.TabIndex = 289;
            this.lblSlewRate.Text = "Slew Rate";
            this.lblSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndVoltage
            // 
            this.txtEndVoltage.Location = new System.Drawing.Point(108, 52);
            this.txtEndVoltage.Name = "txtEndVoltage";
            this.txtEndVoltage.Size = new System.Drawing.Size(60, 20);
            this.txtEndVoltage.TabIndex = 287;
            this.txtEndVoltage.Tag = "Speed Proportional Gain";
            this.txtEndVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndVoltage.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // txtStartVoltage
            // 
            this.txtStartVoltage.Location = new System.Drawing.Point(108, 23);
            this.txtStartVoltage.Name = "txtStartVoltage";
            this.txtStartVoltage.Size = new System.Drawing.Size(60, 20);
            this.txtStartVoltage.TabIndex = 286;
            this.txtStartVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartVoltage.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // StrategyVCBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.grpStatusWordInfo);
            this.Name = "StrategyVCBH";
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

        /// <summary>
        /// Attaches one shared tooltip to the status group, its caption and all eight bit boxes and
        /// labels. The Hall variant names bit 4 as Hall Error; the sensorless variant marks it X.
        /// </summary>
        private void SetToolTipInfo()
        {
            ToolTip toolTip_StatusWordInfo = new ToolTip();
            string tooltip_message = "";
            if (sensorType == SensorType.Hall)
            {
                tooltip_message = "Status word information" + "\n" +
                                "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }
            else
            {
                tooltip_message = "Status word information" + "\n" +
                                "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }
            toolTip_StatusWordInfo.SetToolTip(this.grpStatusWordInfo, tooltip_message);
            toolTip_StatusWordInfo.SetToolTip(this.lblStatusWord, tooltip_message);

            // Looks the sixteen bit controls up by name ("tbSWBit0".."tbSWBit7",
            // "lblSWBit0".."lblSWBit7"), so renaming any of them breaks this loop.
            for (int tbCtrl = 0; tbCtrl < 8; tbCtrl++)
            {
                toolTip_StatusWordInfo.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + tbCtrl], tooltip_message);
                toolTip_StatusWordInfo.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + tbCtrl], tooltip_message);
            }
            // 10000 ms keeps the long two-line message visible for ten seconds.
            toolTip_StatusWordInfo.AutoPopDelay = 10000;
        }

        #region InterfaceMethodsImplementation

        /// <summary>
        /// Called by panel when it wants to initialize the strategy, usually done after creation of strategy
        /// </summary>
        /// <param name="init">The initialization parameters</param>
        /// <returns>true if successful false otherwise</returns>
        public bool Initialize(object init)
        {
            UIControl uiControl = null;

            #region Exception handler
            // Any failure, including a non-MotorControlPanel argument (InvalidCastException) or a
            // repeated Add, shows a message and returns false.
            try
            {
                parentWin = (MotorControlPanel)init;
                
                #region Start Voltage
                txtStartVoltage.Clear();
                txtStartVoltage.Enabled = true;
                uiControl = new UIControl("", txtStartVoltage, lblStartVoltage, 1.0F, 0);
                uiControl.MinValue = 0;
                // These limits are provisional; CalculateMinMax overwrites them once both
                // board-constant frames have arrived.
                uiControl.MaxValue = 24;
                // The same UIControl is reachable both by address, for CAN read-backs, and through
                // the box's Tag, for SetParams and Data_Validation.
                hsControlMap.Add(VCBHParamAddress.START_VOLTAGE, uiControl);
                txtStartVoltage.Tag = uiControl;
                #endregion

                #region End Voltage
                txtEndVoltage.Clear();
                txtEndVoltage.Enabled = true;
                uiControl = new UIControl("", txtEndVoltage, lblEndVoltage, 1.0F, 1);
                uiControl.MinValue = 0;
                uiControl.MaxValue = 24;
                hsControlMap.Add(VCBHParamAddress.END_VOLTAGE, uiControl);
                txtEndVoltage.Tag = uiControl;
                #endregion

                #region Slew Rate
                txtSlewRate.Clear();
                txtSlewRate.Enabled = true;
                uiControl = new UIControl("", txtSlewRate, lblSlewRate, 1.0F, 2);
                uiControl.MinValue = 0.01f;
                uiControl.MaxValue = 100;
                hsControlMap.Add(VCBHParamAddress.SLEW_RATE, uiControl);
                txtSlewRate.Tag = uiControl;
                #endregion

                // The startup entries are created even in sensored mode, so the map always holds
                // ten entries. IsAllDataIntact skips these six when the sensor type is not
                // SensorLess.
                sensorLessParams.TxtStartFreq.Clear();
                sensorLessParams.TxtStartFreq.Enabled = true;
                hsControlMap.Add(VCBHParamAddress.START_FREQ, new UIControl("", sensorLessParams.TxtStartFreq, sensorLessParams.lblStartFreq, 2.0F, 3));
                sensorLessParams.TxtStartFreq.Tag = hsControlMap[VCBHParamAddress.START_FREQ];

                sensorLessParams.TxtBemfCheckFreq.Clear();
                sensorLessParams.TxtBemfCheckFreq.Enabled = true;
                hsControlMap.Add(VCBHParamAddress.BEMF_CHECK_FREQ, new UIControl("", sensorLessParams.TxtBemfCheckFreq, sensorLessParams.lblBefmCheckFreq, 2.0F, 4));
                sensorLessParams.TxtBemfCheckFreq.Tag = hsControlMap[VCBHParamAddress.BEMF_CHECK_FREQ];

                sensorLessParams.TxtBemfEndFreq.Clear();
                sensorLessParams.TxtBemfEndFreq.Enabled = true;
                hsControlMap.Add(VCBHParamAddress.BEMF_END_FREQ, new UIControl("", sensorLessParams.TxtBemfEndFreq, sensorLessParams.lblBemfEndFreq, 2.0F, 5));
                sensorLessParams.TxtBemfEndFreq.Tag = hsControlMap[VCBHParamAddress.BEMF_END_FREQ];

                sensorLessParams.TxtVoltageIncr.Clear();
                sensorLessParams.TxtVoltageIncr.Enabled = true;
                
                hsControlMap.Add(VCBHParamAddress.VOLTAGE_INCR, new UIControl("", sensorLessParams.TxtVoltageIncr, sensorLessParams.lblVoltageIncr, 2.0F, 6));
                sensorLessParams.TxtVoltageIncr.Tag = hsControlMap[VCBHParamAddress.VOLTAGE_INCR];

                sensorLessParams.TxtFreqIncr.Clear();
                sensorLessParams.TxtFreqIncr.Enabled = true;
                hsControlMap.Add(VCBHParamAddress.FREQ_INCR, new UIControl("", sensorLessParams.TxtFreqIncr, sensorLessParams.lblFreqIncr, 2.0F, 7));
                sensorLessParams.TxtFreqIncr.Tag = hsControlMap[VCBHParamAddress.FREQ_INCR];

                sensorLessParams.TxtStartDC.Clear();
                sensorLessParams.TxtStartDC.Enabled = true;
                hsControlMap.Add(VCBHParamAddress.START_DUTY_CYCLE, new UIControl("", sensorLessParams.TxtStartDC, sensorLessParams.lblStartDC, 2.0F, 8));
                sensorLessParams.TxtStartDC.Tag = hsControlMap[VCBHParamAddress.START_DUTY_CYCLE];
                
                #region Speed
                // Unlike the other boxes, Tag here holds the address and not the UIControl.
                // SetParams reads this box's text directly and never casts its Tag.
                tbRTSpeed.Tag = VCBHParamAddress.SPEED_REFERENCE;
                tbRTSpeed.Clear();
                hsControlMap.Add(VCBHParamAddress.SPEED_REFERENCE, new UIControl("", tbRTSpeed, lblRTSpeed, 1.0F, 9));
                

                #endregion                

                // Runs after every map entry exists, and sends the address order that SetParams'
                // array indices must follow.
                FrameSetInit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialization failed " + ex.Message);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// This method is used for retrieving data from controller
        /// </summary>
        /// <returns>Null</returns>
        public object GetParams()
        {
            // A request is sent only while a connection is active. The replies are handled
            // asynchronously by CallBackFunction, so the method always returns null.
            if (curController.TgtState != TargetState.UNKNOWN &&
                curController.TgtState != TargetState.DISCONNECT)
            {

                CANCommAPI.GetData();
            }
            return null;
        }
        /// <summary>
        /// This method is used for sending data to controller
        /// </summary>
        /// <param name="dataVals">Says nothing</param>
        /// <returns>True if successful send false otherwise</returns>
        /// <remarks>Not used in this implementation of strategy</remarks>
        public bool SetParams(object dataVals)
        {
            #region Exception handler
            try
            {
                // Blocks the calling thread for two seconds before any box is read.
                System.Threading.Thread.Sleep(2000);
                // Index order must match FrameSetInit: 0 start voltage, 1 end voltage, 2 slew
                // rate, 3 speed, 4 direction, and 5..10 the sensorless values.
                short[] dataToSend = new short[numOfParameters];
                bool errorFlag = false;
                bool tempFlag;

                float short_data = 0;

                UIControl uiControl = null;

                #region Start Voltage
                string regVal = txtStartVoltage.Text;
                ParseString(regVal, out tempFlag, out short_data);
                errorFlag |= tempFlag;
                // Only the start voltage is sent as an absolute value; the other fields pass the
                // parsed value as is.
                float abs_data = Math.Abs(short_data);
                dataToSend[0] = GetTargetValue(abs_data, VCBHParamAddress.START_VOLTAGE);
                uiControl = txtStartVoltage.Tag as UIControl;
                // Value is overwritten before the overall error check, so a box that failed to
                // parse leaves Value at 0 even though nothing is sent.
                uiControl.Value = short_data;
                #endregion

                #region End Voltage
                regVal = txtEndVoltage.Text.Trim();
                ParseString(regVal, out tempFlag, out short_data);
                dataToSend[1] = GetTargetValue(short_data, VCBHParamAddress.END_VOLTAGE);
                errorFlag |= tempFlag;
                uiControl = txtEndVoltage.Tag as UIControl;
                uiControl.Value = short_data;
                #endregion

                #region Slew Rate
                regVal = txtSlewRate.Text.Trim();
                ParseString(regVal, out tempFlag, out short_data);
                dataToSend[2] = GetTargetValue(short_data, VCBHParamAddress.SLEW_RATE);
                errorFlag |= tempFlag;
                uiControl = txtSlewRate.Tag as UIControl;
                uiControl.Value = short_data;
                #endregion

                #region Reference Speed
                // The speed box shows the live signed speed from ID 7 frames; GetTargetValue drops
                // the sign, and direction goes separately in index 4.
                regVal = tbRTSpeed.Text.Trim();
                ParseString(regVal, out tempFlag, out short_data);
                dataToSend[3] = GetTargetValue(short_data, VCBHParamAddress.SPEED_REFERENCE);
                errorFlag |= tempFlag;
                // 0x00 for forward and 0x08 for backward, the same codes used by DirectionChanged
                // and the ID 87 direction read-back.
                dataToSend[4] = (short)(parentWin.RadioForward.Checked == true ? 0x00 : 0x08);
                #endregion

                #region Sensorless
                if (sensorType == SensorType.SensorLess)
                {
                    regVal = sensorLessParams.TxtStartFreq.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[5] = GetTargetValue(short_data, VCBHParamAddress.START_FREQ);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtStartFreq.Tag as UIControl;
                    uiControl.Value = short_data;

                    regVal = sensorLessParams.TxtBemfCheckFreq.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[6] = GetTargetValue(short_data, VCBHParamAddress.BEMF_CHECK_FREQ);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtBemfCheckFreq.Tag as UIControl;
                    uiControl.Value = short_data;

                    regVal = sensorLessParams.TxtBemfEndFreq.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[7] = GetTargetValue(short_data, VCBHParamAddress.BEMF_END_FREQ);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtBemfEndFreq.Tag as UIControl;
                    uiControl.Value = short_data;

                    regVal = sensorLessParams.TxtVoltageIncr.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[8] = GetTargetValue(short_data, VCBHParamAddress.VOLTAGE_INCR);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtVoltageIncr.Tag as UIControl;
                    uiControl.Value = short_data;

                    regVal = sensorLessParams.TxtFreqIncr.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[9] = GetTargetValue(short_data, VCBHParamAddress.FREQ_INCR);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtFreqIncr.Tag as UIControl;
                    uiControl.Value = short_data;

                    regVal = sensorLessParams.TxtStartDC.Text.Trim();
                    ParseString(regVal, out tempFlag, out short_data);
                    dataToSend[10] = GetTargetValue(short_data, VCBHParamAddress.START_DUTY_CYCLE);
                    errorFlag |= tempFlag;
                    uiControl = sensorLessParams.TxtStartDC.Tag as UIControl;
                    uiControl.Value = short_data;                  
                }
                #endregion

                #region Validation
                // A single unparsable or empty field aborts the whole send, so the target never
                // receives a partial parameter set.
                if (errorFlag == true)
                {
                    this.Cursor = Cursors.Arrow;
                    MotorControlPanel.ShowMessage("Error in scanning values", true);
                    return false;
                }
                #endregion

                CANCommAPI.SetData(dataToSend);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Set failed" + ex.Message);
                return true;
            }
            #endregion
        }

        /// <summary>
        /// Converts a display value to the raw 16-bit word the target expects. It uses the Scale
        /// stored on the parameter's UIControl, which CallBackFunction refreshes from GetScaleValue
        /// on each read-back. The casts truncate toward zero.
        /// </summary>
        private short GetTargetValue(float data, VCBHParamAddress param)
        {
            UIControl uiControl = (UIControl)hsControlMap[param];

            switch (param)
            {
                case VCBHParamAddress.START_VOLTAGE: //Start Voltage
                case VCBHParamAddress.START_FREQ: //St Freq
                case VCBHParamAddress.START_DUTY_CYCLE: //St Duty Cycle
                case VCBHParamAddress.BEMF_CHECK_FREQ: //Bemf-Chk Freq
                case VCBHParamAddress.BEMF_END_FREQ: //Bemf-End Freq
                case VCBHParamAddress.END_VOLTAGE:
                    // Proportional fields: raw = value / scale. For example, with vDC = 240 and
                    // pwmCount = 1000 the voltage scale is 0.024, so 12 V gives 500.
                    return (short)(data / uiControl.Scale);
                case VCBHParamAddress.VOLTAGE_INCR: //Volt Incr
                    // Reciprocal field: raw = scale / value. With scale vDC*fPWM/pwmCount/10 =
                    // 240*20000/1000/10 = 480, an increment of 2 gives 240.
                    return (short)((1.0f / data) * uiControl.Scale);
                case VCBHParamAddress.FREQ_INCR: //Freq Incr
                    if (ramp == Ramp.Exponential)
                    {
                        // Exponential: raw = scale / sqrt(value). With fPWM = 20000 the scale is
                        // sqrt(40000) = 200, so 100 gives 20. Linear: raw = 64 / value, so 2 gives
                        // 32.
                        return (short)(uiControl.Scale / Math.Sqrt(data));
                    }
                    else
                    {
                        return (short)(uiControl.Scale / data);
                    }                        
                case VCBHParamAddress.SLEW_RATE:
                    // Slew scale is vDC/pwmCount/10*fPWM; with 240, 1000 and 20000 that is 480, so
                    // 10 V/s gives 48.
                    return (short)((1.0f / data) * uiControl.Scale);
                case VCBHParamAddress.SPEED_REFERENCE:
                    // The live speed box carries the direction sign, which is sent separately.
                    return (short)(Math.Abs(data) / GetScaleValue(VCBHParamAddress.SPEED_REFERENCE));
                default:
                    break;
            }
            // DIRECTION and CURRENT_REF have no conversion here and yield 0.
            return 0;
        }

        /// <summary>
        /// This method gets called when ever we receive CAN call,
        /// each parameter is identified by address, this method 
        /// redirects to corresponding behaviour that we need to implement
        /// </summary>
        /// <param name="can_data">CAN Packet received from controller</param>
        public void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            // ID 7 status frame: DATA4/5 is the speed, DATA6/7 the graph-enable mask (used once),
            // DATA2/3 the parameter-enabled code and DATA0 the status bits.
            if (can_data.CAN_ID == 7)
            {
                commCheckFlag = true;

                int data = can_data.DATA4;
                short short_data = 0;

                GetValue(can_data.DATA4, can_data.DATA5, out short_data);

                // Displayed speed = sign * raw * speed scale. For example, raw 200, scale 8 and
                // the backward radio checked show -1600.
                tbRTSpeed.Text = (GetDirectionSign() * short_data * GetScaleValue(VCBHParamAddress.SPEED_REFERENCE)).ToString();
                
                // scaling[] captures GetScaleValue at this moment, so trace conversion uses
                // whatever board constants had already arrived when the first status frame came
                // in.
                if (!graphFlag)
                {
                    graphFlag = true;
                    data = can_data.DATA6;
                    // High byte DATA6, low byte DATA7. For example, 0x00 and 0x05 give mask 5,
                    // which enables Speed (bit 0) and VoltageEndRef (bit 2).
                    data = data << 8;
                    data = data | can_data.DATA7;
                    InitGraphs(data);
                }
                
                data = can_data.DATA2;
                data = data << 8;
                data = data | can_data.DATA3;

                TraceManager.Instance.ParameterEnabledCode = data;

                data = can_data.DATA0;
                // The state defaults to STOP, and bit 1 overrides it, so DATA0 = 0x03 reports
                // START. Bit 3 marks an unhandled trap (cTrap = NO).
                TargetState tgtState = TargetState.STOP;
                CTrapHandled cTrap = CTrapHandled.YES;
                if ((data & 0x01) != 0)
                {
                    tgtState = TargetState.STOP;
                }
                tbSWBit0.Text = (data & 0x01) == 0 ? "0" : "1";
                if ((data & 0x02) != 0)
                {
                    tgtState = TargetState.START;
                }
                tbSWBit1.Text = (data & 0x02) == 0 ? "0" : "1";
                tbSWBit2.Text = (data & 0x04) == 0 ? "0" : "1";

                if ((data & 0x08) != 0)
                {
                    cTrap = CTrapHandled.NO;
                }
                tbSWBit3.Text = (data & 0x08) == 0 ? "0" : "1";
                // Bits 4 to 7 are not decoded for this strategy and always show X.
                tbSWBit4.Text = "X";
                tbSWBit5.Text = "X";
                tbSWBit6.Text = "X";
                tbSWBit7.Text = "X";
                //State change needs to be handled if any of traces is running
                TraceManager.Instance.InitThreads(tgtState);
                curController.StateChanged(tgtState, cTrap);
            }
            else if (can_data.CAN_ID == 119)
            {
                short data1, data2, data3;
                GetValue(can_data.DATA0, can_data.DATA1, out data1);
                GetValue(can_data.DATA2, can_data.DATA3, out data2);
                GetValue(can_data.DATA4, can_data.DATA5, out data3);

                TraceManager.Instance.AddDataToTrace(GetUIValues(data1, scaling[0], scaleAddr[0]),
                                                    GetUIValues(data2, scaling[1], scaleAddr[1]),
                                                    GetUIValues(data3, scaling[2], scaleAddr[2]));
            }
            else if (can_data.DATA7 == (int)VCBHGraphIds.VoltageRef + 10)
            {
                GetValue(can_data.DATA0, can_data.DATA1, out short data);
                vDC = data;
                Console.WriteLine("VDC " + vDC.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out data);
                iMax = data;
                Console.WriteLine("iMax " + iMax.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out data);
                currScale = data;
                Console.WriteLine("currScale " +currScale.ToString());
                // Unlike the other constants, pP is a single byte rather than a 16-bit pair.
                pP = can_data.DATA6;
                Console.WriteLine("VDC " + pP.ToString());
            }
            else if (can_data.DATA7 == (int)VCBHGraphIds.VoltageEndRef + 10)
            {
                GetValue(can_data.DATA0, can_data.DATA1, out short data);
                pwmCount = data;
                Console.WriteLine("pwmCount " + pwmCount.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out data);
                fPWM = data;
                Console.WriteLine("fpwm " + fPWM.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out data);
                motorSpeedMax = data;
                Console.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                speedScale = can_data.DATA6;
                Console.WriteLine("speedscale " + speedScale.ToString());
                CalculateMinMax();
                CANCommAPI.GetData();
            }
            else if (can_data.CAN_ID == 87)
            {
                // Parameter read-back frame: DATA0 is the address and DATA2/3 the raw value. 0x08
                // is the backward direction code.
                ushort directionSign = 0x08;
                VCBHParamAddress param = (VCBHParamAddress)can_data.DATA0;
                // The Hashtable indexer returns null for an absent key, such as DIRECTION. The
                // ContainsKey guard below then skips the UI update and leaves only the direction
                // handling.
                UIControl uiControl = (UIControl)hsControlMap[param];

                #region Update UI
                if (hsControlMap.ContainsKey(param))
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out short data);
                    // Refreshing Scale here keeps later GetTargetValue conversions in step with
                    // the current board constants.
                    uiControl.Scale = GetScaleValue(param);
                    switch (param)
                    {
                        case VCBHParamAddress.VOLTAGE_INCR:
                            // Inverse of the reciprocal send formula: value = scale / raw, so raw
                            // 240 with scale 480 shows 2.00.
                            uiControl.Value = (float)((1.0 / data) * uiControl.Scale);
                            (uiControl.SelfControl as TextBox).Text = string.Format("{0:0.00}", uiControl.Value);
                            uiControl.GotIntact = true;
                            break;
                        case VCBHParamAddress.FREQ_INCR:
                            if (ramp == Ramp.Exponential)
                            {
                                // Exponential: value = (scale / raw)^2, so raw 20 with scale 200
                                // shows 100.00. Linear uses the fixed 64, so raw 32 shows 2.00.
                                uiControl.Value = (float)Math.Pow(((1.0 / data) * uiControl.Scale), 2);
                            }
                            else
                            {
                                uiControl.Value = (float)((1.0 / data) * 64.0);
                            }
                            (uiControl.SelfControl as TextBox).Text = string.Format("{0:0.00}", uiControl.Value);
                            uiControl.GotIntact = true;
                            break;
                        case VCBHParamAddress.SLEW_RATE:
                            // Rounded to a whole number: raw 48 with scale 480 shows 10.
                            uiControl.Value = (float)Math.Round((1.0 / data) * uiControl.Scale);
                            (uiControl.SelfControl as TextBox).Text = uiControl.Value.ToString();
                            uiControl.GotIntact = true;
                            break;
                        case VCBHParamAddress.START_FREQ:
                        case VCBHParamAddress.BEMF_CHECK_FREQ:
                        case VCBHParamAddress.BEMF_END_FREQ:
                            // Scale is 64/fPWM; with fPWM = 20000 that is 0.0032, so raw 3125
                            // shows 10.
                            uiControl.Value = (float)Math.Round((data * uiControl.Scale));
                            (uiControl.SelfControl as TextBox).Text = uiControl.Value.ToString();
                            uiControl.GotIntact = true;
                            break;
                        case VCBHParamAddress.SPEED_REFERENCE:
                            (uiControl.SelfControl as TextBox).Text = data.ToString();
                            uiControl.GotIntact = true;
                            break;
                        case VCBHParamAddress.START_VOLTAGE:
                        case VCBHParamAddress.END_VOLTAGE:
                            // Shown with one decimal: raw 500 at scale 0.024 gives 12.0.
                            uiControl.Value = ((float)data * uiControl.Scale);
                            (uiControl.SelfControl as TextBox).Text = string.Format("{0:0.0}", uiControl.Value);
                            uiControl.GotIntact = true;
                            break;
                        // START_DUTY_CYCLE lands here: raw * 100 / pwmCount, rounded. For example,
                        // raw 250 with pwmCount 1000 gives 25.
                        default:
                            uiControl.Value = (float)Math.Round((data * uiControl.Scale));
                            (uiControl.SelfControl as TextBox).Text = uiControl.Value.ToString();
                            uiControl.GotIntact = true;
                            break;
                    }
                }
                #endregion
                // Direction is not in hsControlMap; a raw value of 0x08 selects the backward radio
                // and any other value selects forward.
                if (param == VCBHParamAddress.DIRECTION)
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out short short_data);
                    if (short_data == directionSign)
                    {
                        parentWin.RadioBackWard.Checked = true;
                    }
                    else
                    {
                        parentWin.RadioForward.Checked = true;
                    }
                }
            }
            else if(can_data.CAN_ID == 117)
            {
                // Only DATA7 is logged; the three decoded words are overwritten in turn and not
                // stored.
                Console.WriteLine(can_data.DATA7.ToString());
                GetValue(can_data.DATA0, can_data.DATA1, out short data);
                GetValue(can_data.DATA2, can_data.DATA3, out data);
                GetValue(can_data.DATA4, can_data.DATA5, out data);
            }
        }

        /// <summary>
        /// Derives input ranges from the board constants. Each lookup is null-checked because the
        /// Hashtable returns null for a missing key.
        /// </summary>
        private void CalculateMinMax()
        {
            UIControl uiControl = null;
            
            uiControl = (UIControl)hsControlMap[VCBHParamAddress.START_VOLTAGE];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                // For example, vDC = 240 gives a 24 V ceiling, the same as the provisional limit
                // in Initialize.
                uiControl.MaxValue = (float)(vDC/10);
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.END_VOLTAGE];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = (float)(vDC / 10);
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.SLEW_RATE];
            if (uiControl != null)
            {
                // Min is the slew scale divided by 2^15, rounded up: 480/32768 = 0.0146 becomes 1.
                // Max is fPWM * voltage scale: 20000 * 0.024 = 480.
                uiControl.MinValue = (float)(Math.Ceiling((GetScaleValue(VCBHParamAddress.SLEW_RATE) / Math.Pow(2, 15))));
                uiControl.MaxValue = (float)(fPWM * GetScaleValue(VCBHParamAddress.START_VOLTAGE));
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.START_FREQ];
            if(uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = (float)(pP * 10);
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.BEMF_CHECK_FREQ];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 100;
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.BEMF_END_FREQ];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 100;
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.START_DUTY_CYCLE];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 100;
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.VOLTAGE_INCR];
            if (uiControl != null)
            {
                uiControl.MinValue = 0.00306f;
                // The upper limit equals the VOLTAGE_INCR scale itself (480 in the running
                // example), which corresponds to a raw word of 1.
                uiControl.MaxValue = (float)(vDC * fPWM / pwmCount / 10);
            }

            uiControl = (UIControl)hsControlMap[VCBHParamAddress.FREQ_INCR];
            if (uiControl != null)
            {
                // Linear ramps use fixed limits. In exponential mode, min is fPWM/2^29 rounded up,
                // which is 1 for any fPWM from 1 to 2^29. Max is 2*fPWM capped at 30000, so fPWM =
                // 20000 gives 30000.
                if (ramp == Ramp.Linear)
                {
                    uiControl.MinValue = 0.00196f;
                    uiControl.MaxValue = 64;
                }
                else
                {
                    uiControl.MinValue = (float)(Math.Ceiling(fPWM / Math.Pow(2, 29)));
                    uiControl.MaxValue = 2 * fPWM > 30000 ? 30000 : (float)(2 * fPWM);
                }
            }
        }

        /// <summary>
        /// Converts a raw trace sample to display units with the slot's stored scale, mirroring the
        /// read-back formulas in CallBackFunction. The increment cases use Floor where the
        /// read-back rounds or keeps decimals.
        /// </summary>
        private float GetUIValues(short data, float scale, VCBHParamAddress param)
        {
            switch (param)
            {
                case VCBHParamAddress.SLEW_RATE:
                    return (float)Math.Round((1.0 / data) * scale);
                case VCBHParamAddress.VOLTAGE_INCR:
                    return (float)Math.Floor((1.0 / data) * scale);
                case VCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        return (float)Math.Floor(Math.Pow(((1.0 / data) * scale), 2));
                    }
                    else
                    {
                        return (float)Math.Floor((1.0 / data) * 64.0);
                    }
                case VCBHParamAddress.BEMF_CHECK_FREQ:
                case VCBHParamAddress.BEMF_END_FREQ:
                case VCBHParamAddress.START_FREQ:
                    return (float)Math.Round((data * scale));
                case VCBHParamAddress.SPEED_REFERENCE:
                    // Speed ignores the stored scale and uses the current speed scale and radio
                    // direction, so it always reflects the latest constants.
                    return (data * GetScaleValue(param) * GetDirectionSign());
                case VCBHParamAddress.START_VOLTAGE:
                case VCBHParamAddress.END_VOLTAGE:
                    return (float)Math.Round((data * scale));
                case VCBHParamAddress.START_DUTY_CYCLE:
                    return (float)Math.Round((data * scale));
                case VCBHParamAddress.CURRENT_REF:
                    // Left unrounded. For example, iMax = 8192 and currScale = 1 give 8192/1024/8
                    // = 1, so raw 50 shows 50.
                    return data * scale;
                default:
                    // Covers unnamed addresses such as the CompareValue slot; the raw sample is
                    // returned.
                    return data;
            }
        }

        private int GetDirectionSign()
        {
            // Returns -1 only when the backward radio is checked; otherwise 1.
            return (parentWin.RadioBackWard.Checked == false) ? 1 : -1;
        }

        /// <summary>
        /// Computed from the latest board constants on every call, so results change as the
        /// constant frames arrive. Addresses without a case return 0.
        /// </summary>
        private float GetScaleValue(VCBHParamAddress param)
        {
            float scaling = 0;
            switch(param)
            {
                case VCBHParamAddress.START_VOLTAGE:
                case VCBHParamAddress.END_VOLTAGE:
                    scaling = (float)(vDC / pwmCount / 10);
                    break;
                case VCBHParamAddress.START_FREQ:
                case VCBHParamAddress.BEMF_CHECK_FREQ:
                case VCBHParamAddress.BEMF_END_FREQ:
                    scaling = (float)(64 / fPWM);
                    break;
                case VCBHParamAddress.VOLTAGE_INCR:
                    scaling = (float)(vDC * fPWM / pwmCount / 10);
                    break;
                case VCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        scaling = (float)Math.Sqrt(2 * fPWM);
                    }
                    else
                    {
                        scaling = 64;
                    }
                    break;
                case VCBHParamAddress.START_DUTY_CYCLE:
                    scaling = (float)((1/pwmCount) * 100);
                    break;
                case VCBHParamAddress.SLEW_RATE:
                    scaling = (float)(vDC / pwmCount / 10 * fPWM);
                    break;
                case VCBHParamAddress.SPEED_REFERENCE:
                    // The larger of 4800/pwmCount and speedScale: pwmCount = 1000 and speedScale =
                    // 8 give 8.
                    scaling = (float)((4800 / pwmCount) < speedScale ? speedScale : (4800/pwmCount));
                    break;
                case VCBHParamAddress.CURRENT_REF:
                    // For example, iMax = 8192 and currScale = 1 give 8192 / 1024 / 8 / 1 = 1.
                    scaling = (float)(iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;
                default:
                    break;
            }
            Console.WriteLine(scaling.ToString());
            return scaling;
        }

        /// <summary>
        /// This method is called when state of control panel changes
        /// </summary>
        /// <param name="state">The target state</param>
        /// <param name="cTrap">Specifies whether fault has occurred or not</param>
        public void OnStateChange(TargetState state, CTrapHandled cTrap)
        {
            // CONNECT enables editing and starts both timers. DISCONNECT blanks everything to X
            // and clears both read-back flags and UI-state flags. START and STOP only re-enable
            // the boxes.
            switch (state)
            {
                case TargetState.CONNECT:
                    DisableControls(false);
                    commcheckTimer.Start();
                    commcheckGPTimer.Start(); 
                    break;
                case TargetState.DISCONNECT:
                    DisableControls(true);
                    // Passing true also clears isUIStateInitDone, so after reconnecting every
                    // parameter must be read back again.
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
                case TargetState.START:
                    DisableControls(false);
                    break;
                case TargetState.STOP:
                    DisableControls(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method is called when there is a change in direction
        /// </summary>
        /// <param name="direction">The Current direction</param>
        public void DirectionChanged(Direction direction)
        {
            // Sends nothing while disconnected. FORWARD maps to 0 and BACKWARD to 0x08; any other
            // Direction value leaves -1.
            if (curController.TgtState != TargetState.DISCONNECT)
            {
                short directionSign = -1;
                if (direction == Direction.FORWARD)
                {
                    directionSign = 0;
                }
                else if (direction == Direction.BACKWARD)
                    directionSign = 0x08;

                CANCommAPI.ChangeDirectionCommand(directionSign, (byte)VCBHParamAddress.DIRECTION);
            }
        }

        #endregion

        #region Disable ControlsMethods
        /// <summary>
        /// With flag true, every mapped box is cleared to "XXXX", disabled and made visible along
        /// with its label. With flag false, boxes are only enabled and their visibility is left as
        /// is.
        /// </summary>
        private void DisableControls(bool flag)
        {
            UIControl uiControl;
            TextBox tBox;
            foreach (VCBHParamAddress param in hsControlMap.Keys)
            {
                uiControl = (UIControl)hsControlMap[param];
                if (uiControl.SelfControl != null)
                {
                    tBox = (TextBox)uiControl.SelfControl;
                    if (flag)
                    {
                        tBox.Clear();
                        // "XXXX" is the placeholder that Data_Validation skips, so disabled boxes
                        // never raise range errors.
                        tBox.Text = "XXXX";
                    }
                    tBox.Enabled = !flag;
                    if (flag)
                    {
                        tBox.Visible = flag;
                        uiControl.SelfText.Visible = flag;
                    }
                }
            }
            // The speed box is display-only and stays disabled for both values of flag.
            tbRTSpeed.Enabled = false;
        } 
        #endregion

        #region Private Methods
        /// <summary>
        /// True only when every mapped parameter has been read back since the last reset. In
        /// sensored mode the sensorless entries are not checked.
        /// </summary>
        private bool IsAllDataIntact()
        {
            bool flag = true;
            UIControl uiControl;
            foreach (VCBHParamAddress param in hsControlMap.Keys)
            {
                uiControl = (UIControl)hsControlMap[param];
                if (sensorType != SensorType.SensorLess && IsSensorLessParam(param))
                {
                    continue;
                }
                // AND over every checked entry; an empty map yields true.
                flag &= uiControl.GotIntact;
            }
            return flag;
        }

        /// <summary>
        /// The six addresses here are exactly those occupying indices 5..10 in FrameSetInit and
        /// SetParams.
        /// </summary>
        private bool IsSensorLessParam(VCBHParamAddress param)
        {
            switch (param)
            {
                case VCBHParamAddress.START_FREQ:
                case VCBHParamAddress.BEMF_CHECK_FREQ:
                case VCBHParamAddress.BEMF_END_FREQ:
                case VCBHParamAddress.VOLTAGE_INCR:
                case VCBHParamAddress.FREQ_INCR:
                case VCBHParamAddress.START_DUTY_CYCLE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Called with false after each polling cycle so the next check starts fresh, and with true
        /// on disconnect.
        /// </summary>
        private void ResetDataIntact(bool resetRange)
        {
            UIControl uiControl;
            foreach (VCBHParamAddress param in hsControlMap.Keys)
            {
                uiControl = (UIControl)hsControlMap[param];
                uiControl.GotIntact = false;
                if (resetRange == true)
                {
                    uiControl.isUIStateInitDone = false;
                }
            }
        }

        /// <summary>
        /// Called when per controller comm is not established and data is not intact
        /// </summary>
        /// <param name="noFlag">Alays true</param>
        private void DisconnectSelf(bool noFlag)
        {
            // noFlag is ignored. commcheckGPTimer_Tick posts this through BeginInvoke after its
            // timeout.
            commDataCheckAttempts = 0;
            MotorControlPanel.ShowMessage("Invalid initialization occured." +
                            "Please reset the board manually and connect", false);
        }

        /// <summary>
        /// Used for parsing the string after extracting from UI
        /// </summary>
        /// <param name="data">The string to be parsed</param>
        /// <param name="errorFlag">If true there is parse error</param>
        /// <param name="short_data">The parsed data</param>
        private void ParseString(string data, out bool errorFlag, out float short_data)
        {
            // Empty or null text reports an error with value 0. float.Parse uses the current
            // culture and tolerates surrounding whitespace, so the untrimmed start-voltage text
            // still parses.
            errorFlag = false;
            short_data = 0;
            if (data == null || data == string.Empty)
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
        /// Gets the proper value from (msb,lsb)
        /// </summary>
        /// <param name="msb">Most Significant Byte</param>
        /// <param name="lsb">Least significant Byte</param>
        /// <param name="data">Data is 16-bit, will be compared to respective bits</param>
        private void GetValue(byte msb, byte lsb, out short data)
        {
            data = 0;
            // msb*256 + lsb is computed as an int, and the short cast wraps above 32767 in the
            // default unchecked context. For example, 0xFF, 0xFE gives 65534, which becomes -2.
            data = (short)((msb * 256) + lsb);
        }

        /// <summary>
        /// Converts the Publicly available value to the one that is acceptable by traget
        /// </summary>
        /// <param name="data">The data to be converted</param>
        /// <param name="address">The corresponding parameter</param>
        /// <param name="isUIToTgt">Specifies the direction of conversion</param>
        /// <returns>The converted Value</returns>
        private short GetValue(float data, VCBHParamAddress address, bool isUIToTgt)
        {
            // Target-bound values are multiplied by Scale and UI-bound values are divided, both
            // rounded to the nearest integer. For example, 12.3 with Scale 0.5 gives 6 (6.15
            // rounded) toward the target.
            double Scaling = GetScaling(address);
            short value = 0;
            if (isUIToTgt)
            {
                value = (short)Math.Round(data * Scaling, 0);
            }
            else
            {
                value = (short)Math.Round(data / Scaling, 0);
            }
            return value;
        }

        /// <summary>
        /// Gets the Scaling factor for each parameter
        /// </summary>
        /// <param name="address">The corresponding address</param>
        /// <returns>The esequivalent Scaling factor</returns>
        private float GetScaling(VCBHParamAddress address)
        {
            // Addresses absent from the map, such as DIRECTION, fall back to 1.
            float scale = 1;
            if (hsControlMap.ContainsKey(address))
            {
                scale = ((UIControl)hsControlMap[address]).Scale;
            }
            return scale;
        }
        #endregion
        /// <summary>
        /// Walks the mask bits in fixed priority order (Speed, VoltageRef, VoltageEndRef, Current,
        /// DutyCycle, CompareValue) and fills at most NomOfGraphs slots. Later bits are dropped
        /// once three are taken: mask 0x2B (1+2+8+32) yields Speed, VoltageRef and Current, and
        /// CompareValue is ignored.
        /// </summary>
        private void InitGraphs(int data)
        {

            short added = 0;
            string[] graphNames = new string[NomOfGraphs];
            int[] valPos = new int[NomOfGraphs];
            bool flag = ((1 & data) == 1);
            if (flag && added < NomOfGraphs)
            {
                graphNames[added] = VCBHGraphIds.Speed.ToString();

                valPos[added] = 0;
                scaling[added] = GetScaleValue(VCBHParamAddress.SPEED_REFERENCE);
                scaleAddr[added] = VCBHParamAddress.SPEED_REFERENCE;

                added++;
            }
            flag = ((2 & data) == 2);
            if (flag && added < NomOfGraphs)
            {
                valPos[added] = 0;
                scaling[added] = GetScaleValue(VCBHParamAddress.START_VOLTAGE);
                scaleAddr[added] = VCBHParamAddress.START_VOLTAGE;
                graphNames[added++] = VCBHGraphIds.VoltageRef.ToString();
            }
            flag = ((4 & data) == 4);
            if (flag && added < NomOfGraphs)
            {
                valPos[added] = 0;
                scaling[added] = GetScaleValue(VCBHParamAddress.END_VOLTAGE);
                scaleAddr[added] = VCBHParamAddress.END_VOLTAGE;
                graphNames[added++] = VCBHGraphIds.VoltageEndRef.ToString();
            }
            flag = ((8 & data) == 8);
            if (flag && added <NomOfGraphs)
            {
                // Current is the only graph passed a value position of 4; the others use 0.
                valPos[added] = 4;
                scaling[added] = GetScaleValue(VCBHParamAddress.CURRENT_REF);
                scaleAddr[added] = VCBHParamAddress.CURRENT_REF;
                graphNames[added++] = VCBHGraphIds.Current.ToString();
            }
            flag = ((16 & data) == 16);
            if(flag && added < NomOfGraphs)
            {
                valPos[added] = 0;
                scaling[added] = GetScaleValue(VCBHParamAddress.START_DUTY_CYCLE);
                scaleAddr[added] = VCBHParamAddress.START_DUTY_CYCLE;
                graphNames[added++] = "DutyCyle";
            }
            flag = ((32 & data) == 32);
            if(flag && added < NomOfGraphs)
            {
                valPos[added] = 0;
                // Only the scale is set for this slot; scaleAddr keeps its previous value.
                scaling[added] = 1;
                graphNames[added++] = VCBHGraphIds.CompareValue.ToString();
            }
            TraceManager.Instance.InitGraphs(graphNames, valPos);
            // The graph button follows whatever TraceManager reports after setup, so an empty mask
            // can leave it disabled.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }
        /// <summary>
        /// Polling loop for read-backs. Success requires every checked parameter to be read back
        /// and TraceManager's graph-scale flag to be set. On success, or on timeout after more than
        /// 20 ticks (the 21st at 500 ms, about 10.5 s), the timer stops and read-back flags are
        /// cleared.
        /// </summary>
        private void commcheckGPTimer_Tick(object sender, EventArgs e)
        {
            commDataCheckAttempts++;
            bool dataIntact = IsAllDataIntact();
            if (dataIntact && TraceManager.Instance.CommgraphScaleFlag)
            {
                commDataCheckAttempts = 0;
                ResetDataIntact(false);                
                commcheckGPTimer.Stop();
                return;
            }
            else if (commDataCheckAttempts > 20)
            {
                commDataCheckAttempts = 0;
                ResetDataIntact(false);
                TraceManager.Instance.CommgraphScaleFlag = false;
                GenericDelegate gen = new GenericDelegate(DisconnectSelf);
                // BeginInvoke posts DisconnectSelf to the control's thread instead of calling it
                // inline.
                this.BeginInvoke(gen, true);
                commcheckGPTimer.Stop(); 
                return;
            }

            if (!dataIntact)
            {
                // Re-requests all data until every read-back has arrived.
                CANCommAPI.GetData();
            }

            if ((TraceManager.Instance.NumberOfInitGraphs != 0) && !TraceManager.Instance.CommgraphScaleFlag)
            {
                // Keeps asking for graph scales while graphs exist but the scale flag is still
                // unset.
                CANCommAPI.GraphScaleCommand();
            }
        }

        private void commcheckTimer_Tick(object sender, EventArgs e)
        {           
        }
        
        private void Disconnect(bool noFlag)
        {
            commCheckAttempts = 0;
            commCheckFlag = false;
            commcheckGPTimer.Stop();
            MotorControlPanel.ShowMessage("Invalid initialization occured." +
                            "Please check the hardware connection", false);
            // PerformClick raises the parent's connect button Click as if pressed, letting the
            // panel run its own connect/disconnect handling.
            parentWin.ConnectButton.PerformClick();
        }
        
        /// <summary>
        /// The address order here defines what each index of SetParams' array means; the two
        /// methods must change together. count is passed by reference.
        /// </summary>
        private void FrameSetInit()
        {
            uint count = numOfParameters;
            byte[] address = new byte[numOfParameters];
            address[0] = (byte)VCBHParamAddress.START_VOLTAGE;
            address[1] = (byte)VCBHParamAddress.END_VOLTAGE;
            address[2] = (byte)VCBHParamAddress.SLEW_RATE;
            address[3] = (byte)VCBHParamAddress.SPEED_REFERENCE;
            address[4] = (byte)VCBHParamAddress.DIRECTION;
            if (sensorType == SensorType.SensorLess)
            {
                address[5] = (byte)VCBHParamAddress.START_FREQ;
                address[6] = (byte)VCBHParamAddress.BEMF_CHECK_FREQ;
                address[7] = (byte)VCBHParamAddress.BEMF_END_FREQ;
                address[8] = (byte)VCBHParamAddress.VOLTAGE_INCR;
                address[9] = (byte)VCBHParamAddress.FREQ_INCR;
                address[10] = (byte)VCBHParamAddress.START_DUTY_CYCLE;
            }
            CANCommAPI.InitAddressTable1(ref count, address);
        }

        private void UpdateDirectionStatus(int data)
        {
            // A zero code first resets CurDirection to FORWARD. The radios change only when
            // CurDirection's numeric value differs from data, and then CurDirection takes data
            // cast to Direction.
            if (data == 0)
            {
                CurDirection = Direction.FORWARD;
            }
            if ((short)CurDirection != (short)data)
            {
                CurDirection = (Direction)((short)data);
                bool forward = CurDirection == Direction.FORWARD;
                parentWin.RadioForward.Checked = forward;
                parentWin.RadioBackWard.Checked = !forward;
            }
        }

        #region DataValidationMethods
        /// <summary>
        /// Skips boxes without a Tag or showing the "XXXX" placeholder. Negative input is replaced
        /// by its absolute value before the range check, so -5 in a 0..24 box becomes 5 and is
        /// accepted.
        /// </summary>
        private void Data_Validation(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txtCtrl = (TextBox)sender;
                if (txtCtrl.Tag == null || txtCtrl.Text == "XXXX")
                {
                    e.Cancel = false;
                    return;
                }
                UIControl uiControl = (UIControl)txtCtrl.Tag;

                bool changeVal = false;
                float minRange = uiControl.MinValue;
                float maxRange = uiControl.MaxValue;
                float val = 0;
                bool nonNumeric = false;
                if (txtCtrl.Text == null || txtCtrl.Text == string.Empty)
                {
                    changeVal = true;
                    nonNumeric = true;
                }
                else
                {
                    try
                    {
                        val = float.Parse(txtCtrl.Text);
                        if (Math.Sign(val) == -1)
                        {
                            val = (float)Math.Abs(val);
                            txtCtrl.Text = val.ToString();
                        }
                    }
                    catch
                    {
                        changeVal = true;
                        nonNumeric = true;
                    }
                    // When parsing fails, val is still 0 here; the nonNumeric branch below takes
                    // precedence anyway.
                    if (val < minRange || val > maxRange)
                    {
                        changeVal = true;
                    }
                }

                if (changeVal && nonNumeric)
                {
                    ShowNonNumericMesg();
                    txtCtrl.SelectAll();
                    // Restores the last known Value in place of the rejected text.
                    txtCtrl.Text = uiControl.Value.ToString();
                }
                else if (changeVal)
                {
                    ShowMinMaxMesg(minRange, maxRange, "");
                    txtCtrl.SelectAll();
                    txtCtrl.Text = uiControl.Value.ToString();
                }
                // Setting Cancel on a rejection keeps focus in the box. For example, 30 in a 0..24
                // box shows the range message, restores the previous value and holds focus.
                e.Cancel = changeVal;
            }
        }

        private void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowMinMaxMesg(float min, float max, string field)
        {
            // The field argument is not included in the message text.
            MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

    }
}
