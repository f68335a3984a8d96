/*
 * Links three text boxes (start voltage, end voltage, slew rate) to VCBH parameter addresses,
 * converts between entered values and 16-bit counts, and reuses the base class's sensorless
 * handling for the remaining slots. Initialize must run first: it fills hsControlMap, tags each
 * box with its UIControl and sends the address table. SetParams reads the boxes, converts them and
 * sends one array. CallBackFunction routes replies by CAN ID to status updates, range
 * recalculation, field refresh or graph tracing. Graph slots are chosen once from a status-frame
 * bitmask and then used for later trace frames.
 */
using CANControlPanel.UserControls.UCtrl;
using System;
using System.Windows.Forms;

namespace CANControlPanel.UserControls._16Bit
{
    public class StrategyVCBH : Strategy16Bit
    {
        #region Constructor
        /// <summary>
        /// numOfParameters sizes both the address table in FrameSetInit and the value array in
        /// SetParams. Sensorless mode raises it from 4 to 10 to leave room for the sensorless slots
        /// after the first three.
        /// </summary>
        public StrategyVCBH(SensorType sensorType, BCStrategy.Ramp rampParam)
            : base(sensorType, rampParam)
        {
            // Must be created first: SensorLessFrame, StatusWordTexts and the tool tip call all
            // read controls from it.
            ctrlVCBH = new VCBH();
            numOfParameters = 4;
            if (this.sensorType == SensorType.SensorLess)
            {
                SensorLessFrame.Visible = true;
                // The ramp setting's text becomes the unit shown for frequency increments.
                SensorLessFrame.ChangeFreqIncUnit(ramp.ToString());
                numOfParameters = 10;
            }
            else
            {
                SensorLessFrame.Visible = false;
            }

            SetToolTipInfo(ctrlVCBH.grpStatusWordInfo, ctrlVCBH.lblStatusWord);
        }

        #endregion

        #region protected properties

        protected override UserControls.SensorLessParams SensorLessFrame
        {
            get
            {
                return ctrlVCBH.sensorLessParams;
            }
        }

        /// <summary>
        /// Builds a new array on each access, nine boxes in all: real-time speed first, then status
        /// bits 0 to 7.
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get
            {
                return new TextBox[]
                {
                    ctrlVCBH.tbRTSpeed, ctrlVCBH.tbSWBit0, ctrlVCBH.tbSWBit1, 
                    ctrlVCBH.tbSWBit2, ctrlVCBH.tbSWBit3, ctrlVCBH.tbSWBit4, 
                    ctrlVCBH.tbSWBit5, ctrlVCBH.tbSWBit6, ctrlVCBH.tbSWBit7
                };
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Picks the conversion by numeric address. A byte equal to a defined VCBHParamAddress
        /// value (0, 2, 4, 6 or 63) uses the VCBH conversion; any other byte uses the base
        /// sensorless one. A sensorless address whose number matches one of those values is
        /// therefore converted as the VCBH parameter.
        /// </summary>
        private float GetGraphUIValues(Int16 data2, float p, byte paramAddress)
        {
            if (Enum.IsDefined(typeof(VCBHParamAddress), paramAddress))
            {
                return GetUIValuesVCBH(data2, p, (VCBHParamAddress)paramAddress);
            }

            return GetUIValues(data2, p, (SensorLessParamAddress)paramAddress);
        }
        /// <summary>
        /// Builds the address table: slots 0 to 2 hold the three VCBH addresses and InitSensorLess
        /// fills from slot 3 on. The count is passed by reference together with the table.
        /// </summary>
        void FrameSetInit()
        {
            // Setting number of parameters to CommAPI.
            UInt32 numOfParams = numOfParameters;
            // scaleAddr to be the size of absoulte lenght.
            byte[] scaleAddr = new byte[numOfParameters];
            scaleAddr[0] = (byte)VCBHParamAddress.START_VOLTAGE;
            scaleAddr[1] = (byte)VCBHParamAddress.END_VOLTAGE;
            scaleAddr[2] = (byte)VCBHParamAddress.SLEW_RATE;

            InitSensorLess(scaleAddr, 3);

            CANCommAPI.InitAddressTable1(ref numOfParams, scaleAddr);
        }
        /// <summary>
        /// Fills up to three graph slots from a bitmask, taking set bits in fixed order: bit 0
        /// speed, 1 start voltage, 2 end voltage, 3 current, 4 duty cycle, 5 compare value. Once
        /// three slots are filled, later bits are dropped. For example, data 42 (bits 1, 3, 5)
        /// gives VoltageRef, Current and CompareValue. Each slot records a scale in scaling and an
        /// address in scaleAddr, which ID 119 frames use per slot. Unfilled names stay null.
        /// </summary>
        void InitGraphs(int data)
        {
            short index = 0;
            string[] name = new string[3];
            int[] range = new int[3];
            bool check = (1 & data) == 1;
            if (check && index < 3)
            {
                name[index] = "Speed";
                range[index] = 0;
                scaling[index] = GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE);
                // The sensorless address is stored cast into the VCBH enum, and GetGraphUIValues
                // later routes it by its numeric value.
                scaleAddr[index] = (VCBHParamAddress)SensorLessParamAddress.SPEED_REFERENCE;
                index++;

            }
            check = (2 & data) == 2;
            if (check && index < 3)
            {
                range[index] = 0;
                scaling[index] = GetScaleValueVCBH(VCBHParamAddress.START_VOLTAGE);
                scaleAddr[index] = VCBHParamAddress.START_VOLTAGE;
                name[index++] = "VoltageRef";

            }
            check = (4 & data) == 4;
            if (check && index < 3)
            {
                range[index] = 0;
                scaling[index] = GetScaleValueVCBH(VCBHParamAddress.END_VOLTAGE);
                scaleAddr[index] = VCBHParamAddress.END_VOLTAGE;
                name[index++] = "VoltageEndRef";

            }
            check = (8 & data) == 8;
            if (check && index < 3)
            {
                // Current is the only trace given range 4; the others use 0.
                range[index] = 4;
                scaling[index] = GetScaleValue(SensorLessParamAddress.CURRENT_REF);
                scaleAddr[index] = VCBHParamAddress.CURRENT_REF;
                name[index++] = "Current";

            }
            check = (16 & data) == 16;
            if (check && index < 3)
            {
                range[index] = 0;
                scaling[index] = GetScaleValue(SensorLessParamAddress.START_DUTY_CYCLE);
                scaleAddr[index] = (VCBHParamAddress)SensorLessParamAddress.START_DUTY_CYCLE;
                name[index++] = "DutyCyle";

            }
            check = (32 & data) == 32;
            if (check && index < 3)
            {
                range[index] = 0;
                // No address is set here, so this slot keeps its earlier scaleAddr, initially 0
                // (START_VOLTAGE). With scale 1, that conversion returns the raw count unchanged.
                scaling[index] = 1;
                name[index++] = "CompareValue";

            }
            // The graph button follows whatever TraceManager reports once this setup is done.
            TraceManager.Instance.InitGraphs(name, range);
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }
        /// <summary>
        /// Voltage scale is volts per count: vDC / pwmCount / 10. Slew rate multiplies that by
        /// fPWM. For example, vDC 2400 and pwmCount 1200 give 0.2, and with fPWM 20000 the slew
        /// scale is 4000. Any other address yields 0. The result is also written to the console.
        /// </summary>
        private float GetScaleValueVCBH(VCBHParamAddress param)
        {
            float scale = 0;
            double dVal = 0;
            switch (param)
            {
                case VCBHParamAddress.START_VOLTAGE:
                case VCBHParamAddress.END_VOLTAGE:
                    dVal = vDC / pwmCount / 10d;
                    scale = (float)dVal;
                    break;
                case VCBHParamAddress.SLEW_RATE:
                    dVal = vDC / pwmCount / 10d;
                    dVal *= fPWM;
                    scale = (float)dVal;
                    break;
            }

            Console.WriteLine(scale.ToString());

            return scale;
        }
        /// <summary>
        /// Runs the base range calculation, then replaces the fixed ranges set in Initialize.
        /// Voltages get 0 to vDC / 10, the voltage reached at a full pwmCount. The slew value is
        /// scale divided by the raw count, so its maximum (count 1) is fPWM times the voltage
        /// scale. Its minimum is that scale over 2^15, rounded to three decimals. With the example
        /// scale 4000, that gives 0.122 to 4000.
        /// </summary>
        private void CalculateMinMaxVCBH()
        {
            CalculateMinMax();
            UIControl ctrl = null;
            ctrl = hsControlMap[VCBHParamAddress.START_VOLTAGE] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)(vDC / 10d);
            }
            ctrl = hsControlMap[VCBHParamAddress.END_VOLTAGE] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)(vDC / 10d);
            }
            ctrl = hsControlMap[VCBHParamAddress.SLEW_RATE] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = (float)Math.Round(GetScaleValueVCBH
                                (VCBHParamAddress.SLEW_RATE) / Math.Pow(2, 15), 3);
                ctrl.MaxValue = (float)(fPWM * GetScaleValueVCBH(VCBHParamAddress.START_VOLTAGE));
            }
        }

        /// <summary>
        /// Calculate Target Values for each Parameter from the passesd value 
        /// according to the scaling factor and returns the value
        /// </summary>
        /// <param name="data">Value to be converted</param>
        /// <param name="param">Parameter for which the value is converted</param>
        /// <returns>Converted Values</returns>
        private Int16 GetTargetValueVCBH(float data, VCBHParamAddress param)
        {
            // Scale is 1 from Initialize until an ID 87 reply for this address sets the real
            // scale, so conversions before that reply divide or multiply by 1.
            UIControl ctrl = hsControlMap[param] as UIControl;
            Int16 tgtVal = 0;
            switch (param)
            {
                case VCBHParamAddress.START_VOLTAGE:
                case VCBHParamAddress.END_VOLTAGE:
                    // The value is divided by the scale and truncated toward zero by the cast; for
                    // example, 24 / 0.2 gives 120.
                    tgtVal = (Int16)(data / ctrl.Scale);
                    break;

                case VCBHParamAddress.SLEW_RATE:
                    // Slew rate is sent inversely, as scale divided by value; for example, scale
                    // 4000 and rate 100 give 40.
                    tgtVal = (Int16)((1 / data) * ctrl.Scale);
                    break;
                default:
                    // Other addresses skip SwitchMSBs and return the value cast directly.
                    return (Int16)data;
            }

            return SwitchMSBs(tgtVal);
        }

        /// <summary>
        /// Get UIValues from the data needed to populate the field.
        /// </summary>
        /// <param name="data">Data from CAN_ID 87</param>
        /// <param name="scale">Scaling  factor set for the control</param>
        /// <param name="param">Param needed to be populated</param>
        /// <returns></returns>
        private float GetUIValuesVCBH(Int16 data, float scale, VCBHParamAddress param)
        {
            // Reverses GetTargetValueVCBH. Voltages are count times scale, rounded to one decimal
            // (120 × 0.2 = 24.0). Slew rate is scale over count (4000 / 40 = 100). Current reuses
            // the sensorless conversion, and any other address shows the raw count.
            switch (param)
            {
                case VCBHParamAddress.START_VOLTAGE:
                case VCBHParamAddress.END_VOLTAGE:
                    return (float)Math.Round(data * scale, 1);
                case VCBHParamAddress.SLEW_RATE:
                    return (float)((1d / data) * scale);

                case VCBHParamAddress.CURRENT_REF:
                    return GetUIValues(data, scale, SensorLessParamAddress.CURRENT_REF);

                default:
                    return data;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Initialize the UI  to update the Params need to be displayed in the UI
        /// </summary>
        /// <param name="init"></param>
        /// <returns></returns>
        public override bool Initialize(object init)
        {
            UIControl ctrl = null;
            try
            {
                // Any failure, including init not being a MotorControlPanel, is caught below,
                // shown in a message box and reported as false.
                parentWin = (MotorControlPanel)init;
                ctrlVCBH.txtStartVoltage.Clear();
                ctrlVCBH.txtStartVoltage.Enabled = true;
                // Each box gets its own bit index (0, 1, 2), no label, and scale 1 until a reply
                // supplies the real one. The fixed 0 to 24 and 0.01 to 100 ranges are later
                // replaced by CalculateMinMaxVCBH.
                ctrl = new UIControl("", ctrlVCBH.txtStartVoltage, null, 1, 0);
                ctrl.MinValue = 0;
                ctrl.MaxValue = 24;
                hsControlMap.Add(VCBHParamAddress.START_VOLTAGE, ctrl);
                // Tag links the box to its UIControl, and SetParams reads it back from there.
                ctrlVCBH.txtStartVoltage.Tag = ctrl;
                ctrlVCBH.txtEndVoltage.Clear();
                ctrlVCBH.txtEndVoltage.Enabled = true;
                ctrl = new UIControl("", ctrlVCBH.txtEndVoltage, null, 1, 1);
                ctrl.MinValue = 0;
                ctrl.MaxValue = 24;
                hsControlMap.Add(VCBHParamAddress.END_VOLTAGE, ctrl);
                ctrlVCBH.txtEndVoltage.Tag = ctrl;
                ctrlVCBH.txtSlewRate.Clear();
                ctrlVCBH.txtSlewRate.Enabled = true;
                ctrl = new UIControl("", ctrlVCBH.txtSlewRate, null, 1, 2);
                ctrl.MinValue = 0.01F;
                ctrl.MaxValue = 100;
                hsControlMap.Add(VCBHParamAddress.SLEW_RATE, ctrl);
                ctrlVCBH.txtSlewRate.Tag = ctrl;
                // Base setup and the address table run only after the three VCBH entries are
                // registered.
                base.Initialize(init);
                FrameSetInit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialization failed " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Function to Set the Params entered in the UI box and send request  
        /// msg to the controller
        /// </summary>
        /// <param name="dataVals">Parameters to be sent</param>
        /// <returns>True or False</returns>
        public override bool SetParams(object dataVals)
        {
            // The array length matches the address table from FrameSetInit, so each value lines up
            // with the address in the same slot.
            Int16[] intVals = new Int16[numOfParameters];
            bool status = true;
            bool backupStatus;
            float fVal = 0f;
            UIControl ctrl = null;
            string checkval;
            checkval = ctrlVCBH.txtStartVoltage.Text;
            ParseString(checkval, out backupStatus, out fVal);
            // Once any parse fails, status stays false, but the later fields are still read and
            // converted.
            status = status ? backupStatus : false;
            // The start voltage is converted from its absolute value while Value keeps the sign as
            // typed. End voltage and slew rate are converted as typed, and only their text is
            // trimmed.
            float val = Math.Abs(fVal);
            intVals[0] = GetTargetValueVCBH(val,VCBHParamAddress.START_VOLTAGE);
            ctrl = ctrlVCBH.txtStartVoltage.Tag as UIControl;
            ctrl.Value = fVal;
            checkval = ctrlVCBH.txtEndVoltage.Text.Trim();
            ParseString(checkval, out backupStatus, out fVal);
            intVals[1] = GetTargetValueVCBH(fVal, VCBHParamAddress.END_VOLTAGE);
            status = status ? backupStatus : false;
            ctrl = ctrlVCBH.txtEndVoltage.Tag as UIControl;
            ctrl.Value = fVal;
            checkval = ctrlVCBH.txtSlewRate.Text.Trim();
            ParseString(checkval, out backupStatus, out fVal);
            intVals[2] = GetTargetValueVCBH(fVal, VCBHParamAddress.SLEW_RATE);
            status = status ? backupStatus : false;
            ctrl = ctrlVCBH.txtSlewRate.Tag as UIControl;
            ctrl.Value = fVal;
            // Sensorless values fill slots from index 3, after the three VCBH values.
            backupStatus = SetSensorLessParams(intVals, 3);
            status = status ? backupStatus : false;

            // Nothing is sent unless every field parsed and the sensorless values were accepted.
            if (!status)
            {
                MotorControlPanel.ShowMessage("Error in scanning values", true);
                return false;
            }
            CANCommAPI.SetData(intVals);

            return true;
        }

        /// <summary>
        /// CallBackFunction to receive the Response frames from the controller 
        /// and update the data in the UI box.
        /// </summary>
        /// <param name="can_data">
        /// Can Data received as a response frame from the controller
        /// </param>
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            // Base handling runs first for every frame; routing by ID follows.
            base.CallBackFunction(can_data);
            if (can_data.CAN_ID == 7)
            {
                // ID 7 carries status. Its DATA7:DATA6 word picks the graph traces, and it is read
                // only on the first such frame.
                UpdateStatus(can_data);
                int data1 = 0;
                if (!graphFlag)
                {
                    graphFlag = true;
                    data1 = can_data.DATA7;
                    data1 <<= 8;
                    data1 |= can_data.DATA6;
                    InitGraphs(data1);
                }
            }
            else if (can_data.DATA7 == 0xC)
            {
                // This test is reached for any frame other than ID 7 and comes before the ID 87
                // and 119 tests. A frame of those IDs whose DATA7 is 0xC therefore recalculates
                // ranges instead of being handled below.
                CalculateMinMaxVCBH();
            }
            else if (can_data.CAN_ID == 87)
            {
                // DATA0 of the reply is the parameter address. This local hides the graph-slot
                // field of the same name.
                VCBHParamAddress scaleAddr;
                Int16 data2;

                scaleAddr = (VCBHParamAddress)can_data.DATA0;
                UIControl ctrl = (UIControl)hsControlMap[scaleAddr];
                if (hsControlMap.ContainsKey(scaleAddr))
                {
                    GetValue(can_data.DATA3, can_data.DATA2, out data2);
                    // The scale is recomputed from the current vDC, pwmCount and fPWM on each
                    // reply, and the setter rounds it to four decimals. Later SetParams
                    // conversions use this stored value.
                    ctrl.Scale = GetScaleValueVCBH(scaleAddr);

                    switch (scaleAddr)
                    {
                            
                        case VCBHParamAddress.SLEW_RATE:
                             ctrl.Value = GetUIValuesVCBH(data2, ctrl.Scale, VCBHParamAddress.SLEW_RATE);
                            ((TextBox)ctrl.SelfControl).Text = 
                                String.Format("{0:0.0}", ctrl.Value);
                            // GotIntact marks that this field has received a reply; voltages and
                            // slew rate are shown with one decimal.
                            ctrl.GotIntact = true;
                            break;
                        case VCBHParamAddress.START_VOLTAGE:
                        case VCBHParamAddress.END_VOLTAGE:
                            ctrl.Value = GetUIValuesVCBH(data2, ctrl.Scale, VCBHParamAddress.START_VOLTAGE);
                            ((TextBox)ctrl.SelfControl).Text =
                                String.Format("{0:0.0}", ctrl.Value);
                            ctrl.GotIntact = true;
                            break;
                        default:
                            // Other addresses are rounded to a whole number.
                            ctrl.Value = (float)Math.Round(data2 * ctrl.Scale);
                            ((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
                            ctrl.GotIntact = true;
                            break;
                    }
                }
            }
            else if (can_data.CAN_ID == 119)
            {
                // ID 119 carries three 16-bit samples, one per graph slot, in byte pairs
                // DATA1/DATA0, DATA3/DATA2 and DATA5/DATA4. Each is converted with the scale and
                // address InitGraphs stored for that slot.
                Int16 data2, data4, data6;
                GetValue(can_data.DATA1, can_data.DATA0, out data2);
                GetValue(can_data.DATA3, can_data.DATA2, out data4);
                GetValue(can_data.DATA5, can_data.DATA4, out data6);

                TraceManager.Instance.AddDataToTrace(
                                                    GetGraphUIValues(data2,scaling[0],(byte)scaleAddr[0]),
                                                    GetGraphUIValues(data4,scaling[1],(byte)scaleAddr[1]),
                                                    GetGraphUIValues(data6,scaling[2],(byte)scaleAddr[2])
                                                    );
      
            }
        }
        #endregion

        #region private fields 

        /// <summary>
        /// These byte values are matched against DATA0 of ID 87 replies and sent in the address
        /// table. GetGraphUIValues tests raw bytes against exactly these five values.
        /// </summary>
        protected enum VCBHParamAddress : byte
        {
            START_VOLTAGE = 0,
            END_VOLTAGE = 2,
            SLEW_RATE = 4,
            DIRECTION = 6,
            CURRENT_REF = 63
        };
        public CANControlPanel.UserControls.UCtrl.VCBH ctrlVCBH;
        /// <summary>
        /// Set on the first ID 7 frame, so graph slots are chosen once per instance.
        /// </summary>
        private bool graphFlag;
        /// <summary>
        /// Per-slot graph address, parallel to the base scaling array. Entries never set stay 0,
        /// which is START_VOLTAGE.
        /// </summary>
        private VCBHParamAddress[] scaleAddr = new VCBHParamAddress[3];
        #endregion
    }
}
