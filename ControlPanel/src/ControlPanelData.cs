using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ControlPanel
{
	/// <summary>
	/// This class holds the data for control panel runtime
	/// </summary>
	[XmlRoot("RunTimeControlPanel")]
	public class ControlPanelData
	{
		/// <summary>
		/// This is the default construction
		/// </summary>
		public ControlPanelData(){}

		/// <summary>
		/// This holds the baud rates used for downloading the code on to target
		/// </summary>
		[ XmlElement("DownloadBaudRates")]
		public BaudRates DownloadBaudRates;	// end of data member DownloadBaudRates 

		/// <summary>
		/// This holds the baud rates used for communicating with the target
		/// </summary>
		[ XmlElement("ConnectionBaudRates")]
		public BaudRates ConnectionBaudRates;	// end of data member ConnectionBaudRates

		/// <summary>
		/// This holds the Memory Tool Program data
		/// </summary>
		[XmlElement("MemToolProgram")]
		public MemToolProgram MemTool;	// end of data member MemTool

	}	// end of class ControlPanelData

	/// <summary>
	/// This class holds the baud rates used for target connection or 
	/// downloading
	/// </summary>
	public class BaudRates
	{
		/// <summary>
		/// This holds the Connection or Download operation
		/// </summary>
		[XmlAttribute("Operation")]
		public string Operation;	// end of data member Operation

		/// <summary>
		/// The available list of baudrates
		/// </summary>
		[XmlElement("BaudRate")]
		public uint[] Baudrate;	// end of data member Baudrate

		/// <summary>
		/// The default baud rate that will be used
		/// </summary>
		[XmlElement("DefaultBaudRate")]
		public uint DefaultBaudrate;	// end of data member DefaultBaudrate

		/// <summary>
		/// Validates the baudrate with the supplied list
		/// </summary>
		/// <param name="currBaudRate">The baudrate given by user</param>
		/// <returns>True/False</returns>
		public bool Validate(uint currBaudRate)
		{
			// Returns true only when the exact value appears in Baudrate. An empty list gives
			// false, and a list left null after deserialization makes the foreach throw.
			bool ret = false;
			// Search the required baudrate in the list
			foreach(uint baudrate in this.Baudrate )
			{
				if(baudrate == currBaudRate)
				{
					ret = true;
					// Stops at the first match, so duplicate entries in the list make no
					// difference.
					break;
				}	// end of if baudrate = currBaudRate
			}	// end of foreach baudrate 'inthis.Baudrate

			return ret;
		}	// end of function Validate

		/// <summary>
		/// This function is called to get the default baudrate
		/// </summary>
		/// <returns>The default baud rate</returns>
		public uint GetDefaultBaudRate()
		{
			// The default is returned as stored and is not checked against Baudrate, so a value
			// missing from the list still comes back.
			return DefaultBaudrate;
		}	// end of GetDefaultBaudRate

	}	// end of class Baudrates 

	/// <summary>
	/// This class is used to hold the Memory Tool program data
	/// </summary>
	public class MemToolProgram
	{
		/// <summary>
		/// This is the name of the TOOL
		/// </summary>
		[ XmlElement("Name")]
		public string Name = String.Empty;	// end of data member Name

		/// <summary>
		/// This is the class name whose object has to be created
		/// </summary>
		[XmlElement("ClassName")]
		public string ClassName = String.Empty;	// end of data member ClassName

		/// <summary>
		/// This is the loacation of Memory Tool Assembly
		/// </summary>
		[XmlElement("DllPath")]
		public string DllPath = String.Empty;	// end of data member DllPath

		/// <summary>
		/// The configuration file path for memory tool
		/// </summary>
		[XmlElement("ConfigFilePath")]
		public string ConfigFilePath = String.Empty;	// end of data member ConfigFilePath
	}	// end of class MemToolProgram
}	// end of namespace ControlPanel
