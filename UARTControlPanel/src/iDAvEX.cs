using System;

namespace UARTControlPanel
{
    public delegate void DirChangeHandler(DirEventArgs dirEvent);
    public delegate void PrintDelegate(double data0, double data1, double data2);

    public enum DataMode
    {
        READ, WRITE, READINGDONE
    };

    public enum Direction : short
    {
        /// <summary>
        /// Values are signs, so a quantity can be multiplied by the direction to flip it.
        /// </summary>
        BACKWARD = -1, FORWARD = +1
    };

    public enum ControllerType : byte
    {
        XC886              = 0x01,
        XC888              = 0x02,
        XC878              = 0x03,
        XC866              = 0x04,
        XC864              = 0x05,

        XE164              = 0x0f,       
    }

    public enum CompilerType : short
    {
        KEIL = 0x0000,
        TASKING = 0x0001,
        UNKNOWN = 0x0002,
    }

    /// <summary>
    /// Values start at 1 while list box indices start at 0, so keep the order in step with the list
    /// box items.
    /// </summary>
    public enum MotorType : byte  // ListBox Box index value is dependent on the order
    {
        BLDC = 0x01,
        IM = 0x02
    }

    public enum SensorType : byte // For BLDC - Use Hall of enc OR SensorLess
    {
        Hall = 0x01,
        SensorLess = 0x02
    }

    public enum CtrlTechType : byte // For BLDC - Use only 1, For IM - Use either or both FOCS and SCC
    {
        UNKNOWN = 0x00,  // The application should know the control technique
        VC = 0x01,
        SC = 0x02,
        CC = 0x03,
        SCC = 0x04,
        /// <summary>
        /// FOCS is 0x10, apart from the small codes, so it can be told from them by its value.
        /// </summary>
        FOCS = 0x10
    }

    public enum DownloadMethod : byte
    {
        CAN = 0x00,
        JTAG = 0x01,
    }

    public delegate void StateChangeHandler(TargetEventArgs stateEvent);

    /// <summary>
    /// Values are powers of two except STOP, which is 0 and so cannot be tested as a bit.
    /// </summary>
    public enum TargetState : ushort
    {
        START      =  1,
        STOP       =  0,
        CONNECT    =  2,
        DISCONNECT =  4,
        UNKNOWN    =  8,
        DOWNLOAD   = 16
    }

    /// <summary>
    /// Each signal owns one bit, so several can be traced at once by OR-ing them; keep shifts
    /// unique and below 32.
    /// </summary>
    [Flags]
    public enum TraceParamList : int
    {
        [System.Xml.Serialization.XmlEnum("UNKNOWN")]
        SPEED       = 1 <<  0,
        ID          = 1 <<  1,
        IQ          = 1 <<  2,
        I_ALPHA     = 1 <<  3,
        I_BETA      = 1 <<  4,
        I_A         = 1 <<  5,
        I_B         = 1 <<  6,
        V_ALPHA     = 1 <<  7,
        V_BETA      = 1 <<  8,
        SPEED_REF   = 1 <<  9,
        PI_SPEED_OUT= 1 << 10,
        PI_ID_OUT   = 1 << 11,
        PI_IQ_OUT   = 1 << 12,
        NOT_USED_1  = 1 << 13,
        NOT_USED_2  = 1 << 14,
        NOT_USED_3  = 1 << 15,
    }

    /// <summary>
    /// Bit index of each traced value in the graph code the board reports: the same bits as
    /// TraceParamList.
    /// </summary>
    public enum GraphParameters : int
    {
        Speed = 0,
        Id,
        Iq,
        Ialpha,
        Ibeta,
        Ia,
        Ib,
        Valpha,
        Vbeta,
        SpeedRef,
        PiOutSpeed,
        PiOutId,
        PiOutIq
    }
    public interface IDownload
    {
        bool Download(string imagePath, string targetName, string portName, out string errMesg);
        bool Reset(string imagePath, string targetName, string portName, out string errMesg);
    }

    public interface IStrategy
    {
        /// <summary>
        /// The argument's type depends on the control technique in use.
        /// </summary>
        bool Initialize(Object init); // Initializes with Control technique specific data type object
        Object GetParams();
        bool SetParams(Object dataVals);
        void CallBackFunction(Object data);
        void OnStateChange(TargetState state, CTrapHandled cTrap);
        void DirectionChanged(Direction direction);
    }
}
