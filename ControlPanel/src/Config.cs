/*
 * Defines two sets of fixed values: PARAMINDEX gives unsigned 32-bit numbers for named parameters,
 * and TAGTABLE gives readable label strings. Both are used only through their static fields, since
 * the constructors do nothing and instances hold no state. Several PARAMINDEX names are aliases
 * that share one number, so turning a number back into a name cannot recover which alias was
 * meant. The shown code does not pair any label with an index.
 */
using System;

namespace ControlPanel
{
    /// <summary>
    /// The fields are static readonly rather than const, so they are read at run time and cannot be
    /// used as case labels in a switch. Values must be compared with if/else or used as dictionary
    /// keys instead.
    /// </summary>
    public class PARAMINDEX
    {
        public PARAMINDEX()
        {
        }
        public static readonly UInt32 STATUS_WORD = 0x0001;
        public static readonly UInt32 DIRECTION = 0x0002;
        public static readonly UInt32 TRAP_RESET = 0x0003;
        public static readonly UInt32 CURRENT = 0x0004;
        public static readonly UInt32 SPEEDCC6X = 0x0005;
        public static readonly UInt32 NOM_SPEED = 0x0006;

        /// <summary>
        /// From here through VOLT_INC, each index number has two names. VOLTAGE_REF and SPEED_REF
        /// both equal 0x0008, so one slot is read or written under either name.
        /// </summary>
        public static readonly UInt32 VOLTAGE_REF = 0x0008;
        /// <summary>
        /// Static field initializers run in textual order. This alias must stay below VOLTAGE_REF;
        /// placed above it, it would copy the default 0 instead of 0x0008. The same holds for every
        /// alias below.
        /// </summary>
        public static readonly UInt32 SPEED_REF = VOLTAGE_REF;

        public static readonly UInt32 VOLTAGE_START_REF = 0x0009;
        public static readonly UInt32 SPEED_START_REF = VOLTAGE_START_REF;

        public static readonly UInt32 VOLTAGE_END_REF = 0x000A;
        public static readonly UInt32 SPEED_END_REF = VOLTAGE_END_REF;

        public static readonly UInt32 CURRENT_REF = 0x000B;
        public static readonly UInt32 PHASE_CURRENT_REF = CURRENT_REF;

        public static readonly UInt32 RAMP_UP_TIME = 0x000C;
        /// <summary>
        /// RAMP_CTE and RAMP_UP_TIME are both 0x000C. Any lookup keyed by the number finds one
        /// entry for the two names.
        /// </summary>
        public static readonly UInt32 RAMP_CTE = RAMP_UP_TIME;

        public static readonly UInt32 SPEED_REF_MAX = 0x000D;
        public static readonly UInt32 START_FREQ = SPEED_REF_MAX;

        public static readonly UInt32 ROTOR_ANGLE_CALIBRATION = 0x000E;
        public static readonly UInt32 START_DUTY_CYCLE = ROTOR_ANGLE_CALIBRATION;

        public static readonly UInt32 POSITION_REF = 0x000F;
        public static readonly UInt32 FREQ_INC = POSITION_REF;

        public static readonly UInt32 KP_POSITION = 0x0010;
        public static readonly UInt32 VOLT_INC = KP_POSITION;

        public static readonly UInt32 KC_CONST = 0x0011;
        public static readonly UInt32 KP_SPEED = 0x0012;
        public static readonly UInt32 KI_SPEED = 0x0013;
        public static readonly UInt32 KP_CURRENT = 0x0014;
        public static readonly UInt32 KI_CURRENT = 0x0015;
        public static readonly UInt32 K_CONST = 0x0016;
        public static readonly UInt32 CPU_FREQUENCY = 0x0017;
        public static readonly UInt32 PWM_FREQUENCY = 0x0018;

        public static readonly UInt32 PIC_SPEED_OUT = 0x0019;
        /// <summary>
        /// PI_CTLR_OUT reuses PIC_SPEED_OUT's 0x0019, like the aliases above.
        /// </summary>
        public static readonly UInt32 PI_CTLR_OUT = PIC_SPEED_OUT;

        public static readonly UInt32 BEMF_CHECK_FREQ = 0x001A;
        /// <summary>
        /// The hex digits switch to lower case here, but the sequence still runs on by one: 0x001b
        /// is 27, and CCU6_T12 at 0x001d (29) is the highest index.
        /// </summary>
        public static readonly UInt32 BEMF_END_FREQ = 0x001b;
        public static readonly UInt32 DUTY_CYCLE = 0x001c;
        public static readonly UInt32 CCU6_T12 = 0x001d;

        /// <summary>
        /// This value is decimal, not hex: 10000 is 0x2710, far above the top index 0x001d. It
        /// therefore cannot equal any listed parameter number.
        /// </summary>
        public static readonly UInt32 NOT_REQ_FROM_TGT = 10000;
    };

    /// <summary>
    /// Static readonly label strings, read at run time just like PARAMINDEX. C# compares strings by
    /// value, so a label matches any equal string, not just this field.
    /// </summary>
    public class TAGTABLE
    {
        public TAGTABLE()
        {
        }
        public static readonly String VOLTINC = "Voltage Increment";
        public static readonly String FREQINC = "Frequency Increment";
        public static readonly String BEMFENDFREQ = "B-EMF End Freq";
        public static readonly String BEMFCHECKFREQ = "B-EMF Check Freq";
        public static readonly String STARTDUTYCYCLE = "Start Duty Cycle";
        public static readonly String DUTYCYCLE = "Duty Cycle";
        public static readonly String STARTFREQ = "Start Frequency";
        public static readonly String RTRANGCAL = "Rotor Angle Calibration";
        public static readonly String RAMPCTE = "Ramp Cte";
        public static readonly String SPDMAXREF = "Speed Maximum Reference";
        public static readonly String POSPROPGAIN = "Position Proportional Gain";
        public static readonly String POSREF = "Position Reference";
        public static readonly String PHASECURREF = "Phase Current Reference";
        public static readonly String CURINTGAIN = "Current Integral Gain";
        public static readonly String CURPROPGAIN = "Current Proportional Gain";
        public static readonly String SPDINTGAIN = "Speed Integral Gain";
        public static readonly String SPDPROPGAIN = "Speed Proportional Gain";
        public static readonly String RAMPUPTIME = "RampUp Time";
        public static readonly String VOLENDREF = "Voltage End Reference";
        public static readonly String VOLSTRTREF = "Voltage Start Reference";
        /// <summary>
        /// VOLREF and SPDREF are different labels, but their indices, VOLTAGE_REF and SPEED_REF,
        /// are the same number. Either label can therefore describe index 0x0008.
        /// </summary>
        public static readonly String VOLREF = "Voltage Reference";
        public static readonly String SPDREF = "Speed Reference";
        public static readonly String SPDENDREF = "Speed End Reference";
        public static readonly String SPDSTRTREF = "Speed Start Reference";
        public static readonly String SPDCC6X = "Speed";
        public static readonly String CURRENT = "Current";
        public static readonly String STATUSWORD = "Status Word";
        public static readonly String TRAP_RESET = "Trap Reset";
        public static readonly String KCCONST = "KC Constant";
        public static readonly String KCONST = "K Constant";
        public static readonly String PWMFREQ = "PWM Frequency";
        public static readonly String CPUFREQ = "CPU Frequency";
        public static readonly String KVCONST = "Kv Constant";
        public static readonly String MTRNOMSPD = "Motor Nominal Speed";
        public static readonly String DIRECTION = "Direction";
        public static readonly String PICSPDOUT = "PIC Speed Out";
        public static readonly String PICTLROUT = "PI Controller Out";
        public static readonly String CCU6T12 = "CCU6 T12";
        /// <summary>
        /// The last label. Unlike the other entries, it is written all in capitals.
        /// </summary>
        public static readonly String LOCALKCONST = "LOCAL KC CONST";

           
    }
  

}
