/*
 * Backs a two-page control panel settings window: Page1 switches control-panel mode, motor
 * direction and the potentiometer option, and Page2 edits startup parameters and picks up to three
 * signals to plot. OnControlEvent sends each control event to one page handler by page name. Each
 * handler first records what the user changed, then rebuilds its own page's controls from the
 * stored variables. Page2 edits, and PutVar with "CP_GlbVarGUI", end in ControlPanel_UpdateFn,
 * which chooses default or user values, clamps them, packs the graph choices into a bitmask for
 * ControlAlgoZENNEDEX and refreshes Page2. The shared Common helper is called for PI and graph
 * updates.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.UIControls;

namespace FendeBex
{
    public class ControlPanelZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Built once in the constructor with this window and used for PI_Update and Graph_Update;
        /// the class has no other instance state, and every setting lives in the variables behind
        /// SetInt, SetV and GetInt.
        /// </summary>
        private Common common;
        public ControlPanelZENNEDEX()
        {
            // The same string is passed as the module argument to the explicit GetInt, GetFloat
            // and SetV calls in ControlPanel_UpdateFn, so both spellings must stay in step.
            ModuleName = "ControlPanelZENNEDEX";
            common = new Common(this);
        }

        /// <summary>
        /// Events from pages other than "Page1" and "Page2" fall through and are ignored; eventType
        /// and data go to the handler unchanged.
        /// </summary>
        public override String OnControlEvent(String ctrlName, String pageName, String eventType, Object data)
        {
            switch (pageName)
            {
                case "Page1":
                    OnShowPageGeneral(ctrlName, eventType, data);
                    break;
                case "Page2":
                    OnShowPageAppParameters(ctrlName, eventType, data);
                    break;
            }
            // Every path returns an empty string, whichever page or control raised the event.
            return "";
        }
        
        /// <summary>
        /// Only "CP_GlbVarGUI" triggers a recompute; any other variable name is ignored here.
        /// </summary>
        public override void PutVar(String varName)
        {
            if (varName == "CP_GlbVarGUI")
                ControlPanel_UpdateFn();
        }

        /// <summary>
        /// Runs for every Page1 event, including control names not in the switch; those skip
        /// straight to the resync below, so this doubles as a full refresh of the page.
        /// </summary>
        private void OnShowPageGeneral(String ctrlName, String eventType, Object data)
        {	
            try
            {
                switch (ctrlName)
                {
                    // EnRunCp and DisRunCp are kept as a complementary pair so the two radio
                    // buttons below always show exactly one choice. Enabling also turns graph
                    // display on and clears the potentiometer option, since the pot checkbox is
                    // enabled only while the panel is off.
                    case "OptControlPanelEn":
                        SetInt("EnRunCp", 1);
                        SetInt("DisRunCp", 0);
                        SetV("EnGraphDisplay",1);
                        SetV("POT_ENABLE", 0);   
                        break;

                    // Graph display is turned off with the panel; POT_ENABLE is left as it was, so
                    // a pot choice made earlier survives the switch.
                    case "OptControlPanelDis":
                        SetInt("EnRunCp", 0);
                        SetInt("DisRunCp", 1);
                        SetV("EnGraphDisplay",0);

                        break;

                    // Direction is stored twice: as the RevDir/FwdDir pair that drives the radio
                    // buttons, and as 0 (reverse) or 1 (forward) in both MOTOR_DIRECTION and
                    // USER_DIRECTION on ControlAlgoZENNEDEX.
                    case "optReverse":
                        SetInt("RevDir", 1);
                        SetInt("FwdDir", 0);
                        
                        // Reverse Direction
                        SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 0);
                        SetV("ControlAlgoZENNEDEX", "USER_DIRECTION", 0);
                        // Called after both direction variables are written, so the PI update
                        // reads the new direction.
                        common.PI_Update();
                        break;

                    case "optForward":
                        SetInt("FwdDir", 1);
                        SetInt("RevDir", 0);
                        
                        //Forward Direction
                        SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 1);
                        SetV("ControlAlgoZENNEDEX", "USER_DIRECTION", 1);
                        common.PI_Update();
                        break;

                    case "ChkboxEnPot":

                        // The check compares the text form of data, so a boolean true gives
                        // "True"; a null data would throw here, and the catch below turns that
                        // into a warning box.
                        if (data.ToString() == "True")
                            SetV("POT_ENABLE", 1);
                        else
                            SetV("POT_ENABLE", 0);
                        break;

                    
                } // end of switch

                // CAN_Init and CP_ENABLE_FOC follow EnRunCp on every Page1 event, not only when
                // the enable or disable button is clicked, so they cannot drift away from the
                // stored mode.
                if (GetInt("EnRunCp") == 1)
                {
                    SetV("CAN_Init", 1);
                    SetV("ControlAlgoZENNEDEX", "CP_ENABLE_FOC",true);

                }

                else
                {
                    SetV("CAN_Init", 0);
                    SetV("ControlAlgoZENNEDEX", "CP_ENABLE_FOC",false);
                }

                // From here the page is rebuilt only from stored variables; the graph controls
                // follow EnGraphDisplay, and the graph checkbox can be used only while the panel
                // is enabled.
                RadioButton("OptControlPanelEn").Value = (GetInt("EnRunCp") == 1);
                RadioButton("OptControlPanelDis").Value = (GetInt("DisRunCp") == 1);

                CheckBox("ChkboxEnGraph").Value = (GetInt("EnGraphDisplay") == 1);
                GroupBox("FrmGraphParam").Enabled = (GetInt("EnGraphDisplay") == 1);
                CheckBox("ChkboxEnGraph").Enabled = (GetInt("EnRunCp") == 1);
                Label("lblCANM03Rate").Enabled = (GetInt("EnGraphDisplay") == 1);
                TextBox("txtCANM03Rate").Enabled = (GetInt("EnGraphDisplay") == 1);

                RadioButton("optReverse").Value = (GetInt("RevDir") == 1);
                RadioButton("optForward").Value = (GetInt("FwdDir") == 1);

                // The pot checkbox works only while the panel is disabled; its ADC channel combo
                // box also needs POT_ENABLE set, and only for one particular DriverICType string
                // read from DriveZENNEDEX.
                CheckBox("ChkboxEnPot").Enabled = (GetInt("DisRunCp") == 1);
                CheckBox("ChkboxEnPot").Value = (GetInt("POT_ENABLE") == 1);

                if (GetInt("DisRunCp") == 1 && GetString("DriveZENNEDEX","DriverICType") == "Pelrebex Custom Hardware")
                {
                    GroupBox("FrmPotSelection").Enabled = true;
                    ComboBox("CbPotADCChannel").Enabled = (GetInt("POT_ENABLE") == 1);
                }
                else
                { 
                    GroupBox("FrmPotSelection").Enabled = false;
                    ComboBox("CbPotADCChannel").Enabled = false;
                }
               
            } // end of try
            catch (Exception ex)
            {
                // Any exception in the handler is shown as a warning titled with ModuleName and
                // then dropped, so the event call still returns normally.
                MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Records one Page2 edit, then rebuilds the three graph slots and runs the full update.
        /// The validation failures below return early, so a rejected value skips the graph rebuild,
        /// ControlPanel_UpdateFn and Graph_Update.
        /// </summary>
        private void OnShowPageAppParameters(String ctrlName, String eventType, Object data)
        {
            try
            {
                switch (ctrlName)
                {
                    // AppDefault and AppUserDefined form a complementary pair;
                    // ControlPanel_UpdateFn uses AppUserDefined to decide whether the typed values
                    // or the Def values become the effective Val values.
                    case "optBtnDefault":
                        SetInt("AppDefault", 1);
                        SetInt("AppUserDefined", 0);

                        break;

                    case "optBtnUserDefined":
                        SetInt("AppUserDefined", 1);
                        SetInt("AppDefault", 0);

                        break;

                    // Only EnGraphDisplay changes here; ControlPanel_UpdateFn, called at the end,
                    // turns it into a bitmask or zero for GRAPH_LIST.
                    case "ChkboxEnGraph":
                        if (data.ToString() == "True")
                            SetInt("EnGraphDisplay", 1);
                        else
                            SetInt("EnGraphDisplay", 0);
                        break;

                    // Range checks use stored SRMin/SRMax limits; an accepted value goes into
                    // SpeedRef, the raw user entry, and reaches SpeedRefVal only through
                    // ControlPanel_UpdateFn in user-defined mode.
                    case "txtSpeedRef":
                        if (ValidateMinMax(GetInt("SRMin"), GetInt("SRMax"), data, "txtSpeedRef", "SpeedRefVal", ""))
                        {
                            SetV("SpeedRef", data);
                        }
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("SRMin") + " - " + GetInt("SRMax") + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Leaving here skips the rest of the handler, so nothing downstream is
                            // recomputed for a rejected entry.
                            return;
                        }

                        break;

                    case "txtSpeedStartup":
                        if (ValidateMinMax(GetInt("SSRMin"), GetInt("SSRMax"), data, "txtSpeedStartup", "SpeedStartupVal", ""))
                        {
                            SetV("SpeedStartup", data);
                        }

                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("SSRMin") + " - " + GetInt("SSRMax") + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    case "txtIqStartup":
                        // Iq startup and the VF constant are checked against float limits
                        // (GetFloat), while the speed fields use integer limits.
                        if (ValidateMinMax(GetFloat("IqsMin"), GetFloat("IqsMax"), data, "txtIqStartup", "IqStartupVal", ""))
                        {
                            SetV("IqStartup", data);
                        }
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("IqsMin") + " - " + GetFloat("IqsMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    case "txtSpeedSlewrate":
                        if (ValidateMinMax(GetInt("SSlewMin"), GetInt("SSlewMax"), data, "txtSpeedSlewrate", "SpeedSlewrateVal", ""))
                        {
                            SetV("SpeedSlewrate", data);
                        }
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("SSlewMin") + " - " + GetInt("SSlewMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        break;

                    case "txtVFConst":
                        if (ValidateMinMax(GetFloat("VFMin"), GetFloat("VFMax"), data, "txtVFConst", "VFConstantVal", ""))
                        {
                            SetV("VFConstant", data);
                        }
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("VFMin") + " - " + GetFloat("VFMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        break;

                    // Unlike the other fields, the graph data rate is written to its raw and Val
                    // variables together and sent straight to ControlAlgoZENNEDEX, so it takes
                    // effect in either default or user-defined mode. Going by the tooltip, a rate
                    // of 5 means a send every 5 × 200 us = 1 ms.
                    case "txtCANM03Rate":
                        if (ValidateMinMax(GetInt("CANMin"), GetInt("CANMax"), data, "txtCANM03Rate", "CANM03RateVal", ""))
                        {
                            SetV("CANM03Rate", data);
                            SetV("CANM03RateVal", data);

                            SetV("ControlAlgoZENNEDEX", "CAN_MO3_RATE", data);
                        }
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetInt("CANMin") + " - " + GetInt("CANMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    // Each of the thirteen graph checkboxes follows this pattern: GraphCount
                    // tracks how many flags are set, and checking one while it already equals 3
                    // shows an error and unticks the box without setting its flag.
                    case "ChkboxSpeedActual":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Clearing the box puts the UI back in line with the unchanged
                                // gphSpeedActual flag.
                                CheckBox("ChkboxSpeedActual").Value = false;
                            }
                            else
                            {
                                SetInt("gphSpeedActual", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            // Unchecking decrements GraphCount, freeing a slot for another signal.
                            SetInt("gphSpeedActual", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxId":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxId").Value = false;
                            }
                            else
                            {
                                SetInt("gphId", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphId", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxIq":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxIq").Value = false;
                            }
                            else
                            {
                                SetInt("gphIq", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphIq", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxIalpha":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxIalpha").Value = false;
                            }
                            else
                            {
                                SetInt("gphIalpha", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphIalpha", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxIbeta":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxIbeta").Value = false;
                            }
                            else
                            {
                                SetInt("gphIbeta", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphIbeta", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxIa":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxIa").Value = false;
                            }
                            else
                            {
                                SetInt("gphIa", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphIa", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxIb":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxIb").Value = false;
                            }
                            else
                            {
                                SetInt("gphIb", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphIb", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxValpha":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxValpha").Value = false;
                            }
                            else
                            {
                                SetInt("gphValpha", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphValpha", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxVbeta":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxVbeta").Value = false;
                            }
                            else
                            {
                                SetInt("gphVbeta", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphVbeta", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxSpeedRef":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxSpeedRef").Value = false;
                            }
                            else
                            {
                                SetInt("gphSpeedRef", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphSpeedRef", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxPISpeed":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxPISpeed").Value = false;
                            }
                            else
                            {
                                SetInt("gphPISpeed", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphPISpeed", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxPIId":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxPIId").Value = false;
                            }
                            else
                            {
                                SetInt("gphPIId", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphPIId", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                    case "ChkboxPIIq":
                        if (data.ToString() == "True")
                        {
                            if (GetInt("GraphCount") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkboxPIIq").Value = false;
                            }
                            else
                            {
                                SetInt("gphPIIq", 1);
                                SetInt("GraphCount", GetInt("GraphCount") + 1);
                            }
                        }
                        else
                        {
                            SetInt("gphPIIq", 0);
                            SetInt("GraphCount", GetInt("GraphCount") - 1);
                        }
                        break;

                } // end of switch

                // gphcount is the next free slot in gphList while the flags are scanned.
                int gphcount = 0;

                // Slots start with these three names, so a slot not filled below keeps its initial
                // entry. For example, with only gphIa and gphPIIq set the list ends as gph_Ia,
                // gph_PI_Iq, gph_Iq.
                string[] gphList = { "gph_SpeedActual", "gph_Id", "gph_Iq" };

                // Flags are checked in a fixed order, which sets which selected signal lands in
                // which slot. With more than three flags set, the fourth write indexes past the
                // array, and the catch below then skips the gphVar writes and the updates.
                if (GetInt("gphSpeedActual") == 1)
                {
                    gphList[gphcount] = "gph_SpeedActual";
                    gphcount++;
                }

                if (GetInt("gphId") == 1)
                {
                    gphList[gphcount] = "gph_Id";
                    gphcount++;
                }

                if (GetInt("gphIq") == 1)
                {
                    gphList[gphcount] = "gph_Iq";
                    gphcount++;
                }

                if (GetInt("gphIalpha") == 1)
                {
                    gphList[gphcount] = "gph_Ialpha";
                    gphcount++;
                }

                if (GetInt("gphIbeta") == 1)
                {
                    gphList[gphcount] = "gph_Ibeta";
                    gphcount++;
                }

                if (GetInt("gphIa") == 1)
                {
                    gphList[gphcount] = "gph_Ia";
                    gphcount++;
                }

                if (GetInt("gphIb") == 1)
                {
                    gphList[gphcount] = "gph_Ib";
                    gphcount++;
                }

                if (GetInt("gphValpha") == 1)
                {
                    gphList[gphcount] = "gph_Valpha";
                    gphcount++;
                }

                if (GetInt("gphVbeta") == 1)
                {
                    gphList[gphcount] = "gph_Vbeta";
                    gphcount++;
                }

                if (GetInt("gphSpeedRef") == 1)
                {
                    gphList[gphcount] = "gph_SpeedRef";
                    gphcount++;
                }

                if (GetInt("gphPISpeed") == 1)
                {
                    gphList[gphcount] = "gph_PI_Speed";
                    gphcount++;
                }

                if (GetInt("gphPIId") == 1)
                {
                    gphList[gphcount] = "gph_PI_Id";
                    gphcount++;
                }

                if (GetInt("gphPIIq") == 1)
                {
                    gphList[gphcount] = "gph_PI_Iq";
                    gphcount++;
                }

                // The three slots are written whether or not graph display is enabled; the enable
                // state reaches the target only through GRAPH_LIST.
                SetV("gphVar1", gphList[0]);
                SetV("gphVar2", gphList[1]);
                SetV("gphVar3", gphList[2]);
                // The update runs before Graph_Update, so GRAPH_LIST already reflects the new
                // flags when the graph helper is called.
                ControlPanel_UpdateFn();
                common.Graph_Update();
            } // end of try
            catch (Exception ex)
            {
            // Same handling as on Page1: the message is shown as a warning titled with ModuleName
            // and the exception goes no further.
            MessageBox.Show(ex.Message,ModuleName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the Page2 controls from stored variables only; it writes no settings, so
        /// calling it again has no side effects beyond the UI.
        /// </summary>
        private void ControlPanelGUIgen()
        {
            RadioButton("optBtnUserDefined").Value = (GetInt("AppUserDefined") == 1);
            RadioButton("optBtnDefault").Value = (GetInt("AppDefault") == 1);

            // The parameter text boxes and the apply button are usable only in user-defined mode;
            // in default mode they just display values.
            TextBox("txtSpeedRef").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtSpeedStartup").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtIqStartup").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtSpeedSlewrate").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtVFConst").Enabled = (GetInt("AppUserDefined") == 1);
            Button("btnApplyChangesFOC").Visible = (GetInt("AppUserDefined") == 1);

            // The boxes show the effective Val values after defaulting and clamping, not the raw
            // user entries, so a clamped entry shows up as its limit.
            TextBox("txtSpeedRef").Text = GetInt("SpeedRefVal").ToString();
            TextBox("txtSpeedStartup").Text = GetInt("SpeedStartupVal").ToString();
            TextBox("txtIqStartup").Text = GetFloat("IqStartupVal").ToString();
            TextBox("txtSpeedSlewrate").Text = GetInt("SpeedSlewrateVal").ToString();
            TextBox("txtVFConst").Text = GetFloat("VFConstantVal").ToString();

            CheckBox("ChkboxEnGraph").Value = (GetInt("EnGraphDisplay") == 1);
            GroupBox("FrmGraphParam").Enabled = (GetInt("EnGraphDisplay") == 1);
            Label("lblCANM03Rate").Enabled = (GetInt("EnGraphDisplay") == 1);
            TextBox("txtCANM03Rate").Enabled = (GetInt("EnGraphDisplay") == 1);
            // The rate box shows CANM03Rate, which the Page2 handler keeps equal to CANM03RateVal.
            TextBox("txtCANM03Rate").Text = GetInt("CANM03Rate").ToString();
            
            CheckBox("ChkboxSpeedActual").Value = (GetInt("gphSpeedActual") == 1);
            CheckBox("ChkboxId").Value = (GetInt("gphId") == 1);
            CheckBox("ChkboxIq").Value = (GetInt("gphIq") == 1);

            CheckBox("ChkboxIalpha").Value = (GetInt("gphIalpha") == 1);
            CheckBox("ChkboxIbeta").Value = (GetInt("gphIbeta") == 1);

            CheckBox("ChkboxIa").Value = (GetInt("gphIa") == 1);
            CheckBox("ChkboxIb").Value = (GetInt("gphIb") == 1);

            CheckBox("ChkboxValpha").Value = (GetInt("gphValpha") == 1);
            CheckBox("ChkboxVbeta").Value = (GetInt("gphVbeta") == 1);

            CheckBox("ChkboxSpeedRef").Value = (GetInt("gphSpeedRef") == 1);

            CheckBox("ChkboxPISpeed").Value = (GetInt("gphPISpeed") == 1);
            CheckBox("ChkboxPIId").Value = (GetInt("gphPIId") == 1);
            CheckBox("ChkboxPIIq").Value = (GetInt("gphPIIq") == 1);
        }

        /// <summary>
        /// Tooltips depend only on AppUserDefined, apart from the rate tooltip, which is always
        /// set.
        /// </summary>
        private void ControlPanelGUI_ToolTip()
        {
            if (GetInt("AppUserDefined") == 1)
            {
                // These texts give 0 as the lower bound, and the Iq range below is fixed text,
                // whatever the stored Min values and IqsMax are.
                TextBox("txtSpeedRef").ToolTip = "Enter Speed Reference within Range [0 - " + GetInt("SRMax") + "] rpm]";
                TextBox("txtSpeedStartup").ToolTip = "Enter Speed Startup within Range [0 - " + GetInt("SSRMax") + "] rpm]";
                TextBox("txtIqStartup").ToolTip = "Enter Iq Startup within Range [0 - 32]";
                TextBox("txtSpeedSlewrate").ToolTip = "Enter Speed Slew rate within Range [0 - " + GetInt("SSlewMax") + "] rpm/s]";
                TextBox("txtVFConst").ToolTip = "Enter VF Constant within Range [0 - " + GetFloat("VFMax") + "] rpm/s]";
            }
            else
            {
                TextBox("txtSpeedRef").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtSpeedStartup").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtIqStartup").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtSpeedSlewrate").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtVFConst").ToolTip = "Disabled as Default value is Selected";
            }
            // The rate tooltip is set the same way in both modes, since the rate box does not
            // depend on AppUserDefined.
            TextBox("txtCANM03Rate").ToolTip = "Enter Graph Data Rate within range [ 0 - 1000].  For every 200 us*GraphDataRate, the target transmits data to GUI";
        }

        /// <summary>
        /// Central recompute, called from PutVar and after each accepted Page2 edit. Order matters:
        /// effective values are chosen, then clamped, then GRAPH_LIST is built, then PI_Update
        /// runs, and only then is the page redrawn, so the UI shows what was sent.
        /// </summary>
        private void ControlPanel_UpdateFn()
        {
            // In user-defined mode the raw entries SpeedRef, SpeedStartup and so on become the
            // effective Val values.
            if (GetInt("AppUserDefined") == 1)
            {   
                SetV("SpeedRefVal", GetInt("SpeedRef"));
                SetV("SpeedStartupVal", GetInt("SpeedStartup"));
                SetV("IqStartupVal", GetFloat("IqStartup"));
                SetV("SpeedSlewrateVal", GetInt("SpeedSlewrate"));
                SetV("VFConstantVal", GetFloat("VFConstant"));
            }

            else
            {
                // In default mode the Def variables are copied into the same Val variables, so
                // later code reads one set of names in both modes.
                SetV("SpeedRefVal", GetInt("SpeedRefDef"));
                SetV("SpeedStartupVal", GetInt("SpeedStartupDef"));
                SetV("IqStartupVal", GetFloat("IqStartupDef"));
                SetV("SpeedSlewrateVal", GetInt("SpeedSlewrateDef"));
                SetV("VFConstantVal", GetFloat("VFConstantDef"));
            }

            // Speed values are clamped only from above, for example a SpeedRefVal of 5000 with
            // SRMax 3000 becomes 3000; there is no lower clamp for speeds here.
            if (GetInt("ControlPanelZENNEDEX", "SpeedRefVal") > GetInt("ControlPanelZENNEDEX", "SRMax"))
                SetV("ControlPanelZENNEDEX", "SpeedRefVal", GetInt("ControlPanelZENNEDEX", "SRMax"));

            if (GetInt("ControlPanelZENNEDEX", "SpeedStartupVal") > GetInt("ControlPanelZENNEDEX", "SSRMax"))
                SetV("ControlPanelZENNEDEX", "SpeedStartupVal", GetInt("ControlPanelZENNEDEX", "SSRMax"));

            // Iq startup is clamped on both sides, to IqsMax and then to IqsMin; both checks read
            // the value fresh, so each sees any earlier clamp.
            if (GetFloat("ControlPanelZENNEDEX", "IqStartupVal") > GetFloat("ControlPanelZENNEDEX", "IqsMax"))
                SetV("ControlPanelZENNEDEX", "IqStartupVal", GetFloat("ControlPanelZENNEDEX", "IqsMax"));

            if (GetFloat("ControlPanelZENNEDEX", "IqStartupVal") < GetFloat("ControlPanelZENNEDEX", "IqsMin"))
                SetV("ControlPanelZENNEDEX", "IqStartupVal", GetFloat("ControlPanelZENNEDEX", "IqsMin"));

            // Each graph flag (0 or 1) goes into its own bit: SpeedActual is bit 0, Id bit 1, Iq
            // bit 2, and so on up to PIIq at bit 12. For example SpeedActual, Iq and PISpeed give
            // 1 + 4 + 1024 = 1029. Math.Pow returns double, so the sum is passed as a double; with
            // graph display off the list is 0.
            if(GetInt("EnGraphDisplay") ==1)
            SetV("ControlAlgoZENNEDEX","GRAPH_LIST", GetInt("gphSpeedActual")+(GetInt("gphId")*Math.Pow(2,1))+(GetInt("gphIq")*Math.Pow(2,2))+(GetInt("gphIalpha")*Math.Pow(2,3))+(GetInt("gphIbeta")*Math.Pow(2,4))+(GetInt("gphIa")*Math.Pow(2,5))+(GetInt("gphIb")*Math.Pow(2,6))+(GetInt("gphValpha")*Math.Pow(2,7))+(GetInt("gphVbeta")*Math.Pow(2,8))+(GetInt("gphSpeedRef")*Math.Pow(2,9))+(GetInt("gphPISpeed")*Math.Pow(2,10))+(GetInt("gphPIId")*Math.Pow(2,11))+(GetInt("gphPIIq")*Math.Pow(2,12)));
            else
            SetV("ControlAlgoZENNEDEX","GRAPH_LIST", 0);

            // PI_Update runs after the effective values are settled, and before the page redraw
            // and tooltips.
            common.PI_Update();
            ControlPanelGUIgen();
            ControlPanelGUI_ToolTip();
        }
        
    } // end of class
} // end of namespace
