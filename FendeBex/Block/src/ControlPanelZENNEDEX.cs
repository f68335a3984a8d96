/*
 * Runs a three-tab configuration page for a motor control panel. OnControlEvent sends each control
 * event, by page, to the handler for the General, Application Parameters or Functions tab. Each
 * handler writes the changed setting into named variables, some local and some in the
 * ControlAlgoZENNEDEX module. It then runs the same three refresh steps in order: CP_VarUpdate
 * pushes the enable state and PI picture out, CP_GUI_Update rebuilds the controls from stored
 * variables and ControlAlgoZENNEDEX and DriveZENNEDEX settings, and CP_GUI_ToolTip sets tooltips
 * and flags. Graph choices are capped at three per group, and text entries are range-checked
 * before they are stored.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.UIControls;

namespace FendeBex
{
    /// <summary>
    /// A configuration window whose variable access (GetInt, GetFloat, SetV, SetInt, SetFlag) and
    /// by-name control lookup (CheckBox, TextBox, GroupBox, Label, Button) are called unqualified,
    /// so they come from CfgWindow or its bases. Apart from the common helper, all state on this
    /// page lives in those named variables rather than in fields, and every handler ends by
    /// rebuilding the controls from them.
    /// </summary>
    public class ControlPanelZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Helper built once in the constructor around this page; the only use here is the
        /// PI_Update call at the end of CP_VarUpdate, so it runs on every refresh of every tab.
        /// </summary>
        Common common;
        //Constructor
        public ControlPanelZENNEDEX()
        {
            // The module name keys this page's variables, for example the "ControlPanelZENNEDEX" prefix
            // used for the graph counters, and is also the title of error boxes.
            ModuleName = "ControlPanelZENNEDEX";
            // Built after ModuleName has been assigned, and it is passed this window, so the
            // helper is tied to the page whose module name is already in place.
            common = new Common(this);
        }

        //Control Event Handler Routine HMI
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // Page1 is handled as the General tab, Page2 as Application Parameters and Page3 as
            // Functions. A page name outside these three changes nothing and runs none of the
            // refresh steps, because those calls live inside each handler rather than after this
            // switch.
            switch (pageName)
            {
                case "Page1":
                    OnShowPageGeneral(ctrlName, eventType, data);
                    break;
                case "Page2":
                    OnShowPageAppParameters(ctrlName, eventType, data);
                    break;
                case "Page3":
                    OnShowPageFunctions(ctrlName, eventType, data);
                    break;
            }
            // The result is always the empty string, whichever page or control raised the event
            // and whether or not the handler hit an error.
            return "";
        }

        public override void PutVar(string varName)
        {
        }

        /// <summary>
        /// General tab
        /// </summary>
        private void OnShowPageGeneral(string ctrlName, string eventType, object data)
        {
            // An exception anywhere in the switch ends up in the catch below; data.ToString() on
            // null data throws a NullReferenceException there. Because the refresh calls sit
            // inside the same try, an exception also skips CP_VarUpdate, CP_GUI_Update and
            // CP_GUI_ToolTip for that event.
            try
            {
                // Control names not listed here change no variable, but the three refresh calls
                // after the switch still run, so any General tab event rebuilds the whole page.
                switch (ctrlName)
                {
                    // Enabling the panel sets EnGraphDisplay to 1 and clears POT_ENABLE.
                    // CP_GUI_Update only enables ChkboxEnPot while DisRunCp is 1, so the speed
                    // potentiometer cannot be switched on from this page while the panel is
                    // running.
                    case "OptControlPanelEn":
                        // EnRunCp and DisRunCp are always written as opposites, so the two radio
                        // buttons restored in CP_GUI_Update never both read true after one of
                        // these options was chosen.
                        SetInt("EnRunCp", 1); SetInt("DisRunCp", 0); SetV("EnGraphDisplay", 1);
                        SetV("POT_ENABLE", 0);
                        break;
                    // Disabling turns graph display off but leaves POT_ENABLE as it was. This is
                    // the state in which CP_GUI_Update makes the potentiometer checkbox usable
                    // under the speed techniques.
                    case "OptControlPanelDis":
                        SetInt("EnRunCp", 0); SetInt("DisRunCp", 1); SetV("EnGraphDisplay", 0);
                        break;
                    // Direction is stored twice: as local RevDir/FwdDir for the radio buttons, and
                    // as MOTOR_DIRECTION in ControlAlgoZENNEDEX (1 for reverse, 0 for forward) for the
                    // other module to consume.
                    case "optReverse":
                        // RevDir and FwdDir are set as opposites here and in the forward case, so
                        // the refresh shows exactly one direction button selected.
                        SetInt("RevDir", 1); SetInt("FwdDir", 0);
                        SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 1);
                        break;
                    case "optForward":
                        SetInt("FwdDir", 1); SetInt("RevDir", 0);
                        SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 0);
                        break;
                    // The checkbox state arrives boxed in data and is compared with the text
                    // "True", which is what a bool's ToString returns. Any other value, including
                    // "False", stores 0.
                    case "ChkboxEnPot":
                        if (data.ToString() == "True")
                            SetV("POT_ENABLE", 1);
                        else
                            SetV("POT_ENABLE", 0);
                        break;
                    #region Checkbox Graph Display(Speed Current Control)
                    // Only EnGraphDisplay changes here; CP_GUI_Update then enables or disables all
                    // four graph parameter group boxes together from this one flag.
                    case "ChkboxEnGraph":
                        if (data.ToString() == "True")
                            SetInt("EnGraphDisplay", 1);
                        else
                            SetInt("EnGraphDisplay", 0);
                        break;
                    // Each graph checkbox follows one pattern against its group's counter, here
                    // GraphCount_SCC with flag gphSCC1. Checking while the counter already equals
                    // 3 shows an error and unchecks the box. Otherwise the counter goes up by one
                    // and the flag is set. Unchecking lowers the counter by one and clears the
                    // flag. For example, with two SCC graphs chosen the counter is 2, checking
                    // this box makes it 3, and the next check in the group is refused.
                    case "ChkSCCSpeedActual":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
                            {
                                // The refusal leaves gphSCC1 at 0, so the refresh that follows
                                // also reads the box back as unchecked.
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCSpeedActual").Value = false;
                            }
                            else
                            {
                                // The counter is read and written by its module-qualified name,
                                // ControlPanelZENNEDEX.GraphCount_SCC. The per-graph flag goes
                                // through the one-argument SetInt, and CP_GUI_Update reads these
                                // flags back by the qualified name.
                                SetV("ControlPanelZENNEDEX", "GraphCount_SCC", GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC1", 1);
                            }
                        else
                        {
                            // The decrement has no bound of its own; the counter stays in step
                            // only if each uncheck follows a check that was accepted.
                            SetV("ControlPanelZENNEDEX", "GraphCount_SCC", GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC1", 0);
                        }
                        break;
                    // Same rule against the shared GraphCount_SCC, with flag gphSCC2. All eight
                    // SCC boxes draw on the one limit of three, so the first three accepted checks
                    // block the rest until one is cleared.
                    case "ChkSCCSpeedStart":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
                            {    
							    MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCSpeedStart").Value = false;
							}
							else
							{

								SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
								SetInt("gphSCC2", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC2", 0);
                        }
                        break;
                    // Third SCC box, flag gphSCC3, same counter and same limit.
                    case "ChkSCCSpeedEnd":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCSpeedEnd").Value = false;
                            }
                            else
                            {
                                SetV("ControlPanelZENNEDEX", "GraphCount_SCC", GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC3", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_SCC", GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC3", 0);
                        }
                        break;
                    // Fourth SCC box, flag gphSCC4. Reaching this box after three others are on
                    // gives the error and leaves gphSCC4 unchanged.
                    case "ChkSCCCurrent":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
                            {
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCCurrent").Value = false;
                            }
                            else
                            {
                                SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC4", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1); 
                            SetInt("gphSCC4", 0);
                        }
                        break;
                    // Fifth SCC box, flag gphSCC5, still under GraphCount_SCC.
                    case "ChkSCCDutyCyc":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
							{
                                MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCDutyCyc").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC5", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC5", 0);
                        }
                        break;
                    // Sixth SCC box, flag gphSCC6, counted like the others.
                    case "ChkSCCCompareValue":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCCompareValue").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC6", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC6", 0);
                        }
                        break;
                    // Seventh SCC box, flag gphSCC7.
                    case "ChkSCCPISpeedOut":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCPISpeedOut").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC7", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC7", 0);
                        }
                        break;
                    // Last of the eight SCC boxes, flag gphSCC8. With flags gphSCC1 to gphSCC8, at
                    // most three can be 1 through this path, and GraphCount_SCC should equal how
                    // many of them are 1.
                    case "ChkSCCPICurrentOut":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SCC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCPICurrentOut").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") + 1);
                                SetInt("gphSCC8", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SCC",GetInt("ControlPanelZENNEDEX", "GraphCount_SCC") - 1);
                            SetInt("gphSCC8", 0);
                        }
                        break;
                    #endregion

                    #region Checkbox Graph Display(Speed Control)
                    // The SC group has its own counter, GraphCount_SC, so three SCC graphs do not
                    // block SC choices. It has seven boxes with flags gphSC1 to gphSC7, handled by
                    // the same check, increment and decrement steps.
                    case "ChkSCSpeedActual":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCSpeedActual").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC1", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC1", 0);
                        }
                        break;
                    // Second SC box, flag gphSC2, limited together with the other six SC boxes.
                    case "ChkSCSpeedStart":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCSpeedStart").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC2", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC2", 0);
                        }
                        break;
                    // Third SC box, flag gphSC3.
                    case "ChkSCSpeedEnd":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCSpeedEnd").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC3", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC3", 0);
                        }
                        break;
                    // Fourth SC box, flag gphSC4; a refused check leaves the flag and the counter
                    // as they were.
                    case "ChkSCCurrent":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCurrent").Value = false;
						
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC4", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC4", 0);
                        }
                        break;
                    // Fifth SC box, flag gphSC5.
                    case "ChkSCDutyCyc":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCDutyCyc").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC5", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC5", 0);
                        }
                        break;
                    // Sixth SC box, flag gphSC6.
                    case "ChkSCCompareValue":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{ 
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCCompareValue").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC6",1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC6", 0);
                        }
                        break;
                    // Last SC box, flag gphSC7. Only one of the four graph groups is visible at a
                    // time in CP_GUI_Update, but each counter keeps its value while its group is
                    // hidden.
                    case "ChkSCPIOut":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_SC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkSCPIOut").Value = false;
							}
							else
							{
								SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") + 1);
                                SetInt("gphSC7", 1);
							}
                        else
                        {
							SetV("ControlPanelZENNEDEX","GraphCount_SC",GetInt("ControlPanelZENNEDEX", "GraphCount_SC") - 1);
                            SetInt("gphSC7", 0);
                        }
                        break;
                    #endregion
                    #region Checkbox Graph Display(Voltage Control)
                    // The VC group counts in GraphCount_VC across six boxes, flags gphVC1 to
                    // gphVC6, with the same cap of three.
                    case "ChkVCSpeedActual":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCSpeedActual").Value = false;
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC1", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC1", 0);
                        }
                        break;
                    // Second VC box, flag gphVC2.
                    case "ChkVCVoltageStart":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCVoltageStart").Value = false;
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC2", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC2", 0);
                        }
                        break;
                    // Third VC box, flag gphVC3.
                    case "ChkVCVoltageEnd":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCVoltageEnd").Value = false;
						
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC3", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC3", 0);
                        }
                        break;
                    // Fourth VC box, flag gphVC4.
                    case "ChkVCCurrent":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCCurrent").Value = false;
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC4", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC4", 0);
                        }
                        break;
                    // Fifth VC box, flag gphVC5.
                    case "ChkVCDutyCyc":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCDutyCyc").Value = false;
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC5", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC5", 0);
                        }
                        break;
                    // Last VC box, flag gphVC6; with six boxes and a cap of three, at most half
                    // the VC graphs can be on at once.
                    case "ChkVCCompareValue":
                        if (data.ToString() == "True")
							if (GetInt("ControlPanelZENNEDEX","GraphCount_VC") == 3)
							{
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkVCCompareValue").Value = false;
							}
							else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") + 1);
                                SetInt("gphVC6", 1);
							}
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_VC", GetInt("ControlPanelZENNEDEX", "GraphCount_VC") - 1);
                            SetInt("gphVC6", 0);
                        }
                        break;
                    #endregion
                    #region Checkbox Graph Display(Current Control)
                    // The CC group counts in GraphCount_CC across five boxes, flags gphCC1 to
                    // gphCC5, with the same cap of three.
                    case "ChkCCSpeedActual":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_CC") == 3)
                            {
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkCCSpeedActual").Value = false;
                            }
                            else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") + 1);
                                SetInt("gphCC1", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") - 1);
                            SetInt("gphCC1", 0);
                        }
                        break;
                    // Second CC box, flag gphCC2.
                    case "ChkCCCurrent":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_CC") == 3)
                            {
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkCCCurrent").Value = false;
                            }
                            else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") + 1);
                                SetInt("gphCC2", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") - 1);
                            SetInt("gphCC2", 0);
                        }
                        break;
                    // Third CC box, flag gphCC3.
                    case "ChkCCDutyCyc":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_CC") == 3)
                            {
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkCCDutyCyc").Value = false;
                            }
                            else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") + 1);
                                SetInt("gphCC3", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") - 1);
                            SetInt("gphCC3", 0);
                        }
                        break;
                    // Fourth CC box, flag gphCC4.
                    case "ChkCCCompareValue":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_CC") == 3)
                            {
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkCCCompareValue").Value = false;
                            }
                            else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") + 1);
                                SetInt("gphCC4", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") - 1);
                            SetInt("gphCC4", 0);
                        }
                        break;
                    // Last CC box, flag gphCC5. As in every group, the limit test is an equality
                    // with 3 on the current counter value.
                    case "ChkCCPIOut":
                        if (data.ToString() == "True")
                            if (GetInt("ControlPanelZENNEDEX","GraphCount_CC") == 3)
                            {
								MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CheckBox("ChkCCPIOut").Value = false;
                            }
                            else
							{
                                SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") + 1);
                                SetInt("gphCC5", 1);
                            }
                        else
                        {
                            SetV("ControlPanelZENNEDEX", "GraphCount_CC", GetInt("ControlPanelZENNEDEX", "GraphCount_CC") - 1);
                            SetInt("gphCC5", 0);
                        }
                        break;
                    #endregion
                }
                // These run after every General tab event, handled or not, in this order: enable
                // values and the PI picture are written first, then every control is reassigned
                // from the variables, then the potentiometer flags and tooltips are set from the
                // same state.
                CP_VarUpdate();
                CP_GUI_Update();
                CP_GUI_ToolTip();

            }
            catch (Exception Ex)
            {
                // The warning box is titled with ModuleName and shows only the exception message;
                // no variable set before the failure is rolled back.
                MessageBox.Show(Ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ApplicationParameters tab
        /// </summary>
        private void OnShowPageAppParameters(string ctrlName, string eventType, object data)
        {
            // As on the General tab, an exception skips the refresh calls and ends in the warning
            // box below.
            try
            {
                switch (ctrlName)
                {
                    #region DefaultValues and User Defined
                    // Choosing defaults only flips the two flags. The working values are left as
                    // they are, and CP_GUI_Update disables the user-defined text boxes from
                    // AppUserDefined.
                    case "optBtnDefault":
                        SetInt("AppDefault", 1); SetInt("AppUserDefined", 0);
                        break;
                    // Each time this option is chosen, the working values are overwritten from
                    // their ...Def counterparts, so values typed earlier are replaced by the
                    // stored defaults.
                    case "optBtnUserDefined":
                        SetInt("AppUserDefined", 1); SetInt("AppDefault", 0);

                        SetV("VStartRef", GetFloat("VStartRefDef"));
                        SetV("VEndRef", GetFloat("VEndRefDef"));

                        SetV("SpeedStartRef", GetFloat("SpeedStartRefDef"));
                        SetV("SpeedEndRef", GetFloat("SpeedEndRefDef"));

                        SetV("RampupTime", GetFloat("RampupTimeDef"));
                        SetV("StartFreq", GetFloat("StartFreqDef"));
                        SetV("EndFreq", GetFloat("EndFreqDef"));
                        SetV("CheckFreq", GetFloat("CheckFreqDef"));
                        SetV("VIncr", GetFloat("VIncrDef"));
                        SetV("FIncr", GetFloat("FIncrDef"));
                        SetV("StartDutyCyc", GetFloat("StartDutyCycDef"));
                        break;
                    // The PI gains have their own default/user pair, AppDefaultPI and AppUserPI,
                    // set independently of the application parameter pair above.
                    case "optDefaultValues":
                        SetInt("AppDefaultPI", 1); SetInt("AppUserPI", 0);
                        break;
                    // Switching to user gains reseeds SpeedKp, SpeedKi, CurrentKp and CurrentKi
                    // from their ...Def values, again overwriting earlier entries.
                    case "optUserDefined":
                        SetInt("AppUserPI", 1); SetInt("AppDefaultPI", 0);
                        SetV("SpeedKp", GetFloat("SpeedKpDef"));
                        SetV("SpeedKi", GetFloat("SpeedKiDef"));
                        SetV("CurrentKp", GetFloat("CurrentKpDef"));
                        SetV("CurrentKi", GetFloat("CurrentKiDef"));
                        break;
                    #endregion
                    #region User Defined
                    // Each text box handler checks data with ValidateMinMax, passing the control
                    // name and the ...Val variable that CP_GUI_Update later shows in that box.
                    // Only an accepted value is written to the working variable. The speed
                    // proportional gain has fixed limits of 0 and 64.
                    case "txtSpeedPGain":
                        if (ValidateMinMax(0f, 64f, data, "txtSpeedPGain", "SpeedKpVal", ""))
                            SetV("SpeedKp", data);
                        else
                        {
                            // The return skips the refresh calls after the switch, so a rejected
                            // entry changes no variable in this handler and the page is not
                            // rebuilt for it.
                            MessageBox.Show("Enter Value with in Range [0 - 64]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Integral gains are limited to 0 to 1 and proportional gains to 0 to 64, for
                    // both the speed and the current loop.
                    case "txtSpeedIGain":
                        if (ValidateMinMax(0f, 1f, data, "txtSpeedIGain", "SpeedKiVal", ""))
                            SetV("SpeedKi", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [0 - 1]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Same fixed 0 to 64 range as the speed proportional gain, stored in
                    // CurrentKp.
                    case "txtCurrentPGain":
                        if (ValidateMinMax(0f, 64f, data, "txtCurrentPGain", "CurrentKpVal", ""))
                            SetV("CurrentKp", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [0 - 64]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Same fixed 0 to 1 range as the speed integral gain, stored in CurrentKi.
                    case "txtCurrentIGain":
                        if (ValidateMinMax(0f, 1f, data, "txtCurrentIGain", "CurrentKiVal", ""))
                            SetV("CurrentKi", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [0 - 1]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    // From here on the limits are read from named variables, here VSMin and VSMax.
                    // The error text is built from the same reads, so the message quotes the
                    // limits that were used for the check.
                    case "txtVoltageStartRef":
                        if (ValidateMinMax(GetFloat("VSMin"), GetFloat("VSMax"), data, "txtVoltageStartRef", "VStartRefVal", ""))
                            SetV("VStartRef", data);
                        else
                        {
                            // float.ToString() formats with the current culture, so a limit such
                            // as 2.5 may appear as 2,5 in this message and in the tooltips.
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("VSMin").ToString() + " - " + GetFloat("VSMax").ToString() + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    case "txtVoltageEndRef":
                        if (ValidateMinMax(GetFloat("VEMin"), GetFloat("VEMax"), data, "txtVoltageEndRef", "VEndRefVal", ""))
                            SetV("VEndRef", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("VEMin").ToString() + " - " + GetFloat("VEMax").ToString() + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    // Speed references are in rpm, with SSMin/SSMax for the start value and
                    // SEMin/SEMax for the end value; both boxes are shown only under the two speed
                    // techniques.
                    case "txtSpeedStartRef":
                        if (ValidateMinMax(GetFloat("SSMin"), GetFloat("SSMax"), data, "txtSpeedStartRef", "SpeedStartRefVal", ""))
                            SetV("SpeedStartRef", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("SSMin").ToString() + " - " + GetFloat("SSMax").ToString() + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    case "txtSpeedEndRef":
                        if (ValidateMinMax(GetFloat("SEMin"), GetFloat("SEMax"), data, "txtSpeedEndRef", "SpeedEndRefVal", ""))
                            SetV("SpeedEndRef", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("SEMin").ToString() + " - " + GetFloat("SEMax").ToString() + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;

                    // CurrentRef is the only reference in amperes, limited by CRMin/CRMax; its
                    // text box is visible only under Current Control.
                    case "txtCurrentRef":
                        if (ValidateMinMax(GetFloat("CRMin"), GetFloat("CRMax"), data, "txtCurrentRef", "CurrentRefVal", ""))
                            SetV("CurrentRef", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("CRMin").ToString() + " - " + GetFloat("CRMax").ToString() + "] A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Ramp-up limits come from RTMin/RTMax. The text box for this value is hidden
                    // only under Current Control.
                    case "txtRampUpTime":
                        if (ValidateMinMax(GetFloat("RTMin"), GetFloat("RTMax"), data, "txtRampUpTime", "RampupTimeVal", ""))
                            SetV("RampupTime", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("RTMin").ToString() + " - " + GetFloat("RTMax").ToString() + "] ms", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // The BEMF start frequency and the four fields after it are hidden by
                    // CP_GUI_Update whenever ControlAlgoZENNEDEX.HALL is 1; their limits come from
                    // SFMin/SFMax here.
                    case "txtStartFrequency":
                        if (ValidateMinMax(GetFloat("SFMin"), GetFloat("SFMax"), data, "txtStartFrequency", "StartFreqVal", ""))
                            SetV("StartFreq", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("SFMin").ToString() + " - " + GetFloat("SFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Start duty cycle, limited by SDMin/SDMax and quoted in percent.
                    case "txtStartDutyCycle":
                        if (ValidateMinMax(GetFloat("SDMin"), GetFloat("SDMax"), data, "txtStartDutyCycle", "StartDutyCycVal", ""))
                            SetV("StartDutyCyc", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("SDMin").ToString() + " - " + GetFloat("SDMax").ToString() + "] %", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // End frequency, limited by EFMin/EFMax.
                    case "txtEndFrequency":
                        if (ValidateMinMax(GetFloat("EFMin"), GetFloat("EFMax"), data, "txtEndFrequency", "EndFreqVal", ""))
                            SetV("EndFreq", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("EFMin").ToString() + " - " + GetFloat("EFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Check frequency, limited by CFMin/CFMax and stored in CheckFreq.
                    case "txtBEMFCheckFrequency":
                        if (ValidateMinMax(GetFloat("CFMin"), GetFloat("CFMax"), data, "txtBEMFCheckFrequency", "CheckFreqVal", ""))
                            SetV("CheckFreq", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("CFMin").ToString() + " - " + GetFloat("CFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Frequency increment, limited by FIMin/FIMax; unlike most fields, its tooltip
                    // quotes both of these limits.
                    case "txtFrequencyIncrement":
                        if (ValidateMinMax(GetFloat("FIMin"), GetFloat("FIMax"), data, "txtFrequencyIncrement", "FIncrVal", ""))
                            SetV("FIncr", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("FIMin").ToString() + " - " + GetFloat("FIMax").ToString() + "] Hz/s^2", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    // Voltage increment, limited by VIMin/VIMax and stored in VIncr.
                    case "txtVoltageIncrement":
                        if (ValidateMinMax(GetFloat("VIMin"), GetFloat("VIMax"), data, "txtVoltageIncrement", "VIncrVal", ""))
                            SetV("VIncr", data);
                        else
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("VIMin").ToString() + " - " + GetFloat("VIMax").ToString() + "] V/s", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                        #endregion
                }
                // As on the General tab, this refresh runs only when no rejected entry returned
                // early.
                CP_VarUpdate();
                CP_GUI_Update();
                CP_GUI_ToolTip();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Functions tab
        /// </summary>
        private void OnShowPageFunctions(string ctrlName, string eventType, object data)
        {
            // An exception skips the refresh below and ends in the same warning box as the other
            // tabs.
            try
            {
                // Every function control writes its incoming data to a variable of exactly the
                // same name. CP_GUI_Update reads each one back with GetBool to set the checkbox,
                // so the state round-trips through the variable.
                switch (ctrlName)
                {
                    // Start and stop are kept as two separate variables; storing one does not
                    // clear the other, so both can be set at the same time.
                    case "Set_Motor_Start":
                        SetV("Set_Motor_Start", data);
                        break;

                    case "Set_Motor_Stop":
                        SetV("Set_Motor_Stop", data);
                        break;

                    // These direction variables are separate from RevDir/FwdDir and from
                    // ControlAlgoZENNEDEX.MOTOR_DIRECTION on the General tab, and neither side
                    // updates the other.
                    case "Set_Direction_Forward":
                        SetV("Set_Direction_Forward", data);
                        break;

                    case "Set_Direction_Reverse":
                        SetV("Set_Direction_Reverse", data);
                        break;
                    // Current and speed reads are stored the same way as the set functions, as the
                    // raw checkbox data.
                    case "Read_Motor_Current":
                        SetV("Read_Motor_Current", data);
                        break;

                    case "Read_Motor_Speed":
                        SetV("Read_Motor_Speed", data);
                        break;
                    // The Get_..._Status entries, from here to Get_Over_Current_Status, follow the
                    // same one-line pattern; each has a matching GetBool readback in
                    // CP_GUI_Update.
                    case "Get_Motor_Target_Status":
                        SetV("Get_Motor_Target_Status", data);
                        break;

                    case "Get_Start_Condition_Status":
                        SetV("Get_Start_Condition_Status", data);
                        break;

                    case "Get_Stop_Condition_Status":
                        SetV("Get_Stop_Condition_Status", data);
                        break;
                    case "Get_Hall_Error_Status":
                        SetV("Get_Hall_Error_Status", data);
                        break;

                    case "Get_Time_Out_Status":
                        SetV("Get_Time_Out_Status", data);
                        break;

                    case "Get_Ctrap_Status":
                        SetV("Get_Ctrap_Status", data);
                        break;
                    case "Get_Over_Current_Status":
                        SetV("Get_Over_Current_Status", data);
                        break;

                    // The reset request is stored like every other entry, so it stays set until
                    // the user clears the box.
                    case "Reset_Ctrap_Req":
                        SetV("Reset_Ctrap_Req", data);
                        break;

                    // Set_Proportional_Gain and Set_Integral_Gain are shown only for Speed Control
                    // (Trapezoidal) and Current Control.
                    case "Set_Proportional_Gain":
                        SetV("Set_Proportional_Gain", data);
                        break;

                    case "Set_Integral_Gain":
                        SetV("Set_Integral_Gain", data);
                        break;

                    // The separate speed and current gain entries down to
                    // Set_Current_Integral_Gain are shown only for Speed Inner Current Control.
                    case "Set_Speed_Proportional_Gain":
                        SetV("Set_Speed_Proportional_Gain", data);
                        break;

                    case "Set_Speed_Integral_Gain":
                        SetV("Set_Speed_Integral_Gain", data);
                        break;

                    case "Set_Current_Proportional_Gain":
                        SetV("Set_Current_Proportional_Gain", data);
                        break;
                    case "Set_Current_Integral_Gain":
                        SetV("Set_Current_Integral_Gain", data);
                        break;
                    // Reference entries follow the same technique rules as the matching
                    // Application Parameters text boxes.
                    case "Set_Voltage_Start_Ref":
                        SetV("Set_Voltage_Start_Ref", data);
                        break;
                    case "Set_Voltage_End_Ref":
                        SetV("Set_Voltage_End_Ref", data);
                        break;
                    case "Set_Start_Speed_Ref":
                        SetV("Set_Start_Speed_Ref", data);
                        break;
                    case "Set_End_Speed_Ref":
                        SetV("Set_End_Speed_Ref", data);
                        break;
                    case "Set_Motor_Current":
                        SetV("Set_Motor_Current", data);
                        break;

                    case "Set_Ramp_Up_Time":
                        SetV("Set_Ramp_Up_Time", data);
                        break;

                    // The Set_Bemf_... entries sit in FrmFuncBEMF, which is visible only while
                    // ControlAlgoZENNEDEX.BEMF is 1.
                    case "Set_Bemf_Start_Freq":
                        SetV("Set_Bemf_Start_Freq", data);
                        break;
                    case "Set_Bemf_Check_Freq":
                        SetV("Set_Bemf_Check_Freq", data);
                        break;
                    case "Set_Bemf_End_Freq":
                        SetV("Set_Bemf_End_Freq", data);
                        break;
                    case "Set_Bemf_Start_Duty_Cycle":
                        SetV("Set_Bemf_Start_Duty_Cycle", data);
                        break;

                    case "Set_Bemf_Freq_Inc":
                        SetV("Set_Bemf_Freq_Inc", data);
                        break;

                    case "Set_Bemf_Voltage_Inc":
                        SetV("Set_Bemf_Voltage_Inc", data);
                        break;
                }
                // Runs for every Functions tab event, including names not in the switch.
                CP_VarUpdate();
                CP_GUI_Update();
                CP_GUI_ToolTip();

            }
            catch (Exception Ex)
            {
                // Same warning box as the other tabs, titled with ModuleName.
                MessageBox.Show(Ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets the speed potentiometer scale flags and the parameter tooltips from the current
        /// mode. Tooltip ranges are built from the limit variables at each refresh, so they follow
        /// any change to those limits the next time an event arrives.
        /// </summary>
        void CP_GUI_ToolTip()
        {
            if (GetInt("POT_ENABLE") == 1)
            {
                // With the potentiometer enabled, SPEED_POT_SCALE is flagged "CG" through the
                // ControlPanelZENNEDEX-qualified overload, and its _L and _H companions through
                // the short form; otherwise all three get "ND".
                SetFlag("ControlPanelZENNEDEX", "SPEED_POT_SCALE", "CG");
                SetFlag("SPEED_POT_SCALE_L", "CG");
                SetFlag("SPEED_POT_SCALE_H", "CG");
            }
            else
            {
                SetFlag("SPEED_POT_SCALE", "ND");
                SetFlag("SPEED_POT_SCALE_L", "ND");
                SetFlag("SPEED_POT_SCALE_H", "ND");
            }
            // Tooltips give a range only while user-defined values are selected, the same
            // condition under which CP_GUI_Update enables these boxes; with defaults they say a
            // default is in use.
            if (GetInt("AppUserDefined") == 1)
            {
                // These ranges show 0 and the current maximum; for example, with SSMax at 3000 the
                // tooltip reads "[0 - 3000] rpm".
                TextBox("txtSpeedStartRef").ToolTip = "Enter Speed Start Reference within Range [0 - " + GetFloat("SSMax").ToString() + "] rpm";
                TextBox("txtSpeedEndRef").ToolTip = "Enter Speed End Reference within Range [0 - " + GetFloat("SEMax").ToString() + "] rpm";
                TextBox("txtVoltageStartRef").ToolTip = "Enter Voltage Start Reference within Range [0 - " + GetFloat("VSMax").ToString() + "] V";
                TextBox("txtVoltageEndRef").ToolTip = "Enter Voltage End Reference within Range [0 - " + GetFloat("VEMax").ToString() + "] V";
                TextBox("txtCurrentRef").ToolTip = "Enter Current Reference within Range [0 - " + GetFloat("CRMax").ToString() + "] A";
                TextBox("txtRampUpTime").ToolTip = "Enter Rampup Time within Range [0 - " + GetFloat("RTMax").ToString() + "] ms";
                TextBox("txtStartFrequency").ToolTip = "Enter BEMF Start Frequency within Range [0 - " + GetFloat("SFMax").ToString() + "] Hz";
                TextBox("txtStartDutyCycle").ToolTip = "Enter Start Duty Cycle within Range [0 - " + GetFloat("SDMax").ToString() + "] %";
                TextBox("txtEndFrequency").ToolTip = "Enter BEMF End Frequency within Range [0 - " + GetFloat("EFMax").ToString() + "] Hz";
                TextBox("txtBEMFCheckFrequency").ToolTip = "Enter BEMF Check Frequency within Range [0 - " + GetFloat("CFMax").ToString() + "] Hz";
                // Only the two increment fields quote both a minimum and a maximum, from
                // FIMin/FIMax and VIMin/VIMax.
                TextBox("txtFrequencyIncrement").ToolTip = "Enter Frequency Increment within Range [" + GetFloat("FIMin").ToString() + "  - " + GetFloat("FIMax").ToString() + "] Hz/s^2";
                TextBox("txtVoltageIncrement").ToolTip = "Enter Voltage Increment within Range [" + GetFloat("VIMin").ToString() + " - " + GetFloat("VIMax").ToString() + "] V/s";
            }
            else
            {
                TextBox("txtSpeedStartRef").ToolTip = "Default Value is Selected";
                TextBox("txtSpeedEndRef").ToolTip = "Default Value is Selected";
                TextBox("txtVoltageStartRef").ToolTip = "Default Value is Selected";
                TextBox("txtVoltageEndRef").ToolTip = "Default Value is Selected";
                TextBox("txtCurrentRef").ToolTip = "Default Value is Selected";
                TextBox("txtRampUpTime").ToolTip = "Default Value is Selected";
                TextBox("txtStartFrequency").ToolTip = "Default Value is Selected";
                TextBox("txtStartDutyCycle").ToolTip = "Default Value is Selected";
                TextBox("txtEndFrequency").ToolTip = "Default Value is Selected";
                TextBox("txtBEMFCheckFrequency").ToolTip = "Default Value is Selected";
                TextBox("txtFrequencyIncrement").ToolTip = "Default Value is Selected";
                TextBox("txtVoltageIncrement").ToolTip = "Default Value is Selected";
            }
            // The gain tooltips state the same fixed limits the gain handlers check against, 0 to
            // 64 for proportional and 0 to 1 for integral gains.
            if (GetInt("AppUserPI") == 1)
            {
                TextBox("txtCurrentPGain").ToolTip = "Enter Current Proportional Gain within range [0 - 64]";
                TextBox("txtCurrentIGain").ToolTip = "Enter Current Integral Gain within range [0 - 1]";
                TextBox("txtSpeedPGain").ToolTip = "Enter Speed Proportional Gain within range [0 - 64]";
                TextBox("txtSpeedIGain").ToolTip = "Enter Speed Integral Gain within range [0 - 1]";
            }
            else
            {
                TextBox("txtCurrentPGain").ToolTip = "Default Value is selected";
                TextBox("txtCurrentIGain").ToolTip = "Default Value is selected";
                TextBox("txtSpeedPGain").ToolTip = "Default Value is selected";
                TextBox("txtSpeedIGain").ToolTip = "Default Value is selected";
            }
        }

        /// <summary>
        /// Rebuilds the page from stored variables and from settings owned by ControlAlgoZENNEDEX and
        /// DriveZENNEDEX. It is called after every event, so it has to be idempotent and must not fire
        /// events that change state.
        /// </summary>
        void CP_GUI_Update()
        {
            #region Graph Display
            // All four graph groups share the one EnGraphDisplay flag for enabling; which of them
            // is visible is decided separately below.
            GroupBox("FrmVCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmCCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmSCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmSCCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            // Exactly one graph group is made visible, in order of priority: VCH or VCB first,
            // then CCH or CCB, then SCH or SCB, and the SCC group otherwise. For example, with VCH
            // and SCH both 1 the VC group wins, and with all six at 0 the SCC group shows.
            if (GetInt("ControlAlgoZENNEDEX", "VCH") == 1 || GetInt("ControlAlgoZENNEDEX", "VCB") == 1)
            {
                GroupBox("FrmVCGraphParam").Visible = true;
                GroupBox("FrmCCGraphParam").Visible = false;
                GroupBox("FrmSCGraphParam").Visible = false;
                GroupBox("FrmSCCGraphParam").Visible = false;
            }
            else if (GetInt("ControlAlgoZENNEDEX", "CCH") == 1 || GetInt("ControlAlgoZENNEDEX", "CCB") == 1)
            {
                GroupBox("FrmVCGraphParam").Visible = false;
                GroupBox("FrmCCGraphParam").Visible = true;
                GroupBox("FrmSCGraphParam").Visible = false;
                GroupBox("FrmSCCGraphParam").Visible = false;
            }
            else if (GetInt("ControlAlgoZENNEDEX", "SCH") == 1 || GetInt("ControlAlgoZENNEDEX", "SCB") == 1)
            {
                GroupBox("FrmVCGraphParam").Visible = false;
                GroupBox("FrmCCGraphParam").Visible = false;
                GroupBox("FrmSCGraphParam").Visible = true;
                GroupBox("FrmSCCGraphParam").Visible = false;
            }
            else
            {
                GroupBox("FrmVCGraphParam").Visible = false;
                GroupBox("FrmCCGraphParam").Visible = false;
                GroupBox("FrmSCGraphParam").Visible = false;
                GroupBox("FrmSCCGraphParam").Visible = true;
            }
            // Graph display can only be toggled while the panel is enabled; when it is disabled,
            // the box keeps whatever EnGraphDisplay says.
            CheckBox("ChkboxEnGraph").Enabled = GetInt("EnRunCp") == 1;

            //Control Techniques
            if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control")
            {
                // Under the two speed techniques, the potentiometer checkbox is usable only while
                // the panel is disabled. The selection frame also needs the DriveZENNEDEX driver
                // type "Pelrebex Custom Hardware", and the ADC channel combo further needs
                // POT_ENABLE at 1.
                CheckBox("ChkboxEnPot").Enabled = GetInt("DisRunCp") == 1;
                if (GetInt("DisRunCp") == 1 && GetString("DriveZENNEDEX", "DriverICType") == "Pelrebex Custom Hardware")
                {
                    GroupBox("FrmPotSelection").Enabled = true;
                    ComboBox("CbPotADCChannel").Enabled = GetInt("POT_ENABLE") == 1;
                }
                else
                {
                    GroupBox("FrmPotSelection").Enabled = false;
                    ComboBox("CbPotADCChannel").Enabled = false;
                }
            }
            else
            {
                // Any other technique disables all potentiometer controls but leaves POT_ENABLE
                // itself unchanged, so CP_GUI_ToolTip may still flag the scale values with "CG".
                GroupBox("FrmPotSelection").Enabled = false;
                ComboBox("CbPotADCChannel").Enabled = false;
                CheckBox("ChkboxEnPot").Enabled = false;
            }
            // Radio and checkbox values are reassigned from the variables on every refresh, so a
            // control whose variable was not changed snaps back to the stored state.
            RadioButton("OptControlPanelEn").Value = (GetInt("EnRunCp") == 1);
            RadioButton("OptControlPanelDis").Value = (GetInt("DisRunCp") == 1);
            CheckBox("ChkboxEnGraph").Value = (GetInt("EnGraphDisplay") == 1);

            RadioButton("optReverse").Value = (GetInt("RevDir") == 1);
            RadioButton("optForward").Value = (GetInt("FwdDir") == 1);
            CheckBox("ChkboxEnPot").Value = (GetInt("POT_ENABLE") == 1);
            //SCC
            CheckBox("ChkSCCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC1") == 1);
            // Graph checkboxes mirror their gph flags; a box refused at the three-graph limit
            // stays unchecked because its flag was never set.
            CheckBox("ChkSCCSpeedStart").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC2") == 1);
            CheckBox("ChkSCCSpeedEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC3") == 1);
            CheckBox("ChkSCCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC4") == 1);
            CheckBox("ChkSCCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC5") == 1);
            CheckBox("ChkSCCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC6") == 1);
            CheckBox("ChkSCCPISpeedOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC7") == 1);
            CheckBox("ChkSCCPICurrentOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC8") == 1);
            //SC
            CheckBox("ChkSCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphSC1") == 1);
            CheckBox("ChkSCSpeedStart").Value = (GetInt("ControlPanelZENNEDEX", "gphSC2") == 1);
            CheckBox("ChkSCSpeedEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphSC3") == 1);
            CheckBox("ChkSCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphSC4") == 1);
            CheckBox("ChkSCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphSC5") == 1);
            CheckBox("ChkSCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphSC6") == 1);
            CheckBox("ChkSCPIOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSC7") == 1);
            //VC
            CheckBox("ChkVCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphVC1") == 1);
            CheckBox("ChkVCVoltageStart").Value = (GetInt("ControlPanelZENNEDEX", "gphVC2") == 1);
            CheckBox("ChkVCVoltageEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphVC3") == 1);
            CheckBox("ChkVCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphVC4") == 1);
            CheckBox("ChkVCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphVC5") == 1);
            CheckBox("ChkVCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphVC6") == 1);
            //CC
            CheckBox("ChkCCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphCC1") == 1);
            CheckBox("ChkCCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphCC2") == 1);
            CheckBox("ChkCCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphCC3") == 1);
            CheckBox("ChkCCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphCC4") == 1);
            CheckBox("ChkCCPIOut").Value = (GetInt("ControlPanelZENNEDEX", "gphCC5") == 1);
            #endregion

            #region ApplicationParameters Tab
            // The layout of the PI gain boxes depends on the technique string: the frame is hidden
            // for Voltage Control, a single pair sits at Left 256 for Speed Control (Trapezoidal)
            // or Current Control, and both pairs appear side by side otherwise.
            if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control")
            {
                GroupBox("FrmPIControllerParam").Visible = false;
            }
            else if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)")
            {
                GroupBox("FrmPIControllerParam").Visible = true;
                TextBox("txtSpeedPGain").Left = 256;
                TextBox("txtSpeedIGain").Left = 256;
                // Top values are assigned to all four gain boxes in this branch and the next,
                // including the pair being hidden.
                TextBox("txtCurrentPGain").Visible = false;
                TextBox("txtCurrentIGain").Visible = false;
                TextBox("txtSpeedPGain").Visible = true;
                TextBox("txtSpeedIGain").Visible = true;
                TextBox("txtCurrentPGain").Top = 39;
                TextBox("txtCurrentIGain").Top = 99;
                TextBox("txtSpeedPGain").Top = 39;
                TextBox("txtSpeedIGain").Top = 99;
            }
            else if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control")
            {
                GroupBox("FrmPIControllerParam").Visible = true;
                TextBox("txtCurrentPGain").Left = 256;
                TextBox("txtCurrentIGain").Left = 256;
                TextBox("txtSpeedPGain").Visible = false;
                TextBox("txtSpeedIGain").Visible = false;
                TextBox("txtCurrentPGain").Visible = true;
                TextBox("txtCurrentIGain").Visible = true;
                TextBox("txtCurrentPGain").Top = 39;
                TextBox("txtCurrentIGain").Top = 99;
                TextBox("txtSpeedPGain").Top = 39;
                TextBox("txtSpeedIGain").Top = 99;
            }
            else
			{
				// only one option remaining with two PIs, the speed inner current control
                GroupBox("FrmPIControllerParam").Visible = true;
                // Any technique string other than the three compared above lands here. The speed
                // pair goes to Left 158 and the current pair to 430, on rows 32 and 83 instead of
                // 39 and 99.
                TextBox("txtSpeedPGain").Left = 158;
                TextBox("txtSpeedIGain").Left = 158;
                TextBox("txtCurrentPGain").Left = 430;
                TextBox("txtCurrentIGain").Left = 430;
                TextBox("txtCurrentPGain").Visible = true;
                TextBox("txtCurrentIGain").Visible = true;
                TextBox("txtSpeedPGain").Visible = true;
                TextBox("txtSpeedIGain").Visible = true;
                TextBox("txtCurrentPGain").Top = 32;
                TextBox("txtCurrentIGain").Top = 83;
                TextBox("txtSpeedPGain").Top = 32;
                TextBox("txtSpeedIGain").Top = 83;
            }

            // The gain boxes are editable only when user PI gains are chosen, whichever of them
            // the technique makes visible.
            RadioButton("optDefaultValues").Value = (GetInt("AppDefaultPI") == 1);
            RadioButton("optUserDefined").Value = (GetInt("AppUserPI") == 1);
            TextBox("txtCurrentPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtCurrentIGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtSpeedPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtSpeedIGain").Enabled = (GetInt("AppUserPI") == 1);
            //User Defined
            TextBox("txtSpeedStartRef").Enabled = (GetInt("AppUserDefined") == 1);
            // All twelve application parameter boxes follow AppUserDefined for enabling; their
            // visibility is set separately by technique and, for the start-up fields, by HALL
            // below.
            TextBox("txtSpeedEndRef").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtVoltageStartRef").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtVoltageEndRef").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtCurrentRef").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtRampUpTime").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtStartFrequency").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtStartDutyCycle").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtEndFrequency").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtBEMFCheckFrequency").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtFrequencyIncrement").Enabled = (GetInt("AppUserDefined") == 1);
            TextBox("txtVoltageIncrement").Enabled = (GetInt("AppUserDefined") == 1);

            // Apply is offered when either set of values is user-defined; with both on defaults it
            // is hidden.
            Button("btnApplyChanges").Visible = ((GetInt("AppUserDefined") == 1) || (GetInt("AppUserPI") == 1));
            if (GetInt("ControlAlgoZENNEDEX", "BEMF") == 1)
                Button("btnApplyChanges").Top = 512;
            else
                Button("btnApplyChanges").Top = 257;
            //Application Parameters
            TextBox("txtSpeedStartRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            // Speed references appear for both speed techniques, voltage references only for
            // Voltage Control, the current reference only for Current Control, and ramp-up time
            // for every technique except Current Control. The labels and unit labels below use the
            // same conditions.
            TextBox("txtSpeedEndRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            TextBox("txtVoltageStartRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            TextBox("txtVoltageEndRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            TextBox("txtCurrentRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            TextBox("txtRampUpTime").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control");

            Label("lblVoltageStartRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            Label("lblVoltageEndRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            Label("lblSpeedStartRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            Label("lblSpeedEndRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            Label("lblCurrentRef").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            Label("lblRampUpTime").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control");

            Label("lblVoltageStartUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            Label("lblVoltageEndUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            Label("lblSpeedStartUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            Label("lblSpeedEndUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            Label("lblCurrentRefUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            Label("lblRampUptimeUnit").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control");

            // The ramp-up unit text and the frame and button positions follow
            // ControlAlgoZENNEDEX.VOLTAGE_CTRL, a flag read separately from the ControlTechnique
            // string.
            if (GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                Label("lblRampUptimeUnit").Text = "V/s";
                GroupBox("FrmApplicationParam").Top = 8;
                Button("btnApplyChanges").Top = 250;
            }
            else
            {
                Label("lblRampUptimeUnit").Text = "rpm/s";
                GroupBox("FrmApplicationParam").Top = 225;
                Button("btnApplyChanges").Top = 460;
            }
            // Only the exact string "Linear" gives Hz/s; any other StartRamp value shows Hz/s^2.
            if (GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                Label("lblFrequencyIncrementUnit").Text = "Hz/s";
            }
            else
            {
                Label("lblFrequencyIncrementUnit").Text = "Hz/s^2";
            }
            RadioButton("optBtnUserDefined").Value = (GetInt("AppUserDefined") == 1);
            RadioButton("optBtnDefault").Value = (GetInt("AppDefault") == 1);

            // Box text comes from the ...Val variables, the names handed to ValidateMinMax. It
            // does not come from working variables such as SpeedStartRef, which the handlers and
            // the user-defined options write.
            TextBox("txtSpeedStartRef").Text = GetFloat("SpeedStartRefVal").ToString();
            TextBox("txtSpeedEndRef").Text = GetFloat("SpeedEndRefVal").ToString();
            TextBox("txtVoltageStartRef").Text = GetFloat("VStartRefVal").ToString();
            TextBox("txtVoltageEndRef").Text = GetFloat("VEndRefVal").ToString();
            TextBox("txtCurrentRef").Text = GetFloat("CurrentRefVal").ToString();
            TextBox("txtRampUpTime").Text = GetFloat("RampupTimeVal").ToString();
            TextBox("txtStartFrequency").Text = GetFloat("StartFreqVal").ToString();
            TextBox("txtStartDutyCycle").Text = GetFloat("StartDutyCycVal").ToString();
            TextBox("txtEndFrequency").Text = GetFloat("EndFreqVal").ToString();
            TextBox("txtBEMFCheckFrequency").Text = GetFloat("CheckFreqVal").ToString();
            TextBox("txtFrequencyIncrement").Text = GetFloat("FIncrVal").ToString();
            TextBox("txtVoltageIncrement").Text = GetFloat("VIncrVal").ToString();


            // Gain boxes are filled from SpeedKpVal, SpeedKiVal, CurrentKpVal and CurrentKiVal,
            // again the names given to ValidateMinMax.
            TextBox("txtCurrentPGain").Text = GetFloat("CurrentKpVal").ToString();
            TextBox("txtCurrentIGain").Text = GetFloat("CurrentKiVal").ToString();
            TextBox("txtSpeedPGain").Text = GetFloat("SpeedKpVal").ToString();
            TextBox("txtSpeedIGain").Text = GetFloat("SpeedKiVal").ToString();
            #endregion

            #region Function Tab
            // On the Functions tab, the reference checkboxes use the same technique tests as the
            // matching text boxes on Application Parameters.
            CheckBox("Set_Voltage_Start_Ref").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            CheckBox("Set_Voltage_End_Ref").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");
            CheckBox("Set_Start_Speed_Ref").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            CheckBox("Set_End_Speed_Ref").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            CheckBox("Set_Motor_Current").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            CheckBox("Set_Ramp_Up_Time").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control");

            // The BEMF functions and the PI frame are shown independently: the first by the BEMF
            // flag, the second for every technique except Voltage Control.
            GroupBox("FrmFuncBEMF").Visible = (GetInt("ControlAlgoZENNEDEX", "BEMF") == 1);
            GroupBox("FrmPIController").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Voltage Control");

            // The single gain pair covers the two one-loop techniques; the separate speed and
            // current pairs appear only for Speed Inner Current Control.
            CheckBox("Set_Proportional_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            CheckBox("Set_Integral_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)"
                                                    || GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control");
            CheckBox("Set_Speed_Proportional_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            CheckBox("Set_Speed_Integral_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            CheckBox("Set_Current_Proportional_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            CheckBox("Set_Current_Integral_Gain").Visible = (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control");
            // Every function checkbox is reset from its same-named variable written by
            // OnShowPageFunctions, so the boxes keep their state across refreshes of any tab.
            CheckBox("Get_Motor_Target_Status").Value = (GetBool("Get_Motor_Target_Status"));
            CheckBox("Get_Start_Condition_Status").Value = (GetBool("Get_Start_Condition_Status"));
            CheckBox("Get_Stop_Condition_Status").Value = (GetBool("Get_Stop_Condition_Status"));
            CheckBox("Get_Hall_Error_Status").Value = (GetBool("Get_Hall_Error_Status"));
            CheckBox("Get_Time_Out_Status").Value = (GetBool("Get_Time_Out_Status"));
            CheckBox("Get_Ctrap_Status").Value = (GetBool("Get_Ctrap_Status"));
            CheckBox("Get_Over_Current_Status").Value = (GetBool("Get_Over_Current_Status"));
            CheckBox("Reset_Ctrap_Req").Value = (GetBool("Reset_Ctrap_Req"));
            CheckBox("Set_Motor_Start").Value = (GetBool("Set_Motor_Start"));
            CheckBox("Set_Motor_Stop").Value = (GetBool("Set_Motor_Stop"));
            CheckBox("Set_Direction_Forward").Value = (GetBool("Set_Direction_Forward"));
            CheckBox("Set_Direction_Reverse").Value = (GetBool("Set_Direction_Reverse"));
            CheckBox("Read_Motor_Current").Value = (GetBool("Read_Motor_Current"));
            CheckBox("Read_Motor_Speed").Value = (GetBool("Read_Motor_Speed"));
            CheckBox("Set_Proportional_Gain").Value = (GetBool("Set_Proportional_Gain"));
            CheckBox("Set_Integral_Gain").Value = (GetBool("Set_Integral_Gain"));
            CheckBox("Set_Speed_Proportional_Gain").Value = (GetBool("Set_Speed_Proportional_Gain"));
            CheckBox("Set_Speed_Integral_Gain").Value = (GetBool("Set_Speed_Integral_Gain"));
            CheckBox("Set_Current_Proportional_Gain").Value = (GetBool("Set_Current_Proportional_Gain"));
            CheckBox("Set_Current_Integral_Gain").Value = (GetBool("Set_Current_Integral_Gain"));
            CheckBox("Set_Voltage_Start_Ref").Value = (GetBool("Set_Voltage_Start_Ref"));
            CheckBox("Set_Voltage_End_Ref").Value = (GetBool("Set_Voltage_End_Ref"));
            CheckBox("Set_Start_Speed_Ref").Value = (GetBool("Set_Start_Speed_Ref"));
            CheckBox("Set_End_Speed_Ref").Value = (GetBool("Set_End_Speed_Ref"));
            CheckBox("Set_Motor_Current").Value = (GetBool("Set_Motor_Current"));
            CheckBox("Set_Ramp_Up_Time").Value = (GetBool("Set_Ramp_Up_Time"));
            CheckBox("Set_Bemf_Start_Freq").Value = (GetBool("Set_Bemf_Start_Freq"));
            CheckBox("Set_Bemf_Check_Freq").Value = (GetBool("Set_Bemf_Check_Freq"));
            CheckBox("Set_Bemf_End_Freq").Value = (GetBool("Set_Bemf_End_Freq"));
            CheckBox("Set_Bemf_Start_Duty_Cycle").Value = (GetBool("Set_Bemf_Start_Duty_Cycle"));
            CheckBox("Set_Bemf_Freq_Inc").Value = (GetBool("Set_Bemf_Freq_Inc"));
            CheckBox("Set_Bemf_Voltage_Inc").Value = (GetBool("Set_Bemf_Voltage_Inc"));
            // Under Voltage Control, FrmPIController is hidden by the same test above, and the
            // application parameter frame moves to Left 8; otherwise it sits at 320.
            if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control")
                GroupBox("FrmFuncApplicationParam").Left = 8;
            else
                GroupBox("FrmFuncApplicationParam").Left = 320;
            // With HALL at 1, the six start-up text boxes, their labels and their unit labels are
            // hidden; otherwise all eighteen are shown. This runs after the technique rules, and
            // none of these controls' visibility was set there.
            if (GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
            {
                TextBox("txtStartFrequency").Visible = false;
                TextBox("txtStartDutyCycle").Visible = false;
                TextBox("txtEndFrequency").Visible = false;
                TextBox("txtBEMFCheckFrequency").Visible = false;
                TextBox("txtFrequencyIncrement").Visible = false;
                TextBox("txtVoltageIncrement").Visible = false;

                Label("lblStartfrequency").Visible = false;
                Label("lblEndFrequency").Visible = false;
                Label("lblBEMFCheckFrequency").Visible = false;
                Label("lblStartDutyCycle").Visible = false;
                Label("lblFrequencyIncrement").Visible = false;
                Label("lblVoltageIncrement").Visible = false;

                Label("lblStartfrequencyUnit").Visible = false;
                Label("lblEndFreqUnit").Visible = false;
                Label("lblBEMFCheckUnit").Visible = false;
                Label("lblStartDutyCycleUnit").Visible = false;
                Label("lblFrequencyIncrementUnit").Visible = false;
                Label("lblVoltageIncrementUnit").Visible = false;
            }
            else
            {
                TextBox("txtStartFrequency").Visible = true;
                TextBox("txtStartDutyCycle").Visible = true;
                TextBox("txtEndFrequency").Visible = true;
                TextBox("txtBEMFCheckFrequency").Visible = true;
                TextBox("txtFrequencyIncrement").Visible = true;
                TextBox("txtVoltageIncrement").Visible = true;

                Label("lblStartfrequency").Visible = true;
                Label("lblEndFrequency").Visible = true;
                Label("lblBEMFCheckFrequency").Visible = true;
                Label("lblStartDutyCycle").Visible = true;
                Label("lblFrequencyIncrement").Visible = true;
                Label("lblVoltageIncrement").Visible = true;

                Label("lblStartfrequencyUnit").Visible = true;
                Label("lblEndFreqUnit").Visible = true;
                Label("lblBEMFCheckUnit").Visible = true;
                Label("lblStartDutyCycleUnit").Visible = true;
                Label("lblFrequencyIncrementUnit").Visible = true;
                Label("lblVoltageIncrementUnit").Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// Writes the panel enable state to local and ControlAlgoZENNEDEX variables, sets the PI
        /// picture, and then calls the common helper. It runs first in each refresh, before the
        /// page is rebuilt from the variables.
        /// </summary>
        void CP_VarUpdate()
        {
            // Enabling the panel sets three things together: CAN initialisation, the local enable,
            // and ControlAlgoZENNEDEX.CP_ENABLE. Disabling clears all three, so they never disagree
            // after a refresh.
            if (GetInt("EnRunCp") == 1)
            {
                // CAN_Init and CONTROL_PANEL_ENABLE are written with the integers 1 or 0, while
                // CP_ENABLE in the other module gets a bool.
                SetV("CAN_Init", 1);//CAN_Init
                SetV("CONTROL_PANEL_ENABLE", 1);
                SetV("ControlAlgoZENNEDEX", "CP_ENABLE", true);
            }
            else
            {
                SetV("CAN_Init", 0);
                SetV("CONTROL_PANEL_ENABLE", 0);
                SetV("ControlAlgoZENNEDEX", "CP_ENABLE", false);
            }
            // The PI diagram comes from an image name held by ControlAlgoZENNEDEX, so it follows
            // whatever technique that module has selected.
            Picture("PicPI").Image = GetString("ControlAlgoZENNEDEX", "ImagePI");

            // Called on every refresh of every tab, after the enable values and the picture have
            // been written.
            common.PI_Update();
        }
    }
}
