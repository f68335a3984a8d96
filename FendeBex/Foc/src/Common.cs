/*
 * Turns the motor and drive settings held by a CfgWindow into fixed-point scaling factors, PI
 * gains, limits and register strings, and maps three graph selections onto CAN message variable
 * names. Every value goes through the window: PI_Update reads keys with GetInt, GetFloat or
 * GetDouble and writes results with SetV. Many later steps read back keys stored a few lines
 * earlier, so the order of statements is part of the logic. The chain runs from N_Speed and the
 * current and voltage norms (N_I_*, N_V_*) into gains, limits and timer values. Graph_Update does
 * not depend on PI_Update and only rewrites CANMsgVar0 to CANMsgVar2.
 */
using System;
using System.Globalization;
using Common;

namespace FendeBex
{
    /// <summary>
    /// Keeps no state besides the window, so each call recomputes its results from the window's
    /// current keys.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// The window whose keys are both the inputs and the outputs of every calculation here; set
        /// once by the constructor.
        /// </summary>
        private CfgWindow instance;
        /// <summary>
        /// The window is stored without a null check, so a null argument only shows up when a
        /// method first calls into it.
        /// </summary>
        public Common(CfgWindow cfgWindow)
        {
            instance = cfgWindow;
        }

        /// <summary>
        /// Recomputes the derived set in one pass and returns nothing; results land only in the
        /// window. Flags such as AppDefaultPI, UserPB, AppDefault and AppUserDefined choose between
        /// a computed *Def key and a user entry for each *Val, and each *Val is then scaled into
        /// register values.
        /// </summary>
        public void PI_Update()
        {
            int temp;
            // N_Speed is the speed that maps to full scale 2^15; the expression reduces to 30000 *
            // PWMFrequencyVal / (PolePairsVal * SpeedControlRateVal * CurrentControlRateVal), so
            // 20, 4, 10 and 1 give 600000 / 40 = 15000. Math.Pow makes the arithmetic double, so a
            // zero factor gives an infinite quotient instead of a DivideByZeroException.
            temp = (int)((Math.Pow(2, 15) * 60) / (Math.Pow((double)2, (double)16) * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") * instance.GetInt("ControlAlgoZENNEDEX", "SpeedControlRateVal") * instance.GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal") / (1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))));
            instance.SetV("ControlAlgoZENNEDEX", "N_Speed", temp);
            // Reads N_Speed back, so it needs the store just above. NomSpeedVal 3000 with N_Speed
            // 15000 gives 32768 * 3000 / 15000 = 6553.6, truncated to 6553; the minimum target two
            // lines down is 10% of that, 655.
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_MAX_TARGET", (int)(Math.Pow(2, 15) * instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / instance.GetInt("ControlAlgoZENNEDEX", "N_Speed")));
            instance.SetV("ControlAlgoZENNEDEX", "MAX_SPEED_TARGET", instance.GetInt("ControlAlgoZENNEDEX", "SPEED_MAX_TARGET"));
            instance.SetV("ControlAlgoZENNEDEX", "MIN_SPEED_TARGET", (int)(0.1f * instance.GetInt("ControlAlgoZENNEDEX", "SPEED_MAX_TARGET")));
            instance.SetV("ControlAlgoZENNEDEX", "MOTOR_NOMINAL_SPEED", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            // Current norms all follow from IMAXFOC = VoutAmplifierVal / CurrentAmpGainVal:
            // N_I_uvw is 8 times it, N_I_ab a quarter of that and N_I_dq twice N_I_ab, so N_I_dq
            // is 4 * IMAXFOC (2.5 / 0.5 = 5 gives 20).
            instance.SetV("ControlAlgoZENNEDEX", "IMAXFOC", (instance.GetFloat("DriveZENNEDEX", "VoutAmplifierVal") / instance.GetFloat("DriveZENNEDEX", "CurrentAmpGainVal")));
            instance.SetV("ControlAlgoZENNEDEX", "N_I_uvw", instance.GetFloat("ControlAlgoZENNEDEX", "IMAXFOC") * 8);
            // PWM_PRD = 1000 / PWMFrequencyVal, e.g. 1000 / 20 = 50; the same frequency key also
            // feeds N_Speed and GUI_PULSE_FREQUENCY.
            instance.SetV("ControlAlgoZENNEDEX", "PWM_PRD", 1000 / instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"));
            double temp1;
            // temp1 is the share of the PWM period left after switch delay, dead time and ADC
            // sampling: a sum of 2.5 against a period of 50 leaves 0.95.
            temp1 = 1d - ((instance.GetFloat("DriveZENNEDEX", "SwitchDelayVal") + instance.GetFloat("DriveZENNEDEX", "DeadTimeVal") + instance.GetFloat("DriveZENNEDEX", "ADC_Sampletime")) / instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD"));
            // Overwrites temp1 with K_Scale = T12_PERIODE * ratio * 8 / 2^15; T12_PERIODE 2400 and
            // ratio 0.95 give 18240 / 32768, about 0.557.
            temp1 = (instance.GetInt("ControlAlgoZENNEDEX", "T12_PERIODE") * temp1 * 8) / (Math.Pow(2, 15));
            instance.SetV("ControlAlgoZENNEDEX", "K_Scale", (temp1));
            // Recomputes the plain ratio because temp1 now holds K_Scale. Dividing it and
            // T12_PERIODE back out makes N_V_amplitude reduce to 8 * DCLinkVoltageVal (192 for
            // 24), as long as both are non-zero.
            temp1 = (1d - ((instance.GetFloat("DriveZENNEDEX", "SwitchDelayVal") + instance.GetFloat("DriveZENNEDEX", "DeadTimeVal") + instance.GetFloat("DriveZENNEDEX", "ADC_Sampletime")) / instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD")));
            instance.SetV("ControlAlgoZENNEDEX", "N_V_amplitude", ((Math.Pow(2, 15) * instance.GetDouble("ControlAlgoZENNEDEX", "K_Scale") * instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal")) / (temp1 * instance.GetInt("ControlAlgoZENNEDEX", "T12_PERIODE"))));
            instance.SetV("ControlAlgoZENNEDEX", "N_I_ab", (instance.GetFloat("ControlAlgoZENNEDEX", "N_I_uvw") / 4));
            // N_V_ab equals N_V_amplitude and N_V_dq is a quarter of it, i.e. 2 *
            // DCLinkVoltageVal; these feed the current gains, STATOR_R, STATOR_L and IQ_YN_OFFSET.
            instance.SetV("ControlAlgoZENNEDEX", "N_V_ab", (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_amplitude")));
            instance.SetV("ControlAlgoZENNEDEX", "N_I_dq", (instance.GetFloat("ControlAlgoZENNEDEX", "N_I_ab") * 2));
            instance.SetV("ControlAlgoZENNEDEX", "N_V_dq", (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_ab") / 4));
            // Nominal current against N_I_dq with an extra factor of 4: NomCurrentVal 2 and N_I_dq
            // 20 give 2 * 4 * 32768 / 20 = 13107.
            instance.SetV("ControlPanelZENNEDEX", "Y_SPEED_LIMIT", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "NomCurrentVal") * 4 * Math.Pow(2, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq")));
            // Current-loop gains in normalised units. For the integral gain, PhaseResistanceVal
            // 0.5, N_I_dq 20 and N_V_dq 48 give 0.5 * 20 / 96, about 0.104, whose *_Hex form is
            // 0.104 * 64 truncated to 6.
            instance.SetV("ControlAlgoZENNEDEX", "Current_P_Gain", (1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PhaseInductanceVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq") / (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_dq") * instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD") * instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE"))));
            instance.SetV("ControlAlgoZENNEDEX", "Current_I_Gain", (instance.GetFloat("ControlAlgoZENNEDEX", "PhaseResistanceVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq") / (2 * instance.GetFloat("ControlAlgoZENNEDEX", "N_V_dq"))));
            // The *_Hex values come from the uncapped gains, so the 64 limit applied to the *Def
            // copies below does not reach them.
            instance.SetV("ControlAlgoZENNEDEX", "Current_P_Hex", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "Current_P_Gain") * 64));
            instance.SetV("ControlAlgoZENNEDEX", "Current_I_Hex", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "Current_I_Gain") * 64));
            instance.SetV("ControlAlgoZENNEDEX", "IqFOCPGDef", instance.GetFloat("ControlAlgoZENNEDEX", "Current_P_Gain"));
            // Each default current gain is clamped to at most 64; only the upper side is limited,
            // so zero or negative gains pass through unchanged.
            if (instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCPGDef") > 64) instance.SetV("ControlAlgoZENNEDEX", "IqFOCPGDef", 64);
            instance.SetV("ControlAlgoZENNEDEX", "IqFOCIGDef", instance.GetFloat("ControlAlgoZENNEDEX", "Current_I_Gain"));
            if (instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCIGDef") > 64) instance.SetV("ControlAlgoZENNEDEX", "IqFOCIGDef", 64);
            instance.SetV("ControlAlgoZENNEDEX", "IdFOCPGDef", instance.GetFloat("ControlAlgoZENNEDEX", "Current_P_Gain"));
            if (instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCPGDef") > 64) instance.SetV("ControlAlgoZENNEDEX", "IdFOCPGDef", 64);
            instance.SetV("ControlAlgoZENNEDEX", "IdFOCIGDef", instance.GetFloat("ControlAlgoZENNEDEX", "Current_I_Gain"));
            if (instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCIGDef") > 64) instance.SetV("ControlAlgoZENNEDEX", "IdFOCIGDef", 64);

            // Branches on the PolePairs key, while the formulas read PolePairsVal. At PolePairsVal
            // 4 the first formulas give 160 / (16 * rate) = 10 / rate and 0.8 / (4 * rate) = 0.2 /
            // rate, matching the else branch; SPEED_CONTROL_RATE 10 gives 1 and 0.02 either way.
            if (instance.GetInt("ControlAlgoZENNEDEX", "PolePairs") <= 4)
            {
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCPGDef", 160 / (Math.Pow(instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal"), 2) * instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE")));
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCIGDef", 0.8f / (instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") * instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE")));
            }
            else
            {
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCPGDef", 10f / (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE")));
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCIGDef", 0.2f / (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE")));
            }

            // AppDefaultPI 1 copies the computed defaults into the *Val keys and register gains;
            // any other value takes the user's *Gain keys.
            if (instance.GetInt("ControlAlgoZENNEDEX", "AppDefaultPI") == 1)
            {
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGDef"));
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGDef"));
                instance.SetV("ControlAlgoZENNEDEX", "IqFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCIGDef"));
                instance.SetV("ControlAlgoZENNEDEX", "IqFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCPGDef"));
                instance.SetV("ControlAlgoZENNEDEX", "IdFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCIGDef"));
                instance.SetV("ControlAlgoZENNEDEX", "IdFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCPGDef"));
                // Here the register gains come straight from Current_P_Hex and Current_I_Hex, with
                // no subtraction of 1 and without the 64 cap.
                instance.SetV("ControlAlgoZENNEDEX", "ID_KP", instance.GetInt("ControlAlgoZENNEDEX", "Current_P_Hex"));
                instance.SetV("ControlAlgoZENNEDEX", "ID_KI", instance.GetInt("ControlAlgoZENNEDEX", "Current_I_Hex"));
                instance.SetV("ControlAlgoZENNEDEX", "IQ_KP", instance.GetInt("ControlAlgoZENNEDEX", "Current_P_Hex"));
                instance.SetV("ControlAlgoZENNEDEX", "IQ_KI", instance.GetInt("ControlAlgoZENNEDEX", "Current_I_Hex"));
            }
            else
            {
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGain"));
                instance.SetV("ControlAlgoZENNEDEX", "SpeedFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGain"));
                instance.SetV("ControlAlgoZENNEDEX", "IqFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCIGain"));
                instance.SetV("ControlAlgoZENNEDEX", "IqFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCPGain"));
                instance.SetV("ControlAlgoZENNEDEX", "IdFOCIGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCIGain"));
                instance.SetV("ControlAlgoZENNEDEX", "IdFOCPGVal", instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCPGain"));
                // User gains are scaled by 64 and truncated, and proportional gains then lose 1:
                // IdFOCPGVal 0.5 gives 32 - 1 = 31, while an integral gain of 0.5 gives 32.
                instance.SetV("ControlAlgoZENNEDEX", "ID_KP", (((int)(64 * instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCPGVal"))) - 1));
                instance.SetV("ControlAlgoZENNEDEX", "ID_KI", (int)(64 * instance.GetFloat("ControlAlgoZENNEDEX", "IdFOCIGVal")));
                instance.SetV("ControlAlgoZENNEDEX", "IQ_KP", (((int)(64 * instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCPGVal"))) - 1));
                instance.SetV("ControlAlgoZENNEDEX", "IQ_KI", (int)(64 * instance.GetFloat("ControlAlgoZENNEDEX", "IqFOCIGVal")));
            }
            // The speed proportional gain uses a scale of 128 and subtracts 1 before truncation;
            // the integral uses 64. Gains 1 and 0.02 give 127 and 1 (1.28 truncated).
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_KP", ((int)(instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGVal") * 128 - 1)));
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_KI", ((int)(instance.GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGVal") * 64)));
            // PWM_PRD 50 and CURRENT_CONTROL_RATE 1 give 50 * 65536 / 66000, about 49.6, truncated
            // to 49. FLUX_PT1_TIME is ten times that (490), Z1 copies TIME, and Z2, SPEED_Z1 and
            // SPEED_Z2 all copy K, so these lines must stay after the K store.
            instance.SetV("ControlAlgoZENNEDEX", "FLUX_PT1_K", ((int)(instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD") * instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE") * Math.Pow(2, 16) / (66 * Math.Pow(10, 3)))));
            instance.SetV("ControlAlgoZENNEDEX", "FLUX_PT1_TIME", (instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_K") * 10));
            instance.SetV("ControlAlgoZENNEDEX", "FLUX_PT1_Z1", (instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_TIME")));
            instance.SetV("ControlAlgoZENNEDEX", "FLUX_PT1_Z2", (instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_K")));
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_Z1", (instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_Z2")));
            instance.SetV("ControlAlgoZENNEDEX", "SPEED_Z2", (instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_Z2")));
            // STATOR_R puts resistance into the same normalised units, 2^15 * R * N_I_ab / N_V_ab.
            // STATOR_L also reads FLUX_PT1_TIME, so it has to stay after that key is set.
            instance.SetV("ControlAlgoZENNEDEX", "STATOR_R", ((int)((Math.Pow(2, 15) * instance.GetFloat("ControlAlgoZENNEDEX", "PhaseResistanceVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_ab")) / (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_ab")))));
            instance.SetV("ControlAlgoZENNEDEX", "STATOR_L", ((int)((1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PhaseInductanceVal") * Math.Pow(2, 3) * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_ab") * instance.GetInt("ControlAlgoZENNEDEX", "FLUX_PT1_TIME")) / (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_ab") * instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE") * instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD")))));
            // Default Iq limits are 100 and 1500 register units turned back into physical current,
            // so without UserPB the MAX_CURRENT and MIN_CURRENT lines recover about 1500 and 100,
            // possibly one less after float rounding and truncation.
            instance.SetV("DriveZENNEDEX", "IqLmtMinDef", (100 * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq") / Math.Pow(2, 15)));
            instance.SetV("DriveZENNEDEX", "IqLmtMaxDef", (1500 * instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq") / Math.Pow(2, 15)));
            // UserPB 1 takes IqLmtMin and IqLmtMax as entered; no check keeps the minimum below
            // the maximum.
            if (instance.GetInt("DriveZENNEDEX", "UserPB") == 1)
            {
                instance.SetV("DriveZENNEDEX", "IqLmtMinVal", instance.GetFloat("DriveZENNEDEX", "IqLmtMin"));
                instance.SetV("DriveZENNEDEX", "IqLmtMaxVal", instance.GetFloat("DriveZENNEDEX", "IqLmtMax"));
            }
            else
            {
                instance.SetV("DriveZENNEDEX", "IqLmtMinVal", instance.GetFloat("DriveZENNEDEX", "IqLmtMinDef"));
                instance.SetV("DriveZENNEDEX", "IqLmtMaxVal", instance.GetFloat("DriveZENNEDEX", "IqLmtMaxDef"));
            }
            instance.SetV("DriveZENNEDEX", "MAX_CURRENT", ((int)(instance.GetFloat("DriveZENNEDEX", "IqLmtMaxVal") * Math.Pow(2, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq"))));
            instance.SetV("DriveZENNEDEX", "MIN_CURRENT", ((int)(instance.GetFloat("DriveZENNEDEX", "IqLmtMinVal") * Math.Pow(2, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq"))));
            // With N_V_amplitude equal to 8 * DCLinkVoltageVal this reduces to 32768 * VampMaxVal
            // / 800; VampMaxVal 100 gives 4096.
            instance.SetV("DriveZENNEDEX", "MAX_AMPLITUDE", (int)((Math.Pow(2, 15) * instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * instance.GetInt("DriveZENNEDEX", "VampMaxVal")) / (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_amplitude") * 100)));
            // This stores a text expression rather than a number. K_Scale is embedded using the
            // invariant culture's number format.
            instance.SetV("ControlAlgoZENNEDEX", "scale_c", ("(int)(float)(C*" + instance.GetDouble("ControlAlgoZENNEDEX", "K_Scale").ToString(CultureInfo.InvariantCulture) + ")"));
            // Default volts-per-speed constant: DCLinkVoltageVal 24, NomSpeedVal 3000 and
            // PolePairsVal 4 give 60 * 24 / 12000 = 0.12.
            instance.SetV("ControlPanelZENNEDEX", "VFConstantDef", (60 * instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") / (instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal"))));

            float temp2;
            // temp2 is the same ratio in register scale: 60 * 2048 * 192 / (15000 * 4) = 393.216.
            // With the default 0.12, VF_CONSTANT below is 3932.16 / 393.216, about 10 (that is 2 *
            // N_Speed / NomSpeedVal), and VFMax is floor(98.3) = 98.
            temp2 = (float)((60 * Math.Pow(2, 11) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V_amplitude")) / (instance.GetInt("ControlAlgoZENNEDEX", "N_Speed") * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal")));
            if (instance.GetInt("ControlPanelZENNEDEX", "AppDefault") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "VFConstantVal", instance.GetFloat("ControlPanelZENNEDEX", "VFConstantDef"));
            }
            else
            {
                instance.SetV("ControlPanelZENNEDEX", "VFConstantVal", instance.GetFloat("ControlPanelZENNEDEX", "VFConstant"));
            }
            instance.SetV("ControlAlgoZENNEDEX", "VF_CONSTANT", ((int)(instance.GetFloat("ControlPanelZENNEDEX", "VFConstantVal") * Math.Pow(2, 15) / temp2)));
            instance.SetV("ControlPanelZENNEDEX", "VFMax", Math.Floor((double)(temp2 / 4)));
            // Caps for the speed reference and start-up speed come from the NomSpeed key: the full
            // value and 20% of it, truncated.
            instance.SetV("ControlPanelZENNEDEX", "SRMax", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeed"));
            instance.SetV("ControlPanelZENNEDEX", "SSRMax", (int)(0.2 * instance.GetInt("ControlAlgoZENNEDEX", "NomSpeed")));

            // AppUserDefined 1 takes the user's reference and start-up settings, otherwise the
            // *Def keys; either way they are clamped next.
            if (instance.GetInt("ControlPanelZENNEDEX", "AppUserDefined") == 1)
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedRefVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedRef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedStartupVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedStartup"));
                instance.SetV("ControlPanelZENNEDEX", "IqStartupVal", instance.GetFloat("ControlPanelZENNEDEX", "IqStartup"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedSlewrateVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedSlewrate"));
            }
            else
            {
                instance.SetV("ControlPanelZENNEDEX", "SpeedRefVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedRefDef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedStartupVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedStartupDef"));
                instance.SetV("ControlPanelZENNEDEX", "IqStartupVal", instance.GetFloat("ControlPanelZENNEDEX", "IqStartupDef"));
                instance.SetV("ControlPanelZENNEDEX", "SpeedSlewrateVal", instance.GetInt("ControlPanelZENNEDEX", "SpeedSlewrateDef"));
            }

            // Reference and start-up speed get only an upper clamp. Iq start-up is checked against
            // IqsMax first and IqsMin second, so if IqsMin exceeds IqsMax the result is IqsMin.
            if (instance.GetInt("ControlPanelZENNEDEX", "SpeedRefVal") > instance.GetInt("ControlPanelZENNEDEX", "SRMax")) instance.SetV("ControlPanelZENNEDEX", "SpeedRefVal", instance.GetInt("ControlPanelZENNEDEX", "SRMax"));
            if (instance.GetInt("ControlPanelZENNEDEX", "SpeedStartupVal") > instance.GetInt("ControlPanelZENNEDEX", "SSRMax")) instance.SetV("ControlPanelZENNEDEX", "SpeedStartupVal", instance.GetInt("ControlPanelZENNEDEX", "SSRMax"));
            if (instance.GetFloat("ControlPanelZENNEDEX", "IqStartupVal") > instance.GetFloat("ControlPanelZENNEDEX", "IqsMax")) instance.SetV("ControlPanelZENNEDEX", "IqStartupVal", instance.GetFloat("ControlPanelZENNEDEX", "IqsMax"));
            if (instance.GetFloat("ControlPanelZENNEDEX", "IqStartupVal") < instance.GetFloat("ControlPanelZENNEDEX", "IqsMin")) instance.SetV("ControlPanelZENNEDEX", "IqStartupVal", instance.GetFloat("ControlPanelZENNEDEX", "IqsMin"));

            // Start-up Iq and speed are scaled with Math.Ceiling, rounding up: SpeedStartupVal 300
            // with N_Speed 15000 gives 655.36, stored as 656.
            instance.SetV("ControlPanelZENNEDEX", "DEFAULT_IQSTARTUP", Math.Ceiling(instance.GetFloat("ControlPanelZENNEDEX", "IqStartupVal") * Math.Pow(2, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_I_dq")));
            temp = (int)Math.Ceiling(instance.GetInt("ControlPanelZENNEDEX", "SpeedStartupVal") * Math.Pow(2, 15) / instance.GetInt("ControlAlgoZENNEDEX", "N_Speed"));
            instance.SetV("ControlPanelZENNEDEX", "DEFAULT_SPEED_STARTUP", temp);
            // temp now holds the scaled speed reference (SpeedRefVal 1000 gives ceil(2184.5) =
            // 2185); it is stored only at the end as DEFAULT_SPEED_REF, so no line in between may
            // reuse temp.
            temp = (int)Math.Ceiling(instance.GetInt("ControlPanelZENNEDEX", "SpeedRefVal") * Math.Pow(2, 15) / instance.GetInt("ControlAlgoZENNEDEX", "N_Speed"));
            // N_Speed 15000 and SpeedSlewrateVal 100 give 1.5e10 / 163840000, about 91.6,
            // truncated to 91.
            instance.SetV("ControlPanelZENNEDEX", "RAMP_COUNTER", ((int)(Math.Pow(10, 6) * instance.GetInt("ControlAlgoZENNEDEX", "N_Speed") / (50 * Math.Pow(2, 15) * instance.GetInt("ControlPanelZENNEDEX", "SpeedSlewrateVal")))));
            // Counts down from 2^16: PWM_PRD 50 and CURRENT_CONTROL_RATE 1 give 65536 - 330.003 =
            // 65205.997, truncated to 65205 and shown by T4Reload as 0xFEB5. X4 pads to at least
            // four digits; a negative count prints as eight hex digits of its two's complement.
            instance.SetV("ControlAlgoZENNEDEX", "T4Reloadcnt", (((int)(Math.Pow(2, 16) - instance.GetFloat("ControlAlgoZENNEDEX", "PWM_PRD") * instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE") * 0.8f / 0.12121f))));
            instance.SetV("ControlAlgoZENNEDEX", "T4Reload", ("0x" + instance.GetInt("ControlAlgoZENNEDEX", "T4Reloadcnt").ToString("X4")));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_PP", instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
            // Plain conversions for the GUI: 20 gives 20000, the current and voltage maxima use
            // the GUI_*_SCALE keys, and the current control rate is multiplied by 256.
            instance.SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY", (int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_CURRENT_MAX", (int)(instance.GetInt("ControlAlgoZENNEDEX", "GUI_CURRENT_SCALE") * instance.GetFloat("ControlAlgoZENNEDEX", "IMAXFOC")));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SCR", instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE"));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_CCR", 256 * instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE"));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
            instance.SetV("ControlAlgoZENNEDEX", "GUI_VOLTAGE_NORM", (int)((instance.GetInt("ControlAlgoZENNEDEX", "GUI_VOLTAGE_SCALE") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V_amplitude"))));
            instance.SetV("ControlAlgoZENNEDEX", "VF_OFFSET", (int)(0.1f * instance.GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD")));
            int temp3;
            // Since N_V_ab / N_V_dq is 4, temp3 is 10 * VF_OFFSET shifted left 16 bits:
            // PULSE_PERIOD 2400 gives VF_OFFSET 240 and 0x09600000. It fits in an int only while
            // VF_OFFSET is at most 3276.
            temp3 = (int)((2.5f * instance.GetInt("ControlAlgoZENNEDEX", "VF_OFFSET") * Math.Pow(2, 16) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V_ab") / (instance.GetFloat("ControlAlgoZENNEDEX", "N_V_dq"))));
            instance.SetV("ControlPanelZENNEDEX", "IQ_YN_OFFSET", "0x" + temp3.ToString("X8"));
            // Enabled only for CurrentControlRateVal above 1; 1, 0 and negative values store 0.
            if (instance.GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal") > 1)
                instance.SetV("ControlAlgoZENNEDEX", "CURRENT_CONTROL_ENABLE", 1);
            else
                instance.SetV("ControlAlgoZENNEDEX", "CURRENT_CONTROL_ENABLE", 0);

            // MOTOR_DIRECTION 1 stores the speed reference from temp as is; any other value,
            // including 0, stores it negated.
            if (instance.GetInt("ControlAlgoZENNEDEX", "MOTOR_DIRECTION") == 1)
                instance.SetV("ControlPanelZENNEDEX", "DEFAULT_SPEED_REF", temp);
            else
                instance.SetV("ControlPanelZENNEDEX", "DEFAULT_SPEED_REF", -temp);
        }

        /// <summary>
        /// Copies the three graph selections gphVar1 to gphVar3 into CANMsgVar0 to CANMsgVar2 as
        /// the name of a FOC0 quantity. A selection that matches no case leaves its CANMsgVar key
        /// as it was.
        /// </summary>
        public void Graph_Update()
        {
            // The three switches share one case list and differ only in source and target key, so
            // a new graph quantity has to be added to all three.
            switch (instance.GetString("ControlPanelZENNEDEX", "gphVar1"))
            {
                case "gph_SpeedActual":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Speed");
                    break;
                case "gph_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Id");
                    break;
                case "gph_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Iq");
                    break;
                case "gph_Ialpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Ialpha");
                    break;
                case "gph_Ibeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Ibeta");
                    break;
                case "gph_Ia":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Ia");
                    break;
                case "gph_Ib":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Ib");
                    break;
                case "gph_Valpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Valpha");
                    break;
                case "gph_Vbeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Vbeta");
                    break;
                case "gph_SpeedRef":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.SpeedRef");
                    break;
                // The gph_PI_* entries map to FOC0.Iqref, FOC0.Vd and FOC0.Vq, so the target names
                // cannot be built by stripping the gph_ prefix.
                case "gph_PI_Speed":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Iqref");
                    break;
                case "gph_PI_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Vd");
                    break;
                case "gph_PI_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "FOC0.Vq");
                    break;
            }
            // Same mapping for the second selection, written to CANMsgVar1.
            switch (instance.GetString("ControlPanelZENNEDEX", "gphVar2"))
            {
                case "gph_SpeedActual":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Speed");
                    break;
                case "gph_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Id");
                    break;
                case "gph_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Iq");
                    break;
                case "gph_Ialpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Ialpha");
                    break;
                case "gph_Ibeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Ibeta");
                    break;
                case "gph_Ia":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Ia");
                    break;
                case "gph_Ib":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Ib");
                    break;
                case "gph_Valpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Valpha");
                    break;
                case "gph_Vbeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Vbeta");
                    break;
                case "gph_SpeedRef":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.SpeedRef");
                    break;
                case "gph_PI_Speed":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Iqref");
                    break;
                case "gph_PI_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Vd");
                    break;
                case "gph_PI_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "FOC0.Vq");
                    break;
            }
            // Same mapping for the third selection, written to CANMsgVar2.
            switch (instance.GetString("ControlPanelZENNEDEX", "gphVar3"))
            {
                case "gph_SpeedActual":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Speed");
                    break;
                case "gph_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Id");
                    break;
                case "gph_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Iq");
                    break;
                case "gph_Ialpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Ialpha");
                    break;
                case "gph_Ibeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Ibeta");
                    break;
                case "gph_Ia":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Ia");
                    break;
                case "gph_Ib":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Ib");
                    break;
                case "gph_Valpha":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Valpha");
                    break;
                case "gph_Vbeta":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Vbeta");
                    break;
                case "gph_SpeedRef":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.SpeedRef");
                    break;
                case "gph_PI_Speed":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Iqref");
                    break;
                case "gph_PI_Id":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Vd");
                    break;
                case "gph_PI_Iq":
                    instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "FOC0.Vq");
                    break;
            }
        }
    }
}
