/*
 * Computes derived firmware constants for a motor-control configuration and chooses the variables
 * streamed over CAN for graphs, storing every result through the inherited SetV and Get accessors,
 * each keyed by a group string and a name. PI_Update turns motor, drive and panel settings into
 * scalings, PI gains, flux filter terms, current limits, ADC triggers and V/f and startup values.
 * Most of these are also written as four-digit hex plus low and high byte strings. Graph_Update
 * gives each of three graph selections a CAN variable pair and a normalisation factor from values
 * PI_Update stored, so PI_Update must run first. The two overrides do no work.
 */
using System;
using System.Collections; // Hashtable
using System.Collections.Generic; // Dictionary
using System.Windows.Forms;
using System.Globalization; // NumberStyles

using Common;


namespace FendeBex
{
    /// <summary>
    /// Singleton code for XC878FOC.CFG
    /// </summary>
	public class Common : CfgWindow
    {
		/// <summary>
		/// The constructor is private so that the static field below holds the only instance.
		/// </summary>
		private Common()	{}

        // Single instance, accessed through Instance
        private static readonly Common instance = new Common();
        /// <summary>
        /// Returns the single shared instance, created once when the class is first used.
        /// </summary>
        public static Common Instance { get { return instance; } }

        /// <summary>
        /// Derives the firmware constants from the motor, inverter and tuning settings. Many steps
        /// read keys written a few lines earlier, so the order of the steps matters. Several
        /// divisors (N_Speed, PWM_PRD, N_V_dq, N_F_ab, K_Cordic, SpeedSlewrateVal) must be nonzero
        /// for the results to be meaningful.
        /// </summary>
        public void PI_Update()
        {
			//---General Settings
																		   SetV("ControlAlgoZENNEDEX","N_Speed"				, (int)(Math.Pow(2,15) * 60 / (Math.Pow(2,16) * GetInt("ControlAlgoZENNEDEX","PolePairsVal") * GetInt("ControlAlgoZENNEDEX","SpeedControlRateVal") * GetInt("ControlAlgoZENNEDEX","CurrentControlRateVal") / ( 1000.0000 * GetFloat("ControlAlgoZENNEDEX","PWMFrequencyVal"))) ));
																		   // 2^19 / N_Speed, rounded. With N_Speed 15000 this
																		   // is 524288/15000 = 34.95, which rounds to 35.
																		   // N_Speed must be set first, at the line above.
																		   SetV("ControlAlgoZENNEDEX","NORM_SPEED"			, (int)Math.Round(Math.Pow(2,19) / GetInt("ControlAlgoZENNEDEX","N_Speed"), 0 ));
																		   // Nominal speed in internal units, where N_Speed
																		   // maps to 2^15. Example: 3000 rpm with N_Speed 15000
																		   // gives 32768*3000/15000 = 6553.
																		   SetV("ControlAlgoZENNEDEX","SPEED_MAX_TARGET"		, (int)( Math.Pow(2,15)*GetInt("ControlAlgoZENNEDEX","NomSpeedVal") / GetInt("ControlAlgoZENNEDEX","N_Speed") ));

																		   // The pot scale is a copy of SPEED_MAX_TARGET in the
																		   // ControlPanel group, for example 6553 for 3000 with
																		   // N_Speed 15000. The hex and byte steps that follow
																		   // read it back from that group, so this line must
																		   // run before them.
																		   SetV("ControlPanelZENNEDEX","SPEED_POT_SCALE"		, GetInt("ControlAlgoZENNEDEX","SPEED_MAX_TARGET"));

																		   // X4 pads to at least four hex digits. The byte
																		   // split below assumes the value lies in 0..0xFFFF,
																		   // because larger or negative values produce more
																		   // digits.
																		   SetV("ControlPanelZENNEDEX","SPEED_POT_SCALE_HEX", GetInt("ControlPanelZENNEDEX","SPEED_POT_SCALE").ToString("X4"));
																		   // The last two hex digits form the low byte and the
																		   // first two form the high byte. Example: 6553 gives
																		   // "1999", so L = 0x99 and H = 0x19.
																		   SetV("ControlPanelZENNEDEX","SPEED_POT_SCALE_L"	, "0x" + GetString("ControlPanelZENNEDEX","SPEED_POT_SCALE_HEX").Substring(2,2));
																		   // Both byte strings are cut from the same stored hex
																		   // text, so SPEED_POT_SCALE_HEX must be written
																		   // before either split. The 0x prefix makes each
																		   // stored value a hex literal string, not a number.
																		   SetV("ControlPanelZENNEDEX","SPEED_POT_SCALE_H"	, "0x" + GetString("ControlPanelZENNEDEX","SPEED_POT_SCALE_HEX").Substring(0,2));

																		   // MAX_SPEED keeps the nominal speed in the units
																		   // NomSpeedVal is entered in. SPEED_MAX_TARGET holds
																		   // the same speed converted to internal units.
																		   SetV("ControlAlgoZENNEDEX","MAX_SPEED"			, GetInt("ControlAlgoZENNEDEX","NomSpeedVal"));
																		   // MOTOR_NOMINAL_SPEED is a second copy of
																		   // NomSpeedVal, so both keys change together when the
																		   // nominal speed is edited.
																		   SetV("ControlAlgoZENNEDEX","MOTOR_NOMINAL_SPEED"	, GetInt("ControlAlgoZENNEDEX","NomSpeedVal"));

																		   // Full-scale current, from the amplifier output
																		   // voltage divided by the current amplifier gain.
																		   // N_I_uvw and the later current scalings all build
																		   // on it.
																		   SetV("ControlAlgoZENNEDEX","IMAXFOC"				, (GetFloat("DriveZENNEDEX","VoutAmplifierVal") / GetFloat("DriveZENNEDEX","CurrentAmpGainVal")));
			//---6-Step
																		   SetV("ControlAlgoZENNEDEX","N_I_uvw"				, (GetFloat("ControlAlgoZENNEDEX","IMAXFOC")*4));
			//---Control
																		   SetV("ControlAlgoZENNEDEX","PWM_PRD"				, 1000/GetFloat("ControlAlgoZENNEDEX","PWMFrequencyVal"));
																		   // Fraction of the PWM period left after switch
																		   // delay, dead time and ADC sample time. PWM_PRD must
																		   // already be set, at the line above. Example:
																		   // PWM_PRD 50 with 1 + 1 + 2 gives 1 - 4/50 = 0.92.
																		   double dKScale =  1.0 - (GetFloat("DriveZENNEDEX","SwitchDelayVal") + GetFloat("DriveZENNEDEX","DeadTimeVal") + GetFloat("DriveZENNEDEX","ADC_Sampletime")) / GetFloat("ControlAlgoZENNEDEX","PWM_PRD");
																		   // Applies the usable fraction to T12_PERIODE and
																		   // divides by 1024·K_Cordic².
																		   dKScale = (double)(GetInt("ControlAlgoZENNEDEX","T12_PERIODE")*dKScale)/ (1024 * Math.Pow(GetFloat("ControlAlgoZENNEDEX","K_Cordic"),2)) ;
																		   // K_Scale is stored as a double and read back with
																		   // GetDouble, both by N_V_amplitude below and by the
																		   // scale_c text near the end. Example: T12_PERIODE
																		   // 1000, a usable fraction of 0.92 and K_Cordic 1.5
																		   // give 920 / (1024·2.25) = 920 / 2304 ≈ 0.399.
																		   SetV("ControlAlgoZENNEDEX","K_Scale", dKScale);

																		   // The same usable fraction is recomputed here,
																		   // because dKScale was overwritten with K_Scale in
																		   // the step before.
																		   dKScale = (double)(1.0 - (GetFloat("DriveZENNEDEX","SwitchDelayVal") + GetFloat("DriveZENNEDEX","DeadTimeVal") + GetFloat("DriveZENNEDEX","ADC_Sampletime")) / GetFloat("ControlAlgoZENNEDEX","PWM_PRD")) ;
																		   // N_V_amplitude = 16384·K_Scale·DC-link voltage /
																		   // (fraction·T12_PERIODE). It reads the K_Scale
																		   // stored just above, so that line must run first.
																		   SetV("ControlAlgoZENNEDEX","N_V_amplitude", (double)(16384 * GetDouble("ControlAlgoZENNEDEX","K_Scale")*GetFloat("DriveZENNEDEX","DCLinkVoltageVal")) / (dKScale*GetInt("ControlAlgoZENNEDEX","T12_PERIODE")));


																		   // The alpha/beta current scale is twice the phase
																		   // current scale.
																		   SetV("ControlAlgoZENNEDEX","N_I_ab"				, GetFloat("ControlAlgoZENNEDEX","N_I_uvw")*2);
																		   // The scalings below form a chain: ab from uvw or
																		   // amplitude, then dq from ab. Each one needs the
																		   // previous one to be stored first.
																		   SetV("ControlAlgoZENNEDEX","N_V_ab"				, GetFloat("ControlAlgoZENNEDEX","N_V_amplitude")*GetFloat("ControlAlgoZENNEDEX","K_Cordic")/4);
																		   // The dq current scale is the alpha/beta scale times
																		   // 2 divided by K_Cordic. Example: N_I_ab 40 with
																		   // K_Cordic 1.6 gives 80 / 1.6 = 50. K_Cordic must be
																		   // nonzero here.
																		   SetV("ControlAlgoZENNEDEX","N_I_dq"				, GetFloat("ControlAlgoZENNEDEX","N_I_ab")*2/GetFloat("ControlAlgoZENNEDEX","K_Cordic"));
																		   // Because N_V_ab is already
																		   // N_V_amplitude·K_Cordic/4, this makes N_V_dq equal
																		   // to N_V_amplitude·K_Cordic²/16. Example: amplitude
																		   // 64 with K_Cordic 1.5 gives N_V_ab 24 and N_V_dq 9.
																		   SetV("ControlAlgoZENNEDEX","N_V_dq"				, GetFloat("ControlAlgoZENNEDEX","N_V_ab")*GetFloat("ControlAlgoZENNEDEX","K_Cordic")/4);
																		   // Proportional current gain from the phase
																		   // inductance (×1000) and the dq scalings. It reads
																		   // CURRENT_CONTROL_RATE, which is a different key
																		   // from CurrentControlRateVal used at the top.
																		   SetV("ControlAlgoZENNEDEX","Current_P_Gain"		, (GetFloat("ControlAlgoZENNEDEX","PhaseInductanceVal")*1000*GetFloat("ControlAlgoZENNEDEX","N_I_dq"))/(GetFloat("ControlAlgoZENNEDEX","N_V_dq")*GetFloat("ControlAlgoZENNEDEX","PWM_PRD")*GetInt("ControlAlgoZENNEDEX","CURRENT_CONTROL_RATE")));
																		   // Integral current gain from the phase resistance
																		   // and the dq scalings.
																		   SetV("ControlAlgoZENNEDEX","Current_I_Gain"		, (GetFloat("ControlAlgoZENNEDEX","PhaseResistanceVal")*GetFloat("ControlAlgoZENNEDEX","N_I_dq"))/(2*GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
																		   // Fixed-point forms, using the same 512 and 32
																		   // scales as the speed gains. Unlike the speed gain
																		   // below, no 1 is subtracted here.
																		   SetV("ControlAlgoZENNEDEX","Current_P_Hex"		, (int)(GetFloat("ControlAlgoZENNEDEX","Current_P_Gain")*512));
																		   // The integral gain is truncated by the cast, so 0.3
																		   // gives 9.6 and then 9. Both hex values are computed
																		   // from the gains before the cap to 64 below, and
																		   // they feed DEFAULT_ID/IQ in the default branch.
																		   SetV("ControlAlgoZENNEDEX","Current_I_Hex"		, (int)(GetFloat("ControlAlgoZENNEDEX","Current_I_Gain")*32));
																		   // The default gains are capped at 64. Values at or
																		   // below 64 pass through unchanged.
																		   SetV("ControlAlgoZENNEDEX","IqFOCPGDef"			, GetFloat("ControlAlgoZENNEDEX","Current_P_Gain")); if (GetFloat("ControlAlgoZENNEDEX","IqFOCPGDef")>64) {SetV("ControlAlgoZENNEDEX","IqFOCPGDef",64);};
																		   // The cap limits only upward, so zero or negative
																		   // gains pass through unchanged. Example: 80 is
																		   // stored as 64, and 12.5 stays 12.5. Each Def key is
																		   // written first and then read back for the
																		   // comparison, so the write must come before the
																		   // test.
																		   SetV("ControlAlgoZENNEDEX","IqFOCIGDef"			, GetFloat("ControlAlgoZENNEDEX","Current_I_Gain")); if (GetFloat("ControlAlgoZENNEDEX","IqFOCIGDef")>64) {SetV("ControlAlgoZENNEDEX","IqFOCIGDef",64);};

																		   // The d-axis defaults take the same computed gains
																		   // as the q-axis ones and go through the same cap.
																		   // The two axes therefore start with identical
																		   // proportional and integral defaults.
																		   SetV("ControlAlgoZENNEDEX","IdFOCPGDef"			, GetFloat("ControlAlgoZENNEDEX","Current_P_Gain")); if (GetFloat("ControlAlgoZENNEDEX","IdFOCPGDef")>64) {SetV("ControlAlgoZENNEDEX","IdFOCPGDef",64);};
																		   // This is the last capped default. All four Def keys
																		   // exist before the AppDefaultPI branch below reads
																		   // them.
																		   SetV("ControlAlgoZENNEDEX","IdFOCIGDef"			, GetFloat("ControlAlgoZENNEDEX","Current_I_Gain")); if (GetFloat("ControlAlgoZENNEDEX","IdFOCIGDef")>64) {SetV("ControlAlgoZENNEDEX","IdFOCIGDef",64);};

			    // AppDefaultPI = 1 takes the computed defaults. Any other value takes the
			    // user-entered gains. Both branches must write the same six Val keys and the four
			    // DEFAULT_ID/IQ keys.
			    if (GetInt("ControlAlgoZENNEDEX","AppDefaultPI")==1)
                {
                    // The speed defaults SpeedFOCIGDef and SpeedFOCPGDef are not computed in this
                    // method.
                    SetV("ControlAlgoZENNEDEX", "SpeedFOCIGVal", GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGDef"));
                    // The speed proportional default is copied as stored, with no cap applied in
                    // this method.
                    SetV("ControlAlgoZENNEDEX", "SpeedFOCPGVal", GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGDef"));
                    // From here on the Val keys take the capped Def values. In this branch none of
                    // the four current gains can exceed 64.
                    SetV("ControlAlgoZENNEDEX", "IqFOCIGVal", GetFloat("ControlAlgoZENNEDEX", "IqFOCIGDef"));
                    // The q-axis proportional gain in this branch is the capped Current_P_Gain.
                    SetV("ControlAlgoZENNEDEX", "IqFOCPGVal", GetFloat("ControlAlgoZENNEDEX", "IqFOCPGDef"));
                    // The d-axis gains come from the same capped values as the q-axis, so
                    // IdFOCIGVal equals IqFOCIGVal here.
                    SetV("ControlAlgoZENNEDEX", "IdFOCIGVal", GetFloat("ControlAlgoZENNEDEX", "IdFOCIGDef"));
                    // This completes the six Val keys. The speed hex gains after the branch read
                    // the two speed Val keys written at the top of this block.
                    SetV("ControlAlgoZENNEDEX", "IdFOCPGVal", GetFloat("ControlAlgoZENNEDEX", "IdFOCPGDef"));

                    // The d and q controllers get identical default hex gains, both taken from
                    // Current_P_Hex and Current_I_Hex.
                    SetV("ControlAlgoZENNEDEX", "DEFAULT_ID_KP", "0x" + GetInt("ControlAlgoZENNEDEX", "Current_P_Hex").ToString("X"));
                    // These hex strings use X with no width, so they are unpadded, for example 300
                    // gives 0x12C. They come from Current_P_Hex and Current_I_Hex, which were
                    // computed before the cap, so they reflect the uncapped gains even when a Val
                    // key was limited to 64.
                    SetV("ControlAlgoZENNEDEX", "DEFAULT_ID_KI", "0x" + GetInt("ControlAlgoZENNEDEX", "Current_I_Hex").ToString("X"));
                    // The q-axis proportional hex is the same string as DEFAULT_ID_KP written two
                    // lines earlier.
                    SetV("ControlAlgoZENNEDEX", "DEFAULT_IQ_KP", "0x" + GetInt("ControlAlgoZENNEDEX", "Current_P_Hex").ToString("X"));
                    // The q-axis integral hex repeats DEFAULT_ID_KI. This is the last of the four
                    // DEFAULT keys that both branches must write.
                    SetV("ControlAlgoZENNEDEX", "DEFAULT_IQ_KI", "0x" + GetInt("ControlAlgoZENNEDEX", "Current_I_Hex").ToString("X"));
            }
            else
            {
                // The user-entered gains are copied as entered. Unlike the default branch, no cap
                // to 64 is applied to them.
                SetV("ControlAlgoZENNEDEX","SpeedFOCIGVal"		, GetFloat("ControlAlgoZENNEDEX","SpeedFOCIGain"));
                // The speed proportional gain comes from SpeedFOCPGain, and DEFAULT_SPEED_KP after
                // the branch converts it.
                SetV("ControlAlgoZENNEDEX","SpeedFOCPGVal"		, GetFloat("ControlAlgoZENNEDEX","SpeedFOCPGain"));
                // The q-axis integral gain is taken from the separate IqFOCIGain entry.
                SetV("ControlAlgoZENNEDEX","IqFOCIGVal"			, GetFloat("ControlAlgoZENNEDEX","IqFOCIGain"));
                // The q-axis proportional gain is taken from IqFOCPGain, which DEFAULT_IQ_KP below
                // converts.
                SetV("ControlAlgoZENNEDEX","IqFOCPGVal"			, GetFloat("ControlAlgoZENNEDEX","IqFOCPGain"));
                // The d-axis gains are taken from their own entries, so in this branch they can
                // differ from the q-axis gains.
                SetV("ControlAlgoZENNEDEX","IdFOCIGVal"			, GetFloat("ControlAlgoZENNEDEX","IdFOCIGain"));
                // This is the last of the six Val keys. The hex conversions below read these keys,
                // not the raw entries.
                SetV("ControlAlgoZENNEDEX","IdFOCPGVal"			, GetFloat("ControlAlgoZENNEDEX","IdFOCPGain"));

                // The user gains are converted here with the same ×512−1 and ×32 rule as the speed
                // gains.
                SetV("ControlAlgoZENNEDEX","DEFAULT_ID_KP"		, "0x" + ((int)(512*GetFloat("ControlAlgoZENNEDEX","IdFOCPGVal")) - 1).ToString("X"));
                // The integral gain is scaled by 32 and truncated, with no offset. Example: 0.25
                // gives 8, stored as 0x8.
                SetV("ControlAlgoZENNEDEX","DEFAULT_ID_KI"		, "0x" + ((int)(32*GetFloat("ControlAlgoZENNEDEX","IdFOCIGVal"))).ToString("X"));
                // The proportional gain is scaled by 512 and then 1 is subtracted. Example: 0.5
                // gives 256 − 1 = 255 = 0xFF. A gain of 0 gives −1, which X formats as the eight
                // digits FFFFFFFF.
                SetV("ControlAlgoZENNEDEX","DEFAULT_IQ_KP"		, "0x" + ((int)(512*GetFloat("ControlAlgoZENNEDEX","IqFOCPGVal")) - 1).ToString("X"));
                // The q-axis integral gain uses the same ×32 truncation as DEFAULT_ID_KI.
                SetV("ControlAlgoZENNEDEX","DEFAULT_IQ_KI"		, "0x" + ((int)(32*GetFloat("ControlAlgoZENNEDEX","IqFOCIGVal"))).ToString("X"));
             }

			//---Speed PI hex gains, from the Val keys written above
																		   SetV("ControlAlgoZENNEDEX","DEFAULT_SPEED_KP"		, "0x" + ((int)((GetFloat("ControlAlgoZENNEDEX","SpeedFOCPGVal")*512)-1)).ToString("X"));
																		   // The integral gain is scaled by 32 and truncated.
																		   // Example: 0.5 gives 16 = 0x10.
																		   SetV("ControlAlgoZENNEDEX","DEFAULT_SPEED_KI"		, "0x" + ((int)((GetFloat("ControlAlgoZENNEDEX","SpeedFOCIGVal")*32))).ToString("X"));

			//---FLUX_PT1 Filter
                SetV("ControlAlgoZENNEDEX", "Res_Calc", (int)(Math.Pow(2,16) - GetFloat("ControlAlgoZENNEDEX","PhaseResistanceVal")* Math.Pow(2,15) * GetFloat("ControlAlgoZENNEDEX","N_I_ab")/(GetFloat("ControlAlgoZENNEDEX","N_V_ab")*16) ));			
						// Res_Calc is 2^16 minus the resistance term. Example: R 0.5, N_I_ab 40
						// and N_V_ab 20 give 0.5·32768·40 / 320 = 2048, so 65536 − 2048 = 63488,
						// which formats as "F800".
						SetV("ControlAlgoZENNEDEX", "Res_Hex", GetInt("ControlAlgoZENNEDEX","Res_Calc").ToString("X4"));
						// STATOR_R holds the full 16-bit word, and _L and _H hold its low and high
						// bytes.
						SetV("ControlAlgoZENNEDEX", "STATOR_R", "0x" +  GetString("ControlAlgoZENNEDEX","Res_Hex"));
						// The low byte is the last two hex digits, so F800 gives 0x00.
						SetV("ControlAlgoZENNEDEX", "STATOR_R_L", "0x" + GetString("ControlAlgoZENNEDEX","Res_Hex").Substring(2,2));
						// The high byte is the first two hex digits, so F800 gives 0xF8. A
						// Res_Calc of 65536 or more would give five digits and shift both splits.
						SetV("ControlAlgoZENNEDEX", "STATOR_R_H", "0x" + GetString("ControlAlgoZENNEDEX","Res_Hex").Substring(0,2));



						// Inductance term in the same 2^16-minus form as the resistance term. It
						// is scaled by 2^STATOR_L_SCALE and uses the flux scale N_F_ab.
						SetV("ControlAlgoZENNEDEX", "Ind_Calc", (int)(Math.Pow(2,16) - GetFloat("ControlAlgoZENNEDEX","PhaseInductanceVal")* Math.Pow(2,16) * GetFloat("ControlAlgoZENNEDEX","N_I_ab")/(1000 * GetFloat("ControlAlgoZENNEDEX","N_F_ab") * Math.Pow(2,GetInt("ControlAlgoZENNEDEX","STATOR_L_SCALE"))) ));

						// The inductance word is padded to four digits in the same way as Res_Hex,
						// and STATOR_L and its byte keys are cut from this text.
						SetV("ControlAlgoZENNEDEX", "Ind_Hex", GetInt("ControlAlgoZENNEDEX","Ind_Calc").ToString("X4"));
						// STATOR_L holds the whole 16-bit word as 0x plus four digits, in the same
						// layout as STATOR_R.
						SetV("ControlAlgoZENNEDEX", "STATOR_L", "0x" + GetString("ControlAlgoZENNEDEX","Ind_Hex"));
						// The low byte of the inductance word is taken from the last two hex
						// digits.
						SetV("ControlAlgoZENNEDEX", "STATOR_L_L", "0x" + GetString("ControlAlgoZENNEDEX","Ind_Hex").Substring(2,2));
						// The high byte of the inductance word is taken from the first two hex
						// digits.
						SetV("ControlAlgoZENNEDEX", "STATOR_L_H","0x" + GetString("ControlAlgoZENNEDEX","Ind_Hex").Substring(0,2));

						// Filter time constant in fixed point, rounded up by Ceiling.
						SetV("ControlAlgoZENNEDEX", "FLUX_PT1_TIME", (int)System.Math.Ceiling( 2 * GetFloat("ControlAlgoZENNEDEX","PWM_PRD") * GetInt("ControlAlgoZENNEDEX","CURRENT_CONTROL_RATE") * System.Math.Pow(2,16) * GetFloat("ControlAlgoZENNEDEX","N_V_ab") / ((System.Math.Pow(10,6)) *  GetFloat("ControlAlgoZENNEDEX","N_F_ab") ) ));

						// X4 adds leading zeros for small values, so a time of 300 becomes "012C"
						// and the high byte below is 0x01.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_TIME_HEX", GetInt("ControlAlgoZENNEDEX","FLUX_PT1_TIME").ToString("X4"));
						// FLUX_PT1_TIME_L is the last two digits of the padded text, 0x2C in the
						// 300 example.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_TIME_L", "0x" +  GetString("ControlAlgoZENNEDEX","FLUX_PT1_TIME_HEX").Substring(2,2));
						// FLUX_PT1_TIME_H is the first two digits, 0x01 in the 300 example.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_TIME_H", "0x" + GetString("ControlAlgoZENNEDEX","FLUX_PT1_TIME_HEX").Substring(0,2));

						// Filter coefficient from the control period times FLUX_Z2, scaled by 2^16
						// / 10^6. The cast truncates it.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_K", (int)( GetFloat("ControlAlgoZENNEDEX","PWM_PRD") * GetInt("ControlAlgoZENNEDEX","CURRENT_CONTROL_RATE") * System.Math.Pow(2,16) * GetInt("ControlAlgoZENNEDEX","FLUX_Z2") / ((System.Math.Pow(10,6)) ) ));
						// FLUX_Z2 is read as an integer. Example: PWM_PRD 50, rate 1 and FLUX_Z2
						// 10 give 50·65536·10 / 10^6 = 32.768, which truncates to 32 and formats
						// as "0020".
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_K_HEX", GetInt("ControlAlgoZENNEDEX","FLUX_PT1_K").ToString("X4"));
						// The low byte of the filter coefficient, 0x20 in the 32 example.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_K_L", "0x" + GetString("ControlAlgoZENNEDEX","FLUX_PT1_K_HEX").Substring(2,2));
						// The high byte of the filter coefficient, 0x00 in the 32 example.
						SetV("ControlAlgoZENNEDEX","FLUX_PT1_K_H", "0x" + GetString("ControlAlgoZENNEDEX","FLUX_PT1_K_HEX").Substring(0,2));



						// Integer division, so an odd T12_PERIODE loses 0.5. Example: 1001 gives
						// 500.
						SetV("ControlAlgoZENNEDEX","T12PERIODE_HALF", GetInt("ControlAlgoZENNEDEX","T12_PERIODE")/2);
						// Example: T12_PERIODE 1000 gives a half of 500, which formats as "01F4".
						SetV("ControlAlgoZENNEDEX","T12PERIODE_HALF_HEX", GetInt("ControlAlgoZENNEDEX","T12PERIODE_HALF").ToString("X4"));
						// The low byte is 0xF4 in the 500 example.
						SetV("ControlAlgoZENNEDEX","T12PERIODE_HALF_L", "0x" + GetString("ControlAlgoZENNEDEX","T12PERIODE_HALF_HEX").Substring(2,2));
						// The high byte is 0x01 in the 500 example.
						SetV("ControlAlgoZENNEDEX","T12PERIODE_HALF_H", "0x" + GetString("ControlAlgoZENNEDEX","T12PERIODE_HALF_HEX").Substring(0,2));

						// Duplicated variables with different names
						SetV("ControlAlgoZENNEDEX","PWMPDL", "0x" +  GetString("ControlAlgoZENNEDEX","T12PERIODE_HALF_HEX").Substring(2,2));
						// PWMPDL and PWMPDH are cut from the same hex text as T12PERIODE_HALF_L
						// and _H, so with 500 the pairs are 0xF4 and 0x01 in both.
						SetV("ControlAlgoZENNEDEX","PWMPDH", "0x" + GetString("ControlAlgoZENNEDEX","T12PERIODE_HALF_HEX").Substring(0,2));



			//---Max Current
						SetV("DriveZENNEDEX", "IqLmtMinDef", 50*GetFloat("ControlAlgoZENNEDEX","N_I_dq")/Math.Pow(2,15));

						// The default limits are the currents that match 50 and 750 counts, where
						// N_I_dq maps to 2^15. Example: N_I_dq 50 gives a minimum of 50·50/32768 ≈
						// 0.076 and a maximum of 750·50/32768 ≈ 1.144.
						SetV("DriveZENNEDEX", "IqLmtMaxDef", 750*GetFloat("ControlAlgoZENNEDEX","N_I_dq")/Math.Pow(2,15));
			
			// User limits apply only when both UserPB and Ilimit are 1. Otherwise the defaults
			// above are used.
			if (GetInt("DriveZENNEDEX","UserPB")==1 && GetInt("DriveZENNEDEX","Ilimit")==1 )
            {
						// The user minimum is copied without any range check against the defaults
						// or against the maximum.
						SetV("DriveZENNEDEX", "IqLmtMinVal", GetFloat("DriveZENNEDEX","IqLmtMin"));
						// The user maximum is copied as entered. MAX_CURRENT below depends on it
						// staying within a 16-bit count.
						SetV("DriveZENNEDEX", "IqLmtMaxVal", GetFloat("DriveZENNEDEX","IqLmtMax"));
			}
			else
			{
						// The fallback takes the default minimum computed above.
						SetV("DriveZENNEDEX", "IqLmtMinVal", GetFloat("DriveZENNEDEX","IqLmtMinDef"));
						// The fallback takes the default maximum computed above, so MAX_CURRENT
						// comes out near 750.
						SetV("DriveZENNEDEX", "IqLmtMaxVal", GetFloat("DriveZENNEDEX","IqLmtMaxDef"));
			}

						// Converts the limits back to counts. With the default limits this returns
						// about 750 and 50, minus any truncation from the cast.
						SetV("DriveZENNEDEX", "MAX_CURRENT", (int)(GetFloat("DriveZENNEDEX","IqLmtMaxVal") * (Math.Pow(2,15)) / GetFloat("ControlAlgoZENNEDEX","N_I_dq")) );
						// The minimum is converted the same way as the maximum, where N_I_dq maps
						// to 2^15 counts. The cast truncates, so a default of 50 counts can come
						// back as 49.
						SetV("DriveZENNEDEX", "MIN_CURRENT", (int)(GetFloat("DriveZENNEDEX","IqLmtMinVal") * (Math.Pow(2,15)) / GetFloat("ControlAlgoZENNEDEX","N_I_dq")) );




						// X4 pads to four digits. Example: 750 gives "02EE", so L = 0xEE and H =
						// 0x02.
						SetV("DriveZENNEDEX", "MAX_CURRENT_HEX", GetInt("DriveZENNEDEX","MAX_CURRENT").ToString("X4"));
						// The low byte of the maximum current count.
						SetV("DriveZENNEDEX", "MAX_CURRENT_L", "0x" + GetString("DriveZENNEDEX","MAX_CURRENT_HEX").Substring(2, 2) );
						// The high byte of the maximum current count.
						SetV("DriveZENNEDEX", "MAX_CURRENT_H", "0x" + GetString("DriveZENNEDEX","MAX_CURRENT_HEX").Substring(0, 2) );

						// The negated limit is stored as a 16-bit two's complement value. Example:
						// 750 gives 65536 - 750 = 64786 = 0xFD12. MAX_CURRENT must be between 1
						// and 65535 so the result fits in four hex digits.
						SetV("DriveZENNEDEX", "MAX_CURRENT_R", -GetInt("DriveZENNEDEX","MAX_CURRENT") );
						// Adding 2^16 to the negated count forms the two's complement word. The
						// double from Math.Pow is cast back to int before formatting.
						SetV("DriveZENNEDEX", "MAX_CURRENT_R_Calc", (int)(Math.Pow(2,16) + GetInt("DriveZENNEDEX","MAX_CURRENT_R")));
						// The reversed limit is padded to four hex digits, for example 64786 gives
						// "FD12".
						SetV("DriveZENNEDEX", "MAX_CURRENT_R_HEX", GetInt("DriveZENNEDEX","MAX_CURRENT_R_Calc").ToString("X4") );
						// The low byte of the negated maximum, 0x12 for 750.
						SetV("DriveZENNEDEX", "MAX_CURRENT_R_L", "0x" + GetString("DriveZENNEDEX","MAX_CURRENT_R_HEX").Substring(2, 2) );
						// The high byte of the negated maximum, 0xFD for 750.
						SetV("DriveZENNEDEX", "MAX_CURRENT_R_H", "0x" + GetString("DriveZENNEDEX","MAX_CURRENT_R_HEX").Substring(0, 2) );



						// Example: 50 gives "0032", so L = 0x32 and H = 0x00.
						SetV("DriveZENNEDEX", "MIN_CURRENT_HEX", GetInt("DriveZENNEDEX","MIN_CURRENT").ToString("X4"));
						// The low byte of the minimum current count.
						SetV("DriveZENNEDEX", "MIN_CURRENT_L", "0x" + GetString("DriveZENNEDEX","MIN_CURRENT_HEX").Substring(2, 2) );
						// The high byte of the minimum current count.
						SetV("DriveZENNEDEX", "MIN_CURRENT_H", "0x" + GetString("DriveZENNEDEX","MIN_CURRENT_HEX").Substring(0, 2) );

						// The same two's complement encoding is used for the lower limit. Example:
						// 50 gives 0xFFCE, and 0 stays 0x0000 in 16 bits.
						SetV("DriveZENNEDEX", "MIN_CURRENT_R", -GetInt("DriveZENNEDEX","MIN_CURRENT") );
						// The & 0xFFFF mask keeps only the low 16 bits, so this result is always
						// between 0 and 0xFFFF and always formats as exactly four hex digits.
						SetV("DriveZENNEDEX", "MIN_CURRENT_R_Calc", (int)(Math.Pow(2,16) + GetInt("DriveZENNEDEX","MIN_CURRENT_R")) & 0xFFFF);
						// The negated minimum is formatted as four hex digits.
						SetV("DriveZENNEDEX", "MIN_CURRENT_R_HEX", GetInt("DriveZENNEDEX","MIN_CURRENT_R_Calc").ToString("X4") );
						// The low byte of the negated minimum, 0xCE for 50.
						SetV("DriveZENNEDEX", "MIN_CURRENT_R_L", "0x" + GetString("DriveZENNEDEX","MIN_CURRENT_R_HEX").Substring(2, 2) );
						// The high byte of the negated minimum, 0xFF for 50.
						SetV("DriveZENNEDEX", "MIN_CURRENT_R_H", "0x" + GetString("DriveZENNEDEX","MIN_CURRENT_R_HEX").Substring(0, 2) );




						// VampMaxVal is a percentage. The product is formed before the integer
						// division by 100. Example: 30000 and 95 give 28500.
						SetV("DriveZENNEDEX", "MAX_AMPLITUDE", GetInt("DriveZENNEDEX", "MAX_VOLTAGE") * GetInt("DriveZENNEDEX", "VampMaxVal") / 100 );
						// Example: 28500 formats as "6F54", so L = 0x54 and H = 0x6F.
						SetV("DriveZENNEDEX", "MAX_AMPLITUDE_HEX", GetInt("DriveZENNEDEX","MAX_AMPLITUDE").ToString("X4") );
						// The low byte of the amplitude limit.
						SetV("DriveZENNEDEX", "MAX_AMPLITUDE_L", "0x" + GetString("DriveZENNEDEX","MAX_AMPLITUDE_HEX").Substring(2,2) );
						// The high byte of the amplitude limit.
						SetV("DriveZENNEDEX", "MAX_AMPLITUDE_H", "0x" + GetString("DriveZENNEDEX","MAX_AMPLITUDE_HEX").Substring(0,2) );


						// Stores an expression text that embeds the numeric K_Scale value, not a
						// number.
						SetV("ControlAlgoZENNEDEX", "scale_c", "(int)(float)(C*" + GetDouble("ControlAlgoZENNEDEX", "K_Scale").ToString(CultureInfo.InvariantCulture) + ")" );
						// 2^19 / N_I_dq, rounded up. This is reused as the graph normalisation for
						// currents and the Iq reference.
						SetV("ControlAlgoZENNEDEX", "NORM_IQ_REF", (int)(System.Math.Ceiling(System.Math.Pow(2,19)/GetFloat("ControlAlgoZENNEDEX","N_I_dq"))) );
						// Unlike NORM_SPEED, this uses 2^15 and keeps the fraction.
						SetV("ControlAlgoZENNEDEX", "NORM_SPEED_API", (System.Math.Pow(2,15)/GetInt("ControlAlgoZENNEDEX","N_Speed")) );

						
						// Converter trigger at (4·rate − 3) half-periods of T12 plus the driver
						// delay. Example: rate 1, T12 1000 and delay 20 give 1000·1/2 + 20 = 520.
						// Integer arithmetic truncates odd products.
						int iTrigger = 4*GetInt("ControlAlgoZENNEDEX","CURRENT_CONTROL_RATE") - 3;
						    // The trigger is the T12 period times (4·rate − 3) halves, plus
						    // DriverDelay. The multiplication is done before the integer division
						    // by 2.
						    iTrigger                                                  = ( GetInt("ControlAlgoZENNEDEX","T12_PERIODE") * iTrigger / 2 ) + GetInt("DriveZENNEDEX","DriverDelay");
						
                        // The trigger count is formatted as four hex digits. Example: 520 gives
                        // "0208".
                        SetV("DriveZENNEDEX", "AD_TRIGGER_CM_HEX", iTrigger.ToString("X4") );
						// AD_TRIGGER_CM stores the full word as 0x plus four digits, 0x0208 for
						// 520.
						SetV("DriveZENNEDEX", "AD_TRIGGER_CM", "0x" +  GetString("DriveZENNEDEX","AD_TRIGGER_CM_HEX") );
						// The low byte of the trigger word, 0x08 for 520.
						SetV("DriveZENNEDEX", "AD_TRIGGER_CM_L", "0x" +  GetString("DriveZENNEDEX","AD_TRIGGER_CM_HEX").Substring(2,2) );
						// The high byte of the trigger word, 0x02 for 520. This must be stored
						// before iTrigger is overwritten for the second trigger.
						SetV("DriveZENNEDEX", "AD_TRIGGER_CM_H", "0x" + GetString("DriveZENNEDEX","AD_TRIGGER_CM_HEX").Substring(0,2) );

						
            // ADC Trigger Settings
						iTrigger = 4*GetInt("ControlAlgoZENNEDEX","CURRENT_CONTROL_RATE") - 1;
						    // The second trigger uses 4·rate − 1 half-periods. Example: rate 1,
						    // T12 1000 and delay 20 give 1000·3/2 + 20 = 1520.
						    iTrigger = ( GetInt("ControlAlgoZENNEDEX","T12_PERIODE") * iTrigger / 2 ) + GetInt("DriveZENNEDEX","DriverDelay");


						// The second trigger count is formatted as four hex digits. Example: 1520
						// gives "05F0".
						SetV("DriveZENNEDEX", "AD_TRIGGER_PM_HEX", iTrigger.ToString("X4") );
						// AD_TRIGGER_PM stores the whole word, 0x05F0 for 1520.
						SetV("DriveZENNEDEX", "AD_TRIGGER_PM", "0x" +  GetString("DriveZENNEDEX","AD_TRIGGER_PM_HEX") );
						// The low byte of the second trigger, 0xF0 for 1520.
						SetV("DriveZENNEDEX", "AD_TRIGGER_PM_L", "0x" +  GetString("DriveZENNEDEX","AD_TRIGGER_PM_HEX").Substring(2,2) );
						// The high byte of the second trigger, 0x05 for 1520.
						SetV("DriveZENNEDEX", "AD_TRIGGER_PM_H", "0x" + GetString("DriveZENNEDEX","AD_TRIGGER_PM_HEX").Substring(0,2) );


			//---VF Control
						SetV("ControlPanelZENNEDEX", "VFConstantDef", (double)(60 * GetFloat("DriveZENNEDEX","DCLinkVoltageVal") / (GetInt("ControlAlgoZENNEDEX","NomSpeedVal")*GetInt("ControlAlgoZENNEDEX","PolePairsVal"))) );
						// Maximum V/f constant expressed in the firmware scaling (N_V_amplitude,
						// N_Speed, speed control rate).
						float fMaxVF = (float)(60*(Math.Pow(2,10))*GetFloat("ControlAlgoZENNEDEX","N_V_amplitude") / (GetInt("ControlAlgoZENNEDEX","N_Speed")*GetInt("ControlAlgoZENNEDEX","PolePairsVal")*GetInt("ControlAlgoZENNEDEX","SPEED_CONTROL_RATE")) );
						// NORM_VFCONST, DEFAULT_VFCONST and VFMax all divide by fMaxVF, so it must
						// be nonzero.
						SetV("ControlAlgoZENNEDEX", "NORM_VFCONST", (int)((Math.Pow(2,19)) / fMaxVF) );


						// AppDefault = 1 selects the computed default V/f constant. Any other
						// value keeps the user entry.
						if (GetInt("ControlPanelZENNEDEX","AppDefault") == 1 )
                            SetV("ControlPanelZENNEDEX","VFConstantVal", GetFloat("ControlPanelZENNEDEX","VFConstantDef") );
                        else
                            SetV("ControlPanelZENNEDEX","VFConstantVal", GetFloat("ControlPanelZENNEDEX","VFConstant") );
						// The chosen V/f constant is expressed as a fraction of fMaxVF, where
						// fMaxVF maps to 2^15, and truncated. Example: 100 with fMaxVF 400 gives
						// 100·32768/400 = 8192.
						SetV("ControlAlgoZENNEDEX", "DEFAULT_VFCONST", (int)( GetFloat("ControlPanelZENNEDEX","VFConstantVal")*(Math.Pow(2,15))/fMaxVF) );

						// VFMax is a quarter of fMaxVF, rounded down.
						SetV("ControlPanelZENNEDEX","VFMax", Math.Floor(fMaxVF/4));
						// MAX_VFCONST is the integer form of VFMax, for example 100 for an fMaxVF
						// of 403.
						SetV("ControlAlgoZENNEDEX","MAX_VFCONST", (int)Math.Floor(fMaxVF/4));


			//---Speed Ref Setting
						SetV("ControlPanelZENNEDEX","SRMax", GetInt("ControlAlgoZENNEDEX","NomSpeed"))  ;
						// SRMax and SSRMax read the NomSpeed key, which is a different key from
						// NomSpeedVal used elsewhere in this method. SSRMax is 20 % truncated, so
						// 3000 gives 600 and 2999 gives 599.
						SetV("ControlPanelZENNEDEX","SSRMax", (int)(0.2*GetInt("ControlAlgoZENNEDEX","NomSpeed"))) ;


						// The default startup current is 1/8 of N_I_dq. MAX_IQ_REF is half of
						// N_I_dq, rounded down.
						SetV("ControlPanelZENNEDEX","IqStartupDef", GetFloat("ControlAlgoZENNEDEX","N_I_dq")/8);
						// Example: N_I_dq 50 gives an IqStartupDef of 6.25 and a MAX_IQ_REF of 25.
						SetV("ControlAlgoZENNEDEX","MAX_IQ_REF", (int)Math.Floor(GetFloat("ControlAlgoZENNEDEX","N_I_dq")/2));

						// AppUserDefined = 1 uses the user entries. Otherwise the defaults are
						// used. The clamps below apply in both cases.
						if(GetInt("ControlPanelZENNEDEX","AppUserDefined")==1)
                        {
							// The user speed reference is copied here and limited to SRMax further
							// down.
							SetV("ControlPanelZENNEDEX","SpeedRefVal", GetInt("ControlPanelZENNEDEX","SpeedRef"));
							// The user startup speed is copied here and limited to SSRMax further
							// down.
							SetV("ControlPanelZENNEDEX","SpeedStartupVal", GetInt("ControlPanelZENNEDEX","SpeedStartup"));
							// The user startup current is copied here and held within
							// IqsMin..IqsMax further down.
							SetV("ControlPanelZENNEDEX","IqStartupVal", GetFloat("ControlPanelZENNEDEX","IqStartup"));
							// The slew rate is not clamped. It is the divisor in the slew rate
							// calculation below, so it must be nonzero.
							SetV("ControlPanelZENNEDEX","SpeedSlewrateVal", GetInt("ControlPanelZENNEDEX","SpeedSlewrate"));
						}
						else
						{
							// The default speed reference is used when AppUserDefined is not 1.
							SetV("ControlPanelZENNEDEX","SpeedRefVal", GetInt("ControlPanelZENNEDEX","SpeedRefDef"));
							// The default startup speed is used in this branch.
							SetV("ControlPanelZENNEDEX","SpeedStartupVal", GetInt("ControlPanelZENNEDEX","SpeedStartupDef"));
							// The default startup current is N_I_dq / 8, computed a few lines
							// above.
							SetV("ControlPanelZENNEDEX","IqStartupVal", GetFloat("ControlPanelZENNEDEX","IqStartupDef"));
							// The default slew rate later divides Timer2Constant·N_Speed, so it
							// must also be nonzero.
							SetV("ControlPanelZENNEDEX","SpeedSlewrateVal", GetInt("ControlPanelZENNEDEX","SpeedSlewrateDef"));
						}

						// Clamp to SRMax and SSRMax. The startup current is held within
						// IqsMin..IqsMax, and a value below the minimum is raised to it.
						if(GetInt("ControlPanelZENNEDEX","SpeedRefVal")>GetInt("ControlPanelZENNEDEX","SRMax")) SetV("ControlPanelZENNEDEX","SpeedRefVal",GetInt("ControlPanelZENNEDEX","SRMax")); 
						// The speeds are limited only from above. A negative or zero reference
						// passes through unchanged.
						if(GetInt("ControlPanelZENNEDEX","SpeedStartupVal")>GetInt("ControlPanelZENNEDEX","SSRMax")) SetV("ControlPanelZENNEDEX","SpeedStartupVal",GetInt("ControlPanelZENNEDEX","SSRMax")); 
						if(GetFloat("ControlPanelZENNEDEX","IqStartupVal")>GetFloat("ControlPanelZENNEDEX","IqsMax")) SetV("ControlPanelZENNEDEX","IqStartupVal",GetFloat("ControlPanelZENNEDEX","IqsMax")); 
						// The minimum check runs after the maximum check, so when IqsMin exceeds
						// IqsMax the stored value ends at IqsMin.
						if(GetFloat("ControlPanelZENNEDEX","IqStartupVal")<GetFloat("ControlPanelZENNEDEX","IqsMin")) SetV("ControlPanelZENNEDEX","IqStartupVal",GetFloat("ControlPanelZENNEDEX","IqsMin")); 


						// Startup current in counts, where N_I_dq maps to 2^15, rounded up.
						SetV("ControlPanelZENNEDEX","DEFAULT_IQ_STARTUP", Math.Ceiling(GetFloat("ControlPanelZENNEDEX","IqStartupVal") * (Math.Pow(2,15)) / GetFloat("ControlAlgoZENNEDEX","N_I_dq")) ); 
						// rpm to internal units. Example: 1000 rpm with N_Speed 15000 gives
						// 32768·1000/15000 = 2184.
						int temp = (int)(GetInt("ControlPanelZENNEDEX","SpeedStartupVal") * (Math.Pow(2,15)) / GetInt("ControlAlgoZENNEDEX","N_Speed"));
						// The startup speed is stored before temp is reused for the reference
						// speed. DELTA_ANGLE_START below reads this stored key.
						SetV("ControlPanelZENNEDEX","DEFAULT_SPEED_STARTUP", temp);
						temp = (int)(GetInt("ControlPanelZENNEDEX","SpeedRefVal") * (Math.Pow(2,15)) / GetInt("ControlAlgoZENNEDEX","N_Speed"));
						// MOTOR_DIRECTION = 1 keeps the reference positive. Any other value
						// negates it.
						if (GetInt("ControlAlgoZENNEDEX","MOTOR_DIRECTION")==1 )
							SetV("ControlPanelZENNEDEX","DEFAULT_SPEED_REFERENCE", temp);
						else
							SetV("ControlPanelZENNEDEX","DEFAULT_SPEED_REFERENCE", -temp);

						// Per-step start angle increment from the startup speed divided by the
						// speed control rate.
						temp = (int)Math.Ceiling((float)(GetInt("ControlPanelZENNEDEX","DEFAULT_SPEED_STARTUP")/GetInt("ControlAlgoZENNEDEX","SpeedControlRateVal")));
						// Both operands are integers, so the division truncates before the float
						// cast and Ceiling has nothing left to round. Example: 2184 / 10 gives
						// 218.
						SetV("ControlAlgoZENNEDEX","DELTA_ANGLE_START", temp); 

			//---Slewrate Calculation
			float fSlewRate = (float)(GetFloat("ControlAlgoZENNEDEX","Timer2Constant") * GetInt("ControlAlgoZENNEDEX","N_Speed")/GetInt("ControlPanelZENNEDEX","SpeedSlewrateVal"));
			// Reload value, 2^16 minus the count. Example: a count of 1000 gives 64536 = 0xFC18.
			// The count must stay between 1 and 65535 to fit in four hex digits.
			temp = (int)Math.Ceiling((float)(Math.Pow(2, 16) - (fSlewRate)));
			// The count is Timer2Constant·N_Speed / SpeedSlewrateVal. Example: 1, 15000 and 15
			// give 1000, which becomes 0xFC18.
			SetV("ControlAlgoZENNEDEX", "T2PRDFOC", "0x" + temp.ToString("X4") );
			//---Graph Setting

			SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX", GetInt("ControlAlgoZENNEDEX","GRAPH_LIST").ToString("X4") );
			// GRAPH_LIST is padded to four hex digits first, and its low byte is the last two
			// digits.
			SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_L", "0x" + GetString("ControlAlgoZENNEDEX","GRAPH_LIST_HEX").Substring(2,2) ); 
			// The high byte of GRAPH_LIST is the first two digits.
			SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_H", "0x" + GetString("ControlAlgoZENNEDEX","GRAPH_LIST_HEX").Substring(0,2) ); 

		} // PI_Update()


		
		/// <summary>
		/// Maps each of the three chosen graph signals to a pair of CAN message variable names
		/// (value and value + 1) and a normalisation factor. A selection that matches no name
		/// leaves the earlier values in place. Reads NORM_SPEED and NORM_IQ_REF, so PI_Update must
		/// have run first.
		/// </summary>
		public void Graph_Update()
		{
			// The two branches differ only in byte order. With KEIL_COMPILER = 1 the even
			// CANMsgVar gets the variable and the odd one gets +1. The other branch swaps them.
			if (    GetInt("ControlAlgoZENNEDEX", "KEIL_COMPILER")==1							)
			{

				// Graph 1 uses CANMsgVar0/1 and NORM_GRAPH1. Graph 2 uses 2/3 and graph 3 uses
				// 4/5.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_SpeedActual")
                {
					// In this branch the even slot holds the variable name and the odd slot holds
					// the same name with +1.
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi2_Speed[0]");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi2_Speed[0]+1");
					// The normalisation is stored as an int read from NORM_SPEED. Example: N_Speed
					// 15000 gives 35.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				// Each selection is tested with its own if, not else-if, so every test runs.
				// String == compares exactly and case-sensitively, so at most one block matches
				// per graph.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_d");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_d+1");
					// The d and q currents share NORM_IQ_REF, which is 2^19 / N_I_dq rounded up.
					// Example: N_I_dq 50 gives 10486.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				// Iq is normalised in the same way as Id.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_q");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_q+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				// Alpha current is graphed with the alpha/beta current scale.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ialpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_alpha+1");
					// Current and voltage signals are normalised by 2^19 over their scaling:
					// N_I_ab for alpha/beta, N_I_uvw for phases, N_V_ab and N_V_dq for voltages.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				// Beta current uses the same N_I_ab factor as alpha current.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ibeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_beta+1");
					// Example: N_I_ab 40 gives 13107, the same value as for alpha.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				// Phase currents use N_I_uvw instead of N_I_ab.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ia")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_phaseA");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_phaseA+1");
					// Example: N_I_uvw 20 gives 26214.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}


				// Phase B uses the same factor as phase A.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ib")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_phaseB");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_phaseB+1");
					// The phase B normalisation is the same as phase A.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}



				// Alpha voltage uses the N_V_ab scale.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Valpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_V_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_V_alpha+1");
					// Example: N_V_ab 24 gives 524288/24 = 21845.3, stored as 21845.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}


				// Beta voltage shares the alpha voltage factor.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Vbeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_V_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_V_beta+1");
					// The beta voltage normalisation is the same as for alpha.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}

				// The speed reference uses the same NORM_SPEED as the measured speed, so both plot
				// on one scale.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_SpeedRef")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_Speed_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_Speed_reference+1");
					// NORM_SPEED is reused here.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				// gph_PI_Speed shows the Iq reference, which is the speed controller output, so it
				// uses NORM_IQ_REF.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Speed")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_Iq_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_Iq_reference+1");
					// The Iq reference uses the same factor as the measured Iq.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				// The Id controller output uses N_V_dq.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_PI_output_Id");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_PI_output_Id+1");
					// The outputs of the Id and Iq controllers are voltages, so they are
					// normalised by N_V_dq.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

				// The Iq controller output uses N_V_dq.
				if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_PI_output_Iq");
					SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_PI_output_Iq+1");
					// Example: N_V_dq 9 gives 524288/9 = 58254.2, stored as 58254.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

				// Graph 2 repeats the same twelve selections, writing CANMsgVar2, CANMsgVar3 and
				// NORM_GRAPH2.
				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_SpeedActual")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi2_Speed[0]");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi2_Speed[0]+1");
					// The speed normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_d");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_d+1");
					// The Id normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_q");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_q+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ialpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_alpha+1");
					// The alpha current normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ibeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_beta+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ia")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_phaseA");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_phaseA+1");
					// The phase A normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ib")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_phaseB");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_phaseB+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}




				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Valpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_V_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_V_alpha+1");
					// The alpha voltage normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Vbeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_V_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_V_beta+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_SpeedRef")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_Speed_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_Speed_reference+1");
					// The speed reference normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Speed")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_Iq_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_Iq_reference+1");
					// The Iq reference normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_PI_output_Id");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_PI_output_Id+1");
					// The Id controller normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_PI_output_Iq");
					SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_PI_output_Iq+1");
					// The Iq controller normalisation for graph 2.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

				// Graph 3 repeats the same twelve selections, writing CANMsgVar4, CANMsgVar5 and
				// NORM_GRAPH3.
				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_SpeedActual")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi2_Speed[0]");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi2_Speed[0]+1");
					// The speed normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_d");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_d+1");
					// The Id normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_q");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_q+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ialpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_alpha+1");
					// The alpha current normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ibeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_beta+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ia")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_phaseA");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_phaseA+1");
					// The phase A normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ib")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_phaseB");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_phaseB+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
				}




				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Valpha")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_V_alpha");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_V_alpha+1");
					// The alpha voltage normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Vbeta")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_V_beta");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_V_beta+1");
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_SpeedRef")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_Speed_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_Speed_reference+1");
					// The speed reference normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Speed")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_Iq_reference");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_Iq_reference+1");
					// The Iq reference normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Id")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_PI_output_Id");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_PI_output_Id+1");
					// The Id controller normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

				if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Iq")
                {
					SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_PI_output_Iq");
					SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_PI_output_Iq+1");
					// The Iq controller normalisation for graph 3.
					SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
				}

			}
			else	// GNU CODE (OLD)
			{

						// In this branch the odd-numbered CANMsgVar holds the variable and the
						// even one holds +1.
						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_SpeedActual")
                        {
                            // CANMsgVar1 gets the name and CANMsgVar0 gets the +1 form, the
                            // reverse of the other branch.
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi2_Speed[0]");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi2_Speed[0]+1");
                            // The normalisation factors are the same in both branches. Only the
                            // slot order differs.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_d");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_d+1");
                            // The Id normalisation is NORM_IQ_REF, as in the other branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_q");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_q+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ialpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_alpha+1");
                            // The alpha current factor is 2^19 / N_I_ab, truncated.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ibeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ia")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_phaseA");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_phaseA+1");
                            // Phase A uses N_I_uvw in this branch too.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}


						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Ib")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_I_phaseB");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_I_phaseB+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}



						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Valpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_V_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_V_alpha+1");
                            // Alpha voltage uses N_V_ab.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}


						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_Vbeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_V_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_V_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_SpeedRef")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_Speed_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_Speed_reference+1");
                            // The speed reference uses NORM_SPEED.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Speed")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_Iq_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_Iq_reference+1");
                            // The Iq reference uses NORM_IQ_REF.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_PI_output_Id");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_PI_output_Id+1");
                            // The Id controller output uses N_V_dq.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar1")=="gph_PI_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar1", "gi_PI_output_Iq");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar0", "gi_PI_output_Iq+1");
                            // The Iq controller output uses N_V_dq.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH1", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_SpeedActual")
                        {
                            // For graph 2, CANMsgVar3 gets the name and CANMsgVar2 gets the +1
                            // form.
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi2_Speed[0]");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi2_Speed[0]+1");
                            // The speed normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_d");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_d+1");
                            // The Id normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_q");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_q+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ialpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_alpha+1");
                            // The alpha current normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ibeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ia")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_phaseA");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_phaseA+1");
                            // The phase A normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Ib")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_I_phaseB");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_I_phaseB+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}




						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Valpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_V_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_V_alpha+1");
                            // The alpha voltage normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_Vbeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_V_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_V_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_SpeedRef")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_Speed_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_Speed_reference+1");
                            // The speed reference normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Speed")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_Iq_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_Iq_reference+1");
                            // The Iq reference normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_PI_output_Id");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_PI_output_Id+1");
                            // The Id controller normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar2")=="gph_PI_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar3", "gi_PI_output_Iq");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar2", "gi_PI_output_Iq+1");
                            // The Iq controller normalisation for graph 2 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH2", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_SpeedActual")
                        {
                            // For graph 3, CANMsgVar5 gets the name and CANMsgVar4 gets the +1
                            // form.
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi2_Speed[0]");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi2_Speed[0]+1");
                            // The speed normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_d");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_d+1");
                            // The Id normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_q");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_q+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ialpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_alpha+1");
                            // The alpha current normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ibeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ia")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_phaseA");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_phaseA+1");
                            // The phase A normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Ib")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_I_phaseB");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_I_phaseB+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_I_uvw")));
						}




						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Valpha")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_V_alpha");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_V_alpha+1");
                            // The alpha voltage normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_Vbeta")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_V_beta");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_V_beta+1");
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_ab")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_SpeedRef")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_Speed_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_Speed_reference+1");
                            // The speed reference normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_SPEED"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Speed")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_Iq_reference");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_Iq_reference+1");
                            // The Iq reference normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", GetInt("ControlAlgoZENNEDEX","NORM_IQ_REF"));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Id")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_PI_output_Id");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_PI_output_Id+1");
                            // The Id controller normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

						if (GetString("ControlPanelZENNEDEX","gphVar3")=="gph_PI_Iq")
                        {
                            SetV("ControlAlgoZENNEDEX","CANMsgVar5", "gi_PI_output_Iq");
                            SetV("ControlAlgoZENNEDEX","CANMsgVar4", "gi_PI_output_Iq+1");
                            // The Iq controller normalisation for graph 3 in this branch.
                            SetV("ControlAlgoZENNEDEX","NORM_GRAPH3", (int)(Math.Pow(2,19) / GetFloat("ControlAlgoZENNEDEX","N_V_dq")));
						}

		
			}
        }


        /// <summary>
        /// Returns an empty string for every control event and does nothing else.
        /// </summary>
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // None of the arguments are read, so any values, including null, give the same result.
            return "";
        }

        /// <summary>
        /// Intentionally does nothing.
        /// </summary>
        public override void PutVar(string varName)
        { }
    }
}
