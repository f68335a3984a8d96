using System;
using System.IO;	
using Microsoft.Win32;	// For Registry API
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;	// For Deserialzing configuration(xml) file to a Class
using System.Runtime.CompilerServices;

using MotorControlPanel.IControlBase.Programmer;	// IProgram Interface (IProgram, Reset, Init, Result, Progress)
using MEMTOOLSERVERLib;
using MotorControlPanel.IControlBase;

namespace MemProgram4
{
	#region Represents An Encapsulation/Deserialization Class of Programmer Instance
	/// <summary>
	/// Encapsulates the programmer( UDEMemtool )'s XML Configuration File into a Class
	/// Special Thanks To .Net XML Serialization Feature that Makes it possible to Deserailize an XMLFile into a Class
	/// </summary>
	[XmlRoot("MemoryProgram")]
	public class MemToolData
	{		
		///<summary>
		///The Name of the Program
		///</summary>
		[XmlElement("Name")]
		public string Name = string.Empty;
		///<summary>
		///Version of the program, significant for checking whether it has already been registered
		///</summary>
		[XmlElement("Version")]
		public string Version;
		///<summary>
		///Pattern check in the program path
		///</summary>
		[XmlElement("Pattern")]
		public string Pattern;
		///<summary>
		///Used to reference the registry key
		///</summary>
		[XmlElement("RegistryKey")]
		public string RegistryKey;
		///<summary>
		///Registration components
		///</summary>
		[XmlElement("Registration")]
		public Registration Components;
		///<summary>
		///Targets suppoted by this programmer
		///</summary>
		[XmlElement("SupportedTargets")]
		public Targets SupportedTargets;

        public MemToolData() { }
	}
	/// <summary>
	/// A Class Encapsulation of Registration Element In UDEMemtool's configuration file
	/// </summary>
	public class Registration
	{
		[XmlElement("Component")]
		public Component[] regComponents;

        public Registration() { }
	}
	/// <summary>
	/// A Class Encapsulation of SupportedTargets Element In UDEMemtool's configuration file
	/// </summary>
	public class Targets
	{
		[XmlElement("Target")]
		public Component[] targets;

        public Targets() { }
	}
	/// <summary>
	/// A Class Encapsulation of Component Element In UDEMemtool's configuration file
	/// </summary>
	public class Component
	{		
		[XmlAttribute("Name")]
		public string Name = string.Empty;
		[XmlAttribute("Path")]
		public string Path = string.Empty;

        public Component() { }
	}
	#endregion
	/// <summary>
	/// A Download Method Implementation for UDE Memtool
	/// </summary>
	public class MemToolClass : IProgram
	{
		#region Private Variables
		// The Deserialized (from an XML File) Memtool Instance
		private MemToolData memToolData;	
		// The Currently Selected Target Name
		private string selectedTgtName;
		// Configuration File Path
		private string configurationFilePath;
		// Events for Download Application
		private Reset DownloadResetEvent;
		private Init DownloadInitEvent;
		private Result DownloadResultEvent;
		private Progress DownloadProgressEvent;		
		private bool ToolRegistered = false;
		#endregion
		#region Constructor
		public MemToolClass() {}
		#endregion

		#region Deserialize A Given Config(XML) File To AN Instance Of UDE Memtool
		/// <summary>
		/// Create An Instance of UDE Memtools by deserializing given config file in $config$
		/// </summary>
		/// <param name="configuration"></param>
		/// <returns></returns>
		public bool LoadConfiguration(string configuration)
		{
			configurationFilePath = configuration;

            XmlSerializer reader = null;
            XmlTextReader fileReader = null;
			try
			{	
				//Deserialize(XML) To Class([Serializable()])
				reader = new XmlSerializer(typeof(MemToolData));
                fileReader = new XmlTextReader(configuration);
                // The reader is closed here and again in the finally block; closing twice has no
                // effect. Any parse or file error leaves memToolData at its previous value and
                // returns false.
                memToolData = (MemToolData)reader.Deserialize(fileReader);
                fileReader.Close();
			}
			catch
			{
				return false;
			}
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                }
            }
			return true;
		}
		#endregion

		#region Event Dispatcher Handlers
		/// <summary>
		/// These dispatchers skip the call when there are no subscribers, and the events are raised
		/// on the thread that calls Download.
		/// </summary>
		private void ProgressHandler( int progress)
		{
			if (DownloadProgressEvent != null)
			{
				DownloadProgressEvent( progress);
			}
		}
		private void ResultHandler( bool success)
		{
			if (DownloadResultEvent != null)
			{
				DownloadResultEvent( success);
			}
		}
		private void ResetHandler()
		{
			if (DownloadResetEvent != null)
			{
				DownloadResetEvent();
			}
		}
		private void InitHandler()
		{
			if (DownloadInitEvent != null)
			{
				DownloadInitEvent();
			}
		}
		#endregion

		/// <summary>
		/// Implementing the DownloadReset Event
		/// </summary>
		public event Reset DownloadReset
		{
			// Synchronized accessors lock on the instance so that concurrent subscribe and
			// unsubscribe calls do not lose delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				DownloadResetEvent = ( Reset)Delegate.Combine( DownloadResetEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DownloadResetEvent = ( Reset)Delegate.Remove( DownloadResetEvent, value);
			}
		}
		
		/// <summary>
		/// Implementing the DownloadInit Event
		/// </summary>
		public event Init DownloadInit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				DownloadInitEvent = (Init)Delegate.Combine( DownloadInitEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				DownloadInitEvent = (Init)Delegate.Remove( DownloadInitEvent, value);
			}
		}
		/// <summary>
		/// Implementing the DownloadResult Event
		/// </summary>
		public event Result DownloadResult
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				DownloadResultEvent = (Result)Delegate.Combine( DownloadResultEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				DownloadResultEvent = (Result)Delegate.Remove( DownloadResultEvent, value);
			}
		}
		
		/// <summary>
		/// Implementing the DownloadProgress Event - Which will inform current download progress (0-100%)
		/// </summary>
		public event Progress DownloadProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DownloadProgressEvent = (Progress)Delegate.Combine( DownloadProgressEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DownloadProgressEvent = (Progress)Delegate.Remove( DownloadProgressEvent, value);
			}
		}
		
		#region Formulate Absolute Target File Path
		/// <summary>
		/// Set the target file depending upon the targetvariant selected
		/// </summary>
		/// <param name="selectedTgtName"></param>
		/// <returns>Selected Target File Path</returns>
		/// -----------------------------------------------------------------------
		private string GetSelTargetFile(string selectedTgtName)
		{
			string t = GetTargetFilePath(selectedTgtName);
			// The Files Are Located In the same folder
			Utility.FormAbsolutePath( this.configurationFilePath, ref t, true); 
			return t;
		}
		#endregion
		/// <summary>
		/// Implementing The Download Method In The IProgram Interface
		/// </summary>
		/// <param name="hexCode">The Hex Image File</param>
		/// <param name="comPort">Com Port</param>
		/// <param name="baudRate">Baud Rate</param>
		/// <param name="selectedTgtName">The Selected Target Name</param>
		public void Download( string hexCode, string comPort, uint baudRate , string selectedTgtName)
		{
			// Reset And Intialization Handler
			this.InitHandler();
			this.selectedTgtName = selectedTgtName;
			// The target path comes from the configuration and is resolved against the
			// configuration file's folder; an unknown target name gives a null path, which
			// FormAbsolutePath receives unchecked.
			string selTargetFile = GetSelTargetFile( this.selectedTgtName);
			try
			{
				// Register Programs
				if (!IsProgrammerInstalled() && (!ToolRegistered))
				{
					ToolRegistered = RegisterProgrammer();
				}
				// Change The Port And Other Polarity
				ChangePort( selTargetFile, comPort, baudRate);
			}
			catch(Exception)
			{
				// Dispatch Reset Event
				this.ResetHandler();
				// Any failure in registration or port setup is replaced by this generic message,
				// and the result event is not raised on this path, only the reset event.
				throw new Exception("Error occoured");
			}
			UDEMemtool memTool = null;
			try
			{
				// The Target File
				// The server is the managed stand-in (stubs/MemToolServer): no COM on Mono.
				memTool = new MemToolServer.Memtool();
				try 
				{
					// Init With The Target Configuration File
					memTool.Init( selTargetFile);
				}
				catch(Exception)
				{
					throw new Exception( "Download to Target Failed!\t\n - Can not Initialize Target prior to Connection.");
				}
				// Progress Intimation
				ProgressHandler( 10);
				// Open A Flash Module
				try 
				{
					memTool.ConnectTarget();
				}
				catch(Exception)
				{
					throw new Exception( "Connection can not be established\t" + Environment.NewLine + " Please check:" + 
						Environment.NewLine + " - Target power supply." +
						Environment.NewLine + " - RS232 connection to target." +
						Environment.NewLine + " - Target Bootstrap-Mode." +
						Environment.NewLine + " - Target reseted once." +
						Environment.NewLine + " - Target Interface/Port setup.");
				}
				// Progress Intimation
				ProgressHandler( 15);
				UDEFlashMod flashMod = null;
				object sFlashMod = 0;
				int numOfSectors;
				// Flash module index 0 is passed as a boxed object, as the COM interface expects a
				// variant.
				flashMod = memTool.GetFlashMod(sFlashMod);
				numOfSectors = flashMod.NumOfSectors;
				// Erase Sectors
				try 
				{
					// Every sector is erased before the image is loaded, so the whole flash is
					// cleared even when the image covers only part of it.
					for ( int i = 0; i < numOfSectors; i++)
					{
						flashMod.EraseSector(i);
					}		
				}
				catch(Exception)
				{
					throw new Exception("Erasing Flash Sectors Failed!\t\n - Target not responding.");
				}
				// Progress Intimation
				ProgressHandler( 35);
				// Open The File In UDE
				try
				{
					memTool.OpenFile( hexCode, 0, 0);	
				}
				catch(Exception)
				{
					throw new Exception( "Unable to open hex file to be downloaded!\t\n - File not found.");
				}
				// Selecting All The File Sections for Downloading
				memTool.SelectAllFileSections();
				// Add Sections To The Flash Module
				memTool.AddFileSections(1);
				// Progress Intimation
				ProgressHandler( 55);
				// Programming
				try
				{				
					flashMod.ProgramSections();
				}
				catch(Exception)
				{
					throw new Exception( "Download to Target Failed!\t\n - Target not responding");
				}
				//Clean Up
				flashMod = null;
				ProgressHandler( 95);
				memTool.DisconnectTarget();
				memTool.Cleanup();
				memTool = null;
				// The 98 and 100 steps are sent back to back so that listeners always see
				// completion at 100.
				ProgressHandler( 98);
				ProgressHandler( 100);				
				ResultHandler( true);
			}
			catch (Exception e)
			{
				// Dispatch failure
				ResultHandler( false);
				// Rethrowing with "throw e" resets the stack trace to this line; the wrapped
				// messages above are what callers display.
				throw e;
			}
			finally
			{
				// Always do Necessary Cleanup
				if (memTool != null)
				{	
					memTool.DisconnectTarget();
					memTool.Cleanup();					
				}
				// Dispatch Reset Event
				this.ResetHandler();
			}
		}
		
		#region Register the Mandatory Components
		/// <summary>
		/// Register Mandatory Components
		/// </summary>
		/// <returns></returns>
		private bool RegisterProgrammer()
		{
			// Throws when the configuration has no Registration element; a Registration element
			// without Component entries registers nothing and reports success.
			Component[] components = memToolData.Components.regComponents;
			bool ret = true;
			// As All the Files Exist in the Same folder that contains the configuration file mentioned in $memconfig$
			foreach ( Component reg in components)
			{
				if (ret == false)
				{
					break;
				}
				try
				{
					Process p = new Process();					
					string path = reg.Path;
					Utility.FormAbsolutePath( this.configurationFilePath, ref path, true);
                    // The path is quoted so that a folder with spaces still launches; the working
                    // directory is set to the installer's own folder. "/s" is passed to every
                    // component.
                    p.StartInfo.FileName  = "\"" + path + "\"";
					p.StartInfo.CreateNoWindow = true;
					FileInfo fileInfo = new FileInfo( path);
					p.StartInfo.WorkingDirectory = fileInfo.Directory.FullName;
					p.StartInfo.Arguments = "/s";
					p.Start();
					p.WaitForExit();
					// A nonzero exit code marks this component as failed, and the loop then stops
					// before the next component. A missing file makes Start throw and has the same
					// effect.
					if ((p.HasExited == true) && (p.ExitCode != 0))
					{
						throw new Exception();
					}
				}
				catch
				{
					ret = false;
				}
			}
			return ret;
		}
		#endregion

		#region Check the Registry for the Availability of Memory Programmer
		/// <summary>
		/// Check For Installtion
		/// </summary>
		/// <returns></returns>
		private bool IsProgrammerInstalled()
		{
			bool ret = false;
            // The Primary Key
			RegistryKey pk = Registry.LocalMachine;
            // The Sub Key
			RegistryKey sKey = pk.OpenSubKey( this.memToolData.RegistryKey.ToUpper());
            // Check If SubKey Exists
			if (sKey == null)
				return false;
            // Get All The Sub Key Names
			string[] subKeyNames = sKey.GetSubKeyNames();
            // Check If SubKeyNames Are Present
			if ((subKeyNames == null)
				|| (subKeyNames.Length == 0))
			{
				return false;
			}
            // Check If Versions Match
			if (subKeyNames[0].IndexOf(this.memToolData.Version) != -1)
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		#endregion
		
		#region Fetch The Targets Supported by the programmer
		/// <summary>
		/// Fetch All The Available Targets
		/// </summary>
		/// <returns></returns>
		public string[] GetSupportedTargets()
		{
			// Throws when no SupportedTargets element was loaded; entries without a Name yield
			// empty strings.
			Component[] components = memToolData.SupportedTargets.targets;
			string[] supportedTargets = new string[components.Length];
			int i = 0;
			// Fetch Supported Target Names
			foreach ( Component target in components)
			{
				supportedTargets[i++] = target.Name;
			}
			return supportedTargets;
		}
		#endregion
		
		#region Selecting a particular target from the list of supported targets
		/// <summary>
		/// Selects Particular Target From Supported List
		/// </summary>
		/// <param name="tagretName"></param>
		/// <returns></returns>
		public bool SelectTarget(string tagretName)
		{
			// Save The Selected Target
			selectedTgtName = tagretName;
			return true;
		}
		#endregion
		
		#region Fetch Target File Path from the Target Name
		/// <summary>
		/// Fetches Target File Path From Target Name - that can be fed into UDE for Intialization.
		/// </summary>
		/// <param name="targetName"></param>
		/// <returns></returns>
		private string GetTargetFilePath(string targetName)
		{
			Component[] components = memToolData.SupportedTargets.targets;
			// Fetching the Target File Path
			foreach ( Component target in components)
			{
				// Target names are matched case-insensitively and the first match wins when names
				// repeat.
				if (String.Compare( target.Name, targetName, true) == 0)
				{
					return target.Path;
				}
			}
			return null;
		}
		#endregion

		#region Change the Port Number in Selected Target File
		/// <summary>
		/// Changing the Port Number in the Selected Configuration File
		/// </summary>
		/// <param name="targetName"></param>
		/// <param name="portNum"></param>
		/// <param name="baudRate"></param>
		private void ChangePort(string targetName, string portNum, uint baudRate)
		{
            StreamReader reader = null;
            StreamWriter writer = null;            
			try
			{
				// Remove the "COM" string from the complete port number
				string port = portNum.Replace("COM", string.Empty);
				// UDE Specific Port Number Strings
				string portPattern = "PortNum=";
				string baudPattern = "BaudRate=";
				// Regular Expression Literals
				string preExpr, expr ;
				
				// The Selected Target File contents
                string fileContents = null;                
                // Read A Target File From Configuration File
				reader = new StreamReader( targetName);
				fileContents = reader.ReadToEnd();
                reader.Close();
				// "$baudPattern$$baudRate$$\n\r$$portPattern$$port$"
				preExpr = Environment.NewLine + baudPattern + baudRate.ToString() + Environment.NewLine + portPattern + port;
                // The pattern requires the "BaudRate=" line to be directly followed by the
                // "PortNum=" line, each preceded by a newline; if the target file orders them
                // otherwise or uses other line endings, no match is found and the file is left
                // unchanged without error. For example, with "COM3" and 115200 the block is
                // rewritten to "BaudRate=115200" then "PortNum=3".
                expr = Environment.NewLine + baudPattern + "[0-9]*" + Environment.NewLine + portPattern + "[0-9]*";
                
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match( fileContents, expr);
				// If Match is Found
				if (match.Success)
				{
					string value = match.Value;
					// If Not Equal, Change
					if (value.CompareTo(preExpr) != 0)
					{
						// Only the first matching block is replaced, and the file is rewritten
						// only when its text differs, so repeated downloads with the same port and
						// baud rate leave the file untouched.
						fileContents = fileContents.Remove( match.Index, match.Length);
						fileContents = fileContents.Insert( match.Index, preExpr);
						writer = new StreamWriter(targetName);
						writer.Write(fileContents);
						writer.Close();
					}
				}
			}
			catch (Exception e)
			{
				// Closing here is repeated by the finally block; both paths tolerate a reader or
				// writer that is already closed.
				if (reader != null)
				{
					reader.Close();
				}
				if (writer != null)
				{
					writer.Close();
				}
				throw e;
			}
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (writer != null)
                {
                    writer.Close();
                }
            }
		}
		#endregion

	}
}
