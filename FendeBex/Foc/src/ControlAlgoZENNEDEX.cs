/*
 * Runs a two-page configuration window for a motor control algorithm. OnControlEvent sends each
 * page event by page name to one handler per page, and each handler writes control values into
 * named variables through SetV and SetInt. Changes on the general page, and a PutVar of "PICall",
 * then rebuild all derived state in ControlAlgo_UpdateFn. That update copies motor parameters,
 * takes PWM and rate values from fixed defaults or user entries, sets compiler flags and PWM
 * period values, then refreshes PI values, page controls, tool tips and graphs in that order. A
 * second class derives from FendeBexBase and adds no modules.
 */
namespace FendeBex
{
    /// <summary>
    /// Configuration page class; all of its settings live in named variables read and written
    /// through the base class, so no state is kept in fields apart from the helper below.
    /// </summary>
    public class ControlAlgoZENNEDEX : global::Common.CfgWindow
    {
        /// <summary>
        /// Helper built from this window in the constructor; the update step calls its PI_Update
        /// and Graph_Update.
        /// </summary>
        private Common common;

        public ControlAlgoZENNEDEX()
        {
            //NEVER REMOVE!
            this.ModuleName = "ControlAlgoZENNEDEX";
            // ModuleName is assigned before the helper is built from this instance, so the name is
            // already set when the helper's constructor runs.
            this.common = new Common(this);
        }

        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // Any page name other than the two below is ignored, and the method returns an empty
            // string in every case.
            switch (pageName)
            {
                case "Page1":
                    this.OnShowPageControlAlgorithm(ctrlName, eventType, data);
                    break;
                case "Page2":
                    this.OnShowPageGeneral(ctrlName, eventType, data);
                    break;
            }
            return "";
        }

        public override void PutVar(string varName)
        {
            // Any other variable name does nothing here; "PICall" runs the full update, the same
            // one that ends every general-page event.
            if (varName == "PICall")
            {
                ControlAlgo_UpdateFn();
            }
        }

        /// <summary>
        /// OnShowPage Control Algorithm
        /// </summary>
        /// <param name="ctrlName"></param>
        /// <param name="eventType"></param>
        /// <param name="data"></param>
        private void OnShowPageControlAlgorithm(string ctrlName, string eventType, object data)
        {
            // Every exception in this handler is caught below and shown, not rethrown, so
            // variables set before the failure keep their new values.
            try
            {
                switch (ctrlName)
                {
                    // The three combo boxes pass their data straight into the variable, with no
                    // range check here.
                    case "CbControlStrategy":
                        SetV("ControlStrategy", data);
                        break;
                    case "CbControlTechnique":
                        SetV("ControlTechnique", data);
                        break;
                    case "CbCommutationType":
                        SetV("CommutationType", data);
                        break;

                    case "ChkVFStartup":
                        // The check box value arrives as an object and is compared through its
                        // string form, so only the exact text "True" counts as checked; any other
                        // value, null aside, stores 0.
                        if (data.ToString() == "True")
                        { SetV("VFStartup", 1); }
                        else
                        { SetV("VFStartup", 0); }
                        break;
                    // A failure to open the manual, such as a missing file, is caught below and
                    // shown as a message.
                    case "btnHelp":
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DAvE_Drive_UserManual"), "DAvE_Drive_User_Manual_FOC.pdf"));
                        break;
                }
                // Runs after every event on this page, whichever control fired, so the check box
                // is always set again from the stored VFStartup flag.
                CheckBox("ChkVFStartup").Value = (GetInt("VFStartup") == 1);

                // VF_STARTUP and STECKER_CODE1 are rewritten on every event of this page. The code
                // is picked from the pair of flags: Keil with VF startup gives 4129, Keil without
                // it 4128, otherwise 4145 with it and 4144 without. The same four values are set
                // in the general page's compiler cases, so both places must be changed together.
                if (GetInt("VFStartup") == 1)
                {
                    SetV("ControlAlgoZENNEDEX", "VF_STARTUP", 1);
                    // Only a KeilCompiler value of exactly 1 selects the Keil codes; any other
                    // value falls through to the other pair.
                    if (GetInt("KeilCompiler") == 1)
                        SetV("STECKER_CODE1", 4129);
                    else
                        SetV("STECKER_CODE1", 4145);
                }
                else
                {
                    SetV("ControlAlgoZENNEDEX", "VF_STARTUP", 0);
                    if (GetInt("KeilCompiler") == 1)
                        SetV("STECKER_CODE1", 4128);
                    else
                        SetV("STECKER_CODE1", 4144);
                }
            }
            catch (System.Exception ex)
            {
                // in any, case show ex occured.
                System.Windows.Forms.MessageBox.Show(ex.Message, ModuleName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// OnShowPage General
        /// </summary>
        /// <param name="ctrlName"></param>
        /// <param name="eventType"></param>
        /// <param name="data"></param>
        private void OnShowPageGeneral(string ctrlName, string eventType, object data)
        {
            // Each input case returns early when its range check fails, which skips the update at
            // the end of the method; cases that pass fall through to it.
            try
            {
                switch (ctrlName)
                {
                    // The two compiler options are kept mutually exclusive by writing both flags,
                    // and STECKER_CODE1 is set again with the same mapping as on the first page.
                    case "optKeil":
                        SetInt("KeilCompiler", 1);
                        SetInt("TaskingCompiler", 0);
                        if (GetInt("VFStartup") == 1)
                            SetV("STECKER_CODE1", 4129);
                        else
                            SetV("STECKER_CODE1", 4128);
                        break;
                    case "optTasking":
                        SetInt("TaskingCompiler", 1);
                        SetInt("KeilCompiler", 0);
                        if (GetInt("VFStartup") == 1)
                            SetV("STECKER_CODE1", 4145);
                        else
                            SetV("STECKER_CODE1", 4144);
                        break;
                    // CPUFrequency is only stored here; the update at the end turns it into the
                    // PWM period values.
                    case "CbPWMGenCPUFreq":
                        SetV("CPUFrequency", data);
                        break;
                    case "txtPWMGenPWMFreq":
                        // ValidateMinMax gets the limits read from stored variables, the raw
                        // entry, the control name and the matching *Val variable name; on a false
                        // result the message repeats the same limits and nothing is stored.
                        if (!ValidateMinMax(GetFloat("PWMMin"), GetFloat("PWMMax"), data, "txtPWMGenPWMFreq", "PWMFrequencyVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("PWMMin") + " - " + GetFloat("PWMMax") + "] kHz",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        // The raw entry is stored in PWMFrequency, and the update copies it into
                        // PWMFrequencyVal only while the user PWM mode is selected.
                        SetV("PWMFrequency", data);
                        // The current control rate follows the entered frequency: 24 or below
                        // gives 1, anything above gives 2, e.g. 20 sets 1 and 25 sets 2. This
                        // overwrites any rate entered earlier.
                        if (GetFloat("PWMFrequency") <= 24)
                        {
                            SetInt("CurrentControlRate", 1);
                        }
                        else
                        {
                            SetInt("CurrentControlRate", 2);
                        }
                        break;
                    // The PI and PWM choices are pairs of flags, and each option sets its own flag
                    // to 1 and its partner to 0. The update reads these flags to enable the text
                    // boxes and pick the source of the values.
                    case "optDefaultPI":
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
                    // The rate limits are read as integers, unlike the float limits used for
                    // frequency and gains.
                    case "txtCurrentControlRate":
                        if (!ValidateMinMax(GetInt("CCRMin"), GetInt("CCRMax"), data, "txtCurrentControlRate", "CurrentControlRateVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetInt("CCRMin") + " - " + (GetInt("CCRMax")) + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }

                        SetV("CurrentControlRate", data);
                        break;
                    case "txtSpeedControlRate":
                        if (!ValidateMinMax(GetInt("SCRMin"), GetInt("SCRMax"), data, "txtSpeedControlRate", "SpeedControlRateVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetInt("SCRMin") + " - " + (GetInt("SCRMax")) + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }

                        SetV("SpeedControlRate", data);
                        break;
                    // The six gain cases differ only in their limit variables and target names;
                    // each stores its raw entry after its range check passes.
                    case "txtSpeedFOCPGain":
                        if (!ValidateMinMax(GetFloat("P_Speed_Min"), GetFloat("P_Speed_Max"), data, "txtSpeedFOCPGain", "SpeedFOCPGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Speed_Min") + " - " + GetFloat("P_Speed_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("SpeedFOCPGain", data);
                        break;
                    case "txtSpeedFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Speed_Min"), GetFloat("I_Speed_Max"), data, "txtSpeedFOCIGain", "SpeedFOCIGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Speed_Min") + " - " + GetFloat("I_Speed_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("SpeedFOCIGain", data);
                        break;
                    case "txtIqFOCPGain":
                        if (!ValidateMinMax(GetFloat("P_Iq_Min"), GetFloat("P_Iq_Max"), data, "txtIqFOCPGain", "IqFOCPGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Iq_Min") + " - " + GetFloat("P_Iq_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("IqFOCPGain", data);
                        break;
                    case "txtIqFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Iq_Min"), GetFloat("I_Iq_Max"), data, "txtIqFOCIGain", "IqFOCIGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Iq_Min") + " - " + GetFloat("I_Iq_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("IqFOCIGain", data);
                        break;
                    case "txtIdFOCPGain":
                        if (!ValidateMinMax(GetFloat("P_Id_Min"), GetFloat("P_Id_Max"), data, "txtIdFOCPGain", "IdFOCPGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("P_Id_Min") + " - " + GetFloat("P_Id_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("IdFOCPGain", data);
                        break;
                    case "txtIdFOCIGain":
                        if (!ValidateMinMax(GetFloat("I_Id_Min"), GetFloat("I_Id_Max"), data, "txtIdFOCIGain", "IdFOCIGVal"))
                        {
                            System.Windows.Forms.MessageBox.Show("Enter Value with in Range [" + GetFloat("I_Id_Min") + " - " + GetFloat("I_Id_Max") + "]",
                                                                  "Enter Value within Range", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        SetV("IdFOCIGain", data);
                        break;
                }
                // Runs after every case that did not return early, including unknown control
                // names, so the whole derived state is rebuilt after each accepted change.
                ControlAlgo_UpdateFn();
            }
            catch (System.Exception ex)
            {
                // in any, case show ex occured.
                System.Windows.Forms.MessageBox.Show(ex.Message, ModuleName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }


        //******** Initialize Motor control Page Variables from Motor Selection Page ********//
        private void Motor_varUpdate()
        {
            // Each motor parameter is copied into a matching *Val variable of this module. Most
            // are read as int or float, the motor type as a string and the inertia as a double, so
            // each copy takes the type of its getter.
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
        /// Updates Page GUI
        /// Enables/Disables GUI inputs
        /// Updates GUI Variables
        /// </summary>
        private void ControlAlgoGUIgen()
        {
            //*** Radio Button Updates***//
            RadioButton("optKeil").Value = (GetInt("KeilCompiler") == 1);
            // Each radio button mirrors its flag; a flag set to anything but 1 leaves its button
            // unselected.
            RadioButton("optTasking").Value = (GetInt("TaskingCompiler") == 1);
            RadioButton("optDefaultPI").Value = (GetInt("AppDefaultPI") == 1);
            RadioButton("optUserPI").Value = (GetInt("AppUserPI") == 1);
            // The six gain text boxes can be edited only while AppUserPI is exactly 1.
            TextBox("txtSpeedFOCPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtSpeedFOCIGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtIqFOCPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtIqFOCIGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtIdFOCPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtIdFOCIGain").Enabled = (GetInt("AppUserPI") == 1);

            RadioButton("optDefaultPWM").Value = (GetInt("AppDefaultPWM") == 1);
            RadioButton("optUserPWM").Value = (GetInt("AppUserPWM") == 1);
            // The frequency and both rate boxes can be edited only while AppUserPWM is exactly 1.
            TextBox("txtPWMGenPWMFreq").Enabled = (GetInt("AppUserPWM") == 1);
            TextBox("txtSpeedControlRate").Enabled = (GetInt("AppUserPWM") == 1);
            TextBox("txtCurrentControlRate").Enabled = (GetInt("AppUserPWM") == 1);
            // The apply button is shown when either user mode is selected and hidden when both
            // defaults are.
            Button("btnApplyChangesPWM").Visible = ((GetInt("AppUserPWM") == 1) || (GetInt("AppUserPI") == 1));

            // Initialize Text Controls with Default Values
            //PI Coeffecients
            TextBox("txtSpeedFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "SpeedFOCIGVal").ToString();     // Speed IGain
            // The gain boxes are filled from the *Val variables, and this method runs after
            // PI_Update in the update, so the boxes show the values as they stand after that call.
            TextBox("txtSpeedFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "SpeedFOCPGVal").ToString();     // Speed PGain
            TextBox("txtIqFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "IqFOCIGVal").ToString();       // IqIGain
            TextBox("txtIqFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "IqFOCPGVal").ToString();       // IqPGain
            TextBox("txtIdFOCIGain").Text = GetFloat("ControlAlgoZENNEDEX", "IdFOCIGVal").ToString();     // IdIGain
            TextBox("txtIdFOCPGain").Text = GetFloat("ControlAlgoZENNEDEX", "IdFOCPGVal").ToString();     // IdPGain 

        }

        /// <summary>
        /// Tool Tips for Control Algorithm
        /// </summary>
        private void ControlAlgoGUI_ToolTip()
        {
            // Tool tips follow the default flags, while GUIgen enables the boxes from the user
            // flags; when both flags of a pair are 0, the boxes are disabled but get the entry
            // tool tips.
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
                // The ranges in these texts are fixed strings and do not read the stored limit
                // variables that the input checks use.
                TextBox("txtSpeedFOCIGain").ToolTip = "Enter Speed Integral Gain within range [0 - 64]";
                TextBox("txtSpeedFOCPGain").ToolTip = "Enter Speed Proportional Gain within range [0 - 64]";
                TextBox("txtIqFOCIGain").ToolTip = "Enter Iq Integral Gain within range [0 - 64]";
                TextBox("txtIqFOCPGain").ToolTip = "Enter Iq Proportional Gain within range [0 - 64]";
                TextBox("txtIdFOCIGain").ToolTip = "Enter Id Integral Gain within range [0 - 64]";
                TextBox("txtIdFOCPGain").ToolTip = "Enter Id Proportional Gain within range [0 - 64]";
            }
            // Same choice for the PWM group, driven by AppDefaultPWM.
            if (GetInt("AppDefaultPWM") == 1)
            {
                TextBox("txtPWMGenPWMFreq").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtCurrentControlRate").ToolTip = "Disabled as default mode is Selected";
                TextBox("txtSpeedControlRate").ToolTip = "Disabled as default mode is Selected";
            }
            else
            {
                TextBox("txtPWMGenPWMFreq").ToolTip = "Enter PWM Frequency within range [5 - 50]kHz";
                TextBox("txtCurrentControlRate").ToolTip = "Enter Current Control Rate within range [1 - 10]" +
                                                            ". For every CCR times of T12 Period Match, the FOC algorithm will be executed";
                TextBox("txtSpeedControlRate").ToolTip = "Enter Speed Control Rate within range [1 - 10]" +
                                                            ". For every SCR times of the FOC algorithm execution, Speed Calulcation will be performed.";
            }

        }

        /// <summary>
        /// Updates Module File
        /// Calls PI Update
        /// Calls GUIgen and Tool Tips
        /// Calls Graph Update
        /// </summary>
        private void ControlAlgo_UpdateFn()
        {
            // Motor values are copied first so that PolePairs and the other *Val variables are
            // current before anything below reads them.
            Motor_varUpdate();

            // POLE PAIR > 4 not possible to increase speed sampling rate.
            if (GetInt("ControlAlgoZENNEDEX", "PolePairs") > 4)
            {
                // More than 4 pole pairs gives a default speed rate of 1. Otherwise the default is
                // 8 divided by the pole pairs with the fraction cut off: 1 gives 8, 2 gives 4, 3
                // gives 2 (from 2.67) and 4 gives 2.
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateDef", 1);
            }
            else
            {
                // Setting the Default speed control as 2^3 / Pole Pairs
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateDef", (int)(8.0f / GetInt("ControlAlgoZENNEDEX", "PolePairs")));
            }

            // The default mode uses fixed values: 15 for the PWM frequency, 1 for the current
            // control rate, and the speed default worked out just above, which is why that step
            // comes first.
            if (GetInt("AppDefaultPWM") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "PWMFrequencyVal", 15);
                SetV("ControlAlgoZENNEDEX", "CurrentControlRateVal", 1);
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateVal", GetInt("ControlAlgoZENNEDEX", "SpeedControlRateDef"));
            }
            else
            {
                // In user mode the *Val variables take the raw entries stored by the general page
                // handler.
                SetV("ControlAlgoZENNEDEX", "PWMFrequencyVal", GetFloat("ControlAlgoZENNEDEX", "PWMFrequency"));
                SetV("ControlAlgoZENNEDEX", "CurrentControlRateVal", GetInt("ControlAlgoZENNEDEX", "CurrentControlRate"));
                SetV("ControlAlgoZENNEDEX", "SpeedControlRateVal", GetInt("ControlAlgoZENNEDEX", "SpeedControlRate"));
            }

            // The exported rate variables are set only after the *Val values are chosen, so they
            // always match the mode in force.
            SetV("ControlAlgoZENNEDEX", "CURRENT_CONTROL_RATE", GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal"));
            SetV("ControlAlgoZENNEDEX", "SPEED_CONTROL_RATE", GetInt("ControlAlgoZENNEDEX", "SpeedControlRateVal"));

            // The three text boxes are rewritten from the chosen values, so in default mode they
            // show the fixed defaults whatever was typed.
            TextBox("txtPWMGenPWMFreq").Text = GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal").ToString();
            TextBox("txtCurrentControlRate").Text = GetInt("ControlAlgoZENNEDEX", "CurrentControlRateVal").ToString();
            TextBox("txtSpeedControlRate").Text = GetInt("ControlAlgoZENNEDEX", "SpeedControlRateVal").ToString();


            // Only a KeilCompiler value of exactly 1 takes this branch; anything else takes the
            // other one.
            if (GetInt("ControlAlgoZENNEDEX", "KeilCompiler") == 1)
            {
                // Keildv is written only in this branch and Taskingdv only in the other, so each
                // keeps its last value while the other compiler is selected.
                SetV("ControlAlgoZENNEDEX", "Keildv", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));

                SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));
                SetV("ControlAlgoZENNEDEX", "TASKING_COMPILER", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));

                SetV("ControlAlgoZENNEDEX", "TASKING", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));

                // FOC_KEIL8, Compoption, Compileroption, KEILcg and Taskingcg are set to fixed
                // values by the branch taken, not copied from the flags.
                SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", true);

                SetV("Compoption", "Keil");
                SetV("Compileroption", "Keil");
                SetV("KEILcg", true);
                SetV("Taskingcg", false);

            }
            else
            {
                // Mirror of the Keil branch: both compiler flag pairs are still written, taken
                // from the stored flags.
                SetV("ControlAlgoZENNEDEX", "Taskingdv", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
                SetV("ControlAlgoZENNEDEX", "TASKING_COMPILER", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));

                SetV("ControlAlgoZENNEDEX", "TASKING", GetInt("ControlAlgoZENNEDEX", "TaskingCompiler"));
                SetV("ControlAlgoZENNEDEX", "KEIL_COMPILER", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));

                SetV("ControlAlgoZENNEDEX", "KEIL", GetInt("ControlAlgoZENNEDEX", "KeilCompiler"));

                SetV("ControlAlgoZENNEDEX", "FOC_KEIL8", false);

                SetV("Compoption", "Tasking");
                SetV("Compileroption", "Tasking");
                SetV("KEILcg", false);
                SetV("Taskingcg", true);
            }
            // PWMPeriod is CPUFrequency times 1000 over twice PWMFrequencyVal, truncated and then
            // lowered by 1. With 24 and 15 that is 24000 / 30 = 800, giving 799; with 24 and 7 it
            // is 1714.28, truncated to 1714, giving 1713.
            SetV("ControlAlgoZENNEDEX", "PWMPeriod", (int)((GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * 1000) / (2 * GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))) - 1);
            // T12Period keeps the same period as a string, while PULSE_PERIOD below keeps it as an
            // integer.
            SetV("ControlAlgoZENNEDEX", "T12Period", GetInt("ControlAlgoZENNEDEX","PWMPeriod").ToString());
            SetV("ControlAlgoZENNEDEX", "PULSE_PERIOD", GetInt("ControlAlgoZENNEDEX", "PWMPeriod"));
            // Uses the same quotient but floors it without subtracting 1, so for positive inputs
            // it is PWMPeriod plus 1: 800 against 799 in the example above.
            SetV("ControlAlgoZENNEDEX", "T12_PERIODE", (int)System.Math.Floor(GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * 1000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * 2)));

            // PI values are refreshed only after the rates and period values above are set, and
            // before the page controls are redrawn from them.
            common.PI_Update();
            // The controls and tool tips are refreshed after all variables are final, so they
            // reflect the new state.
            ControlAlgoGUIgen();//Updates Page GUI

            ControlAlgoGUI_ToolTip();
            // The graph refresh is the last step, after every value it could read has been set.
            common.Graph_Update();
        }
    }

    /// <summary>
    /// Class derived from FendeBexBase whose constructor only calls the base constructor.
    /// </summary>
    public class FendeBex : global::Common.FendeBexBase
    {
        public FendeBex()
            : base()
        {
        }

        /// <summary>
        /// Overrides AddModules with an empty body, so this class registers no modules of its own.
        /// </summary>
        public override void AddModules()
        {
        }
    }
}
