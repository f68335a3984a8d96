using System;
using System.Collections;

namespace ControlPanel
{
	/// <summary>
	/// This class is used to create a buffer that stores the data 
	/// for plotting graph(s). 
	/// </summary>
	public class DataBuffer
	{
		private string name;	// end of data member Name

		/// <summary>
		/// This array list contains that data that is to be plotted
		/// </summary>
		public ArrayList data;

		/// <summary>
		/// This function retrieves the Count of data in the data buffer
		/// </summary>
		private int Count
		{
			get{return this.data.Count;}
		}	// end of property Count

		/// <summary>
		/// This is the default constructor for the DataBuffer, called whenever a 
		/// object of class DataBuffer is created
		/// </summary>
		/// <param name="name">The name of the buffer to be internally identified</param>
		public DataBuffer(string name)
		{
			// DataInSample is the initial capacity and also the cap AddData enforces by dropping
			// the oldest samples. With a cap of 100, 90 held and 20 added, the first 10 are
			// removed and 100 remain. Of a single block longer than the cap, its last 100 remain.
			this.name = name;

			// Allocate the space for ArrayList data to store the data
			data = new ArrayList(Constants.DataInSample);
		}	// end of DataBuffer

		/// <summary>
		/// This function is called to set the data into data buffer
		/// </summary>
		/// <param name="dataBuffer">Buffer of data block</param>
		public void AddData(double[] dataBuffer)
		{
			// Checking always that array list does not grow exceeding
			// specified c
			if((Count + dataBuffer.Length) > Constants.DataInSample)
			{
				// This is just the number of items we need to remove
				// from the start of the ArrayList
				int remove = (Count + dataBuffer.Length) -
								Constants.DataInSample;

				// Adding new buffer to the ArrayList
				data.AddRange(dataBuffer);

				// Removing items according to calculated above begining at zero 
				data.RemoveRange(0,remove);
			}
			else
			{
				// Adding new buffer to the ArrayList
				data.AddRange(dataBuffer);
			}
		}	// end of Add Data

		/// <summary>
		/// This is the indexer of this class, default tooling in C# for new programmers
		/// </summary>
		/// <param name="loc">Location at which to read</param>
		/// <param name="data">the length of data required</param>
		/// <returns>data requested or null if more than available is requested</returns>
		public double[] this[int loc, int data]
		{
			// Returns data samples starting at loc, or null when loc + data exceeds Count. Each
			// element is unboxed as double, which holds because AddData only stores doubles.
			get
			{
				// To hold the return value
				double[] ret = null;

				// Checking if more than available is not requested
				if((loc + data) <= Count)
				{
					// Instantiating the array of doubles to be returned
					ret = new double[data];

					// Filling the contents of ret with required values
					for(int i=0 ; i<data; ++i )
					{
						// Downcasting each objec as double
						ret[i] = (double) this.data[i+loc];
					}	// end of for i
				}

				// return whatever the calculation have yielded for us
				return ret;
			}	// end of get
		}	// end of Indexer
	}	// end of class DataBuffer
}	// end of namespace ControlPanel
