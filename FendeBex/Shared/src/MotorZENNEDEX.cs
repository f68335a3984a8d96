/*
 * Runs a configuration page for motor records kept in the BLDCMotor table. OnControlEvent passes
 * every control event to OnShowMotor, which reacts to the named control, rebuilds an empty motor
 * list and then redraws the page from the page variables. Those page variables are the shared
 * state: edits are checked and stored there, AssignMotorData reads them into a 55-field row for
 * insert or update, and DisplayMotorData copies a stored row back into them and into the text
 * boxes. DefMotorOption and UserMotorOption switch between browsing stored motors in the combo
 * list and entering a new motor under a typed name, and IsDefaultMotor decides whether a browsed
 * motor's fields are locked.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.UIControls;

namespace FendeBex
{
    /// <summary>
    /// Configuration page for BLDC motor records stored in the BLDCMotor table. The page variables
    /// hold the record being edited.
    /// </summary>
    public class MotorZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Passed as the table argument to every row call in this class, and used as the prefix of
        /// the name that optUserMotor generates. The empty-table branch after the switch writes the
        /// literal "BLDCMotor1" instead of using this constant, so the two spellings have to be
        /// changed together or generated names will get different prefixes.
        /// </summary>
        const string BLDCMotorTable = "BLDCMotor";

        /// <summary>
        /// Sets ModuleName, which the catch handler at the end of OnShowMotor uses as the caption
        /// of its error box. Nothing else is set up here; the list, the mode variables and the
        /// layout are all filled on the first event that reaches OnShowMotor.
        /// </summary>
        public MotorZENNEDEX()
        {
            ModuleName = "MotorZENNEDEX";
        }

        /// <summary>
        /// Every control event goes to OnShowMotor, and an empty string is always returned.
        /// </summary>
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // eventType is passed on but pageName is not, so a control gets the same handling
            // whichever page raised the event. Any exception thrown inside OnShowMotor's try block
            // is shown there in a message box, so this method still returns the empty string after
            // such a failure.
            OnShowMotor(ctrlName, eventType, data);
            return "";
        }
      
        /// <summary>
        /// The override ignores varName and does not call the base method, so a PutVar request for
        /// this page changes no control. The controls are written only by OnShowMotor and
        /// DisplayMotorData.
        /// </summary>
        public override void PutVar(string varName)
        {
            return;
        }

        /// <summary>
        /// The work runs in three steps inside one try block. First the switch reacts to ctrlName,
        /// then the check after it rebuilds an empty combo list, and last the layout code sets
        /// visibility, enabled state, tooltips and height from DefMotorOption, UserMotorOption and
        /// HallSensorUpdate. A case that returns early, such as a failed range check, a refused
        /// Hall pattern or a duplicate add, skips both later steps, so the page keeps its previous
        /// layout for that event.
        /// </summary>
        public void OnShowMotor(string ctrlName, string eventType, object data)
        {
            // Shared by the cases that read the table. Each of them fills it again before reading
            // it, so no contents carry over from one case or one call to the next.
            string[,] rows = null;
            DBReturnCodes rc;
        
            try
            {               
            // A control name that has no case here goes to default, and the list check and full
            // redraw below still run. Events from controls without their own case therefore still
            // refresh the page.
            switch (ctrlName)
            {
                case "CbMotorManufacturer":
                    // DisplayMotorData throws ApplicationException when the selected name has no
                    // row; the catch below handles a name that is still listed but no longer in
                    // the table.
                    try
                    {
                        // The row is loaded before MotorMakeUser changes, so if the load throws,
                        // MotorMakeUser still names the previous motor. Only ApplicationException
                        // is caught here. Other exceptions, such as an index error from a row with
                        // too few fields, reach the outer handler and skip the redraw for this
                        // event.
                        DisplayMotorData(data.ToString());
                        this.SetV("MotorMakeUser", data);
                    }
                    catch (ApplicationException ex)
                    {                       
                        //Check for zero rows in BLDC Motor table
                        rows = this.GetRows(BLDCMotorTable);
                        // An empty table leaves nothing to fall back on, so the missing name is
                        // kept and the empty-list handling after the switch takes over.
                        if (rows.Length == 0)
                            break;
                        else
                        {                        
                            MessageBox.Show("Motor record not found, maybe the motor record deleted from other project", "Motor Record not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Falls back to the motor named by DefaultMotor1 and drops the missing
                            // name from the list, so it cannot be picked again.
                            this.SetV("MotorMakeUser", this.GetString("DefaultMotor1"));
                            // If this second load also throws, the exception leaves the inner
                            // catch block and the outer handler reports it. In that case the
                            // missing name is not removed from the list on the next line, and
                            // MotorMakeUser already holds the fallback name.
                            DisplayMotorData(this.GetString("MotorMakeUser"));
                            this.ComboBox("CbMotorManufacturer").Items.Remove(data.ToString());
                            break;
                        }
                    }
                    // Reached only after a successful load. Both paths through the catch block
                    // leave the switch through their own break.
                    break; 
                case "optUserMotor":
                    //To enable New Motor to set parameters for new motor
                    this.SetV("UserMotorOption", 1);
                    this.SetV("DefMotorOption", 0);
                    // The new motor gets a generated name: the table name plus the row count plus
                    // one, for example 4 rows give "BLDCMotor5". The previous selection is saved
                    // in MotorMakeOld so that optDefaultMotor can return to it.
                    int MotorRows = GetRowCount(BLDCMotorTable) + 1;
                    this.SetV("MotorMakeOld", this.GetString("MotorMakeUser"));
                    // The generated name is not checked against the table here. A clash shows up
                    // only when btnAddtoDB inserts and gets DuplicateRow. The field variables keep
                    // the previous motor's values, and the user-mode redraw copies them into the
                    // text boxes, so the new motor starts as a copy of the one that was selected.
                    this.SetV("MotorMakeUser", BLDCMotorTable + MotorRows.ToString() );
                    break;
                case "optDefaultMotor":
                    rows = this.GetRows(BLDCMotorTable);
                    // The list is rebuilt from column 0 of each table row, so names added or
                    // deleted elsewhere are picked up when the user returns to stored motors.
                    this.ComboBox("CbMotorManufacturer").Items.Clear();
                    // GetUpperBound(0) is -1 for an empty table, so the loop adds nothing; the
                    // combo is cleared before the empty check, which leaves it empty and triggers
                    // the handling after the switch.
                    for ( int count=0; count<= rows.GetUpperBound(0); count++)
                         this.ComboBox("CbMotorManufacturer").Items.Add(rows[count,0]);
                    if (rows.Length == 0)
                        break;
                    // When rows exist, the page goes back to stored-motor mode and to the name
                    // that optUserMotor saved in MotorMakeOld, dropping any name typed in
                    // user-motor mode.
                    this.SetV("UserMotorOption",0);
                    this.SetV("DefMotorOption",1);
                    this.SetV("MotorMakeUser", this.GetString("MotorMakeOld") );
                    // If no row matches MotorMakeOld, DisplayMotorData throws and the outer
                    // handler shows the message. The option variables have already been switched,
                    // but the redraw that would show the switch does not run for this event.
                    DisplayMotorData(this.GetString("MotorMakeUser"));
                    break;
                case "txtMotormake":
                    // The typed name is stored without any check. A name already in the table is
                    // refused only when btnAddtoDB is pressed and InsertRow reports DuplicateRow.
                    this.SetV("MotorMakeUser", data);  
                    break;
                case "txtMotorType":
                    // Free text with no range check, stored as typed. It becomes field 1 of a
                    // stored row and is one of the fields compared in the duplicate check after
                    // the switch.
                    this.SetV("MotorType", data);
                    break;
                case "txtNominalVoltage":
                    // When a value fails the range check the method returns at once, so the layout
                    // refresh at the end of the method does not run for that event.
                    if (!ValidateMinMax(this.GetInt("NomVoltMin"), this.GetInt("NomVoltMax"), data, ctrlName, "NomVoltage"))
                    {
                        // The message reads the limits again from the same page variables the
                        // check used, so it always shows the range that was applied. The value
                        // that failed is not stored, and the variable keeps its last accepted
                        // value.
                        MessageBox.Show("Enter Value with in Range [" + this.GetInt("NomVoltMin") + " - " + this.GetInt("NomVoltMax") + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("NomVoltage", data);
                    // Voltage, speed, pole pairs, resistance and inductance raise PIUpdate;
                    // torque, current and the constants do not.
                    this.SetV("PIUpdate", 1);
                    // CPGlbVarGUI is raised only by the voltage and speed cases. Pole pairs,
                    // resistance and inductance raise PIUpdate alone.
                    this.SetV("CPGlbVarGUI", 1);
                    break;
                case "txtNominalSpeed":
                    if (!ValidateMinMax(this.GetInt("NomSpeedMin"), this.GetInt("NomSpeedMax"), data, ctrlName, "NomSpeed"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetInt("NomSpeedMin") + " - " + this.GetInt("NomSpeedMax") + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("NomSpeed", data);
                    this.SetV("PIUpdate", 1);
                    this.SetV("CPGlbVarGUI", 1);
                    break;
                case "txtNominalTorque":
                    // Voltage, speed and pole pairs use integer limits from GetInt. Torque,
                    // current, the two constants, resistance, inductance and the time constant use
                    // GetFloat, and inertia uses GetDouble. AssignMotorData and the duplicate
                    // comparison read the stored values with the same split, so a field moved
                    // between these types must change in all three places.
                    if (!ValidateMinMax(this.GetFloat("NomTorqueMin"), this.GetFloat("NomTorqueMax"), data, ctrlName, "NomTorque"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("NomTorqueMin") + " - " + this.GetFloat("NomTorqueMax") + "] Nm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("NomTorque", data);
                    break;
                case "txtNominalCurrent":
                    if (!ValidateMinMax(this.GetFloat("NomCurrentMin"), this.GetFloat("NomCurrentMax"), data, ctrlName, "NomCurrent"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("NomCurrentMin") + " - " + this.GetFloat("NomCurrentMax") + "] A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("NomCurrent", data);
                    break;
                case "txtPolePairs":
                    if (!ValidateMinMax(this.GetInt("PPMin"), this.GetInt("PPMax"), data, ctrlName, "PolePairs"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetInt("PPMin") + " - " + this.GetInt("PPMax") + "] ", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("PolePairs", data);
                    this.SetV("PIUpdate", 1);
                    break;
                case "txtTorqueConstant":
                    if (!ValidateMinMax(this.GetFloat("TorqueCMin"), this.GetFloat("TorqueCMax"), data, ctrlName, "TorqueConstant"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("TorqueCMin") + " - " + this.GetFloat("TorqueCMax") + "] Nm/A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("TorqueConstant", data);
                    break;
                case "txtPhaseResistance":
                    if (!ValidateMinMax(this.GetFloat("ResMin"), this.GetFloat("ResMax"), data, ctrlName, "PhaseResistance"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("ResMin") + " - " + this.GetFloat("ResMax") + "] Ohm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("PhaseResistance", data);
                    this.SetV("PIUpdate", 1);
                    break;
                case "txtPhaseInductance":
                    if (!ValidateMinMax(this.GetFloat("IndMin"), this.GetFloat("IndMax"), data, ctrlName, "PhaseInductance"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("IndMin") + " - " + this.GetFloat("IndMax") + "] mH", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("PhaseInductance", data);
                    this.SetV("PIUpdate", 1);
                    break;
                case "txtBEMFConstant":
                    if (!ValidateMinMax(this.GetFloat("BEMFCMin"), this.GetFloat("BEMFCMax"), data, ctrlName, "BEMFConstant"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("BEMFCMin") + " - " + this.GetFloat("BEMFCMax") + "] V/rad/s", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("BEMFConstant", data);
                    break;
                case "txtMechTimeConstant":
                    if (!ValidateMinMax(this.GetFloat("MTCMin"), this.GetFloat("MTCMax"), data, ctrlName, "MechTimeConstant"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetFloat("MTCMin") + " - " + this.GetFloat("MTCMax") + "] s", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("MechTimeConstant", data);
                    break;
                case "txtMInertia":
                    if (!ValidateMinMax(this.GetDouble("MInertiaMin"), this.GetDouble("MInertiaMax"), data, ctrlName, "MInertia"))
                    {
                        MessageBox.Show("Enter Value with in Range [" + this.GetDouble("MInertiaMin") + " - " + this.GetDouble("MInertiaMax") + "] Nm*s^2", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("MInertia", data);
                    break;
                // The 18 COUT boxes, 60_1 to 62_6, map in that order onto fields 13 to 30 of a
                // stored row, through the Gb variable each case writes.
                case "txtCOUT60_1":
                    // Each commutation bit accepts only 0 or 1 and is stored under a variable with
                    // the same name plus the Gb suffix.
                    if (!ValidateMinMax( 0,1, data, ctrlName, "COUT60_1Gb"))
                    {
                        // All 36 bit boxes show this same text, so the message does not say which
                        // box was refused. Each case passes its own Gb variable name to the check.
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // Only the variable is written. The value reaches the table when
                    // AssignMotorData next builds a row for btnAddtoDB, btnUpdatetoDB or the
                    // duplicate path.
                    this.SetV("COUT60_1Gb", data);
                    break;
                case "txtCOUT60_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT60_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT60_2Gb", data);
                    break;
                case "txtCOUT60_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT60_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT60_3Gb", data);
                    break;
                case "txtCOUT60_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT60_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT60_4Gb", data);
                    break;
                case "txtCOUT60_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT60_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT60_5Gb", data);
                    break;
                case "txtCOUT60_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT60_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT60_6Gb", data);
                    break;
                case "txtCOUT61_1":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_1Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_1Gb", data);
                    break;
                case "txtCOUT61_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_2Gb", data);
                    break;
                case "txtCOUT61_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_3Gb", data);
                    break;
                case "txtCOUT61_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_4Gb", data);
                    break;
                case "txtCOUT61_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_5Gb", data);
                    break;
                case "txtCOUT61_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT61_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT61_6Gb", data);
                    break;
                case "txtCOUT62_1":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_1Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_1Gb", data);
                    break;
                case "txtCOUT62_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_2Gb", data);
                    break;
                case "txtCOUT62_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_3Gb", data);
                    break;
                case "txtCOUT62_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_4Gb", data);
                    break;
                case "txtCOUT62_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_5Gb", data);
                    break;
                case "txtCOUT62_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "COUT62_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("COUT62_6Gb", data);
                    break;
                // The 18 CC boxes, 60_1 to 62_6, follow the same check-then-store pattern as the
                // COUT boxes and map onto fields 31 to 48 of a stored row.
                case "txtCC60_1":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_1Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_1Gb", data);
                    break;
                case "txtCC60_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_2Gb", data);
                    break;
                case "txtCC60_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_3Gb", data);
                    break;
                case "txtCC60_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_4Gb", data);
                    break;
                case "txtCC60_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_5Gb", data);
                    break;
                case "txtCC60_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC60_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC60_6Gb", data);
                    break;
                case "txtCC61_1":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_1Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_1Gb", data);
                    break;
                case "txtCC61_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_2Gb", data);
                    break;
                case "txtCC61_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_3Gb", data);
                    break;
                case "txtCC61_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_4Gb", data);
                    break;
                case "txtCC61_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_5Gb", data);
                    break;
                case "txtCC61_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC61_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC61_6Gb", data);
                    break;
                case "txtCC62_1":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_1Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_1Gb", data);
                    break;
                case "txtCC62_2":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_2Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_2Gb", data);
                    break;
                case "txtCC62_3":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_3Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_3Gb", data);
                    break;
                case "txtCC62_4":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_4Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_4Gb", data);
                    break;
                case "txtCC62_5":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_5Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_5Gb", data);
                    break;
                case "txtCC62_6":
                    if (!ValidateMinMax(0, 1, data, ctrlName, "CC62_6Gb"))
                    {
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    this.SetV("CC62_6Gb", data);
                    break;
                case "txtHall1":
                    // Only the six three-bit patterns other than 000 and 111 are accepted.
                    // Rejected input is overwritten in the text box with the last accepted value
                    // for that step.
                    if (data.ToString() == "001")
                        this.SetV("HallPattern1Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern1Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern1Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern1Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern1Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern1Gb", data);
                    else
                    {
                        // The box is reset before the message box opens, so the old pattern is
                        // already visible while the warning is shown. HallPattern1Gb is not
                        // changed.
                        this.TextBox("txtHall1").Text = this.GetString("HallPattern1Gb");
                        MessageBox.Show("Enter Valid Hall Pattern", "Enter Valid Hall Pattern", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    break;
                case "txtHall2":
                    // Each step is checked on its own, so the same pattern can be accepted in two
                    // or more of the six steps. The comparison is exact string equality, so input
                    // such as "1" or " 001" is refused.
                    if (data.ToString() == "001") 
                        this.SetV("HallPattern2Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern2Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern2Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern2Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern2Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern2Gb", data);
                    else
                    {                      
                        this.TextBox("txtHall2").Text = this.GetString("HallPattern2Gb");
                        MessageBox.Show("Enter Valid data either '1' or '0'", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);                       
                        return;
                    }
                    break;
                case "txtHall3":
                    if (data.ToString() == "001")
                        this.SetV("HallPattern3Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern3Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern3Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern3Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern3Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern3Gb", data);
                    else
                    {
                        this.TextBox("txtHall3").Text = this.GetString("HallPattern3Gb");
                        MessageBox.Show("Enter Valid data either '1' or '0'", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    break;
                case "txtHall4":
                    if (data.ToString() == "001")
                        this.SetV("HallPattern4Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern4Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern4Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern4Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern4Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern4Gb", data);
                    else
                    {
                        this.TextBox("txtHall4").Text = this.GetString("HallPattern4Gb");
                        MessageBox.Show("Enter Valid data either '1' or '0'", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    break;
                case "txtHall5":
                    if (data.ToString() == "001")
                        this.SetV("HallPattern5Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern5Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern5Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern5Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern5Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern5Gb", data);
                    else 
                    {
                        this.TextBox("txtHall5").Text = this.GetString("HallPattern5Gb");
                        MessageBox.Show("Enter Valid data either '1' or '0'", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    break;
                // The sixth Hall step ends the Hall cases. The six pattern variables become fields
                // 49 to 54 of a stored row.
                case "txtHall6":
                    if (data.ToString() == "001")
                        this.SetV("HallPattern6Gb", data);
                    else if (data.ToString() == "101")
                        this.SetV("HallPattern6Gb", data);
                    else if (data.ToString() == "100")
                        this.SetV("HallPattern6Gb", data);
                    else if (data.ToString() == "110")
                        this.SetV("HallPattern6Gb", data);
                    else if (data.ToString() == "010")
                        this.SetV("HallPattern6Gb", data);
                    else if (data.ToString() == "011")
                        this.SetV("HallPattern6Gb", data);
                    else
                    {
                        this.TextBox("txtHall6").Text = this.GetString("HallPattern6Gb");
                        MessageBox.Show("Enter Valid data either '1' or '0'" , "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    break;
                case "btnAddtoDB": //To Add
                    //Check the same name exists or not
                    rc = this.InsertRow(BLDCMotorTable, this.GetString("MotorMakeUser"), AssignMotorData(), false);
                    // Only DuplicateRow stops the add; any other failure code still adds the name
                    // to the list and loads it.
                    if (rc != DBReturnCodes.OK)
                    {
                        if (rc == DBReturnCodes.DuplicateRow)
                        {
                            // The name is taken as the key, so a duplicate is refused here and the
                            // user must choose another name.
                            MessageBox.Show("Motor with the same name already exists, please enter different name", "Duplicate Record found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // The new name is appended to the list and selected. Reading it back through
                    // DisplayMotorData makes the boxes show the values as stored, and when no row
                    // was written, that call throws to the outer handler before the mode switch
                    // below.
                    this.ComboBox("CbMotorManufacturer").Items.Add(this.GetString("MotorMakeUser"));
                    this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                    DisplayMotorData(this.GetString("MotorMakeUser"));
                    // The page returns to stored-motor mode, so the redraw below shows the combo
                    // list and hides the name box. It also locks the fields if IsDefaultMotor
                    // reports the new name as a default row.
                    this.SetV("UserMotorOption", 0);
                    this.SetV("DefMotorOption", 1);               
                    break;
                case "btnUpdatetoDB": //Update existing table
                    // Overwrites the row for the current name with all 55 fields built from the
                    // page variables. The list, the mode and the boxes are left as they are, so
                    // only the usual redraw follows.
                    rc = this.UpdateRow(BLDCMotorTable, this.GetString("MotorMakeUser"), AssignMotorData());
                    break;
                case "btnExportToFile":
                    // Nothing happens in the switch for this button. Only the list check and the
                    // redraw below run.
                    break;
                case "ChkboxHallSensor":
                    // The text form of the checkbox value decides this; only "True" turns the Hall
                    // section on.
                    if (data.ToString() == "True")
                        this.SetV("HallSensorUpdate", 1);
                    else
                        this.SetV("HallSensorUpdate", 0);
                    break;
                case "btnImportFromFile":
                    // The list is rebuilt from the table, and the current name is selected and
                    // loaded again, so a row changed outside this page is shown afresh. If that
                    // name is no longer in the table, DisplayMotorData throws and the outer
                    // handler reports it.
                    rows = this.GetRows(BLDCMotorTable);
                    this.ComboBox("CbMotorManufacturer").Items.Clear();
                    for (int count = 0; count <= rows.GetUpperBound(0); count++)
                        this.ComboBox("CbMotorManufacturer").Items.Add(rows[count, 0]);
                    this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                    DisplayMotorData(this.GetString("MotorMakeUser"));
                    break;
                case "btnDelfromDB":
                    rows = this.GetRows(BLDCMotorTable);
                    // GetLength(0) counts the rows of the two-dimensional array, so the check
                    // compares the row count with 1.
                    if (rows.GetLength(0) == 1)
                        MessageBox.Show("Motor Record cann't be deleted completely");
                    else
                    {
                        // Deletes the row keyed by the current name. This case does not check
                        // whether that name is a default row; for default rows the redraw below
                        // hides this button.
                        this.DeleteRow(BLDCMotorTable, this.GetString("MotorMakeUser"));
                        // After the delete, the selection moves to the fixed name "MAXON", and
                        // that row is then loaded.
                        this.SetV("MotorMakeUser", "MAXON");
                        rows = this.GetRows(BLDCMotorTable);
                        this.ComboBox("CbMotorManufacturer").Items.Clear();
                        for (int count = 0; count <= rows.GetUpperBound(0); count++)
                            this.ComboBox("CbMotorManufacturer").Items.Add(rows[count, 0]);
                        this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                        // If no row named "MAXON" remains, this load throws and the outer handler
                        // shows the message after the list has already been rebuilt.
                        DisplayMotorData(this.GetString("MotorMakeUser"));
                    }
                    break;
                default:
                    break;
             }
            // An empty combo list after the switch means no motor names are loaded; the table is
            // read to decide between starting a new user motor and restoring the list.
            if (this.ComboBox("CbMotorManufacturer").Items.Count == 0)
            {
                rows = this.GetRows(BLDCMotorTable);
                // With no rows at all the page switches to user-motor entry under a generated
                // name, so a first record can be added.
                if (rows.Length == 0)
                {
                    // After this message, the redraw fills the boxes from whatever the page
                    // variables hold, because no row exists to read.
                    MessageBox.Show("No Motor records Found... Add motor data to database");
                    this.SetV("UserMotorOption", 1);
                    this.SetV("DefMotorOption", 0);
                    this.SetV("MotorMakeUser", "BLDCMotor1");
                }
                else
                {
                    // The list is filled from column 0 of each row before the insert attempt, so
                    // the combo is no longer empty on the next event and this block is not entered
                    // again.
                    this.ComboBox("CbMotorManufacturer").Items.Clear();
                    for (int count = 0; count <= rows.GetUpperBound(0); count++)
                        this.ComboBox("CbMotorManufacturer").Items.Add(rows[count,0]);    
                    // With an empty combo list but rows in the table, the current motor is offered
                    // as a new record; a DuplicateRow result means a row with this name already
                    // exists and its contents decide what happens next.
                    rc = this.InsertRow(BLDCMotorTable, this.GetString("MotorMakeUser"), AssignMotorData(), false);
                    if (rc == DBReturnCodes.DuplicateRow)
                    {
                        string[] OldMotorData;
                        // Reads the stored row for the same name so its fields 1 to 12 can be
                        // compared with the values now held in the page variables.
                        OldMotorData = this.GetRow(BLDCMotorTable, this.GetString("MotorMakeUser"));
                        string[] NewMotorData;
                        // Only 13 slots are built, enough for the name and the twelve ratings that
                        // are compared. Slot 0 is filled, but the loop below starts at 1, so the
                        // name itself is never compared.
                        NewMotorData = new string[13];
                        NewMotorData[0] = this.GetString("MotorMakeUser");
                        NewMotorData[1] = this.GetString("MotorType"); ;
                        // The integer ratings are written with plain ToString, the same way
                        // AssignMotorData writes them, so a row stored by this class compares
                        // equal for these fields when the values match.
                        NewMotorData[2] = this.GetInt("NomVoltage").ToString();
                        NewMotorData[3] = this.GetInt("NomSpeed").ToString();
                        NewMotorData[4] = this.GetInt("PolePairs").ToString();
                        // Decimal commas are turned into points so the text matches a row stored
                        // in invariant format; AssignMotorData writes these same fields through
                        // Utility.GetNumInInvariantCulture.
                        NewMotorData[5] = this.GetFloat("NomCurrent").ToString().Replace(',','.');
                        NewMotorData[6] = this.GetFloat("NomTorque").ToString().Replace(',', '.');
                        NewMotorData[7] = this.GetFloat("PhaseResistance").ToString().Replace(',', '.');
                        NewMotorData[8] = this.GetFloat("PhaseInductance").ToString().Replace(',', '.');
                        NewMotorData[9] = this.GetFloat("BEMFConstant").ToString().Replace(',', '.');
                        NewMotorData[10] = this.GetFloat("TorqueConstant").ToString().Replace(',', '.');
                        NewMotorData[11] = this.GetDouble("MInertia").ToString().Replace(',', '.');
                        NewMotorData[12] = this.GetFloat("MechTimeConstant").ToString().Replace(',', '.');
                        int flag;
                        // flag records whether any compared field differs. It is set at the first
                        // difference, but the loop still runs to index 12.
                        flag = 0;
                        // Only the name, type and eleven ratings (indices 1 to 12) are compared;
                        // commutation bits and Hall patterns in fields 13 to 54 are not part of
                        // this check, so a record differing only there counts as identical.
                        for (int count = 1; count <= 12; count++)
                        {
                            // If the stored row has fewer than 13 fields, the indexing throws and
                            // the outer handler reports it before any choice is offered.
                            if (NewMotorData[count] != OldMotorData[count])
                                flag = 1;
                        }
                        if (flag == 1)
                        {
                            // Yes keeps the name and replaces the stored data with the data on the
                            // page. No leaves the stored row untouched and keeps the page in
                            // user-motor mode.
                            if (DialogResult.Yes == MessageBox.Show("Motor with the same name but with different data set exists, Do you want to overwrite it?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                // The last argument true is passed here, after the user agreed to
                                // overwrite, whereas the plain add path passes false and treats
                                // DuplicateRow as a refusal.
                                rc = this.InsertRow(BLDCMotorTable, this.GetString("MotorMakeUser"), AssignMotorData(), true);
                                // After the overwrite, the name is added to the list, selected and
                                // read back, and the page returns to stored-motor mode.
                                this.ComboBox("CbMotorManufacturer").Items.Add(this.GetString("MotorMakeUser"));
                                this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                                DisplayMotorData(this.GetString("MotorMakeUser"));
                                this.SetV("UserMotorOption", 0);
                                this.SetV("DefMotorOption", 1);
                            }
                            else
                            {
                                // Staying in user-motor mode shows the name box again, so another
                                // name can be typed and then added with btnAddtoDB.
                                MessageBox.Show("Change the Motor Make name");
                                this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                                this.SetV("UserMotorOption", 1);
                                this.SetV("DefMotorOption", 0);
                            }
                            flag = 0;
                        }
                        else
                        {
                            // All compared fields match, so nothing is written. Loading the stored
                            // row also replaces any commutation bits or Hall patterns in the page
                            // variables with the stored ones, because DisplayMotorData copies
                            // every field.
                            this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                            DisplayMotorData(this.GetString("MotorMakeUser"));
                            this.SetV("UserMotorOption", 0);
                            this.SetV("DefMotorOption", 1);
                        }
                    }
                    else
                    {
                        // This branch is reached for any result other than DuplicateRow, and the
                        // row is inserted again with the last argument set to true.
                        rc = this.InsertRow(BLDCMotorTable, this.GetString("MotorMakeUser"), AssignMotorData(), true);
                        // The name is added to the list after this insert whatever code it
                        // returned, and it is then read back and shown in stored-motor mode.
                        this.ComboBox("CbMotorManufacturer").Items.Add(this.GetString("MotorMakeUser"));
                        this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                        DisplayMotorData(this.GetString("MotorMakeUser"));
                        this.SetV("UserMotorOption", 0);
                        this.SetV("DefMotorOption", 1);
                    }
                }                
            }
                // Runs for every event that did not return early, so the combo selection always
                // follows MotorMakeUser, even in user-motor mode where the combo is hidden.
                this.ComboBox("CbMotorManufacturer").Value = this.GetString("MotorMakeUser");
                // The radio buttons and the name box are refreshed from the option variables on
                // every event that reaches this point, whichever control raised it.
                this.RadioButton("optDefaultMotor").Value = this.GetInt("DefMotorOption") == 1 ? true : false;
                this.RadioButton("optUserMotor").Value = this.GetInt("UserMotorOption") == 1 ? true : false;                
            this.TextBox("txtMotormake").Text = this.GetString("MotorMakeUser");
            // Only DefMotorOption picks the branch. UserMotorOption drives just its radio button,
            // so if both hold 1, the stored-motor layout is used.
            if (this.GetInt("DefMotorOption") == 1)
            {
                // Stored-motor mode shows the list and the import and export buttons and hides the
                // name box. The rest depends on whether the selected row is a default one.
                this.ComboBox("CbMotorManufacturer").Visible = true;
                this.TextBox("txtMotormake").Visible = false;
                this.Button("btnExportToFile").Visible = true;
                this.Button("btnImportFromFile").Visible = true;               
                // Rows returned as defaults are read-only in this page: editing fields and the
                // add, update and delete buttons are hidden or disabled for them.
                if (IsDefaultMotor(this.GetString("MotorMakeUser")))
                {
                    this.Button("btnUpdatetoDB").Visible = false;
                    this.Button("btnDelfromDB").Visible = false;
                    this.Button("btnAddtoDB").Visible = false;                    
                    this.TextBox("txtMotorType").Enabled = false;
                    this.TextBox("txtNominalVoltage").Enabled = false;
                    this.TextBox("txtNominalSpeed").Enabled = false;
                    this.TextBox("txtPolePairs").Enabled = false;
                    this.TextBox("txtNominalCurrent").Enabled = false;
                    this.TextBox("txtNominalTorque").Enabled = false;
                    this.TextBox("txtPhaseResistance").Enabled = false;
                    this.TextBox("txtPhaseInductance").Enabled = false;
                    this.TextBox("txtBEMFConstant").Enabled = false;
                    this.TextBox("txtTorqueConstant").Enabled = false;
                    this.TextBox("txtMInertia").Enabled = false;
                    this.TextBox("txtMechTimeConstant").Enabled = false;
                    this.CheckBox("ChkboxHallSensor").Enabled = false;
                    this.TextBox("txtCOUT60_6").Enabled = false;
                    this.TextBox("txtCOUT60_5").Enabled = false;
                    this.TextBox("txtCOUT60_4").Enabled = false;
                    this.TextBox("txtCOUT60_3").Enabled = false;
                    this.TextBox("txtCOUT60_2").Enabled = false;
                    this.TextBox("txtCOUT60_1").Enabled = false;
                    this.TextBox("txtCOUT61_6").Enabled = false;
                    this.TextBox("txtCOUT61_5").Enabled = false;
                    this.TextBox("txtCOUT61_4").Enabled = false;
                    this.TextBox("txtCOUT61_3").Enabled = false;
                    this.TextBox("txtCOUT61_2").Enabled = false;
                    this.TextBox("txtCOUT61_1").Enabled = false;
                    this.TextBox("txtCOUT62_6").Enabled = false;
                    this.TextBox("txtCOUT62_5").Enabled = false;
                    this.TextBox("txtCOUT62_4").Enabled = false;
                    this.TextBox("txtCOUT62_3").Enabled = false;
                    this.TextBox("txtCOUT62_2").Enabled = false;
                    this.TextBox("txtCOUT62_1").Enabled = false;
                    this.TextBox("txtCC60_6").Enabled = false;
                    this.TextBox("txtCC60_5").Enabled = false;
                    this.TextBox("txtCC60_4").Enabled = false;
                    this.TextBox("txtCC60_3").Enabled = false;
                    this.TextBox("txtCC60_2").Enabled = false;
                    this.TextBox("txtCC60_1").Enabled = false;
                    this.TextBox("txtCC61_6").Enabled = false;
                    this.TextBox("txtCC61_5").Enabled = false;
                    this.TextBox("txtCC61_4").Enabled = false;
                    this.TextBox("txtCC61_3").Enabled = false;
                    this.TextBox("txtCC61_2").Enabled = false;
                    this.TextBox("txtCC61_1").Enabled = false;
                    this.TextBox("txtCC62_6").Enabled = false;
                    this.TextBox("txtCC62_5").Enabled = false;
                    this.TextBox("txtCC62_4").Enabled = false;
                    this.TextBox("txtCC62_3").Enabled = false;
                    this.TextBox("txtCC62_2").Enabled = false;
                    this.TextBox("txtCC62_1").Enabled = false;
                    this.TextBox("txtHall1").Enabled = false;
                    this.TextBox("txtHall2").Enabled = false;
                    this.TextBox("txtHall3").Enabled = false;
                    this.TextBox("txtHall4").Enabled = false;
                    this.TextBox("txtHall5").Enabled = false;
                    this.TextBox("txtHall6").Enabled = false;
                    // Only the twelve rating boxes get the explanatory tooltip. The checkbox, the
                    // 36 bit boxes and the six Hall boxes are disabled without one.
                    this.TextBox("txtMotorType").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtNominalVoltage").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtNominalSpeed").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtPolePairs").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtNominalCurrent").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtNominalTorque").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtPhaseResistance").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtPhaseInductance").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtBEMFConstant").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtTorqueConstant").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtMInertia").ToolTip = "Disabled as default motor is selected";
                    this.TextBox("txtMechTimeConstant").ToolTip = "Disabled as default motor is selected";
                }
                else
                {
                    // For a stored row that is not a default one, update and delete are offered
                    // and add stays hidden; the add button is shown only in user-motor mode below.
                    this.Button("btnUpdatetoDB").Visible = true;
                    this.Button("btnDelfromDB").Visible = true;
                    this.Button("btnAddtoDB").Visible = false;                                      
                    // Every control that is disabled for default rows is enabled again here, so
                    // moving from a default row to any other row unlocks the page.
                    this.TextBox("txtMotorType").Enabled = true;
                    this.TextBox("txtNominalVoltage").Enabled = true;
                    this.TextBox("txtNominalSpeed").Enabled = true;
                    this.TextBox("txtPolePairs").Enabled = true;
                    this.TextBox("txtNominalCurrent").Enabled = true;
                    this.TextBox("txtNominalTorque").Enabled = true;
                    this.TextBox("txtPhaseResistance").Enabled = true;
                    this.TextBox("txtPhaseInductance").Enabled = true;
                    this.TextBox("txtBEMFConstant").Enabled = true;
                    this.TextBox("txtTorqueConstant").Enabled = true;
                    this.TextBox("txtMInertia").Enabled = true;
                    this.TextBox("txtMechTimeConstant").Enabled = true;
                    this.CheckBox("ChkboxHallSensor").Enabled = true;
                    this.TextBox("txtCOUT60_6").Enabled = true;
                    this.TextBox("txtCOUT60_5").Enabled = true;
                    this.TextBox("txtCOUT60_4").Enabled = true;
                    this.TextBox("txtCOUT60_3").Enabled = true;
                    this.TextBox("txtCOUT60_2").Enabled = true;
                    this.TextBox("txtCOUT60_1").Enabled = true;
                    this.TextBox("txtCOUT61_6").Enabled = true;
                    this.TextBox("txtCOUT61_5").Enabled = true;
                    this.TextBox("txtCOUT61_4").Enabled = true;
                    this.TextBox("txtCOUT61_3").Enabled = true;
                    this.TextBox("txtCOUT61_2").Enabled = true;
                    this.TextBox("txtCOUT61_1").Enabled = true;
                    this.TextBox("txtCOUT62_6").Enabled = true;
                    this.TextBox("txtCOUT62_5").Enabled = true;
                    this.TextBox("txtCOUT62_4").Enabled = true;
                    this.TextBox("txtCOUT62_3").Enabled = true;
                    this.TextBox("txtCOUT62_2").Enabled = true;
                    this.TextBox("txtCOUT62_1").Enabled = true;
                    this.TextBox("txtCC60_6").Enabled = true;
                    this.TextBox("txtCC60_5").Enabled = true;
                    this.TextBox("txtCC60_4").Enabled = true;
                    this.TextBox("txtCC60_3").Enabled = true;
                    this.TextBox("txtCC60_2").Enabled = true;
                    this.TextBox("txtCC60_1").Enabled = true;
                    this.TextBox("txtCC61_6").Enabled = true;
                    this.TextBox("txtCC61_5").Enabled = true;
                    this.TextBox("txtCC61_4").Enabled = true;
                    this.TextBox("txtCC61_3").Enabled = true;
                    this.TextBox("txtCC61_2").Enabled = true;
                    this.TextBox("txtCC61_1").Enabled = true;
                    this.TextBox("txtCC62_6").Enabled = true;
                    this.TextBox("txtCC62_5").Enabled = true;
                    this.TextBox("txtCC62_4").Enabled = true;
                    this.TextBox("txtCC62_3").Enabled = true;
                    this.TextBox("txtCC62_2").Enabled = true;
                    this.TextBox("txtCC62_1").Enabled = true;
                    this.TextBox("txtHall1").Enabled = true;
                    this.TextBox("txtHall2").Enabled = true;
                    this.TextBox("txtHall3").Enabled = true;
                    this.TextBox("txtHall4").Enabled = true;
                    this.TextBox("txtHall5").Enabled = true;
                    this.TextBox("txtHall6").Enabled = true;
                    // These tooltips replace the default-row text set above, so they change back
                    // as soon as a row that is not a default one is selected.
                    this.TextBox("txtMotorType").ToolTip = "Enter the Part number of Motor";
                    this.TextBox("txtNominalVoltage").ToolTip = "Enter the Nominal Voltage value from motor datasheet";
                    this.TextBox("txtNominalSpeed").ToolTip = "Enter the Nominal Speed value from motor datasheet";
                    this.TextBox("txtPolePairs").ToolTip = "Enter the number of Pole Pairs value from motor datasheet";
                    this.TextBox("txtNominalCurrent").ToolTip = "Enter the Nominal Current value from motor datasheet";
                    this.TextBox("txtNominalTorque").ToolTip = "Enter the Nominal Torque value from motor datasheet";
                    this.TextBox("txtPhaseResistance").ToolTip = "Enter the Phase Resistance value from motor datasheet";
                    this.TextBox("txtPhaseInductance").ToolTip = "Enter the Phase Inductance value from motor datasheet";
                    this.TextBox("txtBEMFConstant").ToolTip = "Enter the Back Emf Constant value from motor datasheet";
                    this.TextBox("txtTorqueConstant").ToolTip = "Enter the Torque Constant value from motor datasheet";
                    this.TextBox("txtMInertia").ToolTip = "Enter the Moment of Inertia value from motor datasheet";
                    this.TextBox("txtMechTimeConstant").ToolTip = "Enter the Mechanical Time Constant value from motor datasheet";
                }
            }
            else
            {
                // User-motor mode hides the list and shows the name box. All field, bit and Hall
                // controls are enabled whatever IsDefaultMotor would report for the name.
                this.ComboBox("CbMotorManufacturer").Visible = false;
                this.TextBox("txtMotormake").Visible = true;
                this.TextBox("txtMotorType").Enabled = true;
                this.TextBox("txtNominalVoltage").Enabled = true;
                this.TextBox("txtNominalSpeed").Enabled = true;
                this.TextBox("txtPolePairs").Enabled = true;
                this.TextBox("txtNominalCurrent").Enabled = true;
                this.TextBox("txtNominalTorque").Enabled = true;
                this.TextBox("txtPhaseResistance").Enabled = true;
                this.TextBox("txtPhaseInductance").Enabled = true;
                this.TextBox("txtBEMFConstant").Enabled = true;
                this.TextBox("txtTorqueConstant").Enabled = true;
                this.TextBox("txtMInertia").Enabled = true;
                this.TextBox("txtMechTimeConstant").Enabled = true;
                this.CheckBox("ChkboxHallSensor").Enabled = true;
                this.TextBox("txtCOUT60_6").Enabled = true;
                this.TextBox("txtCOUT60_5").Enabled = true;
                this.TextBox("txtCOUT60_4").Enabled = true;
                this.TextBox("txtCOUT60_3").Enabled = true;
                this.TextBox("txtCOUT60_2").Enabled = true;
                this.TextBox("txtCOUT60_1").Enabled = true;
                this.TextBox("txtCOUT61_6").Enabled = true;
                this.TextBox("txtCOUT61_5").Enabled = true;
                this.TextBox("txtCOUT61_4").Enabled = true;
                this.TextBox("txtCOUT61_3").Enabled = true;
                this.TextBox("txtCOUT61_2").Enabled = true;
                this.TextBox("txtCOUT61_1").Enabled = true;
                this.TextBox("txtCOUT62_6").Enabled = true;
                this.TextBox("txtCOUT62_5").Enabled = true;
                this.TextBox("txtCOUT62_4").Enabled = true;
                this.TextBox("txtCOUT62_3").Enabled = true;
                this.TextBox("txtCOUT62_2").Enabled = true;
                this.TextBox("txtCOUT62_1").Enabled = true;
                this.TextBox("txtCC60_6").Enabled = true;
                this.TextBox("txtCC60_5").Enabled = true;
                this.TextBox("txtCC60_4").Enabled = true;
                this.TextBox("txtCC60_3").Enabled = true;
                this.TextBox("txtCC60_2").Enabled = true;
                this.TextBox("txtCC60_1").Enabled = true;
                this.TextBox("txtCC61_6").Enabled = true;
                this.TextBox("txtCC61_5").Enabled = true;
                this.TextBox("txtCC61_4").Enabled = true;
                this.TextBox("txtCC61_3").Enabled = true;
                this.TextBox("txtCC61_2").Enabled = true;
                this.TextBox("txtCC61_1").Enabled = true;
                this.TextBox("txtCC62_6").Enabled = true;
                this.TextBox("txtCC62_5").Enabled = true;
                this.TextBox("txtCC62_4").Enabled = true;
                this.TextBox("txtCC62_3").Enabled = true;
                this.TextBox("txtCC62_2").Enabled = true;
                this.TextBox("txtCC62_1").Enabled = true;
                this.TextBox("txtHall1").Enabled = true;
                this.TextBox("txtHall2").Enabled = true;
                this.TextBox("txtHall3").Enabled = true;
                this.TextBox("txtHall4").Enabled = true;
                this.TextBox("txtHall5").Enabled = true;
                this.TextBox("txtHall6").Enabled = true;
                // Only the add button is offered in this mode. Update, delete, import and export
                // are hidden.
                this.Button("btnExportToFile").Visible = false;
                this.Button("btnImportFromFile").Visible = false;                    
                this.Button("btnUpdatetoDB").Visible = false;
                this.Button("btnDelfromDB").Visible = false;
                this.Button("btnAddtoDB").Visible = true;                
                this.TextBox("txtMotorType").ToolTip = "Enter the Part number of Motor";
                this.TextBox("txtNominalVoltage").ToolTip = "Enter the Nominal Voltage value from motor datasheet";
                this.TextBox("txtNominalSpeed").ToolTip = "Enter the Nominal Speed value from motor datasheet";
                this.TextBox("txtPolePairs").ToolTip = "Enter the number of Pole Pairs value from motor datasheet";
                this.TextBox("txtNominalCurrent").ToolTip = "Enter the Nominal Current value from motor datasheet";
                this.TextBox("txtNominalTorque").ToolTip = "Enter the Nominal Torque value from motor datasheet";
                this.TextBox("txtPhaseResistance").ToolTip = "Enter the Phase Resistance value from motor datasheet";
                this.TextBox("txtPhaseInductance").ToolTip = "Enter the Phase Inductance value from motor datasheet";
                this.TextBox("txtBEMFConstant").ToolTip = "Enter the Back Emf Constant value from motor datasheet";
                this.TextBox("txtTorqueConstant").ToolTip = "Enter the Torque Constant value from motor datasheet";
                this.TextBox("txtMInertia").ToolTip = "Enter the Moment of Inertia value from motor datasheet";
                this.TextBox("txtMechTimeConstant").ToolTip = "Enter the Mechanical Time Constant value from motor datasheet";
                // In user-motor mode the text boxes are filled from the page variables rather than
                // from a table row, since the record may not exist yet.
                this.TextBox("txtMotorType").Text = this.GetString("MotorType");
                // Numbers are shown through GetInt, GetFloat and GetDouble in the current culture,
                // in the same way DisplayMotorData shows its floating fields.
                this.TextBox("txtNominalVoltage").Text = this.GetInt("NomVoltage").ToString();
                this.TextBox("txtNominalSpeed").Text = this.GetInt("NomSpeed").ToString();
                this.TextBox("txtPolePairs").Text = this.GetInt("PolePairs").ToString();
                this.TextBox("txtNominalCurrent").Text = this.GetFloat("NomCurrent").ToString();
                this.TextBox("txtNominalTorque").Text = this.GetFloat("NomTorque").ToString();
                this.TextBox("txtPhaseResistance").Text = this.GetFloat("PhaseResistance").ToString();
                this.TextBox("txtPhaseInductance").Text = this.GetFloat("PhaseInductance").ToString();
                this.TextBox("txtBEMFConstant").Text = this.GetFloat("BEMFConstant").ToString();
                this.TextBox("txtTorqueConstant").Text = this.GetFloat("TorqueConstant").ToString();
                this.TextBox("txtMInertia").Text = this.GetDouble("MInertia").ToString();
                this.TextBox("txtMechTimeConstant").Text = this.GetFloat("MechTimeConstant").ToString();
                // Bit boxes are filled through GetInt here, so a bit shows as the integer text of
                // its variable rather than the raw stored string.
                this.TextBox("txtCOUT60_1").Text = this.GetInt("COUT60_1Gb").ToString();
                this.TextBox("txtCOUT60_2").Text = this.GetInt("COUT60_2Gb").ToString();
                this.TextBox("txtCOUT60_3").Text = this.GetInt("COUT60_3Gb").ToString();
                this.TextBox("txtCOUT60_4").Text = this.GetInt("COUT60_4Gb").ToString();
                this.TextBox("txtCOUT60_5").Text = this.GetInt("COUT60_5Gb").ToString();
                this.TextBox("txtCOUT60_6").Text = this.GetInt("COUT60_6Gb").ToString();
                this.TextBox("txtCOUT61_1").Text = this.GetInt("COUT61_1Gb").ToString();
                this.TextBox("txtCOUT61_2").Text = this.GetInt("COUT61_2Gb").ToString();
                this.TextBox("txtCOUT61_3").Text = this.GetInt("COUT61_3Gb").ToString();
                this.TextBox("txtCOUT61_4").Text = this.GetInt("COUT61_4Gb").ToString();
                this.TextBox("txtCOUT61_5").Text = this.GetInt("COUT61_5Gb").ToString();
                this.TextBox("txtCOUT61_6").Text = this.GetInt("COUT61_6Gb").ToString();
                this.TextBox("txtCOUT62_1").Text = this.GetInt("COUT62_1Gb").ToString();
                this.TextBox("txtCOUT62_2").Text = this.GetInt("COUT62_2Gb").ToString();
                this.TextBox("txtCOUT62_3").Text = this.GetInt("COUT62_3Gb").ToString();
                this.TextBox("txtCOUT62_4").Text = this.GetInt("COUT62_4Gb").ToString();
                this.TextBox("txtCOUT62_5").Text = this.GetInt("COUT62_5Gb").ToString();
                this.TextBox("txtCOUT62_6").Text = this.GetInt("COUT62_6Gb").ToString();
                this.TextBox("txtCC60_1").Text = this.GetInt("CC60_1Gb").ToString();
                this.TextBox("txtCC60_2").Text = this.GetInt("CC60_2Gb").ToString();
                this.TextBox("txtCC60_3").Text = this.GetInt("CC60_3Gb").ToString();
                this.TextBox("txtCC60_4").Text = this.GetInt("CC60_4Gb").ToString();
                this.TextBox("txtCC60_5").Text = this.GetInt("CC60_5Gb").ToString();
                this.TextBox("txtCC60_6").Text = this.GetInt("CC60_6Gb").ToString();
                this.TextBox("txtCC61_1").Text = this.GetInt("CC61_1Gb").ToString();
                this.TextBox("txtCC61_2").Text = this.GetInt("CC61_2Gb").ToString();
                this.TextBox("txtCC61_3").Text = this.GetInt("CC61_3Gb").ToString();
                this.TextBox("txtCC61_4").Text = this.GetInt("CC61_4Gb").ToString();
                this.TextBox("txtCC61_5").Text = this.GetInt("CC61_5Gb").ToString();
                this.TextBox("txtCC61_6").Text = this.GetInt("CC61_6Gb").ToString();
                this.TextBox("txtCC62_1").Text = this.GetInt("CC62_1Gb").ToString();
                this.TextBox("txtCC62_2").Text = this.GetInt("CC62_2Gb").ToString();
                this.TextBox("txtCC62_3").Text = this.GetInt("CC62_3Gb").ToString();
                this.TextBox("txtCC62_4").Text = this.GetInt("CC62_4Gb").ToString();
                this.TextBox("txtCC62_5").Text = this.GetInt("CC62_5Gb").ToString();
                this.TextBox("txtCC62_6").Text = this.GetInt("CC62_6Gb").ToString();
                // Hall patterns are shown through GetString, so their text, leading zeros
                // included, appears exactly as it is held in the variables.
                this.TextBox("txtHall1").Text = this.GetString("HallPattern1Gb");
                this.TextBox("txtHall2").Text = this.GetString("HallPattern2Gb");
                this.TextBox("txtHall3").Text = this.GetString("HallPattern3Gb");
                this.TextBox("txtHall4").Text = this.GetString("HallPattern4Gb");
                this.TextBox("txtHall5").Text = this.GetString("HallPattern5Gb");
                this.TextBox("txtHall6").Text = this.GetString("HallPattern6Gb");               
            }
            // HallSensorUpdate decides whether the larger layout is used; the MCMOUTFrame group is
            // shown only in that layout.
            if (this.GetInt("HallSensorUpdate") == 1)
            {
                // The page height and the frame height are set as a pair: 595 and 560 here, 380
                // and 330 below. In the two layouts the page is taller than the frame by 35 and by
                // 50.
                Height = 595;
                this.GroupBox("ZENNEDEXFrame").Height = 560;
                this.GroupBox("MCMOUTFrame").Visible = true;
            }
            else
            {
                 // Hiding MCMOUTFrame does not clear any page variable, so AssignMotorData still
                 // writes all 36 bits and six Hall patterns into a row.
                 Height = 380;
                 this.GroupBox("ZENNEDEXFrame").Height = 330;
                 this.GroupBox("MCMOUTFrame").Visible = false;
            }
        } // try
        catch (Exception exc)
        {
            // Every exception from the try block ends here, after whatever steps had already run.
            // Nothing is undone, so page variables and list changes made before the failure stay
            // as they are.
            MessageBox.Show(exc.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        }
      
        /// <summary>
        /// Copies every field of the named motor row into the page variables and the matching text
        /// boxes.
        /// </summary>
        private void DisplayMotorData(string motorMakeUser)
        {
            string[] motorData;
            // The row is expected to hold 55 fields, in the same order AssignMotorData writes
            // them; a shorter row throws IndexOutOfRangeException partway through, and
            // OnShowMotor's handler reports it.
            motorData = this.GetRow(BLDCMotorTable, motorMakeUser);
            // All variables are set before any box is filled, and the floating boxes further down
            // depend on that. Field 0, the name, is not copied, so callers set MotorMakeUser
            // themselves before or after this call.
            this.SetV("MotorType", motorData[1]);
            this.SetV("NomVoltage", motorData[2]);
            this.SetV("NomSpeed", motorData[3]);
            this.SetV("PolePairs", motorData[4]);
            this.SetV("NomCurrent", motorData[5]);
            this.SetV("NomTorque", motorData[6]);
            this.SetV("PhaseResistance", motorData[7]);
            this.SetV("PhaseInductance", motorData[8]);
            this.SetV("BEMFConstant", motorData[9]);
            this.SetV("TorqueConstant", motorData[10]);
            this.SetV("MInertia", motorData[11]);
            this.SetV("MechTimeConstant", motorData[12]);
            // Moving any field here needs the same change in AssignMotorData, and for fields 1 to
            // 12 also in the comparison array that OnShowMotor builds for a duplicate name.
            this.SetV("COUT60_1Gb", motorData[13]);
            this.SetV("COUT60_2Gb", motorData[14]);
            this.SetV("COUT60_3Gb", motorData[15]);
            this.SetV("COUT60_4Gb", motorData[16]);
            this.SetV("COUT60_5Gb", motorData[17]);
            this.SetV("COUT60_6Gb", motorData[18]);
            this.SetV("COUT61_1Gb", motorData[19]);
            this.SetV("COUT61_2Gb", motorData[20]);
            this.SetV("COUT61_3Gb", motorData[21]);
            this.SetV("COUT61_4Gb", motorData[22]);
            this.SetV("COUT61_5Gb", motorData[23]);
            this.SetV("COUT61_6Gb", motorData[24]);
            this.SetV("COUT62_1Gb", motorData[25]);
            this.SetV("COUT62_2Gb", motorData[26]);
            this.SetV("COUT62_3Gb", motorData[27]);
            this.SetV("COUT62_4Gb", motorData[28]);
            this.SetV("COUT62_5Gb", motorData[29]);
            this.SetV("COUT62_6Gb", motorData[30]);
            this.SetV("CC60_1Gb", motorData[31]);
            this.SetV("CC60_2Gb", motorData[32]);
            this.SetV("CC60_3Gb", motorData[33]);
            this.SetV("CC60_4Gb", motorData[34]);
            this.SetV("CC60_5Gb", motorData[35]);
            this.SetV("CC60_6Gb", motorData[36]);
            this.SetV("CC61_1Gb", motorData[37]);
            this.SetV("CC61_2Gb", motorData[38]);
            this.SetV("CC61_3Gb", motorData[39]);
            this.SetV("CC61_4Gb", motorData[40]);
            this.SetV("CC61_5Gb", motorData[41]);
            this.SetV("CC61_6Gb", motorData[42]);
            this.SetV("CC62_1Gb", motorData[43]);
            this.SetV("CC62_2Gb", motorData[44]);
            this.SetV("CC62_3Gb", motorData[45]);
            this.SetV("CC62_4Gb", motorData[46]);
            this.SetV("CC62_5Gb", motorData[47]);
            this.SetV("CC62_6Gb", motorData[48]);
            // The patterns are loaded as stored strings without the check that the Hall boxes
            // apply, so a stored value outside the six accepted patterns is shown as it is.
            this.SetV("HallPattern1Gb", motorData[49]);
            this.SetV("HallPattern2Gb", motorData[50]);
            this.SetV("HallPattern3Gb", motorData[51]);
            this.SetV("HallPattern4Gb", motorData[52]);
            this.SetV("HallPattern5Gb", motorData[53]);
            this.SetV("HallPattern6Gb", motorData[54]);
            // The type and the integer ratings are shown as the raw stored text and are not parsed
            // first.
            this.TextBox("txtMotorType").Text = motorData[1];
            this.TextBox("txtNominalVoltage").Text = motorData[2];
            this.TextBox("txtNominalSpeed").Text = motorData[3];
            this.TextBox("txtPolePairs").Text = motorData[4];
            // The floating-point fields are shown after a round trip through the page variables,
            // so the text boxes show the parsed number in the current culture rather than the raw
            // stored string; integer and bit fields are shown from the row directly.
            this.TextBox("txtNominalCurrent").Text = this.GetFloat("NomCurrent").ToString();
            this.TextBox("txtNominalTorque").Text = this.GetFloat("NomTorque").ToString();
            this.TextBox("txtPhaseResistance").Text = this.GetFloat("PhaseResistance").ToString();
            this.TextBox("txtPhaseInductance").Text = this.GetFloat("PhaseInductance").ToString();
            this.TextBox("txtBEMFConstant").Text = this.GetFloat("BEMFConstant").ToString();
            this.TextBox("txtTorqueConstant").Text = this.GetFloat("TorqueConstant").ToString();
            this.TextBox("txtMInertia").Text = this.GetDouble("MInertia").ToString();
            this.TextBox("txtMechTimeConstant").Text = this.GetFloat("MechTimeConstant").ToString();
            // Bit boxes also show the raw stored text here, while user-motor mode shows the same
            // bits through GetInt.
            this.TextBox("txtCOUT60_1").Text = motorData[13];
            this.TextBox("txtCOUT60_2").Text = motorData[14];
            this.TextBox("txtCOUT60_3").Text = motorData[15];
            this.TextBox("txtCOUT60_4").Text = motorData[16];
            this.TextBox("txtCOUT60_5").Text = motorData[17];
            this.TextBox("txtCOUT60_6").Text = motorData[18];
            this.TextBox("txtCOUT61_1").Text = motorData[19];
            this.TextBox("txtCOUT61_2").Text = motorData[20];
            this.TextBox("txtCOUT61_3").Text = motorData[21];
            this.TextBox("txtCOUT61_4").Text = motorData[22];
            this.TextBox("txtCOUT61_5").Text = motorData[23];
            this.TextBox("txtCOUT61_6").Text = motorData[24];
            this.TextBox("txtCOUT62_1").Text = motorData[25];
            this.TextBox("txtCOUT62_2").Text = motorData[26];
            this.TextBox("txtCOUT62_3").Text = motorData[27];
            this.TextBox("txtCOUT62_4").Text = motorData[28];
            this.TextBox("txtCOUT62_5").Text = motorData[29];
            this.TextBox("txtCOUT62_6").Text = motorData[30];
            this.TextBox("txtCC60_1").Text = motorData[31];
            this.TextBox("txtCC60_2").Text = motorData[32];
            this.TextBox("txtCC60_3").Text = motorData[33];
            this.TextBox("txtCC60_4").Text = motorData[34];
            this.TextBox("txtCC60_5").Text = motorData[35];
            this.TextBox("txtCC60_6").Text = motorData[36];
            this.TextBox("txtCC61_1").Text = motorData[37];
            this.TextBox("txtCC61_2").Text = motorData[38];
            this.TextBox("txtCC61_3").Text = motorData[39];
            this.TextBox("txtCC61_4").Text = motorData[40];
            this.TextBox("txtCC61_5").Text = motorData[41];
            this.TextBox("txtCC61_6").Text = motorData[42];
            this.TextBox("txtCC62_1").Text = motorData[43];
            this.TextBox("txtCC62_2").Text = motorData[44];
            this.TextBox("txtCC62_3").Text = motorData[45];
            this.TextBox("txtCC62_4").Text = motorData[46];
            this.TextBox("txtCC62_5").Text = motorData[47];
            this.TextBox("txtCC62_6").Text = motorData[48];
            this.TextBox("txtHall1").Text = motorData[49];
            this.TextBox("txtHall2").Text = motorData[50];
            this.TextBox("txtHall3").Text = motorData[51];
            this.TextBox("txtHall4").Text = motorData[52];
            this.TextBox("txtHall5").Text = motorData[53];
            this.TextBox("txtHall6").Text = motorData[54];
            // PIUpdate and CPGlbVarGUI flip on each call rather than being set to a fixed value;
            // two loads in a row leave both at their starting value.
            if (this.GetInt("PIUpdate") == 0)
            {
                // For example, with PIUpdate at 0, a load sets both flags to 1. Editing the
                // nominal voltage then sets them to 1 again, and the next load turns them to 0.
                this.SetV("PIUpdate", 1);
                this.SetV("CPGlbVarGUI", 1);
            }
            else
            {
                this.SetV("PIUpdate", 0);
                this.SetV("CPGlbVarGUI", 0);
            }           
        }       

        /// <summary>
        /// Returns true when the name matches one of the table's default row names; surrounding
        /// spaces in stored names are ignored, but not in motorName.
        /// </summary>
        private bool IsDefaultMotor(string motorName)
        {
            string[] query;
            // The default names are read again on every call, and the redraw calls this once for
            // each event in stored-motor mode.
            query = this.GetDefaultRowNames(BLDCMotorTable);
            // The first match returns true, and an empty list gives false. The comparison is
            // case-sensitive: a stored " M1 " matches "M1", but a motorName of "M1 " does not
            // match.
            foreach (string ls in query)
            {
                if (ls.Trim() == motorName)
                {
                    return true;
                }                
            }
            return false;
        }

        /// <summary>
        /// Builds the full 55-field record from the page variables, for insert and update.
        /// </summary>
        private string[] AssignMotorData()
        {
            // Index layout: 0 name, 1 type, 2 to 4 integer ratings, 5 to 12 floating ratings, 13
            // to 30 COUT bits, 31 to 48 CC bits, 49 to 54 Hall patterns; DisplayMotorData reads
            // the same positions.
            string[] motorData = new string[55];
            // A new array is built on each call from the current page variables, so each InsertRow
            // in the duplicate path reads the values as they are at that moment.
            motorData[0] = this.GetString("MotorMakeUser");
            motorData[1] = this.GetString("MotorType");
            // Integer fields use plain ToString, which writes digits and at most a sign with no
            // separators, so they need no culture handling.
            motorData[2] = this.GetInt("NomVoltage").ToString();
            motorData[3] = this.GetInt("NomSpeed").ToString();
            motorData[4] = this.GetInt("PolePairs").ToString();
            // Floating values are written in invariant format so the stored text does not depend
            // on the decimal separator of the machine's culture.
            motorData[5] = Utility.GetNumInInvariantCulture(this.GetFloat("NomCurrent"));
            motorData[6] = Utility.GetNumInInvariantCulture(this.GetFloat("NomTorque"));
            motorData[7] = Utility.GetNumInInvariantCulture(this.GetFloat("PhaseResistance"));
            motorData[8] = Utility.GetNumInInvariantCulture(this.GetFloat("PhaseInductance"));
            motorData[9] = Utility.GetNumInInvariantCulture(this.GetFloat("BEMFConstant"));
            motorData[10] = Utility.GetNumInInvariantCulture(this.GetFloat("TorqueConstant"));
            motorData[11] = Utility.GetNumInInvariantCulture(this.GetDouble("MInertia"));
            motorData[12] = Utility.GetNumInInvariantCulture(this.GetFloat("MechTimeConstant"));
            // Bits are written as the integer text of their variables. The 0 or 1 range is checked
            // only when each box is edited, not here.
            motorData[13] = this.GetInt("COUT60_1Gb").ToString();
            motorData[14] = this.GetInt("COUT60_2Gb").ToString();
            motorData[15] = this.GetInt("COUT60_3Gb").ToString();
            motorData[16] = this.GetInt("COUT60_4Gb").ToString();
            motorData[17] = this.GetInt("COUT60_5Gb").ToString();
            motorData[18] = this.GetInt("COUT60_6Gb").ToString();
            motorData[19] = this.GetInt("COUT61_1Gb").ToString();
            motorData[20] = this.GetInt("COUT61_2Gb").ToString();
            motorData[21] = this.GetInt("COUT61_3Gb").ToString();
            motorData[22] = this.GetInt("COUT61_4Gb").ToString();
            motorData[23] = this.GetInt("COUT61_5Gb").ToString();
            motorData[24] = this.GetInt("COUT61_6Gb").ToString();
            motorData[25] = this.GetInt("COUT62_1Gb").ToString();
            motorData[26] = this.GetInt("COUT62_2Gb").ToString();
            motorData[27] = this.GetInt("COUT62_3Gb").ToString();
            motorData[28] = this.GetInt("COUT62_4Gb").ToString();
            motorData[29] = this.GetInt("COUT62_5Gb").ToString();
            motorData[30] = this.GetInt("COUT62_6Gb").ToString();
            motorData[31] = this.GetInt("CC60_1Gb").ToString();
            motorData[32] = this.GetInt("CC60_2Gb").ToString();
            motorData[33] = this.GetInt("CC60_3Gb").ToString();
            motorData[34] = this.GetInt("CC60_4Gb").ToString();
            motorData[35] = this.GetInt("CC60_5Gb").ToString();
            motorData[36] = this.GetInt("CC60_6Gb").ToString();
            motorData[37] = this.GetInt("CC61_1Gb").ToString();
            motorData[38] = this.GetInt("CC61_2Gb").ToString();
            motorData[39] = this.GetInt("CC61_3Gb").ToString();
            motorData[40] = this.GetInt("CC61_4Gb").ToString();
            motorData[41] = this.GetInt("CC61_5Gb").ToString();
            motorData[42] = this.GetInt("CC61_6Gb").ToString();
            motorData[43] = this.GetInt("CC62_1Gb").ToString();
            motorData[44] = this.GetInt("CC62_2Gb").ToString();
            motorData[45] = this.GetInt("CC62_3Gb").ToString();
            motorData[46] = this.GetInt("CC62_4Gb").ToString();
            motorData[47] = this.GetInt("CC62_5Gb").ToString();
            motorData[48] = this.GetInt("CC62_6Gb").ToString();
            // Hall patterns are written as the strings held in the variables, so their text goes
            // into the row unchanged.
            motorData[49] = this.GetString("HallPattern1Gb");
            motorData[50] = this.GetString("HallPattern2Gb");
            motorData[51] = this.GetString("HallPattern3Gb");
            motorData[52] = this.GetString("HallPattern4Gb");
            motorData[53] = this.GetString("HallPattern5Gb");
            motorData[54] = this.GetString("HallPattern6Gb");
            // The caller owns the returned array. Each of the insert and update calls in
            // OnShowMotor asks for a fresh one.
            return motorData;
        }
    }
}
