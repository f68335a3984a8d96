using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

namespace ControlPanel
{
    /// <summary>
    /// Each member's value is the bit rate itself, and its uint form is what Com_Init and Com_Open
    /// receive.
    /// </summary>
    public enum BaudRate : uint
    {
        BAUDRATE9600 = 9600,
        BAUDRATE19200 = 19200,
        BAUDRATE38400 = 38400,
        BAUDRATE56800 = 56800,
        BAUDRATE115200 = 115200
    };


	/// <summary>
	/// This class is a wrapper around the MonCom.DLL.
	/// </summary>
	public class MonCom: IConnect
	{
		#region ErrorCodes
		/// <summary>
		/// Marks ComHandler as holding no open handle. Close skips the native call while it holds
		/// this value.
		/// </summary>
		private const int HANDLR_RESET = -1;
		/// <summary>
		/// Ordinary calls report NO_ERROR or a negative code. Com_Init and Com_Open instead return
		/// a positive handle through this same type, which is why Connect casts their result to
		/// int.
		/// </summary>
		public enum ComError
		{
			NO_ERROR = 0,
			ERROR_NO_PORT_INIT = -1,
			ERROR_NO_SERIAL_HANDLED = -2,
			ERROR_TIME_OUT = -4,
			ERROR_INIT_ALRDY_CALLED = -10,
			ERROR_PORT_CLOSED = -20
		}
		#endregion

		#region DataMembers

		/// <summary>
		/// The singleton object of class MonCom
		/// </summary>
		static MonCom instance = new MonCom();

		// Name of DLL to import
		private const string dllPath = "moncom.dll";

		// Initialized Yes/No
		bool initFlag = false;

		// Com Handler for Backward Compatibility
		int ComHandler = HANDLR_RESET;

		// Compliler type
		public CompilerType MonComCmpilerType = CompilerType.UNKNOWN;

		// DataWidth
		public DataWidth MonComDataWidth = DataWidth.UNKNOWN;

		// Address Table
		ushort[] AddrTable;

		#endregion DataMembers

		#region Functions

		#region DLL Functions

        // Call Runtime COM_Init() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_init")]
		private static extern ComError Com_Init(string interfacePort, BaudRate baudRate);

		// Call Runtime Com_Close() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_close")]
		private static extern ComError Com_Close(int handler);

		// Call Runtime Com_Open() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_open")]
		private static extern ComError Com_Open(string interfacePort, BaudRate baudRate);

		// Call Runtime COM_Int_Read() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_int_read")]
		private static extern ComError Com_Int_Read(int handle,
                                                    ushort addrWord,
                                                    ref int valueRet);

		// Call Runtime COM_Int_Write() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_int_write")]
		static extern ComError Com_Int_Write(int handle,
                                      ushort addrWord,
                                      Int32 valueRet);

		// Call Runtime COM_Float_Read() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_float_read")]
		private static extern ComError Com_Float_Read(int handle,
                                       ushort address,
                                       ref float value);

		// Call Runtime COM_Float_Write() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_float_write")]
		private static extern ComError Com_Float_Write(int handle, ushort address, float value);

		// Call Runtime Com_Trigger() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_trigger")]
		static extern ComError Com_Trigger(int handler,
                                          ushort adrTrigger,
                                          UInt16 dehnung,
                                          Int32 triggerWert,
                                          ushort triggerMode);
                        
		// Call runtime Com_Graphik_Start() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_graphik_start")]
		static extern ComError Com_Graphik_Start(int handle, 
                                          ushort adrVg1, 
                                          ushort adrVg2,
		                                          ushort adrVg3);

		// Call Runtime Com_Graphik_Ready() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_graphik_bereit")]
		static extern ComError Com_Graphik_Ready(int handle, ref byte readyFlag);

		// Call Runtime Com_Graphik_Read() in MONCOM.DLL
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_graphik_read")]
		static extern ComError Com_Graphik_Read(int handle,
                                         short[] data1,
                                         short[] data2,
                                         short[] data3); 
        
		// Call Runtime Com_Synchronisation
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_synchronisation")]
		static extern ComError Com_Synchronisation(int handle);

		// Call Runtime Com_Adress_Length_Read()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_adress_length_read")]
		static extern ComError Com_Adress_Length_Read(int handle, ref byte length);

		// Call Runtime Com_Adresss_Read()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_adresse_read")]
		static extern ComError Com_Adresss_Read(int handle, byte addrTblIndex, ref ushort address);

		// Call Runtime Com_SteckerCode_Read()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_steckercode_read")]
		static extern ComError Com_SteckerCode_Read(int handle, ref ushort steckerCode);

		// Call Runtime Com_On_Off_Write()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_on_off_write")]
		static extern ComError Com_On_Off_Write(int handle, TargetState onOff);

		// Call Runtime Com_On_Off_Read()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_on_off_read")]
		static extern ComError Com_On_Off_Read(int handle, ref TargetState onOff);

		// Call Runtime Com_Version()
		[System.Runtime.InteropServices.DllImport(dllPath, EntryPoint = "moncom_version")]
		static extern string Com_Version();

		#endregion DLL Functions

		#region Property

		/// <summary>
		/// Returns the instance of the singleton object
		/// </summary>
		public static MonCom Instance
		{
			get
			{
				// The static initializer builds the only instance and the constructor is private,
				// so every caller shares one handle, init flag and address table.
				return instance;
			}	// end of get
		}	// end of property Instance

		#endregion Property

		#region Constructor

		/// <summary>
		/// Creates a com object that interfaces with the com port
		/// </summary>
		private MonCom() { }

		#endregion Constructor

		#region Serial Communication

		#region Target Specific COM functions

		/// <summary>
		/// This function reads the onOff flag on the target
		/// </summary>
		/// <param name="onOff"> The state of the target, on/off</param>
		public void OnOffBitRead(ref TargetState onOff)
		{
			// Every target call in this class follows one pattern. On ERROR_TIME_OUT it
			// resynchronises and retries exactly once, and a second failure or any other error
			// code throws. If ComSync itself fails, it throws before the retry.
			ComError err = Com_On_Off_Read(ComHandler, ref onOff);
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_On_Off_Read(ComHandler, ref onOff);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure! \\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure! \\n - " + GetError(err));
				}
			}
		}	// end of function OnOffBitRead


		/// <summary>
		/// This function writes the onOff flag in the target
		/// </summary>
		/// <param name="onOff">The on/off state of target</param>
		public void OnOffBitWrite(TargetState onOff)
		{
			// A write that timed out is sent a second time after ComSync.
			ComError err = Com_On_Off_Write(ComHandler, onOff);
			// Error checking
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_On_Off_Write(ComHandler, onOff);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Write Operation Failure! \\n -  " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Write Operation Failure! \\n -  " + GetError(err));
				}
			}
		}	// end of function OnOffBitWrite


		/// <summary>
		/// This function reads the stacker code from target
		/// </summary>
		/// <param name="steckerCode">target stacker code</param>
		public void ReadStackerCode(ref ushort steckerCode)
		{
			ComError err = Com_SteckerCode_Read(ComHandler, ref steckerCode);
			// Error checking
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_SteckerCode_Read(ComHandler, ref steckerCode);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure! \\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure! \\n - " + GetError(err));
				}
			}
		}	// end of function ReadStackerCode

		/// <summary>
		/// To read parameter address with it's index
		/// </summary>
		/// <param name="index">Index to address lookup table</param>
		/// <param name="address">Parameter address</param>
		private void ComAddrRead(byte index, ref ushort address)
		{
			// The index is a byte, so only entries 1 to 255 of the target table can be fetched.
			ComError err = Com_Adresss_Read(ComHandler, index, ref address);

			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Adresss_Read(ComHandler, index, ref address);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
				}
			}
		}	// end of function COM_ADDR_READ

		/// <summary>
		/// This function reads the address table length from the target
		/// </summary>
		/// <param name="length">The address table length</param>
		private void ComAddrTblLen(ref byte length)
		{
			// The length is a single byte, which caps AddrTable at 255 usable entries.
			ComError err = Com_Adress_Length_Read(ComHandler, ref length);
			// Error checking
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Adress_Length_Read(ComHandler, ref length);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
				}
			}

		}	// end of function ComAddrTblLen

		/// <summary>
		/// Wrapper for reading data long formatted.
		/// </summary>
		private void ComDataRead(ushort addrWord, ref int valueRet)
		{
			ComError err = Com_Int_Read(ComHandler, addrWord, ref valueRet);
			// Error checking
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Int_Read(ComHandler, addrWord, ref valueRet);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
				}
			}
		}	// end of function ComDataRead long

		/// <summary>
		/// Wrapper for writing data long formatted.
		/// </summary>
		private void ComDataWrite(ushort addrWord, Int32 valueWrite)
		{
			ComError err = Com_Int_Write(ComHandler, addrWord, valueWrite);
			// Error checking
			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Int_Write(ComHandler, addrWord, valueWrite);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Write Operation Failure!\t\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Write Operation Failure!\t\n - " + GetError(err));
				}
			}
		}	// end of ComDataWrite long

        /// <summary>
        /// Reads the specified address as an short.
        /// </summary>
        /// <param name="addrWord">Address to read</param>
        /// <param name="valueRet">short data at Address</param>
        private void ComShortRead(ushort addrWord, ref short valueRet)
        {
            // The incoming value only seeds temp and is overwritten when the read succeeds. The
            // cast keeps the low 16 bits as signed, so 0xFFFF becomes -1.
            int temp = valueRet;
            ComDataRead(addrWord, ref temp);
            valueRet = (short)temp;
        }

        /// <summary>
        /// Reads the specified address as an ushort.
        /// </summary>
        /// <param name="addrWord">Address to read</param>
        /// <param name="valueRet">ushort data at Address</param>
        private void ComUShortRead(ushort addrWord, ref ushort valueRet)
        {
            // The cast keeps the low 16 bits as unsigned, so 0xFFFF becomes 65535.
            int temp = valueRet;
            ComDataRead(addrWord, ref temp);
            valueRet = (ushort)temp;
        }

        /// <summary>
        /// Writes the specified address as short.
        /// </summary>
        /// <param name="addrWord">The address to write</param>
        /// <param name="valueRet">The data to be written</param>
        private void ComShortWrite(ushort addrWord, short valueRet)
        {
            // The short is sign-extended to Int32, so -1 goes out as 0xFFFFFFFF. ComUShortWrite
            // zero-extends instead.
            ComDataWrite(addrWord, valueRet);
        }


        /// <summary>
        /// Writes the specified address as ushort.
        /// </summary>
        /// <param name="addrWord">The address to write</param>
        /// <param name="valueRet">The data to be written</param>
        private void ComUShortWrite(ushort addrWord, ushort valueRet)
        {
            ComDataWrite(addrWord, valueRet);
        }

        /// <summary>
        /// Reads the specified address as int.
        /// </summary>
        /// <param name="addrWord">Address to read</param>
        /// <param name="valueRet">int data at Address</param>
        private void ComIntRead(ushort addrWord, ref Int32 valueRet)
        {
            // A 32-bit value takes two 16-bit reads, at addrWord and addrWord + 2, with the low
            // word first. For example, low 0x5678 and high 0x1234 give 0x12345678.
            int low = 0;
            int high = 0;
            ComDataRead(addrWord, ref low);
            // The ushort addition wraps, so an address of 0xFFFE continues at 0x0000.
            addrWord += 2;
            ComDataRead(addrWord, ref high);
            valueRet = (high << 16);
            valueRet |= low;
        }

        /// <summary>
        /// Writes the specified address as Int32.
        /// </summary>
        /// <param name="addrWord">The address to write</param>
        /// <param name="valueRet">The data to be written</param>
        private void ComIntWrite(ushort addrWord, Int32 valueRet)
        {
            // This splits the value into two 16-bit halves. The long mask keeps bits 16 to 31 of a
            // negative value after sign extension, so -2 (0xFFFFFFFE) gives low 0xFFFE and high
            // 0xFFFF.
            Int32 temp = valueRet & 0xFFFF;
            Int32 temp1 = (Int32)((valueRet & 0xFFFF0000L) >> 16);
            ComDataWrite(addrWord, temp);
            addrWord += 2;
            ComDataWrite(addrWord, temp1);
        }

        /// <summary>
        /// Reads the specified address as uint.
        /// </summary>
        /// <param name="addrWord">Address to read</param>
        /// <param name="valueRet">uint data at Address</param>
        private void ComUIntRead(ushort addrWord, ref UInt32 valueRet, bool swapping)
        {
            // swapping decides which word sits at the lower address. With words 0x1234 at addrWord
            // and 0x5678 at addrWord + 2, the unswapped read gives 0x56781234 and the swapped read
            // gives 0x12345678.
            if (!swapping) // PROCESSOR / TASKING (NO SWAPPING)
            {
                int low = 0;
                int high = 0;
                ComDataRead(addrWord, ref low);
                addrWord += 2;
                ComDataRead(addrWord, ref high);
                valueRet = (uint)(high << 16);
                valueRet |= (uint)low;
            }
            else                // CONTROLLER / KEIL (SWAPPING)
            {
                int low = 0;
                int high = 0;
                ComDataRead(addrWord, ref high);
                addrWord += 2;
                ComDataRead(addrWord, ref low);
                valueRet = (uint)(high << 16);
                valueRet |= (uint)low;
            }
        }

        /// <summary>
        /// Writes the specified address as uint.
        /// </summary>
        /// <param name="addrWord">The address to write</param>
        /// <param name="valueRet">The data to be written</param>
        private void ComUIntWrite(ushort addrWord, UInt32 valueRet, bool swapping)
        {
            // This mirrors ComUIntRead, so a value written with one swapping setting reads back
            // unchanged with the same setting.
            if (!swapping) // PROCESSOR / TASKING (NO SWAPPING)
            {
                int low = (int)(valueRet & 0xFFFF);
                int high = (int)((valueRet & 0xFFFF0000) >> 16);
                ComDataWrite(addrWord, low);
                addrWord += 2;
                ComDataWrite(addrWord, high);
            }
            else                // CONTROLLER / KEIL (SWAPPING)
            {
                int low = (int)(valueRet & 0xFFFF);
                int high = (int)((valueRet & 0xFFFF0000) >> 16);
                ComDataWrite(addrWord, high);
                addrWord += 2;
                ComDataWrite(addrWord, low);
            }
        }

        /// <summary>
        /// Reads the specified address as float into the argument supplied.
        /// </summary>
        /// <param name="addrWord">Address to read</param>
        /// <param name="valueRet">float data at Address</param>
        private void ComFloatRead(ushort addrWord, ref float valueRet, bool swapping)
        {
            // Unswapped floats go through the native float call. Swapped floats are read as a raw
            // 32-bit word and decoded here.
            if (!swapping)      // For PROCESSOR / TASKING (NO SWAPPING)
            {
                ComError err = Com_Float_Read(ComHandler,
                                                addrWord,
                                                ref valueRet);

                // Error checking
                if (err != ComError.NO_ERROR)
                {
                    if (err == ComError.ERROR_TIME_OUT)
                    {
                        ComSync();
                        err = Com_Float_Read(ComHandler,
                                                addrWord,
                                                ref valueRet);
                        if (err != ComError.NO_ERROR)
                        {
                            throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
                        }
                    }
                    else
                    {
                        throw new Exception("Target Read Operation Failure!\t\n - " + GetError(err));
                    }
                }
            }
            else                // For CONTROLLER / KEIL (SWAPPING)
            {
                // The raw bits are read high word first, matching the swapping branch of
                // ComUIntRead.
                uint value = 0;
                ComUIntRead(addrWord, ref value, true);

                // Decodes IEEE 754 single precision: bit 31 is the sign, bits 23 to 30 the
                // exponent biased by 127, and bits 0 to 22 the fraction with an implied leading 1.
                // For example, 0x3FC00000 gives sign 0, exponent 127 and fraction 0x400000, which
                // is 1.5.
                valueRet = BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
            }
        }	// end of function ComFloatRead

        /// <summary>
        /// Writes the specified address as float value.
        /// </summary>
        /// <param name="addrWord">The address to write</param>
        /// <param name="valueRet">The data to be written</param>
        private void ComFloatWrite(ushort addrWord, float valueRet)
        {
            ComError err = Com_Float_Write(ComHandler,
                                                addrWord,
                                                valueRet);
            // Error checking
            if (err != ComError.NO_ERROR)
            {
                if (err == ComError.ERROR_TIME_OUT)
                {
                    ComSync();
                    err = Com_Float_Write(ComHandler,
                                                addrWord,
                                                valueRet);
                    if (err != ComError.NO_ERROR)
                    {
                        throw new Exception("Target Write Operation Failure!\t\n - " + GetError(err));
                    }
                }
                else
                {
                    throw new Exception("Target Write Operation Failure!\t\n - " + GetError(err));
                }
            }
        }	// end of function ComFloatWrite

		/// <summary>
		/// To start graphics
		/// </summary>
		/// <param name="codeList"></param>
		public void ComGraphicsStart(uint[] codeList)
		{
			ushort adr_vg1 = 0, adr_vg2 = 0, adr_vg3 = 0;
			// codeList must hold exactly Constants.NumOfGParam codes, and the first three are
			// indexed, so that constant must be at least 3.
			if (codeList.Length != Constants.NumOfGParam)
			{
				// Throw error
				throw new Exception("Invalid code List");
			}

			uint code1 = codeList[0];
			uint code2 = codeList[1];
			uint code3 = codeList[2];

			// Codes are table indices from 1 to AddrTable.Length - 1. Code 0 is rejected because
			// slot 0 of AddrTable is never filled, and AddrTable exists only after Connect.
			if (code1 > 0 && ((long)code1) < AddrTable.Length
				&& code2 > 0 && ((long)code2) < AddrTable.Length
				&& code3 > 0 && ((long)code3) < AddrTable.Length)
			{
				adr_vg1 = AddrTable[code1];
				adr_vg2 = AddrTable[code2];
				adr_vg3 = AddrTable[code3];
			}
			else
				throw new IndexOutOfRangeException("Supplied Index is not in address table");

			ComError err = Com_Graphik_Start(ComHandler, adr_vg1, adr_vg2, adr_vg3);

			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Graphik_Start(ComHandler,
										 adr_vg1,
										 adr_vg2,
										 adr_vg3);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Trace Operation Failure!\\t\\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Trace Operation Failure!\\t\\n - " + GetError(err));
				}
			}
		}	// end of ComGraphicsStart

		/// <summary>
		/// To Init Trigger setting in target
		/// </summary>
		/// <param name="triggerCode"></param>
		/// <param name="dehnung"></param>
		/// <param name="triggerWert"></param>
		/// <param name="triggerMode"></param>
		public void ComGraphicsTrigger(uint triggerCode,
									   ushort dehnung,
									   int triggerWert,
									   ushort triggerMode)
		{
			ushort triggerAddress = 0;

			// Same index rule as ComGraphicsStart. The other arguments pass to the target
			// unchanged.
			if (triggerCode > 0 && ((long)triggerCode < AddrTable.Length))
			{
				triggerAddress = AddrTable[triggerCode];
			}
			else
				throw new IndexOutOfRangeException("Supplied Index is not in address table");

			ComError err = Com_Trigger(ComHandler,
									   triggerAddress,
									   dehnung,
									   triggerWert,
									   triggerMode);

			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Trigger(ComHandler,
									  triggerAddress,
									  dehnung,
									  triggerWert,
									  triggerMode);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Trigger Operation Failure!\\t\\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Trigger Operation Failure!\\t\\n - " + GetError(err));
				}
			}
		}	// end of function ComGraphicsTrigger

		/// <summary>
		/// To get ready flag from Trace Generator in target
		/// </summary>
		/// <param name="readyFlag"></param>
		public void ComGraphicsReady(ref byte readyFlag)
		{

			ComError err = Com_Graphik_Ready(ComHandler, ref readyFlag);

			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Graphik_Ready(ComHandler, ref readyFlag);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure!\\t\\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure!\\t\\n - " + GetError(err));
				}
			}
		}	// end of ComGraphicsReady

		/// <summary>
		/// To read all the 3 trace data buffers
		/// </summary>
		/// <param name="data1"></param>
		/// <param name="data2"></param>
		/// <param name="data3"></param>
		public void ComGraphicsRead(short[] data1, short[] data2, short[] data3)
		{
			// The three arrays go to the native call, which fills them in place. Their lengths are
			// not checked here.
			ComError err = Com_Graphik_Read(ComHandler, data1, data2, data3);

			if (err != ComError.NO_ERROR)
			{
				if (err == ComError.ERROR_TIME_OUT)
				{
					ComSync();
					err = Com_Graphik_Read(ComHandler, data1, data2, data3);
					if (err != ComError.NO_ERROR)
					{
						throw new Exception("Target Read Operation Failure!\\t\\n - " + GetError(err));
					}
				}
				else
				{
					throw new Exception("Target Read Operation Failure!\\t\\n - " + GetError(err));
				}
			}
		}

		/// <summary>
		/// Acquires the semaphore in the Target.
		/// Abort operation on unsuccessful acquisition.
		/// </summary>
		private void ComSync()
		{
			// Only a negative result is a failure; zero and positive results both count as
			// synchronised.
			ComError err = Com_Synchronisation(ComHandler);

			if ((err) < 0)
			{
				throw new Exception("Target Synchronization Failure!\t\n - " + GetError(err));
			}
		}	// end of ComSync

		/// <summary>
		/// This function checks the communication health
		/// </summary>
		private void InitializeComSync()
		{
			// Same check as ComSync, but a failure here reports the wiring checklist instead of
			// the generic message.
			ComError err = Com_Synchronisation(ComHandler);
			if ((err) < 0)
			{
				throw new Exception("Serial Interface Target Connection Failure!"+Environment.NewLine
									+ "Please check:"+Environment.NewLine
									+" - Target power supply is switched on."+Environment.NewLine
									+" - RS232 connection to target."+Environment.NewLine
									+" - Target reseted once."+Environment.NewLine
									+" - Target is in Monitor Mode."+Environment.NewLine
									+" - Communication is enabled for Control Panel."+Environment.NewLine
									+" - Baudrate for Target Communication should be same"+Environment.NewLine
									+"   as selected in Control Panel settings window.");
			}
		}	// end of function InitializeComSync

		/// <summary>
		/// This function reads the address table length and populates AddrTable
		/// </summary>
		private void InitAddressTable()
		{
			// Initializing the Address lookup array
			byte addrTableLen = 0;
			ComAddrTblLen(ref addrTableLen);

			// The array has one extra slot so that table index n sits at AddrTable[n], while slot
			// 0 stays 0. A length of 3 gives an array of 4 with entries 1 to 3 read from the
			// target. A length of 0 leaves every code out of range.
			AddrTable = new ushort[addrTableLen + 1];

			// Reading the address table
			for (int idx = 1; idx <= addrTableLen; ++idx)
			{
				ushort address = 0;
				// idx never exceeds 255 because addrTableLen is a byte, so the cast cannot
				// truncate.
				ComAddrRead((byte)idx, ref address);
				AddrTable[idx] = address;
			}
		}	// end of function InitAddressTable

		/// <summary>
		/// This function That establishes a connection to target 
		/// using target specific communication link.
		/// </summary>
		/// <param name="comPort">COM port to which target is connected</param>
		/// <param name="baudRate">Baud rate to be used during communication</param>
		public void Connect(string comPort, BaudRate baudRate)
		{
			ComError err = ComError.NO_ERROR;
			// The first Connect in the process uses Com_Init, and later ones only reopen with
			// Com_Open. initFlag is never cleared, not even by Close.
			if (!Instance.initFlag)
			{
				// Initialize handler
				err = Com_Init(comPort, baudRate);
				// A valid handle is positive, so NO_ERROR (0) also counts as failure here.
				// ComHandler must be stored before the sync and the table reads, since both use
				// it.
				if (err <= 0)
				{
					throw new Exception("Serial Interface Connection Initialization Failure!\t\n - " + GetError(err));
				}
				// This is needed for backward compatibility
				ComHandler = (int)err;
				// initFlag is set before the link is checked. If synchronisation or the table read
				// throws, the next attempt goes through Com_Open.
				Instance.initFlag = true;

				// Initializing the communication link
				InitializeComSync();

				// Initialize Address Table
				InitAddressTable();
			}
			else
			{
				// Just Open
				err = Com_Open(comPort, baudRate);
				if (err <= 0)
				{
					throw new Exception("Serial Interface Connection Initialization Failure!\t\n - " + GetError(err));
				}
				// This is needed for backward compatibility
				ComHandler = (int)err;

				// Initializing the communication link
				InitializeComSync();

				// The table is reread on every connect and replaces the previous one.
				InitAddressTable();

			}
		}	// end of function Connect

		/// <summary>
		/// This function is cleans to close the connection
		/// </summary>
		public void Close()
		{
			// The handle is reset only after a successful close. If Com_Close fails, the handle
			// stays, so Close can be called again.
			if (ComHandler != HANDLR_RESET)
			{
				ComError err = Com_Close(ComHandler);
				if (err != ComError.NO_ERROR)
				{
					throw new Exception("Serial Interface Connection Close Failure!\t\n - " + GetError(err));
				}
				ComHandler = HANDLR_RESET;
			}
		}	// end of function Close
		#endregion
		#endregion // Serial Communication

		/// <summary>
		/// Reads the parameter value from address with specified data type
		/// </summary>
		/// <param name="param">Parameter whose value is required</param>
		/// <returns>parameter value in cast as System.Object</returns>
		public object GetParamValue(Parameter param)
		{
			object ret = null;
			uint code = param.Code;
			string type = param.TgtType;
			ushort Addr = 0;

			try
			{
				// Codes run from 1 to AddrTable.Length - 1. AddrTable stays null until a Connect
				// has read it.
				if (code > 0 && ((long)code < AddrTable.Length))
				{
					Addr = AddrTable[code];
				}
				else
					throw new IndexOutOfRangeException("Index [" + code +
										"] is not in address table");

				// TgtType is matched case-sensitively against "I", "UI", "S", "US" and "F". Any
				// other string leaves ret null and triggers the exception below.
				switch (type)
				{
					case "I":
						Int32 rValueI32 = 0;
						ComIntRead(Addr, ref rValueI32);
						ret = rValueI32;
						break;

					case "UI":
						// Word swapping for unsigned 32-bit values depends only on an 8-bit data
						// width.
						UInt32 rValueU32 = 0;

						// KEIL	 = TRUE i.e. SWAPPING
						// TASKING = FALSE i.e. NO SWAPPING
						if ((short)MonComDataWidth == (short)DataWidth.Bits_8)
							ComUIntRead(Addr, ref rValueU32, true);
						else
							ComUIntRead(Addr, ref rValueU32, false);

						ret = rValueU32;
						break;

					case "S":
						short rValueS16 = 0;
						ComShortRead(Addr, ref rValueS16);
						ret = rValueS16;
						break;

					case "US":
						ushort rValueU16 = 0;
						ComUShortRead(Addr, ref rValueU16);
						ret = rValueU16;
						break;

					case "F":
						float rValueF32 = 0.0F;
						// Floats are read swapped for an 8-bit data width or for the TASKING
						// compiler. This condition differs from the one used for "UI".
						if ((short)MonComDataWidth == (short)DataWidth.Bits_8 || MonComCmpilerType == CompilerType.TASKING)
							ComFloatRead(Addr, ref rValueF32, true);
						else	// NO SWAPPING
							ComFloatRead(Addr, ref rValueF32, false);

						ret = rValueF32;
						break;
				}

				if (ret == null)
				{
					throw new Exception("parameter at code " + code + "address is not readable");
				}
			}
			catch (Exception err)
			{
				throw err;
			}

			return ret;
		}	// end of function GetParamValue

		/// <summary>
		/// Sets the supplied parameter value to the specified code location
		/// </summary>
		/// <param name="param">The parameter to send to the target</param>
		public void SetParamValue(Parameter param)
		{
			try
			{
				ushort Addr = 0;
				uint code = param.Code;
				object valueWrite = param.TargetVal;
				string type = param.TgtType;

				// Same index rule as GetParamValue.
				if (code > 0 && ((long)code < AddrTable.Length))
				{
					Addr = AddrTable[code];
				}
				else
					throw new IndexOutOfRangeException("Index [" + code + "] is not in address table");

				// TargetVal is unboxed, so its boxed type must match TgtType exactly. "UI" needs a
				// boxed uint, and a boxed int there throws InvalidCastException. An unknown
				// TgtType writes nothing and does not throw.
				switch (type)
				{
					case "I":
						ComIntWrite(Addr, (Int32)valueWrite);
						break;

					case "UI":
						if ((short)MonComDataWidth == (short)DataWidth.Bits_8)
							ComUIntWrite(Addr, (UInt32)valueWrite, true);
						else
							ComUIntWrite(Addr, (UInt32)valueWrite, false);

						break;
					case "S":
						ComShortWrite(Addr, (short)valueWrite);
						break;

					case "US":
						ComUShortWrite(Addr, (ushort)valueWrite);
						break;

					case "F":
						// Swapped as GetParamValue reads it: the float's bits go as a swapped uint.
						if ((short)MonComDataWidth == (short)DataWidth.Bits_8 || MonComCmpilerType == CompilerType.TASKING)
							ComUIntWrite(Addr, BitConverter.ToUInt32(BitConverter.GetBytes((float)valueWrite), 0), true);
						else
							ComFloatWrite(Addr, (float)valueWrite);
						break;
				}
			}
			catch (Exception err)
			{
				throw err;
			}
		}	// end of function SetParamValue


		/// <summary>
		/// Tells about the error in text
		/// </summary>
		/// <param name="err">Error Code read from input parameter</param>
		/// <returns>Error message in text</returns>
		public static string GetError(ComError err)
		{
			string errMsg = null;

			// Positive values, such as a handle returned through ComError, fall to the default
			// text.
			switch (err)
			{
				case ComError.NO_ERROR:
					errMsg = "No Error.";
					break;
				case ComError.ERROR_TIME_OUT:
					errMsg = "Timeout or Data error.";
					break;
				case ComError.ERROR_PORT_CLOSED:
					errMsg = "Serial Interface is Closed.";
					break;
				case ComError.ERROR_NO_SERIAL_HANDLED:
					errMsg = "Requested Serial Interface is either in use or not present.";
					break;
				case ComError.ERROR_NO_PORT_INIT:
					errMsg = "Serial Interface is not yet initialized.";
					break;
				case ComError.ERROR_INIT_ALRDY_CALLED:
					errMsg = "Serial Interface is already initialized.";
					break;
				default:
					errMsg = "Serial Interface encountered Unknown.";
					break;
			}

			return errMsg;
		}	// end of function GetError

		#endregion Functions
	}	// end of class MonCom
}	// end of namespace ControlPanel
