/*
 * Wraps an ActiveX NTGraph chart in a user control that plots one scrolling trace, and holds the
 * single Controller that moves the target between connection states through CANCommAPI.
 * GraphControl keeps its own y bounds and a copy of TraceManager's buffer size. Plot widens the
 * bounds outward to rounded values and re-applies the range only when a bound or the buffer size
 * changed. Connect, DisConnect and RunOrStop call the target API and then route the new state
 * through StateChanged, which raises OnStateChange with a TargetEventArgs only when something
 * differs.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using iDAvE;

namespace CANControlPanel
{

    public class GraphControl : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.Panel graphPanel;
        public AxNTGRAPHLib.AxNTGraph axNTGraph;
        public ArrayList data;
        /// <summary>
        /// Local copy of TraceManager.Instance.MaxBufferSize. Plot and updateRange compare against
        /// it to notice a changed buffer size and re-apply the x range.
        /// </summary>
        private double MaxBufferSize = GraphConfig.DefaultBufferSize;
        int precision = GraphConfig.DefaultPrecision;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Current y-axis bounds. Plot only ever widens them; InitializeTrace resets them to 0..0
        /// and ClearTrace to 0..1.
        /// </summary>
        double yMin = 0.0;
        double yMax = 0.0;
        public GraphControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }


        /// <summary>
        /// Prepares element 0 for a new trace. It resets the y bounds to zero so the first Plot
        /// sets them, picks the left axis format from precision, and sets the x range to
        /// TraceManager's buffer size. Exceptions from the ActiveX control are shown in a message
        /// box instead of propagating.
        /// </summary>
        public void InitializeTrace(string name, int precision)
        {
            try
            {
                axNTGraph.Element = 0; axNTGraph.YGridNumber = 5;
                yMin = 0.0; yMax = 0.0;
                axNTGraph.ElementLineColor = System.Drawing.Color.White;
                axNTGraph.XTime = true;
                axNTGraph.ElementLinetype = 0;
                axNTGraph.Enabled = false;
                this.precision = precision;
                // Precision 0 uses the general %g format; any other value gives a fixed format,
                // e.g. precision 4 gives "%.4f".
                if (precision == 0)
                {
                    axNTGraph.FormatAxisLeft = "%g";
                }
                else
                {
                    axNTGraph.FormatAxisLeft = "%." + precision + "f";
                }

                axNTGraph.SetRange(0, TraceManager.Instance.MaxBufferSize, yMin, yMax);
                SetTraceCaption(name);

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Adds one sample to element 0. A sample at or beyond a bound becomes the new bound, and
        /// EvaulateMinMax then rounds it outward; e.g. with yMax at 0, a sample of 37 sets yMax to
        /// 40 and a sample of 32 sets it to 35. SetRange is called only when a bound or the buffer
        /// size changed, so samples inside the bounds skip the range update.
        /// </summary>
        public void Plot(double data)
        {
            bool minMaxSet = false;
            if (data >= yMax)
            {
                yMax = data;
                EvaulateMinMax(data, ref yMax, false);
                minMaxSet = true;
            }
            // Checked separately from the max case, so a sample equal to both bounds, such as 0
            // while both are 0, updates both.
            if (data <= yMin)
            {
                yMin = data;
                EvaulateMinMax(data, ref yMin, true);
                minMaxSet = true;
            }
            //Following code is to dynamically change the buffer size. 
            if (MaxBufferSize != TraceManager.Instance.MaxBufferSize)
            {
                MaxBufferSize = TraceManager.Instance.MaxBufferSize;
                minMaxSet = true;
            }
            if (minMaxSet)
            {
                axNTGraph.SetRange(0, MaxBufferSize, yMin, yMax);
            }
            axNTGraph.PlotY(data, 0);
        }
        /// <summary>
        /// Shifts the x window to [offset, offset + buffer size] while keeping the current y
        /// bounds. A changed buffer size is picked up first.
        /// </summary>
        public void updateRange(float offset)
        {
            //Following code is to dynamically change the buffer size. 
            if (MaxBufferSize != TraceManager.Instance.MaxBufferSize)
            {
                MaxBufferSize = TraceManager.Instance.MaxBufferSize;

            }

            axNTGraph.SetRange(0 + offset, MaxBufferSize + offset, yMin, yMax);
        }
        /// <summary>
        /// Rounds both bounds outward through EvaulateMinMax, max with the max rule and min with
        /// the min rule.
        /// </summary>
        private void SetPrecision(double data, ref double max, ref double min, int precision)
        {
            bool minMaxSet = true;

            if (minMaxSet)
            {
                EvaulateMinMax(data, ref max, false);
                EvaulateMinMax(data, ref min, true);
            }
        }
        /// <summary>
        /// Rounds dataValue in place to a half step of its leading digit. A positive max or a
        /// negative min has its magnitude rounded up; a positive min or a negative max has it
        /// rounded down, so each bound moves outward. Only dataValue is read.
        /// </summary>
        private void EvaulateMinMax(double data, ref double dataValue, bool minMaxflag)
        {
            bool MinONMax = minMaxflag;
            double data1 = 0;
            double data1ForSign = 0.0;

            int sign = Math.Sign(dataValue);
            data1 = Math.Abs(dataValue);
            double actualData = data1;

            int power = 0;
            // For magnitudes above 1, the loop divides by 10 until the value is at most 1, then
            // scales back by 10, so data1 holds the leading digit with its fraction (37 gives 3.7
            // with power 2). data1ForSign computes the same mantissa directly from the original
            // value for the half-step comparisons.
            if (data1 > 1)
            {

                while (data1 > 1)
                {
                    data1 /= 10;
                    power++;
                }
                data1 *= 10;
                data1ForSign = actualData / Math.Pow(10.0, power - 1.0);
                if (sign == -1)
                {
                    MinONMax = !MinONMax;
                }
                // Floor branch: 3.7 becomes 3.5 because the dropped fraction exceeds one half,
                // while 3.2 becomes 3, so 37 as a positive min ends at 35.
                if (MinONMax)
                {
                    data1 = Math.Floor(data1);
                    if ((data1ForSign - data1) > .5)
                        data1 = data1 + .5;
                    else if ((data1ForSign - data1) == .0)
                        data1 = data1 - .5;
                }
                else
                {
                    // Ceiling branch: 3.7 becomes 4, while 3.2 becomes 3.5 because the ceiling
                    // overshoots by more than one half; 37 as a max thus ends at 40 and 32 at 35.
                    data1 = Math.Ceiling(data1);
                    if ((data1 - data1ForSign) > .5)
                        data1 = data1 - .5;
                    else if ((data1 - data1ForSign) == .0)
                        data1 = data1 + .5;
                }
                dataValue = data1 = (data1 * Math.Pow(10.0, power - 1.0) * sign);
                Console.WriteLine("Modified scale" + data1);
            }
            else if (data1 > 0)
            {
                // For magnitudes in (0, 1], the loop multiplies by 10 until the value is at least
                // 1, so 0.037 gives 3.7 with power 2. The rounded digit is divided back by
                // 10^power, so 0.037 as a max ends at 0.04.
                while (data1 < 1)
                {
                    data1 *= 10;
                    power++;
                }
                data1ForSign = actualData * (Math.Pow(10.0, power));
                if (sign == -1)
                {
                    MinONMax = !MinONMax;
                }
                if (MinONMax)
                {
                    data1 = Math.Floor(data1);
                    if ((data1ForSign - data1) > .5)
                        data1 = data1 + .5;
                    if ((data1ForSign - data1) == .0)
                        data1 = data1 - .5;
                }
                else
                {
                    data1 = Math.Ceiling(data1);
                    if ((data1 - data1ForSign) > .5)
                        data1 = data1 - .5;
                    if ((data1 - data1ForSign) == .0)
                        data1 = data1 + .5;
                }
                dataValue = data1 = (data1 / (Math.Pow(10.0, power))) * sign;
                Console.WriteLine("Modified scale" + data1);
            }
            else
            {
                // Zero has no leading digit and is kept as is.
                dataValue = data1;
            }
        }


        /// <summary>
        /// Clears the plotted points and the caption and resets the y bounds to 0..1. With initFlag
        /// set, the local buffer size returns to the default, so a later Plot or updateRange that
        /// finds TraceManager's size different re-applies the range.
        /// </summary>
        public void ClearTrace(bool initFlag)
        {
            try
            {
                // Clearin the graph of all the data points
                this.axNTGraph.ClearGraph();
                this.axNTGraph.Caption = null;
                yMin = .0; yMax = 1.0;
                if (initFlag)
                {
                    MaxBufferSize = GraphConfig.DefaultBufferSize;
                }
                axNTGraph.SetRange(0, TraceManager.Instance.MaxBufferSize, yMin, yMax);

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        //sets the name of the N graph in the graph region
        public void SetTraceCaption(string caption)
        {
            axNTGraph.YLabel = caption;
        }


        #region Code generated by Win Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphControl));
            this.graphPanel = new System.Windows.Forms.Panel();
            this.axNTGraph = new AxNTGRAPHLib.AxNTGraph();
            this.graphPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // graphPanel
            // 
            this.graphPanel.Controls.Add(this.axNTGraph);
            this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(576, 384);
            this.graphPanel.TabIndex = 2;
            // 
            // axNTGraph
            // 
            this.axNTGraph.ContainingControl = this;
            this.axNTGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNTGraph.Location = new System.Drawing.Point(0, 0);
            this.axNTGraph.Name = "axNTGraph";
            this.axNTGraph.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNTGraph.OcxState")));
            this.axNTGraph.Size = new System.Drawing.Size(576, 384);
            this.axNTGraph.TabIndex = 0;
            // 
            // GraphControl
            // 
            this.Controls.Add(this.graphPanel);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(576, 384);
            this.graphPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axNTGraph)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }

    /// <summary>
    /// Process-wide singleton built by the static initializer; callers reach it through Instance.
    /// </summary>
    public class Controller
    {

        public CallBackDelegate myDelegate;
        private static Controller instance = new Controller();
        private Direction runDir;
        public bool InitReceived;
        int InitReceiveCount;

        private Direction RunDir
        {
            get
            {
                return runDir;
            }
            set
            {
                runDir = value;
            }
        }

        /// <summary>
        /// Last state stored by StateChanged; Connect, DisConnect and RunOrStop branch on it. The
        /// constructor changes its initial UNKNOWN to DISCONNECT.
        /// </summary>
        public TargetState TgtState = TargetState.UNKNOWN;

        private Controller()
        {

            TgtState = TargetState.DISCONNECT;
            this.runDir = Direction.FORWARD;
            CTrap = CTrapHandled.YES;
        }

        public static Controller Instance
        {
            get
            {
                return instance;
            }
        }
        ~Controller()
        {
        }

        /// <summary>
        /// Passes BACKWARD to DirChanged, which raises OnDirChange only when the stored direction
        /// is not already BACKWARD.
        /// </summary>
        public void RunInDir()
        {
            bool forward = false;
            Direction dir = (forward ? Direction.FORWARD : Direction.BACKWARD);
            DirChanged(dir);

        }


        /// <summary>
        /// Toggles the connection. From UNKNOWN or DISCONNECT it initializes the port, optionally
        /// asks about a reset, connects, and reports CONNECT with trap flag YES. From CONNECT,
        /// START or STOP it disconnects and reports DISCONNECT with trap flag UNKNOWN. A failed
        /// init or connect shows the API's error and returns false; a failed disconnect throws.
        /// </summary>
        public bool Connect(string comPort, bool showResetMesg)
        {
            String errorMessage = string.Empty;
            bool ret = false;
            CTrapHandled cTrap = CTrapHandled.UNKNOWN;
            TargetState state = TargetState.UNKNOWN;
            if (TgtState == TargetState.UNKNOWN || TgtState == TargetState.DISCONNECT)
            {

                ret = CANCommAPI.InitializeTgt(comPort);

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    System.Windows.Forms.MessageBox.Show(errorMessage, "Control Panel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                DialogResult result = DialogResult.OK;

                // Cancel on the reset prompt returns true without connecting and without any state
                // change. Only Yes asks ConnectToTgt for a reset; No connects without one.
                if (showResetMesg)
                {
                    result = MotorControlPanel.ResetMessage();
                    if (result == DialogResult.Cancel)
                    {
                        return true;
                    }
                }
                ret = CANCommAPI.ConnectToTgt(comPort, (result == DialogResult.Yes) ? true : false);

                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    System.Windows.Forms.MessageBox.Show(errorMessage, "Control Panel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                state = TargetState.CONNECT;
                cTrap = CTrapHandled.YES;

            }
            else if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP)
            {
                ret = CANCommAPI.DisConnectTgt();
                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new System.Exception(errorMessage);
                }
                state = TargetState.DISCONNECT;
            }

            // Blocks the calling thread for one second before the new state is published.
            Thread.Sleep(1000);
            StateChanged(state, cTrap);
            return true;
        }
        /// <summary>
        /// Disconnects only from CONNECT, START or STOP; from any other state it reports UNKNOWN.
        /// With a subscriber attached, calling it while in DISCONNECT therefore moves TgtState to
        /// UNKNOWN. A failed disconnect throws the API's error message.
        /// </summary>
        public void DisConnect()
        {
            String errorMessage = string.Empty;
            bool ret = false;

            TargetState state = TargetState.UNKNOWN;
            if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP)
            {
                ret = CANCommAPI.DisConnectTgt();
                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new System.Exception(errorMessage);
                }
                state = TargetState.DISCONNECT;
            }
            StateChanged(state, CTrapHandled.UNKNOWN);
        }

        /// <summary>
        /// Toggles running. START or CONNECT sends a stop and reports STOP; STOP sends a start and
        /// reports START; any other state reports UNKNOWN. The trap flag is reported as YES in
        /// every case.
        /// </summary>
        public void RunOrStop()
        {
            String errorMessage = string.Empty;

            TargetState state = TargetState.UNKNOWN;
            if (TgtState == TargetState.START || TgtState == TargetState.CONNECT)
            {
                CANCommAPI.StopCommand();
                state = TargetState.STOP;
            }
            else if (TgtState == TargetState.STOP)
            {
                CANCommAPI.StartCommand();
                state = TargetState.START;
            }
            StateChanged(state, CTrapHandled.YES);
        }

        #region StateEventRoutines

        public event StateChangeHandler OnStateChange;
        private CTrapHandled CTrap
        {
            get
            {
                return cTrapTgt;
            }
            set
            {
                cTrapTgt = value;
            }
        }

        CTrapHandled cTrapTgt;



        /// <summary>
        /// Stores the state and trap flag, and raises OnStateChange, only when a subscriber exists
        /// and either value differs. With no subscriber nothing is stored, so TgtState stays where
        /// it was.
        /// </summary>
        public void StateChanged(TargetState state, CTrapHandled cTrap)
        {
            if (OnStateChange != null)
            {
                if (TgtState != state || CTrap != cTrap)
                {
                    TgtState = state;
                    CTrap = cTrap;
                    OnStateChange(new TargetEventArgs(TgtState, CTrap));

                }
            }
        }
        #endregion
        public event DirChangeHandler OnDirChange;

        /// <summary>
        /// Unlike StateChanged, this stores the direction even when there is no subscriber. It
        /// skips both the store and the event when the direction is unchanged.
        /// </summary>
        public void DirChanged(Direction dir)
        {
            if (runDir == dir)
                return;
            this.runDir = dir;
            if (OnDirChange != null)
            {
                OnDirChange(new DirEventArgs(dir));
            }
        }


        public void SaveOptionFile(string fileName)
        {

        }

    }


    /// <summary>
    /// Read-only snapshot of the state and trap flag handed to OnStateChange subscribers.
    /// </summary>
    public class TargetEventArgs : EventArgs
    {

        readonly TargetState targetState;
        private readonly CTrapHandled cTrap;

        public TargetState TgtState
        {
            get
            {
                return targetState;
            }
        }

        public CTrapHandled CTrap
        {
            get
            {
                return cTrap;
            }
        }

        public TargetEventArgs(TargetState state, CTrapHandled cTrap)
        {
            this.targetState = state;
            this.cTrap = cTrap;
        }

    }
}
