using System;
using System.Xml;
using System.Collections;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace DAvE3FxCore
{
	/// <summary>
	/// WorkspaceMgr - Driver class for IDAvE-Core for handling a workspace
	/// </summary>
	public class WorkspaceMgr
	{
		// Attributes to store the project information in Workspace like source OR Packages
		public Hashtable		prjInfos			= new Hashtable();
		// Stores the project contents like (package/source) or nested projects
		public Hashtable		prjTrees			= new Hashtable ();
		// Keeps track of the generated workspace file
		private string   generatedWSPath			= null;		// need to refer to this variable as property GeneratedWSPath

		// Pointers to the currently selected project and module
		private iDAvE.Project	curSelProject		= null;		// need to refer to this variable as property CurSelProject
		private iDAvE.Project	curActiveProject	= null;		// need to refer to this variable as property CurActiveProject
		private iDAvE.Module	curSelModule		= null;		// need to refer to this variable as property CurSelModule

		// Global variable for RooNDis path retrieved from registry and its key
		private string  rootNDISKeyName				= "RootNDISPath";
		private string  rootNDISKeyPath				= "SOFTWARE\\Pelrebex Technologies\\DAvE Drive";
		private string  rootNDISPath				= "";		// need to refer to this variable as property RootNDISPath
		private string	imageDatabasePath			= "";
		private string  addinsDatabasePath			= "";
		private string  rootFileName				= "";
		private string  zennedexRootDir					= "";		// need to refer to this variable as property ZENNEDEXRootDir

		// Attributes Related to Tree View Manipulation
		public KTree kTreeRoot						= new KTree();
		private ErrorHandler	errHandler			= new ErrorHandler();
		private Logger			evntLogger          = new Logger();
		public Hashtable		prjControllers		= new Hashtable();
		public Hashtable		ProjectsRef			= new Hashtable();
		public Hashtable		genOutputInfos		= new Hashtable();
	
		// Disambiguation Files
		public ArrayList		prjFileInfos		= new ArrayList();

		// Attributes Related to Handling of workspace
		private Hashtable		zennedexHandlers			= new Hashtable();
		private Hashtable		seltdPrjToSeltcnPrjMap	= new Hashtable();
		public ArrayList		prjOrder			= new ArrayList();
		private Hashtable		generators			= new Hashtable();
		private Hashtable		addIns				= new Hashtable();
		private Hashtable		iZENNEDEXPrjToPrjMap		= new Hashtable();
		private Hashtable		prjToParentPrjMap	= new Hashtable();
		public UpdateDialogs	updateDlgsDelegate	= null;
		public bool             curWSSavedOnce      = false;
		// Workspace-related variables
		// curSlnName does not have the ".davws" extension
		// curSlnPath has the complete directory path
		// curPrjName stores the name of the current selected project
		// curPrjPath stores the path of the current selected project
		// curActvPrjName stores the name of the current active project
		// curActvPrjPath stores the path of the current active project

		// Instance of ImageDataBase that holds the image information
		private	ImageDataBase	imageDataBase		= null;
		private string			imageDataBaseAbsPath = null;
		private Hashtable		imageHashDB			= null;

		// Instance of AddinsDataBase that holds the addins information
		private	AddinsDataBase	addinsDataBase		= null;
		private string			addinsDataBaseAbsPath = null;
		private Hashtable		addinsHashDB		= null;

		// Instance of  Hashtable that holds the key value for current active projects variables
		private Hashtable       actvPrjVarMap       = new Hashtable();

		// Indicates if this is a new workspace to be saved or an already existing workspace
		private string curSlnName                   = "";			// need to refer to this variable as property CurSlnName
		private string curSlnPath                   = "";			// need to refer to this variable as property CurSlnPath
		private string curPrjName                   = "";			// need to refer to this variable as property CurPrjName
		private string curPrjPath                   = "";			// need to refer to this variable as property CurPrjPath
		private string activePrjName                = "";			// need to refer to this variable as property ActivePrjName
		private string activePrjPath                = "";			// need to refer to this variable as property ActivePrjPath
		private bool   isNewWS                      = false;		// need to refer to this variable as property IsNewWS
		private bool   isWSSavedOnce                = false;		// need to refer to this variable as property IsWSSavedOnce

		// The singleton instance of workspace manager
		private static WorkspaceMgr instance		= new WorkspaceMgr(); // need to refer to this variable as property Instance
		
		//FileStream object to be used for every new writing to the file
		public FileStream WSFileStream = null;

		/// <summary>
		/// GeneratedWSPath - Indicates the location of the generated workspace file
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
		/// CurSelProject - Indicates the location of the currently selelcted project 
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
		/// CurActiveProject - Indicates the currently active project object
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
		/// CurSelModule - Indicates the currently selected module object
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

		/// <summary>
		/// RootNDISPath - Indicates the root.ndis from which we start 
		/// </summary>
		public string RootNDISPath
		{
			get
			{
				return rootNDISPath;
			}

			set
			{
				rootNDISPath = value;
			}
		}

		/// <summary>
		/// ZENNEDEXRootDir - Indicates the ZENNEDEX ROOT path from which images are loaded. 
		/// </summary>
		public string ZENNEDEXRootDir
		{
			get
			{
				return zennedexRootDir;
			}
		}

		/// <summary>
		/// ErrHandler - Indicates the ErrorHandler object 
		/// </summary>
		public ErrorHandler ErrHandler
		{
			get
			{
				return errHandler;
			}
		}

		/// <summary>
		/// EvntLogger - Indicates the Logger object 
		/// </summary>
		public Logger EvntLogger
		{
			get
			{
				return evntLogger;
			}
		}

		/// <summary>
		/// ZENNEDEXHandlers - Indicates the hash table of ZENNEDEX Handler objects 
		/// </summary>
		public Hashtable ZENNEDEXHandlers
		{
			get
			{
				return zennedexHandlers;
			}
		}

		/// <summary>
		/// SeltdPrjToSeltcnPrjMap - Indicates the hash table mapping from
		/// Selected IAF project to selecterd configuration project 
		/// </summary>
		public Hashtable SeltdPrjToSeltcnPrjMap
		{
			get
			{
				return seltdPrjToSeltcnPrjMap;
			}
		}

		/// <summary>
		/// Generators - Indicates the hash table of external generators 
		/// </summary>
		public Hashtable Generators
		{
			get
			{
				return generators;
			}
		}

		/// <summary>
		/// AddIns - Indicates the hash table of addins 
		/// </summary>
		public Hashtable AddIns
		{
			get
			{
				return addIns;
			}
		}

		/// <summary>
		/// CurSlnName - Indicates the current solution name 
		/// </summary>
		public string CurSlnName
		{
			get
			{
				return curSlnName;
			}

			set
			{
				curSlnName = value;
			}
		}

		/// <summary>
		/// CurSlnPath - Indicates the current solution path 
		/// </summary>
		public string CurSlnPath
		{
			get
			{
				return curSlnPath;
			}

			set
			{
				curSlnPath = value;
			}
		}

		/// <summary>
		/// CurPrjName - Indicates the current project name 
		/// </summary>
		public string CurPrjName
		{
			get
			{
				return curPrjName;
			}

			set
			{
				curPrjName = value;
			}
		}

		/// <summary>
		/// CurPrjPath - Indicates the current project path 
		/// </summary>
		public string CurPrjPath
		{
			get
			{
				return curPrjPath;
			}

			set
			{
				curPrjPath = value;
			}
		}

		/// <summary>
		/// ActivePrjName - Indicates the current active project name 
		/// </summary>
		public string ActivePrjName
		{
			get
			{
				return activePrjName;
			}

			set
			{
				activePrjName = value;
			}
		}

		/// <summary>
		/// ActivePrjPath - Indicates the current active project path 
		/// </summary>
		public string ActivePrjPath
		{
			get
			{
				return activePrjPath;
			}

			set
			{
				activePrjPath = value;
			}
		}

		/// <summary>
		/// IsNewWS - Indicates whether there is a new workspace or not 
		/// </summary>
		public bool IsNewWS
		{
			get
			{
				return isNewWS;
			}

			set
			{
				isNewWS = value;
			}
		}

		/// <summary>
		/// IsWSSavedOnce - Indicates whether the workspace has been saved once or not 
		/// </summary>
		public bool IsWSSavedOnce
		{
			get
			{
				return isWSSavedOnce;
			}

			set
			{
				isWSSavedOnce = value;
			}
		}

		/// <summary>
		/// Instance - Indicates the WSMgr object
		/// </summary>
		public static WorkspaceMgr Instance 
		{
			get
			{
				return instance;
			}
		}

		// AddinsDataBase information retrieval method
		public AddinsDataBase AddinsDataBase
		{
			get
			{
				return addinsDataBase;
			}
		}		

		/// <summary>
		/// WorkspaceMgr - Private constructor since this is a singleton
		/// </summary>
		private WorkspaceMgr ()
		{
		}

		/// <summary>
		/// RetrieveRootNDISPath - Holds the root.ndis path from the registry
		/// </summary>
		public void RetrieveRootNDISPath ()
		{
			RegistryKey	associationsRoot	= Registry.LocalMachine;
			// The key path is upper-cased before lookup; this is harmless because registry key
			// names ignore case.
			RegistryKey key					= associationsRoot.OpenSubKey (rootNDISKeyPath.ToUpper ());

			
			if (key == null)
				throw new Exception ("Registry Error - Error in opening key in Registry");
			
			try
			{
                zennedexRootDir = (string) key.GetValue(rootNDISKeyName.ToUpper());
				// Plain concatenation is used, so the registry value must end with a path
				// separator; for example "C:\K\" gives "C:\K\root.ndis".
				rootNDISPath			= zennedexRootDir + "root.ndis";
				imageDatabasePath		= zennedexRootDir + "images.xml";
                
                addinsDatabasePath = zennedexRootDir + "addins.xml";
				rootFileName		= "root";
			}
			catch
			{
				throw new Exception ("Registry Error - Error in opening key in Registry");
			}
			
			// The tool needs root.ndis in that folder to start, so a missing file is treated as
			// fatal.
			if (!File.Exists (rootNDISPath))
				throw new Exception ("File Error - Required initialization file missing");
		}

		/// <summary>
		/// FormKTree - Builds the KTree starting from root.ndis
		/// </summary>
		public void FormKTree ()
		{
			// Retrieve the root.ndis path if not yet known
			if (rootNDISPath == "")
				RetrieveRootNDISPath ();

			kTreeRoot.FormKTree (rootNDISPath);
		}

		/// <summary>
		/// RefreshKTree - Rebuilds the specified KTree node and returns the refreshed node
		/// </summary>
		public void RefreshKTree (ref KTreeNode kTreeNode)
		{
			if (kTreeNode.parent != null)
			{
				// Re-add the node under its parent and search it again
				kTreeNode.parent.AddKTreeNode (kTreeNode.NDISFilePath);
				// The refreshed node is found again by name, so two nodes with the same name would
				// resolve to the first match.
				kTreeNode		= kTreeRoot.SearchKTreeNode (kTreeNode.ndInfo.Name);
			}
			else
			{
				// Root node - rebuild the whole tree
				kTreeRoot.CreateKTree (rootNDISPath);
				kTreeNode		= kTreeRoot.SearchKTreeNode (rootFileName);
			}
		}

		/// <summary>
		/// BuildImageTree - Builds the image tree from images.xml file
		/// </summary>
		public void BuildImageTree ()
		{
			// To hold reference to images
			ImageInfo	imgInfo;

			// Validate image database path name
			if ( imageDatabasePath == "" || !File.Exists (imageDatabasePath))
				throw new Exception ("Error In Building Image Tree");

			// Parse the images.xml file to build the ImageDataBase object
			ImageDataBase.Parse (imageDatabasePath, ref imageDataBase);

			// Build the hash table for quick retrieval later on
			imageHashDB	= new Hashtable ();

			foreach (ImageInfo tmpImgInfo in imageDataBase.imageInfo)
			{
				imgInfo						= tmpImgInfo;
				// Image IDs are stored in upper case and GetImagePath upper-cases its argument, so
				// lookups ignore case; a duplicate ID makes Add throw.
				imageHashDB.Add (imgInfo.ID.ToUpper (), imgInfo.Path);
			}
			
			//Builds the path to the images directory from the rootDir 'zennedexRootDir'
			imageDataBaseAbsPath=Path.Combine(this.ZENNEDEXRootDir,imageDataBase.TargetPath);
		}

		/// <summary>
		/// GetImagePath - Retrieves an image path whose ID is specified
		/// </summary>
		public string GetImagePath (string imageID)
		{
			// To hold the image path to be returned
			string	imagePath = string.Empty;
			object	imageObject;

			// Validate hash value, if we dont do this we end up in a crash
			if (imageHashDB == null)
				return imagePath;

			// Retrieve image path
			imageObject		= imageHashDB [imageID.ToUpper ()];
			
			// If retrieval fails, return empty string
			if (imageObject == null)
				return imagePath;

			// Cast object to type string
			imagePath		= (string) imageObject;

			try
			{
				// Combine throws on invalid path characters, and such an image is reported as
				// having no path.
				imagePath		= Path.Combine (imageDataBaseAbsPath, imagePath);
			}
			catch
			{
				imagePath		= string.Empty;
			}

			// Return back the retrieved image path
			return imagePath;
		}

		/// <summary>
		/// GetAddIn
		/// </summary>
		public iDAvE.IAddIn GetAddIn (string addinID)
		{
			// The IAddIn object to be returned
			iDAvE.IAddIn retAddin	= null;
			
			// Retrieve the Addin object if present in the hashtable of loaded addins
			if ( addinsHashDB.ContainsKey (addinID.ToUpper ()) )
			{
				// Retrieve the AddinInfo object and from that the addin
				AddinInfo	addinInfo	= (AddinInfo) addinsHashDB [addinID.ToUpper ()];
				retAddin				= addinInfo.addin;
			}

			// Return the addin
			return retAddin;
		}

		/// <summary>
		/// CloseAddins - Closes all the loaded addins
		/// </summary>
		public void CloseAddins ()
		{
			// To hold reference to the addin information
			AddinInfo	addinInfo;
	
			// Run through all the addins
			foreach (AddinInfo tmpAddin in addinsDataBase.addinInfo)
			{
				// Retrieve the AddinInfo object for easy access
				addinInfo   = tmpAddin;

				// Close the addin now
				addinInfo.addin.Close (true);
			}
		}

		/// <summary>
		/// BuildAddinsTree - Builds the software tree from addins.xml file
		/// </summary>
		public void BuildAddinsTree (object parent)
		{
			// To hold reference to the addin information
			AddinInfo	addinInfo;

			// Validate addins database path name
			if ( addinsDatabasePath == "" || !File.Exists (addinsDatabasePath))
				throw new Exception ("Error In Building Addins Tree");

			// Parse the addins.xml file to build the AddinsDataBase object
			AddinsDataBase.Parse (addinsDatabasePath, ref addinsDataBase);

			// Build the hash table for quick retrieval later on
			addinsHashDB					= new Hashtable ();

			// Builds the path to the addins directory from the rootDir 'zennedexRootDir'
			addinsDataBaseAbsPath			= Path.Combine (this.ZENNEDEXRootDir,addinsDataBase.TargetPath);
			// The full path is resolved once so that each add-in assembly path is built from an
			// absolute folder.
			addinsDataBaseAbsPath			= Path.GetFullPath (addinsDataBaseAbsPath);
			
			// Load addin into the hashtable of addins
			foreach (AddinInfo tmpAddin in addinsDataBase.addinInfo)
			{
				// Retrieve the AddinInfo object for easy access
				addinInfo				= tmpAddin;

				// Load the addin
				addinInfo.addin			= LoadAddin (addinInfo);

				// Opens the addin
				addinInfo.addin.Open	(parent, addinsDataBaseAbsPath, addinInfo.GetArgsList ());

				// Add the addin information into the hashtable
				addinsHashDB.Add (addinInfo.ID.ToUpper (), addinInfo);
			}
		}

		/// <summary>
		/// LoadAddin - Loads the addin from the given information
		/// </summary>
		public iDAvE.IAddIn LoadAddin (AddinInfo addin)
		{
			// To hold the addin, to be returned
			iDAvE.IAddIn retVal		= null;
			
			// To hold the assembly loaded from the file
			Assembly	asm		= null;
			
			// Build the complete path of the assembly
			string path			= Path.Combine (addinsDataBaseAbsPath, addin.Path);
			path				= Path.GetFullPath (path);

			// Load the assembly 
			asm					= Assembly.LoadFrom (path);

			// Create an instance of the Addin from the loaded assembly
			retVal				= (iDAvE.IAddIn) asm.CreateInstance (addin.ClassName);

			// Return the loaded addin
			return retVal;
		}

		/// <summary>
		/// GetRootNode - Accessor method to return the root of the KTree 
		/// </summary>
		public KTreeNode GetRootNode ()
		{
			// Return the root node
			return kTreeRoot.SearchKTreeNode (rootFileName);
		}
		/// <summary>
		/// To save the active project under new name or save if saved earlier
		/// </summary>
		public void SaveProject ()
		{
			// To hold the file stream
			FileStream		fileStream		= null;

			// To hold the XmlTextWriter object
			XmlTextWriter	xmlTxtWriter	= null;

			// Checks if Current Active project is null
			if (CurActiveProject == null)
				throw new Exception ("Active Project not set for storing.");


			try
			{
				// Save the project
				// In this case the module has been changed by the user, hence revert the indication flag
				CurActiveProject.Save (ref xmlTxtWriter, true);
				CurActiveProject.ResetMdfyFlag();

                // The workspace file is written only on the first save in a session; later saves
                // write just the project.
                if (!curWSSavedOnce)
                {
                    SaveOnlyWorkspace();
                    curWSSavedOnce = true;
                }

            }
			catch
			{
				// Any save failure is replaced by a message naming the project directory and name,
				// and the original exception is dropped.
				throw new Exception ("Unable to save file - \"" + 
									Instance.CurActiveProject.ProjectDir + "\\\\" + 
									Instance.CurActiveProject.ProjectName);
			}
			finally
			{
				if (fileStream != null)
					fileStream.Close ();
			}
		}

		/// <summary>
		/// To save the indicated project by name
		/// </summary>
		/// <param name="prjName">
		/// To indicate the project name as signatue to hash table
		/// </param>
		public void SaveProject (string prjName)
		{
			// To hold reference to the indicated project
			iDAvE.Project	prj				= (iDAvE.Project) prjTrees [prjName];
		
			// To hold the file stream
			FileStream		fileStream		= null;

			// To hold the XmlTextWriter object
			XmlTextWriter	xmlTxtWriter	= null;

			// Checks if project is null
			if (prj == null)
				throw new Exception ("Unable to store Project - \""+prjName+"\".");


			try
			{
				// Save the project
				// In this case the module has been changed by the user, hence revert the indication flag
				prj.Save (ref xmlTxtWriter, true);
				prj.ResetMdfyFlag();

                if (!curWSSavedOnce)
                {
                    SaveOnlyWorkspace();
                    curWSSavedOnce = true;
                }

            }
			catch
			{
				throw new Exception ("Unable to save file - \"" + 
								prj.ProjectDir + "\\\\" + 
								prj.ProjectName);
			}
			finally
			{
				if (fileStream != null)
					fileStream.Close ();
			}
		}

		/// <summary>
		/// To add a project to the workspace
		/// </summary>
		/// <param name="prjName"> Indicates the name of the project </param>
		/// <param name="project"> Indicates the inmemory project tree root </param>
		public void AddProject (string prjName, ref iDAvE.Project project)
		{
			prjTrees.Add (prjName, project);
		}

		/// <summary>
		/// SaveActivePrj - Stores the active project
		/// </summary>
		public void SaveActivePrj ()
		{
            try
            {

                // The workspace file is written before the project, so a new project is listed in
                // it even if the project save then fails.
                if (!curWSSavedOnce)
                {
                    SaveOnlyWorkspace();
                    curWSSavedOnce = true;
                }

                // Save the project
                SaveProject();

            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

		/// <summary>
		/// SaveOnlyWorkspace - Stores the workspace file alone without storing projects
		/// </summary>
		public void SaveOnlyWorkspace ()
		{
			// To hold the file stream
			FileStream		fileStream		= null;
			
			// To hold the XmlTextWriter object
			XmlTextWriter	xmlTxtWriter	= null;
			
			try
			{
                // The stream is held in WSFileStream and stays open after the write, which keeps
                // the workspace file locked until CloseWorkspace closes it.
                fileStream = GetFileStream(CurSlnPath + curSlnName + ".davws", true);
				xmlTxtWriter				= new XmlTextWriter(fileStream, null);
				
				xmlTxtWriter.Formatting		= Formatting.Indented;
				xmlTxtWriter.Indentation	= 10;
				xmlTxtWriter.Namespaces		= false;
				
				// Start with the root node
				xmlTxtWriter.WriteStartDocument ();
				xmlTxtWriter.WriteStartElement ("DAvEWorkspace");
				
				// Add the name and version attributes to it
				xmlTxtWriter.WriteAttributeString ("Name", curSlnName);
				xmlTxtWriter.WriteAttributeString ("Version", "1.0");
				
				// Nex create a node Project to store projects under it
				xmlTxtWriter.WriteStartElement ("Projects");
				
				// Declaration of variables - assigned outside the loop to improve speed of code
				int			index						= - 1;
				string		relPath						= "";
				iDAvE.Project		prj						= null;
				
				
				// Run through the project order to create the workspace file - 
				// The active project needs to indicated by a flag in the xml element
				foreach (string tmpPrj in prjOrder)
				{
					// Retrieve project from project name
					prj		= (iDAvE.Project) prjTrees [tmpPrj];
					
					// Names in prjOrder whose project is no longer in prjTrees are skipped instead
					// of being written out.
					if (prj == null)
					{
						continue;
					}
					
					// Create the Project Info element
					xmlTxtWriter.WriteStartElement ("ProjectInfo");
					
					// Add the project name 
					xmlTxtWriter.WriteAttributeString ("Name", prj.ProjectName);
					
					
					// Add the active project flag
					if (Instance.CurActiveProject != null && prj.ProjectName.ToUpper () == Instance.CurActiveProject.ProjectName.ToUpper ())
						xmlTxtWriter.WriteAttributeString ("ActivePrj", "Yes");
					else
						xmlTxtWriter.WriteAttributeString ("ActivePrj", "No");
					
					
					
					// Search solution path in the project path 
					index	= prj.ProjectDir.LastIndexOf (CurSlnPath);
					
					// If solution path is not found 
					if (index != 0)
						xmlTxtWriter.WriteAttributeString ("Dir", prj.ProjectDir);
					else
					{
						// If solution path is found
						relPath		= prj.ProjectDir;
						// Replace changes every occurrence of the solution path, not only the
						// leading one.
						relPath		= relPath.Replace (CurSlnPath,@".\");
						xmlTxtWriter.WriteAttributeString ("Dir", relPath);
					}

					xmlTxtWriter.WriteEndElement ();
				}
				
				xmlTxtWriter.WriteEndElement ();
				xmlTxtWriter.WriteEndDocument ();
				xmlTxtWriter.Flush ();
			}
			catch
			{
				throw new Exception ("Unable to save file - \"" + 
					curSlnPath + @"\" +
					curSlnName + ".davws.");
			}
		}

		/// <summary>
		/// SaveWorkspace - Stores the workspace file along with all the projects
		/// </summary>
		public void SaveWorkspace ()
		{
			// To hold the file stream
			FileStream		fileStream		= null;
			
			// To hold the XmlTextWriter object
			XmlTextWriter	xmlTxtWriter	= null;
			
            try
            {
                fileStream = GetFileStream(CurSlnPath + curSlnName + ".davws", true);
                curWSSavedOnce = true;
                xmlTxtWriter = new XmlTextWriter(fileStream, null);

                xmlTxtWriter.Formatting = Formatting.Indented;
                xmlTxtWriter.Indentation = 10;
                xmlTxtWriter.Namespaces = false;

                // Start with the root node
                xmlTxtWriter.WriteStartDocument();
                xmlTxtWriter.WriteStartElement("DAvEWorkspace");

                // Add the name and version attributes to it
                xmlTxtWriter.WriteAttributeString("Name", curSlnName);
                xmlTxtWriter.WriteAttributeString("Version", "1.0");

                // Nex create a node Project to store projects under it
                xmlTxtWriter.WriteStartElement("Projects");

                // Declaration of variables - assigned outside the loop to improve speed of code
                int index = -1;
                string relPath = "";
                iDAvE.Project prj = null;


                // Run through the project order to create the workspace file - 
                // The active project needs to indicated by a flag in the xml element
                foreach (string tmpPrj in prjOrder)
                {
                    // Retrieve project from project name
                    prj = (iDAvE.Project)prjTrees[tmpPrj];

                    if (prj == null)
                    {
                        continue;
                    }

                    // Create the Project Info element
                    xmlTxtWriter.WriteStartElement("ProjectInfo");

                    // Add the project name 
                    xmlTxtWriter.WriteAttributeString("Name", prj.ProjectName);


                    // Add the active project flag
                    if (Instance.CurActiveProject != null && prj.ProjectName.ToUpper() == Instance.CurActiveProject.ProjectName.ToUpper())
                        xmlTxtWriter.WriteAttributeString("ActivePrj", "Yes");
                    else
                        xmlTxtWriter.WriteAttributeString("ActivePrj", "No");



                    // Search solution path in the project path 
                    index = prj.ProjectDir.LastIndexOf(CurSlnPath);

                    // If solution path is not found 
                    if (index != 0)
                        xmlTxtWriter.WriteAttributeString("Dir", prj.ProjectDir);
                    else
                    {
                        // If solution path is found
                        relPath = prj.ProjectDir;
                        relPath = relPath.Replace(CurSlnPath, @".\");
                        xmlTxtWriter.WriteAttributeString("Dir", relPath);
                    }

                    xmlTxtWriter.WriteEndElement();

                    // Next save the project contents by looping through 
                    // each project that was loaded
    				SaveProject (prj.ProjectName);
                    
                    //Reset the modified flag 
                    prj.ResetMdfyFlag();
                }

                xmlTxtWriter.WriteEndElement();
                xmlTxtWriter.WriteEndDocument();
                xmlTxtWriter.Flush();
            }
            catch
            {
                throw new Exception("Unable to save file - \"" +
                    curSlnPath + @"\" +
                    curSlnName + ".davws.");
            }
		}

		/// <summary>
		/// GenerateIDEWorkspace - Creates workspace file for IDE
		/// </summary>
		public string GenerateIDEWorkspace ()
		{

			// Store current solution and it's path
			string slnName							= curSlnName;
			string slnPath							= curSlnPath;


			// To hold the file stream
			FileStream		fileStream				= null;

			// To hold the file path
			string filePath							= "";

			// To hold the XmlTextWriter object
			XmlTextWriter	xmlTxtWriter			= null;

			
			
			
			try
			{

				// Initiate XmlTextWriter object
				fileStream							= new FileStream (slnPath + slnName + ".dws", FileMode.Create);
				xmlTxtWriter						= new XmlTextWriter (fileStream, null);


				// Set up settings for file writing
				xmlTxtWriter.Formatting				= Formatting.Indented;
				xmlTxtWriter.Indentation			= 10;
				xmlTxtWriter.Namespaces				= false;

							
				// Create the main node
				xmlTxtWriter.WriteStartDocument ();
				xmlTxtWriter.WriteStartElement ("Workspace");

				// Create the project node
				xmlTxtWriter.WriteStartElement ("Project");


				// To hold the location of the main project
				string relPath						= Instance.curActiveProject.ProjectDir + "Source\\" + Instance.curActiveProject.ProjectName + ".dpr";
				relPath								= relPath.Replace (curSlnPath, @".\");

				// Write the project name and relative path
				xmlTxtWriter.WriteAttributeString	("Name", Instance.curActiveProject.ProjectName);
				xmlTxtWriter.WriteAttributeString	("Path", relPath);

				// Close the project node
				xmlTxtWriter.WriteEndElement		();


				// Close the xml nodes and the document				
				xmlTxtWriter.WriteEndDocument		();
				xmlTxtWriter.Flush					();
				xmlTxtWriter.Close					();

				
				// Register the file's path
				filePath							= slnPath + slnName + ".dws";
			}
			catch (Exception ex)
			{
                errHandler.ShowError("GenerateIDEWSFile", "GenerateIDEWSFile", "Unable to Generate IDE Workspace File. [Details: - " + ex.Message + "]", Severity.Warning);
				filePath	= "";
			}
			finally
			{
				if ( xmlTxtWriter != null )
					xmlTxtWriter.Close	();

				if ( fileStream != null )
					fileStream.Close	();
			}

			// Return the file path
			return filePath;
		}
		
		/// <summary>
		/// CloseWorkspace - Stores the workspace file along with all the projects
		/// </summary>
		public void CloseWorkspace (bool save)
		{
			try
			{
				// Save the workspace and project files, if the save flag is true
				if ( save )
					this.SaveWorkspace ();

                // Projects are closed first and their KBSs only afterwards, in two separate passes
                // over all projects.
                foreach (iDAvE.Project tmpProject in prjTrees.Values)
                {
					CloseIndvlProject (tmpProject.ProjectName, save);
				}

                foreach (iDAvE.Project tmpProject in prjTrees.Values)
                {
					CloseIndvlZENNEDEX (tmpProject.ProjectName);
				}

				// Reset all the workspace information
				ResetWSInformation ();

                // Close workspace file stream
                if (WSFileStream != null)
                {
                    WSFileStream.Close();
                    WSFileStream = null;
                }
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// ResetWSInformation - Resets all the workspace related information
		/// </summary>
		public void ResetWSInformation ()
		{
			// Set project and solution names and paths to default
			CurSlnName							= "";
			CurSlnPath							= "";
			CurPrjName							= "";
			CurPrjPath							= "";
			ActivePrjName						= "";
			ActivePrjPath						= "";
			GeneratedWSPath						= "";
			
			// Clear the project tree and project controllers
			curSelProject						= null;
			curSelModule						= null;
			curActiveProject					= null;
			prjControllers.Clear				();
			
			// Clear the variables and hash tables relating to projects
			prjTrees.Clear						();
			ProjectsRef.Clear					();
			prjInfos.Clear						();
			
			// Reset the indicators
			isNewWS								= false;
			isWSSavedOnce						= false;
			curWSSavedOnce						= false;
		}

		/// <summary>
		/// CloseIndvlProject - Closes the indicated project
		/// </summary>
		private void CloseIndvlProject (string prjName, bool save)
		{
			try
			{
                iDAvE.Project prj = (iDAvE.Project)prjTrees[prjName];

				if ( prj == null )
					throw new Exception ("Project \"" + prjName + "\" not found.");

				// The project is closed first, then any current or active selection that refers to
				// it is cleared.
				CloseProject (prj, save);

				// Check if the current project's name is the same as the one being deleted
				if ( CurPrjName == prjName )
				{
					CurPrjName	= "";
					CurPrjPath	= "";
				}

				// Check if the current project's name is the same as the one being deleted
				if ( ActivePrjName == prjName )
				{
					ActivePrjName	= "";
					ActivePrjPath	= "";

					CurActiveProject = null;
				}
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>
		/// CloseIndvlZENNEDEX - Closes the ZENNEDEX of the indicated project
		/// </summary>
		private void CloseIndvlZENNEDEX (string prjName)
		{
			try
			{
                iDAvE.Project prj = (iDAvE.Project)prjTrees[prjName];

				if ( prj == null )
					throw new Exception ("Project \"" + prjName + "\" not found.");

				CloseZENNEDEX (prj);
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// CloseProject - Closes the project object specified
		/// </summary>
		public void CloseProject (string prjName, bool save)
		{
			try
			{
				// Save and close the Project - only if save flag is set
				if ( save )
					SaveProject (prjName);
					
				// The project is saved before it is closed, because the save needs the project to
				// still be in prjTrees.
				CloseIndvlProject (prjName, save);
				CloseIndvlZENNEDEX (prjName);

				// Remove the Project from the Workspace's Project List
				prjTrees.Remove (prjName);
				
				// Remove the prjInfo to prevent packages from being loaded again
				ProjectInfo	prjInfo	= (ProjectInfo) prjInfos [prjName];
				
				if ( prjInfo != null )
					prjInfos.Remove (prjName);
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// CloseProject - Closes the project object specified
		/// </summary>
		private void CloseProject (iDAvE.Project prj, bool save)
		{
			if ( prj.prj != null )
			{
				bool ret						= prj.prj.Close (save);
				
				// A ZENNEDEX project that cannot be closed stops the whole close process with an
				// exception.
				if ( !ret )
					throw new Exception ("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close ZENNEDEX Project.]");
			}
			
			if ( prj.projects != null )
			{
				// Nested projects are closed recursively after their parent.
				foreach ( iDAvE.Project tmpPrj in prj.projects )
					CloseProject (tmpPrj, save);
			}

			if (prj != null && prj.ProjectFileStream != null)
			{
				prj.ProjectFileStream.Close();
			}
		}

		/// <summary>
		/// CloseZENNEDEX - Closes the ZENNEDEX of the project object specified
		/// </summary>
		private void CloseZENNEDEX (iDAvE.Project prj)
		{
			if ( prj.zennedex != null )
			{
				bool ret						= prj.zennedex.CloseZENNEDEX (prj.ZENNEDEXProjPath, true);

				if ( !ret )
					throw new Exception ("Unable to save project \"" + prj.ProjectName + "\" [Details: Unable to close ZENNEDEX.]");
			}

			if ( prj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in prj.projects )
					CloseZENNEDEX (tmpPrj);
			}

			if (prj != null && prj.ProjectFileStream != null)
			{
				prj.ProjectFileStream.Close();
			}
		}
	
		/// <summary>
		/// IsProjectExists
		/// </summary>
		public bool IsProjectExists (string prjName)
		{
			{
				// try to find if it is in the ProjectTree Hash Table
                iDAvE.Project prj = (iDAvE.Project)prjTrees[prjName];
				
				// Found in the hash table
				if ( prj != null )
					return true;
			}

			// Search project list to check if project is already present
			foreach (iDAvE.Project prj in prjTrees.Values)
			{
				// Check if both are same
				if ( prj.ProjectName.ToUpper () == prjName.ToUpper () )
					return true;
			}

			return false;
		}

        /// <summary>
        /// Generate - Returns an empty result without generating anything
        /// </summary>
        public string Generate()
        {
            return "";
        }

		/// <summary>
		/// FileGenrationReq - Checks whether the ZENNEDEX requests the file described by the script to be generated
		/// </summary>
		private bool FileGenrationReq (ScriptDef scriptDef)
		{
			// Locate the ZENNEDEX project named in the script
			iDAvE.IKBSProject	zennedexObj			= FindIKBSProject (null, scriptDef.zennedexName);
			string				varValue;

			if ( zennedexObj == null )
				return false;

			try
			{
				// The comparison ignores case and culture, so "TRUE" matches a required value of
				// "true".
				varValue					= zennedexObj.GetVar (scriptDef.varNameInZENNEDEX).ToString ();

				// Generation is required if the ZENNEDEX value matches the required value
				if ( string.Compare (varValue, scriptDef.reqValue, true, CultureInfo.InvariantCulture) == 0 )
					return true;

				return false;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// Generate - Generates the source by calling the generators of the specified project
        /// </summary>
        public string Generate(iDAvE.Project prj)
        {
            string retVal = "";
            // These shared tables are cleared at the start so that nothing from an earlier
            // generation run carries into this one.
            actvPrjVarMap.Clear();
            prjFileInfos.Clear();
            genOutputInfos.Clear();
            string prjName, packageSourceDir, temp1, temp2, temp3, temp4;
            ArrayList sourceList, headerList;

            if (prj == null)
                throw new Exception("Project not Valid.");

            sourceList = new ArrayList();
            headerList = new ArrayList();

            // Get the paths of the ZENNEDEXTool root relative to Rootpath and enables items
            // relative to the rootpath. this is useful if the GenInfo arg has a keyword
            // rootpath in it. This is again ZENNEDEX dependent. However the Generator Info is
            // ZENNEDEX independent.
            string rootPath = WorkspaceMgr.Instance.RootNDISPath;
            string genInfoRelPath = ".\\Generators\\";
            Utility.Instance.FormAbsPath(ref rootPath, ref genInfoRelPath, true);

            // rootPath now points at the Generators folder below the root, so the template is
            // looked up there.
            ScriptDef sd = new ScriptDef(rootPath + "MiniIDE_Project_Template.xml");

            //To assign values in the hashtable for each variables defined in e_f.xml
            //w.r.t the ZenneDex
            foreach (VarInfo vi in sd.arrayVarInfos)
            {
                // Special variables carry their fixed value from the template, while all other
                // variables are queried from the ZENNEDEX of this project.
                if (!vi.isSplVariable)
                    actvPrjVarMap.Add(vi.name, GetVarValue(prj, vi));
                else
                    actvPrjVarMap.Add(vi.name, vi.val);
            }

            // The directory to generate the source in is
            // <Proj Dir of the Project>\Source
            prjName = prj.ProjectName;
            packageSourceDir = prj.ProjectDir + "Source\\";

            DirectoryInfo srcDirInfo = Directory.CreateDirectory(packageSourceDir);

            if (!srcDirInfo.Exists)
            {
                errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + packageSourceDir + "\" ]", Severity.Warning);
                retVal = retVal + "Unable to generate. [Details: Unable to create directory \"" + packageSourceDir + "\" ]\n";
                return retVal;
            }

            // Variable to check whether a Mini IDE Project File has to be merged
            bool overWritePrjFile = false;

            // The Mini IDE Project file
            string miniIDEPrjFilePath = prj.ProjectDir + "Source\\" + prj.ProjectName + ".dpr";

            // The Xml Object for Mini IDE Project File
            XmlDocument miniIDEPrjFile = null;

            // If the project file already exists, its contents are loaded so that the user's own
            // Var entries can be merged into the regenerated file instead of being lost.
            if (File.Exists(miniIDEPrjFilePath))
            {
                overWritePrjFile = true;
                miniIDEPrjFile = new XmlDocument();
                // A null XmlResolver stops external resources referenced by the file from being
                // resolved while it is loaded.
                miniIDEPrjFile.XmlResolver = null;
                miniIDEPrjFile.Load(miniIDEPrjFilePath);
            }

            // Clear off sourceList and headerList
            sourceList.Clear();
            headerList.Clear();

            // Call the generator of each project starting from the leaf
            retVal += GenerateUsingExtGens(prjName, packageSourceDir, prj);
            retVal += GenerateUsingIntGens(prjName, packageSourceDir, prj);

            try
            {
                // The two lists are removed before being added again, because Hashtable.Add throws
                // on a key that is already present.
                actvPrjVarMap.Remove("SourceFiles");
                actvPrjVarMap.Remove("HeaderFiles");

                // Retrieve the information about the generated outputs to build the source and project files
                GenOutputInfo genOutInfo = (GenOutputInfo)genOutputInfos[prj.ProjectName];

                Hashtable outputLists = null;

                // Nothing generated - nothing more to do
                if (genOutInfo == null)
                    return retVal;

                outputLists = genOutInfo.outputLists;

                if (outputLists != null && outputLists.Values != null)
                {
                    Hashtable filesGenerated = new Hashtable();

                    // Collect each generated file once
                    foreach (ArrayList tmpOutputList in outputLists.Values)
                    {
                        // Several generators may report the same file, so filesGenerated keeps
                        // each path only once before it is split into sources and headers.
                        foreach (string val in tmpOutputList)
                        {
                            temp3 = (string)filesGenerated[val];
                            if (temp3 == null)
                                filesGenerated.Add(val, val);
                        }
                    }

                    // Extensions are compared in upper case because every generator output path
                    // was stored upper-cased; for example "MAIN.C" becomes a source and "MAIN.H" a
                    // header.
                    temp1 = ".c";
                    temp1 = temp1.ToUpper();
                    temp2 = ".h";
                    temp2 = temp2.ToUpper();

                    // Build the Source and Header distinction
                    foreach (object val in filesGenerated.Values)
                    {
                        temp4 = (string)val;
                        // IndexOf finds the extension anywhere in the path, not only at its end; a
                        // name that contains ".C" is tested first and so is counted as a source
                        // before any header test.
                        if (temp4.IndexOf(temp1) > -1)
                            sourceList.Add((string)val);
                        else if (temp4.IndexOf(temp2) > -1)
                            headerList.Add((string)val);
                    }

                    // Now set the Source and Header distinction
                    actvPrjVarMap.Add("SourceFiles", sourceList);
                    actvPrjVarMap.Add("HeaderFiles", headerList);
                }

                temp1 = (string)actvPrjVarMap["GenPrjFile"];
                if (temp1 != null)
                {
                    // Check if the Mini IDE Project File has to be generated
                    bool isGenMiniDpr = bool.Parse(temp1);

                    if (isGenMiniDpr)
                    {
                        // PrjFileExtension is stored without its dot; for example "dpr" becomes
                        // ".dpr", and when the variable is absent the default is ".dpr".
                        temp1 = (string)actvPrjVarMap["PrjFileExtension"];
                        if (temp1 == null)
                            temp1 = ".dpr";
                        else
                        {
                            temp2 = ".";
                            temp1 = temp2 + temp1;
                        }

                        // The temp project file to hold the mini ide project build
                        string miniIDETempPrjFilePath = prj.ProjectDir + "Source\\" + prj.ProjectName + "_NewFile" + temp1;
                        string backupFile = prj.ProjectDir + "Source\\" + prj.ProjectName + "_Temp" + temp1;

                        if (!overWritePrjFile)
                        {
                            // The Mini IDE Project File gets generated
                            sd.GeneratePrjFile(miniIDEPrjFilePath);
                        }
                        else
                        {
                            // First generate the project into the temp file
                            sd.GeneratePrjFile(miniIDETempPrjFilePath);

                            // Open the temporary file and retrieve it's XMLDocument object
                            XmlDocument tempFile = new XmlDocument();
                            tempFile.XmlResolver = null;
                            tempFile.Load(miniIDETempPrjFilePath);

                            StreamWriter w = new StreamWriter(backupFile);
                            XmlNode n = null;
                            string retVal4 = "";
                            // Each top-level node of the freshly generated file is copied with its
                            // closing Project tag stripped, so that preserved Var nodes from the
                            // old file can be appended inside the still-open Project element
                            // before it is closed by hand.
                            for (int j = 0; j < tempFile.ChildNodes.Count; j++)
                            {
                                n = tempFile.ChildNodes[j];
                                retVal4 = n.OuterXml;
                                retVal4 = retVal4.Replace("</Project>", "");
                                w.Write(retVal4);
                            }

                            int childNodesCount = miniIDEPrjFile.ChildNodes.Count;
                            bool tobeWritten = false;
                            for (int i = 0; i < childNodesCount; i++)
                            {
                                // Check the nodes of the Mini IDE Project File whether they need to be updated or to
                                // be added into the new project
                                try
                                {
                                    for (int j = 0; j < miniIDEPrjFile.ChildNodes[i].ChildNodes.Count; j++)
                                    {
                                        tobeWritten = false;

                                        // Grab the node with name var
                                        XmlNode tmpNode = miniIDEPrjFile.ChildNodes[i].ChildNodes[j];

                                        // Only Var nodes are considered; any other child of the
                                        // old file is dropped, since the regenerated content
                                        // already supplies it.
                                        if (tmpNode.Name == "Var")
                                        {
                                            // Check if it is part of variables
                                            foreach (VarInfo vi in sd.arrayVarInfos)
                                            {
                                                // A Var whose Name matches a template variable is
                                                // skipped here because the regenerated copy already
                                                // carries its updated value; unmatched Vars are
                                                // written back unchanged.
                                                if (vi.name == tmpNode.Attributes["Name"].Value)
                                                {
                                                    // Yes its a variable from ZENNEDEX - update it
                                                    tobeWritten = true;
                                                    break;
                                                }
                                            }

                                            if (!tobeWritten)
                                            {
                                                // No its a variable but not something from KEIL's point of view
                                                // Place it as it is
                                                w.Write(tmpNode.OuterXml);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // It might be text nodes thus having no ChildNodes Collection at all
                                }
                            }

                            // The closing tag stripped earlier is restored here, and it must
                            // follow the preserved Vars so that they end up inside the Project
                            // element.
                            w.Write("</Project>");
                            w.Close();
                            // Order matters: the merged file is complete on disk as the backup
                            // file before the old project file is removed and the backup is moved
                            // into its place.
                            File.Delete(miniIDETempPrjFilePath);
                            try
                            {
                                File.Delete(miniIDEPrjFilePath);
                            }
                            catch
                            {
                            }
                            File.Delete(miniIDEPrjFilePath);
                            // File.Move fails if the target still exists, so the old project file
                            // has to be gone before this line runs.
                            File.Move(backupFile, miniIDEPrjFilePath);
                        }
                    }
                }
            }
            catch
            {
                errHandler.ShowError("GenerateProjectFile", "GenerateProjectFile", "Error in Generating MiniIDE Project File", Severity.Warning);
                retVal += "Error in Generating MiniIDE Project File\n";
            }

            //Generate ws file
            try
            {
                temp2 = (string)actvPrjVarMap["GenWSFile"];
                if (temp2 != null)
                {
                    bool isGenMiniWS = bool.Parse(temp2);

                    if (isGenMiniWS)
                    {
                        temp1 = (string)actvPrjVarMap["PrjFileExtension"];
                        if (temp1 == null)
                            temp1 = ".dpr";
                        else
                        {
                            temp2 = ".";
                            temp1 = temp2 + temp1;
                        }
                        // Populate the ProjectFiles Object list
                        string prjFilePath = prj.ProjectDir + "Source\\" + prj.ProjectName + temp1;
                        prjName = prj.ProjectName;
                        ProjectFileInfo prjFileInfo = new ProjectFileInfo(prjName, prjFilePath);

                        // prjFileInfos was cleared at the start, so the generated workspace lists
                        // only this project's file.
                        prjFileInfos.Add(prjFileInfo);
                        // Keep the SetVariable HashTable updated
                        actvPrjVarMap.Add("ProjectFiles", prjFileInfos);

                        temp1 = (string)actvPrjVarMap["WSFileExtension"];
                        if (temp1 == null)
                            temp1 = ".dws";
                        else
                        {
                            temp2 = ".";
                            temp1 = temp2 + temp1;
                        }

                        string WSFilePath = CurSlnPath;
                        DirectoryInfo qDirInfo = Directory.CreateDirectory(WSFilePath);

                        if (!qDirInfo.Exists)
                        {
                            errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + WSFilePath + "\" ]", Severity.Warning);
                            retVal = retVal + "Unable to generate. [Details: Unable to create directory \"" + WSFilePath + "\" ]\n";
                            return retVal;
                        }

                        string wsFileFullPath = WSFilePath + CurSlnName + temp1;

                        // Check whether the ws project already exists. If it does delete it.
                        if (File.Exists(wsFileFullPath))
                            File.Delete(wsFileFullPath);

                        sd.GenerateWSFile(wsFileFullPath);

                        Instance.GeneratedWSPath = wsFileFullPath;
                    }
                }
            }
            catch
            {
                errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
                retVal += "Error in Generating MiniIDE Worspace File\n";
            }

            // The Keil template is read only to decide whether generation is wanted; it takes its
            // decision from a ZENNEDEX variable.
            sd = new ScriptDef(rootPath + "Keil_Project_Template.xml");

            //To generate the atl file for KEIL projects
            if (FileGenrationReq(sd))
                UpdateKeilPrjFile(prj.ProjectDir + @"Source\" + prj.ProjectName + ".dpt", sourceList, headerList);
            else
            {
                try
                {
                    //If the project need not be generated, delete the file if already existing
                    File.Delete(prj.ProjectDir + @"Source\" + prj.ProjectName + ".dpt");
                }
                catch
                {
                }
            }

            return retVal;
        }

		/// <summary>
		/// UpdateKeilPrjFile - Writes the generated source and header files into the Keil project file
		/// </summary>
		private bool UpdateKeilPrjFile (string paraPath, ArrayList paraSrcFileList, ArrayList paraHdrFileList)
		{	
			if( paraPath!= null && paraPath != string.Empty && paraSrcFileList != null)
			{
				try
				{
					string tmpTime = Environment.GetEnvironmentVariable("TEMP") +"\\tempKeilFile.txt";
					StreamReader fileToUpt = new StreamReader(paraPath);
					StreamWriter tempFile = new StreamWriter(tmpTime);
					
					string readStr = string.Empty;
					// Every line up to and including the "[Files]" header is copied verbatim; if
					// the header is never found, readStr ends as null and the whole file has been
					// copied.
					while(readStr != null && readStr != "[Files]")
					{
						readStr = fileToUpt.ReadLine();
						tempFile.WriteLine(readStr);
					}
				
					int tmpIndex = 0;
					// Source and header entries each restart their numbering at 1, so a project
					// with two .c files and one .h file gets File1, File2 with Type "C" and then
					// File1 with Type "H".
					foreach( string val in paraSrcFileList)
					{
						if( val != null && val != string.Empty)
						{
							tmpIndex++;
							// Only the file name is written; any directory part of the generated
							// path is dropped.
							tempFile.WriteLine("File"+tmpIndex+"=\""+System.IO.Path.GetFileName(val)+"\"");
							tempFile.WriteLine("Type"+tmpIndex+"=\""+"C"+"\"");
						}
					}
					tmpIndex = 0;
					foreach( string val in paraHdrFileList)
					{
						if( val != null && val != string.Empty)
						{
							tmpIndex++;
							tempFile.WriteLine("File"+tmpIndex+"=\""+System.IO.Path.GetFileName(val)+"\"");
							tempFile.WriteLine("Type"+tmpIndex+"=\""+"H"+"\"");
						}
					}
					// The old file list between "[Files]" and "[Registers]" is skipped so that it
					// is replaced by the list written above rather than duplicated.
					while(readStr != null && readStr != "[Registers]")
					{
						readStr = fileToUpt.ReadLine();
					}
					tempFile.WriteLine(" ");
					// The "[Registers]" line and everything after it are copied unchanged.
					while(readStr != null)
					{
						tempFile.WriteLine(readStr);
						readStr = fileToUpt.ReadLine();
					}

					tempFile.Flush();
					tempFile.Close();
					fileToUpt.Close();

					// copies the tmpTime to file 
					File.Copy(tmpTime, paraPath, true);		

					return true; // successfull
				}
                catch (UnauthorizedAccessException ex)
                {
                    errHandler.ShowError("Keil Project Generation", "UnAuthorized Access", "Keil Project file is not updated. " + ex.Message, Severity.Fatal);
                    return false;
                }
                catch (Exception ex)
				{
                    errHandler.ShowError("Keil Project Generation", "", "Keil Project file is not updated. " + ex.Message, Severity.Fatal);
					return false;
				}
			}
			return false; // un successfull
		}

		/// <summary>
		/// GetVarValue - Gets the value of the variable from the ZENNEDEX
		/// </summary>
		private string GetVarValue (iDAvE.Project parentPrj, VarInfo varInfo)
		{
			// To hold the value of the queried variable
			string							retVal;
			
			// Only variables coming from a ZENNEDEX are queried
			if (!varInfo.isFromZENNEDEX)
				return "";
			
			// Using the zennedex name to locate the ZENNEDEX
			string							varName			= varInfo.name;
			string							zennedexVarName		= varInfo.varNameInZENNEDEX;
			string							zennedexName			= varInfo.zennedexName;
			iDAvE.IKBSProject						zennedexObj			= FindIKBSProject (parentPrj, zennedexName);
			
			if ( zennedexObj != null )
			{
				try
				{
					// Any failure in reading the variable yields an empty string instead of an
					// exception.
					retVal = zennedexObj.GetVar (zennedexVarName).ToString ();
				}
				catch
				{
					return "";
				}

				return retVal;
			}

			return "";
		}

		/// <summary>
		/// FindIKBSProject - Finds the ZENNEDEX project with the given ZENNEDEX name
		/// </summary>
		private iDAvE.IKBSProject FindIKBSProject (iDAvE.Project prj, string zennedexName)
		{
			iDAvE.IKBSProject			retVal			= null;

			// A null project means the search starts from the current active project, which must
			// then be set.
			if ( prj == null )
				prj							= CurActiveProject;

			if ( prj.prj != null )
			{
				// The search is depth-first, and the first ZENNEDEX project whose ZENNEDEXName matches is
				// returned.
				if ( prj.prj.ZENNEDEXName == zennedexName )
					return prj.prj;
			}

			if ( prj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in prj.projects )
				{
					retVal					= FindIKBSProject (tmpPrj, zennedexName);
				
					if ( retVal != null )
						return retVal;
				}
			}

			return retVal;
		}

		/// <summary>
		/// GenerateUsingExtGens - Generate source using all External Generators 
		/// </summary>
		/// <returns>
		/// Returns a string indicating any non fatal error message, else NULL
		/// </returns>
		private string GenerateUsingExtGens (string iafPrjName, string srcDir, iDAvE.Project prjToGen)
		{
			string	warnMessage						= "";
			
			// Generate using the external generators
			if ( prjToGen.Generators != null )
			{
				// The prj has external gen. Get the treenode
				KTreeNode treeNode					= kTreeRoot.SearchKTreeNode (prjToGen.NDISVirtualPath);
				
				// Lets see if u can gen
				if ( treeNode != null )
				{
					// Hold the generator output too
					iDAvE.GenRetValue retVal				= null;

					// Succesfull search. Get the args
					int i								= 0;
					foreach ( iDAvE.IGenerator gen in prjToGen.Generators )
					{
					    // Generators are matched to genInfos by position, so the i-th generator
					    // receives the arguments of the i-th genInfo entry.
					    retVal			                = gen.Generate (iafPrjName, srcDir, prjToGen, 
							    										treeNode.ndInfo.zennedexInfo.genInfos [i++].GetArgsList ());
						
						if ( retVal.retVal != iDAvE.RetStatus.SUCCESS )
						{
							// Something went wrong, get the error message
							warnMessage				= retVal.errMessage;
							
							if ( warnMessage == null )
								warnMessage			= "Unknown Error Occured for Project:" + iafPrjName;
							
							if ( retVal.retVal == iDAvE.RetStatus.FATAL_ERROR )
							{
								errHandler.ShowError ("Generate", "Generate", warnMessage, Severity.Fatal);
							}
							
							// A failed generator adds its message but does not stop the loop;
							// later generators still run.
							warnMessage				+= Environment.NewLine;							
						}
						else
						{
							// Check if there any files generated
							if ( retVal.outputList == null )
								continue;
							
							// Find the hash value with the IAF Project Name
							GenOutputInfo genOutInfo				= (GenOutputInfo) this.genOutputInfos [iafPrjName];
							
							if ( genOutInfo != null )
							{
								// An existing entry for this project is replaced, so only the
								// latest output list is kept.
								ArrayList outputList    = (ArrayList) genOutInfo.outputLists [prjToGen.ProjectName];
								
								if ( outputList != null )
									genOutInfo.outputLists.Remove (prjToGen.ProjectName);
																
                                ArrayList list																				= new ArrayList ();
								foreach ( string tmpStr in retVal.outputList )
									list.Add (tmpStr.ToUpper ());
								
								genOutInfo.outputLists.Add (prjToGen.ProjectName, list);
							}
							else
							{
								// New entry into the table
								genOutInfo								= new GenOutputInfo ();
								genOutInfo.iafPrjName					= iafPrjName;
								
                                ArrayList list																				= new ArrayList ();
                                foreach (string tmpStr in retVal.outputList)
									list.Add (tmpStr.ToUpper ());
								
								genOutInfo.outputLists.Add (prjToGen.ProjectName, list);
														
								this.genOutputInfos.Add (iafPrjName, genOutInfo);
							}
						}
					}
				}
			}
			
			if ( prjToGen.projects != null )
			{
				// Loop through the projects
				foreach ( iDAvE.Project prj in prjToGen.projects )
					warnMessage					+= GenerateUsingExtGens (iafPrjName, srcDir, prj);
			}
			
			return warnMessage;
		}
		
		/// <summary>
		/// GenerateUsingIntGens - Generate source using all Internal Generators 
		/// </summary>
		/// <returns>
		/// Returns a string indicating any non fatal error message, else NULL
		/// </returns>
		private string GenerateUsingIntGens (string iafPrjName, string srcDir, iDAvE.Project prjToGen)
		{
			string	warnMessage						= "";

			// Generate using the internal generator
			if ( prjToGen.prj != null && prjToGen.prj.IsInternalGenPresent () )
			{
				// Lets see if u can gen
				{
					// Hold the generator output too
					iDAvE.GenRetValue retVal				=  prjToGen.prj.Generate (srcDir);
					
					if ( retVal.retVal != iDAvE.RetStatus.SUCCESS )
					{
						// Something went wrong, get the error message
						warnMessage				= retVal.errMessage;
						
						if ( warnMessage == null )
							warnMessage			= "Unknown Error Occured for Project:" + iafPrjName;
						
						if ( retVal.retVal == iDAvE.RetStatus.FATAL_ERROR )
						{
							errHandler.ShowError ("Generate", "Generate", warnMessage, Severity.Fatal);
						}

						warnMessage				+= Environment.NewLine;
					}
					else
					{
						// Check if there any files generated
						if ( retVal.outputList != null )
						{
							// Find the hash value with the IAF Project Name
							GenOutputInfo genOutInfo				= (GenOutputInfo) this.genOutputInfos [iafPrjName];
							
							if ( genOutInfo != null )
							{
                                ArrayList outputList    = (ArrayList) genOutInfo.outputLists [prjToGen.ProjectName];
								
								if ( outputList != null )
									genOutInfo.outputLists.Remove (prjToGen.ProjectName);
								
                                ArrayList list																				= new ArrayList ();
                                foreach (string tmpStr in retVal.outputList)
									list.Add (tmpStr.ToUpper ());
								
								genOutInfo.outputLists.Add (prjToGen.ProjectName, list);
							}
							else
							{
								// New entry into the table
								genOutInfo								= new GenOutputInfo ();
								genOutInfo.iafPrjName					= iafPrjName;
								
                                ArrayList list																				= new ArrayList ();
                                foreach (string tmpStr in retVal.outputList)
									list.Add (tmpStr.ToUpper ());
								
								genOutInfo.outputLists.Add (prjToGen.ProjectName, list);
								
								this.genOutputInfos.Add (iafPrjName, genOutInfo);
							}
						}
					}
				}
			}
			
			if ( prjToGen.projects != null )
			{
				// Loop through the projects
				foreach ( iDAvE.Project prj in prjToGen.projects )
					warnMessage					+= GenerateUsingIntGens (iafPrjName, srcDir, prj);
			}
			
			return warnMessage;
		}

		/// <summary>
		/// FindProject
		/// </summary>
		private iDAvE.Project FindProject (iDAvE.Project parentPrj, string prjName)
		{
			iDAvE.Project			retVal			= null;

			if ( parentPrj.ProjectName == prjName )
			{
				retVal							= parentPrj;
				return retVal;
			}

			if ( parentPrj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in parentPrj.projects )
				{
					// The break stops the search after the first child, so only the first branch
					// below each project is searched.
					retVal					= FindProject (tmpPrj, prjName);
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// FindProject
		/// </summary>
		private iDAvE.Project FindProject (iDAvE.IKBSProject zennedexPrj)
		{
			iDAvE.Project			retVal			= null;

			if ( prjTrees != null )
			{
                foreach (iDAvE.Project tmpProject in prjTrees.Values)
				{
					retVal					= FindProject (tmpProject, zennedexPrj);

					if ( retVal != null )
						return retVal;
				}
			}

			return null;
		}

		/// <summary>
		/// FindProject
		/// </summary>
        private iDAvE.Project FindProject(iDAvE.Project parentPrj, iDAvE.IKBSProject zennedexPrj)
		{
			iDAvE.Project			retVal			= null;

			if ( parentPrj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in parentPrj.projects )
				{
					retVal					= FindProject (tmpPrj, zennedexPrj);
				
					if ( retVal != null )
						break;
				}
			}
			else
			{
				// Only leaf projects are compared with the ZENNEDEX project, because any project that
				// has nested projects goes down the other branch.
				if ( parentPrj.prj.Equals (zennedexPrj) )
					retVal							= parentPrj;
			}

			return retVal;
		}

		/// <summary>
		/// FindParentPrj
		/// </summary>
        public iDAvE.Project FindParentPrj(iDAvE.Project tgtPrj)
		{
			iDAvE.Project			retVal			= null;

			foreach ( iDAvE.Project tmpPrj in prjTrees.Values )
			{
				retVal					= FindParentHelper (tmpPrj, tgtPrj);

				if ( retVal != null )
					break;
			}

			return retVal;
		}

		/// <summary>
		/// FindParentHelper
		/// </summary>
        private iDAvE.Project FindParentHelper(iDAvE.Project parentPrj, iDAvE.Project tgtPrj)
		{
			iDAvE.Project			retVal			= null;

			if ( parentPrj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in parentPrj.projects )
				{
					// Projects are matched by hash code, so two distinct projects with equal hash
					// codes would be treated as the same project.
					if ( tmpPrj.GetHashCode () == tgtPrj.GetHashCode () )
					{
						retVal					= parentPrj;
						break;
					}
					else
					{
						// The loop stops as soon as a parent is found in a child's subtree.
						retVal					= FindParentHelper (tmpPrj, tgtPrj);

						if ( retVal != null )
							break;
					}
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// FindIAFPrj - Find the immediate parent of the IAF project type to which the specified project belongs
		/// </summary>
        public iDAvE.Project FindIAFPrj(iDAvE.Project childPrj)
		{
			iDAvE.Project			retVal			= null;

			foreach ( iDAvE.Project tmpPrj in prjTrees.Values )
			{
				retVal					= FindParentHelper (tmpPrj, childPrj);

				if ( retVal != null )
				{
					// The top-level project of the tree that contains the child is returned, not
					// its direct parent.
					retVal				= tmpPrj;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// CreateIKBSPrjToPrjMap - Rebuilds the map from ZENNEDEX projects to their projects
		/// </summary>
		public void CreateIKBSPrjToPrjMap ()
		{
			iZENNEDEXPrjToPrjMap.Clear		();
			
			if ( prjTrees != null )
			{
				foreach ( iDAvE.Project tmpPrj in prjTrees.Values )
					MapIKBSPrjToPrj (tmpPrj);
			}
		}

		/// <summary>
		/// MapIKBSPrjToPrj - Creates an entry from iZENNEDEXPrj to it's corresponding project
		/// </summary>
		private void MapIKBSPrjToPrj (iDAvE.Project prj)
		{
			if ( prj.prj != null )
				iZENNEDEXPrjToPrjMap.Add (prj.prj.GetHashCode (), prj);

			if ( prj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in prj.projects )
					MapIKBSPrjToPrj (tmpPrj);
			}
		}

		/// <summary>
		/// CreatePrjToParentPrjMap - Rebuilds the map from projects to their parent projects
		/// </summary>
		public void CreatePrjToParentPrjMap ()
		{
			prjToParentPrjMap.Clear		();

			if ( prjTrees != null )
			{
				foreach ( iDAvE.Project tmpPrj in prjTrees.Values )
					MapPrjToParentPrj (tmpPrj);
			}
		}

		/// <summary>
		/// MapPrjToParentPrj - Creates entries from the nested projects to their parent project
		/// </summary>
		private void MapPrjToParentPrj (iDAvE.Project prj)
		{
			if ( prj.projects != null )
			{
				foreach ( iDAvE.Project tmpPrj in prj.projects )
				{
					// A project that appears under two parents makes this Add throw on the
					// duplicate key.
					prjToParentPrjMap.Add (tmpPrj.GetHashCode (), prj);
					MapPrjToParentPrj (tmpPrj);
				}
			}
		}
		
		/// <summary>
		/// RegVarChngHdlr - Registers the variable change handler for the project
		/// passed by the caller
		/// </summary>
		public void RegVarChngHdlr (iDAvE.Project rootPrj)
		{
			if ( rootPrj != null )
			{
				rootPrj.RefreshCfgFlag	();
				DoRegVarChngHdlr		(rootPrj, true);
			}
			else
				this.errHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
		}
		
		/// <summary>
		/// RegAllVarChngHdlrs - Registers the variable change handler for all the projects
		/// </summary>
		public void RegAllVarChngHdlrs ()
		{
			iDAvE.Project	prj		= null;

			if ( prjTrees != null )
			{
				foreach ( iDAvE.Project tmpPrj in prjTrees.Values )
				{
					prj				= tmpPrj;

					if ( prj != null )
					{
						prj.RefreshCfgFlag	();
						this.DoRegVarChngHdlr (prj, true);
					}
					else
						this.errHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
				}
			}
		}

		/// <summary>
		/// RegVarChngHdlr - Registers the variable change handler for the currently
		/// selected project
		/// </summary>
		public void RegVarChngHdlr ()
		{
            iDAvE.Project prj = CurSelProject;

			if ( prj != null )
			{
				prj.RefreshCfgFlag	();
				DoRegVarChngHdlr	(prj, true);
			}
			else
				this.errHandler.ShowError ("RegVarChngHdlr", "RegVarChngHdlr", "Unable to Register Variable Changed Handler.", Severity.Fatal);
		}
		
		/// <summary>
		/// DoRegVarChngHdlr
		/// </summary>
        private void DoRegVarChngHdlr(iDAvE.Project rootPrj, bool firstTime)
		{
			// The root is always processed; below it, projects that are not configured are skipped
			// together with their whole subtree.
			if ( !firstTime && !rootPrj.IsConfigured () )
				return;
			
			// For all the group projects get the group IKBS pointer
			if ( rootPrj.ProjectType == "GROUP" )
			{
				// A failure while registering on a group ZENNEDEX is shown as a warning, and the nested
				// projects are still processed.
				try
				{
					((GroupZENNEDEX) rootPrj.zennedex).RegVarChngHdlrs ();
				}
				catch
				{
					this.errHandler.ShowError ("RegVarChange", "RegVarChange", "Unable to Register Variable Changed Handler", Severity.Warning);
				}
			}
			
			// Now loop through the packages
			if ( rootPrj.projects != null )
			{
                foreach (iDAvE.Project innerPrj in rootPrj.projects)
					DoRegVarChngHdlr (innerPrj, false);
			}
		}
		
		/// <summary>
		/// InitSync
		/// </summary>
		public void InitSync ()
		{
            iDAvE.Project prj		= CurSelProject;

			InitSync (prj);
		}

		/// <summary>
		/// InitSync
		/// </summary>
		public void InitSync (iDAvE.Project rootPrj)
		{
			if ( rootPrj != null )
			{
				rootPrj.RefreshCfgFlag	();
				DoInitSync				(rootPrj, true);
			}
			else
				this.errHandler.ShowError ("InitSync", "InitSync", "Unable to do Init Sync.", Severity.Warning);
		}

		/// <summary>
		/// DoInitSync
		/// </summary>
        private void DoInitSync(iDAvE.Project rootPrj, bool firstTime)
		{
			// The same rule as for handler registration applies: unconfigured nested projects and
			// their subtrees are skipped.
			if ( !firstTime && !rootPrj.IsConfigured () )
				return;
			
			// For all the group projects get the group IKBS pointer
			if ( rootPrj.ProjectType == "GROUP" )
			{
				((GroupZENNEDEX) rootPrj.zennedex).InitSync ();
			}
			
			// Now loop through the packages
			if ( rootPrj.projects != null )
			{
                foreach (iDAvE.Project innerPrj in rootPrj.projects)
					DoInitSync (innerPrj, false);
			}
		}

		/// <summary>
		/// return the hash of gen vars.
		/// </summary>
		public Hashtable GetActvPrjVarMap ()
		{
			return  actvPrjVarMap;
		}

		/// <summary>
		/// EmptySource - Deletes all files in the current project
		/// </summary>
		/// <returns>true - If all files were deleted successfully, else false</returns>
		private bool EmptySource (string sourcePath)
		{
			try
			{
				string[] fileList					= Directory.GetFiles (sourcePath);

				for ( int i = 0 ; i < fileList.Length ; i++ )
				{
					System.IO.FileAttributes attrib	= File.GetAttributes (fileList [i]);
				
					// A read-only file is made writable first, because File.Delete throws on
					// read-only files.
					if ( (attrib & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
						File.SetAttributes (fileList [i], attrib & ~System.IO.FileAttributes.ReadOnly);

					File.Delete			(fileList [i]);
				}
			
				string[] directoryList	= Directory.GetDirectories (sourcePath);

				for ( int i = 0 ; i < directoryList.Length ; i++ )
				{
					// Each subdirectory is emptied recursively before it is removed, because
					// Directory.Delete without recursion needs an empty directory.
					this.EmptySource	(directoryList [i]);

					System.IO.FileAttributes attrib	= File.GetAttributes (directoryList [i]);
				
					if ( (attrib & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly )
						File.SetAttributes (directoryList [i], attrib & ~System.IO.FileAttributes.ReadOnly);

					Directory.Delete	(directoryList [i]);
				}	
			}
			catch
			{
				this.errHandler.ShowError ("ErrorEmptyingDirectory", "ErrorEmptyingDirectory", "Error in Emptying Source Directory - \"" + sourcePath + "\".", Severity.Warning);
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// GenerateOnlyWS - generates only ws file.
		/// Should be called only when configuration is dirty and the user pressed 'no' when it asks whether
		/// source should also be generated
		/// </summary>
		/// <returns>
		/// Returns a string indicating any non fatal error message, else NULL
		/// </returns>
		public string GenerateOnlyWS ()
		{
			string retVal = "";
			actvPrjVarMap.Clear();

			// refresh the project files
			prjFileInfos.Clear();

			string						prjFilePath;
			string						WSFilePath;
			string						packageName;
			string						temp1, temp2;

			// Get the paths of the ZENNEDEXTool root relative to Rootpath and enables items
			// relative to the rootpath. this is useful if the GenInfo arg has a keyword
			// rootpath in it. This is again ZENNEDEX dependent. However the Generator Info is
			// ZENNEDEX independent.
			string rootPath			= WorkspaceMgr.Instance.RootNDISPath;
			string genInfoRelPath	= ".\\Generators\\";
			Utility.Instance.FormAbsPath (ref rootPath, ref genInfoRelPath, true);

			ScriptDef sd			= new ScriptDef (rootPath + "MiniIDE_Project_Template.xml");

			//To assign values in the hashtable for each variables defined in e_f.xml
			//w.r.t the ZenneDex
			foreach ( VarInfo vi in sd.arrayVarInfos )
			{
				// Remove comes before Add so that names repeated in the template do not make Add
				// throw.
				this.actvPrjVarMap.Remove (vi.name);
				
				if ( !vi.isSplVariable )
					this.actvPrjVarMap.Add(vi.name, null);
				else
					this.actvPrjVarMap.Add(vi.name, vi.val );
			}

			try
			{
				//Generating the Project file if specified in the E_F.xml
				//To generate a script file if the ZENNEDEX requests it
				temp1							= (string) this.actvPrjVarMap ["GenWSFile"];
				if ( temp1 != null )
				{
					//Checking by deafult if the project file is generated.
					bool	isGenMiniWS			= bool.Parse (temp1);

					if (isGenMiniWS)
					{						
						temp1					= (string) this.actvPrjVarMap ["PrjFileExtension"];
						if ( temp1 == null )
							temp1				= ".dpr";
						else
						{
							temp2				= ".";
							temp1				= temp2 + temp1;
						}
						//Poplulate the ProjectFiles Object list
						foreach (string prj in this.prjOrder)
						{
							// Retrieve associated project and throw exception if not found
							iDAvE.Project	tmpProject	= (iDAvE.Project) this.prjTrees [prj];

							if ( tmpProject == null )
								throw new Exception ("Project - " + prj + " not found.");
							
							prjFilePath			= tmpProject.ProjectDir + "Source\\" + tmpProject.ProjectName + temp1;
							
							// Projects that have never had their project file generated are left
							// out of the workspace.
							if (!File.Exists (prjFilePath))
							{
								continue;
							}

							packageName			= tmpProject.ProjectName;
							
							ProjectFileInfo	prjFileInfo		= new ProjectFileInfo (packageName, prjFilePath);
						
							this.prjFileInfos.Add (prjFileInfo);
						}

						// Keep the SetVariable HashTable updated
						this.actvPrjVarMap.Add ("ProjectFiles", this.prjFileInfos);
						
						// Generate the WS File

						temp1						= (string) this.actvPrjVarMap ["WSFileExtension"];
						if ( temp1 == null )
							temp1					= ".dws";
						else
						{
							temp2					= ".";
							temp1					= temp2 + temp1;
						}

						try
						{
							WSFilePath				= CurSlnPath;
							// Ensure the directory is present
							DirectoryInfo qDirInfo	= Directory.CreateDirectory (WSFilePath);
							if ( !qDirInfo.Exists )
							{
                                errHandler.ShowError("Generate", "Generate", "Unable to generate. [Details: Unable to create directory \"" + WSFilePath + "\" ]", Severity.Warning);
								retVal					= retVal + "Unable to generate. [Details: Unable to create directory \"" + WSFilePath + "\" ]\n";
								return retVal;
							}

							string wsFileFullPath	= WSFilePath + this.CurSlnName + temp1;

							// Check whether the ws project already exists. If it does delete it.
							if ( File.Exists (wsFileFullPath) )
								File.Delete (wsFileFullPath);

							// Generate only if there are any files that are generated as a result of
							// external tools like FC2
							if ( this.prjFileInfos.Count > 0 )
							{
								sd.GenerateWSFile (wsFileFullPath);
								Instance.GeneratedWSPath = wsFileFullPath;
							}
						}
						catch
						{
                            errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
							retVal					= retVal + "Error in Generating MiniIDE Worspace File\n";
						}
					}
				}
			}
			catch
			{
                errHandler.ShowError("GenerateWorkspaceFile", "GenerateWorkspaceFile", "Error in Generating MiniIDE Worspace File", Severity.Warning);
				retVal					= retVal + "Error in Generating MiniIDE Worspace File\n";
			}

			return retVal;
		}

        /// <summary>
        /// Gets the file stream for the given input
        /// </summary>
        /// <param name="szName">The file path name that has to be registered</param>
        /// <returns>The workspace file stream</returns>
        public FileStream GetFileStream(string szName, bool writeAccess)
        {
            try
            {
                // One stream is shared by all workspace writes; a second request closes the old
                // stream and reopens the file.
                if (WSFileStream == null)
                {
                    if (writeAccess)
                        WSFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                    else
                        WSFileStream = File.Open(szName, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                else
                {
                    WSFileStream.Close();
                    // When reopening, the file is always recreated for writing, whatever
                    // writeAccess says.
                    WSFileStream = File.Open(szName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                }
            }
            catch
            {
                throw;
            }

            return WSFileStream;
        }

        public delegate void UpdateDialogs(iDAvE.Project prj);	/// Delegate registered with the generator to update the dialog box prompting for "Generate"
    }
}
