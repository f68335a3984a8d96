/*
 * Edits ten speed, IQ and ID controller parameters of a drive over CAN and shows the drive's live
 * speed and status bits. Initialize pairs each text box with a UIControl keyed by parameter
 * address in hsControlMap, then registers the same address list with CANCommAPI. GetParams asks
 * the drive for the values, and CallBackFunction fills in the boxes, scales, limits and state from
 * the frames that come back. SetParams reads every box, converts each value through its
 * per-parameter Scale and sends the ten results as one array in FrameSetInit order. Two timer tick
 * handlers, started on CONNECT, re-request data until each parameter has replied, or report a
 * failure after more than twenty ticks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;


//=====================================================================
// $Workfile: UISpeedControl.cs$
// FUNCTION:
//         This class defines the user interface elements and logic corresponding
//         to Speed control
//=====================================================================
namespace CANControlPanel.UserControls
{
	/// <summary>
	/// User interface for the speed controller parameters.
	/// </summary>
	public class SpeedControl : System.Windows.Forms.UserControl, IStrategy
	{
		/// <summary>
		/// Set by every 0x07 frame in CallBackFunction and cleared by commcheckTimer_Tick once that
		/// handler has seen it. This flag is the only link between the callback and that watchdog.
		/// </summary>
		bool commCheckFlag = false;
		Controller curController;
		/// <summary>
		/// Ticks every 500 ms and drives the check that every mapped parameter has replied.
		/// commcheckTimer ticks every 200 ms and waits for the first status frame.
		/// </summary>
		System.Windows.Forms.Timer commcheckGPTimer;
		System.Windows.Forms.Timer commcheckTimer;
		/// <summary>
		/// commCheckAttempts counts status-check ticks, and commDataCheckAttempts counts data-check
		/// ticks. Each counter returns to 0 when its check succeeds or gives up.
		/// </summary>
		int commCheckAttempts = 0;
		int commDataCheckAttempts = 0;

		/// <summary>
		/// Assigned in Initialize. InitGraphs and UpdateDirectionStatus dereference it, so neither
		/// may run before Initialize.
		/// </summary>
		MotorControlPanel parentControl;

		/// <summary>
		/// Bit masks applied to DATA0 of a 0x07 frame. The result is shown in status boxes 0 to 3.
		/// </summary>
		const int POWERON=0x01;
		const int ENABLE=0x02;
		const int START_STOP_BOOTUP=0x04;
		const int TRAP=0x08;

		/// <summary>
		/// Length of setVals in SetParams and of the address table in FrameSetInit. It must equal
		/// the number of entries placed in hsControlMap.
		/// </summary>
		readonly uint numOfParameters=10;
		/// <summary>
		/// Filled once by Initialize. The key taken from DATA0 of a 0x57 reply selects the
		/// UIControl, and through it the text box, that the reply updates.
		/// </summary>
		Hashtable hsControlMap=new Hashtable();
		/// <summary>
		/// GRAPH_1 to GRAPH_3 are never added to hsControlMap, so GetScaling returns 1 for them and
		/// a 0x57 reply carrying one of them is ignored.
		/// </summary>
		enum ParamAddress : byte { SPEED_REFERENCE=50						,
			SPEED_PROP_GAIN =147					,
			SPEED_INT_GAIN=149						,
			SPEED_SLEW_RATE=194						,
			IQ_PROP_GAIN=139						,
			IQ_INT_GAIN=141							,
			IQ_STARTUP=56							,
			V_F_CONSTANT=44							,
			ID_PROP_GAIN=131						,
			ID_INT_GAIN=133							,
			GRAPH_1=241								,
			GRAPH_2=242								,
			GRAPH_3=243
		}

		/// <summary>
		/// The sign applied to the speed reference when it is sent. Only UpdateDirectionStatus
		/// changes it.
		/// </summary>
		Direction CurDirection = Direction.FORWARD;
		bool getdataFlag=false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		/// 
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.GroupBox groupBox4;

		private System.Windows.Forms.TextBox txtIQVFConstant;
		private System.Windows.Forms.Label lblSCCIQVFConstant;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtSpeedSlewRate;
		private System.Windows.Forms.Label lblSCCspdSlewRate;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblSCCID;
		private System.Windows.Forms.TextBox txtIDIntegGain;
		private System.Windows.Forms.TextBox txtIDPropGain;
		private System.Windows.Forms.Label lblSCCIDIntGain;
		private System.Windows.Forms.Label lblSCCIDPropGain;
		private System.Windows.Forms.Label lblSCCIQ;
		private System.Windows.Forms.TextBox txtIQIntegGain;
		private System.Windows.Forms.Label lblSCCIQIntGain;
		private System.Windows.Forms.TextBox txtIQPropGain;
		private System.Windows.Forms.TextBox txtIQStartUp;
		private System.Windows.Forms.Label lblSCCIQPropGain;
		private System.Windows.Forms.Label lblSCCIQStartUp;
		private System.Windows.Forms.Label lblSCCspdCtlr;
		private System.Windows.Forms.TextBox txtSpeegIntegGain;
		private System.Windows.Forms.Label lblSCCspdIntGain;
		private System.Windows.Forms.TextBox txtSpeedPropGain;
		private System.Windows.Forms.TextBox txtSpeedRef;
		private System.Windows.Forms.Label lblSCCspdPropGain;
		private System.Windows.Forms.Label lblSCCspdRef;
		private System.Windows.Forms.GroupBox groupBox1;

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
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.TextBox txtSpeed;
		private System.Windows.Forms.Label lblRTSpeed;
		private System.Windows.Forms.Label label20;
		
		public SpeedControl()
		{
			
			InitializeComponent();
            SetToolTipInfo();
			// Both timers are created stopped. OnStateChange starts them on CONNECT, and each one
			// stops itself when its check ends.
			commcheckGPTimer=new Timer();
			commcheckGPTimer.Interval=500;
			// The shared controller. Its TgtState gates reads and direction changes, and its
			// StateChanged receives the states decoded from incoming frames.
			curController = Controller.Instance;
			commcheckTimer=new Timer();
			commcheckTimer.Interval=200;
		}

		#region IStrategy Members

		/// <summary>
		/// Initializes the user interface elements including RAM map and parameter limits
		/// </summary>
		/// <param name="init"> parent object reference</param>
		public bool Initialize(object init)
		{			
			try
			{
				UIControl uiControl=null;
				// If init is not a MotorControlPanel this cast throws, and the catch below returns
				// false before any entry is added to the map.
				parentControl = (MotorControlPanel)init;
						
				// Each text box's Tag holds its UIControl, so that Data_Validation can find its
				// limits. The Add calls throw if Initialize is run a second time on the same
				// instance.
				this.txtSpeedRef.Clear();
				this.txtSpeedRef.Enabled=true;
				uiControl=new UIControl("",this.txtSpeedRef,this.lblSCCspdRef,1.0f,0);
				hsControlMap.Add(ParamAddress.SPEED_REFERENCE,uiControl);
				this.txtSpeedRef.Tag=uiControl;

				this.txtSpeedPropGain.Clear();
				this.txtSpeedPropGain.Enabled=true;
				hsControlMap.Add(ParamAddress.SPEED_PROP_GAIN,new UIControl("",this.txtSpeedPropGain,this.lblSCCspdPropGain,1.0f,1));
				this.txtSpeedPropGain.Tag=(UIControl)hsControlMap[ParamAddress.SPEED_PROP_GAIN];

				this.txtSpeegIntegGain.Clear();
				this.txtSpeegIntegGain.Enabled=true;
				hsControlMap.Add(ParamAddress.SPEED_INT_GAIN,new UIControl("",this.txtSpeegIntegGain,this.lblSCCspdIntGain,1.0f,2));
				this.txtSpeegIntegGain.Tag=(UIControl)hsControlMap[ParamAddress.SPEED_INT_GAIN];

				this.txtSpeedSlewRate.Clear();
				this.txtSpeedSlewRate.Enabled=true;
				hsControlMap.Add(ParamAddress.SPEED_SLEW_RATE,new UIControl("",this.txtSpeedSlewRate,this.lblSCCspdSlewRate,1.0f,3));
				this.txtSpeedSlewRate.Tag=(UIControl)hsControlMap[ParamAddress.SPEED_SLEW_RATE];
				
				this.txtIQPropGain.Clear();
				this.txtIQPropGain.Enabled=true;
				hsControlMap.Add(ParamAddress.IQ_PROP_GAIN,new UIControl("",this.txtIQPropGain,this.lblSCCIQPropGain,1.0f,4));
				this.txtIQPropGain.Tag=(UIControl)hsControlMap[ParamAddress.IQ_PROP_GAIN];

				this.txtIQIntegGain.Clear();
				this.txtIQIntegGain.Enabled=true;
				hsControlMap.Add(ParamAddress.IQ_INT_GAIN,new UIControl("",this.txtIQIntegGain,this.lblSCCIQIntGain,1.0f,5));
				this.txtIQIntegGain.Tag=(UIControl)hsControlMap[ParamAddress.IQ_INT_GAIN];

				this.txtIQStartUp.Clear();
				this.txtIQStartUp.Enabled=true;
				hsControlMap.Add(ParamAddress.IQ_STARTUP,new UIControl("",this.txtIQStartUp,this.lblSCCIQStartUp,1.0f,6));
				this.txtIQStartUp.Tag=(UIControl)hsControlMap[ParamAddress.IQ_STARTUP];

				this.txtIQVFConstant.Clear();
				this.txtIQVFConstant.Enabled=true;
				// The last UIControl argument does not follow map order here. V/F is given 9,
				// while the ID gains below take 7 and 8.
				hsControlMap.Add(ParamAddress.V_F_CONSTANT,new UIControl("",this.txtIQVFConstant,this.lblSCCIQVFConstant,1.0f,9));
				this.txtIQVFConstant.Tag=(UIControl)hsControlMap[ParamAddress.V_F_CONSTANT];
				
				
				this.txtIDPropGain.Clear();
				this.txtIDPropGain.Enabled=true;
				hsControlMap.Add(ParamAddress.ID_PROP_GAIN,new UIControl("",this.txtIDPropGain,this.lblSCCIDPropGain,1.0f,7));
				this.txtIDPropGain.Tag=(UIControl)hsControlMap[ParamAddress.ID_PROP_GAIN];

				this.txtIDIntegGain.Clear();
				this.txtIDIntegGain.Enabled=true;
				hsControlMap.Add(ParamAddress.ID_INT_GAIN,new UIControl("",this.txtIDIntegGain,this.lblSCCIDIntGain,1.0f,8));
				this.txtIDIntegGain.Tag=(UIControl)hsControlMap[ParamAddress.ID_INT_GAIN];

				//Sets all the frame set for this regulator
				FrameSetInit();
		
				return true;
			}
			catch(Exception ex)
			{
				// Entries added before the failure stay in hsControlMap.
				MessageBox.Show("Initialization failed "+ex.Message);
				return false;
			}
		}

		public object GetParams()
		{
			// A read is only requested while a target is connected. Replies come back as 0x57
			// frames in CallBackFunction, and this method always returns null.
			if((curController.TgtState != TargetState.UNKNOWN)
				&&(curController.TgtState != TargetState.DISCONNECT))
			{
			
				CANCommAPI.GetData();
			}

			return null;
		}
		public bool SetParams(object dataVals)
		{
			try
			{
				// This blocks the UI thread for two seconds before reading the text boxes.
				System.Threading.Thread.Sleep(2000);
				// Index i must hold the parameter at listofParameters[i] in FrameSetInit. Index 7
				// is V_F_CONSTANT, and 8 and 9 are the ID gains, even though the UIControl
				// arguments in Initialize order them differently.
				short[] setVals= new short[numOfParameters];
				string uiData=this.txtSpeedRef.Text;
                
				// The OR-accumulation means errorFlag is set when any single field fails to
				// parse.
				bool errorFlag=false;
				bool error=false;
				float short_data=0;
				
				#region 07 Str UI Controls

				UIControl uiControl=null;
                ParseString(uiData, out error, out short_data);
				errorFlag |= error;
				// The reference is sent as a magnitude carrying the sign of CurDirection. The sign
				// typed in the box is ignored.
				float uiVelDemand=Math.Abs(short_data);
			    short sign=1;
				if(CurDirection ==Direction.BACKWARD)
				{
					sign =-1;
				}
				// Example: a box value of 1500 with Scale 2.0 and direction BACKWARD sends
				// round(-1500 * 2.0) = -3000, while Value keeps 1500.
				setVals[0]=this.GetValue(uiVelDemand*sign,ParamAddress.SPEED_REFERENCE,true);          
				uiControl=this.txtSpeedRef.Tag as UIControl;
				uiControl.Value=uiVelDemand;
																  
				uiData=this.txtSpeedPropGain.Text;
				ParseString(uiData,out error, out short_data);
				// The proportional gains are sent one below their scaled value, and the same
				// applies to the IQ and ID proportional gains. The readback path in
				// CallBackFunction does not add the 1 back.
				setVals[1]=(short)(this.GetValue(short_data,ParamAddress.SPEED_PROP_GAIN,true)-1);
                errorFlag |= error;
			    uiControl=this.txtSpeedPropGain.Tag as UIControl;
				uiControl.Value=short_data;
	
				uiData=this.txtSpeegIntegGain.Text;
				ParseString(uiData,out error, out short_data);
				// The integral gains, startup and V/F values use plain scaling. With Scale 4.0, an
				// entry of 0.25 becomes round(1.0) = 1.
				setVals[2]=this.GetValue(short_data,ParamAddress.SPEED_INT_GAIN,true);   
				errorFlag |= error;
				uiControl=this.txtSpeegIntegGain.Tag as UIControl;
				uiControl.Value=short_data;

				uiData=this.txtSpeedSlewRate.Text;
				ParseString(uiData,out error, out short_data);
				// The entry is multiplied by the slew parameter's Scale. The readback in
				// CallBackFunction multiplies by selfScale instead.
				float rpm=this.GetScaling(ParamAddress.SPEED_SLEW_RATE) * short_data;
				// The drive takes the slew rate as a 16-bit period word, 2^16 - 24e6/(rpm*32).
				// Example: 1000 rpm/sec gives 65536 - 750 = 64786, which the short cast stores as
				// -750. A zero entry is reported as a scan error and nothing is sent.
				setVals[3]=(short)(Math.Pow(2.0,16)-(24.0*(Math.Pow(10,6))/(rpm*32.0f)));
				if(rpm == 0)
				{
					error=true;
				}
				errorFlag |= error;
				uiControl=this.txtSpeedSlewRate.Tag as UIControl;
				uiControl.Value=short_data;
	
				uiData=this.txtIQPropGain.Text;
				ParseString(uiData,out error,out short_data);
				setVals[4]=(short)(this.GetValue(short_data,ParamAddress.IQ_PROP_GAIN,true)-1);  
				errorFlag |= error;
				uiControl=this.txtIQPropGain.Tag as UIControl;
				uiControl.Value=short_data;
				
				uiData=this.txtIQIntegGain.Text;
				ParseString(uiData,out error,out short_data);
				setVals[5]=this.GetValue(short_data,ParamAddress.IQ_INT_GAIN,true);  
				errorFlag |= error;
				uiControl=this.txtIQIntegGain.Tag as UIControl;
				uiControl.Value=short_data;
	
				uiData=this.txtIQStartUp.Text;
				ParseString(uiData,out error, out short_data);
				setVals[6]=this.GetValue(short_data,ParamAddress.IQ_STARTUP,true);   
				errorFlag |= error;
				uiControl=this.txtIQStartUp.Tag as UIControl;
				uiControl.Value=short_data;
	
				uiData=this.txtIQVFConstant.Text;
				ParseString(uiData,out error,out short_data);
				setVals[7]=this.GetValue(short_data,ParamAddress.V_F_CONSTANT,true);  
			    errorFlag |= error;
				uiControl=this.txtIQVFConstant.Tag as UIControl;
				uiControl.Value=short_data;
				
				uiData=this.txtIDPropGain.Text;
				ParseString(uiData,out error,out short_data);
				setVals[8]=(short)(this.GetValue(short_data,ParamAddress.ID_PROP_GAIN,true)-1);  
				errorFlag |= error;
				uiControl=this.txtIDPropGain.Tag as UIControl;
				uiControl.Value=short_data;

				uiData=this.txtIDIntegGain.Text;
				ParseString(uiData,out error,out short_data);
				setVals[9]=this.GetValue(short_data,ParamAddress.ID_INT_GAIN,true); 
				errorFlag |= error;
				uiControl=this.txtIDIntegGain.Tag as UIControl;
				uiControl.Value=short_data;
	
				// Every field was parsed and its Value stored before this check, so a single bad
				// box blocks the send but does not roll back the other Values.
				if(errorFlag == true)
				{
					this.Cursor=Cursors.Arrow;
					MotorControlPanel.ShowMessage("Error in scanning values",true);
					return false;
				}
				#endregion

				// Sends all ten words in index order, and the drive matches them to the address
				// table that FrameSetInit registered.
				CANCommAPI.SetData(setVals);	
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Set failed"+ex.Message);
				// After an exception this still returns true.
				return true;
			}
		}

		/// <summary>
		/// Frames are routed by CAN_ID. 0x07 carries speed, graph and status data, 0x77 carries
		/// three trace values, 0x57 answers a parameter read, and other IDs are handled only
		/// through DATA7 or 0x75.
		/// </summary>
		public void CallBackFunction(CAN_DATA_FRAME can_data)
		{
			int databuf;												
			if(can_data.CAN_ID == 0x7)
			{	
				commCheckFlag=true;
				databuf = can_data.DATA4; 										
				short short_data = 0; 										 	
				// The measured speed sits big-endian in DATA4 and DATA5.
				GetValue(can_data.DATA4,can_data.DATA5,out short_data);
				float rpm = short_data;
				// The received speed goes through the reference scaling in the target-to-UI
				// direction. It is therefore shown in the same units as the speed reference.
				short_data=GetValue(rpm,ParamAddress.SPEED_REFERENCE,false);		
				this.txtSpeed.Text=short_data.ToString();
				#region Trace Enableion
				databuf = can_data.DATA6;
				// The word is built big-endian, with DATA6 as the high byte and DATA7 as the low
				// byte.
				databuf <<= 8;
				databuf |= can_data.DATA7;
				this.InitGraphs(databuf);
				// DATA2 and DATA3 form ParameterEnabledCode. The 0x57 branch later passes this
				// value to SetVisible, so the code seen there is whatever the latest status frame
				// set.
				databuf = can_data.DATA2;
				databuf <<= 8;
				databuf |= can_data.DATA3;
				TraceManager.Instance.ParameterEnabledCode = databuf;
				#endregion
				#region Statusword processing
				databuf = can_data.DATA0;
				TargetState state = TargetState.STOP;
				CTrapHandled cTrap = CTrapHandled.YES;
				// In the status byte, ENABLE overrides POWERON, so when both bits are set the
				// state is START. TRAP set means the trap has not been handled.
				if((databuf &POWERON)!=0)
				{
					state = TargetState.STOP;
				}
				tbSWBit0.Text = ((databuf & POWERON)==0) ? "0" : "1";

				if((databuf &ENABLE) !=0)
				{
					state = TargetState.START;
				}
				tbSWBit1.Text = ((databuf & ENABLE)==0) ? "0" : "1";

				tbSWBit2.Text = ((databuf & START_STOP_BOOTUP)==0) ? "0" : "1";
				if((databuf & TRAP) !=0)
				{
					cTrap = CTrapHandled.NO;
				}
				tbSWBit3.Text = ((databuf & TRAP)==0) ? "0" : "1";
				// Bits 4 to 7 are always shown as X, because this frame's status byte is not
				// decoded past TRAP.
				tbSWBit4.Text = "X";
				tbSWBit5.Text = "X";
				tbSWBit6.Text = "X";
				tbSWBit7.Text = "X";
				#endregion
				// The decoded state is pushed to the trace manager and to the controller on every
				// status frame, not only when it changes.
				TraceManager.Instance.InitThreads(state);
				Trace.WriteLine("0x07 speedcontrol "+state.ToString()+" "+DateTime.Now.ToLongTimeString());
				curController.StateChanged(state,cTrap);
			}
			else if (can_data.CAN_ID == 0x77)//logic process messages
			{
				short buffer1;
				short buffer2;
				short buffer3;
				// The three trace values are read from DATA6/7, DATA4/5 and DATA2/3, in that
				// order. DATA0 and DATA1 are not read.
				GetValue(can_data.DATA6,can_data.DATA7,out buffer1);
				GetValue(can_data.DATA4,can_data.DATA5,out buffer2);
				GetValue(can_data.DATA2,can_data.DATA3,out buffer3);
				TraceManager.Instance.AddFOCDataToTrace(buffer1,buffer2,buffer3);
			}
			else if(can_data.CAN_ID ==0x57)//response for get
			{
				// The enum cast accepts any byte. An address that is not in the map skips the
				// whole reply.
				ParamAddress paramAddress=(ParamAddress)can_data.DATA0;
				if(hsControlMap.ContainsKey(paramAddress)==true)
				{
					float uiData = 0;
					short hwData;
					short max;
					short scaling;
					// A reply holds the raw value in DATA2/3, the scaling in DATA4/5 and the
					// maximum in DATA6/7, each big-endian.
					GetValue(can_data.DATA2,can_data.DATA3,out hwData);
					GetValue(can_data.DATA4,can_data.DATA5,out scaling);
					GetValue(can_data.DATA6,can_data.DATA7,out max);					
					UIControl uiControl=(UIControl)hsControlMap[paramAddress];
					// The drive reports scaling in sixteenths, so a raw 16 sets Scale to 1.0 and a
					// raw 32 sets it to 2.0. GetValue and GetScaling use this Scale for every
					// later conversion of this parameter.
					uiControl.Scale=(float)scaling/16;
					// GotIntact records that this parameter has replied, and IsAllDataIntact reads
					// it.
					uiControl.GotIntact=true;
					// SetVisible is called only while isUIStateInitDone is false.
					// ResetDataIntact(true) sets it back to false.
					if(uiControl.isUIStateInitDone==false)
						uiControl.SetVisible(TraceManager.Instance.ParameterEnabledCode);
					// Example: a raw value of 3000 with raw scaling 32 gives Scale 2.0, so 1500 is
					// shown.
					uiData=hwData/uiControl.Scale;
					// For parameters other than the two handled below, the raw maximum becomes the
					// limit, and MinValue stays as it was, which is 0 after ResetDataIntact(true).
					uiControl.MaxValue=(float)max*1;
					if(paramAddress==ParamAddress.SPEED_REFERENCE)
					{
						// The sign of the stored reference carries the direction. Reading it back
						// moves the Forward/Backward radio buttons to match the drive.
						this.UpdateDirectionStatus(Math.Sign(hwData));
						// The box always shows a positive, whole-number reference, and the
						// direction lives only in the radio buttons.
						uiData=Math.Abs(uiData);
						uiData=(float)Math.Round(uiData,0);
						// The reference limit is the largest UI value whose scaled result stays
						// within 32000. With Scale 2.0 that is 16000.
						uiControl.MaxValue=((float)Math.Floor((double)(32000f/uiControl.Scale)));
						uiControl.MinValue=1;
					}
					else if(paramAddress==ParamAddress.SPEED_SLEW_RATE)
					{
						double rpmsec=24.0d*Math.Pow(10,6);
						int signedValue=hwData & 0xFFFF;
						// This inverts the send formula in SetParams. Masking with 0xFFFF turns a
						// negative short back into its unsigned word, so -750 becomes 64786 and
						// the result is 24e6/(750*32) = 1000 rpm/sec, provided selfScale is 1.
						double temp=(Math.Pow(2.0,16)-signedValue)*(uiControl.selfScale)*32;
						uiData=(float)(rpmsec/temp);
						uiData=(float)Math.Round(uiData,2);
						// The slew limits are fixed at 10 to 10000 rpm/sec whatever maximum the
						// drive reports.
						uiControl.MaxValue=10000;
						uiControl.MinValue=10;
					}
					else
					{
						// All other parameters are shown to two decimal places.
						uiData=(float)Math.Round(uiData,2);
					}
					// Value is set before the text, so a later rejected edit in Data_Validation
					// falls back to this number.
					uiControl.Value = uiData;
					((TextBox)uiControl.SelfControl).Text=uiControl.Value.ToString();
					// ID_INT_GAIN is treated as the last reply of a full read. Its arrival moves
					// the controller to DOWNLOAD.
					if(paramAddress == ParamAddress.ID_INT_GAIN)
					{
						curController.StateChanged(TargetState.DOWNLOAD,CTrapHandled.YES);
					}
				}
			}
			else 
			{
				// DATA7 is checked before CAN_ID here. Any frame other than 0x07, 0x77 or 0x57
				// with DATA7 equal to 12 triggers a fresh read, even if it is a 0x75 frame.
				if(can_data.DATA7  == 12)
				{
					CANCommAPI.GetData();
				}
				else if(can_data.CAN_ID == 0x75)
				{
					// The 0x75 branch prints DATA7 to the console each time.
					Console.WriteLine(can_data.DATA7.ToString());
					short y1,y2,x1;
					GetValue(can_data.DATA0,can_data.DATA1,out y1);
					GetValue(can_data.DATA2,can_data.DATA3,out y2);
					GetValue(can_data.DATA4,can_data.DATA5,out x1);
					// The three trace scale factors arrive in sixteenths, the same unit used for
					// parameter scaling.
					TraceManager.Instance.SetScaling((float)y1/16,(float)y2/16, (float)x1/16);
				}
			}
		}
		
		
		public void OnStateChange(TargetState state, CTrapHandled cTrap)
		{
			switch(state)
			{
				// Connecting starts both reply watchdogs. Disconnecting clears the cached ranges,
				// so the next connect reads them again.
				case TargetState.CONNECT:
					this.DisableControls(false);
					commcheckTimer.Start();
					commcheckGPTimer.Start();
					break;
				case TargetState.DISCONNECT:
					// DisableControls(true) writes XXXX into every mapped box, then
					// ResetDataIntact(true) clears every limit and value, so stale ranges cannot
					// validate input after a reconnect.
					this.DisableControls(true);
					this.ResetDataIntact(true);
					this.txtSpeed.Text="XXXX";
					tbSWBit0.Text = "X";
					tbSWBit1.Text = "X";
					tbSWBit2.Text = "X";
					tbSWBit3.Text = "X";
					tbSWBit4.Text = "X";
					tbSWBit5.Text = "X";
					tbSWBit6.Text = "X";
					tbSWBit7.Text = "X";
					break;
				// START and STOP only re-enable the boxes, and the timers keep running or stopped
				// as they were.
				case TargetState.START:
					this.DisableControls(false);
					break;
				case TargetState.STOP:
					this.DisableControls(false);
					break;
				default:
					break;
			}
		}
	

		public void DirectionChanged(Direction direction)
		{
			// Direction changes are still processed while TgtState is UNKNOWN; only DISCONNECT
			// blocks them.
			if(curController.TgtState != TargetState.DISCONNECT)
			{
				int dir=-1;
				
			
				// No dir change required
				if(CurDirection == direction)
				{
					return;
				}
				// A Direction other than FORWARD or BACKWARD leaves dir at -1.
				if(direction== Direction.FORWARD)
				{
					dir =1;
				}
				else if(direction==Direction.BACKWARD)
				{
					dir=-1;
				}

				// CurDirection and the radio buttons switch before the box is parsed, so the UI
				// shows the new direction even when no command is sent.
				this.UpdateDirectionStatus(dir);
				float data=0;
				string temp=this.txtSpeedRef.Text;
				bool error;
				this.ParseString(temp,out error,out data);
				if(error==false)
				{
					// The reference is sent with the new sign, using the scaling read back from
					// the drive. Nothing is sent if the box does not parse.
					short uiVelDemand=GetValue(data*dir,ParamAddress.SPEED_REFERENCE,true);
					CANCommAPI.ChangeDirectionCommand(uiVelDemand,(int)ParamAddress.SPEED_REFERENCE);
				}
			}
		}
       
        /// <summary>
        /// One ToolTip shows the same bit legend on the group, its label and all sixteen bit
        /// controls. The controls are looked up by their designer names, tbSWBit0 to tbSWBit7 and
        /// lblSWBit0 to lblSWBit7.
        /// </summary>
        private void SetToolTipInfo()
        {
            ToolTip tp = new ToolTip();
            string bitDescription = "Status word information\n" +
                "Bit7: X     Bit3:Trap\n" +
                "Bit6: X     Bit2:gb_Enable\n" +
                "Bit5: X     Bit1:gb_On\n" +
                "Bit4: X     Bit0:gb_Off";
            tp.SetToolTip(this.grpStatusWordInfo, bitDescription);
            tp.SetToolTip(this.lblStatusWord, bitDescription);
            for (int i = 0; i < 8;i++ )
            {
                tp.SetToolTip(this.grpStatusWordInfo.Controls["tbSWBit" + i], bitDescription);
                tp.SetToolTip(this.grpStatusWordInfo.Controls["lblSWBit" + i], bitDescription);
            }
            // The tip stays visible for 10000 ms.
            tp.AutoPopDelay = 10000;
        }

		/// <summary>
		/// flag true disables every mapped box and fills it with XXXX. flag false only enables the
		/// boxes and leaves their visibility as SetVisible set it.
		/// </summary>
		void DisableControls(bool flag)
		{
			foreach(ParamAddress key in hsControlMap.Keys)
			{
				UIControl uiControl=(UIControl)hsControlMap[key];
				if(uiControl.SelfControl !=null)
				{
					TextBox textbox=(TextBox)uiControl.SelfControl;
					if(flag==true)
					{
						textbox.Clear();
						textbox.Text="XXXX";
					}
					textbox.Enabled= !flag;
					if(flag==true)
					{
						// Since flag is true here, both the box and its label are made visible, so
						// fields hidden by SetVisible reappear showing XXXX while disconnected.
						textbox.Visible=flag;
						uiControl.SelfText.Visible=flag;
					}
				}
			}
		}

		/// <summary>
		/// ANDs GotIntact over every mapped parameter. An empty map gives true.
		/// </summary>
		bool IsAllDataIntact()
		{
			bool dataIntact=true;
			foreach(ParamAddress key in hsControlMap.Keys)
			{
				UIControl uiControl=(UIControl)hsControlMap[key];
				dataIntact&=uiControl.GotIntact;
			}
			return dataIntact;
		}
		
		/// <summary>
		/// With resetRange false only GotIntact is cleared, so the next data check starts over
		/// while the limits and values are kept.
		/// </summary>
		void ResetDataIntact(bool resetRange)
		{
			foreach(ParamAddress key in hsControlMap.Keys)
			{
				UIControl uiControl=(UIControl)hsControlMap[key];
				uiControl.GotIntact=false;
				if(resetRange == true)
				{
					// A full reset zeroes each limit and value and marks the field's UI state as
					// not yet set up, so the next reply to a get will redo it.
					uiControl.MinValue=uiControl.MaxValue=uiControl.Value=0;
					uiControl.isUIStateInitDone=false;
				}
			}
		}

		/// <summary>
		/// Runs through BeginInvoke after the data check gives up. It resets the counter and asks
		/// the user to reset the board.
		/// </summary>
		void DisconnectSelf(bool noFlag)
		{
			commDataCheckAttempts = 0;
			MotorControlPanel.ShowMessage("Invalid initialization occured.Please reset the board manually and connect",false);
		}

		/// <summary>
		/// Null, empty or unparsable text sets errorFlag and leaves 0. float.Parse uses the current
		/// culture's number format.
		/// </summary>
		void ParseString(string data, out bool errorFlag, out float short_data)
		{
			errorFlag=false;		
			short_data=0;
			if(data ==null || data.Equals(string.Empty))
			{
				errorFlag=true;
				return;
			}
			try 
			{
				short_data=float.Parse(data);
			} 
			catch
			{
				errorFlag=true;
			}									

		}

		void GetValue(byte msb,byte lsb,out short data)
		{
			data = 0;
			// This combines a big-endian pair into a short. For example, msb 0x12 and lsb 0x34
			// give 0x1234. Values of 128 or more in msb wrap to a negative short.
			data = (short)(msb*256+lsb);
		}

		/// <summary>
		/// Example: with Scale 2.0, a UI value of 1500 becomes 3000 going to the target, and 3000
		/// becomes 1500 coming back. Math.Round rounds halves to even, so 2.5 becomes 2.
		/// </summary>
		short GetValue(float data,ParamAddress address,bool isUIToTgt)
		{
			float scaling = GetScaling(address);
			short output = 0;
			if(isUIToTgt)
			{
				// The result is rounded and then cast to short. A product outside the short range
				// does not saturate.
				output = (short)Math.Round((data*scaling),0);
			}
			else
			{
				output = (short)Math.Round((data/scaling),0);
			}
			return output;
		}

		float GetScaling(ParamAddress address)
		{
			// If an address is not in the map, a scaling of 1 is used.
			float scaling =1;
			if(hsControlMap.ContainsKey(address)==true)
			{
				scaling = ((UIControl)hsControlMap[address]).Scale;
			}
			return scaling ;
			
		}

		/// <summary>
		/// Passes the graph word from DATA6/7 to the trace manager, then enables the parent's graph
		/// button according to IsGraphsEnabled.
		/// </summary>
		void InitGraphs(int data)
		{
			
				TraceManager.Instance.InitGraphs(data);
			
			parentControl.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
		}
		
		private void commcheckGPTimer_Tick(object sender, System.EventArgs e)
		{
			commDataCheckAttempts++;
			bool dataIntact=this.IsAllDataIntact();
			// Success needs every parameter to have replied and the graph scaling flag to be set.
			// Once the data check has succeeded, GotIntact is cleared so a later check starts
			// over.
			if(dataIntact == true && TraceManager.Instance.CommgraphScaleFlag)
			{
				commDataCheckAttempts=0;
				this.ResetDataIntact(false);
				this.commcheckGPTimer.Stop();
				return;
			}
			// After more than 20 ticks without complete data, the user is told to reset the board.
			if(commDataCheckAttempts >20)
			{
				commDataCheckAttempts=0;
				this.ResetDataIntact(false);
				TraceManager.Instance.CommgraphScaleFlag=false;										
				// BeginInvoke queues DisconnectSelf to run after this handler returns. The 21st
				// tick, about 10.5 s after start, ends up here.
				this.BeginInvoke(new GenericDelegate(this.DisconnectSelf),new object[]{true});
				this.commcheckGPTimer.Stop();
				return;
			}

			if(dataIntact==false)
			{
				// While any parameter is still missing, every tick asks the drive for all data
				// again.
				CANCommAPI.GetData();
			}
			// The graph scale request repeats on each tick while graphs are set up and no scaling
			// has been received.
			if(TraceManager.Instance.NumberOfInitGraphs != 0 && TraceManager.Instance.CommgraphScaleFlag==false)
			{
				CANCommAPI.GraphScaleCommand();
			}
		}
		
		/// <summary>
		/// This waits up to about 4 s, ticking every 200 ms, for the first 0x07 status frame.
		/// commCheckFlag is set by CallBackFunction.
		/// </summary>
		private void commcheckTimer_Tick(object sender, System.EventArgs e)
		{
			commCheckAttempts++;
			if(commCheckFlag == true)
			{
				commCheckAttempts =0;
				commCheckFlag=false;
				commcheckTimer.Stop();
			}
			else 
			{
				if (commCheckAttempts > 20)
				{
					// Disconnect also stops the data timer, so both watchdogs end together. It
					// shows a message but does not change the controller state.
					this.BeginInvoke(new GenericDelegate(this.Disconnect),new object[]{true});
					commCheckAttempts =0;
					commCheckFlag=false;
					commcheckTimer.Stop();
				}
			}
		}
		
		void Disconnect(bool noFlag)
		{
			commCheckAttempts =0;
			commCheckFlag=false;
			commcheckGPTimer.Stop();
			MotorControlPanel.ShowMessage("Invalid initialization occured.Please check the hardware connection",false);
		}

		private void FrameSetInit()
		{
			// This must list the same ten addresses as hsControlMap, and numOfParameters must
			// equal the array length.
			uint i=numOfParameters;
			byte[] listofParameters=new byte[numOfParameters];
			listofParameters[0]=(byte)ParamAddress.SPEED_REFERENCE;
			listofParameters[1]=(byte)ParamAddress.SPEED_PROP_GAIN;
			listofParameters[2]=(byte)ParamAddress.SPEED_INT_GAIN;
			listofParameters[3]=(byte)ParamAddress.SPEED_SLEW_RATE;
			listofParameters[4]=(byte)ParamAddress.IQ_PROP_GAIN;
			listofParameters[5]=(byte)ParamAddress.IQ_INT_GAIN;
			listofParameters[6]=(byte)ParamAddress.IQ_STARTUP;
			listofParameters[7]=(byte)ParamAddress.V_F_CONSTANT;
			listofParameters[8]=(byte)ParamAddress.ID_PROP_GAIN;
			listofParameters[9]=(byte)ParamAddress.ID_INT_GAIN;
			// The count, starting at ten, is passed by reference together with the address bytes.
			CANCommAPI.InitAddressTable1(ref i, listofParameters);
		}

		private void UpdateDirectionStatus(int data)
		{		
			// A zero reference counts as forward. The cast comparison relies on Direction values
			// matching the signs 1 and -1.
			if(data==0)
			{
				data=(short)Direction.FORWARD;
			}
			if( (short)CurDirection != data) 
			{
				// Example: data -1 while CurDirection is FORWARD sets BACKWARD, which checks
				// RadioBackWard and clears RadioForward.
				CurDirection=(Direction)data;
                bool flag = CurDirection == Direction.FORWARD;
				parentControl.RadioForward.Checked= flag;
				parentControl.RadioBackWard.Checked= !flag;
			}
		}

		private void Data_Validation(object sender, System.ComponentModel.CancelEventArgs e)
		{		
			if(sender is TextBox)
			{
				TextBox txtBox = (TextBox)sender;
				// "XXXX" is the disconnected placeholder, and it always passes validation.
				if(txtBox.Tag == null || string.Equals(txtBox.Text, "XXXX"))
				{
					e.Cancel = false;
					return;
				}
				UIControl ui = (UIControl)txtBox.Tag;
				bool error = false;
				// The limits come from the latest 0x57 reply. After a disconnect both are 0, so
				// only 0 would pass until the drive reports again.
				float min = ui.MinValue,max = ui.MaxValue;
				float currentValue=0;

				
				bool nonNumeric = false;
				if(txtBox.Text == null || string.Equals(txtBox.Text, string.Empty))
				{
					error = true;
					nonNumeric = true;
				}
				else
				{
					try
					{
						currentValue = float.Parse(txtBox.Text);
						// Negative entries are replaced with their absolute value because the
						// direction is chosen separately.
						if(System.Math.Sign(currentValue) == -1)
						{
							currentValue = System.Math.Abs(currentValue);
							txtBox.Text = currentValue.ToString();
						}

					}
					catch
					{
						error = true;
						nonNumeric = true;
					}
					// The range check also runs after a parse failure, with currentValue 0.
					// nonNumeric decides which message is shown. Example: with the reference
					// limited to 1 to 16000, entering 20000 shows the range message and restores
					// ui.Value.
					if(currentValue < min || currentValue > max)
					{
						error = true;
					}
				}

				// On failure the text box reverts to the last accepted value, and focus is held
				// there because e.Cancel is set.
				if(error && nonNumeric == true)
				{
					this.ShowNonNumericMesg();
					txtBox.SelectAll();
					txtBox.Text = ui.Value.ToString();
				}
				else if(error)
				{
					this.ShowMinMaxMesg(min,max,"");
					txtBox.SelectAll();
					txtBox.Text = ui.Value.ToString();
				}
				e.Cancel = error;
			}
		}

		private void ShowNonNumericMesg()
		{

			MessageBox.Show("Please enter numeric value ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		
		/// <summary>
		/// The bounds are formatted with float.ToString in the current culture.
		/// </summary>
		private void ShowMinMaxMesg(float min, float max, string field)
		{
			MessageBox.Show("Please enter the value between " + min.ToString() + " and " + max.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's components container, then lets the base control dispose its
			// child controls.
			if( disposing )
			{
				if(components != null)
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
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtIQVFConstant = new System.Windows.Forms.TextBox();
			this.lblSCCIQVFConstant = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtSpeedSlewRate = new System.Windows.Forms.TextBox();
			this.lblSCCspdSlewRate = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblSCCID = new System.Windows.Forms.Label();
			this.txtIDIntegGain = new System.Windows.Forms.TextBox();
			this.txtIDPropGain = new System.Windows.Forms.TextBox();
			this.lblSCCIDIntGain = new System.Windows.Forms.Label();
			this.lblSCCIDPropGain = new System.Windows.Forms.Label();
			this.lblSCCIQ = new System.Windows.Forms.Label();
			this.txtIQIntegGain = new System.Windows.Forms.TextBox();
			this.lblSCCIQIntGain = new System.Windows.Forms.Label();
			this.txtIQPropGain = new System.Windows.Forms.TextBox();
			this.txtIQStartUp = new System.Windows.Forms.TextBox();
			this.lblSCCIQPropGain = new System.Windows.Forms.Label();
			this.lblSCCIQStartUp = new System.Windows.Forms.Label();
			this.lblSCCspdCtlr = new System.Windows.Forms.Label();
			this.txtSpeegIntegGain = new System.Windows.Forms.TextBox();
			this.lblSCCspdIntGain = new System.Windows.Forms.Label();
			this.txtSpeedPropGain = new System.Windows.Forms.TextBox();
			this.txtSpeedRef = new System.Windows.Forms.TextBox();
			this.lblSCCspdPropGain = new System.Windows.Forms.Label();
			this.lblSCCspdRef = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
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
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.txtSpeed = new System.Windows.Forms.TextBox();
			this.lblRTSpeed = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox4.SuspendLayout();
			this.grpStatusWordInfo.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtIQVFConstant);
			this.groupBox4.Controls.Add(this.lblSCCIQVFConstant);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.txtSpeedSlewRate);
			this.groupBox4.Controls.Add(this.lblSCCspdSlewRate);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.lblSCCID);
			this.groupBox4.Controls.Add(this.txtIDIntegGain);
			this.groupBox4.Controls.Add(this.txtIDPropGain);
			this.groupBox4.Controls.Add(this.lblSCCIDIntGain);
			this.groupBox4.Controls.Add(this.lblSCCIDPropGain);
			this.groupBox4.Controls.Add(this.lblSCCIQ);
			this.groupBox4.Controls.Add(this.txtIQIntegGain);
			this.groupBox4.Controls.Add(this.lblSCCIQIntGain);
			this.groupBox4.Controls.Add(this.txtIQPropGain);
			this.groupBox4.Controls.Add(this.txtIQStartUp);
			this.groupBox4.Controls.Add(this.lblSCCIQPropGain);
			this.groupBox4.Controls.Add(this.lblSCCIQStartUp);
			this.groupBox4.Controls.Add(this.lblSCCspdCtlr);
			this.groupBox4.Controls.Add(this.txtSpeegIntegGain);
			this.groupBox4.Controls.Add(this.lblSCCspdIntGain);
			this.groupBox4.Controls.Add(this.txtSpeedPropGain);
			this.groupBox4.Controls.Add(this.txtSpeedRef);
			this.groupBox4.Controls.Add(this.lblSCCspdPropGain);
			this.groupBox4.Controls.Add(this.lblSCCspdRef);
			this.groupBox4.Controls.Add(this.groupBox1);
			this.groupBox4.Location = new System.Drawing.Point(3, -4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(661, 201);
			this.groupBox4.TabIndex = 264;
			this.groupBox4.TabStop = false;
			// 
			// txtIQVFConstant
			// 
			this.txtIQVFConstant.Enabled = false;
			this.txtIQVFConstant.Location = new System.Drawing.Point(332, 113);
			this.txtIQVFConstant.Name = "txtIQVFConstant";
			this.txtIQVFConstant.Size = new System.Drawing.Size(60, 20);
			this.txtIQVFConstant.TabIndex = 272;
			this.txtIQVFConstant.Text = "PI";
			this.txtIQVFConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIQVFConstant.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCIQVFConstant
			// 
			this.lblSCCIQVFConstant.Location = new System.Drawing.Point(229, 113);
			this.lblSCCIQVFConstant.Name = "lblSCCIQVFConstant";
			this.lblSCCIQVFConstant.Size = new System.Drawing.Size(88, 20);
			this.lblSCCIQVFConstant.TabIndex = 286;
			this.lblSCCIQVFConstant.Text = "V/F Constant";
			this.lblSCCIQVFConstant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(172, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 20);
			this.label4.TabIndex = 285;
			this.label4.Text = "rpm/sec";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSpeedSlewRate
			// 
			this.txtSpeedSlewRate.Location = new System.Drawing.Point(108, 113);
			this.txtSpeedSlewRate.Name = "txtSpeedSlewRate";
			this.txtSpeedSlewRate.Size = new System.Drawing.Size(60, 20);
			this.txtSpeedSlewRate.TabIndex = 268;
			this.txtSpeedSlewRate.Tag = "";
			this.txtSpeedSlewRate.Text = "0.0014954";
			this.txtSpeedSlewRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSpeedSlewRate.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCspdSlewRate
			// 
			this.lblSCCspdSlewRate.Location = new System.Drawing.Point(12, 113);
			this.lblSCCspdSlewRate.Name = "lblSCCspdSlewRate";
			this.lblSCCspdSlewRate.Size = new System.Drawing.Size(104, 20);
			this.lblSCCspdSlewRate.TabIndex = 284;
			this.lblSCCspdSlewRate.Text = "Slew Rate";
			this.lblSCCspdSlewRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(180, 28);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 20);
			this.label14.TabIndex = 283;
			this.label14.Text = "rpm";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCID
			// 
			this.lblSCCID.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSCCID.Location = new System.Drawing.Point(444, 5);
			this.lblSCCID.Name = "lblSCCID";
			this.lblSCCID.Size = new System.Drawing.Size(100, 13);
			this.lblSCCID.TabIndex = 282;
			this.lblSCCID.Text = "ID";
			this.lblSCCID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIDIntegGain
			// 
			this.txtIDIntegGain.Location = new System.Drawing.Point(556, 57);
			this.txtIDIntegGain.Name = "txtIDIntegGain";
			this.txtIDIntegGain.Size = new System.Drawing.Size(60, 20);
			this.txtIDIntegGain.TabIndex = 274;
			this.txtIDIntegGain.Tag = "";
			this.txtIDIntegGain.Text = "2000";
			this.txtIDIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIDIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// txtIDPropGain
			// 
			this.txtIDPropGain.Location = new System.Drawing.Point(556, 28);
			this.txtIDPropGain.Name = "txtIDPropGain";
			this.txtIDPropGain.Size = new System.Drawing.Size(60, 20);
			this.txtIDPropGain.TabIndex = 273;
			this.txtIDPropGain.Tag = "";
			this.txtIDPropGain.Text = "500";
			this.txtIDPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIDPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCIDIntGain
			// 
			this.lblSCCIDIntGain.Location = new System.Drawing.Point(444, 57);
			this.lblSCCIDIntGain.Name = "lblSCCIDIntGain";
			this.lblSCCIDIntGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIDIntGain.TabIndex = 281;
			this.lblSCCIDIntGain.Text = "Integral Gain";
			this.lblSCCIDIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIDPropGain
			// 
			this.lblSCCIDPropGain.Location = new System.Drawing.Point(444, 28);
			this.lblSCCIDPropGain.Name = "lblSCCIDPropGain";
			this.lblSCCIDPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIDPropGain.TabIndex = 280;
			this.lblSCCIDPropGain.Text = "Proportional Gain";
			this.lblSCCIDPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIQ
			// 
			this.lblSCCIQ.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCIQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSCCIQ.Location = new System.Drawing.Point(228, 5);
			this.lblSCCIQ.Name = "lblSCCIQ";
			this.lblSCCIQ.Size = new System.Drawing.Size(100, 13);
			this.lblSCCIQ.TabIndex = 279;
			this.lblSCCIQ.Text = "IQ";
			this.lblSCCIQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIQIntegGain
			// 
			this.txtIQIntegGain.Location = new System.Drawing.Point(332, 57);
			this.txtIQIntegGain.Name = "txtIQIntegGain";
			this.txtIQIntegGain.Size = new System.Drawing.Size(60, 20);
			this.txtIQIntegGain.TabIndex = 270;
			this.txtIQIntegGain.Tag = "";
			this.txtIQIntegGain.Text = "0.029999";
			this.txtIQIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIQIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCIQIntGain
			// 
			this.lblSCCIQIntGain.Location = new System.Drawing.Point(228, 57);
			this.lblSCCIQIntGain.Name = "lblSCCIQIntGain";
			this.lblSCCIQIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCIQIntGain.TabIndex = 278;
			this.lblSCCIQIntGain.Text = "Integral Gain";
			this.lblSCCIQIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIQPropGain
			// 
			this.txtIQPropGain.Location = new System.Drawing.Point(332, 28);
			this.txtIQPropGain.Name = "txtIQPropGain";
			this.txtIQPropGain.Size = new System.Drawing.Size(60, 20);
			this.txtIQPropGain.TabIndex = 269;
			this.txtIQPropGain.Tag = "";
			this.txtIQPropGain.Text = "0.019531";
			this.txtIQPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIQPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// txtIQStartUp
			// 
			this.txtIQStartUp.Enabled = false;
			this.txtIQStartUp.Location = new System.Drawing.Point(332, 85);
			this.txtIQStartUp.Name = "txtIQStartUp";
			this.txtIQStartUp.Size = new System.Drawing.Size(60, 20);
			this.txtIQStartUp.TabIndex = 271;
			this.txtIQStartUp.Text = "PI";
			this.txtIQStartUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIQStartUp.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCIQPropGain
			// 
			this.lblSCCIQPropGain.Location = new System.Drawing.Point(228, 28);
			this.lblSCCIQPropGain.Name = "lblSCCIQPropGain";
			this.lblSCCIQPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCIQPropGain.TabIndex = 276;
			this.lblSCCIQPropGain.Text = "Proportional Gain";
			this.lblSCCIQPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCIQStartUp
			// 
			this.lblSCCIQStartUp.Location = new System.Drawing.Point(228, 85);
			this.lblSCCIQStartUp.Name = "lblSCCIQStartUp";
			this.lblSCCIQStartUp.Size = new System.Drawing.Size(88, 20);
			this.lblSCCIQStartUp.TabIndex = 274;
			this.lblSCCIQStartUp.Text = "Startup";
			this.lblSCCIQStartUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdCtlr
			// 
			this.lblSCCspdCtlr.BackColor = System.Drawing.Color.Transparent;
			this.lblSCCspdCtlr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSCCspdCtlr.Location = new System.Drawing.Point(12, 5);
			this.lblSCCspdCtlr.Name = "lblSCCspdCtlr";
			this.lblSCCspdCtlr.Size = new System.Drawing.Size(96, 13);
			this.lblSCCspdCtlr.TabIndex = 271;
			this.lblSCCspdCtlr.Text = "Speed Control";
			this.lblSCCspdCtlr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSpeegIntegGain
			// 
			this.txtSpeegIntegGain.Location = new System.Drawing.Point(108, 85);
			this.txtSpeegIntegGain.Name = "txtSpeegIntegGain";
			this.txtSpeegIntegGain.Size = new System.Drawing.Size(60, 20);
			this.txtSpeegIntegGain.TabIndex = 267;
			this.txtSpeegIntegGain.Tag = "";
			this.txtSpeegIntegGain.Text = "0.0014954";
			this.txtSpeegIntegGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSpeegIntegGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCspdIntGain
			// 
			this.lblSCCspdIntGain.Location = new System.Drawing.Point(12, 85);
			this.lblSCCspdIntGain.Name = "lblSCCspdIntGain";
			this.lblSCCspdIntGain.Size = new System.Drawing.Size(104, 20);
			this.lblSCCspdIntGain.TabIndex = 264;
			this.lblSCCspdIntGain.Text = "Integral Gain";
			this.lblSCCspdIntGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSpeedPropGain
			// 
			this.txtSpeedPropGain.Location = new System.Drawing.Point(108, 57);
			this.txtSpeedPropGain.Name = "txtSpeedPropGain";
			this.txtSpeedPropGain.Size = new System.Drawing.Size(60, 20);
			this.txtSpeedPropGain.TabIndex = 266;
			this.txtSpeedPropGain.Tag = "";
			this.txtSpeedPropGain.Text = "12";
			this.txtSpeedPropGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSpeedPropGain.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// txtSpeedRef
			// 
			this.txtSpeedRef.Location = new System.Drawing.Point(108, 28);
			this.txtSpeedRef.Name = "txtSpeedRef";
			this.txtSpeedRef.Size = new System.Drawing.Size(60, 20);
			this.txtSpeedRef.TabIndex = 265;
			this.txtSpeedRef.Text = "PI";
			this.txtSpeedRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSpeedRef.Validating += new System.ComponentModel.CancelEventHandler(this.Data_Validation);
			// 
			// lblSCCspdPropGain
			// 
			this.lblSCCspdPropGain.Location = new System.Drawing.Point(12, 57);
			this.lblSCCspdPropGain.Name = "lblSCCspdPropGain";
			this.lblSCCspdPropGain.Size = new System.Drawing.Size(96, 20);
			this.lblSCCspdPropGain.TabIndex = 263;
			this.lblSCCspdPropGain.Text = "Proportional Gain";
			this.lblSCCspdPropGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSCCspdRef
			// 
			this.lblSCCspdRef.Location = new System.Drawing.Point(12, 28);
			this.lblSCCspdRef.Name = "lblSCCspdRef";
			this.lblSCCspdRef.Size = new System.Drawing.Size(88, 20);
			this.lblSCCspdRef.TabIndex = 262;
			this.lblSCCspdRef.Text = "Reference";
			this.lblSCCspdRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(6, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(649, 8);
			this.groupBox1.TabIndex = 261;
			this.groupBox1.TabStop = false;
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
			this.grpStatusWordInfo.Location = new System.Drawing.Point(3, 203);
			this.grpStatusWordInfo.Name = "grpStatusWordInfo";
			this.grpStatusWordInfo.Size = new System.Drawing.Size(280, 76);
			this.grpStatusWordInfo.TabIndex = 265;
			this.grpStatusWordInfo.TabStop = false;
			this.grpStatusWordInfo.Tag = "Status Word";
			this.grpStatusWordInfo.Text = "Status Word Information";
			// 
			// lblStatusWord
			// 
			this.lblStatusWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusWord.Location = new System.Drawing.Point(16, 42);
			this.lblStatusWord.Name = "lblStatusWord";
			this.lblStatusWord.Size = new System.Drawing.Size(48, 24);
			this.lblStatusWord.TabIndex = 70;
			this.lblStatusWord.Text = "Status Bits";
			this.lblStatusWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit0
			// 
			this.lblSWBit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit0.Location = new System.Drawing.Point(248, 46);
			this.lblSWBit0.Name = "lblSWBit0";
			this.lblSWBit0.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit0.TabIndex = 69;
			this.lblSWBit0.Text = "0";
			this.lblSWBit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit1
			// 
			this.lblSWBit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit1.Location = new System.Drawing.Point(224, 46);
			this.lblSWBit1.Name = "lblSWBit1";
			this.lblSWBit1.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit1.TabIndex = 68;
			this.lblSWBit1.Text = "1";
			this.lblSWBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit2
			// 
			this.lblSWBit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit2.Location = new System.Drawing.Point(200, 46);
			this.lblSWBit2.Name = "lblSWBit2";
			this.lblSWBit2.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit2.TabIndex = 67;
			this.lblSWBit2.Text = "2";
			this.lblSWBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit3
			// 
			this.lblSWBit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit3.Location = new System.Drawing.Point(176, 46);
			this.lblSWBit3.Name = "lblSWBit3";
			this.lblSWBit3.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit3.TabIndex = 66;
			this.lblSWBit3.Text = "3";
			this.lblSWBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit4
			// 
			this.lblSWBit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit4.Location = new System.Drawing.Point(152, 46);
			this.lblSWBit4.Name = "lblSWBit4";
			this.lblSWBit4.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit4.TabIndex = 65;
			this.lblSWBit4.Text = "4";
			this.lblSWBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit5
			// 
			this.lblSWBit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit5.Location = new System.Drawing.Point(128, 46);
			this.lblSWBit5.Name = "lblSWBit5";
			this.lblSWBit5.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit5.TabIndex = 64;
			this.lblSWBit5.Text = "5";
			this.lblSWBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit6
			// 
			this.lblSWBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit6.Location = new System.Drawing.Point(104, 46);
			this.lblSWBit6.Name = "lblSWBit6";
			this.lblSWBit6.Size = new System.Drawing.Size(16, 16);
			this.lblSWBit6.TabIndex = 63;
			this.lblSWBit6.Text = "6";
			this.lblSWBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWBit7
			// 
			this.lblSWBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSWBit7.Location = new System.Drawing.Point(80, 46);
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
			this.tbSWBit1.Location = new System.Drawing.Point(224, 22);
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
			this.tbSWBit7.Location = new System.Drawing.Point(80, 22);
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
			this.tbSWBit0.Location = new System.Drawing.Point(248, 22);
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
			this.tbSWBit6.Location = new System.Drawing.Point(104, 22);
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
			this.tbSWBit5.Location = new System.Drawing.Point(128, 22);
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
			this.tbSWBit4.Location = new System.Drawing.Point(152, 22);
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
			this.tbSWBit3.Location = new System.Drawing.Point(176, 22);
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
			this.tbSWBit2.Location = new System.Drawing.Point(200, 22);
			this.tbSWBit2.Name = "tbSWBit2";
			this.tbSWBit2.Size = new System.Drawing.Size(20, 20);
			this.tbSWBit2.TabIndex = 56;
			this.tbSWBit2.Tag = "";
			this.tbSWBit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.txtSpeed);
			this.groupBox17.Controls.Add(this.lblRTSpeed);
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Location = new System.Drawing.Point(289, 203);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(375, 76);
			this.groupBox17.TabIndex = 266;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Actual Response";
			// 
			// txtSpeed
			// 
			this.txtSpeed.Enabled = false;
			this.txtSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSpeed.Location = new System.Drawing.Point(96, 22);
			this.txtSpeed.Name = "txtSpeed";
			this.txtSpeed.Size = new System.Drawing.Size(60, 20);
			this.txtSpeed.TabIndex = 14;
			this.txtSpeed.Tag = "Speed";
			this.txtSpeed.Text = "0";
			this.txtSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblRTSpeed
			// 
			this.lblRTSpeed.Location = new System.Drawing.Point(21, 22);
			this.lblRTSpeed.Name = "lblRTSpeed";
			this.lblRTSpeed.Size = new System.Drawing.Size(59, 20);
			this.lblRTSpeed.TabIndex = 51;
			this.lblRTSpeed.Text = "Speed";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Location = new System.Drawing.Point(160, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 20);
			this.label20.TabIndex = 83;
			this.label20.Text = "rpm";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SpeedControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox17);
			this.Controls.Add(this.grpStatusWordInfo);
			this.Controls.Add(this.groupBox4);
			this.Name = "SpeedControl";
			this.Size = new System.Drawing.Size(672, 285);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpStatusWordInfo.ResumeLayout(false);
			this.grpStatusWordInfo.PerformLayout();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Windows Methods
		#endregion
	}
}
