using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;

namespace DAvEDriveFxCore
{
	/// <summary>
	/// This Class acts as a singleton class which will mange the Whole Workspace.
	/// The instance of the pre-defined class will be the operative/hub of operations.
	/// </summary>
	public class WorkspaceMgr
	{
		public delegate void UpdateDialogs(iDAvE.Project prj);
		public UpdateDialogs updateDlgsDelegate;
		public bool			curWSSavedOnce;
		private string		rootNDISKeyName			= "RootNDISPath";
		private string		rootNDISKeyPath			= @"SOFTWARE\Pelrebex Technologies\DAvE Drive";
		private string		generatedWSPath;
		private iDAvE.Project		curSelProject;
		private iDAvE.Project		curActiveProject;
		private iDAvE.Module		curSelModule;
		private bool		isNewWS;
		private bool		isWSSavedOnce;
		private ImageDataBase		imageDataBase;
		private string		imageDataBaseAbsPath;
		private Hashtable	imageHashDB;
		private AddinsDataBase	addinsDataBase;
		private string		addinsDataBaseAbsPath;
		private Hashtable	addinsHashDB;
		public Hashtable	prjInfos				= new Hashtable();
		public Hashtable	prjTrees				= new Hashtable();

		private string			rootNDISPath			= "";
		private string			imageDatabasePath		= "";
		private string			addinsDatabasePath		= "";
		private string			rootFileName			= "";
		private string			zennedexRootDir				= "";
		public KTree			kTreeRoot				= new KTree();
		private ErrorHandler	errHandler				= new ErrorHandler();
		private Logger			evntLogger				= new Logger();
		public Hashtable		prjControllers			= new Hashtable();
		private Hashtable		zennedexHandlers				= new Hashtable();
		public Hashtable		ProjectsRef				= new Hashtable();
		public Hashtable		genOutputInfos			= new Hashtable();
		public ArrayList		prjFileInfos			= new ArrayList();
		private Hashtable		seltdPrjToSeltcnPrjMap	= new Hashtable();
		public ArrayList		prjOrder				= new ArrayList();
		private Hashtable		generators				= new Hashtable();
		private Hashtable		addIns					= new Hashtable();
		private Hashtable		iZENNEDEXPrjToPrjMap			= new Hashtable();
		private Hashtable		prjToParentPrjMap		= new Hashtable();
		private string			curSlnName				= "";
		private string			curSlnPath				= "";
		private string			curPrjName				= "";
		private string			curPrjPath				= "";
		private string			activePrjName			= "";
		private string			activePrjPath			= "";
		private Hashtable		actvPrjVarMap			= new Hashtable();

		#region Constructor
		private WorkspaceMgr()
		{
		}
		#endregion Constructor

		#region MemberProperty

		/// <summary>
		/// Property Name	: GeneratedWSPath
		/// Description		: Path of Generated WS
		/// </summary>
		public string GeneratedWSPath
		{
			get
			{
				return generatedWSPath;
			}
			set
			{
				generatedWSPath = value;
			}
		}

		/// <summary>
		/// Property Name	: CurSelProject
		/// Description		: Current Selected Project Through Right Mouse Click
		/// </summary>
		public iDAvE.Project CurSelProject
		{
			get
			{
				return curSelProject;
			}
			set
			{
				curSelProject = value;
			}
		}

		/// <summary>
		/// Property Name	: CurActiveProject
		/// Description		: Current Selected Project Name
		/// </summary>
		public iDAvE.Project CurActiveProject
		{
			get
			{
				return curActiveProject;
			}
			set
			{
				curActiveProject = value;
			}
		}

		/// <summary>
		/// Property Name	: CurSelModule
		/// Description		: Current Selected Module Through Right Mouse Click
		/// </summary>
		public iDAvE.Module CurSelModule
		{
			get
			{
				return curSelModule;
			}
			set
			{
				curSelModule = value;
			}
		}

		public string RootNDISPath
		{
			get
			{
				return(rootNDISPath);
			}
			set
			{
				rootNDISPath = value;
			}
		}

		/// <summary>
		/// Obsolete property. Will be removed in future version,
		/// </summary>
		public string RootDirectoryPath
		{
			get
			{
				return(Path.GetDirectoryName(rootNDISPath));
			}
		}

		/// <summary>
		/// Obsolete method. Will be removed in future version.
		/// </summary>
		/// <param name="ndisPath"></param>
		/// <returns></returns>
		public string GetVirtualPath(string ndisPath)
		{
			// Removes every occurrence of the root directory text from the path, so a path under
			// the root becomes root-relative.
			return(ndisPath.Replace(RootDirectoryPath, ""));
		}

		public string ZENNEDEXRootDir
		{
			get
			{
				return(zennedexRootDir);
			}
		}

		public ErrorHandler ErrHandler
		{
			get
			{
				return(errHandler);
			}
		}

		public Logger EvntLogger
		{
			get
			{
				return(evntLogger);
			}
		}

		/// <summary>
		/// The generated-code folder inside a project directory, with this system's separator.
		/// </summary>
		private static readonly string SourceFolder = "Source" + Path.DirectorySeparatorChar;

		public Hashtable ZENNEDEXHandlers
		{
			get
			{
				return(zennedexHandlers);
			}
		}

		/// <summary>
		/// Loads the handler of a ZENNEDEX type: the assembly Handlers\<type>KBSHdlr.dll under the
		/// root folder, and the public class in it that implements IKBS. Returns null when it has
		/// no such class; handlerPath is the file it was loaded from.
		/// </summary>
		public iDAvE.IKBS LoadZENNEDEXHandler(string zennedexType, out string handlerPath)
		{
			handlerPath = Path.Combine(Path.Combine(ZENNEDEXRootDir, "Handlers"), zennedexType + "KBSHdlr.dll");
			Assembly handlerAsm = Assembly.LoadFrom(handlerPath);
			foreach(Type type in handlerAsm.GetExportedTypes())
			{
				if(type.IsClass && !type.IsAbstract && typeof(iDAvE.IKBS).IsAssignableFrom(type))
					return (iDAvE.IKBS)Activator.CreateInstance(type);
			}
			return null;
		}

		public Hashtable SeltdPrjToSeltcnPrjMap
		{
			get
			{
				return(seltdPrjToSeltcnPrjMap);
			}
		}

		public Hashtable Generators
		{
			get
			{
				return(generators);
			}
		}

		public Hashtable AddIns
		{
			get
			{
				return(addIns);
			}
		}
		
		public string CurSlnName
		{
			get
			{
				return(curSlnName);	
			}
			set
			{
				curSlnName = value;
			}
		}

		public string CurSlnPath
		{
			get
			{
				return(curSlnPath);	
			}
			set
			{
				curSlnPath = value;
			}
		}

		public string CurPrjName
		{
			get
			{
				return(curPrjName);	
			}
			set
			{
				curPrjName = value;
			}
		}

		public string CurPrjPath
		{
			get
			{
				return(curPrjPath);	
			}
			set
			{
				curPrjPath = value;
			}
		}

		public string ActivePrjName
		{
			get
			{
				return(activePrjName);	
			}
			set
			{
				activePrjName = value;
			}
		}

		public string ActivePrjPath
		{
			get
			{
				return(activePrjPath);	
			}
			set
			{
				activePrjPath = value;
			}
		}



		public bool IsNewWS
		{
			get
			{
				return(isNewWS);	
			}
			set
			{
				isNewWS = value;
			}
		}

		public bool IsWSSavedOnce
		{
			get
			{
				return(isWSSavedOnce);	
			}
			set
			{
				isWSSavedOnce = value;
			}
		}

		#endregion MemberProperty

		#region SingletonInstance
		/// <summary>
		/// Created once when the type is initialised. The private constructor leaves this the only
		/// instance.
		/// </summary>
		private static	WorkspaceMgr	instance = new WorkspaceMgr();
		public static	WorkspaceMgr Instance
		{
			get
			{
				return(instance);
			}
		}

		#endregion SingletonInstance

		#region GeneralMethods

		/// <summary>
		/// Name					: RetrieveRootNDISPath
		/// Description				: This method will get help in retrieviog the RootNDISPath from the Registry
		/// </summary>
		public void RetrieveRootNDISPath()
		{
			RegistryKey lm = Registry.LocalMachine;
			// Registry key names are case-insensitive, so upper-casing the path and value name
			// does not change the lookup.
			RegistryKey daveDriveKey = lm.OpenSubKey(rootNDISKeyPath.ToUpper());
			if(daveDriveKey == null)
				throw new Exception("Registry Error - Error in opening key in Registry");

			try
			{
				zennedexRootDir = (string)daveDriveKey.GetValue(rootNDISKeyName.ToUpper());
				// zennedexRootDir is joined by plain concatenation, so the registry value must end with
				// a separator. For example, "C:\Dave\" gives "C:\Dave\root.ndis".
				rootNDISPath = zennedexRootDir + "root.ndis";
				imageDatabasePath = zennedexRootDir + "images.xml";
				addinsDatabasePath = zennedexRootDir + "addins.xml";
				rootFileName = "root";
			}
			catch
			{
				throw new Exception("Registry Error - Error in opening key in Registry");
			}
			
			if(!File.Exists(rootNDISPath))
				throw new Exception("File Error - Required initialization file missing");
		}
		
		/// <summary>
		/// Name					: FormKTree
		/// Description				: This method will help in formation of the K-Tree
		/// </summary>
		public void FormKTree()
		{
			// The registry is read on first use only. Later calls reuse the cached path.
			if(rootNDISPath == "")
				RetrieveRootNDISPath();
			kTreeRoot.FormKTree(rootNDISPath);
		}
		
		/// <summary>
		/// Name					: RefreshKTree
		/// Description				: This method will help refreshing the K-Tree.
		/// </summary>
		public void RefreshKTree(ref KTreeNode kTreeNode)
		{
			if(kTreeNode.parent != null)
			{
				kTreeNode.parent.AddKTreeNode(kTreeNode.NDISFilePath);
				// The node is added again under its parent and then looked up afresh, so the
				// caller's reference is replaced with the node now in the tree.
				kTreeNode = instance.SearchKNode(kTreeNode.NDISFilePath);
				return;
			}
			// A node without a parent is treated as the root: the whole tree is rebuilt and the
			// root is fetched by its short name.
			kTreeRoot.CreateKTree(rootNDISPath);
			kTreeNode = kTreeRoot.SearchKTreeNode(rootFileName);
		}
		
		/// <summary>
		/// Name					: SearchKNode
		/// Description				: This method will help searching the K-Tree.
		/// </summary>
		public KTreeNode SearchKNode(string ndisFilePath)
		{
			return _SearchKNode(kTreeRoot.SearchKTreeNode(rootFileName), ndisFilePath);
		}
	
		/// <summary>
		/// Name					: _SearchKNode
		/// Description				: This method will help searching the K-Tree in recursively till the leaf node.
		/// </summary>
		private KTreeNode _SearchKNode(KTreeNode kTreenode, string ndisFilePath)
		{
			KTreeNode	tmpKTNode = null;

			// The starting node is compared ignoring case. Children are also compared with doubled
			// separators reduced to single ones, so "C:\\a" equals "C:\a" (and "/k//a" "/k/a").
			if(String.Compare(kTreenode.NDISFilePath.ToUpper(), ndisFilePath.ToUpper(), true) == 0)
				return(kTreenode);

			string dblSep = new string(Path.DirectorySeparatorChar, 2), sglSep = Path.DirectorySeparatorChar.ToString();
			foreach(KTreeNode ktn in kTreenode.kTreeNodes.Values)
			{
				if(String.Compare(ktn.NDISFilePath.Replace("\\\\","\\").Replace(dblSep, sglSep), ndisFilePath.Replace("\\\\","\\").Replace(dblSep, sglSep), true) == 0)
				{
					return(ktn);
				}
				else if(ktn.kTreeNodes.Count > 0)
				{
					tmpKTNode = _SearchKNode(ktn, ndisFilePath);
					if(tmpKTNode != null)
						return(tmpKTNode);
				}
			}
			return(tmpKTNode);
		}
	
		/// <summary>
		/// Name					: BuildImageTree
		/// Description				: This method will help building the Image Tree.
		/// </summary>
		public void BuildImageTree()
		{
			if((imageDatabasePath == "") || (!File.Exists(imageDatabasePath)))
				throw new Exception("Error In Building Image Tree");
			ImageDataBase.Parse(imageDatabasePath, ref imageDataBase);
			
			imageHashDB = new Hashtable();
			// IDs are stored upper-cased for case-insensitive lookup. A duplicate ID makes
			// Hashtable.Add throw.
			foreach(ImageInfo imgInfo in imageDataBase.imageInfo)
				imageHashDB.Add(imgInfo.ID.ToUpper(), imgInfo.Path);

			// Image paths in the catalogue are relative to this folder, which is itself relative
			// to the ZENNEDEX root.
			imageDataBaseAbsPath = Path.Combine(ZENNEDEXRootDir, imageDataBase.TargetPath);
		}
		
		/// <summary>
		/// Name					: GetImagePath
		/// Description				: This method will help in retrieving the ImagePath for given ImageID.
		/// </summary>
		/// <param name="imageID"></param>
		/// <returns></returns>
		public string GetImagePath(string imageID)
		{
			string imagePath = string.Empty;
			// Returns an empty string before the image tree is built, for an unknown ID, or when
			// the path cannot be combined.
			if(imageHashDB == null)
				return(imagePath);
			
			object objImagePath = imageHashDB[imageID.ToUpper()];
			if(objImagePath == null)
				return(imagePath);
			
			imagePath = (string)objImagePath;
			try
			{
				imagePath =	Path.Combine(imageDataBaseAbsPath, imagePath);
			}
			catch
			{
				imagePath = string.Empty;
			}
			return(imagePath);
		}

		/// <summary>
		/// Name					: AddinsDataBase
		/// Description				: Property to access the AddinsDataBase pbject
		/// </summary>
		public AddinsDataBase AddinsDataBase
		{
			get{ return(addinsDataBase);}
		}
		
		/// <summary>
		/// Name					: GetAddIn
		/// Description				: Property to access the AddIn object for the given addinID
		/// </summary>
		public iDAvE.IAddIn GetAddIn(string addinID)
		{
			iDAvE.IAddIn addin = null;
			string addinKey = addinID.ToUpper();
			// Keys were upper-cased in BuildAddinsTree, so lookup ignores case. An unknown ID
			// gives null.
			if(addinsHashDB.ContainsKey(addinKey))
			{
				AddinInfo addinInfo = (AddinInfo)addinsHashDB[addinKey];
				addin = addinInfo.addin;
			}
			return(addin);
		}

		/// <summary>
		/// Name					: CloseAddins
		/// Description				: This method will close all the loaded addins.
		/// </summary>
		public void CloseAddins()
		{
			foreach(AddinInfo addin in addinsDataBase.addinInfo)
				addin.addin.Close(true);
		}
		
		/// <summary>
		/// Name					: BuildAddinsTree
		/// Description				: This method will help bulding the Tree for the EvaK Addins.
		/// </summary>
		public void BuildAddinsTree(object parent)
		{
			if((addinsDatabasePath == "") || (!File.Exists(addinsDatabasePath)))
				throw new Exception("Error In Building Addins Tree");
			AddinsDataBase.Parse(addinsDatabasePath, ref addinsDataBase);
			
			addinsHashDB = new Hashtable();
			addinsDataBaseAbsPath = Path.Combine(ZENNEDEXRootDir, addinsDataBase.TargetPath);
			addinsDataBaseAbsPath = Path.GetFullPath(addinsDataBaseAbsPath);
			// Each add-in is loaded and opened in catalogue order before it is registered. A
			// duplicate ID throws after that add-in is already open.
			foreach(AddinInfo addin in addinsDataBase.addinInfo)
			{
				addin.addin = LoadAddin(addin);
				addin.addin.Open(parent, addinsDataBaseAbsPath, addin.GetArgsList());
				addinsHashDB.Add(addin.ID.ToUpper(), addin);
			}
		}

		/// <summary>
		/// Name					: LoadAddin
		/// Description				: This method will help in loading the addins and storing the instance for later use.
		/// </summary>
		public iDAvE.IAddIn LoadAddin(AddinInfo addin)
		{
			iDAvE.IAddIn addInInstance = null;
			Assembly assem = null;
			string assemPath = Path.Combine(addinsDataBaseAbsPath, addin.Path);
			assemPath = Path.GetFullPath(assemPath);
			assem = Assembly.LoadFrom(assemPath);
			// ClassName must be the full type name inside that assembly, and the type must
			// implement iDAvE.IAddIn for the cast.
			addInInstance = (iDAvE.IAddIn)assem.CreateInstance(addin.ClassName);
			return(addInInstance);
		}
	
		public KTreeNode GetRootNode()
		{
			return(Instance.SearchKNode(RootNDISPath));
		}
	
		/// <summary>
		/// Name					: SaveProject
		/// Description				: This method will help in storing the Active Project in the disk.
		/// </summary>
		public void SaveProject()
		{
			if(CurActiveProject == null)
				throw new Exception("Active Project not set for storing.");
			FileStream fs = null;
			try
			{
				XmlTextWriter	xmlWr = null;
				// The writer is passed as null and by ref. The project's Save is responsible for
				// opening it.
				CurActiveProject.Save(ref xmlWr, true);
				CurActiveProject.ResetMdfyFlag();
				// The first project save in a session also writes the workspace file, so a new
				// project is never left without a workspace entry.
				if(curWSSavedOnce == false)
				{
					SaveOnlyWorkspace();
					curWSSavedOnce = true;
				}
			}
			catch
			{
				throw new Exception("Unable to save file - \"" + Instance.CurActiveProject.ProjectDir
					+ @"\" + Instance.CurActiveProject.ProjectName);
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// Name					: SaveProject(string prjName)
		/// Description				: This method will help in storing the given Project in the disk.
		/// </summary>
		public void SaveProject(string prjName)
		{
			iDAvE.Project prj = (iDAvE.Project)prjTrees[prjName];
			if(prj == null)
				throw new Exception("Unable to store Project - \"" + prjName + "\".");

			FileStream fs = null;
			try
			{
				XmlTextWriter xmlWr = null;
				prj.Save(ref xmlWr, true);
				prj.ResetMdfyFlag();
				if(curWSSavedOnce == false)
				{
					SaveOnlyWorkspace();
					curWSSavedOnce = true;
				}
			}
			catch
			{
				throw new Exception("Unable to save file - \"" + prj.ProjectDir
					+ @"\" + prj.ProjectName);
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
		}

		public void AddProject(string prjName, ref iDAvE.Project project)
		{
			prjTrees.Add(prjName, project);
		}

		public void SaveActivePrj()
		{
			try 
			{
				if(curWSSavedOnce == false)
				{
					SaveOnlyWorkspace();
					curWSSavedOnce = true;
				}
				SaveProject();
			} 
			catch(Exception ex) 
			{
				throw ex;
			}
		}

		public void SaveOnlyWorkspace()
		{
			FileStream fs = null;
			try 
			{
				// GetFileStream reuses the shared WSFileStream. The writer is not closed here,
				// because closing it would close that stream, which stays open with FileShare.Read
				// until CloseWorkspace.
				fs = GetFileStream(CurSlnPath + CurSlnName + ".davws", true);
				XmlTextWriter wspaceXmlWr = new XmlTextWriter(fs, null);
				wspaceXmlWr.Formatting = Formatting.Indented;
				wspaceXmlWr.Indentation = 10;
				wspaceXmlWr.Namespaces = false;

				wspaceXmlWr.WriteStartDocument();
				wspaceXmlWr.WriteStartElement("DAvEWorkspace");
				wspaceXmlWr.WriteAttributeString("Name",	CurSlnName);
				wspaceXmlWr.WriteAttributeString("Version",	"1.0");

				wspaceXmlWr.WriteStartElement("Projects");
				int	iRetVal = -1;
				string	tgtFldrName = "";
				iDAvE.Project modPrj = null;
				foreach(string prjName in prjOrder)
				{
					modPrj = (iDAvE.Project)prjTrees[prjName];
					//Write the Defualt Project Settings to the Workspace File
					if(modPrj != null)
					{
						wspaceXmlWr.WriteStartElement("ProjectInfo");
						wspaceXmlWr.WriteAttributeString("Name",	modPrj.ProjectName);
						if((Instance.CurActiveProject != null) && (modPrj.ProjectName.ToUpper() == Instance.CurActiveProject.ProjectName.ToUpper()))
						{
							wspaceXmlWr.WriteAttributeString("ActivePrj",	"Yes");
						}
						else
						{
							wspaceXmlWr.WriteAttributeString("ActivePrj",	"No");
						}

						// A result of 0 means ProjectDir begins with the workspace path, so the
						// directory is stored relative. For example, with CurSlnPath "C:\Ws\" and
						// ProjectDir "C:\Ws\P1\", Dir becomes ".\P1\". Otherwise the absolute path
						// is written.
						iRetVal = modPrj.ProjectDir.LastIndexOf(CurSlnPath);
						if(iRetVal ==0)
						{
							tgtFldrName = modPrj.ProjectDir;
							tgtFldrName = tgtFldrName.Replace(CurSlnPath, ".\\");
							wspaceXmlWr.WriteAttributeString("Dir", tgtFldrName);
						}
						else
						{
							wspaceXmlWr.WriteAttributeString("Dir", modPrj.ProjectDir);
						}
						wspaceXmlWr.WriteEndElement();
					}
				}
				wspaceXmlWr.WriteEndElement();

				wspaceXmlWr.WriteEndDocument();
				wspaceXmlWr.Flush();
			} 
			catch 
			{	
				throw new Exception("Unable to save file - \"" + CurSlnPath +
				@"\"	+CurSlnName + ".davws.");
			}
		}

		public void SaveWorkspace()
		{
			FileStream fs = null;
			try 
			{
				fs = GetFileStream(CurSlnPath + CurSlnName + ".davws", true);
				curWSSavedOnce = true;
				XmlTextWriter wspaceXmlWr = new XmlTextWriter(fs, null);
				wspaceXmlWr.Formatting = Formatting.Indented;
				wspaceXmlWr.Indentation = 10;
				wspaceXmlWr.Namespaces = false;

				wspaceXmlWr.WriteStartDocument();
				wspaceXmlWr.WriteStartElement("DAvEWorkspace");
				wspaceXmlWr.WriteAttributeString("Name",	CurSlnName);
				wspaceXmlWr.WriteAttributeString("Version",	"1.0");

				wspaceXmlWr.WriteStartElement("Projects");
				int	iRetVal = -1;
				string	tgtFldrName = "";
				iDAvE.Project modPrj = null;
				foreach(string prjName in prjOrder)
				{
					modPrj = (iDAvE.Project)prjTrees[prjName];
					//Write the Defualt Project Settings to the Workspace File
					if(modPrj != null)
					{
						wspaceXmlWr.WriteStartElement("ProjectInfo");
						wspaceXmlWr.WriteAttributeString("Name",	modPrj.ProjectName);
						if((Instance.CurActiveProject != null) && (modPrj.ProjectName.ToUpper() == Instance.CurActiveProject.ProjectName.ToUpper()))
						{
							wspaceXmlWr.WriteAttributeString("ActivePrj",	"Yes");
						}
						else
						{
							wspaceXmlWr.WriteAttributeString("ActivePrj",	"No");
						}

						// Same relative-path rule as in SaveOnlyWorkspace: a project directory
						// under the workspace path is written as ".\" plus the remainder.
						iRetVal = modPrj.ProjectDir.LastIndexOf(CurSlnPath);
						if(iRetVal ==0)
						{
							tgtFldrName = modPrj.ProjectDir;
							tgtFldrName = tgtFldrName.Replace(CurSlnPath, ".\\");
							wspaceXmlWr.WriteAttributeString("Dir", tgtFldrName);
						}
						else
						{
							wspaceXmlWr.WriteAttributeString("Dir", modPrj.ProjectDir);
						}
						wspaceXmlWr.WriteEndElement();
						// Each project is saved as soon as its entry is written. If a save fails,
						// the remaining entries and the closing tags are not written, and the
						// generic workspace error is thrown.
						SaveProject(modPrj.ProjectName);
						modPrj.ResetMdfyFlag();
					}
				}
				wspaceXmlWr.WriteEndElement();

				wspaceXmlWr.WriteEndDocument();
				wspaceXmlWr.Flush();
			} 
			catch 
			{	
				throw new Exception("Unable to save file - \"" + CurSlnPath +
					@"\"	+CurSlnName + ".davws.");
			}
		}
		
		/// <summary>
		/// Name					: GenerateIDEWorkspace
		/// Description			: This method will help in generating IDE's Workspace.
		/// </summary>
		public string GenerateIDEWorkspace()
		{
			string	wSpaceName	= curSlnName;
			string	wSpacePath	= curSlnPath;

			FileStream	file			= null;
			string		retWSFileName	= "";
			XmlTextWriter	w	= null;
			try
			{
				file =	new	FileStream(wSpacePath + wSpaceName + ".dws", FileMode.Create);
				w	=	new	XmlTextWriter(file,	null);
				w.Formatting	=	Formatting.Indented;
				w.Indentation	=	10;
				w.Namespaces	=	false;

				w.WriteStartDocument();
				w.WriteStartElement("Workspace");
				w.WriteStartElement("Project");
				// The IDE workspace points at the active project's "Source\<name>.dpr", made
				// relative by replacing the workspace path with ".\". A null active project ends in
				// the catch, which returns "".
				string	relTgtFldrName	= curActiveProject.ProjectDir + @"Source\" + curActiveProject.ProjectName + ".dpr";
				relTgtFldrName		= relTgtFldrName.Replace(curSlnPath, ".\\");
				w.WriteAttributeString("Name",	curActiveProject.ProjectName);
				w.WriteAttributeString("Path",	relTgtFldrName);
				w.WriteEndElement();
				w.WriteEndDocument();
				w.Flush();
				w.Close();
				retWSFileName =	(wSpacePath	+ wSpaceName + ".dws");
			}
			catch(Exception ex)
			{
				errHandler.ShowError("GenerateIDEWSFile", "GenerateIDEWSFile", "Unable to Generate IDE Workspace File. [Details: - " + ex.Message + "]", Severity.Warning);
				retWSFileName = "";
			}
			if(w!=null)
				w.Close();

			if(file!=null)
				file.Close();

			return(retWSFileName);
		}

		/// <summary>
		/// Name					: CloseWorkspace
		/// Description				: This method will help in closing the WorkSpace
		/// </summary>
		public void CloseWorkspace(bool save)
		{
			try
			{
				if(save)
					SaveWorkspace();

				// All projects are closed before any ZENNEDEX is closed. Both passes look projects up
				// in prjTrees, so the reset must come after them.
				foreach(iDAvE.Project prj in prjTrees.Values)
					CloseIndvlProject(prj.ProjectName, save);
				foreach(iDAvE.Project prj in prjTrees.Values)
					CloseIndvlZENNEDEX(prj.ProjectName);

				ResetWSInformation();
				if (WSFileStream != null)
				{
					WSFileStream.Close();
					WSFileStream = null;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Name					: ResetWSInformation
		/// Description				: This method will reset the workspace information internally created.
		/// </summary>
		public void ResetWSInformation()
		{
			CurSlnName	= "";
			CurSlnPath	= "";
			CurPrjName	= "";
			CurPrjPath	= "";
			ActivePrjName = "";
			ActivePrjPath = "";
			GeneratedWSPath = "";
			curSelProject = null;
			curSelModule = null;
			curActiveProject	= null;
			prjControllers.Clear();
			prjTrees.Clear();
			ProjectsRef.Clear();
			prjInfos.Clear();
			isNewWS				= false;
			isWSSavedOnce		= false;
			curWSSavedOnce		= false;
		}
		
		/// <summary>
		/// Name					: CloseIndvlProject
		/// Description				: This method will be close individual Proejct.
		/// </summary>
		private void CloseIndvlProject(string prjName, bool save)
		{
			try
			{
				iDAvE.Project	prj = (iDAvE.Project)prjTrees[prjName];
				if(prj == null)
					throw new Exception("Project \"" + prjName + "\" not found.");
				
				CloseProject(prj, save);
				// The current and active name fields are cleared only when they match the closed
				// project exactly, comparing case-sensitively.
				if(CurPrjName == prjName)
				{
					CurPrjName = "";
					CurPrjPath = "";
				}

				if(ActivePrjName == prjName)
				{
					ActivePrjName = "";
					ActivePrjPath = "";
					CurActiveProject = null;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Name					: CloseIndvlZENNEDEX
		/// Description				: This method will close individual KBSs which were not closed at the time of the CloseIndvlProject.
		/// </summary>
		private void CloseIndvlZENNEDEX(string prjName)
		{
			try
			{
				iDAvE.Project	prj = (iDAvE.Project)prjTrees[prjName];
				if(prj == null)
					throw new Exception("Project \"" + prjName + "\" not found.");
				
				CloseZENNEDEX(prj);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Name					: CloseProject
		/// Description				: This method will be used to close selectd project after saving it.
		/// </summary>
		public void CloseProject(string prjName, bool save)
		{
			try
			{
				// The project is saved before closing. It is removed from prjTrees only
				// afterwards, because CloseIndvlProject and CloseIndvlZENNEDEX look it up there by
				// name.
				if(save)
					SaveProject(prjName);
				
				CloseIndvlProject(prjName, save);
				CloseIndvlZENNEDEX(prjName);
				prjTrees.Remove(prjName);
				ProjectInfo prjInfo = (ProjectInfo)prjInfos[prjName];
				if(prjInfo != null)
					prjInfos.Remove(prjName);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Name					: CloseProject
		/// Description				: This method will be used to close the passed project.
		/// </summary>
		private void CloseProject(iDAvE.Project prj, bool save)
		{
			// A ZENNEDEX project that refuses to close stops the whole close with an exception.
			// Sub-projects are closed only after their parent succeeds.
			if(prj.prj != null && !prj.prj.Close(save))
			{
				throw new Exception("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close ZENNEDEX Project.]");
			}

			if(prj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prj.projects)
					CloseProject(tmpPrj, save);
			}

			if(prj != null) 
			{
				if (prj.ProjectFileStream != null)
					prj.ProjectFileStream.Close();
			}
		}
		
		/// <summary>
		/// Name					: CloseZENNEDEX
		/// Description				: This method will help closing the ZENNEDEX Project.
		/// </summary>
		private void CloseZENNEDEX(iDAvE.Project prj)
		{
			// Sub-project KBSs are closed after the parent's. A failure aborts the rest of the
			// tree.
			if(prj.zennedex != null && !prj.zennedex.CloseZENNEDEX(prj.ZENNEDEXProjPath, true))
			{
				throw new Exception("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close ZENNEDEX.]");
			}

			if(prj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prj.projects)
					CloseZENNEDEX(tmpPrj);
			}

			if(prj != null) 
			{
				if (prj.ProjectFileStream != null)
					prj.ProjectFileStream.Close();
			}
		}

		/// <summary>
		/// Name					: IsProjectExists
		/// Description				: This method will check for project existance.
		/// </summary>
		/// <param name="prjName"></param>
		/// <returns></returns>
		public bool IsProjectExists(string prjName)
		{
			// The key is tried first as given, then every project name is compared ignoring case.
			iDAvE.Project prj = (iDAvE.Project)prjTrees[prjName];
			if(prj != null)
				return(true);
			
			foreach(iDAvE.Project tmpPrj in prjTrees.Values)
			{
				if(tmpPrj.ProjectName.ToUpper() == prjName.ToUpper())
					return(true);
			}
			return(false);
		}

		/// <summary>
		/// Name					: Generate
		/// Description				: This is the external method to generate all the projects of the workspace.
		/// </summary>
		public string Generate()
		{
			string	errStr = "";
			actvPrjVarMap.Clear();
			prjFileInfos.Clear();

			string prjName	= null;
			string srcDir	= null;
			string	strVal	= null;
			
			ArrayList	sourceFiles = new ArrayList();
			ArrayList	hdrFiles	= new ArrayList();
			
			string ndisRootFldr	=	Instance.RootNDISPath;
			string	extScriptDir		=	@".\Generators\";
			Utility.Instance.FormAbsPath(ref ndisRootFldr, ref extScriptDir, true);
			ScriptDef scriptDef	=	new	ScriptDef(ndisRootFldr + "MiniIDE_Project_Template.xml");
			ScriptDef keilScriptDef = new ScriptDef(ndisRootFldr + "Keil_Project_Template.xml");
			iDAvE.Project	modPrj = null;
			foreach(string prjNm in prjOrder)
			{
				modPrj = (iDAvE.Project)prjTrees[prjNm];
				if(modPrj == null)
					throw new Exception("Project - " + prjNm + " not found.");

				foreach(VarInfo varInfo in scriptDef.arrayVarInfos)
				{
					// The map is reused for every project in the loop and Hashtable.Add throws on
					// a duplicate key, so the previous project's value is removed first.
					actvPrjVarMap.Remove(varInfo.name);
					if(varInfo.isSplVariable == false)
						actvPrjVarMap.Add(varInfo.name, GetVarValue(modPrj, varInfo));
					else
						actvPrjVarMap.Add(varInfo.name, varInfo.val);
				}

				prjName		= modPrj.ProjectName;
				srcDir		= modPrj.ProjectDir + SourceFolder;

				//Check for the Dir Existance , if not exists create one.
				DirectoryInfo	srcDirInfo = Directory.CreateDirectory(srcDir);
				if(!srcDirInfo.Exists)
				{
					errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + srcDir + "\" ]", Severity.Warning);
					errStr += "Unable to generate. [Details: Unable to create directory \"" + srcDir + "\" ]\n";
					return(errStr);
				}

				bool prjExists = false;
				string prjFldrPath = modPrj.ProjectDir + SourceFolder + modPrj.ProjectName + ".dpr";
				XmlDocument xmlDocOrig = null;
				if(File.Exists(prjFldrPath))
				{
					prjExists =	true;
					xmlDocOrig =	new	XmlDocument();
					xmlDocOrig.XmlResolver = null;
					xmlDocOrig.Load(prjFldrPath);
				}
				// The lists are cleared per project, but the map entries added below hold these
				// same list objects.
				sourceFiles.Clear();
				hdrFiles.Clear();
				errStr		+= GenerateUsingExtGens(prjName, srcDir, modPrj);
				errStr		+= GenerateUsingIntGens(prjName, srcDir, modPrj);
				try
				{
					// Removed before re-adding, because Add would throw on the keys left by the
					// previous project.
					actvPrjVarMap.Remove("SourceFiles");
					actvPrjVarMap.Remove("HeaderFiles");
					
					GenOutputInfo genOutput = (GenOutputInfo)genOutputInfos[modPrj.ProjectName];
					// A project with no recorded generator output skips project-file generation
					// and also the Keil step below, because of the continue.
					if(genOutput == null || genOutput.outputLists == null)
						continue;

					Hashtable arrOutputs = genOutput.outputLists;
					
					if(arrOutputs != null && arrOutputs.Values != null)
					{
						System.Collections.Hashtable tmpHash = new Hashtable();
						foreach(ArrayList arrList in arrOutputs.Values)
						{
							foreach(string outputFile in arrList)
							{
								// Different generators and sub-projects can report the same output
								// path. This table keeps one copy of each, so a file appears once
								// in the source and header lists.
								string	prj = (string)tmpHash[outputFile];
								if(prj == null)
									tmpHash.Add(outputFile, outputFile);
							}
						}

						
						// Output paths keep their case (file names are case-sensitive off Windows),
						// so the test upper-cases the file's extension. The source test runs first.
						string src = ".c";
						src = src.ToUpper();
						string header = ".h";
						header = header.ToUpper();
						
						foreach(object item in tmpHash.Values)
						{
							strVal = (string)item;
							if(Path.GetExtension(strVal).ToUpper() == src)
								sourceFiles.Add((string)item);
							else if(Path.GetExtension(strVal).ToUpper() == header)
								hdrFiles.Add((string)item);
						}

						actvPrjVarMap.Add("SourceFiles", sourceFiles);
						actvPrjVarMap.Add("HeaderFiles", hdrFiles);
					}

					//Generate the project file to the project directory in the approp. format.
					strVal = (string)actvPrjVarMap["GenPrjFile"];
					if(strVal != null)
					{
						// bool.Parse accepts "true"/"false" in any letter case. Any other text
						// throws and is reported by the catch below.
						bool genWS = bool.Parse(strVal);
						if(genWS == true)
						{
							// 1. Check the Project File Extension.
							strVal = (string)actvPrjVarMap["PrjFileExtension"];
							// The stored extension has no leading dot. For example, "dpr" becomes
							// ".dpr", and a missing entry defaults to ".dpr".
							if(strVal == null)
								strVal = ".dpr";
							else
							{
								string	tmpStr = ".";
								strVal = tmpStr + strVal;
							}

							//2. Generate the Project File
							string	prjFile = modPrj.ProjectDir + SourceFolder + modPrj.ProjectName + "_NewFile" + strVal;
							string	prjTmpFile = modPrj.ProjectDir + SourceFolder + modPrj.ProjectName + "_Temp" + strVal;
							if(!prjExists)
							{
								scriptDef.GeneratePrjFile(prjFldrPath);
							}
							else
							{
								scriptDef.GeneratePrjFile(prjFile);
								
								//Open the Generated Project File, Original Prj File And the Temp File.
								XmlDocument xmlDocNew =	new	XmlDocument();
								xmlDocNew.XmlResolver = null;
								xmlDocNew.Load(prjFile);
								StreamWriter	xmlTmpWr =	new StreamWriter(prjTmpFile);
							
								// Copy the Generated Project File to the Temp XML File.
								XmlNode xmlNextNode = null;
								string strToWr = "";
								// Merge step. The newly generated project file is written without
								// its closing "</Project>" tag, so the kept variables from the old
								// file can be appended inside the same root element.
								for(int i = 0; i < xmlDocNew.ChildNodes.Count; i ++)
								{
									xmlNextNode = xmlDocNew.ChildNodes[i];
									strToWr = xmlNextNode.OuterXml;
									strToWr = strToWr.Replace("</Project>", "");
									xmlTmpWr.Write(strToWr);
								}

								// Copy the original Project File except the Variables into the Temp Xml File.
								int i1 = xmlDocOrig.ChildNodes.Count;
								XmlNode xmlNode		= null;
								bool	isVarAvl	= false;
								for(int i2 = 0; i2 < i1; i2 ++)
								{
									try
									{
										// Each top-level child has its own try. A "Var" node
										// without a "Name" attribute throws, and the rest of that
										// child's nodes are skipped, while the merge carries on
										// with the next child.
										for(int i3 = 0; i3 < xmlDocOrig.ChildNodes[i2].ChildNodes.Count; i3 ++)
										{
											isVarAvl = false;
											xmlNode = xmlDocOrig.ChildNodes[i2].ChildNodes[i3];
											if (xmlNode.Name == "Var")
											{
												foreach(VarInfo varInfo in scriptDef.arrayVarInfos)
												{
													// A "Var" from the old file is kept only if the
													// template does not define a variable of the same
													// name. Template variables always take their freshly
													// generated values, and user-added ones survive.
													if(varInfo.name == xmlNode.Attributes["Name"].Value)
													{
														isVarAvl = true;
														break;
													}
												}
												if(isVarAvl == false)
												{
													xmlTmpWr.Write(xmlNode.OuterXml);
												}
											}
										}
									}
									catch
									{}
								}
								// Closes the root that was left open by the copy above.
								xmlTmpWr.Write("</Project>");
								xmlTmpWr.Close();
								// Order matters. The "_NewFile" scratch file is deleted, then the
								// original ".dpr" is deleted, then the "_Temp" file is moved into
								// its place, because File.Move fails if the target exists.
								File.Delete(prjFile);

								// Move the Temp File to the Prject File.
								File.Delete(prjFldrPath);
								File.Move(prjTmpFile, prjFldrPath);
							}
						}
					}
				}
				catch
				{
					this.errHandler.ShowError("GenerateProjectFile", "GenerateProjectFile", "Error in Generating MiniIDE Project File", Severity.Warning);
					errStr += "Error in Generating MiniIDE Project File\n";
				}
				// With a null argument, FileGenrationReq looks up the ZENNEDEX under CurActiveProject.
				// So whether the Keil file is updated or deleted for each looped project depends
				// on the active project's setting.
				if(FileGenrationReq(keilScriptDef))
				{
					UpdateKeilPrjFile(modPrj.ProjectDir + SourceFolder + modPrj.ProjectName + ".dpt", sourceFiles, hdrFiles);
				}
				else
				{
					try
					{
						File.Delete(modPrj.ProjectDir + SourceFolder + modPrj.ProjectName + ".dpt");
					}
					catch{}
				}
			}

			//Generate the Workspace File to the Workspace Directory in the approp. format.
			try
			{
				// This block runs after the loop, so it reads the variable values left by the last
				// project in prjOrder.
				strVal = (string)actvPrjVarMap["GenWSFile"];
				if(strVal != null)
				{
					bool genWS = bool.Parse(strVal);
					if(genWS == true)
					{
						// 1. Check the Project File Extension.
						strVal = (string)actvPrjVarMap["PrjFileExtension"];
						if(strVal == null)
							strVal = ".dpr";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}

						// Every project is listed, whether or not its project file exists.
						// GenerateOnlyWS lists only existing files.
						foreach(string prjNm in prjOrder)
						{
							iDAvE.Project prj = (iDAvE.Project)prjTrees[prjNm];
							if(prj == null)
								throw new Exception("Project - " + prjNm + " not found.");
							
							//Add the Project File Info to the ArrayList.
							string fileName = prj.ProjectDir + SourceFolder + prj.ProjectName + strVal;
							prjName = prj.ProjectName;
							ProjectFileInfo prjFileInfo = new ProjectFileInfo(prjName, fileName);
							prjFileInfos.Add(prjFileInfo);
						}
						
						actvPrjVarMap.Add("ProjectFiles", prjFileInfos);

						// 2. Check the Workspace File Extension.
						strVal = (string)actvPrjVarMap["WSFileExtension"];
						if(strVal == null)
							strVal = ".dws";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}
					
						//Check for the Dir Existance , if not exists create one.
						string sourceDir	=	CurSlnPath;
						DirectoryInfo	dirInfo =	Directory.CreateDirectory(sourceDir);
						if(!dirInfo.Exists)
						{
							errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]", Severity.Warning);
							errStr += "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]\n";
							return(errStr);
						}

						// 3. Generate the Workspace File.
						string	wsFileName	=	sourceDir + CurSlnName + strVal;
						// The existing workspace file is deleted before the script writes a new
						// one at the same path.
						if(File.Exists(wsFileName))
							File.Delete(wsFileName);
						scriptDef.GenerateWSFile(wsFileName);
						Instance.GeneratedWSPath = wsFileName;
					}
				}
			}
			catch
			{
				this.errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				errStr += "Error in Generating MiniIDE Worspace File\n";
			}
			return(errStr);
		}

		/// <summary>
		/// Name					: FileGenrationReq
		/// Description				: This method will check whether the ZENNEDEX variable of the script holds one of the required values.
		/// </summary>
		/// <param name="scriptDef"></param>
		/// <returns></returns>
		private bool FileGenrationReq(ScriptDef scriptDef)
		{
			// A null project argument makes FindIKBSProject start from CurActiveProject.
			iDAvE.IKBSProject ikbsPrj = FindIKBSProject(null, scriptDef.zennedexName);
			if(ikbsPrj != null)
			{
				try
				{
					string	retValStr	= ikbsPrj.GetVar(scriptDef.varNameInZENNEDEX).ToString();
					// reqValue holds alternatives separated by '|'. Each is trimmed and compared
					// ignoring case, so a value "a | B" matches a ZENNEDEX value of "b". A missing ZENNEDEX
					// or variable gives false.
					string[] keilOutput	= scriptDef.reqValue.Split('|');
					foreach(string val in keilOutput)
					{
						if(String.Compare(retValStr, val.Trim(), true) == 0)
							return true;
					}
					return false;
				}
				catch
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Name					: Generate
		/// Description				: This method will help in generating the project only
		/// </summary>
		/// <param name="prj"></param>
		public string Generate(iDAvE.Project prj)
		{
			string errStr = "";
			actvPrjVarMap.Clear();
			prjFileInfos.Clear();
			// Only this overload clears genOutputInfos. The all-projects Generate keeps earlier
			// outputs and replaces them per sub-project as generators report.
			genOutputInfos.Clear();

			if(prj == null)
				throw new Exception("Project not Valid.");
			
			string		prjName		= null;
			string		srcDir		= null;
			string		strVal		= null;
			ArrayList	sourceFiles	= new ArrayList();
			ArrayList	hdrFiles	= new ArrayList();
			
			string		ndisRootFldr=	Instance.RootNDISPath;
			string		extScriptDir=	@".\Generators\";
			Utility.Instance.FormAbsPath(ref ndisRootFldr, ref extScriptDir, true);
			ScriptDef	scriptDef	=	new	ScriptDef(ndisRootFldr + "MiniIDE_Project_Template.xml");
			
			foreach(VarInfo varInfo in scriptDef.arrayVarInfos)
			{
				if(varInfo.isSplVariable == false)
					actvPrjVarMap.Add(varInfo.name, GetVarValue(prj, varInfo));
				else
					actvPrjVarMap.Add(varInfo.name, varInfo.val);
			}

			prjName	= prj.ProjectName;
			srcDir	= prj.ProjectDir + SourceFolder;

			//Check for the Dir Existance , if not exists create one.
			DirectoryInfo	srcDirInfo = Directory.CreateDirectory(srcDir);
			if(!srcDirInfo.Exists)
			{
				errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + srcDir + "\" ]", Severity.Warning);
				errStr += "Unable to generate. [Details: Unable to create directory \"" + srcDir + "\" ]\n";
				return(errStr);
			}

			bool prjExists = false;
			string prjFldrPath = prj.ProjectDir + SourceFolder + prj.ProjectName + ".dpr";
			XmlDocument xmlDocOrig = null;
			if(File.Exists(prjFldrPath))
			{
				prjExists =	true;
				xmlDocOrig =	new	XmlDocument();
				xmlDocOrig.XmlResolver = null;
				xmlDocOrig.Load(prjFldrPath);
			}	
			sourceFiles.Clear();
			hdrFiles.Clear();
			errStr		+= GenerateUsingExtGens(prjName, srcDir, prj);
			errStr		+= GenerateUsingIntGens(prjName, srcDir, prj);
			try
			{
				actvPrjVarMap.Remove("SourceFiles");
				actvPrjVarMap.Remove("HeaderFiles");
				GenOutputInfo genOutput = (GenOutputInfo)genOutputInfos[prj.ProjectName];
				// With no outputs recorded for this project, the method returns here, skipping the
				// workspace and Keil steps as well.
				if(genOutput == null)
					return(errStr);
				Hashtable arrOutputs = genOutput.outputLists;
							
			
				if(arrOutputs != null && arrOutputs.Values != null)
				{
					Hashtable tmpHash = new Hashtable();
					foreach(ArrayList arrList in arrOutputs.Values)
					{
						foreach(string outputFile in arrList)
						{
							string	prj1 = (string)tmpHash[outputFile];
							if(prj1 == null)
								tmpHash.Add(outputFile, outputFile);
						}
					}
				
					string src = ".c";
					src = src.ToUpper();
					string header = ".h";
					header = header.ToUpper();
				
					// Only this single-project overload also treats ".S" (assembly) paths as
					// sources.
					string assem = ".S";
					foreach(object item in tmpHash.Values)
					{
						strVal = (string)item;
						if(Path.GetExtension(strVal).ToUpper() == src || Path.GetExtension(strVal).ToUpper() == assem)
							sourceFiles.Add((string)item);
						else if(Path.GetExtension(strVal).ToUpper() == header)
							hdrFiles.Add((string)item);
					}

					actvPrjVarMap.Add("SourceFiles", sourceFiles);
					actvPrjVarMap.Add("HeaderFiles", hdrFiles);
				}

				//Generate the project file to the project directory in the approp. format.
				strVal = (string)actvPrjVarMap["GenPrjFile"];
				if(strVal != null)
				{
					bool genWS = bool.Parse(strVal);
					if(genWS == true)
					{
						// 1. Check the Project File Extension.
						strVal = (string)actvPrjVarMap["PrjFileExtension"];
						if(strVal == null)
							strVal = ".dpr";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}

						// 2. Generate the Project File
						string	prjFile = prj.ProjectDir + SourceFolder + prj.ProjectName + "_NewFile" + strVal;
						string	prjTmpFile = prj.ProjectDir + SourceFolder + prj.ProjectName + "_Temp" + strVal;
						
						if(!prjExists)
						{
							scriptDef.GeneratePrjFile(prjFldrPath);
						}
						else
						{
							scriptDef.GeneratePrjFile(prjFile);

							//Open the Generated Project File, Original Prj File And the Temp File.
							XmlDocument xmlDocNew =	new	XmlDocument();
							xmlDocNew.XmlResolver = null;
							xmlDocNew.Load(prjFile);
							StreamWriter	xmlTmpWr =	new StreamWriter(prjTmpFile);
							
							// Copy the Generated Project File to the Temp XML File.
							XmlNode xmlNextNode = null;
							string strToWr = "";
							// Same merge as in the all-projects Generate. The generated file goes
							// out without "</Project>", then the old "Var" nodes the template does
							// not define are appended, then the tag is closed.
							for(int i = 0; i < xmlDocNew.ChildNodes.Count; i ++)
							{
								xmlNextNode = xmlDocNew.ChildNodes[i];
								strToWr = xmlNextNode.OuterXml;
								strToWr = strToWr.Replace("</Project>", "");
								xmlTmpWr.Write(strToWr);
							}

							// Copy the original Project File except the Variables into the Temp Xml File.
							int i1 = xmlDocOrig.ChildNodes.Count;
							XmlNode xmlNode		= null;
							bool	isVarAvl	= false;
							for(int i2 = 0; i2 < i1; i2 ++)
							{
								try
								{
									// Per-child try, as above. A "Var" node lacking "Name" ends
									// the copying of that child only.
									for(int i3 = 0; i3 < xmlDocOrig.ChildNodes[i2].ChildNodes.Count; i3 ++)
									{
										isVarAvl = false;
										xmlNode = xmlDocOrig.ChildNodes[i2].ChildNodes[i3];
										if (xmlNode.Name == "Var")
										{
											foreach(VarInfo varInfo in scriptDef.arrayVarInfos)
											{
												if(varInfo.name == xmlNode.Attributes["Name"].Value)
												{
													isVarAvl = true;
													break;
												}
											}
											if(isVarAvl == false)
											{
												xmlTmpWr.Write(xmlNode.OuterXml);
											}
										}
									}
								}
								catch
								{}
							}
							xmlTmpWr.Write("</Project>");
							xmlTmpWr.Close();
							// The scratch file, then the original, are removed before the temp
							// file is moved in, since File.Move needs a free target name.
							File.Delete(prjFile);
							
							// Delete the Original Project File.
							try
							{
								File.Delete(prjFldrPath);
							}
							catch
							{
							}

							// Move the Temp File to the Prject File.
							File.Delete(prjFldrPath);
							File.Move(prjTmpFile, prjFldrPath);
						}
					}
				}
			}
			catch
			{
				this.errHandler.ShowError("GenerateProjectFile", "GenerateProjectFile", "Error in Generating MiniIDE Project File", Severity.Warning);
				errStr += "Error in Generating MiniIDE Project File\n";
			}

			//Generate the Workspace File to the Workspace Directory in the approp. format.
			try
			{
				strVal = (string)actvPrjVarMap["GenWSFile"];
				if(strVal != null)
				{
					bool genWS = bool.Parse(strVal);
					if(genWS == true)
					{
						// 1. Check the Project File Extension.
						strVal = (string)actvPrjVarMap["PrjFileExtension"];
						if(strVal == null)
							strVal = ".dpr";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}
						
						//Add the Project File Info to the ArrayList.
						string fileName = prj.ProjectDir + SourceFolder + prj.ProjectName + strVal;
						prjName = prj.ProjectName;
						ProjectFileInfo prjFileInfo = new ProjectFileInfo(prjName, fileName);
						prjFileInfos.Add(prjFileInfo);

						actvPrjVarMap.Add("ProjectFiles", prjFileInfos);

						// 2. Check the Workspace File Extension.
						strVal = (string)actvPrjVarMap["WSFileExtension"];
						if(strVal == null)
							strVal = ".dws";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}
					
						//Check for the Dir Existance , if not exists create one.
						string sourceDir	=	CurSlnPath;
						DirectoryInfo	dirInfo =	Directory.CreateDirectory(sourceDir);
						if(!dirInfo.Exists)
						{
							errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]", Severity.Warning);
							errStr += "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]\n";
							return(errStr);
						}

						// 3. Generate the Workspace File.
						fileName	=	sourceDir + CurSlnName + strVal;
						if(File.Exists(fileName))
							File.Delete(fileName);
						scriptDef.GenerateWSFile(fileName);
						Instance.GeneratedWSPath = fileName;
					}
				}
			}
			catch
			{
				this.errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				errStr += "Error in Generating MiniIDE Worspace File\n";
			}
		    
            // The Keil template is read only after the project and workspace files are done. Here
            // the lookup again goes through CurActiveProject, not prj.
            scriptDef = new ScriptDef(ndisRootFldr + "Keil_Project_Template.xml");
			if(FileGenrationReq(scriptDef))
			{
				UpdateKeilPrjFile(prj.ProjectDir + SourceFolder + prj.ProjectName + ".dpt", sourceFiles, hdrFiles);
			}
			else
			{
				try
				{
                    File.Delete(prj.ProjectDir + SourceFolder + prj.ProjectName + ".dpt");
				}
				catch{}
			}
			return(errStr);
		}

		private bool UpdateKeilPrjFile(string paraPath, ArrayList paraSrcFileList, ArrayList paraHdrFileList)
		{
			// A null header list is not checked here, although the header loop below enumerates
			// it.
			if(paraPath == null || paraPath == string.Empty || paraSrcFileList == null)
			{
				return false;
			}

			try
			{
				// The temp file has a fixed name in the machine's temp folder, so every update reuses
				// and overwrites the same file.
				string tempFilePath = Path.Combine(Path.GetTempPath(), "tempKeilFile.txt");
				StreamReader strReader = new StreamReader(paraPath);
				StreamWriter strWriter = new StreamWriter(tempFilePath);
				string tempStr = string.Empty;
				// Copies the Keil file line by line up to and including the "[Files]" header, so
				// everything before the file list stays as it was. If "[Files]" never appears, the
				// whole file is copied and the reader hits its end; the trailing null is written
				// as an empty line.
				while(tempStr !=null && tempStr != "[Files]")
				{
					tempStr = strReader.ReadLine();
					strWriter.WriteLine(tempStr);
				}
				// Entries are numbered from 1, so two .c files give File1/Type1="C" and
				// File2/Type2="C". Empty or null entries are skipped and use no number.
				int fileIndex = 0;
				foreach(string item in paraSrcFileList)
				{
					if(item != null && item != string.Empty)
					{
						fileIndex ++;
						strWriter.WriteLine("File"+ fileIndex + "=\"" + Path.GetFileName( item ) + "\"");
						strWriter.WriteLine("Type" + fileIndex + "=\"C\"");
					}
				}

				// Header numbering starts again at 1. With two sources and one header, the header
				// is written as File1/Type1="H".
				fileIndex = 0;
				foreach(string item in paraHdrFileList)
				{
					if(item != null && item != string.Empty)
					{
						fileIndex ++;
						strWriter.WriteLine("File"+ fileIndex + "=\"" + Path.GetFileName( item ) + "\"");
						strWriter.WriteLine("Type" + fileIndex + "=\"H\"");
					}
				}
				// tempStr still holds "[Files]" here. Every line read from now until "[Registers]"
				// is dropped, so the old file list is replaced by the one just written rather than
				// added to.
				while(tempStr != null && tempStr != "[Registers]")
				{
					tempStr = strReader.ReadLine();
				}
				// Writes a separating blank line before the "[Registers]" line that the loop below
				// writes first.
				strWriter.WriteLine(" "); // Added this line as there was no new line gap between the sections.
				while(tempStr != null)
				{
					strWriter.WriteLine(tempStr);
					tempStr = strReader.ReadLine();
				}
				strWriter.Flush();
				strWriter.Close();
				strReader.Close();
				// The finished temp file overwrites the original only after both streams are
				// closed. An exception before this point leaves the original untouched.
				File.Copy(tempFilePath, paraPath, true);
				return true;
			}
			catch(UnauthorizedAccessException unAuthOpnExc)
			{
				ErrHandler.ShowError("Keil Project Generation", "UnAuthorized Access", "Keil Project file is not updated. " + unAuthOpnExc.Message, Severity.Error);
				return false;
			}
			catch(Exception generalExc)
			{
				ErrHandler.ShowError("Keil Project Generation", "", "Keil Project file is not updated. " + generalExc.Message, Severity.Error);
				return false;
			}
		}

		/// <summary>
		/// Name					: GetVarValue
		/// Description				: This method will help in formation of the val string.
		/// </summary>

		private string GetVarValue(iDAvE.Project parentPrj, VarInfo varInfo)
		{
			// Only variables marked as coming from a ZENNEDEX are looked up. Any other variable, a
			// missing ZENNEDEX, or a failing GetVar yields "".
			bool isZENNEDEXVar = varInfo.isFromZENNEDEX;
			if(isZENNEDEXVar == false)
				return("");

			string varName			= varInfo.name;
			string varNameInZENNEDEX		= varInfo.varNameInZENNEDEX;
			string zennedexName			= varInfo.zennedexName;
			iDAvE.IKBSProject ikbsPrj	= FindIKBSProject(parentPrj, zennedexName);
			if(ikbsPrj != null)
			{
				try
				{
					string	retVal		= ikbsPrj.GetVar(varNameInZENNEDEX).ToString();
					return(retVal);
				}
				catch
				{
					return("");
				}
			}
			else
			{
				return("");
			}
		}

		/// <summary>
		/// Name					: FindIKBSProject
		/// Description				: This method will help in finding the ZENNEDEX project with the given name.
		/// </summary>
		private iDAvE.IKBSProject FindIKBSProject(iDAvE.Project prj, string zennedexName)
		{
			iDAvE.IKBSProject ikbsProject = null;
			if(prj == null)
				prj = CurActiveProject;

			// Depth-first search. This project's own ZENNEDEX is checked before its sub-projects, and
			// the first name match wins. A null prj with no active project cannot be handled.
			if((prj.prj != null) && (prj.prj.ZENNEDEXName == zennedexName))
				return(prj.prj);

			if(prj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prj.projects)
				{
					ikbsProject = (FindIKBSProject(tmpPrj, zennedexName));
					if(ikbsProject != null)
					{
						return(ikbsProject);
					}
				}
			}

			return(ikbsProject);
		}

		/// <summary>
		/// Name					: GenerateUsingExtGens
		/// Description				: This method will help in generating the project using the External Generators.
		/// </summary>
		private string GenerateUsingExtGens(string iafPrjName, string srcDir, iDAvE.Project prjToGen)
		{
			string errStr = "";
			if(prjToGen.Generators != null)
			{
				KTreeNode kTN = Instance.SearchKNode(prjToGen.NDISFilePath);
				if(kTN != null)
				{
					int	i = 0;
					iDAvE.GenRetValue	retObj	= null;
					GenOutputInfo	genOutputInfo;
					foreach(iDAvE.IGenerator genCtrl in prjToGen.Generators)
					{
						retObj = genCtrl.Generate(iafPrjName, srcDir, prjToGen, kTN.ndInfo.zennedexInfo.genInfos[i++].GetArgsList());
						if(retObj.retVal != iDAvE.RetStatus.SUCCESS)
						{
							errStr = retObj.errMessage;
							if(errStr == null)
								errStr = "Unknown Error Occured for Project:" + iafPrjName;
							
							//Show the Message in a pop up only in case of error.
							if(retObj.retVal == iDAvE.RetStatus.ERROR)
								errHandler.ShowError("Generate", "Generate", errStr, Severity.Error);
							
							errStr += System.Environment.NewLine;
						}
						else
						{
							if(retObj.outputList != null)
							{
								// Outputs are grouped first by the root project name, then by the
								// name of the sub-project that produced them. A new run for the
								// same sub-project replaces its earlier list instead of extending
								// it.
								genOutputInfo = (GenOutputInfo)genOutputInfos[iafPrjName];
								if(genOutputInfo != null)
								{
									ArrayList	arrPrevValue;
									arrPrevValue = (ArrayList)genOutputInfo.outputLists[prjToGen.ProjectName];
									if(arrPrevValue != null)
									{
										genOutputInfo.outputLists.Remove(prjToGen.ProjectName);
									}
									ArrayList	arrList = new ArrayList();
									foreach(string strVal in retObj.outputList)
										arrList.Add(strVal);
									genOutputInfo.outputLists.Add(prjToGen.ProjectName, arrList);
								}
								else
								{
									genOutputInfo = new GenOutputInfo();
									genOutputInfo.iafPrjName = iafPrjName;
									ArrayList	arrList = new ArrayList();
									foreach(string strVal in retObj.outputList)
										arrList.Add(strVal);

									genOutputInfo.outputLists.Add(prjToGen.ProjectName, arrList);
									genOutputInfos.Add(iafPrjName, genOutputInfo);
								}
							}
						}
					}
				}
			}

			// Sub-projects are generated after their parent, with the same root name and source
			// directory, so all their outputs land under one entry.
			if(prjToGen.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prjToGen.projects)
					errStr += GenerateUsingExtGens(iafPrjName, srcDir, tmpPrj);
			}

			return(errStr);
		}

		/// <summary>
		/// Name					: GenerateUsingIntGens
		/// Description				: This method will help in generatingthe project using IntGenerators.
		/// </summary>
		private string GenerateUsingIntGens(string iafPrjName, string srcDir, iDAvE.Project prjToGen)
		{
			string errStr = "";
			iDAvE.GenRetValue	retObj	= null;
			if((prjToGen.prj != null) && (prjToGen.prj.IsInternalGenPresent()))
			{
				retObj = prjToGen.prj.Generate(srcDir);
				if(retObj.retVal != iDAvE.RetStatus.SUCCESS)
				{
					errStr = retObj.errMessage;
					if(errStr == null)
						errStr = "Unknown Error Occured for Project:" + iafPrjName;

					//Show the Message in a pop up only in case of error.
					if(retObj.retVal == iDAvE.RetStatus.ERROR)
						errHandler.ShowError("Generate", "Generate", errStr, Severity.Error);

					errStr += System.Environment.NewLine;
				}
				else
				{
					if(retObj.outputList != null)
					{
						// Same bookkeeping as for external generators: one GenOutputInfo per root
						// project, with one upper-cased list per sub-project, each replacing the
						// previous list.
						GenOutputInfo	genOutputInfo = (GenOutputInfo)genOutputInfos[iafPrjName];
						if(genOutputInfo != null)
						{
							ArrayList	arrPrevValue;
							arrPrevValue = (ArrayList)genOutputInfo.outputLists[prjToGen.ProjectName];
							if(arrPrevValue != null)
							{
								genOutputInfo.outputLists.Remove(prjToGen.ProjectName);
							}
							ArrayList	arrList = new ArrayList();
							foreach(string strVal in retObj.outputList)
								arrList.Add(strVal);
							genOutputInfo.outputLists.Add(prjToGen.ProjectName, arrList);
						}
						else
						{
							genOutputInfo = new GenOutputInfo();
							genOutputInfo.iafPrjName = iafPrjName;
							ArrayList	arrList = new ArrayList();
							foreach(string strVal in retObj.outputList)
								arrList.Add(strVal);

							genOutputInfo.outputLists.Add(prjToGen.ProjectName, arrList);
							genOutputInfos.Add(iafPrjName, genOutputInfo);
						}
					}
				}
			}
			if(prjToGen.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prjToGen.projects)
					errStr += GenerateUsingIntGens(iafPrjName, srcDir, tmpPrj);
			}
			return(errStr);
		}

		/// <summary>
		/// Name					: FindProject
		/// Description				: This method will help in finding the given project. Searched for Iterated.
		/// </summary>

		private iDAvE.Project FindProject(iDAvE.Project parentPrj, string prjName)
		{
			iDAvE.Project childPrj = null;
			
			if(parentPrj.ProjectName == prjName)
			{
				childPrj = parentPrj;
				return(childPrj);
			}
			
			if(parentPrj.projects != null)
			{
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					childPrj = FindProject(prj, prjName);
					if(childPrj != null)
						break;
				}
			}
			return(childPrj);
		}

		/// <summary>
		/// Name					: FindProject
		/// Description				: This method will find the project holding the given ZENNEDEX project.
		/// </summary>
		private iDAvE.Project FindProject(iDAvE.IKBSProject zennedexPrj)
		{
			iDAvE.Project	tmpPrj = null;
			if(prjTrees != null)
			{
				foreach(iDAvE.Project prj in prjTrees.Values)
				{
					tmpPrj = FindProject(prj, zennedexPrj);
					if(tmpPrj != null)
					{
						return(tmpPrj);
					}
				}
			}
			return(null);
		}

		/// <summary>
		/// Name					: FindProject
		/// Description				: This method will find the project holding the given ZENNEDEX project below the given parent.
		/// </summary>
		private iDAvE.Project FindProject(iDAvE.Project parentPrj, iDAvE.IKBSProject zennedexPrj)
		{
			iDAvE.Project	childPrj = null;
			if(parentPrj.projects != null)
			{
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					childPrj = FindProject(prj, zennedexPrj);
					if(childPrj != null)
					{
						break;
					}
				}
			}
			else
			{
				// Only leaf projects, those without sub-projects, are compared against zennedexPrj. A
				// parent's own ZENNEDEX project is never matched.
				if(parentPrj.prj.Equals(zennedexPrj))
					childPrj = parentPrj;
			}

			return(childPrj);
		}

		/// <summary>
		/// Name					: FindParentPrj
		/// Description				: This method will find the parent of the given project.
		/// </summary>
		public iDAvE.Project FindParentPrj(iDAvE.Project tgtPrj)
		{
			iDAvE.Project	parentPrj = null;
			foreach(iDAvE.Project prj in prjTrees.Values )
			{
				parentPrj = FindParentHelper(prj, tgtPrj);
				if(parentPrj != null)
					break;
			}
			return(parentPrj);
		}

		/// <summary>
		/// Name					: FindParentHelper
		/// Description				: This method will search the parent of the given project below the given project.
		/// </summary>
		private iDAvE.Project FindParentHelper(iDAvE.Project parentPrj, iDAvE.Project tgtPrj)
		{
			iDAvE.Project	assignPrj = null;
			if(parentPrj.projects != null)
			{
				foreach(iDAvE.Project prj in parentPrj.projects)
				{
					// Projects are matched by GetHashCode, so two different projects with equal
					// hash codes would be treated as the same.
					if(prj.GetHashCode() == tgtPrj.GetHashCode())
					{
						assignPrj = parentPrj;
						break;
					}
					else
					{
						assignPrj = FindParentHelper(prj, tgtPrj);
						if(assignPrj != null)
							break;
					}
				}
			}
			return(assignPrj);
		}

		/// <summary>
		/// Name					: FindIAFPrj
		/// Description				: This method will find the root project holding the given project.
		/// </summary>
		public iDAvE.Project FindIAFPrj(iDAvE.Project childPrj)
		{
			iDAvE.Project	parentPrj = null;
			foreach(iDAvE.Project prj in prjTrees.Values )
			{
				parentPrj = FindParentHelper(prj, childPrj);
				if(parentPrj != null)
				{
					// Returns the top-level tree that contains childPrj, not its direct parent. A
					// top-level project itself gives null.
					parentPrj = prj;
					break;
				}
			}
			return(parentPrj);
		}

		/// <summary>
		/// Name					: CreateIKBSPrjToPrjMap
		/// Description				: This method will build the map from ZENNEDEX projects to projects.
		/// </summary>
		public void CreateIKBSPrjToPrjMap()
		{
			iZENNEDEXPrjToPrjMap.Clear();
			if(prjTrees != null)
			{
				foreach(iDAvE.Project prj in prjTrees.Values)
				{
					MapIKBSPrjToPrj(prj);
				}
			}
		}

		/// <summary>
		/// Name					: MapIKBSPrjToPrj
		/// Description				: This method will add the given project and its sub projects to the ZENNEDEX project map.
		/// </summary>
		private void MapIKBSPrjToPrj(iDAvE.Project prj)
		{
			if(prj.prj != null)
				iZENNEDEXPrjToPrjMap.Add(prj.prj.GetHashCode(), prj);
			if(prj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in prj.projects)
				{
					MapIKBSPrjToPrj(tmpPrj);
				}
			}
		}

		/// <summary>
		/// Name					: CreatePrjToParentPrjMap
		/// Description				: This method will build the map from projects to their parent projects.
		/// </summary>
		public void CreatePrjToParentPrjMap()
		{
			prjToParentPrjMap.Clear();
			if(prjTrees != null)
			{
				foreach(iDAvE.Project prj in prjTrees.Values)
				{
					MapPrjToParentPrj(prj);
				}
			}
		}

		/// <summary>
		/// Name					: MapPrjToParentPrj
		/// Description				: This method will add the sub projects of the given project to the parent map.
		/// </summary>
		private void MapPrjToParentPrj(iDAvE.Project prj)
		{
			
			if(prj.projects != null)
			{
				foreach(iDAvE.Project tgtPrj in prj.projects)
				{
					// Each sub-project is keyed by its hash code and mapped to its immediate
					// parent. Top-level projects get no entry.
					prjToParentPrjMap.Add(tgtPrj.GetHashCode(), prj);
					MapPrjToParentPrj(tgtPrj);
				}
			}
		}

		/// <summary>
		/// Name					: RegVarChngHdlr
		/// Description				: This method will help in registering the given project Variable Change Handler.
		/// </summary>
		public void RegVarChngHdlr(iDAvE.Project rootPrj)
		{
			if(rootPrj != null)
			{
				rootPrj.RefreshCfgFlag();
				DoRegVarChngHdlr(rootPrj, true);
				return;
			}
			errHandler.ShowError("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Error);
		}

		/// <summary>
		/// Name					: RegAllVarChngHdlrs
		/// Description				: This method will help in registering the variable changed event handlers
		///								for all the project in the tree.
		/// </summary>
		public void RegAllVarChngHdlrs()
		{
			iDAvE.Project curPrj		=	null;
			if(prjTrees != null)
			{
				foreach(iDAvE.Project prj in prjTrees.Values)
				{
					curPrj = prj;
					if(curPrj != null)
					{
						curPrj.RefreshCfgFlag();
						DoRegVarChngHdlr(curPrj, true);
					}
					else
					{
						errHandler.ShowError("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Error);
					}
				}
			}
		}

		/// <summary>
		/// Name					: RegVarChngHdlr
		/// Description				: This method will help in registering the variable changed event handlers
		///								for the current selected project.
		/// </summary>
		public void RegVarChngHdlr()
		{
			iDAvE.Project curPrj = CurSelProject;
			if(curPrj != null)
			{
				curPrj.RefreshCfgFlag();
				DoRegVarChngHdlr(curPrj, true);
				return;
			}
			errHandler.ShowError("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Error);
		}

		/// <summary>
		/// Name					: DoRegVarChngHdlr
		/// Description				: This method will help in registering the neccesary handlers and assisting 
		///								methods for the functionality.
		/// </summary>
		private void DoRegVarChngHdlr(iDAvE.Project rootPrj, bool firstTime)
		{
			// The configured check applies only to the project the walk starts from. Sub-projects
			// are always visited, because they are called with firstTime false.
			if((firstTime == true) && (rootPrj.IsConfigured() == false))
				return;
			if(rootPrj.ProjectType == "GROUP")
			{
				try
				{
					((GroupZENNEDEX)rootPrj.zennedex).RegVarChngHdlrs();
				}
				catch
				{
					errHandler.ShowError("RegVarChange", "RegVarChange", "Unable to Register Variable Changed Handler", Severity.Warning);
				}
			}
			if(rootPrj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in rootPrj.projects)
					DoRegVarChngHdlr(tmpPrj, false);
			}
		}

		/// <summary>
		/// Name					: InitSync
		/// Description				: This method will help in initializing the project of type GROUP
		/// </summary>
		public void InitSync()
		{
			iDAvE.Project curPrj = CurSelProject;
			InitSync(curPrj);
		}

		/// <summary>
		/// Name					: InitSync
		/// Description				: This method will help in initializing the project of type GROUP
		/// </summary>
		public void InitSync(iDAvE.Project rootPrj)
		{
			if(rootPrj != null)
			{
				rootPrj.RefreshCfgFlag();
				DoInitSync(rootPrj, true);
				return;
			}
			errHandler.ShowError("InitSync", "InitSync", "Unable to do Init Sync.", Severity.Warning);
		}
		
		/// <summary>
		/// Name					: DoInitSync
		/// Description				: This method will initialize the GROUP projects of the given project tree.
		/// </summary>
		private void DoInitSync(iDAvE.Project rootPrj, bool firstTime)
		{
			if((firstTime == true) && (rootPrj.IsConfigured() == false))
				return;

			// A project typed "GROUP" is expected to carry a GroupZENNEDEX. Unlike DoRegVarChngHdlr, a
			// failure here is not caught.
			if(rootPrj.ProjectType == "GROUP")
			{
				((GroupZENNEDEX)rootPrj.zennedex).InitSync();
			}

			if(rootPrj.projects != null)
			{
				foreach(iDAvE.Project tmpPrj in rootPrj.projects)
					DoInitSync(tmpPrj, false);
			}
		}

		/// <summary>
		/// Name					: GetActvPrjVarMap
		/// Description				: This method will return the variable map to access from outside.
		/// </summary>
		public Hashtable GetActvPrjVarMap()
		{
			return(actvPrjVarMap);
		}

		/// <summary>
		/// Name					: EmptySource
		/// Description				: This method will help in emptying the source.
		/// </summary>
		private bool EmptySource(string sourcePath)
		{
			try
			{
				string[] files	=	Directory.GetFiles(sourcePath);
				for(int i = 0; i < files.Length; i ++)
				{
					// File.Delete and Directory.Delete fail on read-only entries, so the flag is
					// cleared first. Subdirectories are emptied recursively before being removed.
					FileAttributes	fAttr	= File.GetAttributes(files[i]);
					if((fAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						File.SetAttributes(files[i], fAttr & ~FileAttributes.ReadOnly);
					}
					File.Delete(files[i]);
				}
				string[] dirs	=	Directory.GetDirectories(sourcePath);
				for(int i = 0; i < dirs.Length; i ++)
				{
					EmptySource(dirs[i]);
					FileAttributes	fAttr	= File.GetAttributes(dirs[i]);
					if((fAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						File.SetAttributes(dirs[i], fAttr & ~FileAttributes.ReadOnly);
					}
					Directory.Delete(dirs[i]);
				}
			}
			catch
			{
				errHandler.ShowError("ErrorEmptyingDirectory", "ErrorEmptyingDirectory", "Error in Emptying Source Directory - \"" + sourcePath + "\".", Severity.Warning);
				return(false);
			}

			return(true);
		}

		/// <summary>
		/// Name					: GenerateOnlyWS
		/// Description				: This method will help in generating the MiniIDE workspace only.
		/// </summary>
		public string GenerateOnlyWS()
		{
			string errStr = "";
			actvPrjVarMap.Clear();
			prjFileInfos.Clear();

			string prjName;
			string strVal;

			string ndisRootFldr	=	Instance.RootNDISPath;
			string	extScriptDir		=	@".\Generators\";
			Utility.Instance.FormAbsPath(ref ndisRootFldr, ref extScriptDir, true);
			ScriptDef scriptDef	=	new	ScriptDef(ndisRootFldr + "MiniIDE_Project_Template.xml");
			foreach(VarInfo	varInfo	in	scriptDef.arrayVarInfos)
			{
				actvPrjVarMap.Remove(varInfo.name);
				// No project is evaluated here, so non-special variables are stored as null. Only
				// special variables carry values.
				if(varInfo.isSplVariable == false)
					actvPrjVarMap.Add(varInfo.name, null);
				else
					actvPrjVarMap.Add(varInfo.name, varInfo.val);
			}

			//Generate the Workspace File to the Workspace Directory in the approp. format.
			try
			{
				strVal = (string)actvPrjVarMap["GenWSFile"];
				if(strVal != null)
				{
					bool genWS = bool.Parse(strVal);
					if(genWS == true)
					{
						// 1. Check the Project File Extension.
						strVal = (string)actvPrjVarMap["PrjFileExtension"];
						if(strVal == null)
							strVal = ".dpr";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}
						
						//Add the Project File Info to the ArrayList.
						foreach(string prjNm in prjOrder)
						{
							iDAvE.Project prj = (iDAvE.Project)prjTrees[prjNm];
							if(prj == null)
								throw new Exception("Project - " + prjNm + " not found.");

							string fileName = prj.ProjectDir + SourceFolder + prj.ProjectName + strVal;
							// Only projects whose project file already exists are listed in the
							// workspace.
							if(File.Exists(fileName))
							{
								prjName = prj.ProjectName;
								ProjectFileInfo prjFileInfo = new ProjectFileInfo(prjName, fileName);
								prjFileInfos.Add(prjFileInfo);
							}
						}

						actvPrjVarMap.Add("ProjectFiles", prjFileInfos);

						// 2. Check the Workspace File Extension.
						strVal = (string)actvPrjVarMap["WSFileExtension"];
						if(strVal == null)
							strVal = ".dws";
						else
						{
							string	tmpStr = ".";
							strVal = tmpStr + strVal;
						}
					
						//Check for the Dir Existance , if not exists create one.
						string sourceDir	=	CurSlnPath;
						DirectoryInfo	dirInfo =	Directory.CreateDirectory(sourceDir);
						if(!dirInfo.Exists)
						{
							errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]", Severity.Warning);
							errStr += "Unable to generate. [Details: Unable to create directory \"" + sourceDir + "\" ]\n";
							return(errStr);
						}

						// 3. Generate the Workspace File.
						string	wsFileName	=	sourceDir + CurSlnName + strVal;
						// The old workspace file is deleted even when no project file exists and
						// nothing new is written.
						if(File.Exists(wsFileName))
							File.Delete(wsFileName);
						if(prjFileInfos.Count > 0)
						{
							scriptDef.GenerateWSFile(wsFileName);
							Instance.GeneratedWSPath = wsFileName;
						}
					}
				}
			}
			catch
			{
				this.errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				errStr += "Error in Generating MiniIDE Worspace File\n";
			}
			return(errStr);
		}
		#endregion GeneralMethods

		#region FileOperation

		public FileStream WSFileStream;
		public FileStream GetFileStream(string szName, bool writeAccess)
		{
			try
			{
				// When a stream is already open, writeAccess is ignored. The old stream is closed
				// and the file is recreated (FileMode.Create) for read/write.
				if (WSFileStream == null)
				{
					// open a new filestream in either Read or Write mode
					// In Read mode, other processes have write access as well;
					// in Write mode, no access whatsoever is possible for other processes
					if (writeAccess == true) 
						WSFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
					else
						WSFileStream = File.Open(szName, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
				else
				{
					// close the old filestream and open a new one, see above for further comments
					WSFileStream.Close();
					WSFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				}
			}
			catch
			{
                // Rethrows unchanged, so the caller sees the original file error.
                throw;
			}
			return WSFileStream;
		}

		#endregion FileOperation
	}
}
