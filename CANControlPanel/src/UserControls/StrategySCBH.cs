/*
 * Edits and monitors a motor board's speed-control parameters over CAN, in a Hall mode with seven
 * parameters or a sensorless mode with thirteen. Initialize binds each text box to a UIControl
 * keyed by parameter address in hsControlMap and registers the address table. SetParams converts
 * box text to target units and must send it in that table's order. CallBackFunction dispatches
 * received frames: status, trace samples, board constants that feed GetScaleValue and
 * CalculateMinMax, and per-parameter readbacks that fill the boxes and mark them received.
 * OnStateChange enables or blanks the boxes, and commcheckGPTimer_Tick polls until every mapped
 * parameter has arrived.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Threading;

namespace CANControlPanel.UserControls
{
    public partial class StrategySCBH : UserControl, IStrategy
    {
        /// <summary>
        /// Keys are boxed SCBHParamAddress values, so lookups must use the enum type; a boxed byte
        /// with the same number does not match a key. Holds one UIControl per parameter, including
        /// SPEED_REFERENCE but not DIRECTION.
        /// </summary>
        private Hashtable hsControlMap = new Hashtable();
        /// <summary>
        /// Number of trace channels: frame 119 carries three 16-bit samples, and InitGraphs fills
        /// at most this many slots.
        /// </summary>
        private const int NomOfGraphs = 3;
        /// <summary>
        /// Last direction applied by UpdateDirectionStatus; starts forward.
        /// </summary>
        private Direction CurDirection = Direction.FORWARD;
        private SensorType sensorType = SensorType.SensorLess;
        /// <summary>
        /// Length of both the address table built in FrameSetInit and the data array sent by
        /// SetParams: 7 for Hall, 13 for sensorless, set in the constructor.
        /// </summary>
        private uint numOfParameters;
        /// <summary>
        /// Set when a status frame (ID 7) arrives; cleared by Disconnect.
        /// </summary>
        private bool commCheckFlag = false;
        private Controller curController;
        /// <summary>
        /// Created in the constructor with intervals of 500 ms and 200 ms, and started on CONNECT.
        /// </summary>
        private System.Windows.Forms.Timer commcheckGPTimer, commcheckTimer;
        /// <summary>
        /// Tick counters; commDataCheckAttempts makes commcheckGPTimer_Tick give up after more than
        /// 20 ticks.
        /// </summary>
        private Int32 commCheckAttempts, commDataCheckAttempts;
        MotorControlPanel parentWin;
        /// <summary>
        /// Per trace slot, the address whose conversion GetUIValues applies and the scale factor,
        /// both filled by InitGraphs. Slots that InitGraphs leaves unfilled keep scale 0 and
        /// address 0, which matches no case in GetUIValues, so their raw sample passes through
        /// unchanged.
        /// </summary>
        private SCBHParamAddress[] scaleAddr = new SCBHParamAddress[NomOfGraphs];
        float[] scaling = new float[NomOfGraphs];
        /// <summary>
        /// Start-up ramp type, read once in the constructor; it picks the FREQ_INCR formula in
        /// GetTargetValue, the readback path, GetUIValues, GetScaleValue and CalculateMinMax.
        /// </summary>
        private enum Ramp
        {
            Exponential = 0,
            Linear
        }
        Ramp ramp;
        /// <summary>
        /// Board constants received in frames with DATA7 11 (vDC, iMax, currScale, pP) and 12
        /// (pwmCount, fPWM, motorSpeedMax, speedScale). They stay 0 until then, so scale factors
        /// computed earlier divide by zero and come out infinite or NaN.
        /// </summary>
        double vDC, iMax, pwmCount, fPWM, pP, motorSpeedMax, currScale, speedScale;
        /// <summary>
        /// Makes InitGraphs run only for the first status frame; nothing in this class clears it.
        /// </summary>
        bool graphFlag;

        /// <summary>
        /// sensorType is fixed for the control's lifetime and sets both the parameter count and
        /// whether the sensorless panel is shown.
        /// </summary>
        public StrategySCBH(SensorType sensorType, CAN_DATA_FRAME can_data)
        {
            InitializeComponent();
            this.sensorType = sensorType;

            if (this.sensorType == SensorType.SensorLess)
            {
                // The low nibble of DATA0 in the supplied frame selects the ramp: 0 means
                // exponential, anything else linear, so 0x31 gives linear.
                if ((can_data.DATA0 & 0x0F) == 0x00)
                {
                    ramp = Ramp.Exponential;
                }
                else
                {
                    ramp = Ramp.Linear;
                }
                this.numOfParameters = 13;
                sensorLessParams.Visible = true;
                // Passes the enum name, "Exponential" or "Linear", to the sensorless panel.
                sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
            }
            else
            {
                this.numOfParameters = 7;
                sensorLessParams.Visible = false;
            }
            SetToolTipInfo();
            // The timers are only created here; OnStateChange starts them on CONNECT.
            commcheckGPTimer = new System.Windows.Forms.Timer();
            commcheckGPTimer.Interval = 500;
            this.curController = Controller.Instance;
            commcheckTimer = new System.Windows.Forms.Timer();
            commcheckTimer.Interval = 200;
            commcheckTimer.Tick += new System.EventHandler(commcheckTimer_Tick);
        }

        /// <summary>
        /// Method to set the tool tip information for the controls on the UI
        /// </summary>
        private void SetToolTipInfo()
        {
            // One ToolTip covers the group box, its caption and all sixteen bit boxes and labels
            // with the same message.
            ToolTip tip = new ToolTip();
            string tipMesg = "";
            if (sensorType == SensorType.Hall)
            {
                // Hall boards label bit 4 as a Hall error; sensorless boards mark it as unused
                // with X.
                tipMesg = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }
            else
            {
                tipMesg = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }
            tip.SetToolTip(this.grpStatusWordInfo, tipMesg);
            tip.SetToolTip(this.lblStatusWord, tipMesg);
            for (int i = 0; i < 8; i++)
            {
                // Looks controls up by their designer names tbSWBit0..7 and lblSWBit0..7, so
                // renaming one in the designer breaks this lookup.
                tip.SetToolTip(this.grpStatusWordInfo.Controls["tbSWBit" + i], tipMesg);
                tip.SetToolTip(this.grpStatusWordInfo.Controls["lblSWBit" + i], tipMesg);
            }
            // Keeps the long multi-bit message visible for ten seconds.
            tip.AutoPopDelay = 10000;
        }

        /// <summary>
        /// One-byte parameter addresses on the board. They fill the address table in FrameSetInit,
        /// arrive as DATA0 in ID 87 readback frames, and key hsControlMap. CURRENT_REF appears only
        /// in trace scaling.
        /// </summary>
        enum SCBHParamAddress : byte
        {
            SPEED_REFERENCE = 0x90,
            START_SPEED = 0x28,
            END_SPEED = 0x8C,
            SLEW_RATE = 0x8E,
            PROP_GAIN = 0x92,
            INTEG_GAIN = 0x94,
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
        /// Member n corresponds to enable bit 1&lt;&lt;n tested in InitGraphs, so Current is bit 3
        /// (0x08) and PIOut bit 6 (0x40).
        /// </summary>
        enum SCBHGraphIds : int
        {
            Speed,
            SpeedRef,
            SpeedEndRef,
            Current,
            DutyCycle,
            CompareValue,
            PIOut
        }

        /// <summary>
        /// Must run once, after construction and before SetParams or any readback, because those
        /// read the UIControl from each box's Tag and from hsControlMap. A second call hits
        /// duplicate keys in hsControlMap.Add, which throws; the catch then reports the failure and
        /// returns false.
        /// </summary>
        public bool Initialize(object init)
        {
            try
            {
                // The argument must be the parent MotorControlPanel; any other type throws
                // InvalidCastException into the catch below.
                this.parentWin = (MotorControlPanel)init;
                UIControl otcBase = null;

                txtStartSpeed.Clear();
                txtStartSpeed.Enabled = true;
                otcBase = new UIControl("", txtStartSpeed, lblStartSpeed, 1, 0);
                otcBase.MinValue = 0;
                // Initial range only; CalculateMinMax replaces it once the board constants in
                // frame 12 arrive.
                otcBase.MaxValue = 43900;
                this.hsControlMap.Add(SCBHParamAddress.START_SPEED, otcBase);
                // Replaces the designer's string Tag with the UIControl, which Data_Validation and
                // SetParams cast back from the Tag.
                txtStartSpeed.Tag = otcBase;

                txtEndSpeed.Clear();
                txtEndSpeed.Enabled = true;
                otcBase = new UIControl("", txtEndSpeed, lblEndSpeed, 1, 1);
                otcBase.MinValue = 0;
                otcBase.MaxValue = 43900;
                this.hsControlMap.Add(SCBHParamAddress.END_SPEED, otcBase);
                txtEndSpeed.Tag = otcBase;

                txtSlewRate.Clear();
                txtSlewRate.Enabled = true;
                otcBase = new UIControl("", txtSlewRate, lblSlewRate, 1, 2);
                otcBase.MinValue = 4;
                otcBase.MaxValue = 30000;
                this.hsControlMap.Add(SCBHParamAddress.SLEW_RATE, otcBase);
                txtSlewRate.Tag = otcBase;

                txtpropGain.Clear();
                txtpropGain.Enabled = true;
                otcBase = new UIControl("", txtpropGain, lblPropGain, 1, 3);
                otcBase.MinValue = 0;
                // Proportional gain is sent as value*512 (see GetTargetValue), so 64 is where it
                // reaches the 16-bit limit.
                otcBase.MaxValue = 64;
                this.hsControlMap.Add(SCBHParamAddress.PROP_GAIN, otcBase);
                txtpropGain.Tag = otcBase;

                txtIntegGain.Clear();
                txtIntegGain.Enabled = true;
                otcBase = new UIControl("", txtIntegGain, lblIntegGain, 1, 4);
                otcBase.MinValue = 0;
                // Integral gain is sent as value*32767, so 1 maps to the largest positive short.
                otcBase.MaxValue = 1;
                this.hsControlMap.Add(SCBHParamAddress.INTEG_GAIN, otcBase);
                txtIntegGain.Tag = otcBase;

                sensorLessParams.TxtStartFreq.Clear();
                sensorLessParams.TxtStartFreq.Enabled = true;
                // Sensorless entries are registered even for Hall boards. DisableControls and
                // IsAllDataIntact therefore also walk these hidden boxes, and IsAllDataIntact skips
                // them on Hall boards.
                otcBase = new UIControl("", sensorLessParams.TxtStartFreq, sensorLessParams.lblStartFreq, 2, 3);
                // The sensorless entries get no MinValue or MaxValue here; CalculateMinMax sets
                // them after frame 12.
                this.hsControlMap.Add(SCBHParamAddress.START_FREQ, otcBase);
                sensorLessParams.TxtStartFreq.Tag = this.hsControlMap[SCBHParamAddress.START_FREQ]; ;

                sensorLessParams.TxtBemfCheckFreq.Clear();
                sensorLessParams.TxtBemfCheckFreq.Enabled = true;
                otcBase = new UIControl("", sensorLessParams.TxtBemfCheckFreq, sensorLessParams.lblBefmCheckFreq, 2, 4);
                this.hsControlMap.Add(SCBHParamAddress.BEMF_CHECK_FREQ, otcBase);
                sensorLessParams.TxtBemfCheckFreq.Tag = this.hsControlMap[SCBHParamAddress.BEMF_CHECK_FREQ];

                sensorLessParams.TxtBemfEndFreq.Clear();
                sensorLessParams.TxtBemfEndFreq.Enabled = true;
                otcBase = new UIControl("", sensorLessParams.TxtBemfEndFreq, sensorLessParams.lblBemfEndFreq, 2, 5);
                this.hsControlMap.Add(SCBHParamAddress.BEMF_END_FREQ, otcBase);
                sensorLessParams.TxtBemfEndFreq.Tag = this.hsControlMap[SCBHParamAddress.BEMF_END_FREQ];

                sensorLessParams.TxtVoltageIncr.Clear();
                sensorLessParams.TxtVoltageIncr.Enabled = true;
                otcBase = new UIControl("", sensorLessParams.TxtVoltageIncr, sensorLessParams.lblVoltageIncr, 2, 6);
                this.hsControlMap.Add(SCBHParamAddress.VOLTAGE_INCR, otcBase);
                sensorLessParams.TxtVoltageIncr.Tag = this.hsControlMap[SCBHParamAddress.VOLTAGE_INCR];

                sensorLessParams.TxtFreqIncr.Clear();
                sensorLessParams.TxtFreqIncr.Enabled = true;
                otcBase = new UIControl("", sensorLessParams.TxtFreqIncr, sensorLessParams.lblFreqIncr, 2, 7);
                this.hsControlMap.Add(SCBHParamAddress.FREQ_INCR, otcBase);
                sensorLessParams.TxtFreqIncr.Tag = this.hsControlMap[SCBHParamAddress.FREQ_INCR];

                sensorLessParams.TxtStartDC.Clear();
                sensorLessParams.TxtStartDC.Enabled = true;
                otcBase = new UIControl("", sensorLessParams.TxtStartDC, sensorLessParams.lblStartDC, 2, 8);
                this.hsControlMap.Add(SCBHParamAddress.START_DUTY_CYCLE, otcBase);
                sensorLessParams.TxtStartDC.Tag = this.hsControlMap[SCBHParamAddress.START_DUTY_CYCLE];

                // Unlike the editable boxes, the live speed box's Tag holds the address itself
                // rather than its UIControl; its UIControl is reachable only through hsControlMap.
                this.tbRTSpeed.Tag = SCBHParamAddress.SPEED_REFERENCE;
                this.tbRTSpeed.Clear();
                otcBase = new UIControl("", tbRTSpeed, this.lblRTSpeed, 1, 11);
                this.hsControlMap.Add(SCBHParamAddress.SPEED_REFERENCE, otcBase);

                // Sends the address table only after every map entry exists.
                FrameSetInit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialization failed " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Issues a data request only when the target state is neither unknown nor disconnected; it
        /// always returns null.
        /// </summary>
        public object GetParams()
        {
            if (curController.TgtState != TargetState.UNKNOWN && curController.TgtState != TargetState.DISCONNECT)
            {
                CANCommAPI.GetData();
            }
            return null;
        }

        /// <summary>
        /// Reads every box, converts each value to target units through GetTargetValue and sends
        /// the whole array in one call. data[i] must hold the parameter at addTable[i] in
        /// FrameSetInit. If any box is empty or not a number, nothing is sent and the method
        /// returns false.
        /// </summary>
        public bool SetParams(object dataVals)
        {
            try
            {
                // Blocks the calling thread for two seconds before the boxes are read.
                Thread.Sleep(2000);
                short[] data = new short[this.numOfParameters];
                bool errorFlag = false;
                bool flag;
                float fValue = 0.0f;

                UIControl otcBase = null;

                // Unlike the other boxes this text is not trimmed; float.Parse accepts leading and
                // trailing white space by default anyway.
                string stringData = txtStartSpeed.Text;

                ParseString(stringData, out flag, out fValue);
                errorFlag = errorFlag || flag;
                data[0] = GetTargetValue(fValue, SCBHParamAddress.START_SPEED);
                otcBase = txtStartSpeed.Tag as UIControl;
                // Stores the parsed number as the box's last value, which Data_Validation restores
                // when a later entry is rejected.
                otcBase.Value = fValue;

                stringData = txtEndSpeed.Text.Trim();
                ParseString(stringData, out flag, out fValue);
                data[1] = GetTargetValue(fValue, SCBHParamAddress.END_SPEED);
                errorFlag = errorFlag || flag;
                otcBase = txtEndSpeed.Tag as UIControl;
                otcBase.Value = fValue;

                stringData = txtSlewRate.Text.Trim();
                ParseString(stringData, out flag, out fValue);
                data[2] = GetTargetValue(fValue, SCBHParamAddress.SLEW_RATE);
                errorFlag = errorFlag || flag;
                otcBase = txtSlewRate.Tag as UIControl;
                otcBase.Value = fValue;

                stringData = txtpropGain.Text.Trim();
                ParseString(stringData, out flag, out fValue);
                data[3] = GetTargetValue(fValue, SCBHParamAddress.PROP_GAIN);
                errorFlag = errorFlag || flag;
                otcBase = txtpropGain.Tag as UIControl;
                otcBase.Value = fValue;

                stringData = txtIntegGain.Text.Trim();
                ParseString(stringData, out flag, out fValue);
                data[4] = GetTargetValue(fValue, SCBHParamAddress.INTEG_GAIN);
                errorFlag = errorFlag || flag;
                otcBase = txtIntegGain.Tag as UIControl;
                otcBase.Value = fValue;

                // The live speed box may carry a minus sign from GetDirectionSign; GetTargetValue
                // drops it, and the direction goes separately in data[6].
                stringData = tbRTSpeed.Text.Trim();
                ParseString(stringData, out flag, out fValue);
                data[5] = GetTargetValue(fValue, SCBHParamAddress.SPEED_REFERENCE);
                errorFlag = errorFlag || flag;

                // The direction code follows the same rule as the DIRECTION readback and
                // DirectionChanged: 0 forward, 8 backward.
                data[6] = parentWin.RadioForward.Checked ? (short)0 : (short)8;


                // Hall boards send only the first seven entries, matching numOfParameters = 7.
                if (sensorType == SensorType.SensorLess)
                {
                    stringData = sensorLessParams.TxtStartFreq.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[7] = GetTargetValue(fValue, SCBHParamAddress.START_FREQ);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtStartFreq.Tag as UIControl;
                    otcBase.Value = fValue;

                    stringData = sensorLessParams.TxtBemfCheckFreq.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[8] = GetTargetValue(fValue, SCBHParamAddress.BEMF_CHECK_FREQ);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtBemfCheckFreq.Tag as UIControl;
                    otcBase.Value = fValue;

                    stringData = sensorLessParams.TxtBemfEndFreq.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[9] = GetTargetValue(fValue, SCBHParamAddress.BEMF_END_FREQ);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtBemfEndFreq.Tag as UIControl;
                    otcBase.Value = fValue;

                    stringData = sensorLessParams.TxtVoltageIncr.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[10] = GetTargetValue(fValue, SCBHParamAddress.VOLTAGE_INCR);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtVoltageIncr.Tag as UIControl;
                    otcBase.Value = fValue;

                    stringData = sensorLessParams.TxtFreqIncr.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[11] = GetTargetValue(fValue, SCBHParamAddress.FREQ_INCR);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtFreqIncr.Tag as UIControl;
                    otcBase.Value = fValue;

                    stringData = sensorLessParams.TxtStartDC.Text.Trim();
                    ParseString(stringData, out flag, out fValue);
                    data[12] = GetTargetValue(fValue, SCBHParamAddress.START_DUTY_CYCLE);
                    errorFlag = errorFlag || flag;
                    otcBase = sensorLessParams.TxtStartDC.Tag as UIControl;
                    otcBase.Value = fValue;
                }

                // Parse errors are gathered over all boxes so a single message covers them.
                if (errorFlag)
                {
                    this.Cursor = Cursors.Arrow;
                    MotorControlPanel.ShowMessage("Error in scanning values", true);
                    return false;
                }
                CANCommAPI.SetData(data);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Set failed" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Builds the ordered address list passed to CANCommAPI.InitAddressTable1; index i here
        /// must name the same parameter as data[i] in SetParams, and its length follows
        /// numOfParameters.
        /// </summary>
        private void FrameSetInit()
        {
            uint u16NoOfParam = this.numOfParameters;
            byte[] addTable = new byte[this.numOfParameters];
            addTable[0] = (byte)SCBHParamAddress.START_SPEED;
            addTable[1] = (byte)SCBHParamAddress.END_SPEED;
            addTable[2] = (byte)SCBHParamAddress.SLEW_RATE;
            addTable[3] = (byte)SCBHParamAddress.PROP_GAIN;
            addTable[4] = (byte)SCBHParamAddress.INTEG_GAIN;
            addTable[5] = (byte)SCBHParamAddress.SPEED_REFERENCE;
            addTable[6] = (byte)SCBHParamAddress.DIRECTION;
            if (sensorType == SensorType.SensorLess)
            {
                addTable[7] = (byte)SCBHParamAddress.START_FREQ;
                addTable[8] = (byte)SCBHParamAddress.BEMF_CHECK_FREQ;
                addTable[9] = (byte)SCBHParamAddress.BEMF_END_FREQ;
                addTable[10] = (byte)SCBHParamAddress.VOLTAGE_INCR;
                addTable[11] = (byte)SCBHParamAddress.FREQ_INCR;
                addTable[12] = (byte)SCBHParamAddress.START_DUTY_CYCLE;
            }
            CANCommAPI.InitAddressTable1(ref u16NoOfParam, addTable);
        }

        /// <summary>
        /// Converts a UI value to the 16-bit target value. Most cases use control.Scale, which the
        /// ID 87 readback path sets from GetScaleValue; before that readback the UIControl's own
        /// Scale is used. Addresses outside the switch, such as DIRECTION, return 0.
        /// </summary>
        private short GetTargetValue(float data, SCBHParamAddress param)
        {
            UIControl control = (UIControl)this.hsControlMap[param];
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                case SCBHParamAddress.START_FREQ:
                case SCBHParamAddress.START_DUTY_CYCLE:
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                case SCBHParamAddress.BEMF_END_FREQ:
                case SCBHParamAddress.END_SPEED:
                    // Linear scaling: with a scale of 4 rpm per count, 1200 rpm becomes 300.
                    return (short)(data / control.Scale);
                case SCBHParamAddress.SPEED_REFERENCE:
                    // The live speed box carries the direction sign, which is sent separately.
                    return (short)(Math.Abs(data) / GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));
                case SCBHParamAddress.VOLTAGE_INCR:
                    // Stored as a reciprocal: with scale 20000, an entry of 50 becomes 400.
                    return (short)((1 / data) * control.Scale);
                case SCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        // Exponential ramp: scale / sqrt(value). If control.Scale came from fPWM
                        // 20000 it is sqrt(40000) = 200, so an entry of 4 becomes 100.
                        return (short)((control.Scale) / (Math.Sqrt(data)));
                    }
                    else
                    {
                        // Linear ramp: 64 / value, so 0.5 becomes 128.
                        return (short)((control.Scale) / (data));
                    }
                case SCBHParamAddress.SLEW_RATE:
                    // Same reciprocal form as VOLTAGE_INCR; Data_Validation's minimum of 4 keeps a
                    // typed 0 out of this path.
                    return (short)((1 / data) * control.Scale);
                case SCBHParamAddress.PROP_GAIN:
                    // Dividing by 2^-9 multiplies by 512, then the result is clamped: 64 would
                    // give 32768 and is held at 32767.
                    return (short)Math.Min(data / 0.001953125f, short.MaxValue);

                case SCBHParamAddress.INTEG_GAIN:
                    // Q15 encoding: 0.5 becomes 16383 after truncation.
                    return (short)(data * 32767);

            }
            return 0;
        }

        /// <summary>
        /// Dispatches a received frame. Branches are tested in order, so any frame other than ID 7
        /// or 119 whose DATA7 is 11 or 12 is taken as board constants, even an ID 87 readback.
        /// </summary>
        public void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            int data;
            // Status frame: DATA4:DATA5 is the live speed, DATA6:DATA7 the graph enable mask,
            // DATA2:DATA3 the parameter-enabled code and DATA0 the status bits.
            if (can_data.CAN_ID == 7)
            {
                this.commCheckFlag = true;
                data = can_data.DATA4;
                short value = 0;

                GetValue(can_data.DATA4, can_data.DATA5, out value);
                // Speed is shown in rpm, signed by the selected direction; with scale 4 and raw
                // 250 while backward is checked, the box shows -1000.
                this.tbRTSpeed.Text = (GetDirectionSign() * value * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE)).ToString();
                // The graph mask is taken from the first status frame only.
                if (!graphFlag)
                {
                    graphFlag = true;
                    data = can_data.DATA6;
                    data <<= 8;
                    data |= can_data.DATA7;
                    this.InitGraphs(data);
                }
                data = can_data.DATA2;
                data <<= 8;
                data |= can_data.DATA3;
                TraceManager.Instance.ParameterEnabledCode = data;

                data = can_data.DATA0;

                // Starts as STOP with the trap handled; bit 1 moves to START, and bit 0 alone
                // changes nothing because STOP is already the default. With bits 0 and 1 both set,
                // START wins.
                TargetState newState = TargetState.STOP;
                CTrapHandled trapStatus = CTrapHandled.YES;
                if ((data & 0x01) != 0)
                {
                    newState = TargetState.STOP;
                }
                this.tbSWBit0.Text = ((data & 0x01) == 0) ? "0" : "1";
                if ((data & 0x02) != 0)
                {
                    newState = TargetState.START;
                }
                this.tbSWBit1.Text = ((data & 0x02) == 0) ? "0" : "1";
                this.tbSWBit2.Text = ((data & 0x04) == 0) ? "0" : "1";
                // Bit 3 reports an unhandled trap.
                if ((data & 0x08) != 0)
                {
                    trapStatus = CTrapHandled.NO;
                }
                this.tbSWBit3.Text = ((data & 0x08) == 0) ? "0" : "1";
                this.tbSWBit4.Text = "X";
                this.tbSWBit5.Text = "X";
                this.tbSWBit6.Text = "X";
                this.tbSWBit7.Text = "X";
                // Every status frame reports the decoded state to TraceManager and the controller,
                // even when it has not changed.
                TraceManager.Instance.InitThreads(newState);
                curController.StateChanged(newState, trapStatus);
            }
            else if (can_data.CAN_ID == 119)
            {
                // Trace frame: three samples in DATA0..DATA5, each converted with the slot that
                // InitGraphs set up.
                short u16Val1 = 0;
                short u16Val2 = 0;
                short u16Val3 = 0;
                GetValue(can_data.DATA0, can_data.DATA1, out u16Val1);
                GetValue(can_data.DATA2, can_data.DATA3, out u16Val2);
                GetValue(can_data.DATA4, can_data.DATA5, out u16Val3);

                TraceManager.Instance.AddDataToTrace(this.GetUIValues(u16Val1, scaling[0], scaleAddr[0]),
                                                     this.GetUIValues(u16Val2, scaling[1], scaleAddr[1]),
                                                     this.GetUIValues(u16Val3, scaling[2], scaleAddr[2]));
            }
            else if (can_data.DATA7 == 11)
            {
                // First half of the board constants; pP comes from the single byte DATA6.
                short val;
                GetValue(can_data.DATA0, can_data.DATA1, out val);
                vDC = val;
                Console.WriteLine("VDC " + vDC.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out val);
                iMax = val;
                Console.WriteLine("iMax " + iMax.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out val);
                currScale = val;
                Console.WriteLine("currScale " + currScale.ToString());
                pP = can_data.DATA6;
                Console.WriteLine("VDC " + pP.ToString());
            }
            else if (can_data.DATA7 == 12)
            {
                // Second half of the board constants; CalculateMinMax then turns them into ranges
                // and a data request follows.
                short val;
                GetValue(can_data.DATA0, can_data.DATA1, out val);
                pwmCount = val;
                Console.WriteLine("pwmCount " + pwmCount.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out val);
                fPWM = val;
                Console.WriteLine("fpwm " + fPWM.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out val);
                motorSpeedMax = val;
                Console.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                speedScale = can_data.DATA6;
                Console.WriteLine("speedscale " + speedScale.ToString());
                // Ranges depend on values from both frames; if frame 12 arrives before frame 11,
                // vDC is still 0 and the voltage-increment maximum computes as 0.
                CalculateMinMax();
                CANCommAPI.GetData();
            }
            else if (can_data.CAN_ID == 87)
            {
                // Readback of one parameter: DATA0 is the address and DATA2:DATA3 the value. The
                // byte is cast to the enum so the Hashtable lookup can match; an unmapped address
                // yields null from the indexer.
                SCBHParamAddress address = (SCBHParamAddress)can_data.DATA0;
                UIControl control = (UIControl)this.hsControlMap[address];
                short u16Value;

                if (this.hsControlMap.ContainsKey(address))
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out u16Value);

                    // Stores the current scale on the UIControl; GetTargetValue reuses it when
                    // SetParams sends this parameter.
                    control.Scale = this.GetScaleValue(address);
                    switch (address)
                    {
                        case SCBHParamAddress.SLEW_RATE:
                            // Reciprocal decode: raw 400 with scale 20000 shows 50.
                            control.Value = (float)Math.Round((1d / (u16Value) * control.Scale));
                            ((TextBox)control.SelfControl).Text = control.Value.ToString();
                            // Each case sets GotIntact, which marks the parameter as received for
                            // IsAllDataIntact.
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.VOLTAGE_INCR:
                            control.Value = (float)(1d / (u16Value) * control.Scale);
                            ((TextBox)control.SelfControl).Text = string.Format("{0:0.00}", control.Value);
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.FREQ_INCR:
                            if (ramp == Ramp.Exponential)
                            {
                                // Inverts the exponential encoding: raw 100 with scale 200 gives
                                // (200 / 100)^2 = 4.
                                control.Value = (float)Math.Pow((1d / (u16Value) * control.Scale), 2);
                            }
                            else
                            {
                                // Linear decode: raw 128 gives 64 / 128 = 0.5.
                                control.Value = (float)(1d / (u16Value) * 64);
                            }
                            ((TextBox)control.SelfControl).Text = string.Format("{0:0.00}", control.Value);
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.START_FREQ:
                        case SCBHParamAddress.BEMF_CHECK_FREQ:
                        case SCBHParamAddress.BEMF_END_FREQ:
                            control.Value = (float)Math.Round(u16Value * control.Scale);
                            ((TextBox)control.SelfControl).Text = control.Value.ToString();
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.SPEED_REFERENCE:
                            ((TextBox)control.SelfControl).Text = u16Value.ToString();
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.INTEG_GAIN:
                            // Raw 16383 shows as 0.5000 after rounding to four places.
                            control.Value = (float)(u16Value / 32767d);
                            ((TextBox)control.SelfControl).Text = string.Format("{0:0.0000}", control.Value);
                            control.GotIntact = true;
                            break;
                        case SCBHParamAddress.PROP_GAIN:
                            // The PROP_GAIN scale is 2^-9, so raw 512 shows 1.000.
                            control.Value = (float)(u16Value * control.Scale);
                            ((TextBox)control.SelfControl).Text = string.Format("{0:0.000}", control.Value);
                            control.GotIntact = true;
                            break;
                        default:
                            control.Value = (float)Math.Round(u16Value * control.Scale);
                            ((TextBox)control.SelfControl).Text = control.Value.ToString();
                            control.GotIntact = true;
                            break;
                    }
                }
                // DIRECTION is not in hsControlMap, so it is handled only here: code 8 selects
                // backward and any other value forward.
                if (address == SCBHParamAddress.DIRECTION)
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out u16Value);
                    if (u16Value == 8)
                    {
                        this.parentWin.RadioBackWard.Checked = true;
                    }
                    else
                    {
                        this.parentWin.RadioForward.Checked = true;
                    }
                }
            }
            else if (can_data.CAN_ID == 117)
            {
                Console.WriteLine(can_data.DATA7.ToString());
                short mConstant;
                short p;
                short i;
                GetValue(can_data.DATA0, can_data.DATA1, out mConstant);
                GetValue(can_data.DATA2, can_data.DATA3, out p);
                GetValue(can_data.DATA4, can_data.DATA5, out i);
            }
        }

        /// <summary>
        /// Recomputes Data_Validation's ranges from the board constants; called after frame 12.
        /// Each lookup is null-checked because the Hashtable indexer returns null for a missing
        /// key.
        /// </summary>
        private void CalculateMinMax()
        {
            UIControl control = null;
            control = (UIControl)this.hsControlMap[SCBHParamAddress.START_SPEED];
            if (control != null)
            {
                control.MinValue = 0;
                // 32000 counts times the speed scale; with scale 4 the limit is 128000 rpm.
                control.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.END_SPEED];
            if (control != null)
            {
                control.MinValue = 0;
                control.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.SLEW_RATE];
            if (control != null)
            {
                control.MinValue = 4;
                // fPWM times speedScale, capped at 30000; fPWM 20000 with speedScale 2 gives
                // 40000, which is held at 30000.
                control.MaxValue = (float)((fPWM * speedScale) > 30000 ? 30000 : (fPWM * speedScale));
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.START_FREQ];
            if (control != null)
            {
                control.MinValue = 0;
                // Ten times the single-byte pP from frame 11.
                control.MaxValue = (float)(10 * pP);
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.BEMF_CHECK_FREQ];
            if (control != null)
            {
                control.MinValue = 0;
                control.MaxValue = 100;
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.BEMF_END_FREQ];
            if (control != null)
            {
                control.MinValue = 0;
                control.MaxValue = 100;
            }
            control = (UIControl)this.hsControlMap[SCBHParamAddress.START_DUTY_CYCLE];
            if (control != null)
            {
                control.MinValue = 0;
                control.MaxValue = 100;
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.VOLTAGE_INCR];
            if (control != null)
            {
                control.MinValue = 0.00306f;
                // Same expression as the VOLTAGE_INCR scale in GetScaleValue.
                control.MaxValue = (float)(vDC * fPWM / pwmCount / 10);
            }

            control = (UIControl)this.hsControlMap[SCBHParamAddress.FREQ_INCR];
            if (control != null)
            {
                if (ramp == Ramp.Linear)
                {
                    control.MinValue = 0.00196f;
                    control.MaxValue = 64;
                }
                else
                {
                    // ceil(fPWM / 2^29) is 1 for any fPWM from 1 to 2^29, and 0 while fPWM is
                    // still 0.
                    control.MinValue = (float)Math.Ceiling((fPWM / (Math.Pow(2, 29))));
                    // 2 * fPWM, capped at 30000.
                    control.MaxValue = (float)((2 * fPWM) > 30000 ? 30000 : (2 * fPWM));
                }
            }
        }

        /// <summary>
        /// Converts one trace sample to display units by address, using the slot's scale from
        /// InitGraphs; unlisted addresses return the raw value. Speed-type entries take the
        /// direction sign.
        /// </summary>
        private float GetUIValues(short data, float scale, SCBHParamAddress param)
        {
            switch (param)
            {
                case SCBHParamAddress.SLEW_RATE:
                    return (float)(Math.Round(1d / (data) * scale));
                case SCBHParamAddress.VOLTAGE_INCR:
                    return (float)(float)Math.Floor(1d / data * scale);
                case SCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        return (float)Math.Floor(Math.Pow((1d / (data) * scale), 2));
                    }
                    else
                    {
                        return (float)Math.Floor(1d / (data) * 64);
                    }
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                    return (float)Math.Round(data * scale);
                case SCBHParamAddress.BEMF_END_FREQ:
                    return (float)Math.Round(data * scale);
                case SCBHParamAddress.START_FREQ:
                    return (float)Math.Round(data * scale);
                case SCBHParamAddress.SPEED_REFERENCE:
                    // Uses a freshly computed speed scale rather than the slot's scale argument.
                    return (float)(float)(data * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE) * GetDirectionSign());
                case SCBHParamAddress.START_SPEED:
                    return (float)Math.Round((data * scale * GetDirectionSign()));
                case SCBHParamAddress.END_SPEED:
                    return (float)Math.Round((data * scale * GetDirectionSign()));
                case SCBHParamAddress.START_DUTY_CYCLE:
                    return (float)Math.Round((data * scale));
                case SCBHParamAddress.PROP_GAIN:
                    return (float)Math.Floor((data * scale));
                case SCBHParamAddress.INTEG_GAIN:
                    // Fixed Q15 decode: 16384 becomes about 0.5.
                    return (float)(float)(data / 32767d);
                case SCBHParamAddress.CURRENT_REF:
                    return (float)(data * scale);
            }
            return data;
        }

        /// <summary>
        /// Returns -1 while backward is checked in the parent window, otherwise 1; it reads
        /// parentWin, so Initialize must have run.
        /// </summary>
        private int GetDirectionSign()
        {
            if (this.parentWin.RadioBackWard.Checked)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Computes the factor between one target count and one UI unit from the board constants;
        /// addresses not listed give 0. Each call also writes the result to the console.
        /// </summary>
        private float GetScaleValue(SCBHParamAddress param)
        {
            float scale = 0;
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                case SCBHParamAddress.END_SPEED:
                    // The larger of 4800/pwmCount and speedScale: pwmCount 1200 gives 4, and with
                    // speedScale 2 the result stays 4.
                    scale = (float)((4800 / pwmCount) < speedScale ? speedScale : (4800 / pwmCount));
                    break;
                case SCBHParamAddress.START_FREQ:
                case SCBHParamAddress.BEMF_CHECK_FREQ:
                case SCBHParamAddress.BEMF_END_FREQ:
                    // 64 / fPWM; fPWM 20000 gives 0.0032 per count.
                    scale = (float)(64 / fPWM);
                    break;
                case SCBHParamAddress.VOLTAGE_INCR:
                    scale = (float)(vDC * fPWM / pwmCount / 10);
                    break;
                case SCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        scale = (float)Math.Sqrt(2 * fPWM);
                    }
                    else
                    {
                        scale = 64;
                    }
                    break;
                case SCBHParamAddress.START_DUTY_CYCLE:
                    // Percent per PWM count: pwmCount 1000 gives 0.1.
                    scale = (float)(1d / pwmCount * 100);
                    break;
                case SCBHParamAddress.SLEW_RATE:
                    // Speed scale times fPWM: 4 × 20000 = 80000.
                    scale = (float)(GetScaleValue(SCBHParamAddress.SPEED_REFERENCE) * fPWM);
                    break;
                case SCBHParamAddress.PROP_GAIN:
                    scale = (float)(0.001953125);
                    break;
                case SCBHParamAddress.INTEG_GAIN:
                    // 2^-15; GetTargetValue and the readback decode use 32767 directly for
                    // integral gain.
                    scale = (float)(0.000030517578125);
                    break;
                case SCBHParamAddress.SPEED_REFERENCE:
                    scale = (float)((4800 / pwmCount) < speedScale ? speedScale : (4800 / pwmCount));
                    break;
                case SCBHParamAddress.CURRENT_REF:
                    // iMax / 2^13 / currScale: iMax 8192 with currScale 1 gives 1 per count.
                    scale = (float)(iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;
            }
            Console.WriteLine(scale.ToString());
            return scale;
        }

        # region State change handling

        /// <summary>
        /// CONNECT, START and STOP all enable the boxes; only CONNECT starts the timers, and only
        /// DISCONNECT blanks the values and clears received flags and ranges.
        /// </summary>
        public void OnStateChange(TargetState state, CTrapHandled cTrap)
        {
            switch (state)
            {
                case TargetState.CONNECT:
                    {
                        DisableControls(false);
                        this.commcheckTimer.Start();
                        this.commcheckGPTimer.Start();
                        break;
                    }

                case TargetState.DISCONNECT:
                    {
                        DisableControls(true);
                        ResetDataIntact(true);
                        // Placeholders; Data_Validation lets "XXXX" through without a range check.
                        this.tbRTSpeed.Text = "XXXX";
                        this.tbSWBit0.Text = "X";
                        this.tbSWBit1.Text = "X";
                        this.tbSWBit2.Text = "X";
                        this.tbSWBit3.Text = "X";
                        this.tbSWBit4.Text = "X";
                        this.tbSWBit5.Text = "X";
                        this.tbSWBit6.Text = "X";
                        this.tbSWBit7.Text = "X";
                        break;
                    }

                case TargetState.START:
                    DisableControls(false);
                    break;

                case TargetState.STOP:
                    DisableControls(false);
                    break;
            }
        }

        # endregion

        public void DirectionChanged(Direction direction)
        {
            // If it is not disconnect state try to change the direction
            if (this.curController.TgtState != TargetState.DISCONNECT)
            {
                // Stays -1 for any direction other than forward or backward, and that value is
                // still sent.
                short wData = -1;
                if (direction == Direction.FORWARD)
                {
                    wData = 0;
                }
                else if (direction == Direction.BACKWARD)
                {
                    wData = 8;
                }
                // The command carries the same DIRECTION address that FrameSetInit puts at index
                // 6.
                CANCommAPI.ChangeDirectionCommand(wData, (byte)SCBHParamAddress.DIRECTION);
            }
        }

        /// <summary>
        /// flag true writes "XXXX" into every mapped box and disables it; false enables them
        /// without touching their text. tbRTSpeed is in the map too, so the last line keeps it
        /// disabled either way.
        /// </summary>
        private void DisableControls(bool flag)
        {
            UIControl otcBase = null;
            foreach (SCBHParamAddress param in this.hsControlMap.Keys)
            {
                otcBase = (UIControl)this.hsControlMap[param];
                if (otcBase.SelfControl != null)
                {
                    TextBox control = (TextBox)(otcBase.SelfControl);
                    if (flag)
                    {
                        control.Clear();
                        control.Text = "XXXX";
                    }
                    control.Enabled = !flag;
                    if (flag)
                    {
                        // Visibility is only ever set to true here.
                        control.Visible = flag;
                        otcBase.SelfText.Visible = flag;
                    }
                }
            }
            tbRTSpeed.Enabled = false;
        }

        /// <summary>
        /// True only once every mapped parameter has been received since the last reset. On Hall
        /// boards the sensorless entries, which are registered but never received, are skipped.
        /// </summary>
        private bool IsAllDataIntact()
        {
            // SPEED_REFERENCE is mapped too, so its readback must also have arrived.
            bool retVal = true;
            UIControl otcBase = null;
            foreach (SCBHParamAddress p1 in hsControlMap.Keys)
            {
                otcBase = (UIControl)this.hsControlMap[p1];
                if (sensorType != SensorType.SensorLess && sensorLessParams.Contains(otcBase.SelfControl))
                {
                    continue;
                }
                retVal = retVal && otcBase.GotIntact;
            }
            return retVal;
        }

        /// <summary>
        /// Clears every received flag; resetRange also clears isUIStateInitDone, which happens on
        /// DISCONNECT but not when the poll timer finishes or gives up.
        /// </summary>
        private void ResetDataIntact(bool resetRange)
        {
            UIControl otcBase = null;
            foreach (SCBHParamAddress p1 in hsControlMap.Keys)
            {
                otcBase = (UIControl)this.hsControlMap[p1];
                otcBase.GotIntact = false;
                if (resetRange)
                {
                    otcBase.isUIStateInitDone = false;
                }
            }
        }

        /// <summary>
        /// noFlag is not read; the method resets the poll counter and asks the user to reset the
        /// board.
        /// </summary>
        private void DisconnectSelf(bool noFlag)
        {
            commDataCheckAttempts = 0;
            MotorControlPanel.ShowMessage("Invalid initialization occured.Please reset the board manually and connect", false);
        }

        #region Parameter set get methods

        /// <summary>
        /// Null or empty text gives an error with value 0; otherwise float.Parse with the current
        /// culture decides, and any exception sets the error flag and leaves the value 0.
        /// </summary>
        private void ParseString(string data, out bool errorFlag, out float short_data)
        {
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
        /// Big-endian combine: 0x01, 0x2C gives 300; results above 32767 come out negative, so
        /// 0xFF, 0xFE gives -2.
        /// </summary>
        private void GetValue(byte msb, byte lsb, out short data)
        {
            data = 0;
            data = (short)((msb * 256) + lsb);
        }

        /// <summary>
        /// This method calls the GetScaling method to get the corresponding scaling factor to scale values 
        /// between target and UI tool
        /// </summary>
        /// <param name="data">float data to be scaled to target</param>
        /// <param name="param">parameter which corresponds to the data field</param>
        /// <returns>short val with scaled output</returns>
        private short GetValue(float data, SCBHParamAddress address, bool isUIToTgt)
        {
            double scale = GetScaling(address);
            short retVal = 0;
            if (isUIToTgt)
            {
                // With scale 2, UI 1.5 becomes 3; the other direction divides, so 3 becomes 1.5,
                // which Math.Round takes to the even 2.
                retVal = (short)Math.Round(data * scale);
            }
            else
            {
                retVal = (short)Math.Round(data / scale);
            }
            return retVal;
        }


        /// <summary>
        /// Method to return the scaling factor to the UI to scale values between target and UI tool
        /// </summary>
        /// <param name="address">parameter's address for which the scale value is needed</param>
        /// <returns></returns>
        private float GetScaling(SCBHParamAddress address)
        {
            // Addresses not in the map fall back to 1, leaving values unchanged.
            float multiplyingFactor = 1;
            if (hsControlMap.ContainsKey(address))
            {
                multiplyingFactor = ((UIControl)hsControlMap[address]).Scale;
            }
            return multiplyingFactor;
        }

        /// <summary>Method to enabled the graphs which got enabled in the motor control
        /// on the target end.
        /// </summary>
        /// <param name="data">one byte data which carries the graphs which should be
        /// enabled for reporting
        /// </param>
        private void InitGraphs(int data)
        {
            // Slots fill in bit order from bit 0 up and stop at three: 0x0D (bits 0, 2, 3) gives
            // Speed, SpeedEndRef and Current, and 0x1F keeps only Speed, SpeedRef and SpeedEndRef.
            short numOfGraphsEnabled = 0;
            string[] graphsToDisplay = new string[NomOfGraphs];
            int[] scaleCounts = new int[NomOfGraphs];

            // Retrieve the graphs to enable
            bool isEnabled = ((0x01 & data) == 0x01);
            // Here checking if the graphs to enable is within the limit
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                graphsToDisplay[numOfGraphsEnabled] = "Speed";
                scaleCounts[numOfGraphsEnabled] = 0;
                scaling[numOfGraphsEnabled] = GetScaleValue(SCBHParamAddress.SPEED_REFERENCE);
                scaleAddr[numOfGraphsEnabled] = SCBHParamAddress.SPEED_REFERENCE;
                numOfGraphsEnabled++;
            }

            isEnabled = ((0x02 & data) == 0x02);
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                scaleCounts[numOfGraphsEnabled] = 0;
                scaling[numOfGraphsEnabled] = GetScaleValue(SCBHParamAddress.START_SPEED);
                // The SpeedRef slot stores the START_SPEED factor but is decoded through the
                // SPEED_REFERENCE case of GetUIValues, which computes its own scale.
                scaleAddr[numOfGraphsEnabled] = SCBHParamAddress.SPEED_REFERENCE;
                graphsToDisplay[numOfGraphsEnabled++] = "SpeedRef";
            }

            isEnabled = ((0x04 & data) == 0x04);
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                scaleCounts[numOfGraphsEnabled] = 0;
                scaling[numOfGraphsEnabled] = GetScaleValue(SCBHParamAddress.END_SPEED);
                scaleAddr[numOfGraphsEnabled] = SCBHParamAddress.END_SPEED;
                graphsToDisplay[numOfGraphsEnabled++] = "SpeedEndRef";
            }

            isEnabled = ((0x08 & data) == 0x08);
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                // Current and PIout pass 4 as their scale count; the others pass 0.
                scaleCounts[numOfGraphsEnabled] = 4;
                scaling[numOfGraphsEnabled] = GetScaleValue(SCBHParamAddress.CURRENT_REF);
                scaleAddr[numOfGraphsEnabled] = SCBHParamAddress.CURRENT_REF;
                graphsToDisplay[numOfGraphsEnabled++] = "Current";
            }

            isEnabled = ((0x10 & data) == 0x10);
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                scaleCounts[numOfGraphsEnabled] = 0;
                scaling[numOfGraphsEnabled] = GetScaleValue(SCBHParamAddress.START_DUTY_CYCLE);
                scaleAddr[numOfGraphsEnabled] = SCBHParamAddress.START_DUTY_CYCLE;
                graphsToDisplay[numOfGraphsEnabled++] = "DutyCyle";
            }

            isEnabled = ((0x20 & data) == 0x20);
            if (isEnabled && numOfGraphsEnabled < NomOfGraphs)
            {
                scaleCounts[numOfGraphsEnabled] = 0;
                // CompareValue uses scale 1 and leaves the slot's address as it was.
                scaling[numOfGraphsEnabled] = 1;
                graphsToDisplay[numOfGraphsEnabled++] = "CompareValue";
            }

            isEnabled = ((0x40 & data) == 0x40);
            if (isEnabled && numOfGraphsEnabled < GraphConfig.NomOfGraphs)
            {
                scaleCounts[numOfGraphsEnabled] = 4;
                graphsToDisplay[numOfGraphsEnabled++] = "PIout";
            }

            // Only the names and scale counts go to TraceManager; scaling and scaleAddr stay here
            // for frame 119.
            TraceManager.Instance.InitGraphs(graphsToDisplay, scaleCounts);
            // The graph button follows whatever TraceManager reports after setup.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }
        #endregion



        /// <summary>
        /// Stops once every mapped parameter is received and TraceManager reports graph scaling
        /// done. After more than 20 ticks (about 10.5 s at 500 ms) it gives up, clears the
        /// graph-scale flag and shows the reset message. Otherwise it re-requests data while
        /// parameters are missing and re-sends the graph-scale command while graphs exist without
        /// scaling.
        /// </summary>
        private void commcheckGPTimer_Tick(object sender, EventArgs e)
        {
            commDataCheckAttempts++;
            bool retVal = IsAllDataIntact();
            if (retVal && TraceManager.Instance.CommgraphScaleFlag)
            {
                commDataCheckAttempts = 0;
                // Clears the received flags but keeps the ranges, so a later poll starts fresh.
                ResetDataIntact(false);
                commcheckGPTimer.Stop();
                return;
            }
            else
            {
                if (commDataCheckAttempts > 20)
                {
                    commDataCheckAttempts = 0;
                    ResetDataIntact(false);
                    TraceManager.Instance.CommgraphScaleFlag = false;
                    GenericDelegate thisCallback = new GenericDelegate(DisconnectSelf);
                    // The message is posted through BeginInvoke rather than shown inside the tick.
                    this.BeginInvoke(thisCallback, new object[] { true });
                    commcheckGPTimer.Stop();
                    return;
                }
            }

            if (!retVal)
            {
                CANCommAPI.GetData();
            }
            if (TraceManager.Instance.NumberOfInitGraphs != 0 && !TraceManager.Instance.CommgraphScaleFlag)
            {
                CANCommAPI.GraphScaleCommand();
            }
        }

        private void commcheckTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the status-check state, stops polling, shows the hardware message and clicks the
        /// parent's connect button programmatically.
        /// </summary>
        private void Disconnect(bool noFlag)
        {
            this.commCheckAttempts = 0;
            this.commCheckFlag = false;
            this.commcheckGPTimer.Stop();
            MotorControlPanel.ShowMessage("Invalid initialization occured.Please check the hardware connection", false);
            parentWin.ConnectButton.PerformClick();
        }


        /// <summary>
        /// A value of 0 first forces the stored direction to FORWARD; any other value is compared
        /// with the Direction enum's numeric value and, on a mismatch, cast to Direction and
        /// mirrored onto the parent's two radio buttons.
        /// </summary>
        private void UpdateDirectionStatus(int data)
        {
            if (data == 0)
            {
                this.CurDirection = Direction.FORWARD;
            }
            if ((short)this.CurDirection != (short)data)
            {
                this.CurDirection = (Direction)(short)data;
                bool flag = (this.CurDirection == Direction.FORWARD);
                this.parentWin.RadioForward.Checked = flag;
                this.parentWin.RadioBackWard.Checked = !flag;
            }
        }

        /// <summary>
        /// Validating handler for the editable boxes. A box without a Tag, or showing the "XXXX"
        /// placeholder, passes. On a non-number or out-of-range value it shows one message,
        /// restores the UIControl's last Value and sets e.Cancel, which keeps focus in the box.
        /// </summary>
        private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (sender is TextBox)
            {
                TextBox tbox = (TextBox)sender;
                if (tbox.Tag == null || tbox.Text == "XXXX")
                {
                    e.Cancel = false;
                    return;
                }
                UIControl otcBase = (UIControl)tbox.Tag;
                bool error = false;
                float min = otcBase.MinValue;
                float max = otcBase.MaxValue;
                float data = 0;
                bool notNumFlag = false;
                if (tbox.Text == null || tbox.Text == String.Empty)
                {
                    error = true;
                    notNumFlag = true;
                }
                else
                {
                    try
                    {
                        data = float.Parse(tbox.Text);
                        // A negative entry such as -5 becomes 5 in the box and is then checked
                        // against the range.
                        if (Math.Sign(data) == -1)
                        {
                            data = Math.Abs(data);
                            tbox.Text = data.ToString();
                        }
                    }
                    catch
                    {
                        error = true;
                        notNumFlag = true;
                    }
                    // Runs after a parse failure too, with data still 0; notNumFlag makes the
                    // non-numeric message take precedence.
                    if (data < min || data > max)
                    {
                        error = true;
                    }
                }
                if (error && notNumFlag != false)
                {
                    ShowNonNumericMesg();
                    tbox.SelectAll();
                    tbox.Text = otcBase.Value.ToString();
                }
                else if (error)
                {
                    ShowMinMaxMesg(min, max, "");
                    tbox.SelectAll();
                    tbox.Text = otcBase.Value.ToString();
                }
                e.Cancel = error;
            }
        }
        private void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        private void ShowMinMaxMesg(float min, float max, string field)
        {
            MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
