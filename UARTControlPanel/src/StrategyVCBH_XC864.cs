/*
 * Drives a motor-control target over a serial link and shows its parameters and status in a
 * Windows Forms panel. Initialize builds a table of Parameter objects keyed by register address,
 * then a retry timer sends NORM1, NORM2 and GET in turn. Each reply comes back through
 * CallBackFunction, which stores scaling values, sets input limits in CalculateMinMax and writes
 * decoded values into the text boxes. SetParams turns the box contents into raw 16-bit values with
 * GetTargetValue and sends one SET frame per parameter, while statusWord polls the status register
 * every 250 ms. The first graph reply sets up to three trace channels, and all conversions share
 * the vDC, pwmCount and fPWM fields, which only hold real values after the NORM replies.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading; 

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for StrategyVCBH_XC864.
	/// </summary>
	public class StrategyVCBH_XC864 : System.Windows.Forms.UserControl, IStrategy
	{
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
		/// <summary>
		/// Child control holding the sensorless start-up boxes. Their Tag properties carry the same
		/// Parameter objects that are stored in parameters.
		/// </summary>
		private SensorLessParams sensorLessParams;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;  
		private System.Windows.Forms.TextBox txtCurrent;
		private System.Windows.Forms.Label label3;

		/// <summary>
		/// Set by Initialize. The direction radio buttons and the graph button are reached through
		/// it, so those paths need Initialize to have run first.
		/// </summary>
		private MotorControlPanel parentWin = null;
		private SensorType sensorType = SensorType.SensorLess;
		/// <summary>
		/// Maps VCBHParamAddress to Parameter. The same objects also sit in the text box Tags, so
		/// validation limits, stored values and sent values share one object per register.
		/// </summary>
		private Hashtable parameters = new Hashtable();
		/// <summary>
		/// Polls the status register. Initialize starts it and a DISCONNECT state stops it.
		/// </summary>
		private System.Windows.Forms.Timer statusWord = new System.Windows.Forms.Timer();
		/// <summary>
		/// Re-asks for values still marked stale after GetParams. GetParams starts it and its own
		/// tick decides whether to run again.
		/// </summary>
		private System.Windows.Forms.Timer getTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Bytes given to the constructor. The low nibble of index 1 selects the ramp, and indexes
		/// 5 and 6 form the graph mask.
		/// </summary>
		private byte []ctrlInfo = null;
		private Controller curController;
		/// <summary>
		/// Frame lengths in bytes per command. CallBackFunction checks NORM1 and NORM2 reply
		/// lengths against these, and the older callback uses them as the block size when stripping
		/// echoes.
		/// </summary>
		private enum  MESSAGESIZE: short
		{ STOP = 4, START = 4, INIT = 7, NORM1 = 8, NORM2 = 8, GRAPH = 7, REGSTATUS = 4, GET = 4, SET = 4}
		/// <summary>
		/// First byte of every frame and of every reply. NONE is only a marker in curCommand
		/// meaning nothing is pending.
		/// </summary>
		private enum  COMMANDS: byte
		{ NONE = 0xFF, STOP = 0x01, START = 0X02, INIT = 0x0A, NORM1 = 0x0B, NORM2 = 0x0C, GRAPH = 0x07, REGSTATUS = 0x06, GET = 0x04, SET = 0x03};
		/// <summary>
		/// Chosen in the constructor. It switches the frequency-increment scale, limits and both
		/// conversion directions.
		/// </summary>
		Ramp ramp = Ramp.Exponential;
		private enum Ramp { Exponential, Linear };
		byte[] tempData = new byte[10];
		/// <summary>
		/// Retry limit shared by cmdTimer (200 ms ticks) and getTimer (100 ms ticks).
		/// </summary>
		const int CommandTryCount = 40;
		const int NomOfGraphs = 3;
		/// <summary>
		/// Set by ClearCmdFlags when a reply is decoded and cleared by RequestCommnds.
		/// cmdTimer_Tick stops its timer on seeing it.
		/// </summary>
		bool cmdServiced = false;
		int cmdReqCount = 0;
		int getReqCount = 0;
		/// <summary>
		/// Command that cmdTimer_Tick keeps resending. NORM1, NORM2 and GET are the only values it
		/// acts on.
		/// </summary>
		COMMANDS curCommand = COMMANDS.INIT;
		System.Windows.Forms.Timer cmdTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Register addresses on the target. Each value goes out as byte 1 of GET and SET frames
		/// and comes back in byte 1 of replies, where it finds the Parameter. SPEED_REFERENCE,
		/// CURRENT_REF and COMPARE_VALUE get no Parameter entry and serve only scaling and graphs.
		/// </summary>
		enum VCBHParamAddress : byte
		{
			SPEED_REFERENCE  = 0x90,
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
			CURRENT_REF = 0x3F,
			COMPARE_VALUE = 0x9F
		};
		enum VCBHGraphIds { Speed, VoltageRef, VoltageEndRef, Current, DutyCycle, CompareValue };
		/// <summary>
		/// Filled by NORM1 (vDC, iMax, currScale, pP) and NORM2 (pwmCount, fPWM, motorSpeedMax,
		/// speedScale). All stay 0 until then, and the scale formulas divide by pwmCount, fPWM and
		/// currScale.
		/// </summary>
		double vDC = 0;
		double iMax = 0;
		double pwmCount = 0;
		double fPWM = 0;
		double pP = 0;
		double motorSpeedMax = 0;
		double currScale = 0;
		double speedScale = 0;
		/// <summary>
		/// Set on the first decoded graph reply so InitGraphs runs once per instance.
		/// </summary>
		bool graphFlag = false;
		/// <summary>
		/// Per-slot scale and register that turn each of the three graph samples into display
		/// units. InitGraphs fills them in slot order.
		/// </summary>
		float[] scaling = new float[NomOfGraphs];
		VCBHParamAddress[] scaleAddr = new VCBHParamAddress[NomOfGraphs];
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When sensorless, ctrlInfo needs at least two bytes because index 1 is read here. Timers
		/// are only wired up at this point: statusWord starts in Initialize and getTimer in
		/// GetParams.
		/// </summary>
		public StrategyVCBH_XC864(SensorType sensorType, byte[] ctrlInfo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ctrlInfo = ctrlInfo;
			this.sensorType = sensorType;
			if ( this.sensorType == SensorType.SensorLess )
			{
				// The low nibble of ctrlInfo[1] picks the ramp: 0 is exponential and anything else
				// is linear. It changes the frequency-increment scale, limits and conversions
				// everywhere.
				if ( (this.ctrlInfo[1] & 0xF) == 0)
				{
					ramp = Ramp.Exponential;
				}
				else
				{
					ramp = Ramp.Linear;
				}
				sensorLessParams.Visible = true;
				sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
			}
			else
			{
				sensorLessParams.Visible = false;
			}			
			SetToolTipInfo();
			// Status replies are passed on to this singleton.
			curController = Controller.Instance;
			statusWord.Interval = 250;
			statusWord.Tick += new System.EventHandler(statusWord_Tick);
			getTimer.Interval = 100;
			getTimer.Tick += new System.EventHandler(getTimer_Tick);
		}
		/// <summary>
		/// Polls until every parameter has been answered or CommandTryCount rounds have passed.
		/// Direction is marked as done first, so it is never re-requested here. Each missing one is
		/// asked for again with a 100 ms sleep on the UI thread.
		/// </summary>
		private void getTimer_Tick(object sender, System.EventArgs e)
		{
			// Stopping first and restarting at the end makes the next 100 ms wait count from after
			// the requests, which themselves sleep 100 ms each.
			getTimer.Stop();
			bool allDone = true;
			Parameter dir = (Parameter) parameters[VCBHParamAddress.DIRECTION];
			dir.DataIntact = true;
			foreach (Parameter x in parameters.Values )
			{
				if ( !x.DataIntact ) 
				{
					GetParam(x);
					allDone = false;
				}
			}

			// Short-circuit evaluation skips the increment when allDone is true, so getReqCount
			// counts only rounds that still had stale values. GetParams resets it to 0.
			if ( allDone || ++getReqCount >= CommandTryCount)
			{
				getTimer.Stop();
			}
			else
			{
				getTimer.Start();
			}
		}
		/// <summary>
		/// Sends a 7-byte GRAPH request with a zero payload. CallBackFunction decodes a 7- or
		/// 14-byte reply.
		/// </summary>
		private void graphTimer_Tick(object sender, System.EventArgs e)
		{
			byte[] buf = new byte[7];
			buf[0] = (byte)COMMANDS.GRAPH;
			SerialCom.SendData(buf);
		}
		/// <summary>
		/// Nothing is sent while the port is closed. A reply updates the speed box and status bits
		/// in CallBackFunction.
		/// </summary>
		private void statusWord_Tick(object sender, System.EventArgs e)
		{	
			if ( SerialCom.IsOpen() )
			{
				byte[] buf = new byte[4];
				buf[0] = (byte)COMMANDS.REGSTATUS;
				SerialCom.SendData(buf);
			}
		}
		/// <summary>
		/// Bit 4 is named Hall Error only for the Hall sensor type and shown as X otherwise. One
		/// ToolTip object serves the group box, the label and all sixteen bit controls.
		/// </summary>
		private void SetToolTipInfo()
		{
			ToolTip toolTip1 = new ToolTip();    
			// Set up the ToolTip text for the groupbox
			string toolTip ="";
			if ( sensorType == SensorType.Hall )
			{
				toolTip = "Status word information\n" +
					"Bit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";

			}
			else
			{
				toolTip = "Status word information\n" +
					"Bit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}
				toolTip1.SetToolTip(this.grpStatusWordInfo, toolTip);
			toolTip1.SetToolTip(this.lblStatusWord, toolTip);
			
			// The loop finds the boxes by name, so the tbSWBit0 to tbSWBit7 and lblSWBit0 to
			// lblSWBit7 names must stay as they are.
			for ( int idx = 0; idx < 8; idx++ )
			{	
				toolTip1.SetToolTip(this.grpStatusWordInfo.Controls["tbSWBit" + idx], toolTip);
				toolTip1.SetToolTip(this.grpStatusWordInfo.Controls["lblSWBit" + idx], toolTip);
			}
			// Set after the tips are added. It applies to every tip on this ToolTip object.
			toolTip1.AutoPopDelay = 10000;
		}
		/// <summary>
		/// init must be the owning MotorControlPanel. Any exception is caught, shown and turned
		/// into false, including a failed cast or the duplicate-key error Hashtable.Add raises if
		/// this runs twice.
		/// </summary>
		public bool Initialize(object init)
		{
			try
			{
				parentWin = (MotorControlPanel)init;
				Parameter param = null;	
				// The second argument is the register address in decimal, e.g. 40 is 0x28
				// (START_VOLTAGE). It must match the key, because SET and GET frames send
				// param.Addr.
				param = new Parameter(0, 40);
				parameters.Add(VCBHParamAddress.START_VOLTAGE, param);
				// These 0 to 24 limits hold only until CalculateMinMax replaces them from vDC
				// after the NORM2 reply.
				param.MinValue = 0;
				param.MaxValue = 24;
				this.txtStartVoltage.Tag = param;

				param = new Parameter(0, 140);
				parameters.Add(VCBHParamAddress.END_VOLTAGE, param);
				param.MinValue = 0;
				param.MaxValue = 24;
				this.txtEndVoltage.Tag = param;		

				param = new Parameter(0, 142);
				parameters.Add(VCBHParamAddress.SLEW_RATE, param);
				param.MinValue = 0.01f;
				param.MaxValue = 100;
				this.txtSlewRate.Tag = param;

				// Direction has no text box or limits. Its value comes from the parent's radio
				// buttons.
				param = new Parameter(0, 46);
				parameters.Add(VCBHParamAddress.DIRECTION, param);

				// The start-up parameters exist only when sensorless, so every lookup of these
				// keys elsewhere may return null.
				if ( this.sensorType == SensorType.SensorLess)
				{
					// Start frequency is limited to 0 to 40 here. CalculateMinMax later sets its
					// maximum to 10 * pP.
					param = new Parameter(0, 128);
					param.MinValue = 0;
					param.MaxValue = 40;
					sensorLessParams.TxtStartFreq.Tag = param;
					                         
					parameters.Add(VCBHParamAddress.START_FREQ, param);
					param = new Parameter(0, 136);
					parameters.Add(VCBHParamAddress.BEMF_CHECK_FREQ, param);
					param.MinValue = 0;
					param.MaxValue = 100;
					sensorLessParams.TxtBemfCheckFreq.Tag = param;
					
					param = new Parameter(0, 138);			
					param.MinValue = 0;
					param.MaxValue = 100;
					sensorLessParams.TxtBemfEndFreq.Tag = param;
					parameters.Add(VCBHParamAddress.BEMF_END_FREQ, param);

					param = new Parameter(0, 132);
					param.MinValue = 0.0036f;
					param.MaxValue = 100;
					sensorLessParams.TxtVoltageIncr.Tag = param;
					parameters.Add(VCBHParamAddress.VOLTAGE_INCR, param);

					param = new Parameter(0, 130);
					param.MinValue = 0.00002f;
					param.MaxValue = 20000;
					sensorLessParams.TxtFreqIncr.Tag = param;
					
					parameters.Add(VCBHParamAddress.FREQ_INCR, param);

					param = new Parameter(0, 134);
					param.MinValue = 0;
					param.MaxValue = 100;		
					sensorLessParams.TxtStartDC.Tag = param;
					parameters.Add(VCBHParamAddress.START_DUTY_CYCLE, param);
				}
				// Starts the NORM1, NORM2, GET chain. Nothing is sent until the first 200 ms tick
				// of cmdTimer.
				RequestCommnds(COMMANDS.NORM1);
				
				// This timer is used for reading status bits
				statusWord.Start();
				return true;
			}
			catch ( Exception ex)
			{
				MessageBox.Show("Initialization failed " + ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Sends an 8-byte frame with only the command byte set. It is used for NORM1 and NORM2,
		/// whose replies are also 8 bytes.
		/// </summary>
		private void RequestData(COMMANDS infoType)		
		{
			byte[] buf = new byte[8];

			buf[0] = (byte)infoType;
			SerialCom.SendData(buf);
		}
		/// <summary>
		/// Marks every value as stale, asks for each one with a 50 ms gap, then lets getTimer
		/// re-ask for any that did not reply. Always returns null.
		/// </summary>
		public object GetParams()   
		{	

			// Every value is marked stale so getTimer re-asks only for those whose reply has not
			// arrived. AssingGetValues sets DataIntact back to true.
			foreach(Parameter param in parameters.Values)
			{			
				param.DataIntact = false;
			}

			// Each call restarts the getTimer retry budget. While GET is pending, cmdTimer_Tick
			// calls this method on every tick, so the whole round repeats until a GET reply clears
			// the command.
			getReqCount = 0;
			byte[] getBuf = new byte[4];
			foreach(Parameter param in parameters.Values)
			{			

				getBuf[0] = (byte)COMMANDS.GET;
				getBuf[1] = param.Addr;
				getBuf[2] = 0;
				getBuf[3] = 0;
				SerialCom.SendData(getBuf);
				// With the ten sensorless parameters this loop blocks the calling thread for about
				// 500 ms, and with the four Hall parameters for about 200 ms.
				Thread.Sleep(50);
			}
			getTimer.Start();			
			return null;
		}
		/// <summary>
		/// Same GET frame as GetParams, for one parameter and with a 100 ms gap. Bytes 2 and 3 stay
		/// 0.
		/// </summary>
		private void GetParam(Parameter param)
		{
			byte[] data = new byte[4];
			data[0] = (byte)COMMANDS.GET;
			data[1] = param.Addr;
			SerialCom.SendData(data);
			Thread.Sleep(100);
		}
		/// <summary>
		/// Sends one SET per stored parameter, 50 ms apart, blocking the UI thread. Parse failures
		/// are not checked, so an unparsable box sends 0.
		/// </summary>
		public bool SetParams(object dataVals) 
		{
			// One buffer is reused for every frame. Bytes 0 to 3 are all rewritten before each
			// send.
			byte[] setBuf = new byte[4];  
			float data = 0;
			bool errorFlag;
			short target_val = 0;
			byte lsb = 0;
			byte msb = 0;
			// Dont set the current_ref and compare value 
			foreach ( VCBHParamAddress paramName in parameters.Keys)
			{
				Thread.Sleep(50);
				if (parameters.Contains(paramName))
				{
					Parameter paramValue = (Parameter) parameters[paramName];
					setBuf[0] = (byte) COMMANDS.SET;
					setBuf[1] = paramValue.Addr;
					// DIRECTION matches no case in the switch, so errorFlag stays false for it and
					// it always reaches the send.
					errorFlag = false;
					switch(paramName)
					{
						case VCBHParamAddress.SLEW_RATE:
							ParseString(txtSlewRate.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.SLEW_RATE, paramValue.Scale);
							break;                                     
						case VCBHParamAddress.VOLTAGE_INCR:
							ParseString(sensorLessParams.TxtVoltageIncr.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.VOLTAGE_INCR, paramValue.Scale);
							break;
						case VCBHParamAddress.FREQ_INCR:
							ParseString(sensorLessParams.TxtFreqIncr.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.FREQ_INCR, paramValue.Scale);
							break;
						case VCBHParamAddress.BEMF_CHECK_FREQ :
							// data (kHz) = fPWM / 64 * data
							ParseString(sensorLessParams.TxtBemfCheckFreq.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.BEMF_CHECK_FREQ, paramValue.Scale);
							break;
						case VCBHParamAddress.BEMF_END_FREQ :
							ParseString(sensorLessParams.TxtBemfEndFreq.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data, VCBHParamAddress.BEMF_END_FREQ, paramValue.Scale);
							break;
						case VCBHParamAddress.START_FREQ :
							ParseString(sensorLessParams.TxtStartFreq.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.START_FREQ, paramValue.Scale);
							break;
						case VCBHParamAddress.START_VOLTAGE :
							ParseString(txtStartVoltage.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.START_VOLTAGE, paramValue.Scale);
							break;
						case VCBHParamAddress.END_VOLTAGE:
							ParseString(txtEndVoltage.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.END_VOLTAGE, paramValue.Scale);
							break;
						case VCBHParamAddress.START_DUTY_CYCLE : 
							// data = pwmcount * data/100 
							ParseString(sensorLessParams.TxtStartDC.Text.Trim(), out errorFlag, out data);
							target_val = GetTargetValue(data,VCBHParamAddress.START_DUTY_CYCLE, paramValue.Scale);
							break;

					}
					// ParseString fails on empty or non-numeric text, including the XXXX marker.
					// Such a parameter is skipped and no SET frame is sent for it.
					if (errorFlag)
						continue;
					
					// Make sure the value is stored as is, so that the validation on the values entered is correct
					paramValue.Value = data;
					// Direction ignores the parsed data and sends 8 for backward, 0 for forward,
					// matching DirectionChanged.
					if ( VCBHParamAddress.DIRECTION == paramName )
					{
						// Reads the parent's radio button, so parentWin must already be set by
						// Initialize.
						if (parentWin.RadioBackWard.Checked)
						{
							target_val = 8;
						}
						else
						{
							target_val = 0x0;
						}
					}
					
					// Every SET frame is [command, address, high byte, low byte]. AssingGetValues
					// and GetValue read replies in the same order, so the two must change
					// together.
					lsb = (byte)(target_val & 0x00FF);
					// The right shift keeps the sign and the byte casts keep only the low 8 bits.
					// For example, 500 = 0x01F4 gives 0x01 and 0xF4, and -1 gives 0xFF and 0xFF.
					msb =(byte) (target_val >> 8);
					setBuf[2] = msb;
					setBuf[3] = lsb;	
					SerialCom.SendData(setBuf);	
				}
			}
			return true;
		}
		/// <summary>
		/// Asks for the direction register alone. The reply goes through AssingGetValues like any
		/// other GET reply.
		/// </summary>
		private void GetDirection()
		{
			byte[] data = new byte[4];
			data[0] = (byte)COMMANDS.GET;
			data[1] = (byte)VCBHParamAddress.DIRECTION;
			SerialCom.SendData(data);
		}
		/// <summary>
		/// Turns a user value into the raw 16-bit value the target expects. Direct values are
		/// divided by the scale, e.g. with vDC=240 and pwmCount=1000 the voltage scale is 0.024, so
		/// 12 V gives 500. Slew rate and voltage increment are stored as reciprocals, so raw =
		/// scale / value. A zero value for those gives an infinite result before the cast to short.
		/// </summary>
		private short GetTargetValue(float data, VCBHParamAddress param,float scale)
		{
			switch(param)
			{
				case VCBHParamAddress.START_VOLTAGE:
				case VCBHParamAddress.START_FREQ:
				case VCBHParamAddress.START_DUTY_CYCLE:
				case VCBHParamAddress.BEMF_CHECK_FREQ:
				case VCBHParamAddress.BEMF_END_FREQ:
				case VCBHParamAddress.END_VOLTAGE:
						return (short)(data / scale);	
					
				case VCBHParamAddress.VOLTAGE_INCR:						 						
						return (short)((1/data) * scale);

				case VCBHParamAddress.FREQ_INCR: 
					// Exponential ramp: raw = sqrt(2*fPWM) / sqrt(value). With fPWM=20000 the
					// scale is 200, so a value of 100 gives 20. Reading back gives (200/20)^2 =
					// 100.
					if ( ramp == Ramp.Exponential)
					{
						return (short) ( scale / Math.Sqrt(data));
					}
					
					// Linear ramp: the scale is 64, so a value of 0.5 gives 128, and reading back
					// gives 64/128 = 0.5.
					return (short) (scale / data);

				case VCBHParamAddress.SLEW_RATE : 
						return (short)((1/data) * scale); 
			}
			// Registers with no case here, such as DIRECTION, give 0. SetParams then replaces the
			// direction value itself.
			return 0;
		}
		#region Timers
		/// <summary>
		/// Removing the handler before adding it keeps exactly one subscription, however often a
		/// command is requested. Without this, every request would add another retry per tick.
		/// </summary>
		private void RequestCommnds(COMMANDS command)
		{
			// Resets the retry state and stores the new command. The first resend happens on the
			// next tick, 200 ms later, not at once.
			cmdServiced = false;
			cmdTimer.Interval = 200; 
			cmdTimer.Start();
			cmdTimer.Tick -= new System.EventHandler(cmdTimer_Tick);
			cmdTimer.Tick += new System.EventHandler(cmdTimer_Tick);
			cmdReqCount = 0;
			curCommand = command;
		}
		/// <summary>
		/// Called from the reply handlers. Once curCommand is NONE the tick body is skipped, so the
		/// timer keeps ticking but sends nothing until the next RequestCommnds.
		/// </summary>
		private void ClearCmdFlags()
		{
			curCommand = COMMANDS.NONE;
			cmdServiced = true;
		}
		/// <summary>
		/// Resends the pending command every 200 ms. It gives up after CommandTryCount (40) tries,
		/// about 8 s, and only shows the no-response message if the reply never came.
		/// </summary>
		private void cmdTimer_Tick(object sender, System.EventArgs e)
		{
			// cmdReqCount rises only while a command is pending, so it counts real sends.
			if ( curCommand != COMMANDS.NONE )
			{
				cmdReqCount++;
				if ( curCommand == COMMANDS.NORM1 )
				{
					RequestData(COMMANDS.NORM1);
				}
				else if ( curCommand == COMMANDS.NORM2 )
				{
					RequestData(COMMANDS.NORM2);
				}
				else if ( curCommand == COMMANDS.GET )
				{
					GetParams();
				}
				if ( cmdReqCount >= CommandTryCount && !cmdServiced )
				{
					cmdTimer.Stop();
					MotorControlPanel.ShowMessage("No response from the target, please reset and try again",true);
				}
				else if ( cmdReqCount >= CommandTryCount || cmdServiced )
				{
					cmdTimer.Stop();
				}
			}
		}
		/// <summary>
		/// Treats a frame as an echo when bytes 1 to 5 are all zero. Bytes 6 and 7 are not
		/// examined, and mesgSize does not affect the test.
		/// </summary>
		private bool CheckEchoData(byte[] dataBuf,MESSAGESIZE mesgSize)
		{
			//Check for in correct data first
			if ( dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0 && dataBuf[4] == 0 && dataBuf[5] == 0)
				return true;

			return false;
		}
		/// <summary>
		/// Only the value bytes 2 and 3 are tested, so a real reply whose value is 0 looks the same
		/// and is handled as an echo.
		/// </summary>
		private bool IsGetEchoData(byte[] dataBuf)
		{
			//Check for in correct data first
			if ( dataBuf[2] == 0 && dataBuf[3] == 0)
				return true;

			return false;
		}
		/// <summary>
		/// A status frame counts as an echo when the status byte and both speed bytes are zero.
		/// </summary>
		private bool IsRegStatusGetEchoData(byte[] dataBuf)
		{
			//Check for in correct data first
			if ( dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0)
				return true;

			return false;
		}
		/// <summary>
		/// A graph frame counts as an echo when all six sample bytes are zero.
		/// </summary>
		private bool IsGraphGetEchoData(byte[] dataBuf)
		{
			//Check for in correct data first
			if ( dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0 && dataBuf[4] == 0 && dataBuf[5] == 0 && dataBuf[6] == 0)
				return true;

			return false;
		}
		#endregion
		/// <summary>
		/// Replies whose payload bytes are all zero are taken as the target echoing the request,
		/// and are dropped. A longer frame is read as that echo followed by the real reply, so the
		/// reply bytes are moved down onto the normal positions before decoding.
		/// </summary>
		public void CallBackFunction(object dat)
		{
			// dat must be a byte array with at least one byte. Its first byte picks the case, and
			// a command with no case is ignored.
			byte []data = (byte [])dat;

			short val;
			switch ((COMMANDS)data[0])
			{			                
				case COMMANDS.GET :										
					System.Diagnostics.Trace.WriteLine("GET " + data.Length);
					// A 4-byte GET frame is either the bare echo, which is dropped, or the bare
					// reply.
					if ( data.Length == 4 )
					{
						if ( IsGetEchoData(data))
							return;
					}
					else if ( data.Length == 8 )
					{
						if ( IsGetEchoData(data))
						{
							// Example: echo 04 2E 00 00 followed by reply 04 2E 00 08 leaves bytes
							// 2 and 3 as 00 08, which AssingGetValues reads as backward direction.
							data[2] = data[6];
							data[3] = data[7];
						}
					}
					else
						break;								  

					AssingGetValues(data);
					// Any decoded GET reply clears the pending GET command and so ends the
					// repeated GetParams rounds. Values still stale are left to getTimer.
					ClearCmdFlags();
					break;
				// The start-up chain is NORM1, then NORM2, then GET. Each step starts the next
				// only after its own reply, because the limits and scales need vDC, iMax,
				// currScale and pP from NORM1 first.
				case COMMANDS.NORM1:
					// NORM replies of any other length are ignored, and cmdTimer goes on
					// resending.
					if ( data.Length != (short)MESSAGESIZE.NORM1 )
						break;
					if ( CheckEchoData(data,MESSAGESIZE.NORM1)) return;

					// Fields are read high byte first: bytes 6-7 give vDC, 4-5 give iMax, 2-3 give
					// currScale, and byte 1 gives pP as a single unsigned byte.
					GetValue(data[6],data[7],out val);
					vDC = val;
					System.Diagnostics.Trace.WriteLine("VDC "+  vDC);
					GetValue(data[4],data[5],out val);
					iMax= val;
					System.Diagnostics.Trace.WriteLine("iMax "+  iMax);
					GetValue(data[2],data[3],out val);
					currScale= val;
					System.Diagnostics.Trace.WriteLine("currScale "+  currScale);
					pP= data[1];
					System.Diagnostics.Trace.WriteLine("Pp "+  pP);
				
					ClearCmdFlags();
					// ClearCmdFlags sets NONE and RequestCommnds then sets NORM2. This order
					// leaves NORM2 as the pending command.
					RequestCommnds(COMMANDS.NORM2);
					break;
				case COMMANDS.NORM2:
					if ( data.Length != (short)MESSAGESIZE.NORM2 )
						break;
					if ( CheckEchoData(data,MESSAGESIZE.NORM2)) return;

					// Bytes 6-7 give pwmCount, 4-5 give fPWM, 2-3 give motorSpeedMax, and byte 1
					// gives speedScale.
					GetValue(data[6],data[7],out val);
					pwmCount = val;
					System.Diagnostics.Trace.WriteLine("pwmCount "+  pwmCount);
					GetValue(data[4],data[5],out val);
					fPWM= val;
					System.Diagnostics.Trace.WriteLine("fpwm "+  fPWM);
					GetValue(data[2],data[3],out val);
					motorSpeedMax= val;
					System.Diagnostics.Trace.WriteLine("motorspeedmax "+  motorSpeedMax);
					speedScale= data[1];
					System.Diagnostics.Trace.WriteLine("speedscale "+  speedScale);
					// Runs only once the NORM2 values are known. Every limit it sets divides by,
					// or multiplies with, pwmCount or fPWM, and these stay 0 until this point.
					CalculateMinMax();					
					ClearCmdFlags();
					// GET makes cmdTimer_Tick call GetParams, which reads every parameter using
					// the scales that are now known.
					RequestCommnds(COMMANDS.GET);
					break;
				case COMMANDS.REGSTATUS:
					
					// With no bit set, the state reported is STOP with the trap handled.
					TargetState state = TargetState.STOP;
					CTrapHandled cTrap = CTrapHandled.YES;
					short regVal = 0;
					System.Diagnostics.Trace.WriteLine("regstatus " + data.Length);
					if ( data.Length == 4 )
					{
						if ( IsRegStatusGetEchoData(data))
							return;
					}
					else if ( data.Length == 8 )
					{
						// An 8-byte status frame is echo plus reply. Bytes 5 to 7 of the reply
						// take the places of bytes 1 to 3.
						if ( IsGetEchoData(data))
						{
							data[1] = data[5];
							data[2] = data[6];
							data[3] = data[7];
						}
					}
					else
						break;			

					// Bytes 2-3 hold the raw speed. It is signed by the direction button and
					// scaled: raw 100 with a scale of 4.8 going backward shows -480.
					GetValue(data[2],data[3],out regVal);
					tbRTSpeed.Text = ((short)(GetDirectionSign() * regVal * GetScaleValue(VCBHParamAddress.SPEED_REFERENCE))).ToString();
					// Byte 1 is the status byte, whose bits fill the eight boxes below.
					val = data[1];
					// Bit 1 is tested after bit 0, so when both are set the state reported is
					// START.
					if ((val & 0x01) != 0)
					{
						state = TargetState.STOP;
					}
					tbSWBit0.Text = ((val & 0x01) == 0) ? "0" : "1";
					if ((val & 0x02) != 0)
					{
						state = TargetState.START;
					}
					tbSWBit1.Text = ((val & 0x02) == 0) ? "0" : "1";
					tbSWBit2.Text= ((val & 0x04) == 0) ? "0" : "1";
					// Bit 3 set means the trap is reported as not handled. It is the only bit that
					// changes cTrap.
					if ((val & 0x08) != 0)
					{
						cTrap = CTrapHandled.NO;
					}
					tbSWBit3.Text = ((val & 0x08) == 0) ? "0" : "1";
					
					// Bits 4 to 7 are shown as X whatever the status byte holds.
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";
					// Every status reply passes the decoded state on, even when it has not
					// changed.
					TraceManager.Instance.InitThreads(state);
					curController.StateChanged(state,cTrap);
					break;
				case COMMANDS.GRAPH:
					int graphMask;
					System.Diagnostics.Trace.WriteLine("Graph  "+ data.Length);
					foreach ( byte i in data)
					{
						System.Diagnostics.Trace.WriteLine(i);
					}
					if ( data.Length == 7 )
					{
						if ( IsGraphGetEchoData(data))
							return;						
					}
					else if ( data.Length == 14 )
					{
						if ( IsGetEchoData(data))
						{
							// Bytes 8 to 13 of the second half replace bytes 1 to 6. Only bytes 2
							// and 3 of the first half decide that it is an echo.
							data[1] = data[8];
							data[2] = data[9];
							data[3] = data[10];
							data[4] = data[11];
							data[5] = data[12];
							data[6] = data[13];
						}
					}
					else
						break;			

					// The graph layout is built on the first graph reply only. It uses the scales
					// current at that moment, so it must come after NORM2 has filled pwmCount and
					// fPWM.
					if ( !graphFlag )
					{
						graphFlag = true;					
						// The mask is ctrlInfo[5] as high byte and ctrlInfo[6] as low byte. Only
						// bits 0 to 5 are looked at.
						graphMask = ctrlInfo[5];
						graphMask = graphMask << 8;
						graphMask |= ctrlInfo[6];
						TraceManager.Instance.isGraphsInitDone = false;
						InitGraphs(graphMask);
						TraceManager.Instance.isGraphsInitDone = true;
					}
					// Samples sit at bytes 1-2, 3-4 and 5-6. A slot InitGraphs left empty has
					// address value 0, which matches no case in GetUIValues, so its raw value is
					// passed through.
					short val1, val2, val3;
					GetValue(data[1],data[2],out val1);
					GetValue(data[3],data[4],out val2);
					GetValue(data[5],data[6],out val3);
					TraceManager.Instance.AddDataToTrace(GetUIValues(val1,scaling[0],scaleAddr[0]),
						GetUIValues(val2,scaling[1],scaleAddr[1]),
						GetUIValues(val3,scaling[2],scaleAddr[2]));
				
					break;
			}
		}
		private int GetDirectionSign()
		{
			return parentWin.RadioBackWard.Checked ? -1 : 1;
		}

		/// <summary>
		/// Alternative reply handler built on the recursive echo strippers, decoding only GET,
		/// NORM1 and NORM2. The NORM2 branch measures with the NORM1 size, which is the same 8
		/// bytes.
		/// </summary>
		public void CallBackFunction_old(object dat)
		{
			byte []data = (byte [])dat;
			
			short val;
			switch ((COMMANDS)data[0])
			{			                
				case COMMANDS.GET:										
					// Returns the first 4-byte block whose value bytes are not both zero, or null.
					byte []tempGet = IsGetEchoData(data, (MESSAGESIZE)4);
					if ( tempGet != null)
					{
						AssingGetValues(tempGet);	
						ClearCmdFlags();
					}
					break;
				case COMMANDS.NORM1:
					byte []tempNorm1 = IsNormEchoData(data,MESSAGESIZE.NORM1, 1);
					if ( tempNorm1 != null)
					{
						GetValue(tempNorm1[6],tempNorm1[7],out val);
						vDC = val;
						System.Diagnostics.Trace.WriteLine("VDC "+  vDC);
						GetValue(tempNorm1[4],tempNorm1[5],out val);
						iMax= val;
						System.Diagnostics.Trace.WriteLine("iMax "+  iMax);
						GetValue(tempNorm1[2],tempNorm1[3],out val);
						currScale= val;
						System.Diagnostics.Trace.WriteLine("currScale "+  currScale);
						pP= tempNorm1[1];
						System.Diagnostics.Trace.WriteLine("Pp "+  pP);
				
						ClearCmdFlags();
						RequestCommnds(COMMANDS.NORM2);
					}
					break;
				case COMMANDS.NORM2:
					byte []tempNorm2 = IsNormEchoData(data,MESSAGESIZE.NORM1, 1);
					if ( tempNorm2 != null)
					{
						GetValue(tempNorm2[6],tempNorm2[7],out val);
						pwmCount = val;
						System.Diagnostics.Trace.WriteLine("pwmCount "+  pwmCount);
						GetValue(tempNorm2[4],tempNorm2[5],out val);
						fPWM= val;
						System.Diagnostics.Trace.WriteLine("fpwm "+  fPWM);
						GetValue(tempNorm2[2],tempNorm2[3],out val);
						motorSpeedMax= val;
						System.Diagnostics.Trace.WriteLine("motorspeedmax "+  motorSpeedMax);
						speedScale= tempNorm2[1];
						System.Diagnostics.Trace.WriteLine("speedscale "+  speedScale);
						CalculateMinMax();					
						ClearCmdFlags();
						RequestCommnds(COMMANDS.GET);
					}
					break;
			}
		}
		/// <summary>
		/// If the frame is exactly one message long, it is returned when any payload byte is
		/// non-zero. If it is a multiple of that length and the first block is all zero, that block
		/// is dropped and the rest is checked again.
		/// </summary>
		byte[] IsNormEchoData(byte[] data, MESSAGESIZE msgSize, int echoStartIndx)
		{
			byte[] data1 = null;
			if ( data.Length == (short)msgSize)
			{
				bool flag = false;
				for ( int i = echoStartIndx; i < (short)msgSize; i++)
				{
					if ( data[i] != 0)
					{
						flag = true;
					}
				}
				if ( flag )
					return data;
				else
					return null;
			}
			else if ( (data.Length % (short)msgSize) == 0)
			{
				bool flag = false;
				for ( int i = echoStartIndx; i < (short)msgSize; i++)
				{
					if ( data[i] != 0)
					{
						flag = true;
					}
				}
				// A longer frame whose first block already carries data gives null, so only a lone
				// reply or echo-then-reply frames are accepted.
				if ( !flag )
				{
					data1 = CopyArrayFrom(data,(short)msgSize);
					return IsNormEchoData(data1,msgSize, echoStartIndx);
				}
			}
			return null;
		}
		/// <summary>
		/// Same stripping as IsNormEchoData, but each block is judged only by value bytes 2 and 3.
		/// </summary>
		byte[] IsGetEchoData(byte[] data, MESSAGESIZE msgSize)
		{
			byte[] data1 = null;
			if ( data.Length == (short)msgSize)
			{
				if ( data[2] != 0 || data[3] != 0 )
					return data;
				else
					return null;
			}
			else if ( (data.Length % (short)msgSize) == 0)
			{
				if ( data[2] == 0 && data[3] == 0 )
				{
					data1 = CopyArrayFrom(data,(short)msgSize);
					return IsGetEchoData(data1,msgSize);
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the bytes from startIndx to the end. startIndx must not exceed the array length.
		/// </summary>
		byte[] CopyArrayFrom(byte[] data, int startIndx)
		{
			int j = 0;
			byte[] returnData = new byte[data.Length - startIndx];
			for ( int i = startIndx; i < data.Length ;  i++)
			{
				returnData[j++] = data[i];
			}
			return returnData; 

		}
		#region CommandProcessing
		/// <summary>
		/// Runs once per NORM2 reply. The null checks skip the sensorless-only registers on Hall
		/// setups, and Data_Validation enforces the limits set here.
		/// </summary>
		private void CalculateMinMax()
		{
			Parameter param = null;
			param = (Parameter) parameters[VCBHParamAddress.START_VOLTAGE];
			if ( param != null )
			{
				param.MinValue = 0;
				// vDC is divided by 10 both here and in the voltage scale, so the limit and the
				// conversion use the same units.
				param.MaxValue = (float) (vDC / 10);
			}
			param = (Parameter) parameters[VCBHParamAddress.END_VOLTAGE];
			if ( param != null )
			{
				param.MinValue = 0;
				param.MaxValue = (float) (vDC / 10);
			}
			param = (Parameter) parameters[VCBHParamAddress.SLEW_RATE];
			if ( param != null )
			{				
				// The lowest slew rate for which scale/value still fits in a short. For example, a
				// scale of 65536 gives a minimum of 2, which gives a raw value of 32768, the point
				// where the short cast starts to wrap.
				param.MinValue = (float) Math.Ceiling(GetScaleValue(VCBHParamAddress.SLEW_RATE) /(Math.Pow(2,15)));
				// Maximum slew rate is fPWM times the voltage scale. For example, vDC 240,
				// pwmCount 1000 and fPWM 20000 give 0.024 * 20000 = 480.
				param.MaxValue= (float) (fPWM * GetScaleValue(VCBHParamAddress.START_VOLTAGE));
			}
			param = (Parameter) parameters[VCBHParamAddress.START_FREQ];
			if ( param != null )
			{
				param.MinValue = 0;
				// Example: pP 4 allows start frequencies up to 40.
				param.MaxValue = (float) (10 * pP);
			}
			param = (Parameter) parameters[VCBHParamAddress.BEMF_CHECK_FREQ];
			if ( param != null )
			{
				param.MinValue = 0;
				param.MaxValue = 100;
			}
			param = (Parameter) parameters[VCBHParamAddress.BEMF_END_FREQ];
			if ( param != null )
			{
				param.MinValue = 0;
				param.MaxValue = 100;
			}
			param = (Parameter) parameters[VCBHParamAddress.START_DUTY_CYCLE];
			if ( param != null )
			{
				param.MinValue = 0;
				param.MaxValue = 100;
			}
			param = (Parameter) parameters[VCBHParamAddress.VOLTAGE_INCR];
			if ( param != null )
			{
				param.MinValue = 0.00306F;
				// Equals the voltage-increment scale, so the largest allowed value gives a raw
				// value of 1.
				param.MaxValue = (float)((vDC/ 10) * fPWM / pwmCount)  ;

			}
			param = (Parameter) parameters[VCBHParamAddress.FREQ_INCR];
			if ( param != null )
			{
				if ( ramp == Ramp.Linear)
				{
					// With scale 64, a value of 64 gives raw 1 and 0.00196 gives about 32653,
					// still inside a short.
					param.MinValue = 0.00196F;
					param.MaxValue =  64;
				}
				else
				{
					// Keeps sqrt(2*fPWM)/sqrt(value) within about 32767, since 2*fPWM/32767^2 is
					// close to fPWM/2^29. The maximum is 2*fPWM, capped at 30000.
					param.MinValue = (float) Math.Ceiling(fPWM/(Math.Pow(2,29)));
					// Example: fPWM 20000 gives a minimum of ceil(20000/2^29) = 1 and a maximum of
					// 40000, capped to 30000.
					param.MaxValue =  (float)((2 * fPWM) > 30000 ? 30000 : (2 * fPWM));
				}
			}

		}
		/// <summary>
		/// Same test as the two-argument overload.
		/// </summary>
		private bool CheckEchoData(byte[] dataBuf)
		{
			//Check for in correct data first
			if ( dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0 && dataBuf[4] == 0 && dataBuf[5] == 0)
				return true;

			return false;
		}
		private void AssingGetValues(byte[] dataBuf)
		{
			short val;

			// Unknown addresses are looked up first, but the reply is only used when the key
			// exists, so they are ignored.
			VCBHParamAddress id = (VCBHParamAddress) dataBuf[1];
			Parameter param = (Parameter) parameters[id];

			if ( parameters.ContainsKey( id ) )
			{
				GetValue(dataBuf[2],dataBuf[3],out val);
				// The scale is recomputed on every reply from the current NORM values, so
				// SetParams divides by the same scale that was used to show the value.
				param.Scale = GetScaleValue(id);
				param.DataIntact = true;
				switch(id)
				{
					case VCBHParamAddress.SLEW_RATE:
						// Slew rate is read back as scale/raw and rounded. A raw value of 0 gives
						// an infinite result.
						param.Value = (float) Math.Round((1d/(val)) * param.Scale);
						// Example: scale 480 and raw 48 show 10.
						txtSlewRate.Text = param.Value.ToString();
						break;

					case VCBHParamAddress.VOLTAGE_INCR:
						// Example: scale 480 and raw 1000 show 0.48.
						param.Value = (float) ((1d/(val)) * param.Scale);
						sensorLessParams.TxtVoltageIncr.Text = String.Format("{0:0.00}",param.Value);
						break;
					case VCBHParamAddress.FREQ_INCR:
						if ( ramp == Ramp.Exponential)
						{
							param.Value = (float)(Math.Pow((1d/(val)) * param.Scale,2));
						}
						else
						{
							// Linear ramp: 64/raw, so raw 128 shows 0.5, the inverse of
							// GetTargetValue.
							param.Value = (float) ((1d/(val)) * 64);
						}
						sensorLessParams.TxtFreqIncr.Text = String.Format("{0:0.00}",param.Value);
						break;
					case VCBHParamAddress.BEMF_CHECK_FREQ :
						// Example: fPWM 20000 gives a scale of 0.0032, so raw 10000 shows 32.
						param.Value = (float) Math.Round((val) * param.Scale);
						sensorLessParams.TxtBemfCheckFreq.Text = param.Value.ToString();
						break;
					case VCBHParamAddress.BEMF_END_FREQ :
						param.Value = (float) Math.Round((val) * param.Scale);
						sensorLessParams.TxtBemfEndFreq.Text = param.Value.ToString();
						break;
					case VCBHParamAddress.START_FREQ :
						param.Value = (float) Math.Round((val) * param.Scale);
						sensorLessParams.TxtStartFreq.Text = param.Value.ToString();
						break;
					case VCBHParamAddress.SPEED_REFERENCE:
						tbRTSpeed.Text = val.ToString();
						break;
					case VCBHParamAddress.START_VOLTAGE :
						// Rounded to a whole number before the one-decimal format, so the box
						// shows .0. For example, raw 500 with scale 0.024 shows 12.0.
						param.Value = (float) Math.Round((val) * param.Scale);
						txtStartVoltage.Text = String.Format("{0:0.0}",param.Value);
						break;
					case VCBHParamAddress.END_VOLTAGE:
						param.Value = (float) Math.Round((val) * param.Scale);
						txtEndVoltage.Text = String.Format("{0:0.0}",param.Value);
						break;
					case VCBHParamAddress.START_DUTY_CYCLE : 
						param.Value = (float) Math.Round((val) * param.Scale);
						sensorLessParams.TxtStartDC.Text = param.Value.ToString();
						break;

					case VCBHParamAddress.DIRECTION :
						// Only the low byte carries direction. 0x08 means backward and 0x00 means
						// forward. Any other value leaves the radio buttons unchanged.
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
		/// Turns a graph sample into display units with the AssingGetValues formulas, except that
		/// both increments are floored and the linear frequency increment is also squared.
		/// </summary>
		private float GetUIValues(short data,float scale, VCBHParamAddress param)
		{
			switch(param)
			{
				case VCBHParamAddress.SLEW_RATE:
					return (float)Math.Round((1d/(data)) * scale);
				case VCBHParamAddress.VOLTAGE_INCR:
					return (float) Math.Floor((1d/(data)) * scale);
				case VCBHParamAddress.FREQ_INCR:
					if ( ramp == Ramp.Exponential)
					{
						return (float) Math.Floor(Math.Pow((1d/(data)) * scale,2));
					}
					else
					{
						return (float)Math.Floor((Math.Pow((1d/(data)) * 64,2)));
					}
					
				case VCBHParamAddress.BEMF_CHECK_FREQ :
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.BEMF_END_FREQ :
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.START_FREQ :
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.SPEED_REFERENCE:
					// Speed ignores the passed scale and recomputes it from the current NORM
					// values.
					return data * GetScaleValue(VCBHParamAddress.SPEED_REFERENCE);
				case VCBHParamAddress.START_VOLTAGE :
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.END_VOLTAGE:
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.START_DUTY_CYCLE : 
					return (float) Math.Round((data) * scale);
				case VCBHParamAddress.CURRENT_REF:
					// Current is scaled without rounding, so fractions stay visible on the trace.
					return (float) (data) * scale;
				case VCBHParamAddress.COMPARE_VALUE:	
					return (float) data;
			}
			// Addresses with no case, such as the 0 value of an empty slot, return the raw sample.
			return (float) data;
		}
		/// <summary>
		/// Returns 0 for addresses with no case, such as DIRECTION and COMPARE_VALUE. Before the
		/// NORM replies the divisions give infinite or NaN results, because pwmCount, fPWM and
		/// currScale are still 0.
		/// </summary>
		private float GetScaleValue(VCBHParamAddress param)
		{
			float val=0;
			switch(param)
			{
				case VCBHParamAddress.START_VOLTAGE:
				case VCBHParamAddress.END_VOLTAGE:
					// Example: vDC 240 and pwmCount 1000 give 240/1000/10 = 0.024 per count.
					val = (float)((vDC / pwmCount) / 10);
					break;
				case VCBHParamAddress.START_FREQ:
				case VCBHParamAddress.BEMF_CHECK_FREQ :
				case VCBHParamAddress.BEMF_END_FREQ :
					val = (float) ((64 / fPWM) );
					break;
				case VCBHParamAddress.VOLTAGE_INCR:						 						
					val = (float)(((vDC / 10) * fPWM) / pwmCount);
					break;

				case VCBHParamAddress.FREQ_INCR: 
					if ( ramp == Ramp.Exponential)
					{
						// Example: fPWM 20000 gives sqrt(40000) = 200.
						val = (float) Math.Sqrt(2 * fPWM );
					}
					else
					{
						val = (float) 64 ;
					}
					break;

				case VCBHParamAddress.START_DUTY_CYCLE : 
					// One PWM count as a percentage. With pwmCount=1000 this is 0.1, so a raw 500
					// reads as 50.
					val = (float) ((1 / pwmCount)*100);
					break;
				case VCBHParamAddress.SLEW_RATE : 
					val =(float) (((vDC / pwmCount) / 10) * fPWM);
					break;
				case VCBHParamAddress.SPEED_REFERENCE:
					// Takes the larger of 4800/pwmCount and the speed scale reported in NORM2. If
					// pwmCount is still 0, the first term is infinite.
					val = (float) ((4800 / pwmCount) < speedScale ? speedScale : (4800 / pwmCount));
					break;
				case VCBHParamAddress.CURRENT_REF:
					// Current scale is iMax / 2^10 / 2^3 / currScale, so currScale must be
					// non-zero. It is filled by NORM1.
					val = (float) ((iMax / Math.Pow(2,10)) / Math.Pow(2,3) / (currScale)) ;
					break;
			}
			// Every call writes the scale to the console, including each call made by a graph or
			// status reply.
			Console.WriteLine(val.ToString());
			return val;
		}
		#endregion
		#region IStrategy events
		/// <summary>
		/// Only DISCONNECT clears the displays and stops timers. CONNECT, START and STOP only
		/// re-enable the boxes, and no timer is restarted here.
		/// </summary>
		public void OnStateChange(TargetState state, CTrapHandled cTrap)
		{
			switch(state)
			{
				case TargetState.CONNECT :
					DisableControls(false);
					break;
				case TargetState.DISCONNECT :
					DisableControls(true);
					// A command still being retried gets no reply now: no "No response" later. Nor are
					// the status and values asked of a board that is gone (or of the next one).
					cmdTimer.Stop();
					statusWord.Stop();
					getTimer.Stop();
					tbRTSpeed.Text = "XXXX";
					txtCurrent.Text= "XXXX";
					tbSWBit0.Text = "X";
					tbSWBit1.Text = "X";
					tbSWBit2.Text = "X";
					tbSWBit3.Text = "X";
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";
					break;
				case TargetState.START :
					DisableControls(false);
					break;
				case TargetState.STOP :
					DisableControls(false);
					break;
			}
		}
		/// <summary>
		/// Sends only the direction register. Bit value 0x08 is backward, the same as SetParams
		/// uses.
		/// </summary>
		public void DirectionChanged(Direction direction)
		{
			// Sent once, not through the retry timer. A reply starting with SET matches no case in
			// CallBackFunction, so it is ignored.
			byte[] data = new byte[4];
			data[0] = (byte)COMMANDS.SET;
			data[1] = (byte)VCBHParamAddress.DIRECTION;
			data[2] = 0x00;
			if(direction == Direction.BACKWARD)			
			{
				data[3] = 0x08;
			}
			else 
			{
				data[3] = 0x00;
			}
			SerialCom.SendData(data);
		}
		#endregion 
		/// <summary>
		/// flag true disables the boxes and flag false enables them. The sensorless child control
		/// gets the same flag.
		/// </summary>
		private void DisableControls(bool flag)
		{
			if ( flag )
			{
				// On disconnect the boxes show "XXXX", which validation lets through.
				txtStartVoltage.Text = txtEndVoltage.Text = txtSlewRate.Text ="XXXX";
			}
			txtStartVoltage.Enabled = txtEndVoltage.Enabled = txtSlewRate.Enabled = !flag;
			sensorLessParams.DisableControls(flag);
		}


		/// <summary>
		/// On failure short_data is 0 and errorFlag is true. The non-short-circuit | still calls
		/// TryParse on null, which returns false, and parsing uses the current culture.
		/// </summary>
		private void ParseString(string data, out bool errorFlag, out float short_data)
		{
			errorFlag = false;
			short_data = 0;
			if ( data == null | data == string.Empty | !float.TryParse(data, out short_data) )
			{
				errorFlag = true;
			}
		}
		/// <summary>
		/// Joins two bytes high byte first, e.g. 0x01,0x2C gives 300. Sums of 0x8000 and above wrap
		/// to a negative short when cast, e.g. 0xFF,0xFF gives -1.
		/// </summary>
		private void GetValue(byte msb, byte lsb, out short data)
		{
			data = 0;
			// msb * 256 + lsb is computed as an int. The cast to short is where values of 0x8000
			// and above become negative.
			data =(short) ((((short)msb) * 256 + lsb));
		}
		/// <summary>
		/// Fills at most NomOfGraphs (3) slots, in bit order from bit 0 upward. Set bits past the
		/// third are ignored. The index of each slot in scaling and scaleAddr must match the order
		/// of samples in the graph frame.
		/// </summary>
		private void InitGraphs(int data)
		{
			 // valArray gets 4 for Current and 0 for every other slot, and is passed with the
			 // names to the trace manager.
			 short graphCount = 0;
			string[] nameArray = new string[NomOfGraphs];
			int []valArray = new int[NomOfGraphs];
			// Example: mask 0x0B has bits 0, 1 and 3 set, so the slots become Speed, VoltageRef
			// and Current.
			if (((data & 0x01) == 1) && (graphCount < NomOfGraphs))
			{
				nameArray[graphCount] = "Speed";
				valArray[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(VCBHParamAddress.SPEED_REFERENCE);
				scaleAddr[graphCount] = VCBHParamAddress.SPEED_REFERENCE;
				graphCount++;
			}
			if (((data & 0x02) == 2) && (graphCount < NomOfGraphs))
			{
				valArray[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(VCBHParamAddress.START_VOLTAGE);
				scaleAddr[graphCount] = VCBHParamAddress.START_VOLTAGE;
				nameArray[graphCount++] = "VoltageRef";

			}
			if (((data & 0x04) == 4) && (graphCount < NomOfGraphs))
			{
				valArray[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(VCBHParamAddress.END_VOLTAGE);
				scaleAddr[graphCount] = VCBHParamAddress.END_VOLTAGE;
				nameArray[graphCount++] = "VoltageEndRef";
			}
			
			if (((data & 0x08) == 8) && (graphCount < NomOfGraphs))
			{
				valArray[graphCount] = 4;
				scaling[graphCount] = GetScaleValue(VCBHParamAddress.CURRENT_REF);
				scaleAddr[graphCount] = VCBHParamAddress.CURRENT_REF;
				nameArray[graphCount++] = "Current";
			}
			if (((data & 0x10) == 16) && (graphCount < NomOfGraphs))
			{
				valArray[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(VCBHParamAddress.START_DUTY_CYCLE);
				scaleAddr[graphCount] = VCBHParamAddress.START_DUTY_CYCLE;
				nameArray[graphCount++] = "DutyCyle";
			}
			if (((data & 0x20) == 32) && (graphCount < NomOfGraphs))
			{
				valArray[graphCount] = 0;
				// Compare value is plotted raw with a scale of 1.
				scaling[graphCount] = 1;
				scaleAddr[graphCount] = VCBHParamAddress.COMPARE_VALUE;
				nameArray[graphCount++] = "CompareValue";
			}
			TraceManager.Instance.InitGraphs(nameArray, valArray);
			// The graph button follows whatever the trace manager reports after setup.
			parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
		}
		#region Data_Validation
		/// <summary>
		/// Boxes with no tag, or showing the "XXXX" disconnected marker, skip checks. Negative
		/// input is made positive before the range check. On any failure the last accepted value is
		/// put back and focus stays.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( sender is TextBox )
			{
				TextBox tbox = (TextBox) sender;
				if(tbox.Tag == null || tbox.Text == "XXXX")
				{
					e.Cancel = false;
				}
				else
				{	
					Parameter param = (Parameter) tbox.Tag;
					bool cancelFlag = false;

					float minLimit = param.MinValue;
					float maxLimit = param.MaxValue;
					float data = 0;
					bool errorFlag = false;
					if(tbox.Text == null || tbox.Text == string.Empty)
					{ 
						cancelFlag = true;
						errorFlag = true;
					}
					else
					{
						try
						{
							data = float.Parse(tbox.Text);
							// Example: -5 becomes 5, and the box shows 5 before the range check.
							if ( Math.Sign(data) == -1 )
							{
								data = (float)Math.Abs(data);
								tbox.Text = data.ToString();
							}

						}
						catch
						{
							cancelFlag = true;
							errorFlag = true;
						}
						// After a failed parse data is 0, so this check can also fire. errorFlag
						// still selects the non-numeric message.
						if(data < minLimit || data > maxLimit)
						{
							cancelFlag = true;
						}
					}
					
					if ( cancelFlag && errorFlag )
					{
						ShowNonNumericMesg();
						tbox.SelectAll();
						// param.Value is the last value stored by AssingGetValues or SetParams.
						// For voltages it is the rounded value.
						tbox.Text = param.Value.ToString();
					}
					else if(cancelFlag)
					{
						ShowMinMaxMesg(minLimit, maxLimit,"");
						tbox.SelectAll();
						tbox.Text = param.Value.ToString();
					}
					e.Cancel = cancelFlag;
				}
			}
		}		

		private void ShowNonNumericMesg()
		{
			MessageBox.Show("Please enter numeric value ", "",
								MessageBoxButtons.OK,
								MessageBoxIcon.Stop);
		}
		private void ShowMinMaxMesg(float min, float max, string field)
		{
			MessageBox.Show("Please enter the value between " + 
							min.ToString() +" and " + max.ToString() , "",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
		}
		#endregion
		/// <summary>
		/// components stays null unless the designer adds something to it, so the check guards the
		/// call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.label5 = new System.Windows.Forms.Label();
			this.txtCurrent = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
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
			this.sensorLessParams = new UARTControlPanel.SensorLessParams();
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
			this.groupBox17.Controls.Add(this.label5);
			this.groupBox17.Controls.Add(this.txtCurrent);
			this.groupBox17.Controls.Add(this.label3);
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
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(160, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 20);
			this.label5.TabIndex = 86;
			this.label5.Text = "A";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.Visible = false;
			// 
			// txtCurrent
			// 
			this.txtCurrent.Enabled = false;
			this.txtCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtCurrent.Location = new System.Drawing.Point(96, 49);
			this.txtCurrent.Name = "txtCurrent";
			this.txtCurrent.Size = new System.Drawing.Size(60, 20);
			this.txtCurrent.TabIndex = 84;
			this.txtCurrent.Tag = "Speed";
			this.txtCurrent.Text = "0";
			this.txtCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCurrent.Visible = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(21, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 20);
			this.label3.TabIndex = 85;
			this.label3.Text = "Current";
			this.label3.Visible = false;
			// 
			// tbRTSpeed
			// 
			this.tbRTSpeed.Enabled = false;
			this.tbRTSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblStatusWord.Location = new System.Drawing.Point(16, 44);
			this.lblStatusWord.Name = "lblStatusWord";
			this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
			this.lblStatusWord.TabIndex = 70;
			this.lblStatusWord.Text = "Status Bits";
			this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit0
			// 
			this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit0.Location = new System.Drawing.Point(248, 48);
			this.lblSWBit0.Name = "lblSWBit0";
			this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit0.TabIndex = 69;
			this.lblSWBit0.Text = "0";
			this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit1
			// 
			this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit1.Location = new System.Drawing.Point(224, 48);
			this.lblSWBit1.Name = "lblSWBit1";
			this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit1.TabIndex = 68;
			this.lblSWBit1.Text = "1";
			this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit2
			// 
			this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit2.Location = new System.Drawing.Point(200, 48);
			this.lblSWBit2.Name = "lblSWBit2";
			this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit2.TabIndex = 67;
			this.lblSWBit2.Text = "2";
			this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit3
			// 
			this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit3.Location = new System.Drawing.Point(176, 48);
			this.lblSWBit3.Name = "lblSWBit3";
			this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit3.TabIndex = 66;
			this.lblSWBit3.Text = "3";
			this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit4
			// 
			this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit4.Location = new System.Drawing.Point(152, 48);
			this.lblSWBit4.Name = "lblSWBit4";
			this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit4.TabIndex = 65;
			this.lblSWBit4.Text = "4";
			this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit5
			// 
			this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit5.Location = new System.Drawing.Point(128, 48);
			this.lblSWBit5.Name = "lblSWBit5";
			this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit5.TabIndex = 64;
			this.lblSWBit5.Text = "5";
			this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit6
			// 
			this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSWBit6.Location = new System.Drawing.Point(104, 48);
			this.lblSWBit6.Name = "lblSWBit6";
			this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit6.TabIndex = 63;
			this.lblSWBit6.Text = "6";
			this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit7
			// 
			this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.tbSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.label4.Text = "rpm/sec";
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
			// StrategyVCBH_XC864
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.grpStatusWordInfo);
			this.Name = "StrategyVCBH_XC864";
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
	}
}
