/*
 * Singleton that holds the setup for up to GraphConfig.NomOfGraphs live trace graphs and feeds
 * samples to the plotting code. InitGraphs, given either a name array or a bitmask, fills in names
 * and precisions once per cycle. If at least one graph was chosen, it sends the graph-scale
 * request to the target and then calls InitGraphsDel. AddDataToTrace rounds three incoming values,
 * stores them in one shared DATA object and signals mreTrace. The trace thread waits on that
 * signal, passes the values to printTraceDelegate, and clears the plot whenever TraceCounter
 * reaches MaxBufferSize. ClearTrace(true) restores the defaults so InitGraphs can run again;
 * InitThreads starts or stops the thread based on TargetState.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for TracManager.
	/// </summary>
	public class TraceManager
	{
		/// <summary>
		/// Created eagerly. Because the constructor is private, Instance is the only way to reach
		/// this object.
		/// </summary>
		private static TraceManager instance = new TraceManager();

		public PrintDelegate printTraceDelegate = null;
		public GenericDelegate InitGraphsDel;
		public GenericDelegate ClearGraphsDel;

		/// <summary>
		/// Starts at 0xFFFF. The setter accepts only the first write until ClearTrace(true)
		/// restores both this value and the flag below.
		/// </summary>
		private int parameterEnabledCode = 0xFFFF;
		private bool parameterEnabledCodeInitFlag = false;

		/// <summary>
		/// Defaults to 100 × 10 = 1000 samples. PrintTrace clears the plot once TraceCounter
		/// reaches this value.
		/// </summary>
		public float MaxBufferSize = GraphConfig.DefaultBufferSize;
		public int TraceCounter = 0;

		/// <summary>
		/// These arrays are sized from NomOfGraphs once, at construction. NomOfGraphs is a writable
		/// static, so changing it later does not resize them.
		/// </summary>
		private string[] GraphNames = new string[GraphConfig.NomOfGraphs];
		private int[] precision = new int[GraphConfig.NomOfGraphs];
		private double[] scaling = new double[GraphConfig.NomOfGraphs];
		private bool isGraphsEnabled = false;

		public bool isGraphsInitDone = false;
		public int NumberOfInitGraphs = 0;
		public bool CommgraphScaleFlag = false;
	
		private Thread threadTrace = null;
		private Thread threadRec = null;
		/// <summary>
		/// A manual-reset event stays signalled until Reset is called. PrintTrace resets it after
		/// each plotted sample.
		/// </summary>
		private ManualResetEvent mreTrace = new ManualResetEvent(false);
		public ManualResetEvent mreRec = new ManualResetEvent(false);
		/// <summary>
		/// True while no trace thread runs. The thread loops exit once it becomes true.
		/// </summary>
		private bool threadExit = true;
		/// <summary>
		/// Holds only the latest sample. Each AddDataToTrace call overwrites it.
		/// </summary>
		DATA traceData = new DATA();
		private object lockObj = new object();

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

		public int ParameterEnabledCode
		{
			get
			{
				return parameterEnabledCode;
			}
			set
			{
				// Later writes are ignored. For example, writing 0x0007 and then 0x00FF leaves
				// 0x0007.
				if(parameterEnabledCodeInitFlag == false)
				{
					parameterEnabledCode = value;
					parameterEnabledCodeInitFlag = true;
				}
			}
		}

		private void ResetToDefault()
		{
			for(int i=0;i<GraphConfig.NomOfGraphs;i++)
			{
				GraphNames[i] = GraphConfig.DefaultParamName;
				precision[i] = GraphConfig.DefaultPrecision;
				scaling[i] = GraphConfig.DefaultParamScalingFactor;
			}
		}

		public void GetGraphInfo(int index, out string name, out int precision)
		{
			// An index past the last graph gets the defaults ("Unknown", precision 2) instead of
			// an exception.
			if(index < GraphNames.Length)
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

		public void InitGraphs(string[] graphNames, int[] precision)
		{
			// Runs only once per cycle. Later calls do nothing until ClearTrace(true) clears
			// isGraphsInitDone.
			if(true != isGraphsInitDone)
			{
				graphNames.CopyTo(GraphNames, 0);
				precision.CopyTo(this.precision, 0);
				NumberOfInitGraphs = graphNames.Length;
				isGraphsInitDone = true;
				// With no graphs, no scale request is sent and CommgraphScaleFlag is set right
				// away.
				if(0 == graphNames.Length) 
				{
					isGraphsEnabled = false;
					CommgraphScaleFlag = true;
				}
				else
				{
					isGraphsEnabled = true;
					// The scale request is sent twice, one second apart. The Sleep blocks the
					// calling thread for that second.
					CANCommAPI.GraphScaleCommand();
					System.Threading.Thread.Sleep(1000);
					CANCommAPI.GraphScaleCommand();

				}
				// Tells the plotting code, through InitGraphsDel, to build its graphs from the new
				// setup.
				InitTrace(true);
			}
		}

		/// <summary>
		/// Tests the GraphParameters bits in a fixed order, from Speed to PiOutIq, and keeps the
		/// first NomOfGraphs that are set. Example with 3 slots and the Speed, Iq, Valpha and Vbeta
		/// bits set: the slots become Speed (precision 0), Iq (4) and Valpha (2), and Vbeta is
		/// dropped because index has reached 3.
		/// </summary>
		public void InitGraphs(int garphSteckerCode)
		{
			int index = 0;
			int steckercode = garphSteckerCode;
			bool addToList;
			
			if(true != isGraphsInitDone)
			{
				NumberOfInitGraphs = 0;
				// A bit counts as selected only when masking the code leaves exactly that bit.
				addToList = ((steckercode & (1<<(int)GraphParameters.Speed)) == (1<<(int)GraphParameters.Speed));
				//Speed
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					GraphNames[index] = "Speed";
					precision[index] = 0;
					index++;
				}

				//Id
				addToList = ((steckercode & (1<<(int)GraphParameters.Id)) == (1<<(int)GraphParameters.Id));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{	
					// Id, Iq, Ialpha, Ibeta, Ia and Ib get 4 decimals. Valpha, Vbeta and the PI
					// outputs get 2; Speed and Speed Reference get 0.
					precision[index] = 4;
					GraphNames[index++] = "Id";
				}

				//Iq
				addToList = ((steckercode & (1<<(int)GraphParameters.Iq)) == (1<<(int)GraphParameters.Iq));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 4;
					GraphNames[index++] = "Iq";
				}

				//Ialpha
				addToList = ((steckercode & (1<<(int)GraphParameters.Ialpha)) == (1<<(int)GraphParameters.Ialpha));
				if(true == addToList  && index < GraphConfig.NomOfGraphs)
				{	
					precision[index] = 4;
					GraphNames[index++] = "Ialpha";
				}

				//Ibeta
				addToList = ((steckercode & (1<<(int)GraphParameters.Ibeta)) == (1<<(int)GraphParameters.Ibeta));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 4;
					GraphNames[index++] = "Ibeta";
				}

				//Ia
				addToList = ((steckercode & (1<<(int)GraphParameters.Ia)) == (1<<(int)GraphParameters.Ia));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 4;
					GraphNames[index++] = "Ia";
				}

				//Ib
				addToList = ((steckercode & (1<<(int)GraphParameters.Ib)) == (1<<(int)GraphParameters.Ib));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 4;
					GraphNames[index++] = "Ib";
				}

				//Valpha
				addToList = ((steckercode & (1<<(int)GraphParameters.Valpha)) == (1<<(int)GraphParameters.Valpha));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 2;
					GraphNames[index++] = "Valpha";
				}

				//Vbeta
				addToList = ((steckercode & (1<<(int)GraphParameters.Vbeta)) == (1<<(int)GraphParameters.Vbeta));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 2;
					GraphNames[index++] = "Vbeta";
				}

				//SpeedRef
				addToList = ((steckercode & (1<<(int)GraphParameters.SpeedRef)) == (1<<(int)GraphParameters.SpeedRef));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 0;
					GraphNames[index++] = "Speed Reference";
				}

				//PI OutS
				addToList = ((steckercode & (1<<(int)GraphParameters.PiOutSpeed)) == (1<<(int)GraphParameters.PiOutSpeed));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 2;
					GraphNames[index++] = "PI Out (Speed)";
				}

				//PI OutD
				addToList = ((steckercode & (1<<(int)GraphParameters.PiOutId)) == (1<<(int)GraphParameters.PiOutId));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 2;
					GraphNames[index++] = "PI Out (Id)";
				}

				//PI OutQ
				addToList = ((steckercode & (1<<(int)GraphParameters.PiOutIq)) == (1<<(int)GraphParameters.PiOutIq));
				if(true == addToList && index < GraphConfig.NomOfGraphs)
				{
					precision[index] = 2;
					GraphNames[index++] = "PI Out (Iq)";
				}

				// The number of selected slots, from 0 to NomOfGraphs, which later gates
				// StartTraceThreads and StopTraceThreads.
				NumberOfInitGraphs = index;

				isGraphsInitDone = true;
				if(0 == index) 
				{
					isGraphsEnabled = false;
					CommgraphScaleFlag = true;
				}
				else
				{
					isGraphsEnabled = true;
					CANCommAPI.GraphScaleCommand();
					System.Threading.Thread.Sleep(1000);
					CANCommAPI.GraphScaleCommand();
				}


				InitTrace(true);
			}
		}

		public void SetScaling(float scale1, float scale2, float scale3)
		{
			// Rounds to 4 decimals, so 0.123456 becomes 0.1235. Only slots 0 to 2 are written.
			scaling[0] = System.Math.Round(scale1, GraphConfig.ScalingRoundedTo);
			scaling[1] = System.Math.Round(scale2, GraphConfig.ScalingRoundedTo);
			scaling[2] = System.Math.Round(scale3, GraphConfig.ScalingRoundedTo);
			CommgraphScaleFlag = true;
		}
		
		
		//The number of chunks is calculated from the current buffer size
		public int GetNumberofChunks()
		{	
			
			// Divides the buffer size by the maximum-zoom step and truncates. With the defaults,
			// 1000 / 0.25 gives 4000.
			int temp = (int)(Instance.MaxBufferSize / GraphConfig.MaxZoomIndex);
			return temp;
		}

		//For Continous Flow
		public void InitThreads(TargetState currentState)
		{
			// Starts the thread only if none is running and stops it only if one is. Any other
			// state is ignored.
			if(currentState == TargetState.START)
			{
				if(threadExit == true)
					StartTraceThreads();
			}
			else if(currentState == TargetState.STOP)
			{
				if(threadExit == false)
					StopTraceThreads();
			}
		}

		private void ThreadFuncRec()
		{
			while(threadExit == false)
			{
				// Waits for SetRec, passes the signal on to mreTrace, and then re-arms itself by
				// resetting mreRec.
				mreRec.WaitOne();
				RaiseSignal(mreTrace, true);
				Trace.WriteLine("Data has come rec");

				RaiseSignal(mreRec, false);
			}
		}

		private void ThreadFuncTrace()
		{
			while(threadExit == false)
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
			if(setFlag == true)
			{
				mre.Set();
			}
			else
			{
				mre.Reset();
			}

		
		}
		
		public void StartTraceThreads()
		{

			// Needs init to be done and at least one graph. Any existing thread is stopped first,
			// and threadExit is cleared before Start so the new loop runs. ClearTrace(false)
			// clears the plot but keeps the configuration.
			if((isGraphsInitDone == true) && (NumberOfInitGraphs != 0))
			{
				StopTraceThreads();

				ThreadStart delThreadTrace = new ThreadStart(ThreadFuncTrace);
				threadTrace = new Thread(delThreadTrace);

				threadExit = false;
				ClearTrace(false);
				InitTrace(true);

				if((null != threadTrace) && (false == threadTrace.IsAlive))
				{
					threadTrace.Start();
				}
			}
		}

		public void StopTraceThreads()
		{
			if((isGraphsInitDone == true) && (NumberOfInitGraphs != 0))
			{
				if((null != threadTrace) && (true == threadTrace.IsAlive))
				{
					// Resets the event and raises threadExit, then gives the loop 100 ms to
					// finish. Resume and Abort are each wrapped in an empty catch, so an exception
					// from one (for example, Resume on a thread that is not suspended) is ignored
					// and the other still runs.
					RaiseSignal(mreTrace, false);
					threadExit = true;
					Thread.Sleep(100);
					if((threadTrace.ThreadState & System.Threading.ThreadState.Aborted) != System.Threading.ThreadState.Aborted)
					{
						try
						{
							threadTrace.Resume();
						}
						catch(Exception){}
						try
						{
							threadTrace.Abort();
						}
						catch(Exception){}
					}
				}
			
				threadTrace = null;

				if((null != threadRec) && (true == threadRec.IsAlive))
				{
					RaiseSignal(mreRec, false);
					threadExit = true;
					Thread.Sleep(100);
					if((threadRec.ThreadState & System.Threading.ThreadState.Aborted) != System.Threading.ThreadState.Aborted)
					{
						try
						{
							threadRec.Resume();
						}
						catch(Exception){}
						try
						{
							threadRec.Abort();
						}
						catch(Exception){}
					}
				}
			
				threadRec = null;
			}	
		}
		
		public void PrintTrace()
		{
			while(threadExit == false)
			{
				mreTrace.WaitOne();
				// When the counter reaches MaxBufferSize (the 1000th sample by default), it starts
				// again at 0. The plot is then cleared and rebuilt with false, which keeps the
				// graph setup.
				if(TraceCounter >= MaxBufferSize)
				{	
					TraceCounter = 0;
					ClearTrace(false);
					InitTrace(false);
				}

				if((printTraceDelegate != null) && (traceData != null))
				{
					printTraceDelegate(traceData.data0, traceData.data1, traceData.data2);
				}
			
				TraceCounter++;
				mreTrace.Reset();
				// The 10 ms pause caps plotting at about 100 samples per second.
				Thread.Sleep(10);
			}

		}

		public void AddDataToTrace(float data0, float data1, float data2)
		{
			// The lock stops two writers from mixing fields. The event is set only after all three
			// values are stored.
			lock( lockObj )
			{
				// Math.Round uses each slot's precision, rounding halves to even. A precision of 4
				// turns 1.234567 into 1.2346, and a precision of 0 turns 1499.6 into 1500.
				traceData.data0 = System.Math.Round(data0, precision[0]);
				traceData.data1 = System.Math.Round(data1, precision[1]);
				traceData.data2 = System.Math.Round(data2, precision[2]);
				traceData.isReceived = true;
				mreTrace.Set();
			}
		}

		public void InitTrace(bool initFlag)
		{
			if(InitGraphsDel != null)
			{
				InitGraphsDel(initFlag);
			}
		}

		public void ClearTrace(bool initFlag)
		{
			// true also resets the init flags, makes ParameterEnabledCode writable again at
			// 0xFFFF, restores the default names, precisions and scaling, and sets the buffer back
			// to 1000. Either way, ClearGraphsDel is then notified.
			if(initFlag == true)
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

			if(ClearGraphsDel != null)
			{
				ClearGraphsDel(initFlag);
			}
		}
	}
}
