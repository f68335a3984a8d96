/*
 * Handles control events from two pages of a drive configuration window and keeps the stored named
 * values, the values derived from them and the page controls in step. OnControlEvent routes each
 * event by page name to one of two handlers, which write the user's choice through SetV or SetInt
 * and then recompute dependent values. The first page's handler rederives the startup-related
 * values itself. The second page's handler validates numeric input and, once it is accepted, runs
 * ControlAlgo_UpdateFn, which derives rates and timer periods, exports compiler flags, refreshes
 * the motor copies, calls the shared Common.Instance updates and redraws the controls. PutVar with
 * "PICall" runs only the motor copy and the shared updates.
 */
using System;
using System.Windows.Forms;
using Common;

namespace FendeBex
{
    /// <summary>
    /// Holds no fields of its own: every setting lives in the named-value store reached through the
    /// inherited SetV, SetInt, GetInt, GetFloat and GetString calls, and every control is reached
    /// by name.
    /// </summary>
    public class ControlAlgoZENNEDEX : CfgWindow
    {
        #region Constructor
        public ControlAlgoZENNEDEX()
        {
            // Also serves as the caption of the warning boxes that both page handlers show when an
            // exception is caught.
            ModuleName = "ControlAlgoZENNEDEX";
        }
        #endregion

        #region External Function Calls

        /// <summary>
        /// Event entry point: the page name picks the handler, and events from any other page are
        /// ignored. The result is an empty string on every path.
        /// </summary>
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // "Page1" carries the control algorithm choices and "Page2" the compiler, PWM, rate
            // and PI gain settings.
            switch (pageName)
            {
                case "Page1":
                    OnShowPageControlAlgorithm(ctrlName, eventType, data);
                    break;
                case "Page2":
                    OnShowPageGeneral(ctrlName, eventType, data);
                    break;
            }
            return "";
        }

        /// <summary>
        /// Reacts only to the variable name "PICall"; any other name does nothing.
        /// </summary>
        public override void PutVar(string varName)
        {
            if (varName == "PICall")
            {
                // Refreshes the motor *Val copies before the binding and PI update calls, so those
                // calls run after the copies hold the current motor values. This is the same
                // three-step sequence that ends ControlAlgo_UpdateFn, without its rate and period
                // recomputation.
                Motor_varUpdate();
                Common.Instance.BindTo(this);
                Common.Instance.PI_Update();
            }
        }

        #endregion

        #region On Tab items changed event handlers
        /// <summary>
        /// Stores the changed choice, then always rederives the startup-dependent values, even for
        /// the help button or an unrecognised control name. Any exception, for example from a null
        /// data value or a missing help file, is caught and shown as a warning instead of
        /// propagating.
        /// </summary>
        private void OnShowPageControlAlgorithm(string ctrlName, string eventType, object data)
        {
            try
            {
                switch (ctrlName)
                {
                    case "CbControlStrategy":
                        // The three combo boxes store their data value unchanged under the
                        // matching setting name.
                        SetV("ControlStrategy", data);
                        break;

                    case "CbControlTechnique":
                        SetV("ControlTechnique", data);
                        break;

                    case "CbCommutationType":
                        SetV("CommutationType", data);
                        break;

                    case "ChkVFStartup":
                        // The check box state is compared as text, so a boolean true, whose
                        // ToString is "True", stores 1 and anything else stores 0.
                        if (data.ToString() == "True")
                        {
                            SetV("VFStartup", 1);
                        }
                        else
                        {
                            SetV("VFStartup", 0);
                        }
                        break;
                        
                    case "btnHelp":
                           // Opens the manual PDF from a folder beside the application's startup
                           // path. If the file cannot be started, the exception is reported by the
                           // catch block below.
                           System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DAvE_Drive_UserManual"), "DAvE_Drive_User_Manual_FOC.pdf"));
                        break;
                }

                // Writes the stored flag back to the check box, so the box shows the value that is
                // actually saved.
                CheckBox("ChkVFStartup").Value = (GetInt("VFStartup") == 1) ? true : false;
                // STECKER_CODE1_H depends on both the startup flag and the compiler flag: Keil
                // with startup gives "0x21", Keil without it "0x20", otherwise "0x11" or "0x10".
                // OnShowPageGeneral keeps the same table when the compiler changes, so the two
                // must be edited together.
                if (GetInt("VFStartup") == 1)
                {
                    // The startup choice sets GUI_ENABLE to 0x03FF with it and 0x01FF without it.
                    SetV("ControlAlgoZENNEDEX", "GUI_ENABLE", 0x03FF);
                    SetV("ControlAlgoZENNEDEX", "VF_STARTUP", 1);
                    if (GetInt("KeilCompiler") == 1)
                        SetV("STECKER_CODE1_H", "0x21");
                    else 
                        SetV("STECKER_CODE1_H", "0x11");
                }
                else
                {
                    SetV("ControlAlgoZENNEDEX", "GUI_ENABLE", 0x01FF);
                    SetV("ControlAlgoZENNEDEX", "VF_STARTUP", 0);
                    if (GetInt("KeilCompiler") == 1)
                        SetV("STECKER_CODE1_H", "0x20");
                    else
                        SetV("STECKER_CODE1_H", "0x10");
                }
                // Splits GUI_ENABLE into byte strings. For example, 0x03FF formats as "03FF", so
                // GUI_ENABLE_H becomes "0x03" and GUI_ENABLE_L "0xFF"; 0x01FF gives "0x01" and
                // "0xFF". The X4 format always yields at least four digits, so both Substring
                // calls stay in range while the value fits in 16 bits.
                SetV("ControlAlgoZENNEDEX", "GUI_ENABLE_HEX", GetInt("ControlAlgoZENNEDEX", "GUI_ENABLE").ToString("X4"));
                SetV("ControlAlgoZENNEDEX", "GUI_ENABLE_L", "0x" + GetString("ControlAlgoZENNEDEX", "GUI_ENABLE_HEX").Substring(2, 2));
                SetV("ControlAlgoZENNEDEX", "GUI_ENABLE_H", "0x" + GetString("ControlAlgoZENNEDEX", "GUI_ENABLE_HEX").Substring(0, 2));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Stores the changed general setting and then reruns ControlAlgo_UpdateFn. A value that
        /// fails validation shows a range message and returns early, which skips both the store and
        /// the recomputation. Exceptions are caught and shown as warnings.
        /// </summary>
        private void OnShowPageGeneral(string ctrlName, string eventType, object data)
        {
            try
            {
                switch (ctrlName)
                {
                    case "optKeil":
                        // The Keil and SDCC flags are set as an exclusive pair, and
                        // STECKER_CODE1_H is rechosen from the same table used by the startup
                        // check box.
                        SetInt("KeilCompiler", 1);
                        SetInt("SDCCCompiler", 0);
                        if (GetInt("VFStartup") == 1)
                            SetV("STECKER_CODE1_H", "0x21");
                        else
                          SetV("STECKER_CODE1_H", "0x20");
                        break;

                    case "optSDCC":
                        SetInt("SDCCCompiler", 1);
                        SetInt("KeilCompiler", 0);
                        if (GetInt("VFStartup") == 1)
                            SetV("STECKER_CODE1_H", "0x11");
                        else
                          SetV("STECKER_CODE1_H", "0x10");
                        break;

                    case "CbPWMGenCPUFreq":
                        SetV("CPUFrequency", data);
                        break;

                    case "txtPWMGenPWMFreq":
                        // The limits come from the stored PWMMin and PWMMax values, and the same
                        // values appear in the message shown on rejection.
                        if (!ValidateMinMax(GetFloat("PWMMin"), GetFloat("PWMMax"), data, "txtPWMGenPWMFreq", "PWMFrequencyVal",""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("PWMMin") + " - " + GetFloat("PWMMax") + "] kHz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("PWMFrequency", data);
                        // Picks a current control rate from the PWM frequency band: [5, 11) gives
                        // 1, [11, 17) gives 2, [17, 25] gives 3, (25, 40] gives 4, and anything
                        // else, including values below 5, gives 5. For example, 15 gives 2 and 25
                        // gives 3. ControlAlgo_UpdateFn uses this rate only in user PWM mode.
                        if ((GetFloat("PWMFrequency") >= 5) && (GetFloat("PWMFrequency") < 11))
                        {
                            SetInt("CurrentControlRate",1);
                        }
                        else if ((GetFloat("PWMFrequency") >= 11) && (GetFloat("PWMFrequency") < 17))
                        {
                            SetInt("CurrentControlRate",2);
                        }
                        else if ((GetFloat("PWMFrequency") >= 17) && (GetFloat("PWMFrequency") <= 25))
                        {
                            SetInt("CurrentControlRate",3);
                        }
                        else if ((GetFloat("PWMFrequency") > 25) && (GetFloat("PWMFrequency") <= 40))
                        {
                            SetInt("CurrentControlRate",4);
                        }
                        else 
                        {
                            SetInt("CurrentControlRate", 5);
                        }
                        break;

                    case "optDefaultPI":
                        // Each default/user pair is written as mutually exclusive flags. The GUI
                        // refresh and the tooltips depend on exactly one of the pair being 1.
                        SetInt("AppDefaultPI", 1);
                        SetInt("AppUserPI", 0);
                        break;

                    case "optUserPI":
                        SetInt("AppUserPI", 1);
                        SetInt("AppDefaultPI", 0);
                        break;

                    case "optDefaultPWM":
                        SetInt("AppDefaultPWM", 1);
                        SetInt("AppUserPWM", 0);
                        break;

                    case "optUserPWM":
                        SetInt("AppUserPWM", 1);
                        SetInt("AppDefaultPWM", 0);
                        break;

                    case "txtCurrentControlRate":
                        // The control-rate limits are read with GetInt, while the frequency and
                        // gain limits are read with GetFloat.
                        if (!ValidateMinMax(GetInt("CCRMin"), GetInt("CCRMax"), data, "txtCurrentControlRate", "CurrentControlRateVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("CCRMin") + " - " + GetInt("CCRMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // A rate typed here overrides any rate derived earlier from the PWM
                        // frequency. The speed rate may still be lowered later by the optimal-rate
                        // limit in ControlAlgo_UpdateFn.
                        SetV("CurrentControlRate", data);
                        break;

                    case "txtSpeedControlRate":
                        if (!ValidateMinMax(GetInt("SCRMin"), GetInt("SCRMax"), data, "txtSpeedControlRate", "SpeedControlRateVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("SCRMin") + " - " + GetInt("SCRMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("SpeedControlRate", data);
                        break;

                    case "txtSpeedFOCPGain":
                        // The six PI gain cases follow one pattern: check the value against its
                        // stored min/max pair, report the range and stop if it fails, or otherwise
                        // store it under the gain name.
                        if (!ValidateMinMax(GetFloat("P_Speed_Min"), GetFloat("P_Speed_Max"), data, "txtSpeedFOCPGain", "SpeedFOCPGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Speed_Min") + " - " + GetFloat("P_Speed_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("SpeedFOCPGain", data);
                        break;

                    case "txtSpeedFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Speed_Min"), GetFloat("I_Speed_Max"), data, "txtSpeedFOCIGain", "SpeedFOCIGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Speed_Min") + " - " + GetFloat("I_Speed_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("SpeedFOCIGain", data);
                        break;

                    case "txtIqFOCPGain":
                        if (!ValidateMinMax(GetFloat("P_Iq_Min"), GetFloat("P_Iq_Max"), data, "txtIqFOCPGain", "IqFOCPGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Iq_Min") + " - " + GetFloat("P_Iq_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("IqFOCPGain", data);
                        break;

                    case "txtIqFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Iq_Min"), GetFloat("I_Iq_Max"), data, "txtIqFOCIGain", "IqFOCIGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Iq_Min") + " - " + GetFloat("I_Iq_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("IqFOCIGain", data);
                        break;

                    case "txtIdFOCPGain":
                        if (!ValidateMinMax(GetFloat("P_Id_Min"), GetFloat("P_Id_Max"), data, "txtIdFOCPGain", "IdFOCPGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Id_Min") + " - " + GetFloat("P_Id_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("IdFOCPGain", data);
                        break;

                    case "txtIdFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Id_Min"), GetFloat("I_Id_Max"), data, "txtIdFOCIGain", "IdFOCIGVal", ""))
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Id_Min") + " - " + GetFloat("I_Id_Max") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        SetV("IdFOCIGain", data);
                        break;

                }
                // Reached only when no validation failed, so a rejected value leaves every derived
                // value and control unchanged.
                ControlAlgo_UpdateFn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Macros
        /// <summary>
        /// Copies each raw motor parameter into its *Val counterpart, keeping its type: MotorType
        /// as a string, voltage, speed and pole pairs as integers, MInertia as a double and the
        /// rest as floats. NomSpeedVal and PolePairsVal feed the optimal speed control rate
        /// calculation.
        /// </summary>
        private void Motor_varUpdate()
        {
            SetV("ControlAlgoZENNEDEX", "MotorTypeVal", GetString("ControlAlgoZENNEDEX", "MotorType"));
            SetV("ControlAlgoZENNEDEX", "NomVoltageVal", GetInt("ControlAlgoZENNEDEX", "NomVoltage"));
            SetV("ControlAlgoZENNEDEX", "NomSpeedVal", GetInt("ControlAlgoZENNEDEX", "NomSpeed"));
            SetV("ControlAlgoZENNEDEX", "PolePairsVal", GetInt("ControlAlgoZENNEDEX", "PolePairs"));
            SetV("ControlAlgoZENNEDEX", "NomCurrentVal", GetFloat("ControlAlgoZENNEDEX", "NomCurrent"));
            SetV("ControlAlgoZENNEDEX", "NomTorqueVal", GetFloat("ControlAlgoZENNEDEX", "NomTorque"));
            SetV("ControlAlgoZENNEDEX", "PhaseResistanceVal", GetFloat("ControlAlgoZENNEDEX", "PhaseResistance"));
            SetV("ControlAlgoZENNEDEX", "PhaseInductanceVal", GetFloat("ControlAlgoZENNEDEX", "PhaseInductance"));
            SetV("ControlAlgoZENNEDEX", "BEMFConstantVal", GetFloat("ControlAlgoZENNEDEX", "BEMFConstant"));
            SetV("ControlAlgoZENNEDEX", "TorqueConstantVal", GetFloat("ControlAlgoZENNEDEX", "TorqueConstant"));
            SetV("ControlAlgoZENNEDEX", "MInertiaVal", GetDouble("ControlAlgoZENNEDEX", "MInertia"));
            SetV("ControlAlgoZENNEDEX", "MechTimeConstantVal", GetFloat("ControlAlgoZENNEDEX", "MechTimeConstant"));
        }
        /// <summary>
        /// Rebuilds the page controls from the stored flags: the radio buttons mirror their flags,
        /// and each group of text boxes is enabled only in its user mode. The gain boxes are filled
        /// from the *GVal entries.
        /// </summary>
        private void ControlAlgoGUIgen()
        {
            RadioButton("optKeil").Value = (GetInt("KeilCompiler") == 1 ? true : false);
            RadioButton("optSDCC").Value = (GetInt("SDCCCompiler") == 1 ? true : false);

            RadioButton("optDefaultPI").Value = (GetInt("AppDefaultPI") == 1 ? true : false);
            RadioButton("optUserPI").Value = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtSpeedFOCPGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtSpeedFOCIGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtIqFOCPGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtIqFOCIGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtIdFOCPGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);
            TextBox("txtIdFOCIGain").Enabled = (GetInt("AppUserPI") == 1 ? true : false);

            RadioButton("optDefaultPWM").Value = (GetInt("AppDefaultPWM") == 1 ? true : false);
            RadioButton("optUserPWM").Value = (GetInt("AppUserPWM") == 1 ? true : false);
            TextBox("txtPWMGenPWMFreq").Enabled = (GetInt("AppUserPWM") == 1 ? true : false);
            TextBox("txtSpeedControlRate").Enabled = (GetInt("AppUserPWM") == 1 ? true : false);
            TextBox("txtCurrentControlRate").Enabled = (GetInt("AppUserPWM") == 1 ? true : false);
            // The apply button is shown whenever either the PI or the PWM group is in user mode.
            Button("btnApplyChangesPWM").Visible = (((GetInt("AppUserPWM") == 1) || (GetInt("AppUserPI") == 1)) ? true : false);

            TextBox("txtSpeedFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGVal").ToString();
            TextBox("txtSpeedFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGVal").ToString();
            TextBox("txtIqFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "IqFOCIGVal").ToString();
            TextBox("txtIqFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "IqFOCPGVal").ToString();
            TextBox("txtIdFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "IdFOCIGVal").ToString();
            TextBox("txtIdFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "IdFOCPGVal").ToString();
        }
        /// <summary>
        /// Tooltips follow the default flags, while control enabling in ControlAlgoGUIgen follows
        /// the user flags. The two agree only while each default/user pair stays mutually
        /// exclusive.
        /// </summary>
        private void ControlAlgoGUI_ToolTip()
        {
            if (GetInt("AppDefaultPI") == 1)
            {
                TextBox("txtSpeedFOCIGain").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtSpeedFOCPGain").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtIqFOCIGain").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtIqFOCPGain").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtIdFOCIGain").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtIdFOCPGain").ToolTip = "Disabled as default mode is Selected";
            }
            else
            {
                TextBox("txtSpeedFOCIGain").ToolTip = "Enter Speed Integral Gain within range [0 - 64]";
                TextBox("txtSpeedFOCPGain").ToolTip = "Enter Speed Proportional Gain within range [0 - 64]";
                TextBox("txtIqFOCIGain").ToolTip = "Enter Iq Integral Gain within range [0 - 64]";
                TextBox("txtIqFOCPGain").ToolTip = "Enter Iq Proportional Gain within range [0 - 64]";
                TextBox("txtIdFOCIGain").ToolTip = "Enter Id Integral Gain within range [0 - 64]";
                TextBox("txtIdFOCPGain").ToolTip = "Enter Id Proportional Gain within range [0 - 64]";
            }

            if (GetInt("AppDefaultPWM") == 1)
            {
                TextBox("txtPWMGenPWMFreq").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtCurrentControlRate").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtSpeedControlRate").ToolTip = "Disabled as default mode is Selected";
            }
            else
            {
                // The ranges in these texts are fixed strings. The checks themselves use the
                // stored min/max values, so the texts must be updated by hand if those limits
                // change.
                TextBox("txtPWMGenPWMFreq").ToolTip = "Enter PWM Frequency within range [5 - 50]kHz";
                TextBox("txtCurrentControlRate").ToolTip = "Enter Current Control Rate within range [1 - 10]. For every CCR times of T12 Period Match, the FOC algorithm will be executed";
                TextBox("txtSpeedControlRate").ToolTip = "Enter Speed Control Rate within range [1 - 10]. For every SCR times of the FOC algorithm execution, Speed Calulcation will be performed.";
            }
        }
        /// <summary>
        /// Central recomputation. It picks the PWM and rate values from default or user mode,
        /// limits the speed rate, exports rate and compiler settings, derives the timer period and
        /// then refreshes motor copies, shared state and controls. The steps run in order because
        /// each one reads values written by the steps before it.
        /// </summary>
        private void ControlAlgo_UpdateFn()
        {
            if (GetInt("AppDefaultPWM") == 1) // if Default PWM Parameter is Selected
            {
                // Default PWM mode always uses 15 for the frequency, 2 for the current rate and 3
                // for the speed rate, and ignores the user entries.
                SetV("ControlAlgoZENNEDEX", "PWMFrequencyVal", 15);
                SetV("ControlAlgoZENNEDEX", "CurrentControlRateVal", 2);
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateVal", 3);
            }
            else   // if user defined mode is selected
            {
                SetV("ControlAlgoZENNEDEX", "PWMFrequencyVal",  GetFloat("ControlAlgoZENNEDEX", "PWMFrequency"));
                SetV("ControlAlgoZENNEDEX", "CurrentControlRateVal", GetInt("ControlAlgoZENNEDEX", "CurrentControlRate"));
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateVal", GetInt("ControlAlgoZENNEDEX", "SpeedControlRate"));
            }

            // Largest speed control rate for the current settings: floor(32767 * 1000 * 60 *
            // PWMFrequencyVal / (CurrentControlRateVal * PolePairsVal * NomSpeedVal * 65536)). For
            // example, PWM 15, CCR 2, 4 pole pairs and nominal speed 3000 give 29,490,300,000 /
            // 1,572,864,000 ≈ 18.75, so the result is 18. It must follow the three *Val
            // assignments above, because it reads them.
            // A result that is not a finite number leaves the rate unlimited, and a rate below 1
            // is raised to 1, the lowest value the rate field accepts.
            double optimalSCR = Math.Floor((Math.Pow(2.0, 15.0) - 1) * 1000 * 60 * GetFloat("PWMFrequencyVal") / (GetInt("CurrentControlRateVal") * GetInt("ControlAlgoZENNEDEX", "PolePairsVal") * GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") * Math.Pow(2.0, 16.0)));
            // With a zero product in the divisor, the division by zero yields infinity or NaN, and
            // the speed rate is then left unlimited.
            if (double.IsNaN(optimalSCR) || double.IsInfinity(optimalSCR))
                optimalSCR = GetInt("SpeedControlRateVal");
            SetV("OptimalSCR", (int)Math.Max(1.0, optimalSCR));
            // Lowers the speed rate only when it is above the optimum. With the optimum of 18 from
            // the example above, a rate of 3 stays 3 and a rate of 20 becomes 18.
            if (GetInt("OptimalSCR") < GetInt("SpeedControlRateVal"))
                SetV("SpeedControlRateVal", GetInt("OptimalSCR"));
            // The upper-case names export the final rates, so they must follow the limit step
            // above.
            SetV("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE", GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal"));
            SetV("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE", GetInt("ControlAlgoZENNEDEX", "SpeedControlRateVal"));

            // Rewrites the PWM and rate text boxes, so in default mode they show 15, 2 and the
            // possibly lowered 3.
            TextBox("txtPWMGenPWMFreq").Text = GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal").ToString();
            TextBox("txtCurrentControlRate").Text = GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal").ToString();
            TextBox("txtSpeedControlRate").Text = GetInt("ControlAlgoZENNEDEX", "SpeedControlRateVal").ToString();

            // Exports the compiler selection under several names. Only the Keil branch sets Keildv
            // and only the SDCC branch sets SDCCdv, so the entry for the compiler that is not
            // selected keeps whatever value it held before. FOC_KEIL8 and the two option strings
            // are set in both branches.
            if (GetInt("ControlAlgoZENNEDEX", "KeilCompiler") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "Keildv", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));

                SetV("ControlAlgoZENNEDEX", "SDCC_COMPILER", GetInt("ControlAlgoZENNEDEX", "SDCCCompiler"));
                SetV("ControlAlgoZENNEDEX", "SDCC", GetInt("ControlAlgoZENNEDEX", "SDCCCompiler"));
                SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", true);
                SetV("Compoption", "Keil");
                SetV("Compileroption", "Keil8");
            }
            else
            {
                SetV("ControlAlgoZENNEDEX", "SDCCdv", GetInt("ControlAlgoZENNEDEX", "SDCCCompiler"));
                SetV("ControlAlgoZENNEDEX", "SDCC_COMPILER", GetInt("ControlAlgoZENNEDEX", "SDCCCompiler"));
                SetV("ControlAlgoZENNEDEX", "SDCC", GetInt("ControlAlgoZENNEDEX", "SDCCCompiler"));

                SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", false);
                SetV("Compoption", "SDCC");
                SetV("Compileroption", "SDCC");
            }
            // Period ticks: CPUFrequency × 1000 / (2 × PWMFrequencyVal), truncated to an integer,
            // minus 1. For example, a CPU frequency of 24 and a PWM frequency of 15 give 24000 /
            // 30 = 800, so PWMPeriod is 799.
            SetV("ControlAlgoZENNEDEX", "PWMPeriod", (((int)(GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * 1000 / ((GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 2))) - 1)));

            // T12Period stores the same period as a string, while T12_PERIODE stores the floored
            // tick count without the minus 1, which is 800 in the example above.
            SetV("ControlAlgoZENNEDEX", "T12Period", GetInt("ControlAlgoZENNEDEX", "PWMPeriod").ToString());
            int NData = (int)Math.Floor(GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * 1000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 2));
            SetV("ControlAlgoZENNEDEX", "T12_PERIODE", (NData));
            // Runs the same motor copy and shared update sequence as PutVar, then redraws the
            // controls and tooltips and updates the graph last, after every value has been
            // written.
            Motor_varUpdate();
            Common.Instance.BindTo(this);
            Common.Instance.PI_Update();
            ControlAlgoGUIgen();
            ControlAlgoGUI_ToolTip();
            Common.Instance.Graph_Update();
        }
        #endregion
    }
}
