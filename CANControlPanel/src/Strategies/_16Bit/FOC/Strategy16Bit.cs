/*
 * Maps the drive's field-oriented control (FOC) parameters between text boxes on the FOC panel and
 * 16-bit values sent and received over CAN, optionally including a V/F constant. Initialize
 * registers one UIControl per parameter address and then sends the address table. Frames with
 * CAN_ID 0x75 deliver the machine constants that every scale factor depends on, and the second of
 * them triggers the min/max limits and a data request. From then on, SetParams converts typed
 * values into byte-swapped counts, and frames with CAN_ID 0x57, 7 and 0x77 refresh the parameters,
 * the status word and the graph traces. The selected direction is kept in CurDirection and sets
 * the sign of every speed reference that is sent.
 */
using System;
using CANControlPanel.Strategies.UCtrl;
using System.Windows.Forms;
using System.Diagnostics;

namespace CANControlPanel.Strategies._16Bit.FOC
{
    /// <summary>
    /// 16bit software strategy for CAN. represents FOC with and without V_F
    /// contains implementation in controlling 16bit Strategy
    /// </summary>
    public class Strategy16Bit : FOCStrategy
    {
        #region Members
        /// <remarks>
        /// Member which store the constant corr to particular parameter
        /// </remarks>
        public enum FOCAddress
        {
            /// <summary>
            /// Each value is the byte address of one parameter. FrameSetInit sends these addresses,
            /// SetParams fills its values in the same order, and frames with CAN_ID 0x57 name a
            /// parameter by one of these bytes in DATA0.
            /// </summary>
            SPEED_REF = 48,
            SPEED_PROP_GAIN = 106,
            SPEED_INTEG_GAIN = 108,
            SPEED_SLEW_RATE = 68,
            IQ_PROP_GAIN = 138,
            IQ_INETG_GAIN = 140,
            IQ_STARTUP = 66,
            ID_PROP_GAIN = 122,
            ID_INETG_GAIN = 124,
            /// <summary>
            /// Placed in the address table and in the value array only when the strategy is built
            /// With_V_F.
            /// </summary>
            V_F_CONSTANT = 0x2
        }
        /// <summary>
        /// Panel whose text boxes hold both the parameters the user types and the values read back
        /// from the drive.
        /// </summary>
        public UCtrl.FOC ctrlFOC;
        /// <summary>
        /// Set on the first frame with CAN_ID 7, so the graph selection in that frame is applied
        /// only once per instance.
        /// </summary>
        private bool graphFlag = false;
        // Default Option is with V_F
        protected V_F_Option vfOption = V_F_Option.With_V_F;
        /// <summary>
        /// Three slots that match the three samples carried by each 0x77 frame. A slot InitGraphs
        /// leaves unset stays null, and GetGraphScale returns 0 for null, so that trace shows zero.
        /// </summary>
        protected string[] graphNames = new string[3];
        // Used for avoiding negative refernce to be calculated twice (once by changedirection & one by param)
        // This is just a flag and has no real time monitoring.
        private Direction CurDirection = Direction.FORWARD;
        #endregion

        #region Ctor
        /// <summary>
        /// CosNtructor.
        /// </summary>
        /// <param name="vfOption">
        /// Enum for choosing teh option (with vf, wihtout vf)
        /// </param>
        public Strategy16Bit(V_F_Option vfOption)
        {
            // The option decides the parameter count: ten with V/F and nine without, since only
            // the V/F constant is dropped.
            this.vfOption = vfOption;
            ctrlFOC = new UCtrl.FOC();
            SetToolTipInfo(ctrlFOC.grpStatusWordInfo, ctrlFOC.lblStatusWord);
            numOfParameters = 10;
            // Hiding the text box does not remove its UIControl; Initialize still registers one
            // for V_F_CONSTANT.
            if (this.vfOption == V_F_Option.WithOut_V_F)
            {
                ctrlFOC.txtIQVFConstant.Visible = false;
                numOfParameters = 9;
            }
        }
        #endregion

        /// <summary>
        /// Initializing the communication to CAN with required set of address.
        /// </summary>
        protected void FrameSetInit()
        {
            // Local copy, because the count is passed by reference to InitAddressTable1.
            uint num_of_params = numOfParameters;
            byte[] frameSet = new byte[numOfParameters];
            int index = 0;
            // The order here defines the slot of each parameter in the frame, and SetParams must
            // write its values in exactly this order.
            frameSet[index] = (byte)FOCAddress.SPEED_REF;
            frameSet[++index] = (byte)FOCAddress.SPEED_PROP_GAIN;
            frameSet[++index] = (byte)FOCAddress.SPEED_INTEG_GAIN;
            frameSet[++index] = (byte)FOCAddress.SPEED_SLEW_RATE;
            frameSet[++index] = (byte)FOCAddress.IQ_PROP_GAIN;
            frameSet[++index] = (byte)FOCAddress.IQ_INETG_GAIN;
            frameSet[++index] = (byte)FOCAddress.IQ_STARTUP;
            // Without V/F the constant is skipped, so ID_PROP_GAIN moves up one slot and the
            // nine-entry array is filled exactly.
            if (vfOption == V_F_Option.With_V_F)
            {
                frameSet[++index] = (byte)FOCAddress.V_F_CONSTANT;
            }
            frameSet[++index] = (byte)FOCAddress.ID_PROP_GAIN;
            frameSet[++index] = (byte)FOCAddress.ID_INETG_GAIN;

            // Hands the drive the ordered list of parameter addresses used by later SetData and
            // GetData calls.
            CANCommAPI.InitAddressTable1(ref num_of_params, frameSet);
        }

        /// <summary>
        /// Get the scale value for a specified stuff
        /// </summary>
        /// <param name="focAddress">
        /// Constant corr which to be passed
        /// </param>
        /// <returns></returns>
        protected double GetScaleValue(Strategy16Bit.FOCAddress focAddress)
        {
            // Returns the user-unit value of one count for a parameter. Values read from the drive
            // are multiplied by it, and typed values are divided by it, except for the slew rate,
            // which uses its reciprocal.
            switch (focAddress)
            {
                case Strategy16Bit.FOCAddress.V_F_CONSTANT:
                    // Built from the speed scale, so it needs fPWM, cCr, sCr and pP from the 0x12
                    // frame as well as voltageNorm and voltageScale.
                    return ((this.voltageNorm * 60.0) / (Math.Pow(2.0, 15.0) * this.GetScaleValue(Strategy16Bit.FOCAddress.SPEED_REF) * Math.Pow(2.0, 4.0) * this.pP)) / this.voltageScale;
                case Strategy16Bit.FOCAddress.SPEED_REF:
                    // Example: fPWM 20, cCr 1, sCr 1, pP 2 gives 60*200/(2*65536) = 12000/131072,
                    // about 0.0916 per count.
                    return ((60.0 * (this.fPWM * 10.0))) / (this.cCr * this.sCr * pP * (Math.Pow(2.0, 16.0)));
                case Strategy16Bit.FOCAddress.SPEED_SLEW_RATE:
                    // This is (speed scale / 50) * 10^6, not a division by 5*10^7. With the 0.0916
                    // example the result is about 1831.
                    return this.GetScaleValue(Strategy16Bit.FOCAddress.SPEED_REF) / 50.0 * Math.Pow(10.0, 6.0);
                case Strategy16Bit.FOCAddress.SPEED_PROP_GAIN:
                    // Typing 1.0 sends 128 counts, and the ceiling of 128 set in CalculateMinMax
                    // corresponds to 16384 counts.
                    return (double)(1.0 / Math.Pow(2.0, 7.0));
                case Strategy16Bit.FOCAddress.IQ_STARTUP:
                    // Current per count: iMax*4/currScale over 2^15. Example: iMax 10 and
                    // currScale 1 give about 0.00122.
                    return (this.iMax * 4.0 / this.currScale) / Math.Pow(2.0, 15.0);
                case Strategy16Bit.FOCAddress.SPEED_INTEG_GAIN:
                case Strategy16Bit.FOCAddress.ID_PROP_GAIN:
                case Strategy16Bit.FOCAddress.ID_INETG_GAIN:
                case Strategy16Bit.FOCAddress.IQ_PROP_GAIN:
                case Strategy16Bit.FOCAddress.IQ_INETG_GAIN:
                    // Same 1/64 resolution for all five gains, so a gain of 128 corresponds to
                    // 8192 counts.
                    return (double)(1.0 / Math.Pow(2.0, 6.0));
            }
            // Reached only for an integer that names no FOCAddress member, because every defined
            // member is handled above.
            return 0.0;
        }

        /// <summary>
        /// Return the Graph scale values for the sent graph names.
        /// </summary>
        /// <param name="graphName">GraphNme for which the scale is required</param>
        /// <returns>Scale value for particular graph</returns>
        protected double GetGraphScale(string graphName)
        {
            // Returns the user-unit value of one traced count for a graph name placed in
            // graphNames by InitGraphs. A null or unknown name falls through every case and
            // returns 0.
            switch (graphName)
            {
                case "Speed":
                case "Speed Reference":
                    {
                        return GetScaleValue(FOCAddress.SPEED_REF);
                    }
                case "Id":
                case "Iq":
                case "PI Out (Speed)":
                    {
                        // These three share the IQ_STARTUP current scale, iMax*4/currScale/2^15.
                        return (iMax / currScale) * 4.0 / (Math.Pow(2, 15));
                    }
                case "Ialpha":
                case "Ibeta":
                    {
                        return (iMax / currScale) * 2.0 / (Math.Pow(2, 15));
                    }
                case "Ia":
                case "Ib":
                    {
                        return (iMax / currScale) * 8.0 / (Math.Pow(2, 15));
                    }
                case "Valpha":
                case "Vbeta":
                    {
                        return (voltageNorm / voltageScale) / (Math.Pow(2, 15));
                    }
                case "PI Out (Id)":
                case "PI Out (Iq)":
                    {
                        return (voltageNorm / 4.0) / (Math.Pow(2, 15) * voltageScale);
                    }
            }
            // Reached when no case matches, including when a slot in graphNames is still null.
            return 0.0;

        }

        /// <summary>
        /// Initilize the grpah according to the graph stecker code received.
        /// </summary>
        /// <param name="garphSteckerCode">Stecker code received</param>
        protected void InitGraphs(int garphSteckerCode)
        {
            // Bits 0 through 12 of the code select, in fixed order, Speed, Id, Iq, Ialpha, Ibeta,
            // Ia, Ib, Valpha, Vbeta, Speed Reference, PI Out (Speed), PI Out (Id) and PI Out (Iq).
            // Set bits fill the slots from the lowest bit up until GraphConfig.NomOfGraphs is
            // reached. Example: 0x0206 sets bits 1, 2 and 9, giving Id, Iq and Speed Reference.
            int numOfGraphs = 0;
            int steckerCode = garphSteckerCode;
            int[] graphType = new int[3];
            bool isGraphSelected;

            // Each test is guarded by the slot count, so once the limit is reached, any higher
            // selected bits are ignored.
            isGraphSelected = ((1 & steckerCode) == 1);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphNames[numOfGraphs] = "Speed";
                graphType[numOfGraphs] = 0;
                numOfGraphs++;
            }

            isGraphSelected = ((2 & steckerCode) == 2);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Id";
            }
            isGraphSelected = ((4 & steckerCode) == 4);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Iq";
            }
            isGraphSelected = ((8 & steckerCode) == 8);
            if (isGraphSelected && numOfGraphs < GraphConfig.NomOfGraphs)
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Ialpha";
            }
            isGraphSelected = ((16 & steckerCode) == 16);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Ibeta";
            }
            isGraphSelected = ((32 & steckerCode) == 32);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Ia";
            }
            isGraphSelected = ((64 & steckerCode) == 64);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 4;
                graphNames[numOfGraphs++] = "Ib";
            }
            isGraphSelected = ((128 & steckerCode) == 128);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 2;
                graphNames[numOfGraphs++] = "Valpha";
            }
            isGraphSelected = ((256 & steckerCode) == 256);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 2;
                graphNames[numOfGraphs++] = "Vbeta";
            }
            isGraphSelected = ((512 & steckerCode) == 512);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 0;
                graphNames[numOfGraphs++] = "Speed Reference";
            }
            isGraphSelected = ((1024 & steckerCode) == 1024);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 2;
                graphNames[numOfGraphs++] = "PI Out (Speed)";
            }
            isGraphSelected = ((2048 & steckerCode) == 2048);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 2;
                graphNames[numOfGraphs++] = "PI Out (Id)";
            }
            isGraphSelected = ((4096 & steckerCode) == 4096);
            if (isGraphSelected && (numOfGraphs < GraphConfig.NomOfGraphs))
            {
                graphType[numOfGraphs] = 2;
                graphNames[numOfGraphs++] = "PI Out (Iq)";
            }

            // The names and types are passed in slot order, and that order decides which of the
            // three 0x77 samples each graph receives.
            TraceManager.Instance.InitGraphs(graphNames, graphType);
            // The graph button's enabled state follows whatever TraceManager reports after the
            // graphs have been set up.
            parentWin.GraphButton.Enabled = TraceManager.Instance.IsGraphsEnabled; 
        }

        #region overriden_members_&_functions
        /// <summary>
        /// Overriding the status word database for this strategy.
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get
            {
                // A new array is built on each read, but it holds the same text boxes. Index 0
                // shows the speed, and indexes 1 to 8 show status bits 0 to 7, in the order
                // UpdateStatus writes them.
                return new TextBox[]
                {
                    ctrlFOC.txtSpeed,
                    ctrlFOC.tbSWBit0,
                    ctrlFOC.tbSWBit1,
                    ctrlFOC.tbSWBit2,
                    ctrlFOC.tbSWBit3,
                    ctrlFOC.tbSWBit4,
                    ctrlFOC.tbSWBit5,
                    ctrlFOC.tbSWBit6,
                    ctrlFOC.tbSWBit7
                };
            }
        }

        /// <summary>
        /// Function Swicth MSB(Most significsant Byte) of the passed data byte
        /// Optimized
        /// </summary>
        /// <param name="resData">Data to be switched</param>
        /// <returns>Converted value</returns>
        protected short SwitchMSBs(short resData)
        {
            short msb = 0;
            // Swaps the two bytes of a 16-bit value, e.g. 0x1234 becomes 0x3412. The arithmetic
            // right shift carries the sign, so its result is masked to the low byte before the
            // addition.
            msb = (short)((resData << 8) & 0xFF00);
            resData = (short)(msb + ((resData >> 8) & 0xFF));
            return resData;
        }

        /// <summary>
        /// Converts the incoming 16bit integer value to 
        /// to required one.
        /// </summary>
        /// <param name="data">Value needs to be Converted</param>
        /// <param name="param">Parameter or controler</param>
        /// <returns></returns>
        protected float GetUIValues(short data, FOCAddress param)
        {
            // Converts a raw 16-bit value read from the drive into user units.
            switch (param)
            {
                case (FOCAddress.SPEED_REF):
                    {
                        // Removed sign, since param address is 16 bit Unsigned data type in FW.
                        return (float)(data * this.GetScaleValue(FOCAddress.SPEED_REF));
                    }
                case (FOCAddress.SPEED_SLEW_RATE):
                    {
                        Trace.WriteLine(Enum.GetName(typeof(FOCAddress), param) + " :" + ((int)data).ToString());
                        // The slew rate is stored as a reciprocal, so the shown value is
                        // scale/count, the same formula GetTargetValue uses. Example: with a scale
                        // of 1831, a count of 18 is shown as about 101.7.
                        return (float)(this.GetScaleValue(FOCAddress.SPEED_SLEW_RATE) / data);
                    }
            }
            Trace.WriteLine(Enum.GetName(typeof(FOCAddress), param) + " :" + ((int)data).ToString());
            // Default path, count times scale. Example: a speed proportional-gain count of 320 is
            // shown as 320/128 = 2.5.
            return (float)(data * this.GetScaleValue(param));
        }

        /// <summary>
        /// Converts the incoming Double value to 16bit
        /// </summary>
        /// <param name="data">value to be converted</param>
        /// <param name="param">Parameter</param>
        /// <returns></returns>
        protected short GetTargetValue(float data, FOCAddress param)
        {
            // Converts a typed value into the 16-bit count to send, byte-swapped as SwitchMSBs
            // does.
            double scaleValue = (double)this.GetScaleValue(param);
            short targetValue = 0;

            switch (param)
            {
                case FOCAddress.SPEED_SLEW_RATE:
                    {
                        Trace.WriteLine(Enum.GetName(typeof(FOCAddress), param) + " :" + (scaleValue / data).ToString());
                        // Reciprocal encoding: with a scale of 1831, typing 100 gives 18.31, which
                        // the cast truncates to 18.
                        targetValue = (short)(scaleValue / data);
                        break;
                    }

                default:
                    Trace.WriteLine(Enum.GetName(typeof(FOCAddress), param) + " :" + (data * scaleValue).ToString());
                    // The cast truncates toward zero. Example: a speed proportional gain of 2.5
                    // becomes 2.5*128 = 320, or 0x0140.
                    targetValue = (short)((double)data / scaleValue);
                    break;
            }

            // 0x0140 is returned as 0x4001, so the frame carries the low byte first.
            return SwitchMSBs(targetValue);
        }

        /// <summary>
        /// Updates the status of this strategy
        /// </summary>
        /// <param name="can_data">Can data for status update</param>
        ///  
        protected void UpdateStatus(CAN_DATA_FRAME can_data)
        {
            // Speed comes from DATA5 and DATA4, and the status bits come from DATA0, which
            // replaces this first value at the next step.
            int decByte = can_data.DATA4;

            short valSpeed;
            GetValue(can_data.DATA5, can_data.DATA4, out valSpeed);
            // The cast to short drops the fraction. Example: a raw value of 20000 at about 0.0916
            // shows as 1831.
            valSpeed = (short)(valSpeed * this.GetScaleValue(FOCAddress.SPEED_REF));
            StatusWordTexts[0].Text = valSpeed.ToString();

            decByte = can_data.DATA0;
            TargetState reqState = TargetState.STOP;
            CTrapHandled ctrapMode = CTrapHandled.YES;


            // Bit 1 is tested after bit 0, so when both are set the requested state is START. When
            // neither is set it stays STOP.
            if ((decByte & 0x01) != 0)
            {
                reqState = TargetState.STOP;
            }
            StatusWordTexts[1].Text = (decByte & 0x01) == 0 ? "0" : "1";

            if ((decByte & 0x02) != 0)
            {
                reqState = TargetState.START;
            }
            StatusWordTexts[2].Text = (decByte & 0x02) == 0 ? "0" : "1";
            // Bit 2 is only displayed and does not change the state passed on.
            StatusWordTexts[3].Text = (decByte & 0x04) == 0 ? "0" : "1";
            // A set bit 3 reports the trap as not handled to the controller.
            if ((decByte & 0x08) != 0)
            {
                ctrapMode = CTrapHandled.NO;
            }
            StatusWordTexts[4].Text = (decByte & 0x08) == 0 ? "0" : "1";
            // Status bits 4 to 7 are not decoded and always show X.
            StatusWordTexts[5].Text = "X";
            StatusWordTexts[6].Text = "X";
            StatusWordTexts[7].Text = "X";
            StatusWordTexts[8].Text = "X";

            // TraceManager is given the requested state on every status frame, not only when the
            // state changes.
            TraceManager.Instance.InitThreads(reqState);

            // Repeated on every status frame, so the V/F box and its label stay hidden and the
            // count stays at 9.
            if (this.vfOption == V_F_Option.WithOut_V_F)
            {
                ctrlFOC.txtIQVFConstant.Visible = false;
                ctrlFOC.lblSCCIQVFConstant.Visible = false;
                numOfParameters = 9;
            }

            // Passes the decoded state and trap mode on to the active controller.
            curController.StateChanged(reqState, ctrapMode);
        }

        /// <summary>
        /// Calculating teh min amd max value of the particular control first time.
        /// this might region change for each control or group of control hence flexibility
        /// has been given.
        /// </summary>
        protected void CalculateMinMax()
        {
            // Sets the input limits of each registered control from the current scales. It runs
            // after the 0x75 frame with DATA7 12, so fPWM, cCr and sCr are known by then, and
            // iMax, currScale and voltageNorm are taken from whatever the frame with DATA7 11 last
            // set. A lookup that yields null skips that control.
            UIControl uiControl = null;
            // For Speed Ref
            uiControl = (UIControl)hsControlMap[FOCAddress.SPEED_REF];
            if (uiControl != null)
            {
                uiControl.MinValue = 1;
                // Maximum speed is the value of 32000 counts. Example: 0.0916*32000 = 2929.6,
                // floored to 2929.
                uiControl.MaxValue = (float)Math.Floor(this.GetScaleValue(FOCAddress.SPEED_REF) * 32000.0);
            }
            // SPEED PROP GAIN
            uiControl = (UIControl)hsControlMap[FOCAddress.SPEED_PROP_GAIN];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                // These limits are in user units, so 128 is 16384 counts for this gain and 8192
                // counts for the 1/64 gains below.
                uiControl.MaxValue = 128;

            }
            // SPEED INTEG GAIN
            uiControl = (UIControl)hsControlMap[FOCAddress.SPEED_INTEG_GAIN];

            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 128;
            }
            // ID INTEG GAIN
            uiControl = (UIControl)hsControlMap[FOCAddress.ID_INETG_GAIN];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 128;
            }
            uiControl = (UIControl)hsControlMap[FOCAddress.ID_PROP_GAIN];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 128;
            }
            // IQ INTEG GAIN
            uiControl = (UIControl)hsControlMap[FOCAddress.IQ_INETG_GAIN];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 128;
            }

            // IQ PROPAGAIN
            uiControl = (UIControl)hsControlMap[FOCAddress.IQ_PROP_GAIN];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                uiControl.MaxValue = 128;
            }
            // Speed slewrate
            uiControl = (UIControl)hsControlMap[FOCAddress.SPEED_SLEW_RATE];
            if (uiControl != null)
            {
                // Calculate the max sycn period value and divided by 32000
                // to get minimum sync period supported.
                double dSyncPeriod = this.GetScaleValue(FOCAddress.SPEED_SLEW_RATE);
                // Because the count is scale/value, the smallest allowed value is the one that
                // yields 32000 counts. Example: ceil(1831/32000) = 1.
                uiControl.MinValue = (float)Math.Ceiling(dSyncPeriod / 32000.0);
                // The value equal to the scale yields one count, so the maximum is the scale
                // itself, capped at 30000.
                uiControl.MaxValue = (float)dSyncPeriod > 30000 ? 30000 : (float)dSyncPeriod;
            }
            // IQ startup
            uiControl = (UIControl)hsControlMap[FOCAddress.IQ_STARTUP];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                // Limits the startup current to 2^14 counts.
                uiControl.MaxValue = (float)(Math.Pow(2, 14) * this.GetScaleValue(FOCAddress.IQ_STARTUP));
            }
            //V_F
            uiControl = (UIControl)hsControlMap[FOCAddress.V_F_CONSTANT];
            if (uiControl != null)
            {
                uiControl.MinValue = 0;
                // Limits the V/F constant to 2^13 counts. Its control is registered with or
                // without the V/F option, so this always runs.
                uiControl.MaxValue = (float)(Math.Pow(2, 13) * this.GetScaleValue(FOCAddress.V_F_CONSTANT));
            }
        }
        #endregion overriden_members
        /// <summary>
        /// Overridden Member function initialize to initializes the
        /// current control with initial values.
        /// </summary>
        /// <param name="init">Initial values of the control</param>
        /// <returns>the status (failed/ok) of the function</returns>
        public override bool Initialize(object init)
        {
            try
            {
                // The argument must be the MotorControlPanel; parentWin is used later for the
                // graph button and the direction radio buttons.
                parentWin = (MotorControlPanel)init;
                ctrlFOC.txtSpeedRef.Clear();
                ctrlFOC.txtSpeedRef.Enabled = true;
                // Each control is keyed by its address so 0x57 readbacks can find it, and it is
                // also stored in the text box's Tag, which is how SetParams reaches it.
                hsControlMap.Add(FOCAddress.SPEED_REF, new UIControl("", ctrlFOC.txtSpeedRef, null, 1, 0));
                ctrlFOC.txtSpeedRef.Tag = (UIControl)hsControlMap[FOCAddress.SPEED_REF];

                ctrlFOC.txtSpeedPropGain.Clear();
                ctrlFOC.txtSpeedPropGain.Enabled = true;
                hsControlMap.Add(FOCAddress.SPEED_PROP_GAIN, new UIControl("", ctrlFOC.txtSpeedPropGain, null, 1, 1));
                ctrlFOC.txtSpeedPropGain.Tag = (UIControl)hsControlMap[FOCAddress.SPEED_PROP_GAIN];

                ctrlFOC.txtSpeedIntegGain.Clear();
                ctrlFOC.txtSpeedIntegGain.Enabled = true;
                hsControlMap.Add(FOCAddress.SPEED_INTEG_GAIN, new UIControl("", ctrlFOC.txtSpeedIntegGain, null, 1, 2));
                ctrlFOC.txtSpeedIntegGain.Tag = (UIControl)hsControlMap[FOCAddress.SPEED_INTEG_GAIN];

                ctrlFOC.txtSpeedSlewRate.Clear();
                ctrlFOC.txtSpeedSlewRate.Enabled = true;
                hsControlMap.Add(FOCAddress.SPEED_SLEW_RATE, new UIControl("", ctrlFOC.txtSpeedSlewRate, null, 1, 3));
                ctrlFOC.txtSpeedSlewRate.Tag = (UIControl)hsControlMap[FOCAddress.SPEED_SLEW_RATE];

                ctrlFOC.txtIQPropGain.Clear();
                ctrlFOC.txtIQPropGain.Enabled = true;
                hsControlMap.Add(FOCAddress.IQ_PROP_GAIN, new UIControl("", ctrlFOC.txtIQPropGain, null, 1, 4));
                ctrlFOC.txtIQPropGain.Tag = (UIControl)hsControlMap[FOCAddress.IQ_PROP_GAIN];

                ctrlFOC.txtIQIntegGain.Clear();
                ctrlFOC.txtIQIntegGain.Enabled = true;
                hsControlMap.Add(FOCAddress.IQ_INETG_GAIN, new UIControl("", ctrlFOC.txtIQIntegGain, null, 1, 5));
                ctrlFOC.txtIQIntegGain.Tag = (UIControl)hsControlMap[FOCAddress.IQ_INETG_GAIN];

                ctrlFOC.txtStartUp.Clear();
                ctrlFOC.txtStartUp.Enabled = true;
                hsControlMap.Add(FOCAddress.IQ_STARTUP, new UIControl("", ctrlFOC.txtStartUp, null, 1, 6));
                ctrlFOC.txtStartUp.Tag = (UIControl)hsControlMap[FOCAddress.IQ_STARTUP];

                ctrlFOC.txtIQVFConstant.Clear();
                ctrlFOC.txtIQVFConstant.Enabled = true;
                // Registered even WithOut_V_F, and its last constructor argument, 9, differs from
                // its position in the frame, where it comes before the two ID gains.
                hsControlMap.Add(FOCAddress.V_F_CONSTANT, new UIControl("", ctrlFOC.txtIQVFConstant, null, 1, 9));
                ctrlFOC.txtIQVFConstant.Tag = (UIControl)hsControlMap[FOCAddress.V_F_CONSTANT];

                ctrlFOC.txtIDPropGain.Clear();
                ctrlFOC.txtIDPropGain.Enabled = true;
                hsControlMap.Add(FOCAddress.ID_PROP_GAIN, new UIControl("", ctrlFOC.txtIDPropGain, null, 1, 7));
                ctrlFOC.txtIDPropGain.Tag = (UIControl)hsControlMap[FOCAddress.ID_PROP_GAIN];

                ctrlFOC.txtIDIntegGain.Clear();
                ctrlFOC.txtIDIntegGain.Enabled = true;
                hsControlMap.Add(FOCAddress.ID_INETG_GAIN, new UIControl("", ctrlFOC.txtIDIntegGain, null, 1, 8));
                ctrlFOC.txtIDIntegGain.Tag = (UIControl)hsControlMap[FOCAddress.ID_INETG_GAIN];

                // Runs last, only after every control has been registered.
                FrameSetInit();
                return true;
            }
            catch (Exception e)
            {
                // Any exception in the steps above, including in FrameSetInit, is shown to the
                // user and reported as false.
                MessageBox.Show("Initialization failed " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Overridden Member function SetParams, to set the current control
        /// paramteres on activating the set para button
        /// </summary>
        /// <param name="dataVals">control values to be set</param>
        /// <returns> failed or ok</returns>
        public override bool SetParams(object dataVals)
        {


            try
            {
                // Sized by numOfParameters, so it is filled by exactly nine or ten entries in
                // FrameSetInit's order.
                short[] valsToSend = new short[(int)this.numOfParameters];
                string userData = ctrlFOC.txtSpeedRef.Text;
                bool isErrorPresent = false;
                bool isParseError;
                float parseValue = 0f;
                int index = 0;
                UIControl uiControl = null;

                // A parse error only sets a flag. Each field is still converted and stored in its
                // control, and only the final send is skipped.
                ParseString(userData, out isParseError, out parseValue);
                isErrorPresent = isErrorPresent ? true : isParseError;

                { // Direction was taken care in the change direction call.
                    // The typed sign is discarded and the direction comes from CurDirection.
                    // Example: typing -1500 while FORWARD sends +1500 in counts.
                    short direction = 1;
                    if (CurDirection == Direction.BACKWARD)
                    {
                        direction = -1;
                    }
                    float slabs = Math.Abs(parseValue);
                    valsToSend[index] = GetTargetValue((float)slabs * direction, FOCAddress.SPEED_REF);
                    uiControl = ctrlFOC.txtSpeedRef.Tag as UIControl;
                    // The control keeps the magnitude, not the signed value that is sent.
                    uiControl.Value = slabs;
                }

                userData = ctrlFOC.txtSpeedPropGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.SPEED_PROP_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtSpeedPropGain.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtSpeedIntegGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.SPEED_INTEG_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtSpeedIntegGain.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtSpeedSlewRate.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.SPEED_SLEW_RATE);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtSpeedSlewRate.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtIQPropGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.IQ_PROP_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtIQPropGain.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtIQIntegGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.IQ_INETG_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtIQIntegGain.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtStartUp.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.IQ_STARTUP);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtStartUp.Tag as UIControl;
                uiControl.Value = parseValue;

                // Present only With_V_F, which keeps ID_PROP_GAIN and ID_INETG_GAIN in the slots
                // FrameSetInit gave them.
                if (vfOption == V_F_Option.With_V_F)
                {
                    userData = ctrlFOC.txtIQVFConstant.Text;
                    ParseString(userData, out isParseError, out parseValue);
                    valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.V_F_CONSTANT);
                    isErrorPresent = isErrorPresent ? true : isParseError;
                    uiControl = ctrlFOC.txtIQVFConstant.Tag as UIControl;
                    uiControl.Value = parseValue;
                }

                userData = ctrlFOC.txtIDPropGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.ID_PROP_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtIDPropGain.Tag as UIControl;
                uiControl.Value = parseValue;

                userData = ctrlFOC.txtIDIntegGain.Text;
                ParseString(userData, out isParseError, out parseValue);
                valsToSend[++index] = GetTargetValue(parseValue, FOCAddress.ID_INETG_GAIN);
                isErrorPresent = isErrorPresent ? true : isParseError;
                uiControl = ctrlFOC.txtIDIntegGain.Tag as UIControl;
                uiControl.Value = parseValue;

                // One bad field blocks the whole set, so the drive never gets a partial set of
                // parameters.
                if (isErrorPresent)
                {
                    MotorControlPanel.ShowMessage("Error in scanning values", true);
                    return false;
                }


                // Sends every value at once as byte-swapped counts in table order.
                CANCommAPI.SetData(valsToSend);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Set failed" + e.Message);
                return true;
            }

        }

        /// <summary>
        /// Call back function which to be registered with controller Object.
        /// this function will be called on receiving any can message correspoding to this control.
        /// </summary>
        /// <param name="can_data">Received Canmessage</param>
        /// 
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            // Dispatches on CAN_ID: 7 is status, 0x77 is trace samples, 0x75 is machine constants,
            // and 0x57 is a readback of a single parameter.
            switch (can_data.CAN_ID)
            {
                case 7:
                    {
                        UpdateStatus(can_data);
                        int graphStampCodes = 0;
                        if (!graphFlag)
                        {
                            graphFlag = true;
                            // The graph code is DATA7 as the high byte and DATA6 as the low byte.
                            // Example: DATA7 0x02 and DATA6 0x06 give 0x0206.
                            graphStampCodes = can_data.DATA7;
                            graphStampCodes <<= 8;
                            graphStampCodes |= can_data.DATA6;
                            InitGraphs(graphStampCodes);
                        }
                        break;
                    }
                case 0x77:
                    {

                        #region Speed,Id and Iq Data
                        // Three 16-bit samples, each built from a byte pair with the
                        // higher-numbered byte passed to GetValue first.
                        short val0;
                        GetValue(can_data.DATA1, can_data.DATA0, out val0);

                        short val1;
                        GetValue(can_data.DATA3, can_data.DATA2, out val1);

                        short val2;
                        GetValue(can_data.DATA5, can_data.DATA4, out val2);

                        // Each sample is scaled by the graph in the matching slot. Samples
                        // arriving before InitGraphs has run are scaled by 0.
                        TraceManager.Instance.AddDataToTrace(
                            (float)(val0 * GetGraphScale(graphNames[0])),
                            (float)(val1 * GetGraphScale(graphNames[1])),
                            (float)(val2 * GetGraphScale(graphNames[2])));
                        #endregion
                        break;

                    }
                case 0x75:
                    {
                        // DATA7 tells the two constant frames apart: 11 carries voltageNorm, iMax,
                        // currScale and pP, and 12 carries the rest.
                        if ((can_data.DATA7 == 11) && (can_data.CAN_ID == 0x75))
                        {
                            short data;
                            GetValue(can_data.DATA1, can_data.DATA0, out data);
                            voltageNorm = data;
                            Trace.WriteLine("VoltageNorm = " + voltageNorm.ToString());
                            GetValue(can_data.DATA3, can_data.DATA2, out data);
                            iMax = data;
                            Trace.WriteLine("imax = " + iMax.ToString());
                            GetValue(can_data.DATA5, can_data.DATA4, out data);
                            currScale = data;
                            Trace.WriteLine("currScale = " + currScale.ToString());
                            pP = can_data.DATA6;
                        }
                        else if ((can_data.DATA7 == 12) && (can_data.CAN_ID == 0x75))
                        {
                            // Frame 12 also sets fPWM, cCr and sCr, which the speed, slew and V/F
                            // scales need, so limits and data are requested only after it.
                            voltageScale = can_data.DATA0;
                            cCr = can_data.DATA1;
                            Trace.WriteLine("CCR = " + cCr.ToString());
                            short data;
                            GetValue(can_data.DATA3, can_data.DATA2, out data);
                            fPWM = data;
                            Trace.WriteLine("fPWM = " + fPWM.ToString());
                            GetValue(can_data.DATA5, can_data.DATA4, out data);
                            speedMax = data;
                            Trace.WriteLine("speedmax = " + speedMax.ToString());
                            sCr = can_data.DATA6;
                            Trace.WriteLine("SCR = " + sCr.ToString());
                            // Limits are recalculated, and the current values are then requested,
                            // so readbacks arrive with the scales in place.
                            CalculateMinMax();
                            CANCommAPI.GetData();
                        }
                        break;
                    }
                case 0x57:
                    {
                        // DATA0 holds the parameter address and DATA3/DATA2 its raw value. A
                        // lookup that yields null for the address leaves the frame ignored.
                        FOCAddress cmd = (FOCAddress)can_data.DATA0;
                        short cmdValue;
                        UIControl uiControl = (UIControl)hsControlMap[cmd];

                        if (uiControl != null)
                        {
                            GetValue(can_data.DATA3, can_data.DATA2, out cmdValue);

                            switch (cmd)
                            {
                                case FOCAddress.SPEED_REF:
                                    {
                                        // The sign of the read-back speed reference sets the
                                        // direction radio buttons and CurDirection, and zero
                                        // counts as forward.
                                        int values = Math.Sign(cmdValue);
                                        UpdateDirectionStatus(values);
                                        // The converted speed is truncated to short before its
                                        // absolute value is taken, so the box shows a whole-number
                                        // magnitude.
                                        uiControl.Value = Math.Abs((short)(GetUIValues(cmdValue, cmd)));
                                        ((TextBox)uiControl.SelfControl).Text = Math.Round(uiControl.Value, 0).ToString();
                                        break;
                                    }

                                default:
                                    {
                                        // Other parameters are shown and stored rounded to two
                                        // decimals.
                                        uiControl.Value = (float)Math.Round(GetUIValues(cmdValue, cmd), 2);
                                        ((TextBox)uiControl.SelfControl).Text = Math.Round(GetUIValues(cmdValue, cmd), 2).ToString();
                                        break;
                                    }
                            }
                        }
                        break;
                    }

            }
        }

        
        #region Adjust Graph
        // For "Speed" graph alone
        private float Adjust(double data, string graphName)
        {
            // For the Speed graph only: a magnitude above 500 that lies within 10 below the next
            // multiple of 500 is raised by 0.5 percent. Example: 1495 has remainder 495 and
            // complement 5, giving 1502.475.
            if (graphName.Trim() != "Speed")
                return (float)data;
            int sign = +1;
            double tempData = data;
            if (tempData < 0.0)
            {
                sign = -1;
                tempData = Math.Abs(data);
            }
            if (tempData > 500)
            {
                double remainder = tempData % 500;
                double complement = 500 - remainder;
                //.5 percent drift is used as precision in autorun also
                if (complement <= 10)
                {
                    tempData += (0.5 * tempData) / 100;
                }
            }
            return (float)(tempData * sign);
        }

        //-----------------------------------------------------------
        private float AdjustGraphData(double data)
        {
            int sign = +1;
            double tempData = data;
            // A magnitude at or below 1500 is returned unchanged.
            if (Math.Abs(tempData) > 1500)
            {
                if (data < 0.0)
                {
                    tempData = Math.Abs(data);
                    sign = -1;
                }
                if ((tempData % 500) <= 500)
                {
                    // Rounds the magnitude up to the next multiple of 500. Example: 1600 becomes
                    // 2000, and an exact 2000 becomes 2500.
                    tempData = tempData + 500 - (tempData % 500);
                }
            }
            return (float)tempData * sign;
        }
        #endregion
        /// <summary>
        /// Function called on direction change of this control.
        /// </summary>
        /// <param name="direction"></param>
        public override void DirectionChanged(Direction direction)
        {
            // Nothing is sent or updated while the controller is disconnected.
            if (curController.TgtState != TargetState.DISCONNECT)
            {
                // Any direction other than FORWARD or BACKWARD is treated as backward.
                int data = -1;
                if (direction == Direction.FORWARD)
                {
                    data = 1;
                }
                else if (direction == Direction.BACKWARD)
                {
                    data = -1;
                }
                // Updates the radio buttons and CurDirection before sending, so a later SetParams
                // uses the new sign.
                UpdateDirectionStatus(data);
                // update speedref text box by making this data 
                // negative to reflect speed ref text box with minus
                float parseValue = 0f;
                string userData = ctrlFOC.txtSpeedRef.Text;
                bool isErrorPresent;
                ParseString(userData, out isErrorPresent, out parseValue);
                if (!isErrorPresent)
                {
                    // message to be sent to the motor
                    // (DEC DATA = 48)&DEC DATA = Speed Reference(param for which the direction is to be changed)
                    short valsToSend = GetTargetValue(parseValue * data, FOCAddress.SPEED_REF);
                    // Sent only if the speed box parses. Example: 1500 typed with BACKWARD is sent
                    // as the count for -1500, together with the SPEED_REF address.
                    CANCommAPI.ChangeDirectionCommand(valsToSend, (byte)FOCAddress.SPEED_REF);

                }
                
            }

        }

        /// <summary>
        /// Function to update the current direction.
        /// </summary>
        /// <param name="data"></param>
        private void UpdateDirectionStatus(int data)
        {
            // Negative means backward, and zero or positive means forward.
            if (data < 0)
            {
                parentWin.RadioBackWard.Checked = true;
                CurDirection = Direction.BACKWARD;
            }
            else
            {
                parentWin.RadioForward.Checked = true;
                CurDirection = Direction.FORWARD;
            }
        }
    }
}
