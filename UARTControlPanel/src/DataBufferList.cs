using System;
using System.Collections;
using System.Windows.Forms;

namespace UARTControlPanel
{
	/// <summary>
	/// Summary description for DataBufferList.
	/// </summary>

	public class DataBufferList
	{
		/// <summary>
		/// Oldest buffer is at index 0, the one being written is always the last.
		/// </summary>
		public ArrayList bufferList = null;
		public object LockObj = new object();
		
		public ArrayList currentDataList = null;
		public bool isNewBufferAdded = false;

		public DataBufferList()
		{
			bufferList = new ArrayList();
		}
		
		public void ClearBuffers()
		{
			lock(LockObj)
			{
				bufferList.Clear();
				isNewBufferAdded = false;
			}//lock
		}
		
		/// <summary>
		/// Read without taking LockObj, so the flag can lag a concurrent AddData.
		/// </summary>
		public bool IsNewBufferAdded()
		{
			return isNewBufferAdded;
		}
	
		/// <summary>
		/// Takes LockObj, so it cannot run while GetReadingBuffer trims the list on another
		/// thread.
		/// </summary>
		public void AddData(DATA data)
		{

			DataBuffer buffer = null;
			DataBuffer newBuffer =null;

			lock(LockObj)
			{
			if (bufferList.Count == 0)
			{
				buffer = new DataBuffer();
				buffer.AddData(data);
				buffer.dataMode = DataMode.WRITE;

				bufferList.Add(buffer);

				isNewBufferAdded =true;
				TraceManager.Instance.SetRec();
			}
			else
			{
				buffer = (DataBuffer)bufferList[bufferList.Count-1];

				// A buffer that is full or no longer in WRITE mode is closed as READ and the
				// sample starts a new buffer, so no sample is dropped.
				if((buffer.dataMode == DataMode.WRITE) && (buffer.dataList.Count < TraceManager.Instance.MaxBufferSize))
				{
					buffer.AddData(data);
					buffer.dataMode = DataMode.WRITE;
				}//if
				else
				{

					//Previous buffer data complete
					//New buffer and data with READ and WRITE
					buffer.dataMode = DataMode.READ;

					newBuffer = new DataBuffer();
					newBuffer.AddData(data);
					newBuffer.dataMode = DataMode.WRITE;

					bufferList.Add(newBuffer);

					isNewBufferAdded=true;
					TraceManager.Instance.SetRec();
				}//else
			}//else
			}//lock

		}//func AddData

		public void RemoveBuffer(DataBuffer dBuffer)
		{
			if(bufferList.IndexOf(dBuffer) != (-1))
			{
				bufferList.Remove(dBuffer);
			}//if
		}

		/// <summary>
		/// Returns the oldest buffer marked READ, or null when none is ready; READINGDONE buffers
		/// met on the way are removed.
		/// </summary>
		public DataBuffer GetReadingBuffer()
		{
			int noOfBuffers = 0;
			const int maxPreBuffers = 5;
			DataBuffer buffer = null;

			lock(LockObj)
			{
				noOfBuffers = bufferList.Count;

				// With more than five buffers, trim down to two: for example 8 buffers removes 8 -
				// 5 + 3 = 6 oldest ones.
				if(noOfBuffers > maxPreBuffers)
				{
					bufferList.RemoveRange(0,(noOfBuffers-maxPreBuffers+3));
				}//if

				noOfBuffers = bufferList.Count;
				buffer = null;
				for(int i=0; i < noOfBuffers;i++)
				{
					buffer = (DataBuffer)bufferList[i];

					//To check reading flag added
					if(buffer.dataMode == DataMode.READINGDONE)
					{
						RemoveBuffer(buffer);
						// Step back because Remove shifted the next buffer into index i.
						i--;
						noOfBuffers--;
					}//if
					else
					{
						if(buffer.dataMode == DataMode.READ)
						{
							break;
						}//if
						// Cleared so a WRITE buffer, which is still being filled, is never
						// returned.
						buffer = null;
					}//else
				}


			}//lock

			return buffer;
		}//func GetReadingBuffer


	}

}
