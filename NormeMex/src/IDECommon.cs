using System;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NormeMex
{
	/// <summary>
	/// This class handles all the common functionality that is required accross the whole software.
	/// </summary>
	public class IDECommon
	{
		#region enum

		#region NodeTypes
		/// <summary>
		///  MiniIDE Node types , including Workspace, Project, Directory & File
		/// </summary>
		public enum NodeTypes
		{
			/// <summary>
			/// Declaration order fixes the values 0 to 3 shown beside them.
			/// </summary>
			WorkSpaceNode,				// 0
			ProjectNode,				// 1
			DirectoryNode,				// 2
			FileNode,					// 3
			/// <summary>
			/// The tree's root node is the workspace node.
			/// </summary>
			RootNode = WorkSpaceNode
		}
		#endregion

		#region TreeNodeImage
		/// <summary>
		/// Project node marks passed to frmTreeView.AddProjectNode: 0 shows it as the active one.
		/// </summary>
		public enum TreeNodeImage
		{
			ACTIVE_PRJ		= 0,
			IN_ACTIVE_PRJ	= 1
		}
		#endregion
	
		#region Settings
		/// <summary>
		/// Different Settings: Compiler or Target
		/// </summary>
		public enum Settings
		{
			CompilerSetting			= 0,   // Indicates compiler Settings
			TargetSetting			= 1    // Indicates Target Settings
		}

		#endregion
	
		#region FileModifiedCons
		/// <summary>
		/// These are Constants when asking the user to save the file, when the file is.
		/// not saved till now.
		/// </summary>
		public enum FileModifiedCons
		{
			Yes     = 0,    // Indicates that the need to save the file
			/// <summary>
			/// Values follow on from Yes: YesToAll 1, No 2, NoToAll 3.
			/// </summary>
			YesToAll,       // All the files should be saved.
			No,     // indicates the user didnt need to save the currently active file
			NoToAll // None of the files should be saved
		}

		#endregion

		#region FileGeneration
		/// <summary>
		/// These are Types of file to be generated
		/// </summary>
		public enum FileGeneration
		{                        
			MakeFileGeneration,       // Indicates that the need to generate make file
			DebugProjectFileGeneration // indicates the user to generate the debug file.
		}

		#endregion

		#endregion

		public bool calledFromOtherAppliation = false;

		/// <summary>
		/// One shared instance is created at type load and returned by Common.
		/// </summary>
		private static	IDECommon	common = new IDECommon();

		//	CONSTANTS
		#region Message caption for errors

		public	const	string	MessageCaption				= "Mini IDE";
		/// <summary>
		/// Tabs line up the value after each label.
		/// </summary>
		public  const   string  AboutMessage				= "Product\t:  MiniIDE\nVersion\t:  1.3\nCompany\t:  Pelrebex Technologies";
		#endregion Message caption for errors

		#region Target
		public	const	string	TargetDirectory				= "Target";
		#endregion
	
		#region Compiler
		public	const	string	CompilerDirectory			= "Compiler";
	
		#endregion
	
		#region Directory Constants

		/// <summary>
		/// Which tells the nunber of folders in the project
		/// </summary>
		public const short DirectoryCount					= 3;    
	
		/// <summary>
		/// Folder Name
		/// </summary>
		public const string DirectoryHeader					= "Header Files";   

		/// <summary>
		/// Folder Name
		/// </summary>
		public const string DirectorySource					= "Source Files";   

		/// <summary>
		/// Folder Name
		/// </summary>
		public const string DirectoryResource				= "Resource Files";  

		#endregion

		#region Xml Nodes
	
		#region Project File Nodes
		public	const	string ProjDir						= "ProjDir";
		public	const 	string ProgDir						= "ProgramFiles";
		public	const 	string CompInstalPath				= "CompInstalPath";
		public	const	string TargetType					= "TargetType";
		public	const	string LoopElement					= "Loop";
		public	const	string MakeDefElement				= "MakeDef";
		public	const	string PrintElement					= "Print";
		public	const	string MakeFile						= "makefile";

		public	const	string SourceFiles					= "SourceFiles";
		public	const	string SrcFileNames					= "SrcFileNames";

		public	const	string Vertical						= "Vertical";
		public	const	string Horizontal					= "Horizontal";
	
		#endregion Project File Nodes

		#region Compiler Node

		public	const	string XmlCompilerFileRootNode		= "Compilerdef";

		#endregion

		#region Target Node

		public	const	string XmlTargetRootNode			= "Target";

		#endregion

		#region Group Node
		public	const	string XmlGroupNode					= "Group";
		#endregion

		#region File Exttension

		/// <summary>
		/// Target files use the same extension, so the extension alone does not tell the two kinds
		/// apart.
		/// </summary>
		public const	string CompilerFileExtension		= ".xml";
	
		#endregion

		#region Target File Extension

		public	const	string  TargetFileExtension			= ".xml";
	
		#endregion

		#region Project File extension

		public const	string  ProjectFileExtension		= ".dpr";
	
		#endregion
		
		#region Variables Element
		public	const	string VariablesElement				= "Variables";
		#endregion
		
		
		#region  Attributes
		public	const	string NameAttribute				= "Name";
		public	const	string TextAttribute				= "Text";
		public	const	string DefaultAttribute				= "Default";
		#endregion Attributes

		#region Options Element
		
		public	const	string OptionsElement				= "Options";
		public	const	string OptionElement				= "Option";	

		#endregion Options Element

		#region Option Attributes
		public	const	string RangeAttribute				= "Range";
		public	const	string ValueAttribute				= "Value";
		public	const	string VisibleAttribute				= "Visible";
		public	const	string ContentAttribute				= "Content";
		public	const	string OptTagAttribute				= "OptTag";
		public	const	string ListSepAttribute				= "ListSep";
		public	const	string MinAttribute					= "Min";
		public	const	string MaxAttribute					= "Max";
		public	const	string FormatAttribute				= "Format";
		public	const	string FormatStrAttribute			= "FormatStr";
		public	const	string MesgSeperator				= "Seperator";
		#endregion

		#endregion Xml Nodes

		#region Other Characters

		public	const	string	MakeExe						= "make.exe";

		#endregion Other Characters

		#region Mini Mon Project & Debug Files

		public	const	string	MiniMonPrjFileExt			= ".mmprj";
		public	const	string	DebugPrjFile				= "_DEBUGPRJ.dbg";
		public	const	string	DebugInfo					= "DebugInfo";

		public	const	string	debugPrjFileRootNode		= "DebugInfo";
		public	const	string	debugPrjFileDefNode			= "PrjFiledef";

		public	const	string	CommandsNode				= "Commands";
		public	const	string	CommandNode					= "Command";
		public	const	string	DebugPrjRoot				= "MiniMonProject";

		public	const	string	ModifyAttribute				= "Modify";
		public	const	string	Yes							= "Yes";
		public	const	string	No							= "No";
		public	const	string	ProjectName					= "ProjectName";
		public	const	string	DebugPrjDir					= "DebugPrjDir";
		public	const	string	MakeMesgFormat				= "MsgFormat";
		

		public	const	string	HelpFile				= "HelpFile";
		public	const	string	HelpFiles				= "HelpFiles";
		
		public	const	string	Install							= "Install";
		public	const	string	StartUpElement					= "StartUpCode";
		public	const	string	DebugSupport					= "Supported";

		public	const	string	UrlAttribute					= "Url";
		public	const	string	RegPathAttribute				= "RegPath";
		public	const	string	PathAttribute					= "Path";


		#endregion Mini Mon Project & Debug Files

		#region Othr common constants
		public	const	string	VarValueSeperator				= "~";
		public	const	string	DotNetHexFormat					= "{X}";
		public	const	byte	TreeRootNode					= 0;

		//	PARAMETERS
		public	const	byte	NEW = 0;
		/// <summary>
		/// NEW and OPEN are the values IDEFileManager's constructor switches on. NEW shares 0 with
		/// OK, so the byte alone does not show which meaning is intended.
		/// </summary>
		public	const	byte	OPEN = 1;
		public	const	byte	CLOSE = 2;
		public	const	byte	OK = 0x03;
		public	const	byte	CANCEL = 0x04;
		#endregion Othr common constants
	
		#region property declarations
	
		public FileGeneration fileGeneration;
		#endregion property declarations
		public static IDECommon Common
		{
			get{
				return common;
			}
		}

		//Win32API to convert from long file name to shor filename
		[DllImport("kernel32.dll")]
		private static extern uint GetShortPathName(string lpszLongPath,
			[Out] StringBuilder lpszShortPath,
			uint cchBuffer);

		[DllImport("kernel32.dll")]
		private static extern uint GetLongPathName(string lpszLongPath,
			[Out] StringBuilder lpszShortPath,
			uint cchBuffer);

		#region Constructor and Destructor

		public IDECommon()
		{
		} // constructor

		#endregion

		#region GetFileNameAndPath
		/// <summary>
		/// This method gets the name of the file from path.
		/// </summary>
		/// <param name="ParamFileNameAndPath">File path as input parameter</param>
		/// <param name="ParamFileName">File name as output parameter</param>
		public void GetFileNameAndPath(String ParamFileNameAndPath, out String ParamFileName, bool paramWithExt)
		{
			// Keeps only the last piece after a '\' or '/'. Example: "C:\proj\main.c" gives
			// "main.c", or "main" when paramWithExt is false. A trailing separator yields "".
			char[] charArray = new char[2] {'\\', '/'};
			int cnt = 0;

			ParamFileName = "";
			foreach (String name in ParamFileNameAndPath.Split ( charArray ))
			{
				ParamFileName = name;
				cnt++;
			}

			if (paramWithExt == false)
			{
				ParamFileName = Path.GetFileNameWithoutExtension(ParamFileName);
			}
		}
		#endregion

		#region getFilePath
		/// <summary>
		/// Returns the file path from the complete path including the file name
		/// </summary>
		/// <param name="ParamFileNameAndPath">Path with file name as input parameter</param>
		/// <returns>Path as return parameter</returns>
		public string getFilePath(string ParamFileNameAndPath)
		{
			// Keeps all up to the last separator, '\' or '/'. Example: "C:\proj\main.c" gives
			// "C:\proj\". Input with no separator gives "".
			// Off Windows the result uses the system's separator, as the shell commands and the
			// makefile need.
			int last = ParamFileNameAndPath.LastIndexOfAny(new char[] {'\\', '/'});
			string filePath = ParamFileNameAndPath.Substring(0, last + 1);
			return IsWindows ? filePath : filePath.Replace('\\', Path.DirectorySeparatorChar);
		}
		
		#endregion getFilePath
	
		#region CompilerName
		/// <summary>
		/// Returnes the Active Compiler Name
		/// </summary>
		public string ActPrCompilerName
		{
			get
			{
				return IDEWorkSpace.SingleInstance.ProjectInstance(IDEWorkSpace.SingleInstance.ActiveProjectIndex).CompilerName;
			}
		}
		#endregion CompilerName
	
		#region TargetName
		/// <summary>
		/// Returnes the Active Target Name
		/// </summary>
		public string CurPrTargetName
		{
			get
			{
				return  IDEWorkSpace.SingleInstance.ProjectInstance(IDEWorkSpace.SingleInstance.ActiveProjectIndex).TargetName;
			}
		}
		#endregion TargetName

		#region ActiveProject
		/// <summary>
		/// Returnes the Active Project
		/// </summary>
		public IDEProject ActiveProject
		{
			get
			{
				return IDEWorkSpace.SingleInstance.ProjectInstance(IDEWorkSpace.SingleInstance.ActiveProjectIndex);
			}
		}
		#endregion ActiveProject
	
		#region HasAttribute
		/// <summary>
		/// Checks wether an Attribute exists for a given Node
		/// </summary>
		/// <param name="ParamNode">Node</param>
		/// <param name="ParamAttribute">Attibute</param>
		/// <returns>True or False</returns>
		public bool AttributeExists(XmlNode ParamNode, string ParamAttribute)
		{
			// Names are compared exactly and case-sensitively. ParamNode must be an element, since
			// Attributes is null for other node types.
			for (int i = 0; i < ParamNode.Attributes.Count; i++)
			{
				if (ParamNode.Attributes[i].Name == ParamAttribute)
				{
					return true;
				}
			}
			return false;
		}
		#endregion HasAttribute

		#region To snort and long file name
		/// <summary>
		/// In 8.3 dos convention.
		/// </summary>
		/// <param name="longName"></param>
		/// <returns></returns>
		public  string ToShortPathName(string longName)
		{

			// GetShortPathName needs an existing path. If the call fails or the result does not
			// fit in 256 characters, nothing is written and an empty string is returned.
			// Other systems have no 8.3 names (nor kernel32): the path stays as it is.
			if (!IsWindows)
				return longName;
			StringBuilder sb = new StringBuilder (256);
			uint bufferSize = (uint)(sb.Capacity);
			IDECommon.GetShortPathName(longName,sb,bufferSize);
			return sb.ToString ();

		}

		public string ToLongPathName(string longName)
		{

			// Same 256-character limit and empty result on failure as ToShortPathName.
			StringBuilder sb = new StringBuilder (256);
			uint bufferSize = (uint)(sb.Capacity);
			IDECommon.GetLongPathName(longName,sb,bufferSize);
			return sb.ToString ();
		}


		#endregion To snort and long file name

		#region Registry

		public string GetValFromRegistry(string paraKey)
		{
			RegistryKey RegHKLM = Registry.LocalMachine;
			RegistryKey MyReg = RegHKLM.OpenSubKey(paraKey.ToUpper());
			// Registry value names are case-insensitive, so upper-casing the name still reads the
			// value.
			string val = "InstallDir";
			// A missing key gives an empty string.
			if(MyReg==null) 
				return string.Empty;

			try
			{
				// A missing value comes back as null. A value that is not a string fails the cast
				// and is logged, then an empty string is returned.
				return (string)MyReg.GetValue(val.ToUpper());
			}
			catch(Exception ex)
			{
				frmMainMDI.instance.compilerLog.LogMessage(ex.Message, true);
				return string.Empty;
			}
		}
		#endregion Registry

		#region Misc
		public string AppPath()
		{
			// CodeBase is a file URI ("file:///C:/x/MiniIDE.exe", "file:///opt/x/MiniIDE.exe"):
			// its local path's folder.
			return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
		}

		public bool IsWindows
		{
			get { return Path.DirectorySeparatorChar == '\\'; }
		}

		/// <summary>
		/// The build and debug commands are written for cmd (COMSPEC "/c command", .bat files).
		/// Elsewhere this runs the same command through /bin/sh: backslash paths become slash
		/// paths, and a .bat file is turned into a shell script first (Path = a;b sets PATH=a:b).
		/// </summary>
		public void ToShell(ProcessStartInfo paraStartInfo)
		{
			if (IsWindows)
				return;
			string command = paraStartInfo.Arguments.Substring(3).Trim().Replace('\\', '/');
			paraStartInfo.FileName = "/bin/sh";
			if (command.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
			{
				string[] lines = File.ReadAllLines(command);
				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i].Replace('\\', '/');
					if (line.StartsWith("Path =", StringComparison.OrdinalIgnoreCase))
						line = "PATH=\"" + line.Substring(6).Trim().Replace(';', ':') + "\"";
					else if (line.StartsWith("Echo ", StringComparison.OrdinalIgnoreCase))
						line = "echo " + line.Substring(5);
					lines[i] = line;
				}
				File.WriteAllLines(command, lines);
				paraStartInfo.Arguments = "\"" + command + "\"";
			}
			else
			{
				paraStartInfo.Arguments = "-c \"" + command.Replace("\"", "\\\"") + "\"";
			}
		}
		#endregion Misc
	} // class
} // namespace
