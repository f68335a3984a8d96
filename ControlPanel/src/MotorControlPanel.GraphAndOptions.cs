/*
 * Handles the graph, trigger, parameter-file and controller-tab parts of the motor control form,
 * all working through the shared curController object. Sampling starts in
 * Button_Enable_Sampling_Click, which disables the graph buttons and asks Controller.Instance for
 * graphics. CaptureTimer then animates the progress bar. ResetPB(true) re-enables the buttons and
 * marshals LoadGraph onto the form's thread, which opens or refreshes the GraphDialog without
 * reloading data. Tooltips depend on an order of setup: SelfInitializeComponent puts TAGTABLE keys
 * into control Tags, and CreateTagTable fills the labels that MouseHoverToolTip looks up. For the
 * FOCPOS controller, AddControlTabs seeds currFocPosValue and currFocPosFlag, which the timer
 * delegate set up in AddRTSpecificDelegate then reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxNTGRAPHLib;
using NTGRAPHLib;
using System.Diagnostics;

namespace ControlPanel
{
    /// <summary>
    /// Summary description for MotorControlPanel.
    /// </summary>    
    
    public partial class MotorControlPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// A user click always passes true, so graph data is reloaded through LoadGraphicsData
        /// before anything is shown.
        /// </summary>
        private void Button_TraceGraph_Click(System.Object sender, System.EventArgs e)
        {
            Button_TraceGraph_Click(sender, e, true);
        }
        /// <summary>
        /// When value is false, the reload is skipped and the rows already in GraphTableData are
        /// used. LoadGraph calls it this way after sampling finishes.
        /// </summary>
        private void Button_TraceGraph_Click(System.Object sender, System.EventArgs e, bool value)
        {
            if (value)
            {
                LoadGraphicsData();
            }
            // The dialog is opened or refreshed only when at least one graph row exists; an empty
            // table only produces the prompt below.
            if (this.curController.GraphTableData.Count > 0)
            {
                // A closed form is disposed and cannot be shown again, so a new GraphDialog is
                // built whenever the old one is gone or disposed.
                if (graphWindow == null || graphWindow.IsDisposed)
                {
                    graphWindow = new GraphDialog(this);
                    // Giving the dialog the same MDI parent keeps it inside the same container
                    // window as this panel.
                    if (MdiParent != null)
                    {
                        graphWindow.MdiParent = MdiParent;
                    }
                    graphWindow.Show();
                }
                else
                {
                    // Bringing a minimized form to the front would leave it minimized, so it is
                    // restored to Normal first.
                    if (graphWindow.WindowState == FormWindowState.Minimized)
                    {
                        graphWindow.WindowState = FormWindowState.Normal;
                    }
                    // A reused window still shows old content, so it is redrawn from the current
                    // data before it is raised.
                    graphWindow.UpdataGraphWindow();
                    graphWindow.BringToFront();
                    graphWindow.Show();
                }
                // Runs in both branches, so a new or a reused dialog is laid out for its current
                // size; the handler is called directly, with null arguments.
                this.graphWindow.GraphDialog_Resize(null, null);
            }
            else
            {
                ShowMessage("Select Graph to view", false);
            }
        }

        private void RadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // The mode is chosen by the button's Text, so only the exact captions "Automatic" and
            // "Manual" have any effect. Automatic clears the edge choice and the level, and locks
            // the edge group. Manual preselects rbSFlanke and unlocks the group.
            RadioButton dumb = (RadioButton)sender;
            if ((dumb.Text == "Automatic"))
            {
                rbSFlanke.Checked = false;
                rbFFlanke.Checked = false;
                this.tbTriggerLevel.Clear();
                gbTriggerFlanke.Enabled = false;
            }
            else if ((dumb.Text == "Manual"))
            {
                rbSFlanke.Checked = true;
                rbFFlanke.Checked = false;
                this.tbTriggerLevel.Clear();
                gbTriggerFlanke.Enabled = true;
            }
        }

        /// <summary>
        /// Method to fill Combo box
        /// </summary>
        /// <param name="al">Array List to be updated to comboBox</param>
        private void FillGraphCombos(ArrayList al)
        {
            // A null list clears all variable combos, unchecks the three graph boxes and clears
            // the trigger level. A non-null list is appended with AddRange to whatever items are
            // already present.
            if (al != null)
            {
                // ArrayList.ToArray(typeof(string)) throws InvalidCastException if any element is
                // not a string.
                string[] data = (string[])al.ToArray(typeof(string));

                this.cbVar1.Items.AddRange((Object[])data);
                // A non-null list must hold at least one name. With none, setting index 0 on an
                // empty combo throws ArgumentOutOfRangeException.
                this.cbVar1.SelectedIndex = 0;
                this.cboxG1.Checked = true;

                this.cbVar2.Items.AddRange((Object[])data);
                this.cbVar3.Items.AddRange((Object[])data);
                this.cbTrigVar.Items.AddRange((Object[])data);
                // Index 0 relies on the SampleTime entries that SelfInitializeComponent adds to
                // cbSamplePeriod.
                this.cbSamplePeriod.SelectedIndex = 0;
            }

            else //If no parameters are available then these values will be used
            {
                this.cbVar1.Items.Clear();
                this.cbVar2.Items.Clear();
                this.cbVar3.Items.Clear();
                this.cbTrigVar.Items.Clear();
                cboxG1.Checked = false;
                cboxG2.Checked = false;
                cboxG3.Checked = false;
                this.tbTriggerLevel.Clear();
                this.cbTrigVar.Items.Clear();
                // An index of -1 clears the selection without removing the sample-period items.
                this.cbSamplePeriod.SelectedIndex = -1;
            }
        } 

        #region Validations

        /// <summary>
        /// This method validates the selected baudRate for a given Taget command and forcibly assigns
        /// the default baudrate for a given taget command if current baudRate is not present in required
        /// baudrate list
        /// </summary>
        /// <param name="baudRateObj">Object containing information about baud rates for all supported taget commands</param>
        /// <param name="selBaudRate">Selected baudRate from Control Panel Menu</param>
        private void SelectBaudRate(BaudRates baudRateObj, uint selBaudRate)
        {
            // If the selected rate is not allowed for the operation, the operation's default is
            // forced into both the combo and SelBaudRate, and the user is shown the numbered list
            // of allowed rates.
            bool isBaudRatedExists = baudRateObj.Validate(selBaudRate);

            //If the currently selected baudrate dont match the required baudrate for the current selelcted Operation
            //then.
            if (isBaudRatedExists == false)
            {
                //Forcibly assign the default baudrate for the given operation
                uint defaultBaudRte = baudRateObj.GetDefaultBaudRate();

                // The combo items are strings, so the default is selected by its text form.
                cbGenBaudRate.SelectedItem = defaultBaudRte.ToString();
                this.SelBaudRate = defaultBaudRte;

                //Inform the user about the changed setting using MessageBox
                string dispmsg = "Only following baudrate are supported for \"" +
                baudRateObj.Operation + "\" command" + System.Environment.NewLine + System.Environment.NewLine;

                // The count starts at 1 for display and reads index i-1. For example, Baudrate
                // {9600, 19200} produces the lines "1:   9600" and "2:   19200".
                for (int i = 1; i <= baudRateObj.Baudrate.Length; i++)
                {
                    dispmsg = dispmsg + i.ToString() + ":   " + baudRateObj.Baudrate[i - 1] + System.Environment.NewLine;
                }

                dispmsg = dispmsg + System.Environment.NewLine + "Changed Selection forcibly to " + defaultBaudRte.ToString();

                //Show the message
                ShowMessage(dispmsg, false);
            }
        }


        /// <summary>
        /// Validating handler for the trigger level. It parses the text with NumberStyles.Float in
        /// the current culture, rounds it, and writes the normalized value back. Empty or
        /// non-numeric text throws and lands in the catch.
        /// </summary>
        private void TextBox_Trigger_Level_V(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TriggerLevel = float.Parse(tbTriggerLevel.Text, System.Globalization.NumberStyles.Float);

                // Math.Round works on the widened double. If DecimapPrecision were 2, an input of
                // "1.2345" would become 1.23 and be shown as such.
                TriggerLevel = (float)Math.Round(TriggerLevel, Constants.DecimapPrecision);

                tbTriggerLevel.Text = TriggerLevel.ToString();
            }
            catch (System.Exception exc)
            {
                // If focus is moving to Automatic or Exit, or the control box was pressed, the bad
                // text is let through so the user can leave without an error.
                if (rbAutomatic.Focused == true || btnExit.Focused == true || this.isControlBoxPressed == true)
                {
                    e.Cancel = false;
                }
                else
                {
                    // Otherwise the user is told, the level is reset to 0, and Cancel keeps focus
                    // in the text box until a valid number is entered.
                    ShowMessage("For Trigger Level " + exc.Message, true);
                    this.TriggerLevel = 0;
                    tbTriggerLevel.Text = this.TriggerLevel.ToString();
                    e.Cancel = true;                    
                }
                return;
            }
        }

        /// <summary>
        /// Key press handler for the form's controls.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Key Press Event Argument used for Event Driven programming</param>
        private void Control_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
        }
        #endregion

        #region Initialize COntrollers RunTime Components

        private void AddControlTabs(CtrlrType control, CtrlrType isBEMF)
        {
			   // The mode group starts enabled for every type; only the three FOC branches below
			   // turn it off.
			   groupBox5.Enabled = true;
            if (control == CtrlrType.VC)
            {
                // Only one strategy tab is added per call. A type not matched here adds none,
                // though the BEMF tab can still be added below.
                this.tbAppCtl.Controls.Add(this.VCTabPage);

            }
            else if (control == CtrlrType.SC)
            {
                this.tbAppCtl.Controls.Add(this.SCTabPage);
            }
            else if (control == CtrlrType.SCC)
            {
                this.SCCTabPage.Text = "SCC Parameters";
                this.tbAppCtl.Controls.Add(this.SCCTabPage);
            }
            else if (control == CtrlrType.CC)
            {
                this.tbAppCtl.Controls.Add(this.CCTabPage);
            }
            else if (control == CtrlrType.FOCPOS)
            {
				   groupBox5.Enabled = false;
				   // Seeds the threshold and the one-shot flag that FOCPOSDelegateForPosRef
				   // compares against on each tick.
				   currFocPosValue = -11796580;
				   currFocPosFlag = false;
                this.tbAppCtl.Controls.Add(this.FOCPOSTabPage);
            }
            else if (control == CtrlrType.FOCFW)
            {
				   groupBox5.Enabled = false;
                // FOCFW and FOCS share FOCTabPage, so the caption must be set on every call to
                // tell them apart.
                this.FOCTabPage.Text = "FOCFW Parameters";
                this.tbAppCtl.Controls.Add(this.FOCTabPage);
            }
            else if (control == CtrlrType.FOCS)
            {
				   groupBox5.Enabled = false;
                this.FOCTabPage.Text = "FOCS Parameters";
                this.tbAppCtl.Controls.Add(this.FOCTabPage);
            }

            // The BEMF tab is added on top of the strategy tab and is chosen by the second
            // argument, not the first.
            if (isBEMF == CtrlrType.BEMF) //IF BEMF Adding Tabpage for Frequency and Voltage Input
            {
                // The extra unit label is shown only when curController.Exponent is true.
                this.lblFreqIncUnitSub.Visible = curController.Exponent;
                this.tbAppCtl.Controls.Add(this.BEMFTabPage);
            }
        }

		private void AddRTSpecificDelegate(CtrlrType control)
		{
			   // Cleared first so a delegate from an earlier controller type never survives a
			   // switch.
			   curController.timerDelegateForSpecifcStgy = null;
			   if(control == CtrlrType.FOCPOS)
			   {
               // Order matters: += builds a multicast delegate, so each invocation runs the
               // position-reference update first and the rotor-angle update second.
               curController.timerDelegateForSpecifcStgy = new TimerDelegate(FOCPOSDelegateForPosRef);
               curController.timerDelegateForSpecifcStgy += new TimerDelegate(FOCPOSDelegateForRotAngCal);
			   }
			   else
			   {
				   curController.timerDelegateForSpecifcStgy = null;
			   }
		}
		
		/// <summary>
		/// Mirrors the target's POSREF value into tbFOCPOSposRef and decides whether the box can be
		/// edited. A null reading counts as 0.
		/// </summary>
		private void FOCPOSDelegateForPosRef()
		{
			  try
            {
                object data = null;

                //Get The State
                data = this.curController.GetTargetValue(TAGTABLE.POSREF);

				if(data == null)
				{
					data = 0;
				}

                // When stopped, the box always shows the live value, is editable, and re-arms the
                // one-shot flag.
                if ((ushort)curController.TgtState == (ushort)TargetState.STOP)
                {
                    this.tbFOCPOSposRef.Text = data.ToString();
					this.tbFOCPOSposRef.Enabled = true;
					currFocPosFlag = false;
                }
                else if ((int)data < currFocPosValue)
                {
                    // Below the threshold, the box follows the target but is locked against
                    // editing.
                    this.tbFOCPOSposRef.Text = data.ToString();
					this.tbFOCPOSposRef.Enabled = false;
					currFocPosFlag = false;
                }
				else if(((int)data >= (currFocPosValue - 1)) && (currFocPosFlag == false))
				{
                    currFocPosFlag = true;
					this.tbFOCPOSposRef.Enabled = true;
                    this.tbFOCPOSposRef.Text = data.ToString();
				}
            }
            catch (Exception exc)
            {
                ShowMessage(exc.Message, true);
            }
		}

		/// <summary>
		/// Reads the rotor angle calibration state on each tick. A null reading blanks both status
		/// boxes instead of mapping a state.
		/// </summary>
		private void FOCPOSDelegateForRotAngCal()
		{
			 try
            {
                object data = null;

                //Get The State
                data = this.curController.GetTargetValue(TAGTABLE.RTRANGCAL);

                //For SPS its 0 according to the Rotor Angle Calibration Order
                if (data == null)
                {
                    tbFOCPOSposCali.Text = string.Empty;
                    tbFOCPOSposCtrl.Text = string.Empty;
                }
					 else
					 {
					     // The boxed value must be a short to unbox. Any other type throws
					     // InvalidCastException, which is shown by the catch below.
					     FOCPOSRotAngCal((short)data);
					 }
		
            }
            catch (Exception exc)
            {
                ShowMessage(exc.Message, true);
            }
		}
		
		  /// <summary>
		  /// Maps the calibration code to the two status texts and the two radio buttons.
		  /// </summary>
		  private void FOCPOSRotAngCal(short data)
        {
            short val = data;
            switch (val)
            {
                case (short)(RotAngCal.ENABLED):
                    tbFOCPOSposCali.Text = "Enabled";
                    tbFOCPOSposCtrl.Text = "DeActivated";
                    break;

                case (short)(RotAngCal.DONE):
                    tbFOCPOSposCali.Text = "Done";
                    tbFOCPOSposCtrl.Text = "Activated";
                    break;

                case (short)(RotAngCal.NOTCAL):
                // NOTCAL and any unlisted code share this branch, so an unknown code reads as "Non
                // Calibrated".
                default:
                    tbFOCPOSposCali.Text = "Non Calibrated";
                    tbFOCPOSposCtrl.Text = "DeActivated";
                    break;
            }

            //Update the Radio button
            rbRtrAngCalEn.Checked = ((data == (int)RotAngCal.ENABLED) || (data == (int)RotAngCal.DONE)) ? true : false;
            // Dis is checked only for an exact NOTCAL match. An unlisted code shows "Non
            // Calibrated" text while leaving both radio buttons unchecked.
            rbRtrAngCalDis.Checked = (data == (int)RotAngCal.NOTCAL) ? true : false;
        }

        #endregion Initialize COntrollers RunTime Components

        #region Parameter for Textboxs

        /// <summary>
        /// This method adds  information of tag with user friendly description
        /// </summary>
        private void CreateTagTable()
        {
            // Hashtable.Add throws ArgumentException on a duplicate key, so clearing first lets
            // this run more than once. Keys shared by several strategies, such as CURINTGAIN, are
            // added once and give the same label on every tab. MouseHoverToolTip calls ToString on
            // the lookup, so a control wired to it must have a Tag that is a key here.
            tagNameTable.Clear();

            //--Parameters for BEMF--------------BEMF----------------
            tagNameTable.Add(TAGTABLE.BEMFENDFREQ, "BEMF End Frequency[Hz]:");
            tagNameTable.Add(TAGTABLE.BEMFCHECKFREQ, "BEMF Check Frequency[Hz]:");
            tagNameTable.Add(TAGTABLE.VOLTINC, "Voltage Increment[Volt/sec]:");
            tagNameTable.Add(TAGTABLE.FREQINC, "Frequency Increment[Hz/sec]:");
            tagNameTable.Add(TAGTABLE.STARTDUTYCYCLE, "Start Duty Cycle[%]:");
            tagNameTable.Add(TAGTABLE.STARTFREQ, "Start Frequency[Hz]:");

            //--Parameters for FOC POS---------FOC POS-------------
            tagNameTable.Add(TAGTABLE.RAMPCTE, "Ramp Cte[rpm]:");
            tagNameTable.Add(TAGTABLE.SPDMAXREF, "Speed Maximum Reference[rpm]:");
            tagNameTable.Add(TAGTABLE.POSPROPGAIN, "Position Proportional Gain:");
            tagNameTable.Add(TAGTABLE.POSREF, "Position Reference[deg]:");
            tagNameTable.Add(TAGTABLE.PHASECURREF, "Phase Currrent Reference[Amp]:");
            tagNameTable.Add(TAGTABLE.CURINTGAIN, "Current Integral Gain:");
            tagNameTable.Add(TAGTABLE.CURPROPGAIN, "Current Proportional Gain:");
            tagNameTable.Add(TAGTABLE.SPDINTGAIN, "Speed Integral Gain:");
            tagNameTable.Add(TAGTABLE.SPDPROPGAIN, "Speed Proportional Gain:");

            //--Parameter for SCC------------SCC---------------
            tagNameTable.Add(TAGTABLE.RAMPUPTIME, "RampUp Time[ms]:");
            tagNameTable.Add(TAGTABLE.VOLENDREF, "Voltage End Reference[Volt]:");
            tagNameTable.Add(TAGTABLE.VOLSTRTREF, "Voltage Start Reference[Volt]:");
            tagNameTable.Add(TAGTABLE.SPDENDREF, "Speed End Reference[rpm]:");
            tagNameTable.Add(TAGTABLE.SPDSTRTREF, "Speed Start Reference[rpm]:");
        }

        /// <summary>
        /// This method adds  information of tag with units To be Displayed
        /// </summary>
        private Hashtable AddUnits()
        {
            // A new table is built on each call. Unitless tags map to an empty string, so a lookup
            // on them returns "" rather than null.
            Hashtable table = new Hashtable();
            table.Add(TAGTABLE.VOLREF, "[Volt]");
            table.Add(TAGTABLE.SPDREF, "[rpm]");
            table.Add(TAGTABLE.SPDCC6X, "[rpm]");
            table.Add(TAGTABLE.CURRENT, "[Amp]");
            table.Add(TAGTABLE.PICSPDOUT, "");
            table.Add(TAGTABLE.PICTLROUT, "");
            table.Add(TAGTABLE.CCU6T12, "");
            table.Add(TAGTABLE.DUTYCYCLE, "[%]");
            return table;
        }

        /// <summary>
        /// This method displays the tooltip to the user by extracting the range information
        /// from the tooltiptext[ being stored in the controls "Tag"] 
        /// and the tooltip data from tagNametable previously stored with meaning ful tooltip text.
        /// </summary>
        /// <param name="sender">Sender for the event</param>
        /// <param name="e">tooltip event</param>
        private void MouseHoverToolTip(System.Object sender, System.EventArgs e)
        {
            // Builds a tooltip from the sender's Tag: the label from tagNameTable plus the min and
            // max that the controller reports for that tag. For example, a label "Speed Integral
            // Gain:" with limits 0 and 100 gives three lines ending "Min  : 0" and "Max : 100".
            // Controls with no Tag get no tooltip.
            object name = null; object value;
            object tooltip; Control temp = (Control)sender;
            if (temp.Tag != null)
            {
                // The first out argument, name, receives the minimum and feeds the Min line. The
                // second, value, feeds the Max line.
                curController.GetParamMinMax(temp.Tag.ToString(), out name, out value);
                tooltip = tagNameTable[temp.Tag].ToString();
                tooltip = (tooltip + ("\n" + ("Min" + ("  : " + name.ToString()))));
                tooltip = (tooltip + ("\n" + ("Max" + (" : " + value.ToString()))));
                // RAMPUPTIME tooltips get an extra note that the value only takes effect along
                // with its End Reference.
                if (temp.Tag.ToString() == TAGTABLE.RAMPUPTIME)
                {
                    tooltip = (tooltip + (System.Environment.NewLine + ("Changing " + (TAGTABLE.RAMPUPTIME + (" will only effect the target when" + (System.Environment.NewLine + "corresponding End Reference should also be changed"))))));
                }
                cpToolTip.SetToolTip(((Control)(sender)), tooltip.ToString());
            }
        }
        #endregion

        #region Genearal Text box, radio buttons events
        /// <summary>
        /// Method to select the text inside a textbox. To be used only for textbox that needs "SelectAll" of text
        /// </summary>
        /// <param name="sender">Sender Object is used for this event</param>
        /// <param name="e">EventArgument is used for Event driven programming </param>
        private void Control_Clicked(System.Object sender, System.EventArgs e)
        {
            // Other controls wired to this handler are ignored.
            if (sender is TextBox)
            {
                ((TextBox)sender).SelectAll();
            }
        }

        /// <summary>
        /// Method to  Enable or Disable Forward Reverse Radio button for a given param
        /// </summary>
        /// <param name="fwRe">Whether they should be Enabled flag</param>
        private void UpdateDirection(bool fwRe)
        {
            // The chained assignment always gives both direction buttons the same enabled state.
            rbMotorDirFw.Enabled = rbMotorDirRe.Enabled = fwRe;
        }
        private void Motor_Direction_Changed(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The direction is sent in every connected state. While disconnected the change
                // stays only in the UI, and any error from the target is shown as a message.
                if (this.curController.TgtState != TargetState.DISCONNECT)
                {
                    this.curController.RunInDir();
                }
            }
            catch (Exception exc)
            {
                ShowMessage(exc.Message, true);
            }


        }
        #endregion

        #region File Operation: Loading and Saving Options


        private void Button_LoadOpt_Click(System.Object sender, System.EventArgs e)
        {
            // Passing true discards any loaded parameter set, so the file dialog always opens
            // without the defaults question.
            LoadOption(true);
        }
        private void Button_SaveOpt_Click(System.Object sender, System.EventArgs e)
        {
            // Passing true skips the confirmation question and goes straight to the save dialog.
            SaveOption(true);
        }
        /// <summary>
        /// Method enables loading previously saved Control strategy parameters
        /// </summary>
        /// <param name="flag">If false then MessageBox is disabled</param>
        private void LoadOption(bool flag)
        {
            string msg; DialogResult dummy; OpenFileDialog fileDlg;

            // With flag true, any earlier set is reset and dropped so a new file is always picked.
            // With flag false, a set already loaded is kept and reused without asking.
            if (flag == true)
            {
                if (this.curController.loadParams != null)
                {
                    this.curController.loadParams.Reset();
                }
                this.curController.loadParams = null;
            }
            else
            {
                if (this.curController.loadParams == null)
                {
                    msg = "Do You Want to initialize target with default parameters?" + System.Environment.NewLine
                    + "Yes" + "\t" + ": For Loading Default Parameters" + System.Environment.NewLine
                    + "No" + "\t" + ": For Loading Previously Saved Parameters" + System.Environment.NewLine;

                    dummy = MessageBox.Show(msg, "Control Panel Message",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                    // Yes means use the defaults: nothing is loaded and the port and baud settings
                    // stay as they are.
                    if (dummy == DialogResult.Yes)
                    {
                        return;
                    }
                }
            }


            if (this.curController.loadParams == null)
            {
                fileDlg = new OpenFileDialog();
                fileDlg.Title = "Select Control Strategy Param File";
                fileDlg.Filter = "Control Strategy Param File (*.CSP)|*.csp";
                fileDlg.FilterIndex = 1;
                fileDlg.RestoreDirectory = true;
                // If the dialog is cancelled, loadParams stays null and the port and baud update
                // below is skipped.
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        this.curController.loadParams = new SaveParams();
                        this.curController.loadParams.DeSerializeData(fileDlg.FileName);
                        // DeSerializeData has shown why it failed: the set is dropped as below.
                        if (!this.curController.loadParams.isValid)
                        {
                            // An invalid file leaves no parameter set behind, so later code sees
                            // loadParams as null.
                            this.curController.loadParams = null;
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        ShowMessage(exc.Message, true);

                        // On any load error the partly built set is reset and dropped, so nothing
                        // half-loaded remains.
                        this.curController.loadParams.Reset();
                        this.curController.loadParams = null;
                        return;
                    }
                }
            }

            //Updating parameters before downloading the controll file.
            if (this.curController.loadParams != null && !this.curController.loadParams.isOldFile)
            {
                this.SelComPort = curController.loadParams.comPort;
                this.SelBaudRate = curController.loadParams.baudRate;

                this.cbGenComPort.SelectedItem = curController.loadParams.comPort;
                // The baud combo holds strings, so the number is selected by its text.
                this.cbGenBaudRate.SelectedItem = curController.loadParams.baudRate.ToString();
            }
        }

        /// <summary>
        /// Method enables saving the TargetValues currently used.
        /// </summary>
        /// <param name="flag">If false then MessageBox is disabled</param>
        private void SaveOption(bool flag)
        {
            DialogResult dummy;
            string msg;
            SaveFileDialog fileDlg;

            // Only calls with flag false ask first. The default button is No, so pressing Enter
            // skips saving.
            if (flag == false)
            {
                msg = "Do You Want to save currently configured parameters?";

                dummy = MessageBox.Show(msg, "Control Panel Message", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dummy == DialogResult.No)
                {
                    return;
                }
            }

            fileDlg = new SaveFileDialog();
            fileDlg.Title = "Save Control Strategy Param File";
            fileDlg.Filter = "Control Strategy Param File (*.CSP)|*.csp";
            fileDlg.FilterIndex = 1;
            fileDlg.RestoreDirectory = true;
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filename = fileDlg.FileName;

                    // Cancelling the dialog saves nothing. Errors from SaveOptionFile are shown
                    // instead of being passed up.
                    this.curController.SaveOptionFile(filename);
                }
                catch (Exception exc)
                {
                    ShowMessage(exc.Message, true);
                    return;
                }
            }

        }
        #endregion
        private void MotorControlPanel_Enter(object sender, EventArgs e)
        {
            try
            {
                // Moves focus forward to the next tab stop after the sender, searching nested
                // controls and wrapping around. A failure, such as a sender that is not a Control,
                // is ignored.
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
            catch
            {
            }
        }

        #region Event Handlers
        /// <summary>
        /// Public so it can be attached to the parent's Resize event. It does nothing while the
        /// panel is hidden. StartPosition only affects how the form is placed the next time it is
        /// shown.
        /// </summary>
        public void MdiParent_Resize(System.Object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (this.graphWindow != null)
                {
                    this.graphWindow.GraphDialog_Resize(null, null);
                }
                StartPosition = FormStartPosition.CenterParent;
            }
        }
        #endregion
        #region Graphics related events
        private void UpdateGraph(bool data)
        {
            // While a trace is running, both graph buttons stay disabled whatever is passed in.
            if (GraphicFlags.Started)
            {
                btnEnSampling.Enabled = false;
                btnTraceGraph.Enabled = false;
            }
            else
            {
                btnEnSampling.Enabled = data;
                btnTraceGraph.Enabled = data;
            }
        }        
        private void Button_Enable_Sampling_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A false result from SaveTriggerInfo stops sampling before any state changes.
                if (SaveTriggerInfo() == false)
                {
                    return;
                }
                if (GraphicFlags.Started)
                {
                    ShowMessage("Trace is in progress ...", false);
                }
                else
                {
                    // The buttons are disabled before the request so sampling cannot be started
                    // twice. ResetPB(true) later re-enables them.
                    UpdateGraph(false);
                    Controller.Instance.GetGraphics();
                }
            }
            catch (Exception exc)
            {
                ShowMessage(exc.Message, true);
            }
        }
        #endregion
        #region GraphicsTimer functions

        private void CaptureTimer()
        {
            // Outside the START state the bar is reset to 0 and hidden behind the status label,
            // which reads "Motor is Not Running".
            if (curController.TgtState != TargetState.START)
            {
                GraphicsPrograssBar(false);
                this.pbGraphicsBar.Value = 0;
                this.lblGraphicsStatus.Visible = true;
                this.lblGraphicsStatus.Text = "Motor is Not Running";
            }
            else
            {                
                this.lblGraphicsStatus.Visible = false;
                GraphicsPrograssBar(true);

                this.lblGraphicsStatus.Text = string.Empty;
                // The bar wraps to Minimum instead of going past Maximum. For example, with Min 0,
                // Max 100 and Step 10, a value of 90 steps to 100, and the next tick returns it to
                // 0.
                if (this.pbGraphicsBar.Value + this.pbGraphicsBar.Step <= this.pbGraphicsBar.Maximum)
                {
                    this.pbGraphicsBar.Value += this.pbGraphicsBar.Step;
                }
                else
                {
                    this.pbGraphicsBar.Value = this.pbGraphicsBar.Minimum;
                }
            }
        }

        /// <summary>
        /// Puts the buttons and progress area back in their idle state. Only with value true does
        /// it report "Sampling Done" and open the graph automatically.
        /// </summary>
        private void ResetPB(bool value)
        {
            UpdateGraph(true);
            GraphicsPrograssBar(false);
            this.pbGraphicsBar.Value = 0;
            this.lblGraphicsStatus.Visible = true;
            if (value)
            {
                this.lblGraphicsStatus.Text = "Sampling Done";
                LoadGraphAuto();
            }
        }
        public delegate void CreateSource();
        private void LoadGraph()
        {
            // Passes false so the freshly sampled data is shown without reloading.
            Button_TraceGraph_Click(null, null, false);
        }
        private void LoadGraphAuto()
        {
            // Control.Invoke runs LoadGraph on the thread that owns this form's handle, so the
            // graph dialog is created on the UI thread even when called from elsewhere; the caller
            // waits until it finishes.
            CreateSource del = new CreateSource(LoadGraph);
            this.Invoke(del);
        }

        #endregion

        /// <summary>
        /// Sets first selections in the serial settings combos, adds tooltips to the connect,
        /// download, baud and port controls, and writes a TAGTABLE key into each parameter
        /// control's Tag. Those Tags are what MouseHoverToolTip and the parameter tables use to map
        /// a control to a target value. The same key is reused for matching fields on different
        /// strategy tabs. The sample-period items it adds must exist before FillGraphCombos selects
        /// index 0. The port combo is set to DropDown so a port name can be typed as well as
        /// picked.
        /// </summary>
        private void SelfInitializeComponent()
        {
            cbGenFlwCtrl.SelectedIndex = 0;

            //Tool-tip for Download the file to MCU Button
            string downloadTip = "Check the Jumper settings on the Target before Downloading."
                                + System.Environment.NewLine + "Target should be in BOOTSTRAP Mode.";

            cpToolTip.SetToolTip(this.btnDownload, downloadTip);

            cbGenDtaBits.SelectedIndex = 0;

            cbGenStpBits.SelectedIndex = 0;

            cbGenParity.SelectedIndex = 0;

            //Tool-tip for Baud Rate selection
            string downloadSpeedTip = "BaudRate For Downloading : 2400-19200"
                + System.Environment.NewLine + "BaudRate For Target Communication : 19200-115200"
                + System.Environment.NewLine + System.Environment.NewLine 
                + "Baudrate for Target Communication should be same as selected in Control Panel settings window."
                + System.Environment.NewLine + "Note: Project Explorer -> 'Control Panel' Settings";

            cpToolTip.SetToolTip(this.cbGenBaudRate, downloadSpeedTip);


            this.cbGenComPort.DropDownStyle = ComboBoxStyle.DropDown;
            //Assigning Tag values for each textboxes

            //
            //BEMF
            //
            this.tbVoltInc.Tag = TAGTABLE.VOLTINC;
            this.tbFreqInc.Tag = TAGTABLE.FREQINC;
            this.tbBEMFEndFreq.Tag = TAGTABLE.BEMFENDFREQ;
            this.tbBEMFCheckFreq.Tag = TAGTABLE.BEMFCHECKFREQ;
            this.nudStartDutyCycle.Tag = TAGTABLE.STARTDUTYCYCLE;
            this.tbStartFreq.Tag = TAGTABLE.STARTFREQ;

            //
            //FOCPOS.
            //
            this.gbFOCPOSRtrAngCal.Tag = TAGTABLE.RTRANGCAL;            
            this.tbFOCPOSRampCTE.Tag = TAGTABLE.RAMPCTE;
            this.tbFOCPOSspdMaxRef.Tag = TAGTABLE.SPDMAXREF;
            this.tbFOCPOSposPropGain.Tag = TAGTABLE.POSPROPGAIN;
            this.tbFOCPOSposRef.Tag = TAGTABLE.POSREF;
            this.tbFOCPOSpcurRef.Tag = TAGTABLE.PHASECURREF;
            this.tbFOCPOScurIntGain.Tag = TAGTABLE.CURINTGAIN;
            this.tbFOCPOSCurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            this.tbFOCPOSspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            this.tbFOCPOSspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;

            //
            //SCC
            //
            this.tbSCCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            this.tbSCCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            this.tbSCCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            this.tbSCCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            this.tbSCCcurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            this.tbSCCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            this.tbSCCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;

            //
            //CC
            //
            this.tbCCcurRef.Tag = TAGTABLE.PHASECURREF;
            this.tbCCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            this.tbCCcurPosGain.Tag = TAGTABLE.CURPROPGAIN;

            //
            //VC
            //
            this.tbVCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            this.tbVCvEndRef.Tag = TAGTABLE.VOLENDREF;
            this.tbVCvStrtRef.Tag = TAGTABLE.VOLSTRTREF;

            //
            //SC
            //
            this.tbSCspdrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            this.tbSCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            this.tbSCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            this.tbSCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            this.tbSCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;

            //
            //FOCFW and FOCS 
            //
            this.tbFOCphsCurRef.Tag = TAGTABLE.PHASECURREF;
            this.tbFOCrampUpTime.Tag = TAGTABLE.RAMPUPTIME;
            this.tbFOCspdEndRef.Tag = TAGTABLE.SPDENDREF;
            this.tbFOCspdStrtRef.Tag = TAGTABLE.SPDSTRTREF;
            this.tbFOCcurIntGain.Tag = TAGTABLE.CURINTGAIN;
            this.tbFOCcurPropGain.Tag = TAGTABLE.CURPROPGAIN;
            this.tbFOCspdIntGain.Tag = TAGTABLE.SPDINTGAIN;
            this.tbFOCspdPropGain.Tag = TAGTABLE.SPDPROPGAIN;


            //Ger Coll Wind Related Inits
            this.cbSamplePeriod.Items.AddRange(SampleTime);

            //Tool-tip for Connect Button
            string connectTip = "Check the Jumper settings before initializing Target."
                                + System.Environment.NewLine + "Target should be in MONITOR Mode.";

            cpToolTip.SetToolTip(this.btnConnect, connectTip);

            //Tool-tip for Com Port selection
            string commPortTip = "Only COM1 to COM9 ports are supported currently."
                                 + System.Environment.NewLine + "Do not enter com port more than COM9.";

            cpToolTip.SetToolTip(this.cbGenComPort, commPortTip);


            //Assigning Tag values for status and display boxes        
            this.SpdCC6xBit.Tag = TAGTABLE.SPDCC6X;
            this.CurrentBit.Tag = TAGTABLE.CURRENT;

            this.groupBox15.Tag = TAGTABLE.STATUSWORD;
        }


        #region Graphics
        /// <summary>
        /// This method does the task related to "GraphicsStatusUpdate"
        /// i.e. DefaultMessage "no command Issued" or Messages relater 
        /// Sampling in progress ...
        /// or Sampling Done or Etc.
        /// and updating the Graphics Info on the Screen
        /// </summary>
        private void SetGraphicsCommand(TargetState ts, bool enableValue)
        {
            // Graph buttons follow enableValue unless a trace is running. The progress bar is
            // always hidden behind the label, and in either case the label ends up empty.
            UpdateGraph(enableValue);
            GraphicsPrograssBar(false);
            if (!enableValue)
            {
                this.lblGraphicsStatus.Text = string.Empty;
            }
            else
            {
                this.lblGraphicsStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// The progress bar and status label share one spot, so z-order decides which one shows.
        /// Any exception from reordering is ignored.
        /// </summary>
        private void GraphicsPrograssBar(bool val)
        {
            try
            {
                if (val)
                {
                    pbGraphicsBar.BringToFront();
                }
                else
                {
                    lblGraphicsStatus.BringToFront();
                }
            }
            catch
            {
            }            
        }
        #endregion
    }
}
