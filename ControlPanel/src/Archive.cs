using System;
using System.Collections;

namespace ControlPanel
{
	/// <summary>
	/// This class stores reference to the Data that needs to be 
	/// archived for graphical representation.
	/// </summary>
	public class Archive
	{
		/// <summary>
		/// This is the object to the singleton
		/// </summary>
		private static Archive instance = new Archive();

		/// <summary>
		/// This array list holds the DataBuffers which re holding the data
		/// to archived
		/// </summary>
		ArrayList bufferList;

		/// <summary>
		/// This array list contains the names of the DataBuffers that are 
		/// created and maintained by the Archive.
		/// </summary>
		ArrayList bufferNames;

		/// <summary>
		/// Returns the singleton instance of the class.
		/// </summary>
		public static Archive Instance
		{
			get
			{
				return instance;
			}	// end of property Instance
		}	// end of property Instance

		/// <summary>
		/// This property returns the list of DataBuffers
		/// </summary>
		public ArrayList BufferList
		{
			// Returns the live list, not a copy. Changes made through it affect the archive and
			// can break the pairing with BufferNames.
			get{return this.bufferList;}
		}	// end of property Buffer

		/// <summary>
		/// This property returns the names of the DataBuffers
		/// </summary>
		public ArrayList BufferNames
		{
			get{return this.bufferNames;}
		}	// end of property Param

		/// <summary>
		/// called when a object of this class is created
		/// </summary>
		private Archive()
		{
			// bufferNames and bufferList run in parallel: the name at index i belongs to the
			// DataBuffer at index i. Every add and clear touches both to keep them aligned.
			this.bufferList = new ArrayList();
			this.bufferNames = new ArrayList();
		}	// end of constructor
		
		/// <summary>
		/// This function creates a new object of DataBuffer. This is used
		/// to store the data of single parameter that is to be plotted.
		/// </summary>
		/// <remarks>
		/// If the data buffer is already created this function
		/// does nothing
		/// </remarks>
		/// <param name="name">Name of the DataBuffer to be create</param>
		public void AddChannel(string name)
		{
			// Duplicate names are ignored, so an existing channel keeps its data.
			if(bufferNames.IndexOf(name) == -1)
			{
				DataBuffer newBuffer = new DataBuffer(name);
				bufferNames.Add(name);
				bufferList.Add(newBuffer);
			}	// end of if bufferNames.Find(name)
		}	// end of function AddDataBuffer

		/// <summary>
		/// This function is called to archive the supplied data to specified DataBuffer.
		/// </summary>
		/// <param name="name">The name of the buffer to identify DataBuffer</param>
		/// <param name="buffer">data to be archived; buffers length must be equal to the length
		/// of data buffer it is supplied to</param>
		/// <returns>true/false</returns>
		/// <remarks>
		/// If the name of the buffer cannot be found then false is returned
		/// </remarks>
		public bool LogAllBuffers(string name, double[] buffer)
		{
			// An unknown name returns false and nothing is stored.
			int i = bufferNames.IndexOf(name);

			// If a new name is supplied
			if(i == -1)
				return false;

			// Cast back as DataBuffer, Its your responsibilty know what
			// you are storing in the arraylist. you have added it in the
			// Addchannel method need to check if it works there.
			((DataBuffer)bufferList[i]).
				AddData(buffer);
			
			return true;
		}	// LogAllBuffers

		/// <summary>
		/// This function retreives the ArrayList of doubles from the DataBuffers
		/// according the name supplied as argument.
		/// </summary>
		/// <param name="name">The name of buffer in which data is stored</param>
		/// <returns>Arraylist of the double or null</returns>
		public ArrayList GetBuffer(string name)
		{
			// Find the index for the name
			int i = bufferNames.IndexOf(name);

			if(i == -1)
				return null;

			// Returns the buffer's own list, so later AddData calls change what the caller holds.
			ArrayList imageBuffer = ((DataBuffer)bufferList[i]).data;

			return imageBuffer;
		}	// end of function getBuffer

		/// <summary>
		/// This function removes all the records in the lists holding the information
		/// regarding/and DataBuffers
		/// </summary>
		public void ClearArchive()
		{
			// Both lists are cleared together so the index pairing stays valid.
			BufferList.Clear();
			BufferNames.Clear();
		}	// end of function
	}	// end of class
}	// end of namespace ControlPanel
