/*
 * A WinForms user control that reads, edits and sends the parameters of a current-control strategy
 * over the serial link, and shows the target's speed, status bits and graph traces. Initialize
 * builds a Hashtable of Parameter objects keyed by CCBHParamAddress and starts cmdTimer, which
 * requests the NORM1 and then the NORM2 frame. Their values (bus voltage, maximum current, PWM
 * count and frequency, pole pairs and scales) feed CalculateMinMax and GetScaleValue. Once both
 * frames are in, GetParams sends a GET for each parameter and getTimer retries the missing
 * replies. Replies enter through CallBackFunction, which dispatches on the first byte: GET replies
 * are scaled into text boxes, REGSTATUS updates speed and status bits and notifies the controller,
 * and GRAPH frames are scaled and passed to TraceManager. SetParams goes the other way, turning
 * text-box values into raw 16-bit words with GetTargetValue and sending them high byte first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for StrategyBH.
	/// </summary>
	public class StrategyCCBH : System.Windows.Forms.UserControl, IStrategy
	{
        /// <summary>
        /// Caps the number of graph slots: InitGraphs fills at most this many, and the scaling and
        /// scaleAddr arrays and each GRAPH frame hold three values.
        /// </summary>
        private const short NomOfGraphs = 3;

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
		/// <summary>
		/// Nested control holding the sensorless start-up boxes; it is visible only for
		/// SensorType.SensorLess, and only then are its six parameters registered.
		/// </summary>
		private SensorLessParams sensorLessParams;
		private System.Windows.Forms.TextBox txtpropGain;
		private System.Windows.Forms.Label lblPropGain;
		private System.Windows.Forms.TextBox txtIntegGain;
		private System.Windows.Forms.Label lblIntegGain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblCurrentRef;
		private System.Windows.Forms.TextBox txtCurrentRef;
		/// <summary>
		/// Receives StateChanged on every REGSTATUS frame.
		/// </summary>
		private Controller curController;
		
		#region "Internal Enums"
		/// <summary>
		/// Chosen in the constructor from ctrlInfo[1]; it switches the FREQ_INCR conversion in
		/// GetTargetValue, AssingGetValues, GetUIValues and GetScaleValue, and its bounds in
		/// CalculateMinMax.
		/// </summary>
		enum Ramp
		{
			Exponential,
			Linear
		}
		#endregion		 

		#region "Internal State"
		private Ramp ramp = Ramp.Exponential;
		private MotorControlPanel parentWin = null;
		private SensorType sensorType = SensorType.SensorLess;
		/// <summary>
		/// Maps each CCBHParamAddress this strategy reads and writes to its Parameter: four entries
		/// always, ten for sensorless targets. The text boxes hold the same objects in Tag, so
		/// Data_Validation sees the bounds CalculateMinMax sets later.
		/// </summary>
		private Hashtable parameters = new Hashtable();
        private System.Windows.Forms.Timer statusWord = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer graphTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer getTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Byte 1's low nibble picks the ramp, and bytes 5 and 6 form the graph-selection mask read
		/// on the first GRAPH frame.
		/// </summary>
		private byte[] ctrlInfo = null;
		private bool cmdServiced = false;
        private int cmdReqCount = 0;
		private COMMANDS curCommand = COMMANDS.INIT;
        /// <summary>
        /// Drives the NORM1/NORM2 handshake every 300 ms.
        /// </summary>
        private System.Windows.Forms.Timer cmdTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts handshake ticks; at 75 ticks, 22.5 s at 300 ms, the handshake stops.
        /// </summary>
        private int comCounter = 0;
        private double vDC = 0.0;//volatge used to used to calculate VOLTAGE_INCR- 0.01V
        private double iMax = 0.0;//Max current used to calculate the CURRENT_REF- 0.01A
        private double pwmCount = 0.0;//used to calculate the VOLTAGE_INCR 0.$$$ 
        private double fPWM = 0.0;//used to calculate the VOLTAGE_INCR in Hz
        private double pP = 0.0;//used to calculate the start freq
        private double motorSpeedMax = 0.0;//used to calculate the Max speed
        private double currScale = 0.0;//used to calculate the Current ref scale
        private double speedScale = 0.0;//used to calc
        /// <summary>
        /// Set by the first GRAPH frame so InitGraphs runs only once.
        /// </summary>
        private bool graphFlag = false;
        /// <summary>
        /// NORM2 is requested only after this is set, and CalculateMinMax runs when NORM2 arrives.
        /// </summary>
        private bool norm1Flag = false;
        private bool norm2Flag = false;
        /// <summary>
        /// Number of slots InitGraphs filled, 0 to 3; PlotGraphData uses it to decide how many of a
        /// frame's values to convert.
        /// </summary>
        private short NumofGraphsSelected = 0;
        /// <summary>
        /// Per-slot granularity, with scaleAddr giving the address whose conversion GetUIValues
        /// applies; both are filled by InitGraphs in mask-bit order.
        /// </summary>
        private float[] scaling = new float[NomOfGraphs];
        private CCBHParamAddress[] scaleAddr = new CCBHParamAddress[NomOfGraphs];

		#endregion
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Reading ctrlInfo[1] here and ctrlInfo[5] and [6] on the first GRAPH frame requires at
		/// least seven bytes.
		/// </summary>
		public StrategyCCBH(SensorType sensorType, byte[] ctrlInfo)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.ctrlInfo = ctrlInfo;
			this.sensorType = sensorType;
			if(this.sensorType == SensorType.SensorLess)
			{
				// Example: 0x20 has a zero low nibble and gives Exponential; 0x21 gives Linear.
				if( (ctrlInfo[1] & 0x0F) == 0)
					ramp = Ramp.Exponential;
				else
					ramp = Ramp.Linear;
				
				sensorLessParams.Visible = true;
				// The nested control gets the ramp name so that its frequency-increment unit
				// matches the FREQ_INCR conversion used here.
				sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
			}
			else
				sensorLessParams.Visible = false;
			SetToolTipInfo();
			// Instance of Controller to call StateChange
			curController = Controller.Instance;
			//Init the get structures
            getTimer.Interval = 100;
            // These are WinForms timers, so their ticks run on the UI thread and the handlers can
            // update controls directly.
            getTimer.Tick+=new EventHandler(getTimer_Tick);
            
            cmdTimer.Interval =300;
            // This handler is detached again once both NORM frames have arrived.
            cmdTimer.Tick+=new EventHandler(cmdTimer_Tick);
		}

        private void getTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so a slow pass, with a 100 ms sleep per missing
            // parameter, cannot overlap itself. It restarts only while some parameter still lacks
            // a GET reply, so it retries until every reply has arrived or 75 rounds have passed.
            getTimer.Stop();
            bool stopVal = true;
            foreach(Parameter param in parameters.Values)
            {
                if(!param.DataIntact)
                {
                    GetParam(param);
                    stopVal = false;
                }
            }
            if(stopVal || ++cmdReqCount >= 75)
                getTimer.Stop();
            else
                getTimer.Start();
        }
		/// <summary>
		/// Only the command byte is set, giving a 7-byte request; the 7-byte reply is decoded in
		/// the GRAPH case of CallBackFunction.
		/// </summary>
		private void graphTimer_Tick(object sender, System.EventArgs e)
		{
			byte[] data = new byte[7];
			data[0] = (byte) COMMANDS.GRAPH;
			SerialCom.SendData(data);
		}
		/// <summary>
		/// Polls only while the port is open; the 6-byte reply updates speed and status bits in the
		/// REGSTATUS case of CallBackFunction.
		/// </summary>
		private void statusWord_Tick(object sender, System.EventArgs e)
		{
			if(SerialCom.IsOpen())
			{
				byte[] data = new byte[6];
				data[0] = (byte) COMMANDS.REGSTATUS;
				SerialCom.SendData(data);
			}
		}
		/// <summary>
		/// Byte addresses sent as the second byte of every GET and SET frame and echoed in GET
		/// replies; AssingGetValues casts that byte back to this enum, so a reply is matched only
		/// if it carries one of these values.
		/// </summary>
		enum CCBHParamAddress:byte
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
		/// Lists the same five traces, in the same order, as mask bits 0 to 4 in InitGraphs.
		/// </summary>
		enum CCBHGraphIds
		{
			Speed,
			Current,
			DutyCycle,
			CompareValue,
			PIOut
		}
		
		/// <summary>
		/// One ToolTip puts the same bit legend on the group, its label and the sixteen bit boxes
		/// and labels, looked up through Controls by their designer names; only the Hall text names
		/// bit 4.
		/// </summary>
		private void SetToolTipInfo()
		{
			ToolTip theTip = new ToolTip();
			string thetext = "";
			if(sensorType == SensorType.Hall)
			{
				thetext = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}
			else
			{
				thetext = "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";					
			}
			theTip.SetToolTip(grpStatusWordInfo,thetext);
			theTip.SetToolTip(lblStatusWord,thetext);
			
			for(int i = 0 ; i < 8; i++)
			{
				theTip.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + i],thetext);
				theTip.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + i],thetext);
			}
			theTip.AutoPopDelay = 10000;
		}
		#region IStrategy Impl
		/// <summary>
		/// Init the updown controls min,max's
		/// </summary>
		/// <param name="init"></param>
		public bool Initialize(object init)
		{
			// Parameters are registered here with fixed bounds that CalculateMinMax later replaces
			// from the NORM frames. A second call fails, because Hashtable.Add throws on a
			// duplicate key; the catch turns that into a message box and false.
			try
			{
				// The cast throws for anything other than a MotorControlPanel, which also ends in
				// the catch.
				parentWin = (MotorControlPanel)init;
				
				Parameter param = null;

				//Current Ref
				param = new Parameter(0.0f,(byte)CCBHParamAddress.CURRENT_REF);
				param.MinValue = 0.0f;
				// At the 0.000897571 A per count used by GetTargetValue, 7.3529 A is about 8192
				// counts.
				param.MaxValue = 7.35290f;
				txtCurrentRef.Tag = param;
				parameters.Add(CCBHParamAddress.CURRENT_REF,param);

				//Proportional Gain
				param = new Parameter(0.0f,(byte)CCBHParamAddress.PROP_GAIN);
				param.MinValue = 0f;
				param.MaxValue = 64f;
				txtpropGain.Tag = param;
				parameters.Add(CCBHParamAddress.PROP_GAIN,param);

				//Integral Gain
				param = new Parameter(0.0f,(byte)CCBHParamAddress.INTEG_GAIN);
				param.MinValue = 0f;
				param.MaxValue = 1f;
				txtIntegGain.Tag = param;
				parameters.Add(CCBHParamAddress.INTEG_GAIN,param);
               
				//Direction
				param = new Parameter(0.0f,(byte)CCBHParamAddress.DIRECTION);
				// DIRECTION has no bounds or text box; SetParams takes its value from the parent's
				// radio buttons.
				parameters.Add(CCBHParamAddress.DIRECTION,param);

				if(sensorType == SensorType.SensorLess)
				{
					//Starting freq
					param = new Parameter(0.0f,(byte)CCBHParamAddress.START_FREQ);
					param.MinValue = 0.0f;
					param.MaxValue = 40f;
					sensorLessParams.TxtStartFreq.Tag = param;
					parameters.Add(CCBHParamAddress.START_FREQ,param);

					//Bemf_check_freq
					param = new Parameter(0.0f,(byte)CCBHParamAddress.BEMF_CHECK_FREQ);
					parameters.Add(CCBHParamAddress.BEMF_CHECK_FREQ,param);
					param.MinValue = 0.0f;
					param.MaxValue = 100f;
					sensorLessParams.TxtBemfCheckFreq.Tag = param;

					//Bemf_End_freq
					param = new Parameter(0.0f,(byte)CCBHParamAddress.BEMF_END_FREQ);
					param.MinValue = 0.0f;
					param.MaxValue = 100f;
					sensorLessParams.TxtBemfEndFreq.Tag = param;
					parameters.Add(CCBHParamAddress.BEMF_END_FREQ,param);

					//voltage incr
					param = new Parameter(0.0f,(byte)CCBHParamAddress.VOLTAGE_INCR);
					param.MinValue = 0.0036f;
					param.MaxValue = 100f;
					sensorLessParams.TxtVoltageIncr.Tag = param;
					parameters.Add(CCBHParamAddress.VOLTAGE_INCR,param);

					//Frequency incr
					param = new Parameter(0.0f,(byte)CCBHParamAddress.FREQ_INCR);
					param.MinValue = 0.00002f;
					param.MaxValue = 20000f;
					sensorLessParams.TxtFreqIncr.Tag = param;
					parameters.Add(CCBHParamAddress.FREQ_INCR,param);

					//Start Duty cycle
					param = new Parameter(0.0f,(byte)CCBHParamAddress.START_DUTY_CYCLE);
					param.MinValue = 0.0f;
					param.MaxValue = 100.0f;
					sensorLessParams.TxtStartDC.Tag = param;
					parameters.Add(CCBHParamAddress.START_DUTY_CYCLE,param);
				}
                // The first NORM1 request goes out at once, and cmdTimer repeats it until a reply
                // arrives.
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
                cmdTimer.Start();
                return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show ("Initialization failed " + ex.Message);
				return false;
			}
		}
        /// <summary>
        /// The frame is sized by mesgSize, and only the command byte is set.
        /// </summary>
        private void RequestData(COMMANDS infoType, MESSAGESIZE mesgSize)
        {
            byte[] bytes = new byte[(short)mesgSize];
            bytes[0] = (byte)infoType;
            SerialCom.SendData(bytes);
        }
        /// <summary>
        /// Blocks the calling thread for 100 ms per parameter: about 1 s for the ten sensorless
        /// parameters and 0.4 s for the four others. Clearing DataIntact first lets getTimer find
        /// every parameter whose reply has not yet arrived. Always returns null.
        /// </summary>
        public object GetParams()
		{
			//mark params not intact and send serial com to retrieve data
			foreach(Parameter param in parameters.Values)
			{
				param.DataIntact = false;
			}
			byte[] bytes = new byte[4];
			foreach(Parameter param in parameters.Values)
			{
				bytes[0] =(byte) COMMANDS.GET;
				bytes[1] = param.Addr;
				SerialCom.SendData(bytes);
				Thread.Sleep(100);
			}
            // Resetting the round count gives each call the full 75 retries.
            cmdReqCount = 0;
            getTimer.Start();
			return null;
		}
        /// <summary>
        /// Sends the same GET frame as GetParams for one parameter and is used by getTimer_Tick for
        /// retries; the 100 ms pause spaces successive requests apart.
        /// </summary>
        private void GetParam(Parameter param)
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)COMMANDS.GET;
            bytes[1] = param.Addr;
            SerialCom.SendData(bytes);
            Thread.Sleep(100);
        }
		/// <summary>
		/// Parameters are sent in Hashtable enumeration order, which is not defined, with a 50 ms
		/// pause before each one; the method returns true in every case.
		/// </summary>
		public bool SetParams(object dataVals)
		{
			//send serial com to setup data from controls
			byte[] bytes = new byte[4];
			float data = 0.0f;
			bool errorFlag;
			short tempValue = 0;
			byte lsb = 0,msb = 0;
			foreach (CCBHParamAddress key in parameters.Keys)
			{
				System.Threading.Thread.Sleep(50);
				if(parameters.Contains(key))
				{
					Parameter param = (Parameter)parameters[key];
					bytes[0] = (byte)COMMANDS.SET;
					bytes[1] = param.Addr;
					errorFlag = false;
					switch(key)
					{
						case CCBHParamAddress.VOLTAGE_INCR:
							ParseString(sensorLessParams.TxtVoltageIncr.Text.Trim(),out errorFlag,out data);
							// An empty or non-numeric box sets errorFlag, and that parameter is
							// then neither sent nor stored in param.Value.
							tempValue = GetTargetValue(data,CCBHParamAddress.VOLTAGE_INCR,param.Scale);
							break;
						case CCBHParamAddress.FREQ_INCR:
							ParseString(sensorLessParams.TxtFreqIncr.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.FREQ_INCR,param.Scale);
							break;
						case CCBHParamAddress.BEMF_CHECK_FREQ:
							ParseString(sensorLessParams.TxtBemfCheckFreq.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.BEMF_CHECK_FREQ,param.Scale);
							break;
						case CCBHParamAddress.BEMF_END_FREQ:
							ParseString(sensorLessParams.TxtBemfEndFreq.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.BEMF_END_FREQ,param.Scale);
							break;
						case CCBHParamAddress.START_FREQ:
							ParseString(sensorLessParams.TxtStartFreq.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.START_FREQ,param.Scale);
							break;
						case CCBHParamAddress.CURRENT_REF:
							ParseString(txtCurrentRef.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.CURRENT_REF,param.Scale);
							break;
						
						case CCBHParamAddress.PROP_GAIN:
							ParseString(txtpropGain.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.PROP_GAIN,param.Scale);
							break;
						
						case CCBHParamAddress.INTEG_GAIN:
							ParseString(txtIntegGain.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.INTEG_GAIN,param.Scale);
							break;
						
						case CCBHParamAddress.START_DUTY_CYCLE:
							ParseString(sensorLessParams.TxtStartDC.Text.Trim(),out errorFlag,out data);
							tempValue = GetTargetValue(data,CCBHParamAddress.START_DUTY_CYCLE,param.Scale);
							break;
					}
					if(errorFlag)
						continue;
					// The parsed UI value becomes param.Value, and Data_Validation writes it back
					// into the box after a later invalid entry.
					param.Value = data;
					// DIRECTION has no case in the switch, so its word comes from the radio
					// button: 0x0008 for backward and 0 for forward, the same values
					// DirectionChanged sends.
					if(CCBHParamAddress.DIRECTION == key)// if direction chk
					{
						if(parentWin.RadioBackWard.Checked)
							tempValue = 0x0008;
						else
							tempValue = 0;					
					}
					//Send value to address
					msb = (byte) (tempValue & 0xFF);
					lsb = (byte) ((tempValue & 0xFF00)>>8);
					// bytes[2] receives the high byte of tempValue and bytes[3] the low byte, the
					// order GetValue uses for replies. Example: a proportional gain of 1.0 gives
					// 512, sent as 0x02 then 0x00.
					bytes[2]= lsb;
					bytes[3] = msb;
					SerialCom.SendData(bytes);
				}
			}
			return true;
		}
        /// <summary>
        /// Requests the direction word without the 100 ms pause that GetParam adds; the reply goes
        /// to the DIRECTION case of AssingGetValues.
        /// </summary>
        private void GetDirection()
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)COMMANDS.GET;
            bytes[1] = (byte)CCBHParamAddress.DIRECTION;
            SerialCom.SendData(bytes);
        }
		/// <summary>
		/// Converts a UI value to the raw word SetParams sends, mostly the inverse of the
		/// conversions in AssingGetValues. The scale is param.Scale, set when that parameter's GET
		/// reply arrived, and addresses with no case, such as DIRECTION, return 0.
		/// </summary>
		private short GetTargetValue(float data, CCBHParamAddress param, float scale)
		{
			switch(param)
			{
				case CCBHParamAddress.CURRENT_REF:
					// Fixed at 0.000897571 A per count, so 1.0 A gives 1114 after truncation.
					return (short)(data/0.000897571f);
				case CCBHParamAddress.START_FREQ:
				case CCBHParamAddress.START_DUTY_CYCLE:
				case CCBHParamAddress.BEMF_CHECK_FREQ:
				case CCBHParamAddress.BEMF_END_FREQ:
					// With fPWM 16384 the scale 64/16384 is 1/256, so a value of 10 gives 2560.
					return (short)(data/scale);
				case CCBHParamAddress.VOLTAGE_INCR:
					// Reciprocal form, raw = scale / value: with scale 100, a value of 2 gives 50.
					return (short)((1/data)*scale);
				case CCBHParamAddress.FREQ_INCR:
					// Exponential: with fPWM 20000 the scale is sqrt(40000) = 200, so an increment
					// of 4 gives 200 / 2 = 100. Linear uses scale 64, so 2 gives 32.
					if(ramp == Ramp.Exponential)
						return  (short)((scale/Math.Sqrt(data)));
					else
						return  (short)(scale/data);
				case CCBHParamAddress.PROP_GAIN:
					// Proportional gain resolution is 1/512 (0.001953125). Example: 1.0 sends 512,
					// and the limit of 64 is capped at 32767.
					return (short)Math.Min(data/0.001953125f, short.MaxValue);
				case CCBHParamAddress.INTEG_GAIN:
					// A fraction of 32767, rounded: 0.5 gives 16384 and 1.0 gives 32767.
					return (short)(Math.Round(data*32767));
			}
			return 0;
		}
		#endregion IStrategy Impl
        /// <summary>
        /// Each tick re-sends NORM1 until norm1Flag is set, then sends NORM2 on every tick until
        /// norm2Flag is set, then detaches itself, stops and calls GetParams.
        /// </summary>
        private void cmdTimer_Tick(object sender, EventArgs e)
        {
            comCounter++;
            if (!norm1Flag)
            {
                RequestData(COMMANDS.NORM1, MESSAGESIZE.NORM1);
            }
            if (norm1Flag)
            {
                // Zeroing the counter here means the 75-tick limit only bounds the wait for NORM1.
                comCounter = 0;
                RequestData(COMMANDS.NORM2, MESSAGESIZE.NORM1);
            }
            if (norm2Flag && norm1Flag)
            {
                System.Diagnostics.Debug.WriteLine("Read both");
                comCounter = 0;
                // Removing the handler as well as stopping the timer means a later Start would not
                // run the handshake again.
                cmdTimer.Tick -= new EventHandler(cmdTimer_Tick);
                cmdTimer.Stop();
                GetParams();
            }
            if (comCounter >= 75)
            {
                comCounter = 0;
                cmdTimer.Stop();
            }
            
        }

		/// <summary>
		/// Parses incoming comm data
		/// </summary>
		/// <param name="dat"></param>
		public void CallBackFunction(object dat)
		{
			COMMANDS command;
			byte[] dataBuf = (byte[])dat;
			// Byte 0 names the command; each case checks the frame length and ignores frames of
			// any other length.
			command = (COMMANDS) dataBuf[0];
			short data;
            switch (command)
            {
				case COMMANDS.GET:
					if(dataBuf.Length==4)
					{
						AssingGetValues(dataBuf);
					}
					break;


				case COMMANDS.NORM1:
                    // NORM1 layout: byte 1 holds the pole pairs, bytes 2-3 the current scale, 4-5
                    // the maximum current and 6-7 the bus voltage, each pair high byte first.
                    if (dataBuf.Length == 8)
                    {
                        norm1Flag = true;
                        //vdc ie 6 and 7
                        GetValue(dataBuf[6], dataBuf[7], out data);
                        vDC = (double)data;
                        System.Diagnostics.Trace.WriteLine("VDC " + vDC.ToString());
                        //iMax 4 and 5
                        GetValue(dataBuf[4], dataBuf[5], out data);
                        iMax = (double)data;
                        System.Diagnostics.Trace.WriteLine("iMax " + iMax.ToString());
                        //currReadScale 2 and 3
                        GetValue(dataBuf[2], dataBuf[3], out data);
                        currScale = (double)data;
                        System.Diagnostics.Trace.WriteLine("currScale " + currScale.ToString());
                        //numberofpolepairs
                        pP = (double)dataBuf[1];
                        System.Diagnostics.Trace.WriteLine("Pp " + pP.ToString());
                    }
                    break;
				case COMMANDS.NORM2:
                    // NORM2 layout: byte 1 holds the speed scale, bytes 2-3 the maximum speed, 4-5
                    // the PWM frequency and 6-7 the PWM count. Bounds are recalculated only here,
                    // after this frame's values are stored.
                    if (dataBuf.Length == 8)
                    {
                        norm2Flag = true;
                        GetValue(dataBuf[6], dataBuf[7], out data);
                        pwmCount = (double)data;
                        System.Diagnostics.Trace.WriteLine("pwmCount " + pwmCount.ToString());
                        //fpwm for the calculation of the freq and voltage incr
                        GetValue(dataBuf[4], dataBuf[5], out data);
                        fPWM = (double)data;
                        System.Diagnostics.Trace.WriteLine("fpwm " + fPWM.ToString());
                        GetValue(dataBuf[2], dataBuf[3], out data);
                        motorSpeedMax = (double)data;
                        System.Diagnostics.Trace.WriteLine("motorspeedmax " + motorSpeedMax.ToString());
                        speedScale = (double)dataBuf[1];
                        System.Diagnostics.Trace.WriteLine("speedscale " + speedScale.ToString());
                        CalculateMinMax();
                    }
                    break;
                case COMMANDS.REGSTATUS:
					TargetState state = TargetState.STOP;
					CTrapHandled trap = CTrapHandled.YES;
					short statusword = 0;
					// Bytes 2-3 carry the raw speed, shown after GetScaleValue's speed scale and
					// the direction sign are applied; byte 1 is the status byte.
					if(dataBuf.Length==6)
					{
						//Speed
						GetValue(dataBuf[2],dataBuf[3],out statusword);
						// Example: raw 1000 with scale 4.8 while backward is checked shows -4800.
						tbRTSpeed.Text = ((short)(GetDirectionSign() * statusword * GetScaleValue(CCBHParamAddress.SPEED_REFERENCE))).ToString();
						
						// fill the bit switches
						statusword = (short)(dataBuf[1]);
						//Bit0
						if((statusword & 0x01) != 0 )
							state = TargetState.STOP;
						tbSWBit0.Text = ((statusword & 0x01) == 0)?"0":"1";
						// Bit 1
						if((statusword & 0x02) != 0)
							state = TargetState.START;
						// Bit 1 is tested after bit 0, so a byte with both bits set reports START,
						// and a byte with neither leaves the default STOP.
						tbSWBit1.Text = ((statusword & 0x02) == 0)?"0":"1";
						// Bit 2
						tbSWBit2.Text = ((statusword & 0x04) == 0)?"0":"1";
						// Bit 3
						if((statusword & 0x08) != 0)
							trap = CTrapHandled.NO;
						tbSWBit3.Text = ((statusword & 0x08) == 0)?"0":"1";
						// Bits 4 to 7 always display X. Example: status byte 0x0A shows 0, 1, 0, 1
						// for bits 0 to 3 and reports START with CTrapHandled.NO.
						tbSWBit4.Text = "X";
						tbSWBit5.Text = "X";
						tbSWBit6.Text = "X";
						tbSWBit7.Text = "X";
						// The derived state goes to TraceManager and then to the controller on
						// every status frame, not only when the state changes.
						TraceManager.Instance.InitThreads(state);
						curController.StateChanged(state,trap);
					}
					break;

				case COMMANDS.GRAPH:
					if(dataBuf.Length==7)
					{
						short data0,data1,data2;
						if(!graphFlag)
						{
							graphFlag = true;
							short tempval;
							// The mask is ctrlInfo[5] as the high byte and ctrlInfo[6] as the low
							// byte; isGraphsInitDone stays false while the slots are rebuilt.
							tempval = ctrlInfo[5];
							tempval <<= 8;
							tempval |= ctrlInfo[6];
							TraceManager.Instance.isGraphsInitDone = false;
							InitGraphs(tempval);
							TraceManager.Instance.isGraphsInitDone = true;
						}
						// Three raw samples, high byte first, one per slot.
						GetValue(dataBuf[1],dataBuf[2],out data0);
						GetValue(dataBuf[3],dataBuf[4],out data1);
						GetValue(dataBuf[5],dataBuf[6],out data2);
						PlotGraphData(data0,data1,data2);
					}
					break;
			}
		}
		/// <summary>
		/// Returns -1 when the parent's backward radio is checked, else 1, so Initialize must
		/// already have set parentWin.
		/// </summary>
		private int GetDirectionSign()
		{
			return parentWin.RadioBackWard.Checked?-1:1;
		}

		//Sends the graph data to the trace manager , max 3 graphs flattening done after that 
		private void PlotGraphData(short data0, short data1, short data2)
		{
			// The default branch covers both three slots and zero slots; unused positions receive
			// 0 only when one or two graphs are selected.
			switch(NumofGraphsSelected)
			{
				case 1:
					TraceManager.Instance.AddDataToTrace(
						GetUIValues(data0,scaling[0],scaleAddr[0]),0,0);break;
				case 2:
					TraceManager.Instance.AddDataToTrace(
						GetUIValues(data0,scaling[0],scaleAddr[0]),
						GetUIValues(data1,scaling[1],scaleAddr[1]),0);break;
				default:
					TraceManager.Instance.AddDataToTrace(GetUIValues(data0,scaling[0],scaleAddr[0]),
						GetUIValues(data1,scaling[1],scaleAddr[1]),
						GetUIValues(data2,scaling[2],scaleAddr[2]));
					break;

			}
		}
		/// <summary>
		/// Replaces the fixed bounds from Initialize with ones derived from the NORM values. The
		/// Hashtable indexer returns null for unregistered addresses, so the sensorless entries are
		/// skipped on other targets.
		/// </summary>
		private void CalculateMinMax()
		{			
			Parameter param = null;
			// Current ref
			param = (Parameter)parameters[CCBHParamAddress.CURRENT_REF];
			if(param != null)
			{
				param.MinValue = 0;
				// iMax is in 0.01 A, so 500 gives a limit of 5 A.
				param.MaxValue = (float)(iMax/100);
			}
			// Start frequency
			param = (Parameter)parameters[CCBHParamAddress.START_FREQ];
			if(param != null)
			{
				param.MinValue = 0;
				// Example: 4 pole pairs give 40, the same as the initial limit.
				param.MaxValue = (float)(10 * pP);
			}
			//Bemf_check_freq
			param = (Parameter)parameters[CCBHParamAddress.BEMF_CHECK_FREQ];
			if(param != null)
			{
				param.MinValue = 0 ;
				param.MaxValue = 100 ;
			}

			//Bemf_end_frequ
			param = (Parameter)parameters[CCBHParamAddress.BEMF_END_FREQ];
			if(param != null)
			{
				param.MinValue = 0f;
				param.MaxValue =100f ;
			}
			//Starting duty cycle
			param = (Parameter)parameters[CCBHParamAddress.START_DUTY_CYCLE];
			if(param != null)
			{
				param.MinValue = 0f;
				param.MaxValue = 100.0f; 
			}
			//voltage incr
			param =	(Parameter)parameters[CCBHParamAddress.VOLTAGE_INCR];
			if(param != null)
			{
				param.MinValue = 0.00306f;
				// Same expression as the VOLTAGE_INCR scale in GetScaleValue.
				param.MaxValue = (float)(((vDC * fPWM)/pwmCount)/10); 
			}
			//Frequency incr
			param =	(Parameter)parameters[CCBHParamAddress.FREQ_INCR];
			if(param != null)
			{
				if(ramp == Ramp.Linear)
				{
					param.MinValue = 0.00196f;
					param.MaxValue = 64;
				}
				else
				{
					// Exponential bounds: with fPWM 20000, the minimum is ceiling(20000 / 2^29) =
					// 1 and the maximum is min(40000, 30000) = 30000.
					param.MinValue = (float)Math.Ceiling(fPWM/Math.Pow(2,29));
					param.MaxValue = (float)((2 * fPWM > 30000)? 30000:2 * fPWM);
				}

			}
		}
		
		/// <summary>
		/// Decodes one 4-byte GET reply: byte 1 is the address and bytes 2-3 the value, high byte
		/// first. The scale is computed now from whatever NORM values are stored; the handshake
		/// calls GetParams only after both frames have arrived. Setting DataIntact stops getTimer
		/// from asking for this parameter again.
		/// </summary>
		private void AssingGetValues(byte[] dataBuf)
		{
			CCBHParamAddress addr = (CCBHParamAddress)dataBuf[1];
			short data;
			Parameter param = (Parameter)parameters[addr];
			// Addresses not registered, including sensorless ones on other targets, are ignored.
			if(parameters.ContainsKey(addr))
			{
				GetValue(dataBuf[2],dataBuf[3],out data);
				//Get the amount to scale this parameter by ( to obtain ui value)
				param.Scale = GetScaleValue(addr);//granularity
				param.DataIntact = true;
				
				switch(addr)
				{
					case CCBHParamAddress.VOLTAGE_INCR:
                        // Inverse of GetTargetValue: scale 100 and raw 50 show 2.00.
                        param.Value = (float)(1.0/data*param.Scale);
			            sensorLessParams.TxtVoltageIncr.Text = String.Format("{0:0.00}",param.Value);
						break;
					case CCBHParamAddress.FREQ_INCR:
						// Exponential gives (scale / raw)^2, so scale 200 and raw 100 give 4;
						// linear gives 64 / raw, so raw 32 gives 2.
						if(ramp == Ramp.Exponential)
						{
							param.Value = (float)Math.Pow(1.0/data*param.Scale,2);
						}
						else
						{
							param.Value =(float)(1.0/data*64);
						}
						sensorLessParams.TxtFreqIncr.Text = String.Format("{0:0.00}",param.Value);
						break;
					case CCBHParamAddress.BEMF_CHECK_FREQ:
						// Frequencies and the start duty cycle are rounded to whole units: raw
						// 2560 with scale 1/256 shows 10.
						param.Value = (float)Math.Round((float) ((float)data*(float)param.Scale));
						sensorLessParams.TxtBemfCheckFreq.Text = param.Value.ToString();
						break;
					case CCBHParamAddress.BEMF_END_FREQ:
						param.Value = (float)Math.Round(data*param.Scale);
						sensorLessParams.TxtBemfEndFreq.Text = param.Value.ToString();
						break;
					case CCBHParamAddress.START_FREQ:
						param.Value = (float)Math.Round((float)data*(float)param.Scale);
						sensorLessParams.TxtStartFreq.Text = param.Value.ToString();
						break;
					case CCBHParamAddress.SPEED_REFERENCE:
						tbRTSpeed.Text = data.ToString();
						break;
					case CCBHParamAddress.CURRENT_REF:
						// Not rounded. With iMax 500 and currScale 1 the scale is 500/8192, so raw
						// 8192 shows 500.
						param.Value = (float)data*param.Scale;
						txtCurrentRef.Text = param.Value.ToString();
						break;
					case CCBHParamAddress.PROP_GAIN:
						// Formatted to six places and parsed back, so param.Value matches the
						// text: raw 512 shows 1.000000.
						txtpropGain.Text = String.Format("{0:0.000000}",(float)data*param.Scale);
						param.Value = float.Parse(txtpropGain.Text.Trim());
						break;
					case CCBHParamAddress.INTEG_GAIN:
						// Raw divided by 32767: 16384 shows 0.500015.
						txtIntegGain.Text = String.Format("{0:0.000000}",(data/32767d));
						param.Value = float.Parse(txtIntegGain.Text.Trim());
						break;
					case CCBHParamAddress.START_DUTY_CYCLE:
						param.Value = (float)Math.Round((float)data*(float)param.Scale);
						sensorLessParams.TxtStartDC.Text = param.Value.ToString();
						break;
					case CCBHParamAddress.DIRECTION:
						// Only 0x08 or 0x00 in the low byte moves the radio buttons; any other
						// value leaves them as they are.
						if(dataBuf[3] == 0x08)
						{
							parentWin.RadioBackWard.Checked = true;
						}
						else if(dataBuf[3] == 0x00)
						{
							parentWin.RadioForward.Checked = true;
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Converts a raw graph sample to a display value using the slot's scale and address. The
		/// frequency and gain conversions floor their results and the others round, except current
		/// and speed, which keep fractions; addresses without a case return the raw value.
		/// </summary>
		private float GetUIValues(short data, float scale, CCBHParamAddress param)
		{
			switch(param)
			{
				case CCBHParamAddress.VOLTAGE_INCR:
					return (float)Math.Floor((1d/data*scale));
				case CCBHParamAddress.FREQ_INCR:
					if(ramp == Ramp.Exponential)
						return (float)Math.Floor( Math.Pow((1d/data*scale),2));
					else
						return (float)Math.Floor(Math.Pow((1d/data*64),2));
				case CCBHParamAddress.BEMF_CHECK_FREQ:
					return (float)Math.Round((data*scale));
				case CCBHParamAddress.BEMF_END_FREQ:
					return (float)Math.Round(data*scale);
				case CCBHParamAddress.START_FREQ:
					return (float)Math.Round(data*scale);
				case CCBHParamAddress.SPEED_REFERENCE:
					// Speed ignores the passed scale, recomputes it and applies the direction
					// sign.
					return GetDirectionSign() * ((float)data*GetScaleValue(CCBHParamAddress.SPEED_REFERENCE));
				case CCBHParamAddress.PROP_GAIN:
					return (float)(float)Math.Floor(data*scale);
				case CCBHParamAddress.INTEG_GAIN:
					return (float)Math.Floor(data/32767d);
				case CCBHParamAddress.START_DUTY_CYCLE:
					return (float)Math.Round(data*scale);
				case CCBHParamAddress.CURRENT_REF:
					return data*scale;
			}
			return ((float)data);
		}// GetUIValues

        /// <summary>
        /// Returns UI units per raw count for an address, derived from the NORM values. Before
        /// those arrive, fPWM and pwmCount are 0, and the double divisions give infinity or NaN
        /// instead of throwing. Addresses without a case return 0.
        /// </summary>
        private float GetScaleValue(CCBHParamAddress param)
        {
            float value = 0;
            switch (param)
            {
                case CCBHParamAddress.START_FREQ:
                case CCBHParamAddress.BEMF_CHECK_FREQ:
                case CCBHParamAddress.BEMF_END_FREQ:
                    // Example: fPWM 16384 gives 1/256.
                    value = (float)(64 / fPWM);
                    break;
                case CCBHParamAddress.VOLTAGE_INCR:
                    value = (float)((double)(vDC * fPWM / pwmCount) / 10);
                    break;
                case CCBHParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        value = (float)Math.Sqrt(2 * fPWM);
                    }
                    else
                    {
                        value = 64.0f;
                    }
                    break;
                case CCBHParamAddress.START_DUTY_CYCLE:
                    // Percent per count: pwmCount 1000 gives 0.1, so raw 500 is 50 %.
                    value = (float) (1/ pwmCount* 100);
                    break;
                case CCBHParamAddress.PROP_GAIN:
                    value = 0.001953125f;
                    break;
                case CCBHParamAddress.INTEG_GAIN:
                    value = 32767.0f;
                    break;
                case CCBHParamAddress.SPEED_REFERENCE:
                    // The larger of 4800/pwmCount and speedScale: pwmCount 1000 gives 4.8, which a
                    // speedScale of 5 replaces.
                    value = (float)(4800 / pwmCount < speedScale ? speedScale : (double)(4800 / pwmCount));
                    break;
                case CCBHParamAddress.CURRENT_REF:
                    // iMax / 8192 / currScale: iMax 500 and currScale 1 give about 0.061.
                    value =(float) (iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;
            }
            Console.WriteLine(value.ToString());
            return value;
        }

        //Dispose the components
        protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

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
			this.label1 = new System.Windows.Forms.Label();
			this.txtIntegGain = new System.Windows.Forms.TextBox();
			this.lblIntegGain = new System.Windows.Forms.Label();
			this.txtpropGain = new System.Windows.Forms.TextBox();
			this.lblPropGain = new System.Windows.Forms.Label();
			this.sensorLessParams = new UARTControlPanel.SensorLessParams();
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
        #endregion Component Designer generated code
        #region Status Bit handling
        /// <summary>
        /// On receiving a state change update respective controls
        /// </summary>
        /// <param name="state"></param>
        /// <param name="flag"></param>
        public void OnStateChange(TargetState state,CTrapHandled cTrap)
		{
			switch(state)
			{
				// Every state other than DISCONNECT re-enables the boxes without changing their
				// text.
				case TargetState.CONNECT:
					DisableControls(false);
					break;
				// Disconnect disables every box and masks it with X; the parameter boxes get XXXX
				// through DisableControls, and Data_Validation skips that text.
				case TargetState.DISCONNECT:
					DisableControls(true);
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
			}
		}	
		
		/// <summary>
		/// Sends the direction word at once, 0x08 in the low byte for backward and 0 otherwise, the
		/// values AssingGetValues maps back to the radio buttons.
		/// </summary>
		public void DirectionChanged(Direction direction)
		{
			byte[] bytes = new byte[4];
			bytes[0] =(byte) COMMANDS.SET;
			bytes[1] = (byte)CCBHParamAddress.DIRECTION;
			bytes[2]= 0;
			if(direction == Direction.BACKWARD)
			{
				bytes[3] = 0x08;
			}
			else
			{
				bytes[3] = 0x00;
			}	
			SerialCom.SendData(bytes);
		}
		#endregion Status Bit handling
		#region Misc Utilities
		/// <summary>
		/// Disables the control text boxes if true
		/// </summary>
		/// <param name="flag"></param>
		private void DisableControls(bool flag)
		{
			// A false argument re-enables the boxes; their text is kept.
			if(flag)
			{
				txtCurrentRef.Text = txtpropGain.Text = txtIntegGain.Text = "XXXX";
			}
			txtCurrentRef.Enabled = txtpropGain.Enabled = txtIntegGain.Enabled = !flag;
			// The nested sensorless control receives the same flag even while it is hidden.
			sensorLessParams.DisableControls(flag);
		}
		/// <summary>
		/// Parses the string to data
		/// </summary>
		/// <param name="data"></param>
		/// <param name="flag"></param>
		/// <returns></returns>
		private void ParseString(string data,out bool errorFlag,out float short_data)
		{
			// Outputs 0 with errorFlag set for null, empty or unparsable text; float.Parse uses
			// the current culture.
			errorFlag = false;
			short_data =0;
			if(data == null || data == String.Empty)
				errorFlag = true;
			else
			{
				try
				{
					short_data = float.Parse(data);	
				}
				catch
				{
					errorFlag = true;
				}
			}
		}
		/// <summary>
		/// Forms the short data value from two bytes
		/// </summary>
		/// <param name="msb"></param>
		/// <param name="lsb"></param>
		/// <param name="data"></param>
		private void GetValue(byte msb,byte lsb, out short data)
		{
			data =0;
			// The first argument is the high byte. The sum is cast to short, so a high byte of
			// 0x80 or more gives a negative value: 0xFF, 0xFE gives -2.
			data =(short) (msb * 256 + lsb);
		}
		/// <summary>
		/// Sets up the graphs selected by the bits of the control info
		/// </summary>
		private void InitGraphs(int data)
		{
			// Bits 0 to 4 select Speed, Current, DutyCycle, CompareValue and PIout, filled into
			// slots in that order until three are taken. Example: 0x0016 gives Current, DutyCycle
			// and PIout, while 0x001F keeps Speed, Current and DutyCycle and drops the rest.
			short totalGraphSelected = 0;
			bool bitStatus = false;
			string[] graphNames = new string[NomOfGraphs];
			int[] offSets = new int[NomOfGraphs];
			//Bit0
			bitStatus = (0x0001 & data) == 0x0001;
			if(bitStatus && totalGraphSelected<NomOfGraphs)// if speed selected
			{
				graphNames[totalGraphSelected] = "Speed";
				offSets[totalGraphSelected] = 0;
				scaling[totalGraphSelected] = GetScaleValue(CCBHParamAddress.SPEED_REFERENCE);//granularity
				scaleAddr[totalGraphSelected] = CCBHParamAddress.SPEED_REFERENCE;
				totalGraphSelected++;
			}
			bitStatus = (0x0002 & data)== 0x0002;
			if(bitStatus && totalGraphSelected<NomOfGraphs)// if current is selected(avg_cmd)
			{
				// Current is the only slot given offset 4; all others use 0.
				offSets[totalGraphSelected] = 4;
				scaling[totalGraphSelected] = GetScaleValue(CCBHParamAddress.CURRENT_REF);//granularity
				scaleAddr[totalGraphSelected] = CCBHParamAddress.CURRENT_REF;
				graphNames[totalGraphSelected++] = "Current";
				
			}
			bitStatus = (0x0004 & data)== 0x0004;
			if(bitStatus && totalGraphSelected<NomOfGraphs)// if DCycle selected(avg_cs)
			{
				offSets[totalGraphSelected] = 0;
				scaling[totalGraphSelected] = GetScaleValue(CCBHParamAddress.START_DUTY_CYCLE); //granularity 
				scaleAddr[totalGraphSelected] = CCBHParamAddress.START_DUTY_CYCLE;
				graphNames[totalGraphSelected++] = "DutyCycle";
			}
			bitStatus = (0x0008 & data)== 0x0008;
			if(bitStatus && totalGraphSelected<NomOfGraphs)// If Speedup selected(OverSpdCnt)
			{
				offSets[totalGraphSelected] = 0;
				scaling[totalGraphSelected] = 1; //granularity pure value the one seen on the monitor provided by dsp goes directly
				// With scale 1 and the CURRENT_REF address, GetUIValues returns data times 1, the
				// raw sample.
				scaleAddr[totalGraphSelected] = CCBHParamAddress.CURRENT_REF;
				graphNames[totalGraphSelected++] = "CompareValue";
			}

			bitStatus = (0x0010 & data)== 0x0010;
			if(bitStatus && totalGraphSelected<NomOfGraphs)// if current is selected(fltr_cmd)
			{
				offSets[totalGraphSelected] = 0;
				// PIout reuses the duty-cycle scale and conversion.
				scaling[totalGraphSelected] = GetScaleValue(CCBHParamAddress.START_DUTY_CYCLE);//granularity
				scaleAddr[totalGraphSelected] = CCBHParamAddress.START_DUTY_CYCLE;
				graphNames[totalGraphSelected++] = "PIout";
			}

			// When fewer than three graphs are selected, the unfilled name slots stay null and
			// their offsets stay 0.
			NumofGraphsSelected = totalGraphSelected;
			TraceManager.Instance.InitGraphs(graphNames,offSets);
			parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
		}
		/// <summary>
		/// Validates the data in text box for min and max values
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Data_Validation(object sender, CancelEventArgs e)
		{
			// Runs when focus leaves a parameter box; boxes with no Parameter in Tag, or showing
			// XXXX, pass without checks.
			if(sender is TextBox)
			{
				TextBox txt = (TextBox)sender;
				if(txt.Tag == null || txt.Text == "XXXX")
					e.Cancel = false;
				else
				{
					Parameter param = (Parameter)((TextBox)sender).Tag ;
					bool errorFlag = false;
					// Bounds are read from the Parameter at each validation, so the limits
					// CalculateMinMax sets apply once NORM2 has arrived.
					float lowerBound = param.MinValue, upperBound = param.MaxValue,val = 0;
					bool nonNumeric = false;
					if(txt.Text == null || txt.Text == String.Empty)
					{
						errorFlag = true;
						nonNumeric = true;
					}
					else
					{
						try
						{
							val = float.Parse(txt.Text);
							// A negative entry is made positive and written back before the range
							// check: with bounds 0 to 1, -0.5 becomes 0.5 and passes.
							if(Math.Sign(val) == -1)
							{
								val = Math.Abs(val);
								txt.Text = val.ToString();
							}
						}
						catch
						{
							errorFlag = true;
							nonNumeric = true;
						}
						if(val<lowerBound || val>upperBound)
						{
							errorFlag = true;
						}
					}
					// Either error shows a message, puts param.Value back in the box and cancels
					// the event, which keeps focus in the box; entering 2 against bounds 0 to 1
					// restores the previous value.
					if(errorFlag && nonNumeric)
					{
						ShowNonNumericMesg();
						txt.SelectAll();
						txt.Text = param.Value.ToString();
					}
					else if(errorFlag)
					{
						ShowMinMaxMesg(lowerBound,upperBound,"");
						txt.SelectAll();
						txt.Text = param.Value.ToString();
					}
					e.Cancel = errorFlag;
				}
			}
		}
		/// <summary>
		/// Non Numeric Message Box
		/// </summary>
		private void ShowNonNumericMesg()
		{
			// The message box is modal, so validation waits until it is closed.
			MessageBox.Show("Please enter numeric value ","",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            
		}
		/// <summary>
		/// Error message box
		/// </summary>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="field"></param>
		private void ShowMinMaxMesg(float min,float max,string field)
		{
			// min and max are the Parameter's bounds at the time of validation.
			MessageBox.Show("Please enter the value between " + min + " and " + max,"",MessageBoxButtons.OK,MessageBoxIcon.Hand);
		}
		#endregion Misc Utilities
	}// StrategyControl
}// UARTControlPanel
