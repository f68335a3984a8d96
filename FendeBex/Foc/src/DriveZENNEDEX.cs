/*
 * Turns power-board page events into configuration variables, some of them in other modules, and
 * keeps that page's controls in step with them. OnControlEvent routes each event by page name.
 * Page 1 events change raw or selection variables in OnShowPagePowerBoard, and PowerBoard_UpdateFn
 * then derives the effective values, the pin and polarity flags and the dead-time and delay
 * registers before redrawing controls and tooltips. Choosing a driver board loads a whole preset
 * at once, overriding earlier choices for the same variables. Each page 1 event that passes
 * validation ends with common.PI_Update, so that helper sees the recomputed values.
 */
using System;
using System.Windows.Forms;

namespace FendeBex
{
	/// <summary>
	/// All state lives in named variables read with GetInt, GetFloat and GetString and written with
	/// SetV, so the methods pass data only through those names and the order in which they run; the
	/// forms taking a module name first address that module's variables.
	/// </summary>
	public class DriveZENNEDEX : global::Common.CfgWindow
	{
        /// <summary>
        /// Helper built with this window; its PI_Update runs at the end of each page 1 event that
        /// is not rejected by validation, and also inside each driver-board preset.
        /// </summary>
        Common common;

		public DriveZENNEDEX()
        {
            // ModuleName is also the caption of the error message boxes shown by both page
            // handlers.
            ModuleName = "DriveZENNEDEX";
            common = new Common(this);
        }

        /// <summary>
        /// Page1 goes to the power-board handler, Page2 only redraws the board picture and labels,
        /// and events from any other page are ignored; eventType and data pass through unchanged.
        /// </summary>
        public override String OnControlEvent(String ctrlName,String pageName,String eventType, Object data)
        {
            switch (pageName)
            {
                case "Page1": OnShowPagePowerBoard(ctrlName, eventType, data); break;
                case "Page2": OnShowPageInfo(ctrlName, eventType, data); break;
            }
            // The return value is an empty string whichever page, if any, handled the event.
            return "";
        }

        /// <summary>
        /// Has no body, so calls to it change nothing in this window.
        /// </summary>
        public override void PutVar(String varName)
        {
        }

        /// <summary>
        /// Each case writes only raw or selection variables, and the shared tail derives everything
        /// else. A case that fails range validation returns early, so neither its variable nor
        /// anything derived changes. A control name with no case still runs the tail, which
        /// re-derives everything from the current state.
        /// </summary>
        void OnShowPagePowerBoard(String ctrlName, String eventType, Object data)
        {
            try
            {
                switch (ctrlName)
                {
                    // The low- and high-voltage strings load fixed defaults for DC-link voltage,
                    // amplifier gain and output, inverter polarity and the four power-stage
                    // levels; any other string keeps those and switches to an always-on inverter.
                    // All three reset both default options, so user-defined values stop being used
                    // until the user selects them again.
                    case "CbDriverICType":
                        {
                            // The type must be stored first, because the comparisons below read it
                            // back with GetString rather than using data.
                            SetV("DriverICType", data);
                            if (GetString("DriverICType") == "Pelrebex Low Voltage Board")
                            {
                                // Low-voltage preset of 24, 0.68 and 5; these land in the ...Def
                                // variables and reach the effective ...Val ones in
                                // PowerBoard_UpdateFn because DefaultPB is set to 1 just below.
                                SetV("DCLinkVoltageDef", 24);
                                SetV("CurrentAmpGainDef", 0.68);
                                SetV("VoutAmplifierDef", 5);

                                SetV("DefaultPB", 1);
                                SetV("UserPB", 0);
                                SetV("DefaultPS", 1);
                                SetV("UserPS", 0);
                                // Current limit and amplitude limit are both switched off for this
                                // board, so the check below sets I_LIMIT to 0 in this branch.
                                SetV("Ilimit", 0);
                                SetV("AmpIlimit", 0);
                                if (GetInt("Ilimit") == 1)
                                SetV("I_LIMIT", 1);
                                else SetV("I_LIMIT", 0);
                                // Active-high enable with the power-stage levels 1, 0, 1, 0;
                                // PowerBoard_UpdateFn turns these into ENABLE_INVERTER 1 and the
                                // PSL11_dv flag.
                                SetV("AlwaysInv", 0);
                                SetV("InvActiveLow", 0);
                                SetV("InvActiveHigh", 1);
                                SetV("PSHH", 1);
                                SetV("PSHL", 0);
                                SetV("PSLH", 1);
                                SetV("PSLL", 0);
                                // Slew-rate default of the control-panel module: 700 here, 13 for
                                // the high-voltage board, 350 for any other type.
                                SetV("ControlPanelZENNEDEX", "SpeedSlewrateDef", 700);
                                // The current pin is saved as OldPortPin before P0_0 is forced, so
                                // PowerBoard_UpdateFn can clear the previous pin's enable flags;
                                // without the save, that pin's flags would be left as they were.
                                SetV("OldPortPin", GetString("EnInvPortPin"));
                                SetV("EnInvPortPin", "P0_0");
                                // Picture and labels match what OnShowPageInfo shows for the same
                                // type, so the two places must be kept alike.
                                Picture("PicDriveIC").Image = "8BitLVBoard";
                                Label("lblCurrentSenseLV").Visible = true;
                                Label("lblCurrentSenseHV").Visible = false;
                                Label("lblCurrentSenseCM").Visible = false;
                                SetV("ControlAlgoZENNEDEX", "AppDefaultPI", 1);
                                SetV("ControlAlgoZENNEDEX", "AppUserPI", 0);
                                // The sensor module's CM and PM options are off for both fixed
                                // boards and on for any other type.
                                SetV("SensorZENNEDEX", "CMEnable", 0);
                                SetV("SensorZENNEDEX", "PMEnable", 0);
                                SetV("SensorZENNEDEX", "CompareMatch", "Channel 8");
                                // Reset_CompareMatch reads CompareMatchVal, which still holds the
                                // previous channel here, so that channel is marked for reset
                                // before CompareMatchVal becomes Channel 8 and channel 8 is marked
                                // as set; swapping these lines would reset channel 8 instead.
                                Reset_CompareMatch();
                                SetV("SensorZENNEDEX", "CompareMatchVal", "Channel 8");
                                SetV("SensorZENNEDEX", "ADC_Ch8_Set", 1);
                                // PI_Update runs here before PowerBoard_UpdateFn has copied the
                                // preset into the ...Val variables, and runs again at the end of
                                // the handler after that copy.
                                common.PI_Update();
                            }

                            else if (GetString("DriverICType") == "Pelrebex High Voltage Board")
                            {
                                // High-voltage preset of 325, 0.675 and 5, with current and
                                // amplitude limits on, so I_LIMIT becomes 1.
                                SetV("DCLinkVoltageDef", 325);
                                SetV("CurrentAmpGainDef", 0.675);
                                SetV("VoutAmplifierDef", 5);

                                SetV("DefaultPB", 1);
                                SetV("UserPB", 0);
                                SetV("DefaultPS", 1);
                                SetV("UserPS", 0);
                                SetV("Ilimit", 1);
                                SetV("AmpIlimit", 1);
                                if (GetInt("Ilimit") == 1)
                                    SetV("I_LIMIT", 1);
                                else SetV("I_LIMIT", 0);
                                SetV("AlwaysInv", 0);
                                // Active-low enable; ENABLE_INVERTER still becomes 1, because
                                // either polarity counts as enabled.
                                SetV("InvActiveLow", 1);
                                SetV("InvActiveHigh", 0);
                                SetV("PSHH", 1);
                                SetV("PSHL", 0);
                                SetV("PSLH", 1);
                                SetV("PSLL", 0);
                                SetV("ControlPanelZENNEDEX", "SpeedSlewrateDef", 13);
                                SetV("OldPortPin", GetString("EnInvPortPin"));
                                SetV("EnInvPortPin", "P0_0");
                                Picture("PicDriveIC").Image = "8BitHVBoard";
                                Label("lblCurrentSenseLV").Visible = false;
                                Label("lblCurrentSenseHV").Visible = true;
                                Label("lblCurrentSenseCM").Visible = false;
                                SetV("ControlAlgoZENNEDEX", "AppDefaultPI", 1);
                                SetV("ControlAlgoZENNEDEX", "AppUserPI", 0);
                                SetV("SensorZENNEDEX", "CMEnable", 0);
                                SetV("SensorZENNEDEX", "PMEnable", 0);
                                SetV("SensorZENNEDEX", "CompareMatch", "Channel 8");
                                // Same order as the low-voltage branch: the old channel is reset
                                // before channel 8 is stored.
                                Reset_CompareMatch();
                                SetV("SensorZENNEDEX", "CompareMatchVal", "Channel 8");
                                SetV("SensorZENNEDEX", "ADC_Ch8_Set", 1);
                                common.PI_Update();
                            }
                            else
                            {
                                // Unlike the two fixed boards, this branch keeps the DC-link, gain
                                // and output defaults, the power-stage levels and the selected pin
                                // as they were.
                                SetV("DefaultPB", 1);
                                SetV("UserPB", 0);
                                SetV("DefaultPS", 1);
                                SetV("UserPS", 0);
                                SetV("Ilimit", 0);
                                SetV("AmpIlimit", 0);
                                if (GetInt("Ilimit") == 1)
                                    SetV("I_LIMIT", 1);
                                else SetV("I_LIMIT", 0);
                                // Always-on clears both polarity flags, so PowerBoard_UpdateFn
                                // writes ENABLE_INVERTER 0 and PowerBoard_GUIgen disables the pin
                                // combo.
                                SetV("AlwaysInv", 1);
                                SetV("InvActiveLow", 0);
                                SetV("InvActiveHigh", 0);
                                SetV("ControlPanelZENNEDEX", "SpeedSlewrateDef", 350);
                                Picture("PicDriveIC").Image = "8BitCMBoard";
                                Label("lblCurrentSenseLV").Visible = false;
                                Label("lblCurrentSenseHV").Visible = false;
                                Label("lblCurrentSenseCM").Visible = true;
                                SetV("ControlAlgoZENNEDEX", "AppDefaultPI", 1);
                                SetV("ControlAlgoZENNEDEX", "AppUserPI", 0);
                                // No compare-match channel is reset or set on this path.
                                SetV("SensorZENNEDEX", "CMEnable", 1);
                                SetV("SensorZENNEDEX", "PMEnable", 1);
                                common.PI_Update();
                            }
                            break;
                        }

                    // Default board mode: PowerBoard_UpdateFn will copy the ...Def variables into
                    // the ...Val ones.
                    case "optDefault":
                        {
                            SetV("DefaultPB", 1);
                            SetV("UserPB", 0);
                            break;
                        }

                    // IqLmtMax and IqLmtMin are overwritten with their defaults on every switch to
                    // this option, so limits typed earlier are lost, while typed DC-link, gain and
                    // output values are kept.
                    case "optUserDefined":
                        {
                            SetV("DefaultPB", 0);
                            SetV("UserPB", 1);
                            SetV("IqLmtMax", GetFloat("IqLmtMaxDef"));
                            SetV("IqLmtMin", GetFloat("IqLmtMinDef"));
                            break;
                        }

                    case "txtVampMax":
                        {
                            // Bounds are VampRMin and VampRMax read as integers; when validation
                            // fails, a message repeats the range and the handler returns before
                            // the raw value or anything derived changes.
                            if (ValidateMinMax(GetInt("VampRMin"), GetInt("VampRMax"), data, ctrlName, "VampMaxVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetInt("VampRMin") + " - " + GetInt("VampRMax") + "] %", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // Stored only as the raw value; VampMaxVal picks it up in
                            // PowerBoard_UpdateFn only while UserPB is 1.
                            SetV("VampMax", data);
                            break;
                        }
                    case "txtIqMax":
                        {
                            // Same pattern with float bounds; IqLmtMax reaches IqLmtMaxVal only in
                            // user-defined board mode.
                            if (ValidateMinMax(GetFloat("IqMaxRangeMin"), GetFloat("IqMaxRangeMax"), data, ctrlName, "IqLmtMaxVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("IqMaxRangeMin") + " - " + GetFloat("IqMaxRangeMax") + "] A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("IqLmtMax", data);
                            break;
                        }
                    case "txtIqMin":
                        {
                            // IqLmtMin reaches IqLmtMinVal only in user-defined board mode, like
                            // the maximum.
                            if (ValidateMinMax(GetFloat("IqMinRangeMin"), GetFloat("IqMinRangeMax"), data, ctrlName, "IqLmtMinVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("IqMinRangeMin") + " - " + GetFloat("IqMinRangeMax") + "] A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("IqLmtMin", data);
                            break;
                        }

                    // DefaultPS and UserPS decide whether SwitchDelayVal and DeadTimeVal come from
                    // the defaults or from the typed values.
                    case "optDefaultPS":
                        {
                            SetV("DefaultPS", 1);
                            SetV("UserPS", 0);
                            break;
                        }

                    case "optUserPS":
                        {
                            SetV("DefaultPS", 0);
                            SetV("UserPS", 1);
                            break;
                        }

                    case "txtVoutAmplifier":
                        {

                            // The output value becomes effective as VoutAmplifierVal only while
                            // UserPB is 1.
                            if (ValidateMinMax(GetFloat("VoutMin"), GetFloat("VoutMax"), data, ctrlName, "VoutAmplifierVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("VoutMin") + " - " + GetFloat("VoutMax") + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("VoutAmplifier", data);
                            break;
                        }
                    case "txtDCLinkVoltage":
                        {
                            // DC-link voltage follows the same rule: it is stored raw and copied
                            // to DCLinkVoltageVal only in user-defined board mode.
                            if (ValidateMinMax(GetFloat("DCVMin"), GetFloat("DCVMax"), data, ctrlName, "DCLinkVoltageVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("DCVMin") + " - " + GetFloat("DCVMax") + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("DCLinkVoltage", data);
                            break;
                        }
                    case "txtCurrentAmplifierGain":
                        {

                            if (ValidateMinMax(GetFloat("CAmpMin"), GetFloat("CAmpMax"), data, ctrlName, "CurrentAmpGainVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("CAmpMin") + " - " + GetFloat("CAmpMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("CurrentAmpGain", data);
                            break;
                        }
                    // The message gives the unit as µs; the effective value is later snapped by
                    // DeadTime_depend_calc, so the value shown afterwards can differ slightly from
                    // the one typed.
                    case "txtDeadTime":
                        {
                            if (ValidateMinMax(GetFloat("DTMin"), GetFloat("DTMax"), data, ctrlName, "DeadTimeVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("DTMin") + " - " + GetFloat("DTMax") + "] µs", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("DeadTime", data);
                            break;
                        }

                    // Switch delay feeds Driver_delay_calc together with the dead time, and
                    // becomes effective only while UserPS is 1.
                    case "txtSwitchDelay":
                        {
                            if (ValidateMinMax(GetFloat("SDMin"), GetFloat("SDMax"), data, ctrlName, "SwitchDelayVal", "") == false)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("SDMin") + " - " + GetFloat("SDMax") + "] µs", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            SetV("SwitchDelay", data);
                            break;
                        }
                    // The current pin is saved as OldPortPin before the new one is stored, so
                    // PowerBoard_UpdateFn can disable the old pin and then enable the new one.
                    case "CbPortPin":
                        {
                            SetV("OldPortPin", GetString("EnInvPortPin"));
                            SetV("EnInvPortPin", data);
                            break;
                        }
                    // data is compared through ToString, so a boolean true gives "True"; a null
                    // data throws, and the catch below reports it. I_LIMIT mirrors Ilimit.
                    case "ChkboxIlimit":
                        {
                            if (data.ToString() == "True")
                                SetV("Ilimit", 1);
                            else SetV("Ilimit", 0);
                            if (GetInt("Ilimit") == 1)
                                SetV("I_LIMIT", 1);
                            else SetV("I_LIMIT", 0);
                            break;
                        }
                    // Only the raw flag is set here; AMPL_LIMIT is derived from it in
                    // PowerBoard_UpdateFn.
                    case "ChkboxAmpIlimit":
                        {
                            if (data.ToString() == "True")
                                SetV("AmpIlimit", 1);
                            else SetV("AmpIlimit", 0);
                            break;
                        }
                    case "ChkboxEnableTrap":
                        {
                            // EnableTrap and ENABLE_TRAP both follow the check box.
                            if (data.ToString() == "True")
                            {
                                SetV("EnableTrap", 1);
                                SetV("ENABLE_TRAP", 1);
                                SetV("CTrap", 1);
                            }
                            else
                            {
                                SetV("EnableTrap", 0);
                                SetV("ENABLE_TRAP", 0);
                                SetV("CTrap", 1);
                            }
                            break;
                        }
                    // The three inverter options exclude each other; each case writes all three
                    // flags, so exactly one of them is 1.
                    case "OptAlwaysInv":
                        {
                            SetV("AlwaysInv", 1);
                            SetV("InvActiveLow", 0);
                            SetV("InvActiveHigh", 0);
                            break;
                        }

                    case "OptActiveLowInv":
                        {
                            SetV("AlwaysInv", 0);
                            SetV("InvActiveLow", 1);
                            SetV("InvActiveHigh", 0);
                            break;
                        }

                    case "OptActiveHighInv":
                        {
                            SetV("AlwaysInv", 0);
                            SetV("InvActiveLow", 0);
                            SetV("InvActiveHigh", 1);
                            break;
                        }

                    // These buttons write the PSHighHigh and PSHighLow pair, not PSHH and PSHL;
                    // PowerBoard_UpdateFn copies the pair only for the custom hardware type, so
                    // for the fixed boards the effective levels do not change.
                    case "OptbtnHSHigh":
                        {
                            SetV("PSHighHigh", 1);
                            SetV("PSHighLow", 0);
                            break;
                        }

                    case "OptbtnHSLow":
                        {
                            SetV("PSHighHigh", 0);
                            SetV("PSHighLow", 1);
                            break;
                        }

                    // The low-side pair is copied into PSLH and PSLL under the same custom
                    // hardware condition.
                    case "OptbtnLSHigh":
                        {
                            SetV("PSLowHigh", 1);
                            SetV("PSLowLow", 0);
                            break;
                        }

                    case "OptbtnLSLow":
                        {
                            SetV("PSLowHigh", 0);
                            SetV("PSLowLow", 1);
                            break;
                        }
                  
                }
                // Runs after every case, including unknown control names and the board preset,
                // re-deriving and redrawing everything so that a change shows at once.
                PowerBoard_UpdateFn();
                // PI_Update comes after the derivation, so it sees the new effective values.
                common.PI_Update();
            }
            catch (Exception ex)
            {
                // An exception from any case or from the update is shown with the module name as
                // caption; variables written before the throw stay changed.
                MessageBox.Show(
                    ex.Message,
                    ModuleName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Ignores its arguments and writes no variables; it only redraws the board picture and
        /// current-sense labels from DriverICType.
        /// </summary>
        void OnShowPageInfo(String ctrlName, String eventType, Object data)
        {
            try
            {
                if (GetString("DriverICType") == "Pelrebex Low Voltage Board")
                {
                    Picture("PicDriveIC").Image = "8BitLVBoard";
                    Label("lblCurrentSenseLV").Visible = true;
                    Label("lblCurrentSenseHV").Visible = false;
                    Label("lblCurrentSenseCM").Visible = false;
                }
                else if (GetString("DriverICType") == "Pelrebex High Voltage Board")
                {
                    Picture("PicDriveIC").Image = "8BitHVBoard";
                    Label("lblCurrentSenseLV").Visible = false;
                    Label("lblCurrentSenseHV").Visible = true;
                    Label("lblCurrentSenseCM").Visible = false;
                }
                else
                {
                    // Any type string other than the two fixed boards shows the CM picture and
                    // label.
                    Picture("PicDriveIC").Image = "8BitCMBoard";
                    Label("lblCurrentSenseLV").Visible = false;
                    Label("lblCurrentSenseHV").Visible = false;
                    Label("lblCurrentSenseCM").Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message,
                    ModuleName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Snaps DeadTimeVal to a whole count: it is multiplied by 66, rounded half up and stored
        /// as DeadTimeCount, then divided by 66 and written back, while the count goes as hex into
        /// CCU6_DEADTIME. Example: 0.51 gives 33.66, count 34, DeadTimeVal about 0.5152 and "0x22";
        /// 0.5 gives exactly 33 and "0x21".
        /// </summary>
        void DeadTime_depend_calc()
        {
            float scTmp_DeadTime, DeadTimeVal;
            int intPart;
            float decimalPart, ipMin;
            scTmp_DeadTime = GetFloat("DriveZENNEDEX", "DeadTimeVal") * 66;
            // Math.Floor rounds toward minus infinity, so the fraction taken next lies in [0, 1)
            // for any sign.
            intPart = (int)Math.Floor(scTmp_DeadTime);
            decimalPart = scTmp_DeadTime - intPart;
            ipMin = 0.5F;
            // The 0.5 assigned above is replaced here: 1 for a fraction of 0.5 or more, 0
            // otherwise.
            if (decimalPart >= 0.5) ipMin = 1;
            else ipMin = 0;
            SetV("DriveZENNEDEX", "DeadTimeCount", (int)(intPart + ipMin));
            // The written-back DeadTimeVal is an exact multiple of the count, so
            // Driver_delay_calc, which runs next, uses the snapped dead time.
            DeadTimeVal = (float)GetInt("DeadTimeCount") / 66;
            SetV("DriveZENNEDEX", "DeadTimeVal", DeadTimeVal);
            // Format "X" gives uppercase hex without leading zeros, so 34 becomes "0x22".
            SetV("ControlAlgoZENNEDEX", "CCU6_DEADTIME", "0x" + GetInt("DriveZENNEDEX", "DeadTimeCount").ToString("X"));
        }

        /// <summary>
        /// Turns delays into counts: (SwitchDelayVal + DeadTimeVal) times CPUFrequency, truncated
        /// toward zero by the int cast, gives DRIVER_DELAY, and adding ADC_Sampletime gives T_MIN.
        /// Example: 1.0 + 0.5 at 24 gives 36, "0x24"; with a sample time of 1.0 it gives 60,
        /// "0x3C".
        /// </summary>
        void Driver_delay_calc()
        {
            int Variable;
            Variable = (int)((GetFloat("DriveZENNEDEX", "SwitchDelayVal") + GetFloat("DriveZENNEDEX", "DeadTimeVal")) * GetFloat("ControlAlgoZENNEDEX", "CPUFrequency"));
            SetV("DriveZENNEDEX", "DriverDelay", Variable);
            SetV("ControlAlgoZENNEDEX", "DRIVER_DELAY", "0x" + GetInt("DriveZENNEDEX", "DriverDelay").ToString("X"));
            Variable = (int)((GetFloat("DriveZENNEDEX", "SwitchDelayVal") + GetFloat("DriveZENNEDEX", "DeadTimeVal") + GetFloat("DriveZENNEDEX", "ADC_Sampletime")) * GetFloat("ControlAlgoZENNEDEX", "CPUFrequency"));
            SetV("DriveZENNEDEX", "T_min_calc", Variable);
            SetV("ControlAlgoZENNEDEX", "T_MIN", "0x" + GetInt("DriveZENNEDEX", "T_min_calc").ToString("X"));
            // SVMTMIN_M0 copies the T_MIN string just written, so this line must stay after that
            // write.
            SetV("ControlAlgoZENNEDEX", "SVMTMIN_M0", GetString("ControlAlgoZENNEDEX", "T_MIN"));
        }

        /// <summary>
        /// Only reads variables and pushes them into the page 1 controls; the text boxes show the
        /// effective ...Val values, not the raw typed ones.
        /// </summary>
        void  PowerBoard_GUIgen()
        {
            //0010-Gui Gen
            ComboBox("CbDriverICType").Value = GetString("DriverICType");
            RadioButton("OptAlwaysInv").Value = (GetInt("AlwaysInv") == 1);
            RadioButton("OptActiveLowInv").Value = (GetInt("InvActiveLow") == 1);
            RadioButton("OptActiveHighInv").Value = (GetInt("InvActiveHigh") == 1);
            RadioButton("OptbtnHSHigh").Value = (GetInt("PSHH") == 1);
            RadioButton("OptbtnHSLow").Value = (GetInt("PSHL") == 1);
            RadioButton("OptbtnLSHigh").Value = (GetInt("PSLH") == 1);
            RadioButton("OptbtnLSLow").Value = (GetInt("PSLL") == 1);
            ComboBox("CbPortPin").Enabled = (GetInt("AlwaysInv") == 0);
            // The option buttons are driven by UserPB and UserPS alone, not by DefaultPB and
            // DefaultPS.
            RadioButton("optDefault").Value = (GetInt("UserPB") == 0);
            RadioButton("optUserDefined").Value = (GetInt("UserPB") == 1);
            RadioButton("optDefaultPS").Value = (GetInt("UserPS") == 0);
            RadioButton("optUserPS").Value = (GetInt("UserPS") == 1);
            // Board-value boxes are enabled only in user-defined board mode, and power-stage boxes
            // only in user-defined power-stage mode.
            TextBox("txtDCLinkVoltage").Enabled = (GetInt("UserPB") == 1);
            TextBox("txtCurrentAmplifierGain").Enabled = (GetInt("UserPB") == 1);
            TextBox("txtVoutAmplifier").Enabled = (GetInt("UserPB") == 1);
            TextBox("txtDeadTime").Enabled = (GetInt("UserPS") == 1);
            TextBox("txtSwitchDelay").Enabled = (GetInt("UserPS") == 1);
            // The current-limit boxes need both the limit check box and user-defined board mode;
            // the amplitude box likewise needs its own check box plus user-defined board mode.
            if (GetInt("Ilimit") == 1 && GetInt("UserPB") == 1)
            {
                TextBox("txtIqMax").Enabled = true;
                TextBox("txtIqMin").Enabled = true;
            }
            else
            {
                TextBox("txtIqMax").Enabled = false;
                TextBox("txtIqMin").Enabled = false;
            }
            if (GetInt("AmpIlimit") == 1 && GetInt("UserPB") == 1)
            {
                TextBox("txtVampMax").Enabled = true;
            }
            else
            {
                TextBox("txtVampMax").Enabled = false;
            }
            CheckBox("ChkboxIlimit").Value = (GetInt("Ilimit") == 1);
            CheckBox("ChkboxAmpIlimit").Value = (GetInt("AmpIlimit") == 1);
            CheckBox("ChkboxEnableTrap").Value = (GetInt("EnableTrap") == 1);
            // Float ToString uses the current culture, so the decimal separator may be a comma.
            TextBox("txtDCLinkVoltage").Text = GetFloat("DCLinkVoltageVal").ToString();
            TextBox("txtCurrentAmplifierGain").Text = GetFloat("CurrentAmpGainVal").ToString();
            TextBox("txtVoutAmplifier").Text = GetFloat("VoutAmplifierVal").ToString();
            TextBox("txtIqMin").Text = GetFloat("IqLmtMinVal").ToString();
            TextBox("txtIqMax").Text = GetFloat("IqLmtMaxVal").ToString();
            TextBox("txtVampMax").Text = GetInt("VampMaxVal").ToString();
            TextBox("txtSwitchDelay").Text = GetFloat("SwitchDelayVal").ToString();
            TextBox("txtDeadTime").Text = GetFloat("DeadTimeVal").ToString();
            // The apply button appears only in user-defined power-stage mode.
            Button("btnApplyChangesPS").Visible = (GetInt("UserPS") == 1);
            // Only the exact custom hardware string unlocks these frames; other strings that took
            // the preset's else branch leave them locked.
            if (GetString("DriverICType") == "Pelrebex Custom Hardware")
            {
                GroupBox("FrameEnInverter").Enabled = true;
                GroupBox("FrmPSHighSide").Enabled = true;
                GroupBox("FrmPSLowSide").Enabled = true;
            }
            else
            {
                GroupBox("FrameEnInverter").Enabled = false;
                GroupBox("FrmPSHighSide").Enabled = false;
                GroupBox("FrmPSLowSide").Enabled = false;
            }
            // The pin combo shows EnInvPortPin and is enabled only when the inverter is not always
            // on.
            ComboBox("CbPortPin").Value = GetString("EnInvPortPin");
            ComboBox("CbPortPin").Enabled = (GetInt("AlwaysInv") == 0);
        }

        /// <summary>
        /// Sets tooltips to match which boxes are enabled, and flags MAX_CURRENT and MIN_CURRENT as
        /// "CG" when the current limit is on and "ND" otherwise.
        /// </summary>
        void PowerBoardGUI_ToolTip()
        {
            //0011-GUI ToolTip
            if (GetInt("UserPB") == 0)
            {
                TextBox("txtDCLinkVoltage").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtCurrentAmplifierGain").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtVoutAmplifier").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtIqMin").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtIqMax").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtVampMax").ToolTip = "Disabled as Default value is Selected";
            }
            else
            {
                TextBox("txtDCLinkVoltage").ToolTip = "Enter DC Link Voltage within range [0 - 400 V]";
                TextBox("txtCurrentAmplifierGain").ToolTip = "Enter Current Amplifier Gain for the Power Board Used";
                TextBox("txtVoutAmplifier").ToolTip = "Enter Vout Amplifier for the Power Board Used";
                // In user-defined board mode the limit tooltips follow Ilimit.
                if (GetInt("Ilimit") == 1)
                {
                    TextBox("txtIqMin").ToolTip = "Enter I_LIMIT Min within range [ 0 - 10] A";
                    TextBox("txtIqMax").ToolTip = "Enter I_LIMIT Max within range [ 0 - 10] A";
                    TextBox("txtVampMax").ToolTip = "Enter Voltage Amplitude Limit in %";
                }
                else
                {
                    TextBox("txtIqMin").ToolTip = "Disabled as Default value is Selected";
                    TextBox("txtIqMax").ToolTip = "Disabled as Default value is Selected";
                    TextBox("txtVampMax").ToolTip = "Disabled as Default value is Selected";
                }
            }

            if (GetInt("UserPS") == 0)
            {
                TextBox("txtSwitchDelay").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtDeadTime").ToolTip = "Disabled as Default value is Selected";
            }
            else
            {
                // The ranges in these tooltips are text only; validation uses SDMin, SDMax, DTMin
                // and DTMax.
                TextBox("txtSwitchDelay").ToolTip = "Enter Switch Delay within range [ 0 - 20 µs]";
                TextBox("txtDeadTime").ToolTip = "Enter Dead Time within range [ 0.0416667 - 10.625 µs]";
            }

            if (GetInt("Ilimit") == 1)
            {
                SetFlag("MAX_CURRENT", "CG");
                SetFlag("MIN_CURRENT", "CG");
            }
            else
            {
                SetFlag("MAX_CURRENT", "ND");
                SetFlag("MIN_CURRENT", "ND");
            }
        }

        /// <summary>
        /// Derives every effective value from the raw and selection variables, then recalculates
        /// timing and redraws. The order matters: effective values first, then DeadTime_depend_calc
        /// snaps DeadTimeVal, then Driver_delay_calc uses the snapped value, and finally the GUI
        /// shows the results.
        /// </summary>
        void PowerBoard_UpdateFn()
        {
            //0008-COM Algo Calc
            if (GetString("DriverICType") == "Pelrebex Custom Hardware")
            {
                // For custom hardware, the pairs chosen with the side buttons become the effective
                // PSHH to PSLL; the fixed-board presets write those four directly instead.
                SetV("PSHH", GetInt("PSHighHigh"));
                SetV("PSHL", GetInt("PSHighLow"));
                SetV("PSLH", GetInt("PSLowHigh"));
                SetV("PSLL", GetInt("PSLowLow"));
            }

            // All four flags are cleared first, so exactly one ends true after the chain below,
            // even if a previous pass chose another.
            SetV("PSL00_dv", false);
            SetV("PSL01_dv", false);
            SetV("PSL10_dv", false);
            SetV("PSL11_dv", false);
            // First match wins: HL with LL gives 00, HL with LH gives 01, HH with LL gives 10, and
            // anything else gives 11. Example: PSHH 1, PSHL 0, PSLH 1 and PSLL 0 fail the first
            // three tests and set PSL11_dv.
            if ((GetInt("PSHL") == 1) && (GetInt("PSLL") == 1))
                SetV("PSL00_dv", true);
            else if ((GetInt("PSHL") == 1) && (GetInt("PSLH") == 1))
                SetV("PSL01_dv", true);
            else if ((GetInt("PSHH") == 1) && (GetInt("PSLL") == 1))
                SetV("PSL10_dv", true);
            else SetV("PSL11_dv", true);


            // Either active polarity enables the inverter; always-on, with both flags at 0, writes
            // 0.
            if ((GetInt("InvActiveLow") == 1) || (GetInt("InvActiveHigh") == 1))
                SetV("ENABLE_INVERTER", 1);
            else SetV("ENABLE_INVERTER", 0);

            // Default board mode takes the ...Def values and user mode the raw typed ones; either
            // way the result goes into the ...Val variables that the text boxes show.
            if (GetInt("UserPB") == 0)
            {
                SetV("DCLinkVoltageVal", GetFloat("DCLinkVoltageDef"));
                SetV("CurrentAmpGainVal", GetFloat("CurrentAmpGainDef"));
                SetV("VoutAmplifierVal", GetFloat("VoutAmplifierDef"));
                SetV("VampMaxVal", GetInt("VampMaxDef"));
                SetV("DriveZENNEDEX", "IqLmtMinVal", GetFloat("DriveZENNEDEX", "IqLmtMinDef"));
                SetV("DriveZENNEDEX", "IqLmtMaxVal", GetFloat("DriveZENNEDEX", "IqLmtMaxDef"));
            }
            else
            {
                SetV("DCLinkVoltageVal", GetFloat("DCLinkVoltage"));
                SetV("CurrentAmpGainVal", GetFloat("CurrentAmpGain"));
                SetV("VoutAmplifierVal", GetFloat("VoutAmplifier"));
                SetV("VampMaxVal", GetInt("VampMax"));
                SetV("DriveZENNEDEX", "IqLmtMinVal", GetFloat("DriveZENNEDEX", "IqLmtMin"));
                SetV("DriveZENNEDEX", "IqLmtMaxVal", GetFloat("DriveZENNEDEX", "IqLmtMax"));
            }

            // The same choice for power-stage timing, keyed on UserPS.
            if (GetInt("UserPS") == 0)
            {
                SetV("SwitchDelayVal", GetFloat("SwitchDelayDef"));
                SetV("DeadTimeVal", GetFloat("DeadTimeDef"));
            }
            else
            {
                SetV("SwitchDelayVal", GetFloat("SwitchDelay"));
                SetV("DeadTimeVal", GetFloat("DeadTime"));
            }

            // The old pin is disabled before the new one is enabled, so when both are equal the
            // later writes win and the pin ends enabled. Example: old P0_3 and new P0_5 give
            // DisableP0_3 1, EnableP0_3 0, DisableP0_5 0 and EnableP0_5 1.
            SetV("Disable" + GetString("OldPortPin"), 1);
            SetV("Enable" + GetString("OldPortPin"), 0);
            SetV("Disable" + GetString("EnInvPortPin"), 0);
            SetV("Enable" + GetString("EnInvPortPin"), 1);
            // With EnInvPortPin at P0_5 these become RESET_P0_5 and SET_P0_5.
            SetV("PortPinOFF", "RESET_" + GetString("EnInvPortPin"));
            SetV("PortPinON", "SET_" + GetString("EnInvPortPin"));
            
            // P0_7 and any unrecognised pin name both fall to the default, P0_OUT_P7.
            switch (GetString("EnInvPortPin"))
            {
                case "P0_0": SetV("InvPortPin", "P0_OUT_P0"); break;
                case "P0_1": SetV("InvPortPin", "P0_OUT_P1"); break;
                case "P0_2": SetV("InvPortPin", "P0_OUT_P2"); break;
                case "P0_3": SetV("InvPortPin", "P0_OUT_P3"); break;
                case "P0_4": SetV("InvPortPin", "P0_OUT_P4"); break;
                case "P0_5": SetV("InvPortPin", "P0_OUT_P5"); break;
                case "P0_6": SetV("InvPortPin", "P0_OUT_P6"); break;
                default: SetV("InvPortPin", "P0_OUT_P7"); break;
            }
            
            // AMPL_LIMIT mirrors the amplitude-limit check box.
            if (GetInt("AmpIlimit") == 1)
                SetV("AMPL_LIMIT", 1);
            else SetV("AMPL_LIMIT", 0);

            // Runs only after DeadTimeVal has been chosen above.
            DeadTime_depend_calc();
            Driver_delay_calc();

            //0010-Gui Gen
            PowerBoard_GUIgen();

            //0011-GUI ToolTip
            PowerBoardGUI_ToolTip();

        }

        /// <summary>
        /// Writes "True" to the reset flag of the channel held in CompareMatchVal. Only channels 0,
        /// 2 to 5, 8 to 11, 13 and 15 have a case, so any other value writes nothing.
        /// </summary>
        void Reset_CompareMatch()
        {
            switch (GetString("SensorZENNEDEX", "CompareMatchVal"))
            {
                case "Channel 0": SetV("SensorZENNEDEX", "ADC_Ch0_Reset", "True"); break;
                case "Channel 2": SetV("SensorZENNEDEX", "ADC_Ch2_Reset", "True"); break;
                case "Channel 3": SetV("SensorZENNEDEX", "ADC_Ch3_Reset", "True"); break;
                case "Channel 4": SetV("SensorZENNEDEX", "ADC_Ch4_Reset", "True"); break;
                case "Channel 5": SetV("SensorZENNEDEX", "ADC_Ch5_Reset", "True"); break;
                case "Channel 8": SetV("SensorZENNEDEX", "ADC_Ch8_Reset", "True"); break;
                case "Channel 9": SetV("SensorZENNEDEX", "ADC_Ch9_Reset", "True"); break;
                case "Channel 10": SetV("SensorZENNEDEX", "ADC_Ch10_Reset", "True"); break;
                case "Channel 11": SetV("SensorZENNEDEX", "ADC_Ch11_Reset", "True"); break;
                case "Channel 13": SetV("SensorZENNEDEX", "ADC_Ch13_Reset", "True"); break;
                case "Channel 15": SetV("SensorZENNEDEX", "ADC_Ch15_Reset", "True"); break;
            }
        }
    }
}
