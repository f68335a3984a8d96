/*
 * Strategy is a base for motor-control strategies that share a name-keyed table of UI controls,
 * the controller, scaling values and the parent window. Its helpers parse text to floats, join two
 * bytes into a signed short, and mask or enable text boxes. OnStateChange uses these helpers when
 * the target connects, disconnects, starts or stops. FOCStrategy adds field-oriented scaling
 * fields, binds to the controller singleton and fills in status-word tooltips.
 */
using System.Collections;
using System.Windows.Forms;
using AxNTGRAPHLib;
using iDAvE;

namespace CANControlPanel
{
    public abstract class Strategy : IStrategy
    {
        protected Controller curController;
        protected const int NomOfGraphs = 3;
        protected float[] scaling = new float[NomOfGraphs];
        protected uint numOfParameters;
        /// <summary>
        /// Every value is cast to UIControl when iterated, so any other value type throws
        /// InvalidCastException.
        /// </summary>
        protected Hashtable hsControlMap = new Hashtable();
        protected MotorControlPanel parentWin;

        public abstract bool Initialize(object init);
        public abstract bool SetParams(object dataVals);
        public abstract void CallBackFunction(CAN_DATA_FRAME data);
        public abstract void DirectionChanged (Direction direction);

        /// <summary>
        /// Null or empty input and any parse exception both set errorFlag and leave short_data at
        /// 0. For example, "1.5" yields 1.5 with no error. float.Parse follows the current
        /// culture's decimal separator.
        /// </summary>
        protected void ParseString(string data, out bool errorFlag, out float short_data)
        {
            errorFlag = false;
            short_data = 0;

            if (data == null || data == string.Empty)
            {
                errorFlag = true;
                return;
            }
            try
            {
                short_data = float.Parse(data);
            }

            catch
            {
                errorFlag = true;
            }

        }

        protected void GetValue(byte msb, byte lsb, out short data)
        {
            data = 0;
            // The sum is computed as an int, then narrowed in the default unchecked context. For
            // example, 0x12 and 0x34 give 4660, while 0xFF and 0xFE give 65534, which wraps to -2.
            data = (short)(msb * 256 + lsb);
        }

        //Disable / Enable all controls.
        protected void DisableControls(bool flag)
        {
            foreach (object controlName in hsControlMap.Keys)
            {
                UIControl curUIControl = (UIControl)hsControlMap[controlName];
                // Entries without a SelfControl are skipped, and any SelfControl that is not a
                // TextBox throws on the cast.
                if (curUIControl.SelfControl != null)
                {
                    TextBox curTextBox = (TextBox)curUIControl.SelfControl;
                    // Disabling shows the "XXXX" placeholder, while enabling keeps whatever text
                    // is already in the box.
                    if (flag)
                    {
                        curTextBox.Clear();
                        curTextBox.Text = "XXXX";
                    }
                    curTextBox.Enabled = !flag;
                    // Visibility is only forced on when disabling; enabling leaves it unchanged.
                    if (flag)
                    {
                        curTextBox.Visible = flag;
                    }
                }
            }
        }

        //Resets the flags of the UI control objects so that their intactness
        //can be verified whenever the target changes its state from
        //disconnected to connected
        protected void ResetDataIntact(bool resetRange)
        {
            foreach (object controlName in hsControlMap.Keys)
            {
                UIControl curUIControl = (UIControl)hsControlMap[controlName];
                // GotIntact is always cleared, but isUIStateInitDone is cleared only when
                // resetRange is true.
                curUIControl.GotIntact = false;
                if (resetRange)
                {
                    curUIControl.isUIStateInitDone = false;
                }
            }
        }

        /// <summary>
        /// The base property returns null, so a strategy that reaches the disconnect branch must
        /// override it with at least nine boxes.
        /// </summary>
        protected virtual TextBox[] StatusWordTexts
        {
            get
            {
                return null;
            }
        }

        //Implementation provided in Strategy class, calls the API of the CAN
        //Comm. class which sends a CAN frame and gets all the parameters from
        //the target board.
        public object GetParams()
        {
            // The frame request is sent, but no data comes back from this call, and the method
            // always returns null.
            CANCommAPI.GetData();
            return null;
        }

        public virtual void OnStateChange(TargetState state,CTrapHandled cTrap)
        {
            switch (state)
            {
                // CONNECT, START and STOP all just re-enable the controls.
                case TargetState.CONNECT:
                    DisableControls(false);
                    break;

                case TargetState.DISCONNECT:
                    DisableControls(true);
                    ResetDataIntact(true);
                    // Index 0 holds the whole status word, and indexes 1 to 8 hold single bits.
                    StatusWordTexts[0].Text = "XXXX";
                    StatusWordTexts[1].Text = "X";
                    StatusWordTexts[2].Text = "X";
                    StatusWordTexts[3].Text = "X";
                    StatusWordTexts[4].Text = "X";
                    StatusWordTexts[5].Text = "X";
                    StatusWordTexts[6].Text = "X";
                    StatusWordTexts[7].Text = "X";
                    StatusWordTexts[8].Text = "X";

                    break;
                case TargetState.START:
                    DisableControls(false);
                    break;
                case TargetState.STOP:
                    DisableControls(false);
                    break;
            }
        }
    }

    public abstract class FOCStrategy : Strategy
    {
        protected double voltageNorm;
        protected double iMax;
        protected double currScale;
        protected double pP;
        protected double voltageScale;
        protected double cCr;
        protected double fPWM;
        protected double speedMax;
        protected double sCr;

        public FOCStrategy() : base()
        {
            // The strategy binds to the shared Controller singleton, and numOfParameters is set to
            // 10 for this family.
            curController = Controller.Instance;
            numOfParameters = 10;
        }

        protected void SetToolTipInfo(GroupBox grpStatusWordInfo, Label lblStatusWord)
        {
            ToolTip tip = new ToolTip();
            string Info = "";
            Info = "Status word information\nBit7:X  Bit6:X  Bit5:X  Bit4:X  Bit3:Trap  Bit2:gb_Enable  Bit1:On  Bit0:Off";
            
            tip.SetToolTip(grpStatusWordInfo, Info);
            tip.SetToolTip(lblStatusWord, Info);
            // The loop covers bits 0 to 7 by looking up controls named tbSWBit<i> and lblSWBit<i>
            // inside the group box.
            for (int i = 0; i < 8;i++ )
            {
                tip.SetToolTip(grpStatusWordInfo.Controls["tbSWBit" + i], Info);
                tip.SetToolTip(grpStatusWordInfo.Controls["lblSWBit" + i], Info);
            }
            // A delay of 10000 ms keeps the tooltip shown for ten seconds, and it applies to every
            // control registered above.
            tip.AutoPopDelay = 10000;
        }

        public enum V_F_Option 
        {
            WithOut_V_F,
            With_V_F
        }
    }
}
