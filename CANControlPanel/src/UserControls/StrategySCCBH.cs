/*
 * Provides a WinForms panel that edits a motor target's speed and current loop parameters over CAN
 * and decodes the frames the target sends back. Initialize builds hsControlMap from parameter
 * address to UIControl, and FrameSetInit registers the address table. SetParams then parses each
 * text box, scales it to a 16-bit target value with GetTargetValue and sends the array in that
 * same address order. CallBackFunction dispatches incoming frames: status frames update speed,
 * status bits and graphs, and two configuration frames supply the raw numbers that GetScaleValue
 * and CalculateMinMax depend on. Parameter echo frames are converted back into the text boxes, and
 * commcheckGPTimer_Tick re-requests data until every mapped parameter has been echoed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace CANControlPanel.UserControls
{
    /// <summary>
    /// The constructor fixes the sensor type and ramp for the lifetime of the instance. Initialize
    /// must run before SetParams, CallBackFunction or validation, because all of them look entries
    /// up in hsControlMap or cast a text box Tag to UIControl.
    /// </summary>
    public class StrategySCCBH : System.Windows.Forms.UserControl, IStrategy
    {
        #region Control Variables

        /// <summary>
        /// Each value is a one-byte parameter address on the target. The values are keys of
        /// hsControlMap and arrive as DATA0 of parameter echo frames. The ones that are sent must
        /// stay equal to the literals FrameSetInit registers, because SetParams fills its array by
        /// position, not by name.
        /// </summary>
        private enum SCCBHParamAddress : byte
        {
            SPEED_REFERENCE = 0x90,
            START_SPEED = 0x28,
            END_SPEED = 0x8C,
            SLEW_RATE = 0x8E,
            PROP_GAIN_SPEED = 0x92,
            INTEG_GAIN_SPEED = 0x94,
            PROP_GAIN_CURRENT = 0x2A,
            INTEG_GAIN_CURRENT = 0x96,
            DIRECTION = 0x2E,
            START_FREQ = 0x80,
            BEMF_CHECK_FREQ = 0x88,
            BEMF_END_FREQ = 0x8A,
            VOLTAGE_INCR = 0x84,
            FREQ_INCR = 0x82,
            START_DUTY_CYCLE = 0x86,
            /// <summary>
            /// These last three are never registered in the address table or hsControlMap. They
            /// serve only as selectors for the graph conversions in GetScaleValue, GetUIValues and
            /// InitGraphs.
            /// </summary>
            CURRENT_REF = 0x3F,
            PIOUT = 0xFE,
            COMPARE_VALUE = 0xFF
        }

        /// <summary>
        /// Values 0 to 7 follow the order of the enable-mask bits InitGraphs tests, so value n
        /// pairs with bit 1&lt;&lt;n for the names both share.
        /// </summary>
        private enum SCCBHGraphIds
        {
            Speed = 0,
            SpeedRef = 1,
            SpeedEndRef = 2,
            Current = 3,
            DutyCycle = 4,
            CompareValue = 5,
            PIOutCurrent = 6,
            PIOutSpeed = 7
        }

        /// <summary>
        /// This sets the size of scaling, scaleAddr and the name and scale arrays built in
        /// InitGraphs. It also matches the three samples each trace frame carries in
        /// CallBackFunction, so raising it alone would leave the extra slots unfed.
        /// </summary>
        private const int NomOfGraphs = 3;


        /// <summary>
        /// The constructor picks the ramp from the low nibble of DATA0. It decides whether
        /// FREQ_INCR is converted through a square root (Exponential) or a plain reciprocal
        /// (Linear) in every conversion method.
        /// </summary>
        private enum Ramp { Exponential, Linear }

        private System.ComponentModel.IContainer components = null;

        #endregion Control Variables

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base control
        /// release its window handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region PrivateVariables

        /// <summary>
        /// The table maps an SCCBHParamAddress to the UIControl holding its text box, label,
        /// limits, scale, last value and received flag. Every loop over the parameters in
        /// DisableControls, IsAllDataIntact and ResetDataIntact walks its keys.
        /// </summary>
        private Hashtable hsControlMap = new Hashtable();
        /// <summary>
        /// This value is changed only by UpdateDirectionStatus and is compared with raw direction
        /// codes by numeric value.
        /// </summary>
        private Direction CurDirection = Direction.FORWARD;

        private SensorType sensorType = SensorType.SensorLess;
        /// <summary>
        /// These are per-graph-slot scale factors and conversion selectors filled once by
        /// InitGraphs. Each trace frame in CallBackFunction uses slot i to convert its i-th sample
        /// through GetUIValues.
        /// </summary>
        private float[] scaling = new float[NomOfGraphs];
        private SCCBHParamAddress[] scaleAddr = new SCCBHParamAddress[NomOfGraphs];

        /// <summary>
        /// Set on every status frame and cleared by Disconnect.
        /// </summary>
        private bool commCheckFlag;
        private Controller curController;
        private Timer commcheckGPTimer;
        private Timer commcheckTimer;
        /// <summary>
        /// commDataCheckAttempts counts ticks of commcheckGPTimer_Tick and is reset to zero on
        /// success, on give-up and in DisconnectSelf.
        /// </summary>
        private int commCheckAttempts;
        private int commDataCheckAttempts;
        private MotorControlPanel parentWin;
        private Ramp ramp;
        /// <summary>
        /// The following fields hold raw 16-bit or byte values copied from the two configuration
        /// frames in CallBackFunction. They stay 0 until those frames arrive, so every scale
        /// derived from them before then divides by zero in double arithmetic and yields infinity
        /// or NaN.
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
        /// This latches after the first status frame, so InitGraphs runs at most once per instance.
        /// </summary>
        private bool graphFlag;

        #endregion PrivateVariables

        #region User Methods

        /// <summary>
        /// The frame's DATA0 is read only in sensorless mode. Hall mode leaves ramp at its default
        /// and hides the sensorless group.
        /// </summary>
        public StrategySCCBH(SensorType sensorType, CAN_DATA_FRAME can_data)
        {
            InitializeComponent();
            this.sensorType = sensorType;
            if (this.sensorType == SensorType.SensorLess)
            {                
                // Only the low four bits count. For example, DATA0 = 0x10 gives 0 and so
                // Exponential, while 0x01 gives Linear.
                if ((can_data.DATA0 & 0x0F) == 0)
                    ramp = Ramp.Exponential;
                else
                    ramp = Ramp.Linear;

                // This count sizes both the address table in FrameSetInit and the data array in
                // SetParams: nine shared parameters plus six sensorless ones. It has to match the
                // number of slots those methods fill.
                numOfParameters = 15;
                sensorLessParams.Visible = true;
                sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
            }
            else
            {
                numOfParameters = 9;
                sensorLessParams.Visible = false;
            }


            // Requires InitializeComponent to have run, because it looks the status bit controls
            // up by name.
            SetToolTipInfo();
            // Both timers are created here but only started when OnStateChange sees CONNECT.
            commcheckGPTimer = new Timer();
            commcheckGPTimer.Interval = 500;
            // Shares the controller singleton, whose TgtState gates GetParams and
            // DirectionChanged.
            curController = Controller.Instance;
            commcheckTimer = new Timer();
            commcheckTimer.Interval = 200;
            commcheckTimer.Tick += new System.EventHandler(commcheckTimer_Tick);
        }

        /// <summary>
        /// Builds one tooltip text describing the eight status bits and attaches it to the group,
        /// its caption and every bit box and label. Only bit 4 differs between Hall and sensorless
        /// targets.
        /// </summary>
        private void SetToolTipInfo()
        {
            ToolTip toolTip = new ToolTip();
            string strToolTip = "";
            if (sensorType == SensorType.Hall)
            {
                strToolTip = "Status word information\n" + "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error" +
                             "  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }
            else
            {
                strToolTip = "Status word information\n" + "Bit7:X  Bit6:X  Bit5:Over Current  Bit4:X" +
                             "  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            }

            toolTip.SetToolTip(grpStatusWordInfo, strToolTip);
            toolTip.SetToolTip(lblStatusWord, strToolTip);
            // The controls are found by name inside grpStatusWordInfo.Controls, so each of
            // tbSWBit0..7 and lblSWBit0..7 must stay a direct child of that group and keep its
            // designer name.
            for (int i = 0; i < 8; i++)
            {
                toolTip.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + i], strToolTip);
                toolTip.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + i], strToolTip);
            }
            // Keeps the long multi-line text visible for 10000 ms (10 s) instead of the shorter
            // default.
            toolTip.AutoPopDelay = 10000;
        }

        /// <summary>
        /// Expects the owning MotorControlPanel as the argument. It fills hsControlMap, links each
        /// text box back to its UIControl through Tag and registers the address table. Any
        /// exception is shown in a message box and reported as false.
        /// </summary>
        public bool Initialize(object init)
        {
            try
            {
                // A caller passing anything other than a MotorControlPanel gets an
                // InvalidCastException here, which the catch turns into a false return.
                parentWin = (MotorControlPanel)init;

                UIControl ui = null;

                txtStartSpeed.Clear();
                txtStartSpeed.Enabled = true;
                // The Tag link set below is what lets Data_Validation and SetParams reach the
                // UIControl's limits and value from the text box alone.
                ui = new UIControl("", txtStartSpeed, lblStartSpeed, 1f, 0);
                ui.MinValue = 0;
                // These starting limits only apply until the second configuration frame arrives
                // and CalculateMinMax replaces them with values derived from the target.
                ui.MaxValue = 43900;
                // Hashtable.Add throws on a key that already exists, so running Initialize twice
                // on one instance fails and returns false.
                hsControlMap.Add(SCCBHParamAddress.START_SPEED, ui);
                this.txtStartSpeed.Tag = ui;

                txtEndSpeed.Clear();
                txtEndSpeed.Enabled = true;
                ui = new UIControl("", txtEndSpeed, lblEndSpeed, 1f, 1);
                ui.MinValue = 0;
                ui.MaxValue = 43900;
                hsControlMap.Add(SCCBHParamAddress.END_SPEED, ui);
                this.txtEndSpeed.Tag = ui;

                txtSlewRate.Clear();
                txtSlewRate.Enabled = true;
                ui = new UIControl("", txtSlewRate, lblSlewRate, 1f, 2);
                ui.MinValue = 4;
                ui.MaxValue = 30000;
                hsControlMap.Add(SCCBHParamAddress.SLEW_RATE, ui);
                this.txtSlewRate.Tag = ui;

                txtpropGainSpeed.Clear();
                txtpropGainSpeed.Enabled = true;
                ui = new UIControl("", txtpropGainSpeed, lblPropGain, 1f, 3);
                ui.MinValue = 0;
                ui.MaxValue = 64;
                hsControlMap.Add(SCCBHParamAddress.PROP_GAIN_SPEED, ui);
                this.txtpropGainSpeed.Tag = ui;

                txtIntegGainSpeed.Clear();
                txtIntegGainSpeed.Enabled = true;
                ui = new UIControl("", txtIntegGainSpeed, lblIntegGain, 1f, 4);
                ui.MinValue = 0;
                ui.MaxValue = 1;
                hsControlMap.Add(SCCBHParamAddress.INTEG_GAIN_SPEED, ui);
                this.txtIntegGainSpeed.Tag = ui;


                txtpropGainSpeed.Clear();
                txtpropGainSpeed.Enabled = true;
                ui = new UIControl("", txtPropGainCurrent, lblPropGain, 1f, 3);
                ui.MinValue = 0;
                ui.MaxValue = 64;
                hsControlMap.Add(SCCBHParamAddress.PROP_GAIN_CURRENT, ui);
                this.txtPropGainCurrent.Tag = ui;



                txtIntegGainSpeed.Clear();
                txtIntegGainSpeed.Enabled = true;
                ui = new UIControl("", txtIntegGainCurrent, lblIntegGain, 1f, 4);
                ui.MinValue = 0;
                ui.MaxValue = 1;
                hsControlMap.Add(SCCBHParamAddress.INTEG_GAIN_CURRENT, ui);
                this.txtIntegGainCurrent.Tag = ui;


                // The sensorless entries are registered in Hall mode too, even though their group
                // is hidden there. They therefore still take part in DisableControls,
                // IsAllDataIntact and ResetDataIntact.
                sensorLessParams.TxtStartFreq.Clear();
                sensorLessParams.TxtStartFreq.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.START_FREQ, new UIControl("", sensorLessParams.TxtStartFreq,
                                 sensorLessParams.lblStartFreq, 2f, 3));
                sensorLessParams.TxtStartFreq.Tag = hsControlMap[(SCCBHParamAddress.START_FREQ)];

                sensorLessParams.TxtBemfCheckFreq.Clear();
                sensorLessParams.TxtBemfCheckFreq.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.BEMF_CHECK_FREQ,
                                new UIControl("", sensorLessParams.TxtBemfCheckFreq, sensorLessParams.lblBefmCheckFreq,
                                 2f, 4));
                sensorLessParams.TxtBemfCheckFreq.Tag = hsControlMap[(SCCBHParamAddress.BEMF_CHECK_FREQ)];

                sensorLessParams.TxtBemfEndFreq.Clear();
                sensorLessParams.TxtBemfEndFreq.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.BEMF_END_FREQ, new UIControl("", sensorLessParams.TxtBemfEndFreq,
                    sensorLessParams.lblBemfEndFreq, 2f, 5));
                sensorLessParams.TxtBemfEndFreq.Tag = hsControlMap[(SCCBHParamAddress.BEMF_END_FREQ)];

                sensorLessParams.TxtVoltageIncr.Clear();
                sensorLessParams.TxtVoltageIncr.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.VOLTAGE_INCR, new UIControl("", sensorLessParams.TxtVoltageIncr,
                    sensorLessParams.lblVoltageIncr, 2f, 6));
                sensorLessParams.TxtVoltageIncr.Tag = hsControlMap[(SCCBHParamAddress.VOLTAGE_INCR)];

                sensorLessParams.TxtFreqIncr.Clear();
                sensorLessParams.TxtFreqIncr.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.FREQ_INCR, new UIControl("", sensorLessParams.TxtFreqIncr,
                    sensorLessParams.lblFreqIncr, 2f, 7));
                sensorLessParams.TxtFreqIncr.Tag = hsControlMap[(SCCBHParamAddress.FREQ_INCR)];

                sensorLessParams.TxtStartDC.Clear();
                sensorLessParams.TxtStartDC.Enabled = true;
                hsControlMap.Add(SCCBHParamAddress.START_DUTY_CYCLE, new UIControl("", sensorLessParams.TxtStartDC,
                    sensorLessParams.lblStartDC, 2f, 8));
                sensorLessParams.TxtStartDC.Tag = hsControlMap[(SCCBHParamAddress.START_DUTY_CYCLE)];


                // This Tag holds the address enum rather than a UIControl. That is harmless only
                // because tbRTSpeed has no Validating handler that would cast it.
                tbRTSpeed.Tag = SCCBHParamAddress.SPEED_REFERENCE;
                tbRTSpeed.Clear();
                hsControlMap.Add(SCCBHParamAddress.SPEED_REFERENCE, new UIControl("", tbRTSpeed, lblRTSpeed, 1f, 11));

                // Registers the address table last, once the map that interprets the replies is
                // complete.
                FrameSetInit();


                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Initialization failed " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Registers with the CAN layer the ordered list of addresses that SetParams later fills by
        /// position. Hall mode sends the first nine, and sensorless mode sends all fifteen.
        /// </summary>
        private void FrameSetInit()
        {

            uint length = numOfParameters;
            byte[] addarray = new byte[numOfParameters];

            // Index order here is the contract with SetParams. For example, position 7 is 0x90
            // (SPEED_REFERENCE), so dataArray[7] must hold the speed reference.
            addarray[0] = 0x28;
            addarray[1] = 0x8C;
            addarray[2] = 0x8E;
            addarray[3] = 0x92;
            addarray[4] = 0x94;
            addarray[5] = 0x2A;
            addarray[6] = 0x96;
            addarray[7] = 0x90;
            addarray[8] = 0x2E;
            if (sensorType == SensorType.SensorLess)
            {
                addarray[9] = 0x80;
                addarray[10] = 0x88;
                addarray[11] = 0x8A;
                addarray[12] = 0x84;
                addarray[13] = 0x82;
                addarray[14] = 0x86;
            }

            // Passes the element count by reference together with the array.
            CANCommAPI.InitAddressTable1(ref length, addarray);
        }

        /// <summary>
        /// Requests a full frame only while the target is connected and its state is known. The
        /// values come back asynchronously through CallBackFunction, so this always returns null.
        /// </summary>
        public object GetParams()
        {
            if (curController.TgtState != TargetState.UNKNOWN && curController.TgtState != TargetState.DISCONNECT)
            {
                //full frame capture command
                CANCommAPI.GetData();
            }

            return null;
        }


        /// <summary>
        /// Reads every text box, converts each value to the target's 16-bit form and sends them all
        /// in one call, in the order FrameSetInit registered. Nothing is sent when any field fails
        /// to parse; a message is shown and false is returned.
        /// </summary>
        public bool SetParams(object dataVals)
        {

            try
            {
                // Blocks the calling thread for 2000 ms before any field is read.
                System.Threading.Thread.Sleep(2000);

                // Position i must carry the value for addarray[i] of FrameSetInit.
                short[] dataArray = new short[numOfParameters];
                bool invalidFlag = false;

                bool errflag;
                float parseVal = 0f;
                UIControl ui = null;
                // This one is not trimmed, but float.Parse already accepts leading and trailing
                // white space, so the result is the same.
                string data = txtStartSpeed.Text;

                // A failed parse sets errflag and leaves parseVal at 0. That 0 is still converted
                // and stored into ui.Value, and only the accumulated invalidFlag later stops the
                // send.
                ParseString(data, out errflag, out parseVal);
                invalidFlag = invalidFlag || errflag;
                dataArray[0] = GetTargetValue(parseVal, SCCBHParamAddress.START_SPEED);
                ui = (UIControl)txtStartSpeed.Tag;
                ui.Value = parseVal;

                data = txtEndSpeed.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[1] = GetTargetValue(parseVal, SCCBHParamAddress.END_SPEED);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtEndSpeed.Tag;
                ui.Value = parseVal;

                data = txtSlewRate.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[2] = GetTargetValue(parseVal, SCCBHParamAddress.SLEW_RATE);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtSlewRate.Tag;
                ui.Value = parseVal;


                data = txtpropGainSpeed.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[3] = GetTargetValue(parseVal, SCCBHParamAddress.PROP_GAIN_SPEED);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtpropGainSpeed.Tag;
                ui.Value = parseVal;

                data = txtIntegGainSpeed.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[4] = GetTargetValue(parseVal, SCCBHParamAddress.INTEG_GAIN_SPEED);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtIntegGainSpeed.Tag;
                ui.Value = parseVal;

                data = txtPropGainCurrent.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[5] = GetTargetValue(parseVal, SCCBHParamAddress.PROP_GAIN_CURRENT);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtPropGainCurrent.Tag;
                ui.Value = parseVal;


                data = txtIntegGainCurrent.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[6] = GetTargetValue(parseVal, SCCBHParamAddress.INTEG_GAIN_CURRENT);
                invalidFlag = invalidFlag || errflag;
                ui = (UIControl)txtIntegGainCurrent.Tag;
                ui.Value = parseVal;

                // The speed reference is read from tbRTSpeed, the same box CallBackFunction
                // overwrites with the measured speed on each status frame.
                data = tbRTSpeed.Text.Trim();
                ParseString(data, out errflag, out parseVal);
                dataArray[7] = GetTargetValue(parseVal, SCCBHParamAddress.SPEED_REFERENCE);
                invalidFlag = invalidFlag || errflag;

                // Direction travels as its own slot: 0x0000 for forward and 0x0008 for backward.
                // These match the codes DirectionChanged sends and the echo test in
                // CallBackFunction.
                dataArray[8] = (short)((parentWin.RadioForward.Checked) ? 0x0000 : 0x0008);


                // Slots 9 to 14 exist only when numOfParameters is 15, so this block must stay
                // gated on the same sensor check as the constructor and FrameSetInit.
                if (sensorType == SensorType.SensorLess)
                {


                    data = sensorLessParams.TxtStartFreq.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[9] = GetTargetValue(parseVal, SCCBHParamAddress.START_FREQ);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtStartFreq.Tag;
                    ui.Value = parseVal;

                    data = sensorLessParams.TxtBemfCheckFreq.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[10] = GetTargetValue(parseVal, SCCBHParamAddress.BEMF_CHECK_FREQ);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtBemfCheckFreq.Tag;
                    ui.Value = parseVal;

                    data = sensorLessParams.TxtBemfEndFreq.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[11] = GetTargetValue(parseVal, SCCBHParamAddress.BEMF_END_FREQ);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtBemfEndFreq.Tag;
                    ui.Value = parseVal;

                    data = sensorLessParams.TxtVoltageIncr.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[12] = GetTargetValue(parseVal, SCCBHParamAddress.VOLTAGE_INCR);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtVoltageIncr.Tag;
                    ui.Value = parseVal;


                    data = sensorLessParams.TxtFreqIncr.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[13] = GetTargetValue(parseVal, SCCBHParamAddress.FREQ_INCR);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtFreqIncr.Tag;
                    ui.Value = parseVal;

                    data = sensorLessParams.TxtStartDC.Text.Trim();
                    ParseString(data, out errflag, out parseVal);
                    dataArray[14] = GetTargetValue(parseVal, SCCBHParamAddress.START_DUTY_CYCLE);
                    invalidFlag = invalidFlag || errflag;
                    ui = (UIControl)sensorLessParams.TxtStartDC.Tag;
                    ui.Value = parseVal;
                }

                // Any single bad field blocks the whole frame, so the target never receives a
                // partial parameter set.
                if (invalidFlag)
                {
                    this.Cursor = Cursors.Arrow;
                    MotorControlPanel.ShowMessage("Error in scanning values", true);
                    return false;
                }
                else
                {
                    CANCommAPI.SetData(dataArray);
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Set failed" + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Converts a display value into the raw 16-bit value the target expects, mostly by using
        /// the Scale currently stored on the parameter's UIControl. That Scale is refreshed from
        /// GetScaleValue each time the target echoes the parameter. The casts to short truncate
        /// toward zero.
        /// </summary>
        private short GetTargetValue(float data, SCCBHParamAddress param)
        {
            UIControl ui = (UIControl)hsControlMap[param];
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.START_FREQ:
                case SCCBHParamAddress.START_DUTY_CYCLE:
                case SCCBHParamAddress.BEMF_CHECK_FREQ:
                case SCCBHParamAddress.BEMF_END_FREQ:
                case SCCBHParamAddress.END_SPEED:
                    // These are linear parameters: raw = value / scale. For example, with a start
                    // duty cycle scale of 0.1 (pwmCount 1000), 25 becomes 250.
                    return (short)(data / ui.Scale);
                case SCCBHParamAddress.SPEED_REFERENCE:
                    // The sign is dropped here because direction is sent separately in slot 8.
                    return (short)(Math.Abs(data) / ui.Scale);
                case SCCBHParamAddress.VOLTAGE_INCR:
                    // This is a reciprocal parameter: raw = scale / value. For example, with scale
                    // 600, an entry of 6 sends 100, and CallBackFunction turns 100 back into 6.
                    return (short)((1 / data) * ui.Scale);
                case SCCBHParamAddress.FREQ_INCR:
                    // For Exponential the rule is raw = scale / sqrt(value): with fPWM 20000 the
                    // scale is sqrt(40000) = 200, so 100 sends 20. For Linear the rule is raw = 64
                    // / value, so 0.5 sends 128.
                    if (ramp == Ramp.Exponential)
                        return (short)((ui.Scale) / (Math.Sqrt(((float)data))));
                    else
                        return (short)((ui.Scale) / data);
                // Slew rate is also reciprocal. With a speed scale of 4.8 and fPWM 20000 the scale
                // is 96000, so 1000 sends 96.
                case SCCBHParamAddress.SLEW_RATE:
                    return (short)((1 / data) * ui.Scale);
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                case SCCBHParamAddress.PROP_GAIN_SPEED:
                    // Proportional gains are sent in steps of 1/512 (0.001953125): 1.0 becomes
                    // 512. The result is clamped to short.MaxValue, so the largest gain the limit
                    // allows, 64, becomes 32767 rather than 32768, which would wrap.
                    return (short)Math.Min((data) / 0.001953125f, short.MaxValue);
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // Integral gains are fractions of 0x7fff (32767), rounded half to even: 0.5
                    // gives 16383.5, which rounds to 16384.
                    return (short)Math.Round((data * 0x7fff));
                // Any address without a rule, such as DIRECTION, converts to 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Dispatches one received frame by CAN_ID, except for two branches that test only DATA7.
        /// The branches are tried in order, so a frame matching an earlier test never reaches a
        /// later one even if its ID fits. Multi-byte values are big-endian byte pairs combined by
        /// GetValue.
        /// </summary>
        public void CallBackFunction(CAN_DATA_FRAME can_data)
        {

            // This is the status frame. DATA4:DATA5 carry the speed, DATA6:DATA7 carry the graph
            // enable mask (used only once), DATA2:DATA3 carry the parameter-enable code, and DATA0
            // carries the status bits.
            if (can_data.CAN_ID == 0x07)
            {
                commCheckFlag = true;
                int cmd = (int)can_data.DATA4;
                short rtSpeed = (short)0;
                GetValue(can_data.DATA4, can_data.DATA5, out rtSpeed);
                // The raw speed is multiplied by the UI direction sign and the speed scale. For
                // example, raw 250 with scale 4.8 and Backward checked displays -1200.
                tbRTSpeed.Text = ((GetDirectionSign() * rtSpeed) * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE)).ToString();

                // The graph layout is taken only from the first status frame. Later changes to the
                // mask are ignored until a new instance is created.
                if (!graphFlag)
                {
                    graphFlag = true;
                    cmd = (int)can_data.DATA6;
                    cmd <<= 8;
                    cmd |= (can_data.DATA7);
                    InitGraphs(cmd);
                }

                cmd = (int)can_data.DATA2;
                cmd <<= 8;
                cmd |= (can_data.DATA3);
                TraceManager.Instance.ParameterEnabledCode = cmd;


                // Bit 0 and bit 1 are tested in that order, so when both are set START wins. For
                // example, DATA0 = 0x0A (bits 1 and 3) gives START with the trap marked unhandled,
                // and the boxes show 0,1,0,1.
                cmd = (int)can_data.DATA0;
                TargetState state = TargetState.STOP;
                CTrapHandled ctrap = CTrapHandled.YES;
                if ((cmd & 0x01) != 0)
                    state = TargetState.STOP;
                tbSWBit0.Text = ((cmd & 0x01) == 0) ? "0" : "1";
                if ((cmd & 0x02) != 0)
                    state = TargetState.START;
                tbSWBit1.Text = ((cmd & 0x02) == 0) ? "0" : "1";
                tbSWBit2.Text = ((cmd & 0x04) == 0) ? "0" : "1";
                if ((cmd & 0x08) != 0)
                    ctrap = CTrapHandled.NO;
                tbSWBit3.Text = ((cmd & 0x08) == 0) ? "0" : "1";
                // The upper four bits are always shown as X, whatever the frame carries.
                tbSWBit4.Text = ("X");
                tbSWBit5.Text = ("X");
                tbSWBit6.Text = ("X");
                tbSWBit7.Text = ("X");


                // Trace threads are told the new state before the controller broadcasts it.
                TraceManager.Instance.InitThreads(state);
                curController.StateChanged(state, ctrap);
            }
            else if (can_data.CAN_ID == 0x77)
            {
                // This is a trace frame: three 16-bit samples, each converted with the scale
                // factor and selector InitGraphs stored for that slot.
                short data0, data1, data2;
                GetValue(can_data.DATA0, can_data.DATA1, out data0);
                GetValue(can_data.DATA2, can_data.DATA3, out data1);
                GetValue(can_data.DATA4, can_data.DATA5, out data2);
                TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]),
                    GetUIValues(data1, scaling[1], scaleAddr[1]), GetUIValues(data2, scaling[2], scaleAddr[2]));

            }
            else if (can_data.DATA7 == 0x0B)
            {
                // This is the first configuration frame, selected by DATA7 alone. It supplies vDC,
                // iMax, currScale and pP, which feed the voltage, current and start-frequency
                // scales and limits.
                short temp;
                GetValue(can_data.DATA0, can_data.DATA1, out temp);
                vDC = temp;
                Console.WriteLine("VDC " + vDC.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out temp);
                iMax = temp;
                Console.WriteLine("iMax " + iMax.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out temp);
                currScale = temp;
                Console.WriteLine("currScale " + currScale.ToString());
                pP = can_data.DATA6;
                Console.WriteLine("VDC " + pP.ToString());
            }
            else if (can_data.DATA7 == 12)
            {
                // This is the second configuration frame. Because the limits are recomputed only
                // here, a first configuration frame arriving afterwards leaves the limits built
                // from the old vDC and pP.
                short temp;
                GetValue(can_data.DATA0, can_data.DATA1, out temp);
                pwmCount = temp;
                Console.WriteLine("pwmCount " + pwmCount.ToString());
                GetValue(can_data.DATA2, can_data.DATA3, out temp);
                fPWM = temp;
                Console.WriteLine("fpwm " + fPWM.ToString());
                GetValue(can_data.DATA4, can_data.DATA5, out temp);
                motorSpeedMax = temp;
                Console.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                speedScale = can_data.DATA6;
                Console.WriteLine("speedscale " + speedScale.ToString());
                // Once the scales are known, the limits are recomputed and a full frame is
                // requested, so the parameter echoes that follow are converted with real scales.
                this.CalculateMinMax();
                CANCommAPI.GetData();
            }
            else if (can_data.CAN_ID == 0x57) //Commands 
            {
                // This is a parameter echo. DATA0 is the address and DATA2:DATA3 the raw value,
                // which is turned back into a display value with the inverse of GetTargetValue and
                // marked as received.
                SCCBHParamAddress address = (SCCBHParamAddress)can_data.DATA0;
                // The Hashtable indexer returns null for an address that is not registered, such
                // as DIRECTION. This is why the conversion below runs only after the ContainsKey
                // test.
                UIControl ui = (UIControl)hsControlMap[address];
                short data;

                if (hsControlMap.ContainsKey(address))
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out data);
                    // The scale is refreshed on every echo, so GetTargetValue always uses the
                    // scale from the latest configuration frames.
                    ui.Scale = GetScaleValue(address);

                    switch (address)
                    {
                        case SCCBHParamAddress.VOLTAGE_INCR:
                            // This is the inverse of the reciprocal rule: raw 100 with scale 600
                            // displays 6.00.
                            ui.Value = (float)((1 / (double)data) * ui.Scale);
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString("0.00");
                            ui.GotIntact = true;
                            break;

                        case SCCBHParamAddress.FREQ_INCR:
                            // This squares what GetTargetValue square-rooted: raw 20 with scale
                            // 200 gives (200/20)^2 = 100. The Linear branch uses the literal 64,
                            // the same value GetScaleValue returns for Linear.
                            if (ramp == Ramp.Exponential)
                                ui.Value = (float)Math.Pow(((1 / (double)data) * ui.Scale), 2);
                            else
                                ui.Value = (float)((1 / (double)data) * 64);
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString("0.00");
                            ui.GotIntact = true;
                            break;

                        case SCCBHParamAddress.START_FREQ:
                        case SCCBHParamAddress.BEMF_CHECK_FREQ:
                        case SCCBHParamAddress.BEMF_END_FREQ:

                            // These frequencies are shown as whole numbers: raw 1000 with scale
                            // 0.0032 (fPWM 20000) displays 3.
                            ui.Value = (float)Math.Round((float)(data * ui.Scale));
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString();
                            ui.GotIntact = true;
                            break;

                        case SCCBHParamAddress.SLEW_RATE:
                            // Raw 96 with scale 96000 displays 1000.
                            ui.Value = (float)Math.Round(((1 / (double)data) * ui.Scale));
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString();
                            ui.GotIntact = true;
                            break;

                        // The raw value is shown without scaling or a direction sign.
                        case SCCBHParamAddress.SPEED_REFERENCE:
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = data.ToString();
                            ui.GotIntact = true;
                            break;

                        case SCCBHParamAddress.PROP_GAIN_CURRENT:
                        case SCCBHParamAddress.PROP_GAIN_SPEED:
                            // Raw 512 times 0.001953125 displays 1.000.
                            ui.Value = (float)((data) * ui.Scale);
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString("0.000");
                            ui.GotIntact = true;
                            break;

                        case SCCBHParamAddress.INTEG_GAIN_SPEED:
                        case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                            // Raw 16384 divided by 32767 displays about 0.50002.
                            ui.Value = (float)(((double)data / 0x7fff));
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = string.Format("{0:0.00000}", ui.Value);
                            ui.GotIntact = true;
                            break;

                        default:
                            // Start and end speed and start duty cycle use value = round(raw ×
                            // scale): raw 250 with scale 0.1 displays 25.
                            ui.Value = (float)Math.Round(((float)data * ui.Scale));
                            ((System.Windows.Forms.TextBox)ui.SelfControl).Text = ui.Value.ToString();
                            ui.GotIntact = true;
                            break;
                    }
                }
                // A direction echo of 0x08 checks Backward, and any other value checks Forward.
                if (address == SCCBHParamAddress.DIRECTION)//Command Direction Feedback
                {
                    GetValue(can_data.DATA2, can_data.DATA3, out data);
                    if (data == 0x08)
                    {
                        parentWin.RadioBackWard.Checked = true;
                    }
                    else
                    {
                        parentWin.RadioForward.Checked = true;
                    }
                }
            }
            else if (can_data.CAN_ID == 0x75) //Commands for Sampling
            {
                // This is a sampling frame: its DATA7 byte is written to the console and its three
                // value pairs are combined.
                Console.WriteLine(can_data.DATA7.ToString());

                short data0;
                short data1;
                short data2;
                GetValue(can_data.DATA0, can_data.DATA1, out data0);
                GetValue(can_data.DATA2, can_data.DATA3, out data1);
                GetValue(can_data.DATA4, can_data.DATA5, out data2);
            }
        }

        /// <summary>
        /// Replaces the starting limits set in Initialize with limits derived from the
        /// configuration frames; Data_Validation then enforces them. Entries missing from the map
        /// are skipped by the null checks.
        /// </summary>
        void CalculateMinMax()
        {
            UIControl ui = null;
            ui = (UIControl)hsControlMap[SCCBHParamAddress.START_SPEED];
            if (ui != null)
            {
                ui.MinValue = 0f;
                // The ceiling is 32000 raw counts in display units, floored. For example, a scale
                // of 4.8 allows up to 153600.
                ui.MaxValue = (float)(Math.Floor(32000 * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE)));
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.END_SPEED];
            if (ui != null)
            {
                ui.MinValue = 0f;
                ui.MaxValue = (float)(Math.Floor(32000 * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE)));
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.SLEW_RATE];
            if (ui != null)
            {
                ui.MinValue = 4f;
                // The limit is fPWM × speedScale, capped at 30000. For example, 20000 × 2 = 40000
                // is capped to 30000.
                ui.MaxValue = (float)((fPWM * speedScale) > 30000 ? 30000 : fPWM * speedScale);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.START_FREQ];
            if (ui != null)
            {
                ui.MinValue = 0f;
                // The limit is ten times the pP byte from the first configuration frame.
                ui.MaxValue = (float)(10 * pP);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.BEMF_CHECK_FREQ];
            if (ui != null)
            {
                ui.MinValue = 0f;
                ui.MaxValue = (float)(100);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.BEMF_END_FREQ];
            if (ui != null)
            {
                ui.MinValue = 0f;
                ui.MaxValue = (float)(100);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.START_DUTY_CYCLE];
            if (ui != null)
            {
                ui.MinValue = 0f;
                ui.MaxValue = (float)(100);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.VOLTAGE_INCR];
            if (ui != null)
            {
                ui.MinValue = 0.00306f;
                // This maximum equals the VOLTAGE_INCR scale, which is the entry that would send a
                // raw value of 1.
                ui.MaxValue = (float)((vDC * fPWM / pwmCount) / 10);
            }
            ui = (UIControl)hsControlMap[SCCBHParamAddress.FREQ_INCR];
            if (ui != null)
            {
                // Linear limits are fixed. Exponential limits come from fPWM: for 20000 the
                // minimum is ceil(20000 / 2^29) = 1 and the maximum is min(40000, 30000) = 30000.
                if (ramp == Ramp.Linear)
                {
                    ui.MinValue = 0.00196f;
                    ui.MaxValue = 64;
                }
                else
                {
                    ui.MinValue = (float)(Math.Ceiling(fPWM / Math.Pow(2, 29)));
                    ui.MaxValue = (float)((2 * fPWM) > 30000 ? 30000 : 2 * fPWM);
                }

            }

        }

        /// <summary>
        /// Turns one raw trace sample into a display value. The rules mirror the echo conversions
        /// in CallBackFunction, with speeds also carrying the UI direction sign. Addresses not
        /// listed pass the raw value through.
        /// </summary>
        private float GetUIValues(short data, float scale, SCCBHParamAddress param)
        {
            switch (param)
            {
                // Start and end speed samples are rounded and signed. For example, raw 100 with
                // scale 4.8 in Backward gives -480.
                case SCCBHParamAddress.START_SPEED: return (float)(Math.Round(data * scale * GetDirectionSign()));
                case SCCBHParamAddress.CURRENT_REF: return (float)(data * scale);
                case SCCBHParamAddress.PROP_GAIN_CURRENT: return (float)(data * scale);
                // Reciprocal parameters use the same inversion as their echoes. Here the voltage
                // and frequency increments are floored instead of formatted.
                case SCCBHParamAddress.SLEW_RATE: return (float)(Math.Round((1 / (double)data) * scale));
                case SCCBHParamAddress.VOLTAGE_INCR: return (float)(Math.Floor((1 / (double)data) * scale));
                case SCCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                        return (float)(Math.Floor(Math.Pow(((1 / (double)data) * scale), 2)));
                    else
                        return (float)(Math.Floor((1 / (double)data) * 64));
                case SCCBHParamAddress.BEMF_CHECK_FREQ: return (float)(Math.Round(data * scale));
                case SCCBHParamAddress.BEMF_END_FREQ: return (float)(Math.Round(data * scale));
                case SCCBHParamAddress.START_FREQ: return (float)(Math.Round(data * scale));
                // The slot's stored scale is ignored; the speed scale is recomputed from the
                // current configuration values.
                case SCCBHParamAddress.SPEED_REFERENCE: return (float)(data * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE) * GetDirectionSign());
                case SCCBHParamAddress.END_SPEED: return (float)(Math.Round(data * scale * GetDirectionSign()));
                case SCCBHParamAddress.START_DUTY_CYCLE: return (float)(Math.Round(data * scale));
                case SCCBHParamAddress.PROP_GAIN_SPEED: return (float)(data * scale);
                case SCCBHParamAddress.INTEG_GAIN_SPEED: return (float)(((double)data / 0x7fff));
                case SCCBHParamAddress.INTEG_GAIN_CURRENT: return (float)(((double)data / 0x7fff));
                // PIOUT and COMPARE_VALUE samples always plot as the constant 1.
                case SCCBHParamAddress.PIOUT: return 1f;
                case SCCBHParamAddress.COMPARE_VALUE: return 1f;
                default:
                    return ((float)data);
            }
        }

        /// <summary>
        /// The sign comes from the parent window's radio buttons, not from the target. A speed read
        /// while the user is switching direction therefore takes the newly checked sign.
        /// </summary>
        private int GetDirectionSign()
        {
            if (parentWin.RadioBackWard.Checked)
                return -1;
            else
                return 1;
        }

        /// <summary>
        /// Derives the scale factor for an address from the configuration-frame values, recomputed
        /// on every call. Addresses not listed get 0. Each call also writes the scale to the
        /// console.
        /// </summary>
        private float GetScaleValue(SCCBHParamAddress param)
        {
            float scale = 0f;
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.END_SPEED:
                    // The speed scale is max(4800 / pwmCount, speedScale). For example, pwmCount
                    // 1000 and speedScale 2 give 4.8, while pwmCount 4000 gives 1.2 and so
                    // speedScale 2 is used.
                    scale = (float)((4800 / pwmCount) < speedScale ? speedScale : 4800 / pwmCount);
                    break;
                case SCCBHParamAddress.START_FREQ:
                case SCCBHParamAddress.BEMF_CHECK_FREQ:
                case SCCBHParamAddress.BEMF_END_FREQ:
                    // For example, fPWM 20000 gives 64 / 20000 = 0.0032.
                    scale = (float)(64 / fPWM);
                    break;
                case SCCBHParamAddress.VOLTAGE_INCR:
                    // For example, vDC 300, fPWM 20000 and pwmCount 1000 give 300 × 20000 / 1000 /
                    // 10 = 600.
                    scale = (float)((vDC * fPWM / pwmCount) / 10);
                    break;
                case SCCBHParamAddress.FREQ_INCR:
                    // Exponential uses sqrt(2 × fPWM): fPWM 20000 gives 200. Linear uses the fixed
                    // 64.
                    if (ramp == Ramp.Exponential)
                        scale = (float)Math.Sqrt(2 * fPWM);
                    else
                        scale = 64f;
                    break;
                case SCCBHParamAddress.START_DUTY_CYCLE:
                    // This makes one raw count a percentage of pwmCount: pwmCount 1000 gives 0.1.
                    scale = (float)((1 / pwmCount) * 100);
                    break;
                case SCCBHParamAddress.SLEW_RATE:
                    // The slew rate scale is the speed scale times fPWM, for example 4.8 × 20000 =
                    // 96000.
                    scale = (float)(GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE) * fPWM);
                    break;
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                case SCCBHParamAddress.PROP_GAIN_SPEED:
                    // 0.001953125 is 1/512.
                    scale = 0.001953125f;
                    break;
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // This is about 1/32768, close to the 1/0x7fff that the integral gain
                    // conversions use directly.
                    scale = 3.05176e-05f;
                    break;
                case SCCBHParamAddress.SPEED_REFERENCE:
                    scale = (float)((4800 / pwmCount) < speedScale ? speedScale : 4800 / pwmCount);
                    break;
                case SCCBHParamAddress.CURRENT_REF:
                    // The current scale is iMax / 1024 / 8 / currScale. For example, iMax 8192 and
                    // currScale 1 give 1.
                    scale = (float)(iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;
            }
            Console.WriteLine(scale.ToString());
            return scale;
        }
        #endregion User Methods

        #region Event Handler

        private System.Windows.Forms.GroupBox groupBox17;
        /// <summary>
        /// This box doubles as the measured speed display and the speed reference source for
        /// SetParams.
        /// </summary>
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
        private System.Windows.Forms.Label lblStartSpeed;
        private System.Windows.Forms.Label lblEndSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSlewRate;
        private System.Windows.Forms.Label lblSlewRate;
        private System.Windows.Forms.TextBox txtEndSpeed;
        private System.Windows.Forms.TextBox txtStartSpeed;
        /// <summary>
        /// This nested control owns the six sensorless text boxes and labels. It stays hidden for
        /// Hall sensors, although its entries are still mapped.
        /// </summary>
        private SensorLessParams sensorLessParams;
        private System.Windows.Forms.TextBox txtpropGainSpeed;
        private System.Windows.Forms.Label lblPropGain;
        private System.Windows.Forms.TextBox txtIntegGainSpeed;
        private System.Windows.Forms.Label lblIntegGain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIntegGainCurrent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPropGainCurrent;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Set to 15 or 9 by the constructor before InitializeComponent's controls are used by
        /// FrameSetInit and SetParams.
        /// </summary>
        private uint numOfParameters;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.txtIntegGainCurrent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPropGainCurrent = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIntegGainSpeed = new System.Windows.Forms.TextBox();
            this.lblIntegGain = new System.Windows.Forms.Label();
            this.txtpropGainSpeed = new System.Windows.Forms.TextBox();
            this.lblPropGain = new System.Windows.Forms.Label();
            this.sensorLessParams = new CANControlPanel.UserControls.SensorLessParams();
            this.lblStartSpeed = new System.Windows.Forms.Label();
            this.lblEndSpeed = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSlewRate = new System.Windows.Forms.TextBox();
            this.lblSlewRate = new System.Windows.Forms.Label();
            this.txtEndSpeed = new System.Windows.Forms.TextBox();
            this.txtStartSpeed = new System.Windows.Forms.TextBox();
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
            this.groupBox1.Controls.Add(this.txtIntegGainCurrent);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPropGainCurrent);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtIntegGainSpeed);
            this.groupBox1.Controls.Add(this.lblIntegGain);
            this.groupBox1.Controls.Add(this.txtpropGainSpeed);
            this.groupBox1.Controls.Add(this.lblPropGain);
            this.groupBox1.Controls.Add(this.sensorLessParams);
            this.groupBox1.Controls.Add(this.lblStartSpeed);
            this.groupBox1.Controls.Add(this.lblEndSpeed);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSlewRate);
            this.groupBox1.Controls.Add(this.lblSlewRate);
            this.groupBox1.Controls.Add(this.txtEndSpeed);
            this.groupBox1.Controls.Add(this.txtStartSpeed);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 201);
            this.groupBox1.TabIndex = 269;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Speed Current Control";
            // 
            // txtIntegGainCurrent
            // 
            this.txtIntegGainCurrent.Location = new System.Drawing.Point(121, 172);
            this.txtIntegGainCurrent.Name = "txtIntegGainCurrent";
            this.txtIntegGainCurrent.Size = new System.Drawing.Size(60, 20);
            this.txtIntegGainCurrent.TabIndex = 292;
            this.txtIntegGainCurrent.Tag = "Speed Integral Gain";
            this.txtIntegGainCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntegGainCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 20);
            this.label3.TabIndex = 303;
            this.label3.Text = "Integral Gain(I)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPropGainCurrent
            // 
            this.txtPropGainCurrent.Location = new System.Drawing.Point(121, 142);
            this.txtPropGainCurrent.Name = "txtPropGainCurrent";
            this.txtPropGainCurrent.Size = new System.Drawing.Size(60, 20);
            this.txtPropGainCurrent.TabIndex = 291;
            this.txtPropGainCurrent.Tag = "Speed Integral Gain";
            this.txtPropGainCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPropGainCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 20);
            this.label5.TabIndex = 301;
            this.label5.Text = "Propotional Gain(I)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(184, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 20);
            this.label2.TabIndex = 299;
            this.label2.Text = "rpm";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(184, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 20);
            this.label1.TabIndex = 298;
            this.label1.Text = "rpm";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIntegGainSpeed
            // 
            this.txtIntegGainSpeed.Location = new System.Drawing.Point(121, 114);
            this.txtIntegGainSpeed.Name = "txtIntegGainSpeed";
            this.txtIntegGainSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtIntegGainSpeed.TabIndex = 290;
            this.txtIntegGainSpeed.Tag = "Speed Integral Gain";
            this.txtIntegGainSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntegGainSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblIntegGain
            // 
            this.lblIntegGain.Location = new System.Drawing.Point(12, 114);
            this.lblIntegGain.Name = "lblIntegGain";
            this.lblIntegGain.Size = new System.Drawing.Size(99, 20);
            this.lblIntegGain.TabIndex = 297;
            this.lblIntegGain.Text = "Integral Gain(S)";
            this.lblIntegGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpropGainSpeed
            // 
            this.txtpropGainSpeed.Location = new System.Drawing.Point(121, 87);
            this.txtpropGainSpeed.Name = "txtpropGainSpeed";
            this.txtpropGainSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtpropGainSpeed.TabIndex = 289;
            this.txtpropGainSpeed.Tag = "Speed Integral Gain";
            this.txtpropGainSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtpropGainSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblPropGain
            // 
            this.lblPropGain.Location = new System.Drawing.Point(12, 87);
            this.lblPropGain.Name = "lblPropGain";
            this.lblPropGain.Size = new System.Drawing.Size(108, 20);
            this.lblPropGain.TabIndex = 295;
            this.lblPropGain.Text = "Propotional Gain(S)";
            this.lblPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensorLessParams
            // 
            this.sensorLessParams.Location = new System.Drawing.Point(237, 9);
            this.sensorLessParams.Name = "sensorLessParams";
            this.sensorLessParams.Size = new System.Drawing.Size(223, 164);
            this.sensorLessParams.TabIndex = 293;
            // 
            // lblStartSpeed
            // 
            this.lblStartSpeed.Location = new System.Drawing.Point(12, 12);
            this.lblStartSpeed.Name = "lblStartSpeed";
            this.lblStartSpeed.Size = new System.Drawing.Size(84, 20);
            this.lblStartSpeed.TabIndex = 292;
            this.lblStartSpeed.Text = "Start Speed";
            this.lblStartSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndSpeed
            // 
            this.lblEndSpeed.Location = new System.Drawing.Point(12, 37);
            this.lblEndSpeed.Name = "lblEndSpeed";
            this.lblEndSpeed.Size = new System.Drawing.Size(84, 20);
            this.lblEndSpeed.TabIndex = 291;
            this.lblEndSpeed.Text = "End Speed";
            this.lblEndSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(184, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 290;
            this.label4.Text = "rpm/sec";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSlewRate
            // 
            this.txtSlewRate.Location = new System.Drawing.Point(121, 62);
            this.txtSlewRate.Name = "txtSlewRate";
            this.txtSlewRate.Size = new System.Drawing.Size(60, 20);
            this.txtSlewRate.TabIndex = 288;
            this.txtSlewRate.Tag = "Speed Integral Gain";
            this.txtSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlewRate.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // lblSlewRate
            // 
            this.lblSlewRate.Location = new System.Drawing.Point(12, 62);
            this.lblSlewRate.Name = "lblSlewRate";
            this.lblSlewRate.Size = new System.Drawing.Size(84, 20);
            this.lblSlewRate.TabIndex = 289;
            this.lblSlewRate.Text = "Slew Rate";
            this.lblSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndSpeed
            // 
            this.txtEndSpeed.Location = new System.Drawing.Point(121, 37);
            this.txtEndSpeed.Name = "txtEndSpeed";
            this.txtEndSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtEndSpeed.TabIndex = 287;
            this.txtEndSpeed.Tag = "Speed Proportional Gain";
            this.txtEndSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // txtStartSpeed
            // 
            this.txtStartSpeed.Location = new System.Drawing.Point(121, 12);
            this.txtStartSpeed.Name = "txtStartSpeed";
            this.txtStartSpeed.Size = new System.Drawing.Size(60, 20);
            this.txtStartSpeed.TabIndex = 286;
            this.txtStartSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
            // 
            // StrategySCCBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.grpStatusWordInfo);
            this.Name = "StrategySCCBH";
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
        /// STOP, START and CONNECT all enable the parameter boxes. DISCONNECT blanks every box to
        /// X, clears the received flags and range-init flags, and disables editing. Only CONNECT
        /// starts the timers.
        /// </summary>
        public void OnStateChange(TargetState state, CTrapHandled cTrap)
        {
            switch (state)
            {
                case TargetState.STOP:
                    DisableControls(false);
                    break;
                case TargetState.START:
                    DisableControls(false);
                    break;
                case TargetState.DISCONNECT:
                    DisableControls(true);
                    // Passing true also clears isUIStateInitDone, so the next connection
                    // re-establishes each control's range state.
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
                    // Polling begins once the link is up.
                    commcheckTimer.Start();
                    commcheckGPTimer.Start();
                    break;
            }
        }

        /// <summary>
        /// Sends 0 for forward and 8 for backward to address 0x2E, the DIRECTION address. Any other
        /// direction sends -1. Nothing is sent while disconnected.
        /// </summary>
        public void DirectionChanged(Direction direction)
        {
            if (curController.TgtState != TargetState.DISCONNECT)
            {
                short data = -1;
                if (direction == Direction.FORWARD)
                    data = 0;
                else if (direction == Direction.BACKWARD)
                    data = 8;

                CANCommAPI.ChangeDirectionCommand(data, 0x2E);
            }
        }
        #endregion Event Handler

        #region Private methods

        /// <summary>
        /// With true, every mapped text box is filled with XXXX, disabled and made visible together
        /// with its label. With false, the boxes are only enabled, and their visibility and text
        /// are left as they were.
        /// </summary>
        private void DisableControls(bool flag)
        {
            TextBox ctrlObj;
            foreach (SCCBHParamAddress param in hsControlMap.Keys)
            {
                UIControl ui = (UIControl)hsControlMap[param];
                if (ui.SelfControl != null)
                {
                    ctrlObj = (TextBox)ui.SelfControl;
                    if (flag)
                    {
                        ctrlObj.Clear();
                        ctrlObj.Text = "XXXX";

                    }
                    // The XXXX text written here is what Data_Validation recognizes as a
                    // placeholder and skips.
                    ctrlObj.Enabled = !flag;
                    if (flag)
                    {
                        ctrlObj.Visible = flag;
                        ui.SelfText.Visible = flag;
                    }
                }

            }

            // The loop above also enables tbRTSpeed, because it is in the map. This line turns it
            // back into a read-only display after every call.
            tbRTSpeed.Enabled = false ;



        }


        // Checks whether all parameters are intact or not
        private bool IsAllDataIntact()
        {
            // The result is the AND of every entry's GotIntact, so one parameter never echoed
            // keeps it false, and an empty map gives true.
            bool flag = true;
            UIControl ui;
            foreach (SCCBHParamAddress param in hsControlMap.Keys)
            {
                ui = (UIControl)hsControlMap[param];
                flag &= ui.GotIntact;
            }
            return flag;
        }

        // Resets whether all parameters are intact or not
        private void ResetDataIntact(bool resetRange)
        {

            // Always clears the received flags. With resetRange true it also clears each control's
            // isUIStateInitDone flag.
            UIControl ui;
            foreach (SCCBHParamAddress param in hsControlMap.Keys)
            {
                ui = (UIControl)hsControlMap[param];
                ui.GotIntact = false;
                if (resetRange)
                    ui.isUIStateInitDone = false;
            }
        }

        /// <summary>
        /// Called through BeginInvoke when polling gives up. It only resets the counter and tells
        /// the user, and the noFlag argument is ignored.
        /// </summary>
        private void DisconnectSelf(bool noFlag)
        {

            commDataCheckAttempts = 0;
            MotorControlPanel.ShowMessage("Invalid initialization occured.Please reset the board manually and connect", false);
        }

        /// <summary>
        /// Outputs 0 and an error for null or empty text. Otherwise the result is float.Parse under
        /// the current culture, and any parse exception becomes the error flag rather than
        /// propagating.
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
                short_data = (float.Parse(data));

            }
            catch { errorFlag = true; }
        }

        /// <summary>
        /// Combines a big-endian byte pair: 0x12 and 0x34 give 0x1234 = 4660. In the default
        /// unchecked context, 0xFF and 0xFE give 65534, which wraps to -2 as a short.
        /// </summary>
        private void GetValue(byte msb, byte lsb, out short data)
        {
            data = 0;
            data = (short)((msb * 256) + lsb);
        }



        /// <summary>
        /// Uses the control's stored Scale from GetScaling, multiplying when going to the target
        /// and dividing when coming back, with Math.Round halves to even. For example, 2.5 at scale
        /// 1 gives 2.
        /// </summary>
        private short GetValue(float data, SCCBHParamAddress address, bool isUIToTgt)
        {
            double scaling = GetScaling(address);
            short valueToSend = 0;

            if (isUIToTgt)
            {
                valueToSend = (short)Math.Round(data * scaling, 0);
            }
            else
            {
                valueToSend = (short)Math.Round(data / scaling, 0);
            }
            return valueToSend;
        }

        /// <summary>
        /// Falls back to 1 for addresses not in the map, so an unmapped address converts unchanged.
        /// </summary>
        private float GetScaling(SCCBHParamAddress address)
        {
            float scaling = 1f;
            if (hsControlMap.ContainsKey(address))
                scaling = ((UIControl)hsControlMap[address]).Scale;
            return scaling;
        }

        /// <summary>
        /// Fills up to three graph slots from the enable mask, testing bits 0x01 to 0x80 in order.
        /// Once three slots are taken, later bits are dropped. For example, 0x0B gives Speed,
        /// SpeedRef and Current, while 0x0F gives Speed, SpeedRef and SpeedEndRef and drops
        /// Current.
        /// </summary>
        private void InitGraphs(int data)
        {
            short graphCount = 0;
            string[] graphNames = new string[NomOfGraphs];
            int[] graphScales = new int[NomOfGraphs];

            #region Speed
            // The scale stored for each slot is computed once, from whatever configuration values
            // have arrived by this moment. It is not refreshed when later frames change them.
            bool flag = (0x0001 & data) == 0x0001;
            if (flag)
                if (graphCount < 3)
                {
                    graphNames[graphCount] = "Speed";
                    graphScales[graphCount] = 2;
                    scaling[graphCount] = GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE);
                    scaleAddr[graphCount] = SCCBHParamAddress.SPEED_REFERENCE;
                    graphCount++;
                }

            flag = (0x0002 & data) == 0x0002;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 0;
                    // This slot takes its factor from START_SPEED but plots through the
                    // SPEED_REFERENCE rule. Both share the same speed scale formula, and
                    // GetUIValues recomputes that scale anyway.
                    scaling[graphCount] = GetScaleValue(SCCBHParamAddress.START_SPEED);
                    scaleAddr[graphCount] = SCCBHParamAddress.SPEED_REFERENCE;
                    graphNames[graphCount++] = "SpeedRef";
                }
            flag = (0x0004 & data) == 0x0004;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 0;
                    scaling[graphCount] = GetScaleValue(SCCBHParamAddress.END_SPEED);
                    scaleAddr[graphCount] = SCCBHParamAddress.END_SPEED;
                    graphNames[graphCount++] = "SpeedEndRef";
                }
            flag = (0x0008 & data) == 0x0008;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 4;
                    scaling[graphCount] = GetScaleValue(SCCBHParamAddress.CURRENT_REF);
                    scaleAddr[graphCount] = SCCBHParamAddress.CURRENT_REF;
                    graphNames[graphCount++] = "Current";
                }
            flag = (0x0010 & data) == 0x0010;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 0;
                    scaling[graphCount] = GetScaleValue(SCCBHParamAddress.START_DUTY_CYCLE);
                    scaleAddr[graphCount] = SCCBHParamAddress.START_DUTY_CYCLE;
                    graphNames[graphCount++] = "DutyCyle";
                }
            flag = (0x0020 & data) == 0x0020;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 0;
                    // With the DIRECTION selector, GetUIValues falls to its default and plots
                    // these samples raw.
                    scaling[graphCount] = 1;
                    scaleAddr[graphCount] = SCCBHParamAddress.DIRECTION;
                    graphNames[graphCount++] = "CompareValue";
                }
            flag = (0x0040 & data) == 0x0040;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 4;
                    scaling[graphCount] = 1;
                    scaleAddr[graphCount] = SCCBHParamAddress.COMPARE_VALUE;
                    graphNames[graphCount++] = "CompareValue";
                }
            flag = (0x0080 & data) == 0x0080;
            if (flag)
                if (graphCount < 3)
                {
                    graphScales[graphCount] = 4;
                    scaling[graphCount] = 1;
                    scaleAddr[graphCount] = SCCBHParamAddress.PIOUT;
                    graphNames[graphCount++] = "PIoutSpeed";
                }
            #endregion
            // Slots left unfilled keep null names and zero scales in the arrays handed over. The
            // graph button is enabled only if the trace manager reports graphs.
            TraceManager.Instance.InitGraphs(graphNames, graphScales);
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;

        }
        /// <summary>
        /// Each tick either confirms that every parameter has been echoed and the graph scales are
        /// known, or gives up after more than 20 attempts, or re-requests whatever is still
        /// missing.
        /// </summary>
        private void commcheckGPTimer_Tick(object sender, System.EventArgs e)
        {
            commDataCheckAttempts++;
            bool flag = IsAllDataIntact();
            // Both conditions are needed: all mapped parameters received, and the trace manager's
            // graph-scale flag set.
            if (flag && TraceManager.Instance.CommgraphScaleFlag)
            {
                commDataCheckAttempts = 0;
                ResetDataIntact(false);
                commcheckGPTimer.Stop();
            }
            else
            {
                // The give-up happens on the 21st unsuccessful tick, which at the 500 ms interval
                // is about 10.5 s.
                if (commDataCheckAttempts > 20)
                {
                    commDataCheckAttempts = 0;
                    ResetDataIntact(false);
                    TraceManager.Instance.CommgraphScaleFlag = false;
                    GenericDelegate del = new GenericDelegate(DisconnectSelf);
                    // DisconnectSelf is queued on the UI thread through BeginInvoke rather than
                    // run inline inside the tick.
                    this.BeginInvoke(del, new object[] { true });
                    commcheckGPTimer.Stop();
                }
                else
                {
                    // A full frame is requested only while some parameter is still missing. The
                    // graph scale request is sent only when graphs exist and their scales are not
                    // yet confirmed.
                    if (!flag)
                    {
                        CANCommAPI.GetData();
                    }

                    if ((TraceManager.Instance.NumberOfInitGraphs != 0) && (!TraceManager.Instance.CommgraphScaleFlag))
                    {
                        CANCommAPI.GraphScaleCommand();
                    }
                }
            }
        }
        private void commcheckTimer_Tick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Stops polling, clears the status flag, tells the user, then simulates a click on the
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
        /// A data value of 0 forces CurDirection to FORWARD. When CurDirection's numeric value
        /// still differs from data, data is cast into Direction and mirrored into the parent's
        /// radio buttons.
        /// </summary>
        private void UpdateDirectionStatus(int data)
        {
            if (data == 0x00)
            {
                CurDirection = Direction.FORWARD;
            }
            if ((short)CurDirection != (short)data)
            {
                CurDirection = (Direction)(short)data;
                bool foward = (CurDirection == Direction.FORWARD);
                this.parentWin.RadioForward.Checked = foward;
                this.parentWin.RadioBackWard.Checked = !foward;
            }
        }


        /// <summary>
        /// This is the Validating handler shared by the parameter text boxes. It checks the text
        /// against the MinValue and MaxValue of the UIControl in Tag. Setting e.Cancel to true
        /// keeps focus in the box until the entry is fixed or restored.
        /// </summary>
        private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txtObj = (TextBox)sender;
                // Boxes without a UIControl, and boxes showing the XXXX placeholder, always pass,
                // so disconnected fields never trap focus.
                if ((txtObj.Tag == null) || (txtObj.Text == "XXXX"))
                {
                    e.Cancel = false;
                    return;
                }

                UIControl ptrUIControl;
                ptrUIControl = (UIControl)txtObj.Tag;

                bool invalid = false;
                float valMin = ptrUIControl.MinValue;
                float valMax = ptrUIControl.MaxValue;
                float val = 0;
                bool showNonNumeric = false;
                if ((txtObj.Text == null) || (txtObj.Text == string.Empty))
                {
                    invalid = true;
                    showNonNumeric = true;
                }
                else
                {
                    try
                    {
                        val = float.Parse(txtObj.Text);
                        // Negative entries are silently turned positive before the range check.
                        // For example, -50 becomes 50.
                        if (Math.Sign(val) == -1)
                        {
                            val = Math.Abs(val);
                            txtObj.Text = val.ToString();
                        }
                    }
                    catch
                    {
                        invalid = true;
                        showNonNumeric = true;
                    }

                    // After a parse failure val is still 0 and may fall out of range, but the
                    // non-numeric message takes priority below.
                    if (val < valMin || val > valMax)
                    {
                        invalid = true;
                    }
                }
                // Either message restores the last accepted value from the UIControl, so the box
                // never keeps invalid text.
                if (invalid && showNonNumeric != false)
                {
                    ShowNonNumericMesg();
                    txtObj.SelectAll();
                    txtObj.Text = ptrUIControl.Value.ToString();
                }
                else if (invalid)
                {
                    ShowMinMaxMesg(valMin, valMax, "");
                    txtObj.SelectAll();
                    txtObj.Text = ptrUIControl.Value.ToString();
                }
                e.Cancel = invalid;
            }
        }

        private void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value ", "",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The field argument does not appear in the message; only the two limits are shown.
        /// </summary>
        private void ShowMinMaxMesg(float min, float max, string field)
        {
            MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(),
                "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Private methods

    }
}
