using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using iDAvE;

namespace DAvEDriveFxCore
{
	[XmlRoot("AddinsDataBase")]
	public class AddinsDataBase
	{
		[XmlElement("TargetPath")]
		public string TargetPath = "";

		[XmlArray("Addins")]
		public AddinInfo [] addinInfo;

		/// <summary>
		/// Exceptions from opening or deserializing propagate to the caller. The reader is closed
		/// in every case.
		/// </summary>
		public static void Parse(string addinsPath,
			ref AddinsDataBase addinsDB)
		{
			XmlSerializer s = null;
			XmlTextReader textReader = null;

			try
			{
				s = new XmlSerializer(typeof(AddinsDataBase));
				textReader = new XmlTextReader(addinsPath);
				textReader.XmlResolver = null;
				addinsDB = (AddinsDataBase) s.Deserialize(textReader);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (textReader != null)
				{
					textReader.Close();
				}
			}
		}
	} // class AddinsDataBase

	[XmlRoot("AddinInfo")]
	public class AddinInfo
	{
		[XmlAttribute("ID")]
		public string ID = "";

		[XmlAttribute("Path")]
		public string Path = "";

		[XmlAttribute("Version")]
		public string Version = "";

		[XmlAttribute("Args")]
		public string Args = "";

		[XmlAttribute("ClassName")]
		public string ClassName = "";

		[XmlAttribute("Caption")]
		public string Caption = "";

		/// <summary>
		/// addin is excluded from serialization and is set at runtime after loading.
		/// </summary>
		[XmlIgnore]
		public IAddIn addin;

		// internal member variable used to store
		// an array of argument strings. when
		// "GetArgList()" method is called for
		// the very first time, the variable "argsList"
		// is initialized, but for the subsequent calls
		// the method directly returns the value of the
		// variable "argList". 
		[XmlIgnore]
		private string [] argsList;

		/// <summary>
		/// The result is cached after the first split. A null Args returns null and caches nothing.
		/// </summary>
		public string[] GetArgsList()
		{
			if (this.argsList == null)
			{
				//
				// Addin's argument(<<args>> string) string is parsed
				// using ',' as the delimiter.
				//
				if (this.Args == null)
					return(null);

				string delimStr = ",";
				char [] delimiter = delimStr.ToCharArray();
				// Empty segments are kept, so "x," gives two entries, the second of them "".
				argsList = this.Args.Split(delimiter);
			}
			return(argsList);
		}

	} // class AddinInfo
}
