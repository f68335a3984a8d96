/*
 * Turns the firmware settings held in a global::Common.CfgWindow into derived integers, hex
 * strings and emit flags, keeping no state of its own. Every input comes from instance.GetInt,
 * GetFloat or GetString by section and key, and every result goes back through SetV or SetFlag.
 * PI_Update is the entry point. It derives limits, chooses user or default ramp and PI values,
 * clamps them, scales them to fixed-point counts and hex bytes, then calls Graph_Update (which
 * ends by calling Graph_varUpdate), MCMOUT_TableGen and Var_CGFlagFn in that order. Later steps
 * read back what earlier SetV calls stored, so the order of statements and calls carries meaning.
 * Calling one of the later methods alone works on whatever the store already holds.
 */
using System;

namespace FendeBex
{
	/// <summary>
	/// Computes the firmware constants for the shown CfgWindow. All state is read from and written
	/// back through instance, so this class holds nothing besides that reference.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// The one shared store for every method here: all reads and writes go through it by
		/// section name and key. It is assigned only in the constructor, so each Common object
		/// stays bound to one window.
		/// </summary>
		global::Common.CfgWindow instance;
		
		/// <summary>
		/// Construction computes nothing. No derived value exists in the store until PI_Update, or
		/// one of the other public methods, runs against this window.
		/// </summary>
		public Common(global::Common.CfgWindow cfgWindow)
		{
			// The reference is kept as given. Each public method dereferences it on its first
			// call.
			instance = cfgWindow;
		}
		
		#region Public methods
		/// <summary>
		/// Recomputes every derived firmware constant from the current settings, then refreshes the
		/// graph selection, the Hall tables and the code-generation flags. Many later steps read
		/// back values written earlier in this method through instance, so statement order matters.
		/// </summary>
		public void PI_Update() {
			// PWMFrequencyVal is scaled by 1000, so it is in kHz. VIMax is one PWM period's step
			// of a 2^15-normalised voltage, expressed per second. Example: f = 20 and N_V = 32768
			// give VIMax = 20000.
			instance.SetV("ControlPanelZENNEDEX", "VIMax",
				1000f * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15.0));
			// VIMin is VIMax divided by 2^15, the smallest step a 16-bit signed increment can
			// represent.
			instance.SetV("ControlPanelZENNEDEX", "VIMin",
				instance.GetFloat("ControlPanelZENNEDEX", "VIMax") / Math.Pow(2.0, 15.0));
			// SSMax and SEMax both take the nominal speed unchanged. They are used only as the
			// upper bounds for SpeedStartRefVal and SpeedEndRefVal in the clamps below. For
			// example, NomSpeedVal 3000 caps both speed references at 3000.
			instance.SetV("ControlPanelZENNEDEX", "SSMax", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
			instance.SetV("ControlPanelZENNEDEX", "SEMax", instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal"));
			
			// A linear start ramp caps FIMax at 64. Other ramps allow 2000·f, capped at 30000.
			// Example: f = 20 gives 40000, which is capped to 30000.
			if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear") {
				// With a linear ramp, FREQ_INC is later computed as 64/FIncrVal. Capping FIncrVal
				// at 64 therefore keeps that step at 1 or more: FIncr = 64 gives exactly 1.
				instance.SetV("ControlPanelZENNEDEX", "FIMax", 64);
				// START_RAMP is the numeric form of the ramp choice. The string test is an exact,
				// case-sensitive match, so only the literal "Linear" selects this branch. The same
				// test is repeated for FIMin, FREQ_INC and the StartR bit further down.
				instance.SetV("ControlAlgoZENNEDEX", "START_RAMP", 1);
			} else {
				// Every StartRamp string other than exactly "Linear" lands here, including an
				// empty or differently cased value.
				instance.SetV("ControlAlgoZENNEDEX", "START_RAMP", 0);
				// The cast truncates the product only for the comparison. The else branch stores
				// the untruncated 2000·f. Example: f = 12.5 gives 25000, which stays under the cap
				// and is stored as 25000. f = 15 gives exactly 30000, which is not greater than
				// 30000 and is also stored unchanged.
				if ((int)(2000f * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) > 30000)
					instance.SetV("ControlPanelZENNEDEX", "FIMax", 30000);
				else instance.SetV("ControlPanelZENNEDEX", "FIMax", 2000f * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"));
			}
			// The lower bound follows the same ramp choice: a fixed 0.00004 for a linear ramp,
			// otherwise f/2^19.
			if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear") {
				// The linear floor does not depend on the PWM frequency. At this floor the linear
				// FREQ_INC formula 64/FIncr reaches 64/0.00004 = 1600000 before truncation.
				instance.SetV("ControlPanelZENNEDEX", "FIMin", 0.00004);
			} else {
				// Example: f = 20 gives 20/524288 ≈ 0.0000381. At FIncr = FIMin the quotient
				// 2000·f/FIncr used for FREQ_INC is 2000·2^19 for any f, so the non-linear
				// FREQ_INC peaks at sqrt(1048576000), which truncates to 32381.
				instance.SetV("ControlPanelZENNEDEX", "FIMin", (instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")) / Math.Pow(2.0, 19.0));
			}

			// Caps the start frequency at 10 per pole pair. Example: 4 pole pairs give an SFMax of
			// 40.
			instance.SetV("ControlPanelZENNEDEX", "SFMax", 10 * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
			
			
			// AppUserDefined = 1 takes the user's ramp values. Any other value takes the *Def
			// defaults. Either way the results go into the *Val entries, which everything below
			// reads.
			if (instance.GetInt("ControlPanelZENNEDEX", "AppUserDefined") == 1) {
				// The twelve user entries are copied one to one with no checks at this point. The
				// clamps after this block bound StartFreq, VIncr, FIncr and the two speed
				// references. RampupTime is clamped much later, once RTMin and RTMax exist.
				// VStartRef, VEndRef, CurrentRef, EndFreq, CheckFreq and StartDutyCyc are not
				// clamped and flow straight into the scaled constants.
				instance.SetV("ControlPanelZENNEDEX", "VStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VStartRef"));
				instance.SetV("ControlPanelZENNEDEX", "VEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "VEndRef"));
				instance.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRef"));
				instance.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRef"));
				instance.SetV("ControlPanelZENNEDEX", "CurrentRefVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentRef"));
				// RampupTimeVal is taken here but cannot be bounded yet. Its limits, RTMin and
				// RTMax, are computed only after the PI and graph steps, and the clamp sits just
				// before the ramp counts.
				instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RampupTime"));
				instance.SetV("ControlPanelZENNEDEX", "StartFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "StartFreq"));
				instance.SetV("ControlPanelZENNEDEX", "EndFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "EndFreq"));
				instance.SetV("ControlPanelZENNEDEX", "CheckFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "CheckFreq"));
				instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIncr"));
				instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIncr"));
				instance.SetV("ControlPanelZENNEDEX", "StartDutyCycVal", instance.GetFloat("ControlPanelZENNEDEX", "StartDutyCyc"));
			} else {
				// The defaults go through exactly the same clamps as user values below. A *Def
				// entry outside the computed limits is therefore adjusted the same way a user
				// entry would be.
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
			// The clamps below run after the user/default choice, so they bound both sources. Each
			// max check runs before the matching min check, so if a min ever exceeds its max, the
			// min wins.
			if (instance.GetFloat("ControlPanelZENNEDEX", "StartFreqVal") > instance.GetFloat("ControlPanelZENNEDEX", "SFMax")) {
				// Example: 4 pole pairs give SFMax = 40, so a StartFreq of 50 becomes 40, and
				// START_FREQ is computed from 40 later.
				instance.SetV("ControlPanelZENNEDEX", "StartFreqVal", instance.GetFloat("ControlPanelZENNEDEX", "SFMax"));
			}
			// Example: with f = 20 and N_V = 32768, VIMax is 20000, so a VIncr of 25000 is cut to
			// 20000. The VOLT_INC formula divides by this value, so a larger VIncr gives a smaller
			// VOLT_INC.
			if (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") > instance.GetFloat("ControlPanelZENNEDEX", "VIMax")) {
				instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIMax"));
			}
			// FIMax is 64 for a linear ramp and up to 30000 otherwise, so the same FIncr can be
			// cut here in one ramp mode and left untouched in the other.
			if (instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal") > instance.GetFloat("ControlPanelZENNEDEX", "FIMax")) {
				instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIMax"));
			}
			// For the example above, VIMin is 20000/32768 ≈ 0.61, so a VIncr of 0 or any negative
			// entry is lifted to about 0.61. This keeps the divisor in VOLT_INC away from zero
			// whenever VIMin is positive.
			if (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") < instance.GetFloat("ControlPanelZENNEDEX", "VIMin")) {
				instance.SetV("ControlPanelZENNEDEX", "VIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "VIMin"));
			}
			// An FIncr of 0 is raised to FIMin here. Because FIMin is 0.00004 for a linear ramp
			// and f/2^19 otherwise, the FREQ_INC divisions by FIncrVal never see zero as long as f
			// is positive.
			if (instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal") < instance.GetFloat("ControlPanelZENNEDEX", "FIMin")) {
				instance.SetV("ControlPanelZENNEDEX", "FIncrVal", instance.GetFloat("ControlPanelZENNEDEX", "FIMin"));
			}
			// Only an upper bound is applied to the speed references. A negative or zero speed
			// reference passes through unchanged into MOTOR_START_REF in the non-voltage modes.
			if (instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") > instance.GetFloat("ControlPanelZENNEDEX", "SSMax"))
				instance.SetV("ControlPanelZENNEDEX", "SpeedStartRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SSMax"));
			if (instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") > instance.GetFloat("ControlPanelZENNEDEX", "SEMax"))
				instance.SetV("ControlPanelZENNEDEX", "SpeedEndRefVal", instance.GetFloat("ControlPanelZENNEDEX", "SEMax"));
			
			// Truncated to int. SPEED_CONSTANT = 10^7 / (pole pairs · T12Clk · SpeedRes). Example:
			// 4 · 1.5 · 10 gives 166666.
			instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT", (int)(Math.Pow(10, 7) / (instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") * instance.GetFloat("ControlAlgoZENNEDEX", "T12Clk") * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"))));
			// Reads back the SPEED_CONSTANT just stored, so this line must stay after it.
			// Multiplies by six commutation steps per electrical turn times the pole pairs, then
			// divides by 2^SPEED_TIME_DIV and truncates.
			instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV",
				(int)(instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT") * 6 * instance.GetInt("ControlAlgoZENNEDEX", "PolePairsVal") / Math.Pow(2.0,instance.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV"))));
			// Multiplies the truncated average back by 2^SPEED_TIME_DIV. Because of that
			// truncation, the result can differ from SPEED_CONSTANT·6·pole pairs by up to
			// 2^SPEED_TIME_DIV.
			instance.SetV("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV_FACTOR",
				instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CONSTANT_AV") * Math.Pow(2.0, instance.GetInt("ControlAlgoZENNEDEX", "SPEED_TIME_DIV")));
			// Voltage references are scaled to Q15 against N_V: value·2^15/N_V. Example: 12 V with
			// N_V = 24 gives 16384. The block near the end overwrites MOTOR_START_REF and
			// MOTOR_END_REF.
			instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF",
				(int)(instance.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * Math.Pow(2.0, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
			// Same Q15 scaling as MOTOR_START_REF, with the same truncation toward zero. Example:
			// 6 V with N_V = 24 gives 8192.
			instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF",
				(int)(instance.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * Math.Pow(2.0,15)/instance.GetFloat("ControlAlgoZENNEDEX","N_V")));
			// The current reference is scaled against N_I from the drive section rather than N_V.
			// Example: 2 A with N_I = 8 gives 2·32768/8 = 8192. No later block overwrites this
			// value.
			instance.SetV("ControlPanelZENNEDEX", "MOTOR_CURRENT_REF",
				(int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentRefVal") * Math.Pow(2.0, 15) / instance.GetFloat("DriveZENNEDEX", "N_I")));
			
			// The default PI gains depend on the configuration flags, and the first flag set wins.
			// Each branch sets only the gains its controller uses. The others keep their previous
			// defaults. With no flag set, all four gains default to 1.
			if (instance.GetInt("ControlAlgoZENNEDEX", "SCH") == 1) {
				// Hex values that follow from these defaults: Kp 0.25 · 512 = 128 gives 0x0080. Ki
				// 0.001 · 32768 = 32.77 truncates to 32 and gives 0x0020. VCH and VCB are not
				// tested in this chain, so a voltage configuration with none of these six flags
				// set takes the final else.
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 0.25);
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.001);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CCH") == 1) {
				// Current-only defaults: Kp 0.6 · 512 = 307.2 truncates to 307, giving 0x0133. Ki
				// 0.000031 · 32768 ≈ 1.02 truncates to 1, giving 0x0001. The speed gains keep
				// their earlier *Def values.
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.6);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000031);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1) {
				// Speed-current defaults: speed Kp 2 gives 1024 (0x0400), speed Ki 0.007813 ·
				// 32768 ≈ 256.02 gives 256 (0x0100), current Kp 0.125 gives 64 (0x0040), and
				// current Ki 0.000153 · 32768 ≈ 5.01 gives 5 (0x0005).
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.007813);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.125);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.000153);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCB") == 1) {
				// Same structure as the SCCH branch with different numbers: speed Ki 0.0039065 ·
				// 32768 ≈ 128.01 gives 128 (0x0080), current Kp 0.25 gives 128 (0x0080), and
				// current Ki 0.0000306 · 32768 ≈ 1.003 gives 1 (0x0001).
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 2);
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.0039065);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.250);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.0000306);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCB") == 1) {
				// Speed-only defaults: Kp 0.25 gives 128 (0x0080), and Ki 0.00195325 · 32768 ≈
				// 64.004 gives 64 (0x0040). The current gains keep whatever defaults were stored
				// before.
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 0.25);
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 0.00195325);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CCB") == 1) {
				// Current-only defaults: Kp 0.8 · 512 = 409.6 truncates to 409, giving 0x0199. Ki
				// 0.0000310 · 32768 ≈ 1.02 truncates to 1, giving 0x0001.
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 0.8);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 0.0000310);
			} else {
				// Fallback gains of 1 give a Kp hex of 512 (0x0200) and a Ki hex of 32768, printed
				// by X4 as 0x8000.
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpDef", 1);
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiDef", 1);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpDef", 1);
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiDef", 1);
			}
			// AppUserPI = 1 takes the user's gains. Otherwise the defaults just chosen above are
			// used, so this step must come after that selection.
			if (instance.GetInt("ControlPanelZENNEDEX", "AppUserPI") == 1) {
				// User gains replace the defaults as a whole set of four. None of them is
				// range-checked, so the Kp·512 and Ki·2^15 casts below see them exactly as
				// entered.
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKp"));
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKi"));
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKp"));
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKi"));
			} else {
				instance.SetV("ControlPanelZENNEDEX", "SpeedKpVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKpDef"));
				instance.SetV("ControlPanelZENNEDEX", "SpeedKiVal", instance.GetFloat("ControlPanelZENNEDEX", "SpeedKiDef"));
				instance.SetV("ControlPanelZENNEDEX", "CurrentKpVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKpDef"));
				instance.SetV("ControlPanelZENNEDEX", "CurrentKiVal", instance.GetFloat("ControlPanelZENNEDEX", "CurrentKiDef"));
			}
			
			// Kp is stored as Kp·2^15/64, which is Kp·512, so gains up to 64 fit a signed 16-bit
			// range. Example: Kp = 2 gives 1024, written as 0x0400.
			instance.SetV("ControlAlgoZENNEDEX", "SpeedKpHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedKpVal") * Math.Pow(2.0, 15) / 64));
			// Same /64 scaling as the speed Kp. Example: 0.6 gives 307.2, which truncates to 307
			// and prints as 0x0133.
			instance.SetV("ControlAlgoZENNEDEX", "CurrentKpHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentKpVal") * Math.Pow(2.0, 15)/ 64));
			// Ki uses plain Q15 with no /64. Example: Ki = 0.001 gives 32, written as 0x0020.
			instance.SetV("ControlAlgoZENNEDEX", "SpeedKiHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedKiVal") * Math.Pow(2.0, 15)));
			// Any Ki below 1/32768 truncates to 0 here. Example: 0.000153 gives about 5.01, which
			// truncates to 5 and prints as 0x0005.
			instance.SetV("ControlAlgoZENNEDEX", "CurrentKiHex", (int)(instance.GetFloat("ControlPanelZENNEDEX", "CurrentKiVal") * Math.Pow(2.0, 15)));
			
			// X4 pads to at least four hex digits. A negative gain would print eight digits.
			instance.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KP", "0x" + instance.GetInt("ControlAlgoZENNEDEX","SpeedKpHex").ToString("X4"));
			instance.SetV("ControlAlgoZENNEDEX", "INIT_SPEED_KI", "0x" + instance.GetInt("ControlAlgoZENNEDEX","SpeedKiHex").ToString("X4"));
			// Each INIT_* string is rebuilt from the *Hex integer just stored, so the text and the
			// number always agree after PI_Update.
			instance.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KP", "0x" + instance.GetInt("ControlAlgoZENNEDEX","CurrentKpHex").ToString("X4"));
			instance.SetV("ControlAlgoZENNEDEX", "INIT_CURRENT_KI", "0x" + instance.GetInt("ControlAlgoZENNEDEX","CurrentKiHex").ToString("X4"));


			// Frequencies are converted to counts using 1000·f/64. START_FREQ, END_FREQUENCY and
			// BEMF_CHECK_FREQ share the same scale as API_NORM_BEMF_FREQ.
			instance.SetV("ControlPanelZENNEDEX", "START_FREQ", (int)(1000 * instance.GetFloat("ControlPanelZENNEDEX", "StartFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
			// Example: EndFreq 30 at f = 20 gives 1000·30·20/64 = 9375. With StartFreq 10 the line
			// above gives 3125. EndFreq has no clamp of its own, unlike StartFreq.
			instance.SetV("ControlPanelZENNEDEX", "END_FREQUENCY", (int)(1000 *instance.GetFloat("ControlPanelZENNEDEX", "EndFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
			// CheckFreq is not clamped. Example: CheckFreq 10 at f = 20 gives 3125, the same count
			// as a start frequency of 10.
			instance.SetV("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", (int)(1000 * instance.GetFloat("ControlPanelZENNEDEX", "CheckFreqVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64));
			// START_DUTY_CYC = StartDutyCyc · DC-link voltage · 10 / f, truncated.
			instance.SetV("ControlPanelZENNEDEX", "START_DUTY_CYC", (int)(instance.GetFloat("ControlPanelZENNEDEX", "StartDutyCycVal") * instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * 10/instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
			
			// VOLT_INC = DC-link voltage · f² / (VIncr · CPU frequency) − 1, truncated before the
			// subtraction. VIncrVal is already clamped to at least VIMin above.
			instance.SetV("ControlPanelZENNEDEX", "VOLT_INC", (int)(instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * 
			                                                  Math.Pow(instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"),2) / 
			                                                  (instance.GetFloat("ControlPanelZENNEDEX", "VIncrVal") * instance.GetFloat("ControlAlgoZENNEDEX", "CPUFrequency"))) - 1);
			// The linear ramp step is 64/FIncr. Other ramps use sqrt(2000·f/FIncr). Example: f =
			// 20 and FIncr = 40 give sqrt(1000), which truncates to 31.
			if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear") {
				// The integer cast truncates the quotient. Example: FIncr 2 gives 32 and FIncr 3
				// gives 21. Because FIncr was capped at 64 for this ramp, the result is at least
				// 1.
				instance.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int)(64 / instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal")));
			} else {
				// Raising to the power 0.5 is a square root, the same operation as the Math.Sqrt
				// used for API_NORM_BEMF_FREQ_INC below. When the 30000 cap on FIMax was not hit,
				// FIncr = FIMax = 2000·f makes the quotient 1, so FREQ_INC is 1.
				instance.SetV("ControlPanelZENNEDEX", "FREQ_INC", (int)Math.Pow(2000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / instance.GetFloat("ControlPanelZENNEDEX", "FIncrVal"), 0.5));
			}
			// DELAY is 1.5 PWM periods expressed in T12 clock units.
			instance.SetV("ControlAlgoZENNEDEX", "DELAY", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * 1.5 / instance.GetFloat("ControlAlgoZENNEDEX", "T12Clk")));
			// The division truncates. Example: a PWMTime of 50 gives 1240. This value is flagged
			// as emitted only when HALL is not 1.
			instance.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_0", (int)(62000.0 / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));
			// A quarter of 1000·f, truncated. Example: f = 20 gives 5000, and f = 12.5 gives 3125.
			instance.SetV("ControlAlgoZENNEDEX", "DELAY_COMMUT_1", (int)(0.25 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000));
			
			// BEMF_CONST_1 and BEMF_CONST_2 bound a ±2.5% window around T13Count. Example: 1000
			// gives 975 and 1025.
			instance.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_1", (int)(0.975 * instance.GetInt("ControlAlgoZENNEDEX", "T13Count")));
			// Each bound is truncated on its own. Example: T13Count 1001 gives 975.975, which
			// becomes 975, and 1026.025, which becomes 1026.
			instance.SetV("ControlAlgoZENNEDEX", "BEMF_CONST_2", (int)(1.025 * instance.GetInt("ControlAlgoZENNEDEX", "T13Count")));
			
			// Example: a PWMTime of 50 gives 500000/50 = 10000. Like the other BEMF start-up
			// values, it is computed in every mode. Only the emit flags set later tell the modes
			// apart.
			instance.SetV("ControlAlgoZENNEDEX", "DELAY_TIME_OUT", (int)(0.5 * Math.Pow(10, 6) / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime")));

			// graphList defaults to 7, but every branch below assigns it, so the default is never
			// stored.
			int graphList = 7;

			// GRAPH_LIST is a bitmask of the graph checkboxes for the active mode: option 1 is bit
			// 0, option 2 is bit 1, and so on. It holds at most 8 bits, so it is at most 255.
			// Example: options 1 and 3 give 5.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1) {
				// Voltage mode has six options, so the mask is at most 63. Each term assumes its
				// checkbox value is 0 or 1. A stored 2 would carry into the next bit.
				graphList = instance.GetInt("ControlPanelZENNEDEX", "gphVC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphVC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphVC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphVC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphVC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphVC6");
				instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1) {
				// Speed mode has seven options, so the mask is at most 127.
				graphList = instance.GetInt("ControlPanelZENNEDEX", "gphSC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphSC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphSC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphSC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphSC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphSC6") + 64 * instance.GetInt("ControlPanelZENNEDEX", "gphSC7");
				instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1) {
				// Current mode has five options, so the mask is at most 31.
				graphList = instance.GetInt("ControlPanelZENNEDEX", "gphCC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphCC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphCC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphCC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphCC5");
				instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
			} else {
				// This branch also runs when no mode flag is set, not only for speed-current. With
				// eight options the mask can reach 255, which uses the whole low byte and leaves
				// GRAPH_LIST_H at 0x00.
				graphList = instance.GetInt("ControlPanelZENNEDEX", "gphSCC1") + 2 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC2") + 4 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC3") + 8 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC4") + 16 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC5") + 32 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC6") + 64 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC7") + 128 * instance.GetInt("ControlPanelZENNEDEX", "gphSCC8");
				instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", graphList);
			}
			// X4 gives four hex digits. Characters 0..1 are the high byte and 2..3 the low byte.
			// Example: 5 becomes "0005", giving L = "0x05" and H = "0x00". This split assumes the
			// value fits in 16 bits.
			instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX", instance.GetInt("ControlAlgoZENNEDEX", "GRAPH_LIST").ToString("X4"));
			instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_L", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(2,2));
			instance.SetV("ControlAlgoZENNEDEX", "GRAPH_LIST_H", "0x" + instance.GetString("ControlAlgoZENNEDEX", "GRAPH_LIST_HEX").Substring(0,2));
		

			// Encodes the control mode as 1 for voltage, 2 for speed, 3 for current and 4 for
			// speed-current. This assumes exactly one mode flag is 1; two flags would add
			// together, for example 1 + 2 = 3, which would read as current control.
			instance.SetV("DriveZENNEDEX","STECKER_CODE1L",
			              instance.GetInt("ControlAlgoZENNEDEX","VOLTAGE_CTRL") +
			              2 * instance.GetInt("ControlAlgoZENNEDEX","SPEED_CTRL") +
			              3 * instance.GetInt("ControlAlgoZENNEDEX","CURRENT_CTRL") +
			              4 * instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL"));
			
			// X2 prints two uppercase hex digits. Mode codes 1 to 4 become 0x01 to 0x04, and no
			// mode flag set gives 0x00.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE1_L", "0x" + instance.GetInt("DriveZENNEDEX", "STECKER_CODE1L").ToString("X2"));

			// StartR records the ramp type in bit 0 of STECKER_CODE1H: 1 for linear, 0 otherwise.
			int StartR = 0;

			// Same exact, case-sensitive "Linear" test as at the top of PI_Update, so StartR and
			// START_RAMP always agree within one run.
			if (instance.GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear") {
				StartR = 1;
			} else {
				StartR = 0;
			}

			// STECKER_CODE1H packs the compiler bits (KEIL is bit 5, SDCC is bit 4) with the ramp
			// bit. Example: Keil with a linear ramp gives 33, written as 0x21.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE1H", 32 * instance.GetInt("ControlAlgoZENNEDEX", "KEIL") + 16 * instance.GetInt("ControlAlgoZENNEDEX", "SDCC") + StartR);
			// Example: SDCC with a non-linear ramp gives 16, printed as 0x10. This value reads the
			// KEIL entry, while Graph_varUpdate chooses its byte order from KEIL_COMPILER. The two
			// are separate keys in the store.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE1_H", "0x" + instance.GetInt("DriveZENNEDEX", "STECKER_CODE1H").ToString("X2"));
			// Bit 4 is always set. HALL adds 1 and BEMF adds 2, so a Hall drive gives 0x11 and a
			// BEMF drive gives 0x12.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE2H", 16 + (instance.GetInt("ControlAlgoZENNEDEX", "HALL") + 2 * instance.GetInt("ControlAlgoZENNEDEX","BEMF")));
			// Unlike the other code bytes, the low byte of the second code is a fixed literal and
			// does not depend on any setting.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE2_L", "0x04");
			// With neither HALL nor BEMF set the byte is 0x10. With both set, 1 + 2 adds to 0x13.
			instance.SetV("DriveZENNEDEX", "STECKER_CODE2_H", "0x" + instance.GetInt("DriveZENNEDEX","STECKER_CODE2H").ToString("X2"));
			// The CAN send rates are counts of PWM periods: the PWM frequency in kHz times the chosen
			// rate in milliseconds, divided by SwitchCounter, truncated (20 kHz and 10 ms give 200).
			instance.SetV("ControlAlgoZENNEDEX", "CAN_MO3_RATE", (int)(instance.GetFloat("ControlAlgoZENNEDEX","PWMFrequencyVal") * instance.GetInt("ControlAlgoZENNEDEX", "GraphRate") / instance.GetInt("ControlAlgoZENNEDEX","SwitchCounter")));
			// Same formula as CAN_MO3_RATE, but with GUIRate. Example: GUIRate 50 at f = 20 with
			// SwitchCounter 2 gives 500.
			instance.SetV("ControlAlgoZENNEDEX", "CAN_MO1_RATE", (int)(instance.GetFloat("ControlAlgoZENNEDEX","PWMFrequencyVal") * instance.GetInt("ControlAlgoZENNEDEX", "GUIRate") / instance.GetInt("ControlAlgoZENNEDEX","SwitchCounter")));

			// The ramp-up time limits depend on the mode. Voltage control derives them from N_V.
			// Otherwise they are derived from SpeedRes, with RTMax capped at 30000. In both cases
			// RTMin is on the order of RTMax/2^15, the smallest step representable.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1) {
				// Voltage-mode ceiling, with no 30000 cap in this branch. Example: N_V = 24 and
				// PWMTime = 50 give 24000000/1638400 ≈ 14.65.
				instance.SetV("ControlPanelZENNEDEX", "RTMax", 
				              Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / 
				              (instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime") * Math.Pow(2.0, 15)));
				// Continuing the example, RTMin ≈ 14.65/32768 ≈ 0.000447. RTMax is read back from
				// the store, so this line must follow the one above.
				instance.SetV("ControlPanelZENNEDEX", "RTMin", 
				              instance.GetFloat("ControlPanelZENNEDEX", "RTMax") / Math.Pow(2.0, 15));
			} else {
				// Example: f = 20 and SpeedRes = 10 give 200000/32768 ≈ 6.10. This RTMin is
				// computed before and independently of RTMax, unlike the voltage branch.
				instance.SetV("ControlPanelZENNEDEX", "RTMin", 
				              1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / Math.Pow(2.0, 15));
				// Example: SpeedRes 10 with PWMTime 50 gives 200000, which exceeds the cap, so
				// RTMax becomes 30000.
				if (Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime") > 30000) {
					instance.SetV("ControlPanelZENNEDEX", "RTMax", 30000);
				} else {
					// This stores the same expression the test just evaluated. Example: SpeedRes 1
					// with PWMTime 50 gives 20000, under the cap.
					instance.SetV("ControlPanelZENNEDEX", "RTMax", 
					              Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") / instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"));
				}
			}
			
			// The upper clamp uses >=, so a value equal to RTMax is rewritten with the same value.
			// The lower clamp runs second, so it wins if RTMin ever exceeds RTMax.
			if (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") >= instance.GetFloat("ControlPanelZENNEDEX", "RTMax"))
				instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RTMax"));
			// RTMin and RTMax come from whichever mode branch ran above, so the same RampupTime
			// can be lifted in one mode and left alone in another.
			if (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") < instance.GetFloat("ControlPanelZENNEDEX", "RTMin"))
				instance.SetV("ControlPanelZENNEDEX", "RampupTimeVal", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));

			
			// Both ramp counts divide by the clamped RampupTimeVal, so these lines must stay after
			// the clamp. A RampupTimeVal of 0 is lifted to RTMin first.
			instance.SetV("ControlAlgoZENNEDEX", "SPEED_RAMPUP_COUNT", (int)(Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") /
			                                                            (instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"))));
			// Example: N_V 24, RampupTimeVal 1 and PWMTime 50 give 24000000/1638400 ≈ 14.65, which
			// truncates to 14. Both ramp counts are computed in every mode. Var_CGFlagFn emits the
			// voltage one only for VCH or VCB.
			instance.SetV("ControlAlgoZENNEDEX", "VOLTAGE_RAMPUP_COUNT", (int)(Math.Pow(10, 6) * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / 
			                                                              (Math.Pow(2.0, 15) * instance.GetFloat("ControlPanelZENNEDEX", "RampupTimeVal") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMTime"))));
			
			// The speed PI output is limited to 98% of T13Count in speed control. Otherwise the
			// limit is a current reference of 2.5·2^15/I_MAX.
			if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1) {
				// Example: T13Count 1000 gives 980. The floor is fixed at 0 in both branches.
				instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int)(instance.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98));
				instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
			} else {
				// Outside speed control the speed PI output acts as a current limit. Example:
				// I_MAX 10 gives 2.5·32768/10 = 8192.
				instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMAX", (int)(2.5 * Math.Pow(2.0, 15) / instance.GetFloat("DriveZENNEDEX", "I_MAX")));
				instance.SetV("ControlAlgoZENNEDEX", "PIC_SPEED_YMIN", 0);
			}
			// The current PI limit is 98% of T13Count in every mode. Example: 1000 gives 980.
			instance.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMAX",	(int)(instance.GetInt("ControlAlgoZENNEDEX", "T13Count") * 0.98));
			instance.SetV("ControlAlgoZENNEDEX", "PIC_CURRENT_YMIN", 0);
			
			// Overwrites the references computed earlier. Voltage control keeps Q15 voltages.
			// Other modes store speeds in SpeedRes units, for example 3000 rpm with SpeedRes 10
			// gives 300. PI_CODE_BLOCK is true whenever the mode is not voltage control.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1) {
				// This repeats the earlier expression exactly, so in voltage mode the values
				// written before are written again unchanged. Only the non-voltage branch changes
				// the meaning of these two entries.
				instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VStartRefVal") * Math.Pow(2.0, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
				instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "VEndRefVal") * Math.Pow(2.0, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
				// PI_CODE_BLOCK depends only on VOLTAGE_CTRL. The configuration flags such as VCB
				// are not consulted here.
				instance.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", false);
			} else
			{
				// Truncated division. Example: 2995 rpm with SpeedRes 10 gives 299.5, which
				// becomes 299.
				instance.SetV("ControlPanelZENNEDEX", "MOTOR_START_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedStartRefVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
				instance.SetV("ControlPanelZENNEDEX", "MOTOR_END_REF", (int)(instance.GetFloat("ControlPanelZENNEDEX", "SpeedEndRefVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
				
				instance.SetV("ControlAlgoZENNEDEX", "PI_CODE_BLOCK", true);
			}

			// Example: NomSpeedVal 3000 with SpeedRes 10 gives 300. API_SPEED_MAX_TARGET further
			// down uses the identical expression, so the two always match.
			instance.SetV("ControlPanelZENNEDEX", "SPEED_MAX_TARGET", (int)(instance.GetInt("ControlAlgoZENNEDEX","NomSpeedVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
			// Example: PULSE_PERIOD 1001 gives 500.5, which truncates to 500.
			instance.SetV("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", (int)(0.5 * instance.GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD")));
		
			// GUI_SPEED_MAX holds the raw nominal speed without dividing by SpeedRes, unlike
			// SPEED_MAX_TARGET. With SpeedRes 10 and 3000 rpm the two are 3000 and 300.
			instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX", instance.GetInt("ControlAlgoZENNEDEX","NomSpeedVal"));
			// Same 16-bit high/low split as GRAPH_LIST. Example: 3000 becomes "0BB8", giving L =
			// 0xB8 and H = 0x0B.
			instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_HEX", instance.GetInt("ControlAlgoZENNEDEX","GUI_SPEED_MAX").ToString("X4"));
			instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_L", "0x" + instance.GetString("ControlAlgoZENNEDEX","GUI_SPEED_MAX_HEX").Substring(2,2));
			instance.SetV("ControlAlgoZENNEDEX", "GUI_SPEED_MAX_H", "0x" + instance.GetString("ControlAlgoZENNEDEX","GUI_SPEED_MAX_HEX").Substring(0,2));
			

			// The potentiometer scale equals SPEED_MAX_TARGET, so it must be set after that value.
			instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE", instance.GetInt("ControlPanelZENNEDEX", "SPEED_MAX_TARGET"));
			// Example: a target of 300 becomes "012C", so the next two lines give L = 0x2C and H =
			// 0x01.
			instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX", instance.GetInt("ControlPanelZENNEDEX", "SPEED_POT_SCALE").ToString("X4"));
			instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_L", "0x" + instance.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(2,2));
			instance.SetV("ControlPanelZENNEDEX", "SPEED_POT_SCALE_H", "0x" + instance.GetString("ControlPanelZENNEDEX", "SPEED_POT_SCALE_HEX").Substring(0,2));
			
			
			// Stored as a float with no cast, unlike the truncated integers around it, so a
			// fractional SpeedRes is kept as it is.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED", instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes"));
			// Example: N_V = 24 gives 32768/24 ≈ 1365.33, which truncates to 1365.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE", (int)(Math.Pow(2.0, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
			// Example: a 12 V DC link with N_V = 24 gives 16384, the same Q15 scaling used for
			// MOTOR_START_REF.
			instance.SetV("ControlPanelZENNEDEX", "API_MAX_VOLTAGE", (int)(instance.GetFloat("DriveZENNEDEX", "DCLinkVoltageVal") * Math.Pow(2.0, 15) / instance.GetFloat("ControlAlgoZENNEDEX", "N_V")));
			// This is VIMax truncated to an integer, and API_NORM_VOLTAGE_INC below uses the
			// identical expression. Example: f = 20 with N_V = 24 gives 20000·24/32768 ≈ 14.65,
			// which becomes 14.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_RAMPUP", (int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15)));
			// Example: N_I = 8 gives 32768/8 = 4096.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_CURRENT", (int)(Math.Pow(2.0, 15) / instance.GetFloat( "DriveZENNEDEX", "N_I")));
			// Example: I_MAX 4 with N_I 8 gives 16384, the same scaling as MOTOR_CURRENT_REF.
			instance.SetV("ControlPanelZENNEDEX", "API_MAX_CURRENT", (int)(instance.GetFloat( "DriveZENNEDEX", "I_MAX") * Math.Pow(2.0, 15) / instance.GetFloat( "DriveZENNEDEX", "N_I")));
			instance.SetV("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", (int)(instance.GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes")));
			// Example: SpeedRes 10 at f = 20 gives 200000. In non-voltage modes this equals
			// RTMin·2^15 before truncation, since RTMin was computed as this product over 32768.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", (int)(instance.GetFloat("ControlAlgoZENNEDEX", "SpeedRes") * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 1000));
			// RTMin is kept as a float, because a cast would turn sub-1 minima such as 0.000447
			// into 0. The maximum on the next line is cast to int.
			instance.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));
			instance.SetV("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX",(int)instance.GetFloat("ControlPanelZENNEDEX","RTMax"));
			
			// Example: f = 20 gives 20000/64 = 312.5, which truncates to 312. START_FREQ,
			// END_FREQUENCY and BEMF_CHECK_FREQ are the matching frequency times 1000·f/64,
			// truncated only after the multiplication.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ",(int)(1000.0 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") / 64.0));
			// Example: f = 20 gives sqrt(40000) = 200.
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC",(int)Math.Sqrt(2000.0 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
			// FIMax is cast to int, and FIMin on the next line is not. FIMin is 0.00004 or f/2^19,
			// so for any f below 2^19 it is under 1 and a cast would make it 0.
			instance.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MAX",(int)instance.GetFloat("ControlPanelZENNEDEX","FIMax"));
			instance.SetV("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", instance.GetFloat("ControlPanelZENNEDEX", "FIMin"));
			instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", instance.GetFloat("ControlPanelZENNEDEX", "VIMin"));
			// Example: f = 20 with N_V = 32768 gives a VIMax of 20000, stored here as 20000.
			instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX",(int)instance.GetFloat("ControlPanelZENNEDEX","VIMax"));
			instance.SetV("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC",(int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * instance.GetFloat("ControlAlgoZENNEDEX", "N_V") / Math.Pow(2.0, 15)));
			// The voltage and speed ramp-up minimum and maximum entries share one RTMin/RTMax
			// pair, whose formula was chosen by VOLTAGE_CTRL above. The emit flags decide which of
			// the two names is used.
			instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MIN", instance.GetFloat("ControlPanelZENNEDEX", "RTMin"));
			instance.SetV("ControlPanelZENNEDEX", "API_VOLTAGE_RAMPUP_MAX",(int)instance.GetFloat("ControlPanelZENNEDEX","RTMax"));

			// Example: f = 20 gives 20000.
			instance.SetV("ControlPanelZENNEDEX", "API_FREQ",(int)(1000 * instance.GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));
			
			// These branches only ever set the sense flags to 1. Nothing here clears a flag left
			// over from an earlier mode.
			if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1) {
				// The speed-only branch sets both the DriveZENNEDEX and the ControlAlgoZENNEDEX
				// copies of the speed flag, so the two sections agree after this call.
				instance.SetV("DriveZENNEDEX", "SpeedCalc", 1);
				instance.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL" )== 1) {
				// Current-only control sets the current-sense pair and leaves the speed pair as it
				// was.
				instance.SetV("DriveZENNEDEX", "CurrentSense", 1);
				instance.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL") == 1) {
				// Speed-current control sets both pairs. Voltage control matches no branch, so it
				// sets neither.
				instance.SetV("DriveZENNEDEX", "SpeedCalc", 1);
				instance.SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", 1);
				instance.SetV("DriveZENNEDEX", "CurrentSense", 1);
				instance.SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", 1);
			}

			// Only VCH and VCB get a UART graph rate of 250. Every other configuration gets 100.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VCH") == 1 || instance.GetInt("ControlAlgoZENNEDEX", "VCB") == 1)
				instance.SetV("ControlAlgoZENNEDEX", "UART_GRAPH_RATE", 250);
			else instance.SetV("ControlAlgoZENNEDEX", "UART_GRAPH_RATE", 100);

			// Graph_Update must run after GRAPH_LIST is computed, and Var_CGFlagFn last, since it
			// only sets flags on values that already exist.
			Graph_Update();
			
			// Reads only SensorZENNEDEX entries, so its place relative to the graph step does not
			// matter. It must still run before Var_CGFlagFn, which is the last step.
			MCMOUT_TableGen();
			// The emit flags are chosen from HALL and the configuration flags alone, so this call
			// sees every value PI_Update and MCMOUT_TableGen have just written.
			Var_CGFlagFn();
		}
		
		/// <summary>
		/// Collects up to three enabled graph options for the active control mode, in option order,
		/// into gphVar1..3. The first enabled option fills slot 1. Slots with no enabled option
		/// keep the default names.
		/// </summary>
		public void Graph_Update() {
			// j is both the count of slots filled so far and the index of the next slot to write.
			// The array has three entries, so this relies on at most three options being enabled.
			// A fourth enabled option would index gVar[3] and throw IndexOutOfRangeException.
			int j = 0;
			// These defaults are not option keys such as "gphVC2", so no case in Graph_varUpdate
			// matches them, and a slot left at its default leaves its CANMsgVar pair as it was
			// before.
			string[] gVar = { "motor_speed", "g_nv_ref", "g_nv_end_ref" };
			
			// The mode test order (voltage, speed, current, then speed-current as the fallback)
			// must match the GRAPH_LIST selection in PI_Update, so that the bitmask and the names
			// describe the same options.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1) {
				// Options are scanned in ascending order, so slots follow option number, not the
				// order they were ticked. Example: gphVC2 and gphVC5 set gives gphVar1 = "gphVC2",
				// gphVar2 = "gphVC5", and gphVar3 keeps "g_nv_end_ref".
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC1") == 1) {
					gVar[j] = "gphVC1";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC2") == 1) {
					gVar[j] = "gphVC2";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC3") == 1) {
					gVar[j] = "gphVC3";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC4") == 1) {
					gVar[j] = "gphVC4";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC5") == 1) {
					gVar[j] = "gphVC5";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphVC6") == 1) {
					gVar[j] = "gphVC6";
					j = j + 1;
				}
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1) {
				// Speed mode scans seven options. With options 1, 4 and 7 set, the slots become
				// gphSC1, gphSC4 and gphSC7.
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC1") == 1) {
					gVar[j] = "gphSC1";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC2") == 1) {
					gVar[j] = "gphSC2";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC3") == 1) {
					gVar[j] = "gphSC3";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC4") == 1) {
					gVar[j] = "gphSC4";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC5") == 1) {
					gVar[j] = "gphSC5";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC6") == 1) {
					gVar[j] = "gphSC6";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSC7") == 1) {
					gVar[j] = "gphSC7";
					j = j + 1;
				}
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1) {
				// Current mode has only five options, so at most five checks run before the slots
				// are written.
				if (instance.GetInt("ControlPanelZENNEDEX", "gphCC1") == 1) {
					gVar[j] = "gphCC1";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphCC2") == 1) {
					gVar[j] = "gphCC2";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphCC3") == 1) {
					gVar[j] = "gphCC3";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphCC4") == 1) {
					gVar[j] = "gphCC4";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphCC5") == 1) {
					gVar[j] = "gphCC5";
					j = j + 1;
				}
			} else {
				// This branch runs for speed-current control and also when no mode flag is set,
				// matching the final else of the GRAPH_LIST selection.
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC1") == 1) {
					gVar[j] = "gphSCC1";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC2") == 1) {
					gVar[j] = "gphSCC2";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC3") == 1) {
					gVar[j] = "gphSCC3";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC4") == 1) {
					gVar[j] = "gphSCC4";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC5") == 1) {
					gVar[j] = "gphSCC5";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC6") == 1) {
					gVar[j] = "gphSCC6";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC7") == 1) {
					gVar[j] = "gphSCC7";
					j = j + 1;
				}
				if (instance.GetInt("ControlPanelZENNEDEX", "gphSCC8") == 1) {
					gVar[j] = "gphSCC8";
					j = j + 1;
				}
			}
			
			// The slot values are either option keys matched by Graph_varUpdate or the untouched
			// defaults from gVar.
			instance.SetV("ControlPanelZENNEDEX", "gphVar1", gVar[0]);
			instance.SetV("ControlPanelZENNEDEX", "gphVar2", gVar[1]);
			instance.SetV("ControlPanelZENNEDEX", "gphVar3", gVar[2]);

			// Runs last because it reads the gphVar values just written.
			Graph_varUpdate();	
		}
		
		/// <summary>
		/// Maps each of the three selected graph slots to a pair of CAN message variables: gphVar1
		/// to CANMsgVar0/1, gphVar2 to 2/3, and gphVar3 to 4/5. Each variable is sent as two bytes,
		/// named "x" and "x+1".
		/// </summary>
		public void Graph_varUpdate() {
			// Keil puts "x" in the lower-numbered slot. The SDCC branch swaps the pair, so that
			// under the two compilers' opposite byte layouts the same byte of the 16-bit value
			// ends up in the same CAN slot.
			if (instance.GetInt("ControlAlgoZENNEDEX", "KEIL_COMPILER") == 1) {
				// Variables to be graphed
				switch (instance.GetString("ControlPanelZENNEDEX","gphVar1")) {
					// The same option number maps to the same firmware variable in every mode
					// where it exists. Option 1 is always g_speed_CC60, and option 4 is g_current
					// in the speed-current, speed and voltage modes. "x+1" names the second byte
					// of the variable named "x".
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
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
					// Options 5 and 6 of each mode both map to g_duty_cyc, so choosing both sends
					// the same variable twice.
					case "gphSCC6":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_duty_cyc");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_duty_cyc+1");
						break;
					// Speed-current option 7 is g_pi_controller_speed_out, while speed option 7 is
					// g_pi_controller_out. The names differ although the option number is the
					// same.
					case "gphSCC7":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_speed_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_speed_out+1");
						break;
					// Option 8 exists only in speed-current mode, and it is the only mapping to
					// g_pi_controller_current_out.
					case "gphSCC8":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_current_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_current_out+1");
						break;
					// Speed options 1 to 6 repeat the speed-current mapping exactly. Only option 7
					// differs.
					case "gphSC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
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
					// g_pi_controller_out is shared by speed option 7 and current option 5.
					case "gphSC7":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out+1");
						break;
					// Voltage options 2 and 3 are the only ones that map to g_nv_ref and
					// g_nv_end_ref. These are also two of the default slot names in Graph_Update,
					// but as defaults they never reach these cases.
					case "gphVC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
						break;
					case "gphVC2":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_ref");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_ref+1");
						break;
					case "gphVC3":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_nv_end_ref");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_nv_end_ref+1");
						break;
					// Voltage option 4 maps to g_current, like option 4 in the speed modes.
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
					// Current mode numbers its options differently: 2 is g_current, 3 and 4 are
					// both g_duty_cyc, and 5 is the PI output.
					case "gphCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60+1");
						break;
					// This is the current-mode counterpart of option 4 in the other modes.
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
					// The switch has no default case. A slot value that matches none of these
					// names leaves CANMsgVar0 and CANMsgVar1 as they were.
					case "gphCC5":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_pi_controller_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_pi_controller_out+1");
						break;
				}
				// Same mapping as the slot 1 switch, written to CANMsgVar2 and CANMsgVar3. Any new
				// option must be added to all six switches to keep the slots consistent.
				switch(instance.GetString("ControlPanelZENNEDEX","gphVar2")) {
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3",  "g_duty_cyc+1");
						break;
					case "gphSC7":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out+1");
						break;
					case "gphVC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60+1");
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
				}
				// Same mapping again, written to CANMsgVar4 and CANMsgVar5.
				switch (instance.GetString("ControlPanelZENNEDEX","gphVar3")) {
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60+1");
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
				}

			} else { // SDCC
				// SDCC ordering: "x" goes into the odd slot and "x+1" into the even slot, the
				// mirror of the Keil branch above. Keep both branches in step when adding an
				// option.
				switch(instance.GetString("ControlPanelZENNEDEX","gphVar1")) {
					// Any KEIL_COMPILER value other than 1, including 0, lands in this branch.
					// Within each case the two SetV calls touch different keys, so their order has
					// no effect.
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar1", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar0", "g_speed_CC60+1");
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
				}
			// Second slot under the swapped layout: "x" goes to CANMsgVar3 and "x+1" to
			// CANMsgVar2.
			switch(instance.GetString("ControlPanelZENNEDEX","gphVar2")) {
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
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
					// Even under the swapped layout, speed-current option 7 keeps its own variable
					// name, g_pi_controller_speed_out.
					case "gphSCC7":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_speed_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_speed_out+1");
						break;
					case "gphSCC8":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_current_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_current_out+1");
						break;
					case "gphSC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2",  "g_duty_cyc+1");
						break;
					case "gphSC7":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_pi_controller_out");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_pi_controller_out+1");
						break;
					case "gphVC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar3", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar2", "g_speed_CC60+1");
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
				}
				// Third slot under the swapped layout: "x" goes to CANMsgVar5 and "x+1" to
				// CANMsgVar4. Unmatched names again leave the pair untouched.
				switch (instance.GetString("ControlPanelZENNEDEX","gphVar3")) {
					case "gphSCC1":
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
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
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar5", "g_speed_CC60");
						instance.SetV("ControlAlgoZENNEDEX", "CANMsgVar4", "g_speed_CC60+1");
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
				}
			}
		}
		
		/// <summary>
		/// Builds the Hall commutation tables for the 16 entries indexed by Hall code. Entries 1..6
		/// hold the forward direction and entries 9..14 the reverse. Entries 0, 7, 8 and 15 are
		/// always 0x00. HallPattern1..6 must hold the six codes 1..6, each once, in the order the
		/// sensor steps through them. MCMOUT_bin_n is the output pattern for step n.
		/// </summary>
		public void MCMOUT_TableGen() {
			// Packs six 0/1 flags into a 6-bit value: COUT62 is bit 5, down to CC60 at bit 0. The
			// result ranges 0..63, so the X2 format below always gives exactly two hex digits.
			// Example: COUT62=1, CC61=1, CC60=1 gives 32+4+1 = 37, written as 0x25.
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_1",
			              instance.GetInt("SensorZENNEDEX", "COUT62_1") * Math.Pow(2.0, 5) +
			              instance.GetInt("SensorZENNEDEX", "CC62_1") * Math.Pow(2.0, 4) +
			              instance.GetInt("SensorZENNEDEX", "COUT61_1") * Math.Pow(2.0, 3) +
			              instance.GetInt("SensorZENNEDEX", "CC61_1") * Math.Pow(2.0, 2) +
			              instance.GetInt("SensorZENNEDEX", "COUT60_1") * Math.Pow(2.0, 1) +
			              instance.GetInt("SensorZENNEDEX", "CC60_1") * Math.Pow(2.0, 0));
			// Same packing for step 2. Each power of two is exact in double, so with 0/1 flags the
			// sum is always a whole number from 0 to 63.
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_2",
			              instance.GetInt("SensorZENNEDEX", "COUT62_2") * Math.Pow(2.0, 5) +
			              instance.GetInt("SensorZENNEDEX", "CC62_2") * Math.Pow(2.0, 4) +
			              instance.GetInt("SensorZENNEDEX", "COUT61_2") * Math.Pow(2.0, 3) + 
			              instance.GetInt("SensorZENNEDEX", "CC61_2") * Math.Pow(2.0, 2) + 
			              instance.GetInt("SensorZENNEDEX", "COUT60_2") * Math.Pow(2.0, 1) + 
			              instance.GetInt("SensorZENNEDEX", "CC60_2") * Math.Pow(2.0, 0));
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_3",
			              instance.GetInt("SensorZENNEDEX", "COUT62_3") * Math.Pow(2.0, 5) +
			              instance.GetInt("SensorZENNEDEX", "CC62_3") * Math.Pow(2.0, 4) +
			              instance.GetInt("SensorZENNEDEX", "COUT61_3") * Math.Pow(2.0, 3) +
			              instance.GetInt("SensorZENNEDEX", "CC61_3") * Math.Pow(2.0, 2) +
			              instance.GetInt("SensorZENNEDEX", "COUT60_3") * Math.Pow(2.0, 1) + 
			              instance.GetInt("SensorZENNEDEX", "CC60_3") * Math.Pow(2.0, 0));
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_4",
			              instance.GetInt("SensorZENNEDEX", "COUT62_4") * Math.Pow(2.0, 5) +
			              instance.GetInt("SensorZENNEDEX", "CC62_4") * Math.Pow(2.0, 4) +
			              instance.GetInt("SensorZENNEDEX", "COUT61_4") * Math.Pow(2.0, 3) + 
			              instance.GetInt("SensorZENNEDEX", "CC61_4") * Math.Pow(2.0, 2) + 
			              instance.GetInt("SensorZENNEDEX", "COUT60_4") * Math.Pow(2.0, 1) + 
			              instance.GetInt("SensorZENNEDEX", "CC60_4") * Math.Pow(2.0, 0));
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_5",
			              instance.GetInt("SensorZENNEDEX", "COUT62_5") * Math.Pow(2.0, 5) + 
			              instance.GetInt("SensorZENNEDEX", "CC62_5") * Math.Pow(2.0, 4) + 
			              instance.GetInt("SensorZENNEDEX", "COUT61_5") * Math.Pow(2.0, 3) + 
			              instance.GetInt("SensorZENNEDEX", "CC61_5") * Math.Pow(2.0, 2) + 
			              instance.GetInt("SensorZENNEDEX", "COUT60_5") * Math.Pow(2.0, 1) + 
			              instance.GetInt("SensorZENNEDEX", "CC60_5") * Math.Pow(2.0, 0));
			// The packing assumes every flag is 0 or 1. A flag of 2 would add into the next bit
			// and could push the sum past 63.
			instance.SetV("SensorZENNEDEX", "MCMOUT_bin_6",
			              instance.GetInt("SensorZENNEDEX", "COUT62_6") * Math.Pow(2.0, 5) + 
			              instance.GetInt("SensorZENNEDEX", "CC62_6") * Math.Pow(2.0, 4) +
			              instance.GetInt("SensorZENNEDEX", "COUT61_6") * Math.Pow(2.0, 3) + 
			              instance.GetInt("SensorZENNEDEX", "CC61_6") * Math.Pow(2.0, 2) + 
			              instance.GetInt("SensorZENNEDEX", "COUT60_6") * Math.Pow(2.0, 1) + 
			              instance.GetInt("SensorZENNEDEX", "CC60_6") * Math.Pow(2.0, 0));
			// Each 6-bit MCMOUT value becomes "0x" plus two hex digits, so it can be copied
			// directly into the lookup tables.
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_1", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_1").ToString("X2"));
			// X2 prints uppercase digits, so a value of 42 becomes "0x2A".
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_2", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_2").ToString("X2"));
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_3", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_3").ToString("X2"));
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_4", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_4").ToString("X2"));
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_5", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_5").ToString("X2"));
			instance.SetV("SensorZENNEDEX", "MCMOUT_Hex_6", "0x" + instance.GetInt("SensorZENNEDEX", "MCMOUT_bin_6").ToString("X2"));
			// HallPatternN is held as a binary digit string and converted to its integer value, so
			// "101" becomes 5. The lookups below assume each result is in 1..6.
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_1", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern1")));
			// ToDecimal throws FormatException on any character other than 0 or 1. "111" converts
			// to 7, which matches none of the six branches below.
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_2", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern2")));
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_3", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern3")));
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_4", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern4")));
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_5", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern5")));
			instance.SetV("SensorZENNEDEX", "HALL_Pattern_6", ToDecimal(instance.GetString("SensorZENNEDEX", "HallPattern6")));
			
			// hallPattern and mcmoutHex are in step order: index j is step j+1 of the commutation
			// sequence.
			int[] hallPattern = { instance.GetInt("SensorZENNEDEX", "HALL_Pattern_1"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_2"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_3"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_4"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_5"), instance.GetInt("SensorZENNEDEX", "HALL_Pattern_6") };
			// mcmoutHex is read back from the store just after the MCMOUT_Hex values were written,
			// so it reflects this run's flags.
			string[] mcmoutHex = { instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_1"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_2"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_3"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_4"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_5"), instance.GetString("SensorZENNEDEX", "MCMOUT_Hex_6") };
			// hallTbl is indexed by Hall code. Slots 1..6 hold the next code in forward order and
			// slots 9..14 the previous code. Any slot whose code never appears in hallPattern
			// stays 0.
			int[] hallTbl = new int[16];
			// ordTable starts all "0x00". Index 0 stays "0x00", so a hallTbl slot left at 0 maps
			// to 0x00 in Table_1..6.
			string[] ordTable = {"0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00","0x00"};
			
			// Hall code 0 is not one of the six valid states, so its entries are fixed to 0x00.
			instance.SetV("SensorZENNEDEX", "Hall_Exp0", "0x00");
			// This entry is written for completeness. The Table_* lookups read index 0 from the
			// local ordTable, not from this stored value.
			instance.SetV("SensorZENNEDEX", "OrdTable_0", "0x00");
			// j is declared once and reused by both the forward and the reverse loop. Each for
			// statement resets it to 0.
			int j = 0;
			// Forward pass. For the step whose code is v, Hall_Exp_v is the code of the following
			// step, wrapping from step 6 back to step 1 through (j+1)%6. OrdTable_v is the output
			// for that step. Example: with patterns {1,3,2,6,4,5}, code 3 sits at j=1, so
			// Hall_Exp3 = 0x02 and OrdTable_3 = MCMOUT_Hex_2.
			for (j=0; j<=5; j++) {
				// Each of the six branches handles one code value. A code value that appears twice
				// leaves the values from its last position. A value outside 1..6 writes nothing.
				if (hallPattern[j] == 1) {
					// Example with patterns {1,3,2,6,4,5}: code 1 sits at j=0, so Hall_Exp1 = 0x03
					// and OrdTable_1 = MCMOUT_Hex_1.
					instance.SetV("SensorZENNEDEX", "Hall_Exp1", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[1] = hallPattern[(j + 1) % 6];
					// j % 6 equals j because j only runs 0..5. OrdTable uses the step's own
					// output, while Hall_Exp and hallTbl hold the next step's code.
					instance.SetV("SensorZENNEDEX", "OrdTable_1", mcmoutHex[j % 6]);
				}
				if (hallPattern[j] == 2) {
					// In the example, code 2 sits at j=2, so Hall_Exp2 = 0x06 and OrdTable_2 =
					// MCMOUT_Hex_3.
					instance.SetV("SensorZENNEDEX", "Hall_Exp2", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[2] = hallPattern[(j + 1) % 6];
					instance.SetV("SensorZENNEDEX", "OrdTable_2", mcmoutHex[j % 6]);
				}
				if (hallPattern[j] == 3) {
					instance.SetV("SensorZENNEDEX", "Hall_Exp3", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[3] = hallPattern[(j + 1) % 6];
					instance.SetV("SensorZENNEDEX", "OrdTable_3", mcmoutHex[j % 6]);
				}
				if (hallPattern[j] == 4) {
					// In the example, code 4 sits at j=4, so Hall_Exp4 = 0x05 and OrdTable_4 =
					// MCMOUT_Hex_5.
					instance.SetV("SensorZENNEDEX", "Hall_Exp4", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[4] = hallPattern[(j + 1) % 6];
					instance.SetV("SensorZENNEDEX", "OrdTable_4", mcmoutHex[j % 6]);
				}
				if (hallPattern[j] == 5) {
					// In the example, code 5 sits at j=5, and (5+1)%6 wraps to index 0. Hall_Exp5
					// is therefore 0x01, the first step's code, and OrdTable_5 = MCMOUT_Hex_6.
					instance.SetV("SensorZENNEDEX", "Hall_Exp5", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[5] = hallPattern[(j + 1) % 6];
					instance.SetV("SensorZENNEDEX", "OrdTable_5", mcmoutHex[j % 6]);
				}
				if (hallPattern[j] == 6) {
					// In the example, code 6 sits at j=3, so Hall_Exp6 = 0x04 and OrdTable_6 =
					// MCMOUT_Hex_4.
					instance.SetV("SensorZENNEDEX", "Hall_Exp6", "0x" + hallPattern[(j + 1) % 6].ToString("X2"));
					hallTbl[6] = hallPattern[(j + 1) % 6];
					instance.SetV("SensorZENNEDEX", "OrdTable_6", mcmoutHex[j % 6]);
				}
			}
			// Codes 7 and 8 sit between the forward and reverse halves and are fixed to 0x00.
			instance.SetV("SensorZENNEDEX", "Hall_Exp7", "0x00");
			// Neither loop writes slots 7 and 8. hallTbl[7] and hallTbl[8] stay 0 as well.
			instance.SetV("SensorZENNEDEX", "Hall_Exp8", "0x00");


			// Reverse pass. (j+5)%6 is the previous step, wrapping from step 1 to step 6, so
			// Hall_Exp(8+v) holds the code that comes before v. Using the same example, code 3 at
			// j=1 gives Hall_Exp11 = 0x01.
			for (j=0; j<=5; j++) {
				if (hallPattern[j] == 1) {
					// In the example, code 1 sits at j=0, and (0+5)%6 wraps to index 5, so
					// Hall_Exp9 = 0x05, the last step's code.
					instance.SetV("SensorZENNEDEX", "Hall_Exp9", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[9] = hallPattern[(j + 5) % 6];
				}
				if (hallPattern[j] == 2) {
					// In the example, code 2 sits at j=2, so its predecessor is hallPattern[1] = 3
					// and Hall_Exp10 = 0x03.
					instance.SetV("SensorZENNEDEX", "Hall_Exp10", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[10] = hallPattern[(j + 5) % 6];
				}
				if (hallPattern[j] == 3 ) {
					instance.SetV("SensorZENNEDEX", "Hall_Exp11", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[11] = hallPattern[(j + 5) % 6];
				}
				if (hallPattern[j] == 4) {
					// In the example, code 4 sits at j=4, so its predecessor is hallPattern[3] = 6
					// and Hall_Exp12 = 0x06.
					instance.SetV("SensorZENNEDEX", "Hall_Exp12", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[12] = hallPattern[(j + 5) % 6];
				}
				if (hallPattern[j] == 5) {
					instance.SetV("SensorZENNEDEX", "Hall_Exp13", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[13] = hallPattern[(j + 5) % 6];
				}
				if (hallPattern[j] == 6) {
					// In the example, code 6 sits at j=3, so its predecessor is hallPattern[2] = 2
					// and Hall_Exp14 = 0x02.
					instance.SetV("SensorZENNEDEX", "Hall_Exp14", "0x" + hallPattern[(j + 5) % 6].ToString("X2"));
					hallTbl[14] = hallPattern[(j + 5) % 6];
				}
			}
			// Slot 15 closes the 16-entry reverse half and, like slot 0, holds no Hall state.
			instance.SetV("SensorZENNEDEX", "Hall_Exp15", "0x00");
			
			// The reverse output table mirrors the forward one: OrdTable_n equals OrdTable_(15-n)
			// for n = 9..14. This keeps the reverse half symmetric about the middle of the
			// 16-entry table.
			instance.SetV("SensorZENNEDEX", "OrdTable_9", instance.GetString("SensorZENNEDEX", "OrdTable_6"));
			instance.SetV("SensorZENNEDEX", "OrdTable_10", instance.GetString("SensorZENNEDEX", "OrdTable_5"));
			instance.SetV("SensorZENNEDEX", "OrdTable_11", instance.GetString("SensorZENNEDEX", "OrdTable_4"));
			instance.SetV("SensorZENNEDEX", "OrdTable_12", instance.GetString("SensorZENNEDEX", "OrdTable_3"));
			instance.SetV("SensorZENNEDEX", "OrdTable_13", instance.GetString("SensorZENNEDEX", "OrdTable_2"));
			instance.SetV("SensorZENNEDEX", "OrdTable_14", instance.GetString("SensorZENNEDEX", "OrdTable_1"));
			// Slot 15 is fixed like slot 0, so the stored OrdTable has fixed ends at 0, 15 and,
			// through Table_7 and Table_8, the middle pair.
			instance.SetV("SensorZENNEDEX", "OrdTable_15", "0x00");

			// Reads back the stored OrdTable values. The code must stay after the forward loop and
			// the mirror step, or it would pick up values from the previous run. OrdTable_7 and
			// OrdTable_8 are not set in this method and are read back as already stored.
			ordTable[1] = instance.GetString("SensorZENNEDEX", "OrdTable_1");
			// Indices 1 to 14 of the local copy are overwritten from the store. Index 0 and index
			// 15 keep their initial "0x00".
			ordTable[2] = instance.GetString("SensorZENNEDEX", "OrdTable_2");
			ordTable[3] = instance.GetString("SensorZENNEDEX", "OrdTable_3");
			ordTable[4] = instance.GetString("SensorZENNEDEX", "OrdTable_4");
			ordTable[5] = instance.GetString("SensorZENNEDEX", "OrdTable_5");
			ordTable[6] = instance.GetString("SensorZENNEDEX", "OrdTable_6");
			ordTable[7] = instance.GetString("SensorZENNEDEX", "OrdTable_7");
			ordTable[8] = instance.GetString("SensorZENNEDEX", "OrdTable_8");
			ordTable[9] = instance.GetString("SensorZENNEDEX", "OrdTable_9");
			ordTable[10] = instance.GetString("SensorZENNEDEX", "OrdTable_10");
			ordTable[11] = instance.GetString("SensorZENNEDEX", "OrdTable_11");
			ordTable[12] = instance.GetString("SensorZENNEDEX", "OrdTable_12");
			ordTable[13] = instance.GetString("SensorZENNEDEX", "OrdTable_13");
			ordTable[14] = instance.GetString("SensorZENNEDEX", "OrdTable_14");

			// Table_0 is fixed, and it also matches what ordTable[0] would give.
			instance.SetV("SensorZENNEDEX", "Table_0", "0x00");
			// Table_v is the output for the next forward step, taken from ordTable at the
			// successor code. Example: with patterns {1,3,2,6,4,5}, hallTbl[3] = 2, so Table_3 =
			// OrdTable_2 = MCMOUT_Hex_3.
			instance.SetV("SensorZENNEDEX", "Table_1", ordTable[hallTbl[1]]);
			// In the example, hallTbl[2] = 6, so Table_2 = OrdTable_6 = MCMOUT_Hex_4. For any
			// code, Table_v is the output of the step after v's step.
			instance.SetV("SensorZENNEDEX", "Table_2", ordTable[hallTbl[2]]);
			// A hallTbl slot left at 0, because its code was missing from the patterns, reads
			// ordTable[0] and gives "0x00".
			instance.SetV("SensorZENNEDEX", "Table_3", ordTable[hallTbl[3]]);
			instance.SetV("SensorZENNEDEX", "Table_4", ordTable[hallTbl[4]]);
			instance.SetV("SensorZENNEDEX", "Table_5", ordTable[hallTbl[5]]);
			// In the example, code 6 is step 4, so Table_6 = MCMOUT_Hex_5. Code 5 is step 6 and
			// wraps, so Table_5 = MCMOUT_Hex_1.
			instance.SetV("SensorZENNEDEX", "Table_6", ordTable[hallTbl[6]]);
			// Codes 7 and 8 are fixed here, independent of the OrdTable_7 and OrdTable_8 values
			// read back into the local copy.
			instance.SetV("SensorZENNEDEX", "Table_7", "0x00");
			instance.SetV("SensorZENNEDEX", "Table_8", "0x00");
			// Reverse entries use ordTable[8 + predecessor], which through the mirror equals
			// OrdTable_(7 - predecessor). Example: predecessor 1 reads ordTable[9], which is
			// OrdTable_6.
			instance.SetV("SensorZENNEDEX", "Table_9", ordTable[8 + hallTbl[9]]);
			instance.SetV("SensorZENNEDEX", "Table_10", ordTable[8 + hallTbl[10]]);
			// In the example, hallTbl[11] = 1, so Table_11 reads ordTable[9] = OrdTable_6 =
			// MCMOUT_Hex_4. A reverse slot left at 0 reads ordTable[8], which is the stored
			// OrdTable_8 rather than a fixed "0x00".
			instance.SetV("SensorZENNEDEX", "Table_11", ordTable[8 + hallTbl[11]]);
			instance.SetV("SensorZENNEDEX", "Table_12", ordTable[8 + hallTbl[12]]);
			instance.SetV("SensorZENNEDEX", "Table_13", ordTable[8 + hallTbl[13]]);
			instance.SetV("SensorZENNEDEX", "Table_14", ordTable[8 + hallTbl[14]]);
			// Slot 15 is fixed, matching the Hall_Exp15 and OrdTable_15 entries.
			instance.SetV("SensorZENNEDEX", "Table_15", "0x00");
		}
		
		/// <summary>
		/// Marks each derived value as emitted ("CG") or not ("ND"). HALL = 1 drops the BEMF
		/// start-up values and emits T13_TIME; every other setting does the reverse.
		/// </summary>
		public void Var_CGFlagFn() {
			// Any HALL value other than 1 takes the second branch, which emits the BEMF start-up
			// values. Both branches flag the same list of names, so every value listed ends with a
			// fresh flag.
			if (instance.GetInt("ControlAlgoZENNEDEX", "HALL") == 1) {
				// The BEMF sensor values are dropped as a group in the HALL case.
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
				// START_FREQ, END_FREQUENCY, BEMF_CHECK_FREQ, FREQ_INC, VOLT_INC and
				// START_DUTY_CYC are computed by PI_Update in every mode. This flag alone decides
				// whether they are emitted.
				instance.SetFlag("ControlPanelZENNEDEX", "BEMF_CHECK_FREQ", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "END_FREQUENCY", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "FREQ_INC", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "VOLT_INC", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "START_DUTY_CYC", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "START_FREQ", "ND");
				// T13_TIME is the only name this branch marks "CG". It is the one name whose flag
				// is the reverse of the BEMF group in both branches.
				instance.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "ND");
			} else {
				// The non-HALL branch flips every flag of the HALL branch, so the two lists must
				// stay identical in their names when either one changes.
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
				// T13_TIME is dropped here, the reverse of the HALL case.
				instance.SetFlag("ControlAlgoZENNEDEX", "T13_TIME", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_BEMF_FREQ_INC", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MAX", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_FREQ_INC_MIN", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MIN", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_VOLTAGE_INC_MAX", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_VOLTAGE_INC", "CG");
			}


			// Only the first matching configuration flag applies. The final else covers the
			// remaining case, which emits both speed and current PI values. Every branch sets the
			// same list of names, so none keeps a stale flag.
			if (instance.GetInt("ControlAlgoZENNEDEX", "VCH") == 1) {
				// The test order here is VCH, SCH, SCCH, CCH, VCB, SCB, CCB. It differs from the
				// PI gain chain in PI_Update, which never tests VCH or VCB. SCCB has no branch of
				// its own here and reaches the final else only when no earlier flag is 1.
				instance.SetFlag("ControlAlgoZENNEDEX", "START_DUTY_CYCLE_MIN", "ND");
				// VOLTAGE_RAMPUP_COUNT is marked "CG" only in the VCH and VCB branches. Every
				// other branch emits SPEED_RAMPUP_COUNT instead, or neither count in the
				// current-only branches.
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
				// The five voltage API values are emitted only for VCH and VCB, the same two
				// configurations that get a UART graph rate of 250 in PI_Update.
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
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCH") == 1) {
				// Speed-only: the speed PI gains, the speed limits and the four speed API values
				// are emitted, and every current and voltage entry is dropped.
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
				// The four speed API values are marked "CG" in SCH, SCCH, SCB and the final else,
				// which are the branches that also emit the speed PI gains.
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "CG");
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCCH") == 1) {
				// Speed-current: both PI controllers are emitted. It matches the final else except
				// for START_DUTY_CYCLE_MIN, which is dropped here.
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
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CCH") == 1) {
				// Current-only: only the current gains, the current limits and the two current API
				// values are emitted.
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
				// API_NORM_CURRENT and API_MAX_CURRENT are marked "CG" only in the CCH and CCB
				// branches.
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_CURRENT", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_MAX_CURRENT", "CG");
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_MAX_TARGET", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_NORM_SPEED_RAMPUP", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MIN", "ND");
				instance.SetFlag("ControlPanelZENNEDEX", "API_SPEED_RAMPUP_MAX", "ND");
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "VCB") == 1) {
				// START_DUTY_CYCLE_MIN is "ND" in each branch whose flag name ends in H and "CG"
				// in VCB, SCB, CCB and the final else.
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
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "SCB") == 1) {
				// Same emit set as SCH, except that START_DUTY_CYCLE_MIN is emitted.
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
			} else if (instance.GetInt("ControlAlgoZENNEDEX", "CCB") == 1) {
				// Same emit set as CCH, except that START_DUTY_CYCLE_MIN is emitted.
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
			}  else {
				// Reached when none of the seven tested flags is 1, including when only SCCB is
				// set. It emits both PI controllers and START_DUTY_CYCLE_MIN.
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
		#endregion
		
		#region Private Helper methods
		/// <summary>
		/// Parses a string of 0s and 1s as base 2. Any other character makes Convert.ToInt64 throw
		/// a FormatException. The long result is narrowed to int without any range check.
		/// </summary>
		private int ToDecimal(string bin) {
			// Example: "110" gives 6 and "011" gives 3. Leading zeros are accepted.
			long temp = Convert.ToInt64(bin, 2);
			// Any binary string of up to 31 digits fits in int, so for such input the narrowing
			// keeps the value unchanged.
			int result = (int)temp;
			return result;
		}
		#endregion
	}
}
