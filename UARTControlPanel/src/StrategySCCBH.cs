/*
 * Provides a Windows Forms panel that sets up and monitors a target over a serial link. It sends
 * short command buffers through SerialCom and gets each reply through CallBackFunction. After
 * construction, Initialize builds the parameter table and starts a handshake timer that requests
 * the NORM1 and NORM2 scaling messages. Once both have arrived, it recomputes the input limits and
 * fetches every parameter with GET, and a second timer repeats any request that has no reply yet.
 * SetParams turns the edited text back into 16-bit target words and sends them with SET, while
 * status and graph replies update the status boxes, the controller state and the TraceManager
 * traces. Defining TRACE keeps the Trace.WriteLine calls in the build.
 */
#define TRACE

using System;

using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


namespace UARTControlPanel
{

	/// <summary>
	/// Summary description for StrategySCCBH.
	/// </summary>
	public class StrategySCCBH : System.Windows.Forms.UserControl, IStrategy
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
        private System.Windows.Forms.Label lblStartSpeed;
        private System.Windows.Forms.Label lblEndSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSlewRate;
        private System.Windows.Forms.Label lblSlewRate;
        private System.Windows.Forms.TextBox txtEndSpeed;
        private System.Windows.Forms.TextBox txtStartSpeed;
        /// <summary>
        /// Child control that holds the extra text boxes for the sensorless parameters; the
        /// constructor shows it only when the sensor type is SensorLess.
        /// </summary>
        private UARTControlPanel.SensorLessParams sensorLessParams;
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
        private Controller curController;
		/// <summary>
		/// Set by Initialize from its argument; GetDirectionSign, SetParams, AssingGetValues and
		/// InitGraphs read its radio buttons and graph button, so none of them may run before
		/// Initialize.
		/// </summary>
		MotorControlPanel parentWin = null;
		private SensorType sensorType = SensorType.SensorLess;
        /// <summary>
        /// Maps each SCCBHParamAddress key to its Parameter. Only the keys added in Initialize are
        /// present, so lookups for other keys, such as SPEED_REFERENCE, return null.
        /// </summary>
        Hashtable parameters = new Hashtable();
        System.Windows.Forms.Timer statusWord = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer getTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Control-information bytes passed to the constructor: the low nibble of index 1 selects
        /// the ramp type, and indexes 5 and 6 form the graph selection mask.
        /// </summary>
        byte[] ctrlInfo = null;
        /// <summary>
        /// Ramp type chosen once in the constructor; it changes how FREQ_INCR is scaled in
        /// GetScaleValue, GetTargetValue, AssingGetValues and GetUIValues, and which limits
        /// CalculateMinMax applies.
        /// </summary>
        private enum Ramp { Exponential, Linear };
        Ramp ramp = Ramp.Exponential;        
		bool cmdServiced = false;
        /// <summary>
        /// Counts getTimer retry rounds. GetParams resets it, and getTimer_Tick stops retrying
        /// after 75 rounds.
        /// </summary>
        int cmdReqCount = 0;
		private COMMANDS curCommand = COMMANDS.INIT;
        System.Windows.Forms.Timer cmdTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts cmdTimer ticks while NORM1 is still missing; it is reset to zero on every tick
        /// after NORM1 has arrived.
        /// </summary>
        int comCounter = 0;
        /// <summary>
        /// Scaling values taken from the NORM1 and NORM2 replies. They stay zero until those
        /// replies arrive, so GetScaleValue and CalculateMinMax give meaningful results only after
        /// both flags are set.
        /// </summary>
        double vDC = 0, iMax = 0, pwmCount = 0, fPWM = 0;
        double pP = 0, motorSpeedMax = 0, currScale = 0, speedScale = 0;
        /// <summary>
        /// graphFlag makes graph setup run only on the first GRAPH reply; norm1Flag and norm2Flag
        /// record which scaling replies CallBackFunction has accepted.
        /// </summary>
        bool graphFlag = false, norm1Flag = false, norm2Flag = false;
        /// <summary>
        /// Number of graph slots InitGraphs filled (0 to 3); PlotGraphData uses it to decide how
        /// many samples to convert.
        /// </summary>
        short NumofGraphsSelected = 0;
        private const int NomOfGraphs = 3;
        /// <summary>
        /// Per-slot scale factors set by InitGraphs and passed to GetUIValues for each incoming
        /// graph sample.
        /// </summary>
        float[] scaling = new float[NomOfGraphs];
        /// <summary>
        /// Per-slot conversion keys; GetUIValues chooses its formula from the key, not from the
        /// slot index.
        /// </summary>
        SCCBHParamAddress[] scaleAddr = new SCCBHParamAddress[NomOfGraphs];
        /// <summary>
        /// Byte values placed in buf[1] of GET and SET requests. A GET reply's byte 1 is cast back
        /// to this enum to find the matching Parameter.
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
            CURRENT_REF = 0x3F,
            COMPARE_VALUE = 0x9F
        };

        private enum SCCBHGraphIds
        {
            Speed,
            SpeedRef,
            SpeedEndRef,
            Current,
            DutyCycle,
            CompareValue,
            PIOutCurrent,
            PIOutSpeed
        };

		/// <summary>
		/// Picks the ramp type and the sensorless panel's visibility from the sensor type and
		/// ctrlInfo, sets the tooltips, and wires the two timers without starting them. For
		/// example, ctrlInfo[1] = 0x10 has a zero low nibble and selects Exponential, while 0x11
		/// selects Linear.
		/// </summary>
		public StrategySCCBH(SensorType sensorType, byte[] ctrlInfo)
		{
			InitializeComponent();
            this.ctrlInfo = ctrlInfo;
            this.sensorType = sensorType;
            if (this.sensorType == SensorType.SensorLess)
            {
                if (((ctrlInfo[1] & 0x0F) == 0))
                    ramp = Ramp.Exponential;
                else
                    ramp = Ramp.Linear;
                 
                sensorLessParams.Visible = true;
                // Passes the ramp name ("Exponential" or "Linear") so the sensorless panel can
                // label the frequency increment unit to match.
                sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
            }
            else
                sensorLessParams.Visible = false;
            SetToolTipInfo();
			curController = Controller.Instance;
            // getTimer ticks every 100 ms, but each re-request inside a tick also blocks for 100
            // ms, so one round takes longer than the interval.
            getTimer.Interval = 100;
            getTimer.Tick += new EventHandler(getTimer_Tick);

            // cmdTimer drives the NORM1/NORM2 handshake every 300 ms. Initialize starts it, and
            // cmdTimer_Tick stops it.
            cmdTimer.Interval = 300;
            cmdTimer.Tick += new EventHandler(cmdTimer_Tick);
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initializations

        /// <summary>
        /// Used to get the parameters on regular intervals.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void getTimer_Tick(object sender, EventArgs e)
        {
            // Stopping at the start keeps the timer from firing again while the blocking
            // re-requests below are running; it is restarted only if something is still missing.
            getTimer.Stop();
            bool full = true;
            // Requests again each parameter whose GET reply has not yet set DataIntact;
            // AssingGetValues sets the flag when the reply arrives.
            foreach (Parameter param in parameters.Values)
            {
                if (param.DataIntact == false)
                {
                    GetParam(param);
                    full = false;
                }
            }

            // With nothing missing, the short-circuit stops the timer without counting a round.
            // Otherwise the counter allows up to 75 rounds before it stops retrying.
            if (full == true || ++cmdReqCount >= 75)
            {
                getTimer.Stop();
            }
            else
            {
                getTimer.Start();
            }
        }
        
        /// <summary>
        /// Sends a 7-byte GRAPH request with only the command byte set; the reply, also 7 bytes, is
        /// handled in the GRAPH case of CallBackFunction.
        /// </summary>
        void graphTimer_Tick(object sender, EventArgs e)
        {
            byte[] buf = new byte[7];
            buf[0] = (byte)COMMANDS.GRAPH;
            SerialCom.SendData(buf);
        }

        /// <summary>
        /// Polls the target status with a 6-byte REGSTATUS request, and only while the serial port
        /// is open. The 6-byte reply is decoded in CallBackFunction.
        /// </summary>
        private void statusWord_Tick(object sender, EventArgs e)
        {
            if (SerialCom.IsOpen())
            {
                byte[] buf = new byte[6];
                buf[0] = (byte)COMMANDS.REGSTATUS;
                SerialCom.SendData(buf);
            }
        }
        /// <summary>
        /// Attaches one shared tooltip text to the status-word group, its caption and all sixteen
        /// bit boxes and labels. The Hall and sensorless texts differ only in what bit 4 means.
        /// </summary>
        private void SetToolTipInfo()
        {
            ToolTip tt = new ToolTip();
            string str = "";
            if (sensorType == SensorType.Hall)
                str = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
            else
                str = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";

            tt.SetToolTip(this.grpStatusWordInfo, str);
            tt.SetToolTip(this.lblStatusWord, str);
            for (int count = 0; count < 8; count++)
            {
                // Finds controls by their designer Name ("tbSWBit0" to "tbSWBit7", "lblSWBit0" to
                // "lblSWBit7"), so renaming them in the designer would break this lookup.
                tt.SetToolTip(this.grpStatusWordInfo.Controls["tbSWBit" + count], str);
                tt.SetToolTip(this.grpStatusWordInfo.Controls["lblSWBit" + count], str);
            }
            // Keeps each tooltip visible for 10000 ms, that is 10 seconds.
            tt.AutoPopDelay = 10000;
        }
        /// <summary>
		/// This method initializes all the controls and variables required.
		/// </summary>
		/// <param name="init"></param>
		/// <returns></returns>
		public bool Initialize(System.Object init)
		{
			try
			{
                // The argument must be the owning MotorControlPanel; any other type throws on the
                // cast and ends in the catch below, which returns false.
                parentWin = (MotorControlPanel)init;
                Parameter param = null;
                
                // Each Parameter is created with the same address as its enum key and attached to
                // its text box through Tag, which is how Data_Validation finds the range to check.
                // These starting limits stay in force until CalculateMinMax replaces them after
                // NORM2.
                param = new Parameter(0.0f, 0x28);       
                param.MinValue = 0.0f; param.MaxValue = 43900.0f;
                txtStartSpeed.Tag = param;
                // Hashtable.Add throws on a duplicate key, so calling Initialize a second time on
                // the same instance fails and returns false.
                parameters.Add(SCCBHParamAddress.START_SPEED, param);

                param = new Parameter(0.0f, 0x8C);                
                param.MinValue = 0.0f; param.MaxValue = 43900.0f;
                txtEndSpeed.Tag = param;
                parameters.Add(SCCBHParamAddress.END_SPEED, param);

                param = new Parameter(0.0f, 0x8E);                
                param.MinValue = 4.0f; param.MaxValue = 30000.0f;
                txtSlewRate.Tag = param;
                parameters.Add(SCCBHParamAddress.SLEW_RATE, param);

                param = new Parameter(0.0f, 0x92);
                param.MinValue = 0.0f; param.MaxValue = 64.0f;
                txtpropGainSpeed.Tag = param;
                parameters.Add(SCCBHParamAddress.PROP_GAIN_SPEED, param);

                param = new Parameter(0.0f, 0x94);
                param.MinValue = 0.0f; param.MaxValue = 1.0f;
                txtIntegGainSpeed.Tag = param;
                parameters.Add(SCCBHParamAddress.INTEG_GAIN_SPEED, param);

                param = new Parameter(0.0f, 0x2A);
                param.MinValue = 0.0f; param.MaxValue = 64.0f;
                txtPropGainCurrent.Tag = param;
                parameters.Add(SCCBHParamAddress.PROP_GAIN_CURRENT, param);

                param = new Parameter(0.0f, 0x96);                
                param.MinValue = 0.0f; param.MaxValue = 1.0f;
                txtIntegGainCurrent.Tag = param;
                parameters.Add(SCCBHParamAddress.INTEG_GAIN_CURRENT, param);

                // The six sensorless parameters exist only in SensorLess mode. In Hall mode the
                // table holds 8 entries (7 plus DIRECTION), and the sensorless table has 14.
                if (sensorType == SensorType.SensorLess)
                {
                    param = new Parameter(0.0f, 0x80);
                    param.MinValue = 0.00f; param.MaxValue = 40.0f;
                    sensorLessParams.TxtStartFreq.Tag = param;
                    parameters.Add(SCCBHParamAddress.START_FREQ, param);

                    param = new Parameter(0.0f, 0x88);
                    parameters.Add(SCCBHParamAddress.BEMF_CHECK_FREQ, param);
                    param.MinValue = 0.0f; param.MaxValue = 100.0f;
                    sensorLessParams.TxtBemfCheckFreq.Tag = param;

                    param = new Parameter(0.0f, 0x8A);
                    param.MinValue = 0.0f; param.MaxValue = 100.0f;
                    sensorLessParams.TxtBemfEndFreq.Tag = param;                    
                    parameters.Add(SCCBHParamAddress.BEMF_END_FREQ, param);

                    param = new Parameter(0.0f, 0x84);
                    param.MinValue = 0.0036f; param.MaxValue = 100.0f;
                    sensorLessParams.TxtVoltageIncr.Tag = param;
                    parameters.Add(SCCBHParamAddress.VOLTAGE_INCR, param);

                    param = new Parameter(0.0f, 0x82);
                    param.MinValue = 0.00002f; param.MaxValue = 20000.0f;
                    sensorLessParams.TxtFreqIncr.Tag = param;
                    parameters.Add(SCCBHParamAddress.FREQ_INCR, param);

                    param = new Parameter(0.0f, 0x86);
                    param.MinValue = 0.00f; param.MaxValue = 100.0f;
                    sensorLessParams.TxtStartDC.Tag = param;
                    parameters.Add(SCCBHParamAddress.START_DUTY_CYCLE, param);
                }

                // DIRECTION has no text box or range; SetParams fills its value from the parent's
                // radio buttons, and AssingGetValues updates those buttons from a GET reply.
                param = new Parameter(0.0f, 0x2E);
                parameters.Add(SCCBHParamAddress.DIRECTION, param);

                // Sends the first NORM1 request at once; cmdTimer then repeats it until a reply
                // arrives and moves on to NORM2.
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
                cmdTimer.Start();

                return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Initialization failed "+ ex.Message);
                return false;
			}
		}	

        /// <summary>
        /// Used to get the NORM 1 and 2 messages from the target.
        /// </summary>
        /// <param name="infoType"></param>
        /// <param name="mesgSize"></param>
        private void RequestData(COMMANDS infoType,MESSAGESIZE mesgSize)
        {
            // The buffer length comes from the message-size enum. Only the command byte is set,
            // and the remaining bytes stay zero.
            byte[] buf = new byte[(short)mesgSize];
            buf[0] = (byte)infoType;
            SerialCom.SendData(buf);
        }

        /// <summary>
        /// This method requests for the requied parameters from 
        /// the target.
        /// </summary>
        /// <returns></returns>
        public object GetParams()
        {
            // Make all the parameters as incomplete
            foreach (Parameter param in parameters.Values)
            {
                // Clearing every DataIntact flag first lets getTimer_Tick tell which replies are
                // still missing once the requests have gone out.
                param.DataIntact = false;
            }
            
            byte[] buf = new byte[4];

            // Sends one 4-byte GET per parameter, with bytes 2 and 3 left zero. The 100 ms sleep
            // paces the requests and blocks the calling thread, for example about 1.4 s for the 14
            // sensorless parameters.
            foreach (Parameter param in parameters.Values)
            {
                buf[0] = (byte)COMMANDS.GET;
                buf[1] = param.Addr;
                SerialCom.SendData(buf);
                Thread.Sleep(100);
            }

            // Resets the retry budget before getTimer starts re-requesting any parameter whose
            // reply does not arrive.
            cmdReqCount = 0;
            getTimer.Start();

            // Always returns null; the values arrive later through CallBackFunction and
            // AssingGetValues.
            return null;
        }

        /// <summary>
        /// This method sends the request to get a single parameter from the 
        /// target.
        /// </summary>
        /// <param name="param"></param>
        private void GetParam(Parameter param)
        {
            // Same 4-byte GET request as in GetParams, including the blocking 100 ms pause after
            // each send.
            byte[] buf = new byte[4];
            buf[0] = (byte)COMMANDS.GET;
            buf[1] = param.Addr;
            SerialCom.SendData(buf);
            Thread.Sleep(100);
        }

        /// <summary>
        /// This method is used to set the values to the 
        /// required parameters.
        /// </summary>
        /// <param name="dataVals"></param>
        /// <returns></returns>
        public bool SetParams(System.Object dataVals)
        {
            // The buffer is reused for every parameter; bytes 0 and 1 are overwritten each time,
            // and bytes 2 and 3 receive the big-endian value word.
            byte[] buf = new byte[4];
            float sdata = 0;
            bool parseFlag;
            short data = 0;
            byte msb = 0, lsb = 0;
            // Keys come out in Hashtable order, not in the order Initialize added them, so the SET
            // messages are sent in that order. The 50 ms sleep paces each send.
            foreach (SCCBHParamAddress item in parameters.Keys)
            {
                Thread.Sleep(50);
                if (parameters.Contains(item))
                {
                    Parameter param = (Parameter)parameters[item];
                    buf[0] = (byte)COMMANDS.SET;
                    buf[1] = param.Addr;
                    parseFlag = false;

                    // Each case reads its text box, parses it and converts it with GetTargetValue,
                    // using the Parameter's Scale. That Scale is set by the first GET reply for
                    // the parameter.
                    switch (item)
                    {
                        case SCCBHParamAddress.SLEW_RATE:
                            // If the text does not parse, parseFlag is set and nothing is sent
                            // for this parameter.
                            ParseString(txtSlewRate.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.SLEW_RATE, param.Scale);
                            break;
                        case SCCBHParamAddress.VOLTAGE_INCR:
                            ParseString(sensorLessParams.TxtVoltageIncr.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.VOLTAGE_INCR, param.Scale);
                            break;
                        case SCCBHParamAddress.FREQ_INCR:
                            ParseString(sensorLessParams.TxtFreqIncr.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.FREQ_INCR, param.Scale);
                            break;
                        case SCCBHParamAddress.BEMF_CHECK_FREQ:
                            ParseString(sensorLessParams.TxtBemfCheckFreq.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.BEMF_CHECK_FREQ, param.Scale);
                            break;
                        case SCCBHParamAddress.BEMF_END_FREQ:
                            ParseString(sensorLessParams.TxtBemfEndFreq.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.BEMF_END_FREQ, param.Scale);
                            break;
                        case SCCBHParamAddress.START_FREQ:
                            ParseString(sensorLessParams.TxtStartFreq.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.START_FREQ, param.Scale);
                            break;
                        case SCCBHParamAddress.START_SPEED:
                            ParseString(txtStartSpeed.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.START_SPEED, param.Scale);
                            break;
                        case SCCBHParamAddress.END_SPEED:
                            ParseString(txtEndSpeed.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.END_SPEED, param.Scale);
                            break;
                        case SCCBHParamAddress.START_DUTY_CYCLE:
                            ParseString(sensorLessParams.TxtStartDC.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.START_DUTY_CYCLE, param.Scale);
                            break;
                        case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                            ParseString(txtIntegGainCurrent.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.INTEG_GAIN_CURRENT, param.Scale);
                            break;
                        case SCCBHParamAddress.INTEG_GAIN_SPEED:
                            ParseString(txtIntegGainSpeed.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.INTEG_GAIN_SPEED, param.Scale);
                            break;
                        case SCCBHParamAddress.PROP_GAIN_CURRENT:
                            ParseString(txtPropGainCurrent.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.PROP_GAIN_CURRENT, param.Scale);
                            break;
                        case SCCBHParamAddress.PROP_GAIN_SPEED:
                            ParseString(txtpropGainSpeed.Text.Trim(), out parseFlag, out sdata);
                            data = GetTargetValue(sdata, SCCBHParamAddress.PROP_GAIN_SPEED, param.Scale);
                            break;                       
                         
                    }
                    // Skips the SET for a field that is empty or not numeric, leaving the target's
                    // current value unchanged.
                    if (parseFlag)
                        continue;

                    param.Value = sdata;
                    // DIRECTION has no case above, so its word comes from the parent's radio
                    // buttons: 8 for backward, 0 for forward, the same values DirectionChanged
                    // sends.
                    if (SCCBHParamAddress.DIRECTION == item)
                    {
                        if (this.parentWin.RadioBackWard.Checked == true)
                        {
                            data = 8;
                        }
                        else
                        {
                            data = 0;
                        }
                    }
                    // Splits the word big-endian into buf[2] and buf[3]. For example, 768 (0x0300)
                    // is sent as msb 3 and lsb 0, and -1 as 0xFF, 0xFF.
                    lsb = (byte)(data & 0xFF);
                    msb = (byte)(data >> 8);
                    buf[2] = msb;
                    buf[3] = lsb;
                    SerialCom.SendData(buf);
                }
            }

            return true;
        }
        /// <summary>
        /// This method is used for converting the incoming real values
        /// to the target's range of internal values.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private short GetTargetValue(float data, SCCBHParamAddress param, float scale)
        {
            // Inverts the conversions in AssingGetValues: linear values are divided by the scale,
            // rate-type values use scale divided by the value, and the gains are fixed-point.
            // Casting to short truncates toward zero.
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.START_FREQ:
                case SCCBHParamAddress.START_DUTY_CYCLE:
                case SCCBHParamAddress.BEMF_CHECK_FREQ:
                case SCCBHParamAddress.BEMF_END_FREQ:
                case SCCBHParamAddress.END_SPEED:
                    // Linear conversion. For example, a speed of 1000 with a scale of 4.8 gives
                    // (short)208.33 = 208.
                    return (short)(data / scale);
                case SCCBHParamAddress.VOLTAGE_INCR:                    
                    // Reciprocal conversion, as for SLEW_RATE: the target holds scale divided by
                    // the user's value, so a larger increment sends a smaller word.
                    return (short)((1 / data) * scale);
                case SCCBHParamAddress.FREQ_INCR:
                    // Exponential ramps store scale divided by the square root of the value. With
                    // fPWM = 20000, the scale is sqrt(40000) = 200, so an entry of 4 is sent as
                    // 200/2 = 100. Linear ramps store scale divided by the value.
                    if (ramp == Ramp.Exponential)
                    {
                        return (short)(scale / Math.Sqrt(data));
                    }
                    else if (ramp == Ramp.Linear)
                    {
                        return (short)(scale / data);
                    }
                    break;
                case SCCBHParamAddress.SLEW_RATE:                    
                    // The slew rate is also reciprocal. For example, with a scale of 96000 and an
                    // entry of 400, the word is 240.
                    return (short)(1 / data * scale);                    
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                case SCCBHParamAddress.PROP_GAIN_SPEED:
                    // The proportional gains use a fixed step of 1/512 (0.001953125). For example,
                    // 1.5 is sent as 768, and the 64.0 maximum would be 32768, one past
                    // short.MaxValue, so the word is capped at short.MaxValue.
                    return (short)Math.Min(data / 0.001953125, short.MaxValue);
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // Integral gains are Q15-style: the value is multiplied by 32767 and rounded,
                    // so 1.0 gives 32767 and 0.5 gives 16384.
                    return (short)(Math.Round(data * 32767f)); 
                
            }
            // Reached only when an address has no case, or when FREQ_INCR falls through because
            // neither ramp matched.
            return 0;
        }
        /// <summary>
        /// Runs the handshake, one request per 300 ms tick: NORM1 until its reply sets norm1Flag,
        /// then NORM2 (sent with the NORM1 buffer size) until norm2Flag is also set.
        /// </summary>
        void cmdTimer_Tick(object sender, EventArgs e)
        {            
            comCounter++;            
            if (norm1Flag == false)
            {
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
            } if (norm1Flag == true)
            {   
                // Once NORM1 has arrived the counter is reset on every tick, so the 75-tick limit
                // below bounds only the wait for NORM1 (75 × 300 ms = 22.5 s).
                comCounter = 0;                
                RequestData(COMMANDS.NORM2, MESSAGESIZE.NORM1);
            }
            // With both scaling messages received, the handler detaches and stops the timer and
            // calls GetParams. Ordering matters: GET replies are scaled with the NORM values.
            if ((norm2Flag == true) && (norm1Flag == true))
            {                
                comCounter = 0;
                cmdTimer.Tick -= new EventHandler(cmdTimer_Tick);
                cmdTimer.Stop();
                GetParams();
            }
            // Stops retrying after 75 ticks without NORM1, leaving the panel without scaling data
            // or parameter values.
            if (comCounter >= 75)
            {                
                comCounter = 0;
                cmdTimer.Stop();
            }
        }
        #endregion

        #region Other Handlers

        /// <summary>
        /// This method handles the data that is updated thorough the 
        /// receive data thread of the serial port.
        /// This gets all the parameters and assings to the
        /// respective parameters in the Hash table.
        /// 
        /// This is a delegate mathod that is called by the delegate in
        /// the main window. The serial data thread connects to the main
        /// window, so it can able to call the delegate.
        /// </summary>
        /// <param name="dat"></param>
        public void CallBackFunction(System.Object dat)
        {
            // The first byte selects the reply type, and each case checks the exact reply length
            // (GET 4, NORM1 and NORM2 8, REGSTATUS 6, GRAPH 7) before decoding, so short or long
            // buffers are ignored.
            byte[] dataBuf = (byte[])dat;
            short data;
            TargetState state;            
            CTrapHandled trapState;
            int graphSel;
            short speedOut,speedRef,speedEndRef;
            
            switch ((COMMANDS)dataBuf[0])
            {
                case COMMANDS.GET:
                    if (dataBuf.Length == 4)
                        AssingGetValues(dataBuf);
                    break;
                case COMMANDS.NORM1:
                    if (dataBuf.Length == 8)
                    {
                        norm1Flag = true;
                        // NORM1 layout, with big-endian 16-bit fields: byte 1 is pP, bytes 2–3
                        // currScale, bytes 4–5 iMax, bytes 6–7 vDC. Setting the flag lets
                        // cmdTimer_Tick move on to NORM2.
                        GetValue(dataBuf[6], dataBuf[7], out data);
                        vDC = data;
                        System.Diagnostics.Trace.WriteLine("VDC " + vDC.ToString());
                        GetValue(dataBuf[4], dataBuf[5], out data);
                        iMax = data;
                        System.Diagnostics.Trace.WriteLine("iMax " + iMax.ToString());
                        GetValue(dataBuf[2], dataBuf[3], out data);
                        currScale = data;
                        System.Diagnostics.Trace.WriteLine("currScale " + currScale.ToString());                        
                        // A single unsigned byte, so pP ranges from 0 to 255.
                        pP = dataBuf[1];
                        System.Diagnostics.Trace.WriteLine("Pp " + pP.ToString());
                    }
                    break;
                 
                case COMMANDS.NORM2:
                    if (dataBuf.Length == 8)
                    {
                        norm2Flag = true;
                        // NORM2 layout: byte 1 is speedScale, bytes 2–3 motorSpeedMax, bytes 4–5
                        // fPWM, bytes 6–7 pwmCount. Because GetValue returns a short, a field
                        // above 32767 arrives negative; for example, 0x9C40 becomes -25536.
                        GetValue(dataBuf[6], dataBuf[7], out data);
                        pwmCount = data;
                        System.Diagnostics.Trace.WriteLine("pwmCount " + pwmCount.ToString());
                        GetValue(dataBuf[4], dataBuf[5], out data);
                        fPWM = data;
                        System.Diagnostics.Trace.WriteLine("fpwm " + fPWM.ToString());
                        GetValue(dataBuf[2], dataBuf[3], out data);
                        motorSpeedMax = data;
                        System.Diagnostics.Trace.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                        speedScale = dataBuf[1];
                        System.Diagnostics.Trace.WriteLine("speedscale " + speedScale.ToString());
                        // Recomputes the input limits now that both scaling messages are in. This
                        // uses the NORM1 fields too, so it relies on NORM1 having arrived first,
                        // which the handshake order ensures.
                        CalculateMinMax();
                    }
                    break;
                case COMMANDS.REGSTATUS:
                    // The state defaults to STOP with the trap marked handled; the status bits
                    // below may override either value.
                    state = TargetState.STOP;
                    trapState = CTrapHandled.YES;
                    
                    short rtSpeed = 0;
                    if (dataBuf.Length == 6)
                    {
                        // decode speed
                        GetValue(dataBuf[2], dataBuf[3], out rtSpeed);
                        // Bytes 2–3 hold the signed raw speed, shown with the direction sign and
                        // speed scale applied. For example, raw 500 with a scale of 4.8 in reverse
                        // shows (short)(-2400.0) = -2400.
                        tbRTSpeed.Text = (short)(GetDirectionSign() * rtSpeed * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE)) + "";
                        
                        // decode info
                        data = dataBuf[1];

                        // Bit 0 gives STOP and bit 1 gives START. Bit 1 is tested second, so START
                        // wins if both are set.
                        if ((data & 0x01) != 0)
                        {
                            state = TargetState.STOP;
                        }
                        tbSWBit0.Text = ((data & 0x01) == 0) ? "0" : "1";
                        if ((data & 0x02) != 0)
                        {
                            state = TargetState.START;
                        }
                        tbSWBit1.Text = ((data & 0x02) == 0) ? "0" : "1";
                        tbSWBit2.Text = ((data & 0x04) == 0) ? "0" : "1";
                        // Bit 3 marks a trap that is not yet handled, which is passed on to the
                        // controller as CTrapHandled.NO.
                        if ((data & 0x08) != 0)
                        {
                            trapState = CTrapHandled.NO;
                        }
                        tbSWBit3.Text = ((data & 0x08) == 0) ? "0" : "1";
                        // Bits 4 to 7 are always shown as X, whatever the target sends in those
                        // positions.
                        tbSWBit4.Text = "X";
                        tbSWBit5.Text = "X";
                        tbSWBit6.Text = "X";
                        tbSWBit7.Text = "X";

                        // Reports the decoded state to the trace manager and the controller on
                        // every status reply, even when the state has not changed.
                        TraceManager.Instance.InitThreads(state);
                        curController.StateChanged(state, trapState);
                    }
                    break;

                case COMMANDS.GRAPH:
                    if (dataBuf.Length == 7)
                    {
                        // Graph setup runs only on the first GRAPH reply. The selection mask is
                        // ctrlInfo[5] shifted into the high byte, OR'd with ctrlInfo[6], but
                        // InitGraphs tests only bits 0–7, so only ctrlInfo[6] affects the result.
                        if (!graphFlag)
                        {
                            graphFlag = true;
                            graphSel = ctrlInfo[5];
                            graphSel <<= 8;
                            graphSel |= ctrlInfo[6];
                            // isGraphsInitDone is false only while InitGraphs rebuilds the traces,
                            // so TraceManager can see that setup is in progress.
                            TraceManager.Instance.isGraphsInitDone = false;
                            InitGraphs(graphSel);
                            TraceManager.Instance.isGraphsInitDone = true;
                        }
                        // Each GRAPH reply carries three big-endian samples, in bytes 1–2, 3–4 and
                        // 5–6, which are plotted in slot order.
                        GetValue(dataBuf[1], dataBuf[2], out speedOut);
                        GetValue(dataBuf[3], dataBuf[4], out speedRef);                        
                        GetValue(dataBuf[5], dataBuf[6], out speedEndRef);                        
                        PlotGraphData(speedOut, speedRef, speedEndRef);
                    }
                    break; 
            }
        }
        /// <summary>
        /// Returns -1 when the parent's backward radio button is checked, and 1 otherwise. Speeds
        /// are shown and plotted with this sign.
        /// </summary>
        private int GetDirectionSign()
        {
            return (this.parentWin.RadioBackWard.Checked == true) ? -1 : 1;
        }
        /// <summary>
        /// Converts the selected number of samples to display units and pads the unused trace
        /// inputs with 0.
        /// </summary>
        private void PlotGraphData(short data0, short data1, short data2)
        {
            // One or two selections fill the first one or two traces. A count of zero or three
            // falls into the default case, which converts all three samples.
            switch (NumofGraphsSelected)
            {
                case 1:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), 0, 0);                    
                    break;
                case 2:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), GetUIValues(data1, scaling[1], scaleAddr[1]), 0);                    
                    break;
                default:
                    TraceManager.Instance.AddDataToTrace(GetUIValues(data0, scaling[0], scaleAddr[0]), GetUIValues(data1, scaling[1], scaleAddr[1]), GetUIValues(data2, scaling[2], scaleAddr[2]));
                    break;
            }

        }
        /// <summary>
        /// Replaces the Initialize limits with limits derived from the NORM1 and NORM2 values.
        /// Data_Validation reads these to accept or reject input. The null checks skip sensorless
        /// entries that are missing in Hall mode.
        /// </summary>
        private void CalculateMinMax()
        {
            Parameter param = null;
            param = (Parameter)parameters[SCCBHParamAddress.START_SPEED];
            if (param != null)
            {
                param.MinValue = 0.0f;
                // Speed limit = floor(32000 × speed scale). For example, pwmCount 1000 and
                // speedScale 3 give a scale of max(4.8, 3) = 4.8 and a maximum of 153600.
                param.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE));
            }
            param = (Parameter)parameters[SCCBHParamAddress.END_SPEED];
            if (param != null)
            {
                param.MinValue = 0.0f;
                param.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE));
            }
            param = (Parameter)parameters[SCCBHParamAddress.SLEW_RATE];
            if (param != null)
            {
                param.MinValue = 4.0f;
                // The slew-rate maximum is fPWM × speedScale, capped at 30000. For example, 20000
                // × 3 = 60000 is capped to 30000.
                param.MaxValue = (float)((fPWM * speedScale) > 30000 ? 30000 : (fPWM *speedScale));
            }
            param = (Parameter)parameters[SCCBHParamAddress.START_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                // The start-frequency maximum scales with pP; for example, pP = 4 allows up to 40.
                param.MaxValue = (float)(10 * pP);
            }
            param = (Parameter)parameters[SCCBHParamAddress.BEMF_CHECK_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }
            param = (Parameter)parameters[SCCBHParamAddress.BEMF_END_FREQ];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }
            param = (Parameter)parameters[SCCBHParamAddress.START_DUTY_CYCLE];
            if (param != null)
            {
                param.MinValue = 0;
                param.MaxValue = 100;
            }
            param = (Parameter)parameters[SCCBHParamAddress.VOLTAGE_INCR];
            if (param != null)
            {
                param.MinValue = 0.00306f;
                // The same expression as the VOLTAGE_INCR scale in GetScaleValue. For example, vDC
                // 300, fPWM 20000 and pwmCount 1000 give 600.
                param.MaxValue = (float)((vDC * fPWM) / pwmCount / 10.0);
            }
            param = (Parameter)parameters[SCCBHParamAddress.FREQ_INCR];
            if (param != null)
            {
                // Linear ramps use a fixed range from 0.00196 to 64. Exponential ramps derive
                // theirs from fPWM.
                if (ramp == Ramp.Linear)
                {
                    param.MinValue = 0.00196f;
                    param.MaxValue = 64.0f;
                }
                else 
                {
                    // fPWM / 2^29 is below 1 for any fPWM up to 2^29, so the ceiling makes the
                    // minimum 1 for any positive fPWM. The maximum is 2 × fPWM, capped at 30000.
                    param.MinValue = (float)Math.Ceiling(fPWM / Math.Pow(2, 29));
                    param.MaxValue = (float)((2 * fPWM) > 30000 ? 30000 : (2 * fPWM));
                    
                }
            }
        }
        /// <summary>
        /// Handles a GET reply: byte 1 is the address, and bytes 2–3 the big-endian raw value. It
        /// converts the raw value to user units, stores it in the Parameter and shows it in the
        /// matching text box.
        /// </summary>
        private void AssingGetValues(byte[] dataBuf)
        {
            SCCBHParamAddress item = (SCCBHParamAddress)dataBuf[1];
            short temp;
            // Replies whose address is not in the table are ignored, because the key check below
            // fails for them.
            Parameter param = (Parameter)parameters[item];
            
            if (parameters.ContainsKey(item))
            {
                GetValue(dataBuf[2], dataBuf[3], out temp);
                
                 // Stores the scale from the current NORM values. SetParams later uses this same
                 // Scale to convert edited text back to raw units.
                 param.Scale = GetScaleValue(item);
                // Marking the parameter intact stops getTimer_Tick from requesting it again.
                param.DataIntact = true;
                switch (item)
                {
                    case SCCBHParamAddress.SLEW_RATE:
                        // Reciprocal decoding that matches GetTargetValue. For example, a raw 240
                        // with a scale of 96000 shows 400.
                        param.Value = (float)Math.Round((1.0 / (temp)) * param.Scale);
                        txtSlewRate.Text = param.Value + "";
                        break;
                    case SCCBHParamAddress.VOLTAGE_INCR:
                        param.Value = (float)((1.0 / (temp)) * param.Scale);                        
                        sensorLessParams.TxtVoltageIncr.Text = string.Format("{0:0.00}", param.Value);
                        break;
                    case SCCBHParamAddress.FREQ_INCR:
                        if (ramp == Ramp.Exponential)
                        {
                            // Exponential ramps square scale/raw. With scale sqrt(2 × fPWM), this
                            // equals 2 × fPWM / raw²; for example, raw 100 with fPWM 20000 gives
                            // 4.
                            param.Value = (float)Math.Pow((1.0 / (temp)) * param.Scale, 2);
                        }
                        else if (ramp == Ramp.Linear)
                        {
                            // Linear ramps use 64/raw, the same 64 that GetScaleValue returns as
                            // the linear scale; for example, raw 16 gives 4.
                            param.Value = (float)((1.0 / (temp)) * 64.0);
                        }
                        sensorLessParams.TxtFreqIncr.Text = string.Format("{0:0.00}", param.Value);
                        break;
                    case SCCBHParamAddress.BEMF_CHECK_FREQ:
                        param.Value = (float)Math.Round(temp * param.Scale);
                        sensorLessParams.TxtBemfCheckFreq.Text = param.Value + "";
                        break;                        
                    case SCCBHParamAddress.BEMF_END_FREQ:
                        param.Value = (float)Math.Round(temp * param.Scale);                      
                        sensorLessParams.TxtBemfEndFreq.Text = param.Value + "";
                        break;
                    case SCCBHParamAddress.START_FREQ:
                        param.Value = (float)Math.Round(temp * param.Scale);                        
                        sensorLessParams.TxtStartFreq.Text = param.Value + "";
                        break;
                    case SCCBHParamAddress.SPEED_REFERENCE:
                        tbRTSpeed.Text = temp + "";
                        break;
                    case SCCBHParamAddress.START_SPEED:
                        param.Value = (float)Math.Round(temp * param.Scale);                        
                        txtStartSpeed.Text =  param.Value + "";
                        break;
                    case SCCBHParamAddress.END_SPEED:
                        param.Value = (float)Math.Round(temp * param.Scale);                        
                        txtEndSpeed.Text = param.Value + "";
                        break;
                    case SCCBHParamAddress.START_DUTY_CYCLE:
                        param.Value = (float)Math.Round(temp * param.Scale);
                        sensorLessParams.TxtStartDC.Text = param.Value + "";
                        break;
                    case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                        // Divides by 32767, the inverse of the Q15-style encoding; for example,
                        // 16384 shows as 0.5000.
                        param.Value = (float)(temp / 32767.0);
                        txtIntegGainCurrent.Text = string.Format("{0:0.0000}", param.Value);
                        break;
                    case SCCBHParamAddress.INTEG_GAIN_SPEED:
                        param.Value = (float)(temp / 32767.0);
                        txtIntegGainSpeed.Text = string.Format("{0:0.0000}", param.Value);
                        break;
                    case SCCBHParamAddress.PROP_GAIN_SPEED:
                        // Proportional gains are raw × 1/512; for example, 768 shows as 1.5000.
                        param.Value = (float)(temp * param.Scale);
                        txtpropGainSpeed.Text = string.Format("{0:0.0000}", param.Value);
                        break;
                    case SCCBHParamAddress.PROP_GAIN_CURRENT:
                        param.Value = (float)(temp * param.Scale);
                        txtPropGainCurrent.Text = string.Format("{0:0.0000}", param.Value);
                        break;
                    case SCCBHParamAddress.DIRECTION:
                        // Only the low byte is checked: 8 selects backward and 0 forward, and any
                        // other value leaves the radio buttons unchanged.
                        if (dataBuf[3] == 8)
                        {
                            parentWin.RadioBackWard.Checked = true;
                        } else if (dataBuf[3] == 0)
                        {
                            parentWin.RadioForward.Checked = true;
                        }
                        break;
                    
                       
                }
            }
        }
        /// <summary>
        /// Turns a raw graph sample into display units using the slot's conversion key. Keys with
        /// no case, such as COMPARE_VALUE, fall through and return the raw sample unchanged.
        /// </summary>
        private float GetUIValues(short data,float scale,SCCBHParamAddress param)
        {
            switch (param)
            {
                case SCCBHParamAddress.SLEW_RATE:
                    return (float)Math.Round(1.0 / (data) * scale);
                case SCCBHParamAddress.VOLTAGE_INCR:
                    return (float)Math.Floor((1.0/(data))*scale);
                case SCCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        // Exponential frequency increments are squared and floored; for example,
                        // raw 100 with a scale of 200 gives 4.
                        return (float)Math.Floor(Math.Pow((1.0 / (data) * scale), 2));
                    }
                    else if (ramp == Ramp.Linear)
                    {
                        return (float)Math.Floor(Math.Pow((1.0 / (data) * 64.0), 2));
                    }
                    break;
                case SCCBHParamAddress.BEMF_CHECK_FREQ:
                    return (float)Math.Round(data * scale);
                case SCCBHParamAddress.BEMF_END_FREQ:
                    return  (float)Math.Round(data * scale);
                case SCCBHParamAddress.START_FREQ:
                    return (float)Math.Round(data * scale);
                case SCCBHParamAddress.SPEED_REFERENCE:                    
                    // Speed samples ignore the scale argument and always use the current speed
                    // scale, with the direction sign applied.
                    return (float)(GetDirectionSign() * data * GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE));                    
                case SCCBHParamAddress.START_SPEED:                    
                    return (float)Math.Round(GetDirectionSign() * data * scale);
                case SCCBHParamAddress.END_SPEED:
                    return (float)Math.Round(GetDirectionSign() * data * scale); 
                case SCCBHParamAddress.START_DUTY_CYCLE:
                    return  (float)Math.Round(data * scale);
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                    return (float)(data * scale);
                case SCCBHParamAddress.PROP_GAIN_SPEED:
                    return (float)(data * scale);
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                    return (float)(data / 32767.0);
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    return (float)(data / 32767.0);
                case SCCBHParamAddress.CURRENT_REF:
                    return (float)(data * scale);
            }
            return data;
        }
        /// <summary>
        /// Returns the factor that multiplies (or, for reciprocal types, divides) a raw target
        /// value to give user units. Every result depends on the NORM fields, so it is meaningful
        /// only after both scaling messages have arrived.
        /// </summary>
        private float GetScaleValue(SCCBHParamAddress param)
        {
            float val = 0;
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:                    
                case SCCBHParamAddress.END_SPEED:
                    // The speed scale is the larger of 4800/pwmCount and speedScale. For example,
                    // pwmCount 1000 and speedScale 3 give max(4.8, 3) = 4.8.
                    val = (float)(4800/pwmCount < speedScale ? speedScale : (4800/pwmCount));                    
                    break;
                case SCCBHParamAddress.START_FREQ:                    
                case SCCBHParamAddress.BEMF_CHECK_FREQ:
                case SCCBHParamAddress.BEMF_END_FREQ:
                    // The frequency-type parameters use 64/fPWM; for example, fPWM 20000 gives
                    // 0.0032 per raw count.
                    val = (float)(64.0 / fPWM);
                    break;
                case SCCBHParamAddress.VOLTAGE_INCR:
                    // The voltage increment scale is vDC × fPWM / pwmCount / 10, the same
                    // expression CalculateMinMax uses for its upper limit.
                    val = (float)((vDC * fPWM) / pwmCount / 10.0);
                    break;
                case SCCBHParamAddress.FREQ_INCR:                    
                    if (ramp == Ramp.Exponential)
                    {
                        // Exponential ramps use sqrt(2 × fPWM), for example 200 for 20000. Linear
                        // ramps use a constant 64.
                        val = (float)Math.Sqrt(2 * fPWM);
                    }
                    else if (ramp == Ramp.Linear)
                    {
                        val = 64.0f;
                    }
                    break;
                case SCCBHParamAddress.START_DUTY_CYCLE:
                    // Duty cycle in percent per count; for example, pwmCount 1000 gives 0.1 % per
                    // raw count.
                    val = (float)((1.0 / pwmCount) * 100);
                    break;
                case SCCBHParamAddress.SLEW_RATE:
                    // The slew scale is the speed scale times fPWM; for example, 4.8 × 20000 =
                    // 96000.
                    val = (float)(GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE) * fPWM);
                    break;
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                case SCCBHParamAddress.PROP_GAIN_SPEED:                    
                    // The proportional gains have a fixed step of 1/512; the integral gains use
                    // about 1/32768.
                    val =  0.001953125f;
                    break;
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    val = 0.0000305176f;                    
                    break;
                case SCCBHParamAddress.SPEED_REFERENCE:
                    val = (float)(4800 / pwmCount < speedScale ? speedScale : (4800 / pwmCount));
                    break;
                case SCCBHParamAddress.CURRENT_REF:
                    // Current scale = iMax / 2^13 / currScale; for example, iMax 8192 with
                    // currScale 1 gives 1.0 per raw count.
                    val = (float)(iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;
                
            }
            // Writes every computed scale to the console, including each call made during graph
            // plotting.
            Console.WriteLine(val.ToString());
            return val;
        }

        #endregion

        #region Control Updations
        /// <summary>
        /// Only DISCONNECT disables the inputs and resets the displays to placeholders. CONNECT,
        /// START and STOP all enable them again.
        /// </summary>
        public void OnStateChange(TargetState state, CTrapHandled cTrap)
        {
            switch (state)
            {
                case TargetState.CONNECT:
                    DisableControls(false);                    
                    break;
                case TargetState.DISCONNECT:
                    // Disabling also writes "XXXX" into the inputs, which Data_Validation treats
                    // as a placeholder and accepts without parsing.
                    DisableControls(true);
                    // Setting default values for UI controls.
                    tbRTSpeed.Text = "XXXX"; tbSWBit0.Text = "X"; tbSWBit1.Text = "X";
                    tbSWBit2.Text = "X"; tbSWBit3.Text = "X"; tbSWBit4.Text = "X";
                    tbSWBit5.Text = "X"; tbSWBit6.Text = "X"; tbSWBit7.Text = "X";
                    break;
                case TargetState.START:                    
                    DisableControls(false);                    
                    break;
                case TargetState.STOP:                    
                    DisableControls(false);                    
                    break;                
            }
        }
        /// <summary>
        /// Sends the direction on its own as a SET to the DIRECTION address, with the word 0x0008
        /// for backward and 0x0000 otherwise, the same encoding SetParams and AssingGetValues use.
        /// </summary>
        public void DirectionChanged(Direction direction)
        {
            byte[] buf = new byte[4];
            buf[0] = (byte)COMMANDS.SET;
            buf[1] = 0x2E;    
            buf[2] = 0;         
            if (direction == Direction.BACKWARD)
            {
                buf[3] = 0x08;
            }
            else
            {
                buf[3] = 0x00;
            }
            SerialCom.SendData(buf);
        }
        /// <summary>
        /// This method is used to disable and enable
        /// the UI controls. when the target is changed they
        /// will reset to "XXXX" so a flag is required to use this
        /// method in either case.
        /// </summary>
        /// <param name="flag"></param>
        private void DisableControls(bool flag)
        {
            // Only disabling overwrites the text with placeholders. Enabling leaves the text as it
            // is until GET replies refill it.
            if (flag)
            {
                txtpropGainSpeed.Text = txtPropGainCurrent.Text = txtIntegGainCurrent.Text = txtIntegGainSpeed.Text = txtSlewRate.Text = txtEndSpeed.Text = txtStartSpeed.Text = "XXXX";
            }
            // The chained assignment sets all seven inputs to the same enabled state; the
            // sensorless panel handles its own inputs.
            this.txtpropGainSpeed.Enabled = this.txtPropGainCurrent.Enabled = this.txtIntegGainCurrent.Enabled = this.txtIntegGainSpeed.Enabled = this.txtSlewRate.Enabled = this.txtEndSpeed.Enabled = this.txtStartSpeed.Enabled = !flag;
            this.sensorLessParams.DisableControls(flag);
        }

        #endregion 
        

        #region User Input Validations

        /// <summary>
        /// Used to parse the incoming UI string and assign it to 
        /// the respective numeric variables.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errorFlag"></param>
        /// <param name="short_data"></param>
        private void ParseString(string data,out bool errorFlag,out float short_data)
        {
            errorFlag = false;
            short_data = 0;
            // On a null, empty or unparsable string, errorFlag is set and the value is 0; callers
            // must check the flag before using the number.
            if ((data == null) || (data == String.Empty))
            {
                errorFlag = true;
            }
            else
            {
                try
                {
                    // float.Parse uses the current culture, so the decimal separator follows the
                    // system settings.
                    short_data = float.Parse(data);
                }
                catch
                {
                    errorFlag = true;
                }
            }
        }
        /// <summary>
        /// Used to get the numeric value from the msg and limb buffers.
        /// </summary>
        /// <param name="msb"></param>
        /// <param name="lsb"></param>
        /// <param name="data"></param>
        private void GetValue(byte msb,byte lsb,out short data)
        {
            data = 0;
            // Combines the bytes big-endian and wraps to a signed short; for example, 0x01, 0x2C
            // gives 300, and 0xFF, 0xFF gives -1.
            data = (short)((msb * 256 + lsb));
        }
        /// <summary>
        /// Used to initialise the graphs depending on the selection in 
        /// the web server.
        /// </summary>
        /// <param name="data"></param>
        private void InitGraphs(int data)
        {
            // Fills at most three slots from the mask bits, in this order: Speed, SpeedRef,
            // SpeedEndRef, Current, DutyCycle, CompareValue, PIoutCurrent, PIoutSpeed. For
            // example, mask 0x19 (bits 0, 3 and 4) gives Speed, Current and DutyCycle.
            short graphCounter = 0;
            string[] legends = new string[NomOfGraphs];
            int[] scale = new int[NomOfGraphs];
            bool checkFlag = ((1 & data) == 1);

            #region Speed
            if (checkFlag && graphCounter < NomOfGraphs)
            {
                legends[graphCounter] = "Speed";
                scale[graphCounter] = 0;
                scaling[graphCounter] = GetScaleValue(SCCBHParamAddress.SPEED_REFERENCE);                
                scaleAddr[graphCounter] = SCCBHParamAddress.SPEED_REFERENCE;
                graphCounter++;
            }
            #endregion

            #region Speed Ref
            checkFlag = ((2 & data) == 2);

            if (checkFlag && graphCounter < NomOfGraphs)
            {                
                scale[graphCounter] = 0;
                scaling[graphCounter] = GetScaleValue(SCCBHParamAddress.START_SPEED);                
                // This slot is given the START_SPEED scale, but its SPEED_REFERENCE key makes
                // GetUIValues use the speed scale and direction sign instead.
                scaleAddr[graphCounter] = SCCBHParamAddress.SPEED_REFERENCE;
                legends[graphCounter++] = "SpeedRef";
            }
            #endregion

            #region Speed End Ref
            checkFlag = ((4 & data) == 4);

            if (checkFlag && graphCounter < NomOfGraphs)
            {
                scale[graphCounter] = 0;
                scaling[graphCounter] = GetScaleValue(SCCBHParamAddress.END_SPEED);
                scaleAddr[graphCounter] = SCCBHParamAddress.END_SPEED;
                legends[graphCounter++] = "SpeedEndRef";
            }
            #endregion

            #region Current
            checkFlag = ((8 & data) == 8);

            if (checkFlag && graphCounter < NomOfGraphs)
            {
                // Current is the only trace whose entry in the scale array passed to TraceManager
                // is 4; all the others pass 0.
                scale[graphCounter] = 4;
                scaling[graphCounter] = GetScaleValue(SCCBHParamAddress.CURRENT_REF);
                scaleAddr[graphCounter] = SCCBHParamAddress.CURRENT_REF;
                legends[graphCounter++] = "Current";
            }

            #endregion

            #region Duty Cycle
            checkFlag = ((16 & data) == 16);
            if (checkFlag && graphCounter < NomOfGraphs)
            {
                scale[graphCounter] = 0;
                scaling[graphCounter] = GetScaleValue(SCCBHParamAddress.START_DUTY_CYCLE);
                scaleAddr[graphCounter] = SCCBHParamAddress.START_DUTY_CYCLE;
                legends[graphCounter++] = "DutyCyle";
            }
            #endregion

            #region Compare Value
            checkFlag = ((32 & data) == 32);
            if (checkFlag && graphCounter < NomOfGraphs)
            {
                scale[graphCounter] = 0;
                // A scale of 1.0 is stored, but GetUIValues has no case for COMPARE_VALUE and
                // plots the raw sample.
                scaling[graphCounter] = 1.0f;
                scaleAddr[graphCounter] = SCCBHParamAddress.COMPARE_VALUE;
                legends[graphCounter++] = "CompareValue";
            }
            #endregion

            #region PI Out Current
            checkFlag = ((64 & data) == 64);
            // The PI output slots set no scaling or key, so their entries keep whatever the arrays
            // already held in those slots.
            if (checkFlag && graphCounter < NomOfGraphs)
            {
                scale[graphCounter] = 0;
                legends[graphCounter++] = "PIoutCurrent";
            }
            #endregion

            #region PI Out Speed
            checkFlag = ((128 & data) == 128);
            if (checkFlag && graphCounter < NomOfGraphs)
            {
                scale[graphCounter] = 0;
                legends[graphCounter++] = "PIoutSpeed";
            }
            #endregion

            // PlotGraphData relies on this count, and the slots beyond it are never converted
            // unless the count is zero or three.
            NumofGraphsSelected = graphCounter;
            TraceManager.Instance.InitGraphs(legends, scale);
            // The parent's graph button is enabled only if the trace manager reports graphs as
            // enabled after this setup.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }
        #endregion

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
            this.sensorLessParams = new UARTControlPanel.SensorLessParams();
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
        #region Data_validation
        /// <summary>
        /// Range check for the parameter text boxes. It reads the Parameter from Tag, and setting
        /// e.Cancel keeps focus in the box until the input is accepted.
        /// </summary>
        private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox temp = (TextBox)sender;
                // Boxes without a Parameter, and the "XXXX" placeholder written on disconnect, are
                // accepted without parsing.
                if (temp.Tag == null || (temp.Text == "XXXX"))
                {
                    e.Cancel = false; return;
                }
                Parameter dat = (Parameter)temp.Tag;
                bool canceled = false;
                float min = dat.MinValue;
                float max = dat.MaxValue;
                float userVal = 0;
                bool nonNumeric = false;

                if ((temp.Text == null) || (temp.Text == String.Empty))
                {
                    canceled = true;
                    nonNumeric = true;
                }
                else
                {
                    try
                    {
                        userVal = float.Parse(temp.Text);
                        // Negative input is silently turned positive and written back. For
                        // example, -5 becomes 5 before the range check.
                        if (Math.Sign(userVal) == -1)
                        {
                            userVal = (float)Math.Abs(userVal);
                            temp.Text = userVal.ToString();
                        }
                    }
                    catch
                    {
                        canceled = true;
                        nonNumeric = true;
                    }
                    // Uses the limits currently on the Parameter, which come from Initialize or,
                    // after NORM2, from CalculateMinMax.
                    if ((userVal < min) || (userVal > max))
                        canceled = true;
                }


                // On a non-numeric or out-of-range entry, the user is told why and the box is
                // restored to the last value read from or sent to the target.
                if (canceled == true && nonNumeric == true)
                {
                    ShowNonNumericMesg();
                    temp.SelectAll();
                    temp.Text = dat.Value + "";
                }
                else
                {
                    if (canceled == true)
                    {
                        ShowMinMaxMesg(min, max, "");
                        temp.SelectAll();
                        temp.Text = dat.Value + "";
                    }
                }
                // Canceling keeps focus in the box, so the user cannot leave it with an invalid
                // entry.
                e.Cancel = canceled;
            }
        }
        private void ShowNonNumericMesg()
        {
            MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// The field argument is not used in the message, which shows only the current minimum and
        /// maximum.
        /// </summary>
        private void ShowMinMaxMesg(float min, float max, string field)
        {
            MessageBox.Show("Please enter the value between " + min + " and " + max, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
	}
}
