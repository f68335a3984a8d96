/*
 * Binds five parameters (start speed, end speed, slew rate, proportional gain and integral gain)
 * to text boxes and converts between their display values and the 16-bit words sent over CAN.
 * Initialize registers a UIControl per box in hsControlMap under its address, then runs the base
 * and FrameSetInit to send the address table. SetParams parses the boxes and sends every word with
 * CANCommAPI.SetData. CallBackFunction branches on each incoming frame: status frames set up
 * graphs once, 0x57 replies refill the boxes, and 0x77 frames carry three samples, decoded with
 * the scaling and scaleAddr that InitGraphs filled.
 */
using System;
using System.Windows.Forms;
using CANControlPanel.UserControls;
using CANControlPanel.UserControls._16Bit;


namespace CANControlPanel.Strategies._16Bit
{
    class StrategySCBH : Strategy16Bit
    {
        public Strategies.UCtrl.SCBH ctrlSCBH;
        private bool graphFlag;
        /// <summary>
        /// Per graph slot, the address whose decoding the 0x77 handler applies. Slots can hold
        /// SensorLess addresses cast into this enum, which GetGraphUIValues separates with
        /// Enum.IsDefined. Slots InitGraphs does not set keep their last value, which is
        /// START_SPEED (0) at first.
        /// </summary>
        private SCBHParamAddress[] scaleAddr = new SCBHParamAddress[3];
        /// <summary>
        /// Byte addresses of the parameters on the target. DIRECTION has no text box; it is read
        /// from 0x57 replies and used as a raw-value marker for graph slots.
        /// </summary>
        private enum SCBHParamAddress : byte
        {
            START_SPEED = 0,
            END_SPEED = 2,
           
            SLEW_RATE = 4,
            
            PROP_GAIN = 28,
            INTEG_GAIN = 30,
            DIRECTION = 6,
        }
        
        /// <summary>
        /// Sensorless mode shows the extra frame, passes the ramp to its frequency unit and raises
        /// the parameter count from 6 to 12. That count sizes the arrays built by FrameSetInit and
        /// SetParams.
        /// </summary>
        public StrategySCBH(SensorType sensorType, BCStrategy.Ramp rampParam)
            : base(sensorType, rampParam)
        {

            ctrlSCBH = new Strategies.UCtrl.SCBH();
            numOfParameters = 6;
            if (this.sensorType == SensorType.SensorLess)
            {
                SensorLessFrame.Visible = true;
                SensorLessFrame.ChangeFreqIncUnit(ramp.ToString());
                numOfParameters = 12;

            }

            else
            {
                SensorLessFrame.Visible = false;
            
            }

            SetToolTipInfo(ctrlSCBH.grpStatusWordInfo, ctrlSCBH.lblStatusWord);
           
        }

        /// <summary>
        /// Decodes one graph sample. An address defined in SCBHParamAddress goes to GetUIValuesSCBH
        /// and any other to the base GetUIValues, so a sensorless address whose number equals an
        /// SCBH one takes the SCBH decoding.
        /// </summary>
        private float GetGraphUIValues(short data2, float p, byte paramAddress)
        {
            if (Enum.IsDefined(typeof(SCBHParamAddress), paramAddress))
            {
                return GetUIValuesSCBH(data2, p, (SCBHParamAddress)paramAddress);
            }
            return GetUIValues(data2, p, (SensorLessParamAddress)paramAddress);
        }
        /// <summary>
        /// Builds the address table. The five SCBH addresses fill slots 0 to 4, InitSensorLess is
        /// given index 5 for the rest, and the table and its count go to
        /// CANCommAPI.InitAddressTable1. The slot order must match the order in which SetParams
        /// fills data.
        /// </summary>
        private void FrameSetInit()
        {

            
            uint numOfParams = numOfParameters;
            byte[] addresses = new byte[(int)numOfParameters];
            addresses[0] = (byte)SCBHParamAddress.START_SPEED;
            addresses[1] = (byte)SCBHParamAddress.END_SPEED;
            addresses[2] = (byte)SCBHParamAddress.SLEW_RATE;
            addresses[3] = (byte)SCBHParamAddress.PROP_GAIN;
            addresses[4] = (byte)SCBHParamAddress.INTEG_GAIN;
            InitSensorLess(addresses,5);
            CANCommAPI.InitAddressTable1(ref numOfParams, addresses);
            
          
        }
        /// <summary>
        /// Turns the 16-bit mask from the status frame into at most three traces, taking set bits
        /// from the lowest upward and dropping any after the third. For example, 0x09 gives Speed
        /// and Current, and 0x3F gives Speed, SpeedRef and SpeedEndRef only. Each slot records its
        /// name, axis precision, scale and decoding address before TraceManager builds the graphs.
        /// </summary>
        private void InitGraphs(int data)
        {
          
            short graphCount = 0;
            string[] graphName = new string[3];
            int[] precision = new int[3];

            bool isSet = (0x01 & data) == 0x01;
            if (isSet && graphCount < 3)
            {
                graphName[graphCount] = "Speed";
                precision[graphCount] = 0;
                this.scaling[graphCount] = GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE);
                scaleAddr[graphCount] = (SCBHParamAddress)SensorLessParamAddress.SPEED_REFERENCE;
                graphCount++;

            }
            isSet = (0x02 & data) == 0x02;
            if (isSet && graphCount < 3)
            {
                precision[graphCount] = 0;
                this.scaling[graphCount] = GetScaleValueSCBH(SCBHParamAddress.START_SPEED);
                scaleAddr[graphCount] = SCBHParamAddress.START_SPEED;
                graphName[graphCount++] = "SpeedRef";
            }
            isSet = (0x04 & data) == 0x04;
            if (isSet && graphCount < 3)
            {
                precision[graphCount] = 0;
                this.scaling[graphCount] = GetScaleValueSCBH(SCBHParamAddress.END_SPEED);
                scaleAddr[graphCount] = SCBHParamAddress.END_SPEED;
                graphName[graphCount++] = "SpeedEndRef";
            }
          
            isSet = (0x08 & data) == 0x08; //same for sensored and sensor less  current
            if (isSet && graphCount < 3)
            {
                // Current gets GraphControl's fixed "%.4f" axis format, while precision 0 traces
                // use "%g".
                precision[graphCount] = 4;
                this.scaling[graphCount] = GetScaleValue(SensorLessParamAddress.CURRENT_REF);
                scaleAddr[graphCount] = (SCBHParamAddress)SensorLessParamAddress.CURRENT_REF;
                graphName[graphCount++] = "Current";
            }
            isSet = (0x10 & data) == 0x10;
            if (isSet && graphCount < 3)
            {
                precision[graphCount] = 0;
                this.scaling[graphCount] = GetScaleValue(SensorLessParamAddress.START_DUTY_CYCLE);
                scaleAddr[graphCount] = (SCBHParamAddress)SensorLessParamAddress.START_DUTY_CYCLE;
                graphName[graphCount++] = "DutyCyle";
            }
            isSet = (0x20 & data) == 0x20;
            if (isSet && graphCount < 3)
            {
                precision[graphCount] = 0;
                this.scaling[graphCount] = 1.0f;
                // Shown unscaled; DIRECTION takes the raw default branch of GetUIValuesSCBH.
                scaleAddr[graphCount] = SCBHParamAddress.DIRECTION;
                graphName[graphCount++] = "CompareValue";
            }

            // This bit is shown unscaled, like the compare value.
            isSet = (0x40 & data) == 0x40;

            if (isSet && graphCount < GraphConfig.NomOfGraphs)
            {
                precision[graphCount] = 4;
                this.scaling[graphCount] = 1.0f;
                scaleAddr[graphCount] = SCBHParamAddress.DIRECTION;
                graphName[graphCount++] = "PIout";
            }
            // The graph button follows whether TraceManager enabled any graph.
            TraceManager.Instance.InitGraphs(graphName, precision);
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }

        /// <summary>
        /// Display units per raw count for one parameter; DIRECTION and any other address get 0.
        /// Both speeds use the larger of 6600 / pwmCount and speedScale, and the slew rate
        /// multiplies the speed reference scale by fPWM.
        /// </summary>
        private float GetScaleValueSCBH(SCBHParamAddress param)
        {
            float scale = 0.0f;

            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                case SCBHParamAddress.END_SPEED:
                    scale = (float)(6600 / pwmCount < speedScale ? speedScale : 6600 / pwmCount);
                    break;
                case SCBHParamAddress.SLEW_RATE:
                    scale = (float)(GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE) * fPWM);
                    break;
                case SCBHParamAddress.PROP_GAIN:
                    scale = 0.001953125f;
                    break;
                case SCBHParamAddress.INTEG_GAIN:
                    scale = 30517.6E-9f;
                    break;
            }
            Console.WriteLine(scale.ToString());
            return scale;
        }
        /// <summary>
        /// Runs the shared limit calculation, then sets limits for these boxes from the current
        /// scales. Speeds go up to floor(32000 × speed reference scale), e.g. 40000 for a scale of
        /// 1.25. The slew rate goes up to fPWM × speedScale, capped at 30000, and the gains to 64
        /// and 1. Map entries that are not a UIControl are skipped.
        /// </summary>
        private void CalculateMinMaxSCBH()
        {
            CalculateMinMax(); // common to Sensorless and sensored
            UIControl ctrl = null;
            ctrl = hsControlMap[SCBHParamAddress.START_SPEED] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE));
            }
            ctrl = hsControlMap[SCBHParamAddress.END_SPEED] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE));
            }
            ctrl = hsControlMap[SCBHParamAddress.SLEW_RATE] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)(fPWM* speedScale>30000? 30000:fPWM* speedScale);
            }
            ctrl = hsControlMap[SCBHParamAddress.PROP_GAIN] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = 64;
            }
            ctrl = hsControlMap[SCBHParamAddress.INTEG_GAIN] as UIControl;
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = 1.0f;
            }
        }
        /// <summary>
        /// Converts a display value to the target word and passes it through SwitchMSBs. Addresses
        /// outside the five cases return the truncated value without SwitchMSBs. Speeds divide by
        /// the control's Scale, which stays 1.0 from Initialize until a 0x57 reply sets it.
        /// </summary>
        private short GetTargetValueSCBH(float data, SCBHParamAddress param)
        {
            UIControl ctrl = hsControlMap[param] as UIControl;
            short value = 0;
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                case SCBHParamAddress.END_SPEED:
                    value = (short)(data / ctrl.Scale);
                    break;
                case SCBHParamAddress.SLEW_RATE:
                    // The slew rate is sent as an inverse, Scale divided by the entered rate;
                    // GetUIValuesSCBH reverses this.
                    value = (short)((1 / (data)) * ctrl.Scale);
                    break;
                case SCBHParamAddress.PROP_GAIN:
                    // Clamped because the 0 to 64 range exceeds a short: 64 / 0.00195 ≈ 32820
                    // becomes 32767. An input of 1.0 gives 512 after truncation and reads back as
                    // 0.998.
                    value = (short)Math.Min((data) / 0.001950, short.MaxValue);
                    break;
                case SCBHParamAddress.INTEG_GAIN:
                    // Maps 0..1 onto 0..32767; 0.5 gives 16383 after truncation.
                    value = (short)(data * 32767.0f);
                    break;
                default:
                    return (short)data;
            }
            return SwitchMSBs(value);
        }

        /// <summary>
        /// Inverse of GetTargetValueSCBH for a received word. Speeds are rounded and signed by
        /// GetDirectionSign, the slew rate is Scale divided by the word and rounded, the gains use
        /// their fixed factors, and other addresses return the word unchanged.
        /// </summary>
        private float GetUIValuesSCBH(short data, float scale, SCBHParamAddress param)
        {
            switch (param)
            {
                case SCBHParamAddress.START_SPEED:
                case SCBHParamAddress.END_SPEED:
                    return (float)Math.Round(((float)data * scale)*GetDirectionSign());
                case SCBHParamAddress.SLEW_RATE:
                    return (float)Math.Round((1.0 / data) * scale);
                case SCBHParamAddress.PROP_GAIN:
                    return (float)(data * 0.001950);
                case SCBHParamAddress.INTEG_GAIN:
                    return (float)(data / 32767.0);
                default:
                    return data;
            }
            
        }
        protected override SensorLessParams SensorLessFrame
        {
            get
            {
                return ctrlSCBH.sensorLessParams;
            }
        }
        /// <summary>
        /// Builds a new array on every read. Index 0 is the real-time speed box and indexes 1 to 8
        /// are status word bits 0 to 7.
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get
            {
                TextBox[] statusTxts = new TextBox[9];
                statusTxts[0] = ctrlSCBH.tbRTSpeed;
                statusTxts[1] = ctrlSCBH.tbSWBit0;
                statusTxts[2] = ctrlSCBH.tbSWBit1;
                statusTxts[3] = ctrlSCBH.tbSWBit2;
                statusTxts[4] = ctrlSCBH.tbSWBit3;
                statusTxts[5] = ctrlSCBH.tbSWBit4;
                statusTxts[6] = ctrlSCBH.tbSWBit5;
                statusTxts[7] = ctrlSCBH.tbSWBit6;
                statusTxts[8] = ctrlSCBH.tbSWBit7;
                return statusTxts;
            }
        }
        
        /// <summary>
        /// Clears and enables each parameter box and wraps it in a UIControl with scale 1.0 and
        /// fixed limits. Each control is stored both in hsControlMap under its address and in the
        /// box's Tag, where SetParams reads it. The map is complete before base.Initialize and
        /// FrameSetInit run. Any exception shows a message and returns false.
        /// </summary>
        public override bool Initialize(object init)
        {
            UIControl phase = null;
            try
            {
                parentWin = (MotorControlPanel)init;
                ctrlSCBH.txtStartSpeed.Clear();
                ctrlSCBH.txtStartSpeed.Enabled = true;
                phase = new UIControl("", ctrlSCBH.txtStartSpeed,  null, 1.0f, 0);
                phase.MinValue = 0.0f;
                phase.MaxValue = 43900;
                 
                hsControlMap.Add(SCBHParamAddress.START_SPEED, phase);
                ctrlSCBH.txtStartSpeed.Tag = phase;

                ctrlSCBH.txtEndSpeed.Clear();
                ctrlSCBH.txtEndSpeed.Enabled = true;            
                phase = new UIControl("", ctrlSCBH.txtEndSpeed, null, 1.0f, 1);
                phase.MinValue = 0.0f;
                phase.MaxValue = 43900;
                hsControlMap.Add(SCBHParamAddress.END_SPEED, phase);
                ctrlSCBH.txtEndSpeed.Tag = phase;

                ctrlSCBH.txtSlewRate.Clear();
                ctrlSCBH.txtSlewRate.Enabled = true;
                phase = new UIControl("", ctrlSCBH.txtSlewRate, null, 1.0f, 2);
                phase.MinValue = 4.0f;
                phase.MaxValue = 30000;
                hsControlMap.Add(SCBHParamAddress.SLEW_RATE, phase);
                ctrlSCBH.txtSlewRate.Tag = phase;

                ctrlSCBH.txtpropGain.Clear();
                ctrlSCBH.txtpropGain.Enabled = true;
                phase = new UIControl("", ctrlSCBH.txtpropGain, null, 1.0f, 3);
                phase.MinValue = 0.0f;
                phase.MaxValue = 64;
                hsControlMap.Add(SCBHParamAddress.PROP_GAIN, phase);
                ctrlSCBH.txtpropGain.Tag = phase;

                ctrlSCBH.txtIntegGain.Clear();
                ctrlSCBH.txtIntegGain.Enabled = true;
                phase = new UIControl("", ctrlSCBH.txtIntegGain, null, 1.0f, 4);
                phase.MinValue = 0.0f;
                phase.MaxValue = 1.0f;
                hsControlMap.Add(SCBHParamAddress.INTEG_GAIN, phase);
                ctrlSCBH.txtIntegGain.Tag = phase;
                base.Initialize(init);
                FrameSetInit();

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Initialization failed " + err.Message);
                return false;
            }
        }
              
        /// <summary>
        /// Fills data[0..4] from the five boxes in FrameSetInit's address order and lets
        /// SetSensorLessParams fill from index 5. Every box is parsed, and its UIControl.Value
        /// updated, even after an earlier failure. If any parse fails, a message is shown and
        /// nothing is sent.
        /// </summary>
        public override bool SetParams(object dataVals)
        {
            short[] data = new short[numOfParameters];
            bool ret = true;
            bool parseFlag;
            float value = 0.0f;
            UIControl phase = null;

            string strValue = ctrlSCBH.txtStartSpeed.Text;
            ParseString(strValue, out parseFlag, out value);
            ret &= parseFlag;
            data[0] = GetTargetValueSCBH(value, SCBHParamAddress.START_SPEED);
            phase = ctrlSCBH.txtStartSpeed.Tag as UIControl;
            phase.Value = value;

            strValue = ctrlSCBH.txtEndSpeed.Text.Trim();
            ParseString(strValue, out parseFlag, out value);
            data[1] = GetTargetValueSCBH(value, SCBHParamAddress.END_SPEED);
            ret &= parseFlag;
            phase = ctrlSCBH.txtEndSpeed.Tag as UIControl;
            phase.Value = value;

            strValue = ctrlSCBH.txtSlewRate.Text.Trim();
            ParseString(strValue, out parseFlag, out value);
            data[2] = GetTargetValueSCBH(value, SCBHParamAddress.SLEW_RATE);
            ret &= parseFlag;
            phase = ctrlSCBH.txtSlewRate.Tag as UIControl;
            phase.Value = value;

            strValue = ctrlSCBH.txtpropGain.Text.Trim();
            ParseString(strValue, out parseFlag, out value);
            data[3] = GetTargetValueSCBH(value, SCBHParamAddress.PROP_GAIN);
            ret &= parseFlag;
            phase = ctrlSCBH.txtpropGain.Tag as UIControl;
            phase.Value = value;

            strValue = ctrlSCBH.txtIntegGain.Text.Trim();
            ParseString(strValue, out parseFlag, out value);
            data[4] = GetTargetValueSCBH(value, SCBHParamAddress.INTEG_GAIN);
            phase = ctrlSCBH.txtIntegGain.Tag as UIControl;
            phase.Value = value;
            ret &= parseFlag;

            parseFlag = SetSensorLessParams(data,5);
            ret &= parseFlag;
            if (!ret)
            {
                MotorControlPanel.ShowMessage("Error in scanning values", true);
                return false;
            }
            CANCommAPI.SetData(data);
            return true;
           
        }       
      
        /// <summary>
        /// Runs the base handling first, then branches on the frame. The DATA7 == 12 test comes
        /// before the 0x57 and 0x77 tests, so any non-status frame whose DATA7 is 12 only
        /// recalculates limits.
        /// </summary>
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            base.CallBackFunction(can_data);
         
            if (can_data.CAN_ID == 0x07)
            {
                // Receives status word 
                UpdateStatus(can_data);
                int graphControl = 0;

                // Only the first status frame sets up graphs; later masks are ignored while
                // graphFlag stays set. DATA7 is the high byte, so DATA7 0x00 and DATA6 0x09 give
                // mask 0x0009.
                if (!graphFlag)
                {
                    graphFlag = true;
                    graphControl = can_data.DATA7;
                    graphControl <<= 8;
                    graphControl |= can_data.DATA6;
                    InitGraphs(graphControl);
                }
            }
            else if (can_data.DATA7 == 12)
            {
                this.CalculateMinMaxSCBH();
            }
            else if (can_data.CAN_ID == 0x57) // reply for set values
            {
                byte paramAddr = can_data.DATA0;
                UIControl ctrl = (UIControl)hsControlMap[(SCBHParamAddress)paramAddr];
                short data2;
                // The control's Scale is refreshed from the current PWM settings before decoding,
                // and later SetParams speed conversions use that same value.
                if (hsControlMap.ContainsKey((SCBHParamAddress)paramAddr))
                {
                    GetValue(can_data.DATA3, can_data.DATA2, out data2);
                    ctrl.Scale = GetScaleValueSCBH((SCBHParamAddress)paramAddr);
                    switch (((SCBHParamAddress)paramAddr))
                    {
                        
                        case SCBHParamAddress.SLEW_RATE:
                            ctrl.Value = GetUIValuesSCBH(data2, ctrl.Scale, SCBHParamAddress.SLEW_RATE);
                            ((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
                            ctrl.GotIntact = true;
                            break;
                        case SCBHParamAddress.START_SPEED:
                        case SCBHParamAddress.END_SPEED:
                            // Both speeds are shown as magnitudes. The sign from GetDirectionSign
                            // survives only in graph samples.
                            ctrl.Value = Math.Abs(GetUIValuesSCBH(data2, ctrl.Scale, SCBHParamAddress.START_SPEED));
                            ((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
                            ctrl.GotIntact = true;
                            break;
                        case SCBHParamAddress.INTEG_GAIN:
                            ctrl.Value = GetUIValuesSCBH(data2, ctrl.Scale, SCBHParamAddress.INTEG_GAIN);
                            ((TextBox)ctrl.SelfControl).Text = string.Format("{0:0.0000}", ctrl.Value);
                            ctrl.GotIntact = true;
                            break;
                        case SCBHParamAddress.PROP_GAIN:
                            ctrl.Value = GetUIValuesSCBH(data2, ctrl.Scale, SCBHParamAddress.PROP_GAIN);
                            ((TextBox)ctrl.SelfControl).Text = string.Format("{0:0.000}", ctrl.Value);
                            ctrl.GotIntact = true;
                            break;                          
                    }
                }
                // DIRECTION has no entry in hsControlMap, so it is handled here: a word of 0x08
                // selects backward and any other value selects forward.
                if (((SCBHParamAddress)paramAddr) == SCBHParamAddress.DIRECTION)
                {
                    GetValue(can_data.DATA3, can_data.DATA2, out data2);
                    if (data2 == 0x08)
                    {
                        parentWin.RadioBackWard.Checked = true;
                    }
                    else
                    {

                        parentWin.RadioForward.Checked = true;
                    }
                }
            }
            else if (can_data.CAN_ID == 0x77)
            {
                short data0;
                short data1;
                short data3;
                // Each sample is built by GetValue from a byte pair (DATA1/DATA0, DATA3/DATA2,
                // DATA5/DATA4) and decoded with the scale and address of its slot.
                GetValue(can_data.DATA1, can_data.DATA0, out data0);
                GetValue(can_data.DATA3, can_data.DATA2, out data1);
                GetValue(can_data.DATA5, can_data.DATA4, out data3);
                TraceManager.Instance.AddDataToTrace(GetGraphUIValues(data0, scaling[0], (byte)scaleAddr[0]),
                               GetGraphUIValues(data1, scaling[1], (byte)scaleAddr[1]), GetGraphUIValues(data3, scaling[2], (byte)scaleAddr[2]));
            }
        }
    }
}
