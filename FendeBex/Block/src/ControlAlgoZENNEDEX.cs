/*
 * Handles configuration page events for a motor control algorithm window. User edits on two pages
 * arrive through OnControlEvent and are written into named configuration variables. Every handler
 * then runs the same three-step refresh: derived values, then GUI controls, then tooltips. The
 * control technique and commutation type choices are encoded as eight one-hot flags, a Hall family
 * and a BEMF family, which select the block diagram image, ramp-up defaults and later timing
 * constants. CA_varUpdate turns the PWM frequency, CPU frequency and motor data into timer counts,
 * duty limits, hex byte strings and speed scaling, then hands off to the shared Common helper's PI
 * update. Values live in the variable store reached through the CfgWindow accessors, and many
 * later writes read earlier ones, so statement order inside CA_varUpdate matters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Common.UIControls;
using Common;

namespace FendeBex
{
    /// <summary>
    /// XC800 control algorithm configuration
    /// </summary>
    public class ControlAlgoZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Helper built with this window as its argument. Its PI_Update is the last step of every
        /// CA_varUpdate, so it runs after all timing values have been written.
        /// </summary>
        Common common;

        #region Standard Routines
        public ControlAlgoZENNEDEX()
        {
            // ModuleName also serves as the caption of the warning box that both page handlers
            // show when an exception is caught.
            ModuleName = "ControlAlgoZENNEDEX";
            common = new Common(this);
        }
        #endregion

        #region Events
        
        /// <summary>
        /// This methods gives an event when the page is 
        /// shown
        /// </summary>
        public override string OnControlEvent(string ctrlName,
                    string pageName,
                    string eventType,
                    object data)
        {
            // Only "Page1" and "Page2" are routed to a handler; events for any other page are
            // ignored. An empty string is returned in every case.
            switch (pageName)
            {
                case "Page1":
                    OnShowPageControlAlgorithm(ctrlName, eventType, data);
                    break;
                case "Page2":
                    OnShowPageGeneral(ctrlName, eventType, data);
                    break;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Any variable change, whatever its name, triggers a full recomputation of derived values.
        /// Unlike the event handlers, this path does not refresh the GUI and has no exception
        /// handler of its own.
        /// </summary>
        public override void PutVar(string varName) { CA_varUpdate(); }

        /// <summary>
        /// Handle events for the Application Tab
        /// </summary>
        private void OnShowPageControlAlgorithm(string ctrlName,
                string eventType,
                object data)
        {
            // The whole handler sits inside try/catch. Any exception, such as a null data reaching
            // ToString below, is shown as a warning box instead of propagating to the caller.
            try
            {
                switch (ctrlName)
                {
                    // A technique change resets the panel to default PI and default application,
                    // clears POT_ENABLE and puts both PWM frequency variables back to 20. Those
                    // earlier user choices are discarded.
                    case "CbControlTechnique":
                        SetV("ControlTechnique", data);
                        SetV("ControlPanelZENNEDEX", "POT_ENABLE", 0);
                        SetV("ControlPanelZENNEDEX", "AppDefaultPI", 1);
                        SetV("ControlPanelZENNEDEX", "AppUserPI", 0);
                        SetV("ControlPanelZENNEDEX", "AppDefault", 1);
                        SetV("ControlPanelZENNEDEX", "AppUserDefined", 0);
                        SetV("PWMFrequency", 20);
                        SetV("PWMFrequencyVal", 20);

                      // The stored commutation type decides which flag family is live. With "Hall
                      // Sensor" the four BEMF flags are cleared and one Hall flag is set; any
                      // other value does the reverse. For an unrecognised technique the default
                      // case sets nothing, so the live family keeps its previous values.
                      if (GetString("CommutationType") == "Hall Sensor")
                        {
                            SetInt("VCB", 0);
                            SetInt("SCB", 0);
                            SetInt("CCB", 0);
                            SetInt("SCCB", 0);
                            switch (GetString("ControlTechnique"))
                            {
                                case "Voltage Control":
                                    SetInt("VCH", 1);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitVCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    // Ramp-up defaults differ per technique: 2 for voltage control
                                    // and 400 for both speed techniques. Current control leaves
                                    // the existing ramp-up values untouched.
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
                                    break;
                                case "Speed Control (Trapezoidal)":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 1);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitSCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                case "Current Control":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 1);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitCCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    break;
                                case "Speed Inner Current Control":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 1);
                                    SetString("BlockDiagramImage", "8BitSCCH");
                                    // Only the speed inner current technique selects the cascaded
                                    // PI image; every other recognised technique shows the single
                                    // speed PI image.
                                    SetString("ImagePI", "8BitSpeedCurPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Mirror of the Hall branch. Hall flags are cleared first, so after a
                            // recognised technique exactly one of the eight flags is set.
                            SetInt("VCH", 0);
                            SetInt("SCH", 0);
                            SetInt("CCH", 0);
                            SetInt("SCCH", 0);
                            switch (GetString("ControlTechnique"))
                            {
                                case "Voltage Control":
                                    SetInt("VCB", 1);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitVCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
                                    break;
                                case "Speed Control (Trapezoidal)":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 1);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitSCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                case "Current Control":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 1);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitCCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    break;
                                case "Speed Inner Current Control":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 1);
                                    SetString("BlockDiagramImage", "8BitSCCB");
                                    SetString("ImagePI", "8BitSpeedCurPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                default:
                                    break;
                            }
                        }
                        #region SWV Inclusion
                        // Each combined flag ORs its Hall and BEMF members. Since one family was
                        // just cleared, the result equals the live family's flag. Example: Hall
                        // with "Current Control" gives CCH=1 and CCB=0, so CURRENT_CTRL=1 and the
                        // other three are 0. The commutation handler below does not write these
                        // four.
                        SetInt("VOLTAGE_CTRL", GetInt("VCH") | GetInt("VCB"));
                        SetInt("CURRENT_CTRL", GetInt("CCH") | GetInt("CCB"));
                        SetInt("SPEED_CTRL", GetInt("SCH") | GetInt("SCB"));
                        SetInt("SPEED_CURRENT_CTRL", GetInt("SCCH") | GetInt("SCCB"));

                        // Graph selections for all four techniques get the same pattern: channels
                        // 1 to 3 on and the remaining ones off.
                        SetV("ControlPanelZENNEDEX", "gphSCC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC6", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC7", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC8", 0);

                        SetV("ControlPanelZENNEDEX", "gphSC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC6", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC7", 0);

                        SetV("ControlPanelZENNEDEX", "gphCC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphCC5", 0);
       
                        SetV("ControlPanelZENNEDEX", "gphVC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphVC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphVC6", 0);
                        #endregion
                        break;
                    // Repeats the panel and PWM resets of the technique handler. It also sets the
                    // HALL/BEMF integer pair and the BC_HALL_Settings/BC_BEMF_Settings pair. BEMF
                    // later drives the FrmBEMFTechnique group box, and HALL drives the
                    // DUTY_CYCLE_MAX rule.
                    case "CbCommutationType":
                        SetV("CommutationType", data);
                        SetV("ControlPanelZENNEDEX", "POT_ENABLE", 0);
                        SetV("ControlPanelZENNEDEX", "AppDefaultPI", 1);
                        SetV("ControlPanelZENNEDEX", "AppUserPI", 0);
                        SetV("ControlPanelZENNEDEX", "AppDefault", 1);
                        SetV("ControlPanelZENNEDEX", "AppUserDefined", 0);
                        SetV("PWMFrequency", 20);
                        SetV("PWMFrequencyVal", 20);

                        // The technique flags are rebuilt from the stored ControlTechnique, so
                        // switching commutation moves the current technique into the other family.
                        // For example, speed control under Hall (SCH=1) becomes SCB=1 after any
                        // non-Hall type is picked.
                        if (GetString("CommutationType") == "Hall Sensor")
                        {
                            SetInt("HALL", 1);
                            SetInt("BEMF", 0);
                            SetV("BC_HALL_Settings", true);
                            SetV("BC_BEMF_Settings", false);
                            SetInt("VCB", 0);
                            SetInt("SCB", 0);
                            SetInt("CCB", 0);
                            SetInt("SCCB", 0);
                            switch (GetString("ControlTechnique"))
                            {
                                case "Voltage Control":
                                    SetInt("VCH", 1);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitVCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
                                    break;
                                case "Speed Control (Trapezoidal)":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 1);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitSCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                case "Current Control":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 1);
                                    SetInt("SCCH", 0);
                                    SetString("BlockDiagramImage", "8BitCCH");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    break;
                                case "Speed Inner Current Control":
                                    SetInt("VCH", 0);
                                    SetInt("SCH", 0);
                                    SetInt("CCH", 0);
                                    SetInt("SCCH", 1);
                                    SetString("BlockDiagramImage", "8BitSCCH");
                                    SetString("ImagePI", "8BitSpeedCurPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            SetInt("HALL", 0);
                            SetInt("BEMF", 1);
                            SetV("BC_BEMF_Settings", true);
                            SetV("BC_HALL_Settings", false);
                            SetInt("VCH", 0);
                            SetInt("SCH", 0);
                            SetInt("CCH", 0);
                            SetInt("SCCH", 0);
                            switch (GetString("ControlTechnique"))
                            {
                                case "Voltage Control":
                                    SetInt("VCB", 1);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitVCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 2);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 2);
                                    break;
                                case "Speed Control (Trapezoidal)":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 1);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitSCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                case "Current Control":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 1);
                                    SetInt("SCCB", 0);
                                    SetString("BlockDiagramImage", "8BitCCB");
                                    SetString("ImagePI", "8BitSpeedPI");
                                    break;
                                case "Speed Inner Current Control":
                                    SetInt("VCB", 0);
                                    SetInt("SCB", 0);
                                    SetInt("CCB", 0);
                                    SetInt("SCCB", 1);
                                    SetString("BlockDiagramImage", "8BitSCCB");
                                    SetString("ImagePI", "8BitSpeedCurPI");
                                    SetV("ControlPanelZENNEDEX", "RampupTimeDef", 400);
                                    SetV("ControlPanelZENNEDEX", "RampupTimeVal", 400);
                                    break;
                                default:
                                    break;
                            }
                        }
                        #region SWV Inclusion

                        // Same graph channel defaults as in the technique handler.
                        SetV("ControlPanelZENNEDEX", "gphSCC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphSCC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC6", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC7", 0);
                        SetV("ControlPanelZENNEDEX", "gphSCC8", 0);

                        SetV("ControlPanelZENNEDEX", "gphSC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphSC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC6", 0);
                        SetV("ControlPanelZENNEDEX", "gphSC7", 0);

                        SetV("ControlPanelZENNEDEX", "gphCC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphCC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphCC5", 0);
        
                        SetV("ControlPanelZENNEDEX", "gphVC1", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC2", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC3", 1);
                        SetV("ControlPanelZENNEDEX", "gphVC4", 0);
                        SetV("ControlPanelZENNEDEX", "gphVC5", 0);
                        SetV("ControlPanelZENNEDEX", "gphVC6", 0);
                        
                        #endregion
                        break;
                    // Stored as received; CA_GUIUpdate reads it back into the combo box.
                    case "CbStartRamp":
                        SetV("StartRamp", data);
                        break;
                    case "ChkboxPrepositioning":
                        // The checkbox value arrives as an object and is compared through its
                        // string form. Only a value whose text is exactly "True" stores 1;
                        // anything else stores 0.
                        if (data.ToString() == "True")
                        {
                            SetInt("Prepositioning", 1);
                        }
                        else
                        {
                            SetInt("Prepositioning", 0);
                        }
                        break;
                    default:
                        break;
                }
                // Derived variables are recomputed before the controls are repopulated from the
                // store, so the GUI shows the state after this event.
                CA_varUpdate();
                CA_GUIUpdate();
                CA_ToolTip();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, ModuleName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handle events for the General Tab
        /// </summary>
        private void OnShowPageGeneral(string ctrlName,
                string eventType,
                object data)
        {
            try
            {
                switch (ctrlName)
                {
                    // The compiler options are written as a complementary pair so exactly one is
                    // 1. CA_varUpdate branches on KeilCompiler alone.
                    case "optKeil":
                        SetInt("KeilCompiler", 1);
                        SetInt("SDCCCompiler", 0);
                        break;
                    case "optSDCC":
                        SetInt("SDCCCompiler", 1);
                        SetInt("KeilCompiler", 0);
                        break;
                    case "txtPWMGenPWMFreq":
                        // The entry is checked against the PWMMin..PWMMax range. On failure a
                        // message quotes the range and the method returns at once, so neither
                        // frequency variable changes and the three refresh calls are skipped.
                        if (!ValidateMinMax(GetFloat("PWMMin"), GetFloat("PWMMax"), data, "txtPWMGenPWMFreq", "PWMFrequencyVal", "")) 
                        {
                            MessageBox.Show("Enter Value with in Range [" + GetFloat("PWMMin") + " - " + GetFloat("PWMMax") + "] kHz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        // Both copies receive the raw entry. CA_varUpdate reads PWMFrequencyVal
                        // for every timing value, while CA_GUIUpdate displays PWMFrequency.
                        SetV("PWMFrequency", data);
                        SetV("PWMFrequencyVal", data);
                        break;
                }
                // This switch has no default case, but any control not listed still falls through
                // to this refresh.
                CA_varUpdate();
                CA_GUIUpdate();
                CA_ToolTip();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, ModuleName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// This method is used to update common GUI tab controls
        /// </summary>
        private void CA_GUIUpdate()
        {
            // Pushes stored values back into the controls. Values changed indirectly, such as the
            // PWM frequency reset to 20 by a technique change, become visible only through this
            // step.
            ComboBox("CbControlTechnique").Value = GetString("ControlTechnique");
            ComboBox("CbCommutationType").Value = GetString("CommutationType");
            Picture("PicBlockDiagram").Image = GetString("BlockDiagramImage");
            // The BEMF group box is visible only while BEMF equals 1, which the commutation
            // handler sets for every non-Hall type.
            GroupBox("FrmBEMFTechnique").Visible = (GetInt("BEMF")==1);

            ComboBox("CbStartRamp").Value = GetString("StartRamp");
            CheckBox("ChkboxPrepositioning").Value = (GetInt("Prepositioning") == 1);

            RadioButton("optKeil").Value = (GetInt("KeilCompiler") == 1);
            RadioButton("optSDCC").Value = (GetInt("SDCCCompiler") == 1);
            
            // The PWM and CPU frequencies are read as floats and shown with default ToString
            // formatting, so 20 appears as "20".
            TextBox("txtPWMGenPWMFreq").Text  = GetFloat("PWMFrequency").ToString();
            ComboBox("CbPWMGenCPUFreq").Value = GetFloat("CPUFrequency").ToString();

        }

        #endregion

        #region Common methods
        /// <summary>
        /// This method is used to update motor variables
        /// </summary>
        private void Motor_varUpdate()
        {
            // Copies each motor parameter into its Val counterpart, keeping the type it was read
            // as (string, int, float or double). CA_varUpdate calls this first because it later
            // reads NomVoltageVal, PolePairsVal and NomSpeedVal.
            SetV("ControlAlgoZENNEDEX", "MotorTypeVal",GetString("ControlAlgoZENNEDEX", "MotorType"));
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
        /// This method is used to update variables
        /// </summary>
        private void CA_varUpdate()
        {
            Motor_varUpdate();
           // Only KeilCompiler equal to 1 selects Keil; any other value, including both flags 0,
           // takes the SDCC branch. Both branches mirror the two raw flags into the KEIL and SDCC
           // variables. Keildv and SDCCdv are each written only in their own branch and keep their
           // previous value otherwise.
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

            // Flags are tested in a fixed priority order. Hall techniques get GraphRate 10 and
            // BEMF techniques get 50. The final else covers both VCB and the case where no flag is
            // set, giving SwitchCounter 3.
            if (GetInt("VCH") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 2);
            }
            else if (GetInt("SCH") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 5);
            }
            else if (GetInt("CCH") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 4);
            }
            else if (GetInt("SCCH") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 10);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 5);
            }
            else if (GetInt("SCCB") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 50);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 7);
            }
            else if (GetInt("SCB") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 50);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 4);
            }
            else if (GetInt("CCB") == 1)
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 50);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 4);
            }
            else
            {
                SetV("ControlAlgoZENNEDEX", "GraphRate", 50);
                SetV("ControlAlgoZENNEDEX", "SwitchCounter", 3);
            }

            // PWMFrequencyVal is in kHz, as the range message states, so this is the PWM period in
            // microseconds. For example, 20 kHz gives 1000/20 = 50.
            SetV("ControlAlgoZENNEDEX", "PWMTime", 1000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")));

            // Period count is CPU frequency times period, truncated, minus one. For instance,
            // CPUFrequency 24 with PWMTime 50 gives (int)1200 - 1 = 1199. Most values below divide
            // by or scale from this count.
            SetV("ControlAlgoZENNEDEX", "T13Count",(int)(GetFloat("ControlAlgoZENNEDEX", "CPUFrequency") * GetFloat("ControlAlgoZENNEDEX", "PWMTime"))-1);

            // Minimum duty is 2 % of the count, truncated: 0.02 * 1199 = 23.98 gives 23.
            SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MIN",(int)(0.02*GetInt("ControlAlgoZENNEDEX","T13Count")));
            // Uses the fixed constant 24000 instead of CPUFrequency. At 20 kHz, 24000/20 = 1200,
            // which T13Period then holds as "0x04B0" (four hex digits).
            SetV("ControlAlgoZENNEDEX", "PULSE_PERIOD", (int)(24000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"))));
            SetV("ControlAlgoZENNEDEX", "T13Period", "0x" + (GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD")).ToString("X4"));

            SetV("ControlAlgoZENNEDEX", "PP", GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
            SetV("ControlAlgoZENNEDEX", "GUI_PP", GetInt("ControlAlgoZENNEDEX", "PolePairsVal"));
            // PP_FACTOR is six times the pole pairs and INDEX_LIMIT is one less. For example, 4
            // pole pairs give 24 and 23.
            SetV("ControlAlgoZENNEDEX", "PP_FACTOR", 6 * GetInt("ControlAlgoZENNEDEX", "PP"));
            SetV("ControlAlgoZENNEDEX", "INDEX_LIMIT", GetInt("ControlAlgoZENNEDEX", "PP_FACTOR") - 1);

            // Truncated to int. T12Clk is read here but not written anywhere in this class.
            SetV("ControlAlgoZENNEDEX", "T13_TIME", (int)(2000 / (GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal") * GetFloat("ControlAlgoZENNEDEX", "T12Clk"))));

            // Nominal voltage times 2^15 divided by the period count, kept as a double. For
            // example, 24 with count 1199 gives 24 * 32768 / 1199 ≈ 655.9.
            SetV("ControlAlgoZENNEDEX", "N_V", (GetInt("ControlAlgoZENNEDEX", "NomVoltageVal") * Math.Pow(2, 15)) / GetInt("ControlAlgoZENNEDEX", "T13Count"));

            // This is integer division, so the scale truncates: 4800/1199 = 4. Counts above 4800
            // would give 0, which is raised to 1.
            if (((4800) / (GetInt("ControlAlgoZENNEDEX", "T13Count"))) < 1)
            {
                SetV("ControlAlgoZENNEDEX", "GUI_SPEED_SCALE", 1);                
            }
            else
            {
                SetV("ControlAlgoZENNEDEX", "GUI_SPEED_SCALE", (4800) / (GetInt("ControlAlgoZENNEDEX", "T13Count")));
            }
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD", GetInt("ControlAlgoZENNEDEX", "PULSE_PERIOD"));
            // The X4 hex text is split into a high byte (first two characters) and a low byte
            // (last two), each prefixed with "0x". For example, 1200 gives "04B0", so H is "0x04"
            // and L is "0xB0". The split matches the bytes only while the value fits in four hex
            // digits.
            SetV("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX", GetInt("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD").ToString("X4"));
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD_L", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX").Substring(2, 2));
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_PERIOD_H", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_PERIOD_HEX").Substring(0, 2));

            // Frequency in Hz as an integer. For example, 20 kHz gives 20000 = "4E20", so H is
            // "0x4E" and L is "0x20".
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY", (int)(GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal")*1000));
            SetV("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX", GetInt("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY").ToString("X4"));
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY_L", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX").Substring(2, 2));
            SetV("ControlAlgoZENNEDEX", "GUI_PULSE_FREQUENCY_H", "0x" + GetString("ControlAlgoZENNEDEX", "PULSE_FREQUENCY_HEX").Substring(0, 2));

            // With Hall commutation the full period count is the maximum duty; for BEMF the
            // maximum is kept below the count.
            if (GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
                SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", GetInt("ControlAlgoZENNEDEX", "T13Count"));
            else
            {
                // When MotorMake equals DefaultMotor, the maximum is always 95 % of the count,
                // truncated.
                if (GetString("ControlAlgoZENNEDEX", "MotorMake") == GetString("ControlAlgoZENNEDEX", "DefaultMotor"))
                    SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", (int)(0.95 * GetInt("ControlAlgoZENNEDEX", "T13Count")));
                else
                {
                    // Other motors keep a fixed margin of 100 counts once 5 % of the count exceeds
                    // 100, otherwise 5 %. For example, count 1199 gives 59, so max is
                    // (int)(0.95*1199) = 1139; count 2399 gives 119 > 100, so max is 2299.
                    if (((int)(0.05 * GetInt("ControlAlgoZENNEDEX", "T13Count")) > 100))
                    {
                        SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", GetInt("ControlAlgoZENNEDEX", "T13Count") - 100);
                    }
                    else
                    {
                        SetV("ControlAlgoZENNEDEX", "DUTY_CYCLE_MAX", (int)(0.95 * GetInt("ControlAlgoZENNEDEX", "T13Count")));
                    }
                }
            }
            // Frequency squared times 10^6 divided by 384, truncated. For example, 20 kHz gives
            // 400e6/384 = 1041666, formatted as eight hex digits "0x000FE502".
            SetV("ControlAlgoZENNEDEX", "COMMUTATION_HEX", (int)((Math.Pow(GetFloat("ControlAlgoZENNEDEX", "PWMFrequencyVal"),2)) * (Math.Pow(10, 6)) / 384));
            SetV("ControlAlgoZENNEDEX", "COMMUTATION_ANGLE", "0x" + GetInt("ControlAlgoZENNEDEX", "COMMUTATION_HEX").ToString("X8"));
            // Below NomSpeedVal 30000 the resolution is 4800/count. From 30000 up it is the larger
            // of 4800/count and NomSpeedVal/30000. For example, 60000 with count 1199 compares
            // 4.003 against 2.0 and keeps 4.003. These divisions are done in double, unlike
            // GUI_SPEED_SCALE.
            if (GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") < 30000)
            {
                SetV("ControlAlgoZENNEDEX", "SpeedRes", 4800 / ((double)(GetInt("ControlAlgoZENNEDEX", "T13Count"))));
            }
            else if ((4800 / (double)(GetInt("ControlAlgoZENNEDEX", "T13Count")) < (GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / 30000.0)))
            {
                SetV("ControlAlgoZENNEDEX", "SpeedRes", GetInt("ControlAlgoZENNEDEX", "NomSpeedVal") / 30000.0);
            }
            else
            {
                SetV("ControlAlgoZENNEDEX", "SpeedRes", 4800 / ((double)(GetInt("ControlAlgoZENNEDEX", "T13Count"))));
            }
            // Republishes each one-hot integer flag as a boolean for the eight technique and
            // commutation combinations. ENABLE_PREPOSITIONING stays the 0/1 integer.
            SetV("ControlAlgoZENNEDEX", "V_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "VCH") == 1));
            SetV("ControlAlgoZENNEDEX", "V_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "VCB") == 1));
            SetV("ControlAlgoZENNEDEX", "S_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "SCH") == 1));
            SetV("ControlAlgoZENNEDEX", "S_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "SCB") == 1));
            SetV("ControlAlgoZENNEDEX", "C_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "CCH") == 1));
            SetV("ControlAlgoZENNEDEX", "C_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "CCB") == 1));
            SetV("ControlAlgoZENNEDEX", "SC_Ctrl_Hall", (GetInt("ControlAlgoZENNEDEX", "SCCH") == 1));
            SetV("ControlAlgoZENNEDEX", "SC_Ctrl_Bemf", (GetInt("ControlAlgoZENNEDEX", "SCCB") == 1));
            SetV("ControlAlgoZENNEDEX", "ENABLE_PREPOSITIONING", (GetInt("ControlAlgoZENNEDEX", "Prepositioning")));
            

            // Placed last so Common's PI update runs after every value above has been written.
            common.PI_Update();
        }

         /// <summary>
        /// This method is used to update  tooltip
        /// </summary>
        private void CA_ToolTip()
        {
           
        }
        #endregion
    }
}
