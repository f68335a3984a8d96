/*
 * Connects the panel to a motor target through MonCom and keeps the Parameters table in step with
 * it. It also drives periodic polling and graph capture. Connect decodes the target's control
 * register, then SyncParamsToTarget reads, loads or writes each applicable parameter and converts
 * raw target values with the per-parameter EvalExp delegates registered in InitParameters. Those
 * delegates work both ways: LEVELS.Init turns TargetVal into the displayed Value and sets Factor
 * and limits, while LEVELS.Other turns an edited Value back into TargetVal. A timer runs while the
 * target is in START, polls graph capture and calls host delegates, and StateChanged and
 * DirChanged raise events for the UI.
 */
using System;
using System.Timers;
using System.Collections ;
using System.Windows.Forms ;

namespace ControlPanel
{
	/// <summary>
	/// Only one Controller exists: the constructor is private and Instance hands out the object
	/// created by the static field initializer, so every caller shares the same state, timer and
	/// parameter lists.
	/// </summary>
	public class Controller
	{
		private MonCom		moncomObj ;
		/// <summary>
		/// Same list object as Parameters.SeqList; its order decides the order in which
		/// SyncParamsToTarget and SaveOptionFile visit parameters, which matters because some
		/// conversions read the Value of parameters visited earlier.
		/// </summary>
		private ArrayList	seqList ;
		private Parameters	paramsObj ;
		private Archive		archiveObj ;
		/// <summary>
		/// Current target state; written by StateChanged and the TgtState setter, and read by the
		/// timer handler, the getters and Connect, DisConnect and StartStop to choose what to do.
		/// </summary>
		private TargetState	tgtState ;
		private Direction	runDir ;
		/// <summary>
		/// Trap flag from the last status word; StateChanged compares it with the incoming value so
		/// that a change in it alone still raises OnStateChange.
		/// </summary>
		private CTrapHandled cTrap ;
		/// <summary>
		/// Polling timer with Constants.TimerInterval; it is started and stopped only through
		/// TimerStart, TimerStop and StateChanged, and each tick lands in RTTimer_Elapsed.
		/// </summary>
		public	System.Timers.Timer rtTimer;
		/// <summary>
		/// Host callback invoked on each tick while the target is in START, after any graph capture
		/// has been handled.
		/// </summary>
		public  TimerDelegate  timerDelegate ;
		/// <summary>
		/// Called on every tick, whatever the target state, as long as a capture has been both
		/// triggered and started.
		/// </summary>
		public TimerDelegate captureDelegate ;
		/// <summary>
		/// Invoked on each running tick and also right after StartStop changes state, so
		/// strategy-specific views refresh without waiting for the timer.
		/// </summary>
		public TimerDelegate timerDelegateForSpecifcStgy;
		/// <summary>
		/// Receives true after a capture was read and drawn, false when graphics were reset because
		/// of an error or by ResetControls.
		/// </summary>
		public  TimerDelegateRet resetcaptureDelegate ;
		/// <summary>
		/// Called after a completed capture has been read into the archive, so drawing code can
		/// fetch the buffers with GetBuffer.
		/// </summary>
		public GraphDelegate graphDelegate ;
		public Hashtable UnitTable ;
		/// <summary>
		/// Each tick first lets captureDelegate run, then does work only in START. It stops the
		/// timer for the whole pass so the next tick is not raised while this one is still talking
		/// to the target. It polls whether the target has finished a capture, reads and archives
		/// it, notifies graphDelegate, resets the capture, runs the host delegates and restarts the
		/// timer. If a host delegate throws, TimerStart at the end is not reached.
		/// </summary>
		private void RTTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Check whether graphics is triggered
			// Graphics Read Section
			if(GraphicFlags.Triggered && GraphicFlags.Started && captureDelegate != null)
			{
				captureDelegate() ;
			}// Graphics Read
			if (this.TgtState == TargetState.START)
			{
				TimerStop();
				if(GraphicFlags.Triggered && GraphicFlags.Started)
				{
					// GraphicsReady sets GraphicFlags.Ready from the target's capture status;
					// reading is attempted only when it reports ready, otherwise the capture stays
					// pending and is polled again on the next tick.
					GraphicsReady() ;
					if(GraphicFlags.Ready)
					{
						ReadGraphicsData()  ;
						if(GraphicFlags.Read && graphDelegate != null)
							graphDelegate()  ;
						// Clears the flags after a successful read, so the next capture must be
						// armed again through GetGraphics.
						ResetGraphics(true);
					}
				}
						
				if(timerDelegate != null)
				{
					timerDelegate();
				}
				if(timerDelegateForSpecifcStgy != null)
				{
					timerDelegateForSpecifcStgy();
				}
				TimerStart();
			}
		}
		/// <summary>
		/// GraphicFlags.Reset runs before the host is told, so the host already sees reset flags;
		/// value tells it whether the reset follows a successful read (true) or an error or control
		/// reset (false).
		/// </summary>
		private void ResetGraphics(bool value)
	
		{
			
			GraphicFlags.Reset() ;
			if(resetcaptureDelegate != null)
				resetcaptureDelegate(value);
			
		}
		/// <summary>
		/// Instance field initializers (the parameter lists, POWER_2_15, VDC_BOARD, FactorTable)
		/// run before this body, which matters because InitParameters passes VDC_BOARD to AddParam.
		/// The target starts as DISCONNECT with unknown direction, and the timer is created here
		/// but not started.
		/// </summary>
		private Controller()
		{
			tgtState			= TargetState.DISCONNECT ;
			runDir				= Direction.UNKNOWN ;
			cTrap				= CTrapHandled.YES ;
			moncomObj			= MonCom.Instance ;
			paramsObj			= Parameters.Instance ;
			archiveObj			= Archive.Instance ;
			seqList				= paramsObj.SeqList ;
			rtTimer				= new System.Timers.Timer() ;
			rtTimer.Interval	= Constants.TimerInterval ;
			rtTimer.Elapsed		+= new ElapsedEventHandler(RTTimer_Elapsed);
			// Registers every parameter with its conversion delegate; no target values are read
			// here, that happens in SyncParamsToTarget during Connect.
			InitController()	;
		}

		~Controller()
		{
		}

		/// <summary>
		/// Static initializers run in textual order, so this constructor runs before NOT_REQ
		/// further down is assigned; nothing reached from the constructor may rely on NOT_REQ.
		/// </summary>
		private static Controller instance = new Controller() ;
		public TargetState	TgtState
		{
			get{return tgtState	 ;}
			set{tgtState = value ;}
		}
		public static Controller Instance
		{
			get{return instance;}
		}

		private Direction RunDir
		{
			get{return runDir	 ;}
			set{runDir = value ;}
		}

		private CTrapHandled CTrap
		{
			get{return cTrap	 ;}
			set{cTrap = value ;}
		}
		/// <summary>
		/// Pushes every edited, non-DIRECT parameter to the target. IsChanged is cleared only when
		/// the write succeeds, so a failed parameter stays marked and is retried on the next call.
		/// Failures do not stop the loop: each adds a line "Name : message", and one combined
		/// exception is thrown after all parameters were tried. Example: two failing writes give
		/// the header followed by two lines.
		/// </summary>
		public void ApplyChanges()
		{
			IDictionaryEnumerator pCounter	= paramsObj.ParamTable.GetEnumerator();
			string allExcepts = null ;
			while(pCounter.MoveNext()) 
			{
				Parameter pt = (Parameter)pCounter.Value ;
				// DIRECT parameters are excluded here; they are written by dedicated calls such as
				// RunInDir and TrapReset.
				bool isDirect = IsOfType(pt.Type, ParamType.DIRECT);
				if(pt.IsChanged && !isDirect)
				{
					try
					{
						moncomObj.SetParamValue(pt);
						pt.IsChanged	= false;
					}
					catch(Exception e)
					{
						// Appending to a null string yields just the appended text, so the first
						// failure needs no special case; allExcepts stays null only when every
						// write succeeded.
						allExcepts += Environment.NewLine + pt.Name + " : " + e.Message;
						continue;
					}
				}
			}
			
			if(allExcepts != null)
			{
				throw new Exception("Error for following parameters" + Environment.NewLine + allExcepts);
			}
		}


		/// <summary>
		/// Consists only of parameter registration; returns the first non-success code, which
		/// InitParameters as written never produces.
		/// </summary>
		public ErrCode		InitController()
		{
			ErrCode res	= ErrCode.ERR_NOERROR;
			
			res	= InitParameters() ;
			if(res != ErrCode.ERR_NOERROR)
				return res ;
			
			return res ;
		}
		
		
		/// <summary>
		/// Registers each parameter with Parameters.AddParam, giving its tag, starting and limit
		/// values, type flags, target index, conversion delegate, related-parameter list, the
		/// controller types it applies to and a short format code. The conversion delegate decides
		/// how raw target values map to displayed values. One GroupExp is shared by consecutive
		/// registrations that use the same conversion.
		/// </summary>
		ErrCode InitParameters()
		{
			// BLDC CONTROL STRATERGY PARAMETERS
			Parameters pObj			= paramsObj ;
			GroupExp expr			;
			string[] refParams		= null;

			expr	= new GroupExp(ParamCalc);
			// Motor Constant
			pObj.AddParam(TAGTABLE.KCCONST, 0.0f, 0.0f, null, ParamType.CONST, PARAMINDEX.KC_CONST, false, expr, null, CtrlrType.ALL, "F" );
			
			// Speed Constant
			pObj.AddParam(TAGTABLE.KCONST, 0.0f, 0.0f, null, ParamType.CONST, PARAMINDEX.K_CONST, false, expr, null, CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS , "F" );

			
			// PWM Frequency
			pObj.AddParam(TAGTABLE.PWMFREQ, (short)0, 0, null, ParamType.CONST, PARAMINDEX.PWM_FREQUENCY , false, expr, null, CtrlrType.ALL , "S" );
			
			// CPU Frequency
			pObj.AddParam(TAGTABLE.CPUFREQ, 0.0f, 0.0f, null, ParamType.CONST, PARAMINDEX.CPU_FREQUENCY, false, expr, null, CtrlrType.ALL, "F" );
			
			
			// Kv Constant
			expr		= new GroupExp(KvConstCalc);
			// NOT_REQ_FROM_TGT marks a value computed on the host: SyncParamsToTarget never reads
			// it from the target, and KvConstCalc fills it from CPUFREQ and PWMFREQ.
			pObj.AddParam(TAGTABLE.KVCONST,	0.0f, 0.0f, null, ParamType.CONST, PARAMINDEX.NOT_REQ_FROM_TGT, false, expr, null,	CtrlrType.VC, "X");
			
			// Volt Ref Start
			expr		= new GroupExp(VolRefCalc);
			pObj.AddParam(TAGTABLE.VOLSTRTREF,	0.0f, 0.0f, VDC_BOARD, ParamType.DYNAMIC, PARAMINDEX.VOLTAGE_START_REF , false, expr, null,	CtrlrType.VC, "US", 2 );

			// Volt Ref End
			pObj.AddParam(TAGTABLE.VOLENDREF,	0.0f, 0.0f, VDC_BOARD, ParamType.DYNAMIC, PARAMINDEX.VOLTAGE_END_REF , false, expr, null,	CtrlrType.VC, "US",  2 );

			// Volt Ref
			pObj.AddParam(TAGTABLE.VOLREF,	0.0f, 0.0f, VDC_BOARD, ParamType.DYNAMIC|ParamType.GRAPH, PARAMINDEX.VOLTAGE_REF , false, expr, null,	CtrlrType.VC, "US",  2 );
			
			// Mtn Nominal Speed
			refParams	= new string[]{TAGTABLE.RAMPCTE};
			expr		= new GroupExp(ParamCalc) ;
			// refParams names RAMPCTE as related to the nominal speed; it is reset to null below
			// so later registrations do not inherit it.
			pObj.AddParam(TAGTABLE.MTRNOMSPD, (ushort)0, (ushort)0, null, ParamType.STATIC_R, PARAMINDEX.NOM_SPEED, false, expr, refParams, CtrlrType.ALL, "US", 0 );
			
			// LocalKConstCalc
			expr		= new GroupExp(LocalKConstCalc);
			// Host-computed like KVCONST; SpeedCalc uses it directly as the speed factor for
			// non-FOC strategies.
			pObj.AddParam(TAGTABLE.LOCALKCONST,	0.0f, 0.0f, null, ParamType.CONST, PARAMINDEX.NOT_REQ_FROM_TGT, false, expr, null,	CtrlrType.ALL, "X");
			
			refParams = null ;
			
			// Speed Start Ref
			expr		= new GroupExp(SpdRefCalc);
			pObj.AddParam(TAGTABLE.SPDSTRTREF,	0, 0, null, ParamType.DYNAMIC, PARAMINDEX.SPEED_START_REF, false, expr, null,	CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW , "US",0 );
			
			// Speed End Ref
			pObj.AddParam(TAGTABLE.SPDENDREF,	0, 0, null, ParamType.DYNAMIC, PARAMINDEX.SPEED_END_REF, false, expr, null,	CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW , "US", 0 );
			
			// Speed Ref
			pObj.AddParam(TAGTABLE.SPDREF,	0, 0, null, ParamType.DYNAMIC | ParamType.GRAPH , PARAMINDEX.SPEED_REF , false, expr, null,	CtrlrType.SC|CtrlrType.SCC , "US", 0 );
			
			// Ramp Initial Speed
			expr		= new GroupExp(SpdMaxRefCalc);
			pObj.AddParam(TAGTABLE.SPDMAXREF, (short)0, (short)0, null, ParamType.DYNAMIC, PARAMINDEX.SPEED_REF_MAX  , false, expr, null,	CtrlrType.FOCPOS, "S" , 0);
			
			// Ramp Cte
			expr		= new GroupExp(RampCteCalc);
			pObj.AddParam(TAGTABLE.RAMPCTE, (short)0, (short)0, null, ParamType.DYNAMIC, PARAMINDEX.RAMP_CTE  , false, expr, null,	CtrlrType.FOCPOS, "S" );
			
			// Start Duty Cycle
			expr		= new GroupExp(StartDutyCycleCalc);
			pObj.AddParam(TAGTABLE.STARTDUTYCYCLE, 0.0f, 0.0f, 100f, ParamType.STATIC, PARAMINDEX.START_DUTY_CYCLE, false, expr, null,	CtrlrType.BEMF, "US" );
			
			// Fequency Increment Value
			expr		= new GroupExp(FreqIncCalc);
			pObj.AddParam(TAGTABLE.FREQINC, 0.0f, 0.0f, 64f, ParamType.STATIC, PARAMINDEX.FREQ_INC, false, expr, null,	CtrlrType.BEMF, "US" );
			
			// Volatage Increment Value
			expr		= new GroupExp(VoltIncCalc);
			pObj.AddParam(TAGTABLE.VOLTINC, 0.0f, 0.0f, VDC_BOARD, ParamType.STATIC, PARAMINDEX.VOLT_INC, false, expr, null,	CtrlrType.BEMF, "US" );
			
			// Back EMF Check Freq
			expr		= new GroupExp(BEMFFreqCalc);
			pObj.AddParam(TAGTABLE.BEMFCHECKFREQ, (ushort)0, (ushort)0, (ushort)100, ParamType.STATIC, PARAMINDEX.BEMF_CHECK_FREQ, false, expr, null,	CtrlrType.BEMF, "US" );
			
			// Back EMF End Freq
			expr		= new GroupExp(BEMFFreqCalc);
			pObj.AddParam(TAGTABLE.BEMFENDFREQ, (ushort)0, (ushort)0, (ushort)100, ParamType.STATIC, PARAMINDEX.BEMF_END_FREQ, false, expr, null,	CtrlrType.BEMF, "US" );
			
			// Start Freq
			expr		= new GroupExp(StartFreqCalc);
			pObj.AddParam(TAGTABLE.STARTFREQ, 0.0f, 0.0f, 15f, ParamType.STATIC, PARAMINDEX.START_FREQ, false, expr, null,	CtrlrType.BEMF, "US" );
			
			//Rotor Angle Calibration
			expr		= new GroupExp(ParamCalc);
			pObj.AddParam(TAGTABLE.RTRANGCAL, (short)0, (short)0, null, ParamType.STATIC, PARAMINDEX.ROTOR_ANGLE_CALIBRATION	, false, expr, null,	CtrlrType.FOCPOS, "S" );
			
			// Direction
			expr		= new GroupExp(DirectionCalc);
			// Boolean parameter: DirectionCalc maps raw 1 to true and any other raw value to
			// false. Because it is DIRECT, ApplyChanges skips it and RunInDir writes it.
			pObj.AddParam(TAGTABLE.DIRECTION, true, false, true, ParamType.DIRECT | ParamType.STATIC, PARAMINDEX.DIRECTION, false, expr, null,	CtrlrType.VC|CtrlrType.SC|CtrlrType.CC|CtrlrType.SCC, "US" );
			
			// Speed Prop Gain
			expr		= new GroupExp(GainCalc);
			pObj.AddParam(TAGTABLE.SPDPROPGAIN, 0.0f, 0.0f, 64f, ParamType.DYNAMIC, PARAMINDEX.KP_SPEED, false, expr, null,	CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS, "US");
			
			// Speed Int Gain
			pObj.AddParam(TAGTABLE.SPDINTGAIN, 0.0f, 0.0f, 1f, ParamType.DYNAMIC, PARAMINDEX.KI_SPEED , false, expr, null,	CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS, "US" );
			
			// Current Prop Gain
			pObj.AddParam(TAGTABLE.CURPROPGAIN, 0.0f, 0.0f, 64f, ParamType.DYNAMIC, PARAMINDEX.KP_CURRENT , false, expr, null,	CtrlrType.CC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS, "US" );
			
			// Current Int Gain
			pObj.AddParam(TAGTABLE.CURINTGAIN, 0.0f, 0.0f, 1f, ParamType.DYNAMIC, PARAMINDEX.KI_CURRENT , false, expr, null,	CtrlrType.CC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS, "US" );
			
			// Position Prop Gain
			pObj.AddParam(TAGTABLE.POSPROPGAIN, 0.0f, 0.0f, 4f, ParamType.DYNAMIC, PARAMINDEX.KP_POSITION  , false, expr, null,	CtrlrType.FOCPOS, "US" );
			
			// Ramp up Time
			expr		= new GroupExp(RampUpTimeCalc);
			pObj.AddParam(TAGTABLE.RAMPUPTIME, 1f, 0.0f, 1000000f , ParamType.DYNAMIC, PARAMINDEX.RAMP_UP_TIME , false, expr, null,	CtrlrType.VC|CtrlrType.SC|CtrlrType.SCC|CtrlrType.FOCS|CtrlrType.FOCFW, "UI" );
			
			// Phase Current Ref
			expr		= new GroupExp(PhaseCurRefCalc);
			pObj.AddParam(TAGTABLE.PHASECURREF, 20.0f, 0.0f, null, ParamType.DYNAMIC, PARAMINDEX.PHASE_CURRENT_REF , false, expr, null,	CtrlrType.CC|CtrlrType.FOCS|CtrlrType.FOCFW|CtrlrType.FOCPOS, "S" , 3);
			
			// Position Ref
			expr		= new GroupExp(PosRefUserCalc);
			// Raw positions are limited to -11796480 through 11796120; PosRefUserCalc converts
			// them to displayed units.
			pObj.AddParam(TAGTABLE.POSREF, 0, -11796480, 11796120, ParamType.DYNAMIC, PARAMINDEX.POSITION_REF  , false, expr, null,	CtrlrType.FOCPOS, "I" ,1);
			
			// CCTRAP Reset
			expr		= new GroupExp(ParamCalc);
			pObj.AddParam(TAGTABLE.TRAP_RESET, (short)0, (short)0, (short)1, ParamType.DIRECT , PARAMINDEX.TRAP_RESET  , false, expr, null,	CtrlrType.ALL, "S" );
			
			// Status Word
			expr		= new GroupExp(ParamCalc);
			pObj.AddParam(TAGTABLE.STATUSWORD, (short)0, (short)0, (short)255, ParamType.DIRECT , PARAMINDEX.STATUS_WORD  , true, expr, null,	CtrlrType.ALL, "S" );

			// Actual Speed
			expr		= new GroupExp(SpeedCalc);
			pObj.AddParam(TAGTABLE.SPDCC6X, (short)20, (short)0, null, ParamType.READONLY | ParamType.DIRECT | ParamType.GRAPH , PARAMINDEX.SPEEDCC6X , true, expr, null,	CtrlrType.ALL, "S" , 0);
			
			// Current
			expr		= new GroupExp(CurrCalc);
			pObj.AddParam(TAGTABLE.CURRENT, 0.0f, 0.0f, null, ParamType.READONLY | ParamType.DIRECT | ParamType.GRAPH , PARAMINDEX.CURRENT , true, expr, null,	CtrlrType.ALL, "S" , 3);
			
			// Speed Output
			expr		= new GroupExp(ParamCalc);
			pObj.AddParam(TAGTABLE.PICSPDOUT, (short)0, null, null, ParamType.DYNAMIC | ParamType.GRAPH , PARAMINDEX.PIC_SPEED_OUT , false, expr, null,	CtrlrType.SCC, "S" ,0);
			
			// PI CTLR Output
			pObj.AddParam(TAGTABLE.PICTLROUT, (ushort)0, null, null, ParamType.DYNAMIC | ParamType.GRAPH , PARAMINDEX.PI_CTLR_OUT , false, expr, null,	CtrlrType.SC|CtrlrType.CC, "US" , 0);
			
			// CCU6 T12 Count
			pObj.AddParam(TAGTABLE.CCU6T12, (short)0, null, null, ParamType.DYNAMIC | ParamType.GRAPH , PARAMINDEX.CCU6_T12 , false, expr, null,	CtrlrType.VC|CtrlrType.SC|CtrlrType.CC|CtrlrType.SCC , "S" ,0);
			
			//Duty Cycle
			expr		= new GroupExp(DutyCycleCalc);
			pObj.AddParam(TAGTABLE.DUTYCYCLE, (ushort)0, null, null, ParamType.DYNAMIC | ParamType.GRAPH , PARAMINDEX.DUTY_CYCLE , false, expr, null,	CtrlrType.VC|CtrlrType.SC|CtrlrType.CC|CtrlrType.SCC, "US" , 0);

			return ErrCode.ERR_NOERROR ;
		}
		/// <summary>
		/// Ignores the level and recomputes on every call: Value = VDC_BOARD * PWMFREQ * 32768 /
		/// CPUFREQ. Example PWMFREQ 10, CPUFREQ 24: 12 * 10 * 32768 / 24 = 163840. A CPUFREQ of
		/// zero throws before dividing.
		/// </summary>
		private bool KvConstCalc(ref Parameter pt, LEVELS flag)
		{
			float cpuFreq;
			short pwmFreq;
			cpuFreq	= (float)paramsObj.GetValue(TAGTABLE.CPUFREQ);
			pwmFreq	= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);

			if(cpuFreq == 0)
			{
				throw new Exception("Divide by Zero occured in " + pt.Name);
			}
			pt.Value	= VDC_BOARD * pwmFreq * POWER_2_15/cpuFreq ;

			return true ;
		}
		/// <summary>
		/// Init derives the scale from KCCONST. For the FOC strategies the displayed limit is 2*kc
		/// and a raw 32768 maps to 16*kc; otherwise both are kc. Example FOC with kc 10: Factor =
		/// 160/32768 ≈ 0.00488, raw 2048 shows as 10, and MaxVal is 20. Other divides the edited
		/// value by Factor and truncates to short, refusing a zero Factor.
		/// </summary>
		private bool PhaseCurRefCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float kc ;
				float  maxVal = 0; 
				float maxCurInclOffset= 0;
				kc 			= (float)paramsObj.GetValue(TAGTABLE.KCCONST);
				if(ControllerType == CtrlrType.FOCPOS || ControllerType == CtrlrType.FOCS || ControllerType == CtrlrType.FOCFW)
				{
					maxVal  = 2 * kc;
					maxCurInclOffset = 16 * kc;
				}
				else
				{
					maxVal = kc;
					maxCurInclOffset = kc;
				}
				pt.Factor	= maxCurInclOffset/POWER_2_15;
				pt.Value	= (short)pt.TargetVal * pt.Factor;
				pt.MaxVal	= maxVal;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				if(pt.Factor == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}
				pt.TargetVal = (short)((float)pt.Value/pt.Factor);
			}
			return true ;
		}
		
		/// <summary>
		/// Factor = 1000 / (64 * PWMFREQ); POWER_2_6 is a float, so the division is not integer.
		/// Example PWMFREQ 10: Factor 1.5625, raw 64 shows as 100. Other rounds Value / Factor back
		/// to a uint, so 100 gives 64 again.
		/// </summary>
		private bool RampUpTimeCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				short pwmFreq ;
				pwmFreq				= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				if(pwmFreq == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}
				pt.Factor			= 1000/(POWER_2_6*pwmFreq);
				pt.Value			= (float)Math.Round((uint)pt.TargetVal*pt.Factor);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal		= (uint)Math.Round((float)pt.Value/pt.Factor);
			}
			return true ;
		}
			
		
		/// <summary>
		/// Maps a short raw value to a boolean, nonzero meaning true, and back to 1 or 0.
		/// </summary>
		private bool RotAngCalCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				short temp = (short)pt.TargetVal;
				pt.Value = (temp == 0 ? false : true);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				bool temp = (bool)pt.Value;
				pt.TargetVal = (temp == true ? (short)1 : (short)0);
			}
			return true ;
		}
		
		/// <summary>
		/// Like KvConstCalc it ignores the level: Value = MTRNOMSPD * PWMFREQ / CPUFREQ, with 1.0f
		/// forcing floating-point division. Example 4000, 20, 40 gives 2000. The three source
		/// parameters must already hold values when this runs.
		/// </summary>
		private bool LocalKConstCalc(ref Parameter pt, LEVELS flag)
		{
			float cpuFreq;
			short pwmFreq;
			ushort mtrNomSpd;
			cpuFreq				= (float)paramsObj.GetValue(TAGTABLE.CPUFREQ);
			pwmFreq				= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
			mtrNomSpd			= (ushort)paramsObj.GetValue(TAGTABLE.MTRNOMSPD);
			if(cpuFreq == 0)
			{
				throw new Exception("Divide by Zero occured in " + pt.Name);
			}
			
			pt.Value		   = mtrNomSpd * pwmFreq * 1.0f/cpuFreq ;

			return true ;
		}

		/// <summary>
		/// FOC strategies scale by KCONST / 32768, others use LOCALKCONST directly as the factor;
		/// Value is truncated to short in both branches. Example non-FOC with LOCALKCONST 2000: raw
		/// 3 shows as 6000; FOC with KCONST 4000: raw 16384 shows as 2000.
		/// </summary>
		private bool SpeedCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				if(ControllerType == CtrlrType.FOCS || ControllerType == CtrlrType.FOCFW || ControllerType == CtrlrType.FOCPOS)
				{
					float kConst ;
			
					kConst			= (float)paramsObj.GetValue(TAGTABLE.KCONST);
					pt.Factor		= kConst/POWER_2_15;
					pt.Value		= (short)((short)pt.TargetVal * pt.Factor) ;
				}
				else
				{
					float localKConst ;
					localKConst		= (float)paramsObj.GetValue(TAGTABLE.LOCALKCONST);
					pt.Factor		= localKConst;
					pt.Value		= (short)((short)pt.TargetVal * pt.Factor) ;
				}				
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				
				// Init stores Value as a boxed short, and the (short) unboxing here requires
				// exactly that type.
				pt.TargetVal		= (short)((short)pt.Value / pt.Factor);
			}
			return true ;
		}

		/// <summary>
		/// Factor = KCCONST / 32768 and Value is the float raw * Factor. Example kc 10: raw 16384
		/// shows as 5. Other truncates Value / Factor to short.
		/// </summary>
		private bool CurrCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float kc ;
			
				kc				= (float)paramsObj.GetValue(TAGTABLE.KCCONST);	
				pt.Factor		= kc/POWER_2_15;
				pt.Value		= (short)pt.TargetVal * pt.Factor ;
				
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal		= (short)((float)pt.Value / (pt.Factor));
			}
			return true ;
		}

		/// <summary>
		/// TargetVal is unboxed as ushort, so it must hold a boxed ushort; Other writes one back, 1
		/// for true and 0 for false.
		/// </summary>
		private bool DirectionCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				ushort dirVal ;
				dirVal			= (ushort)pt.TargetVal;
				pt.Value		= (dirVal == 1 ? true : false);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				bool tempVal;
			
				tempVal			= (bool)pt.Value;
				pt.TargetVal	= (tempVal == true ? (ushort)1 : (ushort)0);
			}
			return true ;
		}

		/// <summary>
		/// Factor = MaxVal / 32767, so raw 32767 displays as exactly MaxVal. Example MaxVal 64: raw
		/// 16384 shows as about 32.001. Other truncates Value / Factor to ushort.
		/// </summary>
		private bool GainCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				pt.Factor		= (float)pt.MaxVal/(POWER_2_15-1);
				pt.Value		= (ushort)pt.TargetVal * pt.Factor ;
				
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal	= (ushort)((float)pt.Value / pt.Factor) ;
			}
			return true ;
		}
	
		/// <summary>
		/// Factor = 180 / 32768 ≈ 0.00549, computed in float because POWER_2_15 is a float. Value
		/// is rounded to an int: raw 32768 shows 180, raw 65536 shows 360. Other rounds back, so
		/// 180 gives 32768.
		/// </summary>
		private bool PosRefUserCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				pt.Factor		= 180/POWER_2_15 ;
				pt.Value		= (int)Math.Round((int)pt.TargetVal*pt.Factor,0) ;
				
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal	= (int)Math.Round((int)pt.Value/pt.Factor,0);
			}
			return true ;
		}

		/// <summary>
		/// Exponent, set while decoding the control register, picks the curve. Linear: MinVal
		/// 0.00196, MaxVal 64, Value = 64 / (raw + 1); raw 3 shows 16 and Other gives 64/16 - 1 =
		/// 3. Exponential: MaxVal = 2 * PWMFREQ, Value = MaxVal / (raw + 1)^2; with PWMFREQ 10, raw
		/// 1 shows 20/4 = 5 and Other gives sqrt(20/5) - 1 = 1. Factor is set to 1 because neither
		/// curve is a plain scale.
		/// </summary>
		private bool FreqIncCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				if(Exponent)
				{
					short  pwmFreq ;
					pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
					pt.MinVal		= pwmFreq/536870912f;
					pt.MaxVal		= pwmFreq * 2f;
					pt.Value		= (float)((float)pt.MaxVal/Math.Pow((ushort)pt.TargetVal+1,2));
				}
				else
				{
					pt.MinVal		= 0.00196f;
					pt.MaxVal		= 64f;
					pt.Value		= (float)pt.MaxVal/((ushort)pt.TargetVal+1);
				}
				pt.Factor			= 1;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				if(Exponent)
				{
					pt.TargetVal	= (ushort)((Math.Sqrt((float)pt.MaxVal/(float)pt.Value))-1);
				}
				else
				{
					pt.TargetVal	= (ushort)((float)pt.MaxVal/(float)pt.Value - 1);
				}
			}
			return true ;
		}

		/// <summary>
		/// Factor = 12 * PWMFREQ^2 / CPUFREQ serves as MaxVal and as the numerator, and MinVal is
		/// Factor / 32768. Value = Factor / (raw + 1). Example PWMFREQ 10, CPUFREQ 40: Factor 30,
		/// raw 2 shows 10, and Other gives 30/10 - 1 = 2.
		/// </summary>
		private bool VoltIncCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float cpuFreq; 
				short pwmFreq ;
				cpuFreq			= (float)paramsObj.GetValue(TAGTABLE.CPUFREQ);
				pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				pt.Factor		= VDC_BOARD * pwmFreq * pwmFreq/cpuFreq;
				pt.MinVal		= pt.Factor/POWER_2_15;
				pt.MaxVal		= pt.Factor;
				pt.Value		= pt.Factor/((ushort)pt.TargetVal+1);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal	= (ushort)(pt.Factor/(float)pt.Value - 1);
			}
			return true ;
		}

		/// <summary>
		/// Identity conversion with Factor 1: Value and TargetVal refer to the same boxed object,
		/// for parameters whose host unit equals the raw unit.
		/// </summary>
		private bool ParamCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				pt.Factor		= 1 ;
				pt.Value		= pt.TargetVal;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal	= pt.Value;
			}
			return true ;
		}

		/// <summary>
		/// Factor = MaxVal * PWMFREQ / CPUFREQ, where MaxVal is the 100 given at registration, and
		/// Value is rounded to a whole number. Example PWMFREQ 10, CPUFREQ 40: Factor 25, raw 2
		/// shows 50. Other truncates Value / Factor to ushort.
		/// </summary>
		private bool StartDutyCycleCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float cpuFreq;
				short pwmFreq;
				float tempVal;
				cpuFreq			= (float)paramsObj.GetValue(TAGTABLE.CPUFREQ);
				pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				pt.Factor		= ((float)pt.MaxVal * pwmFreq)/cpuFreq ;
				tempVal			= ((ushort)pt.TargetVal * pt.Factor);
				pt.Value		= (float)Math.Round(tempVal);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{			
				pt.TargetVal	= (ushort)((float)pt.Value / pt.Factor) ;
			}
			return true ;
		}

		/// <summary>
		/// Same mapping as StartDutyCycleCalc with 100 fixed in code; 100 * PWMFREQ is integer
		/// arithmetic before the float division by CPUFREQ.
		/// </summary>
		private bool DutyCycleCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float cpuFreq;
				short pwmFreq;
				float tempVal;
				cpuFreq			= (float)paramsObj.GetValue(TAGTABLE.CPUFREQ);
				pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				pt.Factor		= (100 * pwmFreq)/cpuFreq ;
				tempVal			= ((ushort)pt.TargetVal * pt.Factor);
				pt.Value		= (float)Math.Round(tempVal);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{			
				pt.TargetVal	= (ushort)((float)pt.Value / pt.Factor) ;
			}
			return true ;
		}

		/// <summary>
		/// Factor = 64 / PWMFREQ and Value is rounded to a ushort. Example PWMFREQ 32: Factor 2,
		/// raw 5 shows 10, and Other gives 10 / 2 = 5. Other unboxes Value as ushort, the type Init
		/// stores.
		/// </summary>
		private bool BEMFFreqCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				short pwmFreq;

				pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				pt.Factor		= 64f/pwmFreq ;
				pt.Value		= (ushort)Math.Round((ushort)pt.TargetVal * pt.Factor);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{			
				pt.TargetVal	= (ushort)Math.Round((ushort)pt.Value / pt.Factor) ;
			}
			return true ;
		}

		/// <summary>
		/// Same 64 / PWMFREQ scale as BEMFFreqCalc but without rounding, so Value stays fractional;
		/// a zero PWMFREQ throws before Factor is set. Example PWMFREQ 10: raw 5 shows 32.
		/// </summary>
		private bool StartFreqCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				short pwmFreq; 

				pwmFreq			= (short)paramsObj.GetValue(TAGTABLE.PWMFREQ);
				if(pwmFreq == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}				
				pt.Factor		= 64f/pwmFreq ;
				pt.Value		= (ushort)pt.TargetVal * pt.Factor;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{			
				pt.TargetVal	= (ushort)((float)pt.Value / pt.Factor) ;
			}
			return true ;
		}

		/// <summary>
		/// Factor = KVCONST / 32768, which reduces to 12 * PWMFREQ / CPUFREQ given how KvConstCalc
		/// builds KVCONST. Example PWMFREQ 10, CPUFREQ 40: Factor 3, raw 4 shows 12. Other refuses
		/// a zero Factor before dividing.
		/// </summary>
		private bool VolRefCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float kVconst; 

				kVconst			= (float)paramsObj.GetValue(TAGTABLE.KVCONST);
				pt.Factor		= kVconst/POWER_2_15;
				pt.Value		= (ushort)pt.TargetVal * pt.Factor ;
				
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				if(pt.Factor == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}
				pt.TargetVal	= (ushort)((float)pt.Value/pt.Factor ) ;
			}
			return true ;
		}

		/// <summary>
		/// For FOCS and FOCFW the raw ushort is reinterpreted as a signed short, so speeds can be
		/// negative and the range is -KCONST to KCONST; other strategies use 0 to MTRNOMSPD. Factor
		/// is KCONST / 32768 in both. Example KCONST 4000: raw 32768 reads as -32768 and shows
		/// -4000; raw 65535 reads as -1 and rounds to 0. Other reverses this through short, so
		/// -4000 becomes raw 32768 again.
		/// </summary>
		private bool SpdRefCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				int maxVal;
				int minVal;
				float kConst;

				maxVal			= 0;
				minVal			= 0;
				
				kConst			= (float)paramsObj.GetValue(TAGTABLE.KCONST);
				
				if(ControllerType == CtrlrType.FOCS || ControllerType == CtrlrType.FOCFW )
				{
					maxVal		= (int)kConst;
					minVal		= (int)(-1*kConst);
				}
				else
				{
					maxVal		= (ushort)paramsObj.GetValue(TAGTABLE.MTRNOMSPD);
					minVal		= 0;
				}
				pt.Factor		= kConst/POWER_2_15;
				if(ControllerType == CtrlrType.FOCS || ControllerType == CtrlrType.FOCFW )
				{
					pt.Value		= (Int32)Math.Round(((short)(ushort)pt.TargetVal * pt.Factor));	
				}
				else
				{
					pt.Value		= (Int32)Math.Round(((ushort)pt.TargetVal * pt.Factor));	
				}
				pt.MaxVal		= maxVal;
				pt.MinVal		= minVal;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{			
				if(pt.Factor == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}
				if(ControllerType == CtrlrType.FOCS || ControllerType == CtrlrType.FOCFW)
				{
					pt.TargetVal  		= (ushort)((short)Math.Round((Int32)pt.Value / pt.Factor));	
				}
				else
				{
					pt.TargetVal  		= (ushort)(Math.Round((Int32)pt.Value / pt.Factor));	
				}
			}

			return true ;
		}

		/// <summary>
		/// Signed short scaled by KCONST / 32768, with MaxVal set to KCONST truncated to short.
		/// Example KCONST 4000: raw 8192 shows 1000, and Other rounds back to 8192.
		/// </summary>
		private bool SpdMaxRefCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				float kConst				= (float)paramsObj.GetValue(TAGTABLE.KCONST);
				pt.MaxVal									= (short)kConst;
				pt.Factor									= kConst/POWER_2_15;
				pt.Value  									= (short)Math.Round((short)pt.TargetVal * pt.Factor);
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				if(pt.Factor == 0)
				{
					throw new Exception("Divide by Zero occured in " + pt.Name);
				}
				
				pt.TargetVal = (short)Math.Round((short)pt.Value/pt.Factor);

			}

			return true ;
		}

		/// <summary>
		/// Uses the fixed Factor 2.2888 instead of a target constant; KCONST only sets MaxVal.
		/// Example raw 100 rounds to 229, and Other maps 229 back to round(100.05) = 100.
		/// </summary>
		private bool RampCteCalc(ref Parameter pt, LEVELS flag)
		{
			if(flag == LEVELS.Init)
			{
				pt.Factor	= 2.2888f ;
				float kConst		= (float)paramsObj.GetValue(TAGTABLE.KCONST);
				pt.Value			= (short)Math.Round((short)pt.TargetVal * pt.Factor);
				pt.MaxVal			= (short)kConst;
			}
			else if(flag == LEVELS.Range)
			{
				return true;
			}
			else if(flag == LEVELS.Other)
			{
				pt.TargetVal  = (short)Math.Round((short)pt.Value/pt.Factor);
			}

			return true ;
		}
		
		/// <summary>
		/// Goes only through Parameters.SetValue and returns its ErrCode unchanged; no MonCom call
		/// is made here.
		/// </summary>
		public ErrCode SetParamValue(string name, object paramVal)
		{
			ErrCode ret ;
			ret = paramsObj.SetValue(name, paramVal);
			return ret ;
		}
		/// <summary>
		/// A real-time parameter is read from the target only while connected (any state but
		/// DISCONNECT and UNKNOWN) and only if it is DIRECT; the raw read is converted with its
		/// Init level. Every other case takes the value held by Parameters. Reading STATUSWORD here
		/// also updates the state: bit 32 gives STOP with CTrapHandled.NO, otherwise bit 16 or bit
		/// 2 gives STOP with YES. Example 34 gives STOP/NO, 18 gives STOP/YES, 0 changes nothing.
		/// </summary>
		public object GetParamValue(string name)
		{
			Parameter pt = paramsObj.GetParam(name) ;
			if(pt != null)
			{
				bool isDirect = IsOfType(pt.Type, ParamType.DIRECT) ;
				if(pt.IsRealTime)
				{
					if(tgtState != TargetState.DISCONNECT && tgtState != TargetState.UNKNOWN)
					{
						if(isDirect)
						{						
							pt.TargetVal = moncomObj.GetParamValue(pt);
							if(pt.EvalExp != null)
							{
								pt.EvalExp(ref pt, LEVELS.Init);
							}
						}
						else
						{
							pt.Value = paramsObj.GetValue(pt);
						}
					}
					else
					{
						pt.Value = paramsObj.GetValue(pt);
					}
				}
				else
				{
					
					pt.Value = paramsObj.GetValue(pt);
				}
			}
			if(pt.Name == TAGTABLE.STATUSWORD)
			{
				short swVal ;
				swVal = (short)((short)pt.Value & 32);
				if(swVal    != 0)
				{
					StateChanged(TargetState.STOP, CTrapHandled.NO );
				}
				else
				{
					swVal = (short)((short)pt.Value & 16);
					swVal |= (short)((short)pt.Value & 2 );
					if(swVal != 0)
					{
						StateChanged(TargetState.STOP, CTrapHandled.YES );
					}
				}
			}
			return pt.Value;
		}

		/// <summary>
		/// Unlike GetParamValue, always asks the target, regardless of TgtState or the parameter's
		/// type flags, then converts with Init.
		/// </summary>
		public object GetTargetValue(string name)
		{
			Parameter pt ;
			pt = paramsObj.GetParam(name) ;
			if(pt != null)
			{
				pt.TargetVal = moncomObj.GetParamValue(pt);
				if(pt.EvalExp != null)
				{
					pt.EvalExp(ref pt, LEVELS.Init);
				}
			}
			return pt.Value;
		}

		/// <summary>
		/// Same lookup rules as GetParamValue but without the status word check, so reading
		/// STATUSWORD here never changes the target state.
		/// </summary>
		public object GetParamVal(string name)
		{
			Parameter pt ;
			pt = paramsObj.GetParam(name) ;
			if(pt != null)
			{
				bool isDirect = IsOfType(pt.Type, ParamType.DIRECT) ;
				if(pt.IsRealTime)
				{
					if(tgtState != TargetState.DISCONNECT && tgtState != TargetState.UNKNOWN)
					{
						if(isDirect)
						{						
							pt.TargetVal = moncomObj.GetParamValue(pt);
							if(pt.EvalExp != null)
							{
								pt.EvalExp(ref pt, LEVELS.Init);
							}
						}
						else
						{
							pt.Value = paramsObj.GetValue(pt);
						}
					}
					else
					{
						pt.Value = paramsObj.GetValue(pt);
					}
				}
				else
				{
					pt.Value = paramsObj.GetValue(pt);
				}
			}
			
			return pt.Value;
		}

		/// <summary>
		/// min and max are captured before the value is refreshed, so for conversions that set
		/// limits during Init (such as SpdRefCalc) the limits returned are those left by the
		/// previous conversion. Both stay null when the name is not registered.
		/// </summary>
		public object GetParamValue(string name, out object min, out object max)
		{
			Parameter pt ;

			pt	= paramsObj.GetParam(name) ;
			min	= null ;
			max	= null ;
			
			if(pt != null)
			{
				min = pt.MinVal;
				max	= pt.MaxVal;
				bool isDirect = IsOfType(pt.Type, ParamType.DIRECT) ;
				if(pt.IsRealTime)
				{
					if(tgtState != TargetState.DISCONNECT && tgtState != TargetState.UNKNOWN)
					{
						if(isDirect)
						{
							pt.TargetVal = moncomObj.GetParamValue(pt);
							if(pt.EvalExp != null)
							{
								pt.EvalExp(ref pt, LEVELS.Init);
							}
						}
						else
						{
							pt.Value	= paramsObj.GetValue(pt);
						}
					}
					else
					{
						pt.Value 	= paramsObj.GetValue(pt);
					} 
				}
				else
				{
					pt.Value	= paramsObj.GetValue(pt);
				} 
			}
		
			return pt.Value;	
		}

		/// <summary>
		/// Reports limits without touching the target; unlike the overload above, an unknown name
		/// yields string.Empty for both.
		/// </summary>
		public void GetParamMinMax(string name, out object min, out object max)
		{
			Parameter pt ;
			min	= string.Empty ;
			max	= string.Empty ;
			pt	= paramsObj.GetParam(name) ;
			
			if(pt != null)
			{
				min = pt.MinVal;
				max	= pt.MaxVal;
			}
		}
		/// <summary>
		/// True when toScan &amp; scanFlag is not NONE, so a type of DYNAMIC | GRAPH tests positive
		/// for both DYNAMIC and GRAPH.
		/// </summary>
		private static bool IsOfType(ParamType toScan, ParamType scanFlag)
		{
			ParamType temp ;
			temp = toScan & scanFlag ;
			if(temp == ParamType.NONE)
			{
				return false ;
			}
			else
			{
				return true ;
			}
		}
			
		
		// Target State Change Notification
		public event 	StateChangeHandler OnStateChange  ;

		/// <summary>
		/// Returns early only when both the state and the trap flag are unchanged, so a change in
		/// either raises OnStateChange. DISCONNECT and STOP stop the polling timer, START starts
		/// it, and CONNECT leaves it as it is. The fields are updated before the event fires, so
		/// handlers reading TgtState see the new state.
		/// </summary>
		public void StateChanged(TargetState state, CTrapHandled cTrap)
		{
			// robustness for erroneous situations
			if(tgtState == state && cTrap == this.cTrap)
				return ;
			tgtState = state ;
			if(tgtState == TargetState.DISCONNECT ||tgtState == TargetState.STOP)
			{
				TimerStop();
			}
			
			else if(tgtState == TargetState.START)
			{
				TimerStart();
			}
			this.cTrap	= cTrap ;
			if(OnStateChange != null)
			{
				OnStateChange(new TargetEventArgs(state, cTrap));
			}
		}
		
		// Running Direction Change Notification
		public event 	DirChangeHandler OnDirChange  ;
		
		/// <summary>
		/// Raises OnDirChange only when the direction actually changes.
		/// </summary>
		public void DirChanged(Direction dir)
		{
			// robustness for erroneous situations
			if(runDir == dir)
				return ;
			runDir	= dir ;
			if(OnDirChange != null)
			{
				OnDirChange(new DirEventArgs(dir));
			}
		}

		public void Download(string fileName, string targetName, DownloadProgress pb)
		{
		}

		/// <summary>
		/// Read by Connect and SyncParamsToTarget; SaveOptionFile, a failed Connect and
		/// ResetControls reset it and set it to null.
		/// </summary>
		public SaveParams loadParams ;

		/// <summary>
		/// Writes the strategy, sensor kind, baud rate, port and each applicable parameter's raw
		/// TargetVal to fileName. Real-time values, RTRANGCAL and TRAP_RESET are left out. A
		/// parameter is included under the same test SyncParamsToTarget uses to decide what applies
		/// to the target. loadParams serves as the buffer and is reset and set to null afterwards.
		/// </summary>
		public void SaveOptionFile(string fileName)
		{
			this.loadParams = new SaveParams() ;
			this.loadParams.ctrlType = ControllerType ;
		    this.loadParams.isBEMF = isBMTF ;
			this.loadParams.baudRate = bRate ;
			this.loadParams.comPort = comPort ;
			foreach(String paramName in this.seqList)
			{
				try
				{
					Parameter pt ;
					pt = (Parameter)paramsObj.ParamTable[paramName] ;
					if(pt.IsRealTime || (pt.Name == TAGTABLE.RTRANGCAL) || (pt.Name == TAGTABLE.TRAP_RESET))
					{
						continue ;
					}
					if(pt.Controller == CtrlrType.ALL || (pt.Controller & ControllerType) == ControllerType || (pt.Controller & CtrlrType.BEMF) == isBMTF)
					{
						// Raw target units are stored, so SyncParamsToTarget can write them back
						// to the target without conversion.
						this.loadParams.saveHS.Add(pt.Name, pt.TargetVal);
					}
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			this.loadParams.SerializeData(fileName);
			this.loadParams.Reset();
			this.loadParams = null ;
			return ;
		}
		
		/// <summary>
		/// loadFunc is called at the start of Connect and saveFunc at the start of DisConnect, both
		/// with false; both must be assigned before those calls.
		/// </summary>
		public LoadSaveDelegate    loadFunc  ;
		public LoadSaveDelegate    saveFunc  ;
		
		/// <summary>
		/// Sensor kind as a CtrlrType flag: HALL or BEMF after decoding, ALL when the sensor code
		/// matched neither.
		/// </summary>
		private CtrlrType isBMTF ;
		private CtrlrType ctrlrType ;
		private HWBoardType hwBoardType ;
		private CtrlAlgoType ctrlAlgoType ;
		private CompilerType cmpilerType ;
		private DataWidth dataWidth ;

		public StatusWordDelegate SWDelegate ;
		/// <summary>
		/// Selects FreqIncCalc's exponential curve; set by GetControllerType only for the two BEMF
		/// sensor codes and cleared by ResetControls.
		/// </summary>
		public bool Exponent = false ;
		/// <summary>
		/// Trigger threshold in displayed units; GetGraphics divides it by the trigger parameter's
		/// Factor to get the raw level.
		/// </summary>
		public float TriggerLevel = 0f ;
		public ushort TriggerMode = 0 ;
		public string TriggerVar = null ;
		private uint bRate = 0;
		/// <summary>
		/// Toggles the connection: when disconnected it connects, in CONNECT, STOP or START it
		/// disconnects, and in any other state it does nothing. loadFunc runs first and may fill
		/// loadParams, whose port and baud rate then replace the arguments unless the file is an
		/// old one. After SyncParamsToTarget the state is announced as CONNECT, then the status
		/// word is read again and the resolved state (START unless a stop bit is set) is announced.
		/// Any failure closes the port, drops loaded data and rethrows.
		/// </summary>
		public void Connect(string comPort, BaudRate baudRate)  
		{
			CTrapHandled cTrap = CTrapHandled.YES;
			TargetState tState = TargetState.DISCONNECT;
			if(this.TgtState == TargetState.DISCONNECT)
			{
				try
				{
					loadFunc(false);
					if(loadParams != null && !loadParams.isOldFile)
					{
						moncomObj.Connect(loadParams.comPort, (BaudRate)loadParams.baudRate); 
						this.comPort = loadParams.comPort ;
						bRate = loadParams.baudRate ;
					}
					else
					{
						moncomObj.Connect(comPort, baudRate);
						this.comPort = comPort ;
						bRate = (uint)baudRate ;
					}
					this.SyncParamsToTarget();
					cTrap = this.StatusWordCheck(ref tState);
					this.StateChanged(TargetState.CONNECT, cTrap);
				}
				catch(Exception e)
				{
					moncomObj.Close();
					if(loadParams != null)
						loadParams.Reset();
					loadParams = null;
					throw e ;
				}
				cTrap = this.StatusWordCheck(ref tState);
				this.StateChanged(tState, cTrap);
				// DIRECTION applies only to VC, SC, CC and SCC; for FOC strategies it holds the
				// NOT_REQ string, which cannot be read as a bool, so the direction is not read.
				if(this.ControllerType == CtrlrType.FOCFW || this.ControllerType == CtrlrType.FOCS|| this.ControllerType == CtrlrType.FOCPOS)
				{
					return ;		
				}
				
				bool m_dir = (bool)GetParamValue(TAGTABLE.DIRECTION);
				this.DirChanged((m_dir) == true ? Direction.FORWARD : Direction.BACKWARD);				
			}
			else if(this.TgtState == TargetState.CONNECT || this.TgtState == TargetState.STOP || this.TgtState == TargetState.START)
			{
				this.DisConnect();
			}
		}

		/// <summary>
		/// The timer is stopped first so no tick polls the target during teardown. If the motor is
		/// running, the user is asked whether to stop it; errors from stopping are shown, not
		/// thrown, and disconnecting continues. Afterwards the archive, parameter table and graph
		/// settings are reset and DISCONNECT is announced, which differs from the prior connected
		/// state, so the event fires.
		/// </summary>
		public void DisConnect()
		{
		
			TimerStop();
			if(this.TgtState == TargetState.CONNECT || this.TgtState == TargetState.STOP || this.TgtState == TargetState.START)
			{
				saveFunc(false);
				if(this.TgtState == TargetState.START)
				{
					DialogResult drDispMsg = System.Windows.Forms.MessageBox.Show("Do You Want to Stop The Motor",
						"Control Panel Message" ,
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question);
					if(drDispMsg==DialogResult.Yes)
					{
						try
						{
							this.StartStop();
						}
						catch(Exception exceptionObj)
						{
							MotorControlPanel.ShowMessage(exceptionObj.Message,true);
						}
					}
				
				}
				this.moncomObj.Close();
				this.archiveObj.ClearArchive();
				this.paramsObj.ResetToDefault();
				this.ResetControls() ;
								
				this.StateChanged(TargetState.DISCONNECT,  CTrapHandled.UNKNOWN);
				this.DirChanged(Direction.UNKNOWN);
			}
		}

		/// <summary>
		/// Restores the graph and trigger settings to the values the field initializers give, and
		/// empties the graph parameter selection.
		/// </summary>
		public void ResetControls()
		{
			if(this.loadParams != null)
				this.loadParams.Reset();
			this.loadParams = null ;
			this.SampleTime = 1;
			this.GraphSampleTime = 0.05 ;
			this.TriggerMode = 0 ;
			this.TriggerLevel = 0f ;
			this.ResetGraphics(false); 
			this.TriggerVar = null ; 
			this.Exponent = false ;
			this.SelGPParam.Clear();
		
		}
		
		/// <summary>
		/// Toggles the motor. From CONNECT or STOP it writes START, waits Constants.CommDelay for
		/// FOC strategies, reads the status word and, if it still shows STOP, writes START once
		/// more. From START it does the same with STOP. The state read back, not the requested one,
		/// goes to StateChanged. Any other state throws with the state name.
		/// </summary>
		public void StartStop()  
		{
	 
			TargetState tState = TargetState.UNKNOWN;
			CTrapHandled cTrap = CTrapHandled.YES ;
			if(this.TgtState == TargetState.CONNECT || this.TgtState == TargetState.STOP)
			{
				moncomObj.OnOffBitWrite(TargetState.START); 
				if(this.ControllerType == CtrlrType.FOCFW || this.ControllerType == CtrlrType.FOCS|| this.ControllerType == CtrlrType.FOCPOS)
				{
					System.Threading.Thread.Sleep(Constants.CommDelay) ;
				}
				cTrap = this.StatusWordCheck(ref tState);
				if( tState == TargetState.STOP)
				{
					moncomObj.OnOffBitWrite(TargetState.START) ;
					cTrap = this.StatusWordCheck(ref tState) ;
				}
				
				this.StateChanged(tState , cTrap);
				if(timerDelegateForSpecifcStgy!=null)
				{
					timerDelegateForSpecifcStgy();
				}
			}
			else if(this.TgtState == TargetState.START)
			{	
				moncomObj.OnOffBitWrite(TargetState.STOP);
				cTrap = this.StatusWordCheck(ref tState) ;
				if(tState == TargetState.START)
				{
					moncomObj.OnOffBitWrite(TargetState.STOP);
					cTrap = this.StatusWordCheck(ref tState) ;
				}
				
				this.StateChanged(tState , cTrap);
				if(timerDelegateForSpecifcStgy!=null)
				{
					timerDelegateForSpecifcStgy();
				}
			}
			else
			{
				throw new Exception("Target is in \"" + this.TgtState.ToString() + "\" mode");
			}

		}

		/// <summary>
		/// Arms a capture with the timer paused, so RTTimer_Elapsed cannot poll a half-configured
		/// capture. With a trigger variable its code and raw level are sent: TriggerLevel 10 with
		/// Factor 0.005 gives 2000. Without one, code 1 and level 0 are sent. Each selected graph
		/// parameter contributes its code and its Factor, kept in FactorTable by position for
		/// ReadGraphicsData. Errors reset graphics and are shown, and the timer restarts either
		/// way.
		/// </summary>
		public void GetGraphics()
		{
			TimerStop();
			try
			{
				GraphicFlags.Triggered = false;
				if(this.TriggerVar != null)
				{
					Parameter triggerVar = paramsObj.GetParam( this.TriggerVar) ;
					int triggerLevel = (int)(this.TriggerLevel/triggerVar.Factor);
					moncomObj.ComGraphicsTrigger(triggerVar.Code, SampleTime, triggerLevel, this.TriggerMode) ;
				}
				else
				{
					moncomObj.ComGraphicsTrigger(1, SampleTime, 0, this.TriggerMode);
				}
				GraphicFlags.Triggered = true;
				// FactorTable has three slots and GraphicsRead fills three buffers, so at most
				// three names may be selected.
				string[] curVars = (string[])Instance.SelGPParam.ToArray(typeof(string)) ;
				uint[] graphicsParam = new uint[curVars.Length] ;
				Parameter[] grParams = new Parameter[curVars.Length] ;
				for(int i = 0 ; i < curVars.Length ; i++)
				{
					grParams[i] = paramsObj.GetParam(curVars[i]) ;
					if(grParams[i] != null)
					{
						graphicsParam[i] 		= grParams[i].Code ;
						FactorTable[i]			= grParams[i].Factor ;
					}
				}
				// Started is false while the start command is in flight and becomes true only
				// after it succeeds, so the timer polls only captures the target accepted.
				GraphicFlags.Started = false;
				moncomObj.ComGraphicsStart(graphicsParam);	 // Selected Parameters will get added
				GraphicFlags.Started = true;
			}
			catch(Exception e)
			{
				this.ResetGraphics(false);
				MotorControlPanel.ShowMessage(e.Message,true);
				
			}
			TimerStart();
		}
		
		/// <summary>
		/// Rebuilds the archive with one channel per selected name, reads the raw buffers and
		/// converts each sample with the Factor recorded by GetGraphics, rounded to
		/// Constants.DecimapPrecision digits. Example raw 2000 with Factor 0.005 is logged as 10.
		/// Read becomes true only after the transfer succeeds, which RTTimer_Elapsed checks before
		/// calling graphDelegate. Errors reset graphics and are shown.
		/// </summary>
		public void ReadGraphicsData()

		{
			InitArchiving()	;
			try
			{

				short[][] dumpData  = null;
			
				GraphicFlags.Read = false;
				GraphicsRead(out dumpData);
			
				GraphicFlags.Read = true;
				string[] curVars = (string[])Instance.SelGPParam.ToArray(typeof(string)) ;
				for(int i = 0; i < curVars.Length ; i++)
				{
					double[] temp 	= new double[dumpData[i].Length];
					for(int j = 0; j < dumpData[i].Length ; j++)
					{
						temp[j]	= Math.Round(dumpData[i][j] * FactorTable[i], Constants.DecimapPrecision);
					}
					archiveObj.LogAllBuffers(curVars[i], temp);	
				}
			}
			catch(Exception exceptionObj)
			{
				this.ResetGraphics(false);
				MotorControlPanel.ShowMessage(exceptionObj.Message,true);
			}
		}

		/// <summary>
		/// Only a status byte of exactly 253 counts as ready; any other value, or a failed request,
		/// leaves Ready false.
		/// </summary>
		public void GraphicsReady()  
		{
			GraphicFlags.Ready = false;
			byte gSts = 0;
			try
			{
				moncomObj.ComGraphicsReady(ref gSts);
				if(gSts == 253)
				{
					GraphicFlags.Ready = true;
				}
				else
				{
					GraphicFlags.Ready = false;
				}
			}
			catch(Exception exceptionObj)
			{
				this.ResetGraphics(false);
				MotorControlPanel.ShowMessage(exceptionObj.Message, true);
			}


		}
		
		/// <summary>
		/// Fills three buffers of Constants.DataInSample samples in one request; ReadGraphicsData
		/// pairs buffer i with the i-th selected name.
		/// </summary>
		private void GraphicsRead(out short[][] dumpData)
		{
			dumpData	= new short[Constants.NumOfGParam][] ;
			dumpData[0] = new short[Constants.DataInSample];
			dumpData[1] = new short[Constants.DataInSample];
			dumpData[2] = new short[Constants.DataInSample];
			moncomObj.ComGraphicsRead(dumpData[0], dumpData[1], dumpData[2]);
		}

		//Reset Target 

		public  static    string         NOT_REQ    = "######" ;
		/// <summary>
		/// Writes CTRAP_RESET into the TRAP_RESET parameter, then reads the status word; the
		/// initial STOP is overwritten by StatusWordCheck, so the announced state is whatever the
		/// target reports.
		/// </summary>
		public void TrapReset()
		{
			Parameter trapReset		= paramsObj.GetParam(TAGTABLE.TRAP_RESET);
			trapReset.TargetVal		= CTRAP_RESET;
			moncomObj.SetParamValue(trapReset);
			TargetState tState   = TargetState.STOP;
			CTrapHandled cTrap	 = StatusWordCheck(ref tState);
			StateChanged(tState, cTrap);
		}

		/// <summary>
		/// Flips the direction: UNKNOWN or BACKWARD becomes forward (raw 1, true), and FORWARD
		/// becomes backward (raw 0, false). Raw and displayed values are set together, so no
		/// conversion call is needed before writing.
		/// </summary>
		public void RunInDir()
		{
			bool newVal = false ;
			if(this.RunDir == Direction.UNKNOWN || this.RunDir == Direction.BACKWARD)
			{
				Parameter dir;
				dir				= this.paramsObj.GetParam(TAGTABLE.DIRECTION) ;
				dir.TargetVal	= (ushort)1 ;
				dir.Value		= true;
				moncomObj.SetParamValue(dir);
				newVal = true ;
			}
			else
			{
				Parameter dir;
				dir				= this.paramsObj.GetParam(TAGTABLE.DIRECTION) ;
				dir.TargetVal	= (ushort)0 ;
				dir.Value		= false;
				moncomObj.SetParamValue(dir);
				newVal = false ;
			}
			Direction direction = (newVal == true ? Direction.FORWARD : Direction.BACKWARD) ;
			DirChanged(direction);
		}

		/// <summary>
		/// Returns the cached status word without reading the target.
		/// </summary>
		private object StatusWordCheck()
		{
			Parameter swParam ;

			swParam					= paramsObj.GetParam(TAGTABLE.STATUSWORD) ;

			return swParam.Value ;
		}

		/// <summary>
		/// Assumes START, reads and converts the status word, then bit 2 gives STOP and bit 32
		/// gives STOP with CTrapHandled.NO. Example 2 gives STOP/YES, 34 gives STOP/NO, and 16
		/// gives START/YES, because bit 16 is not tested here, unlike in GetParamValue.
		/// </summary>
		private CTrapHandled StatusWordCheck(ref TargetState tgtCurState)
		{
			Parameter swParam ;

			swParam					= paramsObj.GetParam(TAGTABLE.STATUSWORD) ;
			
			tgtCurState             = TargetState.START;             
                                    			
			if(swParam != null)		
			{
				swParam.TargetVal		= moncomObj.GetParamValue(swParam);
				if(swParam.EvalExp != null)
				{
					swParam.EvalExp(ref swParam, LEVELS.Init);
				}
			}

			short sWtgt;
			sWtgt = (short)((short)swParam.Value & 2) ;
			if(sWtgt != 0)
			{
				tgtCurState = TargetState.STOP;
			}

			short swVal ;
			swVal = (short)((short)swParam.Value & 32);
			if(swVal != 0)
			{
				tgtCurState = TargetState.STOP;
				return CTrapHandled.NO ;
			}
			return CTrapHandled.YES ;
			
		}
		/// <summary>
		/// Both methods check Enabled first, so repeated calls do nothing extra.
		/// </summary>
		public void TimerStart()  
		{
			if(! rtTimer.Enabled)
				rtTimer.Start();
		}
		
		public void TimerStop() 
		{
			if(rtTimer.Enabled)
				rtTimer.Stop();
		}

		/// <summary>
		/// These return the live lists that SyncParamsToTarget clears and refills on each connect,
		/// not copies.
		/// </summary>
		public ArrayList RTParm
		{
			get{return rtParam;}
		}

		public ArrayList STParm
		{
			get{return stParam;}
		}
		public ArrayList STRParm
		{
			get{return stRParam;}
		}
		public ArrayList DYParm
		{
			get{return dyParam;}
		}
		public ArrayList GPParam
		{
			get{return gpParam;}
		}
		/// <summary>
		/// Read by GetGraphics, ReadGraphicsData and InitArchiving, and cleared by ResetControls.
		/// </summary>
		public ArrayList SelGPParam
		{
			get{return selGPParam;}
		}

		/// <summary>
		/// Decodes the target's control register, checks the decoded strategy, board, algorithm and
		/// compiler, and verifies that a loaded option file matches. Then, in seqList order, each
		/// applicable parameter is read from the target, checked against or written from the file,
		/// converted with Init and sorted into the real-time, static, static-R, dynamic and graph
		/// lists. Parameters that do not apply get NOT_REQ as both raw and displayed value. The
		/// first exception ends the sync.
		/// </summary>
		private void SyncParamsToTarget()
		{
			// Read ControlReg
			ushort ctrlRegVal;
			
			// Reset before decoding so values from a previous connection cannot survive; isBMTF
			// stays ALL if no sensor code matches.
			this.ctrlrType    = CtrlrType.ALL ;
			this.isBMTF        = CtrlrType.ALL ;
			this.hwBoardType  = HWBoardType.UNKNOWN ;
			this.ctrlAlgoType = CtrlAlgoType.UNKNOWN ;
			ctrlRegVal        = 0xFF ;
			
			// All parameter lists are cleared here, so names do not pile up across reconnects.
			this.rtParam.Clear();
			this.stRParam.Clear();
			this.stParam.Clear();
			this.dyParam.Clear();
			this.gpParam.Clear();
			// ctrlRegVal is passed by reference and replaced by the register value read from the
			// target.
			moncomObj.ReadStackerCode(ref ctrlRegVal);
			this.GetControllerType(ctrlRegVal);
			if(ControllerType == CtrlrType.UNKNOWN)
			{
				throw new Exception("Unknown Control Startegy found");
			}
			if(BoardType == HWBoardType.UNKNOWN)
			{
				throw new Exception("Unknown Board Type found");
			}
			if(CtrlrAlgo == CtrlAlgoType.UNKNOWN)
			{
				throw new Exception("Unknown Control Algorithm found");
			}
			if(CmpilerType == CompilerType.UNKNOWN)
			{
				throw new Exception("Unknown Compiler found");
			}
			// The decoded compiler and data width are handed to MonCom before the parameter loop
			// reads or writes anything.
			moncomObj.MonComCmpilerType = CmpilerType;
			moncomObj.MonComDataWidth   = DataWdh;

            if (loadParams != null)
			{
				bool isLoadctrl = false ;
				bool isTgtctrl = false ;
				if(ControllerType == CtrlrType.FOCFW || ControllerType == CtrlrType.FOCS|| ControllerType == CtrlrType.FOCPOS)
				{
					isLoadctrl = true ;
				}
				if(loadParams.ctrlType == CtrlrType.FOCFW || loadParams.ctrlType == CtrlrType.FOCS|| loadParams.ctrlType == CtrlrType.FOCPOS)
				{
					isTgtctrl = true ;
				}
				// Both the strategy and the sensor kind must match. The sensor kind is printed
				// only for non-FOC strategies: isTgtctrl governs the loaded line and isLoadctrl
				// the target line.
				if(loadParams.ctrlType != ctrlrType || loadParams.isBEMF != isBMTF)
				{
					string excepMsg = "Loaded Control Strategy parameters do not match with code in target:" + Environment.NewLine;
					excepMsg += "Loaded Control Strategy\t: " + GetStrategyName(loadParams.ctrlType) ;
					if(!isTgtctrl)
					{
						excepMsg += " With " + GetStrategyName(loadParams.isBEMF) + Environment.NewLine  ;
					}
					else
					{
						excepMsg += Environment.NewLine;
					}
					excepMsg += "Target Control Strategy\t: " + GetStrategyName(ctrlrType) ;
					if(!isLoadctrl)
					{
						excepMsg += " With " + GetStrategyName(isBMTF) + Environment.NewLine  ;
					}
					else
					{
						excepMsg += Environment.NewLine;
					}
					excepMsg += Environment.NewLine + "Target Initialization aborted.";
					throw new Exception(excepMsg);
				}
			}
			
			foreach(String paramName in this.seqList)
			{
				try
				{
					Parameter pt ;
					pt = (Parameter)paramsObj.ParamTable[paramName] ;
				
					// A parameter applies when it is marked ALL, when its controller mask contains
					// the target's strategy, or when its BEMF bit equals the decoded sensor kind.
					// Example: a parameter marked SC|SCC applies to an SC target, and one marked
					// BEMF applies to any target whose sensor kind is BEMF.
					if(pt.Controller == CtrlrType.ALL || ((pt.Controller & ControllerType) == ControllerType )  || ((pt.Controller & CtrlrType.BEMF) == isBMTF) )
					{
						object loadParam = null ;
						if(this.loadParams != null)
						{
							loadParam = this.loadParams.saveHS[pt.Name] ;
						}
						if(loadParam == null)
						{
							// Without a loaded value the target's value is taken, except for
							// host-computed parameters, which Init recomputes below.
							if(pt.Code != PARAMINDEX.NOT_REQ_FROM_TGT)
							{
								pt.TargetVal = moncomObj.GetParamValue(pt);
							}
						}
						else
						{
							// A loaded constant is never written: the target's value is read and
							// must equal the file's. Only float and short constants are compared,
							// and a mismatch aborts the sync.
							bool constFlag = IsOfType(pt.Type, ParamType.CONST);
							if(constFlag && pt.Code != PARAMINDEX.NOT_REQ_FROM_TGT)
							{
								pt.TargetVal = moncomObj.GetParamValue(pt);
								if(loadParam is float)
								{
									float tgtF	= (float)pt.TargetVal;
									float prggF	= (float)loadParam;
									if(tgtF != prggF)
									{
										string excepMsg;
										excepMsg  = "Mismatch in constants:" + Environment.NewLine ;
										excepMsg += "Loaded Control Strategy constant parameters do not match with code in target" ;
										throw new Exception(excepMsg) ;
									}
								}
								else if(loadParam is short)
								{
									short tgtS	= (short)pt.TargetVal;
									short prggS	= (short)loadParam;
									if(tgtS != prggS)
									{
										string excepMsg;
										excepMsg  = "Mismatch in constants:" + Environment.NewLine ;
										excepMsg += "Loaded Control Strategy constant parameters do not match with code in target" ;
										throw new Exception(excepMsg) ;
									}
								}
							}
							else
							{
								if(pt.Code != PARAMINDEX.NOT_REQ_FROM_TGT)
								{
									// A loaded value for any other target-side parameter is
									// written to the target, so the file's settings take effect.
									pt.TargetVal = loadParam;
									moncomObj.SetParamValue(pt);
								}
							}
						}
						// Init runs after the raw value is settled and may read other parameters'
						// Value, so those parameters must come earlier in seqList.
						if(pt.EvalExp != null)
						{
							pt.EvalExp(ref pt, LEVELS.Init);
						}
						if(pt.IsRealTime)
						{
							this.rtParam.Add(pt.Name) ;
						}
						bool dymFlag = IsOfType(pt.Type, ParamType.DYNAMIC);
						if(dymFlag)
						{
							this.dyParam.Add(pt.Name) ;
						}
						bool stFlag = IsOfType(pt.Type, ParamType.STATIC);
						if(stFlag)
						{
							this.stParam.Add(pt.Name) ;
						}
						bool stRFlag = IsOfType(pt.Type, ParamType.STATIC_R);
						if(stRFlag)
						{
							this.stRParam.Add(pt.Name) ;
						}
						bool gpFlag = IsOfType(pt.Type, ParamType.GRAPH);
						if(gpFlag)
						{
							this.GPParam.Add(pt.Name) ;
						}
						// The graph sample time follows the PWM setting: fixed 200000 for FOCS and
						// FOCFW, 160000 for FOCPOS, otherwise the converted PWMFREQ. Example FOCS
						// gives 1000/200000 = 0.005; a PWMFREQ of 20 gives 50. A value of zero or
						// below leaves GraphSampleTime unchanged.
						if(pt.Name == TAGTABLE.PWMFREQ)
						{
							short pwmFreq;
							float temp = 1f ;
							if(ControllerType == CtrlrType.FOCFW || ControllerType == CtrlrType.FOCS )
							{
								temp = 200000f;
							}
							else if(ControllerType == CtrlrType.FOCPOS)
							{
								temp = 160000f;
							}
							else
							{
								pwmFreq	= (short)pt.Value;
								temp	= pwmFreq * 1f ;
							}
								
							if(temp > 0 )
							{
								this.GraphSampleTime	= 1000d/temp ;
							}
						}
					}
					else
					{
						pt.TargetVal	= NOT_REQ  ;
						pt.Value		= NOT_REQ  ;
					}
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			
		}
		public CtrlrType IsBMTF
		{
			get{return this.isBMTF ;}
		}
		public CtrlrType ControllerType
		{
			get{return this.ctrlrType ;}
		}
		public HWBoardType BoardType
		{
			get{return this.hwBoardType ;}
		}
		public CtrlAlgoType CtrlrAlgo
		{
			get{ return this.ctrlAlgoType ;}
		}
		
		public CompilerType CmpilerType
		{
			get{return cmpilerType;}
		}
		public DataWidth DataWdh
		{
			get{return dataWidth;}
		}
		/// <summary>
		/// Splits the 16-bit register into fields: bits 0-3 strategy, 4-7 board, 8-11 sensor, 12-13
		/// algorithm, 14-15 compiler. Example 0x1234 gives strategy 4, board 3, sensor 2, algorithm
		/// 1, compiler 0, each then matched against its code enum. Two strategies each have two
		/// codes mapping to one CtrlrType. Unmatched fields become UNKNOWN, except the sensor,
		/// which leaves isBMTF and Exponent untouched.
		/// </summary>
		private void GetControllerType(ushort controlReg)
		{
			ushort ctrlType = (ushort) ( controlReg & 0x000F );
			ushort sensorCode = (ushort)((controlReg & 0x0F00) >> 8) ;
			ushort hwBrd = (ushort)((controlReg & 0x00F0) >> 4);
			ushort ctlAlgo = (ushort)((controlReg & 0x3000) >> 12);
			ushort compilerType = (ushort)((controlReg & 0xC000) >> 14);

			if(ctrlType == (ushort)CtrlTypCode.VC)
			{
				this.ctrlrType = CtrlrType.VC ;
			}
			else if(ctrlType == (ushort)CtrlTypCode.CC)
			{
				this.ctrlrType = CtrlrType.CC;
			}
			else if(ctrlType == (ushort)CtrlTypCode.SC)
			{
				this.ctrlrType = CtrlrType.SC ;
			}
			else if(ctrlType == (ushort)CtrlTypCode.SC_1)
			{
				this.ctrlrType = CtrlrType.SC ;
			}
			else if(ctrlType == (ushort)CtrlTypCode.SCC)
			{
				this.ctrlrType = CtrlrType.SCC ;
			}
			else if(ctrlType == (ushort)CtrlTypCode.SCC_1)
			{
				this.ctrlrType = CtrlrType.SCC ;
			}
			else if(ctrlType == (ushort)CtrlTypCode.FOC_S)
			{
				this.ctrlrType = CtrlrType.FOCS;
			}
			else if(ctrlType == (ushort)CtrlTypCode.FOC_FW)
			{
				this.ctrlrType = CtrlrType.FOCFW;
			}
			else if(ctrlType == (ushort)CtrlTypCode.FOC_POSITION)
			{
				this.ctrlrType = CtrlrType.FOCPOS;
			}
			else
			{
				this.ctrlrType = CtrlrType.UNKNOWN;
			}

			if(sensorCode == (ushort)SensorTypeCode.HALL )
			{
				this.isBMTF = CtrlrType.HALL;
			}
			else if(sensorCode == (ushort)SensorTypeCode.EXP_BEMF )
			{
				this.isBMTF            = CtrlrType.BEMF;
				this.Exponent		   = true ;
			}
			else if(sensorCode == (ushort)SensorTypeCode.NONEXP_BEMF)
			{
				this.isBMTF = CtrlrType.BEMF;
				this.Exponent = false ;
			}
			
			if(hwBrd == (ushort)ControlPanel.BoardType.USE_BTS)
			{
				this.hwBoardType = HWBoardType.BTS ;
			}

			else if(hwBrd == (ushort)ControlPanel.BoardType.USE_TLE)
			{
				this.hwBoardType = HWBoardType.TLE ;
			}
			else
			{
				this.hwBoardType = HWBoardType.UNKNOWN ;
			}

			if(ctlAlgo == (ushort)ControlAlgo.USE_BC)
			{
				this.ctrlAlgoType = CtrlAlgoType.BLOCK_COMMUTIATION ;
			}
			else if(ctlAlgo == (ushort)ControlAlgo.USE_FOC)
			{
				this.ctrlAlgoType = CtrlAlgoType.FOC ;
			}
			else
			{
				this.ctrlAlgoType = CtrlAlgoType.UNKNOWN ;
			}
			// The compiler field also fixes the data width: two codes give 16 bits, and KEIL_8BIT
			// gives KEIL with 8 bits.
			if(compilerType == (ushort)CompilerUsed.KEIL) 
			{
				cmpilerType = CompilerType.KEIL ;
				dataWidth = DataWidth.Bits_16;
			}
			else if(compilerType == (ushort)CompilerUsed.TASKING)
			{
				cmpilerType = CompilerType.TASKING;
				dataWidth = DataWidth.Bits_16;
			}
			else if(compilerType == (ushort)CompilerUsed.KEIL_8BIT)
			{
				cmpilerType = CompilerType.KEIL;
				dataWidth = DataWidth.Bits_8;
			}
			else
			{
				cmpilerType = CompilerType.UNKNOWN ;
				dataWidth = DataWidth.UNKNOWN ;
			}
		}

		/// <summary>
		/// Returns an empty string for any type not listed, such as UNKNOWN or a combination of
		/// flags.
		/// </summary>
		private string GetStrategyName(CtrlrType type)
		{
			string name = string.Empty ;
			switch(type)
			{
				case CtrlrType.ALL:
					name = "All" ;
					break;
				case CtrlrType.BEMF:
					name = "BackEMF" ;
					break;
				case CtrlrType.HALL:
					name = "Hall" ;
					break;
				case CtrlrType.VC:
					name = "Voltage Control" ;
					break;
				case CtrlrType.CC:
					name = "Current Control" ;
					break;
				case CtrlrType.SC:
					name = "Speed Control" ;
					break;
				case CtrlrType.SCC:
					name = "Speed Current Control" ;
					break;
				case CtrlrType.FOCS:
					name = "FOC Speed Control" ;
					break;
				case CtrlrType.FOCFW:
					name = "FOC Field Weakening Control" ;
					break;
				case CtrlrType.FOCPOS:
					name = "FOC Position Control" ;
					break;
			}
			return name ;
		}

		#region Archive Functions
		
		public ArrayList GetBuffer(string name)
		{
			return archiveObj.GetBuffer(name);
		}
		
		/// <summary>
		/// Falls back to Constants.GraphPrecision when the name is not registered.
		/// </summary>
		public int GetPrecision(string name)
		{
			Parameter pt;
			pt = paramsObj.GetParam(name);
			if(pt != null)
			{
				return pt.Precision;
			}
			return Constants.GraphPrecision;
		}
		#endregion

		#region Archive Initializing
		/// <summary>
		/// Clears all archived data and opens one channel per selected graph parameter, in
		/// selection order, before each read; always returns success.
		/// </summary>
		ErrCode InitArchiving()
		{
			archiveObj.ClearArchive();	
			ErrCode eRet = ErrCode.ERR_NOERROR ;
			foreach(string name in this.SelGPParam) 
			{
				archiveObj.AddChannel(name);   
			}
			return eRet; 
		}
		#endregion

		#region Constants
		/// <summary>
		/// Value written into TRAP_RESET by TrapReset.
		/// </summary>
		short CTRAP_RESET			= 1;
		#endregion
		#region Private Members
		private		ArrayList			rtParam = new ArrayList();
		private		ArrayList			stParam = new ArrayList();
		private		ArrayList			stRParam = new ArrayList();
		private		ArrayList			dyParam = new ArrayList();
		private		ArrayList			gpParam = new ArrayList();
		private		ArrayList			selGPParam = new ArrayList();
		/// <summary>
		/// Stored as float so every division by these constants is done in floating point; for
		/// example 180/POWER_2_15 is about 0.00549 rather than 0.
		/// </summary>
		private		float				POWER_2_15			= 32768;
		private		float				POWER_2_6			= 64  ;
		private		float				VDC_BOARD			= 12 ;
		
		/// <summary>
		/// One scale per capture channel, indexed like SelGPParam; filled by GetGraphics and used
		/// by ReadGraphicsData.
		/// </summary>
		private float[]						FactorTable = new float[3];
		
		#endregion
	
		/// <summary>
		/// Sent with each trigger command by GetGraphics; ResetControls restores it to 1.
		/// </summary>
		public	ushort					SampleTime = 1 ;
		public	double					GraphSampleTime = 0.05 ;
		/// <summary>
		/// Port of the current connection, set by Connect and stored by SaveOptionFile.
		/// </summary>
		private string comPort = string.Empty;
		public ArrayList GraphTableData = new ArrayList();
	}
}
