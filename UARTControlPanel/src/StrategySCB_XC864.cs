/*
 * Presents a motor board's speed-control settings and live status as a Windows Forms panel. It
 * exchanges fixed-size frames with the board through SerialCom and decodes every reply in
 * CallBackFunction by its first byte. Initialize builds the parameter table and starts a retried
 * NORM1 request. Its reply stores board constants and asks for NORM2, whose reply sets the value
 * limits and triggers GET requests for every parameter. Those shared constants feed GetScaleValue,
 * which both GetTargetValue (text to raw) and AssingGetValues (raw to text) rely on, so
 * conversions mean little until NORM2 has arrived. A 250 ms timer separately polls the status
 * word.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace UARTControlPanel
{
	/// <summary>
	/// Public entry points are Initialize, GetParams, SetParams, OnStateChange, DirectionChanged
	/// and CallBackFunction; every reply frame from the board is decoded in CallBackFunction.
	/// </summary>
	public class StrategySCB_XC864 : System.Windows.Forms.UserControl,IStrategy 
	{
		# region other_variables_declarations
		
		#region Commands
		/// <summary>
		/// Byte 0 of every frame; members without a value follow the previous one, so START is
		/// 0x02, NORM1 0x0B and NORM2 0x0C. NONE marks that cmdTimer has no pending command.
		/// </summary>
		private enum COMMANDS : byte
		{
			NONE = 0xFF,
			STOP = 0x01,
			START,
			INIT = 0x0A,
			NORM1,
			NORM2,
			GRAPH=0x07,
			REGSTATUS = 6,
			GET = 4,
			SET = 3
		}
		#endregion

		#region CommandMessageSize
		private enum MESSAGESIZE : short
		{
			STOP = 4,
			START = 4,
			INIT = 7,
			NORM1 = 8,
			NORM2 = 8,
			GRAPH = 7,
			REGSTATUS = 4,
			GET = 4,
			SET = 4
		}
		#endregion

		#region CommandTryCount
		/// <summary>
		/// Retry limit shared by cmdTimer, whose ticks are 200 ms apart so about 4 s pass before
		/// the no-response message, and by the getTimer retry rounds.
		/// </summary>
		private const int CommandTryCount = 20;
		#endregion
        
		#region GraphCount
		/// <summary>
		/// Number of trace slots; it sizes scaling, scaleAddr and the arrays built in InitGraphs,
		/// so at most three measurements are plotted at once.
		/// </summary>
		private const int NomOfGraphs = 3;
		#endregion

		#region Parameters
		/// <summary>
		/// Board addresses sent in byte 1 of GET and SET frames and used as keys of the parameters
		/// table; SPEED_REFERENCE and CURRENT_REF are never added to that table and serve only as
		/// keys for GetScaleValue and trace conversion.
		/// </summary>
		private enum SCBHParamAddress : byte
		{
			SPEED_REFERENCE  = 0x90,
			START_SPEED      = 0x28,
			END_SPEED        = 0x8C,
			SLEW_RATE        = 0x8E,
			PROP_GAIN	     =0x92,
			INTEG_GAIN	     =0x94,
			DIRECTION        = 0x2E,
			START_FREQ       = 0x80,
			BEMF_CHECK_FREQ  = 0x88,
			BEMF_END_FREQ    = 0x8A,
			VOLTAGE_INCR     = 0x84,
			FREQ_INCR        = 0x82,							 
			START_DUTY_CYCLE = 0x86,															 
			CURRENT_REF      = 0x3F
		}
		#endregion

		#region Graph
		private enum SCBHGraphIds : int
		{
			Speed = 0,
			SpeedRef = 1,
			SpeedEndRef = 2,
			Current = 3,
			DutyCycle=4,
			CompareValue=5,
			PIOut = 6
		}
		#endregion
		#endregion

		#region Ramps
		/// <summary>
		/// Selects the FREQ_INCR conversion in GetTargetValue, AssingGetValues, GetUIValues,
		/// GetScaleValue and CalculateMinMax.
		/// </summary>
		private enum Ramp
		{
			Exponential = 0,
			Linear = 1
		}
		#endregion

		#region interface_variables_declaration
		/// <summary>
		/// Set once in the constructor from the low nibble of ctrlInfo[1]; it stays Exponential for
		/// boards that are not sensorless.
		/// </summary>
		private Ramp ramp = Ramp.Exponential;

		MotorControlPanel parentWin = null;
		SensorType sensorType = SensorType.SensorLess;
		/// <summary>
		/// Maps SCBHParamAddress to Parameter; the same Parameter objects sit in the text boxes'
		/// Tag, so limits changed by CalculateMinMax take effect at once in Data_Validation.
		/// </summary>
		Hashtable parameters = new Hashtable();
		System.Windows.Forms.Timer statusWord = new System.Windows.Forms.Timer(); //used for status word update and Fault checking.
		/// <summary>
		/// Re-requests parameters whose GET answer has not yet been assigned; GetParams starts it.
		/// </summary>
		System.Windows.Forms.Timer getTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Controller bytes passed to the constructor: the low nibble of index 1 picks the ramp,
		/// and indexes 5 and 6 form the trace selection mask.
		/// </summary>
		byte[] ctrlInfo = null;
		/// <summary>
		/// cmdServiced, cmdReqCount and curCommand describe the one request cmdTimer keeps
		/// resending; RequestCommnds arms them and ClearCmdFlags ends them.
		/// </summary>
		bool cmdServiced = false;
		int cmdReqCount = 0;
		/// <summary>
		/// Counts getTimer rounds; GetParams resets it.
		/// </summary>
		int getReqCount = 0;
		COMMANDS curCommand = COMMANDS.INIT;
		System.Windows.Forms.Timer cmdTimer = new System.Windows.Forms.Timer();

		#region Global_values
		/// <summary>
		/// Board constants filled by the NORM1 reply (vDC, iMax, currScale, pP) and the NORM2 reply
		/// (pwmCount, fPWM, motorSpeedMax, speedScale); they stay 0 until then, and every scale in
		/// GetScaleValue derives from them.
		/// </summary>
		double vDC = 0.0,iMax = 0.0,pwmCount=0.0,fPWM=0.0,pP=0.0,motorSpeedMax=0.0,currScale = 0.0,speedScale = 0.0;
		#endregion

		#region Global_flags
		/// <summary>
		/// Set on the first GRAPH data frame so the traces are built only once.
		/// </summary>
		bool graphFlag = false;
		#endregion

		#region Graph_ScaleInfo
		/// <summary>
		/// Per trace slot, the scale and conversion key handed to GetUIValues. Slots that
		/// InitGraphs leaves unfilled keep scale 0 and key value 0, which matches no case there, so
		/// their raw sample passes through.
		/// </summary>
		float[] scaling = new float[NomOfGraphs];
		SCBHParamAddress[] scaleAddr = new SCBHParamAddress[NomOfGraphs];
		#endregion
		
		#endregion

		#region Designer controls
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
		private SensorLessParams sensorLessParams;
		private System.Windows.Forms.TextBox txtpropGain;
		private System.Windows.Forms.Label lblPropGain;
		private System.Windows.Forms.TextBox txtIntegGain;
		private System.Windows.Forms.Label lblIntegGain;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Controller reference
		Controller curController;
		#endregion		

		#region constructor and destructor

		/// <summary>
		/// Only prepares state: the parameter table and all polling start in Initialize. The two
		/// timers get their intervals and handlers here but are not started, and cmdTimer's handler
		/// is attached in RequestCommnds.
		/// </summary>
		public StrategySCB_XC864(SensorType sensorType, byte[] ctrlInfo)
		{
			InitializeComponent();

			this.ctrlInfo = ctrlInfo; 

			this.sensorType = sensorType;
			// Sensorless boards show the extra parameter group and pass it the ramp name
			// "Exponential" or "Linear"; for example ctrlInfo[1] = 0x31 has low nibble 1 and
			// selects Linear.
			if (this.sensorType == SensorType.SensorLess)
			{
				//if it's 2000 freq. change vs voltage then it's exponential
				//otherwise if it's 1500 micro-second per A.P.
				if ((ctrlInfo[1] & 0x0F) == 0)
					ramp = Ramp.Exponential;
				else
					ramp = Ramp.Linear;

				sensorLessParams.Visible=true;
				sensorLessParams.ChangeFreqIncUnit(ramp.ToString());
			}
			else
			{
				sensorLessParams.Visible = false;
			}

			SetToolTipInfo();
			curController = Controller.Instance;

			#region Add_Event_Handlers
			// Once Initialize starts this timer, status is polled four times a second, each tick
			// sending one REGSTATUS frame.
			statusWord.Interval = 250;
			statusWord.Tick += new EventHandler(statusWord_Tick);
		
			getTimer.Interval = 100;
			getTimer.Tick += new EventHandler(getTimer_Tick);

			#endregion

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region event handlers

		#region getTimer_Tick
		/// <summary>
		/// Runs one retry round: every Parameter whose DataIntact is still false gets a fresh GET,
		/// and the round counter decides whether another round follows.
		/// </summary>
		private void getTimer_Tick(object sender, System.EventArgs e)
		{
		
			// Stopped on entry and restarted only at the end, so the next 100 ms interval begins
			// after this round's GetParam calls, each of which blocks for 100 ms.
			getTimer.Stop();
		
			#region ALL Parameters
			bool flag = true;
			foreach(Parameter dataStruct in parameters.Values)
			{
				if(!dataStruct.DataIntact)
				{
                    //sending request for the failed parameter
					GetParam(dataStruct);
					flag = false;
				}
			}
			#endregion

            // The timer restarts only while some parameter is still not intact. Polling therefore
            // ends once every reply has been assigned, or after CommandTryCount rounds.
            if (flag || ++getReqCount >= CommandTryCount)
			{
				getTimer.Stop();
			}
			else
			{
				getTimer.Start();
			
			}
		}
		#endregion

		#region graphTimer_Tick
		/// <summary>
		/// Sends a 7-byte GRAPH request with every byte after the command left zero; the answer is
		/// decoded in the GRAPH case of CallBackFunction.
		/// </summary>
		private void graphTimer_Tick(object sender, EventArgs e)
		{
			byte[] sendBuf = new byte[7];//Command,AddrMsb,AddrLsb,Count,Offset,MaskLsb,MaskMsb
		 
			sendBuf[0] = 0x07;
            SerialCom.SendData(sendBuf);
		}
		#endregion

		#region statusWord_Tick
		/// <summary>
		/// Sends a 4-byte REGSTATUS request only while the port is open; the answer updates speed
		/// and status bits in CallBackFunction.
		/// </summary>
		private void statusWord_Tick(object sender, System.EventArgs e)
		{
		 
			if(SerialCom.IsOpen())
			{
				byte[] sendBuf = new byte[4];

                sendBuf[0] = (byte)COMMANDS.REGSTATUS;
                SerialCom.SendData(sendBuf);
			}
		}
		#endregion

		#endregion

		#region public_methods

		#region SetToolTipInfo
		/// <summary>
		/// Set tooltip information for status word information
		/// </summary>
		private void SetToolTipInfo()
		{
			ToolTip tt = new ToolTip();
			string toolTip = "";
			// Hall boards label bit 4 as a Hall error, while other sensor types show it as unused;
			// the same text goes on the group, its label and all sixteen bit controls.
			if(sensorType==SensorType.Hall)
			{
				toolTip = "Status word information" + 
					"\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}
			else
			{
				toolTip = "Status word information" + 
					"\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}

			tt.SetToolTip(grpStatusWordInfo,toolTip);
			tt.SetToolTip(lblStatusWord,toolTip);

			// Looks the bit controls up inside grpStatusWordInfo by their designer names tbSWBit0
			// to tbSWBit7 and lblSWBit0 to lblSWBit7.
			for(int i=0;i<8;i++)
			{
				tt.SetToolTip(grpStatusWordInfo.Controls["tbSWBit"+i],toolTip);
				tt.SetToolTip(grpStatusWordInfo.Controls["lblSWBit"+i],toolTip);
			}

			// Keeps each tip visible for 10000 ms.
			tt.AutoPopDelay = 10000;

		}
		#endregion

		#region IStrategy Members

		#region Initialize
		/// <summary>
		/// implementeting Initialize method in IStrategy.
		/// </summary>
		/// <param name="init">init - MotorControlPanel</param>
		public bool Initialize(object init)
		{
			// Any exception is reported in a message box and turns into a false result; this
			// includes a failed cast of init and, on a second call, Hashtable.Add throwing for a
			// key already present.
			try
			{	
			
				parentWin = (MotorControlPanel)init;

				#region GeneralParameters
				Parameter data = null;

				// Each Parameter starts at value 0 with provisional limits, and CalculateMinMax
				// replaces most of them once NORM2 arrives. Storing it in the text box's Tag is
				// how Data_Validation finds its range.
				data = new Parameter(0,(byte)SCBHParamAddress.START_SPEED);
				data.MinValue = 0;
				data.MaxValue = 43900;
				txtStartSpeed.Tag = data;

				parameters.Add(SCBHParamAddress.START_SPEED,data);

				data = new Parameter(0,(byte)SCBHParamAddress.END_SPEED);
				data.MinValue = 0;
				data.MaxValue = 43900;
				txtEndSpeed.Tag = data;
				parameters.Add(SCBHParamAddress.END_SPEED,data);

				data = new Parameter(0,(byte)SCBHParamAddress.SLEW_RATE); 
				data.MinValue = (float)4.0;
				data.MaxValue = (float)30000.0;
				txtSlewRate.Tag = data;
				parameters.Add(SCBHParamAddress.SLEW_RATE,data);

				data = new Parameter(0,(byte)SCBHParamAddress.PROP_GAIN); 
				data.MinValue = (float)0.0;
				data.MaxValue = (float)64.0;
				txtpropGain.Tag = data;
				parameters.Add(SCBHParamAddress.PROP_GAIN,data);

				data = new Parameter(0,(byte)SCBHParamAddress.INTEG_GAIN); 
				data.MinValue = (float)0.0;
				data.MaxValue = (float)1.0;
				txtIntegGain.Tag = data;
				parameters.Add(SCBHParamAddress.INTEG_GAIN,data);

				// DIRECTION has no text box or limits: its value comes from the parent's radio
				// buttons when sent and sets them when read.
				data = new Parameter(0,(byte)SCBHParamAddress.DIRECTION);
				parameters.Add(SCBHParamAddress.DIRECTION,data);
				#endregion

				#region SensorLessParameters
				// Only sensorless boards get these six entries, so the GET and SET loops cover
				// twelve parameters there and six otherwise.
				if(sensorType == SensorType.SensorLess)
				{
					data = new Parameter(0,(byte)SCBHParamAddress.START_FREQ);
					data.MinValue = (float)0;
					data.MaxValue = (float)40;
					sensorLessParams.TxtStartFreq.Tag = data;
					parameters.Add(SCBHParamAddress.START_FREQ,data);

					data = new Parameter(0,(byte)SCBHParamAddress.BEMF_CHECK_FREQ);
					data.MinValue = (float)0;
					data.MaxValue = (float)100;
					sensorLessParams.TxtBemfCheckFreq.Tag = data;
					parameters.Add(SCBHParamAddress.BEMF_CHECK_FREQ,data);

					data = new Parameter(0,(byte)SCBHParamAddress.BEMF_END_FREQ);
					data.MinValue = (float)0;
					data.MaxValue = (float)100;
					sensorLessParams.TxtBemfEndFreq.Tag = data;
					parameters.Add(SCBHParamAddress.BEMF_END_FREQ,data);

					data = new Parameter(0,(byte)SCBHParamAddress.VOLTAGE_INCR);
					data.MinValue = 0.0036f;
					data.MaxValue = (float)100.0;
					sensorLessParams.TxtVoltageIncr.Tag = data;
					parameters.Add(SCBHParamAddress.VOLTAGE_INCR,data);

					data = new Parameter(0,(byte)SCBHParamAddress.FREQ_INCR);
					data.MinValue = 2e-05f;
					data.MaxValue = (float)20000.0;
					sensorLessParams.TxtFreqIncr.Tag = data;
					parameters.Add(SCBHParamAddress.FREQ_INCR,data);

					data = new Parameter(0,((byte)SCBHParamAddress.START_DUTY_CYCLE));
					data.MinValue = (float)0.0;
					data.MaxValue = (float)100.0;
					sensorLessParams.TxtStartDC.Tag = data;
					parameters.Add(SCBHParamAddress.START_DUTY_CYCLE,data);
					
				}
				#endregion

				// Starts the startup chain NORM1, then NORM2, then GET; nothing is sent until
				// cmdTimer's first tick 200 ms later.
				RequestCommnds(COMMANDS.NORM1);
			
				statusWord.Start();
				
				return true;
			}
			catch(Exception exp)
			{
				MessageBox.Show("Initialization failed "+exp.Message);
				return false;
			}
		}

		#region RequestData
		/// <summary>
		/// Only byte 0 is set and the rest of the request stays zero, which is also the pattern
		/// CheckEchoData treats as an echo.
		/// </summary>
		private void RequestData(COMMANDS infoType)
		{
			//Data from Target =  CMD|DATA0..DATA6 	(8 bytes) 
			byte[] sendBuffer = new byte[8];
			sendBuffer[0] = (byte)infoType;

			SerialCom.SendData(sendBuffer);
		}
		#endregion
		#endregion

		#region GetParams
		// implementing GetParams method in IStrategy
		public object GetParams()
		{
			// Clearing DataIntact first makes every parameter count as missing until
			// AssingGetValues assigns its GET answer.
			foreach(Parameter dataStruct in parameters.Values)
				dataStruct.DataIntact = false;


			byte[] buffer;
			buffer = new byte[4];
			//get all ID's Values
			foreach(Parameter dataStruct in parameters.Values)
			{
				// The buffer is reused, so bytes 2 and 3 stay zero in every GET request. Each send
				// is followed by a 100 ms sleep on the calling thread, so twelve parameters block
				// it for about 1.2 s.
				buffer[0] = (byte)COMMANDS.GET;
				buffer[1] = dataStruct.Addr;
				SerialCom.SendData(buffer);
				Thread.Sleep(100);
			}
		
			// getTimer then asks again every 100 ms, for up to CommandTryCount rounds, for
			// whatever is still missing. The method always returns null; values arrive later
			// through CallBackFunction.
			getReqCount = 0;
			getTimer.Start();
			return null;
		}

		/// <summary>
		/// Sends the same 4-byte GET as GetParams for a single parameter, also followed by a 100 ms
		/// sleep.
		/// </summary>
		private void GetParam(Parameter param)
		{
			byte[] buffer = new byte[4];

			buffer[0] = (byte)COMMANDS.GET;
			buffer[1] = param.Addr;
			SerialCom.SendData(buffer);
			Thread.Sleep(100);
		}
		#endregion

		#region SetParams
		/// <summary>
		/// Sends one SET frame per table entry. Each text box is parsed and converted with
		/// GetTargetValue and the Scale stored when that entry's GET answer was assigned, which is
		/// 0 if none has arrived. Hashtable order is unspecified, so the send order is too, and the
		/// result is always true even when entries were skipped.
		/// </summary>
		public bool SetParams(object dataVals)
		{
			byte[] buffer = new byte[4];
			float val = 0;
			bool errorFlag;
			short actualResponse = 0;
			byte lsb = 0;
			byte msb = 0;

			foreach(SCBHParamAddress param in parameters.Keys)
			{
				// 50 ms pause before each entry, blocking the calling thread.
				Thread.Sleep(50);
				if(parameters.Contains(param))
				{
			
					Parameter datastruct = (Parameter)parameters[param];

					#region SendingData
					buffer[0] = (byte)COMMANDS.SET;
					buffer[1] = datastruct.Addr;

					// An unparsable or empty box sets errorFlag, and that parameter is then not
					// sent.
					errorFlag = false;
					// Each case parses its own box and converts with the entry's own Scale;
					// DIRECTION has no case and is encoded after the errorFlag check.
					switch(param)
					{
						case SCBHParamAddress.SLEW_RATE : 	
							ParseString(txtSlewRate.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.SLEW_RATE,datastruct.Scale);
							break;
						case SCBHParamAddress.VOLTAGE_INCR : 
							ParseString(sensorLessParams.TxtVoltageIncr.Text.Trim(),out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.VOLTAGE_INCR,datastruct.Scale);
							break;
						case SCBHParamAddress.FREQ_INCR : 	
							ParseString(sensorLessParams.TxtFreqIncr.Text.Trim(),out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.FREQ_INCR,datastruct.Scale);
							break;
						case SCBHParamAddress.BEMF_CHECK_FREQ : 
							ParseString(sensorLessParams.TxtBemfCheckFreq.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.BEMF_CHECK_FREQ,datastruct.Scale);
							break;
						case SCBHParamAddress.BEMF_END_FREQ : 
							ParseString(sensorLessParams.TxtBemfEndFreq.Text.Trim(),out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.BEMF_END_FREQ,datastruct.Scale);
							break;
						case SCBHParamAddress.START_FREQ : 	
							ParseString(sensorLessParams.TxtStartFreq.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.START_FREQ,datastruct.Scale);
							break;
						case SCBHParamAddress.START_SPEED : 	
							ParseString(txtStartSpeed.Text.Trim(),out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.START_SPEED,datastruct.Scale);
							break;
						case SCBHParamAddress.END_SPEED :
							ParseString(txtEndSpeed.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.END_SPEED,datastruct.Scale);
							break;
						case SCBHParamAddress.START_DUTY_CYCLE : 
							ParseString(sensorLessParams.TxtStartDC.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.START_DUTY_CYCLE,datastruct.Scale);
							break;
						case SCBHParamAddress.PROP_GAIN : 
							ParseString(txtpropGain.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.PROP_GAIN,datastruct.Scale);
							break;

						case SCBHParamAddress.INTEG_GAIN : 
							ParseString(txtIntegGain.Text.Trim(), out errorFlag, out val);
							actualResponse = GetTargetValue(val,SCBHParamAddress.INTEG_GAIN,datastruct.Scale);
							break;
			
						default : break;

					}
					if(errorFlag)
						continue;
					// Storing the parsed display value here means Data_Validation restores this
					// value if a later edit is rejected.
					datastruct.Value = val;

					// Encoded as 0x08 for backward and 0x00 for forward, the same values
					// DirectionChanged sends and AssingGetValues reads.
					if(SCBHParamAddress.DIRECTION == param)
					{
						if(parentWin.RadioBackWard.Checked == true)
						{
							actualResponse = 0x08;
						}
						else
						{
							actualResponse = 0x00;
						}

					}

					// The variable named msb receives the low byte and lsb the high byte, so
					// buffer[2] carries the high byte and buffer[3] the low one, the order
					// GetValue reads replies in; for example 512 (0x0200) goes out as 0x02, 0x00.
					msb = (byte)(actualResponse &0x00FF);
					lsb = (byte)(actualResponse >> 8);
					buffer[2] =lsb;
					buffer[3] = msb;
					#endregion

					SerialCom.SendData(buffer);
				}

			}

			return true;

		}
		#endregion

		#region GetTargetValue
		/// <summary>
		/// Turns a display value into the raw 16-bit number for the board, the inverse of the
		/// conversions in AssingGetValues; the casts truncate toward zero, and keys without a case,
		/// such as DIRECTION, give 0.
		/// </summary>
		private short GetTargetValue(float data, SCBHParamAddress param, float scale)
		{
			switch(param)
			{
				case SCBHParamAddress.START_SPEED : 
				case SCBHParamAddress.START_FREQ : 
				case SCBHParamAddress.START_DUTY_CYCLE : 
				case SCBHParamAddress.BEMF_CHECK_FREQ : 
				case SCBHParamAddress.BEMF_END_FREQ : 
				case SCBHParamAddress.END_SPEED : 
					// Linear keys divide by the scale: with fPWM 20000 the START_FREQ scale is
					// 64/20000 = 0.0032, so 10 becomes 3125.
					return (short)(data/scale);

				case SCBHParamAddress.VOLTAGE_INCR : 
					// Reciprocal form: the raw value is the scale divided by the display value, so
					// a larger increment gives a smaller raw number.
					return (short)((1.0f/data)*scale);

				case SCBHParamAddress.FREQ_INCR : if(ramp == Ramp.Exponential)
												  {
													  // With fPWM 20000 the scale is sqrt(40000) = 200, so
													  // an increment of 4 becomes 200/2 = 100, and reading
													  // 100 back gives (200/100)^2 = 4.
													  return (short)(scale/Math.Sqrt(data));
												  }
												  else
												  {
													  // The linear ramp uses scale 64, so 0.5 becomes 128.
													  return (short)(scale/data);
												  }
				// Clamped so that a small rate cannot go past the largest short value.
				case SCBHParamAddress.SLEW_RATE : return (short)Math.Min((1.0f/data)*scale, short.MaxValue);

				// The step is 128/65536 ≈ 0.00195, so a gain of 1.0 gives 512 and the maximum of
				// 64 is held at 32767.
				case SCBHParamAddress.PROP_GAIN :return (short)Math.Min(data/(128.0f/65536.0f), short.MaxValue);

				// A gain of 0 to 1 maps onto 0 to 32767; for example 0.5 becomes 16383 after
				// truncation.
				case SCBHParamAddress.INTEG_GAIN : return (short)(data*32767);

				default : break;
			}
			return 0;
		}
		#endregion

		#region RequestCommands

		#region RequestCommnds
		/// <summary>
		/// Arms cmdTimer to resend the command every 200 ms; the first send happens on the first
		/// tick, not here.
		/// </summary>
		private void RequestCommnds(COMMANDS command)
		{
			cmdServiced = false;
			cmdTimer.Interval = 200;
			cmdTimer.Start();
			// Removing before adding keeps exactly one subscription however often this runs;
			// removing a handler that is not attached does nothing.
			cmdTimer.Tick -=new EventHandler(cmdTimer_Tick);
			cmdTimer.Tick +=new EventHandler(cmdTimer_Tick);
			// Resetting the counter gives each new command its own CommandTryCount attempts.
			cmdReqCount = 0;
			curCommand = command;
		}
		#endregion

		#region ClearCmdFlags
		/// <summary>
		/// With NONE set, later cmdTimer ticks do nothing until RequestCommnds arms a new command;
		/// the timer itself is not stopped here.
		/// </summary>
		private void ClearCmdFlags()
		{
			curCommand = COMMANDS.NONE;
			cmdServiced = true;
		}
		#endregion

		#region cmdTimer_Tick
		/// <summary>
		/// Each tick counts one attempt and resends the pending request; for GET that is a full
		/// GetParams round, which also restarts getTimer.
		/// </summary>
		private void cmdTimer_Tick(object sender, EventArgs e)
		{
			if(curCommand != COMMANDS.NONE)
			{
				cmdReqCount++;
				if(curCommand == COMMANDS.NORM1)
				{
					RequestData(COMMANDS.NORM1);
				}
				else if(curCommand == COMMANDS.NORM2)
				{
					RequestData(COMMANDS.NORM2);
				}
                else if (curCommand == COMMANDS.GET)
                {
                    GetParams();
                }

				// Twenty unanswered ticks stop the timer and show the no-response message. An
				// answer that arrives first clears curCommand through ClearCmdFlags, so later
				// ticks skip this whole block.
				if(cmdReqCount >=CommandTryCount && cmdServiced == false)
				{
					cmdTimer.Stop();
					MotorControlPanel.ShowMessage("No response from the target, please reset and try again",true);
				}
				else if(cmdReqCount >= CommandTryCount || cmdServiced == true)
				{
					cmdTimer.Stop();
				}
			}
		}
		#endregion

		#region CheckEchoData
		/// <summary>
		/// Requests go out with zero payload bytes, so an answer whose bytes 1 to 5 are all zero is
		/// read as the request echoed back and is ignored; bytes 6 and 7 are not checked.
		/// </summary>
		private bool CheckEchoData(byte[] dataBuf, MESSAGESIZE mesgSize)
		{
			if(dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0 && dataBuf[4] == 0 && dataBuf[5] == 0)
				return true;
			return false;
		}
		/// <summary>
		/// GET frames and 8-byte REGSTATUS frames count as echoes when bytes 2 and 3 are zero; a
		/// 4-byte GET answer carrying the value 0 looks the same.
		/// </summary>
		private bool IsGetEchoData(byte[] dataBuf)
		{
			if(dataBuf[2] == 0 && dataBuf[3] == 0)
				return true;
			return false;
		}
		/// <summary>
		/// A 4-byte REGSTATUS frame is an echo when its status byte and both speed bytes are zero.
		/// </summary>
		private bool IsRegStatusGetEchoData(byte[] dataBuf)
		{
			if(dataBuf[1] != 0 || dataBuf[2] != 0 || dataBuf[3] != 0)
				return false;
			return true;
		}
		/// <summary>
		/// A 7-byte GRAPH frame is an echo when all six data bytes are zero.
		/// </summary>
		private bool IsGraphGetEchoData(byte[] dataBuf)
		{
			if(dataBuf[1] != 0 || dataBuf[2] != 0 || dataBuf[3] != 0 || dataBuf[4] !=0 || dataBuf[5] != 0 || dataBuf[6] != 0)
				return false;
			return true;
		}
		/// <summary>
		/// Same bytes 1 to 5 test without a size argument; the NORM1 and NORM2 cases call this
		/// form.
		/// </summary>
		private bool CheckEchoData(byte[] dataBuf)
		{
			if(dataBuf[1] == 0 && dataBuf[2] == 0 && dataBuf[3] == 0 && dataBuf[4] == 0 && dataBuf[5] == 0)
				return true;
			return false;
		}
		#endregion
		#endregion

		#region CallBackFunction of CSerialCom class
		/// <summary>
		/// Takes each frame as a byte array and dispatches on byte 0. Several cases accept either a
		/// bare answer or an echo followed by the answer in one buffer. In the combined form the
		/// answer's bytes are copied forward into the places the bare form uses; unexpected lengths
		/// are ignored.
		/// </summary>
		public void CallBackFunction(object dat)
		{
			byte[] dataBuf = (byte[]) dat;
            short actualResponse;
			TargetState curState = TargetState.STOP;
			CTrapHandled cTrap = CTrapHandled.YES;
			short speedMsb;
			short val;
			short val2;
			switch((COMMANDS)dataBuf[0])
			{
				case COMMANDS.GET : 
                    Trace.WriteLine("GET " + dataBuf.Length.ToString());
					// A 4-byte frame is either an echo, which is dropped, or the answer CMD, ADDR,
					// high, low. An 8-byte frame with zero value bytes is echo plus answer, whose
					// value sits in bytes 6 and 7, while byte 1 keeps the echoed address.
					if(dataBuf.Length==4)
					{
						if(IsGetEchoData(dataBuf))
							return;
					}
					else if(dataBuf.Length == 8)
					{
						if(IsGetEchoData(dataBuf))
						{
							dataBuf[2]=dataBuf[6];
							dataBuf[3]=dataBuf[7];
						}
					}
					else
						break;
					// Any GET answer that gets past these checks ends the pending GET command,
					// even while other parameters are still missing; getTimer asks for those.
					AssingGetValues(dataBuf);
					ClearCmdFlags();
					break;
				case COMMANDS.NORM1 : 
			
					if(dataBuf.Length == 8)
					{
						if(CheckEchoData(dataBuf))
							return;
						// Bytes 6-7, 4-5 and 2-3 are signed 16-bit values for vDC, iMax and
						// currScale, and byte 1 is pP.
						GetValue(dataBuf[6],dataBuf[7],out actualResponse);
						vDC = actualResponse;
                        Trace.WriteLine("VDC " + vDC.ToString());

						GetValue(dataBuf[4],dataBuf[5],out actualResponse);
						iMax = actualResponse;
                        Trace.WriteLine("iMax " + iMax.ToString());

						GetValue(dataBuf[2],dataBuf[3],out actualResponse);
						currScale = actualResponse;
                        Trace.WriteLine("currScale " + currScale.ToString());

						pP = dataBuf[1];
                        Trace.WriteLine("Pp " + pP.ToString());
						// With NORM1 done, the chain moves on to NORM2 with a fresh retry count.
						ClearCmdFlags();
						RequestCommnds(COMMANDS.NORM2);

					}
					break;
				case COMMANDS.NORM2 : 
					if(dataBuf.Length == 8)
					{
						if(CheckEchoData(dataBuf))
							return;
						// Bytes 6-7, 4-5 and 2-3 are signed 16-bit values for pwmCount, fPWM and
						// motorSpeedMax, and byte 1 is speedScale.
						GetValue(dataBuf[6],dataBuf[7],out actualResponse);
						pwmCount = actualResponse;
                        Trace.WriteLine("pwmCount " + pwmCount.ToString());

						GetValue(dataBuf[4],dataBuf[5],out actualResponse);
						fPWM = actualResponse;
                        Trace.WriteLine("fpwm " + fPWM.ToString());

						GetValue(dataBuf[2],dataBuf[3],out actualResponse);
						motorSpeedMax = actualResponse;
                        Trace.WriteLine("motorspeedmax " + motorSpeedMax.ToString());

						speedScale = dataBuf[1];
                        Trace.WriteLine("speedscale " + speedScale.ToString());

						// Limits are recalculated only now, after both NORM answers have filled
						// the constants they use; the GET round that follows reads every parameter
						// with these scales.
						CalculateMinMax();
						ClearCmdFlags();
                        
                        RequestCommnds(COMMANDS.GET);
                       
					}
					break;

				case COMMANDS.REGSTATUS : 
					curState = TargetState.STOP;
					cTrap = CTrapHandled.YES;
					speedMsb = 0;
                    Trace.WriteLine("regstatus " + dataBuf.Length.ToString());
					if(dataBuf.Length == 4)
					{
						if(IsRegStatusGetEchoData(dataBuf))
							return;
					}
					else if(dataBuf.Length == 8)
					{
						if(IsGetEchoData(dataBuf))
						{
							dataBuf[1] = dataBuf[5];
							dataBuf[2] = dataBuf[6];
							dataBuf[3] = dataBuf[7];
						}
					}
					else
						break;

					// Speed is the signed value in bytes 2 and 3, times the direction sign and the
					// speed scale. For example raw 1000 with pwmCount 1200 and speedScale 2 uses
					// max(4800/1200, 2) = 4, giving 4000, or -4000 when backward is selected.
					GetValue(dataBuf[2],dataBuf[3],out speedMsb);

					tbRTSpeed.Text = ((short)(GetDirectionSign() * speedMsb * GetScaleValue(SCBHParamAddress.SPEED_REFERENCE))).ToString();	

					// Byte 1 is the status word. Bit 1 wins over bit 0 because it is tested later,
					// and bit 3 marks an unhandled trap. Bit 2 is only displayed, and bits 4 to 7
					// always show X.
					actualResponse = dataBuf[1];
					if((actualResponse & 0x01) != 0)
					{
						curState = TargetState.STOP;
					}
					tbSWBit0.Text = ((actualResponse & 0x01) == 0?"0":"1");

					if((actualResponse & 0x02) != 0)
					{
						curState = TargetState.START;
					}
					tbSWBit1.Text = ((actualResponse & 0x02) == 0?"0":"1");

					tbSWBit2.Text = ((actualResponse & 0x04) == 0?"0":"1");
					if((actualResponse & 0x08) != 0)
					{
						cTrap = CTrapHandled.NO;
					}
					tbSWBit3.Text = ((actualResponse & 0x08) == 0?"0":"1");

					tbSWBit4.Text = ("X");

					tbSWBit5.Text = ("X");

					tbSWBit6.Text = ("X");

					tbSWBit7.Text = ("X");

					// Both receive the decoded state on every status answer, not only when it
					// changes.
					TraceManager.Instance.InitThreads(curState);
					curController.StateChanged(curState,cTrap);
					break;

				case COMMANDS.GRAPH : 
                    Trace.WriteLine("Graph  " + dataBuf.Length.ToString());
                        foreach(byte dat1 in dataBuf)
                        Trace.WriteLine(dat1.ToString());
					if(dataBuf.Length == 7)
					{
						if(IsGraphGetEchoData(dataBuf))
							return;
					}
					else if(dataBuf.Length == 14)
					{
						if(IsGetEchoData(dataBuf))
						{
							dataBuf[1] = dataBuf[8];
							dataBuf[2] = dataBuf[9];
							dataBuf[3] = dataBuf[10];
							dataBuf[4] = dataBuf[11];
							dataBuf[5] = dataBuf[12];
							dataBuf[6] = dataBuf[13];
						}
					}
					else
						break;

					// The trace layout is built only on the first data frame, from the mask
					// ctrlInfo[5]<<8 | ctrlInfo[6]; isGraphsInitDone stays false while InitGraphs
					// runs.
					if(!graphFlag)
					{
						graphFlag = true;
						int data = ctrlInfo[5];
						data <<= 8;
						data |= ctrlInfo[6];

						TraceManager.Instance.isGraphsInitDone = false;
						InitGraphs(data);
						TraceManager.Instance.isGraphsInitDone = true;
					}

					// Three signed 16-bit samples in bytes 1-2, 3-4 and 5-6 are converted with the
					// scale and key of slots 0, 1 and 2.
					GetValue(dataBuf[1],dataBuf[2],out actualResponse);
					GetValue(dataBuf[3],dataBuf[4],out val);
					GetValue(dataBuf[5],dataBuf[6],out val2);

					TraceManager.Instance.AddDataToTrace(GetUIValues(actualResponse,scaling[0],scaleAddr[0]), 
						GetUIValues(val,scaling[1],scaleAddr[1]), 
						GetUIValues(val2,scaling[2],scaleAddr[2]));

					break;

				default : break;

			}
		}
		#endregion

		#region GetDirectionSign
		/// <summary>
		/// Returns -1 when the parent's backward radio button is checked, otherwise 1.
		/// </summary>
		private int GetDirectionSign()
		{
			return parentWin.RadioBackWard.Checked== true?-1:1;
		}
		#endregion

	
		#region CalculateMinMax
		/// <summary>
		/// Replaces the provisional limits from Initialize with ones derived from the board
		/// constants; entries absent from the table, such as the sensorless ones on other boards,
		/// are skipped by the null checks.
		/// </summary>
		private void CalculateMinMax()
		{
			Parameter data = null;
			data = (Parameter)parameters[SCBHParamAddress.START_SPEED];

			if(data != null)
			{
				data.MinValue = 0;
				// Raw speed is limited to 32000 steps, so a speed scale of 4 allows 128000.
				data.MaxValue = (float)(Math.Floor(32000f*GetScaleValue(SCBHParamAddress.SPEED_REFERENCE)));
			}
			data = (Parameter)parameters[SCBHParamAddress.END_SPEED];

			if(data!= null)
			{
				data.MinValue = 0;
				data.MaxValue = (float)(Math.Floor(32000f*GetScaleValue(SCBHParamAddress.SPEED_REFERENCE)));
			}
			data = (Parameter)parameters[SCBHParamAddress.SLEW_RATE];
			if(data != null)
			{
				data.MinValue = 0;
				// Capped at 30000: for example fPWM 20000 and speedScale 2 give 40000, so the
				// maximum becomes 30000.
				data.MaxValue = (float)(((fPWM*speedScale) > 30000)?30000:(fPWM*speedScale));
			}
			data = (Parameter)parameters[SCBHParamAddress.START_FREQ];
			if(data != null)
			{
				data.MinValue = 0;
				// Ten times pP, so pP 4 allows 40.
				data.MaxValue = (float)(10*pP);
			}

			data = (Parameter)parameters[SCBHParamAddress.BEMF_CHECK_FREQ];
			if(data != null)
			{
				data.MinValue = 0;
				data.MaxValue = (float)100;
			}

			data = (Parameter)parameters[SCBHParamAddress.BEMF_END_FREQ];
			if(data != null)
			{
				data.MinValue = 0;
				data.MaxValue =  (float)100;
			}

			data = (Parameter)parameters[SCBHParamAddress.START_DUTY_CYCLE];
			if(data != null)
			{
				data.MinValue = 0;
				data.MaxValue = (float)100;
			}

			
			data = (Parameter)parameters[SCBHParamAddress.VOLTAGE_INCR];
			if(data != null)
			{
				data.MinValue = 0.00306f;
				// The maximum equals the VOLTAGE_INCR scale, which is the display value of raw 1.
				data.MaxValue = (float)((vDC*fPWM/pwmCount)/10.0);
			}

			data = (Parameter)parameters[SCBHParamAddress.FREQ_INCR];
			if(data != null)
			{
				if(ramp == Ramp.Linear)
				{
					data.MinValue = 0.00196f;
					data.MaxValue = (float)64;
				}
				else
				{
					// For fPWM between 1 and 2^29 this minimum is 1; the maximum is twice fPWM,
					// capped at 30000.
					data.MinValue = (float)(Math.Ceiling(fPWM/Math.Pow(2,29)));
					data.MaxValue = (float)(((2*fPWM) > 30000)?30000:(2*fPWM));
				}
			}
		}
		#endregion

		#region AssignGetValues
		/// <summary>
		/// Stores a GET answer. Byte 1 selects the table entry, and unknown addresses are ignored;
		/// bytes 2 and 3 give the signed raw value. Scale is refreshed from the current constants
		/// and kept for SetParams, and DataIntact stops getTimer asking for this entry again.
		/// </summary>
		private void AssingGetValues(byte[] dataBuf)
		{
			short val;
			SCBHParamAddress paramRead = (SCBHParamAddress)dataBuf[1];
			Parameter data = (Parameter)parameters[paramRead];
			if(parameters.ContainsKey(paramRead))
			{
				GetValue(dataBuf[2],dataBuf[3],out val);
				data.Scale = GetScaleValue(paramRead);
				data.DataIntact = true;


				switch(paramRead)
				{
					case SCBHParamAddress.SLEW_RATE : 
						// The slew rate is the scale divided by the raw value, rounded to a whole
						// number.
						data.Value = (float)(Math.Round((1.0/val)*data.Scale));
						txtSlewRate.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.VOLTAGE_INCR : 
						data.Value = (float)((1.0/val)*data.Scale);
						sensorLessParams.TxtVoltageIncr.Text = string.Format("{0:0.00}", data.Value);
						break;

					case SCBHParamAddress.FREQ_INCR : 
						if(ramp == Ramp.Exponential)
						{
							// Inverse of GetTargetValue: squared for the exponential ramp, 64 over
							// the raw value for the linear one.
							data.Value = (float)(Math.Pow((1.0/val)*data.Scale,2));
						}
						else
							data.Value = (float)((1.0/val)*64);
						sensorLessParams.TxtFreqIncr.Text = string.Format("{0:0.00}",data.Value);
						break;

					case SCBHParamAddress.BEMF_CHECK_FREQ : 
						// Linear entries multiply by the scale and round, so raw 3125 with scale
						// 0.0032 shows 10.
						data.Value =(float)(Math.Round(val*data.Scale));
						sensorLessParams.TxtBemfCheckFreq.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.BEMF_END_FREQ : 
						data.Value =(float)(Math.Round(val*data.Scale));
						sensorLessParams.TxtBemfEndFreq.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.START_FREQ : 
						data.Value =(float)(Math.Round(val*data.Scale));
						sensorLessParams.TxtStartFreq.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.SPEED_REFERENCE :
						tbRTSpeed.Text = val.ToString();
						break;

					case SCBHParamAddress.START_SPEED : 
						data.Value =(float)(Math.Round(val*data.Scale));
						txtStartSpeed.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.END_SPEED :
						data.Value =(float)(Math.Round(val*data.Scale));
						txtEndSpeed.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.START_DUTY_CYCLE : 
						data.Value =(float)(Math.Round(val*data.Scale));
						sensorLessParams.TxtStartDC.Text = data.Value.ToString();
						break;

					case SCBHParamAddress.PROP_GAIN : 
						data.Value = (float)((float)val*data.Scale);
						txtpropGain.Text= string.Format("{0:0.000}",data.Value);
						break;

					case SCBHParamAddress.INTEG_GAIN : 
					
						// Formatted to four decimals and parsed back so that Value matches the
						// box: raw 16383 gives 0.49998, shown as 0.5000 and stored as 0.5.
						data.Value = (float)((float)val/32767.0);
						txtIntegGain.Text= string.Format("{0:0.0000}",data.Value);
						data.Value = float.Parse(txtIntegGain.Text.Trim());
						break;

					case SCBHParamAddress.DIRECTION : 
						
						// Only the low byte decides: 0x08 selects backward, 0x00 forward, and any
						// other value leaves the radio buttons as they were.
						if(dataBuf[3] == 0x08)
						{
							parentWin.RadioBackWard.Checked = true;
						}
						else if(dataBuf[3] == 0x00)
						{
							parentWin.RadioForward.Checked = true;
						}
						break;

					default : break;

				}
			}
		}
		#endregion

		#region GetUIValues
		/// <summary>
		/// Converts a raw trace sample to display units by key, mostly mirroring AssingGetValues
		/// but using floor instead of rounding for some keys; unmatched keys, including DIRECTION
		/// and the unfilled-slot key, return the raw sample.
		/// </summary>
		private float GetUIValues(short data, float scale, SCBHParamAddress param)
		{
			switch(param)
			{

				case SCBHParamAddress.SLEW_RATE : 
					return (float)Math.Round((1.0/data)*scale);

				case SCBHParamAddress.VOLTAGE_INCR : 
					return (float)Math.Floor((1.0/data)*scale);

				case SCBHParamAddress.FREQ_INCR : 
					if(ramp == Ramp.Exponential)
					{
						return (float)Math.Floor(Math.Pow((1.0/data)*scale,2));
					}
					else
						return (float)Math.Floor(Math.Pow((1.0/data)*64,2));

				case SCBHParamAddress.BEMF_CHECK_FREQ : 
					return (float)Math.Round(data*scale);

				case SCBHParamAddress.BEMF_END_FREQ : 
					return (float)Math.Round(data*scale);

				case SCBHParamAddress.START_FREQ : 
					return (float)Math.Round(data*scale);
					
				case SCBHParamAddress.SPEED_REFERENCE :
					// The passed scale is ignored here and recomputed; it equals the START_SPEED
					// scale that InitGraphs stores for SpeedRef.
					return (float)((data)*GetScaleValue(SCBHParamAddress.SPEED_REFERENCE));

				case SCBHParamAddress.START_SPEED : 
					return (float)Math.Round(data*scale);

				case SCBHParamAddress.END_SPEED :
					return (float)Math.Round(data*scale);

				case SCBHParamAddress.START_DUTY_CYCLE : 
					return (float)Math.Round(data*scale);
					
				case SCBHParamAddress.PROP_GAIN : 
					return (float)Math.Floor(data*scale);
					
				case SCBHParamAddress.INTEG_GAIN : 
					return (float)((float)data/32767.0);
					
				case SCBHParamAddress.CURRENT_REF : 
					// For example iMax 4096 and currScale 2 give a scale of 4096/1024/8/2 = 0.25,
					// so raw 400 shows 100.
					return (float)((data*scale));
					
				default : break;

			}
			return data;	
		}
		#endregion

		#region GetScaleValue
		/// <summary>
		/// Derives each key's scale from the board constants at call time; keys without a case,
		/// such as DIRECTION, get 0. Before NORM2 arrives, pwmCount and fPWM are 0, so divisions by
		/// them give infinite values.
		/// </summary>
		private float GetScaleValue(SCBHParamAddress param)
		{
			float scale = 0.0f;
			switch(param)
			{
				case SCBHParamAddress.START_SPEED : 
				case SCBHParamAddress.END_SPEED :
					// Takes the larger of 4800/pwmCount and speedScale.
					scale = (float)(((4800.0/pwmCount) < speedScale)?speedScale:(4800.0/pwmCount)); 
					break;
				case SCBHParamAddress.START_FREQ : 
				case SCBHParamAddress.BEMF_CHECK_FREQ : 
				case SCBHParamAddress.BEMF_END_FREQ : 
					// fPWM 20000 gives 0.0032 per raw step.
					scale = (float)(64.0/fPWM); 
					break;
				case SCBHParamAddress.VOLTAGE_INCR : 
					scale = (float)((vDC*fPWM/pwmCount)/(10.0)); 
					break;
				case SCBHParamAddress.FREQ_INCR : 
					if(ramp == Ramp.Exponential)
					{
						scale = (float)Math.Sqrt(2.0*fPWM);
					}
					else
						scale = (float)64; 
					break;
				// Percent per PWM count, so pwmCount 1200 gives 100/1200 per raw step.
				case SCBHParamAddress.START_DUTY_CYCLE : scale = (float)(1.0/pwmCount*100); break;
				// Calls back into the SPEED_REFERENCE case, so the slew scale is the speed scale
				// times fPWM, for example 4 × 20000 = 80000.
				case SCBHParamAddress.SLEW_RATE : scale = (float)((GetScaleValue(SCBHParamAddress.SPEED_REFERENCE)*(fPWM)));break;
				case SCBHParamAddress.PROP_GAIN :scale = (float)(128.0/65536.0);break;
				case SCBHParamAddress.INTEG_GAIN :scale = 3.05176e-05f;break;
				case SCBHParamAddress.SPEED_REFERENCE : scale = (float)(((4800.0/pwmCount) < speedScale)?speedScale:(4800.0/pwmCount)); break;
				case SCBHParamAddress.CURRENT_REF : 
					scale = (float)(iMax/(Math.Pow(2.0,(10)))/(Math.Pow(2,3))/currScale); 
					break;				
				default :break;
			}

			return scale;
		}
		#endregion

		#region OnStateChange
		/// <summary>
		/// Change the controls state based on the upgrade state.
		/// </summary>
		/// <param name="state">Need to state the StOP/START</param>
		public void OnStateChange(TargetState state,CTrapHandled cTrap)
		{
			// Only DISCONNECT disables input and blanks the displays with X placeholders; CONNECT,
			// START and STOP all re-enable the boxes.
			switch(state)
			{
				case TargetState.CONNECT:
					DisableControls( false );
					break;
				case TargetState.DISCONNECT:
					// DisableControls(true) also writes XXXX into the general boxes, which
					// Data_Validation then skips.
					DisableControls( true );
					// A command still being retried gets no reply now: no "No response" later. Nor are
					// the status and values asked of a board that is gone (or of the next one).
					cmdTimer.Stop();
					statusWord.Stop();
					getTimer.Stop();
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
					DisableControls( false );
					break;
				case TargetState.STOP:
					DisableControls( false );
					break;
			}	

		}
		#endregion 

		#region DirectionChanged
		/// <summary>
		/// implementing DirectionChanged method of IStrategy.
		/// </summary>
		public void DirectionChanged(Direction direction)
		{
			//when the direction is changed from FORWARD to BACKWARD or BACKWARD to FRAWORD 
			//It is necessary to send the command.

			byte[] buffer = new byte[4];//CMD|ADDR|MSB|LSB
			// Sends the direction at once rather than waiting for SetParams, using the same value
			// bytes: byte 2 is always 0, and byte 3 is 0x08 for backward or 0x00 for forward.
			buffer[0] = (byte)COMMANDS.SET;
			buffer[1] = (byte)SCBHParamAddress.DIRECTION;
			buffer[2] = 0;
			if(direction == Direction.BACKWARD)
			{
				buffer[3] = 0x08;
			}
			else
			{
				buffer[3] = 0x00;
			}

			SerialCom.SendData(buffer);
		}
		#endregion

		#endregion

		#region Private_Methods

        #region DisableControls
		/// <summary>
		/// Disable the parameter text boxes without connection.
		/// </summary>
		private void DisableControls(bool flag)
		{
			// Passing true blanks the five general boxes with XXXX before disabling them; false
			// only re-enables them and leaves their text as it is. The sensorless group gets the
			// same flag.
			if(flag)
			{
				txtpropGain.Text = txtIntegGain.Text = txtSlewRate.Text = txtEndSpeed.Text = txtStartSpeed.Text = "XXXX";
			}
			txtpropGain.Enabled =txtIntegGain.Enabled = txtSlewRate.Enabled = txtEndSpeed.Enabled = txtStartSpeed.Enabled = !flag;
			sensorLessParams.DisableControls(flag);
		}
        #endregion

        #region ParseString
        /// <summary>
		/// Convert the string data into numeric value.
		/// </summary>
		private void ParseString(string data, out bool errorFlag, out float short_data)
		{
			// Null, empty or unparsable text sets errorFlag and leaves the value 0; parsing uses
			// float.Parse with the current culture.
			errorFlag = false;
			short_data = 0;
			if(data == null || data == string.Empty)
			{
				//text box is empty.
				errorFlag = true;
			}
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
		#endregion

        #region GetValue
		/// <summary>
		/// Parse the two bytes into the short value.
		/// </summary>
		private void GetValue(byte msb, byte lsb, out short data)
		{
			data = 0;
			// Reads the bytes big-endian as a signed value: 0x0C, 0x35 give 3125, while 0xFF, 0xFF
			// give 65535 cast to short, which is -1.
			data = (short)((msb*256) + lsb);
		}
		#endregion

		#region InitGraphs

		/// <summary>
		/// Runtime Measurement Selection for 1,2, or 3 measurements
		/// </summary>
		/// <param name="data">bit mask of the selected measurements</param>
		private void InitGraphs(int data)
		{
			// Walks mask bits 0 to 6 in order and fills trace slots until three are taken, so
			// later bits are dropped; mask 0x0B (bits 0, 1, 3) yields Speed, SpeedRef and Current.
			// Each slot records a name, a value of 0 or 4 for TraceManager, a scale and a
			// conversion key.
			short graphCount = 0;
			string[] ID = new string[NomOfGraphs];
			int[] scales = new int[NomOfGraphs];

			bool flag = ((1 & data) == 1);
            if (flag && graphCount < NomOfGraphs)
			{
				ID[graphCount] = "Speed";
				scales[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(SCBHParamAddress.SPEED_REFERENCE);
				scaleAddr[graphCount] = SCBHParamAddress.SPEED_REFERENCE;
				graphCount++;
			}

			flag = ((2 & data) == 2);
			if(flag && graphCount <  NomOfGraphs)
			{
				scales[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(SCBHParamAddress.START_SPEED);
				scaleAddr[graphCount] = SCBHParamAddress.SPEED_REFERENCE;
				ID[graphCount++] = "SpeedRef";
			}

			flag = ((4 & data) == 4);
			if(flag && graphCount <  NomOfGraphs)
			{
				scales[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(SCBHParamAddress.END_SPEED);
				scaleAddr[graphCount] = SCBHParamAddress.END_SPEED;
				ID[graphCount++] = "SpeedEndRef";
			}
  
			flag = ((8 & data) == 8);
			if(flag && graphCount <  NomOfGraphs)
			{
				scales[graphCount] = 4;
				scaling[graphCount] = GetScaleValue(SCBHParamAddress.CURRENT_REF);
				scaleAddr[graphCount] = SCBHParamAddress.CURRENT_REF;
				ID[graphCount++] = "Current";
			}

			flag = ((16 & data) == 16);
			if(flag && graphCount <  NomOfGraphs)
			{
				scales[graphCount] = 0;
				scaling[graphCount] = GetScaleValue(SCBHParamAddress.START_DUTY_CYCLE);
				scaleAddr[graphCount] = SCBHParamAddress.START_DUTY_CYCLE;
				ID[graphCount++] = "DutyCyle";
			}
			flag = ((32 & data) == 32);
			if(flag && graphCount <  NomOfGraphs)
			{
				scales[graphCount] = 0;
				// CompareValue uses scale 1 with the DIRECTION key, which GetUIValues passes
				// through unchanged.
				scaling[graphCount] = 1; 
				scaleAddr[graphCount] = SCBHParamAddress.DIRECTION;
				ID[graphCount++] = "CompareValue";
			}
			flag = ((64 & data) == 64);
			if(flag && graphCount < GraphConfig.NomOfGraphs)
			{
				scales[graphCount] = 4;
				// PIout sets no scaling entry, so its slot keeps the scale it already held, and
				// the DIRECTION key passes the raw value through.
				scaleAddr[graphCount] = SCBHParamAddress.DIRECTION;
				ID[graphCount++] = "PIout";
			}


			// Names for unfilled slots stay null in the array passed on, and the graph button
			// follows whether TraceManager reports graphs as enabled.
			TraceManager.Instance.InitGraphs(ID,scales);		
			parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;			
		}
		#endregion

		#endregion 
		#endregion 
		
		#region Validation of data
		/// <summary>
		/// Validating handler for the five general boxes: it checks the text against the Tag's
		/// current limits. On failure it shows a message, restores the last stored Value and
		/// cancels, so focus stays in the box. Boxes without a Tag or showing XXXX pass unchecked.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{

			
			if(sender is TextBox)
			{
				TextBox tmptxt = (TextBox)sender;
				if(tmptxt.Tag == null || tmptxt.Text=="XXXX")
				{
					e.Cancel = false;
					return;
				}

				Parameter data = (Parameter)tmptxt.Tag;
				bool mesgFlag = false;
				float minData = data.MinValue;
				float maxData = data.MaxValue;
				float minMaxData = 0;
                bool nonNumeric = false;


				if(tmptxt.Text == null || tmptxt.Text==string.Empty)
				{
					mesgFlag = true;
                    nonNumeric = true;
				}
				else
				{
					try
					{
						minMaxData = float.Parse(tmptxt.Text);

						// A negative entry is not rejected: its absolute value is written back and
						// range-checked, so -5 becomes 5.
						if(Math.Sign(minMaxData) == -1)
						{
							minMaxData = (float)Math.Abs(minMaxData);
							tmptxt.Text = minMaxData.ToString();
						}
					}
					catch
					{
						mesgFlag = true;
                        nonNumeric = true;
					}

					// This check also runs after a failed parse, with the value still 0; in that
					// case the non-numeric message takes priority below.
					if(minMaxData < minData || minMaxData > maxData)
					{
						mesgFlag = true;
					}
				}

				if(mesgFlag && nonNumeric)
				{
					ShowNonNumericMesg();
					tmptxt.SelectAll();
                    tmptxt.Text = data.Value.ToString();
				}
				else if(mesgFlag)
                {
					ShowMinMaxMesg(minData,maxData,"");
					tmptxt.SelectAll();
					tmptxt.Text = data.Value.ToString();
				}
				e.Cancel = mesgFlag;
			}
		}
		#endregion
		
		#region Message
		private void ShowNonNumericMesg()
		{
			MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		private void ShowMinMaxMesg(float min,float max,string field)
		{
			// The limits print with default float formatting, for example 0 and 128000.
			MessageBox.Show("Please enter the value between "+min+" and "+max, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region Designer_generated_code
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
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtIntegGain = new System.Windows.Forms.TextBox();
			this.lblIntegGain = new System.Windows.Forms.Label();
			this.txtpropGain = new System.Windows.Forms.TextBox();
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
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtIntegGain);
			this.groupBox1.Controls.Add(this.lblIntegGain);
			this.groupBox1.Controls.Add(this.txtpropGain);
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
			this.groupBox1.Text = "Speed Control Parameters";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(171, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 20);
			this.label2.TabIndex = 299;
			this.label2.Text = "rpm";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(171, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 20);
			this.label1.TabIndex = 298;
			this.label1.Text = "rpm";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIntegGain
			// 
			this.txtIntegGain.Location = new System.Drawing.Point(108, 136);
			this.txtIntegGain.Name = "txtIntegGain";
			this.txtIntegGain.Size = new System.Drawing.Size(60, 20);
			this.txtIntegGain.TabIndex = 290;
			this.txtIntegGain.Tag = "Speed Integral Gain";
			this.txtIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblIntegGain
			// 
			this.lblIntegGain.Location = new System.Drawing.Point(12, 136);
			this.lblIntegGain.Name = "lblIntegGain";
			this.lblIntegGain.Size = new System.Drawing.Size(90, 20);
			this.lblIntegGain.TabIndex = 297;
			this.lblIntegGain.Text = "Integral Gain";
			this.lblIntegGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtpropGain
			// 
			this.txtpropGain.Location = new System.Drawing.Point(108, 109);
			this.txtpropGain.Name = "txtpropGain";
			this.txtpropGain.Size = new System.Drawing.Size(60, 20);
			this.txtpropGain.TabIndex = 289;
			this.txtpropGain.Tag = "Speed Integral Gain";
			this.txtpropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtpropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblPropGain
			// 
			this.lblPropGain.Location = new System.Drawing.Point(12, 109);
			this.lblPropGain.Name = "lblPropGain";
			this.lblPropGain.Size = new System.Drawing.Size(90, 20);
			this.lblPropGain.TabIndex = 295;
			this.lblPropGain.Text = "Propotional Gain";
			this.lblPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sensorLessParams
			// 
			this.sensorLessParams.Location = new System.Drawing.Point(227, 15);
			this.sensorLessParams.Name = "sensorLessParams";
			this.sensorLessParams.Size = new System.Drawing.Size(223, 171);
			this.sensorLessParams.TabIndex = 293;
			// 
			// lblStartSpeed
			// 
			this.lblStartSpeed.Location = new System.Drawing.Point(12, 23);
			this.lblStartSpeed.Name = "lblStartSpeed";
			this.lblStartSpeed.Size = new System.Drawing.Size(84, 20);
			this.lblStartSpeed.TabIndex = 292;
			this.lblStartSpeed.Text = "Start Speed";
			this.lblStartSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEndSpeed
			// 
			this.lblEndSpeed.Location = new System.Drawing.Point(12, 52);
			this.lblEndSpeed.Name = "lblEndSpeed";
			this.lblEndSpeed.Size = new System.Drawing.Size(84, 20);
			this.lblEndSpeed.TabIndex = 291;
			this.lblEndSpeed.Text = "End Speed";
			this.lblEndSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// txtEndSpeed
			// 
			this.txtEndSpeed.Location = new System.Drawing.Point(108, 52);
			this.txtEndSpeed.Name = "txtEndSpeed";
			this.txtEndSpeed.Size = new System.Drawing.Size(60, 20);
			this.txtEndSpeed.TabIndex = 287;
			this.txtEndSpeed.Tag = "Speed Proportional Gain";
			this.txtEndSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEndSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// txtStartSpeed
			// 
			this.txtStartSpeed.Location = new System.Drawing.Point(108, 23);
			this.txtStartSpeed.Name = "txtStartSpeed";
			this.txtStartSpeed.Size = new System.Drawing.Size(60, 20);
			this.txtStartSpeed.TabIndex = 286;
			this.txtStartSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStartSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// StrategySCB_XC864
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.grpStatusWordInfo);
			this.Name = "StrategySCB_XC864";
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
