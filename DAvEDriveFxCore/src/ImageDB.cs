/*
 * Loads an image list from an XML file. Parse deserializes the ImageDataBase root, its TargetPath
 * element and its Images array of ID/Path pairs into a new object assigned through the ref
 * argument, rethrows any failure and closes the reader in every case.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DAvEDriveFxCore
{
    [XmlRoot("ImageDataBase")]
	public class ImageDataBase
	{
		[XmlElement("TargetPath")]
		public string TargetPath = "";

		[XmlArray("Images")]
		public ImageInfo [] imageInfo;

		public static void Parse(string imagePath,
			ref ImageDataBase imgDB)
		{
			XmlSerializer s = null;
			XmlTextReader textReader = null;

			try
			{
				s = new XmlSerializer(typeof(ImageDataBase));
				textReader = new XmlTextReader(imagePath);
				// Stops the reader from resolving external resources.
				textReader.XmlResolver = null;
				imgDB = (ImageDataBase) s.Deserialize(textReader);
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
	} // class ImageDataBase

	[XmlRoot("ImageInfo")]
	public class ImageInfo
	{
		[XmlAttribute("ID")]
		public string ID = "";

		[XmlAttribute("Path")]
		public string Path = "";
	}
}
