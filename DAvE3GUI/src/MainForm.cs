/*
 * Runs the main window's workspace and project handling, plus two static helpers for file names
 * and the progress cursor. Save-as copies a project's folder tree, renaming files and rewriting
 * project files. It then closes the old project, reopens the copy and rebuilds the tree view in
 * workspace order. Other methods set which menus and toolbar buttons are enabled from the
 * workspace state, keep a recent-workspace list in the registry, route menu and toolbar clicks by
 * item name, and call build methods on the IDE window by reflection. Most of these methods read or
 * change the shared WorkspaceMgr.Instance state: its project table, order list and controllers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DAvEDriveFxCore;

namespace DAvE3GUI
{
	/// <summary>
	/// DAvE 3 GUI
	/// 
	/// 
	/// </summary>


	public partial class MainMDI : System.Windows.Forms.Form, iDAvE.IAccessGUI
	{
        /// <summary>
        /// The four workspace situations that decide which menus are enabled. setMenuBarState works
        /// one out from the solution name and the project count, and maps each to its own set*State
        /// method.
        /// </summary>
        private enum WSState
        {
            NoWS = 1,
            OnlyWS = 2,
            WSOneProj = 3,
            WSMultiProj = 4,
        }

        #region Private Methods
        ///<summary>
        ///This function will save the active Project As
        ///</summary>	
        private void SaveProjectAs(string prjNameToSaveAs, string newPrjDir, string newPrjName)
        {
            // A null result means no project is stored under the given name. The method then only
            // warns and returns, before any file is touched.
            iDAvE.Project curIAFSelectedProject = (iDAvE.Project)(WorkspaceMgr.Instance.prjTrees[prjNameToSaveAs]);
            if (curIAFSelectedProject == null)
            {
                System.Windows.Forms.MessageBox.Show("Active Project not set. Saving the project as a different project cannot be done.", "Save Project As",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string oldSlnPath = WorkspaceMgr.Instance.CurSlnPath;
            string oldPrjDir = WorkspaceMgr.Instance.CurPrjPath;
            string oldPrjName = WorkspaceMgr.Instance.CurPrjName;
            try
            {
                // The progress cursor is shown for the whole operation. Both the success path and
                // the catch put the arrow back.
                this.Cursor = ProgressCursorAni.GetCursor();
                string oldPrjPath = curIAFSelectedProject.ProjectDir;
                string projectNameToClose = curIAFSelectedProject.ProjectName;
                // Files are copied before the old project is closed, so its folder is still
                // complete when it is read.
                CopyProjectData(oldPrjPath, newPrjDir, projectNameToClose, newPrjName);
                string childPrjPath;
                // Only the first sub-project is saved under the new folder, as "<newPrjName>_<sub
                // name>". This matches the ZENNEDEXProjFile rewrite in CopyDir.
                if(curIAFSelectedProject.projects != null && curIAFSelectedProject.projects[0] != null)
                {
                    // The path is built by plain concatenation, so newPrjDir must already end with
                    // a separator. For example, "C:\W\New\" and a sub-project "Motor" give
                    // "C:\W\New\Motor\", and the sub-project is saved there as "New_Motor".
                    childPrjPath = newPrjDir + curIAFSelectedProject.projects[0].ProjectName + "\\";  
                    if(curIAFSelectedProject.projects[0].prj != null)
                        curIAFSelectedProject.projects[0].prj.SaveAs(childPrjPath, newPrjName + "_" + curIAFSelectedProject.projects[0].ProjectName);  
                }                
                // Configuration dialogs that belong to the old project are closed before the
                // project itself is closed and removed.
                CloseCfgDlgs(curIAFSelectedProject);
                WorkspaceMgr.Instance.CloseProject(projectNameToClose, true);
                // The old project's position in prjOrder is read here, before the name is removed,
                // so the reopened copy can take the same slot.
                int prjIndex = WorkspaceMgr.Instance.prjOrder.IndexOf(projectNameToClose);
                // The second argument to RemoveProjectNode is true only when the project has the
                // same name as the current solution.
                if (WorkspaceMgr.Instance.CurSlnName == projectNameToClose)
                {
                    prjTreeViewer.RemoveProjectNode(projectNameToClose, true);
                }
                else
                {
                    prjTreeViewer.RemoveProjectNode(projectNameToClose, false);
                }

                ProjectCon prjCon = new ProjectCon();
                iDAvE.Project parentProject = null;
                // The project is reopened from the root project file that CopyDir wrote under the
                // new name. For example, "Old.davprj" in the old folder becomes newPrjDir +
                // "New.davprj".
                iDAvE.Project curProject = prjCon.OpenProject(newPrjName, newPrjDir + newPrjName + ".davprj", ref parentProject);
                curProject.ProjectDir  = newPrjDir;
                curProject.ProjectName = newPrjName;
                curProject.ProjectPath = newPrjDir + newPrjName + ".davprj";
                if (curProject == null)
                {
                    this.Cursor = Cursors.Arrow;
                    throw new Exception("Unable to open project - \"" + newPrjName + "\"");
                }
                // Inserting at the saved index and then removing the old name keeps the order. For
                // example, [A, Old, B] with index 1 becomes [A, New, Old, B] and then [A, New, B].
                WorkspaceMgr.Instance.prjTrees.Add(newPrjName, curProject);
                WorkspaceMgr.Instance.prjOrder.Insert(prjIndex, newPrjName);
                WorkspaceMgr.Instance.prjOrder.Remove(projectNameToClose);
                // The status-bar handler is attached to every controller registered at this point,
                // not only to the controller that opened the copy.
                foreach (ProjectCon prjCons in WorkspaceMgr.Instance.prjControllers.Values)
                {
                    prjCons.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
                }
                // Only the controller that opened the new project gets the handler for other
                // dialogs.
                prjCon.ZENNEDEXOtherDialogHdlr += new ZENNEDEXOtherDialog(ShowOtherZENNEDEXDialogs);

                // The whole tree is cleared and rebuilt from prjOrder, so the renamed project
                // appears where the old one was.
                prjTreeViewer.RemoveWorkspace();
                prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);

                //Rebuild the project nodes in the workspace order
                iDAvE.Project prjNode = null;
                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjOrder != null)
                {
                    foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
                    {
                        prjNode = (iDAvE.Project)WorkspaceMgr.Instance.prjTrees[prjName];
                        if (prjNode == null)
                        {
                            // A name in prjOrder with no entry in prjTrees stops the rebuild. The
                            // exception ends in the catch below.
                            throw new Exception("Project - " + prjName + " not found.");
                        }
                        prjTreeViewer.AddProjectNode(ref prjNode);
                    }
                }
                // For a configured project, the first sub-project is shown as a project node whose
                // parent is the reopened project.
                if (curProject.IsConfigured())
                {
                    DAvEPrjTreeNode treeNode = new DAvEPrjTreeNode();
                    treeNode.tag = curProject.projects[0];
                    treeNode.type = NodeTypes.ProjectNode;
                    treeNode.parentPrj = curProject;
                    DispDAvEPrjTreeNode(ref treeNode);
                }

                this.Cursor = Cursors.Arrow;
            }
            catch
            {
                // Any failure at any step gives this one generic error. Nothing copied, closed or
                // removed before the failure is undone.
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs Error", "Unable to save the Project as \"" +
                                                    newPrjName + "\" in \"" + newPrjDir + "\"", Severity.Error);

            }
        }
        /// <summary> 
        /// Copy all Project files under the folder 'OldPrjDir'. And rename the 
        /// files with the new Project Name given.
        /// </summary>
        private void CopyProjectData(string oldPrjDir, string newPrjDir, string oldPrjName, string newPrjName)
        {
            // Starts the recursive copy at the project's root folder. isRootDir is true only for
            // this first level.
            string prjPath = newPrjDir;
            this.CopyDir(oldPrjDir, prjPath, oldPrjName, newPrjName, true);
        }
        private void CopyDir(string oldPrjDir, string newPrjDir, string oldPrjName, string newPrjName, bool isRootDir)
        {
            // CreateDirectory also creates any missing parent folders, and it does nothing if the
            // destination already exists.
            DirectoryInfo rootDirInfo = new DirectoryInfo(oldPrjDir);
            Directory.CreateDirectory(newPrjDir);
            int flag;
            string newFileName, tmpString;
            Match m;

            foreach (FileInfo f in rootDirInfo.GetFiles())
            {
                // flag is 0 when the file is a project file (".davprj", compared without regard to
                // case). This decides both how the file is named and whether its content is
                // rewritten.
                flag = String.Compare(f.Extension, ".davprj", true, System.Globalization.CultureInfo.InvariantCulture);
                newFileName = string.Empty;
                // The old name is used as regex text without escaping and is anchored at the start
                // of the file name. So only a leading prefix is replaced: "Old.davprj" becomes
                // "New.davprj", and "OldMain.c" becomes "NewMain.c".
                tmpString = "^" + oldPrjName;
                //Match the required cases in the filename with given old Project name
                m = Regex.Match(f.Name, tmpString, RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    //Replace old Project name with the new Project name.
                    newFileName = Regex.Replace(f.Name, tmpString, newPrjName);
                }
                else
                {
                    newFileName = f.Name;
                }
                // Below the root folder, project files keep their original names, but their
                // content is still rewritten below.
                if (flag == 0 && !isRootDir)
                {
                    newFileName = f.Name;
                }

                // Despite its name, this is the destination path in the new folder. Recursive
                // calls pass folders that already end with a separator, so the joined path has two
                // separators in a row, which Windows path handling accepts.
                string oldfile = newPrjDir + System.IO.Path.DirectorySeparatorChar + newFileName;
                // Overwrite is true, so a file that already exists at the destination is replaced.
                f.CopyTo(oldfile, true);
                // Only project files are changed after copying. All other files are copied as they
                // are.
                if (flag == 0)
                {
                    //Read and modify the file for the new changes
                    StreamReader sr = new StreamReader(oldfile);
                    string content = sr.ReadToEnd();
                    sr.Close();

                    // The reader is closed first. Opening the writer truncates the file, and the
                    // full content has already been read into memory.
                    StreamWriter sw = new StreamWriter(oldfile);
                    // References to sub-project files start with "<old name>_". They are renamed
                    // to "<new name>_" to match the name that SaveProjectAs gives the first
                    // sub-project.
                    string matchStrDnM = "<ZENNEDEXProjFile>" + oldPrjName + "_";

                    Regex rx = new Regex(this.GetPrjNamePattern(oldPrjName));
                    // Only the first match is rewritten, so only the top-level project name
                    // element in the copied project file changes. The pattern needs that element
                    // to be the first of the first Project under the DAvEProject tag, and to be
                    // followed by an empty ProjectType element. Otherwise the content passes
                    // through unchanged.
                    content = rx.Replace(content, "$1" + newPrjName + "$3", 1);

                    // Replaces every occurrence, with case counting. The old name goes into the
                    // pattern unescaped, as in the file-name match.
                    content = Regex.Replace(content, matchStrDnM, "<ZENNEDEXProjFile>" + newPrjName + "_");
                    sw.Write(content);
                    sw.Close();
                }
            }
            // Subfolders are copied recursively, except a folder whose name equals SourceDirName
            // without regard to case. That folder and everything in it is left out of the copy.
            DirectoryInfo[] rootDirs = rootDirInfo.GetDirectories();
            foreach (DirectoryInfo currDir in rootDirs)
            {
                if (String.Compare(currDir.Name, SourceDirName, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    // The child destination ends with a separator, which the concatenation for
                    // files and deeper folders relies on.
                    this.CopyDir(currDir.FullName, newPrjDir + currDir.Name + System.IO.Path.DirectorySeparatorChar, oldPrjName, newPrjName, false);
                }
            }
        }

        /// <summary>
        /// Example: with name "Old", "&lt;DAvEProject v=\"1\"&gt;\n
        /// &lt;Project&gt;&lt;ProjectName&gt;Old&lt;/ProjectName&gt; &lt;ProjectType /&gt;"
        /// matches. Groups 1 and 3 keep the surrounding text and whitespace exactly, while group 2
        /// is the part that gets replaced.
        /// </summary>
        private string GetPrjNamePattern(string name)
        {
            // Three capture groups: the text before the name, the name, and the text after it, as
            // Project.Save writes them. The caller keeps groups 1 and 3 and replaces group 2 with
            // the new name. The name is inserted as regex text without escaping, so its characters
            // act as pattern syntax.
            return "(<DAvEProject[^>]*>\\s*<Project>\\s*<ProjectName>)(" + name + ")(</ProjectName>\\s*<ProjectType />)";
        }
        #endregion

        /// <summary>
        /// The body is empty and leaves e.Cancel as it is, so the progress window closes without
        /// interference.
        /// </summary>
        private void prbar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        #region IAccessGUI Members

		
			/// <summary>
			/// When the IDE window exists and has not been disposed, its public parameterless
			/// CloseSettingsWin is called by reflection. Then this window is brought to the front.
			/// If the method is not found, GetMethod returns null, and the resulting exception is
			/// shown through the error handler.
			/// </summary>
			private void MainMDI_Activated(object sender, System.EventArgs e)
			{
				try
				{
					if(MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
					{
						MethodInfo method = MiniIDEInstance.GetType().GetMethod("CloseSettingsWin");
						method.Invoke(MiniIDEInstance, null);
						this.BringToFront();
						this.Activate();
					}
				}
				catch(Exception ex)
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("MainMdi Activate", "", ex.Message, Severity.Error);
				}
	
			}

        /// <see cref="IAccessGUI"/>
        public void Build(bool paraBuildAll)
        {
            try
            {
                // CanBuild must pass first. After that the build runs only if menuToolsIDE_Click
                // reports success, and the IDE window is checked again because it may have been
                // disposed.
                if (!CanBuild())
                    return;

                if (menuToolsIDE_Click())
                {
                    if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                    {                        
                        MethodInfo method = null;
                        // The public parameterless method is chosen by name: "BuildAll" when
                        // paraBuildAll is true, otherwise "Build". Any exception, including one
                        // from a method that is not found, is reported as Critical.
                        if (paraBuildAll)
                        {
                            method = MiniIDEInstance.GetType().GetMethod("BuildAll");
                        }
                        else
                        {
                            method = MiniIDEInstance.GetType().GetMethod("Build");        
                        }
                                
                        method.Invoke(MiniIDEInstance, null);
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Build", "Build", ex.Message, Severity.Critical);
            }
        }

        // This is called by menu item defined by add-ins.
        /// <see cref="IAccessGUI"/>
        public void ShowAbout(iDAvE.Project curSelProject)
        {
            // Shown modally for the given project, so the caller waits until the dialog is closed.
            AboutDialog about = new AboutDialog(curSelProject);
            about.ShowDialog();
        }

        /// <see cref="IAccessGUI"/>
        public void SetActiveFlag(iDAvE.Project curSelIAFProject)
        {
            // Every project controller is first deactivated and its dialogs hidden, and the status
            // bar is cleared. Then the chosen project and all its sub-projects are made active
            // again. A null project changes nothing, and any exception is silently ignored.
            try
            {
	            if (curSelIAFProject != null)
	            {
	                //Disable console windows for all projects
	                foreach (ProjectCon prjCon in WorkspaceMgr.Instance.prjControllers.Values)
	                {
	                    prjCon.Active = false;
	                    prjCon.HideDialogs();
	                }
	                //Set console window for Current IAFProject active
	                statusBar.Items.Clear();
	                SetSubPrjConsActive(curSelIAFProject);
	            }
            }
            catch
            { }
        }
        /// <see cref="IAccessGUI"/>
        public void SetSubPrjConsActive(iDAvE.Project curPrj)
        {
            // Controllers are looked up by the project's GetHashCode value. Only a controller that
            // is found is activated and asked to refill the status bar.
            ProjectCon prjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[curPrj.GetHashCode()];
            if (prjCon != null)
            {
                prjCon.Active = true;
                prjCon.ZENNEDEXStatusBarUpdate();
            }
            // Recursion is depth-first through the sub-projects and stops at any project whose
            // projects list is null.
            if (curPrj.projects != null)
            {
                foreach (iDAvE.Project project2 in curPrj.projects)
                {
                    this.SetSubPrjConsActive(project2);
                }
            }
        }
        /// <see cref="IAccessGUI"/>
        public void setMenuBarState()
        {
            // default(WSState) is 0, which is not a member of the enum. If no condition below
            // assigns a state, the switch matches no case and the menus stay as they were.
            WSState state = default(WSState);
            if (WorkspaceMgr.Instance.CurSlnName == "")
                state = WSState.NoWS;

            if ((WorkspaceMgr.Instance.CurSlnName != "") && (WorkspaceMgr.Instance.prjTrees.Count == 0))
                state = WSState.OnlyWS;

            // Later checks override earlier ones. For example, an empty solution name with one
            // project first gets NoWS here and ends as WSOneProj.
            if (WorkspaceMgr.Instance.prjTrees.Count == 1)
                state = WSState.WSOneProj;

            if (WorkspaceMgr.Instance.prjTrees.Count > 1)
                state = WSState.WSMultiProj;

            switch (state)
            {
                case WSState.NoWS:
                    setNoWSState();
                    break;

                case WSState.OnlyWS:
                    setOnlyWSState();
                    break;

                case WSState.WSOneProj:
                    setWSOneProjState();
                    break;

                case WSState.WSMultiProj:
                    setWSMultiProjState();
                    break;
            }
        }
        /// <see cref="IAccessGUI"/>
        public void setNoWSState()
        {
            // With no workspace, every item in setMenuState is disabled.
            setMenuState(false);
        }
        /// <see cref="IAccessGUI"/>
        public void setOnlyWSState()
        {
            // A workspace with no projects is treated like no workspace: the same items are
            // disabled.
            setMenuState(false);
        }
        /// <see cref="IAccessGUI"/>
        public void setWSOneProjState()
        {
            // setMenuState(true) enables Generate All, so it must be turned off after that call
            // for the one-project case.
            setMenuState(true);
            tBtnGenerateAll.Enabled = false;
            GenerateAllMenuItem.Enabled = false;
        }
        /// <see cref="IAccessGUI"/>
        public void setWSMultiProjState()
        {
            // With several projects, Generate All is enabled both on the toolbar and in the menu.
            setMenuState(true);
            tBtnGenerateAll.Enabled = true;
            GenerateAllMenuItem.Enabled = true;
        }
        /// <summary>
        /// Enables or disables a fixed group of menu items and toolbar buttons together. The
        /// configuration-browser item and button are not in this group; SetCfgBrwMenuState handles
        /// them.
        /// </summary>
        public void setMenuState(bool flag)
        {
            openProjectMenuItem.Enabled	= flag;
            saveWsMenuItem.Enabled		= flag;
            saveProjectMenuItem.Enabled	= flag;
            closeWsMenuItem.Enabled		= flag;
            closeProjectMenuItem.Enabled = flag;
            deleteMenuItem.Enabled		= flag;
            deleteProjectMenuItem.Enabled = flag;
            saveWsMenuItem.Enabled		= flag;
            saveProjectMenuItem.Enabled	= flag;
            viewCloseDlgMenuItem.Enabled = flag;
            viewClearLogMenuItem.Enabled	= flag;
            GenerateMenuItem.Enabled		= flag;
            GenerateAllMenuItem.Enabled	= flag;
            ideMenuItem.Enabled			= flag;
            bldLastGenMenuItem.Enabled = flag;
            GenerateAndBuild.Enabled = flag;

            tBtnOpenPrj.Enabled			= flag;
            tBtnSaveProject.Enabled		= flag;
            tBtnSaveWs.Enabled			= flag;
            tBtnWsAs.Enabled			= flag;
            tBtnCloseWs.Enabled			= flag;
            tBtnGenerate.Enabled			= flag;
            tBtnGenerateAll.Enabled		= flag;
            tBtnBuildSoln.Enabled			= flag;
            tBtnClub.Enabled = flag;
            tBtnIde.Enabled				= flag;
        }
        #endregion


        /// <summary>
        /// Opens the create dialog in save-project mode, starting at the current solution path,
        /// with spaces not allowed. The ref arguments are filled only when the dialog returns
        /// something other than Cancel. Cancel or an exception returns false and leaves them
        /// unchanged.
        /// </summary>
        private bool GetSavePrjAsInfo(ref string prjName, ref string prjPath)
            {
                bool isPrjAvail = false;
                bool isPrjFolder = true;
                bool isSavePrj = true;
                bool isSpaceOk = false;
    
                FormToCreateNew formToCreateNew = new FormToCreateNew(isPrjAvail, isPrjFolder, WorkspaceMgr.Instance.CurSlnPath, isSavePrj, isSpaceOk);
                try
                {
                    if (formToCreateNew.ShowDialog() == DialogResult.Cancel)
                        return false;
                    prjPath = formToCreateNew.curPrjDir;
                    prjName = formToCreateNew.curPrjName;
                }
                catch
                {
                    return false;
                }
                return true;
            }
        /// <summary>
        /// The configuration-browser menu item and its toolbar button always change together. Any
        /// exception is ignored.
        /// </summary>
        public void SetCfgBrwMenuState(bool enable)
        {
            try
            {
                if (enable)
                {
                    cfgBrowserMenuItem.Enabled  = true;
                    tBtnCfgBrower.Enabled       = true;
                }
                else
                {
                    cfgBrowserMenuItem.Enabled  = false;
                    tBtnCfgBrower.Enabled       = false;
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Same dialog, in workspace mode, with an empty start path and spaces allowed. On success
		/// the workspace folder and name come back through the ref arguments.
		/// </summary>
		private bool GetSaveWSAsInfo(ref string wsName, ref string wsPath)
		{
			
			bool isPrjAvail = true;
			bool isSavePrj = false;
            bool isPrjFolder = false;
			bool isSpaceOk = true;
	
			try
			{
				
				
				FormToCreateNew formToCreateNew = new FormToCreateNew(isPrjAvail, isPrjFolder, "", isSavePrj, isSpaceOk);
				if (formToCreateNew.ShowDialog() == DialogResult.Cancel)
					return false;
                wsPath = formToCreateNew.curWSDir;
				wsName = formToCreateNew.curWSName;
			}
			catch
			{
				return false;
			}

			return true;
		}

		#region MRU Menu Functions
		/// <summary>
		/// The list is rearranged in memory, written to the registry, and then read back. Reading
		/// it back also rebuilds the Recent Workspaces submenu.
		/// </summary>
		private void UpdateMRUList(string paraWs)
		{
			ArrangeMruList(paraWs);

			WriteMruList();

			GetMRUList();
		}

		/// <summary>
		/// Reads the values MruKeyName0 to MruKeyName(MaxMruCount-1) under AppRegPath, skipping
		/// null or empty ones, so gaps are closed up. For example, values 0="A", 1 empty, 2="B"
		/// give the list [A, B] and two menu items.
		/// </summary>
		private void GetMRUList()
		{
            ClearMruList();

			string tmp = null;
			mruList.Clear();
			mruCount = 0;
			for (int lp=0; lp<MaxMruCount; lp++)
			{
				tmp = Utility.Instance.RegistryR(Utility.Instance.AppRegPath, MruKeyName+lp.ToString());
				if (tmp != null && tmp != string.Empty)
				{
					mruList.Add(tmp);
					// Each item's text is the stored workspace path, and its click handler is
					// OpenRecentWs.
					RecentWsMenuItem.DropDownItems.Add((string)mruList[mruCount], null, new EventHandler(OpenRecentWs));
					mruCount++;
				}
			}

			// The submenu is disabled when no value was found.
			RecentWsMenuItem.Enabled = mruList.Count == 0 ? false : true;
		}

		private void OpenRecentWs(object sender, System.EventArgs e)
		{
			// The menu item's text, trimmed, is passed as the workspace to open. The menu state is
			// then updated for the new project count.
			menuOpenWorkspace_Click(((ToolStripMenuItem)sender).Text.Trim());
			setMenuBarState();
		}

		private void ClearMruList()
		{
			RecentWsMenuItem.DropDownItems.Clear();
		}

		/// <summary>
		/// A workspace already in the first MaxMruCount entries (compared trimmed and without
		/// regard to case) swaps places with the first entry: opening C in [A, B, C] gives [C, B,
		/// A]. A new workspace is put at the front and the others move back one place: D with [A,
		/// B] gives [D, A, B].
		/// </summary>
		private	void ArrangeMruList(string paraWs)
		{
			bool found = false;
			string tmp = null;

			for (int lp = 0; lp < mruList.Count && lp<MaxMruCount; lp++)
			{
				if (paraWs.ToUpper().Trim() == ((string)mruList[lp]).ToUpper().Trim())
				{
					found = true;
					tmp = (string)mruList[0];
					mruList[0] = mruList[lp];
					mruList[lp] = tmp;
					return;
				}

			}
			if (!found)
			{
				mruList.Add(null);
				// Appending null adds one slot. The loop then copies each entry one place to the
				// right, at most MaxMruCount times, which frees index 0 for the new workspace.
				for (int lp1 = mruList.Count-1, lp2 = 0; lp1 > 0 && lp2<MaxMruCount; lp1--, lp2++)
				{
					mruList[lp1] = mruList[lp1-1];
				}
				mruList[0] = paraWs;
			}
		}

		
		/// <summary>
		/// Writes the MRU list to the registry.
		/// MRUList contain last 5 opened workspaces.
		/// </summary>
		private void WriteMruList()
		{
			// The key index comes from lp1, while the value comes from lp2, which moves forward
			// only when an entry is written. The two stay equal as long as no entry is null or
			// empty. The list may hold more than MaxMruCount entries, but GetMRUList reads back
			// only the first MaxMruCount.
			for (int lp1=0, lp2=0; lp1<mruList.Count; lp1++)
			{
				if (mruList[lp1] != null && ((string)mruList[lp1])!=string.Empty)
					Utility.Instance.RegistryW(Utility.Instance.AppRegPath, MruKeyName+lp1.ToString(), (string)mruList[lp2++]);
			}
		}
		#endregion

		/// <summary>This function wiil call appropriate functions base on menu id</summary>
		private void FrontEndOperations(Object sender, System.EventArgs e)
		{
			string menuName = "";
            // ToolStripMenuItem derives from ToolStripItem, so the first test catches menu items
            // as well. Any other kind of sender is ignored.
            if (sender is ToolStripItem)
            {
                menuName = ((ToolStripItem)sender).Name;
            }
            else if(sender is ToolStripMenuItem)
            {
                menuName = ((ToolStripMenuItem)sender).Name;
            }
            else
                return;

			string curPrjName = "";

			#region Switch block
			// A toolbar button and a menu item with the same action share one case. Actions that
			// can change the workspace or the project count refresh the menu state afterwards.
			switch (menuName)
			{
				case "tBtnNewPrj":
				case "newProjectMenuItem":
					menuNewProject_Click();
					setMenuBarState();
					break;
				case "tBtnOpenPrj":
				case "openProjectMenuItem":
					menuOpenProject_Click(null);
					setMenuBarState();
					break;
				case "tBtnOpenWs":
				case "openWsMenuItem":
					menuOpenWorkspace_Click(null);
					setMenuBarState();
					break;
				case "tBtnCloseWs":
				case "closeWsMenuItem":
					menuCloseWorkspace_Click();
					setMenuBarState();
					break;
				case "tBtnSaveProject":
				case "saveProjectMenuItem":
					menuSaveProject_Click();
					break;
				// These cases (tBtnWsAs, cfgBrowserMenuItem, applicationHelpToolStripMenuItem) do
				// nothing here.
				case "tBtnWsAs":
					break;
				case "tBtnGenerate":
				case "GenerateMenuItem":
					menuToolsGenerate_Click(true);
					break;
				case "tBtnGenerateAll":
				case "GenerateAllMenuItem":
					menuToolsGenerateAll_Click();
					break;
				case  "tBtnSaveWs":
				case "saveWsMenuItem":
					menuSaveWorkspace_Click();
					break;
				case "tBtnBuildSoln":
				case "bldLastGenMenuItem":
					Build(true);
					break;
				case "tBtnIde":
				case "ideMenuItem":
					menuToolsIDE_Click();
					break;
                case "newWsMenuItem":
                    menuNewWorkspace_Click();
                    setMenuBarState();
                    break;
                case "closeProjectMenuItem":
                    menuCloseProject_Click();
                    setMenuBarState();
                    break;

				case "deleteProjectMenuItem":
					// The active project is closed with true passed as the second argument. The
					// "as" cast gives null if the stored entry is not an iDAvE.Project.
					curPrjName = WorkspaceMgr.Instance.ActivePrjName;
					CloseProject(WorkspaceMgr.Instance.prjTrees[curPrjName] as iDAvE.Project, true);
					setMenuBarState();
					break;


				case "cfgBrowserMenuItem":
					break;
				case "viewPrjExplorerMenuItem":
					ViewProjectExp();
					break;
				case "viewErrorLgMenuItem":
					ViewErrorLog();
					break;
				case "viewCloseDlgMenuItem":
					menuViewCloseDialogs_Click();
					break;
				case "viewClearLogMenuItem":
					menuViewClearErrorLog_Click();
					break;
				case "viewToolBarMenuItem":
					ViewToolBar();
					break;
				case "viewFullScreenMenuItem":
					ViewFullScreen();
					break;
				case "frameWorkdHelpToolStripMenuItem":
					FrameWorkHelp_Click();
					break;
				case "blockCommutationMenuItem":
					BlockCommutationHelp_Click();
					break;
				case "fieldOrientedControlMenuItem":
					FieldOrientedControlHelp_Click();
					break;
				case "applicationHelpToolStripMenuItem":
					break;				
				case "aboutToolStripMenuItem":
					menuAbout_Click();
					break;
				case "exitMenuItem":
					// The closing handler is called directly with null sender and null arguments.
					MainMDI_Closing(null, null);
					setMenuBarState();
					break;
				case "tBtnClub":
				case "GenerateAndBuild":
					// Generation with argument false runs first, then a full build through
					// Build(true).
					menuToolsGenerate_Click(false);
					Build(true);
					break;
				default:
					break;
			}

			#endregion Switch block
		}

        private void TryKtreeDisplay()
        {
            // The tree display is shown modelessly, so this method returns at once.
            KTreeDisplay ktd = new KTreeDisplay();
            ktd.Show();
        }
		#region Appearance Functions
		private void View_Panels_Operations()
		{
		}

		private void ViewProjectExp()
		{
			// Each view command flips one flag on appUIConfig. ShowHideWindows then applies the
			// whole configuration, not just the flag that changed.
			bool viewProjStatus = appUIConfig.IsProjExplorerVisible;
			appUIConfig.IsProjExplorerVisible = !viewProjStatus;
			ShowHideWindows(appUIConfig);
		}

		private void ViewErrorLog()
		{
			bool viewErrStatus = appUIConfig.IsErrWndVisible;
			appUIConfig.IsErrWndVisible = !viewErrStatus;
			ShowHideWindows(appUIConfig);
		}

		private void ViewToolBar()
		{
			bool viewToolStatus = appUIConfig.IsToolBarVisible;
			appUIConfig.IsToolBarVisible = !viewToolStatus;
			ShowHideWindows(appUIConfig);
		}

		private void ViewFullScreen()
		{
			bool viewFullStatus = appUIConfig.IsFullScreenSelected;
			appUIConfig.IsFullScreenSelected = !viewFullStatus;
			ShowHideWindows(appUIConfig);
		}
		#endregion

		#region Addins Functions
		private void menuAddIns_CPCAN_Click(object sender, System.EventArgs e)
		{
			// The add-in panel is created on the first click only. Later clicks show the instance
			// that already exists.
			if (canPanel == null)
				BuildAddinsTree(this);
			canPanel.Show((iDAvE.Project)null);
		}

		public void BuildAddinsTree(object parent)
		{
			// The object returned by Open is cast to Form and made a child window of this form.
			// This throws if the object is not a Form.
			canPanel = LoadAddin();
			((Form)canPanel.Open(parent, "AA", new string[] { "" })).MdiParent = this;
		}

		public iDAvE.IAddIn LoadAddin()
		{			
			iDAvE.IAddIn m_AddIn = null;
			Assembly assembly1 = null;
            // The add-in assembly is loaded from a subfolder of the program's startup folder.
            // CreateInstance returns null when the named type is not in the assembly.
            string pathToAssembly = System.Windows.Forms.Application.StartupPath + "\\CAN Control Panel\\CANControlPanel.dll";
            pathToAssembly = System.IO.Path.GetFullPath(pathToAssembly);
			assembly1 = Assembly.LoadFrom(pathToAssembly);
            m_AddIn = (iDAvE.IAddIn)assembly1.CreateInstance("CANControlPanel.CANControlPanelAddIn");
            return m_AddIn;
        }
		#endregion

		private void menuHelp_FrameworkHlp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuHelp_AppHlp_BLDC_Click(object sender, System.EventArgs e)
		{
		}
        
		private void menuHelp_AppHlp_FOC_Click(object sender, System.EventArgs e)
		{
		}
		#region Product and Version Information
		///<summary>
		///This function used to show about box
		///</summary>
		private void menuHelp_About_Click(object sender, System.EventArgs e)
		{

		}
		#endregion

        /// <see cref="IAccessGUI"/>
        public object ProgressIndicator
        {
            // Returns the shared cursor cached by ProgressCursorAni, which loads it only on the
            // first call.
            get { return ProgressCursorAni.GetCursor(); }
        }
		
		private void MainMDI_Leave(object sender, System.EventArgs e)
		{
			// Only writes a line to the console when the window loses focus.
			System.Console.WriteLine("Window Leave Event called :");
		}

        private void tBtnUARTCp_Click(object sender, System.EventArgs e)
        {
            // The add-in is chosen by this identifier string.
            OpenAddin("ADDINS.UARTCONTROLPANEL");
        }

        private void tBtnCanCP_Click(object sender, System.EventArgs e)
        {
            OpenAddin("ADDINS.CANCONTROLPANEL");
        }        
    }
    /// <summary>
    /// This is the container which will hold the basic validation rules for the File name used withing the GUI
    /// </summary>
    public class FileNameValidation
    {
        /// <summary>
        /// This is the file extension of the Workspace file.
        /// </summary>
        public static readonly string WSFileExt = ".davws";
        /// <summary>
        /// This is the file extension of the Project file.
        /// </summary>
        public static readonly string PJFileExt = ".davprj";
        /// <summary>
        /// Max size of the folder path.
        /// </summary>
        public static readonly int MaxFolPathSize = 248;
        /// <summary>
        /// Max size of the file path.
        /// </summary>
        public static readonly int MaxFilePathSize = 260;
        /// <summary>
        /// Checks whether the file name is valid or not. Valid names must start with alpha numeric characters. A valid name has only alphanumeric characters in it.
        /// </summary>
        /// <param name="fileName">File name string</param>
        /// <param name="isSpaceOk">Tells whether space is permissible in the file name</param>
        /// <returns>Returns true if the file name is valid otherwise returns false</returns>
        public static bool CheckValidName(string fileName, bool isSpaceOk)
        {
            // The strict pattern needs an alphanumeric first character and rejects an empty
            // string. The relaxed pattern also lets the name start with "_" or a space, and
            // accepts an empty string. For example, "_a" fails strict and passes relaxed; "Motor
            // 1" passes both. IgnoreCase changes nothing, since both cases are listed.
            string mstr = @"^[A-Za-z0-9][A-Za-z0-9_ ]*$";
            if (isSpaceOk)
            {
                mstr = @"^[A-Za-z0-9_ ]*$";
            }
            Match m = Regex.Match(fileName, mstr, RegexOptions.IgnoreCase);
            return (m.Success);
        }

        /// <summary>
        /// Validates the file name in the given path. It checks for the max size of the path length and file name length.
        /// </summary>
        /// <param name="fileNameTBC">The file name which need to be validated. This parameter passes the File name tobe created.</param>
        /// <param name="path">This is the path passed. This function modifies the path with the file name name.</param>
        /// <param name="extn">This is the extension given for the file name</param>
        /// <param name="type">This is the type of the file. Project, Workspace or generic file. The type is used to create the proper error message.</param>
        /// <param name="maxSize">This is the max size given for the path length.</param>
        /// <param name="flag">This is used to pass the space is ok or not</param>
        /// <returns>If the file name is OK then it returns true otherwise returns false</returns>
        public static bool ValidateFileName(string fileNameTBC, ref string path, string extn, string type, int maxSize, bool flag)
        {
            // A non-empty name is checked here, and the check of the name taken from the path
            // later on is skipped. An empty name skips this check, and the name part of the path
            // is checked instead.
            bool IsFileNm = true;
            //If the file name passed is an empty string.
            if (fileNameTBC == string.Empty)
            {
                IsFileNm = false;
            }
            //Checks for the valid charaters in the file name
            if (IsFileNm && !(CheckValidName(fileNameTBC, flag)))
            {
                MessageBox.Show(type + " file name must have follwing characters only :\n\t\tA-Za-z0-9 _", "Invalid File Name",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string tmp = string.Empty;
            System.IO.FileInfo fileInfo = null;
            try
            {
                //Check if the path modifications are going well
                fileInfo = new System.IO.FileInfo(path);
            }
            catch (PathTooLongException)
            {
                MessageBox.Show("The specified " + type + " path, file name, or both are too long." +
                                "\nAfter full qualification, each must be less than " + maxSize + " characters.",
                                "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //Checks if there is an extension in the path
            if (fileInfo.Extension == string.Empty)
            {
                //Checks the length of the path and file name with extension
                if ((path.Length + extn.Length) >= maxSize)
                {
                    MessageBox.Show("The specified " + type + " path, file name, or both are too long." +
                                    "\nAfter full qualification, each must be less than " + maxSize + " characters.",
                                    "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                tmp = fileInfo.Name;
                path = path + extn;
            }
            else
            {
                //Checks if the extension is expected
                int v = string.Compare(extn, fileInfo.Extension, true);
                if (v != 0)
                {
                    MessageBox.Show(type + " files can only have extension " + extn, "Invalid File Name",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //Checks the length of the path
                if (path.Length >= maxSize)
                {
                    MessageBox.Show("The specified " + type + " path, file name, or both are too long." +
                                    "\nAfter full qualification, each must be less than " + maxSize + " characters.",
                                    "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Removes every occurrence of the extension text from the file name, not just the
                // final suffix.
                tmp = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
            }
            if (!(IsFileNm))
            {
                if (!(CheckValidName(tmp, flag)))
                {
                    MessageBox.Show(type + " file name must have follwing characters only :\n\t\tA-Za-z0-9 _",
                                    "Invalid File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// Loads the animated progress cursor the first time it is asked for and caches it in static
    /// fields for the rest of the process. If the file is missing or cannot be loaded, the standard
    /// wait cursor is used.
    /// </summary>
    public class ProgressCursorAni
    {
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadCursorFromFile(String str);

        /// <summary>
        /// Starts as the standard wait cursor and stays so unless a cursor file is loaded
        /// successfully.
        /// </summary>
        private static Cursor waitCursor = Cursors.WaitCursor; // Initilaize cursor with default wait cursors
        private static bool firstCall = true;                  // First call to get cursor
        /// <summary>
        /// Must be set before the first GetCursor call. After that call, its value is never read
        /// again.
        /// </summary>
        public static string BasePath = null;

        /// <summary>
        /// Create and LoadCursor.
        /// </summary>
        /// <param name="filePath">Cursor file path.</param>
        /// <returns>On success initilized cursor object otherwise return default wait cursor.</returns>
        private static Cursor CreateCursor(string filePath)
        {
            IntPtr hc;
            Cursor res = Cursors.WaitCursor;
            try
            {
                // LoadCursorFromFileW returns a zero handle on failure. A zero handle, or an
                // exception from the call, keeps the default wait cursor.
                hc = LoadCursorFromFile(filePath);
                if (!(IntPtr.Zero.Equals(hc)))
                {
                    // The Cursor object wraps the native handle returned by the loader.
                    res = new Cursor(hc);
                }
            }
            catch
            { }
            return res;
        }

        /// <summary>
        /// Returns cursor object, initilized to process cursor icon.
        /// </summary>
        /// <returns> Progres cursor.</returns>
        public static Cursor GetCursor()
        {
            if (firstCall)
            {
                // The cursor file is looked up in BasePath, the program's folder (set by MainMDI's
                // constructor).
                string aniPath = BasePath + @"\.\Progress.ani";

                // If the file does not exist, the default wait cursor stays in place.
                if (File.Exists(aniPath))
                {
                    waitCursor = CreateCursor(aniPath);
                }

                // Cleared whether or not the file was found, so the file is looked for only once
                // per process.
                firstCall = false;
            }

            return waitCursor;
        }
    }
}
