/*
 * Converts the sensorless start-up parameters of a 16-bit controller between numbers typed in the
 * panel and byte-swapped 16-bit words carried in CAN frames. CallBackFunction first receives two
 * 0x75 frames of drive constants, from which CalculateMinMax sets input ranges. Each later 0x57
 * frame carries one parameter, whose scale is recomputed by GetScaleValue and decoded by
 * GetUIValues into its text box. For sending, InitSensorLess and SetSensorLessParams fill parallel
 * address and value arrays, and GetTargetValue encodes each value. Initialize must run first,
 * because the other methods look up the controls it registers in hsControlMap.
 */
using System;
using System.Windows.Forms;

namespace CANControlPanel.UserControls._16Bit
{
    public abstract class Strategy16Bit : BCStrategy
    {
        /// <summary>
        /// Parameter addresses. DATA0 of a 0x57 frame is cast to this enum, and InitSensorLess
        /// writes the same numbers.
        /// </summary>
        protected enum SensorLessParamAddress : byte
        {
            START_FREQ = 0x12,//StartFrequency
            BEMF_CHECK_FREQ = 0x08,//BemfCheckingFrequency
            BEMF_END_FREQ = 0x0A,//BemfEndFrequency
            VOLTAGE_INCR = 0x0E,//VoltageIncrePerSec
            FREQ_INCR = 0x0C,//FrequencyIncrPerSec
            START_DUTY_CYCLE = 0x10,//StartDutyCicle
            CURRENT_REF = 0x3F,// PIReference
            SPEED_REFERENCE = 0x90,// SpeedReference
            DIRECTION = 0x06
        }

        /// <summary>
        /// Returns the Scale of the control registered for the address, or 1 when none is
        /// registered.
        /// </summary>
        private float GetScaling(SensorLessParamAddress address)
        {
            float fScale = 1;
            if (hsControlMap.ContainsKey(address))
            {
                fScale = ((UIControl)hsControlMap[address]).Scale;
            }
            return fScale;
        }

        /// <summary>
        /// Reads a number typed by the user. The 16-bit strategies AND this flag over all fields, so
        /// it is true when the text holds a number (the base class's flag means an error).
        /// </summary>
        protected static void ParseString(string data, out bool parsed, out float value)
        {
            parsed = float.TryParse(data, out value);
        }

        /// <summary>
        /// Returns null here, but the sensorless methods dereference it without a check, so a
        /// derived class has to return its parameter frame.
        /// </summary>
        protected virtual SensorLessParams SensorLessFrame
        {
            get { return null; }
        }

        /// <summary>
        /// UpdateStatus writes indexes 0 to 8, so the array returned must hold at least nine text
        /// boxes.
        /// </summary>
        protected override TextBox[] StatusWordTexts
        {
            get { return null; }
        }

        public Strategy16Bit(SensorType sensorType, Ramp rampParam)
            : base(sensorType, rampParam)
        {

        }

        /// <summary>
        /// Fills data from indx onward. The direction word comes first; in sensorless mode the six
        /// fields follow in the same order InitSensorLess writes their addresses, so the array
        /// needs indx + 7 slots. Each typed value is also stored on its UIControl, even when it
        /// failed to parse, in which case the stored value is 0.
        /// </summary>
        protected bool SetSensorLessParams(short[] data, short indx)
        {
            UIControl uiControl = null;
            bool retVal = true;

            // Forward is 0 and backward is 8, byte-swapped to 0x0800, the same encoding
            // DirectionChanged uses.
            data[indx] = parentWin.RadioForward.Checked ? (short)0
                         : SwitchMSBs(8);

            if (sensorType == SensorType.SensorLess)
            {
                string temp = "";
                bool isValidData = true;
                float value = 0;

                temp = SensorLessFrame.TxtStartFreq.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.START_FREQ);
                // Once any field fails to parse, isValidData stays false, but later fields are
                // still parsed and written.
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtStartFreq.Tag as UIControl;
                uiControl.Value = value;

                temp = SensorLessFrame.TxtBemfCheckFreq.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.BEMF_CHECK_FREQ);
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtBemfCheckFreq.Tag as UIControl;
                uiControl.Value = value;

                temp = SensorLessFrame.TxtBemfEndFreq.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.BEMF_END_FREQ);
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtBemfEndFreq.Tag as UIControl;
                uiControl.Value = value;

                temp = SensorLessFrame.TxtVoltageIncr.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.VOLTAGE_INCR);
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtVoltageIncr.Tag as UIControl;
                uiControl.Value = value;

                temp = SensorLessFrame.TxtFreqIncr.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.FREQ_INCR);
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtFreqIncr.Tag as UIControl;
                uiControl.Value = value;

                temp = SensorLessFrame.TxtStartDC.Text.Trim();
                Strategy16Bit.ParseString(temp, out retVal, out value);
                data[++indx] = GetTargetValue(value, SensorLessParamAddress.START_DUTY_CYCLE);
                isValidData = (!isValidData) ? false : retVal;
                uiControl = SensorLessFrame.TxtStartDC.Tag as UIControl;
                uiControl.Value = value;

                // In Hall mode this line is skipped and retVal keeps its initial true, since only
                // the direction word is written.
                retVal = isValidData;
            }

            // Returns whether every parsed field was valid; isValidData gathers all fields
            // in sensorless mode.
            return retVal;
        }

        /// <summary>
        /// Writes the command addresses that pair with the values SetSensorLessParams writes at the
        /// same indexes. In Hall mode only the direction address is written.
        /// </summary>
        protected void InitSensorLess(byte[] data, short indx)
        {
            data[indx] = 0x06; //CmdAddress:Direction   
            
            if (sensorType == SensorType.SensorLess)
            {
                data[++indx] = 0x12;//CmdAddress:StartFrequency
                data[++indx] = 0x08;//CmdAddress:BemfCheckingFrequency                
                data[++indx] = 0x0A;//CmdAddress:BemfEndFrequency
                data[++indx] = 0x0E;//CmdAddress:VoltageIncrePerSec
                data[++indx] = 0x0C;//CmdAddress:FreqIncrPerSec
                data[++indx] = 0x10;//CmdAddress:StartDutyCycle  
            }
        }

        /// <summary>
        /// Encodes a typed value as a device word by reversing the decoding in GetUIValues, then
        /// swaps its bytes. Example for START_FREQ with fPWM 20000: the scale is 128 / 20000 =
        /// 0.0064, so 10 becomes 1562 (1562.5 truncated), which is 0x061A and is sent as 0x1A06.
        /// </summary>
        protected short GetTargetValue(float data, SensorLessParamAddress param)
        {
            short targetValue = 0;
            UIControl uiControl = (UIControl)hsControlMap[param];

            switch (param)
            {
                //PrepareData:SensorLessParam
                case SensorLessParamAddress.START_FREQ:
                case SensorLessParamAddress.BEMF_CHECK_FREQ:
                case SensorLessParamAddress.BEMF_END_FREQ:
                    targetValue = (short)(data / uiControl.Scale);
                    break;

                case SensorLessParamAddress.VOLTAGE_INCR:
                    // The relation is inverse: a larger increment gives a smaller word, and
                    // GetUIValues recovers the value as scale divided by the word.
                    targetValue = (short)((1 / data) * uiControl.Scale);
                    break;

                case SensorLessParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        // Exponential ramp: word = scale / sqrt(value), with scale sqrt(4 * fPWM).
                        // For fPWM 20000 the scale is about 282.84, so a typed 100 becomes 28.
                        // Read back, (282.84 / 28) squared is about 102.04, floored to 102, so the
                        // shown value can drift from the typed one.
                        targetValue = (short)((uiControl.Scale) / Math.Sqrt(data));
                    }
                    else
                    {
                        targetValue = (short)((uiControl.Scale) / data);
                    }
                    break;


                case SensorLessParamAddress.START_DUTY_CYCLE:
                    targetValue = (short)(data / uiControl.Scale);
                    break;
            }
            // The bytes are swapped before the word goes into the frame.
            return SwitchMSBs(targetValue);
        }

        
        /// <summary>
        /// Each scale is derived from the drive constants sent in the 0x75 frames, so until both
        /// frames have arrived the results rest on fields still at 0.
        /// </summary>
        protected float GetScaleValue(SensorLessParamAddress param)
        {
            float scale = 0f;
            switch (param)
            {
                //callback:UpdateConfigParamaters
                case SensorLessParamAddress.START_FREQ:
                case SensorLessParamAddress.BEMF_CHECK_FREQ:
                case SensorLessParamAddress.BEMF_END_FREQ:
                    // 128 / fPWM, so fPWM 20000 gives 0.0064 per unit of the word.
                    scale = (float)(2 * Math.Pow(2, 6) / fPWM);
                    break;

                case SensorLessParamAddress.VOLTAGE_INCR:
                    // vDC * fPWM / pwmCount / 10. For example, 48, 20000 and 1000 give 96.
                    scale = (float)((vDC * fPWM) / pwmCount / 10);
                    break;

                case SensorLessParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        scale = (float)(Math.Sqrt(4 * fPWM));
                    }
                    else
                    {
                        // Linear ramp: a fixed scale of 128.
                        scale = (float)(Math.Pow(2, 7));
                    }
                    break;

                case SensorLessParamAddress.START_DUTY_CYCLE:
                    // 100 / pwmCount, so a count of 1000 gives 0.1, and a word of 500 reads as 50.
                    scale = (float)((1 / pwmCount) * Math.Pow(10, 2));
                    break;

                case SensorLessParamAddress.SPEED_REFERENCE:
                    // The larger of 6600 / pwmCount and speedScale. With pwmCount 1000 and
                    // speedScale 10 the result is 10, since 6.6 is smaller.
                    scale = (float)((6600 / pwmCount < speedScale) ? speedScale : 6600 / pwmCount);
                    break;

                case SensorLessParamAddress.CURRENT_REF:
                    // iMax / 1024 / 8 / currScale.
                    scale = (float)((iMax / Math.Pow(2, 10)) / Math.Pow(2, 3) / currScale);
                    break;


            }
            Console.WriteLine(scale.ToString());
            return scale;
        }

        /// <summary>
        /// Decodes a received word into the value shown to the user, using a scale from
        /// GetScaleValue. Addresses not listed are returned unchanged.
        /// </summary>
        protected float GetUIValues(short data, float scale, SensorLessParamAddress param) //UpdateParameters
        {
            switch (param)
            {
                case SensorLessParamAddress.VOLTAGE_INCR:
                    return (float)((1d / data) * scale); 

                case SensorLessParamAddress.FREQ_INCR:
                    if (ramp == Ramp.Exponential)
                    {
                        // Squared and floored, undoing the exponential encoding in GetTargetValue.
                        return (float)Math.Floor(Math.Pow((1d / data) * scale, 2));
                    }
                    else
                    {
                        return (float)Math.Floor((double)((1d / data) * scale));
                    }
                       
                case SensorLessParamAddress.BEMF_CHECK_FREQ:
                case SensorLessParamAddress.BEMF_END_FREQ:
                case SensorLessParamAddress.START_FREQ:
                    return (float)Math.Round((double)(data * scale));

                case SensorLessParamAddress.START_DUTY_CYCLE:
                    return (float)Math.Round((double)(data * scale));

                case SensorLessParamAddress.SPEED_REFERENCE:
                     // The speed is shown as negative when the backward radio button is checked.
                     return (float)(data * scale * GetDirectionSign());          
                    
                case SensorLessParamAddress.CURRENT_REF:
                    return data * scale;

                default:
                    return data;
            }
        }

        /// <summary>
        /// Sets input ranges from the drive constants, so it runs after the second 0x75 frame, when
        /// fPWM, pwmCount, vDC and pP have all been received.
        /// </summary>
        protected void CalculateMinMax()
        {
            UIControl uic = null;

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.START_FREQ]);
            if (uic != null)
            {
                uic.MinValue = 0;
                // The start frequency may reach ten times pP, for example 40 when pP is 4.
                uic.MaxValue = (float)(10 * pP);
            }

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.BEMF_CHECK_FREQ]);
            if (uic != null)
            {
                uic.MinValue = 0;
                uic.MaxValue = 100;
            }

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.BEMF_END_FREQ]);
            if (uic != null)
            {
                uic.MinValue = 0;
                uic.MaxValue = 100;
            }

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.START_DUTY_CYCLE]);
            if (uic != null)
            {
                uic.MinValue = 0;
                uic.MaxValue = 100;
            }

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.VOLTAGE_INCR]);
            if (uic != null)
            {
                uic.MinValue = (float)0.00306;
                // This equals the VOLTAGE_INCR scale, which is the value a word of 1 decodes to.
                uic.MaxValue = (float)((vDC * fPWM) / pwmCount / 10);
            }

            uic = ((UIControl)hsControlMap[SensorLessParamAddress.FREQ_INCR]);
            if (uic != null)
            {
                if (ramp == Ramp.Linear)
                {
                    uic.MinValue = (float)0.00196;
                    uic.MaxValue = (float)Math.Pow(2, 6);
                }
                else
                {
                    // Exponential ramp: the minimum is fPWM / 2^29 rounded to five places (0.00004
                    // for 20000), and the maximum is 2 * fPWM capped at 30000.
                    uic.MinValue = (float)Math.Round(fPWM / (Math.Pow(2, 29)), 5);
                    uic.MaxValue = (2 * fPWM > 30000) ? (float)30000 : (float)(2 * fPWM);
                }
            }
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit word: 0x1234 becomes 0x3412, and 8 becomes 0x0800. The
        /// high byte is masked after the right shift, so sign bits do not spread; -1 stays -1.
        /// </summary>
        protected short SwitchMSBs(short resData)
        {
            Int16 tempRes = 0;
            tempRes = (Int16)((resData << 8) & 0xFF00);
            resData = (short)(tempRes + ((resData >> 8) & 0xFF));
            return resData;
        }

        /// <summary>
        /// Shows a status frame: DATA5/DATA4 hold the speed, DATA3/DATA2 an enabled-parameter code,
        /// and DATA0 the status bits described by the BCStrategy tooltip. The target state and trap
        /// flag are then passed to the trace manager and the controller.
        /// </summary>
        protected void UpdateStatus(CAN_DATA_FRAME can_data)
        {

            int stateValue = can_data.DATA4;
            Int16 scaleValue = 0;
            GetValue(can_data.DATA5, can_data.DATA4, out scaleValue);
            StatusWordTexts[0].Text = 
                ((GetDirectionSign() * scaleValue) 
                * GetScaleValue(SensorLessParamAddress.SPEED_REFERENCE)).ToString();

            stateValue = can_data.DATA3;
            // DATA3 is the high byte, so DATA3 0x01 and DATA2 0x02 give 0x0102.
            stateValue <<= 8;
            stateValue |= can_data.DATA2;

            TraceManager.Instance.ParameterEnabledCode = stateValue;

            stateValue = can_data.DATA0;

            // Starts at STOP. Bit 1 is tested after bit 0, so when both are set the result is
            // START, and with neither set the state stays STOP.
            TargetState tgtState = TargetState.STOP;
            CTrapHandled ctrapHandled = CTrapHandled.YES;

            if ((stateValue & 0x01) != 0)
            {
                tgtState = TargetState.STOP;
            }
            StatusWordTexts[1].Text = ((stateValue & 0x01) == 0) ? "0" : "1";

            if ((stateValue & 0x02) != 0)
            {
                tgtState = TargetState.START;
            }
            StatusWordTexts[2].Text = ((stateValue & 0x02) == 0) ? "0" : "1";

            StatusWordTexts[3].Text = ((stateValue & 0x04) == 0) ? "0" : "1";

            // When bit 3 (Trap) is set, the trap is reported as not handled.
            if ((stateValue & 0x08) != 0)
            {
                ctrapHandled = CTrapHandled.NO;
            }

            StatusWordTexts[4].Text = ((stateValue & 0x08) == 0) ? "0" : "1";

            StatusWordTexts[5].Text = ((stateValue & 0x10) == 0) ? "0" : "1";

            StatusWordTexts[6].Text = ((stateValue & 0x20) == 0) ? "0" : "1";

            // Index 0 holds the speed, so bit n is shown at index n + 1. Bits 6 and 7 are shown as
            // X.
            StatusWordTexts[7].Text = "X";
            StatusWordTexts[8].Text = "X";
            TraceManager.Instance.InitThreads(tgtState);
            curController.StateChanged(tgtState, ctrapHandled);
        }

        /// <summary>
        /// Clears and enables the six sensorless text boxes and registers one UIControl per
        /// address, each with a starting scale of 2.0 until a 0x57 frame replaces it. Each text
        /// box's Tag points back to its UIControl, which SetSensorLessParams reads through it. Add
        /// throws on a key already present, so the map must not yet hold these addresses.
        /// </summary>
        public override bool Initialize(object init)
        {
            SensorLessFrame.TxtStartFreq.Clear();
            SensorLessFrame.TxtStartFreq.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.START_FREQ,
                new UIControl("", SensorLessFrame.TxtStartFreq, SensorLessFrame.lblStartFreq, 2.0f, 3)
            );
            SensorLessFrame.TxtStartFreq.Tag =
                hsControlMap[SensorLessParamAddress.START_FREQ];

            SensorLessFrame.TxtBemfCheckFreq.Clear();
            SensorLessFrame.TxtBemfCheckFreq.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.BEMF_CHECK_FREQ,
                new UIControl("", SensorLessFrame.TxtBemfCheckFreq, SensorLessFrame.lblBefmCheckFreq, 2.0f, 4)
            );
            SensorLessFrame.TxtBemfCheckFreq.Tag =
                hsControlMap[SensorLessParamAddress.BEMF_CHECK_FREQ];

            SensorLessFrame.TxtBemfEndFreq.Clear();
            SensorLessFrame.TxtBemfEndFreq.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.BEMF_END_FREQ,
                new UIControl("", SensorLessFrame.TxtBemfEndFreq, SensorLessFrame.lblBemfEndFreq, 2.0f, 5)
            );
            SensorLessFrame.TxtBemfEndFreq.Tag =
                hsControlMap[SensorLessParamAddress.BEMF_END_FREQ];

            SensorLessFrame.TxtVoltageIncr.Clear();
            SensorLessFrame.TxtVoltageIncr.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.VOLTAGE_INCR,
                new UIControl("", SensorLessFrame.TxtVoltageIncr, SensorLessFrame.lblVoltageIncr, 2.0f, 6)
            );
            SensorLessFrame.TxtVoltageIncr.Tag =
                hsControlMap[SensorLessParamAddress.VOLTAGE_INCR];

            SensorLessFrame.TxtFreqIncr.Clear();
            SensorLessFrame.TxtFreqIncr.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.FREQ_INCR,
                new UIControl("", SensorLessFrame.TxtFreqIncr, SensorLessFrame.lblFreqIncr, 2.0f, 7)
            );
            SensorLessFrame.TxtFreqIncr.Tag =
                hsControlMap[SensorLessParamAddress.FREQ_INCR];

            SensorLessFrame.TxtStartDC.Clear();
            SensorLessFrame.TxtStartDC.Enabled = true;
            hsControlMap.Add
            (
                SensorLessParamAddress.START_DUTY_CYCLE,
                new UIControl("", SensorLessFrame.TxtStartDC, SensorLessFrame.lblStartDC, 2.0f, 8)
            );
            SensorLessFrame.TxtStartDC.Tag =
                hsControlMap[SensorLessParamAddress.START_DUTY_CYCLE];
            return true;
        }



        /// <summary>
        /// Sends the direction to address 6 (DIRECTION) unless the controller is disconnected.
        /// Forward is 0 and backward is 8, byte-swapped; any other direction leaves -1, which swaps
        /// to itself.
        /// </summary>
        public override void DirectionChanged(Direction direction)
        {
            if (curController.TgtState == TargetState.DISCONNECT)
            {
                return;
            }

            short directionCmd = -1;
            if (direction == Direction.FORWARD)
            {
                directionCmd = 0;
            }
            else if (direction == Direction.BACKWARD)
            {
                directionCmd = 8;
            }
            CANCommAPI.ChangeDirectionCommand(SwitchMSBs(directionCmd), 6);
        }

        /// <summary>
        /// Returns -1 when the backward radio button is checked and 1 otherwise.
        /// </summary>
        protected int GetDirectionSign()
        {
            return (parentWin.RadioBackWard.Checked) ? -1 : 1;
        }

        /// <summary>
        /// Dispatches on CAN ID and, for 0x75, on DATA7. Type 11 carries vDC, iMax, currScale and
        /// pP. Type 12 carries pwmCount, fPWM, motorSpeedMax and speedScale; only after it are the
        /// ranges computed and GetData called, so type 11 must arrive first for the ranges to use
        /// current values. A 0x57 frame carries one parameter: DATA0 is its address and DATA3/DATA2
        /// its value.
        /// </summary>
        public override void CallBackFunction(CAN_DATA_FRAME can_data)
        {
            if (can_data.DATA7 == 11 && can_data.CAN_ID == 0x75)
            {
                Int16 resValue;
                GetValue(can_data.DATA1, can_data.DATA0, out resValue);
                vDC = resValue;

                GetValue(can_data.DATA3, can_data.DATA2, out resValue);
                iMax = resValue;

                GetValue(can_data.DATA5, can_data.DATA4, out resValue);
                currScale = resValue;

                pP = (double)can_data.DATA6;
            }
            else if (can_data.DATA7 == 12 && can_data.CAN_ID == 0x75)
            {
                Int16 resValue;
                GetValue(can_data.DATA1, can_data.DATA0, out resValue);
                pwmCount = resValue;

                GetValue(can_data.DATA3, can_data.DATA2, out resValue);
                fPWM = resValue;

                GetValue(can_data.DATA5, can_data.DATA4, out resValue);
                motorSpeedMax = resValue;

                speedScale = (double)can_data.DATA6;

                CalculateMinMax();
                CANCommAPI.GetData();
            }
            else if (can_data.CAN_ID == 0x57)
            {
                SensorLessParamAddress addr = (SensorLessParamAddress)can_data.DATA0;
                Int16 resValue;
                UIControl uc = (UIControl)hsControlMap[addr];
                if (uc != null)
                {
                    GetValue(can_data.DATA3, can_data.DATA2, out resValue);
                    // The scale is refreshed from the current drive constants before each decode,
                    // replacing the 2.0 set in Initialize.
                    uc.Scale = GetScaleValue(addr);
                    if (hsControlMap.ContainsKey(addr))
                    {
                        switch (addr)
                        {
                            case SensorLessParamAddress.VOLTAGE_INCR:
                                uc.Value = GetUIValues(resValue, uc.Scale, SensorLessParamAddress.VOLTAGE_INCR);
                                ((TextBox)uc.SelfControl).Text = string.Format("{0:0.00}", uc.Value);
                                uc.GotIntact = true;
                                break;

                            case SensorLessParamAddress.START_DUTY_CYCLE:
                                uc.Value = GetUIValues(resValue, uc.Scale, SensorLessParamAddress.START_DUTY_CYCLE);
                                ((TextBox)uc.SelfControl).Text = uc.Value.ToString();
                                uc.GotIntact = true;
                                break;

                            // Decoded here rather than through GetUIValues: the same formulas but
                            // without flooring, shown to two decimals. The linear case uses 128
                            // directly.
                            case SensorLessParamAddress.FREQ_INCR:
                                if (ramp == Ramp.Exponential)
                                {
                                    uc.Value = (float)Math.Pow((1d / resValue) * uc.Scale, 2);
                                }
                                else
                                {
                                    uc.Value = (float)((1d / resValue) * Math.Pow(2, 7));
                                }
                                ((TextBox)uc.SelfControl).Text = string.Format("{0:0.00}", uc.Value);
                                uc.GotIntact = true;
                                break;

                            case SensorLessParamAddress.BEMF_CHECK_FREQ:
                            case SensorLessParamAddress.BEMF_END_FREQ:
                            case SensorLessParamAddress.START_FREQ:
                                // All three frequencies share one formula, so START_FREQ is passed
                                // for each of them.
                                uc.Value = GetUIValues(resValue, uc.Scale, SensorLessParamAddress.START_FREQ);
                                ((TextBox)uc.SelfControl).Text = uc.Value.ToString();
                                uc.GotIntact = true;
                                break;

                            // For the speed reference, GotIntact is not set and the decoded value
                            // is not kept in uc.Value.
                            case SensorLessParamAddress.SPEED_REFERENCE:
                                ((TextBox)uc.SelfControl).Text = GetUIValues(resValue, uc.Scale, SensorLessParamAddress.SPEED_REFERENCE).ToString();
                                break;


                        }
                    }
                }

                // Initialize registers no control for DIRECTION, so it is handled here: a value of
                // 8 checks backward, and anything else checks forward.
                if (addr == SensorLessParamAddress.DIRECTION)
                {
                    GetValue(can_data.DATA3, can_data.DATA2, out resValue);
                    if (resValue == 8)
                    {
                        parentWin.RadioBackWard.Checked = true;
                    }
                    else
                    {
                        parentWin.RadioForward.Checked = true;
                    }
                }
            }
        }
    }
}
