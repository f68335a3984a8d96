/*
 * Keeps one shared record of the target's connection and run state and drives it through a serial
 * port, raising a state-change event only when that state or the trap flag actually changes. Each
 * Connect call toggles: from UNKNOWN or DISCONNECT it opens the port and polls the target for its
 * init reply, and from any connected state it closes the port. RunOrStop and ResetTrap send short
 * command frames over the same port. The InitReceived field is public, and nothing in this class
 * sets it true, so the polling loop ends early only if other code sets it while the loop sleeps.
 */
using System;
using System.Windows.Forms;


namespace UARTControlPanel
{
	public class Controller
	{
		/// <summary>
		/// Single shared instance; the constructor is private, so all callers share this one state
		/// and one set of event subscribers.
		/// </summary>
		public static Controller Instance =new Controller();
		private StateChangeHandler stateChangeHandler;		
		private DirChangeHandler dirChangeHandler;			
		/// <summary>
		/// Starts at the enum member whose value is 0.
		/// </summary>
		private CTrapHandled cTrapTgt=0;
		
		public event StateChangeHandler OnStateChange
		{
			// Synchronized on an instance accessor locks the Controller object, so concurrent
			// subscribe and unsubscribe calls cannot lose a delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				stateChangeHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				stateChangeHandler -= value;
			}
		}

		public event DirChangeHandler OnDirChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				dirChangeHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				dirChangeHandler -= value;
			}
		}

        /// <summary>
        /// Starts as UNKNOWN, so the first Connect call takes the port-opening branch.
        /// </summary>
        private TargetState tgtState = TargetState.UNKNOWN;
        public TargetState TgtState
        {
            get
            {
                return tgtState;
            }
            set
            {
                tgtState = value;
            }
        }
	
        public bool InitReceived=false;
        private int InitReceiveCount=0;
		private Controller()
		{
		}

        private CTrapHandled CTrap
        {
            get
            {
                return cTrapTgt;
            }
            set
            {
                cTrapTgt=value;
            }
        }

		/// <summary>
		/// The stored state is updated only when a handler is subscribed and the state or trap
		/// value differs. With no subscriber, TgtState never changes, and every Connect call would
		/// try to open the port again. For example, with CONNECT/YES already stored,
		/// StateChanged(CONNECT, YES) raises nothing.
		/// </summary>
		public void StateChanged(TargetState state,CTrapHandled cTrap)
		{
			if(stateChangeHandler!=null)
				if(TgtState!= state  || CTrap!=cTrap)
				{
					TgtState=state;
                    CTrap=cTrap;
					stateChangeHandler(new TargetEventArgs(TgtState,CTrap)); 
				}
		}
		

		public void DisConnect()
		{	
			SerialCom.Close();		
		}

		/// <summary>
		/// Returns false if the port cannot be opened or the target never answers, and returns true
		/// on success, on disconnect, or when the reset dialog is cancelled. It throws when the CAN
		/// connect or disconnect call fails, closing the port first on the connect path.
		/// </summary>
		public bool Connect(string portName, bool showResetMesg)
		{
            bool ret = false;
            DialogResult resetResult = DialogResult.Yes;
            string errorMessage = "";
            CTrapHandled cTrap = CTrapHandled.UNKNOWN;
            TargetState tgtState = TargetState.UNKNOWN;
			
			string errMesg;
            if (TgtState == TargetState.UNKNOWN || TgtState == TargetState.DISCONNECT)
            {
                //Open the serial com port. Return false if the port cannot be opened.
                if (!SerialCom.Open(portName, out errMesg))
                {
                    MessageBox.Show("Could not open Serial Port " + portName + ", " + errMesg, "Com Port", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);		
                    return false;
                }
                ret = CANCommAPI.InitializeTgt(portName);
                if (showResetMesg)
                {
                    resetResult = MotorControlPanel.ResetMessage();
                    // Cancel closes the port opened above and returns true without reporting a
                    // state change.
                    if (resetResult == DialogResult.Cancel)
                    {
                        SerialCom.Close();
                        return true;
                    }
                }
                // The flag is true when the reset dialog answered Yes or no dialog was shown,
                // because resetResult defaults to Yes.
                ret = CANCommAPI.ConnectToTgt(portName, resetResult == DialogResult.Yes);
                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    SerialCom.Close();
                    throw new Exception(errorMessage);
                }
                cTrap = CTrapHandled.YES;
                tgtState = TargetState.CONNECT;
            }
            else if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP)
            {
                // The port is closed before DisConnectTgt is called. An exception thrown here
                // leaves the port closed but the reported state unchanged.
                SerialCom.Close();
                ret = CANCommAPI.DisConnectTgt();
                if (!ret)
                {
                    errorMessage = CANCommAPI.GetErrorMessage();
                    throw new Exception(errorMessage);
                }
                tgtState = TargetState.DISCONNECT;
            }
			
            if (tgtState == TargetState.CONNECT)
            {
                InitReceived=false;
                InitReceiveCount=0;
                // With the <= 50 bound, the loop sends up to 51 requests 100 ms apart, which is
                // roughly five seconds of blocking on the calling thread.
                while(!InitReceived && InitReceiveCount<=50)
                {
                    RequestControlInfo(10);
                    InitReceiveCount++;
                    System.Diagnostics.Trace.WriteLine("InitRecCount :" + InitReceiveCount.ToString());
                    System.Threading.Thread.Sleep(100);
                }
                // Failure is judged by the count alone: any run that reaches 50 requests is
                // treated as no response.
                if(InitReceiveCount>=50)
                {
                    MessageBox.Show("No Response from Target, please reset the target or check the connections","No Response from Target",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    SerialCom.Close();
                    // Reports DISCONNECT so listeners see the port as closed.
                    StateChanged(TargetState.DISCONNECT, CTrapHandled.YES);
                    return false;
                }
            }

            //Report the Controller State Change.
            StateChanged(tgtState, cTrap);
			return true;
		}

		/// <summary>
		/// Same toggle and init polling as the public Connect, but without the CAN initialise,
		/// reset dialog or CAN connect steps. The trap value it reports is always UNKNOWN.
		/// </summary>
		internal bool Connect(string portName,string target,bool showResMesg)
		{
			CTrapHandled cTrap = CTrapHandled.UNKNOWN;
			TargetState tgtState = TargetState.UNKNOWN;
			
			string errMesg;
			
            if (TgtState == TargetState.UNKNOWN || TgtState == TargetState.DISCONNECT)
            {
                //Open the serial com port. Return false if the port cannot be opened.
                if (!SerialCom.Open(portName, out errMesg))
                {
                    MessageBox.Show("Could not open Serial Port " + portName + ", " + errMesg, "Com Port", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }	
                tgtState = TargetState.CONNECT;
            }
            else if (TgtState == TargetState.CONNECT || TgtState == TargetState.START || TgtState == TargetState.STOP)
            {
                SerialCom.Close();
                tgtState = TargetState.DISCONNECT;
            }
			
            if (tgtState == TargetState.CONNECT)
            {
                InitReceived = false;
                InitReceiveCount = 0;
                while (!InitReceived && InitReceiveCount <= 50)
                {
                    RequestControlInfo(10);
                    InitReceiveCount++;
                    System.Diagnostics.Trace.WriteLine("InitRecCount :" + InitReceiveCount.ToString());
                    System.Threading.Thread.Sleep(100);
                }
                if (InitReceiveCount >= 50)
                {
                    MessageBox.Show("No Response from Target, please reset the target or check the connections", "No Response from Target", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SerialCom.Close();
                    StateChanged(TargetState.DISCONNECT, CTrapHandled.YES);
                    return false;
                }
            }
			//Report the Controller State Change.
			StateChanged(tgtState, cTrap);
			return true;
		}

        /// <summary>
        /// Sends a 7-byte frame whose first byte is the request type and whose remaining bytes are
        /// zero.
        /// </summary>
        private void RequestControlInfo(byte infoType)
        {
            byte[] canBuf = new byte[7];
            canBuf[0] = infoType;
            SerialCom.SendData(canBuf);
        }
		
		/// <summary>
		/// From START or CONNECT it sends 0x01 and reports STOP. From STOP it sends 0x02 and
		/// reports START. From UNKNOWN or DISCONNECT nothing is sent, and StateChanged is still
		/// called with UNKNOWN, which changes the stored state if a handler is subscribed.
		/// </summary>
		public void RunOrStop()
		{            
			byte[] canBuf = new byte[4];
			TargetState tgtState = TargetState.UNKNOWN;
			if (TgtState == TargetState.START || TgtState == TargetState.CONNECT)
			{
				//Encode Data to be Sent to the Target using CAN.		
				canBuf[0]= 0x01;       
				SerialCom.SendData(canBuf);
                tgtState = TargetState.STOP;
            }
			else if(TgtState==TargetState.STOP)
			{				
				canBuf[0]= 0x02;        
				SerialCom.SendData(canBuf);
                tgtState = TargetState.START;
            }
			StateChanged(tgtState, CTrapHandled.YES);	
		
		}
		/// <summary>
		/// Sends a 4-byte frame with first byte 0x08 and leaves the stored state untouched.
		/// </summary>
		public void ResetTrap()
		{
			byte[] canBuf = new byte[4];
			//Encode Data to be Sent to the Target using CAN.		
			canBuf[0]= 0x08;        
			SerialCom.SendData(canBuf);
			
		}
			
	}
}
