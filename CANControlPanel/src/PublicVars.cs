using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CANControlPanel
{
	/// Type of the controller 

	public enum ControllerType : byte
	{
		XC886 = 0x01,	//versatile 6.8
		XC888 = 0x02,	//versatile 5.2	
		XC878 = 0x03,
		XC866 = 0x04,
		XC864 = 0x05,
        XE164 = 0x10
	};
	

	public enum DownloadMethod : byte
	{
		CAN = 0x00,
		JTAG = 0x01
	}

	/// Compiler with which the hex file was generated

	public enum CompilerType : short
	{
		KEIL	= 0,
		TASKING = 1,
		UNKNOWN = 2
	}
	
	/// Current state of the controller running 
	
	public enum TargetState : ushort 
	{
		START   = 0x01,
		STOP    = 0x00,
		CONNECT = 0x02,
		DISCONNECT = 0x04,
		UNKNOWN = 0x08,
		DOWNLOAD = 0x10
	}

	/// CAN identifiers of the frames the board sends (the sibling strategies test the same literals)

	public enum FrameCANId : uint
	{
		TARGET_RESP_COMMAND = 0x07,	//status word
		SETPARAM_RESPONSE = 0x57,	//one parameter after a get
		GRAPH_SCALES_COMMAND = 0x75,	//answers to the commands, echo in DATA7
		TRACE_DATA = 0x77			//three trace values
	}

    /// <summary>
    /// A bit mask: each trace signal takes one bit, and the trailing comments give the bit index.
    /// </summary>
    [Flags]
    public enum TraceParamList : int
    {
        /// <summary>
        /// The XML name for SPEED is serialized as "UNKNOWN".
        /// </summary>
        [XmlEnum("UNKNOWN")]
        SPEED = 1,
        ID = 2,
        IQ = 4,
        I_ALPHA = 8,			//3
        I_BETA = 0x10,			//4
        I_A = 0x20,				//5
        I_B = 0x40,				//6
        V_ALPHA = 128,			//7
        V_BETA = 256,			//8
        SPEED_REF = 512,		//9	
        PI_SPEED_OUT = 1024,//10
        PI_ID_OUT = 2048,//11
        PI_IQ_OUT = 4096,//12

        NOT_USED_1 = 8192,
        NOT_USED_2 = 16384,
        NOT_USED_3 = 32768,
       
    };

    /// <summary>
    /// this is indicate whether th target supports continuous Fcontrol/Vcontrol option
    /// here None indicates cont. flux is not supported, it may be Vcontrol or Fcontrol
    /// VbFConstant means, it can also support continoous flux control.
    /// </summary>
    public enum CtrlTechOpnType : byte
    {
        None = 0x00,	//1.2
        VbFConstant = 0x01,//1.2
    }

    /// Control Technique Strategies with their CAN IDs
    
	public enum CtrlTechType : byte//each CT has different frame info
	{
        UNKNOWN=0x00,	// test PC will not support this(cont. upgrade in  PC sw.)
        VC=0x01,//1.2
        SC=0x02,//1.2
		CC=0x03,
		SCC=0x04,
        FOCS = 0x10,	//1.2	// Field Oriented Sensorless control
 	};
	
	/// <summary>
	/// The values are signed on purpose: forward is +1 and backward is -1.
	/// </summary>
	public enum Direction : short
	{
		FORWARD = 1,
		BACKWARD = -1
	}

	public enum CTrapHandled : byte
	{
		UNKNOWN = 0x00,
		YES		= 0x01,
		NO		= 0x02
	}
		
	public enum SensorType : byte
	{
		Hall	 = 0x01,
		SensorLess = 0x02,
	}

	public enum MotorType : byte
	{
		BLDC = 0x01,
		IM   = 0x02
	}

	#region Delegate definitions

	/// <summary>
	/// this delegate will be called whenever control target state changes
	/// this will call appropirate functions which are needed
	/// </summary>
	public delegate void StateChangeHandler(TargetEventArgs stateEvent);

	/// <summary>
	/// this delegate will be called whenever the direction changes
	/// that is when forward or backward radio button is pressed
	/// this will call approriate functions which are needed
	/// </summary>	
	public delegate void DirChangeHandler(DirEventArgs dirEvent);

	/// <summary>
	/// this callback function is called whenever can_data is received
	/// </summary>
	public delegate void CallBackDelegate(ref CAN_DATA_FRAME can_data);

	/// <summary>
	/// status word motorcontrol panel
	/// </summary>
	public delegate void StatusWordDelegate (object val);
	#endregion
}
