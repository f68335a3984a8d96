/*
 * Keeps a sensor page's channel choices consistent: one compare-match channel and two auxiliary
 * channels from Channel 0 to 3, and a period-match channel from Channel 4 to 7. Every control
 * event goes through OnControlEvent, which stores the new choice and flags the previously applied
 * channel with an ADC_ChN_Reset value. It then tags the new channel with an ADC_ChN_Set code (0
 * compare, 3 auxiliary 1, 2 auxiliary 2, 1 period match) and rebuilds the auxiliary lists so no
 * channel is offered twice. Each choice lives under two keys: the plain key holds the value being
 * applied and its Val key the last applied one, which the Reset helpers read. A Val key may
 * therefore only be overwritten after the resets have run. After every event the handler
 * recomputes the ADCchrefill strings and pushes the stored values back into the combo boxes.
 */
using System;
using System.Windows.Forms;
using Common;

namespace FendeBex
{
    /// <summary>
    /// Configuration window whose variables are read and written through the base class's
    /// GetString, GetInt and SetV, and whose combo boxes are reached by name through ComboBox.
    /// </summary>
    public class SensorZENNEDEX : CfgWindow
    {
        /// <summary>
        /// Only names the module; the base constructor does the rest of the setup.
        /// </summary>
        public SensorZENNEDEX()
            : base()
        {
            // ModuleName is also used as the caption of the warning box shown when an event
            // handler throws.
            ModuleName = "SensorZENNEDEX";
        }

        /// <summary>
        /// Handles every control change on the page: ctrlName picks the branch and data is the
        /// newly selected item, which is stored as it is. A name matching no case skips the first
        /// switch but still runs the refill, enable and redraw steps below, so any call refreshes
        /// the page. The method always returns an empty string, and a failure is shown in a warning
        /// box instead of being thrown.
        /// </summary>
        public override string OnControlEvent(string ctrlName, string pageName, string eventType, object data)
        {
            try
            {
                // Each branch follows the same order: store the new value, reset the old channel,
                // set the new channel's code, then record the new value in the Val key.
                switch (ctrlName)
                {
                    case "CbCompareMatch":
                        // The new choice is stored first so the switch below can read it.
                        // CompareMatchVal stays on the old channel until the end of this case so
                        // Reset_CompareMatch can clear it.
                        SetV("CompareMatch", data);
                        // Flags the previously applied compare channel for reset before any new
                        // Set code is written. If the new layout reuses that channel, its Set code
                        // is written later and wins.
                        Reset_CompareMatch();
                        switch (GetString("CompareMatch"))
                        {
                            // Each case offers auxiliary 1 the three channels other than the
                            // compare channel, and auxiliary 2 the two left after the default
                            // auxiliary 1. The lowest free channels become the defaults. For
                            // example, compare Channel 0 gives auxiliary 1 = Channel 1 with code 3
                            // and auxiliary 2 = Channel 2 with code 2, while Channel 0 gets code
                            // 0.
                            case "Channel 0":
                                {
                                    ComboBox("CbAuxiliary1").ClearItems();
                                    ComboBox("CbAuxiliary2").ClearItems();

                                    ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");

                                    // These read Auxiliary1Val and Auxiliary2Val, which still hold
                                    // the old choices here. They must run before those keys are
                                    // overwritten a few lines down.
                                    Reset_Auxiliary1();
                                    Reset_Auxiliary2();

                                    SetV("ADC_Ch0_Set", 0);
                                    SetV("ADC_Ch1_Set", 3);
                                    SetV("ADC_Ch2_Set", 2);

                                    // Both the plain and the Val keys are written, because a
                                    // compare change fully applies the new auxiliary defaults.
                                    SetV("Auxiliary1", "Channel 1");
                                    SetV("Auxiliary1Val", "Channel 1");
                                    SetV("Auxiliary2", "Channel 2");
                                    SetV("Auxiliary2Val", "Channel 2");
                                    break;
                                }
                            case "Channel 1":
                                {
                                    ComboBox("CbAuxiliary1").ClearItems();
                                    ComboBox("CbAuxiliary2").ClearItems();

                                    ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");

                                    Reset_Auxiliary1();
                                    Reset_Auxiliary2();

                                    SetV("ADC_Ch1_Set", 0);
                                    SetV("ADC_Ch0_Set", 3);
                                    SetV("ADC_Ch2_Set", 2);

                                    SetV("Auxiliary1", "Channel 0");
                                    SetV("Auxiliary1Val", "Channel 0");
                                    SetV("Auxiliary2", "Channel 2");
                                    SetV("Auxiliary2Val", "Channel 2");
                                    break;
                                }
                            case "Channel 2":
                                {
                                    ComboBox("CbAuxiliary1").ClearItems();
                                    ComboBox("CbAuxiliary2").ClearItems();

                                    ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");

                                    Reset_Auxiliary1();
                                    Reset_Auxiliary2();

                                    SetV("ADC_Ch2_Set", 0);
                                    SetV("ADC_Ch0_Set", 3);
                                    SetV("ADC_Ch1_Set", 2);

                                    SetV("Auxiliary1", "Channel 0");
                                    SetV("Auxiliary1Val", "Channel 0");
                                    SetV("Auxiliary2", "Channel 1");
                                    SetV("Auxiliary2Val", "Channel 1");
                                    break;
                                }
                            case "Channel 3":
                                {
                                    ComboBox("CbAuxiliary1").ClearItems();
                                    ComboBox("CbAuxiliary2").ClearItems();

                                    ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary1").AddItem("Channel 2");

                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");

                                    Reset_Auxiliary1();
                                    Reset_Auxiliary2();

                                    // For compare Channel 3 the defaults are Channel 0 and Channel
                                    // 1, so Channel 2 gets no Set code here, though it may carry a
                                    // Reset flag from the calls above.
                                    SetV("ADC_Ch3_Set", 0);
                                    SetV("ADC_Ch0_Set", 3);
                                    SetV("ADC_Ch1_Set", 2);

                                    SetV("Auxiliary1", "Channel 0");
                                    SetV("Auxiliary1Val", "Channel 0");
                                    SetV("Auxiliary2", "Channel 1");
                                    SetV("Auxiliary2Val", "Channel 1");
                                    break;
                                }
                        }
                        // Only now is the new compare channel recorded as applied; the next
                        // compare change resets it through this key.
                        SetV("CompareMatchVal", data);
                        break;
                    // The period-match branch only touches Channel 4 to 7, which none of the
                    // compare or auxiliary branches write, so it runs independently of them.
                    case "CbPeriodMatch":
                        SetV("PeriodMatch", data);
                        // Reads PeriodMatchVal, the previously applied period channel, to flag it
                        // for reset. A value outside Channel 4 to 7 resets nothing.
                        switch (GetString("PeriodMatchVal"))
                        {
                            case "Channel 4":
                                {
                                    SetV("ADC_Ch4_Reset", "true");
                                    break;
                                }
                            case "Channel 5":
                                {
                                    SetV("ADC_Ch5_Reset", "true");
                                    break;
                                }
                            case "Channel 6":
                                {
                                    SetV("ADC_Ch6_Reset", "true");
                                    break;
                                }
                            case "Channel 7":
                                {
                                    SetV("ADC_Ch7_Reset", "true");
                                    break;
                                }
                        }
                        // The new period channel gets Set code 1; a value outside Channel 4 to 7
                        // sets nothing.
                        switch (GetString("PeriodMatch"))
                        {
                            case "Channel 4":
                                {
                                    SetV("ADC_Ch4_Set", 1);
                                    break;
                                }
                            case "Channel 5":
                                {
                                    SetV("ADC_Ch5_Set", 1);
                                    break;
                                }
                            case "Channel 6":
                                {
                                    SetV("ADC_Ch6_Set", 1);
                                    break;
                                }
                            case "Channel 7":
                                {
                                    SetV("ADC_Ch7_Set", 1);
                                    break;
                                }
                        }
                        // Recorded after both switches so the next period change resets this
                        // channel.
                        SetV("PeriodMatchVal", data);
                        break;
                    // An auxiliary 1 change reassigns auxiliary 2 too, so both old auxiliary
                    // channels are reset before anything new is set.
                    case "CbAuxiliary1":
                        SetV("Auxiliary1", data);
                        Reset_Auxiliary1();
                        Reset_Auxiliary2();
                        // The new auxiliary 1 channel gets Set code 3. Because the resets above
                        // already ran, this code stands even if the channel was the old auxiliary
                        // 2.
                        switch (GetString("Auxiliary1"))
                        {
                            case "Channel 0":
                                {
                                    SetV("ADC_Ch0_Set", 3);
                                    break;
                                }
                            case "Channel 1":
                                {
                                    SetV("ADC_Ch1_Set", 3);
                                    break;
                                }
                            case "Channel 2":
                                {
                                    SetV("ADC_Ch2_Set", 3);
                                    break;
                                }
                            case "Channel 3":
                                {
                                    SetV("ADC_Ch3_Set", 3);
                                    break;
                                }
                        }

                        SetV("Auxiliary1Val", data);
                        // Set_Auxiliary12 only adds items, so the auxiliary 2 list has to be
                        // emptied first or the old entries would remain.
                        ComboBox("CbAuxiliary2").ClearItems();
                        // Chooses the new auxiliary 2 list and default from CompareMatch and the
                        // new Auxiliary1, updating Auxiliary2, Auxiliary2Val and that channel's
                        // Set code.
                        Set_Auxiliary12();
                        break;
                    // An auxiliary 2 change touches only its own channel and leaves the auxiliary
                    // 1 list and both compare keys as they are.
                    case "CbAuxiliary2":
                        SetV("Auxiliary2", data);
                        // Clears the old auxiliary 2 channel, still held in Auxiliary2Val, before
                        // the new one gets code 2.
                        Reset_Auxiliary2();
                        switch (GetString("Auxiliary2"))
                        {
                            case "Channel 0":
                                {
                                    SetV("ADC_Ch0_Set", 2);
                                    break;
                                }
                            case "Channel 1":
                                {
                                    SetV("ADC_Ch1_Set", 2);
                                    break;
                                }
                            case "Channel 2":
                                {
                                    SetV("ADC_Ch2_Set", 2);
                                    break;
                                }
                            case "Channel 3":
                                {
                                    SetV("ADC_Ch3_Set", 2);
                                    break;
                                }
                        }

                        SetV("Auxiliary2Val", data);
                        break;
                }

                // Runs after every event and builds the refill strings from the applied Val keys.
                // The last digit follows the channel number: compare Channel 2 gives 0xA2. A Val
                // outside Channel 0 to 3 leaves the previous refill value in place.
                switch (GetString("CompareMatchVal"))
                {
                    case "Channel 0":
                        {
                            SetV("ADCchrefill0", "0xA0");
                            break;
                        }
                    case "Channel 1":
                        {
                            SetV("ADCchrefill0", "0xA1");
                            break;
                        }
                    case "Channel 2":
                        {
                            SetV("ADCchrefill0", "0xA2");
                            break;
                        }
                    case "Channel 3":
                        {
                            SetV("ADCchrefill0", "0xA3");
                            break;
                        }
                }

                // Auxiliary 1 uses the 0x2n table, so auxiliary 1 = Channel 1 gives ADCchrefill1 =
                // 0x21.
                switch (GetString("Auxiliary1Val"))
                {
                    case "Channel 0":
                        {
                            SetV("ADCchrefill1", "0x20");
                            break;
                        }
                    case "Channel 1":
                        {
                            SetV("ADCchrefill1", "0x21");
                            break;
                        }
                    case "Channel 2":
                        {
                            SetV("ADCchrefill1", "0x22");
                            break;
                        }
                    case "Channel 3":
                        {
                            SetV("ADCchrefill1", "0x23");
                            break;
                        }
                }

                // Auxiliary 2 uses the same table as auxiliary 1, so only the target key differs.
                switch (GetString("Auxiliary2Val"))
                {
                    case "Channel 0":
                        {
                            SetV("ADCchrefill2", "0x20");
                            break;
                        }
                    case "Channel 1":
                        {
                            SetV("ADCchrefill2", "0x21");
                            break;
                        }
                    case "Channel 2":
                        {
                            SetV("ADCchrefill2", "0x22");
                            break;
                        }
                    case "Channel 3":
                        {
                            SetV("ADCchrefill2", "0x23");
                            break;
                        }
                }

                // Only the value 1 enables each combo; 0 or any other number disables it.
                ComboBox("CbCompareMatch").Enabled = ((GetInt("CMEnable") == 1) ? true : false);
                ComboBox("CbPeriodMatch").Enabled = ((GetInt("PMEnable") == 1) ? true : false);

                // Writes the stored selections back into the combos so each one shows what the
                // variables hold after this event.
                ComboBox("CbCompareMatch").Value = GetString("CompareMatch");
                ComboBox("CbPeriodMatch").Value = GetString("PeriodMatch");

                // The auxiliary lists are filled only by a compare change or an auxiliary 1
                // change. When the auxiliary 1 list is empty, as on an event before either change,
                // both lists are built here from the stored CompareMatch and Auxiliary1. This step
                // writes no Set, Reset or Val keys.
                if (ComboBox("CbAuxiliary1").Items.Count == 0)
                {
                    // A CompareMatch outside Channel 0 to 3 matches no case, so both lists stay
                    // empty.
                    switch (GetString("CompareMatch"))
                    {
                        case "Channel 0":
                            {
                                ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                ComboBox("CbAuxiliary1").AddItem("Channel 2");
                                ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                // Auxiliary 2 gets the two channels left after the compare channel
                                // and auxiliary 1. The else branch covers auxiliary 1 = Channel 3
                                // and any value outside the list.
                                if (GetString("Auxiliary1") == "Channel 1")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else if (GetString("Auxiliary1") == "Channel 2")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                }
                                break;
                            }
                        case "Channel 1":
                            {
                                ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                ComboBox("CbAuxiliary1").AddItem("Channel 2");
                                ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                if (GetString("Auxiliary1") == "Channel 0")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else if (GetString("Auxiliary1") == "Channel 2")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                }
                                break;
                            }
                        case "Channel 2":
                            {
                                ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                ComboBox("CbAuxiliary1").AddItem("Channel 3");

                                if (GetString("Auxiliary1") == "Channel 0")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else if (GetString("Auxiliary1") == "Channel 1")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 3");
                                }
                                else
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                }
                                break;
                            }
                        case "Channel 3":
                            {
                                ComboBox("CbAuxiliary1").AddItem("Channel 0");
                                ComboBox("CbAuxiliary1").AddItem("Channel 1");
                                ComboBox("CbAuxiliary1").AddItem("Channel 2");

                                if (GetString("Auxiliary1") == "Channel 0")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                }
                                else if (GetString("Auxiliary1") == "Channel 1")
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 2");
                                }
                                else
                                {
                                    ComboBox("CbAuxiliary2").AddItem("Channel 0");
                                    ComboBox("CbAuxiliary2").AddItem("Channel 1");
                                }
                                break;
                            }
                    }
                }
                // Set last, after the lists exist, so the stored value can be matched against the
                // items just added.
                ComboBox("CbAuxiliary1").Value = GetString("Auxiliary1");
                ComboBox("CbAuxiliary2").Value = GetString("Auxiliary2");
            }
            catch (Exception e)
            {
                // An exception stops the remaining steps and is reported with the module name as
                // caption. Variables written before the failure keep their new values.
                MessageBox.Show(e.Message, ModuleName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The return value carries nothing; callers always get an empty string.
            return "";
        }

        /// <summary>
        /// An empty override: calling PutVar on this window does nothing, whatever the name.
        /// </summary>
        public override void PutVar(string varName)
        {
        }

        /// <summary>
        /// Flags the channel last applied as auxiliary 1 for reset. It must run before
        /// Auxiliary1Val is overwritten, or the new channel would be reset instead. A value outside
        /// Channel 0 to 3 does nothing.
        /// </summary>
        private void Reset_Auxiliary1()
        {
            switch (GetString("Auxiliary1Val"))
            {
                case "Channel 0":
                    {
                        SetV("ADC_Ch0_Reset", "True");
                        break;
                    }
                case "Channel 1":
                    {
                        SetV("ADC_Ch1_Reset", "True");
                        break;
                    }
                case "Channel 2":
                    {
                        SetV("ADC_Ch2_Reset", "True");
                        break;
                    }
                case "Channel 3":
                    {
                        SetV("ADC_Ch3_Reset", "True");
                        break;
                    }
            }
        }

        /// <summary>
        /// Same as Reset_Auxiliary1 but for the channel in Auxiliary2Val; OnControlEvent calls it
        /// before changing that key.
        /// </summary>
        private void Reset_Auxiliary2()
        {
            switch (GetString("Auxiliary2Val"))
            {
                case "Channel 0":
                    {
                        SetV("ADC_Ch0_Reset", "True");
                        break;
                    }
                case "Channel 1":
                    {
                        SetV("ADC_Ch1_Reset", "True");
                        break;
                    }
                case "Channel 2":
                    {
                        SetV("ADC_Ch2_Reset", "True");
                        break;
                    }
                case "Channel 3":
                    {
                        SetV("ADC_Ch3_Reset", "True");
                        break;
                    }
            }
        }

        /// <summary>
        /// Same pattern for the compare channel, read from CompareMatchVal, which OnControlEvent
        /// updates only after calling this.
        /// </summary>
        private void Reset_CompareMatch()
        {
            switch (GetString("CompareMatchVal"))
            {
                case "Channel 0":
                    {
                        SetV("ADC_Ch0_Reset", "True");
                        break;
                    }
                case "Channel 1":
                    {
                        SetV("ADC_Ch1_Reset", "True");
                        break;
                    }
                case "Channel 2":
                    {
                        SetV("ADC_Ch2_Reset", "True");
                        break;
                    }
                case "Channel 3":
                    {
                        SetV("ADC_Ch3_Reset", "True");
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds to the auxiliary 2 list the two channels not used by the compare channel or
        /// auxiliary 1, and makes the lower-numbered one the new auxiliary 2 with Set code 2. It
        /// only adds items, so the caller clears the list first. If Auxiliary1 equals CompareMatch,
        /// or either holds another value, nothing is added and the auxiliary 2 keys keep their old
        /// values.
        /// </summary>
        private void Set_Auxiliary12()
        {
            switch (GetString("CompareMatch"))
            {
                case "Channel 0":
                    // Example: compare Channel 0 with auxiliary 1 = Channel 3 leaves Channel 1 and
                    // Channel 2, so Channel 1 becomes auxiliary 2 and ADC_Ch1_Set becomes 2.
                    switch (GetString("Auxiliary1"))
                    {
                        case "Channel 1":
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 2");
                            SetV("Auxiliary2Val", "Channel 2");
                            SetV("ADC_Ch2_Set", 2);
                            break;
                        case "Channel 2":
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 1");
                            SetV("Auxiliary2Val", "Channel 1");
                            SetV("ADC_Ch1_Set", 2);
                            break;
                        case "Channel 3":
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            SetV("Auxiliary2", "Channel 1");
                            SetV("Auxiliary2Val", "Channel 1");
                            SetV("ADC_Ch1_Set", 2);
                            break;
                    }
                    break;
                case "Channel 1":
                    // With Channel 1 excluded, the default is Channel 0 unless auxiliary 1 took
                    // it, in which case it is Channel 2.
                    switch (GetString("Auxiliary1"))
                    {
                        case "Channel 0":
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 2");
                            SetV("Auxiliary2Val", "Channel 2");
                            SetV("ADC_Ch2_Set", 2);
                            break;
                        case "Channel 2":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                        case "Channel 3":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                    }
                    break;
                case "Channel 2":
                    // With Channel 2 excluded, the default is Channel 0 unless auxiliary 1 took
                    // it, in which case it is Channel 1.
                    switch (GetString("Auxiliary1"))
                    {
                        case "Channel 0":
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 1");
                            SetV("Auxiliary2Val", "Channel 1");
                            SetV("ADC_Ch1_Set", 2);
                            break;
                        case "Channel 1":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 3");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                        case "Channel 3":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                    }
                    break;
                case "Channel 3":
                    // With Channel 3 excluded, the default is Channel 0 unless auxiliary 1 took
                    // it, in which case it is Channel 1.
                    switch (GetString("Auxiliary1"))
                    {
                        case "Channel 0":
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            SetV("Auxiliary2", "Channel 1");
                            SetV("Auxiliary2Val", "Channel 1");
                            SetV("ADC_Ch1_Set", 2);
                            break;
                        case "Channel 1":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 2");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                        case "Channel 2":
                            ComboBox("CbAuxiliary2").AddItem("Channel 0");
                            ComboBox("CbAuxiliary2").AddItem("Channel 1");
                            SetV("Auxiliary2", "Channel 0");
                            SetV("Auxiliary2Val", "Channel 0");
                            SetV("ADC_Ch0_Set", 2);
                            break;
                    }
                    break;
            }
        }
    }
}
