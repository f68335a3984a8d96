using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace iDAvE
{
	/// <summary>
	/// Config variables struct to hold all the cfg vars
	/// </summary>
	public class ConfigVar
	{
		public String   name;
		public String   format;
		public String   flags;
		public Object   val;
		public Object   defval;
		public Object   options;
		public String   description;
		public String   caption;
		public Object   displayVal;

		public ConfigVar()
		{
			name		= String.Empty;  
			format		= String.Empty; 
			flags		= String.Empty; 
			val			= null;  
			defval		= null; 
			options		= null;  
			description  = String.Empty;   
			caption      = String.Empty;  
			displayVal	= String.Empty;
		}
	}

	/// <summary>
	/// Config Element to recursively define the config data structure
	/// </summary>
	public class ConfigElem
	{
		public string		name;
		public string		description;
		public string		caption;
		public string		url;
		public ConfigElem[] children;
		public ConfigVar[]  vartable;
	}

	/// <summary>
	/// information on modules
	/// </summary>
	public class Module
	{
		public string  name;
		public string  text;		// title
		public string  description;
		public string[] dialog;     // dialog definitions
		public string[] dialogCaption; // captions of the dialogs
		public string	flags;
		
		public Module()
		{
			name		= String.Empty;  
			description	= String.Empty;
			flags		= String.Empty;
			text		= String.Empty;
			dialog		= null;
			dialogCaption = null;
		}
	};

	/// <summary>
	/// DAvE ZENNEDEX validation codes - 
	/// The return values of methods during execution 
	/// </summary>
	public class Validation
	{
		public enum ValidationCode
		{ 
			Error, 
			Warning, 
			Information,
			OK,
			Action,
			NOT_FOUND,
			Success = OK,
			Valid = OK,
			Info = Information,
			Fatal = Error,
			Invalid = Error
		};

		public ValidationCode code;
		public string message;
		public string title;
	}

	/// <summary>
	/// Generator return values
	/// </summary>
	public class GenRetValue
	{
		public RetStatus retVal = RetStatus.ERROR;
		public ArrayList outputList;
		public String errMessage;
	}

	/// <summary>
	/// Project information
	/// </summary>
	public class Project
	{
		public String   ProjectName = "";
		public String	ProjectType = "";
		public String   NDISVirtualPath = "";
		public String   ZENNEDEXProjFile = "";
		public String   ZENNEDEXType = "";
		public String   ZENNEDEXVersion = "";
		public bool		configured = false;
		public bool		modified = false;
		public Project[]  projects = null;
		public String   ProjectPath = "";
		public String   ProjectDir = "";
		public String   NDISFilePath = "";
		public String   ZENNEDEXProjPath = "";

		public IKBS         zennedex = null;
		public IKBSProject  prj = null;
		public String[]     DialogNames = null;
		public IGenerator[] Generators = null;
		public IImportExport[] ImportExports = null;
		public String[]		Docs = null;
		public FileStream	ProjectFileStream = null;

		~Project()
		{
			if (ProjectFileStream != null)
			{
				try { ProjectFileStream.Close(); }
				catch {}
				ProjectFileStream = null;
			}
		}

		/// <summary>
		/// Truncates and reopens the file on every call, closing any stream still held from an
		/// earlier call, so only one project file is ever kept open by this object.
		/// </summary>
		public FileStream GetFileStream(string szName)
		{
			try
			{
				if (ProjectFileStream == null)
					ProjectFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				else
				{
					ProjectFileStream.Close();
					ProjectFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				}
			}
			catch
			{
				throw;
			}

			return ProjectFileStream;
		}

		/// <summary>
		/// Saves the ZENNEDEX project first, then writes the .davprj file only for the top project with
		/// a non-empty ProjectDir, then appends this project's element to textWriter if one is
		/// given.
		/// </summary>
		public void Save(ref XmlTextWriter textWriter, bool topPrj)
		{
			try
			{
				if (prj != null && !prj.Save())
					throw new Exception("Unable to save file - \""+ProjectDir+"\\\\" + ProjectName);

				FileStream fileStream = null;
				try
				{
					// Nested projects are saved with topPrj false, so they write no file of their
					// own and only add their element inside the parent's Projects element.
					if (topPrj && ProjectDir != "")
					{
						fileStream = GetFileStream(ProjectDir +"\\"+ ProjectName + ".davprj");

						XmlTextWriter writer = new XmlTextWriter(fileStream, null);
						writer.Formatting = Formatting.Indented;
						writer.Indentation = 10;
						writer.Namespaces = false;
						writer.WriteStartDocument();
						writer.WriteStartElement("DAvEProject");
						writer.WriteAttributeString("Version", "1.0");
						Write(ref writer);
						writer.WriteEndDocument();
						writer.Flush();
						// For other names the writer is not closed, so ProjectFileStream stays
						// open and held by this object until the next GetFileStream call or
						// finalization.
						if(ProjectName.IndexOf("(SELECTION)") != -1)
						{
						    writer.Close();//writing and reading from the same stream - is causing some problems so closing after first write.
						}
					}
				}
				catch 
				{
					throw new Exception("Unable to save file - \""+ProjectDir+"\\\\" + ProjectName);
				}

				if (textWriter != null)
					Write(ref textWriter);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// The element layout written here is the saved project format: Configured holds "True" or
		/// "False" and nested projects sit under a Projects element.
		/// </summary>
		private void Write(ref XmlTextWriter textWriter)
		{
			textWriter.WriteStartElement("Project");
			textWriter.WriteElementString("ProjectName", ProjectName);
			textWriter.WriteElementString("ProjectType", ProjectType);
			textWriter.WriteElementString("NDISVirtualPath", NDISVirtualPath);
			textWriter.WriteElementString("ZENNEDEXProjFile", ZENNEDEXProjFile);
			textWriter.WriteElementString("ZENNEDEXType", ZENNEDEXType);
			textWriter.WriteElementString("ZENNEDEXVersion", ZENNEDEXVersion);
			// Only the configured flag is written; modified is not saved.
			textWriter.WriteElementString("Configured", configured.ToString());

			if (projects != null)
			{
				textWriter.WriteStartElement("Projects");
				// Each child writes its own ZENNEDEX project and its element into the same writer, so
				// the whole tree goes into one document.
				foreach (Project prj in projects)
					prj.Save(ref textWriter, false);
				textWriter.WriteEndElement();
			}

			textWriter.WriteEndElement();
		}

		/// <summary>
		/// Reads back a Project element written by Save, with its nested projects; rootDir is
		/// where the NDIS virtual paths start.
		/// </summary>
		public void Retrieve(XmlNode projElem, string rootDir)
		{
			ProjectName = ReadElem(projElem, "ProjectName");
			ProjectType = ReadElem(projElem, "ProjectType");
			NDISVirtualPath = ReadElem(projElem, "NDISVirtualPath");
			NDISFilePath = rootDir + NDISVirtualPath;
			ZENNEDEXProjFile = ReadElem(projElem, "ZENNEDEXProjFile");
			ZENNEDEXType = ReadElem(projElem, "ZENNEDEXType");
			ZENNEDEXVersion = ReadElem(projElem, "ZENNEDEXVersion");
			configured = String.Compare(ReadElem(projElem, "Configured"), "True", true) == 0;

			XmlNodeList children = projElem.SelectNodes("Projects/Project");
			if (children.Count > 0)
			{
				projects = new Project[children.Count];
				for (int i = 0; i < children.Count; i++)
				{
					projects[i] = new Project();
					projects[i].Retrieve(children[i], rootDir);
				}
			}
		}

		private static string ReadElem(XmlNode projElem, string name)
		{
			XmlNode node = projElem.SelectSingleNode(name);
			return node == null ? "" : node.InnerText;
		}

		/// <summary>
		/// Recomputes flags top-down; a parent with children takes its value from the leaves, not
		/// from its own stored flag.
		/// </summary>
		public void RefreshCfgFlag()
		{
			configured = IsConfigured();
			if (projects != null)
			{
				foreach (Project prj in projects)
					prj.RefreshCfgFlag();
			}
		}

		public void RefreshMdfyFlag()
		{
			modified = IsModified();
			if (projects != null)
			{
				foreach (Project prj in projects)
					prj.RefreshMdfyFlag();
			}
		}
		
		public void ResetMdfyFlag()
		{
			modified = false;
			if (projects != null)
			{
				foreach (Project prj in projects)
					prj.ResetMdfyFlag();
			}
		}

		/// <summary>
		/// A project with children is configured only if all children are, and a non-null empty
		/// array counts as configured. Example: children true, false gives false and stops at the
		/// second child.
		/// </summary>
		public bool IsConfigured()
		{
			bool cfgflag = true;
			if (projects != null)
			{
				foreach (Project prj in projects)
				{
					cfgflag &= prj.IsConfigured();
					if (!cfgflag)
						break;
				}
			}
			else
				cfgflag = configured;
			return cfgflag;
		}

		/// <summary>
		/// A project with children is modified if any child is, stopping at the first modified one;
		/// a non-null empty array gives false.
		/// </summary>
		public bool IsModified()
		{
			bool mdfyflag = false;
			if (projects != null)
			{
				foreach (Project prj in projects)
				{
					mdfyflag |= prj.IsModified();
					if (mdfyflag)
						break;
				}
			}
			else
				mdfyflag = modified;

			return mdfyflag;
		}
	}

	/// <summary>
	/// IDatabase interface used by the DAvE Framework 
	/// to communicate with the database
	/// </summary>
	public interface IDatabase
	{
		/// <summary>
		/// Name of the base selected by SelectBase.
		/// </summary>
		string BaseName { get; }
		bool   SelectBase(String baseName);
		bool   CloseBase();

		/// <summary>
		/// overWrite selects whether an existing row with the same key is replaced.
		/// </summary>
		bool   InsertDBRow(String tableName, String keyName,  Object val, bool overWrite);
		
		// udpate a row - that is the whole row, all columns 
		bool   UpdateDBRow(String tableName, String keyName,  Object val);

		// delete a row
		bool   DeleteDBRow(String tableName, String keyName);

		// get all the DBRows in the table
		String[,] GetDBRows(String tableName);

		// update a column
		bool   SetDBColumn(String tableName, int  columnNumber,  String keyName, Object val);

		/// <summary>
		/// Same parameters as SetDBColumn; the difference is decided by the implementation.
		/// </summary>
		bool   SetColumn(String tableName, int  columnNumber,  String keyName, Object val);

		// get a column
		Object GetDBColumn(String tableName, String keyName, Int64 columnNumber);
		
		// import from the database
		bool	ImportFromDB(String srcTableName, String destTableName);
	}
}
