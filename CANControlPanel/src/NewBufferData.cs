/*
 * Queues incoming trace samples in a list of fixed-size buffers that move from WRITE to READ to
 * READINGDONE. AddData fills the newest buffer until it reaches
 * TraceManager.Instance.MaxBufferSize, then switches it to READ and starts a new WRITE buffer,
 * raising isNewBufferAdded and calling TraceManager.Instance.SetRec. GetReadingBuffer trims the
 * backlog, discards READINGDONE buffers and hands out the oldest READ buffer. AddData,
 * GetReadingBuffer and ClearBuffers all lock LockObj, so producer and reader can run on different
 * threads.
 */
using System;
using System.Collections;

namespace CANControlPanel
{
	public enum DataMode : int
	{
		READ = 0,
		WRITE = 1,
		READINGDONE = 2
	}

	/// <summary>
	/// Summary description for DataBufferList and DataBuffer.
	/// </summary>
	public class DataBufferList
	{
		public ArrayList bufferList;
		public ArrayList currentDataList;
        /// <summary>
        /// Set each time AddData opens a buffer; ClearBuffers is the only code here that clears it.
        /// </summary>
        public bool isNewBufferAdded;
        /// <summary>
        /// Public, so other code can take the same lock that guards bufferList.
        /// </summary>
        public object LockObj = new object();
       
		public DataBufferList()
		{
			bufferList =  new ArrayList(); 
		}

        public bool IsNewBufferAdded()
        {
            return isNewBufferAdded;
        }

        /// <summary>
        /// Only the last buffer in the list ever receives data; earlier buffers are left for the
        /// reader.
        /// </summary>
        public void AddData(DATA data)
        {
            lock (LockObj)
            {
            DataBuffer dBuffer = null;
            if (bufferList.Count == 0)			//first data
            {
                dBuffer = new DataBuffer();
                dBuffer.AddData(data);
                dBuffer.dataMode = DataMode.WRITE;
                bufferList.Add(dBuffer);
                isNewBufferAdded = true;
                TraceManager.Instance.SetRec();
            }
            else
            {
                int bufferId = bufferList.Count - 1;
                dBuffer = (DataBuffer)bufferList[bufferId];

                // A buffer holding MaxBufferSize samples, or one no longer in WRITE, is never
                // appended to.
                if (dBuffer.dataMode == DataMode.WRITE && dBuffer.dataList.Count < TraceManager.Instance.MaxBufferSize)
                {
                    dBuffer.AddData(data);
                    dBuffer.dataMode = DataMode.WRITE;
                }
                else
                {
                    // The last buffer is released to the reader as READ, and the incoming sample
                    // starts a fresh WRITE buffer.
                    dBuffer.dataMode = DataMode.READ;

                    DataBuffer newBuffer = new DataBuffer();
                    newBuffer.AddData(data);
                    newBuffer.dataMode = DataMode.WRITE;

                    bufferList.Add(newBuffer);
                    isNewBufferAdded = true;
                    TraceManager.Instance.SetRec();
                }
            }
            }
        }

        /// <summary>
        /// Takes no lock of its own; GetReadingBuffer calls it while already holding LockObj.
        /// </summary>
        public void RemoveBuffer(DataBuffer dBuffer)
        {
            int reqId = bufferList.IndexOf(dBuffer);
            if(reqId != -1)
                bufferList.Remove(dBuffer);
        }

        public DataBuffer GetReadingBuffer()
        {
            lock (LockObj)
            {
                int bufferCount = 0;
                int maxBufferSize = 5;

                bufferCount = bufferList.Count;

                // if the buffers to be read is greater than 5 dump. Just made max 5 buffers as sending USB speed is less.
                if (bufferCount > maxBufferSize)
                {
                    // Trimming always leaves the two newest buffers: with 8 buffers, 8 - 5 + 3 = 6
                    // are removed from the front; with 6, 4 are removed.
                    bufferList.RemoveRange(0, bufferCount - maxBufferSize + 3);
                }

                bufferCount = bufferList.Count;

                DataBuffer dBuffer = null;

                // After a removal, xx and bufferCount are both decremented so the element that
                // slides into the freed index is still examined.
                for (int xx = 0; xx < bufferCount; xx++)
                {
                    dBuffer = (DataBuffer)bufferList[xx];
                    if (dBuffer.dataMode == DataMode.READINGDONE)
                    {
                        RemoveBuffer(dBuffer);
                        bufferCount--;
                        xx--;
                        continue;
                    }
                    else if (dBuffer.dataMode == DataMode.READ)
                    {
                        // The first READ buffer found is returned while it is still in the list;
                        // WRITE buffers are passed over.
                        return dBuffer;
                    }
                    else
                        dBuffer = null;
                }

                return dBuffer;
            }
        }

        public void ClearBuffers()
        {
            lock (LockObj)
            {
                bufferList.Clear();
                isNewBufferAdded = false;
            }
        }
	}

	public class DataBuffer
	{
		public ArrayList dataList;

		public DataMode dataMode = DataMode.WRITE; //  1 - Writing; 0 - Reading

		public DataBuffer PreviousBuffer, NextBuffer;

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
