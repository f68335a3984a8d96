/*
 * Drives a three-page configuration window for a motor control panel by keeping named variables
 * and the on-screen controls in step. OnControlEvent sends each control event to the handler for
 * its page, and each handler writes variables from the event data before refreshing what the user
 * sees. The parameters and functions pages, and PutVar when CP_GlbVarGUI is notified, end in
 * ControlPanel_UpdateFn. That method picks effective values from the user or default set and
 * clamps them, packs the graph flags into GRAPH_LIST, calls PI_Update, copies the function flags
 * into CP-prefixed variables and then redraws the controls and tooltips. The general page redraws
 * its own controls directly instead. Each page handler catches any exception and shows it as a
 * warning box.
 */
namespace FendeBex
{
	using System;
	using global::Common;
	using global::Common.UIControls;
	using System.Windows.Forms;

	/// <summary>
	/// Controls and variables are addressed by string name through the inherited calls, so the
	/// compiler does not check them; a control or variable name used here must match the name the
	/// window and modules define, character for character.
	/// </summary>
	public class ControlPanelZENNEDEX : CfgWindow
	{
		/// <summary>
		/// Sets only ModuleName; the same string is the module argument in the explicit
		/// three-argument GetInt, GetFloat and SetV calls in ControlPanel_UpdateFn and the caption
		/// of every warning box shown by the page handlers.
		/// </summary>
		public ControlPanelZENNEDEX()
		{
			//mandatory property
			ModuleName = "ControlPanelZENNEDEX";
		}

		/// <summary>
		/// Routes each control event to the handler for its page; unknown pages are ignored. The
		/// return value is always an empty string.
		/// </summary>
		public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
		{
			// Page names are matched exactly and case-sensitively; eventType is passed through to
			// the handlers, but none of them read it, so every event type from a control is
			// handled the same way.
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
			return "";
		}

		/// <summary>
		/// Refreshes derived values and the UI only when the CP_GlbVarGUI variable is notified.
		/// </summary>
		public override void PutVar(string varName)
		{
			// with object getting notification when a page going to be opened,
			// the custom processing can be put here
			if(varName == "CP_GlbVarGUI")
                ControlPanel_UpdateFn();
		}

		//------------------------------------------------------------------------------
		// event processing for general settings
		//------------------------------------------------------------------------------
		void OnShowPageGeneral(string ctrlName, string eventType, object data)
		{

			try
			{
				// A control that is not listed falls to default, but the CAN, FOC and UI refresh
				// after the switch still runs for it, so any event on this page resynchronises
				// those variables.
				switch (ctrlName)
				{
					case "OptControlPanelEn":
						// EnRunCp and DisRunCp mirror the two radio buttons; both cases that touch
						// them write both values, so exactly one of them is 1 as long as nothing
						// else writes them.
						SetInt("EnRunCp", 1);
						SetInt("DisRunCp", 0);
						// EnGraphDisplay is written with SetV here and with SetInt on the
						// parameters page; both pages read it back with GetInt, so they share one
						// value.
						SetV("EnGraphDisplay", 1); // Enable Graph Diplay event of control panel	
						// Turning the control panel on forces the speed pot off.
						SetV("POT_ENABLE", 0);
						break;
					// Disabling the panel does not set POT_ENABLE back to 1; the pot stays off
					// until its checkbox, which becomes usable again in the refresh below, is
					// ticked.
					case "OptControlPanelDis":
						SetInt("EnRunCp", 0);
						SetInt("DisRunCp", 1);
						SetV("EnGraphDisplay", 0); // Disbaling Graph Diplay event of control panel
						break;
					// RevDir and FwdDir are kept as an opposite pair like the panel pair above and
					// drive the two direction radio buttons in the refresh at the end.
					case "optReverse":
						SetInt("RevDir", 1);
						SetInt("FwdDir", 0);
						// MOTOR_DIRECTION is 0 for reverse and 1 for forward; PI_Update is called
						// right after so dependent values follow the new direction.
						SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 0);
                        // Every call into Common.Instance in this class is preceded by
                        // BindTo(this), so the shared instance is pointed at this window before
                        // PI_Update or Graph_Update runs.
                        Common.Instance.BindTo(this);
                        Common.Instance.PI_Update();
						break;
					case "optForward":
						SetInt("FwdDir", 1);
						SetInt("RevDir", 0);
						// Forward writes 1 to MOTOR_DIRECTION, the mirror of the reverse case
						// above, and is followed by the same bind and update.
						SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 1);
                        Common.Instance.BindTo(this);
                        Common.Instance.PI_Update();
						break;
					case "ChkboxEnPot":
						// The checkbox state arrives as event data and is compared as text; only
						// the exact string "True" counts as ticked, so any other text, including
						// lower-case "true", clears the pot.
						if (data.ToString() == "True")
							SetV("POT_ENABLE", 1); // It enables the POT 
						else
							SetV("POT_ENABLE", 0); // It disables the POT 
						break;
					default:
						break;
				}

				// CAN Init disables the INC2Core CAN0
				if (GetInt("EnRunCp") == 1)
				{
					// Runs after every event, so CAN_Init and the FOC flag in ControlAlgoZENNEDEX
					// always end up matching EnRunCp, even when the event came from the direction
					// or pot controls.
					SetV("CAN_Init", 1);
					SetV("ControlAlgoZENNEDEX", "CP_ENABLE_FOC", true);
				}
				else
				{
					SetV("CAN_Init", 0);
					SetV("ControlAlgoZENNEDEX", "CP_ENABLE_FOC", false);
				}

				// Every control is refreshed from the stored variables after each event, so the UI
				// shows the stored state even when the event was not for that control.
				RadioButton("OptControlPanelEn").Value = GetInt("EnRunCp") == 1;
				RadioButton("OptControlPanelDis").Value = GetInt("DisRunCp") == 1;			
				// The graph checkbox and its parameter frame, label and rate box all follow
				// EnGraphDisplay, which turning the panel off clears; so disabling the panel also
				// hides the graph settings.
				CheckBox("ChkboxEnGraph").Value = GetInt("EnGraphDisplay") == 1;
				GroupBox("FrmGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
				// The graph checkbox can be changed only while the runtime control panel is on, so
				// with the panel off it is both unchecked and greyed.
				CheckBox("ChkboxEnGraph").Enabled = GetInt("EnRunCp") == 1;
				Label("lblCANM03Rate").Enabled = GetInt("EnGraphDisplay") == 1;
				TextBox("txtCANM03Rate").Enabled = GetInt("EnGraphDisplay") == 1;
				RadioButton("optReverse").Value = GetInt("RevDir") == 1;
				RadioButton("optForward").Value = GetInt("FwdDir") == 1;
				// The pot checkbox is usable only while the runtime control panel is off; enabling
				// the panel also clears POT_ENABLE, so the pot and panel are never both on through
				// this page.
				CheckBox("ChkboxEnPot").Enabled = GetInt("DisRunCp") == 1;
				// The pot checkbox shows POT_ENABLE after the switch, so when enabling the panel
				// has just cleared the pot, the box is shown unticked in the same event.
				CheckBox("ChkboxEnPot").Value = GetInt("POT_ENABLE") == 1;

                // UI elements enabling in case of NO POT and H/W is Pelrebex Custom Hardware.
                if (GetInt("DisRunCp") == 1 && GetString("DriveZENNEDEX","DriverICType") == "Pelrebex Custom Hardware")
                {
                    GroupBox("FrmPotSelection").Enabled = true;
                    // The channel combo needs the pot enabled as well as the frame, so with the
                    // pot unticked the frame is usable but no channel can be picked.
                    ComboBox("CbPotADCChannel").Enabled = GetInt("POT_ENABLE") == 1;
                }
                else
                {
                    // With the panel on or any other driver type, both are greyed whatever
                    // POT_ENABLE holds; POT_ENABLE itself is not cleared here, so a pot enabled
                    // earlier stays enabled.
                    GroupBox("FrmPotSelection").Enabled = false;
                    ComboBox("CbPotADCChannel").Enabled = false;
                }

                // The pot scale variables are marked for code generation only while the pot is
                // enabled.
                if (GetInt("POT_ENABLE") == 1)
                {
                    // The three scale variables always receive the same flag together, so they are
                    // either all marked for code generation or all marked ND.
                    SetFlag("SPEED_POT_SCALE", "CG");
                    SetFlag("SPEED_POT_SCALE_L", "CG");
                    SetFlag("SPEED_POT_SCALE_H", "CG");
                }
                else
                {
                    // These flags are set again after every event on this page, not only after the
                    // pot checkbox, so they always follow the current POT_ENABLE.
                    SetFlag("SPEED_POT_SCALE", "ND");
                    SetFlag("SPEED_POT_SCALE_L", "ND");
                    SetFlag("SPEED_POT_SCALE_H", "ND");
                }
            }
			catch (Exception exp)
			{
				// Any exception during handling is only shown as a warning; values already set
				// before the failure stay set.
				MessageBox.Show(exp.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//-----------------------------------------------------------------------------
		// event processing for application parameters page
		//-----------------------------------------------------------------------------
		void OnShowPageAppParameters(string ctrlName, string eventType, object data)
		{
			// The try covers validation, the graph checkbox logic, the slot filling and both
			// update calls, so a failure in any of them ends the handler with a warning box.
			try
			{
			// The count is an index into the three graph slots.
			int count = 0;
            // Assigned from temp below, so GraphSelected and temp name the same three-element
            // array.
            string[] GraphSelected;
            switch (ctrlName)
            {
                // The mode buttons only flip AppDefault and AppUserDefined; the choice takes
                // effect when ControlPanel_UpdateFn, called near the end of this method, picks the
                // value set and redraws the text boxes.
                case "optBtnDefault":
                    SetInt("AppDefault", 1);
                    SetInt("AppUserDefined", 0);
                    break;
                case "optBtnUserDefined":
                    SetInt("AppUserDefined", 1);
                    SetInt("AppDefault", 0);
                    break;
                // Sets EnGraphDisplay from the checkbox; while it is 0, ControlPanel_UpdateFn
                // writes GRAPH_LIST as 0 whatever graph flags are ticked.
                case "ChkboxEnGraph":
                    if (data.ToString() == "True")
                        SetInt("EnGraphDisplay", 1);
                    else
                        SetInt("EnGraphDisplay", 0);
                    break;
                // Speed reference limits are read from SRMin and SRMax as integers, and the same
                // limits are read again to build the error text.
                case "txtSpeedRef":
                    // On an out-of-range value the method returns before SetV and before the graph
                    // and UI refresh below, so the stored value stays as it was.
                    if (!ValidateMinMax(GetInt("SRMin"), GetInt("SRMax"), data, "txtSpeedRef", "SpeedRefVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetInt("SRMin") + " - " + GetInt("SRMax") + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Stores only the user entry SpeedRef; ControlPanel_UpdateFn copies it into
                    // SpeedRefVal in user-defined mode and clamps that copy to SRMax, leaving
                    // SpeedRef as entered.
                    SetV("SpeedRef", data);
                    break;
                // Same validate-then-store path: a rejected value returns, an accepted one goes to
                // SpeedStartup, which ControlPanel_UpdateFn copies to SpeedStartupVal and clamps
                // to SSRMax.
                case "txtSpeedStartup":
                    if (!ValidateMinMax(GetInt("SSRMin"), GetInt("SSRMax"), data, "txtSpeedStartup", "SpeedStartupVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetInt("SSRMin") + " - " + GetInt("SSRMax") + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetV("SpeedStartup", data);
                    break;
                case "txtIqStartup":
                    // Iq startup limits are read as floats, unlike the integer speed limits.
                    if (!ValidateMinMax(GetFloat("IqsMin"), GetFloat("IqsMax"), data, "txtIqStartup", "IqStartupVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetFloat("IqsMin") + " - " + GetFloat("IqsMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // IqStartup is stored as entered; ControlPanel_UpdateFn clamps its copy
                    // IqStartupVal to both IqsMin and IqsMax.
                    SetV("IqStartup", data);
                    break;
                // The slew rate follows the same path with integer limits SSlewMin and SSlewMax;
                // ControlPanel_UpdateFn copies it to SpeedSlewrateVal without any clamp.
                case "txtSpeedSlewrate":
                    if (!ValidateMinMax(GetInt("SSlewMin"), GetInt("SSlewMax"), data, "txtSpeedSlewrate", "SpeedSlewrateVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetInt("SSlewMin") + " - " + GetInt("SSlewMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetV("SpeedSlewrate", data);
                    break;
                // The VF constant uses float limits like Iq startup, and ControlPanel_UpdateFn
                // copies it to VFConstantVal without any clamp.
                case "txtVFConst":
                    if (!ValidateMinMax(GetFloat("VFMin"), GetFloat("VFMax"), data, "txtVFConst", "VFConstantVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetFloat("VFMin") + " - " + GetFloat("VFMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetV("VFConstant", data);
                    break;
                // CANM03Rate has no user/default pair; it is stored directly and
                // ControlPanelGUIgen writes it straight back into txtCANM03Rate.
                case "txtCANM03Rate":
                    if (!ValidateMinMax(GetInt("CANMin"), GetInt("CANMax"), data, "txtCANM03Rate", "CANM03RateVal", ""))
                    {
                        MessageBox.Show("Enter Value with in Range [" + GetInt("CANMin") + " - " + GetInt("CANMax") + "]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetV("CANM03Rate", data);
                    break;
                // This block repeats for each of the thirteen graph checkboxes with only the
                // control name and gph flag changed, so any change to the limit or the counting
                // has to be made in every copy.
                case "ChkboxSpeedActual":
                    if (data.ToString() == "True")
                    {
                        // GraphCount is the only guard on the three-graph limit; the check runs
                        // only when a box is being ticked. Each untick lowers the count with no
                        // check, so the count stays correct only while tick and untick events for
                        // a box alternate.
                        if (GetInt("GraphCount") == 3)
                        {
                            MessageBox.Show("Only a maximum of 3 graphs can be selected", "Exceeds maximum selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Unticks the box in the UI but leaves its gph flag and GraphCount
                            // unchanged, so the refused selection is not recorded.
                            CheckBox("ChkboxSpeedActual").Value = false;
                        }
                        else
                        {
                            // The flag is set before the count is raised; both the slot filling
                            // below and the GRAPH_LIST mask in ControlPanel_UpdateFn read this
                            // flag.
                            SetInt("gphSpeedActual", 1);
                            SetInt("GraphCount", GetInt("GraphCount") + 1);
                        }
                    }
                    else
                    {
                        SetInt("gphSpeedActual", 0);
                        SetInt("GraphCount", GetInt("GraphCount") - 1);
                    }
                    break;
                // Same block for gphId, which becomes bit 1 (value 2) of GRAPH_LIST.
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
                // Same block for gphIq, bit 2 (value 4) of GRAPH_LIST.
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
                // Same block for gphIalpha, bit 3 (value 8) of GRAPH_LIST.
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
                // Same block for gphIbeta, bit 4 (value 16) of GRAPH_LIST.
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
                // Same block for gphIa, bit 5 (value 32) of GRAPH_LIST.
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
                // Same block for gphIb, bit 6 (value 64) of GRAPH_LIST.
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
                // Same block for gphValpha, bit 7 (value 128) of GRAPH_LIST.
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
                // Same block for gphVbeta, bit 8 (value 256) of GRAPH_LIST.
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
                // Same block for gphSpeedRef, bit 9 (value 512) of GRAPH_LIST.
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
                // Same block for gphPISpeed, bit 10 (value 1024) of GRAPH_LIST.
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
                // Same block for gphPIId, bit 11 (value 2048) of GRAPH_LIST.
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
                // Same block for gphPIIq, bit 12 (value 4096) of GRAPH_LIST.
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
            }

            // Everything below runs after every accepted event on this page, including mode and
            // text box events, so gphVar1 to gphVar3 are rewritten each time; a rejected entry
            // returned above and skips it.
            count = 0;

            // The array starts filled with the first three graph names, so any of the three slots
            // not overwritten by a selection keeps its default name. At most three flags can be 1
            // when GraphCount has held to its limit of 3; a fourth set flag would index past the
            // end and throw, which the catch below turns into a warning box.
            string[] temp = {"gph_SpeedActual", 
                            "gph_Id", 
                            "gph_Iq"};
            // Each page event builds a fresh array from the literal, so slots left over from an
            // earlier event never carry into this one.
            GraphSelected = temp;
            // Slots are filled in this fixed order, not in the order the user ticked the boxes.
            // For example, ticking Iq, then Ia, then SpeedActual gives gphVar1 = gph_SpeedActual,
            // gphVar2 = gph_Iq, gphVar3 = gph_Ia.
            if (GetInt("gphSpeedActual") == 1)
            {   GraphSelected[count] = "gph_SpeedActual";
                count++;
            }
            if (GetInt("gphId") == 1)
            {   GraphSelected[count] = "gph_Id";
                count++;
            }
            if (GetInt("gphIq") == 1)
            {   GraphSelected[count] = "gph_Iq";
                count++;
            }
            if (GetInt("gphIalpha") == 1)
            {   GraphSelected[count] = "gph_Ialpha";
                count++;
            }
            if (GetInt("gphIbeta") == 1)
            {   GraphSelected[count] = "gph_Ibeta";
                count++;
            }
            if (GetInt("gphIa") == 1)
            {   GraphSelected[count] = "gph_Ia";
                count++;
            }
            if (GetInt("gphIb") == 1)
            {   GraphSelected[count] = "gph_Ib";
                count++;
            }
            if (GetInt("gphValpha") == 1)
            {   GraphSelected[count] = "gph_Valpha";
                count++;
            }
            if (GetInt("gphVbeta") == 1)
            {   GraphSelected[count] = "gph_Vbeta";
                count++;
            }
            if (GetInt("gphSpeedRef") == 1)
            {   GraphSelected[count] = "gph_SpeedRef";
                count++;
            }
            // The three PI graph names carry an extra underscore (gph_PI_Speed, gph_PI_Id,
            // gph_PI_Iq) compared with their flag names, so the flag and the slot name cannot be
            // derived from each other by text.
            if (GetInt("gphPISpeed") == 1)
            {   GraphSelected[count] = "gph_PI_Speed";
                count++;
            }
            if (GetInt("gphPIId") == 1)
            {   GraphSelected[count] = "gph_PI_Id";
                count++;
            }
            if (GetInt("gphPIIq") == 1)
            {   GraphSelected[count] = "gph_PI_Iq";
                count++;
            }
           
            // Always writes all three slots, including the unfilled defaults, so fewer than three
            // selections still yields three graph variables.
            SetV("gphVar1", GraphSelected[0]);
            SetV("gphVar2", GraphSelected[1]);
            SetV("gphVar3", GraphSelected[2]);
            // The flag changes above are pushed into GRAPH_LIST and the UI before the graph update
            // runs.
            ControlPanel_UpdateFn();
            // Graph_Update runs after ControlPanel_UpdateFn has already called PI_Update, so on
            // this page both updates run for each accepted event, PI first.
            Common.Instance.BindTo(this);
            Common.Instance.Graph_Update();
			}
			catch (Exception exp)
			{
				// When this catch is reached, any gph flag or GraphCount change already made by
				// the switch stays in place even if the slots and updates were not finished.
				MessageBox.Show(exp.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
        }
		//------------------------------------------------------------------------------
		// event processing for functions page
		//------------------------------------------------------------------------------
		void OnShowPageFunctions(string ctrlName, string eventType, object data)
		{

			// Every case only turns one flag to 1 or 0 from the checkbox text and touches no other
			// variable, so these flags are independent; Set_Motor_Start and Set_Motor_Stop, for
			// example, can both be 1.
			try
			{
				switch (ctrlName)
				{
					// Each function has three names: the control name with underscores, a
					// camel-case flag written here, and a CP-prefixed variable written from the
					// flag in ControlPanel_UpdateFn; all three have to be kept paired by hand.
					case "Set_Motor_Start":
						if (data.ToString() == "True") { SetInt("SetMotorStart", 1); }
						else { SetInt("SetMotorStart", 0); }
						break;
					case "Set_Motor_Stop":
						if (data.ToString() == "True") { SetInt("SetMotorStop", 1); }
						else { SetInt("SetMotorStop", 0); }
						break;
					case "Set_Direction_Forward":
						if (data.ToString() == "True") { SetInt("SetDirectionForward", 1); }
						else { SetInt("SetDirectionForward", 0); }
						break;
					case "Set_Direction_Reverse":
						if (data.ToString() == "True") { SetInt("SetDirectionReverse", 1); }
						else { SetInt("SetDirectionReverse", 0); }
						break;
					case "Get_Motor_Speed":
						if (data.ToString() == "True") { SetInt("GetMotorSpeed", 1); }
						else { SetInt("GetMotorSpeed", 0); }
						break;
					case "Get_Iq":
						if (data.ToString() == "True") { SetInt("GetIq", 1); }
						else { SetInt("GetIq", 0); }
						break;
					case "Get_Id":
						if (data.ToString() == "True") { SetInt("GetId", 1); }
						else { SetInt("GetId", 0); }
						break;
					case "Get_Motor_Status":
						if (data.ToString() == "True") { SetInt("GetMotorStatus", 1); }
						else { SetInt("GetMotorStatus", 0); }
						break;
					case "Get_Motor_Start_Status":
						if (data.ToString() == "True") { SetInt("GetMotorStartStatus", 1); }
						else { SetInt("GetMotorStartStatus", 0); }
						break;
					case "Get_Motor_Stop_Status":
						if (data.ToString() == "True") { SetInt("GetMotorStopStatus", 1); }
						else { SetInt("GetMotorStopStatus", 0); }
						break;
					case "Get_Ctrap_Status":
						if (data.ToString() == "True") { SetInt("GetCtrapStatus", 1); }
						else { SetInt("GetCtrapStatus", 0); }
						break;
					case "Reset_Ctrap_Req":
						if (data.ToString() == "True") { SetInt("ResetCtrapReq", 1); }
						else { SetInt("ResetCtrapReq", 0); }
						break;
					// The gain flags use short names (SetPGSpeed, SetIGId and so on), and
					// ControlPanel_UpdateFn copies them to CP variables ending in lower-case
					// speed, id and iq.
					case "Set_Proportional_Gain_Speed":
						if (data.ToString() == "True") { SetInt("SetPGSpeed", 1); }
						else { SetInt("SetPGSpeed", 0); }
						break;
					case "Set_Integral_Gain_Speed":
						if (data.ToString() == "True") { SetInt("SetIGSpeed", 1); }
						else { SetInt("SetIGSpeed", 0); }
						break;
					case "Set_Proportional_Gain_Id":
						if (data.ToString() == "True") { SetInt("SetPGId", 1); }
						else { SetInt("SetPGId", 0); }
						break;
					case "Set_Integral_Gain_Id":
						if (data.ToString() == "True") { SetInt("SetIGId", 1); }
						else { SetInt("SetIGId", 0); }
						break;
					case "Set_Proportional_Gain_Iq":
						if (data.ToString() == "True") { SetInt("SetPGIq", 1); }
						else { SetInt("SetPGIq", 0); }
						break;
					case "Set_Integral_Gain_Iq":
						if (data.ToString() == "True") { SetInt("SetIGIq", 1); }
						else { SetInt("SetIGIq", 0); }
						break;
					case "Set_Motor_Speed":
						if (data.ToString() == "True") { SetInt("SetMotorSpeed", 1); }
						else { SetInt("SetMotorSpeed", 0); }
						break;
					case "Set_Speed_Startup":
						if (data.ToString() == "True") { SetInt("SetSpeedStartup", 1); }
						else { SetInt("SetSpeedStartup", 0); }
						break;
					case "Set_Iq_Startup":
						if (data.ToString() == "True") { SetInt("SetIqStartup", 1); }
						else { SetInt("SetIqStartup", 0); }
						break;
					// The ADC A and B controls map to SetGetADCAuxA and SetGetADCAuxB, which are
					// copied to CPGet_ADC_AuxA and CPGet_ADC_AuxB.
					case "Set_Get_ADC_A":
						if (data.ToString() == "True") { SetInt("SetGetADCAuxA", 1); }
						else { SetInt("SetGetADCAuxA", 0); }
						break;
					case "Set_Get_ADC_B":
						if (data.ToString() == "True") { SetInt("SetGetADCAuxB", 1); }
						else { SetInt("SetGetADCAuxB", 0); }
						break;
					// An unlisted control changes nothing here, but the update call below still
					// runs for it.
					default:
						break;
				}
				// Refreshes after every event so the CP* variables always match the checkboxes.
				ControlPanel_UpdateFn();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

        /// <summary>
        /// Put the GUI related task inside here. Also look into PutVar method.
        /// </summary>
        void ControlPanelGUIgen()
        {
            /******ENABLE/DISABLE GUI CONTROLS*******/
            RadioButton("optBtnUserDefined").Value = GetInt("AppUserDefined") == 1;
            // Only reads variables and writes control properties; it stores no variable itself, so
            // it can be called again at any time to redraw the pages from the current state.
            RadioButton("optBtnDefault").Value = GetInt("AppDefault") == 1;
            // The five parameter boxes are editable only in user-defined mode; in default mode
            // they are greyed but still show the default values picked in ControlPanel_UpdateFn.
            TextBox("txtSpeedRef").Enabled = GetInt("AppUserDefined") == 1;
            TextBox("txtSpeedStartup").Enabled = GetInt("AppUserDefined") == 1;
            TextBox("txtIqStartup").Enabled = GetInt("AppUserDefined") == 1;
            TextBox("txtSpeedSlewrate").Enabled = GetInt("AppUserDefined") == 1;
            TextBox("txtVFConst").Enabled = GetInt("AppUserDefined") == 1;
            // Uses Visible rather than Enabled, so the apply button is hidden entirely, not
            // greyed, in default mode.
            Button("btnApplyChangesFOC").Visible = GetInt("AppUserDefined") == 1;
            /******TEXT GUI CONTROLS*******/
            TextBox("txtSpeedRef").Text = GetInt("SpeedRefVal").ToString();
            // Each box shows its *Val variable, not the raw entry, so the user sees the clamped
            // value; a SpeedRef above SRMax is displayed as SRMax.
            TextBox("txtSpeedStartup").Text = GetInt("SpeedStartupVal").ToString();
            // Iq startup and VF constant are printed with float.ToString(), so the decimal
            // separator follows the current culture.
            TextBox("txtIqStartup").Text = GetFloat("IqStartupVal").ToString();
            TextBox("txtSpeedSlewrate").Text = GetInt("SpeedSlewrateVal").ToString();
            TextBox("txtVFConst").Text = GetFloat("VFConstantVal").ToString();
            // The graph widgets are redrawn here as on the general page, so both pages show the
            // same EnGraphDisplay state whichever page raised the event.
            CheckBox("ChkboxEnGraph").Value = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            Label("lblCANM03Rate").Enabled = GetInt("EnGraphDisplay") == 1;
            TextBox("txtCANM03Rate").Enabled = GetInt("EnGraphDisplay") == 1;
            // The rate is shown as stored, without a *Val copy or a clamp.
            TextBox("txtCANM03Rate").Text = GetInt("CANM03Rate").ToString();

            /******FUNCTION CONTROL PAGE*******/
            CheckBox("Set_Motor_Start").Value = GetInt("SetMotorStart") == 1;
            // Function checkboxes and graph checkboxes are redrawn from their flags; a graph box
            // refused by the three-graph limit stays unchecked here because its flag was never
            // set.
            CheckBox("Set_Motor_Stop").Value = GetInt("SetMotorStop") == 1;
            CheckBox("Set_Direction_Forward").Value = GetInt("SetDirectionForward") == 1;
            CheckBox("Set_Direction_Reverse").Value = GetInt("SetDirectionReverse") == 1;
            CheckBox("Get_Motor_Speed").Value = GetInt("GetMotorSpeed") == 1;
            CheckBox("Get_Id").Value = GetInt("GetId") == 1;
            CheckBox("Get_Iq").Value = GetInt("GetIq") == 1;
            CheckBox("Get_Motor_Status").Value = GetInt("GetMotorStatus") == 1;
            CheckBox("Get_Motor_Start_Status").Value = GetInt("GetMotorStartStatus") == 1;
            CheckBox("Get_Motor_Stop_Status").Value = GetInt("GetMotorStopStatus") == 1;
            CheckBox("Get_Ctrap_Status").Value = GetInt("GetCtrapStatus") == 1;
            CheckBox("Reset_Ctrap_Req").Value = GetInt("ResetCtrapReq") == 1;
            CheckBox("Set_Proportional_Gain_Speed").Value = GetInt("SetPGSpeed") == 1;
            CheckBox("Set_Integral_Gain_Speed").Value = GetInt("SetIGSpeed") == 1;
            CheckBox("Set_Proportional_Gain_Id").Value = GetInt("SetPGId") == 1;
            CheckBox("Set_Integral_Gain_Id").Value = GetInt("SetIGId") == 1;
            CheckBox("Set_Proportional_Gain_Iq").Value = GetInt("SetPGIq") == 1;
            CheckBox("Set_Integral_Gain_Iq").Value = GetInt("SetIGIq") == 1;
            CheckBox("Set_Motor_Speed").Value = GetInt("SetMotorSpeed") == 1;
            CheckBox("Set_Speed_Startup").Value = GetInt("SetSpeedStartup") == 1;
            CheckBox("Set_Iq_Startup").Value = GetInt("SetIqStartup") == 1;
            CheckBox("Set_Get_ADC_A").Value = GetInt("SetGetADCAuxA") == 1;
            CheckBox("Set_Get_ADC_B").Value = GetInt("SetGetADCAuxB") == 1;
            CheckBox("ChkboxSpeedActual").Value = GetInt("gphSpeedActual") == 1;
            CheckBox("ChkboxId").Value = GetInt("gphId") == 1;
            CheckBox("ChkboxIq").Value = GetInt("gphIq") == 1;
            CheckBox("ChkboxIalpha").Value = GetInt("gphIalpha") == 1;
            CheckBox("ChkboxIbeta").Value = GetInt("gphIbeta") == 1;
            CheckBox("ChkboxIa").Value = GetInt("gphIa") == 1;
            CheckBox("ChkboxIb").Value = GetInt("gphIb") == 1;
            CheckBox("ChkboxValpha").Value = GetInt("gphValpha") == 1;
            CheckBox("ChkboxVbeta").Value = GetInt("gphVbeta") == 1;
            CheckBox("ChkboxSpeedRef").Value = GetInt("gphSpeedRef") == 1;
            CheckBox("ChkboxPISpeed").Value = GetInt("gphPISpeed") == 1;
            CheckBox("ChkboxPIId").Value = GetInt("gphPIId") == 1;
            CheckBox("ChkboxPIIq").Value = GetInt("gphPIIq") == 1;
        }

        /// <summary>
        /// XC878FOC control panel tooltips
        /// </summary>
        void ControlPanelGUI_ToolTip()
        {      
            // The tooltips depend only on the mode; the range text is rebuilt on each call from
            // the current maxima.
            if (GetInt("AppUserDefined") == 1)
            {
                // The upper limits are read on every redraw, so a changed SRMax, SSRMax, SSlewMax
                // or VFMax appears in the tooltip the next time ControlPanel_UpdateFn runs.
                TextBox("txtSpeedRef").ToolTip = "Enter Speed Reference within Range [0 - " + GetInt("SRMax").ToString() + "] rpm]";
                TextBox("txtSpeedStartup").ToolTip = "Enter Speed Startup within Range [0 - " + GetInt("SSRMax").ToString() + "] rpm]";
                TextBox("txtIqStartup").ToolTip = "Enter Iq Startup within Range [0 - 32]";
                TextBox("txtSpeedSlewrate").ToolTip = "Enter Speed Slew rate within Range [0 - " + GetInt("SSlewMax").ToString() + "] rpm/s]";
                TextBox("txtVFConst").ToolTip = "Enter VF Constant within Range [0 - " + GetFloat("VFMax").ToString() + "] rpm/s]";
                
            }
            else
            {
                // In default mode all five parameter boxes get the same tooltip, matching the
                // greyed state set in ControlPanelGUIgen.
                TextBox("txtSpeedRef").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtSpeedStartup").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtIqStartup").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtSpeedSlewrate").ToolTip = "Disabled as Default value is Selected";
                TextBox("txtVFConst").ToolTip = "Disabled as Default value is Selected";

            }

            // The text says the target sends graph data once every CCR * T12PERIOD *
            // GraphDataRate.
            TextBox("txtCANM03Rate").ToolTip = "Enter Graph Data Rate within range [ 0 - 1000].  For every time duration of CCR* T12PERIOD*GraphDataRate, the target transmits data to GUI";
                     
        }

        /// <summary>
        /// XC878FOC control panel UpdateFN.
        /// </summary>
        void ControlPanel_UpdateFn()
        {  
            // The *Val variables are the ones the UI shows and the page validation writes to; they
            // come from the user-entered values in user-defined mode and from the *Def values
            // otherwise. Switching mode therefore replaces the displayed values without losing
            // either set.
            if (GetInt("AppUserDefined") == 1)
            {
                // User mode copies the raw entries; with SpeedRef at 5000 and SRMax at 4000, for
                // example, the clamp below lowers SpeedRefVal to 4000 while SpeedRef keeps 5000.
                SetV("SpeedRefVal", GetInt("SpeedRef"));
                SetV("SpeedStartupVal", GetInt("SpeedStartup"));
                SetV("IqStartupVal", GetFloat("IqStartup"));
                SetV("SpeedSlewrateVal", GetInt("SpeedSlewrate"));
                SetV("VFConstantVal", GetFloat("VFConstant"));
            }
            else
            {
                // The *Def variables are only read in this class; nothing here writes them, so the
                // default set never changes from this window.
                SetV("SpeedRefVal", GetInt("SpeedRefDef"));
                SetV("SpeedStartupVal", GetInt("SpeedStartupDef"));
                SetV("IqStartupVal", GetFloat("IqStartupDef"));
                SetV("SpeedSlewrateVal", GetInt("SpeedSlewrateDef"));
                SetV("VFConstantVal", GetFloat("VFConstantDef"));
            }

            // Clamps the effective values after they are chosen from either the user or the
            // default set, so even default values cannot go above the maxima. Speed values are
            // clamped only from above; Iq startup is clamped to both ends.
            if (GetInt("ControlPanelZENNEDEX", "SpeedRefVal") > GetInt("ControlPanelZENNEDEX", "SRMax"))
                SetV("ControlPanelZENNEDEX", "SpeedRefVal", GetInt("ControlPanelZENNEDEX", "SRMax"));

            if (GetInt("ControlPanelZENNEDEX", "SpeedStartupVal") > GetInt("ControlPanelZENNEDEX", "SSRMax"))
                SetV("ControlPanelZENNEDEX", "SpeedStartupVal", GetInt("ControlPanelZENNEDEX", "SSRMax"));

            // For Iq startup the upper check runs first and the lower check last; if IqsMin were
            // above IqsMax, the lower bound would win and IqStartupVal would end at IqsMin.
            if(GetFloat("ControlPanelZENNEDEX", "IqStartupVal") > GetFloat("ControlPanelZENNEDEX", "IqsMax"))
                SetV("ControlPanelZENNEDEX", "IqStartupVal", GetFloat("ControlPanelZENNEDEX", "IqsMax"));

            if (GetFloat("ControlPanelZENNEDEX", "IqStartupVal") < GetFloat("ControlPanelZENNEDEX", "IqsMin"))
                SetV("ControlPanelZENNEDEX", "IqStartupVal", GetFloat("ControlPanelZENNEDEX", "IqsMin"));

            // GRAPH_LIST packs the thirteen graph flags into one bit mask, one bit per flag in the
            // same order as the slot filling above. For example, SpeedActual (bit 0), Iq (bit 2)
            // and Ia (bit 5) give 1 + 4 + 32 = 37. Math.Pow returns a double, so the sum is passed
            // as a double.
            if (GetInt("EnGraphDisplay") == 1)
				SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", ((GetInt("gphSpeedActual")) + (GetInt("gphId") * Math.Pow(2, 1)) + (GetInt("gphIq") * Math.Pow(2, 2)) + (GetInt("gphIalpha") * Math.Pow(2, 3)) + (GetInt("gphIbeta") * Math.Pow(2, 4)) + (GetInt("gphIa") * Math.Pow(2, 5)) + (GetInt("gphIb") * Math.Pow(2, 6))
                                                                          + (GetInt("gphValpha") * Math.Pow(2, 7)) + (GetInt("gphVbeta") * Math.Pow(2, 8)) + (GetInt("gphSpeedRef") * Math.Pow(2, 9)) + (GetInt("gphPISpeed") * Math.Pow(2, 10)) + (GetInt("gphPIId") * Math.Pow(2, 11)) + (GetInt("gphPIIq") * Math.Pow(2, 12))));
            else
                SetV("ControlAlgoZENNEDEX", "GRAPH_LIST", 0);

            // PI_Update runs after the clamped values and GRAPH_LIST are set and before the CP
            // function flags are copied, and this method is also reached from PutVar.
            Common.Instance.BindTo(this);
            Common.Instance.PI_Update();

            // Each CP variable is a plain copy of a functions-page flag; the names do not map one
            // to one, for example SetIqStartup goes to CPSet_IqStartup and SetGetADCAuxA to
            // CPGet_ADC_AuxA.
            SetV("CPSet_Motor_Start", GetInt("SetMotorStart"));
            SetV("CPSet_Motor_Stop", GetInt("SetMotorStop"));
            SetV("CPSet_Direction_Forward", GetInt("SetDirectionForward"));
            SetV("CPSet_Direction_Reverse", GetInt("SetDirectionReverse"));
            SetV("CPGet_Motor_Speed", GetInt("GetMotorSpeed"));
            SetV("CPGet_Iq", GetInt("GetIq"));
            SetV("CPGet_Id", GetInt("GetId"));
            SetV("CPGet_Motor_Status", GetInt("GetMotorStatus"));
            SetV("CPGet_Motor_Start_Status", GetInt("GetMotorStartStatus"));
            SetV("CPGet_Motor_Stop_Status", GetInt("GetMotorStopStatus"));
            SetV("CPGet_Ctrap_Status", GetInt("GetCtrapStatus"));
            SetV("CPReset_Ctrap_Req", GetInt("ResetCtrapReq"));
            SetV("CPSet_Proportional_Gain_speed", GetInt("SetPGSpeed"));
            SetV("CPSet_Integral_Gain_speed", GetInt("SetIGSpeed"));
            SetV("CPSet_Proportional_Gain_id", GetInt("SetPGId"));
            SetV("CPSet_Integral_Gain_id", GetInt("SetIGId"));
            SetV("CPSet_Proportional_Gain_iq", GetInt("SetPGIq"));
            SetV("CPSet_Integral_Gain_iq", GetInt("SetIGIq"));
            SetV("CPSet_Motor_Speed", GetInt("SetMotorSpeed"));
            SetV("CPSet_Speed_Startup", GetInt("SetSpeedStartup"));
            SetV("CPSet_IqStartup", GetInt("SetIqStartup"));
            SetV("CPGet_ADC_AuxA", GetInt("SetGetADCAuxA"));
            SetV("CPGet_ADC_AuxB", GetInt("SetGetADCAuxB"));

            // The UI is drawn last so it shows the clamped values.
            ControlPanelGUIgen();
	        // The tooltips are set after the controls and read the same maxima the clamps above
	        // used, so the range text matches the limits just applied.
	        ControlPanelGUI_ToolTip();
        }

    }// class
}// FendeBex
