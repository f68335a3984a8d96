using System;
using System.Xml;
using System.Xml.Serialization;

namespace DAvEDriveFxCore
{
	
	public class NDISParser
	{
		private static NDISParser instance = new NDISParser();

		// make the constructor private
		private NDISParser()
		{
		}
		
		// define "static" property to allow
		// client to get a handle to the singleton object
		// without creating instance
		public static NDISParser Instance
		{
			get
			{
				return(NDISParser.instance);
			}
		}

		public void Parse(string ndisPath, ref NodeInfo nodeInfo)
		{
			XmlSerializer s = null;
			XmlTextReader textReader = null;

			try
			{
				s = new XmlSerializer(typeof(NodeInfo));
				// Setting XmlResolver to null stops external DTDs and entities from being fetched
				// while reading.
				textReader = new XmlTextReader(ndisPath);
				textReader.XmlResolver = null;
				nodeInfo = (NodeInfo) s.Deserialize(textReader);
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError(
					"Parsing NDIS File",
					"Parsing Error",
					"Error in parsing NDIS File \"" + ndisPath + "\"" +
					" [Details: " + e.Message + "]",
					Severity.Error);
			}
			{
				if (textReader != null)
				{
					textReader.Close();
				}
			}
		}
	} // class NDISParser
}
