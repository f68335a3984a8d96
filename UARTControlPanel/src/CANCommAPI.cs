/*
 * Static wrapper over the native CANComm.dll: each private extern declaration maps a managed name
 * to a native entry point, and each public method forwards to one of them. The command helpers
 * build a four-value request (address, data width, data, request byte) and pass it by reference to
 * the native ExecuteCommand. Requests with no parameters send zero for address, width and data,
 * and differ only in the request byte. The remaining wrappers pass their arguments through and
 * return the native boolean unchanged. SetCallBack registers a managed delegate for the native
 * side to invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for CANCommAPI.
	/// </summary>
	public class CANCommAPI
	{
///////////////////////////////////////////////////////////////
/// CAN Comm API Start
//////////////////////////////////////////////////////////////
		const string canDllPath = "CANComm.dll";

		/// <summary>
		/// All four values go by reference, so the native code receives pointers to the caller's
		/// variables rather than copies of the values.
		/// </summary>
		[DllImport(canDllPath, EntryPoint = "ExecuteCommand")]
		private static extern void ExecuteCommand(ref Byte address, ref Byte dataWidth, ref Int16 data, ref Byte reqCommmand);

		[DllImport(canDllPath, EntryPoint = "ResetHardware")]
		private static extern void ResetHardware();

		/// <summary>
		/// The marshaller turns the delegate into a native function pointer. The caller must keep
		/// its own reference to the delegate for as long as native code may call it.
		/// </summary>
		[DllImport(canDllPath, EntryPoint = "SetCallBackPointer")]
		private static extern void SetCallBackPointer(CallBackDelegate callbackDelegate);

		[DllImport(canDllPath, EntryPoint = "MakeGetRequest")]
		private static extern void MakeGetRequest();

		/// <summary>
		/// [In,Out] copies the array back after the call, so the native side can change the
		/// caller's Int16 elements.
		/// </summary>
		[DllImport(canDllPath, EntryPoint = "MakeSetRequest")]
		private static extern bool MakeSetRequest([In,Out] Int16[] data);

		[DllImport(canDllPath, EntryPoint = "GetErrors")]
		private static extern String GetErrors();

		[DllImport(canDllPath, EntryPoint = "StartThread")]
		private static extern void StartThread();

		[DllImport(canDllPath, EntryPoint = "StopThread")]
		private static extern void StopThread();

		[DllImport(canDllPath, EntryPoint = "Download")]
		private static extern bool Download(String hexFullPath, int type);

		/// <summary>
		/// The managed and native names differ here and in Connect and DisConnect: Initialize calls
		/// InitializeTarget, Connect calls ConnectToTarget, and DisConnect calls DisConnectTarget.
		/// </summary>
		[DllImport(canDllPath, EntryPoint = "InitializeTarget")]
		private static extern bool Initialize(String PortName);

		[DllImport(canDllPath, EntryPoint = "SetCANMode")]
		private static extern bool SetCANMode(UInt32 canMode);

		[DllImport(canDllPath, EntryPoint = "ConnectToTarget")]
		private static extern bool Connect(String portName, bool resetFlag);

		[DllImport(canDllPath, EntryPoint = "DisConnectTarget")]
		private static extern bool DisConnect();

		/// <summary>
		/// numOfData is passed by reference and data is marshalled both ways, so the caller's count
		/// and buffer can both come back changed.
		/// </summary>
		[DllImport(canDllPath, EntryPoint = "InitAddressTable")]
		private static extern bool InitAddressTable(ref UInt32 numOfData, [In, Out] byte[] data);

		//Get Drive Inforamation
		public static void GetCtrlInfo()
		{
			// GetCtrlInfo, StartCommand, StopCommand, ResetCTrapCommand and GraphScaleCommand all
			// send zero address, zero width and zero data. Only the COMMANDS value in the request
			// byte differs.
			Byte add = 0;
			Byte dataWidth = 0;
			Int16 data = 0;
			Byte reqCommand = (Byte)COMMANDS.COM_REQUEST;
			ExecuteCommand(ref add,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}
		/// <summary>
		/// The parameters are local copies, so any value the native code writes through the refs is
		/// not seen by the caller.
		/// </summary>
		public static void ExecuteCommand(Byte address, Byte dataWidth, Int16 data, Byte reqCommand)
		{
			ExecuteCommand(ref address,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		//Start Control
		public static void StartCommand()
		{
			Byte add = 0;
			Byte dataWidth = 0;
			Int16 data = 0;
			Byte reqCommand = (Byte)COMMANDS.START_REQUEST;
			ExecuteCommand(ref add,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		//Stop Control
		public static void StopCommand()
		{
			Byte add = 0;
			Byte dataWidth = 0;
			Int16 data = 0;
			Byte reqCommand = (Byte)COMMANDS.STOP_REQUEST;
			ExecuteCommand(ref add,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		public static void ResetCTrapCommand()
		{
			Byte add = 0;
			Byte dataWidth = 0;
			Int16 data = 0;
			Byte reqCommand = (Byte)COMMANDS.ERRO_RST_REQUEST;
			ExecuteCommand(ref add,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		//Change Direction
		public static void ChangeDirectionCommand(Int16 currSpeed, Byte address)
		{
			// A width of 2 is the byte size of the Int16 speed. The caller's address and speed are
			// sent with the literal request byte 0x80, not with a COMMANDS member.
			Byte dataWidth = 2;
			Int16 data = currSpeed;
			Byte reqCommand = 0x80;

			ExecuteCommand(ref address,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		//Request graph Scalling
		public static void GraphScaleCommand()
		{
			Byte add = 0;
			Byte dataWidth = 0;
			Int16 data = 0;
			Byte reqCommand = (Byte)COMMANDS.GET_GRAPHSCALE_REQUEST;
			ExecuteCommand(ref add,
				ref dataWidth,
				ref data,
				ref reqCommand);
		}

		//Target Reset
		public static void TargetReset()
		{
			ResetHardware();
		}

		//Set Callback fn
		public static void SetCallBack(CallBackDelegate mydelegate)
		{
			SetCallBackPointer(mydelegate);
		}

		//Request data for all the tuning params
		public static void GetData()
		{
			MakeGetRequest();
		}

		//Communicate with Target
		public static void SetData(Int16[] data)
		{
			// SetData returns void, so the bool from MakeSetRequest does not reach the caller.
			MakeSetRequest(data);
		}

		//Get all the generated Errors
		public static String GetErrorMessage()
		{
			return GetErrors();
		}

		//Start Communication with target
		public static void ThreadStart()
		{
			StartThread();
		}

		//Stop Communication
		public static void ThreadStop()
		{
			StopThread();
		}

		// Download
		public static bool DownloadToTgt(String hexFullPath, int type)
		{
			// The bool-returning wrappers here and below hand back the native result without
			// changing it.
			bool ret = Download(hexFullPath, type);
			return ret;
		} 
		public static bool InitializeTgt(String PortName) 
		{
			bool ret = Initialize(PortName);
			return ret;
		} 
		public static bool SetTgtCANMode(UInt32 canMode) 
		{
			bool ret = SetCANMode(canMode);
			return ret;
		} 
		public static bool ConnectToTgt(String portName, bool resetFlag) 
		{
			bool ret = Connect(portName, resetFlag);
			return ret;
		}

		public static bool DisConnectTgt() 
		{
			bool ret = DisConnect();
			return ret;
		}
		/// <summary>
		/// numOfData is a ref parameter, so an updated count from InitAddressTable comes back to
		/// the caller.
		/// </summary>
		public static bool InitAddressTable1(ref UInt32 numOfData, byte[] data) 
		{
			bool ret = InitAddressTable(ref numOfData, data);
			return ret;
		}
///////////////////////////////////////////////////////////////
/// CAN Comm API End
//////////////////////////////////////////////////////////////
	
	}
}
