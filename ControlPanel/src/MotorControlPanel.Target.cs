using System;
using System.Drawing;
using System.Reflection;
using System.IO;

using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;


using MotorControlPanel.IControlBase;
using MotorControlPanel.IControlBase.Programmer;

namespace ControlPanel
{
    #region MotorControlPanel
    /// <summary>
    /// Class that implements the motor control form to work with target, throght
    /// ICP.dll interface.
    /// </summary>
    public partial class MotorControlPanel : Form
    {
        #region Events
        /// <summary>
        /// Window close event,which is raised only when form get close with close
        /// button or programatically.
        /// </summary>
        /// <param name="sender">object which raise this event</param>
        /// <param name="e">argument of event</param>
        private void ControlPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Closing is always allowed, even when the disconnect throws.
                e.Cancel = false;
                // Disconnect from the target.
                curController.DisConnect();
            }
            catch
            {
                // Allow to close...
            }
        }

        /// <summary>
        /// set the win form host close property 
        /// </summary>
        /// <param name="closeOrHide"></param>
        public void CloseCP(bool closeOrHide)
        {
            // The argument is ignored. Clicking Exit disconnects, closes the graph window and
            // hides the form; it does not close it.
            btnExit.PerformClick();
        }
        #endregion    
        
        #region Core Functionalities

        /// <summary>
        /// Event handler for the Radio button Yes click.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void RB_Yes_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            string name = rb.Parent.Tag.ToString();
            if (rb.Checked)
            {
                // Writes 1 to the parameter named by the parent group box's Tag. The radio display
                // is only refreshed after the write succeeds.
                ErrCode err = curController.SetParamValue(name, (short)1);
                if (err == ErrCode.SUCCESS)
                {
                    FOCPOSRotAngCal(1);
                }
            }
        }

        /// <summary>
        /// Event handler for the Radio button No click.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void RB_No_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            string name = rb.Parent.Tag.ToString();
            if (rb.Checked)
            {
                // Same as the Yes handler, but writes 0.
                ErrCode err = curController.SetParamValue(name, (short)0);
                if (err == ErrCode.SUCCESS)
                {
                    FOCPOSRotAngCal(0);
                }
            }
        }

        /// <summary>
        /// Event handler for the NumericUpDown of type float validating event.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void NumUpDown_Float_Validating(object sender, CancelEventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            string name = nud.Tag.ToString();

            // The decimal value is narrowed to float before being sent, so precision beyond what
            // float can hold is lost.
            float err_val     = (float)nud.Value;
            
            ErrCode res  = curController.SetParamValue(name, err_val);
            if (res != ErrCode.SUCCESS)
            {
                ShowMessage("Error Occured while validating entered value for \"" 
                    + name + "\"", true);

                // Keeps focus in the control while the controller rejects the value.
                e.Cancel = true;
            }
            else
                e.Cancel = false;
        }

        /// <summary>
        /// Textbox UShort Validating event handler
        /// </summary>
        private void TestBox_UShort_Validating(object sender, CancelEventArgs e)
        {
            TextBoxProcess(sender, "US", e);
        }

        /// <summary>
        /// Textbox Short Validating event handler
        /// </summary>
        private void TestBox_Short_Validating(object sender, CancelEventArgs e)
        {
            TextBoxProcess(sender, "S", e);
        }

        /// <summary>
        /// Textbox Int Validating event handler
        /// </summary>
        private void TestBox_Int_Validating(object sender, CancelEventArgs e)
        {
            TextBoxProcess(sender, "I", e);
        }

        /// <summary>
        /// Textbox UInt Validating event handler
        /// </summary>
        private void TestBox_UInt_Validating(object sender, CancelEventArgs e)
        {
            TextBoxProcess(sender, "UI", e);
        }

        /// <summary>
        /// Textbox Float Validating event handler
        /// </summary>
        private void TestBox_Float_Validating(object sender, CancelEventArgs e)
        {
            TextBoxProcess(sender, "F", e);
        }

        private void TextBoxProcess(object sender, string type, CancelEventArgs e)
        {
            TextBox txtbx = (TextBox)sender;
            string tagName = txtbx.Tag.ToString();

            // For an unknown type code err_val stays null and is still passed to SetParamValue.
            object err_val = null;
            string newVal = txtbx.Text;

            try
            {
                switch (type)
                {
                    case "F":
                        float val = Single.Parse(newVal, System.Globalization.NumberStyles.Float);
                        // Decimal precision upto 3 digits
                        err_val = (float)Math.Round(val, Constants.DecimapPrecision);
                        // The box shows the value rounded to the DecimapPrecision constant, not
                        // the raw text the user typed.
                        txtbx.Text = err_val.ToString();
                        break;
                    case "I":
                        if (tagName == TAGTABLE.POSREF)
                        {
                            // Sentinel value for the POSREF tag. It stays in place if Int32.Parse
                            // throws, and is replaced by the parsed value on success.
                            currFocPosValue = -11796580;
                        }

                        err_val = Int32.Parse(newVal);

                        if (tagName == TAGTABLE.POSREF)
                        {
                            currFocPosValue = (Int32)err_val;
                        }

                        break;
                    case "UI":
                        err_val = UInt32.Parse(newVal);
                        break;
                    case "S":
                        err_val = Int16.Parse(newVal);
                        break;
                    case "US":
                        err_val = UInt16.Parse(newVal);
                        break;
                    default:
                        break;
                }
                // Set what user typed verfiy should check
                // for min max value. And Apply should change actual value if
                // it passed required checks
                ErrCode res = curController.SetParamValue(tagName, err_val);
                if (ErrCode.SUCCESS != res)
                {
                    // the below check is to check whether the if
                    // exception is thrown b'coz of control close btn press,
                    // then no need to show msg box just close the form.

                    if (btnExit.Focused || isControlBoxPressed)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        string msg = string.Empty;
                        try
                        {
                            object min;
                            object max;
                            curController.GetParamValue(tagName, out min, out max);
                            // Shows the allowed range with the error. If the lookup throws, or a
                            // bound is null, the message falls back to no range text.
                            msg = msg + "\nMin Value     :" + min.ToString();
                            msg = msg + "\nMax Value    :" + max.ToString();
                        }
                        catch
                        {
                            msg = string.Empty;
                        }

                        ShowMessage("Error Occured while validating entered value for \""
                            + tagName + "\"" + msg, true);
                        e.Cancel = true;

                        // On rejection the box is refilled with the controller's current value, so
                        // the rejected text is not left in the box.
                        SetOrigValue(txtbx, tagName);

                    }

                    // Check the tag is mechanical angle control tag and 
                    // the entered value is not valid then reset the global
                    // mec angle value
                    if (tagName == TAGTABLE.POSREF)
                    {
                        // A value the controller rejects for POSREF puts the stored mechanical
                        // angle back to the sentinel, even when the error box was skipped during a
                        // close.
                        currFocPosValue = -11796580;
                    }
                }
                else
                {
                    // Change as per changed value by controller APPLY
                    string tmp = txtbx.Text;
                    txtbx.Text = tmp;
                    e.Cancel = false;
                }
            }
            catch (FormatException ef)
            {
                if (btnExit.Focused || isControlBoxPressed)
                {
                    e.Cancel = false;
                }
                else
                {
                    ShowMessage(ef.Message + " for \"" + tagName + "\"", true);
                    // The box is cleared and then refilled from the controller. If that read
                    // fails, SetOrigValue leaves it empty.
                    txtbx.Clear();

                    // Invalid value is entered. Get the text value from table
                    // and GUI and put into the textbox.
                    SetOrigValue(txtbx, tagName);


                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                if (btnExit.Focused || isControlBoxPressed)
                {
                    e.Cancel = false;
                }
                else
                {
                    ShowMessage(ex.Message, true);

                    // Invalid value is entered. Get the text value from table
                    // and GUI and put into the textbox.
                    SetOrigValue(txtbx, tagName);
                    
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Method used to change the textbox value to it's
        /// original value based on it's name
        /// </summary>
        /// <param name="tb">Textbox object</param>
        /// <param name="name">Textbox tag name</param>
        private void SetOrigValue(TextBox tb, string name)
        {
            // A failed read is ignored so that one error does not cause a chain of message boxes.
            // In that case the box is set to an empty string. A null returned by GetParamVal would
            // throw on ToString here.
            object tmp = string.Empty;
            try
            {
                // Ignore errors while setting the original value back.
                // not to get chain of error msgs.
                tmp = curController.GetParamVal(name);  // its value itself     
            }
            catch
            {
            }
            tb.Text = tmp.ToString();
        }

        /// <summary>
        /// Event handler for the Exit button click.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void Button_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                // Disconnect from the target first
                curController.DisConnect();

                // close the graph window
                if (graphWindow != null && ! graphWindow.IsDisposed)
                {
                    graphWindow.Close();
                }
            }
            catch(Exception ex)
            {
                ShowMessage(ex.Message, true);
            }

            isControlBoxPressed = false;
            tbctl.SelectedIndex = 0;
            HexDirPath = null;
            this.Hide();
        }

        /// <summary>
        /// Event handler for the Download button click.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void Button_Download_Click(object sender, EventArgs e)
        {
            try
            {
                string path = tbHexPath.Text;
                if (SelComPort != null && SelBaudRate != 0
                    && path != string.Empty && SelectedTarget != null)
                {
                    // isDownloaded is set before Download is called. A Download that throws resets
                    // the progress bar, but isDownloaded stays true.
                    SelectBaudRate(cpData.DownloadBaudRates, SelBaudRate);
                    isDownloaded = true;
                    downloadCode.Download(path, SelComPort, SelBaudRate, SelectedTarget);
                }
                else
                {
                    throw new Exception(
                        "Select Communication port,Baud rate,Target & Hex File to Download");
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
                Download_Reset();
            }
        }

        private void LoadMemTool()
        {
            // form the path from selected control panel to find Mem Tool dll
            string cpFile = ConfigFilePath;

            string dllFilePath = cpData.MemTool.DllPath;
            Utility.FormAbsolutePath(cpFile, ref dllFilePath, true);

            string memConfigFile = cpData.MemTool.ConfigFilePath;
            Utility.FormAbsolutePath(cpFile, ref memConfigFile, true);

            // The assembly path and both config paths are made absolute relative to the control
            // panel's config file. The download tool's type is loaded by its configured class name
            // and must implement IProgram, or this cast throws.
            Assembly memAss =  Assembly.LoadFrom(dllFilePath);
            
            //Load Mem Tool
            downloadCode = (IProgram)(memAss.CreateInstance(cpData.MemTool.ClassName));

            downloadCode.LoadConfiguration(memConfigFile);

            // Register the events from program interface
            downloadCode.DownloadProgress += new Progress(Download_Progress);
            downloadCode.DownloadInit += new Init(Download_Init);
            downloadCode.DownloadReset += new Reset(Download_Reset);
            downloadCode.DownloadResult += new Result(Download_Result);

            // Load Download target list
            cbTargetList.Items.Clear();
            // The target list is reloaded from the tool's supported targets every time the tool is
            // loaded.
            cbTargetList.Items.AddRange(downloadCode.GetSupportedTargets());
        }

        /// <summary>
        /// Function get called when the selected item from target list changes.
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event Arguments</param>
        private void cbTargetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTargetList.SelectedItem != null)
            {
                SelectedTarget = cbTargetList.SelectedItem.ToString();
            }
            else
            {
                SelectedTarget = null;
            }
        }

        /// <summary>
        /// If LAUNCH program supports Download progress this function will get triggered
        /// for each stage of download operation.
        /// </summary>
        /// <param name="upto">Download Pogress in terms of Percentage</param>
        private void Download_Progress(Int32 upto)
        {
            // This must stay inside the progress bar's Minimum to Maximum range, or setting Value
            // throws.
            pbDownloadBar.Value = upto;
        }

        /// <summary>
        /// If LAUNCH program supports Download progress this function will get triggered
        /// to end the download process by reseting the progress bar.
        /// </summary>
        private void Download_Reset()
        {
            pbDownloadBar.Value = pbDownloadBar.Minimum;
            pbDownloadBar.Visible = false;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// If LAUNCH program supports Download progress this function will be used initially 
        /// to get the download progress visible.
        /// </summary>
        private void Download_Init()
        {
            pbDownloadBar.Value = pbDownloadBar.Minimum;
            pbDownloadBar.Visible = true;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// If LAUNCH program supports Download progress this function will used to
        /// get the download result 
        /// </summary>
        /// <param name="success">Download result True for sucess and false for failure.</param>
        private void Download_Result(bool success)
        {
            // A failed download shows no message here.
            if (success)
            {
                ShowMessage("Download Successful!!", false);
            }
        }

        /// <summary>
        /// Apply changed values to target.
        /// </summary>
        private void Button_Apply_Clicked(object sender, EventArgs e)
        {
            try
            {
                curController.ApplyChanges();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        /// <summary>
        /// Event handler for the Browse button click.
        /// </summary>
        private void Button_Browse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

            ofd.Title = "Select Hex File To Download";
            ofd.Filter = "Hex Files (*.Hex;*.Ihx;*.H86)|*.Hex;*.Ihx;*.H86|All Files (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            // Set up the default path to hex file directory
            if (HexDirPath != null)
            {
                // If the stored hex path is not an existing directory, such as a file path, its
                // parent is used as the dialog's starting folder.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(
                    HexDirPath);
                if (!di.Exists)
                {
                    di = di.Parent;
                }
                ofd.InitialDirectory = di.FullName;
            }


            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbHexPath.Text = ofd.FileName;
                // This makes the file name highlighted in the text box.
                tbHexPath.SelectAll();
            }
        }

        public void UpdateHexFilePath(string path, string prjName, string compiler)
        {
            // Replace the spaces in Prj name with _

            // Keil compiler generates Xxx.hex therefore filtering is Prj_name.hex
            // Tasking compiler generates XXX.hex
            // Keil 8051 Compiler generates Prj_name.Hex
            // there wont be any file ***_target1.hex since target1.hex is the name of hex file
            HexDirPath = path;
            // Lookup uses the parent when the path is not a directory. For example, with a project
            // named "My Prj", the search pattern is "My_Prj" followed by the compiler's suffix.
            // When several files match, the first one found is used. An unknown compiler leaves fi
            // null, and the box is cleared.
            DirectoryInfo di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                di = di.Parent;
            }
            FileInfo[] fi = null;
            if (string.Compare(compiler, compilerKeil, true) == 0)
            {
                fi = di.GetFiles(prjName.Replace(
                    ' ', '_') +
                    compilerKeilGenHexFmt);
            }
            else if (string.Compare(compiler, compilerTasking, true) == 0)
            {
                fi = di.GetFiles(prjName.Replace(
                    ' ', '_') +
                    compilerTaskingGenHexFmt);
            }
            else if (string.Compare(compiler, compilerKeil8, true) == 0)
            {
                fi = di.GetFiles(prjName.Replace(
                    ' ', '_') +
                    compilerKeil8GenHexFmt);
            }
            if (fi != null && fi.Length != 0)
            {
                tbHexPath.Text = fi[0].FullName;
            }
            else
            {
                tbHexPath.Text = string.Empty;
            }
        }

        /// <summary>
        /// Event handler for the Skip Trap button click.
        /// </summary>
        private void Button_TrapReset_Click(object sender, EventArgs e)
        {
            try
            {
                curController.TrapReset();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        /// <summary>
        /// Event handler for the Start and Stop button click.
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            try
            {
                curController.StartStop();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        /// <summary>
        /// Event handler for the General baud rate combo selection index change.
        /// </summary>
        /// <param name="sender">Object that raise the event</param>
        /// <param name="e">Argument of the event</param>
        private void cbGenBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse gives 0, and 0 is how Connect and Download recognise
                // that no baud rate has been chosen.
                SelBaudRate = UInt32.Parse(cbGenBaudRate.Text.ToString());
            }
            catch
            {
                // No need to worry since the entered value is not filled in available
                // baud pool list.
                SelBaudRate = 0;
            }
        }

        private void cbGenComPort_Validating(object sender, CancelEventArgs e)
        {
            // The text is normalised first, so "com3 " is accepted as COM3.
            cbGenComPort.Text = cbGenComPort.Text.ToUpper().Trim();

            if (cbGenComPort.Text != string.Empty)
            {
                // Format for matching string which has more than 10 COM port
                string morethanTenComPort = @"^COM[1-9][0-9]*$"; 
                // Format for matching up to 10 COM ports
                string tenUpCOMPORT = @"^COM[1-9]$";

                Match matchMoreTenPort = Regex.Match(cbGenComPort.Text, morethanTenComPort);
                Match matchTenUpPort = Regex.Match(cbGenComPort.Text, tenUpCOMPORT);

                // The two patterns give two different messages. Text that is not COMn at all gets
                // the "invalid input" message, while COM10 and higher gets the "COM1 to COM9 only"
                // message. In both cases the combo goes back to its first item, and the message is
                // not shown during Exit or a close-box close.
                if (!matchMoreTenPort.Success)
                {
                    if (!btnExit.Focused && !isControlBoxPressed)
                    {
                        ShowMessage("Invalid COM port input!" +
                                Environment.NewLine +
                                " - Reset to COM1", true);
                    }

                    cbGenComPort.SelectedIndex = 0;
                }
                else if (!matchTenUpPort.Success)
                {
                    if (!btnExit.Focused && !isControlBoxPressed)
                    {
                        ShowMessage("Only COM1 to COM9" +
                            " ports are supported currently." +
                            Environment.NewLine +
                            "Do not enter com port more than COM9." +
                            Environment.NewLine +
                            " - Reset to COM1", true);
                    }

                    cbGenComPort.SelectedIndex = 0;
                }
            }
            else
            {
                if (!btnExit.Focused && !isControlBoxPressed)
                {
                    ShowMessage("Invalid COM port input!" +
                                Environment.NewLine +
                                " - Reset to COM1", true);
                }
                
                cbGenComPort.SelectedIndex = 0;
            }

            // The selected port is taken from the combo text after any reset, so it always holds
            // either a COM1 to COM9 name or the first item.
            SelComPort = cbGenComPort.Text;
        }

        /// <summary>
        /// Connect to target button clicck
        /// </summary>
        /// <param name="sender">Connect button object</param>
        /// <param name="e">Argument of the event</param>
        private void Button_Connect_Clicked(object sender, EventArgs e)
        {
            // Get the Com port
            if (SelComPort != null && SelBaudRate != 0)
            {
                SelectBaudRate(cpData.ConnectionBaudRates, SelBaudRate);
                
                try
                {
                    // Connect is disabled while the call runs and re-enabled on both success and
                    // failure.
                    btnConnect.Enabled = false;
                    curController.Connect(SelComPort,
                        (BaudRate)SelBaudRate);
                    btnConnect.Enabled = true;
                }
                catch (Exception ex)
                {
                    btnConnect.Enabled = true;
                    ShowMessage(ex.Message, true);
                }
            }
            else
            {
                ShowMessage("Select both Communication port and Baud rate to connect",true);
            }
        }

        private void Timer_RefreshUI()
        {
            // read back real time values and write background color to
            // textbox and group box to represent that they can't be changed
            try
            {
                // Only the parameter names below are shown. A null value is shown as 0, and each
                // field is kept disabled because these values are read-only live data.
                foreach (string name in curController.RTParm)
                {
                    bool isEnable = false;

                    object obj = null;
                    obj = curController.GetParamValue(name);
                    if (obj == null)
                    {
                        obj = (Int16)0;
                    }

                    switch (name)
                    {
                        case "Status Word":
                            // Value         
                            GroupBoxValue(name, obj);
                            // Disable
                            GroupBoxEnable(name, isEnable);
                            break;
                        case "Speed":
                            SpdCC6xBit.Enabled = isEnable;
                            SpdCC6xBit.Text = obj.ToString();
                            break;
                        case "Current":
                            CurrentBit.Enabled = isEnable;
                            CurrentBit.Text = obj.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, true);
            }
        }

        private void StatusWordUpdate(object val)
        {
            GroupBoxValue(TAGTABLE.STATUSWORD, val);
            GroupBoxEnable(TAGTABLE.STATUSWORD, false);
        }

        /// <summary>
        /// Static method that displays the messages in different critical levels.
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="error">Error level true for error and false for 
        /// general infromation</param>
        public static void ShowMessage(string message, bool error)
        {
            string caption = "Control Panel Message";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = error ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            MessageBox.Show(message, caption, buttons, icon);
        }

        /// <summary>
        /// Method used set the value for GroupBoxes which includes checkbox and
        /// textbox.
        /// </summary>
        /// <param name="name">Target tag的名字</param>
        /// <param name="val">Target tag的值</param>
        private void GroupBoxValue(string name, object val)
        {
            switch (name)
            {
                case "Rotor Angle Calibration":
                    FOCPOSRotAngCal((short)val);
                    break;
                case "Status Word":
                    // This unboxes straight to short, so the controller must return these values
                    // as Int16 or the cast throws.
                    DisplayStatusWord((short)val);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Method used set the value for GroupBoxes which includes checkbox and
        /// textbox.
        /// </summary>
        /// <param name="name">Target tag的名字</param>
        /// <param name="val">Target tag的值</param>
        private void GroupBoxEnable(string name, bool val)
        {
            switch (name)
            {
                case "Rotor Angle Calibration":
                    rbRtrAngCalDis.Enabled = val;
                    rbRtrAngCalEn.Enabled = val;
                    break;
                case "Status Word":
                    tbSWBit7.Enabled = val;
                    tbSWBit6.Enabled = val;
                    tbSWBit5.Enabled = val;
                    tbSWBit4.Enabled = val;
                    tbSWBit3.Enabled = val;
                    tbSWBit2.Enabled = val;
                    tbSWBit1.Enabled = val;
                    tbSWBit0.Enabled = val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Method used to display the status word in groupbox.
        /// </summary>
        /// <param name="stWord">Status word.</param>
        private void DisplayStatusWord(short stWord)
        {
            // Only the low 8 bits are decoded. Bit 7 always shows "X" instead of its value. For
            // example, a status word of 0x25 shows bits 5, 2 and 0 as 1.
            short tempVal = stWord;
            BitArray stWordBits = new BitArray(8);
            // Bit mask values from 0 to 7
            short nbitAnd = 0x01;
            
            // Get individual bit in each iteration of the loop
            // indexes in bits ranges from 0 to 7
            for (byte i = 0; i < 8; i++)
            {
                // Logical and to get individual bits
                short tmpres = (short)(tempVal & nbitAnd);

                // If nbitAnd is set then 1
                if (tmpres != 0)
                {
                    // Set the bit at corresponding index
                    stWordBits[i] = true;
                }

                // Increment Bit mask
                nbitAnd = (short)(nbitAnd << 1);
            }

            // Display bit set in groupbox according to the index
            tbSWBit7.Text = "X";

            short bitVal;
            bitVal = stWordBits[6] ? (short)1 : (short)0;
            tbSWBit6.Text = bitVal.ToString();
            bitVal = stWordBits[5] ? (short)1 : (short)0;
            tbSWBit5.Text = bitVal.ToString();
            bitVal = stWordBits[4] ? (short)1 : (short)0;
            tbSWBit4.Text = bitVal.ToString();
            bitVal = stWordBits[3] ? (short)1 : (short)0;
            tbSWBit3.Text = bitVal.ToString();
            bitVal = stWordBits[2] ? (short)1 : (short)0;
            tbSWBit2.Text = bitVal.ToString();
            bitVal = stWordBits[1] ? (short)1 : (short)0;
            tbSWBit1.Text = bitVal.ToString();
            bitVal = stWordBits[0] ? (short)1 : (short)0;
            tbSWBit0.Text = bitVal.ToString();
        }

        /// <summary>
        /// Private method used to handles the textbox though it's parent
        /// groupbox is either enabled or disabled.
        /// </summary>
        /// <param name="thisCtrl">Current text box</param>
        /// <param name="enable">enable flag</param>
        /// <param name="list">List of exception names</param>
        /// <param name="readFlag">read flag</param>
        private void TextBoxProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
        {
            string name = thisCtrl.Tag.ToString();

            // Not-required parameters are cleared and enabled with the opposite of the requested
            // flag.
            if ((!enable) && (list == null))
            {
                ((TextBox)thisCtrl).Clear();
                ((TextBox)thisCtrl).Enabled = enable;
            }
            else if ((enable) && (list == null))
            {
                object val = curController.GetParamValue(name);
                if (val is string)
                {
                    string tmp = (string)val;
                    if (tmp == Controller.NOT_REQ)
                    {
                        ((TextBox)thisCtrl).Clear();
                        ((TextBox)thisCtrl).Enabled = !enable;
                        return;
                    }
                }
                
                ((TextBox)thisCtrl).Enabled = enable;
                ((TextBox)thisCtrl).Text = val.ToString();
            }
            else if ((!enable) && (list != null))
            {
                // Disable all the items except in the exceptions list
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object val = curController.GetParamValue(name);
                        if (val is string)
                        {
                            string tmp = (string)val;
                            if (tmp == Controller.NOT_REQ)
                            {
                                ((TextBox)thisCtrl).Clear();
                                ((TextBox)thisCtrl).Enabled = enable;
                                return;
                            }
                        }

                        ((TextBox)thisCtrl).Enabled = enable;
                        ((TextBox)thisCtrl).Text = val.ToString();
                    }
                    else
                    {
                        ((TextBox)thisCtrl).Enabled = enable;
                    }
                }
            }
            else if ((enable) && (list != null))
            {
                // Enable only the items in the exceptions list
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object val = curController.GetParamValue(name);
                        if (val is string)
                        {
                            string tmp = (string)val;
                            if (tmp == Controller.NOT_REQ)
                            {
                                ((TextBox)thisCtrl).Clear();
                                ((TextBox)thisCtrl).Enabled = !enable;
                                return;
                            }
                        }

                        ((TextBox)thisCtrl).Enabled = enable;
                        ((TextBox)thisCtrl).Text = val.ToString();
                    }
                    else
                    {
                        ((TextBox)thisCtrl).Enabled = enable;
                    }
                }
            }
        }

        /// <summary>
        /// Private method used to handles the groupbox (which contains
        /// textbox and labels) items though it's parent enabled or disabled.
        /// </summary>
        /// <param name="thisCtrl">Current Groupbox</param>
        /// <param name="enable">enable flag</param>
        /// <param name="list">List of exception names</param>
        /// <param name="readFlag">read flag</param>
        private void GroupBoxProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
        {
            string name = thisCtrl.Tag.ToString();

            if ((!enable) && (list == null))
            {
                GroupBoxEnable(name, enable);
            }
            else if ((enable) && (list == null))
            {
                object val = curController.GetParamValue(name);
                if (val is string)
                {
                    string tmp = (string)val;
                    if (tmp == Controller.NOT_REQ)
                    {
                        GroupBoxEnable(name, !enable);
                        return;
                    }
                }
                GroupBoxValue(name, val);
                GroupBoxEnable(name, enable);
            }
            else if ((!enable) && (list != null))
            {
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object val = curController.GetParamValue(name);
                        if (val is string)
                        {
                            string tmp = (string)val;
                            if (tmp == Controller.NOT_REQ)
                            {
                                GroupBoxEnable(name, enable);
                                return;
                            }
                        }
                        GroupBoxValue(name, val);
                        GroupBoxEnable(name, enable);
                    }
                    else
                    {
                        GroupBoxEnable(name, enable);
                    }
                }
            }
            else if ((enable) && (list != null))
            {
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object val = curController.GetParamValue(name);
                        if (val is string)
                        {
                            string tmp = (string)val;
                            if (tmp == Controller.NOT_REQ)
                            {
                                GroupBoxEnable(name, !enable);
                                return;
                            }
                        }
                        GroupBoxEnable(name, enable);
                        GroupBoxValue(name, val);
                    }
                    else
                    {
                        GroupBoxEnable(name, enable);
                    }
                }
            }
        }

        /// <summary>
        /// Private method used to handles the NumericUpDown though it's parent
        /// groupbox is either enabled or disabled.
        /// </summary>
        /// <param name="thisCtrl">Current NumericUpDown</param>
        /// <param name="enable">enable flag</param>
        /// <param name="list">List of exception names</param>
        /// <param name="readFlag">read flag</param>
        private void NumericUpDownProcessing(Control thisCtrl, bool enable, ArrayList list, bool readFlag)
        {
            string name = thisCtrl.Tag.ToString();

            if ((!enable) && (list == null))
            {
                // A disabled or not-required NumericUpDown is reset to a 0 to 100 range at value
                // 0.
                SetNumericRange(thisCtrl, 0f, 100f, 0f, enable);
            }
            else if ((enable) && (list == null))
            {
                object max; object min;
                object val = curController.GetParamValue(name, out max, out min);
                if (val is string)
                {
                    string tmp = (string)val;
                    if (tmp == Controller.NOT_REQ)
                    {
                        SetNumericRange(thisCtrl, 0f, 100f, 0f, !enable);
                        return;
                    }
                }

                // GetParamValue returns max and min in that order, but the values reach
                // SetNumericRange's max and min parameters the other way round.
                SetNumericRange(thisCtrl, val, min, max, enable);
            }
            else if ((!enable) && (list != null))
            {
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object max; object min;
                        object val = curController.GetParamValue(name, out max, out min);
                        if (val is string)
                        {
                            string tmp = (string)val;
                            if (tmp == Controller.NOT_REQ)
                            {
                                SetNumericRange(thisCtrl, 0f, 100f, 0f, enable);
                                return;
                            }
                        }

                        SetNumericRange(thisCtrl, val, min, max, enable);
                    }
                    else
                    {
                        ((NumericUpDown)thisCtrl).Enabled = enable;
                    }
                }
            }
            else if ((enable) && (list != null))
            {
                if (list.IndexOf(name) != -1)
                {
                    // Read only if required
                    if (readFlag)
                    {
                        object max; object min;
                        object val = curController.GetParamValue(name, out max, out min);
                        // In this branch any string value, not only NOT_REQ, disables the control.
                        if (val is string)
                        {
                            SetNumericRange(thisCtrl, 0f, 100f, 0f, !enable);
                            return;
                        }

                        SetNumericRange(thisCtrl, val, min, max, enable);
                    }
                    else
                    {
                        ((NumericUpDown)thisCtrl).Enabled = enable;
                    }
                }
            }
        }
        
        /// <summary>
        /// Method used to set the NumericUpDown value and range for the controls
        /// </summary>
        /// <param name="nud">NumericUpDown object</param>
        /// <param name="val">Value for the control taken from target or configured value </param>
        /// <param name="max">Max value</param>
        /// <param name="min">Min value</param>
        /// <param name="enable"> enable the control true/false</param>
        private void SetNumericRange(Control nud, object val, object max,
            object min, bool enable)
        {
            ((NumericUpDown)nud).Maximum = (decimal)(float)max;
            ((NumericUpDown)nud).Minimum = (decimal)(float)min;
            // Float is unboxed and converted to decimal
            ((NumericUpDown)nud).Value = (decimal)(float)val;
            ((NumericUpDown)nud).Enabled = enable;
        }

        /// <summary>
        /// Method that used to trace the controls recursively.
        /// </summary>
        /// <param name="thisCtrl">Control which needs to be added</param>
        /// <param name="first">boolean falg used for system startup</param>
        /// <param name="list">Exceptional parameters list</param>
        /// <param name="readFlag">Bool flag used to read the value if req</param>
        private void IterateControls(Control thisCtrl, bool first, ArrayList list, bool readFlag)
        {
            // Errors from one control are swallowed so that one bad parameter does not stop the
            // walk over the rest of the form. The recursion below runs even when this step throws.
            try
            {
                // Check the controls contains text box with Tag
                if (thisCtrl is TextBox && thisCtrl.Tag != null)
                {
                    // The "first" argument is passed through as the enable flag. In the list-based
                    // branches, only controls whose Tag is in the given list are touched.
                    TextBoxProcessing(thisCtrl, first, list, readFlag);
                }
                // Check the controls have the group box with Tag
                else if (thisCtrl is GroupBox && thisCtrl.Tag != null)
                {
                    GroupBoxProcessing(thisCtrl, first, list, readFlag);
                }
                // Check the controls have the numericUpDown with Tag
                else if (thisCtrl is NumericUpDown && thisCtrl.Tag != null)
                {
                    NumericUpDownProcessing(thisCtrl, first, list, readFlag);
                }
            }
            catch (Exception)
            {
                // Ignore the target error msg while processing the controls
            }
            
            // A tagged control with no children is a leaf, so the walk stops there. A tagged
            // control that does have children, such as a group box, is processed and then its
            // children are walked as well.
            if ((thisCtrl.Tag != null) && (thisCtrl.Controls.Count == 0))
                return;
            
            foreach (Control child in thisCtrl.Controls)
            {
                IterateControls(child, first, list, readFlag);
            }
        }

        private void Controller_OnStateChange(TargetEventArgs stateEvent)
        {
            TargetState state = stateEvent.TgtState;
            CTrapHandled trap = stateEvent.CTrap;

            // Set Default states
            btnConnect.Enabled = true;
            btnExit.Enabled        = true;
            // isDownloaded is forced to true for every state other than DISCONNECT. That keeps
            // Download, Browse and the target list disabled while a target is connected.
            isDownloaded   = true;

            switch (state)
            {
                case TargetState.CONNECT:
                    {
                        // Connect Button
                        btnConnect.Text         = tgtCaption[1];

                        // Start/Stop
                        btnStartStop.Text      = strtStpCaption[1];
                        btnStartStop.Enabled = isDownloaded;

                        // Direction Control
                        UpdateDirection(isDownloaded);
                        btnTrapReset.Enabled  = isDownloaded;
                        // Enable Apply Buttoon
                        btnApply.Enabled         = isDownloaded;
                        btnLoadOpt.Enabled      = false;
                        btnSaveOpt.Enabled     = true;
                        btnDownload.Enabled   = ! isDownloaded;
                        btnBrowse.Enabled      = ! isDownloaded;
                        cbTargetList.Enabled = ! isDownloaded;
                        // process the graphincs windows
                        gbTriggerMode.Enabled = true;
                        gbTriggerFlanke.Enabled = false;
                        gbGraphSettings.Enabled = true;

                        rbAutomatic.Checked = true;

                        cbGenComPort.Enabled = false;
                        cbGenBaudRate.Enabled = false;
                        
                        gbGraphicsCtrl.Enabled = true;
                        SetGraphicsCommand(state, true);
                        AddControlTabs(curController.ControllerType,
                            curController.IsBMTF);
                        AddRTSpecificDelegate(curController.ControllerType);

                        FillGraphCombos(curController.GPParam);

                        // Set READ ONLY TEXTBOX
                       IterateControls(this, true, curController.STParm, true);
                       IterateControls(this, false, curController.STRParm, true);
                       IterateControls(this, true, curController.DYParm, true);
                        
                        break;
                    }
                case TargetState.START:
                    {
                        // Connect Button
                        btnConnect.Text = tgtCaption[1];

                        // Start/Stop
                        btnStartStop.Enabled = true;

                        // Direction Control
                        UpdateDirection(false);
                        btnTrapReset.Enabled  = true;
                        btnStartStop.Text       = strtStpCaption[0];
                        // Enable Apply Buttoon
                        btnApply.Enabled        = true;

                        btnLoadOpt.Enabled      = false;
                        btnSaveOpt.Enabled      = true;
                        btnDownload.Enabled  = ! isDownloaded;
                        btnBrowse.Enabled     = ! isDownloaded;
                        cbTargetList.Enabled = ! isDownloaded;

                        SetGraphicsCommand(state, true);

                        // While the motor runs, STParm controls are disabled without being read
                        // back, and DYParm controls stay editable.
                        IterateControls(this, false, curController.STParm, false);
                        IterateControls(this, true, curController.DYParm, false);

                        break;
                    }
                case TargetState.STOP:
                    {
                        // Connect Button
                        btnConnect.Text = tgtCaption[1];

                        // Start/Stop
                        btnStartStop.Enabled = true;

                        // Direction Control
                        UpdateDirection(true);
                        btnTrapReset.Enabled  = true;
                        btnStartStop.Text       = strtStpCaption[1];
                        // Enable Apply Buttoon
                        btnApply.Enabled        = true;

                        btnLoadOpt.Enabled      = false;
                        btnSaveOpt.Enabled     = true;
                        btnDownload.Enabled  = ! isDownloaded;
                        btnBrowse.Enabled     = ! isDownloaded;
                        cbTargetList.Enabled = ! isDownloaded;

                        SetGraphicsCommand(state, true);

                        IterateControls(this, true, curController.STParm, false);
                        IterateControls(this, true, curController.DYParm, false);

                        break;
                    }
                case TargetState.DISCONNECT:
                    {
                        isDownloaded = false;
                        // Connect Button
                        btnConnect.Text         = tgtCaption[0];

                        // Start/Stop
                        btnStartStop.Text      = strtStpCaption[1];
                        btnStartStop.Enabled = false;

                        // Direction Control
                        UpdateDirection(false);
                        btnTrapReset.Enabled = false;
                        // Enable Apply Buttoon
                        btnApply.Enabled         = false;

                        btnLoadOpt.Enabled       = true;
                        btnSaveOpt.Enabled     = false;

                        groupBox5.Enabled = true;
                        btnDownload.Enabled   = ! isDownloaded;
                        btnBrowse.Enabled      = ! isDownloaded;
                        cbTargetList.Enabled = ! isDownloaded;
                        // Process the Graphics control
                        gbGraphicsCtrl.Enabled = false;
                        cbGenComPort.Enabled = true;
                        cbGenBaudRate.Enabled = true;
                        
                        gbTriggerFlanke.Enabled = false;
                        gbTriggerMode.Enabled = false;
                        rbAutomatic.Checked = false;
                        gbGraphSettings.Enabled = false;                        

                        SetGraphicsCommand(state, false);
                        FillGraphCombos(null);
                        if (graphWindow != null && ! graphWindow.IsDisposed)
                        {
                            graphWindow.Close();
                        }

                        // fill the control appearance, remove all added tabs
                        tbAppCtl.Controls.Clear();

                        // A null list with enable false clears and disables every tagged text box
                        // and group box. Tagged NumericUpDowns are reset to a 0 to 100 range at 0.
                        IterateControls(this, false, null, false);

                        break;
                    }
            }

            // The trap state is applied after the target state and overrides it. An unhandled trap
            // leaves Start/Stop disabled until the trap is reset. Any value other than NO or YES
            // disables both buttons, including in the DISCONNECT state.
            switch (trap)
            {
                case CTrapHandled.NO:
                    {
                        btnTrapReset.Enabled = true;
                        btnStartStop.Enabled    = false;
                        // Looking forward for the trap be handled by Reset button
                        break;
                    }
                case CTrapHandled.YES:
                    {
                        btnTrapReset.Enabled = false;
                        btnStartStop.Enabled    = true;
                        break;
                    }
                default:
                    {
                        btnTrapReset.Enabled = false;
                        btnStartStop.Enabled    = false;
                        break;
                    }
            }

            // The live values are read last: a trap they report is shown by its own notification.
            if (state == TargetState.START || state == TargetState.STOP)
                Timer_RefreshUI();
        }

        private void Controller_OnDirChange(DirEventArgs dirEvent)
        {
            switch (dirEvent.TargetDir)
            {
                case Direction.BACKWARD:
                    {
                        rbMotorDirRe.Checked = true;
                        break;
                    }
                case Direction.FORWARD:
                    {
                        rbMotorDirFw.Checked = true;
                        break;
                    }
                default:
                    {
                        rbMotorDirFw.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Function that filter messages before handing off to the default windows message procedure
        /// </summary>
        /// <param name="m">Message to process.</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The window's close box is intercepted so that the form hides instead of closing
            // (Mono's MDI close box calls Close(), which sends WM_CLOSE). Disconnect and the graph
            // window's close run first. isControlBoxPressed is set so that the validating handlers
            // skip their error boxes while focus moves during the close.
            if ((m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE) || m.Msg == WM_CLOSE)
            {
                isControlBoxPressed = true;
                // Disconnect from the target first

                try
                {
                    curController.DisConnect();

                    // Check if grpah window is open & close
                    if (graphWindow != null && ! graphWindow.IsDisposed)
                    {
                        graphWindow.Close();
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message, true);
                }
                tbctl.SelectedIndex = 0;
                // The flag is cleared before the focus move, so from this point the suppression
                // relies only on btnExit.Focused.
                isControlBoxPressed = false;
                // Moving focus to Exit makes any pending validation see btnExit.Focused and let
                // the close go through without a message.
                btnExit.Focus();
                this.Hide();
            }
            else
            {
                // Every message except the close command goes to the default handling.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Dummy Item_1 Click 
        /// </summary>
        private void ControlPanel_ItemMenu1_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 1 clicked", false);
        }

        /// <summary>
        /// Dummy Item_2 Click 
        /// </summary>
        private void ControlPanel_ItemMenu2_Click(object sender, EventArgs e)
        {
            ShowMessage("Item 2 clicked", false);
        }

        /// <summary>
        /// Private function used to set the trigger infomation to the controller.
        /// </summary>
        /// <returns>Returns true for success and false for failure</returns>
        private bool SaveTriggerInfo()
        {
            // Trigger settings can only change while no capture is running. During a capture the
            // user gets an information message and the method returns false, and the controller
            // keeps its current trigger settings.
            if (!GraphicFlags.Started)
            {
                if (cbSamplePeriod.SelectedItem != null)
                {
                    // This cast unboxes, so it only works when the sample-period combo holds
                    // UInt16 items. Any other item type throws an InvalidCastException here.
                    curController.SampleTime = (UInt16)cbSamplePeriod.SelectedItem;
                }
                else
                {
                    ShowMessage("Select Sample Rate for data buffering", true);
                    return false;
                }

                if (cbVar1.SelectedItem == null)
                {
                    ShowMessage("Select Graph Parameter", true);
                    return false;
                }

                // When neither the automatic nor the manual option is checked, no trigger fields
                // are written, but the graph data is still reloaded.
                if(rbAutomatic.Checked)
                {
                    // Mode 0 is the automatic trigger and needs no trigger variable, so the
                    // variable is cleared. Trigger level is not sent in this mode.
                    curController.TriggerMode = 0;
                    curController.TriggerVar = null;
                }    
                else if(rbManual.Checked)
                {
                    if (rbSFlanke.Checked)
                    {
                        // Manual mode uses 1 when the rbSFlanke option is checked and 257
                        // otherwise. 257 is 0x101, so the two values differ only in bit 8 and
                        // share the low byte of 1.
                        curController.TriggerMode = 1;
                    }
                    else
                    {
                        // 257 = 256 + 1, the same low byte as 1 plus bit 8 set.
                        curController.TriggerMode = 257;
                    }
                    // A manual trigger needs a variable. Without one, the method returns false
                    // after TriggerMode has already been written, and LoadGraphicsData is not run.
                    if (cbTrigVar.SelectedItem != null)
                    {
                        curController.TriggerVar = cbTrigVar.SelectedItem.ToString();
                    }
                    else
                    {
                        ShowMessage("Select Trigger Parameter", true);
                        return false;
                    }
                    curController.TriggerLevel = TriggerLevel;
                }
                // Get the graphics data
                LoadGraphicsData();
            }
            else
            {
                ShowMessage("Data Capturing in progress ..." + 
                    Environment.NewLine +
                    "Change the trigger parameters once data capturing is over.", 
                    false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Function that calls sets the reference of variables to be plotted and updated.
        /// </summary>
        private void LoadGraphicsData()
        {
           // Rebuilds both the plotted list and the controller's selected-parameter list from
           // scratch on every call, so nothing from an earlier capture setup survives. SelGPParam
           // always ends with three entries, one for each variable combo, which is what the fixed
           // indexes 0, 1 and 2 further down depend on.
           ArrayList tmpArrLstGraphData = curController.GraphTableData;
    
            // Clear the Target graph data 
            tmpArrLstGraphData.Clear();
            
            // Clear the Control panel GP param list
            curController.SelGPParam.Clear();
            
            // Check the combo one is selected then graph needs to be plotted
            if (cbVar1.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar1.SelectedItem.ToString());
            }
            else
            {
                // An empty combo repeats the previous slot's entry so the list keeps three
                // entries. When the first combo is empty the list is still empty here and the
                // index is -1, so the ArrayList indexer throws and nothing is caught in this
                // method.
                curController.SelGPParam.Add(
                    curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }

            // Check the combo two is selected then graph needs to be plotted
            if (cbVar2.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar2.SelectedItem.ToString());
            }
            else
            {
                curController.SelGPParam.Add(
                    curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }

            // Check the combo three is selected then graph needs to be plotted
            if (cbVar3.SelectedItem != null)
            {
                curController.SelGPParam.Add(cbVar3.SelectedItem.ToString());
            }
            else
            {
                curController.SelGPParam.Add(
                    curController.SelGPParam[curController.SelGPParam.Count - 1]);
            }

            // Check the respective bool is true then graphics needs to be plotted
            // for the selected parameter combos.
            if (cboxG1.Checked)
            {
                // Only the checked graphs go into GraphTableData, so the index a name gets in that
                // list is not the combo slot it came from. For example, with only the second and
                // third boxes checked, GraphTableData holds SelGPParam[1] and SelGPParam[2] at
                // positions 0 and 1.
                tmpArrLstGraphData.Add(curController.SelGPParam[0]);
            }
            if (cboxG2.Checked)
            {
                tmpArrLstGraphData.Add(curController.SelGPParam[1]);
            }
            if (cboxG3.Checked)
            {
                tmpArrLstGraphData.Add(curController.SelGPParam[2]);
            }
        }
        #endregion
    }
    #endregion
}
