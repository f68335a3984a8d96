/*
 * Drives the tuning panel for a strategy with three target parameters (current reference,
 * proportional gain and integral gain), plus the shared sensorless parameters when the sensor type
 * is SensorLess. Initialize binds each text box to a UIControl stored both in hsControlMap under
 * its CCBHParamAddress and in the box's Tag, then sends the parameter address table. SetParams
 * reads the boxes, converts each value to the target's integer form and sends the values in the
 * same slot order. CallBackFunction routes incoming frames: status frames update the panel and set
 * up the graphs once, parameter replies refill the boxes, and trace frames are scaled and passed
 * to TraceManager.
 */
using System;
using System.Windows.Forms;
using CANControlPanel.UserControls._16Bit;

namespace CANControlPanel.Strategies._16Bit
{
    internal class StrategyCCBH : Strategy16Bit
    {
        #region variables

        public Strategies.UCtrl.CCBH ctrlCCBH;
        /// <summary>
        /// Graphs are configured from the first status frame only; later status frames leave the
        /// slot layout unchanged.
        /// </summary>
        bool graphFlag = false;
        /// <summary>
        /// Per-graph-slot address that GetGraphUIValues uses to choose a converter; until
        /// InitGraphs runs, every slot holds the enum default 0, which is CURRENT_REF.
        /// </summary>
        CCBHParamAddress[] scaleAddr = new CCBHParamAddress[3];

        /// <summary>
        /// DIRECTION is not in the address table sent by FrameSetInit; it is read from parameter
        /// replies and doubles as the marker for unscaled graph slots.
        /// </summary>
        protected enum CCBHParamAddress : byte
        {
            CURRENT_REF = 0x00,
            PROP_GAIN = 0x1A,
            INTEG_GAIN = 0x1C,
            DIRECTION = 0x02
        };

        #endregion

        public StrategyCCBH(SensorType sensorType, BCStrategy.Ramp rampParam)
            : base(sensorType, rampParam)
        {
            ctrlCCBH = new Strategies.UCtrl.CCBH();
            // Sizes the address and value tables; slots 0–2 hold this strategy's parameters and
            // the sensorless helpers fill the slots from index 3 upward.
            numOfParameters = 4;
            if (this.sensorType == SensorType.SensorLess)
            {
                SensorLessFrame.Visible = true;
                this.SensorLessFrame.ChangeFreqIncUnit(this.ramp.ToString());
                numOfParameters = 10;
            }
            else
                SensorLessFrame.Visible = false;

            SetToolTipInfo(ctrlCCBH.grpStatusWordInfo, ctrlCCBH.lblStatusWord);
        }

        protected override UserControls.SensorLessParams SensorLessFrame
        {
            get { return ctrlCCBH.sensorLessParams; }
        }

        /// <summary>
        /// Index 0 is the speed box and indices 1–8 are status word bits 0–7 in order, so the
        /// position of each box decides which bit it shows.
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get
            {
                TextBox[] lst = new TextBox[9];
                lst[0] = ctrlCCBH.tbRTSpeed;
                lst[1] = ctrlCCBH.tbSWBit0;
                lst[2] = ctrlCCBH.tbSWBit1;
                lst[3] = ctrlCCBH.tbSWBit2;
                lst[4] = ctrlCCBH.tbSWBit3;
                lst[5] = ctrlCCBH.tbSWBit4;
                lst[6] = ctrlCCBH.tbSWBit5;
                lst[7] = ctrlCCBH.tbSWBit6;
                lst[8] = ctrlCCBH.tbSWBit7;
                return lst;
            }
        }

        /// <summary>
        /// Values that are defined CCBHParamAddress members (0x00, 0x02, 0x1A, 0x1C) use the
        /// converter below, and the scale argument is then ignored; any other byte, such as the
        /// 0x90 stored for the Speed slot, goes to the sensorless converter.
        /// </summary>
        private float GetGraphUIValues(short data2, float p, byte paramAddress)
        {
            if (Enum.IsDefined(typeof(CCBHParamAddress), paramAddress))
                return GetUIValuesCCBH(data2, p, (CCBHParamAddress)paramAddress);
            else
                return GetUIValues(data2, p, (SensorLessParamAddress)paramAddress);
        }

        /// <summary>
        /// The three literals equal CURRENT_REF, PROP_GAIN and INTEG_GAIN, and their order must
        /// match slots 0–2 written by SetParams.
        /// </summary>
        private void FrameSetInit()
        {
            UInt32 numberOfFrames = numOfParameters;
            byte[] addressTable1 = new byte[numOfParameters];

            addressTable1[0] = 0x00;
            addressTable1[1] = 0x1A;
            addressTable1[2] = 0x1C;

            InitSensorLess(addressTable1, 3);

            CANCommAPI.InitAddressTable1(ref numberOfFrames, addressTable1);
        }

        /// <summary>
        /// Bits of the status word select graphs in a fixed priority: 1 Speed, 2 Current, 4
        /// DutyCycle, 8 CompareValue, 16 PIout, and only the first three selected get a slot. For
        /// example, 0x1A gives Current, CompareValue and PIout, while 0x1F gives Speed, Current and
        /// DutyCycle and drops the other two.
        /// </summary>
        private void InitGraphs(int data)
        {
            short pointer = 0;
            string[] graphNames = new string[3];
            int[] minValues = new int[3];

            if ((1 & data) == 1)
                if (pointer < 3)
                {
                    graphNames[pointer] = "Speed";
                    minValues[pointer] = 0;
                    scaling[pointer] = GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE);
                    // This value is not a defined CCBHParamAddress, so GetGraphUIValues routes
                    // this slot through the sensorless conversion.
                    this.scaleAddr[pointer] = (CCBHParamAddress)0x90;
                    pointer++;
                }


            if ((2 & data) == 2)
                if (pointer < 3)
                {
                    minValues[pointer] = 4;
                    scaling[pointer] = GetScaleValueCCBH(CCBHParamAddress.CURRENT_REF);
                    this.scaleAddr[pointer] = CCBHParamAddress.CURRENT_REF;
                    graphNames[pointer++] = "Current";
                }

            if ((4 & data) == 4)
                if (pointer < 3)
                {
                    minValues[pointer] = 0;
                    scaling[pointer] = GetScaleValue(SensorLessParamAddress.START_DUTY_CYCLE);
                    this.scaleAddr[pointer] = (CCBHParamAddress)0x10;
                    graphNames[pointer++] = "DutyCycle";
                }

            if ((8 & data) == 8)
                if (pointer < 3)
                {
                    minValues[pointer] = 0;
                    // CompareValue and PIout use the direction address, so these slots
                    // convert without scaling.
                    scaling[pointer] = 1;
                    this.scaleAddr[pointer] = CCBHParamAddress.DIRECTION;
                    graphNames[pointer++] = "CompareValue";
                }

            if ((16 & data) == 16)
                if (pointer < 3)
                {
                    minValues[pointer] = 0;
                    scaling[pointer] = 1;
                    this.scaleAddr[pointer] = CCBHParamAddress.DIRECTION;
                    graphNames[pointer++] = "PIout";
                }
            TraceManager.Instance.InitGraphs(graphNames, minValues);
            // The graph button follows whatever TraceManager reports after the names are
            // registered.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;
        }

        /// <summary>
        /// For CURRENT_REF the result is counts-to-units: iMax / 1024 / 8 / currScale, so iMax 8192
        /// with currScale 1 gives 1.0 per count. 0.001953125 is 1/512. DIRECTION and unknown
        /// addresses give 0.
        /// </summary>
        private float GetScaleValueCCBH(CCBHParamAddress param)
        {
            float cScale = 0;
            switch (param)
            {
                case CCBHParamAddress.CURRENT_REF:
                    cScale = (float)(iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale);
                    break;

                case CCBHParamAddress.PROP_GAIN:
                    cScale = 0.001953125f;
                    break;

                case CCBHParamAddress.INTEG_GAIN:
                    cScale = 32767;
                    break;

                case CCBHParamAddress.DIRECTION:
                    break;

                default:
                    break;
            }
            System.Console.WriteLine(cScale.ToString());
            return cScale;
        }

        /// <summary>
        /// Runs the base limits first and then overrides these three. PROP_GAIN's limit 32768 ×
        /// 1/512 = 64 matches the full range of the raw gain.
        /// </summary>
        private void CalculateMinMaxCCBH()
        {
            CalculateMinMax();
            UIControl ctrl = null;
            ctrl = (UIControl)hsControlMap[CCBHParamAddress.CURRENT_REF];
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)(iMax / 100.0);
            }

            ctrl = (UIControl)hsControlMap[CCBHParamAddress.PROP_GAIN];
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = (float)(32768 * 0.001953125);

            }

            ctrl = (UIControl)hsControlMap[CCBHParamAddress.INTEG_GAIN];
            if (ctrl != null)
            {
                ctrl.MinValue = 0;
                ctrl.MaxValue = 1.0f;
            }
        }

        /// <summary>
        /// Inverse of GetUIValuesCCBH. Proportional gain 0.5 becomes 0.5 × 512 = 256, and 64 would
        /// give 32768, so it is capped at short.MaxValue. Integral gain 0.25 becomes round(8191.75)
        /// = 8192. The current reference is truncated by the cast. Scaled values pass through
        /// SwitchMSBs, while DIRECTION and unknown addresses return the raw value without it.
        /// </summary>
        private short GetTargetValueCCBH(float data, CCBHParamAddress param)
        {
            UIControl cParam = (UIControl)hsControlMap[param];
            short reqData = 0;
            switch (param)
            {
                case CCBHParamAddress.CURRENT_REF:
                    reqData = (short)(data / (iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale));
                    break;
                case CCBHParamAddress.INTEG_GAIN:
                    reqData = (short)Math.Round(data * 32767);
                    break;
                case CCBHParamAddress.PROP_GAIN:
                    reqData = (short)Math.Min(data / 0.001953125, short.MaxValue);
                    break;
                case CCBHParamAddress.DIRECTION:
                    return (short)data;
                default:
                    return (short)data;
            }

            return this.SwitchMSBs(reqData);
        }

        /// <summary>
        /// Raw proportional gain 256 becomes 0.5, and raw integral gain 16384 becomes about
        /// 0.50002; the scale parameter is not used.
        /// </summary>
        private float GetUIValuesCCBH(short data, float scale, CCBHParamAddress param)
        {
            switch (param)
            {
                case CCBHParamAddress.CURRENT_REF:
                    return (float)(data * (iMax / Math.Pow(2, 10) / Math.Pow(2, 3) / currScale));
                case CCBHParamAddress.PROP_GAIN:
                    return (float)(data * 0.001953125);
                case CCBHParamAddress.INTEG_GAIN:
                    return (float)(data / 32767.0);
                case CCBHParamAddress.DIRECTION:
                    return data;
                default:
                    return data;
            }
        }

        /// <summary>
        /// Each control is stored in the box's Tag so SetParams can retrieve it from the box alone.
        /// base.Initialize runs after the map is filled, and FrameSetInit then sends the address
        /// table. Any exception is shown to the user and reported as false.
        /// </summary>
        public override bool Initialize(object init)
        {
            UIControl ctrl = null;

            try
            {
                parentWin = (MotorControlPanel)init;
                // CURRENT_REF
                ctrlCCBH.txtCurrentRef.Clear();
                ctrlCCBH.txtCurrentRef.Enabled = true;
                ctrl = new UIControl("", ctrlCCBH.txtCurrentRef, null, 1.0f, 0);
                ctrl.MinValue = 0.0f;
                ctrl.MaxValue = 7.3529f;
                hsControlMap.Add(CCBHParamAddress.CURRENT_REF, ctrl);
                ctrlCCBH.txtCurrentRef.Tag = ctrl;

                //PROP_GAIN   
                ctrlCCBH.txtpropGain.Clear();
                ctrlCCBH.txtpropGain.Enabled = true;
                ctrl = new UIControl("", ctrlCCBH.txtpropGain, null, 1.0f, 3);
                ctrl.MinValue = 0.0f;
                // The same 64 that CalculateMinMaxCCBH later derives as 32768 × 0.001953125.
                ctrl.MaxValue = 64;
                hsControlMap.Add(CCBHParamAddress.PROP_GAIN, ctrl);
                ctrlCCBH.txtpropGain.Tag = ctrl;

                //INTEG_GAIN
                ctrlCCBH.txtIntegGain.Clear();
                ctrlCCBH.txtIntegGain.Enabled = true;
                ctrl = new UIControl("", ctrlCCBH.txtIntegGain, null, 1.0f, 4);
                ctrl.MinValue = 0.0f;
                ctrl.MaxValue = 1.0f;
                hsControlMap.Add(CCBHParamAddress.INTEG_GAIN, ctrl);
                ctrlCCBH.txtIntegGain.Tag = ctrl;

                base.Initialize(init);
                FrameSetInit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Initialization failed " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// dataVals is not used; values come from the text boxes. The parse results are combined,
        /// but each control's Value is updated before the combined result is checked, and nothing
        /// is sent unless every parse and the sensorless fill succeed.
        /// </summary>
        public override bool SetParams(object dataVals)
        {
            short[] addressTable2 = new short[numOfParameters];
            bool retVal = true;
            bool result;
            float fetchVal = 0;
            UIControl ctrl = null;                              //current user inputs

            string val = ctrlCCBH.txtCurrentRef.Text;			//trimmed removed here
            ParseString(val, out result, out fetchVal);
            retVal = retVal && result;
            addressTable2[0] = GetTargetValueCCBH(fetchVal, CCBHParamAddress.CURRENT_REF);
            ctrl = (UIControl)ctrlCCBH.txtCurrentRef.Tag;
            ctrl.Value = fetchVal;

            val = ctrlCCBH.txtpropGain.Text.Trim();
            ParseString(val, out result, out fetchVal);
            addressTable2[1] = GetTargetValueCCBH(fetchVal, CCBHParamAddress.PROP_GAIN);
            retVal = retVal && result;
            ctrl = (UIControl)ctrlCCBH.txtpropGain.Tag;
            ctrl.Value = fetchVal;

            val = ctrlCCBH.txtIntegGain.Text.Trim();
            ParseString(val, out result, out fetchVal);
            addressTable2[2] = GetTargetValueCCBH(fetchVal, CCBHParamAddress.INTEG_GAIN);
            retVal = retVal && result;
            ctrl = (UIControl)ctrlCCBH.txtIntegGain.Tag;
            ctrl.Value = fetchVal;

            // Fills the sensorless values from index 3, after the three values written above.
            result = SetSensorLessParams(addressTable2, 3);
            retVal = retVal && result;

            if (retVal == false)
            {
                MotorControlPanel.ShowMessage("Error in scanning values", true);
                return false;
            }

            CANCommAPI.SetData(addressTable2);	//sends param address first and value in next param
            return true;

        }

        /// <summary>
        /// The base handler runs first for every frame. Frame IDs match FrameCANId: 0x07 is the
        /// status word, 0x57 a parameter reply and 0x77 trace data.
        /// </summary>
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            base.CallBackFunction(can_data);

            if (can_data.CAN_ID == 0x07)
            {
                UpdateStatus(can_data);
                //init graph values
                int data = 0;
                if (!graphFlag)
                {
                    graphFlag = true;
                    // The graph selection word is DATA7 as high byte and DATA6 as low byte; DATA7
                    // 0x00 with DATA6 0x03 gives 3, selecting Speed and Current.
                    data = can_data.DATA7;
                    data <<= 8;
                    data |= can_data.DATA6;
                    InitGraphs(data);
                }
            }

            else if (can_data.DATA7 == 0xC)
            {
                // This test runs before the ID tests below, so a 0x57 or 0x77 frame carrying 0xC
                // in DATA7 takes this branch instead.
                CalculateMinMaxCCBH();
            }

            // set mode
            else if (can_data.CAN_ID == 0x57) //0x57 --PC ACK
            {
                // DATA0 names the parameter, and the combined DATA3/DATA2 value holds its raw
                // value.
                CCBHParamAddress param = (CCBHParamAddress)can_data.DATA0;

                UIControl ctrl = (UIControl)hsControlMap[param];
                if (ctrl != null)
                {
                    ctrl.Scale = GetScaleValueCCBH(param);
                    if (hsControlMap.ContainsKey(param))
                    {
                        short fetchVal = 0;
                        GetValue(can_data.DATA3, can_data.DATA2, out fetchVal);
                        ctrl.Scale = GetScaleValueCCBH(param); //in case if sensor type changed
                        switch (param)
                        {
                            case CCBHParamAddress.DIRECTION:
                                break;
                            case CCBHParamAddress.INTEG_GAIN:
                                ctrl.Value = GetUIValuesCCBH(fetchVal, ctrl.Scale, CCBHParamAddress.INTEG_GAIN);
                                // Integral gain is shown to five decimals, proportional gain to
                                // three, and the current reference to five.
                                ctrl.SelfControl.Text = string.Format("{0:0.00000}", ctrl.Value);
                                ctrl.GotIntact = true;
                                break;
                            case CCBHParamAddress.PROP_GAIN:
                                ctrl.Value = GetUIValuesCCBH(fetchVal, ctrl.Scale, CCBHParamAddress.PROP_GAIN);
                                ctrl.SelfControl.Text = string.Format("{0:0.000}", ctrl.Value);
                                ctrl.GotIntact = true;
                                break;
                            case CCBHParamAddress.CURRENT_REF:
                                ctrl.Value = GetUIValuesCCBH(fetchVal, ctrl.Scale, CCBHParamAddress.CURRENT_REF);
                                ctrl.SelfControl.Text = string.Format("{0:0.00000}", ctrl.Value);
                                break;
                            default:
                                break;
                        }

                    }
                }

                //SPEEDDIRECTION
                if (param == CCBHParamAddress.DIRECTION)
                {
                    // Direction is handled outside the map lookup: 0x8 selects the Backward radio
                    // button and any other value selects Forward.
                    short cmdDir;
                    GetValue(can_data.DATA3, can_data.DATA2, out cmdDir);

                    if (cmdDir == 0x8)
                        parentWin.RadioBackWard.Checked = true;

                    else
                        parentWin.RadioForward.Checked = true;
                }

            } //data SetMode



            //Graphs
            else if (can_data.CAN_ID == 0x77)
            {
                // The three values come from byte pairs 1/0, 3/2 and 5/4 and are assigned to graph
                // slots in the order InitGraphs chose, whatever these variable names say.
                short speedRef, speedMeas, data2;
                GetValue(can_data.DATA1, can_data.DATA0, out speedRef);
                GetValue(can_data.DATA3, can_data.DATA2, out speedMeas);
                GetValue(can_data.DATA5, can_data.DATA4, out data2);
                TraceManager.Instance.AddDataToTrace(GetGraphUIValues(speedRef, scaling[0], (byte)scaleAddr[0]),
                                        GetGraphUIValues(speedMeas, scaling[1], (byte)scaleAddr[1]), GetGraphUIValues(data2, scaling[2], (byte)scaleAddr[2]));
            }
        }

    }
}
