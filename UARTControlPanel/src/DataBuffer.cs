/*
 * Holds one block of received samples in insertion order, with links to neighbouring blocks and a
 * read/write mode.
 */
using System.Collections;
using System.Windows.Forms;

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for DataBuffer.
	/// </summary>
	public class DataBuffer
	{
		public DataBuffer PreviousBuffer = null;
		public DataBuffer NextBuffer = null;
		public ArrayList dataList = null;
		/// <summary>
		/// Starts as WRITE; DataBufferList later moves it to READ.
		/// </summary>
		public DataMode dataMode = DataMode.WRITE;

		public DataBuffer()
		{
			dataList = new ArrayList();
			dataMode = DataMode.WRITE;
		}

		public void AddData(DATA data)
		{
			dataList.Add(data);
		}

		public void ClearBuffer()
		{
			dataList.Clear();
		}
	
	
	}
}
