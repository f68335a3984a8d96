/*
 * Implements the SCCBH motor control strategy for a 16-bit ECU. It binds seven tuning text boxes
 * to ECU parameter addresses, converts between displayed values and 16-bit ECU counts, and handles
 * frames returned by the ECU. Initialize must run first: it registers one UIControl per parameter
 * in hsControlMap and in each box's Tag, then sends the address table through FrameSetInit.
 * SetParams reads the boxes, converts them with GetTargetValueSCCBH and hands the array to
 * CANCommAPI.SetData. CallBackFunction works the other way: it decodes parameter replies with
 * GetUIValuesSCCBH, recomputes limits on command answers, and sets up and feeds up to three graph
 * traces.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CANControlPanel;
using CANControlPanel.UserControls;
using CANControlPanel.UserControls._16Bit;
using CANControlPanel.Strategies.UCtrl;


namespace CANControlPanel.Strategies._16Bit
{
    /// <summary>
    /// @brief CLass for SCCBH
    /// @details   
    ///     StrategySCCBH class to define the control parameters limits and send to ECU. 
    ///     This is derived from Strategy16Bit.
    /// </summary>
    class StrategySCCBH : Strategy16Bit
    {
        // Win form user control object 
        public SCCBH ctrlSCCBH;
        /// <summary>
        /// Set on the first sensor response frame, so InitGraphs runs only once for each instance,
        /// whatever later frames carry.
        /// </summary>
        bool graphFlag = false;
        // Parameter addresses in ECU
        private enum SCCBHParamAddress : byte
        {
            /// <summary>
            /// Values are matched against DATA0 of parameter replies. DIRECTION is not added to
            /// hsControlMap or to the address table. It is used only for the direction reply and as
            /// the address of unscaled graph traces, which GetUIValuesSCCBH passes through
            /// unchanged.
            /// </summary>
            START_SPEED = 0,
            END_SPEED = 2,
            SLEW_RATE = 4,
            PROP_GAIN_SPEED = 28,
            INTEG_GAIN_SPEED = 30,
            PROP_GAIN_CURRENT = 42,
            INTEG_GAIN_CURRENT = 44,
            DIRECTION = 6,
        }
        /// <summary>
        /// One address per graph slot, read by GetGraphUIValues for each debug frame. Some slots
        /// hold SensorLessParamAddress values cast into this enum, and GetGraphUIValues routes
        /// those back by checking Enum.IsDefined.
        /// </summary>
        private SCCBHParamAddress[] scaleAddr = new SCCBHParamAddress[3];

        /// <summary>
        /// The base constructor runs first, then the user control is created. The SensorLessFrame
        /// getter reads ctrlSCCBH, so nothing here touches the frame before this assignment.
        /// </summary>
        public StrategySCCBH(SensorType sensorType, CANControlPanel.BCStrategy.Ramp rampParam)
            : base(sensorType, rampParam)
        {
            ctrlSCCBH = new SCCBH(); // empty ctr;
            // Eight slots: seven SCCBH parameters at indexes 0 to 6, with the sensorless
            // parameters starting at index 7. The sensorless variant widens the array to 14.
            numOfParameters = 8;
            // Only the sensorless sensor type shows the sensorless frame, and its frequency
            // increment unit is labelled from the ramp value's ToString.
            if (sensorType == SensorType.SensorLess)
            {
                SensorLessFrame.Visible = true;
                SensorLessFrame.ChangeFreqIncUnit(this.ramp.ToString());
                numOfParameters = 14;
            }
            else
                SensorLessFrame.Visible = false;
            SetToolTipInfo(ctrlSCCBH.grpStatusWordInfo, ctrlSCCBH.lblStatusWord);
        }
        
        /// <summary>
        /// Getter to return the SensorLessParams user control instance 
        /// </summary>
        protected override SensorLessParams SensorLessFrame
        {
            get
            {
                // Returns the sensorless sub-control embedded in the SCCBH user control, so the
                // base class works on the same controls the user sees.
                return ctrlSCCBH.sensorLessParams;
            }
        }
        
        /// <summary>
        /// Getter to return the status word text boxes 
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get
            {
                // A new array on each read: the real-time speed box first, then the boxes for
                // status bits 0 to 7, nine in total.
                TextBox[] statWordTexts = {
                             ctrlSCCBH.tbRTSpeed,
                             ctrlSCCBH.tbSWBit0,
                             ctrlSCCBH.tbSWBit1,
                             ctrlSCCBH.tbSWBit2,
                             ctrlSCCBH.tbSWBit3,
                             ctrlSCCBH.tbSWBit4,
                             ctrlSCCBH.tbSWBit5,
                             ctrlSCCBH.tbSWBit6,
                             ctrlSCCBH.tbSWBit7
                };
                return statWordTexts;
            }
        }
        
        /// <summary>
        /// Get Graph UIValues using data, scale and address.
        /// </summary>
        /// <param name="data2">Data whose UIvalue is required</param>
        /// <param name="p">Scale value</param>
        /// <param name="paramAddress">Address of the data</param>
        /// <returns>Getuivalue</returns>
        private Single GetGraphUIValues(short data2, Single p, byte paramAddress)
        {
            // Enum.IsDefined accepts the byte because byte is the enum's underlying type.
            // Addresses not defined here are cast to SensorLessParamAddress and go to the base
            // GetUIValues.
            if (Enum.IsDefined(typeof(SCCBHParamAddress), paramAddress))
                return GetUIValuesSCCBH(data2, p, (SCCBHParamAddress)paramAddress);
            else
                return GetUIValues(data2, p, (Strategy16Bit.SensorLessParamAddress)paramAddress);

        }

        /// <summary>
        /// Sets the address array with the corresponding addresses
        /// </summary>
        private void FrameSetInit()
        {
            // fnCount and the array both use numOfParameters, so the table has 8 entries, or 14
            // for the sensorless variant.
            uint fnCount = this.numOfParameters;
            byte[] init = new byte[this.numOfParameters];
            // The order here must match the index order SetParams uses for arrData (start speed 0
            // through integral current gain 6), so each value lines up with its address.
            init[0] = (byte)SCCBHParamAddress.START_SPEED;
            init[1] = (byte)SCCBHParamAddress.END_SPEED;
            init[2] = (byte)SCCBHParamAddress.SLEW_RATE;
            init[3] = (byte)SCCBHParamAddress.PROP_GAIN_SPEED;
            init[4] = (byte)SCCBHParamAddress.INTEG_GAIN_SPEED;
            init[5] = (byte)SCCBHParamAddress.PROP_GAIN_CURRENT;
            init[6] = (byte)SCCBHParamAddress.INTEG_GAIN_CURRENT;
            // The sensorless addresses are written from index 7 onward, after the seven SCCBH
            // entries, before the table is passed by ref to CANCommAPI.
            InitSensorLess(init, 7);
            CANCommAPI.InitAddressTable1(ref fnCount, init);
        }

        /// <summary>
        /// Each bit of data selects one trace, tested in order from 0x1 up to 0x80, and at most
        /// three slots are filled. For example, data 0x0B sets bits 0x1, 0x2 and 0x8, giving Speed,
        /// SpeedRef and Current, while 0x3F stops after Speed, SpeedRef and SpeedEndRef. Bits above
        /// 0x80 are never tested.
        /// </summary>
        private void InitGraphs(int data)
        {
            Int16 i = 0;
            // Slots that no bit fills stay null in tracenames and keep their earlier scaling and
            // scaleAddr entries.
            string[] tracenames = new string[3];
            Int32[] tracecolor = new int[3];

            if ((0x1 & data) == 0x1 && i < 3)
            {
                tracenames[i] = "Speed";
                tracecolor[i] = 0;
                // Slot i receives a scale and an address together, so each debug value is later
                // converted with the pair chosen for its own slot.
                scaling[i] = GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE);
                scaleAddr[i]=(SCCBHParamAddress)SensorLessParamAddress.SPEED_REFERENCE;
                i++;
            }
            if ((0x2 & data) == 0x2 && i < 3)
            {
                tracecolor[i] = 0;
                scaling[i] = GetScaleValueSCCBH(SCCBHParamAddress.START_SPEED);
                scaleAddr[i] = SCCBHParamAddress.START_SPEED;
                tracenames[i++] = "SpeedRef";
            }
            if ((0x4 & data) == 0x4 && i < 3)
            {
                tracecolor[i] = 0;
                scaling[i] = GetScaleValueSCCBH(SCCBHParamAddress.END_SPEED);
                scaleAddr[i] = SCCBHParamAddress.END_SPEED;
                tracenames[i++] = "SpeedEndRef";
            }
            if ((0x8 & data) == 0x8 && i < 3)
            {
                tracecolor[i] = 4;
                scaling[i] = GetScaleValue(SensorLessParamAddress.CURRENT_REF);
                scaleAddr[i]=(SCCBHParamAddress)SensorLessParamAddress.CURRENT_REF;
                tracenames[i++] = "Current";
            }
            if ((0x10 & data) == 0x10 && i < 3)
            {
                tracecolor[i] = 0;
                scaling[i] = GetScaleValue(SensorLessParamAddress.START_DUTY_CYCLE);
                scaleAddr[i] = (SCCBHParamAddress)SensorLessParamAddress.START_DUTY_CYCLE;
                tracenames[i++] = "DutyCyle";
            }
            if ((0x20 & data) == 0x20 && i < 3)
            {
                tracecolor[i] = 0;
                // A scale of 1.0 together with the DIRECTION address makes GetUIValuesSCCBH fall
                // to its default case. For example, a raw 1234 is graphed as 1234.
                scaling[i] = 1.0f;
                scaleAddr[i] = SCCBHParamAddress.DIRECTION;
                tracenames[i++] = "CompareValue";
            }
            // Bits 0x40 and 0x80 each fill one slot, shown unscaled like the compare value.
            if ((0x40 & data) == 0x40 && i < 3)
            {
                tracecolor[i] = 4;
                scaling[i] = 1.0f;
                scaleAddr[i] = SCCBHParamAddress.DIRECTION;
                tracenames[i++] = "CompareValue";
            }
            if ((0x80 & data) == 0x80 && i < 3)
            {
                tracecolor[i] = 4;
                scaling[i] = 1.0f; 
                scaleAddr[i] = SCCBHParamAddress.DIRECTION;
                tracenames[i++] = "PIoutSpeed";
            }
            // The graph button is enabled according to whether the trace manager reports graphs
            // after this set of names and colours.
            TraceManager.Instance.InitGraphs(tracenames, tracecolor);
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled;

        }

        /// <summary>
        /// Return the control scale values for SCCBH
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private Single GetScaleValueSCCBH(SCCBHParamAddress param)
        {
            Single scaleValue = 0.0F;

            // Parameters without a case here, such as DIRECTION, keep the scale 0.
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.END_SPEED:
                    // Takes the larger of 6600/pwmCount and speedScale. For example, with pwmCount
                    // 1000 the ratio is 6.6, so speedScale 5 gives 6.6 and speedScale 8 gives 8.
                    scaleValue = (Single)(((6600.0 / this.pwmCount) < this.speedScale) ? this.speedScale : (6600.0 / this.pwmCount));
                    break;

                case SCCBHParamAddress.SLEW_RATE:
                    // The slew rate scale is the speed reference scale multiplied by fPWM.
                    // GetTargetValueSCCBH and GetUIValuesSCCBH divide this by the value to invert
                    // it.
                    scaleValue = (Single)(GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE)*(this.fPWM));
                    break;

                case SCCBHParamAddress.PROP_GAIN_SPEED:
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                    // 2.56 / 1310.72 is 0.001953125, that is 1/512. The gain conversions use the
                    // literal 0.001953 rather than ctrl.Scale, so this value is stored but does
                    // not drive them.
                    scaleValue = (Single)(2.56 / 1310.72);
                    break;

                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // Stored in ctrl.Scale only. The integral gain conversions use 32767 directly.
                    scaleValue = (Single)(1.0 / 32768);
                    break;
                    
            }
            return scaleValue;
        }

        /// <summary>
        /// Calculate the min and max values of the SCCBH parameters
        /// </summary>
        private void CalculateMinMaxSCCBH()
        {
            // The base limits are computed first, and the SCCBH limits below then override them.
            // Each lookup that yields null is skipped.
            CalculateMinMax();

            UIControl ctrl = null;

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.START_SPEED];

            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                // The speed limit is 32000 counts of the speed reference scale, rounded down. For
                // example, a scale of 1.5 gives 48000.
                ctrl.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE));
            }

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.END_SPEED];

            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = (float)Math.Floor(32000 * GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE));
            }

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.SLEW_RATE];
            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                // The slew rate limit is fPWM times speedScale, capped at 30000. For example,
                // 20000 × 2 = 40000 becomes 30000.
                ctrl.MaxValue = (this.fPWM * this.speedScale > 30000) ? 30000 : (float)(this.fPWM * this.speedScale);
            }

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.PROP_GAIN_SPEED];
            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                // These gain ranges repeat the limits set in Initialize, so a recompute leaves
                // them unchanged.
                ctrl.MaxValue = 64.0F;
            }

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.INTEG_GAIN_SPEED];
            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 1.0F;
            }


            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.PROP_GAIN_CURRENT];
            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 64.0F;
            }

            ctrl = (UIControl)hsControlMap[SCCBHParamAddress.INTEG_GAIN_CURRENT];
            if (ctrl != null)
            {
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 1.0F;
            }

        }

        /// <summary>
        /// Gets the target value to be sent to ECU
        /// </summary>
        private Int16 GetTargetValueSCCBH(Single data, SCCBHParamAddress param)
        {
            // Reads ctrl.Scale, which is 1.0 after Initialize and is replaced by
            // GetScaleValueSCCBH whenever a parameter reply arrives.
            UIControl ctrl = (UIControl)hsControlMap[param];
            Int16 targetValue = 0;

            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.END_SPEED:
                    // Divides the entered speed by the scale. For example, 3300 with scale 6.6
                    // gives 500 counts.
                    targetValue = (Int16)(data / ctrl.Scale);
                    break;

               
                case SCCBHParamAddress.SLEW_RATE:
                    // The slew rate is stored as a reciprocal. For example, an entry of 100 with
                    // scale 2000 gives (1/100) × 2000 = 20 counts.
                    targetValue = (Int16)((1.0F / (data)) * ctrl.Scale);
                    break;

                case SCCBHParamAddress.PROP_GAIN_SPEED:
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                    // 0.001953 is close to 2/1024, so a gain of 1.0 becomes about 512 counts and
                    // the upper limit of 64 becomes about 32770. That is just past Int16.MaxValue,
                    // so the count is held at Int16.MaxValue near the top of the range.
                    targetValue = (Int16)Math.Min(data / 0.001953, Int16.MaxValue);
                    break;

                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // Scales 0 to 1 onto 0 to 32767. For example, 0.5 gives 16383.5, which
                    // Math.Round takes to the even value 16384.
                    targetValue = (Int16)Math.Round(data * 32767);
                    break;

                default:
                    // Parameters without a case are cast straight to Int16 and skip SwitchMSBs.
                    return (Int16)data;
            }

            // Every converted parameter passes through SwitchMSBs before it goes into the array
            // sent to the ECU.
            return SwitchMSBs(targetValue);
        }

        /// <summary>
        /// Gets the UI value to be displayed from the data that is got from ECU
        /// based on the parameter specified
        /// </summary>
        private Single GetUIValuesSCCBH(Int16 data, Single scale, SCCBHParamAddress param)
        {
            switch (param)
            {
                case SCCBHParamAddress.START_SPEED:
                case SCCBHParamAddress.END_SPEED:
                    // The reverse of the speed conversion, with the sign from GetDirectionSign
                    // applied. For example, 500 counts × 6.6 gives 3300, and the callback then
                    // takes its absolute value.
                    return (Single)Math.Round(data * scale * GetDirectionSign());
                
                case SCCBHParamAddress.SLEW_RATE:
                    // Because of the 1.0 literal the division is floating point, so zero data
                    // gives infinity rather than an exception. For example, 20 counts with scale
                    // 2000 gives 100.
                    return (Single)Math.Round((1.0 / (data)) * scale);
                
                case SCCBHParamAddress.PROP_GAIN_SPEED:
                case SCCBHParamAddress.PROP_GAIN_CURRENT:
                    // For example, 512 counts gives about 0.99994.
                    return (Single)(data * 0.001953);
                    
                case SCCBHParamAddress.INTEG_GAIN_SPEED:
                case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                    // Divides by 32767 rather than the 32768 in GetScaleValueSCCBH, so 32767
                    // counts reads back as exactly 1.0.
                    return (Single)(data / 32767.0);
                
                default:
                    return data;
            }
        }

        /// <summary>
        /// Initialization routine to be called any time a SCCBH strategy is called.
        /// </summary>
        public override bool Initialize(object init)
        {
            UIControl ctrl = null;
            try
            {
                // Assigned before anything that can throw, so parentWin stays set even when the
                // method returns false.
                this.parentWin = (MotorControlPanel)init;

                ctrlSCCBH.txtStartSpeed.Clear();
                ctrlSCCBH.txtStartSpeed.Enabled = true;
                // Each UIControl starts with scale 1.0 and an index (0 to 4; the current gains
                // reuse 3 and 4). It is stored both in hsControlMap under its address and in the
                // box's Tag, which is how SetParams finds it again.
                ctrl = new UIControl("",ctrlSCCBH.txtStartSpeed, null, 1.0F, 0);
                ctrl.MinValue = 0.0F;
                // Provisional speed limit, replaced by CalculateMinMaxSCCBH once a command answer
                // arrives.
                ctrl.MaxValue = 43900; 
                hsControlMap.Add(SCCBHParamAddress.START_SPEED, ctrl);
                ctrlSCCBH.txtStartSpeed.Tag = ctrl;

                ctrlSCCBH.txtEndSpeed.Clear();
                ctrlSCCBH.txtEndSpeed.Enabled = true;
                ctrl = new UIControl("", ctrlSCCBH.txtEndSpeed, null,1.0F, 1);
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 43900;
                hsControlMap.Add(SCCBHParamAddress.END_SPEED, ctrl);
                ctrlSCCBH.txtEndSpeed.Tag = ctrl;        


                ctrlSCCBH.txtSlewRate.Clear();
                ctrlSCCBH.txtSlewRate.Enabled = true;
                ctrl = new UIControl("",ctrlSCCBH.txtSlewRate, null, 1.0F, 2);
                // The slew rate has a lower limit of 4, so the reciprocal conversion is never fed
                // zero through a range-checked entry.
                ctrl.MinValue = 4.0F;
                ctrl.MaxValue = 30000;
                hsControlMap.Add(SCCBHParamAddress.SLEW_RATE, ctrl);
                ctrlSCCBH.txtSlewRate.Tag = ctrl;
               
                
                ctrlSCCBH.txtpropGainSpeed.Clear();
                ctrlSCCBH.txtpropGainSpeed.Enabled = true;
                ctrl = new UIControl("", ctrlSCCBH.txtpropGainSpeed, null, 1.0F, 3);
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 64.0F;
                hsControlMap.Add(SCCBHParamAddress.PROP_GAIN_SPEED, ctrl);
                ctrlSCCBH.txtpropGainSpeed.Tag = ctrl;                

                ctrlSCCBH.txtIntegGainSpeed.Clear();
                ctrlSCCBH.txtIntegGainSpeed.Enabled = true;
                ctrl = new UIControl("", ctrlSCCBH.txtIntegGainSpeed, null, 1.0F, 4);
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 1.0F;
                hsControlMap.Add(SCCBHParamAddress.INTEG_GAIN_SPEED, ctrl);
                ctrlSCCBH.txtIntegGainSpeed.Tag = ctrl;                


                ctrlSCCBH.txtPropGainCurrent.Clear();
                ctrlSCCBH.txtPropGainCurrent.Enabled = true;
                ctrl = new UIControl("", ctrlSCCBH.txtPropGainCurrent, null, 1.0F, 3);
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 64.0F;
                hsControlMap.Add(SCCBHParamAddress.PROP_GAIN_CURRENT, ctrl);
                ctrlSCCBH.txtPropGainCurrent.Tag = ctrl;

                
                ctrlSCCBH.txtIntegGainCurrent.Clear();
                ctrlSCCBH.txtIntegGainCurrent.Enabled = true;
                ctrl = new UIControl("", ctrlSCCBH.txtIntegGainCurrent, null, 1.0F, 4);
                ctrl.MinValue = 0.0F;
                ctrl.MaxValue = 1.0F;
                hsControlMap.Add(SCCBHParamAddress.INTEG_GAIN_CURRENT, ctrl);
                ctrlSCCBH.txtIntegGainCurrent.Tag = ctrl;
                
                // The controls are all registered before base.Initialize runs, and the address
                // table is sent last.
                base.Initialize(init);



                FrameSetInit();
                                
                return true;
            }
            catch (Exception e)
            {
                // Any exception in the sequence is reported and turned into a false return, and
                // the remaining steps are skipped.
                MessageBox.Show("Initialization failed " + e.Message);
                return false;
            }

        }
        
        /// <summary>
        /// Sets Parameters in safe bounds, Called before Sending and Receiving.
        /// </summary>
        public override bool SetParams(object dataVals)
        {
            // Sized by numOfParameters. Indexes 0 to 6 hold the SCCBH values and
            // SetSensorLessParams fills the slots after them.
            Int16[] arrData = new Int16[this.numOfParameters];
            bool flag = true;
            bool ret = false;
            Single fdata = 0;
            UIControl ctrl = null;
            string text = ctrlSCCBH.txtStartSpeed.Text;

            // Every box is converted and its UIControl.Value updated even when parsing fails. flag
            // only records the failure, which is checked after all the fields.
            ParseString(text, out ret, out fdata);
            flag = (flag && ret);

            // GetTargetValueSCCBH reads the scale of the control in hsControlMap. Tag holds that
            // same control, whose Value is then set to the entered number.
            arrData[0] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.START_SPEED);
            ctrl = (UIControl)ctrlSCCBH.txtStartSpeed.Tag;
            ctrl.Value = fdata;

            text = ctrlSCCBH.txtEndSpeed.Text.Trim();
            ParseString(text, out ret, out fdata);

            arrData[1] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.END_SPEED);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtEndSpeed.Tag;
            ctrl.Value = fdata;


            text = ctrlSCCBH.txtSlewRate.Text.Trim();
            ParseString(text, out ret, out fdata);
            arrData[2] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.SLEW_RATE);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtSlewRate.Tag;
            ctrl.Value = fdata;
            
            text = ctrlSCCBH.txtpropGainSpeed.Text.Trim();
            ParseString(text, out ret, out fdata);
            arrData[3] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.PROP_GAIN_SPEED);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtpropGainSpeed.Tag;
            ctrl.Value = fdata;

            text = ctrlSCCBH.txtIntegGainSpeed.Text.Trim();
            ParseString(text, out ret, out fdata);
            arrData[4] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.INTEG_GAIN_SPEED);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtIntegGainSpeed.Tag;
            ctrl.Value = fdata;

            text = ctrlSCCBH.txtPropGainCurrent.Text.Trim();
            ParseString(text, out ret, out fdata);
            arrData[5] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.PROP_GAIN_CURRENT);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtPropGainCurrent.Tag;
            ctrl.Value = fdata;

            text = ctrlSCCBH.txtIntegGainCurrent.Text.Trim();
            ParseString(text, out ret, out fdata);
            arrData[6] = GetTargetValueSCCBH(fdata, SCCBHParamAddress.INTEG_GAIN_CURRENT);
            flag = (flag && ret);
            ctrl = (UIControl)ctrlSCCBH.txtIntegGainCurrent.Tag;
            ctrl.Value = fdata;


            flag = (flag && ret);

            // The sensorless values are written from index 7 onward and their result is combined
            // into the same flag.
            ret = SetSensorLessParams(arrData, 7);
            flag = (flag && ret);

            // On any failure nothing is handed to CANCommAPI, so the previously set data stays in
            // place.
            if (flag == false)
            {
                MotorControlPanel.ShowMessage("Error in scanning values", true);
                return false;
            }

            // Set the data for transfer
            CANCommAPI.SetData(arrData);
            return true;
        }

        /// <summary>
        /// CallbackFunction of SCCBH strategy, called when messages are recieved from ECU. 
        /// </summary>
        /// <param name="can_data"></param>
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            // The base class handles the frame first. The branches below are tested in order and
            // only the first match runs.
            base.CallBackFunction(can_data);

            if (can_data.CAN_ID == CANCommAPI.ECU_SENS_ADD1_RESP)
            {
                UpdateStatus(can_data);

                int graphVal = 0;
                if (graphFlag == false)
                {
                    graphFlag = true;
                    // Builds a 16-bit value from DATA7 as the high byte and DATA6 as the low byte.
                    // For example, 0x00 and 0x0B give 0x000B. InitGraphs tests only bits up to
                    // 0x80, so DATA7 does not change the selection.
                    graphVal = can_data.DATA7;
                    graphVal <<= 8;
                    graphVal |= can_data.DATA6;
                    InitGraphs(graphVal);
                }
            }
            else if (can_data.DATA7 == (byte)CANCommAPI.RxFrame2.COMMAND_MESSAGE_ANSWER)
            {
                // This test looks only at DATA7, not at the CAN ID. Any frame other than the
                // sensor response whose DATA7 matches, including a parameter or debug reply, is
                // handled here instead.
                CalculateMinMaxSCCBH();
            }
            else if (can_data.CAN_ID == CANCommAPI.ECU_PARAMETER_RESPONSE)
            {

                SCCBHParamAddress param;
                Int16 value;
                UIControl ctrl;
                if (can_data.CAN_ID == CANCommAPI.ECU_PARAMETER_RESPONSE)
                {
                    // DATA0 carries the parameter address, and addresses that are not in the map
                    // are skipped by the ContainsKey test.
                    param = (SCCBHParamAddress)can_data.DATA0;
                    ctrl = (UIControl)hsControlMap[param];

                    if (hsControlMap.ContainsKey(param))
                    {
                        GetValue(can_data.DATA3, can_data.DATA2, out value);
                        
                        // The scale is refreshed before conversion, so later SetParams calls
                        // divide by the same scale used for display.
                        ctrl.Scale = GetScaleValueSCCBH(param);
                        switch (param)
                        {

                            case SCCBHParamAddress.START_SPEED:
                            case SCCBHParamAddress.END_SPEED:
                                // Start and end speeds share one formula, and Math.Abs shows only
                                // the magnitude, with the direction sign dropped.
                                ctrl.Value = Math.Abs(GetUIValuesSCCBH(value, ctrl.Scale, SCCBHParamAddress.START_SPEED));
                                ((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
                                // Marks the control as having received a value from the ECU.
                                ctrl.GotIntact = true;
                                break;

                            case SCCBHParamAddress.SLEW_RATE:
                                ctrl.Value = GetUIValuesSCCBH(value, ctrl.Scale, SCCBHParamAddress.SLEW_RATE);
                                ((TextBox)ctrl.SelfControl).Text = ctrl.Value.ToString();
                                ctrl.GotIntact = true;
                                break;

                            case SCCBHParamAddress.PROP_GAIN_SPEED:
                            case SCCBHParamAddress.PROP_GAIN_CURRENT:
                                ctrl.Value = GetUIValuesSCCBH(value, ctrl.Scale, SCCBHParamAddress.PROP_GAIN_CURRENT);
                                ((TextBox)ctrl.SelfControl).Text = String.Format("{0:0.000}", ctrl.Value);
                                ctrl.GotIntact = true;
                                break;

                            case SCCBHParamAddress.INTEG_GAIN_SPEED:
                            case SCCBHParamAddress.INTEG_GAIN_CURRENT:
                                ctrl.Value = GetUIValuesSCCBH(value, ctrl.Scale, SCCBHParamAddress.INTEG_GAIN_CURRENT);
                                ((TextBox)ctrl.SelfControl).Text = String.Format("{0:0.00000}", ctrl.Value);
                                ctrl.GotIntact = true;
                                break;
                        }
                    }
                    // DIRECTION is never in hsControlMap, so it reaches only this test. A value of
                    // 0x08 selects RadioBackWard and any other value selects RadioForward.
                    if (param == SCCBHParamAddress.DIRECTION)
                    {
                        GetValue(can_data.DATA3, can_data.DATA2, out value);
                        if (value == 0x08) parentWin.RadioBackWard.Checked = true;
                        else parentWin.RadioForward.Checked = true;
                    }

                }
            }
            else if (can_data.CAN_ID == CANCommAPI.ECU_DEBUG_RESPONSE)
            {
                Int16 data1, data2, data3;
                // Three 16-bit samples are built from the byte pairs DATA1/DATA0, DATA3/DATA2 and
                // DATA5/DATA4. Each is converted with its slot's scaling and scaleAddr before
                // being added to the trace.
                GetValue(can_data.DATA1, can_data.DATA0, out data1);
                GetValue(can_data.DATA3, can_data.DATA2, out data2);
                GetValue(can_data.DATA5, can_data.DATA4, out data3);
                TraceManager.Instance.AddDataToTrace(GetGraphUIValues(data1, scaling[0], (byte)scaleAddr[0]), GetGraphUIValues(data2, scaling[1], (byte)scaleAddr[1]), GetGraphUIValues(data3, scaling[2], (byte)scaleAddr[2]));
            }
        }
    }
}
