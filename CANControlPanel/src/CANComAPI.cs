/*
 * Declares the shared callback delegates and the PC-side storage for CAN traffic: CAN_DATA_FRAME
 * pins every field to an explicit byte offset so its memory layout is fixed rather than chosen by
 * the runtime, and DATA holds one trace sample of three values with a received flag.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace  CANControlPanel
{
	public delegate void PrintDelegate(double data0, double data1, double data2);
	public delegate void DownloadProgress(int valuePB);
	public delegate void LoadSaveDelegate(bool flag);
	
    #region CAN object structure for PC side storing data


	/// <summary>
	/// Offsets 2–3 and 18–19 are skipped, so the 32-bit CAN_ID and counter fields start on
	/// four-byte boundaries.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
		public struct CAN_DATA_FRAME
	{
		[FieldOffset(0)]	public byte Header;		
		[FieldOffset(1)]	public byte CAN_IDE;
		[FieldOffset(4)]	public uint CAN_ID;
		[FieldOffset(8)]	public byte DATA0;
		[FieldOffset(9)]	public byte DATA1;
		[FieldOffset(10)]	public byte DATA2;
		[FieldOffset(11)]	public byte DATA3;
		[FieldOffset(12)]	public byte DATA4;
		[FieldOffset(13)]	public byte DATA5;
		[FieldOffset(14)]	public byte DATA6;  
		[FieldOffset(15)]	public byte DATA7;
		[FieldOffset(16)]	public byte CAN_DLC;
		[FieldOffset(17)]	public byte CAN_Node;
		[FieldOffset(20)]	public uint counter;
		[FieldOffset(24)]	public byte checksum;
	}

	public class DATA
	{
		public double data0;
		public double data1;
		public double data2;
		public bool	isReceived;
	}
		
	#endregion CAN object structure
}
