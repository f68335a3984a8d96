/*
 * Holds, in a single instance, the name, rounding precision and divisor for each of up to
 * NomOfGraphs plotted values, and passes the latest sample to printTraceDelegate on a background
 * thread. The setup order is: InitGraphs (either overload) runs once, fills names and precision,
 * sends the graph scale command twice and calls InitTrace. Then InitThreads(START) starts the
 * trace thread, but only if at least one graph was configured. AddDataToTrace and
 * AddFOCDataToTrace store a rounded sample under lockObj and set mreTrace, which wakes the
 * PrintTrace loop. ClearTrace(true) returns everything to the uninitialised state so that setup
 * can run again.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace CANControlPanel
{
    public class TraceManager
    {
        /// <summary>
        /// Called from the trace thread with the three rounded values of the most recent sample.
        /// </summary>
        public PrintDelegate printTraceDelegate;
        /// <summary>
        /// Starts at 0xFFFF and is written once through ParameterEnabledCode; ClearTrace(true)
        /// restores it.
        /// </summary>
        private int parameterEnabledCode = 0xFFFF;
        /// <summary>
        /// Number of samples printed before the graphs are cleared and restarted; the default is
        /// 1000.
        /// </summary>
        public float MaxBufferSize = GraphConfig.DefaultBufferSize;
        public int TraceCounter;
        private bool isGraphsEnabled;
        public bool isGraphsInitDone = false;
        public int NumberOfInitGraphs = 0;
        /// <summary>
        /// Set when no graphs were configured or when SetScaling stores new divisors; only
        /// ClearTrace(true) clears it.
        /// </summary>
        public bool CommgraphScaleFlag = false;

        private string[] GraphNames = new string[GraphConfig.NomOfGraphs];
        private int[] precision  = new int[GraphConfig.NomOfGraphs];
        private double[] scaling = new double[GraphConfig.NomOfGraphs];

        private Thread threadTrace;
        private Thread threadRec;
        /// <summary>
        /// Set by each AddDataToTrace call and by ThreadFuncRec, and reset by the trace loop after
        /// each print.
        /// </summary>
        private ManualResetEvent mreTrace = new ManualResetEvent(false);
        public ManualResetEvent mreRec = new ManualResetEvent(false);
        /// <summary>
        /// True means no trace thread should run. The loops exit once it becomes true, and
        /// InitThreads reads it to tell whether threads are running.
        /// </summary>
        private bool threadExit = true;

        /// <summary>
        /// Created eagerly when the type is initialised; the private constructor prevents any other
        /// instance.
        /// </summary>
        private static TraceManager instance = new TraceManager();
        private DATA traceData = new DATA();
        private object lockObj = new object();

        public GenericDelegate InitGraphsDel;
        public GenericDelegate ClearGraphsDel;

        private TraceManager()
        {
            ResetToDefault(); 
        }

        public static TraceManager Instance
        {
            get
            {
                return instance;
            }
        }

        private bool parameterEnabledCodeInitFlag = false;
        /// <summary>
        /// Only the first assignment takes effect. Later ones are ignored until ClearTrace(true)
        /// clears the init flag.
        /// </summary>
        public int ParameterEnabledCode
        {
            get
            {
                return parameterEnabledCode;
            }
            set
            {
                if (!parameterEnabledCodeInitFlag)
                {
                    parameterEnabledCode = value;
                    parameterEnabledCodeInitFlag = true;
                }
            }
        }

        private void ResetToDefault()
        {
            for (int i = 0; i < GraphConfig.NomOfGraphs; i++)
            {
                GraphNames[i] = GraphConfig.DefaultParamName;
                precision[i] = GraphConfig.DefaultPrecision;
                scaling[i] = GraphConfig.DefaultParamScalingFactor;
            }
        }

        /// <summary>
        /// An index at or past the array length yields the default name and precision instead of
        /// throwing.
        /// </summary>
        public void GetGraphInfo(int index, out string name, out int precision)
        {
            if (index < GraphNames.Length)
            {
                name = GraphNames[index];
                precision = this.precision[index];
            }
            else
            {
                name = GraphConfig.DefaultParamName;
                precision = GraphConfig.DefaultPrecision;
            }
        }

        public bool IsGraphsEnabled
        {
            get
            {
                return isGraphsEnabled;
            }
        }

        /// <summary>
        /// Takes effect only on the first call after construction or ClearTrace(true). Both arrays
        /// are copied from slot 0, so neither may hold more than NomOfGraphs entries, or CopyTo
        /// throws.
        /// </summary>
        public void InitGraphs(string[] graphNames, int[] precision)
        {
            if (!isGraphsInitDone)
            {
                graphNames.CopyTo(GraphNames, 0);
                precision.CopyTo(this.precision, 0);

                NumberOfInitGraphs = graphNames.Length;
                isGraphsInitDone = true;
                // With no graphs, no scale command is sent, so the scale flag is set directly
                // instead.
                if (graphNames.Length == 0) 
                {
                    isGraphsEnabled = false;

                    CommgraphScaleFlag = true;
                }
                else
                {
                    isGraphsEnabled = true;

                    // The command is sent twice with one second between the sends, so the calling
                    // thread blocks for about a second.
                    CANCommAPI.GraphScaleCommand();

                    Thread.Sleep(1000);
                    CANCommAPI.GraphScaleCommand();

                }
                
                // Runs in both branches, so the graph handler is told to set up even when there
                // are no graphs.
                InitTrace(true);
            }
        }


        /// <summary>
        /// Each bit of the code selects one fixed parameter, checked from bit value 1 (Speed) up to
        /// 4096 (PI Out (Iq)). The first NomOfGraphs set bits fill the slots and the rest are
        /// ignored. For example, code 10 (bits 2 and 8) gives slot 0 "Id" and slot 1 "Ialpha", both
        /// at precision 4, with NumberOfInitGraphs = 2. Code 0x1F gives only Speed, Id and Iq.
        /// </summary>
        public void InitGraphs(int garphSteckerCode)
        {

            int index = 0;
            int code = garphSteckerCode;
            bool Flag;

            if (!isGraphsInitDone)
            {
                NumberOfInitGraphs = 0;
                Flag = ((1 & code) == 1);
                    
                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        GraphNames[index] = "Speed";
                        precision[index] = 0;
                        index++;
                    }


                Flag = ((2 & code) == 2);

                if (Flag && (index < GraphConfig.NomOfGraphs))
                {
                    precision[index] = 4;
                    GraphNames[index++] = "Id";
                }

                Flag = ((4 & code) == 4);

                if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 4;
                        GraphNames[index++] = "Iq";
                    }

                    Flag = ((8 & code) == 8);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 4;
                        GraphNames[index++] = "Ialpha";
                    }


                    Flag = ((16 & code) == 16);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 4;
                        GraphNames[index++] = "Ibeta";
                    }

                    Flag = ((32 & code) == 32);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 4;
                        GraphNames[index++] = "Ia";
                    }

                    Flag = ((64 & code) == 64);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 4;
                        GraphNames[index++] = "Ib";
                    }

                    Flag = ((128 & code) == 128);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 2;
                        GraphNames[index++] = "Valpha";
                    }



                    Flag = ((256 & code) == 256);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 2;
                        GraphNames[index++] = "Vbeta";
                    }


                    Flag = ((512 & code) == 512);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 0;
                        GraphNames[index++] = "Speed Reference";
                    }

                    Flag = ((1024 & code) == 1024);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 2;
                        GraphNames[index++] = "PI Out (Speed)";
                    }


                    Flag = ((2048 & code) == 2048);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 2;
                        GraphNames[index++] = "PI Out (Id)";
                    }

                    Flag = ((4096 & code) == 4096);

                    if (Flag && (index < GraphConfig.NomOfGraphs))
                    {
                        precision[index] = 2;
                        GraphNames[index++] = "PI Out (Iq)";
                    }

               
               // Unused slots keep their earlier names and precision, which are the defaults after
               // a reset.
               NumberOfInitGraphs = index ;
               isGraphsInitDone = true;
               if (index == 0)
               {
                   isGraphsEnabled = false;
                   CommgraphScaleFlag = true;
               }
               else
               {
                   isGraphsEnabled = true;


                   CANCommAPI.GraphScaleCommand();

                   Thread.Sleep(1000);
                   CANCommAPI.GraphScaleCommand();

               }

               InitTrace(true);
            }
        }

        /// <summary>
        /// Stores the three divisors used by AddFOCDataToTrace, rounded to 4 decimals, so
        /// 0.000123456 becomes 0.0001. A zero divisor makes the divided sample infinite, or NaN for
        /// a zero sample, rather than throwing.
        /// </summary>
        public void SetScaling(float scale1, float scale2, float scale3)
        {

            scaling[0] = Math.Round(scale1, GraphConfig.ScalingRoundedTo);
            scaling[1] = Math.Round(scale2, GraphConfig.ScalingRoundedTo);
            scaling[2] = Math.Round(scale3, GraphConfig.ScalingRoundedTo);


                CommgraphScaleFlag = true;
            
        }

        /// <summary>
        /// Divides the buffer size by MaxZoomIndex, so the default 1000 / 0.25 gives 4000 chunks.
        /// </summary>
        public int GetNumberofChunks()
        {
            int chunks = (int)(Instance.MaxBufferSize / GraphConfig.MaxZoomIndex);

            return chunks;

        }



        /// <summary>
        /// START only starts threads when none are running, and STOP only stops them when they
        /// are, so repeated states are ignored.
        /// </summary>
        public void InitThreads(TargetState currentState)
        {
            switch (currentState)
            {
                case TargetState.START:
                    if (!threadExit)
                        break;
                    StartTraceThreads();
                    break;
                case TargetState.STOP:
                    if (threadExit)
                        break;
                    StopTraceThreads();
                    break;
            }
        }

        /// <summary>
        /// Forwards each mreRec signal to mreTrace, then resets mreRec so that it waits for the
        /// next SetRec.
        /// </summary>
        private void ThreadFuncRec()
        {
            while (!threadExit)
            {
                mreRec.WaitOne();
                RaiseSignal(mreTrace, true);
                Trace.WriteLine("Data has come rec");
                RaiseSignal(mreRec, false);
            }
        }

        /// <summary>
        /// Waits for the first sample, then stays inside PrintTrace, which loops on its own until
        /// threadExit. So this outer loop body runs essentially once per thread.
        /// </summary>
        private void ThreadFuncTrace()
        {
            while (!threadExit)
            {
                mreTrace.WaitOne();
                Trace.WriteLine("Data has come trace");
                PrintTrace();
                RaiseSignal(mreTrace, false);
            }
        }

        public void SetRec()
        {
            RaiseSignal(mreRec, true);
        }

        private void RaiseSignal(ManualResetEvent mre, bool setFlag)
        {
            if (setFlag)
                mre.Set();
            else
                mre.Reset();
        }

        /// <summary>
        /// Does nothing unless graphs are initialised and at least one exists; threadExit then
        /// stays true, so a later START can retry. Any old thread is stopped first. threadExit is
        /// cleared before the start, otherwise the new loop would exit at once. ClearTrace(false)
        /// clears only the displayed graphs and keeps the configuration.
        /// </summary>
        public void StartTraceThreads()
        {
            
            if ((isGraphsInitDone) && (NumberOfInitGraphs != 0))
                {
                    StopTraceThreads();
                    ThreadStart traceThreadStart = new ThreadStart(ThreadFuncTrace);
                    threadTrace = new Thread(traceThreadStart);
                    threadExit = false;

                    ClearTrace(false);
                    InitTrace(true);
                    if ((threadTrace != null) && (!threadTrace.IsAlive))
                    {
                        threadTrace.Start();
                    }
                }
            
        }

        /// <summary>
        /// Resetting mreTrace keeps the thread from printing again, and setting threadExit lets a
        /// loop that wakes up leave. After a 100 ms wait, Resume and Abort end a thread still
        /// blocked in WaitOne, and their exceptions (such as Resume on a thread that is not
        /// suspended) are swallowed. The field is nulled even when the thread was not alive.
        /// </summary>
        public void StopTraceThreads()
        {
           
            if ((isGraphsInitDone) && (NumberOfInitGraphs != 0))
                {
                    if ((threadTrace != null) && (threadTrace.IsAlive))
                    {
                        RaiseSignal(mreTrace, false);
                        threadExit = true;
                        Thread.Sleep(100);
                        if ((threadTrace.ThreadState & System.Threading.ThreadState.Aborted) != System.Threading.ThreadState.Aborted)
                        {
                            try { threadTrace.Resume(); }
                            catch { }
                            try { threadTrace.Abort(); }
                            catch { }
                        }
                    }
                    threadTrace = null;
                    if ((threadRec != null) && (threadRec.IsAlive))
                    {
                        RaiseSignal(mreRec, false);
                        threadExit = true;
                        Thread.Sleep(100);
                        if ((threadRec.ThreadState & System.Threading.ThreadState.Aborted) != System.Threading.ThreadState.Aborted)
                        {
                            try { threadRec.Resume(); }
                            catch { }
                            try { threadRec.Abort(); }
                            catch { }
                        }
                    }
                    threadRec = null;
                }
            
        }

        /// <summary>
        /// On each wake, if the counter has reached MaxBufferSize, the counter restarts at 0 and
        /// the graphs are cleared and set up again without touching the configuration. With the
        /// default of 1000, samples 0 to 999 print, and the next wake clears before printing. The
        /// 10 ms sleep limits output to about 100 prints per second. Samples that arrive meanwhile
        /// overwrite traceData, so only the latest is shown.
        /// </summary>
        public void PrintTrace()
        {
            while (!threadExit)
            {
                mreTrace.WaitOne();
                
                if (TraceCounter >= MaxBufferSize)
                {
                    TraceCounter = 0;
                    ClearTrace(false);
                    InitTrace(false);
                }

                if (printTraceDelegate != null)
                    if (traceData != null)
                        printTraceDelegate(traceData.data0, traceData.data1, traceData.data2);

                TraceCounter++;
                mreTrace.Reset();
                Thread.Sleep(10);
            }
        }

        

        /// <summary>
        /// Rounds each value to the precision of its graph slot (3.14159 at precision 2 becomes
        /// 3.14), stores all three, and wakes the trace loop.
        /// </summary>
        public void AddDataToTrace(float data0, float data1, float data2)
        {
            lock (lockObj)
            {
                traceData.data0 = Math.Round(data0, precision[0]);
                traceData.data1 = Math.Round(data1, precision[1]);
                traceData.data2 = Math.Round(data2, precision[2]);
                traceData.isReceived = true;
                mreTrace.Set();
            }
        }

        public void AddDataToTrace(double data0, double data1, double data2)
        {
            lock (lockObj)
            {
                traceData.data0 = Math.Round(data0, precision[0]);
                traceData.data1 = Math.Round(data1, precision[1]);
                traceData.data2 = Math.Round(data2, precision[2]);
                traceData.isReceived = true;
                mreTrace.Set();
            }
        }

        /// <summary>
        /// Raw 16-bit samples are divided by the SetScaling divisors before rounding. For example,
        /// 1234 with divisor 100 and precision 4 gives 12.34. With the default divisor of 1 the raw
        /// value passes through unchanged.
        /// </summary>
        public void AddFOCDataToTrace(Int16 data0, Int16 data1, Int16 data2)
        {
            lock (lockObj)
            {
                traceData.data0 = Math.Round(data0 / scaling[0], precision[0]);
                traceData.data1 = Math.Round(data1 / scaling[1], precision[1]);
                traceData.data2 = Math.Round(data2 / scaling[2], precision[2]);
                traceData.isReceived = true;
                mreTrace.Set();
            }
        }



        /// <summary>
        /// Passes the flag to the graph setup handler; nothing happens if no handler is attached.
        /// </summary>
        public void InitTrace(bool initFlag)
        {
            
            if (InitGraphsDel != null)
            {
                InitGraphsDel(initFlag);
            }
        }

        /// <summary>
        /// True clears all configuration (graphs, flags, parameter code, buffer size), so
        /// InitGraphs and the ParameterEnabledCode setter accept new values again; TraceCounter is
        /// kept. False only clears the displayed graphs. Either way the flag is passed to
        /// ClearGraphsDel.
        /// </summary>
        public void ClearTrace(bool initFlag)
        {
            if (initFlag)
            {
                NumberOfInitGraphs = 0;
                CommgraphScaleFlag = false;
                isGraphsEnabled = false;
                isGraphsInitDone = false;
                parameterEnabledCode = 0xFFFF;
                parameterEnabledCodeInitFlag = false;
                ResetToDefault();

                MaxBufferSize = GraphConfig.DefaultBufferSize;
            }
           
            if (ClearGraphsDel != null)
            {
                ClearGraphsDel(initFlag);
            }
        }
    }
}
