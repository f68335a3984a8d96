/*
 * A Windows Forms panel that reads, edits and writes the voltage-control parameters of a motor
 * drive over a serial link, and shows its status bits, speed and graph samples. After
 * construction, Initialize must be called with the parent MotorControlPanel: it builds the
 * parameter table and starts cmdTimer, which asks for the NORM1 and then the NORM2 scaling frames.
 * Every reply comes in through CallBackFunction, which stores the NORM values, recomputes the
 * limits and turns GET replies into user units with GetScaleValue. Once both NORM frames have
 * answered, GetParams reads all parameters and getTimer asks again for any that stay silent.
 * SetParams goes the other way, turning text-box values into 16-bit raw counts with GetTargetValue
 * and sending them most significant byte first. The ramp fixed in the constructor and the NORM
 * fields are the shared state that every conversion depends on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace UARTControlPanel
{
	// Summary description for StrategyVCBH.
	public class StrategyVCBH : System.Windows.Forms.UserControl, IStrategy
	{
		#region private declarations

		/// <summary>
		/// Sizes scaling and scaleAddr, and matches the three 16-bit samples carried by each GRAPH
		/// reply and the three trace slots handed to TraceManager.
		/// </summary>
		private const int NomOfGraphs = 3;

		/// <summary>
		/// These byte values go out as byte 1 of GET and SET frames and come back as byte 1 of GET
		/// replies, where AssingGetValues casts them back. They also key the parameters table.
		/// SPEED_REFERENCE, CURRENT_REF and COMPARE_VALUE are never added to that table; they only
		/// select a scale or a graph conversion.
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
			BEMF_END_FREQ = 0x8a,
			VOLTAGE_INCR = 0x84,
			FREQ_INCR =0x82,
			START_DUTY_CYCLE = 0x86,
			CURRENT_REF = 0x3F,			
			COMPARE_VALUE = 0x9F 

		};

		/// <summary>
		/// Each value is the bit position InitGraphs tests for that graph. For example Current = 3
		/// matches mask bit 0x08, and CompareValue = 5 matches 0x20.
		/// </summary>
		private enum VCBHGraphIds : int
		{
			Speed = 0,
			VoltageRef = 1,
			VoltageEndRef = 2,
			Current = 3,
			DutyCycle = 4,
			CompareValue = 5,
		};

		/// <summary>
		/// The shared controller that receives the run state and trap flag decoded from each
		/// REGSTATUS reply.
		/// </summary>
		private Controller			curController;

		private MotorControlPanel	parentWin					= null;
		private SensorType			sensorType					= SensorType.SensorLess;
		/// <summary>
		/// Maps VCBHParamAddress to Parameter. It is filled once in Initialize, holding four
		/// entries for Hall drives and ten for sensorless ones. GetParams, SetParams, getTimer_Tick
		/// and CalculateMinMax all walk or look up this table.
		/// </summary>
		private System.Collections.Hashtable  parameters        = new System.Collections.Hashtable();
		/// <summary>
		/// Sends a REGSTATUS request on each 250 ms tick. The six-byte reply updates the status
		/// bits and the speed readout.
		/// </summary>
		private System.Windows.Forms.Timer statusWord			= new System.Windows.Forms.Timer();
		/// <summary>
		/// Sends a GRAPH request on each 50 ms tick. Each reply adds one point to every selected
		/// trace.
		/// </summary>
		private System.Windows.Forms.Timer graphTimer			= new System.Windows.Forms.Timer();
		/// <summary>
		/// Retry timer for parameter reads, started by GetParams and bounded by cmdReqCount.
		/// </summary>
		private System.Windows.Forms.Timer getTimer				= new System.Windows.Forms.Timer();
		/// <summary>
		/// Raw control bytes passed to the constructor; only bytes 1, 5 and 6 are read in this
		/// class.
		/// </summary>
		private byte[]				ctrlInfo					= null;
		/// <summary>
		/// Decides how FREQ_INCR is scaled, converted and limited. It is set only in the
		/// constructor.
		/// </summary>
		private Ramp				ramp						= Ramp.Exponential;
		private bool				cmdServiced					= false;
		/// <summary>
		/// Counts getTimer rounds that still had unanswered parameters. GetParams resets it to 0.
		/// </summary>
		private int					cmdReqCount					= 0;
		private COMMANDS			curCommand					= COMMANDS.INIT;
		private System.Windows.Forms.Timer cmdTimer				= new System.Windows.Forms.Timer();
		/// <summary>
		/// Counts cmdTimer ticks since the last reset and ends the handshake at 75.
		/// </summary>
		private int					comCounter					= 0;

		/// <summary>
		/// vDC, iMax, pP and currScale come from NORM1; pwmCount, fPWM, motorSpeedMax and
		/// speedScale come from NORM2. All are 0 until their frame arrives, and every scale in
		/// GetScaleValue is built from them.
		/// </summary>
		private double				vDC							= 0;
		private double				iMax						= 0;
		private double				pwmCount					= 0;
		private double				fPWM						= 0;
		private double				pP							= 0;
		private double				motorSpeedMax				= 0;
		private double				currScale					= 0;
		private double				speedScale					= 0;
		/// <summary>
		/// Set on the first GRAPH reply so that InitGraphs runs only once.
		/// </summary>
		private bool				graphFlag					= false;
		/// <summary>
		/// norm1Flag and norm2Flag are set by CallBackFunction when the matching frame arrives with
		/// the right length. cmdTimer_Tick reads them to advance the handshake.
		/// </summary>
		private bool				norm1Flag					= false;
		private bool				norm2Flag					= false;
		/// <summary>
		/// Number of filled graph slots, from 0 to 3, set by InitGraphs. PlotGraphData treats 0
		/// like 3 through its default branch.
		/// </summary>
		private short				NumofGraphsSelected			= 0;
		/// <summary>
		/// Per-slot scale factor and conversion kind, filled by InitGraphs in slot order and read
		/// by PlotGraphData with the same index.
		/// </summary>
		private float[] scaling									= new float[NomOfGraphs];
		private VCBHParamAddress[] scaleAddr					= new VCBHParamAddress[NomOfGraphs];

		/// <summary>
		/// Chosen from the low nibble of ctrlInfo[1]: 0 gives Exponential, and any other value
		/// gives Linear.
		/// </summary>
		private enum Ramp
		{
			Exponential			= 0,
			Linear
		};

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
		private UARTControlPanel.SensorLessParams sensorLessParams;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCurrent;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor
		
		/// <summary>
		/// ctrlInfo must hold at least seven bytes. The low nibble of byte 1 selects the sensorless
		/// ramp, and bytes 5 and 6 hold the graph mask read on the first GRAPH frame.
		/// </summary>
		public StrategyVCBH( SensorType sensorType, byte[] ctrlInfo )
		{
			// Must run first, because sensorLessParams and the text boxes used below are created
			// there.
			InitializeComponent();
			this.ctrlInfo		= ctrlInfo;
			this.sensorType		= sensorType;

			// The ramp decides the FREQ_INCR conversion and limits everywhere in the class, so it
			// is fixed here and never changes afterwards.
			if( this.sensorType == SensorType.SensorLess )
			{
				// For example ctrlInfo[1] = 0x10 masks to 0 and selects the exponential ramp,
				// while 0x11 masks to 1 and selects the linear one.
				if( ( ctrlInfo[1] & 0x0f ) == 0 )
				{
					ramp		= Ramp.Exponential;
				}
				else
				{
					ramp		= Ramp.Linear;
				}

				sensorLessParams.Visible = true;
				// The enum name, "Exponential" or "Linear", is passed as text so the sensorless
				// panel can show the matching unit.
				sensorLessParams.ChangeFreqIncUnit( ramp.ToString() );
			}
			else
			{
				sensorLessParams.Visible = false;
			}

			SetToolTipInfo();
			// The timers are only wired here. cmdTimer is started by Initialize and getTimer by
			// GetParams.
			curController			= Controller.Instance;	
			statusWord.Interval		= 250;
			statusWord.Tick			+= new EventHandler( statusWord_Tick );
			graphTimer.Interval		= 50;
			graphTimer.Tick			+= new EventHandler( graphTimer_Tick );
			getTimer.Interval		= 100;
			getTimer.Tick			+= new EventHandler( getTimer_Tick );
			cmdTimer.Interval		= 300;
			cmdTimer.Tick			+= new EventHandler( cmdTimer_Tick );
		}
		#endregion

		#region get and set through timer
		/// <summary>
		/// Re-arms itself until every parameter has answered a GET, for at most 75 rounds. It stops
		/// at entry because each GetParam blocks for 100 ms, so a tick must not fire again while the
		/// loop is still sending.
		/// </summary>
		private void getTimer_Tick(object sender, System.EventArgs e)
		{
			getTimer.Stop();

			bool	flagComplete	= true;

			// Each parameter still missing its reply gets one more GET, and each of those holds
			// the UI thread for 100 ms.
			foreach( Parameter	param in parameters.Values )
			{
				if( !param.DataIntact )
				{
					GetParam( param );
					flagComplete	= false;
				}
			}

			// Short-circuit evaluation means cmdReqCount grows only on rounds that still had
			// missing replies. After 75 such rounds the retries stop, whatever is still
			// unanswered.
			if( flagComplete || ++cmdReqCount >= 75 )
			{
				getTimer.Stop();
			}
			else
			{
				getTimer.Start();
			}
		}
		#endregion

		#region On timer elapse
		/// <summary>
		/// Requests one graph sample every 50 ms; the reply is seven bytes holding three 16-bit
		/// samples.
		/// </summary>
		private void graphTimer_Tick(object sender, System.EventArgs e)
		{
			// Only byte 0 carries the command; the other six bytes stay zero.
			byte[]	data =  new byte[7];
			
			data[0]			= (byte)COMMANDS.GRAPH;
			
			SerialCom.SendData(data);

		}

		/// <summary>
		/// Polls the status word every 250 ms, but only while the port is open.
		/// </summary>
		private void statusWord_Tick(object sender, System.EventArgs e)
		{
			if( SerialCom.IsOpen() )
			{
				// The request has the same six-byte length as the reply that CallBackFunction
				// accepts for REGSTATUS.
				byte[]	data =  new byte[6];
				
				data[0]			= (byte)COMMANDS.REGSTATUS;
				
				SerialCom.SendData(data);
			}
		}

		#endregion

		#region Misc. functions
		/// <summary>
		/// One ToolTip object serves the group box, its label and all sixteen bit controls. The two
		/// texts differ only in Bit4, which is named Hall Error for Hall drives.
		/// </summary>
		private void SetToolTipInfo()
		{
			ToolTip tip					=  new ToolTip();
			string tipMesg				= "";

			if( sensorType == SensorType.Hall )
			{
				tipMesg	= "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:Hall Error  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}
			else
			{
				tipMesg	= "Status word information\nBit7:X  Bit6:X  Bit5:Over Current  Bit4:X  Bit3:Trap  Bit2:Time Out  Bit1:On  Bit0:Off";
			}

			tip.SetToolTip( this.grpStatusWordInfo,	tipMesg );
			tip.SetToolTip( this.lblStatusWord,		tipMesg );

			// Relies on the status-bit controls keeping the names tbSWBit0-7 and lblSWBit0-7
			// inside grpStatusWordInfo.
			for( int iLoop = 0; iLoop < 8; iLoop++ )
			{
				tip.SetToolTip( this.grpStatusWordInfo.Controls[ "tbSWBit" + iLoop ],	tipMesg );
				tip.SetToolTip( this.grpStatusWordInfo.Controls[ "lblSWBit" + iLoop ],	tipMesg );
			}

			// AutoPopDelay belongs to the ToolTip object, so setting it after the SetToolTip calls
			// still gives every attached control a 10 second display.
			tip.AutoPopDelay		= 10000;
		}


		#endregion

		#region Private methods

		#region Initialize
		/// <summary>
		/// Builds the parameter table keyed by address. Each text box's Tag points at its Parameter
		/// so Data_Validation can find the limits. The sensorless entries exist only in sensorless
		/// mode, so loops over the table never touch them for Hall drives.
		/// </summary>
		public bool Initialize( object init )
		{
			try
			{		
				// Any failure in this block, such as init not being a MotorControlPanel or a
				// repeated call adding a key that already exists, is caught below and returns
				// false.
				parentWin					=  (MotorControlPanel) init;

				//init the parameters hash table
				Parameter	param			= null;

				// The fixed limits set here, such as 0 to 24 V, apply only until NORM2 arrives and
				// CalculateMinMax replaces them.
				param						= new Parameter( 0, (byte) VCBHParamAddress.START_VOLTAGE );
				parameters.Add( VCBHParamAddress.START_VOLTAGE, param );
				param.MinValue				= 0;
				param.MaxValue				= 24;
				txtStartVoltage.Tag			= param;

				param						= new Parameter( 0, (byte) VCBHParamAddress.END_VOLTAGE );
				parameters.Add( VCBHParamAddress.END_VOLTAGE, param );
				param.MinValue				= 0;
				param.MaxValue				= 24;
				txtEndVoltage.Tag			= param;

				param						= new Parameter( 0, (byte) VCBHParamAddress.SLEW_RATE );
				parameters.Add( VCBHParamAddress.SLEW_RATE, param );
				param.MinValue				= 0.01F;
				param.MaxValue				= 100;
				txtSlewRate.Tag				= param;

				// Direction has no text box and no limits. It sits in the table so that the GET
				// and SET loops include it.
				param						= new Parameter( 0, (byte) VCBHParamAddress.DIRECTION );
				parameters.Add( VCBHParamAddress.DIRECTION, param );

				if( sensorType == SensorType.SensorLess )
				{
					// The sensorless parameters are tied to text boxes on the embedded
					// SensorLessParams panel, so Data_Validation works on them the same way.
					param						= new Parameter( 0, (byte) VCBHParamAddress.START_FREQ );
					param.MinValue				= 0;
					param.MaxValue				= 40;
					sensorLessParams.TxtStartFreq.Tag	= param;
					parameters.Add( VCBHParamAddress.START_FREQ, param );

					param						= new Parameter( 0, (byte) VCBHParamAddress.BEMF_CHECK_FREQ );
					parameters.Add( VCBHParamAddress.BEMF_CHECK_FREQ, param );
					param.MinValue				= 0;
					param.MaxValue				= 100;
					sensorLessParams.TxtBemfCheckFreq.Tag	= param;

					param						= new Parameter( 0, (byte) VCBHParamAddress.BEMF_END_FREQ );
					param.MinValue				= 0;
					param.MaxValue				= 100;
					sensorLessParams.TxtBemfEndFreq.Tag		= param;
					parameters.Add( VCBHParamAddress.BEMF_END_FREQ, param );

					param						= new Parameter( 0, (byte) VCBHParamAddress.VOLTAGE_INCR );
					param.MinValue				= 0.0036F;
					param.MaxValue				= 100;
					sensorLessParams.TxtVoltageIncr.Tag		= param;
					parameters.Add( VCBHParamAddress.VOLTAGE_INCR, param );

					param						= new Parameter( 0, (byte) VCBHParamAddress.FREQ_INCR );
					param.MinValue				= 0.00002F;
					param.MaxValue				= 20000;
					sensorLessParams.TxtFreqIncr.Tag		= param;
					parameters.Add( VCBHParamAddress.FREQ_INCR, param );

					param						= new Parameter( 0, (byte) VCBHParamAddress.START_DUTY_CYCLE );
					param.MinValue				= 0;
					param.MaxValue				= 100;
					sensorLessParams.TxtStartDC.Tag			= param;
					parameters.Add( VCBHParamAddress.START_DUTY_CYCLE, param );
				}

				// The first NORM1 request goes out at once; cmdTimer repeats it until it is
				// answered.
				RequestData( COMMANDS.NORM1, MESSAGESIZE.NORM1 );

				// From here on cmdTimer_Tick drives the handshake every 300 ms until both NORM
				// frames have answered or 75 ticks pass.
				cmdTimer.Start();

				return true;
			}
			catch( Exception excp )
			{
				MessageBox.Show( "Initialization failed " + excp.Message );
				return false;
			}
		}
		#endregion

		#region RequestData
		/// <summary>
		/// The frame length comes from the MESSAGESIZE value, and every byte after the command is
		/// zero. cmdTimer_Tick sends NORM2 requests with the NORM1 size.
		/// </summary>
		void RequestData( COMMANDS infoType, MESSAGESIZE mesgSize  )
		{
			byte[]	data										=  new byte[(int) mesgSize];

			data[0]												=  (byte) infoType;

			SerialCom.SendData( data );
		}
		#endregion

		#region Get Params
		/// <summary>
		/// Always returns null. The replies are handled later and asynchronously by
		/// CallBackFunction.
		/// </summary>
		public object GetParams()
		{
			// Marking every parameter as not intact first means any reply lost on the link is
			// asked for again by getTimer_Tick until AssingGetValues sets the flag back.
			foreach( Parameter param in parameters.Values )
			{
				param.DataIntact						= false;
			}

			// One buffer is reused for every frame; bytes 2 and 3 stay zero because a GET carries
			// no value.
			byte[]			dataBuffer					= new byte[4];

			// Sends one GET frame of four bytes (command, address, two unused bytes) per
			// parameter, spaced 100 ms apart. This runs on the UI thread, so ten parameters hold
			// the window for about one second.
			foreach( Parameter param in parameters.Values )
			{
				dataBuffer[0]							= (byte) COMMANDS.GET;
				dataBuffer[1]							= param.Addr;
				SerialCom.SendData( dataBuffer );
				Thread.Sleep( 100 );
			}

			// Restarts the retry budget so that getTimer_Tick gets a full 75 rounds for this read.
			cmdReqCount	= 0;
			getTimer.Start();
			
			return null;
		}

		#endregion

		/// <summary>
		/// Sends the same four-byte GET frame as GetParams for one parameter. It is used by the
		/// getTimer retries and keeps the same 100 ms pause.
		/// </summary>
		private void GetParam( Parameter param )
		{
				byte[]	dataBuffer							= new byte[4];

				dataBuffer[0]								= (byte) COMMANDS.GET;
				dataBuffer[1]								= param.Addr;
				SerialCom.SendData( dataBuffer );
				Thread.Sleep( 100 );
		}

		#region Set Params
		/// <summary>
		/// Each value comes from its text box, not from the stored Parameter, and is converted with
		/// the Scale that AssingGetValues last stored for that parameter. The method returns true
		/// even when some boxes were skipped.
		/// </summary>
		public bool SetParams( object dataVals )
		{
			byte[]			dataBuffer					= new byte[4];
			float			data						= 0;
			bool			errorFlag;
			short			targetValue					= 0;
			byte			msb							= 0;
			byte			lsb							= 0;

			// Frames are sent in Hashtable order, which does not follow insertion order, with 50
			// ms between them.
			foreach( VCBHParamAddress param in parameters.Keys )
			{
				Thread.Sleep( 50 );
				if( parameters.Contains( param ) )
				{
					Parameter	curParam						= (Parameter) parameters[ param ];

					dataBuffer[0]								= (byte) COMMANDS.SET;
					dataBuffer[1]								= curParam.Addr;
					// DIRECTION matches no case below, so its errorFlag stays false and it always
					// reaches the direction branch.
					errorFlag									= false;

					switch( param )
					{
						case VCBHParamAddress.SLEW_RATE:
						{
							ParseString( txtSlewRate.Text.Trim(), out errorFlag, out data );
							targetValue							= GetTargetValue( data, VCBHParamAddress.SLEW_RATE, curParam.Scale );
						}
							break;

						case VCBHParamAddress.VOLTAGE_INCR:
						{
							ParseString( sensorLessParams.TxtVoltageIncr.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.VOLTAGE_INCR, curParam.Scale );
						}
							break;

						case VCBHParamAddress.FREQ_INCR:
						{
							ParseString( sensorLessParams.TxtFreqIncr.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.FREQ_INCR, curParam.Scale );
						}
							break;

						case VCBHParamAddress.BEMF_CHECK_FREQ:
						{
							ParseString( sensorLessParams.TxtBemfCheckFreq.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.BEMF_CHECK_FREQ, curParam.Scale );
						}
							break;

						case VCBHParamAddress.BEMF_END_FREQ:
						{
							ParseString( sensorLessParams.TxtBemfEndFreq.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.BEMF_END_FREQ, curParam.Scale );
						}
							break;

						case VCBHParamAddress.START_FREQ:
						{
							ParseString( sensorLessParams.TxtStartFreq.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.START_FREQ, curParam.Scale );
						}
							break;


						case VCBHParamAddress.START_VOLTAGE:
						{
							ParseString( txtStartVoltage.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.START_VOLTAGE, curParam.Scale );
						}
							break;

						case VCBHParamAddress.END_VOLTAGE:
						{
							ParseString( txtEndVoltage.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.END_VOLTAGE, curParam.Scale );
						}
							break;

						case VCBHParamAddress.START_DUTY_CYCLE:
						{
							ParseString( sensorLessParams.TxtStartDC.Text.Trim(), out errorFlag, out data );

							targetValue							= GetTargetValue( data, VCBHParamAddress.START_DUTY_CYCLE, curParam.Scale );
						}
							break;
					}

					// A box that is empty or not numeric is not sent, and its stored value is kept.
					if( errorFlag )
					{
						continue;
					}

					// Storing the typed value lets Data_Validation revert a later bad entry to
					// this number.
					curParam.Value						= data;
	
					// Direction has no text box; its value comes from the parent window's radio
					// button, 0x0008 for backward.
					if( VCBHParamAddress.DIRECTION == param )
					{
						if( parentWin.RadioBackWard.Checked )
						{
							targetValue					= 0x0008;
						}
						else
						{						
							targetValue					= 0x0000;
						}
					}

					// Packs the 16-bit value big-endian to match GetValue. For example 300 goes
					// out as 0x01 then 0x2C, and -2 as 0xFF then 0xFE.
					lsb									= (byte) ( targetValue & 0x00FF );
					msb									= (byte) ( targetValue >> 8 );

					dataBuffer[2]						= msb;
					dataBuffer[3]						= lsb;
					
					SerialCom.SendData( dataBuffer );
				}
			}
		

			return true;
		}
		private void GetDirection()
		{
			byte[]			dataBuffer					= new byte[4];

			dataBuffer[0]								= (byte) COMMANDS.GET;
			dataBuffer[1]								= (byte) VCBHParamAddress.DIRECTION;
			SerialCom.SendData( dataBuffer );
		}

		/// <summary>
		/// Turns a user value into the raw count sent to the drive. Each branch is the inverse of
		/// the matching branch in AssingGetValues, so a value read back after a set comes out close
		/// to the value typed in.
		/// </summary>
		private short GetTargetValue( float data, VCBHParamAddress param, float scale )
		{
			// The short casts truncate toward zero, so 12.01 V at a scale of 0.024 gives 500.4,
			// which is sent as 500.
			switch( param )
			{
				case VCBHParamAddress.START_VOLTAGE:
				case VCBHParamAddress.START_FREQ:
				case VCBHParamAddress.START_DUTY_CYCLE:
				case VCBHParamAddress.BEMF_CHECK_FREQ:
				case VCBHParamAddress.BEMF_END_FREQ:
				case VCBHParamAddress.END_VOLTAGE:
					// Linear parameters send value/scale. With vDC 240 and pwmCount 1000, the
					// voltage scale is 240/1000/10 = 0.024, so 12 V goes out as 500.
					return (short) (data/scale);

				case VCBHParamAddress.VOLTAGE_INCR:
					// Reciprocal parameters send scale/value, so a larger user value gives a
					// smaller raw count.
					return (short)( 1.0f/data * scale);

				case VCBHParamAddress.FREQ_INCR:
					if( ramp == Ramp.Exponential )
					{
						// In the exponential ramp the drive holds scale/sqrt(f). With fPWM 20000
						// the scale is sqrt(40000) = 200, so f = 100 goes out as 20, and on
						// readback (200/20)^2 gives 100 back.
						return (short)( scale/Math.Sqrt( data ) );
					}
					else
					{
						// In the linear ramp the scale is 64, so 0.5 goes out as 128.
						return (short)( scale/data );
					}

				// Slew rate uses the same reciprocal form. With the scale at 0.024 × 20000 = 480,
				// a rate of 10 V/s goes out as 48, and readback gives round(480/48) = 10.
				case VCBHParamAddress.SLEW_RATE:
					return (short)( 1.0f/data * scale);
			}

			// Any address without a branch, DIRECTION included, converts to 0.
			return 0;
		}

		#endregion

		/// <summary>
		/// Start-up handshake on a 300 ms tick. NORM1 is asked for until it answers, then NORM2,
		/// and only when both have answered are the parameters read. NORM2 is never requested
		/// before NORM1 has arrived, so CalculateMinMax always sees vDC and iMax already set.
		/// </summary>
		private void cmdTimer_Tick(object sender, System.EventArgs e)
		{
			// Incremented on every tick; the checks below decide whether it is cleared.
			comCounter++;

			// Both checks run on the same tick, so the tick that first sees norm1Flag set also
			// sends the first NORM2 request.
			if( !norm1Flag )
			{
				RequestData( COMMANDS.NORM1, MESSAGESIZE.NORM1 );
			}

			if( norm1Flag )
			{
				// comCounter is cleared once NORM1 has answered, so the 75-tick limit (about 22.5
				// s) only ends the handshake while NORM1 stays silent.
				comCounter			= 0;
				// Repeated on every tick until NORM2 answers, because norm2Flag is only set by the
				// reply.
				RequestData( COMMANDS.NORM2, MESSAGESIZE.NORM1 );
			}

			if( norm2Flag && norm1Flag )
			{
				comCounter						= 0;
				// Unsubscribing with a new delegate works because delegates for the same method
				// and target compare equal, so this tick never runs again after the handshake.
				cmdTimer.Tick					-= new EventHandler( cmdTimer_Tick );
				cmdTimer.Stop();	

				// Runs on the UI thread from inside the tick, blocking it for about 100 ms per
				// parameter.
				GetParams();
			}

			// Stopping here leaves the handshake unfinished, so the NORM values stay 0 and no
			// parameters are read.
			if( comCounter					>= 75 )
			{
				comCounter						= 0;
				cmdTimer.Stop();
			}
		}

		#region CallBackFunction 
		/// <summary>
		/// Replies are dispatched on their first byte. Frames of an unexpected length for their
		/// command are ignored.
		/// </summary>
		public void CallBackFunction(object dat)
		{
			// dat must be a byte array with at least one byte, since data[0] is read before any
			// length check.
			byte[]		data						= (byte[]) dat;	
			
			switch( (COMMANDS) data[0] )
			{
				case	COMMANDS.GET:
				{
					Trace.WriteLine( "GET " + data.Length );
					if( data.Length == 4 )
					{
						AssingGetValues( data );		
					}
				}
					break;

				case COMMANDS.NORM1:
				{
					if( data.Length == 8 )
					{						
						// NORM1 layout: byte 1 is pP, bytes 2-3 currScale, bytes 4-5 iMax, bytes
						// 6-7 vDC, each pair most significant first.
						norm1Flag						= true;

						short		datum;
						GetValue( data[6], data[7], out datum );
						// Values are signed 16-bit, so a field of 0x80,0x00 arrives as -32768.
						vDC								= datum;
						Trace.WriteLine( "VDC " + vDC );

						GetValue( data[4], data[5], out datum );
						iMax							= datum;
						Trace.WriteLine( "iMax " + iMax );

						GetValue( data[2], data[3],	out datum );
						currScale						= datum;
						Trace.WriteLine( "currScale " + currScale );

						// pP is a single unsigned byte from 0 to 255, later used as 10 × pP for
						// the start-frequency ceiling.
						pP								= data[1];
						Trace.WriteLine( "Pp " + pP );
					}
				}
					break;

				case COMMANDS.NORM2:
				{
					if( data.Length == 8 )
					{
						// NORM2 layout: byte 1 is speedScale, bytes 2-3 motorSpeedMax, bytes 4-5
						// fPWM, bytes 6-7 pwmCount.
						norm2Flag						= true;

						short		datum;
						GetValue( data[6], data[7], out datum );
						pwmCount						= datum;
						Trace.WriteLine( "pwmCount " + pwmCount );

						GetValue( data[4], data[5], out datum );
						fPWM							= datum;
						Trace.WriteLine( "fpwm " + fPWM );

						GetValue( data[2], data[3], out datum );
						motorSpeedMax					= datum;
						Trace.WriteLine( "motorspeedmax " + motorSpeedMax );

						speedScale						= data[1];
						Trace.WriteLine( "speedscale " + speedScale );

						// Runs only after all four NORM2 fields are stored, and again on any later
						// NORM2 reply.
						CalculateMinMax();
					}
				}
					break;

				case COMMANDS.REGSTATUS:
				{
					// These defaults are reported when none of the tested status bits are set.
					TargetState				state			= TargetState.STOP;
					CTrapHandled			traped			= CTrapHandled.YES;
					short					data2			= 0;

					if( data.Length == 6 )
					{
						GetValue( data[2], data[3], out data2 );
						// Speed is the direction sign times the raw count times the speed scale,
						// truncated to short. For example, with a raw 250 at scale 4.8 running
						// forward, the readout shows 1200.
						tbRTSpeed.Text						= ( (short)( GetDirectionSign() * data2 * GetScaleValue(VCBHParamAddress.SPEED_REFERENCE ) ) ).ToString();

						// Bit 1 is tested after bit 0, so if both are set the state reported is
						// START. Bit 3 set reports the trap as not handled. Bits 4-7 are shown as
						// X.
						short						status	= data[1];
							
						if( ( ( status & 0x01 ) !=  0 ) )
						{
							state							= TargetState.STOP;
						}
						tbSWBit0.Text						= ( ( status & 0x01 ) == 0 ) ? "0" : "1";

						if( ( ( status & 0x02 ) !=  0 ) )
						{
							state							= TargetState.START;
						}
						tbSWBit1.Text						= ( ( status & 0x02 ) == 0 ) ? "0" : "1";

						tbSWBit2.Text						= ( ( status & 0x04 ) == 0 ) ? "0" : "1";

						if( ( ( status & 0x08 ) !=  0 ) )
						{
							traped							= CTrapHandled.NO;
						}
						tbSWBit3.Text						= ( ( status & 0x08 ) == 0 ) ? "0" : "1";

						tbSWBit4.Text						= "X";
						tbSWBit5.Text						= "X";
						tbSWBit6.Text						= "X";
						tbSWBit7.Text						= "X";

						// Both calls happen on every accepted status reply, four times a second at
						// the 250 ms poll.
						TraceManager.Instance.InitThreads( state );
						curController.StateChanged( state, traped );
					}
				}
					break;

				case COMMANDS.GRAPH:
				{
					if( data.Length == 7 )
					{
						// Graphs are set up only once, on the first GRAPH frame. isGraphsInitDone
						// stays false while InitGraphs runs.
						if( !graphFlag )
						{	
							graphFlag								= true;
							
							// Bytes 5 and 6 of ctrlInfo form a 16-bit graph mask, most significant
							// byte first.
							int			graphs						= ctrlInfo[ 5 ];
							// For example ctrlInfo[5] = 0x00 and ctrlInfo[6] = 0x0B give mask
							// 0x000B, which selects Speed, VoltageRef and Current.
							graphs									<<= 8;
							graphs									|= ctrlInfo[ 6 ];

							TraceManager.Instance.isGraphsInitDone	= false;
							InitGraphs( graphs );
							TraceManager.Instance.isGraphsInitDone	= true;
						}

						short			data0;
						short			data1;
						short			data2;

						GetValue( data[1], data[2], out data0 );
						GetValue( data[3], data[4], out data1 );
						GetValue( data[5], data[6], out data2 );

						// The three samples are plotted in the slot order InitGraphs fixed,
						// whatever the mask selected.
						PlotGraphData( data0, data1, data2 );

					}
				}
					break;
			}
		}

		/// <summary>
		/// With one or two graphs selected, the unused trace slots are filled with 0.
		/// </summary>
		private void PlotGraphData( short data0, short data1, short data2 )
		{
			// Each selected slot is converted with its own scale and kind from InitGraphs before
			// it reaches TraceManager.
			switch( NumofGraphsSelected )
			{
				case 1:
				{
					TraceManager.Instance.AddDataToTrace( GetUIValues( data0, scaling[0], scaleAddr[0] ), 0, 0 );
				}
					break;

				case 2:
				{
					TraceManager.Instance.AddDataToTrace( GetUIValues( data0, scaling[0], scaleAddr[0] ), GetUIValues( data1, scaling[1], scaleAddr[1] ), 0 );
				}
					break;

				default:
				{
					TraceManager.Instance.AddDataToTrace( GetUIValues( data0, scaling[0], scaleAddr[0] ), GetUIValues( data1, scaling[1], scaleAddr[1] ), GetUIValues( data2, scaling[2], scaleAddr[2] ) );
				}
					break;

			}
		}

		/// <summary>
		/// Replaces the fixed limits set in Initialize with limits derived from the drive. It only
		/// runs after NORM2, with NORM1 already received. Parameters not in the table, such as the
		/// sensorless ones in Hall mode, come back null and are skipped.
		/// </summary>
		private void CalculateMinMax()
		{
			Parameter					param				= null;
			
			// Hashtable indexing returns null for a missing key, which is what the null checks
			// below rely on.
			param						= (Parameter) parameters[ VCBHParamAddress.START_VOLTAGE ];
			if( param != null )
			{
				param.MinValue			= 0;
				// The voltage ceiling is a tenth of vDC, so vDC 240 allows up to 24 V.
				param.MaxValue			= (float) ( vDC/10 );
			}

			param						= (Parameter) parameters[ VCBHParamAddress.END_VOLTAGE ];
			if( param != null )
			{
				param.MinValue			= 0;
				param.MaxValue			= (float) ( vDC/10 );
			}

			param						= (Parameter) parameters[ VCBHParamAddress.SLEW_RATE ];
			if( param != null )
			{
				// The smallest slew rate whose reciprocal raw count still fits in 15 bits: the
				// slew-rate scale divided by 2^15, rounded up.
				param.MinValue			= (float) Math.Ceiling( GetScaleValue( VCBHParamAddress.SLEW_RATE ) / Math.Pow( 2.0f, 15 ) );
				// The ceiling is fPWM times the voltage scale, so fPWM 20000 and a scale of 0.024
				// allow up to 480 V/s.
				param.MaxValue			= (float) ( fPWM * GetScaleValue( VCBHParamAddress.START_VOLTAGE ) );
			}

			param						= (Parameter) parameters[ VCBHParamAddress.START_FREQ ];
			if( param != null )
			{
				param.MinValue			= 0;
				// The start frequency may reach ten times pP, so pP 4 allows 40.
				param.MaxValue			= (float) ( 10 * pP );
			}

			param						= (Parameter) parameters[ VCBHParamAddress.BEMF_CHECK_FREQ ];
			if( param != null )
			{
				param.MinValue			= 0;
				param.MaxValue			= 100;
			}

			param						= (Parameter) parameters[ VCBHParamAddress.BEMF_END_FREQ ];
			if( param != null )
			{
				param.MinValue			= 0;
				param.MaxValue			= 100;
			}

			param						= (Parameter) parameters[ VCBHParamAddress.START_DUTY_CYCLE ];
			if( param != null )
			{
				param.MinValue			= 0;
				param.MaxValue			= 100;
			}

			param						= (Parameter) parameters[ VCBHParamAddress.VOLTAGE_INCR ];
			if( param != null )
			{
				param.MinValue			= 0.00306F;
				// The ceiling equals the VOLTAGE_INCR scale, which is 480 with vDC 240, fPWM 20000
				// and pwmCount 1000.
				param.MaxValue			= (float) ( vDC * fPWM/pwmCount/10 );
			}

			param						= (Parameter) parameters[ VCBHParamAddress.FREQ_INCR ];
			if( param != null )
			{
				if( ramp == Ramp.Linear )
				{
					param.MinValue		= 0.00196F;
					param.MaxValue		= 64;
				}
				else
				{
					// Because fPWM is a 16-bit value, this ceiling comes out as 1 for any positive
					// fPWM.
					param.MinValue		= (float) Math.Ceiling( fPWM/Math.Pow( 2, 29 ) );
					// The exponential upper limit is 2*fPWM capped at 30000, so fPWM 20000 gives
					// 30000.
					param.MaxValue		= (float) ( 2*fPWM > 30000 ? 30000 : 2*fPWM );
				}
			}
		}

		#region RTK
		/// <summary>
		/// The sign follows the parent window's radio button, not the drive's reported direction.
		/// </summary>
		private int GetDirectionSign()
		{
			return parentWin.RadioBackWard.Checked ? -1 : 1;
		}
		#endregion

		/// <summary>
		/// The scale is refreshed on every GET reply, so the next SetParams converts with the
		/// latest NORM values. DataIntact tells getTimer_Tick this address has answered.
		/// </summary>
		private void AssingGetValues( byte[] dataBuf)
		{
			// The address in byte 1 selects the parameter. Addresses missing from the table are
			// ignored, and param is only used inside the check below.
			VCBHParamAddress			infoType					= (VCBHParamAddress) dataBuf[1];
			short						data;
			Parameter					param						= (Parameter) parameters[ infoType ];

			if( parameters.ContainsKey( infoType ) )
			{
				GetValue( dataBuf[2], dataBuf[3], out data );
				// Scale is stored on the Parameter so that SetParams converts with the same
				// factor.
				param.Scale												= GetScaleValue( infoType );
				param.DataIntact										= true;

				switch( infoType )
				{

					case VCBHParamAddress.SLEW_RATE:
					{
						// Read-back is the inverse of GetTargetValue: scale/raw for reciprocal
						// parameters, raw*scale for linear ones, then rounded for display.
						param.Value										= (float) Math.Round( 1.0 / data * param.Scale );
						
						txtSlewRate.Text								= param.Value.ToString();
					}
						break;

					case VCBHParamAddress.VOLTAGE_INCR:
					{
						param.Value										= (float) ( 1.0 / data * param.Scale );
						sensorLessParams.TxtVoltageIncr.Text					= string.Format( "{0:0.00}", param.Value );
					}
						break;

					case VCBHParamAddress.FREQ_INCR:
					{
						if( ramp == Ramp.Exponential )
						{
							param.Value									= (float) Math.Pow( ( 1.0 / data * param.Scale ), 2.0f );
							sensorLessParams.TxtFreqIncr.Text					= string.Format( "{0:0.00}", param.Value );
						}
						else
						{
							// The linear branch uses the fixed 64 rather than param.Scale. A raw
							// 128 reads back as 0.5.
							param.Value									= (float) ( 1.0 / data * 64 );
							sensorLessParams.TxtFreqIncr.Text					= string.Format( "{0:0.00}", param.Value );
						}
					}
						break;

					case VCBHParamAddress.BEMF_CHECK_FREQ:
					{
						param.Value										= (float) Math.Round( (float) data * param.Scale ); 
						sensorLessParams.TxtBemfCheckFreq.Text					= param.Value.ToString();
					}
						break;

					case VCBHParamAddress.BEMF_END_FREQ:
					{
						param.Value										= (float) Math.Round( (float) data * param.Scale );
						sensorLessParams.TxtBemfEndFreq.Text					= param.Value.ToString();
					}
						break;

					case VCBHParamAddress.START_FREQ:
					{
						param.Value										= (float) Math.Round( (float) data * param.Scale );
						sensorLessParams.TxtStartFreq.Text						= param.Value.ToString();
					}
						break;

					case VCBHParamAddress.SPEED_REFERENCE:
					{
						tbRTSpeed.Text									= data.ToString();
					}
						break;

					case VCBHParamAddress.START_VOLTAGE:
					{
						// Rounding to whole volts happens before the one-decimal format, so a raw
						// 500 at a scale of 0.024 shows "12.0", and 12.4 V would also show "12.0".
						param.Value										= (float) Math.Round( (float) data * param.Scale );
						txtStartVoltage.Text							= string.Format( "{0:0.0}", param.Value );
					}
						break;

					case VCBHParamAddress.END_VOLTAGE:
					{
						param.Value										= (float) Math.Round( (float) data * param.Scale );
						txtEndVoltage.Text								= string.Format( "{0:0.0}", param.Value );
					}
						break;

					case VCBHParamAddress.START_DUTY_CYCLE:
					{
						param.Value										= (float) Math.Round( (float) data * param.Scale );
						// A raw 250 with pwmCount 1000 gives a scale of 0.1 and a duty cycle of
						// 25.
						sensorLessParams.TxtStartDC.Text							= param.Value.ToString();
					}
						break;

					case VCBHParamAddress.DIRECTION:
					{
						// Only the low byte carries direction: 0x08 is backward and 0x00 is
						// forward. Any other value leaves the radio buttons unchanged.
						if( dataBuf[3] == 0x08 )
						{
							parentWin.RadioBackWard.Checked				= true;
						}
						else if( dataBuf[3] == 0x00 )
						{
							parentWin.RadioForward.Checked				= true;
						}
					}
						break;

				}
			}
		}

		/// <summary>
		/// Converts one graph sample to user units. It mostly mirrors AssingGetValues, but the
		/// increments are floored, and speed takes a fresh scale and the direction sign instead of
		/// the slot scale.
		/// </summary>
		private float GetUIValues( short data, float scale, VCBHParamAddress param )
		{
			switch( param )
			{
				case VCBHParamAddress.SLEW_RATE:
					return (float) Math.Round( 1.0 / data * scale );

				case VCBHParamAddress.VOLTAGE_INCR:
					return (float) Math.Floor( 1.0 / data * scale );

				case VCBHParamAddress.FREQ_INCR:
					if( ramp == Ramp.Exponential )
					{
						return (float) Math.Floor( Math.Pow( ( 1.0 / data * scale ), 2 ) );
					}
					else
					{
						return (float) Math.Floor( Math.Pow( ( 1.0 / data * 64 ), 2 ) );
					}
				
				case VCBHParamAddress.BEMF_CHECK_FREQ:
					return (float) Math.Round( ((float) data ) * scale );

				case VCBHParamAddress.BEMF_END_FREQ:
					return (float) Math.Round( ((float) data ) * scale );

				case VCBHParamAddress.START_FREQ:
					return (float) Math.Round( ((float) data ) * scale );

				case VCBHParamAddress.SPEED_REFERENCE:
					return (float) ( GetDirectionSign() * data * GetScaleValue( VCBHParamAddress.SPEED_REFERENCE ) );

				case VCBHParamAddress.START_VOLTAGE:
					return (float) Math.Round( ((float) data ) * scale );

				case VCBHParamAddress.END_VOLTAGE:
					return (float) Math.Round( ((float) data ) * scale );

				case VCBHParamAddress.START_DUTY_CYCLE:
					return  (float) Math.Round( ( (float) data ) * scale );

				case VCBHParamAddress.CURRENT_REF:
					// The current trace is not rounded, so fractional amperes are kept.
					return ( (float) data * scale );

				case VCBHParamAddress.COMPARE_VALUE:
					// The compare value is plotted as its raw count, and the slot scale is not
					// used.
					return ( (float) data );
			}

			// A slot with an address that has no branch plots 0.
			return 0;
		}

		/// <summary>
		/// Converts between raw drive counts and user units using the NORM1 and NORM2 values. Every
		/// result stays at 0 until both replies have arrived.
		/// </summary>
		private float GetScaleValue( VCBHParamAddress param )
		{
			float				scale					= 0;
			
			switch( param )
			{
				case VCBHParamAddress.START_VOLTAGE:
				case VCBHParamAddress.END_VOLTAGE:
				{
					scale							= (float) ( vDC/pwmCount/10 );
				}
					break;

				case VCBHParamAddress.START_FREQ:
				case VCBHParamAddress.BEMF_CHECK_FREQ:
				case VCBHParamAddress.BEMF_END_FREQ:
				{
					// For example fPWM 20000 gives 0.0032 per count.
					scale							= (float) ( 64/fPWM );
				}
					break;

				case VCBHParamAddress.VOLTAGE_INCR:
				{
					scale							= (float) ( vDC * fPWM/pwmCount/10 );
				}
					break;

				case VCBHParamAddress.FREQ_INCR:
				{
					if( ramp == Ramp.Exponential )
					{
						// Square-root scale so that squaring on readback cancels the sqrt used
						// when sending.
						scale						= (float) Math.Sqrt( 2 * fPWM );
					}
					else
					{
						scale						= (float) 64;
					}
				}
					break;

				case VCBHParamAddress.START_DUTY_CYCLE:
				{
					// For example pwmCount 1000 gives 0.1 percent per count.
					scale							= (float) ( 1/pwmCount * 100 );
				}
					break;

				case VCBHParamAddress.SLEW_RATE:
				{
					// Slew-rate scale is the voltage scale times fPWM, 0.024 × 20000 = 480 in the
					// running example.
					scale							= ( (float) ( vDC/pwmCount/10 * fPWM ) );
				}
					break;

				case VCBHParamAddress.SPEED_REFERENCE:
				{
					// Speed uses the larger of 4800/pwmCount and the speedScale byte from NORM2.
					// With pwmCount 1000 that is 4.8 unless speedScale is bigger.
					scale							= (float) ( 4800/pwmCount < speedScale ? speedScale : 4800/pwmCount );
				}
					break;

				case VCBHParamAddress.CURRENT_REF:
				{
					// Current scale is iMax divided by 2^10, then by 2^3, then by currScale. With
					// iMax 8192 and currScale 1 that is 1 A per count.
					scale							= (float) ( iMax/Math.Pow( 2, 10 )/Math.Pow( 2, 3 )/currScale );
				}
					break;

				default:
					break;
			}
			Console.WriteLine( scale );
			return scale;
		}
		#endregion

		#region On State Change
		/// <summary>
		/// CONNECT, START and STOP all re-enable the editable fields. DISCONNECT disables them and
		/// blanks the readouts. Any other state changes nothing.
		/// </summary>
		public void OnStateChange( TargetState state, CTrapHandled cTrap )
		{
			switch( state )
			{
				case TargetState.CONNECT:
				{
					DisableControls(false);
				}
					break;
					
				case TargetState.DISCONNECT:
				{
					DisableControls(true);

					tbRTSpeed.Text							= "XXXX";
					txtCurrent.Text							= "XXXX";
					tbSWBit0.Text							= "X";
					tbSWBit1.Text							= "X";
					tbSWBit2.Text							= "X";
					tbSWBit3.Text							= "X";
					tbSWBit4.Text							= "X";
					tbSWBit5.Text							= "X";
					tbSWBit6.Text							= "X";
					tbSWBit7.Text							= "X";
				}
					break;

				case TargetState.START:
				{
					DisableControls(false);
				}
					break;
					
				case TargetState.STOP:
				{
					DisableControls(false);
				}
					break;
			}
		}
		#endregion

		#region on direction changed
		/// <summary>
		/// Sends only the direction, using the same 0x08 / 0x00 encoding that AssingGetValues reads
		/// back.
		/// </summary>
		public void DirectionChanged( Direction direction )
		{
			// Byte 2 stays 0, so the 16-bit value sent is 0x0008 or 0x0000, the same values
			// SetParams sends for direction.
			byte[] dataBuffer							= new byte[4];

			dataBuffer[0]								= (byte) COMMANDS.SET;
			dataBuffer[1]								= (byte) VCBHParamAddress.DIRECTION;
			dataBuffer[2]								= 0;

			if( direction == Direction.BACKWARD )
			{
				dataBuffer[3]							= 0x8;
			}
			else
			{
				dataBuffer[3]							= 0x0;
			}

			SerialCom.SendData(dataBuffer);
		}

		#endregion

		#region Disable Contols
		/// <summary>
		/// Passing true blanks the three voltage fields with "XXXX", which Data_Validation lets
		/// through, and disables them.
		/// </summary>
		private void DisableControls( bool flag )
		{
			// Passing false re-enables the fields without restoring their text.
			if( flag )
			{
				txtStartVoltage.Text	= txtEndVoltage.Text = txtSlewRate.Text = "XXXX";
			}

			txtStartVoltage.Enabled = txtEndVoltage.Enabled = txtSlewRate.Enabled = !flag;

			// The sensorless panel gets the same flag, so its fields follow the same enable state.
			sensorLessParams.DisableControls( flag );
		}

		#endregion

		#region Misc. Fucntions - MessageBox, Convertfunctions
		/// <summary>
		/// Empty or unparsable text sets errorFlag and leaves the result at 0.
		/// </summary>
		private void ParseString( string data, out bool errorFlag, out float short_data )
		{
			errorFlag						= false;
			short_data						= 0;
			
			if( data == null || data == string.Empty )
			{
				errorFlag					= true;
			}
			else
			{
				try
				{
					// float.Parse uses the current culture's number format, so the decimal
					// separator follows the system settings.
					short_data				= float.Parse( data );
				}
				catch
				{
					errorFlag				= true;
				}
			}
		}

		/// <summary>
		/// Joins two wire bytes most significant first into a signed 16-bit value. For example
		/// 0x12,0x34 gives 4660, and 0xFF,0xFE gives 65534, which the short cast wraps to -2.
		/// </summary>
		private void GetValue( byte msb, byte lsb, out short data )
		{
			data						= 0;
			data						= (short) ( ( msb * 256 ) + lsb );
		}

		/// <summary>
		/// Mask bits 0x01 to 0x20 select Speed, VoltageRef, VoltageEndRef, Current, DutyCycle and
		/// CompareValue in that order. Only the first three set bits get a slot; any others are
		/// dropped. The slot order is the order of data0, data1 and data2 in a GRAPH frame.
		/// </summary>
		private void InitGraphs( int data )
		{
			// Slots are filled in mask-bit order; iterCount is both the next free slot and, at the
			// end, the number of graphs.
			short			iterCount					= 0;
			string[]		graphName					= new string[3];
			int[]			rotation					= new int[3];
			// Speed is tested first, so when bit 0x01 is set it always takes slot 0.
			bool			displayed					= ( 0x01 & data ) == 0x01;

			if( displayed && iterCount < 3 )
			{
				graphName[ iterCount ]					= "Speed";
				rotation[ iterCount ]					= 0;
				scaling[ iterCount ]					= GetScaleValue( VCBHParamAddress.SPEED_REFERENCE );
				scaleAddr[ iterCount ]					= VCBHParamAddress.SPEED_REFERENCE;
				iterCount++;
			}

			displayed									= ( 0x02 & data ) == 0x02;

			if( displayed && iterCount < 3 )
			{
				rotation[ iterCount ]					= 0;
				scaling[ iterCount ]					= GetScaleValue( VCBHParamAddress.START_VOLTAGE );
				scaleAddr[ iterCount ]					= VCBHParamAddress.START_VOLTAGE;
				graphName[ iterCount++ ]				= "VoltageRef";
			}

			displayed									= ( 0x04 & data ) == 0x04;

			if( displayed && iterCount < 3 )
			{
				rotation[ iterCount ]					= 0;
				scaling[ iterCount ]					= GetScaleValue( VCBHParamAddress.END_VOLTAGE );
				scaleAddr[ iterCount ]					= VCBHParamAddress.END_VOLTAGE;
				graphName[ iterCount++ ]				= "VoltageEndRef";
			}

			displayed									= ( 0x08 & data ) == 0x08;

			if( displayed && iterCount < 3 )
			{
				// Current is the only graph given a rotation of 4; every other graph passes 0 to
				// TraceManager.
				rotation[ iterCount ]					= 4;
				scaling[ iterCount ]					= GetScaleValue( VCBHParamAddress.CURRENT_REF );
				scaleAddr[ iterCount ]					= VCBHParamAddress.CURRENT_REF;
				graphName[ iterCount++ ]				= "Current";
			}

			displayed									= ( 0x10 & data ) == 0x10;

			if( displayed && iterCount < 3 )
			{
				rotation[ iterCount ]					= 0;
				scaling[ iterCount ]					= GetScaleValue( VCBHParamAddress.START_DUTY_CYCLE );
				scaleAddr[ iterCount ]					= VCBHParamAddress.START_DUTY_CYCLE;
				graphName[ iterCount++ ]				= "DutyCyle";
			}

			displayed									= ( 0x20 & data ) == 0x20;

			if( displayed && iterCount < 3 )
			{
				rotation[ iterCount ]					= 0;
				// The scale stored here is 1, but GetUIValues returns compare values raw anyway.
				scaling[ iterCount ]					= 1;
				scaleAddr[ iterCount ]					= VCBHParamAddress.COMPARE_VALUE;
				graphName[ iterCount++ ]				= "CompareValue";
			}

			NumofGraphsSelected							= iterCount;

			TraceManager.Instance.InitGraphs( graphName, rotation );
			// The graph button's enabled state is copied from TraceManager after the graphs are
			// set up.
			parentWin.GraphButton.Enabled				= TraceManager.Instance.IsGraphsEnabled;
		}
		#endregion

		#region EventHandlers

		#region Data Validation
		/// <summary>
		/// "XXXX" is the placeholder written while disconnected and is always accepted. A negative
		/// entry is made positive before the range check. On a parse or range failure the box
		/// reverts to the last stored value and focus is kept.
		/// </summary>
		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Senders that are not text boxes are ignored and e.Cancel is left as it was.
			if (sender is TextBox)
			{
				TextBox source	= (TextBox) sender;

				if( source.Tag == null || source.Text == "XXXX" )
				{
					e.Cancel	= false;
					return;
				}
				
				// The cast expects Initialize to have replaced the designer's string Tags with
				// Parameter objects.
				Parameter	param			=  (Parameter) source.Tag;

				bool		cancel			= false;
				float		minVal			= param.MinValue;
				float		maxVal			= param.MaxValue;
				float		inputdata		= 0;
				bool		parseFail		= false;

				if( source.Text == null || source.Text == string.Empty )
				{
					cancel					= true;
					parseFail				= true;
				}
				else
				{
					try
					{
						inputdata			= (float) float.Parse( source.Text );					

						// For example "-5" is rewritten as "5" in the box and then checked against
						// the range as 5.
						if( (float) Math.Sign( (float) inputdata ) == -1 )
						{
							inputdata		= (float) Math.Abs( (float) inputdata );
							source.Text		= inputdata.ToString();
						}
					}
					catch
					{
						cancel				= true;
						parseFail			= true;
					}

					// After a parse failure inputdata is still 0 and may pass this check, but
					// parseFail already forces the non-numeric message below.
					if( inputdata < minVal || inputdata > maxVal )
					{
						cancel				= true;
					}
				}

				if( cancel && parseFail )
				{
					ShowNonNumericMesg();

					source.SelectAll();
					// The text is replaced by the last stored value, which is either what
					// SetParams sent or what the last GET reply returned.
					source.Text				= param.Value.ToString();
				}
				else if( cancel )
				{
					ShowMinMaxMesg( minVal, maxVal, "" );

					source.SelectAll();
					source.Text				= param.Value.ToString();
				}

				// Setting Cancel keeps the focus in the box until it holds an acceptable value.
				e.Cancel					= cancel;
			}
		}

		#endregion

		#region ShowMessageBox
		private void ShowNonNumericMesg( )
		{
			MessageBox.Show( "Please enter numeric value ",
				"" , MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// The bounds are shown with default float formatting, so a limit such as 0.00306 appears
		/// exactly as stored.
		/// </summary>
		private void ShowMinMaxMesg( float min, float max, string field )
		{
			MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(),
				"" , MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		#endregion

		#endregion
		#region dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The base class disposes the child controls and the window handle.
			base.Dispose( disposing );
		}

		#endregion
		#region Designer generated code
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
			this.txtCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
	}
	#endregion
}
