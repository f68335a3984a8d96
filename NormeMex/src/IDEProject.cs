/*
 * Keeps one project of the IDE, its file folders, compiler, target and a table of named variables,
 * and moves it between an XML project file, the compiler and target definition files under the
 * application folder, and external make and debugger tools. Constructors fill the variable table
 * with built-in entries, then compiler and target defaults, then any saved values, and then read
 * the compiler configuration. Builds and debugger commands run through the command shell into a
 * log file, which a timer tick streams into the compiler log until the process exits. The debugger
 * window is loaded by reflection and returns control through an event.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;


namespace NormeMex
{
    /// <summary>
    /// This class represents a Project and 
    /// it's properties abd contains methods to manipulate the project
    /// </summary>
    public class IDEProject
    {
        #region public const

        /// <summary>
        /// Element and attribute names shared by SaveProject and the two readers. PathAttribute
        /// also serves as the name of the Path environment variable in Build and Rebuild, and as
        /// the attribute read from StartUpCode nodes.
        /// </summary>
        public const string ProjectElement = "Project";
        public const string DirectoryElement = "Directory";
        public const string FileElement = "File";
        public const string PathAttribute = "Path";
        public const string CompilerElement = "Compiler";
        public const string TargetElement = "Target";
        public const string VarElement = "Var";

        #endregion

        #region private const

        private const string CompInstPath = "CompilerInstPath";

        #endregion

        #region private data members

        /// <summary>
        /// One help menu entry from the compiler definition's HelpFiles list: the menu text, and
        /// the URL after %name% placeholders have been filled from the variable table.
        /// </summary>
        public struct HelpFile
        {
            public string menuName;
            public string url;
        }

        private string projectName;
        private string projectPath;
        private string compilerName;
        private string targetName;
        /// <summary>
        /// Set only by the open constructor, true when its third argument reads Yes in any letter
        /// case.
        /// </summary>
        public bool bActiveProj;
        /// <summary>
        /// Polls the build or debugger log once a run starts. Its Tick handler is attached after
        /// each process starts and detached by the handler itself when the process has exited.
        /// </summary>
        private System.Windows.Forms.Timer timerClock = new System.Windows.Forms.Timer();

        /// <summary>
        /// Variable table keyed by name, each value an IDEVar. It feeds %name% substitution in this
        /// class and the saved Var elements. Hashtable.Add throws on a duplicate key, which is why
        /// CompilerCheck removes CompInstalPath before adding it again.
        /// </summary>
        private Hashtable varMap;
        private frmConfigDlg projectSettings;
        /// <summary>
        /// FormatStr attribute of the compiler's MsgFormat node; calMaxMesgItems derives
        /// maxMesgItems from the digits in it.
        /// </summary>
        private string makeMesgFormat;
        /// <summary>
        /// Default field separator, replaced only when the MsgFormat node carries a Seperator
        /// attribute.
        /// </summary>
        public string mesgSeperator = ":";
        public int maxMesgItems;
        /// <summary>
        /// Outer XML of the compiler's MakeDef node, handed to IDEScriptDef whenever the makefile
        /// is regenerated.
        /// </summary>
        private string makeFileFormat;

        /// <summary>
        /// Outer XML of the PrjFiledef node from the optional debug definition file; the template
        /// for the debugger project file.
        /// </summary>
        private string debugPrjFileFormat;
        private string regPathCompilerInstall;
        /// <summary>
        /// Start-up source path from the compiler or target definition after %name% substitution;
        /// null when neither defines one, and then the first constructor offers no copy.
        /// </summary>
        private string startUpCodePath;
        
        private ArrayList HelpFiles = new ArrayList();
        /// <summary>
        /// Debugger command templates keyed by their Name attribute. It stays null when the
        /// compiler has no debug definition file, so ExcecuteDbgCmds then throws inside its try and
        /// only logs the error.
        /// </summary>
        private Hashtable DebugCmds;
        public IDEFileManager fileManager;
        /// <summary>
        /// Debugger form created once by InitiateMiniMon and reused by later Debug calls.
        /// </summary>
        private object MiniMonInstance;
        /// <summary>
        /// Both flags start true, so the first build that reaches makefile generation writes the
        /// makefile. Build, Rebuild and ForBldSoln clear them after regenerating. They are public
        /// so callers can mark files or settings as changed again.
        /// </summary>
        public bool settingChnged = true;
        public bool flChanged = true;
        public bool debugSupported;
        /// <summary>
        /// The running make or debugger process, together with the stream and reader opened on its
        /// log file. Only one run can use them at a time: each start overwrites them, and
        /// timerClock_Tick closes them once the process exits.
        /// </summary>
        private Process makeProcess;
        private FileInfo fileInfo;
        private FileStream fileStream;
        private StreamReader errorReader;
        /// <summary>
        /// Compiler path dialog, kept so CloseSettingsWin can close it.
        /// </summary>
        private frmCmpInfo cmpDlg;
        #endregion

        #region properties

        /// <summary>
        /// property returns the project name
        /// </summary>
        public string ProjectName
        {
            get
            {
                return projectName;
            }
        }

        /// <summary>
        ///  property returns the project path
        /// </summary>
        public string ProjectPath
        {
            get
            {
                return projectPath;
            }
        }

        /// <summary>
        ///  property returns the compiler name
        /// </summary>
        public string CompilerName
        {
            get
            {
                return compilerName;
            }
        }

        /// <summary>
        ///  property returns the target name
        /// </summary>
        public string TargetName
        {
            get
            {
                return targetName;
            }
        }

        /// <summary>
        ///  property returns the compiler message format parsed from the config xml file
        /// </summary>
        public string MakeMesgFormat
        {
            get
            {
                return makeMesgFormat;
            }
        }

        /// <summary>
        /// Project folder taken from the ProjDir variable. Each constructor adds it through
        /// LoadDefaultVarMapItems, and neither reader overwrites it from the file. Callers join
        /// file names straight onto this value.
        /// </summary>
        public string ProjectDirectory
        {
            get
            {
                return ((IDEVar)varMap["ProjDir"]).varValue;
            }

        }

        public Hashtable VarMap
        {
            get
            {
                return varMap;
            }
        }
        #endregion


        /// <summary>
        /// Constructor take's the project name and path , used while creating for the first time
        /// </summary>
        /// <param name="ParamProjectName"></param>
        /// <param name="ParamProjectPath"></param>
        public IDEProject(string ParamProjectName, string ParamProjectPath , string ParamCompilerName , string ParamtargetName)
        {
            // Creates a new project. The variable table is seeded in order: built-ins first, so
            // compiler and target defaults can refer to variables such as ProjDir; then the
            // defaults. LoadConfigProperties runs last because its start-up path substitution uses
            // those defaults.
            projectName = ParamProjectName;
            projectPath = ParamProjectPath;
            compilerName = ParamCompilerName;
            targetName = ParamtargetName;

            fileManager = new IDEFileManager(IDECommon.NEW);
            varMap = new Hashtable();

            LoadDefaultVarMapItems();
            LoadDefaultSettings(IDECommon.Settings.CompilerSetting);
            LoadDefaultSettings(IDECommon.Settings.TargetSetting);
            LoadConfigProperties();

            // Only a new project offers to copy the start-up file named by the compiler or target
            // definition. A path that does not exist only produces a warning.
            if (startUpCodePath != null)
            {
                if (File.Exists(startUpCodePath))
                {
                    LoadStartUpFile();
                }
                else
                {
                    MessageBox.Show("Start Up file " + startUpCodePath + " not found ","Mini IDE",MessageBoxButtons.OK ,MessageBoxIcon.Exclamation );
                }
            }
            


        }

        /// <summary>
        ///  Constructor is used to load the files from the xml,this when not VS files
        /// </summary>
        /// <param name="ParamProjectName"></param>
        /// <param name="ParamProjectPath"></param>
        /// <param name="ParamprojActive"></param>
        public IDEProject(string ParamProjectName, string ParamProjectPath, string ParamprojActive)
        {
            #region data
            // Opens a saved project file. The compiler and target names come from the file itself,
            // so LoadDefaultVarMapItems runs while targetName is still null. TargetType therefore
            // starts with no value until the saved Var element replaces it.
            projectName = ParamProjectName;
            projectPath = ParamProjectPath;
            bActiveProj = ParamprojActive.ToUpper() == "Yes".ToUpper();
            fileManager = new IDEFileManager(IDECommon.OPEN);
            varMap = new Hashtable();
            // compilerName, targetName, default Value is set while loading all the default settings
            #endregion
            LoadDefaultVarMapItems();
            // Must run before LoadConfigProperties, which opens the compiler definition named by
            // the compilerName that this call reads from the file.
            LoadOtherProjectDetails();
            LoadConfigProperties();

        }

        public IDEProject( string paramProjectName, string ParamProjectPath, string paramCompiler, string paramDevice,  ArrayList paramFilesList)
        {
            #region data
            // Builds a project from an imported list of file names and writes it to projectPath
            // straight away, overwriting any file already there after its variable values have
            // been read.
            projectName = paramProjectName;
            projectPath = ParamProjectPath;
            targetName = paramDevice;
            compilerName = paramCompiler;
            fileManager = new IDEFileManager(IDECommon.OPEN);
            varMap = new Hashtable();
            #endregion

            string FileName = null;
            string Fileextn = null;
            ArrayList srcFiles = new ArrayList();
            ArrayList headerFiles = new ArrayList();

            // Only names ending in .c or .h, in any letter case, are kept. Every other name is
            // dropped, including names without an extension, which give an empty extension. Each
            // kept name is appended to the project folder prefix from getFilePath to form its
            // path.
            for (int i = 0; i < paramFilesList.Count; i++)
            {
                FileName = (string) paramFilesList[i] ;
                Fileextn = Path.GetExtension(FileName);

                #region fileValidation

                if (Fileextn.ToUpper() == ".C")
                {
                    IDEFileManager.FileInformation file =  new IDEFileManager.FileInformation(FileName,IDECommon.Common.getFilePath(projectPath) + FileName);
                    srcFiles.Add(file);
                    
                }
                else if (Fileextn.ToUpper() == ".H")
                {
                    IDEFileManager.FileInformation file = new IDEFileManager.FileInformation(FileName, IDECommon.Common.getFilePath(projectPath) + FileName);
                    headerFiles.Add(file);
                   
                }
  
                #endregion
            }
            // The three folders are created in this order even when empty, so the saved file
            // always lists the source, header and resource folders in that sequence.
            fileManager.AddDirectoryandFiles("Source Files", srcFiles);
            fileManager.AddDirectoryandFiles("Header Files", headerFiles);
            fileManager.AddDirectoryandFiles("Resource Files", new ArrayList());
            LoadDefaultVarMapItems();
            LoadDefaultSettings(IDECommon.Settings.CompilerSetting);
            LoadDefaultSettings(IDECommon.Settings.TargetSetting);
            #region if exists
            // When the project file already exists, its saved variable values overwrite the
            // defaults just loaded. This happens before the configuration is read and before the
            // file is rewritten.
            if (File.Exists(projectPath))
            {
                ReadVarMapItems();

            }
            #endregion
            LoadConfigProperties();
            SaveProject();
        }

        /// <summary>
        /// Read project variables and there default values
        /// </summary>
        private void ReadVarMapItems()
        {
            string varName = null;
            string varValue = null;

            // Reads the project file without resolving external entities. Values are copied only
            // for names already in the table, so unknown saved variables are ignored, and ProjDir
            // keeps the folder of the file being opened.
            XmlTextReader reader = new XmlTextReader(projectPath);
            reader.XmlResolver = null;
            while (reader.Read())
            {
                reader.MoveToContent();
                if (reader.Name == VarElement && reader.NodeType != XmlNodeType.EndElement)
                {
                    // Attributes are taken by position, the first as the name and the second as
                    // the value, matching the Name-then-Value order that SaveProject writes.
                    reader.MoveToNextAttribute();
                    varName = reader.Value;
                    reader.MoveToNextAttribute();
                    varValue = reader.Value;
                    if (varMap.ContainsKey(varName) && varName != "ProjDir")
                    {
                        ((IDEVar)varMap[varName]).varValue = varValue;
                    }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Loads the predefined project varibles 
        /// and loads the predefined varibles and values into varMap
        /// </summary>
        private void LoadDefaultVarMapItems()
        {
            // Built-in variables are added before any definition file is read, so defaults can
            // reference them. SourceFiles and SrcFileNames hold their own names as values.
            // ProjectName drops the extension, so demo.prj gives demo.
            varMap.Add("ProjDir", new IDEVar("ProjDir", IDECommon.Common.getFilePath(projectPath)));
            varMap.Add("ProgramFiles", new IDEVar("ProgramFiles",Environment.GetEnvironmentVariable("ProgramFiles")));            
            varMap.Add("TargetType", new IDEVar("TargetType", targetName));
            varMap.Add("SourceFiles", new IDEVar("SourceFiles", "SourceFiles"));
            VarMap.Add("SrcFileNames", new IDEVar("SrcFileNames", "SrcFileNames"));
            varMap.Add("ProjectName", new IDEVar("ProjectName", Path.GetFileNameWithoutExtension (projectName)));
        }

        /// <summary>
        /// Load the start uo file
        /// </summary>
        private void LoadStartUpFile()
        {
            // Asks before copying the start-up file into the project folder, and asks again before
            // overwriting an existing copy. A No at either prompt leaves the project unchanged.
            bool bProceed = true;
            if (MessageBox.Show("Copy Startup file to the project directory? ", "Mini IDE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
            {
                if (File.Exists(ProjectDirectory + Path.GetFileName(startUpCodePath)))
                {
                    if (MessageBox.Show("Startup file already exists, overwrite?","Mini IDE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        bProceed = false;
                    }
                }
                if (bProceed)
                {
                    try
                    {
                        // The copy overwrites the target, and the copied file is added to the
                        // project's source files. Only access-denied errors are caught here; other
                        // copy errors reach the constructor's caller.
                        File.Copy(startUpCodePath, ProjectDirectory + Path.GetFileName(startUpCodePath), true);
                        fileManager.AddSourceFile(Path.GetFileName(startUpCodePath), ProjectDirectory + Path.GetFileName(startUpCodePath));

                    }
                
                    catch (UnauthorizedAccessException uae)
                    {
                        MessageBox.Show("Unable to copy the startup file,  " + uae.Message, "Mini IDE");
                    }
                }
            }
        }
        /// <summary>
        /// This function takes a parameter string and searches for varibales start with % and replaces witth the variables value
        /// </summary>
        /// <param name="paraString"></param>
        /// <returns></returns>
        private string ReplaceKeys(string paraString)
        {
            // Each key found anywhere in the string triggers a replace of %key% with that
            // variable's value. With ProjDir holding C:\p\, the text %ProjDir%boot.c becomes
            // C:\p\boot.c. A variable with a null value removes its placeholder. Replacements
            // build on each other in the table's key order.
            ICollection CollVar = VarMap.Keys;            
            foreach (string keys in CollVar)
            {
                if (paraString.IndexOf(keys) != -1)
                {
                    paraString = paraString.Replace("%" + keys + "%", ((IDEVar)varMap[keys]).varValue);
                }
            }
            return paraString;
        }
        /// <summary>
        /// Initializes Time
        /// </summary>
        private void InitializeTimer()
        {
            timerClock.Interval = 1000;
        }

        public void SaveProject()
        {
            #region data

            Hashtable varMap = VarMap;

            string varValue = string.Empty;
            string node = string.Empty;
            
            // Rewrites the whole project file. The element order matters to
            // LoadOtherProjectDetails: folders first, then Compiler, Target and Var. The Target
            // element there triggers loading of defaults, which the later Var elements then
            // overwrite.
            XmlTextWriter writer = new XmlTextWriter(ProjectPath, null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            
            #endregion


            writer.WriteStartElement(ProjectElement);
            for (short iLoop = 0; iLoop < this.fileManager.DirectoryCount; iLoop++)
            {

                writer.WriteStartElement(DirectoryElement);

                writer.WriteStartElement("Name");
                writer.WriteString(this.fileManager.GetDirectoryName(iLoop));
                writer.WriteEndElement();
                
                for (short jLoop = 0; jLoop < fileManager.FileCount(iLoop); jLoop++)
                {
                    #region filePath
                  
                    node = string.Empty;
                    // File paths under the project folder are stored relative, by removing the
                    // folder prefix. If the removal leaves nothing, the full path is kept.
                    // LoadOtherProjectDetails puts the prefix back on any path that is not rooted.
                    node = this.fileManager.GetFilePath(iLoop, jLoop).Replace(IDECommon.Common.getFilePath(projectPath), "");
                    if (node == string.Empty)
                    {
                        node = this.fileManager.GetFilePath(iLoop, jLoop);
                    }

                    #endregion

                    writer.WriteStartElement(FileElement);
                    writer.WriteAttributeString("Name", this.fileManager.GetFileName(iLoop, jLoop));
                    writer.WriteAttributeString(PathAttribute, node);                                        
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

            }
            writer.WriteStartElement(CompilerElement);
            writer.WriteString(compilerName);
            writer.WriteEndElement();


            writer.WriteStartElement(TargetElement);
            writer.WriteString(targetName);
            writer.WriteEndElement();

            #region var

            ICollection CollHash = varMap.Keys;
            ICollection CollcHashValues = varMap.Values;
            // Every variable, built-in or loaded, is saved as a Var element with Name and Value
            // attributes in that order, which both readers rely on.
            foreach (string varName in CollHash)
            {
                writer.WriteStartElement(VarElement);
                for (int iLoop = 0; iLoop < varMap.Count; iLoop++)
                {
                    varValue = string.Empty;
                    if (varMap.ContainsKey(varName))
                    {
                        varValue = ((IDEVar)varMap[varName]).varValue;
                        writer.WriteAttributeString("Name", varName);
                        writer.WriteAttributeString("Value", varValue);
                        break;
                    }
                }               
                writer.WriteEndElement();
            }
            #endregion

            // WriteEndDocument closes the still-open Project element. Close releases the file, so
            // the readers and later saves can open it again.
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// load other project details from the xml
        /// </summary>
        private void LoadOtherProjectDetails()
        {
            #region data

            string varName;
            string varValue;
            string filePath;
            string projVAR;         
            string dirName;
            short positionCntr = 0;
            ArrayList fileList = new ArrayList();

            #endregion

            // Walks the project file once without resolving external entities. It handles
            // Directory, Compiler, Target and Var elements as they appear, and each Directory is
            // read to its end tag in inner loops.
            XmlTextReader reader = new XmlTextReader(projectPath);
            reader.XmlResolver = null;
            varValue = varName = filePath = projVAR = dirName = string.Empty;

            while (reader.Read())
            {
                reader.MoveToContent();

                #region Get File Names, Directory Name
                if (reader.Name == DirectoryElement && reader.NodeType == XmlNodeType.Element)
                {
                    // The folder index is set from a running counter before the folder's files are
                    // collected. A fresh list is made for each folder so files from one folder do
                    // not carry into the next.
                    fileManager.currentDirectoryIndex = positionCntr++;                            
                    fileList = new ArrayList();

                    // Skips ahead to the folder's Name child and takes its text. SaveProject
                    // writes Name as the first child, before any File element.
                    while (reader.Read())
                    {
                        if (reader.Name == "Name")
                        {
                            reader.Read();
                            reader.MoveToContent();
                            dirName = reader.Value;
                            break;
                        }
                    }
                    // Collects File elements up to the matching Directory end tag. Name and Path
                    // attributes are taken by position, as SaveProject writes them.
                    while (reader.Read())
                    {
                        if (reader.Name == DirectoryElement && reader.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }
                        if (reader.Name == FileElement && reader.NodeType != XmlNodeType.EndElement)
                        {
                            reader.MoveToNextAttribute();
                            varName = reader.Value;
                            reader.MoveToNextAttribute();
                            filePath = reader.Value; 

                            
                            // Relative paths, which is how SaveProject stores files inside the
                            // project folder, get the project folder prefix back.
                            if (!Path.IsPathRooted(filePath))
                            {

                                filePath = IDECommon.Common.getFilePath(projectPath) + filePath;
                            }
                            
                            fileList.Add(new IDEFileManager.FileInformation(varName, filePath));
                                                     
                        }
                    }
                    fileManager.AddDirectoryandFiles(dirName, fileList);
                }

                #endregion

               #region Set Compiler and Target
                else if (reader.Name == CompilerElement && reader.NodeType != XmlNodeType.EndElement)
                {
                    // Moves from the start tag onto its text node to read the compiler name.
                    reader.Read();
                    reader.MoveToContent();
                    compilerName = reader.Value;
                   
                }
                else if (reader.Name == TargetElement && reader.NodeType != XmlNodeType.EndElement)
                {
                    // Defaults are loaded only when the Target element is reached, so compilerName
                    // must already have been read. SaveProject writes Compiler before Target and
                    // Var elements after both, so saved values override these defaults.
                    reader.Read();
                    reader.MoveToContent();
                    targetName = reader.Value;
                    LoadDefaultSettings(IDECommon.Settings.CompilerSetting);
                    LoadDefaultSettings(IDECommon.Settings.TargetSetting);

                }   

                #endregion
               
                #region var
                else if (reader.Name == VarElement && reader.NodeType != XmlNodeType.EndElement)
                {
                    // Attributes are taken by position again. Names that the built-ins or defaults
                    // did not add are ignored.
                    reader.MoveToNextAttribute();
                    projVAR = reader.Value;
                    reader.MoveToNextAttribute();
                    varValue = reader.Value;
                    // ProjDir stays the folder the project file is opened from.
                    if (varMap.ContainsKey(projVAR) && projVAR != "ProjDir")
                    {
                        ((IDEVar)varMap[projVAR]).varValue = varValue;
                    }
                }
                #endregion

            }
            reader.Close();
        }

        /// <summary>
        /// This function familiar close's the settings window
        /// </summary>
        public void CloseSettingsWin()
        {
            // Closes the settings dialog only while it is visible, and closes the compiler path
            // dialog whenever one has been created. Each close also minimizes the main window.
            if (projectSettings != null && projectSettings.Visible)
            {
                projectSettings.Close();
                frmMainMDI.instance.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            if ( cmpDlg != null)
            {
                this.cmpDlg.Close();
                frmMainMDI.instance.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
        }
        /// <summary>
        /// This function call's the project settings window alwasys
        /// </summary>
        public void ShowSettings()
        {
            // A new dialog is built from the current compiler and target each time and shown
            // modally over the main window. The project file is rewritten unless the dialog was
            // cancelled.
            projectSettings = new frmConfigDlg(compilerName, targetName);
            projectSettings.ShowDialog(frmMainMDI.instance);
            if (projectSettings.isCancelled == false)
            {
                this.SaveProject();
            }

          

        }

        public void ShowSe()
        {
            projectSettings = new frmConfigDlg(compilerName, targetName);            
            projectSettings.ShowDialog(frmMainMDI.instance);            
            if (projectSettings.isCancelled == false)
            {
                this.SaveProject();
            }
            
        }

        public void ShowSettings1()
        {
            // Disables the compiler log window while the modal settings dialog is open and enables
            // it again once the dialog returns.
            frmMainMDI.instance.compilerLog.Enabled = false;
            ShowSe();
            frmMainMDI.instance.compilerLog.Enabled = true;

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="paraIndex"></param>
        public void ShowHelp(int paraIndex)
        {
            // paraIndex counts from 1, so menu entry 1 opens HelpFiles[0]. Entries follow the
            // order of the HelpFiles children in the compiler definition.
            HelpWin.ShowURL(((HelpFile)HelpFiles[paraIndex - 1]).url, true); 
          
               
        }
        /// <summary>
        /// this function cals the making message and it;s length from the configutation file
        /// </summary>
        /// <returns></returns>
        private int calMaxMesgItems()
        {
            // Returns the largest single digit in the message format, taken as the highest field
            // number; for 1:2:3 it returns 3. Digits are read one character at a time, so 12
            // counts as 1 and 2 and gives 2. A format without digits gives 0.
            int iNoItems = 0;           
            char cLoop;
            string mesgFormat = MakeMesgFormat;
            for (int LoopCtr = 0; LoopCtr < mesgFormat.Length; LoopCtr++)
            {
                cLoop = mesgFormat[LoopCtr];
                if (char.IsNumber(cLoop) && int.Parse(cLoop.ToString()) > iNoItems)
                {
                    iNoItems = int.Parse(cLoop.ToString());
                }

            }
            return iNoItems;
        }
        /// <summary>
        /// This function load's all the required infomation like "maximum no. of messages ,
        /// message string format ,makie file fomat,help files"
        /// </summary>
        private void LoadConfigProperties()
        {
            #region ConfigFile
            // Requires Compiler\<compilerName>.xml under the application folder, with MakeDef,
            // MsgFormat, Install, DebugInfo and HelpFiles nodes. A missing node makes the next
            // attribute access throw, and nothing in this method catches it.
            XmlTextReader reader = new XmlTextReader(IDECommon.Common.AppPath() + "\\Compiler\\" + compilerName + ".xml");           
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(reader);
            
            XmlNode compilerNode = xmldoc.SelectSingleNode("/Compilerdef/MakeDef");
            makeFileFormat = compilerNode.OuterXml;

            compilerNode = xmldoc.SelectSingleNode("/Compilerdef/MsgFormat");
            makeMesgFormat = compilerNode.Attributes["FormatStr"].Value;

            // Seperator is optional; without it the default colon separator stays.
            if (IDECommon.Common.AttributeExists(compilerNode , "Seperator"))
            {
                mesgSeperator = compilerNode.Attributes["Seperator"].Value;
            }

              
            // Must follow the MsgFormat read above, because calMaxMesgItems reads the format
            // through MakeMesgFormat.
            maxMesgItems = calMaxMesgItems();
           

            compilerNode = xmldoc.SelectSingleNode("/Compilerdef/Install");
            regPathCompilerInstall = compilerNode.Attributes["RegPath"].Value;

            // The compiler install folder is read from the registry path given by the definition's
            // RegPath and stored as CompInstalPath. Because Add is used, the table must not
            // already hold that name.
            string regvalue = IDECommon.Common.GetValFromRegistry (regPathCompilerInstall);
            varMap.Add("CompInstalPath", new IDEVar("CompInstalPath", regvalue ));            

            compilerNode = xmldoc.SelectSingleNode("/Compilerdef/DebugInfo");
            // Debugging is enabled only when Supported equals true, ignoring letter case and
            // surrounding spaces. Otherwise debugSupported stays false.
            if ( string.Compare(compilerNode.Attributes["Supported"].Value.Trim(),"true",true) == 0)
            {
                debugSupported = true;
            }

            // The start-up path comes from the compiler definition whenever it has a StartUpCode
            // node, even one without a Path attribute. Only when that node is absent is
            // Target\<targetName>.xml consulted.
            compilerNode = xmldoc.SelectSingleNode("/Compilerdef/StartUpCode");
            if (compilerNode != null)
            {
                if (IDECommon.Common.AttributeExists(compilerNode, PathAttribute))
                {
                    startUpCodePath = compilerNode.Attributes[PathAttribute].Value;
                    startUpCodePath = ReplaceKeys(startUpCodePath );
                }
            }
            else
            {
                //Get the information from Target directory
                XmlTextReader targetreader = new XmlTextReader(IDECommon.Common.AppPath() + "\\Target\\" + targetName + ".xml");
                XmlDocument targetxmldoc = new XmlDocument();
                targetxmldoc.Load(targetreader);          
                compilerNode = targetxmldoc.SelectSingleNode("/Target/StartUpCode");
                if (compilerNode != null)
                {
                    if (IDECommon.Common.AttributeExists(compilerNode, PathAttribute))
                    {
                        startUpCodePath = compilerNode.Attributes[PathAttribute].Value;
                        startUpCodePath = ReplaceKeys(startUpCodePath);
                    }
                }
            }

            #region CHMPath
                        
            // Each HelpFiles child needs Text and Url attributes. %name% placeholders in the Url
            // are filled from the variable table, and a Url that names no variable is kept as
            // written.
            compilerNode = xmldoc.SelectSingleNode("/Compilerdef/HelpFiles");
            ICollection hashCol = varMap.Keys;
            foreach (XmlNode node in compilerNode)
            {
                HelpFile help = new HelpFile();
                help.url = string.Empty;
                help.menuName = node.Attributes["Text"].Value;
                foreach (string key in hashCol)
                {
                    if (node.Attributes["Url"].Value.IndexOf(key) != -1)
                    {
                        //Process there is somthing like % env_vars % will will replace with 
                        help.url = node.Attributes["Url"].Value.Replace("%" + key + "%", ((IDEVar)varMap[key]).varValue);
                    }
                }
                if (help.url == string.Empty)
                {
                     help.url = node.Attributes["Url"].Value;
                }
                // To access the COMPILED HTML Documents(i.e .chm files) by using URL concpet of IE4.0.
                help.url = help.url.Replace("\\\\", "\\");
                HelpFiles.Add(help);        
                    
            }

            #endregion

            
            #endregion
            reader.Close();

            #region debugInfo
          
            // The debug definition <compilerName>_DEBUGPRJ.dbg is optional; without it
            // debugPrjFileFormat and DebugCmds stay null. The same XmlDocument is reloaded,
            // replacing the compiler definition it held.
            if (File.Exists(IDECommon.Common.AppPath() + "\\Compiler\\" + compilerName + "_DEBUGPRJ.dbg"))
            {
                reader = new XmlTextReader(IDECommon.Common.AppPath() + "\\Compiler\\" + compilerName + "_DEBUGPRJ.dbg");
                xmldoc.Load(reader);

               
                #region PrjInfo                

                compilerNode = xmldoc.SelectSingleNode("/DebugInfo/PrjFiledef");
                debugPrjFileFormat = compilerNode.OuterXml;
                #endregion
               
                #region Commands
                
                // Each Command element is stored under its Name, with its whole XML as the command
                // template. A repeated Name makes Hashtable.Add throw.
                XmlNodeList commandList = xmldoc.SelectNodes("/DebugInfo/Commands/Command");
                
                if (commandList != null)
                {
                    DebugCmds = new Hashtable();
                    foreach (XmlNode node in commandList)
                    {

                        DebugCmds.Add(node.Attributes["Name"].Value, new Commands(node.Attributes["Name"].Value, node.OuterXml));
                    }
                    reader.Close();
                }

                #endregion
              
            }


            #endregion
           
        }

        /// <summary>
        /// This function returns all the help information
        /// </summary>
        /// <returns></returns>
        public ArrayList GetHelpInfo()
        {
            // Returns the list itself rather than a copy, so changes made by callers show up in
            // ShowHelp.
            return HelpFiles;
        }

        /// <summary>
        /// This function is used loadthe default compiler settings based on the setting type
        /// </summary>
        /// <param name="paramSetting"></param>
        private void LoadDefaultSettings(IDECommon.Settings paramSetting)
        {
            #region local variables
            string varName,varValue,optTag;varName = varValue = optTag = string.Empty;
            char[] sep = null;                 
            XmlDocument xmldoc = new XmlDocument();
            #endregion
            try
            {
                XmlTextReader reader = null;
                XmlNode nodes = null;
                // The setting type selects either the compiler definition's /Compilerdef/Variables
                // node or the target definition's /Target/Variables node.
                if (paramSetting == IDECommon.Settings.CompilerSetting)
                {
                    reader = new XmlTextReader(IDECommon.Common.AppPath() + "\\Compiler\\" + compilerName + ".xml");                
                    xmldoc.Load(reader );
                    nodes = xmldoc.SelectSingleNode("/Compilerdef/Variables");
                }
                else
                {
                    reader = new XmlTextReader(IDECommon.Common.AppPath() + "\\Target\\" + targetName + ".xml");                
                    xmldoc.Load(reader);
                    nodes = xmldoc.SelectSingleNode("/Target/Variables"); 
                }

                // Variables sit three levels down: each child of Variables, each child of that,
                // and then each element below it holds one variable with a Name attribute.
                foreach (XmlNode node1 in nodes)
                {
                    foreach (XmlNode node2 in node1)
                    {
                        foreach (XmlNode node3 in node2)
                        {
                            #region name
                            if (IDECommon.Common.AttributeExists (node3 , "Name"))
                            {
                             varName = node3.Attributes["Name"].Value;
                            //they are in Two forms can have a string or combo box "Special Case"
                            }
                            else
                            {
                                // The message carries the previous variable's name, since varName
                                // still holds it at this point.
                                throw(new Exception ("Expecting Name in Var element "+ varName ));
                            }
                            varValue = string.Empty;
                            optTag = string.Empty;
                            sep = null;
                            // A Default may refer to variables already in the table, such as
                            // %ProjDir%, which are replaced through each variable's Tostring.
                            // Variables defined later in the same file, or in the target file
                            // loaded after the compiler file, are not yet available.
                            if (IDECommon.Common.AttributeExists(node3 ,"Default"))
                            {
                                varValue = node3.Attributes["Default"].Value;
                                if (varValue.IndexOf("%") != -1)
                                {
                                    foreach (string varKey in varMap.Keys)
                                    {
                                        varValue = varValue.Replace("%" + varKey + "%", ((IDEVar)varMap[varKey]).Tostring());
                                    }
                                }
                            }

                            // OptTag is required only for elements without children. An element
                            // with children may omit it and then gets an empty tag.
                            if ( IDECommon.Common.AttributeExists (node3 , "OptTag"))
                            {
                                optTag = node3.Attributes["OptTag"].Value;
                            }
                            else if (node3.ChildNodes.Count == 0 && !(IDECommon.Common.AttributeExists(node3, "OptTag")))
                            {
                             throw(new Exception ("Expecting OptTag in Var element "+ varName ));                            
                            }

                            if (IDECommon.Common.AttributeExists(node3, "ListSep"))
                            {
                                sep = node3.Attributes["ListSep"].Value.ToCharArray();
                            }
                            #endregion

                            // When the first child is Options, the Default is treated as display
                            // text and swapped for the matching option's Value. For Default Small
                            // and an option with Text Small and Value -ms, the variable holds -ms.
                            // With no match the Default stays as it is.
                            if (node3.ChildNodes.Count > 0 && node3.ChildNodes[0].Name == "Options")
                            {                         
                                foreach (XmlNode node in node3.ChildNodes[0])
                                {
                                    if (node.Attributes["Text"].Value == varValue)
                                    {
                                        varValue = node.Attributes["Value"].Value;
                                    }
                                }
                            } 
                            // Adding a name that is already in the table throws. That error, like
                            // any other here, is caught below, logged, and stops loading the rest
                            // of this file's variables.
                            varMap.Add(varName, new IDEVar(varName, varValue, optTag, sep));                            
                            
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
            }
        }
       

        private void timerClock_Tick(object sender, EventArgs e)
        {
            try
            {
                // Reads whatever the log holds beyond the last read position. ReadLine returns
                // null at the current end of file, and later ticks resume from there because the
                // stream stays open.
                string messageString = string.Empty;
                while ((messageString = errorReader.ReadLine()) != null)
                {
                    frmMainMDI.instance.compilerLog.LogMessage(messageString,false);
                }
                // Once the process has exited, the handler detaches itself and stops the timer. It
                // then closes the log reader, stream and process, clears the busy flag, re-enables
                // the toolbar, and has the compiler log check for build success before the batch
                // and log files in the make folder are deleted.
                if (makeProcess.HasExited)
                {
                    this.timerClock.Tick -= new EventHandler(timerClock_Tick);
                    this.timerClock.Stop();
                    errorReader.Close();
                    fileStream.Close();
                    makeProcess.Close();
                    NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                    NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                    frmMainMDI.instance.compilerLog.CheckBldSuccess();
                    try
                    {
                        fileInfo = new FileInfo(IDECommon.Common.AppPath() + "\\make\\makes.bat");
                        if (fileInfo.Exists)
                            fileInfo.Delete();
                        fileInfo = new FileInfo(IDECommon.Common.AppPath() + "\\make\\errorlog.txt");
                        if (fileInfo.Exists)
                            fileInfo.Delete();
                        
                    }
                    catch (System.Exception)
                    {
                        // A failed deletion only clears the busy flag again; the run has already
                        // been wound up above.
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // A read or process error is logged, the process is closed, polling stops, and the
                // busy flag and toolbar are reset.
                frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
                this.makeProcess.Close();
                this.timerClock.Stop();
                NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
            }
        }

       
        public void Build1()
        {          
            fileInfo = new FileInfo("C:\\TestMAKE\\errorlog.txt");
            if (fileInfo.Exists)
                fileInfo.Delete();
            #region exec
            makeProcess = new Process();
            makeProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("COMSPEC");
            makeProcess.StartInfo.Arguments = "/c " + "C:\\TestMAKE\\compilermsgs\\CompilerMsgs\\formCompilerMsgsTst\\bin\\Debug\\formCompilerMsgsTst.exe";
            makeProcess.StartInfo.UseShellExecute = false;     
            makeProcess.StartInfo.CreateNoWindow = true;
            makeProcess.StartInfo.RedirectStandardError = false;
            #endregion
            if (!makeProcess.Start())
            {
                MessageBox.Show("Error in make.exe");
                NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                return;
            }

            fileInfo = new FileInfo("C:\\TestMAKE\\errorlog.txt");
            while (!fileInfo.Exists)
            {
                fileInfo = new FileInfo("C:\\TestMAKE\\errorlog.txt");
            }
            fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            errorReader = new StreamReader(fileStream);
            frmMainMDI.instance.compilerLog.ClearMessages();
            this.timerClock.Start();
            this.timerClock.Tick += new EventHandler(this.timerClock_Tick);  
        }

        /// <summary>
        /// this function returns the MiniMon installed directory
        /// </summary>
        /// <returns></returns>
        private string GetDbgInstallDir()
        {
            // Reads the debugger's InstallDir value from HKEY_LOCAL_MACHINE; a missing key shows
            // an error and returns null. Registry names are not case sensitive, so the
            // upper-casing leaves the lookup unchanged. The value is joined directly to an
            // executable name, so it must end with a separator.
            const string RootSubKeyGWB = "SOFTWARE\\Pelrebex Technologies\\MiniIDE\\MiniMon";
            RegistryKey ParentKeyGWB = Registry.LocalMachine;
            RegistryKey SubKeyGWB = ParentKeyGWB.OpenSubKey(RootSubKeyGWB.ToUpper());           
            string Value = "InstallDir";
            
            if (SubKeyGWB == null)
            {
                MessageBox.Show("Error in Opening Registry Key", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }            
            return (string) SubKeyGWB.GetValue(Value.ToUpper());
        
        }

        /// <summary>
        /// This function names the directories path where the command file will be created.
        /// </summary>
        /// <returns></returns>
        private string GetInstCmdPath()
        {
            String Tempstring;
            // Strips a file:\ prefix from the application path and converts it with
            // ToShortPathName before adding make\. cmd.txt and errorlog.txt live there, in the
            // same make folder that Build writes its log to.
            Tempstring = IDECommon.Common.AppPath();
            Tempstring = Tempstring.Replace("file:\\", "");
            Tempstring = IDECommon.Common.ToShortPathName(Tempstring) + "\\make\\";
            return Tempstring;
        }

        /// <summary>
        /// This function parses and creates the script file and execute's ti on MINI MON
        /// </summary>
        /// <param name="paraCmd"></param>
        public void ExcecuteDbgCmds(string paraCmd)
        {
            #region script file gen

            try
            {
                // Runs one named debugger command. The debugger project file is regenerated first
                // so the command sees current settings. The command's template is then expanded
                // into cmd.txt and run by ExecuteCmd. An unknown name, or a missing debug
                // definition, throws inside the try and is only logged.
                frmMainMDI.instance.compilerLog.ClearMessages();
                frmMainMDI.instance.compilerLog.LogMessage((paraCmd + " command in Process.......").ToString(), false);

                IDEWorkSpace.SingleInstance.BuildMenuItmsEnDisable(false);
                GenerateDebugPrjFile();
                string cmdFile = GetInstCmdPath() + "cmd.txt";
                IDEScriptDef ScriptDef = new IDEScriptDef(((Commands)DebugCmds[paraCmd]).command);
                ScriptDef.Generate(cmdFile);
                ExecuteCmd();
            }
            catch (System.Exception e)
            {
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
            }
            #endregion
        }

        private void ExecuteCmd()
        {
            try
            {
                string cmdFile, ErrorFile;
                // Both files sit in the short-path make folder returned by GetInstCmdPath.
                cmdFile = ErrorFile = GetInstCmdPath();
                cmdFile = cmdFile + "cmd.txt";
                ErrorFile = ErrorFile + "errorlog.txt";
                #region exec
                makeProcess = new Process();
                makeProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("COMSPEC");
                // The command file is fed to MiniMonCL through stdin and its output goes to
                // errorlog.txt, which the timer then streams into the log.
                makeProcess.StartInfo.Arguments = "/c " + IDECommon.Common.ToShortPathName(GetDbgInstallDir()) + "MiniMonCL.exe < " + cmdFile + " > " + ErrorFile;
                IDECommon.Common.ToShell(makeProcess.StartInfo);
                makeProcess.StartInfo.UseShellExecute = false;
                makeProcess.StartInfo.CreateNoWindow = true;
                makeProcess.StartInfo.RedirectStandardError = false;
                #endregion
                if (!makeProcess.Start())
                {
                    throw(new Exception("Error in Executing the command"));
                }

                #region timerTry
                fileInfo = new FileInfo(ErrorFile);
                // Waits up to 100 checks of 100 ms, about ten seconds, on the calling thread for
                // the shell to create the log. A timeout shows a message and re-enables the
                // toolbar.
                int timeCount = 0;
                while (!fileInfo.Exists && timeCount != 100)
                {
                    System.Threading.Thread.Sleep(100);
                    fileInfo = new FileInfo(ErrorFile);
                    timeCount++;
                }
                if (timeCount >= 100)
                {
                    MessageBox.Show("Error in creating ErrorLog.txt");
                    NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                    return;
                }
                #endregion
                // The log is opened with FileShare.ReadWrite so the shell can keep writing while
                // the timer reads. timerClock_Tick closes the stream when the process exits.
                fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                errorReader = new StreamReader(fileStream);
                this.timerClock.Start();
                this.timerClock.Tick += new EventHandler(this.timerClock_Tick);  

            }
            catch (System.Exception e)
            {
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
                NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);                
            }


        }

        /// <summary>
        /// When this function is called by Buildsoluition Click event
        /// </summary>
        public void ForBldSoln()
        {
            // Regenerates the makefile only when it is missing or the file or setting flags are
            // set, then clears both flags; no build is run. The shared generation mode is set to
            // makefile before Generate, because GenerateDebugPrjFile switches it to the debug
            // mode.
            string MakefilePathName = ((IDEVar)varMap["ProjDir"]).varValue + projectName + "_makefile";
            if (   !File.Exists(MakefilePathName) ||  flChanged || settingChnged ){
                //As this function is called by build we are forcing the fileGeneration to MAkeFileGeneration
                IDECommon.Common.fileGeneration = IDECommon.FileGeneration.MakeFileGeneration;
                IDEScriptDef ScriptDef = new IDEScriptDef(makeFileFormat);
                ScriptDef.Generate(((IDEVar)varMap["ProjDir"]).varValue + System.IO.Path.DirectorySeparatorChar + projectName + "_makefile");
                flChanged = false;
                settingChnged = false;
            }

        }


        public bool CompilerPathExists()
        {
            // Returns true when no install path variable exists at all. Otherwise the trimmed path
            // must be non-empty and name an existing folder.
            if (varMap.ContainsKey("CompInstalPath"))
            {
                IDEVar Installpath = (IDEVar)varMap["CompInstalPath"];
                if (Installpath.varValue.Trim() == "")
                {
                    return false;
                }
                if (!Directory.Exists(Installpath.varValue.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check whether source files actually exist before build, if doesnot exist then it will not do
        /// the build and display the file path which has been deleted
        /// System performance would reduce because of extra checking , so though its NOT SO Robust
        /// we should do the build if the compilation fails BUILD FAILS message will be abled
        /// </summary>
        /// <returns></returns>
        public string FileExistsForBld()
        {
            // Returns null when every source file exists. Otherwise it returns the missing paths,
            // each followed by a newline, newest first, because each is put in front of the text
            // so far. With a.c and then b.c missing, the result is b.c, a newline, a.c and a
            // newline, since concatenating null adds nothing.
            string notExistfiles = null;
            ArrayList Files = fileManager.GetSourceList();
            
            foreach(IDEFileManager.FileInformation df in Files)
            {
                if (!File.Exists(df.filePath))
                {
                    notExistfiles = df.filePath + '\n' + notExistfiles;
                }
            }
            return notExistfiles;
            
        }

    
        /// <summary>
        /// This function checks the compiler install path
        /// </summary>
        /// <returns>true / failse</returns>
        public bool CompilerCheck()
        {
            try
            {
                string Value = "InstallDir";

                #region compilcation
                // Looks up the compiler's InstallDir under a per-compiler key in
                // HKEY_LOCAL_MACHINE. When the key exists, CompInstalPath is replaced by its
                // value, even when that value is absent.
                string SubKeyPath = null;
                RegistryKey ParentKeyGWB = Registry.LocalMachine;
                string RootSubKeyGWB = "SOFTWARE\\Pelrebex Technologies\\MiniIDE\\" + compilerName;
                RegistryKey SubKeyGWB = ParentKeyGWB.OpenSubKey(RootSubKeyGWB.ToUpper());
                if (SubKeyGWB != null)
                {
                    SubKeyPath = (string)SubKeyGWB.GetValue(Value.ToUpper());
                    if (varMap.ContainsKey("CompInstalPath"))
                    {
                        varMap.Remove ("CompInstalPath");
                    }
                    varMap.Add("CompInstalPath", new IDEVar("CompInstalPath", SubKeyPath));
                }

              

                // A missing key or value asks the user for the folder. On OK the choice is written
                // back to the registry and becomes CompInstalPath; any other result refuses the
                // build. A failed registry write lands in the catch, is logged, and also returns
                // false.
                if (SubKeyPath == null)
                {
                    cmpDlg = new frmCmpInfo(compilerName, null);
                    cmpDlg.ShowDialog();
                    if (cmpDlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        RegistryKey SubKeyGWB1 = ParentKeyGWB.CreateSubKey(RootSubKeyGWB);
                        SubKeyGWB1.SetValue(Value.ToUpper(), cmpDlg.SelectedCmpPath);
                        if (varMap.ContainsKey("CompInstalPath"))
                        {
                            varMap.Remove ("CompInstalPath");
                        }
                        varMap.Add("CompInstalPath", new IDEVar("CompInstalPath", cmpDlg.SelectedCmpPath));
                        ParentKeyGWB.Close();
                        SubKeyGWB1.Close();
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion
                return true;
            }
            catch (Exception e)
            {
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
                return false;
            }            
        }


        /// <summary>
        /// This function executes the makeDef 
        /// </summary>
        public void Build()
        {
            // Holds the IDE's own Path so the finally block can put it back into the start info.
            string env = "";
            try
            {
                frmMainMDI.instance.compilerLog.ClearMessages();

                // These checks run in order, and each can stop the build before anything is saved:
                // a known compiler folder, at least one source file, and every source file present
                // on disk.
                if (!CompilerCheck())
                {
                    return;
                }
                #region Check for source files

                if (fileManager.GetSourceList().Count == 0)
                {
                    MessageBox.Show("Can't Build, no source files   ", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }


                #endregion

                #region Files existance before build
                String Notexistsfiles = null;
                if ((Notexistsfiles = this.FileExistsForBld()) != null)
                {
                    MessageBox.Show("Build failed, following file(s) not found in the specified path                                            \n\n" + Notexistsfiles, "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }

                #endregion
                #region GenMake and sources save
                // From here on the build is marked as running: menus are disabled and
                // makeProcessing is set, and the error paths below clear the flag again. Open
                // files are saved before make runs.
                IDEWorkSpace.SingleInstance.BuildMenuItmsEnDisable(false);
                NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = true;
                fileManager.SaveAllFiles();
                frmMainMDI.instance.compilerLog.ClearMessages();
                #endregion

                try
                {
                    string MakefilePathName = ((IDEVar)varMap["ProjDir"]).varValue + projectName + "_makefile";
                    // The makefile is regenerated only when it is missing or flagged as stale, and
                    // both flags are cleared after writing.
                    if (!File.Exists(MakefilePathName) || flChanged || settingChnged)
                    {
                        IDECommon.Common.fileGeneration = IDECommon.FileGeneration.MakeFileGeneration;
                        IDEScriptDef ScriptDef = new IDEScriptDef(makeFileFormat);
                        ScriptDef.Generate(((IDEVar)varMap["ProjDir"]).varValue + "/" + projectName + "_makefile");
                        flChanged = false;
                        settingChnged = false;
                    }

                    string MakePath = IDECommon.Common.AppPath();

                    MakePath = MakePath.Replace("file:\\", "");                    
                    #region timerPart
                    string makeexepath = "\"" + MakePath + "\\make\\make.exe" + "\"";
                    // A log left from an earlier run is deleted, so the wait below sees only the
                    // file that this run creates.
                    fileInfo = new FileInfo(IDECommon.Common.AppPath() + "\\make\\errorlog.txt");
                    if (fileInfo.Exists)
                        fileInfo.Delete();
                    #endregion
                    #region exec

                    makeProcess = new Process();
                    makeProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("COMSPEC");
                    // The child's Path is set to the compiler install folder and its bin
                    // subfolder, for example C:\cc;C:\cc\bin for an install at C:\cc.
                    // StartInfo.EnvironmentVariables starts as a snapshot of this process's
                    // variables, so the IDE's own Path is not changed.
                    env = System.Environment.GetEnvironmentVariable(PathAttribute);
                    IDEVar tempPath = (IDEVar)varMap["CompInstalPath"];
                    makeProcess.StartInfo.EnvironmentVariables.Remove(PathAttribute);
                    makeProcess.StartInfo.EnvironmentVariables.Add(PathAttribute,
                    tempPath.varValue + ";" + tempPath.varValue + "\\bin");
                    string errorLog = IDECommon.Common.AppPath() + "\\make";
                    errorLog = errorLog.Replace("file:\\", "");
                    string ShortpathErrorLog = IDECommon.Common.ToShortPathName(errorLog);
                    errorLog = errorLog + "\\errorlog.txt";
                    ShortpathErrorLog = ShortpathErrorLog + "\\errorlog.txt";
                    // make's standard output and errors both go into the log through the shell's >
                    // and 2>&1 redirection. The paths go unquoted into the command line, so each
                    // passes through ToShortPathName first.
                    makeProcess.StartInfo.Arguments = "/c " + IDECommon.Common.ToShortPathName (MakePath + "\\make\\make.exe") + " -f " + IDECommon.Common.ToShortPathName(MakefilePathName) + " > " + ShortpathErrorLog + " 2>&1";
                    IDECommon.Common.ToShell(makeProcess.StartInfo);

                    // make runs in the project folder, so relative names in the makefile resolve
                    // there.
                    makeProcess.StartInfo.WorkingDirectory = ((IDEVar)varMap["ProjDir"]).varValue;
                    makeProcess.StartInfo.UseShellExecute = false;
                    makeProcess.StartInfo.CreateNoWindow = true;
                    makeProcess.StartInfo.RedirectStandardError = false;
                    #endregion
                    if (!makeProcess.Start())
                    {
                        MessageBox.Show("Error in make.exe");
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                        return;
                    }
                    // Once started, the child holds its own copy of the environment, so Path in
                    // the start info can be put back straight away.
                    makeProcess.StartInfo.EnvironmentVariables.Remove(PathAttribute);
                    makeProcess.StartInfo.EnvironmentVariables.Add(PathAttribute, env);

                    #region timerTry
                    fileInfo = new FileInfo(errorLog);
                    // The same ten-second wait for the log as in ExecuteCmd. After it, the timer
                    // streams the log and timerClock_Tick finishes the run.
                    int timeCount = 0;
                    while (!fileInfo.Exists && timeCount != 100)
                    {
                        System.Threading.Thread.Sleep(100);
                        fileInfo = new FileInfo(errorLog);
                        timeCount++;
                    }
                    if (timeCount >= 100)
                    {
                        MessageBox.Show("Error in creating ErrorLog.txt");
                        NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                        return;
                    }
                    #endregion

                    fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    errorReader = new StreamReader(fileStream);
                    this.timerClock.Start();
                    this.timerClock.Tick += new EventHandler(this.timerClock_Tick);
                }
                catch (Exception ex)
                {
                    frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
                    NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;                    
                    NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                }
            }
            catch (Exception e)
            {
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);                
                    NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                    NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
            }
            finally
            {
                // Puts the saved Path back into the start info whichever way the method leaves.
                if (makeProcess != null)
                {
                    makeProcess.StartInfo.EnvironmentVariables.Remove(PathAttribute);
                    makeProcess.StartInfo.EnvironmentVariables.Add(PathAttribute, env);
                }
            }
        }

        /// <summary>
        /// This function executes the makeDef 
        /// </summary>
        public void Rebuild()
        {
            // Runs the same checks and setup as Build, but make runs twice with the same Process
            // object: first the clean target, then the normal build with its output going into the
            // log.
            string env = "";
            try
            {
                frmMainMDI.instance.compilerLog.ClearMessages();
                
                if ( !CompilerCheck())
                {
                    return;
                }            
                #region Check for source files

                if (fileManager.GetSourceList().Count == 0)
                {
                    MessageBox.Show("Can't Rebuild, no source files   ", "Mini IDE",MessageBoxButtons.OK ,MessageBoxIcon.Question );
                    return;
                }   


                #endregion

                #region Files existance before build
                String Notexistsfiles = null;
                if ((Notexistsfiles = this.FileExistsForBld()) != null)
                {
                    MessageBox.Show("Rebuild failed, following file(s) not found in the specified path                                            \n\n" + Notexistsfiles, "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }

                #endregion
                #region GenMake and saves to be done
                IDEWorkSpace.SingleInstance.BuildMenuItmsEnDisable(false);
                NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = true;
                fileManager.SaveAllFiles();
                #endregion
                try
                {
                  

                    string MakefilePathName = ((IDEVar)varMap["ProjDir"]).varValue + projectName + "_makefile";
                    if (!File.Exists(MakefilePathName) || flChanged || settingChnged)
                    {
                        IDECommon.Common.fileGeneration = IDECommon.FileGeneration.MakeFileGeneration;
                        IDEScriptDef ScriptDef = new IDEScriptDef(makeFileFormat);
                        ScriptDef.Generate(((IDEVar)varMap["ProjDir"]).varValue + "/" + projectName + "_makefile");
                        flChanged = false;
                        settingChnged = false;
                    }                    
                    string MakePath = IDECommon.Common.AppPath();
                    MakePath = MakePath.Replace("file:\\", "");
                    #region timerPart
                    string makeexepath = "\"" + MakePath + "\\make\\make.exe" + "\"";
                    fileInfo = new FileInfo(IDECommon.Common.AppPath() + "\\make\\errorlog.txt");
                    if (fileInfo.Exists)
                        fileInfo.Delete();
                    #endregion
                    #region exec
                    makeProcess = new Process();
                    makeProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("COMSPEC");

                    env = System.Environment.GetEnvironmentVariable(PathAttribute);
                    IDEVar tempPath = (IDEVar)varMap["CompInstalPath"];
                    makeProcess.StartInfo.EnvironmentVariables.Remove(PathAttribute);
                    makeProcess.StartInfo.EnvironmentVariables.Add(PathAttribute,
                    tempPath.varValue + ";" + tempPath.varValue + "\\bin");

                    string errorLog = IDECommon.Common.AppPath() + "\\make";
                    errorLog = errorLog.Replace("file:\\", "");
                    string ShortpathErrorLog = IDECommon.Common.ToShortPathName(errorLog);
                    errorLog = errorLog + "\\errorlog.txt";
                    ShortpathErrorLog = ShortpathErrorLog + "\\errorlog.txt";

                    // The clean run has no redirection, so its messages never reach the compiler
                    // log.
                    makeProcess.StartInfo.Arguments = "/c " + IDECommon.Common.ToShortPathName (MakePath + "\\make\\make.exe") + " -f " + IDECommon.Common.ToShortPathName(MakefilePathName) + " clean";
                    IDECommon.Common.ToShell(makeProcess.StartInfo);

                    makeProcess.StartInfo.WorkingDirectory = ((IDEVar)varMap["ProjDir"]).varValue;
                    makeProcess.StartInfo.UseShellExecute = false;
                    makeProcess.StartInfo.CreateNoWindow = true;
                    makeProcess.StartInfo.RedirectStandardError = false;
                    #endregion
                    if (!makeProcess.Start())
                    {
                        MessageBox.Show("Error in make.exe");
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                        return;
                    }

                    // Waiting here on the calling thread keeps clean and build from overlapping.
                    // The next Start reuses the same start info with new arguments, including the
                    // compiler Path already set.
                    makeProcess.WaitForExit();

                    makeProcess.StartInfo.Arguments = "/c " + IDECommon.Common.ToShortPathName (MakePath + "\\make\\make.exe") + " -f " + IDECommon.Common.ToShortPathName(MakefilePathName) + " > " + ShortpathErrorLog + " 2>&1";
                    IDECommon.Common.ToShell(makeProcess.StartInfo);
                    if (!makeProcess.Start())
                    {
                        MessageBox.Show("Error in make.exe");
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;
                        return;
                    }
                    #region timerTry
                    fileInfo = new FileInfo(errorLog);
                    int timeCount = 0;
                    while (!fileInfo.Exists && timeCount != 100)
                    {
                        System.Threading.Thread.Sleep(100);
                        fileInfo = new FileInfo(errorLog);
                        timeCount++;
                    }
                    if (timeCount >= 100)
                    {
                        MessageBox.Show("Error in creating ErrorLog.txt");
                        NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                        NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;                        
                        return;
                    }
                    #endregion
                    fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    errorReader = new StreamReader(fileStream);

                    this.timerClock.Start();

                    this.timerClock.Tick += new EventHandler(this.timerClock_Tick);
                }
                catch (System.Exception ex)
                {
                   
                    frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
                    NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;                    
                    NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);                    
                }
            }
            catch (System.Exception e)
            {
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
                
                NormeMex.IDEWorkSpace.SingleInstance.ToolbarBtnEnDisable(true);
                NormeMex.IDEWorkSpace.SingleInstance.makeProcessing = false;                
            }
            finally
            {
                if (makeProcess != null)
                {
                    makeProcess.StartInfo.EnvironmentVariables.Remove(PathAttribute);
                    makeProcess.StartInfo.EnvironmentVariables.Add(PathAttribute, env);
                }
            }
        }


        /// <summary>
        /// This function is used to generate the debug information of the project
        /// </summary>
        private void GenerateDebugPrjFile()
        {
            try
            {
                
               
                // The shared generation mode is switched to the debug project file before any
                // template is expanded. The file is ProjDir plus the project name without
                // extension plus .mmprj, the same name Debug builds, and this local hides the
                // projectName field.
                IDECommon.Common.fileGeneration = IDECommon.FileGeneration.DebugProjectFileGeneration;
                string projectName = ((IDEVar)varMap["ProjDir"]).varValue + Path.GetFileNameWithoutExtension(ProjectName ) + ".mmprj";

               
                //Checks whether project file exists, if not it will write all the Variables into the
                //Project File      
                if (!File.Exists(projectName) )
                {
                    // A missing file is created in full from the PrjFiledef template.
                    IDEScriptDef dbgPrjScriptDef = new IDEScriptDef(debugPrjFileFormat);
                    dbgPrjScriptDef.Generate(projectName);
                

                }
                else
                {
                    //it will do the modification, as it has some tags like"%ProjDir% which we need to modfi 
                    ICollection varNames = varMap.Keys;
                    // An existing file is rewritten element by element; it is loaded here without
                    // resolving external entities.
                    XmlDocument fileXmlDoc = new XmlDocument();
                    fileXmlDoc.XmlResolver = null;
                    fileXmlDoc.Load(projectName);

                    // The new Xml document to hold the new modifed xml doc
                    XmlDocument modDocXml = new XmlDocument();
                    System.IO.StringReader stringreader = new System.IO.StringReader(debugPrjFileFormat);
                    XmlTextReader modePrjReader = new XmlTextReader(stringreader);
                    modDocXml.Load(modePrjReader);




                    // Opening the writer truncates the file; its contents are already held in
                    // fileXmlDoc.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(projectName);
                    XmlNode fileNode = fileXmlDoc.SelectSingleNode("//MiniMonProject");
                    XmlNode modNode = modDocXml.SelectSingleNode("//PrjFiledef");

                    sw.WriteLine("<MiniMonProject>");

                    string attrVal = string.Empty;
                    for (int i = 0; i < fileNode.ChildNodes.Count; i++)
                    {
                        XmlNode PrjElement = fileNode.ChildNodes[i];
                        // Child i of the saved root is paired with child i + 1 of the template, so
                        // the template's first child has no saved counterpart. After that offset,
                        // the two must line up element for element.
                        XmlNode modElement = modNode.ChildNodes[i + 1];

                        // Elements that the template marks Modify=No keep their saved XML
                        // unchanged. Every other element is written again from the template with
                        // current variable values.
                        if (IDECommon.Common.AttributeExists(modElement, "Modify") && modElement.Attributes["Modify"].Value == "No")
                        {   
                            sw.WriteLine(PrjElement.OuterXml);
                        }
                        else
                        {
                            #region modify for chnages
                            // The template's line is the Print element's first attribute, as
                            // IDEScriptDef reads it.
                            attrVal = modElement.Attributes[0].Value;
                            foreach (string varName in varNames)
                            {
                                if (attrVal.IndexOf(varName) != -1)
                                {
                                    attrVal = attrVal.Replace("%" + varName + "%", ((IDEVar)varMap[varName]).Tostring());
                                }
                            }

                            #endregion
                            sw.WriteLine(attrVal);                         
                        }
                    }
                    sw.WriteLine("</MiniMonProject>");
                    sw.Close();
             
                  

                }
            }
            catch (Exception e)
            {
                frmMainMDI.Instance.compilerLog.LogMessage (e.Message, true);
            }
        }

        /// <summary>
        /// This function is used to setup the miniMon with the project file and Load's it into miniMon 
        /// </summary>
        public void Debug()
        {
            
            
            try
            {
                // The debugger project file is regenerated on every Debug call, before the build
                // output is checked.
                GenerateDebugPrjFile();

                #region miniMonLoading
                // The debugger is launched only when the build output named by OutPutPathFile
                // exists; otherwise the user is only warned.
                string miniMonPrjFile = ((IDEVar)varMap["ProjDir"]).varValue + Path.GetFileNameWithoutExtension (ProjectName) + ".mmprj";
                if (FilesExist())
                {
                    InitiateMiniMon(miniMonPrjFile);
                }
              
                #endregion
              
            }
          
            catch (Exception e)
            {
                frmMainMDI.Instance.compilerLog.LogMessage (e.Message, true);
            }
            
        }



       
        private bool FilesExist()
        {
            // OutPutPathFile must come from the compiler or target defaults; if it is absent, the
            // lookup throws and Debug logs the error. A relative value is joined to the project
            // folder.
            string outputPathFile =  ((IDEVar)varMap["OutPutPathFile"]).varValue;
            if (!Path.IsPathRooted(((IDEVar)varMap["OutPutPathFile"]).varValue))
            {
                outputPathFile = IDECommon.Common.getFilePath(ProjectPath) + ((IDEVar)varMap["OutPutPathFile"]).varValue;     
            }
            if (!File.Exists(outputPathFile))
            {
                MessageBox.Show("Object file does not exist for this project", "MiniIDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;

        }
        /// <summary>
        /// This function is used to initiate the miniMon and loads the project file
        /// </summary>
        /// <param name="MiniMonPrjPath"></param>
        private void InitiateMiniMon(string MiniMonPrjPath)
        {
            // Doubled backslashes are collapsed, so C:\p\\demo.mmprj becomes C:\p\demo.mmprj.
            MiniMonPrjPath = MiniMonPrjPath.Replace("\\\\", "\\");
            // The debugger install folder is read from the same registry key that GetDbgInstallDir
            // uses. Read errors are logged and leave subKeyPath null, which skips the launch.
            const string RootSubKeyGWB = "SOFTWARE\\Pelrebex Technologies\\MiniIDE\\MiniMon";
            RegistryKey ParentKeyGWB = Registry.LocalMachine;
            RegistryKey SubKeyGWB = ParentKeyGWB.OpenSubKey(RootSubKeyGWB.ToUpper());            
            string Value = "InstallDir";
            string subKeyPath = null;
           
            if (SubKeyGWB == null)
            {
                   MessageBox.Show("Error in opening Sub key in Registry");
            }
            else
            {              
                try
                {
                    subKeyPath = (string)SubKeyGWB.GetValue(Value.ToUpper());
                   

                }
                catch (Exception e)
                {
                    frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
                }              
               
            }
            if (subKeyPath != null)
            {

                // The debugger form is created once by reflection from its executable in the
                // install folder, through its parameterless constructor, and kept in
                // MiniMonInstance for later calls.
                if (MiniMonInstance == null)
                {
                    Assembly ass = Assembly.LoadFrom(subKeyPath + "MiniMonGUI.exe");
                    object[] constructorParams = { MiniMonPrjPath, frmMainMDI.instance.Size ,frmMainMDI.instance.Location };
                    MiniMonInstance = ass.CreateInstance("MiniMon.MMMainForm", false, BindingFlags.CreateInstance, null, null, null, null);
                    if (MiniMonInstance == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Could not create an instance of" +
                            " Image file handler.");
                        return;
                    }
                   
                    Type T = MiniMonInstance.GetType();
                    // StopDebugging is bound to the form's stopMMDebugging event by name, so the
                    // event's delegate must take no arguments, like StopDebugging. A missing event
                    // or a signature mismatch is caught and only written to the console.
                    EventInfo StopDebugEvent = T.GetEvent("stopMMDebugging");
                    try
                    {
                        Delegate d = Delegate.CreateDelegate(StopDebugEvent.EventHandlerType, this, "StopDebugging", true);
                        StopDebugEvent.AddEventHandler(MiniMonInstance, d);

                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message + "\n" + exc.StackTrace);

                    }


                }

                if (MiniMonInstance != null)
                {
                   
                    
                    // Each call opens the project in the debugger with the main window's size and
                    // position, then hides the main window and shows the debugger form;
                    // StopDebugging reverses this.
                    object[] commList = { MiniMonPrjPath, frmMainMDI.instance.Size,frmMainMDI.instance.Location };

                    Type T = MiniMonInstance.GetType();
                    MethodInfo OpenProjectMthdInfo = T.GetMethod("OpenProject");
                    OpenProjectMthdInfo.Invoke(MiniMonInstance, commList);
                    frmMainMDI.instance.Visible = false;
                    
                    ((System.Windows.Forms.Form)MiniMonInstance).Show();
                }
            }
        }

        /// <summary>
        /// This function is call back function that is called by MiniMonGUI when closing the form,
        /// this function sets the size and position of miniIDe and makes it visible
        /// </summary>
        private void StopDebugging()
        {
            ((Form)MiniMonInstance).Hide();

            // The main window takes over the debugger form's size and position, so it reappears
            // where the debugger was.
            frmMainMDI.instance.Height = ((Form)MiniMonInstance).Height;
            frmMainMDI.instance.Width = ((Form)MiniMonInstance).Width;
            frmMainMDI.instance.Top = ((Form)MiniMonInstance).Top;
            frmMainMDI.instance.Left = ((Form)MiniMonInstance).Left;

            frmMainMDI.instance.Visible = true;
        }
    }
}
