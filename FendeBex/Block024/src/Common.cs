/*
 * Turns motor-drive settings held in the configuration store into the integer, fixed-point and
 * hex-string constants that are written back to the ControlAlgoZENNEDEX, ControlPanelZENNEDEX and
 * DriveZENNEDEX groups. PI_Update does all the work in a single fixed sequence. It picks user or
 * default start-up and gain values, derives limits from the PWM frequency and the normalisation
 * factors, clamps the chosen values to those limits, and scales the results into integers. It then
 * packs mode flags into bit fields and splits 16-bit values into byte strings. Last, it calls
 * Var_CGFlagFn, which marks groups of keys "ND" or "CG" from the sensor and control-mode flags.
 * The only state shared between steps is the keyed store, so each step depends on the keys written
 * by the steps before it.
 */
namespace FendeBex
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Singleton that derives firmware constants from the values stored in the ControlAlgoZENNEDEX,
    /// ControlPanelZENNEDEX, DriveZENNEDEX and SensorZENNEDEX groups. Every Get and Set goes through CfgWindow, so
    /// later steps read back values that earlier steps in the same call have just written.
    /// </summary>
    public class Common : global::Common.CfgWindow
    {
        /// <summary>
        /// Created eagerly by the static initializer, so every caller of Instance shares this one
        /// object and the same stored keys.
        /// </summary>
        private static Common instance = new Common();

        /// <summary>
        /// Private, so Instance is the only way to reach an object of this class.
        /// </summary>
        private Common()
        {
        }

        public static Common Instance =>
            instance;

        /// <summary>
        /// Recomputes every derived constant from the current settings. Order matters throughout:
        /// the VIMax/VIMin, FIMax/FIMin, SFMax, SSMax/SEMax and RTMax/RTMin limits must exist
        /// before the clamps that read them, and the clamped values must exist before the integer
        /// conversions that read them. Results go through SetV and are read back with
        /// GetFloat/GetInt rather than kept in locals, so moving a line above the SetV it reads
        /// picks up a stale value from an earlier call. The method ends by refreshing the ND/CG
        /// flags.
        /// </summary>
        public void PI_Update()
        {
            // Upper limit for the voltage increment: 1000 × PWMFrequencyVal × N_V / 2^15. The int
            // literal times a float gives a float, and dividing by Math.Pow gives a double that is
            // narrowed back to float. Example: PWMFrequencyVal 20 and N_V 32 give 640000 / 32768 ≈
            // 19.53.
            base.SetV("ControlPanelZENNEDEX", "VIMax", (float) (((0x3e8 * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * base.GetFloat("ControlAlgoZENNEDEX", "N_V")) / Math.Pow(2.0, 15.0)));
            // Lower limit, 2^15 times smaller than VIMax and read back from the store. Continuing
            // the example, 19.53 / 32768 ≈ 0.000596. The value is passed boxed as a double, not
            // narrowed to float as VIMax is.
            base.SetV("ControlPanelZENNEDEX", "VIMin", (object) (base.GetFloat("ControlPanelZENNEDEX", "VIMax") / Math.Pow(2.0, 15.0)));
            // SSMax and SEMax both take the nominal speed; they later cap SpeedStartRefVal and
            // SpeedEndRefVal.
            base.SetV("ControlPanelZENNEDEX", "SSMax", base.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            base.SetV("ControlPanelZENNEDEX", "SEMax", base.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            // The comparison is an exact, case-sensitive string match; any other text, including a
            // differently cased "linear", takes the non-linear path. The same test is repeated
            // further down for FIMin, FREQ_INC and the header byte, and all of these copies must
            // agree.
            if (base.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                // In linear mode the frequency increment is limited to 64. FREQ_INC later computes
                // 64 / FIncrVal, so 64 is the increment that gives a FREQ_INC of 1.
                base.SetV("ControlPanelZENNEDEX", "FIMax", 0x40);
                base.SetV("ControlAlgoZENNEDEX", "START_RAMP", 1);
            }
            else
            {
                base.SetV("ControlAlgoZENNEDEX", "START_RAMP", 0);
                // Non-linear mode caps FIMax at 30000 (0x7530). Example: PWMFrequencyVal 20 gives
                // 2000 × 20 = 40000, which is over the cap, so FIMax becomes 30000.
                // PWMFrequencyVal 10 gives 20000, which is stored unchanged. The test truncates
                // the product to int, but the stored value is the untruncated float.
                if (((int) (2000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))) > 0x7530)
                {
                    base.SetV("ControlPanelZENNEDEX", "FIMax", 0x7530);
                }
                else
                {
                    base.SetV("ControlPanelZENNEDEX", "FIMax", 2000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"));
                }
            }
            // Lower limit for the frequency increment. Linear mode uses a fixed 4E-05. Non-linear
            // mode uses PWMFrequencyVal / 2^19, so 20 gives 20 / 524288 ≈ 3.8E-05.
            if (base.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                base.SetV("ControlPanelZENNEDEX", "FIMin", 4E-05);
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "FIMin", (float) (base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / Math.Pow(2.0, 19.0)));
            }
            // Upper limit for the start frequency: ten per pole pair, so 4 pole pairs allow at
            // most 40.
            base.SetV("ControlPanelZENNEDEX", "SFMax", (float) (10 * base.GetInt("ControlAlgoZENNEDEX", "PolePairsVal")));
            // Only the value 1 selects the user-entered start-up parameters. Every other value,
            // including an unset 0, copies the matching *Def defaults. Both branches fill the same
            // twelve *Val keys, which are the only ones read after this point.
            if (base.GetInt("ControlPanelZENNEDEX", "AppUserDefined") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "VStartRefVal", base.GetFloat("ControlPanelZENNEDEX", "VStartRef"));
                base.SetV("ControlPanelZENNEDEX", "VEndRefVal", base.GetFloat("ControlPanelZENNEDEX", "VEndRef"));
                base.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedStartRef"));
                base.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedEndRef"));
                base.SetV("ControlPanelZENNEDEX", "CurrentRefVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentRef"));
                base.SetV("ControlPanelZENNEDEX", "RampupTimeVal", base.GetFloat("ControlPanelZENNEDEX", "RampupTime"));
                base.SetV("ControlPanelZENNEDEX", "StartFreqVal", base.GetFloat("ControlPanelZENNEDEX", "StartFreq"));
                base.SetV("ControlPanelZENNEDEX", "EndFreqVal", base.GetFloat("ControlPanelZENNEDEX", "EndFreq"));
                base.SetV("ControlPanelZENNEDEX", "CheckFreqVal", base.GetFloat("ControlPanelZENNEDEX", "CheckFreq"));
                base.SetV("ControlPanelZENNEDEX", "VIncrVal", base.GetFloat("ControlPanelZENNEDEX", "VIncr"));
                base.SetV("ControlPanelZENNEDEX", "FIncrVal", base.GetFloat("ControlPanelZENNEDEX", "FIncr"));
                base.SetV("ControlPanelZENNEDEX", "StartDutyCycVal", base.GetFloat("ControlPanelZENNEDEX", "StartDutyCyc"));
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "VStartRefVal", base.GetFloat("ControlPanelZENNEDEX", "VStartRefDef"));
                base.SetV("ControlPanelZENNEDEX", "VEndRefVal", base.GetFloat("ControlPanelZENNEDEX", "VEndRefDef"));
                base.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefDef"));
                base.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefDef"));
                base.SetV("ControlPanelZENNEDEX", "CurrentRefVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentRefDef"));
                base.SetV("ControlPanelZENNEDEX", "RampupTimeVal", base.GetFloat("ControlPanelZENNEDEX", "RampupTimeDef"));
                base.SetV("ControlPanelZENNEDEX", "StartFreqVal", base.GetFloat("ControlPanelZENNEDEX", "StartFreqDef"));
                base.SetV("ControlPanelZENNEDEX", "EndFreqVal", base.GetFloat("ControlPanelZENNEDEX", "EndFreqDef"));
                base.SetV("ControlPanelZENNEDEX", "CheckFreqVal", base.GetFloat("ControlPanelZENNEDEX", "CheckFreqDef"));
                base.SetV("ControlPanelZENNEDEX", "VIncrVal", base.GetFloat("ControlPanelZENNEDEX", "VIncrDef"));
                base.SetV("ControlPanelZENNEDEX", "FIncrVal", base.GetFloat("ControlPanelZENNEDEX", "FIncrDef"));
                base.SetV("ControlPanelZENNEDEX", "StartDutyCycVal", base.GetFloat("ControlPanelZENNEDEX", "StartDutyCycDef"));
            }
            // These clamps run after the *Val keys are filled and the limits are set, and each
            // re-reads the key it may have just replaced. For each increment the upper clamp runs
            // before the lower one, so when a minimum is above its maximum the minimum wins.
            if (base.GetFloat("ControlPanelZENNEDEX", "StartFreqVal") > base.GetFloat("ControlPanelZENNEDEX", "SFMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "StartFreqVal", base.GetFloat("ControlPanelZENNEDEX", "SFMax"));
            }
            if (base.GetFloat("ControlPanelZENNEDEX", "VIncrVal") > base.GetFloat("ControlPanelZENNEDEX", "VIMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "VIncrVal", base.GetFloat("ControlPanelZENNEDEX", "VIMax"));
            }
            if (base.GetFloat("ControlPanelZENNEDEX", "FIncrVal") > base.GetFloat("ControlPanelZENNEDEX", "FIMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "FIncrVal", base.GetFloat("ControlPanelZENNEDEX", "FIMax"));
            }
            // With VIncrVal held at or above VIMin, which is positive whenever PWMFrequencyVal and
            // N_V are positive, the VOLT_INC division below does not divide by zero.
            if (base.GetFloat("ControlPanelZENNEDEX", "VIncrVal") < base.GetFloat("ControlPanelZENNEDEX", "VIMin"))
            {
                base.SetV("ControlPanelZENNEDEX", "VIncrVal", base.GetFloat("ControlPanelZENNEDEX", "VIMin"));
            }
            // Same guard for FIncrVal, the divisor of both FREQ_INC formulas.
            if (base.GetFloat("ControlPanelZENNEDEX", "FIncrVal") < base.GetFloat("ControlPanelZENNEDEX", "FIMin"))
            {
                base.SetV("ControlPanelZENNEDEX", "FIncrVal", base.GetFloat("ControlPanelZENNEDEX", "FIMin"));
            }
            // Speed references are capped only from above, at the nominal speed; nothing here
            // keeps them from going negative.
            if (base.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") > base.GetFloat("ControlPanelZENNEDEX", "SSMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", base.GetFloat("ControlPanelZENNEDEX", "SSMax"));
            }
            if (base.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") > base.GetFloat("ControlPanelZENNEDEX", "SEMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", base.GetFloat("ControlPanelZENNEDEX", "SEMax"));
            }
            // Integer speed constant 10^7 / (PolePairsVal × T12Clk × SpeedRes), truncated.
            // Example: 4 pole pairs, T12Clk 64 and SpeedRes 1 give 10^7 / 256 = 39062.
            base.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT", (int) (Math.Pow(10.0, 7.0) / ((((float) base.GetInt("ControlAlgoZENNEDEX", "PolePairsVal")) * base.GetFloat("ControlAlgoZENNEDEX", "T12Clk")) * base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"))));
            // Scales the speed constant by 6 × PolePairsVal and divides by 2^SPEED_TIME_DIV, so
            // SPEED_TIME_DIV must already be stored. The two products are int arithmetic and only
            // the division is in double. Example: 39062 × 6 × 4 = 937488; with SPEED_TIME_DIV 4
            // that is 937488 / 16 = 58593.
            base.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV", (int) (((base.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT") * 6) * base.GetInt("ControlAlgoZENNEDEX", "PolePairsVal")) / Math.Pow(2.0, (double) base.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV"))));
            // Multiplies the averaged constant back by 2^SPEED_TIME_DIV. Because SPEED_CONSTANT_AV
            // was truncated, this only equals SPEED_CONSTANT × 6 × PolePairsVal when that product
            // divides evenly. In the example 58593 × 16 = 937488 again, but a remainder would be
            // lost.
            base.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV_FACTOR", (int) (base.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV") * Math.Pow(2.0, (double) base.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV"))));
            // Voltage references become Q15 counts: value × 32768 / N_V. Example: 12 with N_V 32
            // gives 12288. The mode check near the end of the method writes MOTOR_START_REF and
            // MOTOR_END_REF again, so those later values are what remain after the call.
            base.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int) ((base.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            base.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int) ((base.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            // Current reference in Q15 counts against DriveZENNEDEX's N_I. Example: 2 with N_I 16
            // gives 4096. No later step rewrites this key.
            base.SetV("ControlPanelZENNEDEX", "MOTOR_CURRENT_REF", (int) ((base.GetFloat("ControlPanelZENNEDEX", "CurrentRefVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("DriveZENNEDEX", "N_I")));
            // Picks default PI gains from the first mode flag equal to 1, in the order SCH, CCH,
            // SCCH, SCCB, SCB, CCB. Branches that set only the speed pair or only the current pair
            // leave the other pair at whatever value the store already held. When no flag matches,
            // all four gains are set to 1.
            if (base.GetInt("ControlAlgoZENNEDEX", "SCH") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 0.25);
                base.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.00195325);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CCH") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.6);
                base.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 3.1E-05);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
                base.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.007813);
                base.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.125);
                base.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000153);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCCB") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
                base.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.0039065);
                base.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.25);
                base.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 3.06E-05);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCB") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 0.25);
                base.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.00195325);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CCB") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.8);
                base.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 3.1E-05);
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 1);
                base.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 1);
                base.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 1);
                base.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 1);
            }
            // Only the value 1 selects the user-entered gains; anything else copies the *Def
            // values just chosen above, which is why the default selection has to come first.
            if (base.GetInt("ControlPanelZENNEDEX", "AppUserPI") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedKp"));
                base.SetV("ControlPanelZENNEDEX", "SpeedKiVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedKi"));
                base.SetV("ControlPanelZENNEDEX", "CurrentKpVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentKp"));
                base.SetV("ControlPanelZENNEDEX", "CurrentKiVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentKi"));
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "SpeedKpVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedKpDef"));
                base.SetV("ControlPanelZENNEDEX", "SpeedKiVal", base.GetFloat("ControlPanelZENNEDEX", "SpeedKiDef"));
                base.SetV("ControlPanelZENNEDEX", "CurrentKpVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentKpDef"));
                base.SetV("ControlPanelZENNEDEX", "CurrentKiVal", base.GetFloat("ControlPanelZENNEDEX", "CurrentKiDef"));
            }
            // Proportional gains are stored as value × 2^15 / 64, that is value × 512. Example:
            // SpeedKp 0.25 gives 128, and SCCH's SpeedKp of 2 gives 1024.
            base.SetV("ControlAlgoZENNEDEX", "SpeedKpHex", (int) (base.GetFloat("ControlPanelZENNEDEX", "SpeedKpVal") * (((float) Math.Pow(2.0, 15.0)) / 64f)));
            base.SetV("ControlAlgoZENNEDEX", "CurrentKpHex", (int) (base.GetFloat("ControlPanelZENNEDEX", "CurrentKpVal") * (((float) Math.Pow(2.0, 15.0)) / 64f)));
            // Integral gains are stored as value × 2^15. Example: 0.00195325 × 32768 ≈ 64.004,
            // which truncates to 64, and 3.1E-05 gives about 1.016, which truncates to 1.
            base.SetV("ControlAlgoZENNEDEX", "SpeedKiHex", (int) (base.GetFloat("ControlPanelZENNEDEX", "SpeedKiVal") * ((float) Math.Pow(2.0, 15.0))));
            base.SetV("ControlAlgoZENNEDEX", "CurrentKiHex", (int) (base.GetFloat("ControlPanelZENNEDEX", "CurrentKiVal") * ((float) Math.Pow(2.0, 15.0))));
            // The gains become "0x"-prefixed strings. X4 pads to at least four upper-case hex
            // digits, so 128 becomes "0x0080" and 1024 becomes "0x0400". A value above 0xFFFF
            // produces more than four digits.
            base.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "0x" + base.GetInt("ControlAlgoZENNEDEX", "SpeedKpHex").ToString("X4"));
            base.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "0x" + base.GetInt("ControlAlgoZENNEDEX", "SpeedKiHex").ToString("X4"));
            base.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "0x" + base.GetInt("ControlAlgoZENNEDEX", "CurrentKpHex").ToString("X4"));
            base.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "0x" + base.GetInt("ControlAlgoZENNEDEX", "CurrentKiHex").ToString("X4"));
            // Frequencies become counts of 1000 × freq × PWMFrequencyVal / 64, truncated. Example:
            // StartFreqVal 5 at PWMFrequencyVal 20 gives 100000 / 64 = 1562.5, stored as 1562.
            // StartFreqVal has already been capped at SFMax.
            base.SetV("ControlPanelZENNEDEX", "START_FREQ", (int) (((1000f * base.GetFloat("ControlPanelZENNEDEX", "StartFreqVal")) * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / 64f));
            base.SetV("ControlPanelZENNEDEX", "END_FREQUENCY", (int) (((1000f * base.GetFloat("ControlPanelZENNEDEX", "EndFreqVal")) * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / 64f));
            base.SetV("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", (int) (((1000f * base.GetFloat("ControlPanelZENNEDEX", "CheckFreqVal")) * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / 64f));
            // Start duty count 10 × StartDutyCycVal × DCLinkVoltageVal / PWMFrequencyVal. Example:
            // 20, 24 and 20 give 4800 / 20 = 240.
            base.SetV("ControlPanelZENNEDEX", "START_DUTY_CYC", (int) (((10f * base.GetFloat("ControlPanelZENNEDEX", "StartDutyCycVal")) * base.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal")) / base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
            // Voltage step count DCLinkVoltageVal × PWMFrequencyVal² / (VIncrVal × CPUFrequency),
            // truncated and then reduced by 1. Example: 24 × 400 / (1 × 80) = 120, stored as 119.
            // A larger VIncrVal gives a smaller count.
            base.SetV("ControlPanelZENNEDEX", "VOLT_INC", (((int) ((base.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * ((float) Math.Pow((double) base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"), 2.0))) / (base.GetFloat("ControlPanelZENNEDEX", "VIncrVal") * base.GetFloat("ControlAlgoZENNEDEX", "CPUFrequency")))) - 1));
            // Linear mode gives FREQ_INC = 64 / FIncrVal; for example, 0.5 gives 128 and the FIMax
            // of 64 gives 1. Non-linear mode gives the square root of 2000 × PWMFrequencyVal /
            // FIncrVal, truncated; for example, PWMFrequencyVal 20 and FIncrVal 10 give √4000 ≈
            // 63.2, stored as 63.
            if (base.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                base.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int) (64f / base.GetFloat("ControlPanelZENNEDEX", "FIncrVal")));
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int) Math.Pow((double) ((2000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / base.GetFloat("ControlPanelZENNEDEX", "FIncrVal")), 0.5));
            }
            // Timing constants taken from PWMTime and T12Clk. DELAY is PWMTime × 1.8 / T12Clk, and
            // DELAY_COMMUT_0 is 62000 / PWMTime; PWMTime 50 gives 1240. DELAY_COMMUT_1 is 250 ×
            // PWMFrequencyVal, so 20 gives 5000.
            base.SetV("ControlAlgoZENNEDEX", "DELAY", (int) ((base.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * 1.8f) / base.GetFloat("ControlAlgoZENNEDEX", "T12Clk")));
            base.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", (int) (62000f / base.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));
            base.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", (int) ((0.25f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * 1000f));
            // Two bounds set 2.5% below and above T13Count. Example: 1000 gives 975 and 1025. Each
            // product is truncated.
            base.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_1", (int) (0.975f * base.GetInt("ControlAlgoZENNEDEX", "T13Count")));
            base.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_2", (int) (1.025f * base.GetInt("ControlAlgoZENNEDEX", "T13Count")));
            // Count of 0.5 × 10^6 / PWMTime. Example: PWMTime 50 gives 10000.
            base.SetV("ControlAlgoZENNEDEX", "DELAY_TIME_OUT", (int) ((0.5f * ((float) Math.Pow(10.0, 6.0))) / base.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));
            // Builds a bit mask from the graph check boxes of the active mode. The first flag
            // equal to 1 is used, in the order VOLTAGE_CTRL, SPEED_CTRL, CURRENT_CTRL; any other
            // case uses the eight gphSCC boxes. Each box adds its own power of two, so 0/1 values
            // map to bits. Example: gphVC1 = 1 and gphVC3 = 1 give 1 + 4 = 5. With 0/1 boxes the
            // largest result is 255, from all eight SCC bits.
            int graphList = 0;
            if (base.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                graphList = base.GetInt("ControlPanelZENNEDEX", "gphVC1") + (2 * base.GetInt("ControlPanelZENNEDEX", "gphVC2")) + (4 * base.GetInt("ControlPanelZENNEDEX", "gphVC3")) + (8 * base.GetInt("ControlPanelZENNEDEX", "gphVC4")) + (0x10 * base.GetInt("ControlPanelZENNEDEX", "gphVC5")) + (0x20 * base.GetInt("ControlPanelZENNEDEX", "gphVC6"));
                base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                graphList = (((((base.GetInt("ControlPanelZENNEDEX", "gphSC1") + (2 * base.GetInt("ControlPanelZENNEDEX", "gphSC2"))) + (4 * base.GetInt("ControlPanelZENNEDEX", "gphSC3"))) + (8 * base.GetInt("ControlPanelZENNEDEX", "gphSC4"))) + (0x10 * base.GetInt("ControlPanelZENNEDEX", "gphSC5"))) + (0x20 * base.GetInt("ControlPanelZENNEDEX", "gphSC6"))) + (0x40 * base.GetInt("ControlPanelZENNEDEX", "gphSC7"));
                base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1)
            {
                graphList = (((base.GetInt("ControlPanelZENNEDEX", "gphCC1") + (2 * base.GetInt("ControlPanelZENNEDEX", "gphCC2"))) + (4 * base.GetInt("ControlPanelZENNEDEX", "gphCC3"))) + (8 * base.GetInt("ControlPanelZENNEDEX", "gphCC4"))) + (0x10 * base.GetInt("ControlPanelZENNEDEX", "gphCC5"));
                base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            else
            {
                graphList = (((((((base.GetInt("ControlPanelZENNEDEX", "gphSCC1") + (2 * base.GetInt("ControlPanelZENNEDEX", "gphSCC2"))) + (4 * base.GetInt("ControlPanelZENNEDEX", "gphSCC3"))) + (8 * base.GetInt("ControlPanelZENNEDEX", "gphSCC4"))) + (0x10 * base.GetInt("ControlPanelZENNEDEX", "gphSCC5"))) + (0x20 * base.GetInt("ControlPanelZENNEDEX", "gphSCC6"))) + (0x40 * base.GetInt("ControlPanelZENNEDEX", "gphSCC7"))) + (0x80 * base.GetInt("ControlPanelZENNEDEX", "gphSCC8")));
                base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
            }
            // The mask is stored as four hex digits without a prefix. Characters 2–3 form the low
            // byte and 0–1 the high byte, so 5 gives "0005", which splits into L "0x05" and H
            // "0x00". The split assumes exactly four digits, which holds while the mask is at most
            // 0xFFFF.
            base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX", base.GetInt("ControlAlgoZENNEDEX", "GRAPH_LIST").ToString("X4"));
            base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_L", "0x" + base.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(2, 2));
            base.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_H", "0x" + base.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(0, 2));
            // Encodes the control mode as 1 (voltage), 2 (speed), 3 (current) or 4
            // (speed-current). This holds when exactly one of the four flags is 1; several set
            // flags add together. X2 pads to two digits, so speed mode gives "0x02".
            base.SetV("DriveZENNEDEX", "STECKER_CODE1L", ((base.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") + (2 * base.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL"))) + (3 * base.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL"))) + (4 * base.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL")));
            base.SetV("DriveZENNEDEX", "STECKER_CODE1_L", "0x" + base.GetInt("DriveZENNEDEX", "STECKER_CODE1L").ToString("X2"));
            // Only an exact "Linear" sets bit 0 of the high header byte. The same string test
            // decides the ramp branches above.
            int StartR = 0;
            if (base.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                StartR = 1;
            }
            else
            {
                StartR = 0;
            }
            // High byte: 0x20 per KEIL, 0x10 per SDCC, plus the ramp bit. Example: KEIL 1, SDCC 0
            // and a linear ramp give 0x21, stored as "0x21".
            base.SetV("DriveZENNEDEX", "STECKER_CODE1H", (((0x20 * base.GetInt("ControlAlgoZENNEDEX", "KEIL")) + (0x10 * base.GetInt("ControlAlgoZENNEDEX", "SDCC"))) + StartR));
            base.SetV("DriveZENNEDEX", "STECKER_CODE1_H", "0x" + base.GetInt("DriveZENNEDEX", "STECKER_CODE1H").ToString("X2"));
            // Second header byte: 0x10 plus 1 for HALL and 2 for BEMF. A HALL-only setup gives
            // "0x11" and a BEMF-only setup gives "0x12". The low byte is always the fixed "0x05".
            base.SetV("DriveZENNEDEX", "STECKER_CODE2H", 0x10 + (base.GetInt("ControlAlgoZENNEDEX", "HALL") + (2 * base.GetInt("ControlAlgoZENNEDEX", "BEMF"))));
            base.SetV("DriveZENNEDEX", "STECKER_CODE2_L", "0x05");
            base.SetV("DriveZENNEDEX", "STECKER_CODE2_H", "0x" + base.GetInt("DriveZENNEDEX", "STECKER_CODE2H").ToString("X2"));
            // Message rates are PWMFrequencyVal × rate / SwitchCounter, truncated. Example:
            // PWMFrequencyVal 20, GraphRate 1 and SwitchCounter 4 give 5.
            base.SetV("ControlAlgoZENNEDEX", "CAN_MO3_RATE", (int) ((1f * (base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * base.GetInt("ControlAlgoZENNEDEX", "GraphRate"))) / ((float) base.GetInt("ControlAlgoZENNEDEX", "SwitchCounter"))));
            base.SetV("ControlAlgoZENNEDEX", "CAN_MO1_RATE", (int) ((1f * (base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * base.GetInt("ControlAlgoZENNEDEX", "GUIRate"))) / ((float) base.GetInt("ControlAlgoZENNEDEX", "SwitchCounter"))));
            // Ramp-up time limits. Voltage mode uses RTMax = 10^6 × N_V / (2^15 × PWMTime) and
            // RTMin = RTMax / 2^15. Other modes derive RTMin from the PWM frequency and SpeedRes,
            // and compute RTMax separately below.
            if (base.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "RTMax", (float) ((Math.Pow(10.0, 6.0) * base.GetFloat("ControlAlgoZENNEDEX", "N_V")) / (((float) Math.Pow(2.0, 15.0)) * base.GetFloat("ControlAlgoZENNEDEX", "PWMTime"))));
                base.SetV("ControlPanelZENNEDEX", "RTMin", (object) (base.GetFloat("ControlPanelZENNEDEX", "RTMax") / Math.Pow(2.0, 15.0)));
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "RTMin", (float) (((1000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")) / Math.Pow(2.0, 15.0)));
                // This compares without dividing: 10^6 × SpeedRes > 30000 × PWMTime, which matches
                // 10^6 × SpeedRes / PWMTime > 30000 for positive PWMTime. Example: SpeedRes 1 and
                // PWMTime 50 give 20000, so RTMax is 20000. PWMTime 20 would give 50000, so RTMax
                // is capped at 30000.
                if ((Math.Pow(10.0, 6.0) * base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")) > (base.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * 30000.0))
                {
                    base.SetV("ControlPanelZENNEDEX", "RTMax", 0x7530);
                }
                else
                {
                    base.SetV("ControlPanelZENNEDEX", "RTMax", (float) ((Math.Pow(10.0, 6.0) * base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")) / base.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));
                }
            }
            // The upper clamp uses >=, so a value equal to RTMax is rewritten with the same value.
            // The lower clamp runs second, so RTMin wins if it exceeds RTMax. Keeping
            // RampupTimeVal at or above a positive RTMin keeps the divisors in the ramp-up counts
            // below from being zero.
            if (base.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") >= base.GetFloat("ControlPanelZENNEDEX", "RTMax"))
            {
                base.SetV("ControlPanelZENNEDEX", "RampupTimeVal", base.GetFloat("ControlPanelZENNEDEX", "RTMax"));
            }
            if (base.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") < base.GetFloat("ControlPanelZENNEDEX", "RTMin"))
            {
                base.SetV("ControlPanelZENNEDEX", "RampupTimeVal", base.GetFloat("ControlPanelZENNEDEX", "RTMin"));
            }
            // Ramp-up step counts are worked out from the clamped ramp time. For speed, 10^6 ×
            // SpeedRes / (RampupTimeVal × PWMTime); for example, 1, 1000 and 50 give 10^6 / 50000
            // = 20. The voltage count replaces SpeedRes with N_V / 2^15.
            base.SetV("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", (int) ((Math.Pow(10.0, 6.0) * base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")) / ((float) (base.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") * base.GetFloat("ControlAlgoZENNEDEX", "PWMTime")))));
            base.SetV("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", (int) ((Math.Pow(10.0, 6.0) * base.GetFloat("ControlAlgoZENNEDEX", "N_V")) / ((float) ((Math.Pow(2.0, 15.0) * base.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal")) * base.GetFloat("ControlAlgoZENNEDEX", "PWMTime")))));
            // Output limits for the speed PI. In speed control the upper limit is 98% of T13Count,
            // so 1000 gives 980. Otherwise it is 2.5 × 2^15 / I_MAX, so an I_MAX of 10 gives 8192.
            // The lower limit is 0 in both cases.
            if (base.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                base.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int) (base.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98f));
                base.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
            }
            else
            {
                base.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int) ((2.5 * Math.Pow(2.0, 15.0)) / base.GetFloat("DriveZENNEDEX", "I_MAX")));
                base.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
            }
            // The current PI always gets 98% of T13Count as its upper limit and 0 as its lower
            // limit, whatever the mode.
            base.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", (int) (base.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98f));
            base.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", 0);
            // These values replace the earlier MOTOR_START_REF and MOTOR_END_REF. Voltage mode
            // repeats the Q15 scaling and clears PI_CODE_BLOCK. Every other mode sets
            // PI_CODE_BLOCK and uses speed in SpeedRes units; for example, 3000 with SpeedRes 1
            // gives 3000.
            if (base.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                base.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int) ((base.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
                base.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int) ((base.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
                base.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", false);
            }
            else
            {
                base.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int) (base.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") / base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
                base.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int) (base.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") / base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
                base.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", true);
            }
            // The int nominal speed is divided by a float, so this is float division before
            // truncation. Example: 4000 / 2 = 2000.
            base.SetV("ControlPanelZENNEDEX", "SPEED_MAX_TARGET", (int) (base.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
            // Half of PULSE_PERIOD, truncated, so 1001 gives 500.
            base.SetV("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", (int) (0.5f * base.GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD")));
            // The 16-bit values below are split into byte strings in the same way as GRAPH_LIST.
            // Example: 4000 gives "0FA0", which splits into L "0xA0" and H "0x0F".
            base.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX", base.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            base.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX", base.GetInt("ControlAlgoZENNEDEX", "GUI_SPEED_MAX").ToString("X4"));
            base.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_L", "0x" + base.GetString("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX").Substring(2, 2));
            base.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_H", "0x" + base.GetString("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX").Substring(0, 2));
            // The potentiometer scale reuses SPEED_MAX_TARGET, so it must be computed after that
            // key.
            base.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE", base.GetInt("ControlPanelZENNEDEX", "SPEED_MAX_TARGET"));
            base.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX", base.GetInt("ControlPanelZENNEDEX", "SPEED_POT_SCALE").ToString("X4"));
            base.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_L", "0x" + base.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(2, 2));
            base.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_H", "0x" + base.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(0, 2));
            // The API_ values repeat the scale factors used above. API_NORM_VOLTAGE_RAMPUP and
            // API_NORM_VOLTAGE_INC are the VIMax formula truncated to int. The *_MAX limits
            // truncate RTMax, FIMax and VIMax to whole numbers and store them as floats. The *_MIN
            // limits copy RTMin, FIMin and VIMin unchanged.
            base.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED", base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", (int) (((float) Math.Pow(2.0, 15.0)) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            base.SetV("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", (int) ((base.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("ControlAlgoZENNEDEX", "N_V")));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", (int) (((1000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * base.GetFloat("ControlAlgoZENNEDEX", "N_V")) / ((float) Math.Pow(2.0, 15.0))));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_CURRENT", (int) (((float) Math.Pow(2.0, 15.0)) / base.GetFloat("DriveZENNEDEX", "N_I")));
            base.SetV("ControlPanelZENNEDEX", "API_MAX_CURRENT", (int) ((base.GetFloat("DriveZENNEDEX", "I_MAX") * ((float) Math.Pow(2.0, 15.0))) / base.GetFloat("DriveZENNEDEX", "N_I")));
            base.SetV("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", (int) (base.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", (int) ((base.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * 1000f));
            base.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", base.GetFloat("ControlPanelZENNEDEX", "RTMin"));
            base.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", (float) ((int) base.GetFloat("ControlPanelZENNEDEX", "RTMax")));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", (int) (((1000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / 64f) ));
            // Equals FREQ_INC's non-linear formula with FIncrVal set to 1. Example:
            // PWMFrequencyVal 20 gives √40000 = 200.
            base.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", (int) Math.Sqrt((double) (2000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))));
            base.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", (float) ((int) base.GetFloat("ControlPanelZENNEDEX", "FIMax")));
            base.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", base.GetFloat("ControlPanelZENNEDEX", "FIMin"));
            base.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", base.GetFloat("ControlPanelZENNEDEX", "VIMin"));
            base.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", (float) ((int) base.GetFloat("ControlPanelZENNEDEX", "VIMax")));
            base.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", (int) (((1000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) * base.GetFloat("ControlAlgoZENNEDEX", "N_V")) / ((float) Math.Pow(2.0, 15.0))));
            base.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", base.GetFloat("ControlPanelZENNEDEX", "RTMin"));
            base.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", (float) ((int) base.GetFloat("ControlPanelZENNEDEX", "RTMax")));
            base.SetV("ControlPanelZENNEDEX", "API_FREQ", (int) (1000f * base.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
            // Turns on the speed calculation and/or current sensing keys for the first matching
            // mode. Nothing here sets them back to 0, so a mode that does not need them keeps
            // whatever the store held. Voltage control matches no branch.
            if (base.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
                base.SetV("DriveZENNEDEX", "SpeedCalc", 1);
                base.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1)
            {
                base.SetV("DriveZENNEDEX", "CurrentSense", 1);
                base.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL") == 1)
            {
                base.SetV("DriveZENNEDEX", "SpeedCalc", 1);
                base.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
                base.SetV("DriveZENNEDEX", "CurrentSense", 1);
                base.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
            }
            // Called last. The flags it reads are HALL and the mode flags, none of which this
            // method writes, so the flag settings do not depend on the values computed above.
            this.Var_CGFlagFn();
        }

        /// <summary>
        /// Sets each key's flag to "ND" or "CG" by means of SetFlag. The first part depends only on
        /// HALL and flips the BEMF-related keys against T13_TIME. The second part applies the first
        /// matching mode flag, in the order VCH, SCH, SCCH, CCH, VCB, SCB, CCB, and falls back to
        /// the final branch. That order differs from the one PI_Update uses to pick default gains,
        /// so with several flags set the two methods can follow different modes. Every branch of
        /// each part writes the same set of keys, so no key keeps a flag from an earlier call.
        /// </summary>
        public void Var_CGFlagFn()
        {
            // Only HALL equal to 1 takes this branch. In it, the BEMF sensor values, commutation
            // timing, start-up frequency and voltage ramp keys, and their API_ counterparts get
            // "ND", while T13_TIME gets "CG". The else branch swaps every one of these.
            if (base.GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
            {
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL11", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL12", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL21", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL22", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL31", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL32", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL1", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL2", "ND");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL3", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_1", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_2", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "END_FREQUENCY", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "FREQ_INC", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "VOLT_INC", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "START_DUTY_CYC", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "START_FREQ", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "ND");
            }
            else
            {
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL11", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL12", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL21", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL22", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL31", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_AUX_VAL32", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL1", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL2", "CG");
                base.SetFlag("SensorZENNEDEX", "BEMF_CTRL_VAL3", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_1", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "BEMF_CONST_2", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "END_FREQUENCY", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "FREQ_INC", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "VOLT_INC", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "START_DUTY_CYC", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "START_FREQ", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "CG");
            }
            // Across these branches, the voltage API keys get "CG" only under VCH and VCB, and the
            // current API keys only under CCH and CCB. The speed API keys get "CG" under SCH,
            // SCCH, SCB and the fallback. START_DUTY_CYCLE_MIN gets "CG" only under VCB, SCB, CCB
            // and the fallback.
            if (base.GetInt("ControlAlgoZENNEDEX", "VCH") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCH") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CCH") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "VCB") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "SCB") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
            else if (base.GetInt("ControlAlgoZENNEDEX", "CCB") == 1)
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
            }
            else
            {
                base.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", "ND");
                base.SetFlag("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX", "CG");
                base.SetFlag("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "ND");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
                base.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
            }
        }

        /// <summary>
        /// Returns an empty string for every control, page and event, and ignores data.
        /// </summary>
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data) => 
            "";

        /// <summary>
        /// Does nothing with varName.
        /// </summary>
        public override void PutVar(string varName)
        {
        }
    }
}
