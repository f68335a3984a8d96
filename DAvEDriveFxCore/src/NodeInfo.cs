using System;
using System.Xml;
using System.Xml.Serialization;

namespace DAvEDriveFxCore
{
	//
	// [XmlRoot("NDIS")]
	// Informal Node Display Information(NDIS) class
	//
	[XmlRoot("NDIS")]
	public class NodeInfo
	{
		/// <summary>
		/// Sets tgtPath to an empty string, while the parameterless constructor leaves it null, so
		/// callers cannot treat both forms alike.
		/// </summary>
		public NodeInfo(string nodeName, string nodeDesc,
			string nodeType, string nodeIcon)
		{
			//
			// Constructor
			//
			name = nodeName;
			desc = nodeDesc;
			type = nodeType;
			icon = nodeIcon;
			tgtPath = "";
		}

		/// <summary>
		/// Used by XmlSerializer, which needs a public parameterless constructor. Attributes
		/// missing from the XML keep these empty strings.
		/// </summary>
		public NodeInfo()
		{
			name = "";
			desc = "";
			type = "";
			icon = "";
		}

		[XmlAttribute("Name")]
		public string name;

		public string Name
		{
			get
			{
				return(name);
			}
			set
			{
				name = value;
			}
		}

		[XmlAttribute("Desc")]
		public string desc;

		[XmlAttribute("Type")]
		public string type;

		[XmlAttribute("Icon")]
		public string icon;

		[XmlAttribute("Level")]
		public string level;

		[XmlAttribute("Default")]
		public bool Default;

		[XmlElement("TargetPath")]
		public string tgtPath;

		[XmlElement("ZENNEDEX")]
		public ZENNEDEXInfo zennedexInfo;
        
		[XmlElement("Group")]
		public GroupInfo groupInfo;

		/// <summary>
		/// Type comparisons are exact and case sensitive, so "zennedex" in the file matches none of
		/// these checks.
		/// </summary>
		public bool IsZENNEDEX()
		{
			return(this.type == "ZENNEDEX");
		}

		public bool IsSelection()
		{
			return(this.type == "SELECTION");
		}

		public bool IsGroup()
		{
			return(this.type == "GROUP");
		}
	} // class NodeInfo

	//
	// [XmlRoot("Dialog")]
	// Dialog's information
	//
	[XmlRoot("Dialog")]
	public class Dialog
	{
		[XmlAttribute("Name")]
		public string name;
	} // class Dialog

	//
	// [XmlRoot("Generator")]
	// Generator information
	//
	[XmlRoot("Generator")]
	public class Generator
	{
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

			// internal member variable used to store
			// an array of argument strings. when
			// "GetArgsList()" method is called for
			// the very first time, the variable "argsList"
			// is initialized, but for the subsequent calls
			// the method directly returns the value of the
			// variable "argList". 
			argsList = null;
		}

		public string[] GetArgsList()
		{
			// The parsed array is cached on first call. Changing args afterwards does not change
			// what this method returns.
			if (argsList == null)
			{
				//
				// Generator's argument(<<args>> string) string is parsed
				// using ',' as the delimiter.
				//
				if (this.args == null)
					return(null);

				string delimStr = ",";
				char [] delimiter = delimStr.ToCharArray();
				// Split keeps empty entries and does not trim. For example "a,,b " gives "a", "",
				// "b ".
				argsList = this.args.Split(delimiter);
			}
			return(argsList);
		}

		[XmlAttribute("Name")]
		public string name;

		[XmlAttribute("Version")]
		public string version;

		[XmlAttribute("Args")]
		public string args;

		// string array storing <<args>> string,
		// parsed with ',' as the delimiter.
		private string [] argsList;

		/// <summary>
		/// Unlike GetArgsList, this splits again on every read and throws NullReferenceException
		/// when args is null.
		/// </summary>
		public string[] GetArgs
		{
			get
			{
				char [] delimiter = new char[1];
				delimiter[0] = ',';
				return (args.Split(delimiter));
			}
		}
	} // Generator

	//=================================================
	// Import Export class - information about 
	// import/export implementation for a service object
	//=================================================
	[ XmlRoot("ImportExport")	]
	public class ImportExport
	{
		// Constructor
		public ImportExport(string impexpName, string impexpFileFilter,
			string impexpVersion, string impexpArgs)
		{
			name = impexpName;
			fileFilter = impexpFileFilter;
			version = impexpVersion;
			args = impexpArgs;
		}
		public ImportExport()
		{
		}
				
		// Member Name is same as the attribute
		// exact case should be same as in notation
		[ XmlAttribute("Name") ]
		public string name;

		[ XmlAttribute("FileFilter") ]
		public string fileFilter;

		[ XmlAttribute("Version") ]
		public string version;

		[ XmlAttribute("Args") ]
		public string args;
		/// <summary>
		/// Throws NullReferenceException when the Args attribute is missing, because args is then
		/// null.
		/// </summary>
		public string[] GetArgs
		{
			get
			{
				char [] delimiter = new char[1];
				delimiter[0] = ',';
				return (args.Split(delimiter));
			}
		}
	}
	//=================================================
	// documentation information 
	//=================================================
	[ XmlRoot("Doc")	]
	public class Doc
	{
		// Constructor
		public Doc(string docName, string docDesc, 
			string docURL)
		{
			name = docName;
			desc = docDesc;
			url = docURL;
		}
		public Doc()
		{
		}

		// Member Name same as the attribute
		// exact case should be same as in notation
		[ XmlAttribute("Name") ]
		public string name;

		[ XmlAttribute("Desc") ]
		public string desc;

		[ XmlAttribute("URL") ]
		public string url;
	}
	
	//============================================
	// ZENNEDEX Information : nested in NodeInfo and
	// exported to the user
	//============================================
	[XmlRoot("ZENNEDEXInfo")]
	public class ZENNEDEXInfo
	{
		// ZENNEDEX Type
		[XmlAttribute("Type")]
		public string type;

		// ZENNEDEX Key
		[XmlAttribute("Key")]
		public string key;

		// ZENNEDEX Version
		[XmlAttribute("Version")]
		public string version;
		
		// List of Dialog Names
		[XmlArray("Dialogs")]
		public Dialog [] dlgNames;

		// List of Generators
		[XmlArray("Generators")]
		public Generator [] genInfos;

		// List of Import/Export
		[XmlArray("ImportExports")]
		public ImportExport[] impexpInfos;

		// List of documents
		[XmlArray("Documents")]
		public Doc[] docInfos;

	} // class ZENNEDEXInfo

	//==================================
	// HotSpot Information
	//==================================
	[XmlRoot("HotSpot")]
	public class Hotspot
	{

		//==================================
		// Name of the hotspot
		//==================================
		[XmlAttribute("Name")]
		public string name;

		// Zero based horizontal location on the form
		[XmlAttribute("Left")]
		public string left;
		/// <summary>
		/// uint.Parse throws on a missing, negative or non-numeric attribute. The same holds for
		/// Top, Height and Width.
		/// </summary>
		public uint Left {get {return uint.Parse(left);}}

		// Zero based vertical location on the form
		[XmlAttribute("Top")]
		public string top;
		public uint Top {get {return uint.Parse(top);}}

		// including non client area
		[XmlAttribute("Height")]
		public string height;
		public uint Height {get {return uint.Parse(height);}}

		// width of the "imaginary picture box"
		[XmlAttribute("Width")]
		public string width;
		public uint Width {get {return uint.Parse(width);}}

		// indicates the Name of the "control" on which the
		// hotspot is placed.
		[XmlAttribute("Parent")]
		public string parent;

		[XmlAttribute("Tag")]
		public string tag;

		[XmlAttribute("Startup")]
		public string startupDlg;

		[XmlAttribute("ToolTip")]
		public string toolTip;

		[XmlAttribute("TabIndex")]
		public string tabIndex;

		public override string ToString()
		{
			return("<HotSpot Name='" + name + "' Parent='" +
				parent + "' Left='" + left + "' Top='" +
				top + "' Height='" + height + "' Width='" +
				width + "' TabIndex='" + tabIndex + "' " +
				"ToolTip='" + toolTip + "' />");
		}
	}

	//==========================================
	// Picture's information
	//==========================================
	[XmlRoot("Picture")]
	public class Picture
	{
		//===============================
		// Name of the image: 
		// used as the tool tip text
		// also used to internally refer the image
		//===============================
		[XmlAttribute("Name")]
		public string name;
		//===============================
		// Name of the Image
		//===============================
		[XmlAttribute("Image")]
		public string image;

		// Zero based horizontal location on the form
		[XmlAttribute("Left")]
		public string left;
		/// <summary>
		/// Throws when the attribute is absent or not an unsigned integer, for example "-5" or "".
		/// </summary>
		public uint Left {get {return uint.Parse(left);}}

		// Zero based vertical location on the form
		[XmlAttribute("Top")]
		public string top;
		public uint Top {get {return uint.Parse(top);}}

		// including non client area
		[XmlAttribute("Height")]
		public string height;
		public uint Height {get {return uint.Parse(height);}}

		// width of the "imaginary picture box"
		[XmlAttribute("Width")]
		public string width;
		public uint Width {get {return uint.Parse(width);}}

		[XmlAttribute("ToolTip")]
		public string toolTip;

		[XmlAttribute("Startup")]
		public string startupDlg;
		[XmlAttribute("Parent")]
		public string parent;
		/// <summary>
		/// ndisFilePath is not used. The image attribute is wrapped in double quotes so that a path
		/// containing an apostrophe stays valid, while the other values are single-quoted and are
		/// not escaped.
		/// </summary>
		public string ToString(string ndisFilePath)
		{
			string quote = "\"";
			return "<Picture Name='" +
				name + "' Parent='" +
				parent + "' " +
				"Command='ShowDialog " + startupDlg + "' " +
				"Left='" + left+ "' " +
				"Top='" + top + "' " +
				"Height='" + height + "' " +
				"Width='" + width + "' " +
				"Image=" + quote + image + quote + " " +
				"ToolTip='" + toolTip + "'/>";
		}
	} // class Picture

	//=================================================
	// Form Information : nested in GroupInfo
	//=================================================
	[XmlRoot("FormInfo")]
	public class FormInfo
	{
		//===================================
		// Dialog Name : internal info - must be same as
		// "<<ClassName>> string for ZENNEDEX API, but this
		// field can be read from the "NodeInfo" which
		// will have this same Dialog Name.
		//===================================
		[XmlAttribute("Name")]
		public string name;

		//===================================
		// Caption string
		//===================================
		[XmlAttribute("Text")]
		public string text;

		// Zero based horizontal location on the form
		[XmlAttribute("Left")]
		public string left;
		public uint Left {get {return uint.Parse(left);}}

		// Zero based vertical location on the form
		[XmlAttribute("Top")]
		public string top;
		public uint Top {get {return uint.Parse(top);}}

		// including non client area
		[XmlAttribute("Height")]
		public string height;
		public uint Height {get {return uint.Parse(height);}}

		// width of the form
		[XmlAttribute("Width")]
		public string width;
		public uint Width {get {return uint.Parse(width);}}
		
		//===================================
		// List of Picture Information
		//===================================
		[XmlElement("Picture")]
		public Picture[] picInfos;
		
		//===================================
		// List of HotSpot Information
		//===================================
		[XmlElement("Hotspot")]
		public Hotspot[] hotspots;

		/// <summary>
		/// Caches the text on first use. An empty string means "not built yet", so later changes to
		/// fields or child lists are not reflected.
		/// </summary>
		private string xmlString = "";
		public string GetString(string ndisFilePath)
		{
			if (xmlString == "")
			{
				xmlString = this.ToString(ndisFilePath);
			}
			return (xmlString);
		}

		/// <summary>
		/// Pictures always come before hotspots inside the Form element, whatever order they had in
		/// the source XML.
		/// </summary>
		public string ToString(string ndisFilePath)
		{
			string retString = "<Form Name='" + name + "' Left='" +
				left + "' Top='" + top + "' Height='" + height + 
				"' Width='" + width + "' Text='" + text + "'>";

			// The arrays are null when the XML has no Picture or Hotspot elements.
			if (this.picInfos != null)
			{
				foreach (Picture p in this.picInfos)
				{
					retString += p.ToString(ndisFilePath);
				}
			}
			if (this.hotspots != null)
			{
				foreach (Hotspot h in this.hotspots)
				{
					retString += h.ToString();
				}
			}
			retString += "</Form>";
			return(retString);

		}
		
	} // class FormInfo

	//====================================
	// GlobalVar Information
	//====================================
	[ XmlRoot("GlobalVar")	]
	public class GlobalVar
	{
		public GlobalVar()
		{
			this.globalName = "";
			this.module = "";
			this.localName = "";
			this.inOut = "";
		}

		/// <summary>
		/// Defaults to true when the INIT attribute is absent.
		/// </summary>
		[ XmlAttribute("INIT") ]
		public bool init = true;

		[ XmlAttribute("GlobalName") ]
		public string globalName;

		[ XmlAttribute("Module") ]
		public string module;

		[ XmlAttribute("LocalName") ]
		public string localName;

		[ XmlAttribute("INOUT")	 ]
		public string inOut;
	}

	//====================================
	// GroupInfo Information
	//====================================
	[ XmlRoot("GroupInfo")	]
	public class GroupInfo
	{
		//===================================
		// Form Information
		//===================================
		[XmlElement("Form")]
		public FormInfo dlg;

		//===================================
		// Global Variable Information
		//===================================
		[XmlArray("GlobalVarTable")]
		public GlobalVar[] globalVars;

	}
}
