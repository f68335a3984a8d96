/*
 * Base strategy that holds the drive constants, the sensor type and the ramp chosen at
 * construction. It also builds one tooltip that explains the eight status-word bits. The constants
 * stay at 0 until Strategy16Bit.CallBackFunction fills them from received CAN frames.
 */
using System.Windows.Forms;

namespace CANControlPanel
{
    public abstract class BCStrategy : Strategy
    {
        /// <summary>
        /// Drive constants. Strategy16Bit derives its parameter scales and input ranges from these,
        /// so results computed before the CAN frames arrive are based on zeros.
        /// </summary>
        protected double vDC;
        protected double iMax;
        protected double pwmCount;
        protected double fPWM;
        protected double pP;
        protected double motorSpeedMax;
        protected double currScale;
        protected double speedScale;

        public enum Ramp
        {
            Exponential,
            Linear
        }

        protected Ramp ramp;
        protected SensorType sensorType = SensorType.SensorLess;

        /// <summary>
        /// The ramp is stored only in sensorless mode. Otherwise it keeps its default, Exponential,
        /// which is the enum's zero value.
        /// </summary>
        public BCStrategy(SensorType sensorType, Ramp rampParam)
        {
            curController = Controller.Instance;
            this.sensorType = sensorType;
            if (this.sensorType == SensorType.SensorLess)
            {
                ramp = rampParam;
            }
        }

        /// <summary>
        /// Attaches one tooltip text to the group box, the label and the controls named tbSWBit0-7
        /// and lblSWBit0-7 inside the group. In Hall mode bit 4 is named Hall Error; otherwise it
        /// is shown as X.
        /// </summary>
        protected void SetToolTipInfo(GroupBox grpStatusWordInfo, Label lblStatusWord)
        {
            ToolTip toolTip = new ToolTip();
            string msg = "";
            if (this.sensorType == SensorType.Hall)
            {
                msg = "Status word information" +
                        "\nBit7:X" +
                        "  Bit6:X" +
                        "  Bit5:Over Current" +
                        "  Bit4:Hall Error" +
                        "  Bit3:Trap" +
                        "  Bit2:Time Out" +
                        "  Bit1:On" +
                        "  Bit0:Off";
            }
            else
            {
                msg = "Status word information" +
                        "\nBit7:X" +
                        "  Bit6:X" +
                        "  Bit5:Over Current" +
                        "  Bit4:X" +
                        "  Bit3:Trap" +
                        "  Bit2:Time Out" +
                        "  Bit1:On" +
                        "  Bit0:Off";
            }
            
            toolTip.SetToolTip(grpStatusWordInfo, msg);
            toolTip.SetToolTip(lblStatusWord, msg);

            for (int idx = 0; idx < 8; idx++)
            {
                toolTip.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + idx], msg);
                toolTip.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + idx], msg);
            }

            // Keeps the tooltip visible for 10 seconds.
            toolTip.AutoPopDelay = 10000;
        }


    }
}
