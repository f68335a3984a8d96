/*
 * Drives a configuration page for the inverter drive. OnControlEvent stores each control's value
 * in named variables and range-checks typed numbers. It then calls DR_Update, which recomputes
 * derived settings and repaints every control from those variables. The board choice decides much
 * of the rest: the low-voltage board forces a fixed inverter-enable mode, passive states and pin,
 * while only the custom-hardware board unlocks the inverter and passive-state groups and takes its
 * passive states from the radio buttons. State is shared with the ControlAlgoZENNEDEX and
 * ControlPanelZENNEDEX pages by reading and writing their variables.
 */
using System;
using System.Windows.Forms;
using Common;
//Class name has to be same as ModuleName in order to get GUI
namespace FendeBex
{
    public class DriveZENNEDEX : CfgWindow
    {
        Common common;
        public DriveZENNEDEX()
        {
            ModuleName = "DriveZENNEDEX";
            common = new Common(this);
        }
        /// <summary>
        /// Handles one control event: ctrlName picks the case and data carries the new value. A
        /// control name not listed falls through to DR_Update, so even unhandled events refresh the
        /// page. A failed range check returns early, without storing data and without calling
        /// DR_Update. Any exception is shown as a warning, and the method still returns an empty
        /// string.
        /// </summary>
        public override String OnControlEvent(String ctrlName,
                                              String pageName,
                                              String eventType,
                                              Object data)
        {
            try
            {
               switch(ctrlName){
                case "CbDriverICType":
                  SetV("DriverICType", data);
                  // Changing the board always clears the potentiometer option on ControlPanelZENNEDEX.
                  SetV("ControlPanelZENNEDEX", "POT_ENABLE", 0);
                  // The low-voltage board gets fixed settings: an active-high inverter enable,
                  // passive states written straight into PSHH to PSLL, and pin P4_0. The current
                  // pin is saved in OldPortPin first so DR_Update can switch the previous pin off.
                  if(GetString("DriverICType") == "Pelrebex Low Voltage Board")
                  {
                     SetV("AlwaysInv", 0);
                    SetV("InvActiveLow", 0);
                    SetV("InvActiveHigh", 1);
                    SetV("PSHH", 1);
                    SetV("PSHL", 0);
                    SetV("PSLH", 1);
                    SetV("PSLL", 0);
                    SetV("OldPortPin", GetString("EnInvPortPin"));
                    SetV("EnInvPortPin", "P4_0");
                  }
                  else
                  {
                    // Every other board falls back to the always-on inverter option with both
                    // active-level flags cleared, and its passive-state values are left as they
                    // were.
                    SetV("AlwaysInv", 1);
                    SetV("InvActiveLow", 0);
                    SetV("InvActiveHigh", 0);
                  }
                  break;
               case "txtOverCurrentMax":
                  // This is the only numeric entry that writes both the base value and its Val
                  // copy here. The other three store only the base value, and DR_Update sets their
                  // Val copies.
                  if(!ValidateMinMax(GetFloat("OCMin"), GetFloat("OCMax"), data, "txtOverCurrentMax", "OverCurrentMaxVal", "")){
                     MessageBox.Show("Enter Value with in Range [" + GetFloat("OCMin") + " - " + GetFloat("OCMax") + "] A", "Enter Value within Range",MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return "";
                  }else{
                     /* Valid Value*/
                     SetV("OverCurrentMax", data);
                     SetV("OverCurrentMaxVal", data); 
                  }
                  break;  
               case "ChkboxEnableTrap":
                  // The checkbox value is compared by its string form, so only "True" sets 1 and
                  // anything else sets 0. A null data throws on ToString and ends in the warning
                  // box below.
                  if(data.ToString() == "True"){
                     SetV("EnableTrap", 1);
                  }else{
                     SetV("EnableTrap", 0);
                  }
                  break;     
               case "ChkboxSpeedCalc":
                  if(data.ToString() == "True"){
                     SetV("SpeedCalc", 1);
                  }else{
                     SetV("SpeedCalc", 0);
                  }
                  break;  
               case "ChkboxCurrentSense":
                  if(data.ToString() == "True"){
                     SetV("CurrentSense", 1);
                  }else{
                     SetV("CurrentSense", 0);
                  }
                  break;    
               case "optDefault":
                  // The two board options stay mutually exclusive because each case clears the
                  // other flag. DR_Update uses UserPB to choose between entered and default
                  // values.
                  SetInt("DefaultPB", 1);
                  SetInt("UserPB", 0);
                  break;  
               case "optUserDefined":
                  SetInt("UserPB", 1);
                  SetInt("DefaultPB", 0);
                  break;   
               case "txtDCLinkVoltage":
                  if(!ValidateMinMax(GetFloat("DCVMin"), GetFloat("DCVMax"), data, "txtDCLinkVoltage", "DCLinkVoltageVal", "")){
                     MessageBox.Show("Enter Value with in Range [" + GetFloat("DCVMin") + " - " + GetFloat("DCVMax") + "] V", "Enter Value within Range",MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return "";                  
                  }
                  /* Valid Value*/
                  SetV("DCLinkVoltage", data);
                  break; 
               case "txtVoutAmplifier":
                  if(!ValidateMinMax(GetFloat("VoutMin"), GetFloat("VoutMax"), data, "txtVoutAmplifier", "VoutAmplifierVal", "")){
                     MessageBox.Show("Enter Value with in Range [" + GetFloat("VoutMin") + " - " + GetFloat("VoutMax") + "] V", "Enter Value within Range",MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return "";                  
                  }
                  /* Valid Value*/
                  SetV("VoutAmplifier", data);
                  break;   
               case "txtCurrentKlis":
                  if(!ValidateMinMax(GetFloat("CAmpMin"), GetFloat("CAmpMax"), data, "txtCurrentKlis", "CurrentAmpGainVal", "")){
                     MessageBox.Show("Enter Value with in Range [" + GetFloat("CAmpMin") + " - " + GetFloat("CAmpMax") + "]", "Enter Value within Range",MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return "";                  
                  }
                  /* Valid Value*/
                  SetV("CurrentAmpGain", data);
                  break;                                                                                                            
               case "CbPortPin":
                  // The pin in use is saved before the new one is stored, so DR_Update can disable
                  // the old pin's variables.
                  SetV("OldPortPin", GetString("EnInvPortPin"));
                  SetV("EnInvPortPin", data);
                  break; 
                case "OptAlwaysInv":
                  // The three inverter-enable options stay exclusive: each case sets its own flag
                  // and clears the other two.
                  SetV("AlwaysInv", 1);
                  SetV("InvActiveLow", 0);
                  SetV("InvActiveHigh", 0);
                  break; 
                case "OptActiveLowInv":
                  SetV("AlwaysInv", 0);
                  SetV("InvActiveLow", 1);
                  SetV("InvActiveHigh", 0);
                  break;  
                case "OptActiveHighInv":
                  SetV("AlwaysInv", 0);
                  SetV("InvActiveLow", 0);
                  SetV("InvActiveHigh", 1);
                  break;  
                case "OptbtnHSHigh":
                  // These pairs set the PSHighHigh, PSHighLow, PSLowHigh and PSLowLow choices,
                  // which DR_Update copies into PSHH to PSLL only for the custom hardware board.
                  SetV("PSHighHigh", 1);
                  SetV("PSHighLow", 0);
                  break; 
                case "OptbtnHSLow":
                  SetV("PSHighHigh", 0);
                  SetV("PSHighLow", 1);
                  break;  
                case "OptbtnLSHigh":
                  SetV("PSLowHigh", 1);
                  SetV("PSLowLow", 0);
                  break;  
                case "OptbtnLSLow":
                  SetV("PSLowHigh", 0);
                  SetV("PSLowLow", 1);
                  break;                                    
               }
               DR_Update();
            }
            catch(Exception e)
            {
               MessageBox.Show(e.Message,ModuleName,
                               MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            return "";
        }
        public override void PutVar(String varName)
        {
  
        }     
        /// <summary>
        /// Recomputes derived variables and then repaints the page from the stored values. The
        /// steps are ordered so that each one reads values set above it. For example, the Val
        /// copies are set before the text boxes show them, and I_MAX is set before N_I.
        /// </summary>
        private void DR_Update()
        {
            ComboBox("CbDriverICType").Value = GetString("DriverICType");
            CheckBox("ChkboxEnableTrap").Value = (GetInt("EnableTrap") == 1) ? true:false;
            CheckBox("ChkboxSpeedCalc").Value = (GetInt("SpeedCalc") == 1) ? true:false;
            CheckBox("ChkboxCurrentSense").Value = (GetInt("CurrentSense") == 1) ? true:false;
            TextBox("txtOverCurrentMax").Text = GetFloat("OverCurrentMaxVal").ToString();
            Label("lblCTrapMsg").Visible = (GetInt("EnableTrap") == 0) ? true:false;
            TextBox("txtDCLinkVoltage").Enabled  = (GetInt("UserPB") == 1) ? true:false;
            TextBox("txtVoutAmplifier").Enabled  = (GetInt("UserPB") == 1) ? true:false;
            TextBox("txtCurrentKlis").Enabled  = (GetInt("UserPB") == 1) ? true:false;
            TextBox("txtOverCurrentMax").ToolTip = "Enter Over Current Limit  within range [0 - " + GetFloat("OCMax") + "]A"; 
            if(GetInt("UserPB") == 1)
            {
            	// In user mode the entered values become the working Val copies. Otherwise the
            	// board defaults replace the Val copies, while the entered base values are kept.
            	SetV("DCLinkVoltageVal", GetFloat("DCLinkVoltage"));
              	SetV("CurrentAmpGainVal", GetFloat("CurrentAmpGain"));
              	SetV("VoutAmplifierVal", GetFloat("VoutAmplifier"));
              	TextBox("txtCurrentKlis").ToolTip = "Enter Current Amplifier Gain for the Custom Board Used";
            	TextBox("txtVoutAmplifier").ToolTip = "Enter Vout Amplifier for the Custom Board Used";
            	TextBox("txtDCLinkVoltage").ToolTip = "Enter DC Link Voltage within range [23 - " + GetFloat("DCVMax") + "]V"; 
            }else{
                SetV("DCLinkVoltageVal", GetFloat("DCLinkVoltageDef"));
                SetV("CurrentAmpGainVal", GetFloat("CurrentAmpGainDef"));
                SetV("VoutAmplifierVal", GetFloat("VoutAmplifierDef"));
            	TextBox("txtCurrentKlis").ToolTip = "Disabled as Default Hardware Board is selected";
            	TextBox("txtVoutAmplifier").ToolTip = "Disabled as Default Hardware Board is selected";
            	TextBox("txtDCLinkVoltage").ToolTip = "Disabled as Default Hardware Board is selected"; 
            }
            TextBox("txtDCLinkVoltage").Text = GetFloat("DCLinkVoltageVal").ToString();
            TextBox("txtVoutAmplifier").Text = GetFloat("VoutAmplifierVal").ToString();
            TextBox("txtCurrentKlis").Text = GetFloat("CurrentAmpGainVal").ToString();
            // Only custom hardware takes its passive states from the radio choices. Other boards
            // keep whatever PSHH to PSLL already hold, such as the low-voltage preset.
            if(GetString("DriverICType") == "Pelrebex Custom Hardware")
            {
              SetV("PSHH", GetInt("PSHighHigh"));
              SetV("PSHL", GetInt("PSHighLow"));
              SetV("PSLH", GetInt("PSLowHigh"));
              SetV("PSLL", GetInt("PSLowLow"));
            }
            // All four flags are cleared first, so exactly one ends true after the chain below.
            // The first match wins: PSHL=1 with PSLL=1 gives PSL00, while PSHH=1 with PSLH=1
            // passes none of the three tests and gives PSL11.
            SetV("PSL00_dv", false);
            SetV("PSL01_dv", false);
            SetV("PSL10_dv", false);
            SetV("PSL11_dv", false);
            if((GetInt("PSHL") == 1) && (GetInt("PSLL") == 1))
                  SetV("PSL00_dv", true);
            else if((GetInt("PSHL") == 1) && (GetInt("PSLH") == 1))
                  SetV("PSL01_dv", true);
            else if((GetInt("PSHH") == 1) && (GetInt("PSLL") == 1))
                  SetV("PSL10_dv", true);
            else 
                  SetV("PSL11_dv", true);
                  
            // ENABLE_INVERTER is 1 when an active-low or active-high enable is chosen, and 0 for
            // the always-on option.
            if((GetInt("InvActiveLow") == 1) || (GetInt("InvActiveHigh") == 1))
                  SetV("ENABLE_INVERTER", 1);
            else SetV("ENABLE_INVERTER", 0);
              
          // The previous pin is disabled before the current one is enabled. If OldPortPin equals
          // EnInvPortPin, the pin ends up enabled only.
          SetV("Disable" + GetString("OldPortPin"), 1);
          SetV("Enable" + GetString("OldPortPin"), 0);
          SetV("Disable" + GetString("EnInvPortPin"), 0);
          SetV("Enable" + GetString("EnInvPortPin"), 1);
                  
            // The passive-state radios read PSHH to PSLL rather than the PSHigh and PSLow choices,
            // so for non-custom boards they show the preset in force.
            RadioButton("OptAlwaysInv").Value     = (GetInt("AlwaysInv") == 1) ? true: false;
            RadioButton("OptActiveLowInv").Value  = (GetInt("InvActiveLow") == 1) ? true: false;
            RadioButton("OptActiveHighInv").Value = (GetInt("InvActiveHigh") == 1) ? true: false;
            RadioButton("OptbtnHSHigh").Value     = (GetInt("PSHH") == 1) ? true: false;
            RadioButton("OptbtnHSLow").Value      = (GetInt("PSHL") == 1) ? true: false;
            RadioButton("OptbtnLSHigh").Value     = (GetInt("PSLH") == 1) ? true: false;
            RadioButton("OptbtnLSLow").Value      = (GetInt("PSLL") == 1) ? true: false;
            RadioButton("optDefault").Value       = (GetInt("DefaultPB") == 1) ? true: false;
            RadioButton("optUserDefined").Value   = (GetInt("UserPB") == 1) ? true: false;
            if(GetString("DriverICType") == "Pelrebex Custom Hardware")
            {
                GroupBox("FrameEnInverter").Enabled = true;
                GroupBox("FrmPSHighSide").Enabled = true;
                GroupBox("FrmPSLowSide").Enabled = true;
                GroupBox("FrmPassiveState").Enabled = true;
            }else{
                GroupBox("FrameEnInverter").Enabled = false;
                GroupBox("FrmPSHighSide").Enabled = false;
                GroupBox("FrmPSLowSide").Enabled = false;
                GroupBox("FrmPassiveState").Enabled = false;
            } 
            // The speed or current checkbox is locked according to the control algorithm chosen on
            // the ControlAlgoZENNEDEX page.
            if(GetInt("ControlAlgoZENNEDEX", "SPEED_CTRL") == 1)
            {
              CheckBox("ChkboxSpeedCalc").Enabled = false;
              CheckBox("ChkboxCurrentSense").Enabled = true;
            }else if(GetInt("ControlAlgoZENNEDEX", "CURRENT_CTRL") == 1){
              CheckBox("ChkboxCurrentSense").Enabled = false;
              CheckBox("ChkboxSpeedCalc").Enabled = true;
            }else if(GetInt("ControlAlgoZENNEDEX", "SPEED_CURRENT_CTRL") == 1){
              CheckBox("ChkboxCurrentSense").Enabled = false;
              CheckBox("ChkboxSpeedCalc").Enabled = false;
            }else{
              CheckBox("ChkboxCurrentSense").Enabled = true;
              CheckBox("ChkboxSpeedCalc").Enabled = true;
            }
            // The pin can be picked only while the inverter is not set to always on.
            ComboBox("CbPortPin").Enabled = (GetInt("AlwaysInv") == 0) ? true:false;
            ComboBox("CbPortPin").Value  = GetString("EnInvPortPin");
            // The chosen options are written back to the ControlAlgoZENNEDEX page so both pages stay
            // consistent.
            SetV("ControlAlgoZENNEDEX", "SPEED_CALCU", GetInt("SpeedCalc"));
            SetV("ControlAlgoZENNEDEX", "CURRENT_SENSE", GetInt("CurrentSense")); 
            SetV("CTrap", GetInt("EnableTrap")); 
            // I_MAX is Vout divided by the amplifier gain, and N_I is four times I_MAX. For
            // example, Vout 5 and gain 2 give I_MAX 2.5 and N_I 10.
            SetV("I_MAX", GetFloat("VoutAmplifierVal")/GetFloat("CurrentAmpGainVal"));
            SetV("N_I", GetFloat("I_MAX")*4);
            // The DC-link voltage is scaled by 10 and split into two bytes through a four-digit
            // hex string. For example, 24 V gives 240, which formats as 00F0, so the low byte is
            // 0xF0 and the high byte is 0x00.
            SetV("GUI_VOLTAGE_BOARD", GetFloat("DCLinkVoltageVal")*10);
            SetV("GUI_VOLTAGE_HEX", GetInt("GUI_VOLTAGE_BOARD").ToString("X4"));
            SetV("GUI_VOLTAGE_BOARD_L",  "0x" + GetString("GUI_VOLTAGE_HEX").Substring(2,2));
            SetV("GUI_VOLTAGE_BOARD_H",  "0x" + GetString("GUI_VOLTAGE_HEX").Substring(0,2));
      }                                      
    }
}
