/*
 * Declares the classes that XmlSerializer maps NDIS node description files, image databases and
 * add-in databases onto, plus the loaders that read them. NDISParser.Parse deserializes a NodeInfo
 * whose nested ZENNEDEX and Group parts carry dialogs, generators, import/export entries,
 * documents, a form and global variables; its errors go to the workspace error handler instead of
 * being thrown. ImageDataBase.Parse and AddinsDataBase.Parse read their own files the same way but
 * let failures reach the caller. Form, Picture and Hotspot entries can be written back out as tag
 * strings, and FormInfo caches the result.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using iDAvE;

namespace DAvE3FxCore
{
	/// <summary>
	/// Summary description for NDISParser.
	/// </summary>
	 #region  Class Definitions for deserializer

	/// <summary>
	/// Class definition, with a root element declared using an XmlRoot attribute,
	/// and child elements and attributes declared using XmlArray and XmlAttribute
	/// attributes. 
	/// </summary>
 
		[XmlRoot("NDIS")]
		public class NodeInfo
		{
			/// <summary>
			/// Each public field maps to the named XML attribute; XmlSerializer needs the public
			/// parameterless constructor declared below.
			/// </summary>
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Desc")] public string desc;
			[XmlAttribute("Type")] public string type; 
			[XmlAttribute("Icon")] public string icon;
			
			[XmlElement("TargetPath")] public string tgtPath;

			/// <summary>
			/// Fields for child elements the file lacks stay null, because the parameterless
			/// constructor does not set them.
			/// </summary>
			[XmlElement("ZENNEDEX")] public ZENNEDEXInfo zennedexInfo;
			[XmlElement("Group")] public GroupInfo groupInfo;
			
			public string Name
			{ 
				get{return name;}
				set{name=value;}
			}

			/// <summary>
			/// Leaves zennedexInfo and groupInfo null; sets tgtPath to empty, whereas the
			/// parameterless constructor leaves it null unless the XML supplies TargetPath.
			/// </summary>
			public NodeInfo(string nodeName, string nodeDesc, string nodeType, string nodeIcon) 
			{
				name = nodeName;
				desc = nodeDesc;
				type = nodeType;
				icon = nodeIcon;
				tgtPath = "";
			}

			/// <summary>
			/// Used by XmlSerializer; attributes missing from the file keep these empty strings.
			/// </summary>
			public NodeInfo()
			{
				name = "";
				desc = "";
				type = "";
				icon = "";
			}

			/// <summary>
			/// Comparisons are case-sensitive; "zennedex" is not a ZENNEDEX node.
			/// </summary>
			public bool IsZENNEDEX()
			{
				return (type == "ZENNEDEX");			
			}

			public bool IsSelection()
			{
				return (type == "SELECTION");			
			}

			public bool IsGroup()
			{
				return (type == "GROUP");			
			}
		}

		[XmlRoot("Dialog")]
		public class Dialog
		{
			[XmlAttribute("Name")] public string name;
		}

		[XmlRoot("Generator")]
		public class Generator
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Version")] public string version;
			[XmlAttribute("Args")] public string args;

			/// <summary>
			/// Cached split of args, built on the first GetArgsList call and not rebuilt if args
			/// changes afterwards.
			/// </summary>
			private string[] argsList = null;
			
			public Generator()
			{
				name = "";
				version = "";
				args = "";
			}

			public Generator(string genName, string genVersion, string genArgs)
			{
				name = genName;
				version = genVersion;
				args = genArgs;
				argsList = null;				
			}

			/// <summary>
			/// Splits args on commas once and returns the same array from then on; e.g. "a,b,,c"
			/// yields four entries, one of them empty. A null args returns null and leaves the
			/// cache unset.
			/// </summary>
			public string [] GetArgsList()
			{
				if(argsList == null)
				{
					if(args == null) return null;
					string sep = ",";
					char[] charSep = sep.ToCharArray();
					argsList = args.Split(charSep);
				}

				return argsList;
			}

			/// <summary>
			/// Unlike GetArgsList, splits again on every read and throws NullReferenceException
			/// when args is null.
			/// </summary>
			public string [] GetArgs
			{
				get
				{
					return args.Split(',');
				}
			}
		}

		[XmlRoot("ImportExport")]
		public class ImportExport
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("FileFilter")] public string fileFilter;
			[XmlAttribute("Version")] public string version;
			[XmlAttribute("Args")] public string args;

			public ImportExport(string impexpName, string impexpFileFilter, string impexpVersion, string impexpArgs)
			{
				name = impexpName;
				fileFilter = impexpFileFilter;
				version = impexpVersion;
				args = impexpArgs;
			}

			public ImportExport()
			{
			}
			/// <summary>
			/// Splits on every read; the parameterless constructor leaves args null until
			/// deserialization fills it.
			/// </summary>
			public string [] GetArgs
			{
				get
				{
					return args.Split(',');
				}
			}
		}

		[XmlRoot("Doc")]
		public class Doc
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Desc")] public string desc;
			[XmlAttribute("URL")] public string url;

			public Doc(string docName, string docDesc, string docURL)
			{
				name = docName;
				desc = docDesc;
				url = docURL;
			}

			public Doc()
			{
			}
		}

		[XmlRoot("ZENNEDEXInfo")]
		public class ZENNEDEXInfo
		{
			[XmlAttribute("Type")]  public string type;
			[XmlAttribute("Key")] public string key;
			[XmlAttribute("Version")] public string version;
			
			/// <summary>
			/// Each array maps to a wrapper element with the given name, holding one child element
			/// per entry.
			/// </summary>
			[XmlArray("Dialogs")] public Dialog[] dlgNames;
			
			[XmlArray("Generators")] public Generator[] genInfos;

			[XmlArray("ImportExports")] public ImportExport[] impexpInfos;

			[XmlArray("Documents")] public Doc[] docInfos;
		}
		
		[XmlRoot("HotSpot")]
		public class Hotspot
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Left")] public string left;
			[XmlAttribute("Top")] public string top;
			[XmlAttribute("Height")] public string height;
			[XmlAttribute("Width")] public string width;
			[XmlAttribute("Parent")] public string parent;
			[XmlAttribute("Tag")] public string tag;
			[XmlAttribute("Startup")] public string startupDlg;
			[XmlAttribute("ToolTip")] public string toolTip;
			[XmlAttribute("TabIndex")] public string tabIndex;

			/// <summary>
			/// Each numeric property parses its string on every read and throws FormatException for
			/// non-numeric or negative text, or ArgumentNullException when the attribute was
			/// absent.
			/// </summary>
			public uint Left{get{return uint.Parse(left);}}
			public uint Top{get{return uint.Parse(top);}}
			public uint Height{get{return uint.Parse(height);}}
			public uint Width{get{return uint.Parse(width);}}

			/// <summary>
			/// Writes a single-quoted HotSpot tag; the Tag and Startup attributes are left out.
			/// </summary>
			public override string ToString()
			{
				string s;
				s = "<HotSpot Name='"+name+"' Parent='"+parent + "' "
					+ "Left='"+left+"' Top='"+top+"' Height='"+height+"' Width='"+width+"' "
					+ "TabIndex='"+tabIndex+"' "
					+ "ToolTip='"+toolTip+"' "
					+ "/>";
				return s;
			}
		}
		
		[XmlRoot("Picture")]
		public class Picture
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Image")] public string image;
			[XmlAttribute("Left")] public string left;
			[XmlAttribute("Top")] public string top;
			[XmlAttribute("Height")] public string height;
			[XmlAttribute("Width")] public string width;
			[XmlAttribute("ToolTip")] public string toolTip;
			[XmlAttribute("Startup")] public string startupDlg;
			[XmlAttribute("Parent")] public string parent;
			
			public uint Left{get{return uint.Parse(left);}}
			public uint Top{get{return uint.Parse(top);}}
			public uint Height{get{return uint.Parse(height);}}
			public uint Width{get{return uint.Parse(width);}}
			
			/// <summary>
			/// The Startup dialog name becomes a "ShowDialog" Command attribute, and Image is
			/// wrapped in double quotes while every other attribute uses single quotes.
			/// </summary>
			public string ToString(string ndisFilePath)
			{
				string quote = "\"";

				string s;
				s = "<Picture Name='"+name+"' Parent='"+parent + "' "
					+ "Command='ShowDialog "+startupDlg+"' "
					+ "Left='"+left+"' Top='"+top+"' Height='"+height+"' Width='"+width+"' "
					+ "Image="+quote+ image +quote
					+ " ToolTip='"+toolTip+"'/>";

				return s;
			}


		}

		[XmlRoot("FormInfo")]
		public class FormInfo
		{
			[XmlAttribute("Name")] public string name;
			[XmlAttribute("Text")] public string text;
			[XmlAttribute("Left")] public string left;
			[XmlAttribute("Top")] public string top;
			[XmlAttribute("Height")] public string height;
			[XmlAttribute("Width")] public string width;

			/// <summary>
			/// XmlElement on an array maps repeated Picture and Hotspot elements sitting directly
			/// under the form, with no wrapper element.
			/// </summary>
			[XmlElement("Picture")] public Picture[] picInfos;
			[XmlElement("Hotspot")] public Hotspot[] hotspots;

			public uint Left{get{return uint.Parse(left);}}
			public uint Top{get{return uint.Parse(top);}}
			public uint Height{get{return uint.Parse(height);}}
			public uint Width{get{return uint.Parse(width);}}

			/// <summary>
			/// Cache for GetString; the empty string means the markup has not been built yet.
			/// </summary>
			private string xmlString = "";
			
			/// <summary>
			/// Builds the markup once and returns the cached string afterwards, even when called
			/// later with a different path or after the form's fields change.
			/// </summary>
			public string GetString(string ndisFilePath)
			{
				if(xmlString == "")
					xmlString = ToString(ndisFilePath);
				return xmlString;
			}

			/// <summary>
			/// Puts every Picture tag first, then every HotSpot tag, inside one Form element; e.g.
			/// one picture and no hotspots gives "&lt;Form ...&gt;&lt;Picture
			/// .../&gt;&lt;/Form&gt;".
			/// </summary>
			public string ToString(string ndisFilePath)
			{
				string s;
				s = "<Form "+ "Name='"+name+"' " + "Left='"+left+"' Top='"+top+"' Height='"+height+"' Width='"+width+"' " + "Text='"+text+"'" + ">";
				if(picInfos != null)
				{
					foreach(Picture picInfo in picInfos)
					{
						s += picInfo.ToString(ndisFilePath);
					}
				}
				if(hotspots != null)
				{
					foreach(Hotspot hotspot in hotspots)
					{
						s += hotspot.ToString();
					}
				}
				s += "</Form>";
				return s;
			}
		}
		
		[XmlRoot("GlobalVar")]
		public class GlobalVar
		{
			[XmlAttribute("GlobalName")] public string globalName;
			[XmlAttribute("Module")] public string module;
			[XmlAttribute("LocalName")] public string localName;
			[XmlAttribute("INOUT")] public string inOut;
			/// <summary>
			/// Stays true when the INIT attribute is absent; XmlSerializer reads the attribute as
			/// an XML Schema boolean such as "true", "false", "1" or "0".
			/// </summary>
			[XmlAttribute("INIT")] public bool init = true;

			public GlobalVar()
			{
				globalName = "";
				module = "";
				localName = "";
				inOut = "";
			}
		}
		
		[XmlRoot("GroupInfo")]
		public class GroupInfo
		{
			[XmlElement("Form")] public FormInfo dlg;
			[XmlArray("GlobalVarTable")] public GlobalVar[] globalVars;
		}
#endregion
	

	public class NDISParser
	{
		/// <summary>
		/// Single instance created eagerly; the private constructor keeps other code from making
		/// more.
		/// </summary>
		private static NDISParser instance = new NDISParser();
		
		private NDISParser()
		{
		}

		public static NDISParser Instance		
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// On success nodeInfo is replaced by the deserialized object; on failure the error is
		/// shown with Fatal severity and nodeInfo keeps whatever the caller passed in.
		/// </summary>
		public void Parse(string ndisPath, ref NodeInfo nodeInfo)
		{
			XmlSerializer ser = null;
			XmlTextReader reader = null;
			
			try
			{
				ser = new XmlSerializer(typeof(NodeInfo));
				reader = new XmlTextReader(ndisPath);
				// A null resolver stops the reader from fetching external resources, such as a
				// DTD, referenced by the file.
				reader.XmlResolver = null;
				nodeInfo = (NodeInfo)ser.Deserialize(reader);
				
			}
			catch(System.Exception error)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Parsing NDIS File", "Parsing Error", "Error in parsing NDIS File \"" + ndisPath + "\" [Details: " + error.Message + "]", Severity.Fatal);
			}

			// Reached on both outcomes once the catch has reported the error, so the file is
			// closed whenever the reader was created.
			if(reader != null)
				reader.Close();
		}
	}

	#region  Workspace XML Deserializer

	[XmlRoot("ImageDataBase")]
		public class ImageDataBase
		{
			[XmlArray("Images")] public ImageInfo[] imageInfo;
			[XmlElement("TargetPath")] public string TargetPath = "";

			public ImageDataBase()
			{
				
			}

			/// <summary>
			/// Same loading steps as NDISParser.Parse, but failures propagate to the caller and the
			/// Close below is reached only on success.
			/// </summary>
			public static void Parse(string imagePath, ref ImageDataBase imgDB)
			{
				XmlSerializer ser = null;
				XmlTextReader reader = null;
				
				try
				{
					ser = new XmlSerializer(typeof(ImageDataBase));
					reader = new XmlTextReader(imagePath);
					reader.XmlResolver = null;
					imgDB = (ImageDataBase)ser.Deserialize(reader);
				}
				catch(System.Exception error)
				{
					throw error;
				}

				if(reader != null)
					reader.Close();
			}


		}

		[XmlRoot("ImageInfo")]
		public class ImageInfo
		{
			[XmlAttribute("ID")] public string ID = "";
			[XmlAttribute("Path")] public string Path = "";
		}
		
		[XmlRoot("AddinsDataBase")]
		public class AddinsDataBase
		{
			[XmlArray("Addins")] public AddinInfo[] addinInfo;
			[XmlElement("TargetPath")] public string TargetPath = "";

			public AddinsDataBase()
			{
				
			}

			/// <summary>
			/// Same pattern as ImageDataBase.Parse, applied to the add-ins file.
			/// </summary>
			public static void Parse(string addinsPath, ref AddinsDataBase addinsDB)
			{
				XmlSerializer ser = null;
				XmlTextReader reader = null;
				
				try
				{
					ser = new XmlSerializer(typeof(AddinsDataBase));
					reader = new XmlTextReader(addinsPath);
					reader.XmlResolver = null;
					addinsDB = (AddinsDataBase)ser.Deserialize(reader);
				}
				catch(System.Exception error)
				{
					throw error;
				}

				if(reader != null)
					reader.Close();
			}


		}

		[XmlRoot("AddinInfo")]
		public class AddinInfo
		{
			[XmlAttribute("ID")] public string ID = "";
			[XmlAttribute("Path")] public string Path = "";
			[XmlAttribute("Version")] public string Version = "";
			[XmlAttribute("Args")] public string Args = "";
			[XmlAttribute("ClassName")] public string ClassName = "";
			[XmlAttribute("Caption")] public string Caption = "";
			/// <summary>
			/// XmlIgnore keeps these out of the XML; after deserialization addin is null and
			/// argsList is unset.
			/// </summary>
			[XmlIgnore()] public IAddIn addin = null;
			[XmlIgnore()] private string[] argsList = null;

			/// <summary>
			/// Same cached comma split as Generator.GetArgsList; since Args defaults to an empty
			/// string, an entry without Args yields one empty element.
			/// </summary>
			public string [] GetArgsList()
			{
				if(argsList == null)
				{
					if(Args == null) return null;
					string sep = ",";
					char[] charSep = sep.ToCharArray();
					argsList = Args.Split(charSep);
				}

				return argsList;
			}
			
		}
		
	#endregion		
		
}
