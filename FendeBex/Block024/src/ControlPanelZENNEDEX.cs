/*
 * Turns events from a three-page motor control panel window into writes to named variables, then
 * redraws the window's controls from those variables. OnControlEvent picks a page handler by page
 * name. Each handler maps the control name and its data onto local variables or
 * ControlAlgoZENNEDEX values, checking typed numbers against stored or fixed bounds. Unless an
 * entry is rejected, it then runs CP_VarUpdate, CP_GUI_Update and CP_GUI_ToolTip in turn. The
 * refresh reads control state back only from stored variables and from ControlAlgoZENNEDEX and
 * DriveZENNEDEX values, so every name a handler writes must match the name the refresh reads.
 */
using System;
using Common;
using System.Windows.Forms;
using System.Drawing;

namespace FendeBex
{
    /// <summary>
    /// Main module of the ControlPanelZENNEDEX config
    /// </summary>
    public class ControlPanelZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Constructor. Do not rename! Do not specify return type!
        /// </summary>
        public ControlPanelZENNEDEX(): base()
        {
			// Unique module name
            base.ModuleName = "ControlPanelZENNEDEX";      
        }
        /// <summary>
        /// Controller for program events. Registered via XML
        ///        'ctrlName' is the control name
        ///        'pageName' is the page name 
        ///        'eventType' is the event type (paint, click, change etc)
        ///        'data' is additional data 
        /// Do not rename! Do not specify return type, always string
        /// </summary>
        /// 
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            // The page name alone selects the handler, and the control name is passed on
            // unchanged. An event from any other page matches no case: it writes nothing, skips
            // the refresh, and still returns. Each handler wraps its own body, refresh calls
            // included, in a try block. Exceptions raised there become a warning box captioned
            // with ModuleName rather than reaching whoever raised the event.
            switch(pageName) {

                // The three handlers split the window by the controls they list: Page1 carries the
                // run, direction, potentiometer and graph choices, Page2 the application and PI
                // values, and Page3 the function checkboxes.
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
            // There is a single return, so the result is the empty string for every page and
            // control, handled or not.
            return "";
        }

		public override void PutVar(string varName)
		{
		}
		
		/// <summary>
        // Activated if the event occurs in general page
        /// </summary>
        private void OnShowPageGeneral(string ctrlName, string eventType, object data)
        {
            // The switch and the three refresh calls share this try. An exception from a variable
            // access, a control lookup or a null data value ends the event with a warning box. Any
            // refresh step after the failing one is skipped for that event, and the window keeps
            // whatever partial state it reached.
            try{
                    // A control name with no case below writes nothing, but execution still falls
                    // through to the full refresh. Any event raised on this page therefore redraws
                    // every control from stored state, whatever its control name or event type.
                    switch(ctrlName)
                    {
    
                        // Turning the control panel on also clears POT_ENABLE. While EnRunCp is 1,
                        // CP_GUI_Update keeps ChkboxEnPot disabled, because that checkbox needs
                        // DisRunCp at 1. The potentiometer therefore stays off for as long as the
                        // panel runs, and it cannot be turned back on from this page until the
                        // panel is disabled again.
                        case "OptControlPanelEn":
                            SetInt("EnRunCp", 1);
                            SetInt("DisRunCp", 0);
                            // Clearing EnGraphDisplay unchecks the graph checkbox on the next
                            // refresh. It also disables all four graph group boxes, because their
                            // Enabled state follows this variable, so graphs must be re-enabled by
                            // hand every time the panel is switched on.
                            SetV("EnGraphDisplay", 0);
                            SetV("POT_ENABLE", 0);
                        break;

                        // EnRunCp and DisRunCp are always written here as a complementary pair, so
                        // the two radio buttons read back as opposites after the refresh.
                        // Disabling the panel clears graph display as well but leaves POT_ENABLE
                        // as it was, so a previously enabled potentiometer is still checked once
                        // its checkbox becomes usable again.
                        case "OptControlPanelDis":
                            SetInt("EnRunCp", 0);
                            SetInt("DisRunCp", 1);
                            SetV("EnGraphDisplay", 0);
                        break;

                        // Direction is kept both as a local pair (RevDir/FwdDir) for the radio
                        // buttons and as MOTOR_DIRECTION in the ControlAlgoZENNEDEX module. Reverse
                        // writes 1 and forward writes 0, and both places must change together.
                        case "optReverse":
                            SetInt("RevDir", 1);
                            SetInt("FwdDir", 0);
                            SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 1);
                        break;

                        case "optForward":
                            SetInt("FwdDir", 1);
                            SetInt("RevDir", 0);
                            SetV("ControlAlgoZENNEDEX", "MOTOR_DIRECTION", 0);
                        break;

                        case "ChkboxEnPot":
                            // The checkbox state arrives as an object and is matched against the
                            // text "True", which is what a boxed true bool gives from ToString.
                            // Any other text, such as "False" or lower-case "true", stores 0. A
                            // null data throws at the ToString call and ends in the catch block
                            // below.
                            if (data.ToString() == "True"){
                                SetV("POT_ENABLE", 1);  //POT_ENABLE variable
                            }
                            else{
                               SetV("POT_ENABLE", 0);  //POT_ENABLE variable
                            }
                        break;

                        case "ChkboxEnGraph":
                            // All four graph group boxes take their Enabled state from this single
                            // value in CP_GUI_Update. Which one is visible is decided separately
                            // by the ControlAlgoZENNEDEX flags, so checking this box also enables
                            // the hidden groups.
                            if (data.ToString() == "True"){
                                SetInt("EnGraphDisplay", 1);
                            }
                            else{
                                SetInt("EnGraphDisplay", 0);
                            }
                        break;

                        // The SCC group is shown when no voltage, current or speed algorithm flag
                        // in ControlAlgoZENNEDEX is set. The other groups below follow the same
                        // checked-to-1, unchecked-to-0 pattern.
                        case "ChkSCCSpeedActual":
                            // Each graph checkbox maps one to one onto a gphXXn flag.
                            // CP_GUI_Update reads that flag back from the ControlPanelZENNEDEX module
                            // to re-check the box, so the flag name here and there must stay in
                            // step.
                            if (data.ToString() == "True"){
                                SetInt("gphSCC1", 1);  // SCC_Motspeed
                            }
                            else{
                                SetInt("gphSCC1", 0);  // SCC_Motspeed
                            }
                        break;

                        case "ChkSCCSpeedStart":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC2", 1);  // SCC_Motstart Speed
                            }
                            else{
                                SetInt("gphSCC2", 0);  // SCC_Motstart Speed
                            }
                        break;

                        case "ChkSCCSpeedEnd":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC3", 1);  // SCC_MotEnd Speed
                            }
                            else{
                                SetInt("gphSCC3", 0);  // SCC_MotEnd Speed
                            }
                        break;

                        // Each graph flag is kept on its own and is never cleared when another
                        // group becomes the visible one. Changing the algorithm in
                        // ControlAlgoZENNEDEX and changing it back therefore shows the earlier
                        // selection again, because CP_GUI_Update re-checks every box from these
                        // flags on each refresh.
                        case "ChkSCCCurrent":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC4", 1);  // SCC_Current
                            }
                            else{
                                SetInt("gphSCC4", 0);  // SCC_Current
                            }
                        break;

                        case "ChkSCCDutyCyc":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC5", 1);  // SCC_DutyCycle
                            }
                            else{
                                SetInt("gphSCC5", 0);  // SCC_DutyCycle
                            }
                        break;
                        case "ChkSCCCompareValue":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC6", 1);  // SCC_CompareValue
                            }
                            else{
                                SetInt("gphSCC6", 0);  // SCC_CompareValue
                            }
                        break;
                        case "ChkSCCPISpeedOut":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC7", 1);  // SCC_PIspeedout
                            }
                            else{
                                SetInt("gphSCC7", 0);  // SCC_PIspeedout
                            }
                        break;
                        case "ChkSCCPICurrentOut":
                            if (data.ToString() == "True"){
                                SetInt("gphSCC8", 1);  //SCC_PIcurrentout
                            }
                            else{
                                SetInt("gphSCC8", 0);  //SCC_PIcurrentout
                            }
                        break;

                        // SC flags belong to the group shown when ControlAlgoZENNEDEX has SCH or SCB
                        // set.
                        case "ChkSCSpeedActual":
                            if (data.ToString() == "True"){
                                SetInt("gphSC1", 1);  // SC_Motspeed
                            }
                            else{
                                SetInt("gphSC1", 0);  // SC_Motspeed
                            }
                        break;

                        case "ChkSCSpeedStart":
                            if (data.ToString() == "True"){
                                SetInt("gphSC2", 1);  // SC_MotStart Speed
                            }
                            else{
                                SetInt("gphSC2", 0);  // SC_MotStart Speed
                            }
                        break;

                        case "ChkSCSpeedEnd":
                            if (data.ToString() == "True"){
                                SetInt("gphSC3", 1);  // SC_StartEnd
                            }
                            else{
                                SetInt("gphSC3", 0);  // SC_StartEnd
                            }
                        break;
                        case "ChkSCCurrent":
                            if (data.ToString() == "True"){
                                SetInt("gphSC4", 1);  // SC_Current
                            }
                            else{
                                SetInt("gphSC4", 0);  // SC_Current
                            }
                        break;
                        case "ChkSCDutyCyc":
                            if (data.ToString() == "True"){
                                SetInt("gphSC5", 1);  // SC_DutyCyc
                            }
                            else{
                                SetInt("gphSC5", 0);  // SC_DutyCyc
                            }
                        break;
                        case "ChkSCCompareValue":
                            if (data.ToString() == "True"){
                                SetInt("gphSC6", 1);  // SC_CompareValue
                            }
                            else{
                                SetInt("gphSC6", 0);  // SC_CompareValue
                            }
                        break;
                        case "ChkSCPIOut":
                            if (data.ToString() == "True"){
                                SetInt("gphSC7", 1);  // SC_PIOut
                            }
                            else{
                                SetInt("gphSC7", 0);  // SC_PIOut
                            }
                        break;


                        // VC flags belong to the group shown when ControlAlgoZENNEDEX has VCH or VCB
                        // set.
                        case "ChkVCSpeedActual":
                            if (data.ToString() == "True"){
                                SetInt("gphVC1", 1);  // VC_SpeedActual
                            }
                            else{
                                SetInt("gphVC1", 0);  // VC_SpeedActual
                            }
                        break;

                        case "ChkVCVoltageStart":
                            if (data.ToString() == "True"){
                                SetInt("gphVC2", 1);  // VC_Voltage Start
                            }
                            else{
                                SetInt("gphVC2", 0);  // VC_Voltage Start
                            }
                        break;

                        case "ChkVCVoltageEnd":
                            if (data.ToString() == "True"){
                                SetInt("gphVC3", 1);  // VC_Voltage End
                            }
                            else{
                                SetInt("gphVC3", 0);  // VC_Voltage End
                            }
                        break;
                        case "ChkVCCurrent":
                            if (data.ToString() == "True"){
                                SetInt("gphVC4", 1);  // VC_Current
                            }
                            else{
                                SetInt("gphVC4", 0);  // VC_Current
                            }
                        break;
                        case "ChkVCDutyCyc":
                            if (data.ToString() == "True"){
                                SetInt("gphVC5", 1);  // VC_DutyCyc
                            }
                            else{
                                SetInt("gphVC5", 0);  // VC_DutyCyc
                            }
                        break;
                        case "ChkVCCompareValue":
                            if (data.ToString() == "True"){
                                SetInt("gphVC6", 1);  // VC_CompareValue
                            }
                            else{
                                SetInt("gphVC6", 0);  // VC_CompareValue
                            }
                        break;

                        // CC flags belong to the group shown when ControlAlgoZENNEDEX has CCH or CCB
                        // set.
                        case "ChkCCSpeedActual":
                            if (data.ToString() == "True"){
                                SetInt("gphCC1", 1);  //CC_Actualspeed
                            }
                            else{
                                SetInt("gphCC1", 0);  //CC_Actualspeed
                            }
                        break;
                        case "ChkCCCurrent":
                            if (data.ToString() == "True"){
                                SetInt("gphCC2", 1);  // CC_Current 
                            }
                            else{
                                SetInt("gphCC2", 0);  // CC_Current 
                            }
                        break;
                        case "ChkCCDutyCyc":
                            if (data.ToString() == "True"){
                                SetInt("gphCC3", 1);  // CC_DutyCyc
                            }
                            else{
                                SetInt("gphCC3", 0);  // CC_DutyCyc
                            }
                        break;
                        case "ChkCCCompareValue":
                            if (data.ToString() == "True"){
                                SetInt("gphCC4", 1);  // CC_CompareValue
                            }
                            else{
                                SetInt("gphCC4", 0);  // CC_CompareValue
                            }
                        break;
                        case "ChkCCPIOut":
                            if (data.ToString() == "True"){
                                SetInt("gphCC5", 1);  // CC_PIOut
                            }
                            else{
                                SetInt("gphCC5", 0);  // CC_PIOut
                            }
                        break;
                    }
                    // The refresh runs in a fixed sequence. CP_VarUpdate first derives UART_Init,
                    // CONTROL_PANEL_ENABLE and CP_ENABLE from EnRunCp and binds the shared Common
                    // instance. CP_GUI_Update then rebuilds the controls, and CP_GUI_ToolTip last
                    // writes the potentiometer flags and the text box hints. A variable written by
                    // the switch above becomes visible in the window only through these calls.
                    CP_VarUpdate();
                    CP_GUI_Update();
                    CP_GUI_ToolTip();

            }
     		catch(Exception caughtEx)
            {
            	// Only the exception's message text is shown, as a warning with an OK button.
            	// Nothing is rethrown, so the caller sees the event as handled and any variables
            	// written before the failure keep their new values.
            	MessageBox.Show(caughtEx.Message, base.ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }	
        }
        // Activated if the event occurs in application parameters page
        /// </summary>
        private void OnShowPageAppParameters(string ctrlName, string eventType, object data)
        {
            // Typed entries are checked one control at a time as their events arrive. A rejected
            // entry returns from inside this try before the refresh calls, so only accepted
            // entries, radio buttons and unlisted controls reach the refresh at the end of the
            // switch.
            try{
                    switch(ctrlName)
                    {
                        // Choosing defaults only flips the AppDefault/AppUserDefined pair, and the
                        // working values such as VStartRef keep whatever they held. CP_GUI_Update
                        // disables every application text box while AppUserDefined is not 1, and
                        // CP_GUI_ToolTip replaces their hints with the default notice.
                        case "optBtnDefault":
                            SetInt("AppDefault", 1);
                            SetInt("AppUserDefined", 0);

                        break;

                        // Choosing user-defined copies each ...Def default into its working
                        // variable. Every switch to user-defined therefore restarts from the
                        // defaults and overwrites earlier entries. For example, if VStartRef held
                        // 5 and VStartRefDef holds 3, selecting this option leaves VStartRef at 3
                        // until a new value is typed and accepted.
                        case "optBtnUserDefined":
                            SetInt("AppUserDefined", 1);
                            SetInt("AppDefault", 0);
                            // GetFloat reads each default as a float, so these copies store float
                            // values. The text box cases below instead pass the raw data object to
                            // SetV as received.
                            SetV("VStartRef", GetFloat("VStartRefDef"));
                            SetV("VEndRef", GetFloat("VEndRefDef"));
                            SetV("SpeedStartRef", GetFloat("SpeedStartRefDef"));
                            SetV("SpeedEndRef", GetFloat("SpeedEndRefDef"));
                            SetV("RampupTime", GetFloat("RampupTimeDef"));
                            SetV("StartFreq", GetFloat("StartFreqDef"));
                            SetV("EndFreq",GetFloat("EndFreqDef"));
                            SetV("CheckFreq", GetFloat("CheckFreqDef"));
                            SetV("VIncr",  GetFloat("VIncrDef"));
                            SetV("FIncr", GetFloat("FIncrDef"));
                            SetV("StartDutyCyc", GetFloat("StartDutyCycDef"));
                        break;

                        // The PI gains have their own radio pair, AppDefaultPI/AppUserPI, which is
                        // independent of the application pair above. Either pair at user-defined
                        // is enough to show btnApplyChanges, and the two can be mixed, for example
                        // default application values with user-defined gains.
                        case "optDefaultValues":
                            SetInt("AppDefaultPI", 1);
                            SetInt("AppUserPI", 0);
                        break;

                        // As with the application values, choosing user-defined PI copies the four
                        // gain defaults into the working speed and current gains. Any gains typed
                        // earlier are overwritten each time this option is chosen.
                        case "optUserDefined":
                            SetInt("AppUserPI", 1);
                            SetInt("AppDefaultPI", 0);
                            SetV("SpeedKp", GetFloat("SpeedKpDef"));
                            SetV("SpeedKi", GetFloat("SpeedKiDef"));
                            SetV("CurrentKp", GetFloat("CurrentKpDef"));
                            SetV("CurrentKi", GetFloat("CurrentKiDef"));
                        break;

                        // indVal is declared in this first case. All sections of one switch share
                        // a single scope, so the later cases assign the same variable without
                        // declaring it again. Moving or deleting this case without moving the
                        // declaration stops the class compiling.
                        case "txtSpeedPGain":
                            // ValidateMinMax receives the bounds, the raw entry, the control name
                            // and a ...Val variable name. SpeedKpVal is the same name
                            // CP_GUI_Update reads to fill this box's text. The gain bounds are
                            // literals here, 0 to 64 for proportional and 0 to 1 for integral. The
                            // message below and CP_GUI_ToolTip repeat the same numbers, so a range
                            // change has to be made in all three places.
                            bool indVal = ValidateMinMax(0f, 64f, data, "txtSpeedPGain", "SpeedKpVal", "");
                            if(!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [0 - 64]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Returning here means SpeedKp is not written and the three
                                // refresh calls are skipped for this event. The controls keep
                                // whatever they showed when the message box appeared.
                                return;
                            }
                            else {
                                // data goes to SetV as received, and this handler does no
                                // conversion of its own. Only an entry that ValidateMinMax
                                // accepted reaches this line.
                                SetV("SpeedKp", data);
                            }
                        break;

                        case "txtSpeedIGain":
                            indVal = ValidateMinMax(0f, 1f, data, "txtSpeedIGain", "SpeedKiVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [0 - 1]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("SpeedKi", data);
                            }
                        break;

                        case "txtCurrentPGain":
                            indVal = ValidateMinMax(0f, 64f, data, "txtCurrentPGain", "CurrentKpVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [0 - 64]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("CurrentKp", data);
                            }
                        break;

                        case "txtCurrentIGain":
                            indVal = ValidateMinMax(0f, 1f, data, "txtCurrentIGain", "CurrentKiVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [0 - 1]", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("CurrentKi", data);
                            }
                        break;

                        case "txtVoltageStartRef":
                            // For reference, timing and start-up fields, the bounds are read from
                            // stored min/max variables such as VSMin and VSMax on every event, not
                            // from literals. The error text reads the same variables again, so it
                            // reports the bounds just checked. For example, with VSMin 0 and VSMax
                            // 24, a rejected entry shows "Enter Value with in Range [0 - 24] V".
                            indVal = ValidateMinMax(GetFloat("VSMin"), GetFloat("VSMax"), data, "txtVoltageStartRef", "VStartRefVal", "");
                            if (!indVal)
                            {
                                // float.ToString formats with the current culture, so a bound such
                                // as 0.5 can appear as 0,5 in this message on a system that uses a
                                // comma as decimal separator.
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("VSMin").ToString() + " - " + GetFloat("VSMax").ToString() + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("VStartRef", data);
                            }
                        break;

                        case "txtVoltageEndRef":
                            indVal = ValidateMinMax(GetFloat("VEMin"), GetFloat("VEMax"), data, "txtVoltageEndRef", "VEndRefVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("VEMin").ToString() + " - " + GetFloat("VEMax").ToString() + "] V", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("VEndRef", data);
                            }
                        break;

                        case "txtSpeedStartRef":
                            // Start speed is checked only against SSMin/SSMax, and end speed
                            // further down only against SEMin/SEMax. The two entries are validated
                            // independently, and nothing in this handler compares one with the
                            // other.
                            indVal = ValidateMinMax(GetFloat("SSMin"), GetFloat("SSMax"), data, "txtSpeedStartRef", "SpeedStartRefVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("SSMin").ToString() + " - " + GetFloat("SSMax").ToString() + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("SpeedStartRef", data);
                            }
                        break;
                        
                        case "txtSpeedEndRef":
                            indVal = ValidateMinMax(GetFloat("SEMin"), GetFloat("SEMax"), data, "txtSpeedEndRef", "SpeedEndRefVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("SEMin").ToString() + " - " + GetFloat("SEMax").ToString() + "] rpm", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("SpeedEndRef", data);
                            }
                        break;

                        case "txtCurrentRef":
                            indVal = ValidateMinMax(GetFloat("CRMin"), GetFloat("CRMax"), data, "txtCurrentRef", "CurrentRefVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("CRMin").ToString() + " - " + GetFloat("CRMax").ToString() + "] A", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("CurrentRef", data);
                            }
                        break;

                        case "txtRampUpTime":
                            indVal = ValidateMinMax(GetFloat("RTMin"), GetFloat("RTMax"), data, "txtRampUpTime", "RampupTimeVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("RTMin").ToString() + " - " + GetFloat("RTMax").ToString() + "] ms", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                SetV("RampupTime", data);
                            }
                        break;

                        case "txtStartFrequency":
                            indVal = ValidateMinMax(GetFloat("SFMin"),GetFloat("SFMax"), data, "txtStartFrequency", "StartFreqVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("SFMin").ToString() + " - " + GetFloat("SFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("StartFreq", data);
                            }
                        break;

                        case "txtStartDutyCycle":
                            // Start duty cycle takes its bounds from SDMin and SDMax, and the
                            // message labels them in percent. The stored StartDutyCyc is the same
                            // variable that choosing user-defined fills from StartDutyCycDef.
                            indVal = ValidateMinMax(GetFloat("SDMin"), GetFloat("SDMax"), data, "txtStartDutyCycle", "StartDutyCycVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("SDMin").ToString() + " - " + GetFloat("SDMax").ToString() + "] %", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("StartDutyCyc", data);
                            }
                        break;

                        case "txtEndFrequency":
                            indVal = ValidateMinMax(GetFloat("EFMin"), GetFloat("EFMax"), data, "txtEndFrequency", "EndFreqVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("EFMin").ToString() + " - " + GetFloat("EFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("EndFreq", data);
                            }
                        break;

                        case "txtBEMFCheckFrequency":
                            indVal = ValidateMinMax(GetFloat("CFMin"), GetFloat("CFMax"), data, "txtBEMFCheckFrequency", "CheckFreqVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("CFMin").ToString() + " - " + GetFloat("CFMax").ToString() + "] Hz", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("CheckFreq", data);
                            }
                        break;

                        case "txtFrequencyIncrement":
                            indVal = ValidateMinMax(GetFloat("FIMin"), GetFloat("FIMax"), data, "txtFrequencyIncrement", "FIncrVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("FIMin").ToString() + " - " + GetFloat("FIMax").ToString() + "] Hz/s^2", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("FIncr", data);
                            }
                        break;

                        case "txtVoltageIncrement":
                            indVal = ValidateMinMax(GetFloat("VIMin"), GetFloat("VIMax"), data, "txtVoltageIncrement", "VIncrVal", "");
                            if (!indVal)
                            {
                                MessageBox.Show("Enter Value with in Range [" + GetFloat("VIMin").ToString() + " - " + GetFloat("VIMax").ToString() + "] V/s", "Enter Value within Range", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else{
                                SetV("VIncr", data);
                            }
                        break;
                    }
                    // Reached only when the entry passed validation or the control has no
                    // validating case, such as the four radio buttons or any unlisted control. The
                    // refresh then rebuilds enabled state, visibility and text for both
                    // application tabs.
                    CP_VarUpdate();
                    CP_GUI_Update();
                    CP_GUI_ToolTip();
            }
     		catch(Exception caughtEx)
            {
            	MessageBox.Show(caughtEx.Message, base.ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }	
        }
        /// </summary> 
        /// Activated if the event occurs in Functions Page 
        /// </summary>
        private void OnShowPageFunctions(string ctrlName, string eventType, object data)
        {
            try{
                // Each case stores data under a variable with exactly the control's name, with no
                // validation or conversion. CP_GUI_Update reads every one of these back with
                // GetBool to set the matching checkbox, so the control name, the case label, the
                // variable name and the read-back line must all agree. A name missing on either
                // side leaves the box showing a stale or default state.
                switch(ctrlName)
                {
                        // Every function flag is independent: setting one writes no other
                        // variable, so checking start does not clear stop, and the reverse holds
                        // as well.
                        case "Set_Motor_Start":
                            SetV("Set_Motor_Start", data);  // Set_Motor_Start variable
                            break;

                        case "Set_Motor_Stop":
                            SetV("Set_Motor_Stop", data);   //Set_Motor_Stop variable
                            break;

                        // These direction flags are separate from the RevDir/FwdDir pair and from
                        // MOTOR_DIRECTION, which the general page writes. Nothing on this page
                        // changes either of those.
                        case "Set_Direction_Forward":
                            SetV("Set_Direction_Forward", data);    //Motspinsdir variable
                            break;

                        case "Set_Direction_Reverse":
                            SetV("Set_Direction_Reverse", data);    //Motspinsdir variable
                            break;

                        case "Read_Motor_Current":
                            SetV("Read_Motor_Current", data);      // No corrospoding variable 
                            break;

                        case "Read_Motor_Speed":
                            SetV("Read_Motor_Speed", data);     //No corrospoding variable
                            break;

                        // The Get_ and Read_ entries are stored in the same way as the Set_ ones,
                        // and their prefix changes nothing in this handler. CP_GUI_Update reads
                        // them back with GetBool like all the others.
                        case "Get_Motor_Target_Status":
                            SetV("Get_Motor_Target_Status", data);  //Motortarget
                            break;

                        case "Get_Start_Condition_Status":
                            SetV("Get_Start_Condition_Status", data);  //Startcondition
                            break;

                        case "Get_Stop_Condition_Status":
                            SetV("Get_Stop_Condition_Status", data);  //Stopcondition
                            break;

                        case "Get_Hall_Error_Status":
                            SetV("Get_Hall_Error_Status", data);  //Hallerror
                            break;

                        case "Get_Time_Out_Status":
                            SetV("Get_Time_Out_Status", data);  //Timeout
                            break;

                        case "Get_Ctrap_Status":
                            SetV("Get_Ctrap_Status", data);  //Ctrap
                            break;

                        case "Get_Over_Current_Status":
                            SetV("Get_Over_Current_Status", data);  //Overcurrent
                            break;

                        case "Reset_Ctrap_Req":
                            SetV("Reset_Ctrap_Req", data);  //No corrospoding variable
                            break;

                        // Set_Proportional_Gain and Set_Integral_Gain are shown only for Speed
                        // Control (Trapezoidal) and Current Control. The separate speed and
                        // current gain pairs below are shown only for Speed Inner Current Control.
                        // A hidden checkbox keeps its stored flag and its read-back value.
                        case "Set_Proportional_Gain":
                            SetV("Set_Proportional_Gain", data);  //Setkp
                            break;

                        case "Set_Integral_Gain":
                            SetV("Set_Integral_Gain", data);  //Setki
                            break;

                        case "Set_Speed_Proportional_Gain":
                            SetV("Set_Speed_Proportional_Gain", data);  //Setspkp
                            break;

                        case "Set_Speed_Integral_Gain":
                            SetV("Set_Speed_Integral_Gain", data);  //Setspki
                            break;

                        case "Set_Current_Proportional_Gain":
                             SetV("Set_Current_Proportional_Gain", data);  //Setcurkp
                             break;

                        case "Set_Current_Integral_Gain":
                            SetV("Set_Current_Integral_Gain", data);  //Setcurki
                            break;

                        // In CP_GUI_Update, the voltage reference flags are shown for Voltage
                        // Control and the speed reference flags for the two speed techniques.
                        // Set_Motor_Current is shown only for Current Control, and
                        // Set_Ramp_Up_Time for every technique except Current Control.
                        case "Set_Voltage_Start_Ref":
                            SetV("Set_Voltage_Start_Ref", data);  //Setvstart
                            break;

                        case "Set_Voltage_End_Ref":
                            SetV("Set_Voltage_End_Ref", data);  //Setvend
                            break;

                        case "Set_Start_Speed_Ref":
                            SetV("Set_Start_Speed_Ref", data);  //Setspbegin
                            break;

                        case "Set_End_Speed_Ref":
                            SetV("Set_End_Speed_Ref", data);  //set speedendref
                            break;

                        case "Set_Motor_Current":
                            SetV("Set_Motor_Current", data);  //Setcurref
                            break;

                        case "Set_Ramp_Up_Time":
                            SetV("Set_Ramp_Up_Time", data);  //Setraup
                            break;

                        // The Set_Bemf_ flags sit in FrmFuncBEMF, which is visible only while
                        // ControlAlgoZENNEDEX has BEMF set to 1. The flags are stored either way.
                        case "Set_Bemf_Start_Freq":
                            SetV("Set_Bemf_Start_Freq", data);  //Setfstart
                            break;

                        case "Set_Bemf_Check_Freq":
                            SetV("Set_Bemf_Check_Freq", data);  //Setfcheck
                            break;

                        case "Set_Bemf_End_Freq":
                            SetV("Set_Bemf_End_Freq", data);  //Setfend
                            break;

                        case "Set_Bemf_Start_Duty_Cycle":
                            SetV("Set_Bemf_Start_Duty_Cycle", data);  //Setdustart
                            break;

                        case "Set_Bemf_Freq_Inc":
                            SetV("Set_Bemf_Freq_Inc", data);  //Setfinc
                            break;

                        case "Set_Bemf_Voltage_Inc":
                            SetV("Set_Bemf_Voltage_Inc", data);  //Setvinc
                            break;
                }
                // This page has no early return, so every event on it, matched or not, ends in a
                // full refresh of all tabs.
                CP_VarUpdate();
                CP_GUI_Update();
                CP_GUI_ToolTip();
            }
     		catch(Exception caughtEx)
            {
            	MessageBox.Show(caughtEx.Message, base.ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }	
        }
         /// <summary>
         /// Writes the three potentiometer scale flags from POT_ENABLE, then rewrites the hints on
         /// the application and PI text boxes. Only a POT_ENABLE of exactly 1 selects the enabled
         /// flag value, and any other value selects the other. While AppUserDefined is 1, each
         /// application hint names the editable range built from stored bounds. The PI hints follow
         /// AppUserPI in the same way, with fixed ranges.
         /// </summary>
         private void CP_GUI_ToolTip()
         {
             
             // Control Panel- General Tab
             
             if(GetInt("POT_ENABLE") == 1)
             {
                 // Potentiometer scale flags are switched between "CG" when the potentiometer is
                 // enabled and "ND" when it is not. The first call names the ControlPanelZENNEDEX
                 // module explicitly, while the others use the two-argument form.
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

             // Control Panel- Application Parameters Tab
             
             if (GetInt("AppUserDefined") == 1)
             {
                 // Most hints show a literal 0 as the lower bound and the stored ...Max as the
                 // upper bound. For example, with SSMax 4000 the speed start hint reads "Enter
                 // Speed Start Reference within Range [0 - 4000] rpm".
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
                 // The two increment hints take their lower bound from FIMin and VIMin. Their
                 // upper bound is appended without an explicit ToString, which string
                 // concatenation performs on the float anyway, with the same culture formatting.
                 TextBox("txtFrequencyIncrement").ToolTip = "Enter Frequency Increment within Range [" + GetFloat("FIMin").ToString() + "  - " + GetFloat("FIMax")+ "] Hz/s^2";
                 TextBox("txtVoltageIncrement").ToolTip = "Enter Voltage Increment within Range [" + GetFloat("VIMin").ToString() + " - " + GetFloat("VIMax") + "] V/s";
             }
             else
             {
                 // Hints are rewritten in both branches, so no box keeps the range text from the
                 // previous mode after the user switches back to defaults.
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
             // The gain hints repeat the literal ranges that OnShowPageAppParameters checks, 0 to
             // 64 and 0 to 1. They have to change together with those checks.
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
        /// Common GUI UpdateControl Panel Window 
        /// </summary>
        private void CP_GUI_Update()
        {
            // Control Panel- General Tab
             
            GroupBox("FrmVCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            // All four graph groups share one enable rule, EnGraphDisplay exactly 1. The
            // visibility chosen below does not affect it, so a hidden group is enabled too.
            GroupBox("FrmCCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmSCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;
            GroupBox("FrmSCCGraphParam").Enabled = GetInt("EnGraphDisplay") == 1;

            // The visible group is picked by first match in a fixed order: VC, then CC, then SC,
            // otherwise SCC. For example, with VCB and SCH both at 1, the first test wins and only
            // FrmVCGraphParam shows. Each branch sets all four Visible values, so the outcome
            // never depends on the previous refresh.
            if (GetInt("ControlAlgoZENNEDEX", "VCH") == 1|| GetInt("ControlAlgoZENNEDEX", "VCB") == 1)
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

            // The graph checkbox can be used only while EnRunCp is 1. Because OptControlPanelEn
            // also clears EnGraphDisplay, the box starts unchecked whenever the panel is switched
            // on.
            CheckBox("ChkboxEnGraph").Enabled = GetInt("EnRunCp") == 1;
            // The potentiometer controls are offered only for the two speed techniques. For any
            // other ControlTechnique string, the checkbox, group and ADC channel combo are all
            // disabled in the branch below. The comparison is ordinal and case-sensitive, so these
            // strings must match ControlAlgoZENNEDEX's stored text exactly.
            if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                 GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control")
            {
                CheckBox("ChkboxEnPot").Enabled = GetInt("DisRunCp") == 1;
               // The potentiometer group is enabled only when the control panel is off and
               // DriveZENNEDEX reports that one specific driver type string. For any other driver, the
               // group and the ADC channel combo box stay disabled.
               if (GetInt("DisRunCp") == 1 && GetString("DriveZENNEDEX", "DriverICType")== "Pelrebex Custom Hardware")
               { 
                    GroupBox("FrmPotSelection").Enabled = true;
                    // The ADC channel combo follows POT_ENABLE, but only inside this branch, where
                    // the group is already enabled. Unchecking the potentiometer greys out the
                    // channel choice without hiding it.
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
                GroupBox("FrmPotSelection").Enabled = false;
                ComboBox("CbPotADCChannel").Enabled = false;
                CheckBox("ChkboxEnPot").Enabled = false;
            }
            

            

            // Checked states are rebuilt from stored values on each refresh. A radio button shows
            // as selected only when its own variable is exactly 1, so if both variables of a pair
            // held 0, neither button would show as selected.
            RadioButton("OptControlPanelEn").Value = (GetInt("EnRunCp") == 1);
            RadioButton("OptControlPanelDis").Value = (GetInt("DisRunCp") == 1);
            
           
            CheckBox("ChkboxEnGraph").Value =(GetInt("EnGraphDisplay") == 1);

            RadioButton("optReverse").Value = (GetInt("RevDir") == 1);
            RadioButton("optForward").Value = (GetInt("FwdDir") == 1);

            CheckBox("ChkboxEnPot").Value = (GetInt("POT_ENABLE") == 1) ;

            CheckBox("ChkSCCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC1") == 1);
            CheckBox("ChkSCCSpeedStart").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC2") == 1);
            CheckBox("ChkSCCSpeedEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC3") == 1);
            CheckBox("ChkSCCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC4") == 1);
            CheckBox("ChkSCCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC5") == 1);
            CheckBox("ChkSCCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC6") == 1);
            CheckBox("ChkSCCPISpeedOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC7") == 1);
            CheckBox("ChkSCCPICurrentOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSCC8") == 1);
            
            CheckBox("ChkSCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphSC1") == 1);
            CheckBox("ChkSCSpeedStart").Value = (GetInt("ControlPanelZENNEDEX", "gphSC2") == 1);
            CheckBox("ChkSCSpeedEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphSC3") == 1);
            CheckBox("ChkSCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphSC4") == 1);
            CheckBox("ChkSCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphSC5") == 1);
            CheckBox("ChkSCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphSC6") == 1);
            CheckBox("ChkSCPIOut").Value = (GetInt("ControlPanelZENNEDEX", "gphSC7") == 1);

            CheckBox("ChkVCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphVC1") == 1);
            CheckBox("ChkVCVoltageStart").Value = (GetInt("ControlPanelZENNEDEX", "gphVC2") == 1);
            CheckBox("ChkVCVoltageEnd").Value = (GetInt("ControlPanelZENNEDEX", "gphVC3") == 1);
            CheckBox("ChkVCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphVC4") == 1);
            CheckBox("ChkVCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphVC5") == 1);
            CheckBox("ChkVCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphVC6") == 1);

            CheckBox("ChkCCSpeedActual").Value = (GetInt("ControlPanelZENNEDEX", "gphCC1") == 1);
            CheckBox("ChkCCCurrent").Value = (GetInt("ControlPanelZENNEDEX", "gphCC2") == 1);
            CheckBox("ChkCCDutyCyc").Value = (GetInt("ControlPanelZENNEDEX", "gphCC3") == 1);
            CheckBox("ChkCCCompareValue").Value = (GetInt("ControlPanelZENNEDEX", "gphCC4") == 1);
            CheckBox("ChkCCPIOut").Value = (GetInt("ControlPanelZENNEDEX", "gphCC5") == 1);

            // Control Panel- Application Parameters Tab
            // PI Functions
            if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control")
            {
                // The PI group layout depends on ControlTechnique. It is hidden for Voltage
                // Control. It shows a single gain column at Left 256 for Speed Control
                // (Trapezoidal) or Current Control, and two columns at 158 and 430 for any other
                // string. For example, Speed Inner Current Control falls through to the last
                // branch and shows all four gain boxes.
                GroupBox("FrmPIControllerParam").Visible = false;
            }
            
            else if (GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)")
            {
                GroupBox("FrmPIControllerParam").Visible = true;
                TextBox("txtSpeedPGain").Left = 256;
                TextBox("txtSpeedIGain").Left = 256;
                TextBox("txtCurrentPGain").Visible = false;
                TextBox("txtCurrentIGain").Visible = false;
                TextBox("txtSpeedPGain").Visible = true;
                TextBox("txtSpeedIGain").Visible = true;
                // Top is set even for the hidden current boxes, so every box has this branch's Top
                // whichever branch ran on the previous refresh. The Left of the hidden pair is set
                // again only by the last branch.
                TextBox("txtCurrentPGain").Top = 39;
                TextBox("txtCurrentIGain").Top = 99;
                TextBox("txtSpeedPGain").Top = 39;
                TextBox("txtSpeedIGain").Top = 99;
            }
            else if(GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control")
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
                GroupBox("FrmPIControllerParam").Visible = true;
                // The two-column layout is the only branch that writes Left and Top for all four
                // boxes, so it resets every position a single-column branch left behind.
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

            // The gain boxes are editable only while AppUserPI is 1, whichever of them are
            // visible. Their text is reloaded from the ...Val variables further down on every
            // refresh.
            RadioButton("optDefaultValues").Value = (GetInt("AppDefaultPI") == 1);
            RadioButton("optUserDefined").Value = (GetInt("AppUserPI") == 1);     
            TextBox("txtCurrentPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtCurrentIGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtSpeedPGain").Enabled = (GetInt("AppUserPI") == 1);
            TextBox("txtSpeedIGain").Enabled = (GetInt("AppUserPI") == 1);
         

            // Application
            TextBox("txtSpeedStartRef").Enabled = (GetInt("AppUserDefined") == 1);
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
            // Apply shows while either pair is user-defined. For example, AppUserDefined 0 with
            // AppUserPI 1 still shows it.
            Button("btnApplyChanges").Visible = (GetInt("AppUserDefined") == 1) || (GetInt("AppUserPI") == 1);

            if (GetInt("ControlAlgoZENNEDEX", "BEMF") == 1)
                Button("btnApplyChanges").Top = 512;
            else
                Button("btnApplyChanges").Top = 257;

            // The reference fields follow ControlTechnique: the speed pair for the two speed
            // techniques, the voltage pair for Voltage Control, the current field for Current
            // Control, and ramp-up time for every technique except Current Control. The labels and
            // unit labels below repeat the same tests and must be changed together with the boxes.
            TextBox("txtSpeedStartRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control" ;
            TextBox("txtSpeedEndRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control" ;
            TextBox("txtVoltageStartRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            TextBox("txtVoltageEndRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            TextBox("txtCurrentRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";
            TextBox("txtRampUpTime").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control";

            Label("lblVoltageStartRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            Label("lblVoltageEndRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            Label("lblSpeedStartRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            Label("lblSpeedEndRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                             GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control"; 

            Label("lblCurrentRef").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";
            Label("lblRampUpTime").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control";

            Label("lblVoltageStartUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            Label("lblVoltageEndUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            Label("lblSpeedStartUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            Label("lblSpeedEndUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";

            Label("lblCurrentRefUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";
            Label("lblRampUptimeUnit").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control";
            
            // RampUp Time 
            if (GetInt("ControlAlgoZENNEDEX", "VOLTAGE_CTRL") == 1)
            {
                // A VOLTAGE_CTRL of 1 gives the ramp value a V/s unit and moves the application
                // group and Apply button up to 8 and 250. Any other value uses rpm/s and the lower
                // positions, 225 and 460.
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

            // Frequency Increment 
            if (GetString("ControlAlgoZENNEDEX", "StartRamp") == "Linear")
            {
                // StartRamp must equal "Linear" exactly to give Hz/s. Any other string gives
                // Hz/s^2.
                Label("lblFrequencyIncrementUnit").Text = "Hz/s";
            }
            else
            {
                Label("lblFrequencyIncrementUnit").Text = "Hz/s^2";
            }
            // The radio pair is read back from the stored variables only. Clicking a radio changes
            // the display once its handler has written the pair and this refresh runs.
            RadioButton("optBtnUserDefined").Value = (GetInt("AppUserDefined") == 1);
            RadioButton("optBtnDefault").Value = (GetInt("AppDefault") == 1);
           
            // Every refresh overwrites the text of all application and gain boxes, hidden or not,
            // with what their ...Val variables hold, so whatever was typed is replaced by the
            // stored value. float.ToString uses the current culture here as well.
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
            TextBox("txtCurrentPGain").Text = GetFloat("CurrentKpVal").ToString();
            TextBox("txtCurrentIGain").Text = GetFloat("CurrentKiVal").ToString();
            TextBox("txtSpeedPGain").Text = GetFloat("SpeedKpVal").ToString();
            TextBox("txtSpeedIGain").Text = GetFloat("SpeedKiVal").ToString();
            
            // Control Panel- Functions Tab

            CheckBox("Set_Voltage_Start_Ref").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") ==  "Voltage Control";
            CheckBox("Set_Voltage_End_Ref").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control";
            CheckBox("Set_Start_Speed_Ref").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                    GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            CheckBox("Set_End_Speed_Ref").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                      GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            CheckBox("Set_Motor_Current").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";
            CheckBox("Set_Ramp_Up_Time").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") != "Current Control";


            // FrmFuncBEMF follows the BEMF flag. FrmPIController is hidden only for Voltage
            // Control, which matches the PI parameter group on the application tab.
            GroupBox("FrmFuncBEMF").Visible = (GetInt("ControlAlgoZENNEDEX", "BEMF") == 1);
            GroupBox("FrmPIController").Visible = !(GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control");

            CheckBox("Set_Proportional_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") =="Speed Control (Trapezoidal)" ||
                                                        GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";
            CheckBox("Set_Integral_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Control (Trapezoidal)" ||
                                                      GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Current Control";

            CheckBox("Set_Speed_Proportional_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            CheckBox("Set_Speed_Integral_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            CheckBox("Set_Current_Proportional_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";
            CheckBox("Set_Current_Integral_Gain").Visible = GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Speed Inner Current Control";

            // Status Variables
            CheckBox("Get_Motor_Target_Status").Value = GetBool("Get_Motor_Target_Status");
            // Each status and function checkbox takes its checked state from GetBool of the
            // variable that the Functions handler wrote. Toggling a box therefore passes through
            // the stored value before it is shown again.
            CheckBox("Get_Start_Condition_Status").Value = GetBool("Get_Start_Condition_Status");
            CheckBox("Get_Stop_Condition_Status").Value = GetBool("Get_Stop_Condition_Status");
            CheckBox("Get_Hall_Error_Status").Value = GetBool("Get_Hall_Error_Status");
            CheckBox("Get_Time_Out_Status").Value = GetBool("Get_Time_Out_Status");
            CheckBox("Get_Ctrap_Status").Value = GetBool("Get_Ctrap_Status");
            CheckBox("Get_Over_Current_Status").Value = GetBool("Get_Over_Current_Status");
            CheckBox("Reset_Ctrap_Req").Value = GetBool("Reset_Ctrap_Req");
            CheckBox("Set_Motor_Start").Value = GetBool("Set_Motor_Start");
            CheckBox("Set_Motor_Stop").Value = GetBool("Set_Motor_Stop");
            CheckBox("Set_Direction_Forward").Value = GetBool("Set_Direction_Forward");
            CheckBox("Set_Direction_Reverse").Value = GetBool("Set_Direction_Reverse");
            CheckBox("Read_Motor_Current").Value = GetBool("Read_Motor_Current");
            CheckBox("Read_Motor_Speed").Value = GetBool("Read_Motor_Speed");
            CheckBox("Set_Proportional_Gain").Value = GetBool("Set_Proportional_Gain");
            CheckBox("Set_Integral_Gain").Value = GetBool("Set_Integral_Gain");
            CheckBox("Set_Speed_Proportional_Gain").Value = GetBool("Set_Speed_Proportional_Gain");
            CheckBox("Set_Speed_Integral_Gain").Value = GetBool("Set_Speed_Integral_Gain");
            CheckBox("Set_Current_Proportional_Gain").Value = GetBool("Set_Current_Proportional_Gain");
            CheckBox("Set_Current_Integral_Gain").Value = GetBool("Set_Current_Integral_Gain");
            CheckBox("Set_Voltage_Start_Ref").Value = GetBool("Set_Voltage_Start_Ref");
            CheckBox("Set_Voltage_End_Ref").Value = GetBool("Set_Voltage_End_Ref");
            CheckBox("Set_Start_Speed_Ref").Value = GetBool("Set_Start_Speed_Ref");
            CheckBox("Set_End_Speed_Ref").Value = GetBool("Set_End_Speed_Ref");
            CheckBox("Set_Motor_Current").Value = GetBool("Set_Motor_Current");
            CheckBox("Set_Ramp_Up_Time").Value = GetBool("Set_Ramp_Up_Time");
            CheckBox("Set_Bemf_Start_Freq").Value = GetBool("Set_Bemf_Start_Freq");
            CheckBox("Set_Bemf_Check_Freq").Value = GetBool("Set_Bemf_Check_Freq");
            CheckBox("Set_Bemf_End_Freq").Value = GetBool("Set_Bemf_End_Freq");
            CheckBox("Set_Bemf_Start_Duty_Cycle").Value = GetBool("Set_Bemf_Start_Duty_Cycle");
            CheckBox("Set_Bemf_Freq_Inc").Value = GetBool("Set_Bemf_Freq_Inc");
            CheckBox("Set_Bemf_Voltage_Inc").Value = GetBool("Set_Bemf_Voltage_Inc");

            // Functions
            if(GetString("ControlAlgoZENNEDEX", "ControlTechnique") == "Voltage Control")
                GroupBox("FrmFuncApplicationParam").Left = 8;
            else
                GroupBox("FrmFuncApplicationParam").Left = 320;

            // Application Parameters       
            if (GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
            {
                // A HALL of 1 hides the six start-up fields together with their labels and units,
                // and any other value shows them. This block runs after the unit texts are set, so
                // lblFrequencyIncrementUnit keeps its text while it is hidden.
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
                // These start-up fields have no ControlTechnique test, so without HALL at 1 they
                // are visible for every technique.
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
        }
        /// <summary>
        /// Variables are configured for ControlPanelZENNEDEX Window here
        /// </summary>
        private void CP_VarUpdate()
        {
            // Control Panel- General Tab
            if (GetInt("EnRunCp") == 1)
            {
                // Only an EnRunCp of exactly 1 turns on UART_Init, CONTROL_PANEL_ENABLE and the
                // CP_ENABLE flag in ControlAlgoZENNEDEX. Any other value turns all three off, so
                // they always follow the run radio button.
                SetV("UART_Init", 1);
                SetV("CONTROL_PANEL_ENABLE", 1);  
                SetV("ControlAlgoZENNEDEX", "CP_ENABLE", true);
            }
            else
            {
              // The off branch mirrors the on branch value for value, so the three flags never
              // disagree with each other after a refresh.
              SetV("UART_Init", 0);
              SetV("CONTROL_PANEL_ENABLE", 0);
              SetV("ControlAlgoZENNEDEX", "CP_ENABLE", false);
		    }

            // Control Panel- Application Parameters Tab
            Picture("PicPI").Image = GetString("ControlAlgoZENNEDEX", "ImagePI");

            // The PI picture is set from the ImagePI string in ControlAlgoZENNEDEX just above, on
            // each event. BindTo(this) runs before PI_Update, so the shared Common instance is
            // handed this window on every refresh before its update runs.
            Common.Instance.BindTo(this);
            Common.Instance.PI_Update();
        }
    }
}
