/*
 * Tracks which ADC channel is chosen as the compare-match source in a configuration window and
 * keeps per-channel flags and a refill code in step with that choice. When the compare-match combo
 * box changes, OnControlEvent stores the new selection, has Reset_CompareMatch raise the reset
 * flag of the previously stored channel, raises the set flag of the new one, and then records the
 * new one as the stored channel. On every event it also derives the "ADCchrefill0" code from the
 * stored channel and re-syncs the combo box's enabled state and value from the stored variables.
 */
using System;
using System.Windows.Forms;
using Common;

namespace FendeBex
{
    public class SensorZENNEDEX : CfgWindow
    {
        public SensorZENNEDEX()
        {
            // ModuleName is the caption of the warning box shown when event handling throws.
            ModuleName = typeof(SensorZENNEDEX).Name;
        }

        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            try
            {
                // Only the compare-match combo box changes the selection; any other control skips
                // straight to the refill and combo box sync steps below.
                switch (ctrlName)
                {
                    case "CbCompareMatch":
                        {
                            // The new choice goes into "CompareMatch" right away, but
                            // "CompareMatchVal" still holds the previous choice until the end of
                            // this case, which is what Reset_CompareMatch reads.
                            SetV("CompareMatch", data);
                            Reset_CompareMatch();      // Reseting old one
                            // Raises the set flag of the newly chosen channel, e.g. "Channel 5"
                            // sets "ADC_Ch5_Set" to 1; a channel name not listed here sets no
                            // flag.
                            switch (GetString("CompareMatch"))
                            {
                                case "Channel 0":
                                    SetV("ADC_Ch0_Set", 1);
                                    break;
                                case "Channel 2":
                                    SetV("ADC_Ch2_Set", 1);
                                    break;
                                case "Channel 3":
                                    SetV("ADC_Ch3_Set", 1);
                                    break;
                                case "Channel 4":
                                    SetV("ADC_Ch4_Set", 1);
                                    break;
                                case "Channel 5":
                                    SetV("ADC_Ch5_Set", 1);
                                    break;
                                case "Channel 8":
                                    SetV("ADC_Ch8_Set", 1);
                                    break;
                                case "Channel 9":
                                    SetV("ADC_Ch9_Set", 1);
                                    break;
                                case "Channel 10":
                                    SetV("ADC_Ch10_Set", 1);
                                    break;
                                case "Channel 11":
                                    SetV("ADC_Ch11_Set", 1);
                                    break;
                                case "Channel 13":
                                    SetV("ADC_Ch13_Set", 1);
                                    break;
                                case "Channel 15":
                                    SetV("ADC_Ch15_Set", 1);
                                    break;
                                default:
                                    break;
                            }
                            // This has to come after Reset_CompareMatch, or the reset would hit
                            // the new channel instead of the old one.
                            SetV("CompareMatchVal", data);           // for setting backup channel only
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                // Runs on every control event, not only combo box changes. The code is "0xA"
                // followed by the channel number as one hex digit, e.g. "Channel 11" gives "0xAB"
                // and "Channel 13" gives "0xAD". An unlisted name leaves "ADCchrefill0" at its
                // previous value.
                switch (GetString("CompareMatchVal"))
                {
                    case "Channel 0":
                        SetV("ADCchrefill0", "0xA0");
                        break;
                    case "Channel 2":
                        SetV("ADCchrefill0", "0xA2");
                        break;
                    case "Channel 3":
                        SetV("ADCchrefill0", "0xA3");
                        break;
                    case "Channel 4":
                        SetV("ADCchrefill0", "0xA4");
                        break;
                    case "Channel 5":
                        SetV("ADCchrefill0", "0xA5");
                        break;
                    case "Channel 8":
                        SetV("ADCchrefill0", "0xA8");
                        break;
                    case "Channel 9":
                        SetV("ADCchrefill0", "0xA9");
                        break;
                    case "Channel 10":
                        SetV("ADCchrefill0", "0xAA");
                        break;
                    case "Channel 11":
                        SetV("ADCchrefill0", "0xAB");
                        break;
                    case "Channel 13":
                        SetV("ADCchrefill0", "0xAD");
                        break;
                    case "Channel 15":
                        SetV("ADCchrefill0", "0xAF");
                        break;
                    default:
                        break;
                }
                // The combo box is enabled only while "CMEnable" equals 1, and its shown value is
                // reset from the stored selection after each event.
                ComboBox("CbCompareMatch").Enabled = (GetInt("CMEnable") == 1);
                ComboBox("CbCompareMatch").Value = GetString("CompareMatch");
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is shown as a warning and not passed on, so
                // later steps in the try block are skipped for that event.
                MessageBox.Show(ex.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            // The result is an empty string whether or not handling succeeded.
            return "";
        }

        public override void PutVar(string varName)
        {

        }

        /// <summary>
        /// Raises the reset flag of the channel stored in "CompareMatchVal", e.g. a stored "Channel
        /// 2" sets "ADC_Ch2_Reset" to "True". It has to be called before "CompareMatchVal" is
        /// overwritten. When nothing is stored yet or the name is unlisted, no flag is touched.
        /// </summary>
        private void Reset_CompareMatch()
        {
            switch (GetString("CompareMatchVal"))
            {
                case "Channel 0":
                    SetV("ADC_Ch0_Reset", "True");
                    break;
                case "Channel 2":
                    SetV("ADC_Ch2_Reset", "True");
                    break;
                case "Channel 3":
                    SetV("ADC_Ch3_Reset", "True");
                    break;
                case "Channel 4":
                    SetV("ADC_Ch4_Reset", "True");
                    break;
                case "Channel 5":
                    SetV("ADC_Ch5_Reset", "True");
                    break;
                case "Channel 8":
                    SetV("ADC_Ch8_Reset", "True");
                    break;
                case "Channel 9":
                    SetV("ADC_Ch9_Reset", "True");
                    break;
                case "Channel 10":
                    SetV("ADC_Ch10_Reset", "True");
                    break;
                case "Channel 11":
                    SetV("ADC_Ch11_Reset", "True");
                    break;
                case "Channel 13":
                    SetV("ADC_Ch13_Reset", "True");
                    break;
                case "Channel 15":
                    SetV("ADC_Ch15_Reset", "True");
                    break;
                default:
                    break;
            }
        }
    }
}
