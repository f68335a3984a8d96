/*
 * Turns motor-drive settings kept in a configuration window into scaled integer constants, hex
 * byte strings, graph and CAN variable names, a commutation lookup table and per-key flag strings.
 * PI_Update is the entry point. It picks user or default start-up values and clamps them to limits
 * derived from the PWM frequency and pole pairs. It then computes fixed-point constants and
 * bit-packed codes, and calls Graph_Update, MCMOUT_TableGen and Var_CGFlagFn in that order.
 * Graph_Update fills three graph slots and hands off to Graph_varUpdate, which reads those slots
 * back. Most intermediate results go into the window and are read back by later steps, so the
 * order of writes matters.
 */
using System;
using System.Text;

namespace FendeBex
{
    /// <summary>
    /// Derives firmware constants for the ZENNEDEX drive from values held in the CfgWindow and writes
    /// them back into it. Every method reads and writes only through `instance`, so call order
    /// decides which values are current.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// The only field. It is the window whose section and key store is both the input and the
        /// output of every method, so nothing computed here is held in this object between calls.
        /// </summary>
        private global::Common.CfgWindow instance;

        /// <summary>
        /// Only stores the window; nothing is read or computed yet, so the window just has to hold
        /// its values by the time a public method runs. A null argument is accepted here and fails
        /// with a NullReferenceException on the first GetFloat, GetInt or SetV call.
        /// </summary>
        public Common(global::Common.CfgWindow cfgWindow)
        {
            instance = cfgWindow;
        }

        /// <summary>
        /// Full recompute of every derived key. The steps are ordered because later formulas read
        /// keys written earlier in the same call. VIMax, FIMax and SFMax must exist before the
        /// chosen *Val inputs are clamped. The clamped values must exist before the scaled
        /// constants are built. RTMin and RTMax must be set before RampupTimeVal is clamped. It
        /// ends by chaining the graph, commutation-table and flag steps, so a single call refreshes
        /// everything.
        /// </summary>
        public void PI_Update()
        {
            // Reference and Gain Limits
            instance.SetV("ControlPanelZENNEDEX", "VIMax", 1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15.0));
            // VIMax, written on the line above, is 1000 * PWMFrequencyVal * N_V / 32768. VIMin
            // divides it by 32768 once more, so the two limits always differ by that factor.
            // Example: PWMFrequencyVal 20 and N_V 20 give VIMax = 400000 / 32768 ≈ 12.207 and
            // VIMin ≈ 0.000373.
            instance.SetV("ControlPanelZENNEDEX", "VIMin", instance.GetFloat("ControlPanelZENNEDEX", "VIMax") / (Math.Pow(2.0, 15.0)));
            // Both speed limits equal the nominal speed. They serve only as upper caps for
            // SpeedStartRefVal and SpeedEndRefVal further down; there is no matching lower limit.
            instance.SetV("ControlPanelZENNEDEX", "SSMax", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            instance.SetV("ControlPanelZENNEDEX", "SEMax", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));

            // The ramp type is an exact, case-sensitive string match. Any other value, including
            // an empty or null string, takes the non-linear path. In the linear case FIMax is
            // fixed at 64 and START_RAMP is 1; otherwise START_RAMP is 0 and FIMax follows the PWM
            // frequency.
            if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                instance.SetV("ControlPanelZENNEDEX", "FIMax", 64);
                instance.SetV("ControlAlgoZENNEDEX", "START_RAMP", 1);
            }
            else
            {
                instance.SetV("ControlAlgoZENNEDEX", "START_RAMP", 0);
                // The cap test truncates 2000 * PWMFrequencyVal to int before comparing, while the
                // uncapped branch stores the untruncated product. Example: PWMFrequencyVal 20
                // gives 40000 > 30000, so FIMax becomes 30000. PWMFrequencyVal 10.5 gives 21000,
                // which is stored unchanged.
                if ((int)(2000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) > 30000)
                    instance.SetV("ControlPanelZENNEDEX", "FIMax", 30000);
                else
                    instance.SetV("ControlPanelZENNEDEX", "FIMax", 2000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"));
            }

            // Same ramp test again, this time for the lower frequency-increment limit. Linear
            // ramps get a fixed 0.00004. Otherwise the limit is PWMFrequencyVal / 2^19; at
            // PWMFrequencyVal 20 that is 20 / 524288 ≈ 0.0000381.
            if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                instance.SetV("ControlPanelZENNEDEX", "FIMin", 0.000040);
            }
            else
            {
                instance.SetV("ControlPanelZENNEDEX", "FIMin", (instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / (Math.Pow(2.0, 19.0))));
            }

            // The start frequency cap is ten per pole pair. Example: 4 pole pairs give SFMax 40,
            // so a StartFreqVal of 50 is cut to 40 below.
            instance.SetV("ControlPanelZENNEDEX", "SFMax", 10 * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));

            // AppUserDefined equal to 1 copies the user-entered fields into the twelve *Val keys;
            // any other value copies their Def counterparts into the same twelve keys. Every later
            // formula reads only the *Val keys, so this is the single place that chooses between
            // user and default start-up parameters.
            if (instance.GetInt("ControlPanelZENNEDEX", "AppUserDefined") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "VStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VStartRef"));
                instance.SetV("ControlPanelZENNEDEX", "VEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VEndRef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRef"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentRefVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentRef"));
                instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RampupTime"));
                instance.SetV("ControlPanelZENNEDEX", "StartFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "StartFreq"));
                instance.SetV("ControlPanelZENNEDEX", "EndFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "EndFreq"));
                instance.SetV("ControlPanelZENNEDEX", "CheckFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "CheckFreq"));
                instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIncr"));
                instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIncr"));
                instance.SetV("ControlPanelZENNEDEX", "StartDutyCycVal", instance.GetFloat("ControlPanelZENNEDEX", "StartDutyCyc"));
            }
            else
            {
                // Default branch. Its values pass through the same clamps as user input, so a
                // default lying outside the computed limits is still cut to range.
                instance.SetV("ControlPanelZENNEDEX", "VStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VStartRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "VEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VEndRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentRefVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeDef"));
                instance.SetV("ControlPanelZENNEDEX", "StartFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "StartFreqDef"));
                instance.SetV("ControlPanelZENNEDEX", "EndFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "EndFreqDef"));
                instance.SetV("ControlPanelZENNEDEX", "CheckFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "CheckFreqDef"));
                instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIncrDef"));
                instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIncrDef"));
                instance.SetV("ControlPanelZENNEDEX", "StartDutyCycVal", instance.GetFloat("ControlPanelZENNEDEX", "StartDutyCycDef"));
            }
            // Clamps the chosen values into the limits just computed. Each test reads the value
            // back from the window, so a later check sees the result of an earlier one. For
            // VIncrVal and FIncrVal the upper bound is applied first and the lower bound second,
            // so the lower bound wins if both apply. StartFreqVal has only an upper bound.
            if (instance.GetFloat("ControlPanelZENNEDEX", "StartFreqVal") > instance.GetFloat("ControlPanelZENNEDEX", "SFMax"))
            {
                instance.SetV("ControlPanelZENNEDEX", "StartFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "SFMax"));
            }
            // Keeps the voltage increment within [VIMin, VIMax]. VOLT_INC later divides by
            // VIncrVal, and with positive limits this range keeps that divisor above zero.
            if (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") > instance.GetFloat("ControlPanelZENNEDEX", "VIMax"))
            {
                instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIMax"));
            }
            // Keeps the frequency increment within [FIMin, FIMax]. In linear mode that is
            // [0.00004, 64], which keeps 64 / FIncrVal in FREQ_INC between 1 and 1,600,000.
            if (instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal") > instance.GetFloat("ControlPanelZENNEDEX", "FIMax"))
            {
                instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIMax"));
            }
            if (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") < instance.GetFloat("ControlPanelZENNEDEX", "VIMin"))
            {
                instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIMin"));
            }
            // The lower bound matters for division: FREQ_INC divides by FIncrVal in both ramp
            // modes. FIMin is positive in linear mode and whenever PWMFrequencyVal is positive
            // otherwise.
            if (instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal") < instance.GetFloat("ControlPanelZENNEDEX", "FIMin"))
            {
                instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIMin"));
            }
            // Speed references are capped from above at nominal speed only. Zero or negative
            // values pass through unchanged into MOTOR_START_REF and MOTOR_END_REF.
            if (instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") > instance.GetFloat("ControlPanelZENNEDEX", "SSMax"))
                instance.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SSMax"));
            if (instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") > instance.GetFloat("ControlPanelZENNEDEX", "SEMax"))
                instance.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SEMax"));

            // Hexadecimal values
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT", (int)(Math.Pow(10, 7) / (instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") * instance.GetFloat("ControlAlgoZENNEDEX", "T12Clk") * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"))));
            // SPEED_CONSTANT, written just above, is (int)(10^7 / (PolePairsVal * T12Clk *
            // SpeedRes)). This line scales it by 6 * PolePairsVal and divides by 2^SPEED_TIME_DIV,
            // then truncates. Example: SPEED_CONSTANT 1001, 2 pole pairs and SPEED_TIME_DIV 4 give
            // 12012 / 16 = 750.75, stored as 750.
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV", (int)(instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT") * 6 * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") / Math.Pow(2, instance.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV"))));
            // Multiplies the truncated average constant back by 2^SPEED_TIME_DIV, which gives the
            // scaled product rounded down to a multiple of that power. Continuing the example: 750
            // * 16 = 12000, so the remainder of 12 from 12012 is dropped.
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV_FACTOR", instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV") * Math.Pow(2, instance.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV")));
            // Voltage references are scaled so that N_V maps to 32768, then truncated. Example:
            // VStartRefVal 12 with N_V 24 gives 12 * 32768 / 24 = 16384.
            instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            // The current reference uses the drive section's N_I as its full scale. Example:
            // CurrentRefVal 2 with N_I 8 gives 8192.
            instance.SetV("ControlPanelZENNEDEX", "MOTOR_CURRENT_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentRefVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("DriveZENNEDEX", "N_I")));

            // Picks default PI gains from the first of SCH, CCH, SCCH, SCCB, SCB and CCB that
            // equals 1. The single-loop branches write only their own gain pair, so the other pair
            // keeps whatever Def value the window already held. When none of the six flags is 1,
            // all four defaults become 1.
            if (instance.GetInt("ControlAlgoZENNEDEX", "SCH") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 0.25);
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.001);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CCH") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.6);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000031);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1)
            {
                // Both gain pairs are set in this branch and the one after it, since each runs a
                // speed loop and a current loop together.
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.007813);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.125);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000153);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCB") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.0039065);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.25);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.0000306);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCB") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 1);
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.00195325);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CCB") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.8);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000031);
            }
            else
            {
                // Neutral fallback: all four defaults are 1 when no mode flag selected a branch.
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 1);
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 1);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 1);
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 1);
            }


            // AppUserPI equal to 1 takes the four gains the user typed. Anything else takes the
            // Def values chosen just above, so that cascade only has an effect in the default
            // case.
            if (instance.GetInt("ControlPanelZENNEDEX", "AppUserPI") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKp"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKi"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKp"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKi"));
            }
            else
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedKpVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKpDef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedKiVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKiDef"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentKpVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKpDef"));
                instance.SetV("ControlPanelZENNEDEX", "CurrentKiVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKiDef"));
            }

            // Proportional gains are scaled by 32768 / 64, which is 512, and then truncated.
            // Example: SpeedKpVal 2 gives 1024, and CurrentKpVal 0.25 gives 128.
            instance.SetV("ControlAlgoZENNEDEX", "SpeedKpHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedKpVal") * Math.Pow(2.0, 15.0) / 64));
            instance.SetV("ControlAlgoZENNEDEX", "CurrentKpHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentKpVal") * Math.Pow(2.0, 15.0) / 64));
            // Integral gains are scaled by 32768 and truncated, so very small gains can reach 0.
            // Example: SpeedKiVal 0.007813 gives 256.02, stored as 256. CurrentKiVal 0.000153
            // gives 5.01, stored as 5.
            instance.SetV("ControlAlgoZENNEDEX", "SpeedKiHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedKiVal") * Math.Pow(2.0, 15.0)));
            instance.SetV("ControlAlgoZENNEDEX", "CurrentKiHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentKiVal") * Math.Pow(2.0, 15.0)));

            // "X4" writes at least four uppercase hex digits, padding with zeros on the left.
            // Example: 1024 becomes "0x0400" and 5 becomes "0x0005". Values above 0xFFFF produce
            // more than four digits.
            instance.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "0x" + instance.GetInt("ControlAlgoZENNEDEX", "SpeedKpHex").ToString("X4"));
            instance.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "0x" + instance.GetInt("ControlAlgoZENNEDEX", "SpeedKiHex").ToString("X4"));
            instance.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "0x" + instance.GetInt("ControlAlgoZENNEDEX", "CurrentKpHex").ToString("X4"));
            instance.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "0x" + instance.GetInt("ControlAlgoZENNEDEX", "CurrentKiHex").ToString("X4"));

            // The start, end and check frequencies all share the factor 1000 * PWMFrequencyVal /
            // 64. Example: StartFreqVal 5 at PWMFrequencyVal 20 gives 100000 / 64 = 1562.5, stored
            // as 1562.
            instance.SetV("ControlPanelZENNEDEX", "START_FREQ", (int)(1000 * instance.GetFloat("ControlPanelZENNEDEX", "StartFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
            instance.SetV("ControlPanelZENNEDEX", "END_FREQUENCY", (int)(1000 * instance.GetFloat("ControlPanelZENNEDEX", "EndFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
            instance.SetV("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", (int)(1000 * instance.GetFloat("ControlPanelZENNEDEX", "CheckFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
            // Start duty cycle is StartDutyCycVal * DCLinkVoltageVal * 10 / PWMFrequencyVal,
            // truncated. Example: 20, 24 and 20 give 240.
            instance.SetV("ControlPanelZENNEDEX", "START_DUTY_CYC", (int)(instance.GetFloat("ControlPanelZENNEDEX", "StartDutyCycVal") * instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * 10 / instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
            // The 1 is subtracted after truncation. Example: DCLinkVoltageVal 24, PWMFrequencyVal
            // 20, VIncrVal 1 and CPUFrequency 24 give 24 * 400 / 24 = 400, so VOLT_INC is 399. The
            // clamp on VIncrVal earlier keeps its divisor positive.
            instance.SetV("ControlPanelZENNEDEX", "VOLT_INC", (int)(instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * Math.Pow((double)instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"), 2) / (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") * instance.GetFloat("ControlAlgoZENNEDEX", "CPUFrequency"))) - 1);

            // The frequency step depends on the ramp type chosen at the top of the method. Linear
            // ramps use 64 / FIncrVal; other ramps use a square root of the PWM-based ratio.
            if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                // Example: FIncrVal 0.5 gives 64 / 0.5 = 128.
                instance.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int)(64 / instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal")));
            }
            else
            {
                // Raising to the power 0.5 is a square root. Example: PWMFrequencyVal 20 and
                // FIncrVal 10 give sqrt(40000 / 10) = sqrt(4000) ≈ 63.2, stored as 63.
                instance.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int)Math.Pow((2000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal")), 0.5));
            }

            // DELAY is one and a half PWM periods counted in T12Clk units. Example: PWMTime 50 and
            // T12Clk 0.5 give 75 / 0.5 = 150.
            instance.SetV("ControlAlgoZENNEDEX", "DELAY", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * 1.5 / instance.GetFloat("ControlAlgoZENNEDEX", "T12Clk")));
            // Both commutation delays are truncated. At PWMTime 50, DELAY_COMMUT_0 is 62000 / 50 =
            // 1240. DELAY_COMMUT_1, on the next line, is 250 times PWMFrequencyVal, so 5000 at
            // PWMFrequencyVal 20.
            instance.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", (int)(62000.0 / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));
            instance.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", (int)(0.25 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000));
            // The two constants bracket T13Count by 2.5 percent on each side. Example: T13Count
            // 1000 gives 975 and 1025.
            instance.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_1", (int)(0.975 * instance.GetInt("ControlAlgoZENNEDEX", "T13Count")));
            instance.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_2", (int)(1.025 * instance.GetInt("ControlAlgoZENNEDEX", "T13Count")));
            // Half of 10^6 divided by the PWM time. Example: PWMTime 50 gives 10000.
            instance.SetV("ControlAlgoZENNEDEX", "DELAY_TIME_OUT", (int)(0.5 * Math.Pow(10.0, 6.0) / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));


            int graphList = 0x0007;
            // GRAPH_LIST packs the graph selections of the active mode into one integer, with
            // selection n at bit n-1. Voltage mode uses six flags, speed seven, current five and
            // the fallback eight. The mode order matches Graph_Update, so the same flags drive the
            // bit mask and the named slots. Example: speed mode with gphSC1 and gphSC3 set gives 1
            // + 4 = 5. Flag values other than 0 or 1 spill into neighbouring bits.
            if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                graphList = instance.GetInt("ControlPanelZENNEDEX", "gphVC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphVC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphVC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphVC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphVC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphVC6");
                instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                graphList = instance.GetInt("ControlPanelZENNEDEX", "gphSC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphSC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphSC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphSC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphSC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphSC6") + 64 * instance.GetInt("ControlPanelZENNEDEX", "gphSC7");
                instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1)
            {
                graphList = instance.GetInt("ControlPanelZENNEDEX", "gphCC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphCC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphCC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphCC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphCC5");
                instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else
            {
                // The fallback runs whenever none of the three single-mode flags is 1. With at
                // most eight flags of 0 or 1, the mask stays at or below 255.
                graphList = instance.GetInt("ControlPanelZENNEDEX", "gphSCC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC6") + 64 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC7") + 128 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC8");
                instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            // The mask is written as four hex digits and split into two byte strings. Example: 5
            // becomes "0005", so the low byte is "0x05" from characters 2 and 3 and the high byte
            // is "0x00" from characters 0 and 1. The split relies on exactly four digits, which
            // holds for values from 0 to 65535.
            instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX", instance.GetInt("ControlAlgoZENNEDEX", "GRAPH_LIST").ToString("X4"));
            instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_L", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(2, 2));
            instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_H", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(0, 2));

            // Weights the four mode flags 1, 2, 3 and 4. When exactly one flag is 1 the code is 1
            // to 4, for example 3 for current control alone, written below as "0x03".
            instance.SetV("DriveZENNEDEX", "STECKER_CODE1L", (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL")) + 2 * (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL")) + 3 * (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL")) + 4 * (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL")));
            instance.SetV("DriveZENNEDEX", "STECKER_CODE1_L", "0x" + instance.GetInt("DriveZENNEDEX", "STECKER_CODE1L").ToString("X2"));

            // StartR mirrors the START_RAMP value chosen earlier: 1 for a linear ramp, 0
            // otherwise. It is recomputed here from the same string.
            int StartR;
            if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                StartR = 1;
            }
            else
            {
                StartR = 0;
            }

            // Builds a byte with the flag weighted 32 in bit 5, SDCC in bit 4 and the ramp bit in
            // bit 0. Example: the bit-5 flag set and a linear ramp give 33, written as "0x21".
            // SDCC alone with a non-linear ramp gives "0x10".
            instance.SetV("DriveZENNEDEX", "STECKER_CODE1H", (32 * (instance.GetInt("ControlAlgoZENNEDEX", "KEIL")) + (16 * (instance.GetInt("ControlAlgoZENNEDEX", "SDCC"))) + StartR));
            instance.SetV("DriveZENNEDEX", "STECKER_CODE1_H", "0x" + instance.GetInt("DriveZENNEDEX", "STECKER_CODE1H").ToString("X2"));
            // Bit 4 is always set, with HALL in bit 0 and BEMF in bit 1. Example: HALL alone gives
            // 17, written as "0x11"; BEMF alone gives "0x12". The low byte of this second code is
            // the fixed string "0x01".
            instance.SetV("DriveZENNEDEX", "STECKER_CODE2H", 16 + ((instance.GetInt("ControlAlgoZENNEDEX", "HALL")) + 2 * (instance.GetInt("ControlAlgoZENNEDEX", "BEMF"))));
            instance.SetV("DriveZENNEDEX", "STECKER_CODE2_L", "0x01");
            instance.SetV("DriveZENNEDEX", "STECKER_CODE2_H", "0x" + instance.GetInt("DriveZENNEDEX", "STECKER_CODE2H").ToString("X2"));

            // Both CAN rates scale the PWM frequency by a rate setting and divide by
            // SwitchCounter, then truncate. Example: PWMFrequencyVal 20, GraphRate 5 and
            // SwitchCounter 10 give 10.
            instance.SetV("ControlAlgoZENNEDEX", "CAN_MO3_RATE", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetInt("ControlAlgoZENNEDEX", "GraphRate") / instance.GetInt("ControlAlgoZENNEDEX", "SwitchCounter")));
            instance.SetV("ControlAlgoZENNEDEX", "CAN_MO1_RATE", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetInt("ControlAlgoZENNEDEX", "GUIRate") / instance.GetInt("ControlAlgoZENNEDEX", "SwitchCounter")));

            // Ramp-time limits depend on the control mode. Voltage control derives both from N_V
            // and the PWM time, with RTMin exactly RTMax / 32768. Every other mode derives them
            // from SpeedRes and caps RTMax at 30000.
            if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "RTMax", Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / (instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * Math.Pow(2.0, 15.0)));
                instance.SetV("ControlPanelZENNEDEX", "RTMin", instance.GetFloat("ControlPanelZENNEDEX", "RTMax") / (Math.Pow(2.0, 15.0)));
            }
            else
            {
                // Example for the non-voltage path: PWMFrequencyVal 20 and SpeedRes 10 give RTMin
                // = 200000 / 32768 ≈ 6.10. With PWMTime 50 the uncapped maximum is 10^7 / 50 =
                // 200000, which is above 30000, so RTMax becomes 30000.
                instance.SetV("ControlPanelZENNEDEX", "RTMin", 1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / (Math.Pow(2.0, 15.0)));
                if ((Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime")) > 30000)
                {
                    instance.SetV("ControlPanelZENNEDEX", "RTMax", 30000);
                }
                else
                {
                    instance.SetV("ControlPanelZENNEDEX", "RTMax", Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"));
                }
            }
            // RampupTimeVal is clamped to RTMax first and RTMin second, so the lower bound wins if
            // both apply. The >= test rewrites a value already equal to RTMax with the same
            // number. The clamp runs after both limits exist and before the ramp counts below
            // divide by RampupTimeVal.
            if (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") >= instance.GetFloat("ControlPanelZENNEDEX", "RTMax")) instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RTMax"));
            if (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") < instance.GetFloat("ControlPanelZENNEDEX", "RTMin")) instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));

            // Speed ramp count is 10^6 * SpeedRes / (RampupTimeVal * PWMTime), truncated. Example:
            // SpeedRes 10, PWMTime 50 and RampupTimeVal 100 give 10^7 / 5000 = 2000. At the capped
            // RTMax of 30000 the same inputs give 6.67, stored as 6.
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", (int)(Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"))));
            // In voltage mode this count equals RTMax / RampupTimeVal, since it shares RTMax's
            // numerator and denominator terms. A ramp time clamped to RTMax therefore gives a
            // count of about 1, and shorter ramp times give proportionally larger counts.
            instance.SetV("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", (int)(Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / (Math.Pow(2.0, 15.0) * instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"))));

            // Controller output limits. In speed mode the speed limit is 98 percent of T13Count.
            // In any other mode it is derived from I_MAX instead. Both lower limits are 0.
            if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int)(instance.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98));
                instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
            }
            else
            {
                // Example: I_MAX 10 gives 2.5 * 32768 / 10 = 8192.
                instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int)(2.5 * Math.Pow(2.0, 15.0) / instance.GetFloat("DriveZENNEDEX", "I_MAX")));
                instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
            }
            // The current limit is 98 percent of T13Count in every mode. Example: T13Count 1000
            // gives 980.
            instance.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", (int)(instance.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98));
            instance.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", 0);


            // Sets the start and end references by mode. Voltage control scales the voltage
            // references by 32768 / N_V and sets PI_CODE_BLOCK to false. Every other mode divides
            // the speed references by SpeedRes and sets PI_CODE_BLOCK to true.
            if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
                instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
                instance.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", false);
            }
            else
            {
                // Example: SpeedStartRefVal 1000 with SpeedRes 10 gives a reference of 100.
                instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
                instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
                instance.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", true);
            }

            // Nominal speed in SpeedRes steps, truncated. SPEED_POT_SCALE below copies this key,
            // so this line has to run before it. Example: NomSpeedVal 3000 with SpeedRes 10 gives
            // 300.
            instance.SetV("ControlPanelZENNEDEX", "SPEED_MAX_TARGET", (int)(instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
            // Half the pulse period, truncated; an odd period of 1001 gives 500.
            instance.SetV("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", (int)(0.5 * instance.GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD")));

            // The nominal speed is also split into two byte strings the same way as GRAPH_LIST.
            // Example: 3000 becomes "0BB8", so the low byte is "0xB8" and the high byte is "0x0B".
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX", instance.GetInt("ControlAlgoZENNEDEX", "GUI_SPEED_MAX").ToString("X4"));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_L", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX").Substring(2, 2));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_H", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX").Substring(0, 2));

            // Same four-digit split applied to SPEED_MAX_TARGET. Example: 300 becomes "012C",
            // giving "0x2C" and "0x01".
            instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE", instance.GetInt("ControlPanelZENNEDEX", "SPEED_MAX_TARGET"));
            instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX", instance.GetInt("ControlPanelZENNEDEX", "SPEED_POT_SCALE").ToString("X4"));
            instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_L", "0x" + instance.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(2, 2));
            instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_H", "0x" + instance.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(0, 2));

            // API normalisation values. API_NORM_SPEED keeps SpeedRes unrounded. API_NORM_VOLTAGE
            // is counts per unit of N_V. API_MAX_VOLTAGE is the DC-link voltage on the same 32768
            // scale. Example: N_V 24 and DCLinkVoltageVal 24 give 1365 and 32768.
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"));
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", (int)(Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            instance.SetV("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", (int)(instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * Math.Pow(2.0, 15.0) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            // Same expression as VIMax but truncated to int. API_NORM_VOLTAGE_INC further down
            // repeats it. With PWMFrequencyVal 20 and N_V 20, both are 12.
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", (int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15.0)));
            // The current counterparts use N_I from the drive section. Example: N_I 8 gives 4096
            // counts per unit, and I_MAX 10 gives API_MAX_CURRENT 40960.
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_CURRENT", (int)(Math.Pow(2.0, 15.0) / instance.GetFloat("DriveZENNEDEX", "N_I")));
            instance.SetV("ControlPanelZENNEDEX", "API_MAX_CURRENT", (int)(instance.GetFloat("DriveZENNEDEX", "I_MAX") * Math.Pow(2.0, 15.0) / instance.GetFloat("DriveZENNEDEX", "N_I")));
            instance.SetV("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", (int)(instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000));
            // The lower ramp limits keep RTMin's fractional value, while the upper ones are
            // truncated to int. The voltage pair further down copies the same RTMin and RTMax,
            // whichever mode computed them.
            instance.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));
            instance.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", (int)instance.GetFloat("ControlPanelZENNEDEX", "RTMax"));

            // Back-EMF scaling. The frequency norm shares the 1000 / 64 factor of START_FREQ,
            // giving 312 at PWMFrequencyVal 20. The increment norm is the non-linear FREQ_INC
            // formula with FIncrVal 1, giving sqrt(40000) = 200.
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", (int)(1000.0 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64.0));
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", (int)Math.Sqrt(2000.0 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
            // Frequency-increment limits are reported as computed earlier. The maximum is
            // truncated to int, and the minimum keeps its fraction because it can be as small as
            // 0.00004.
            instance.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", (int)instance.GetFloat("ControlPanelZENNEDEX", "FIMax"));
            instance.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", instance.GetFloat("ControlPanelZENNEDEX", "FIMin"));
            instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", instance.GetFloat("ControlPanelZENNEDEX", "VIMin"));
            instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", (int)instance.GetFloat("ControlPanelZENNEDEX", "VIMax"));
            instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", (int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15.0)));
            instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));
            instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", (int)instance.GetFloat("ControlPanelZENNEDEX", "RTMax"));

            // PWM frequency times 1000, truncated; 20 gives 20000.
            instance.SetV("ControlPanelZENNEDEX", "API_FREQ", (int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));

            // Turns on speed calculation and current sensing for the modes that need them. No
            // branch ever sets these flags to 0, and voltage control matches no branch, so values
            // left from an earlier call remain.
            if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                instance.SetV("DriveZENNEDEX", "SpeedCalc", 1);
                instance.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1)
            {
                instance.SetV("DriveZENNEDEX", "CurrentSense", 1);
                instance.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL") == 1)
            {
                instance.SetV("DriveZENNEDEX", "SpeedCalc", 1);
                instance.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
                instance.SetV("DriveZENNEDEX", "CurrentSense", 1);
                instance.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
            }

            // The three follow-up steps read only window keys, so they see the mode flags and
            // clamped values written above. Graph_Update also triggers Graph_varUpdate, which
            // means the CAN variable names are current once the first of these calls returns.
            Graph_Update();
            MCMOUT_TableGen();
            Var_CGFlagFn();
        }

        /// <summary>
        /// Fills the three graph slots gphVar1 to gphVar3 with the names of the graph flags that
        /// equal 1 for the active mode, taken in ascending flag number. It then recomputes the CAN
        /// variable names from those slots.
        /// </summary>
        public void Graph_Update()
        {
            // Index of the next free slot; it only counts upward.
            int i = 0;

            // Slots not filled by a selected flag keep these default names. None of them matches a
            // case in Graph_varUpdate, so such a slot leaves its CANMsgVar pair unchanged.
            // Example: speed mode with only gphSC2 set yields gphSC2, g_nv_ref and g_nv_end_ref.
            // The array has three slots, so a fourth selected flag indexes past its end and throws
            // IndexOutOfRangeException.
            string[] Var_List = { "motor_speed", "g_nv_ref", "g_nv_end_ref" };

            // Same mode order as the GRAPH_LIST mask in PI_Update. Here a flag counts only when it
            // equals exactly 1, whereas the mask adds the raw flag values.
            if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC1") == 1)
                {
                    Var_List[i] = "gphVC1";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC2") == 1)
                {
                    Var_List[i] = "gphVC2";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC3") == 1)
                {
                    Var_List[i] = "gphVC3";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC4") == 1)
                {
                    Var_List[i] = "gphVC4";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC5") == 1)
                {
                    Var_List[i] = "gphVC5";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphVC6") == 1)
                {
                    Var_List[i] = "gphVC6";
                    i++;
                }
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC1") == 1)
                {
                    Var_List[i] = "gphSC1";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC2") == 1)
                {
                    Var_List[i] = "gphSC2";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC3") == 1)
                {
                    Var_List[i] = "gphSC3";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC4") == 1)
                {
                    Var_List[i] = "gphSC4";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC5") == 1)
                {
                    Var_List[i] = "gphSC5";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC6") == 1)
                {
                    Var_List[i] = "gphSC6";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSC7") == 1)
                {
                    Var_List[i] = "gphSC7";
                    i++;
                }
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1)
            {
                if (instance.GetInt("ControlPanelZENNEDEX", "gphCC1") == 1)
                {
                    Var_List[i] = "gphCC1";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphCC2") == 1)
                {
                    Var_List[i] = "gphCC2";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphCC3") == 1)
                {
                    Var_List[i] = "gphCC3";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphCC4") == 1)
                {
                    Var_List[i] = "gphCC4";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphCC5") == 1)
                {
                    Var_List[i] = "gphCC5";
                    i++;
                }
            }
            else
            {
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC1") == 1)
                {
                    Var_List[i] = "gphSCC1";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC2") == 1)
                {
                    Var_List[i] = "gphSCC2";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC3") == 1)
                {
                    Var_List[i] = "gphSCC3";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC4") == 1)
                {
                    Var_List[i] = "gphSCC4";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC5") == 1)
                {
                    Var_List[i] = "gphSCC5";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC6") == 1)
                {
                    Var_List[i] = "gphSCC6";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC7") == 1)
                {
                    Var_List[i] = "gphSCC7";
                    i++;
                }
                if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC8") == 1)
                {
                    Var_List[i] = "gphSCC8";
                    i++;
                }
            }

            // The slot names must be written before Graph_varUpdate runs, because that method
            // reads them back from the window rather than receiving the array.
            instance.SetV("ControlPanelZENNEDEX", "gphVar1", Var_List[0]);
            instance.SetV("ControlPanelZENNEDEX", "gphVar2", Var_List[1]);
            instance.SetV("ControlPanelZENNEDEX", "gphVar3", Var_List[2]);


            Graph_varUpdate();
        }

        /// <summary>
        /// Maps each graph slot to a firmware variable name and stores it as a pair of CAN message
        /// entries. Slot 1 fills CANMsgVar0 and CANMsgVar1, slot 2 fills 2 and 3, and slot 3 fills
        /// 4 and 5. One entry of each pair gets the base name and the other gets the same name with
        /// "+1". The compiler flag tested first decides which entry gets which.
        /// </summary>
        public void Graph_varUpdate()
        {
            if (instance.GetInt("ControlAlgoZENNEDEX", "KEIL_COMPILER") == 1)
            {
                // Slot 1 lookup. A slot name that matches no case, including the default names
                // from Graph_Update, falls to default and leaves CANMsgVar0 and CANMsgVar1 as they
                // were.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar1"))
                {
                    case "gphSCC1":
                        // The first graph of every mode is the speed value. When HALL is 1 it uses
                        // g_speed_CC60; otherwise it uses motor_speed. The same choice repeats in
                        // every gph*1 case of all six tables.
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    // In the speed-and-current fallback the two controller outputs are separate
                    // variables, g_pi_controller_speed_out and g_pi_controller_current_out. The
                    // single-loop modes, gphSC7 and gphCC5, use the one shared
                    // g_pi_controller_out.
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out+1");
                        break;
                    // Voltage-mode graphs 2 and 3 map to g_nv_ref and g_nv_end_ref. Those names
                    // only become CAN variables through these cases, not through the default slot
                    // names, which are never case labels.
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out+1");
                        break;
                    // Unknown slot names change nothing, so a stale CAN assignment survives when a
                    // slot holds a default name.
                    default:
                        break;
                }
                // Slot 2 uses the same case table, written into CANMsgVar2 and CANMsgVar3. The
                // mapping exists six times in this method, once per slot in each compiler branch,
                // so a change to one name must be repeated in all six tables.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar2"))
                {
                    case "gphSCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");

                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out+1");
                        break;
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out+1");
                        break;
                    default:
                        break;
                }
                // Slot 3 writes CANMsgVar4 and CANMsgVar5 using the same table.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar3"))
                {
                    case "gphSCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_out+1");
                        break;
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_out+1");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Other compiler setting: the same tables with the pair order reversed. The odd
                // entry, here CANMsgVar1, gets the base name and the even entry gets the "+1"
                // name.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar1"))
                {
                    case "gphSCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out+1");
                        break;
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out+1");
                        break;
                    default:
                        break;
                }
                // Slot 2 with the reversed order: the base name goes to CANMsgVar3 and the "+1"
                // name to CANMsgVar2.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar2"))
                {
                    case "gphSCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");

                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out+1");
                        break;
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out+1");
                        break;
                    default:
                        break;
                }
                // Slot 3 with the reversed order: the base name goes to CANMsgVar5 and the "+1"
                // name to CANMsgVar4.
                switch (instance.GetString("ControlPanelZENNEDEX", "gphVar3"))
                {
                    case "gphSCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed+1");
                        }
                        break;
                    case "gphSCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_ref+1");
                        break;
                    case "gphSCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_end_ref+1");
                        break;
                    case "gphSCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current+1");
                        break;
                    case "gphSCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphSCC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphSCC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_speed_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_speed_out+1");
                        break;
                    case "gphSCC8":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_current_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_current_out+1");
                        break;
                    case "gphSC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed+1");
                        }
                        break;
                    case "gphSC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_ref+1");
                        break;
                    case "gphSC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_end_ref+1");
                        break;
                    case "gphSC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current+1");
                        break;
                    case "gphSC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphSC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphSC7":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_out+1");
                        break;
                    case "gphVC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed+1");
                        }
                        break;
                    case "gphVC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_nv_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_nv_ref+1");
                        break;
                    case "gphVC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_nv_end_ref");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_nv_end_ref+1");
                        break;
                    case "gphVC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current+1");
                        break;
                    case "gphVC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphVC6":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphCC1":
                        if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
                        }
                        else
                        {
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "motor_speed");
                            instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "motor_speed+1");
                        }
                        break;
                    case "gphCC2":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_current");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_current+1");
                        break;
                    case "gphCC3":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphCC4":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_duty_cyc");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_duty_cyc+1");
                        break;
                    case "gphCC5":
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_pi_controller_out");
                        instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_pi_controller_out+1");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds two 16-entry lookup tables indexed by a 3-bit Hall value. It first packs six
        /// 6-bit output words, one per commutation step, and parses six binary Hall pattern strings
        /// listed in step order. For each Hall value 1 to 6 it records the pattern of the next step
        /// and of the previous step in that order. Table_1 to Table_6 and Table_9 to Table_14 are
        /// then filled from those neighbours. Entries 0, 7, 8 and 15 are fixed at "0x00".
        /// </summary>
        public void MCMOUT_TableGen()
        {

            // Each output word packs six 0/1 settings: COUT62 in bit 5, CC62 in bit 4, COUT61 in
            // bit 3, CC61 in bit 2, COUT60 in bit 1 and CC60 in bit 0. Example: CC60 = 1 and
            // COUT61 = 1 with the rest 0 give 1 + 8 = 9.
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_1", instance.GetInt("SensorZENNEDEX", "COUT62_1") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_1") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_1") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_1") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_1") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_1") * Math.Pow(2, 0));
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_2", instance.GetInt("SensorZENNEDEX", "COUT62_2") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_2") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_2") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_2") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_2") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_2") * Math.Pow(2, 0));
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_3", instance.GetInt("SensorZENNEDEX", "COUT62_3") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_3") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_3") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_3") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_3") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_3") * Math.Pow(2, 0));
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_4", instance.GetInt("SensorZENNEDEX", "COUT62_4") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_4") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_4") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_4") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_4") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_4") * Math.Pow(2, 0));
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_5", instance.GetInt("SensorZENNEDEX", "COUT62_5") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_5") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_5") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_5") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_5") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_5") * Math.Pow(2, 0));
            instance.SetV("SensorZENNEDEX", "MCMOUT_bin_6", instance.GetInt("SensorZENNEDEX", "COUT62_6") * Math.Pow(2, 5) + instance.GetInt("SensorZENNEDEX", "CC62_6") * Math.Pow(2, 4) + instance.GetInt("SensorZENNEDEX", "COUT61_6") * Math.Pow(2, 3) + instance.GetInt("SensorZENNEDEX", "CC61_6") * Math.Pow(2, 2) + instance.GetInt("SensorZENNEDEX", "COUT60_6") * Math.Pow(2, 1) + instance.GetInt("SensorZENNEDEX", "CC60_6") * Math.Pow(2, 0));

            // Two-digit hex with a "0x" prefix. Example: 9 becomes "0x09" and 36 becomes "0x24".
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_1", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_1").ToString("X2"));
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_2", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_2").ToString("X2"));
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_3", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_3").ToString("X2"));
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_4", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_4").ToString("X2"));
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_5", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_5").ToString("X2"));
            instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_6", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_6").ToString("X2"));

            // Hall patterns are stored as binary digit strings and converted to integers. Example:
            // "101" becomes 5 and "011" becomes 3.
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_1", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern1")));
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_2", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern2")));
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_3", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern3")));
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_4", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern4")));
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_5", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern5")));
            instance.SetV("SensorZENNEDEX", "HALL_Pattern_6", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern6")));

            // HallArray[i] is the Hall value seen at step i and MCMOUT_Hex[i] is the output word
            // for that step. The two arrays share the same index.
            int[] HallArray = { instance.GetInt("SensorZENNEDEX", "HALL_Pattern_1"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_2"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_3"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_4"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_5"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_6") };
            string[] MCMOUT_Hex = { instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_1"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_2"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_3"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_4"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_5"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_6") };

            // Indexed by table position (1 to 6 and 9 to 14), not by step. Each entry holds the
            // neighbouring Hall value found for that position. Positions that are never matched
            // stay 0.
            int[] Hall_val = new int[16];
            // Snapshot of the ordered output table. Entry 0 stays "0x00" and serves every table
            // position whose Hall value never appeared. Entries 1 to 14 are overwritten further
            // down, and entry 15 stays "0x00".
            string[] OrdTable_list = { "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00", "0x00" };
            // Position 0 of both the expected-pattern list and the ordered table is a fixed zero
            // entry.
            instance.SetV("SensorZENNEDEX", "Hall_Exp0", "0x00");

            instance.SetV("SensorZENNEDEX", "OrdTable_0", "0x00");
            int i = 0;
            // Forward pass. For a step i whose Hall value v is 1 to 6, it records the value of the
            // following step, wrapping from step 5 to step 0, as Hall_Exp v. It also stores the
            // output word of step i as OrdTable_v. Values 0 or 7 match no test and are skipped. If
            // a value repeats, the later step overwrites. Example: HallArray 1,3,2,6,4,5 gives
            // Hall_Exp1 "0x03" and Hall_Exp5 "0x01".
            for (i = 0; i <= 5; i++)
            {
                if (HallArray[i] == 1)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp1", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[1] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_1", MCMOUT_Hex[i % 6]);
                }

                if (HallArray[i] == 2)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp2", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[2] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_2", MCMOUT_Hex[i % 6]);
                }

                if (HallArray[i] == 3)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp3", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[3] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_3", MCMOUT_Hex[i % 6]);
                }

                if (HallArray[i] == 4)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp4", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[4] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_4", MCMOUT_Hex[i % 6]);
                }

                if (HallArray[i] == 5)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp5", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[5] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_5", MCMOUT_Hex[i % 6]);
                }

                if (HallArray[i] == 6)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp6", "0x" + HallArray[(i + 1) % 6].ToString("X2"));
                    Hall_val[6] = HallArray[(i + 1) % 6];
                    instance.SetV("SensorZENNEDEX", "OrdTable_6", MCMOUT_Hex[i % 6]);
                }
            }

            // Positions 7 and 8 separate the forward half from the reverse half and are fixed at
            // zero.
            instance.SetV("SensorZENNEDEX", "Hall_Exp7", "0x00");
            instance.SetV("SensorZENNEDEX", "Hall_Exp8", "0x00");

            i = 0;
            // Reverse pass. (i + 5) % 6 is the previous step, wrapping from step 0 to step 5. The
            // result goes to positions 9 to 14, at 8 plus the Hall value. Example: with HallArray
            // 1,3,2,6,4,5, value 1 at step 0 looks back to step 5, so Hall_Exp9 is "0x05".
            for (i = 0; i <= 5; i++)
            {
                if (HallArray[i] == 1)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp9", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[9] = HallArray[(i + 5) % 6];
                }

                if (HallArray[i] == 2)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp10", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[10] = HallArray[(i + 5) % 6];
                }

                if (HallArray[i] == 3)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp11", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[11] = HallArray[(i + 5) % 6];
                }

                if (HallArray[i] == 4)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp12", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[12] = HallArray[(i + 5) % 6];
                }

                if (HallArray[i] == 5)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp13", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[13] = HallArray[(i + 5) % 6];
                }

                if (HallArray[i] == 6)
                {
                    instance.SetV("SensorZENNEDEX", "Hall_Exp14", "0x" + HallArray[(i + 5) % 6].ToString("X2"));
                    Hall_val[14] = HallArray[(i + 5) % 6];
                }
            }

            // Position 15 closes the reverse half with a fixed zero.
            instance.SetV("SensorZENNEDEX", "Hall_Exp15", "0x00");

            // The reverse half of the ordered table mirrors the forward half, so OrdTable_(8+k)
            // holds OrdTable_(7-k). This must run after the forward pass has written OrdTable_1 to
            // OrdTable_6.
            instance.SetV("SensorZENNEDEX", "OrdTable_9", instance.GetString("SensorZENNEDEX", "OrdTable_6"));
            instance.SetV("SensorZENNEDEX", "OrdTable_10", instance.GetString("SensorZENNEDEX", "OrdTable_5"));
            instance.SetV("SensorZENNEDEX", "OrdTable_11", instance.GetString("SensorZENNEDEX", "OrdTable_4"));
            instance.SetV("SensorZENNEDEX", "OrdTable_12", instance.GetString("SensorZENNEDEX", "OrdTable_3"));
            instance.SetV("SensorZENNEDEX", "OrdTable_13", instance.GetString("SensorZENNEDEX", "OrdTable_2"));
            instance.SetV("SensorZENNEDEX", "OrdTable_14", instance.GetString("SensorZENNEDEX", "OrdTable_1"));
            instance.SetV("SensorZENNEDEX", "OrdTable_15", "0x00");

            // Copies the ordered table back into the array so it can be indexed by number.
            // OrdTable_7 and OrdTable_8 are not written in this method, so their current window
            // values are taken.
            OrdTable_list[1] = instance.GetString("SensorZENNEDEX", "OrdTable_1");
            OrdTable_list[2] = instance.GetString("SensorZENNEDEX", "OrdTable_2");
            OrdTable_list[3] = instance.GetString("SensorZENNEDEX", "OrdTable_3");
            OrdTable_list[4] = instance.GetString("SensorZENNEDEX", "OrdTable_4");
            OrdTable_list[5] = instance.GetString("SensorZENNEDEX", "OrdTable_5");
            OrdTable_list[6] = instance.GetString("SensorZENNEDEX", "OrdTable_6");
            OrdTable_list[7] = instance.GetString("SensorZENNEDEX", "OrdTable_7");
            OrdTable_list[8] = instance.GetString("SensorZENNEDEX", "OrdTable_8");
            OrdTable_list[9] = instance.GetString("SensorZENNEDEX", "OrdTable_9");
            OrdTable_list[10] = instance.GetString("SensorZENNEDEX", "OrdTable_10");
            OrdTable_list[11] = instance.GetString("SensorZENNEDEX", "OrdTable_11");
            OrdTable_list[12] = instance.GetString("SensorZENNEDEX", "OrdTable_12");
            OrdTable_list[13] = instance.GetString("SensorZENNEDEX", "OrdTable_13");
            OrdTable_list[14] = instance.GetString("SensorZENNEDEX", "OrdTable_14");

            // Table_v is the ordered-table entry at the next step's Hall value, which is the
            // output word of the step after v. Example with HallArray 1,3,2,6,4,5: Hall_val[1] is
            // 3, and OrdTable_3 came from step 1, so Table_1 is MCMOUT_Hex_2. If v never appeared,
            // Hall_val[v] is 0 and the entry is "0x00".
            instance.SetV("SensorZENNEDEX", "Table_0", "0x00");
            instance.SetV("SensorZENNEDEX", "Table_1", OrdTable_list[Hall_val[1]]);
            instance.SetV("SensorZENNEDEX", "Table_2", OrdTable_list[Hall_val[2]]);
            instance.SetV("SensorZENNEDEX", "Table_3", OrdTable_list[Hall_val[3]]);
            instance.SetV("SensorZENNEDEX", "Table_4", OrdTable_list[Hall_val[4]]);
            instance.SetV("SensorZENNEDEX", "Table_5", OrdTable_list[Hall_val[5]]);
            instance.SetV("SensorZENNEDEX", "Table_6", OrdTable_list[Hall_val[6]]);
            instance.SetV("SensorZENNEDEX", "Table_7", "0x00");
            instance.SetV("SensorZENNEDEX", "Table_8", "0x00");
            // The reverse half indexes 8 plus the previous step's Hall value, and through the
            // mirror that entry equals OrdTable_(7 - previous). Example: Hall_val[9] = 5 selects
            // entry 13, which is OrdTable_2. A value that never appeared gives index 8, which is
            // OrdTable_8 as read from the window. Indexes stay inside the 16 entries only while
            // neighbouring Hall values are at most 15 here and at most 7 in the forward half.
            instance.SetV("SensorZENNEDEX", "Table_9", OrdTable_list[8 + Hall_val[9]]);
            instance.SetV("SensorZENNEDEX", "Table_10", OrdTable_list[8 + Hall_val[10]]);
            instance.SetV("SensorZENNEDEX", "Table_11", OrdTable_list[8 + Hall_val[11]]);
            instance.SetV("SensorZENNEDEX", "Table_12", OrdTable_list[8 + Hall_val[12]]);
            instance.SetV("SensorZENNEDEX", "Table_13", OrdTable_list[8 + Hall_val[13]]);
            instance.SetV("SensorZENNEDEX", "Table_14", OrdTable_list[8 + Hall_val[14]]);
            instance.SetV("SensorZENNEDEX", "Table_15", "0x00");
        }

        /// <summary>
        /// Parses a string of binary digits with Convert.ToInt64 in base 2. Characters other than 0
        /// and 1 throw FormatException.
        /// </summary>
        private int ToDecimal(string bin)
        {
            long temp = Convert.ToInt64(bin, 2);
            // The parsed 64-bit value is cast to int. Patterns of up to 31 digits keep their
            // value; longer ones lose their high bits in the default unchecked context.
            int val = (int)temp;
            return val;
        }

        /// <summary>
        /// Marks derived keys with one of two flag strings, "CG" or "ND". The choice depends on the
        /// sensor mode and on the control-mode flags. Computed values are not touched; only SetFlag
        /// is called.
        /// </summary>
        public void Var_CGFlagFn()
        {
            // HALL equal to 1 marks every back-EMF-related key ND and T13_TIME CG. Any other HALL
            // value gives each of these same keys the opposite flag, so the two branches always
            // cover the same key set.
            if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
            {
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL11", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL12", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL21", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL22", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL31", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL32", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL1", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL2", "ND");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL3", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_1", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_2", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "END_FREQUENCY", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "FREQ_INC", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "VOLT_INC", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "START_DUTY_CYC", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "START_FREQ", "ND");

                // T13_TIME is the one key in this group flagged opposite to the others in both
                // branches.
                instance.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "CG");

                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "ND");

            }
            else
            {
                // Non-Hall branch: the same keys as the Hall branch, each with the opposite flag.
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL11", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL12", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL21", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL22", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL31", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL32", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL1", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL2", "CG");
                instance.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL3", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_1", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_2", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "CG");

                instance.SetFlag("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "END_FREQUENCY", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "FREQ_INC", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "VOLT_INC", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "START_DUTY_CYC", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "START_FREQ", "CG");

                // Opposite of the Hall branch for this key as well: ND here, CG there.
                instance.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "ND");

                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "CG");
            }
            // Mode cascade in the order VCH, SCH, SCCH, CCH, VCB, SCB, CCB, then a fallback; the
            // first flag equal to 1 wins. This order differs from the gain cascade in PI_Update
            // and includes VCH and VCB, so several flags set at once can lead the two methods to
            // different modes. Each branch sets the same 22 keys.
            if (instance.GetInt("ControlAlgoZENNEDEX", "VCH") == 1)
            {
                // START_DUTY_CYCLE_MIN is ND in the four branches whose flag ends in H and CG in
                // the three B branches and in the fallback.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCH") == 1)
            {
                // Speed-only: the speed ramp count, speed gains, speed output limits and speed API
                // keys are CG; the voltage and current keys are ND.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1)
            {
                // Speed-and-current: both gain pairs and both output-limit pairs are CG and the
                // speed API keys are CG. The voltage and current API keys are ND.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CCH") == 1)
            {
                // Current-only: the current gains, current output limits and current API keys are
                // CG, and everything speed- or voltage-related is ND.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "VCB") == 1)
            {
                // Identical to the VCH branch except that START_DUTY_CYCLE_MIN is CG.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "SCB") == 1)
            {
                // Identical to the SCH branch except that START_DUTY_CYCLE_MIN is CG.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (instance.GetInt("ControlAlgoZENNEDEX", "CCB") == 1)
            {
                // Identical to the CCH branch except that START_DUTY_CYCLE_MIN is CG.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");

            }
            else
            {

                // Fallback, also reached when several earlier flags are 0. It matches the SCCH
                // branch except that START_DUTY_CYCLE_MIN is CG.
                instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                instance.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                instance.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");

            }
        }
    }
}
