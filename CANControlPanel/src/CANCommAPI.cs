/*
 * Exposes the functions of the native CANComm.dll to managed code through static wrappers over
 * P/Invoke imports, which stay private. The command helpers all pass through the same native
 * ExecuteCommand entry point, each with a fixed request code and fixed or caller-supplied address,
 * width and data. The other wrappers forward one call each to the DLL and return its result
 * unchanged where there is one. A managed callback is handed to the DLL through SetCallBack.
 */
using System.Runtime.InteropServices;

namespace CANControlPanel
{
	/// <summary>
	/// Summary description for CANCommAPI.
	/// </summary>
	public class CANCommAPI
	{
		/// <summary>
		/// Every import below shares this relative name, so the platform's DLL search path resolves
		/// it when the first native call is made.
		/// </summary>
		private  const string canDllPath = "CANComm.dll";

		/// <summary>
		/// CAN identifiers of the board's frames: status word, parameter reply, trace data.
		/// </summary>
		public const uint ECU_SENS_ADD1_RESP = 0x07;
		public const uint ECU_PARAMETER_RESPONSE = 0x57;
		public const uint ECU_DEBUG_RESPONSE = 0x77;

		/// <summary>
		/// Command echoed in DATA7 of a command answer.
		/// </summary>
		public enum RxFrame2 : byte
		{
			COMMAND_MESSAGE_ANSWER = 0x0C
		}

		/// <summary>
		/// All four arguments are passed by reference, so the native side receives pointers. The
		/// import has no access modifier, so it is private; callers go through the helpers below.
		/// </summary>
		[ DllImport( canDllPath, EntryPoint="ExecuteCommand" ) ]
		static extern void ExecuteCommand(ref byte address, ref byte dataWidth, ref short data, ref byte reqCommmand );
		
		[ DllImport( canDllPath, EntryPoint="ResetHardware" ) ]
		private static extern void ResetHardware();

		/// <summary>
		/// The delegate is marshalled as a function pointer, and that pointer does not keep it
		/// reachable. The caller must hold its own reference for as long as the DLL may call back.
		/// </summary>
		[ DllImport( canDllPath, EntryPoint="SetCallBackPointer" ) ]
		private static extern void SetCallBackPointer(CallBackDelegate callbackDelegate);

		[ DllImport( canDllPath, EntryPoint="MakeGetRequest" ) ]
		private	extern static void MakeGetRequest();

		/// <summary>
		/// [In, Out] copies the array both ways, so values the DLL writes into the elements appear
		/// in the caller's array afterwards.
		/// </summary>
		[ DllImport( canDllPath, EntryPoint="MakeSetRequest" ) ]
		private	extern static bool MakeSetRequest( [In, Out] short[] data );

		[ DllImport( canDllPath, EntryPoint="GetErrors" ) ]
		private	extern static string GetErrors();
		
		[ DllImport( canDllPath, EntryPoint="StartThread" ) ]
		private	extern static void StartThread();

		[ DllImport( canDllPath, EntryPoint="StopThread" ) ]
		private	extern static void StopThread();
	
		[ DllImport( canDllPath, EntryPoint="Download" ) ]
		private extern static bool Download(string hexFullPath, int type);
	
		[ DllImport( canDllPath, EntryPoint="InitializeTarget" ) ]
		private extern static bool Initialize(string PortName);
	
		[ DllImport( canDllPath, EntryPoint="SetCANMode" ) ]
		static extern bool SetCANMode(uint canMode);
		
		[ DllImport( canDllPath, EntryPoint="ConnectToTarget" ) ]
	    private extern static bool Connect(string portName, bool resetFlag);

		[ DllImport( canDllPath, EntryPoint="DisConnectTarget" ) ]
		private extern static bool DisConnect();
		
		/// <summary>
		/// numOfData is by reference, so the DLL can report a count back, and the byte array is
		/// copied in both directions.
		/// </summary>
		[ DllImport( canDllPath, EntryPoint="InitAddressTable" ) ]
		static extern bool InitAddressTable(ref uint numOfData, [In, Out] byte[] data);

		public static void GetCtrlInfo()
		{
			// Address, width and data are all zero; only request code 10 distinguishes this
			// command.
			byte canAddress		= 0;
			byte commandByteWidth	= 0;
			short inputData			= 0;
			byte reqCommand			= 10;
			ExecuteCommand(	ref canAddress, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}

		/// <summary>
		/// The by-value parameters are passed on by reference, so anything the DLL writes to them
		/// is lost when this method returns.
		/// </summary>
		public static void ExecuteCommand(byte address, byte dataWidth, short data,
			byte reqCommand )
		{
			ExecuteCommand(	ref address, ref dataWidth,
				ref data, ref reqCommand );
		}

		/// <summary>
		/// Same all-zero pattern as GetCtrlInfo, with request code 5; StopCommand,
		/// ResetCTrapCommand and GraphScaleCommand differ only in codes 6, 8 and 9.
		/// </summary>
		public static void StartCommand()
		{
			byte canAddress		= 0;
			byte commandByteWidth	= 0;
			short inputData			= 0;
			byte reqCommand			= 5;

			ExecuteCommand(	ref canAddress, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}
		
		public static void StopCommand()
		{
			byte canAddress		= 0;
			byte commandByteWidth	= 0;
			short inputData			= 0;
			byte reqCommand			= 6;

			ExecuteCommand(	ref canAddress, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}
		
		public static void ResetCTrapCommand()
		{
			byte canAddress			= 0;
			byte commandByteWidth	= 0;
			short inputData			= 0;
			byte reqCommand			= 8;
			ExecuteCommand(	ref canAddress, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}

		/// <summary>
		/// Unlike the zero-argument commands, this one targets a caller-given address with a
		/// two-byte payload. For example, currSpeed 300 and address 3 send address 3, width 2, data
		/// 300 and code 128.
		/// </summary>
		public static void ChangeDirectionCommand(short currSpeed, byte address)
		{
			byte commandByteWidth	= 2;
			short inputData			= currSpeed;
			byte reqCommand			= 128;
			ExecuteCommand(	ref address, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}

		public static void GraphScaleCommand()
		{
			byte canAddress			= 0;
			byte commandByteWidth	= 0;
			short inputData			= 0;
			byte reqCommand			= 9;
			ExecuteCommand(	ref canAddress, ref commandByteWidth,
				ref inputData, ref reqCommand );
		}

		public static void TargetReset()
		{
			ResetHardware();
		}

		public static void SetCallBack(CallBackDelegate mydelegate)
		{
			SetCallBackPointer(mydelegate);
		}

		public static void GetData()
		{
			MakeGetRequest();			
		}

		public static void SetData(short[] data)
		{
			MakeSetRequest(data);
		}

		public static string GetErrorMessage()
		{
			return GetErrors();
		}

		public static void ThreadStart()
		{
			StartThread();
		}

		public static void ThreadStop()
		{
			StopThread();
		}

		public static bool DownloadToTgt(string hexFullPath, int type)
		{
			bool retVal =  Download(hexFullPath, type);
			return retVal;
		}

		public static bool InitializeTgt(string PortName)
		{
			bool retVal =  Initialize(PortName);
			return retVal;
		}

		public static bool SetTgtCANMode(uint canMode)
		{
			bool retVal =  SetCANMode(canMode);
			return retVal;
		}

		public static bool ConnectToTgt(string portName, bool resetFlag)
		{
			bool retVal =  Connect(portName, resetFlag);
			return retVal;
		}

		public static bool DisConnectTgt()
		{
			bool retVal =  DisConnect();
			return retVal;
		}

		/// <summary>
		/// numOfData is passed through by reference, so the caller sees any count the DLL writes
		/// back.
		/// </summary>
		public static bool InitAddressTable1(ref uint numOfData, byte[] data)
		{
			bool retVal =  InitAddressTable(ref numOfData, data);
			return retVal;
		}

	}
}
