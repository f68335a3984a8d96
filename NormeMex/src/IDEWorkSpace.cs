/*
 * Holds a workspace as an ordered list of projects with an active index and a current index, loads
 * and saves it as an XML file of Project elements, and runs a solution build. BuildSolution writes
 * a batch file that runs make for each buildable project. It starts that batch through the command
 * interpreter and waits for the error log to appear, then hands the log stream to the main form's
 * timer. On each tick, formTimer_Tick copies new log lines into the compiler log until the process
 * exits, then restores the build controls. projectCount is updated by the add, remove and close
 * methods, and several loops are bounded by it rather than by the list.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;


namespace NormeMex
{
	public class IDEWorkSpace
	{
		#region Data Members
		//XML nodes and attribute Names
		public const string ProjectNode = "Project";
		public const string ProjectNameAttribute = "Name";
		public const string ProjectPathAttribute = "Path";
		public const string ActivePrj = "ActivePrj";
		public const string WorkSpaceNode = "WorkSpace";

		//Members
		private string workSpaceName = string.Empty;
		private string workSpacePath = string.Empty;
		private short projectCount=0;
		/// <summary>
		/// Each Add method sets this to the new project's index; RemoveProject deletes the entry at
		/// this index.
		/// </summary>
		private short currentProjectIndex = 0;
		/// <summary>
		/// The index ActiveProject reads; BuildSolution moves it through every project during a
		/// build and then restores it.
		/// </summary>
		private short activeProjectIndex = 0;
		public long filePos=0;
		/// <summary>
		/// Set by BuildSolution, then polled and closed by formTimer_Tick.
		/// </summary>
		public Process makeProcess = null;
		/// <summary>
		/// Set true as soon as one project is queued in the batch, and reset when the process exits
		/// or the build fails.
		/// </summary>
		public bool makeProcessing = false;
		#endregion

		#region Properties
		public short ProjectCount
		{
			get {return projectCount;}
		}
		public string WorkSpacePath
		{
			get {return workSpacePath;}
		}
		public string WorkSpaceName
		{
			get {return workSpaceName;}
		}
		public short ActiveProjectIndex
		{	
			set {activeProjectIndex = value;}
			get {return activeProjectIndex;}
		}
		public short CurrentProjectIndex
		{
			set {currentProjectIndex = value;}
			get {return currentProjectIndex;}
		}
		public IDEProject ActiveProject
		{
			// With no projects, the ArrayList indexer throws ArgumentOutOfRangeException.
			get {return (IDEProject)projects[ActiveProjectIndex];}
		}
		
		public IDEProject ProjectInstance(short paramProjectIndex)
		{
			return (IDEProject)projects[paramProjectIndex];
		}

		public static IDEWorkSpace SingleInstance
		{ 
			get 
			{
				return instance;
			}
		}
		#endregion


		private ArrayList projects = new ArrayList();

		/// <summary>
		/// OpenExistingWorkSpace and SaveWorkSpace read the project count and active index through
		/// SingleInstance, so they use this object's state.
		/// </summary>
		private static IDEWorkSpace instance = new IDEWorkSpace();
		#region Functions
		public IDEWorkSpace()
		{
		}
		public void AddNewProject(string ParamPrjName, string ParamFilePath, string ParamCompilerName, string ParamDeviceName)
		{
			// The new index is the count before the increment, e.g. with two projects the new one
			// gets index 2 and becomes current.
			currentProjectIndex = projectCount;
			projectCount++;

			IDEProject prjInstance = new IDEProject(ParamPrjName, ParamFilePath, ParamCompilerName, ParamDeviceName);
			projects.Add(prjInstance);
		}
		public void AddExistingProject(string ParamFileName, string ParamFilePath, string paramprojActive)
		{
			currentProjectIndex = projectCount;
			projectCount++;

			IDEProject prjInstance = new IDEProject(ParamFileName, ParamFilePath, paramprojActive);
			projects.Add(prjInstance);
		}
        public void AddDptProject(string paramFileName, string ParamFilePath, string paraCompiler, string paraDevice,ArrayList paraFilesList)
        {
            currentProjectIndex = projectCount;
            projectCount++;
           
            IDEProject prjInstance = new IDEProject(paramFileName, ParamFilePath, paraCompiler,paraDevice,paraFilesList);
            projects.Add(prjInstance);
        }

		/// <summary>
		/// Removes the project at CurrentProjectIndex, so that index must be set to a valid entry
		/// before calling. Example: with three projects, removing index 1 while index 1 is active
		/// resets the active index to 0; removing index 1 while index 2 is active steps it back
		/// to 1, since every later entry shifts down by one.
		/// </summary>
		public void RemoveProject()
		{
			// An active project after the removed one moves down one place with it.
			projectCount--;
			projects.RemoveAt(currentProjectIndex);
			if (ActiveProjectIndex == currentProjectIndex)
			{
				// Removing the active project falls back to index 0; if no projects remain, that
				// index refers to nothing until one is added.
				ActiveProjectIndex = 0;
			}
			else if (ActiveProjectIndex > currentProjectIndex)
			{
				ActiveProjectIndex--;
			}
		}
		public void NewWorkSpace(string ParamWorkSpaceName, string ParamWorkSpacePath)
		{
			// Only a workspace that already has a path is saved and closed first; otherwise the
			// name and path are simply replaced and the count restarts at zero.
			if (workSpacePath != string.Empty)
			{
				SaveWorkSpace();
				CloseWorkSpace();
			}

			workSpaceName = ParamWorkSpaceName;
			workSpacePath = ParamWorkSpacePath;
			projectCount = 0;
		}
		public void OpenExistingWorkSpace(string ParamWorkSpaceName, string ParamWorkSpacePath)
		{
			// Unlike NewWorkSpace, an open workspace is closed here without being saved.
			if (workSpacePath != string.Empty)
			{
				CloseWorkSpace();
			}
			string projname = string.Empty;
			string projpath = string.Empty;
			string projActive = string.Empty;

			workSpaceName = ParamWorkSpaceName;
			workSpacePath = ParamWorkSpacePath;
			try
			{
				// Load the XML
				XmlTextReader reader = new XmlTextReader(ParamWorkSpacePath);
				reader.XmlResolver = null;

				// Loop through the nodes parsing for a node named Project
				while (reader.Read())
				{
					// The name matches both the start and end tags of Project; on the end tag
					// MoveToNextAttribute finds nothing, the node stays an EndElement and every
					// branch below is skipped.
					if (reader.Name == ProjectNode)
					{
						// Each attribute is read by position and kept only if its name matches, so
						// a missing or reordered attribute leaves the value from the previous
						// Project element in place.
						reader.MoveToNextAttribute();//ProjectNameAttribute
						if ((reader.Name == ProjectNameAttribute) && (reader.NodeType != XmlNodeType.EndElement))
						{
							projname = reader.Value;
						}
						reader.MoveToNextAttribute();//ProjectPathAttribute
						if ((reader.Name == ProjectPathAttribute) && (reader.NodeType != XmlNodeType.EndElement))
						{
							projpath = reader.Value;
						}	
						reader.MoveToNextAttribute();//ActivePrj
						if ((reader.Name == ActivePrj) && (reader.NodeType != XmlNodeType.EndElement))
						{
							projActive = reader.Value;
						}										
						if (reader.NodeType != XmlNodeType.EndElement)
						{
							//to check whether .wsm file has directory path and projpath does not have it.
							//Then add the .wsm path to projpath
							if ((projpath.IndexOf(IDECommon.Common.getFilePath(workSpacePath)) == -1) && !Path.IsPathRooted(projpath))
							{
								projpath = IDECommon.Common.getFilePath(workSpacePath) + projpath;
							}
							if(File.Exists(projpath))
							{
								// While SingleInstance has no projects, the first one loaded is
								// passed "Yes" whatever its ActivePrj attribute says; later ones
								// pass their own attribute value.
								if(SingleInstance.ProjectCount <= 0)
								{
								  AddExistingProject(projname, projpath , "Yes");
								}
								else
								{
									AddExistingProject(projname, projpath , projActive);  
								}
							}
							else
							{
								// A missing project file is reported and skipped, and the
								// remaining Project elements are still loaded.
								MessageBox.Show("MiniIDE project file for " + projname +  " not found in the specified path","Project file not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}
				}
				reader.Close();
			}
			catch (Exception excepobj)
			{
                // Any failure, such as malformed XML, ends loading; projects added before it stay
                // in the list.
                frmMainMDI.instance.compilerLog.LogMessage(excepobj.Message, true);
			}
		}
		public void SaveWorkSpace()
		{
			try
			{
				IDEProject projInstance;
				// Overwrites the workspace file; a null encoding makes XmlTextWriter write UTF-8.
				XmlTextWriter XmlWSReader = new XmlTextWriter(workSpacePath, null);
				XmlWSReader.Formatting = Formatting.Indented;
			
				//This is to write a start document-----START-------------------
				XmlWSReader.WriteStartDocument();
				XmlWSReader.WriteStartElement(WorkSpaceNode);
				for (short Count=0; Count < projectCount; Count++)
				{
					projInstance = (IDEProject)projects[Count];

					XmlWSReader.WriteStartElement(ProjectNode);				
					XmlWSReader.WriteAttributeString(ProjectNameAttribute,projInstance.ProjectName); 			
					// The path is stored relative by removing the workspace directory text
					// wherever it occurs; OpenExistingWorkSpace adds it back on load.
					XmlWSReader.WriteAttributeString(ProjectPathAttribute,(projInstance.ProjectPath.Replace(IDECommon.Common.getFilePath(workSpacePath),"")));	

					// Only the project at the active index is written with "Yes"; all others get
					// "No".
					if(SingleInstance.ActiveProjectIndex == Count)
					{
						XmlWSReader.WriteAttributeString(ActivePrj,"Yes");
					}
					else
					{
						XmlWSReader.WriteAttributeString(ActivePrj,"No");
					}
					XmlWSReader.WriteEndElement();

				}
				XmlWSReader.WriteEndElement();
				XmlWSReader.WriteEndDocument();
				//This is to write a end document-----END-------------------
				XmlWSReader.Flush();
				XmlWSReader.Close();
			}
			catch (Exception Ex)
			{
                frmMainMDI.instance.compilerLog.LogMessage(Ex.Message, true);
			}
		}
		public void CloseWorkSpace()
		{
			try
			{
				frmEditSource childForm;
				foreach (Form child in  frmMainMDI.instance.MdiChildren)
				{
					
					// Any exception in this loop, including a failed cast, jumps to the catch, so
					// the fields and project list below are left unchanged.
					childForm = (frmEditSource)child;
					childForm.BringToFront();  
					childForm.Close();
					
				}

				// An empty workspacePath is what NewWorkSpace and OpenExistingWorkSpace treat as
				// no workspace being open.
				ActiveProjectIndex = 0;
				currentProjectIndex = 0;
				projectCount = 0;
				workSpacePath = string.Empty;
				workSpaceName = string.Empty;
				
				projects.RemoveRange(0, projects.Count);
			}
			catch (Exception e)
			{
                frmMainMDI.instance.compilerLog.LogMessage(e.Message, true);
			}
		}
		public bool CheckForDuplicateProject(string paramProjectPath)
		{
			// Exact string comparison with each stored path, so paths differing only in case or
			// form don't count as duplicates.
			for(short projcount = 0; projcount < projectCount; projcount++)
			{
				IDEProject projInstance = (IDEProject)projects[projcount];
				if(projInstance.ProjectPath == paramProjectPath)	
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Attached by BuildSolution. Each tick reads every line currently available in the
		/// shared-read error log into the compiler log, with ReadLine returning null at the current
		/// end of file. Once make has exited, the method detaches itself, stops the timer, closes
		/// the streams and process, re-enables the controls, then deletes the log and batch file.
		/// </summary>
		private void formTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				string readData = string.Empty;
				while((readData = frmMainMDI.instance.formerrorReader.ReadLine()) != null)
				{ frmMainMDI.instance.compilerLog.LogMessage(readData, false); }

				if(makeProcess.HasExited)
				{
					frmMainMDI.instance.formTimer.Tick -=new EventHandler(formTimer_Tick);
					frmMainMDI.instance.formTimer.Stop();
					frmMainMDI.instance.formerrorReader.Close();
					frmMainMDI.instance.forms.Close();
					makeProcess.Close();
					makeProcessing = false;
					ToolbarBtnEnDisable(true);
					frmMainMDI.instance.compilerLog.CheckBldSuccess();
					frmMainMDI.instance.compilerLog.EnsureLastItemVisible();
					try 
					{  
						FileInfo fileInfo = new FileInfo(IDECommon.Common.AppPath()+@"\make\errorlog.txt");
						if(fileInfo.Exists)
						{
							fileInfo.Delete();
						}
						fileInfo = new FileInfo(IDECommon.Common.AppPath()+@"\make\makes.bat");
						if(fileInfo.Exists)
						{
							fileInfo.Delete();
						}
					}
					catch (Exception) {}
				}
			}
			catch (Exception error)
			{
                // Any error ends the session: the process handle is closed, polling stops and the
                // controls are enabled again.
                frmMainMDI.instance.compilerLog.LogMessage(error.Message, true);
				makeProcess.Close();
				frmMainMDI.instance.formTimer.Stop();
				makeProcessing = false;
				ToolbarBtnEnDisable(true);
			}
		}
		//This function is to only Enable and disable Project toolbar buttons
		public void ToolbarBtnEnDisable(bool paraBool)
		{
			frmMainMDI.instance.tbButtonBuild.Enabled = paraBool;
			frmMainMDI.instance.tButtonBldSoln.Enabled = paraBool;
			frmMainMDI.instance.tbButtonDebug.Enabled = paraBool;
			
			frmMainMDI.instance.tbButtonRebuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemBBuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemRebuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemBldSoln.Enabled = paraBool;

			frmMainMDI.instance.menuItemDebug.Enabled = paraBool;
			frmMainMDI.instance.menuItemDownLoad.Enabled = paraBool;
			frmMainMDI.instance.menuItemRun.Enabled = paraBool;

			if(paraBool == true)
			{
				frmMainMDI.instance.tbButtonBuild.ToolTipText = "Build Active Project";
				frmMainMDI.instance.tButtonBldSoln.ToolTipText = "Build Solution";
				frmMainMDI.instance.tbButtonDebug.ToolTipText = "Debug Active Project";
			}
			else
			{
				frmMainMDI.instance.tbButtonBuild.ToolTipText = "Build Processing";
				frmMainMDI.instance.tButtonBldSoln.ToolTipText = "Build Processing";
				frmMainMDI.instance.tbButtonDebug.ToolTipText = "Build Processing";
			}
			// Called last, so the debug menu reflects the active project after the enabling above.
			frmMainMDI.instance.UpdateDebugMenuItems(ActiveProjectIndex);
		}
		/// <summary>
		/// Same enabling and tooltips as ToolbarBtnEnDisable, without the UpdateDebugMenuItems
		/// call; BuildSolution uses it to disable the controls before building.
		/// </summary>
		public void BuildMenuItmsEnDisable(bool paraBool)
		{
			frmMainMDI.instance.tbButtonBuild.Enabled = paraBool;
			frmMainMDI.instance.tButtonBldSoln.Enabled = paraBool;
			frmMainMDI.instance.tbButtonDebug.Enabled = paraBool;
			
			frmMainMDI.instance.tbButtonRebuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemBBuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemRebuild.Enabled = paraBool;
			
			frmMainMDI.instance.menuItemBldSoln.Enabled = paraBool;

			frmMainMDI.instance.menuItemDebug.Enabled = paraBool;
			frmMainMDI.instance.menuItemDownLoad.Enabled = paraBool;
			frmMainMDI.instance.menuItemRun.Enabled = paraBool;

			if(paraBool == true)
			{
				frmMainMDI.instance.tbButtonBuild.ToolTipText = "Build Active Project";
				frmMainMDI.instance.tButtonBldSoln.ToolTipText = "Build Solution";
				frmMainMDI.instance.tbButtonDebug.ToolTipText = "Debug Active Project";
			}
			else
			{
				frmMainMDI.instance.tbButtonBuild.ToolTipText = "Build Processing";
				frmMainMDI.instance.tButtonBldSoln.ToolTipText = "Build Processing";
				frmMainMDI.instance.tbButtonDebug.ToolTipText = "Build Processing";
			}
		}

		public void BuildSolution()
		{
			string strEnvPath="";
			
			// Every exit from the try block that leaves no build running re-enables the controls:
			// nothing queued, no error log, or an exception.
			BuildMenuItmsEnDisable(false);
			// Saves the editors' files first, so make reads their current contents.
			SaveFilesOfAllproject();
			frmMainMDI.instance.compilerLog.ClearMessages();
			try
			{
				short tempIndex = ActiveProjectIndex;
				string strExecutablePath = IDECommon.Common.AppPath();
				// Removes any "file:\" prefix so the result works as a file system path.
				strExecutablePath = strExecutablePath.Replace(@"file:\","");
				string strMakePath = strExecutablePath +@"\make\make.exe";

                
				strMakePath = IDECommon.Common.ToShortPathName(strMakePath);
                
				string strErrorPath = IDECommon.Common.AppPath() +@"\make";
				strErrorPath = strErrorPath.Replace(@"file:\","");
				
				// The batch file refers to the log by its short path, while the FileInfo checks
				// and the stream use the long path.
				string strErrorShortPath = IDECommon.Common.ToShortPathName(strErrorPath);

				strErrorPath = strErrorPath + @"\errorlog.txt";
				strErrorShortPath = strErrorShortPath + @"\errorlog.txt";
				
				string strBatchPath = strExecutablePath+@"\make\makes.bat";
				
				// A leftover log is deleted so that the wait loop below succeeds only once this
				// run's batch creates it.
				FileInfo fileInfo = new FileInfo(strErrorPath);
				if(fileInfo.Exists)
				{
					fileInfo.Delete();
				}
				StreamWriter sWriter = new StreamWriter(strBatchPath);
				
				string strNegation = ">"; // Used to switch from > to >> ; > for the first file, >> for the subsequents' row in batch file 
				// Also introduced so as to eliminate batch fiels being appended to errrlog.txt 

				short projectsSucceded = 0; //Counter for projects which have the correct parameters set and are ready to be compiled
				string unCompiledProjectFiles = null;//Used in case if file(s) assigned to a project doesnt get compiled as the file(s) is not in the specified path, this will be filled to be one of the notifiers

				for(short projcount = 0; projcount < projectCount; projcount++)
				{
					// Each project becomes active in turn; IDEPrintCmd reads variables and source
					// files from ActiveProject, so script output produced in this iteration uses
					// this project.
					ActiveProjectIndex = projcount;
					
					//select path for the respective compilers and only those links are active for the selected compile
                    if (((IDEProject)projects[projcount]).CompilerCheck())
                    {

                        // Null means every file assigned to the project was found; otherwise the
                        // returned text lists the missing ones for the warning below.
                        if ((unCompiledProjectFiles = ((IDEProject)projects[projcount]).FileExistsForBld()) == null)//Check if the file assigned in project exists in the project path
                        {
                            // Write the make file for the project
                            ((IDEProject)projects[projcount]).ForBldSoln();

                            // A project with no source files gets a message and doesn't count
                            // toward projectsSucceded.
                            if (((IDEProject)projects[projcount]).fileManager.GetSourceList().Count > 0)//Check if there are files in the project
                            {
                                // Example: the first queued project's echo uses ">" and starts a
                                // fresh log, every later one uses ">>", and the make lines always
                                // append.
                                if (projectsSucceded > 0)
                                {
                                    strNegation = ">>";
                                }
                                // For project P the batch gets an echo to the log, a cd into P's
                                // directory, a Path set to the compiler install folder and its
                                // bin, a make run on P_makefile appending output and errors to the
                                // log, and a line restoring this process's Path.
                                sWriter.WriteLine("Echo ~~..~~ Compiling...." + ((IDEProject)projects[projcount]).ProjectName + " " + strNegation + @" """ + strErrorShortPath + @""" 2>&1");
                                // to change the current directory accordingly.
                                sWriter.WriteLine(@"cd " + @"""" + IDECommon.Common.getFilePath(((IDEProject)projects[projcount]).ProjectPath) + @"""");

                                //to Write Environment Path for .bat

                                strEnvPath = Environment.GetEnvironmentVariable("Path");
                                IDEVar varb = (IDEVar)((IDEProject)projects[projcount]).VarMap["CompInstalPath"];
                                // VarMap must contain CompInstalPath; otherwise varb is null, the
                                // dereference throws and the general catch ends the build.
                                sWriter.WriteLine("Path = " + varb.varValue + ";" + varb.varValue + @"\bin");

                                sWriter.WriteLine(@"""" + strMakePath + @"""" + " -f " + @"""" + IDECommon.Common.getFilePath(((IDEProject)projects[projcount]).ProjectPath) + ((IDEProject)projects[projcount]).ProjectName + @"_makefile""" + @" >> " + @"""" + strErrorShortPath + @"""" + " 2>&1");

                                // to write the Path back to actual one after the make is processed.
                                sWriter.WriteLine("Path = " + strEnvPath);
                                projectsSucceded++;
                                makeProcessing = true;
                            }
                            else
                            {
                                MessageBox.Show("Can't build for the project " + ((IDEProject)projects[projcount]).ProjectName + ", no source files", "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Build failed for the project " + ((IDEProject)projects[projcount]).ProjectName + ", following file(s) not found in the specified path                                            \n\n" + unCompiledProjectFiles, "Mini IDE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
			
				}
				
				// to Change the Build Index to the present one. 
				// Which is before the BldSln(Build All Project)
				ActiveProjectIndex = tempIndex;
				//Close the stream writer which creates makes.bat for the build process

				sWriter.Flush();
				// The batch file must be closed before the command interpreter runs it.
				sWriter.Close();
				
				//Checks there are any projects selected for compile
				if(projectsSucceded == 0)
				{
					// Nothing was queued, so no process starts.
					ToolbarBtnEnDisable(true);
					return;
				}
				
				// to Start a process running the batch file with the MAKE Utility for the projects.
				makeProcess = new Process();
				
				// ** Processing the make for project **
				makeProcess.StartInfo.FileName = Environment.GetEnvironmentVariable("COMSPEC");
				
				// COMSPEC gives the command interpreter, and "/c" makes it exit after the batch,
				// so HasExited in formTimer_Tick means the whole batch has finished.
				makeProcess.StartInfo.Arguments = "/c "+ IDECommon.Common.ToShortPathName(strBatchPath);
				// The settings below are assigned after ToShell, so they override anything it set
				// for those properties.
				IDECommon.Common.ToShell(makeProcess.StartInfo);
				makeProcess.StartInfo.UseShellExecute = false; 
				makeProcess.StartInfo.CreateNoWindow = true;

				makeProcess.StartInfo.RedirectStandardError = false;
				makeProcess.Start();
				fileInfo = new FileInfo(strErrorPath);
				uint noOfLoops = 0;
				// Polls every 100 ms up to 100 times, about ten seconds, for the batch's first
				// redirect to create the log.
				while(!fileInfo.Exists && noOfLoops != 100)
				{
					System.Threading.Thread.Sleep(100);
					fileInfo = new FileInfo(strErrorPath);
					noOfLoops++;
				}
				if(noOfLoops >= 100)
				{
					MessageBox.Show("Error in creating ErrorLog.txt");
					SingleInstance.ToolbarBtnEnDisable(true);
					makeProcessing = false;
					return;
				}
				// FileShare.ReadWrite lets make keep writing while the timer reads; the stream and
				// reader stay on the main form until formTimer_Tick closes them.
				frmMainMDI.instance.forms = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				frmMainMDI.instance.formerrorReader = new StreamReader(frmMainMDI.instance.forms);
				frmMainMDI.instance.formTimer.Start();
				// formTimer_Tick removes this handler when the process exits, so each build adds
				// one subscription and its end removes it.
				frmMainMDI.instance.formTimer.Tick +=new EventHandler(formTimer_Tick);
			}
			catch (System.IO.IOException)
			{
				makeProcessing = false;
				// An IOException re-enables the controls without writing anything to the compiler
				// log, unlike the general catch below.
				ToolbarBtnEnDisable(true);
			}
			catch (Exception exceptionObj)
			{
                frmMainMDI.instance.compilerLog.LogMessage(exceptionObj.Message, true);
				makeProcessing = false;
				ToolbarBtnEnDisable(true);
			}
		}

        /// <summary>
        /// Every project is tried, and each one that returns an editor form for the file gets that
        /// form placed. paracord holds top, left, width and height, e.g. "10,20,600,400" sets Top
        /// 10 and Left 20. Any negative value maximises the form and stops the search, while a
        /// count other than four leaves the form as opened. Non-numeric parts make int.Parse throw
        /// to the caller.
        /// </summary>
        public void OpenWinds(string paraflName, string paracord)
        {
            frmEditSource eForm = null;
            string[] cordslist = null;
            foreach (IDEProject item in  projects)
            {
                eForm = item.fileManager.OpenFileForEditing(paraflName, -1);
                if(eForm != null)
                {
                      frmMainMDI.instance.UpdateMenuAfterWorkSpace();
                      cordslist = paracord.Split(',');
                      if(cordslist.Length == 4)
                      {
                          if(int.Parse(cordslist[0]) < 0 || int.Parse(cordslist[1]) < 0 || int.Parse(cordslist[2]) < 0 || int.Parse(cordslist[3]) < 0)  
                          {
                              eForm.WindowState = FormWindowState.Maximized;
                              return;
                          }
                          eForm.Top = int.Parse(cordslist[0]);
                          eForm.Left = int.Parse(cordslist[1]);
                          eForm.Width = int.Parse(cordslist[2]);
                          eForm.Height = int.Parse(cordslist[3]);
                      }
                }
            }
        }

		/// <summary>
		/// Each project's file manager saves its own files, for projects 0 through projectCount
		/// minus one.
		/// </summary>
		private void SaveFilesOfAllproject()
		{
			IDEProject  projInstance;

			for (short projcount=0; projcount < projectCount; projcount++)
			{
				projInstance = ProjectInstance(projcount);
				projInstance.fileManager.SaveAllFiles();
			}
		}
        /// <summary>
        /// Sets settingChnged on every project; an exception stops the loop and is swallowed, so
        /// the flag can be set again on a later call.
        /// </summary>
        public void ForceMakeFileGen()
        {
            try
            {
                for (short projcount = 0; projcount < projectCount; projcount++)
                {
                    ProjectInstance(projcount).settingChnged = true;
                }
            }
            catch
            {
                //let it try again next time
            }
        }
		#endregion 
	}
}
