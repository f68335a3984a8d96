/*
 * Implements the main form's project closing and deletion, the tools and generate commands, the
 * config browser, the help and about commands, and control of the separately loaded IDE form.
 * Closing a project runs the same sequence from either entry point: ask whether to save, close it
 * in WorkspaceMgr, close its dialogs, remove its tree node, make the last remaining project in
 * prjOrder active, then save and regenerate the workspace. The IDE form is created by reflection
 * from an assembly whose folder comes from the registry, and it is kept in MiniIDEInstance.
 * Generation is blocked while that instance reports that a build is running, and after each
 * generation the IDE is rebuilt so it loads the new workspace path.
 */
namespace DAvE3GUI
{
    #region Directives

    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using DAvEDriveFxCore;
    using iDAvE;
    using Microsoft.Win32;

    #endregion Directives

    /// <summary>
    /// The main container form of the DAvE application.
    /// </summary>
    public partial class MainMDI : Form, IAccessGUI
    {
        #region Close Project

        /// <summary>
        /// Closes the current project.
        /// </summary>
        private void menuCloseProject_Click()
        {
            // With no solution open there is nothing to close, so the command silently does
            // nothing.
            if (WorkspaceMgr.Instance.CurSlnName == String.Empty)
                return;

            #region RESCHANGES

            // Closing works on the active project only, so an unset active name is reported rather
            // than guessed.
            if (WorkspaceMgr.Instance.ActivePrjName == String.Empty)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: Active project not set.]");
                return;
            }
            #endregion
            try
            {
                string projName = WorkspaceMgr.Instance.ActivePrjName;
                // prjTrees is looked up by project name; if the name is missing the cast yields
                // null and the thrown exception ends in the catch block's error message.
                Project proj = (Project)WorkspaceMgr.Instance.prjTrees[projName];
                if (proj == null)
                    throw new Exception("Project \"" + projName + "\" not found.");

                DialogResult dr;
                bool closeAndSave = false;
                // The save prompt appears only for a modified project. Cancel returns before
                // anything has changed, Yes closes with saving, and No closes without saving.
                if (proj.IsModified())
                {
                    dr = MessageBox.Show("Save Project \"" + WorkspaceMgr.Instance.ActivePrjName + "\" before closing ?", "Close Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel)
                        return;
                    else if (dr == DialogResult.Yes)
                        closeAndSave = true;
                }
                // The busy cursor covers only the close in WorkspaceMgr and the closing of
                // dialogs; the catch block restores the arrow if either throws.
                this.Cursor = ProgressCursorAni.GetCursor();
                WorkspaceMgr.Instance.CloseProject(WorkspaceMgr.Instance.ActivePrjName, closeAndSave);
                // Dialogs are closed after WorkspaceMgr has closed the project, and they are
                // closed for the project and all its nested projects.
                CloseCfgDlgs(proj);
                this.Cursor = Cursors.Arrow;
                // The second argument is true only when the closed project's name equals the
                // current solution name.
                if (WorkspaceMgr.Instance.CurSlnName == projName)
                    prjTreeViewer.RemoveProjectNode(projName, true);
                else
                    prjTreeViewer.RemoveProjectNode(projName, false);
                // prjOrder keeps project names in order and its last entry becomes the new active
                // project. For example, with [A, B, C], closing C makes B active, and closing A
                // makes C active. If the list is empty afterwards, no project is made active.
                WorkspaceMgr.Instance.prjOrder.Remove(projName);
                if (WorkspaceMgr.Instance.prjOrder.Count > 0)
                {
                    string prjToBeSetActive = (string)WorkspaceMgr.Instance.prjOrder[WorkspaceMgr.Instance.prjOrder.Count - 1];
                    if (WorkspaceMgr.Instance.CurSlnName == prjToBeSetActive)
                        prjTreeViewer.SetActiveProject(prjToBeSetActive, true);
                    else
                        prjTreeViewer.SetActiveProject(prjToBeSetActive, false);
                    // The tree, the active flag, and WorkspaceMgr's active project, name and path
                    // are all moved to the new project, so later commands that read ActivePrjName
                    // or CurActiveProject act on it.
                    WorkspaceMgr.Instance.CurActiveProject = (Project)WorkspaceMgr.Instance.prjTrees[prjToBeSetActive];
                    SetActiveFlag(WorkspaceMgr.Instance.CurActiveProject);
                    WorkspaceMgr.Instance.ActivePrjName = prjToBeSetActive;
                    WorkspaceMgr.Instance.ActivePrjPath = WorkspaceMgr.Instance.CurActiveProject.ProjectPath;
                }
                prjTreeViewer.ActExpnd();
                // The workspace is saved after the project list has changed and only then
                // regenerated, so the generated workspace reflects the reduced project set.
                WorkspaceMgr.Instance.SaveOnlyWorkspace();
                WorkspaceMgr.Instance.GenerateOnlyWS();
            }
            catch (Exception ex)
            {
                // Restores the cursor in case the failure happened while the busy cursor was
                // shown.
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: " + ex.Message + "]");
            }
        }
        #endregion

        /// <summary>
        /// Closes the given project, for example the one selected in the project tree, and deletes
        /// its directory from disk when deletePrj is true. The steps after closing match
        /// menuCloseProject_Click, with the deletion added once the workspace has been saved.
        /// </summary>
        public void CloseProject(Project currSelPrj, bool deletePrj)
        {
            if (currSelPrj == null)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project.");
                return;
            }

            // Deletion needs its own confirmation. Answering No returns before anything is closed
            // or changed.
            if (deletePrj)
            {
                if (MessageBox.Show(this, "Delete project, Are you sure?                            ", "Delete Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            try
            {
                DialogResult dr;
                bool closeAndSave = false;
                // A project that is about to be deleted is never offered for saving, so
                // closeAndSave stays false in that case.
                if (currSelPrj.IsModified() && !deletePrj)
                {
                    dr = MessageBox.Show("Save Project \"" + currSelPrj.ProjectName + "\" before closing ?", "Close Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Cancel)
                        return;
                    else if (dr == DialogResult.Yes)
                        closeAndSave = true;
                }
                this.Cursor = ProgressCursorAni.GetCursor();
                // The project is closed by name, so the workspace manager's lookup depends on
                // ProjectName matching the key used in prjTrees.
                WorkspaceMgr.Instance.CloseProject(currSelPrj.ProjectName, closeAndSave);
                CloseCfgDlgs(currSelPrj);
                this.Cursor = Cursors.Arrow;
                if (WorkspaceMgr.Instance.CurSlnName == currSelPrj.ProjectName)
                    prjTreeViewer.RemoveProjectNode(currSelPrj.ProjectName, true);
                else
                    prjTreeViewer.RemoveProjectNode(currSelPrj.ProjectName, false);
                // Same rule as the menu command: the last name left in prjOrder becomes the active
                // project.
                WorkspaceMgr.Instance.prjOrder.Remove(currSelPrj.ProjectName);
                if (WorkspaceMgr.Instance.prjOrder.Count > 0)
                {
                    string prjToBeSetActive = (string)WorkspaceMgr.Instance.prjOrder[WorkspaceMgr.Instance.prjOrder.Count - 1];
                    if (WorkspaceMgr.Instance.CurSlnName == prjToBeSetActive)
                        prjTreeViewer.SetActiveProject(prjToBeSetActive, true);
                    else
                        prjTreeViewer.SetActiveProject(prjToBeSetActive, false);
                    WorkspaceMgr.Instance.CurActiveProject = (Project)WorkspaceMgr.Instance.prjTrees[prjToBeSetActive];
                    SetActiveFlag(WorkspaceMgr.Instance.CurActiveProject);
                    WorkspaceMgr.Instance.ActivePrjName = prjToBeSetActive;
                    WorkspaceMgr.Instance.ActivePrjPath = WorkspaceMgr.Instance.CurActiveProject.ProjectPath;
                }
                prjTreeViewer.ActExpnd();
                WorkspaceMgr.Instance.SaveOnlyWorkspace();
                // The directory is deleted only after the project has left the workspace and the
                // workspace has been saved. If deletion fails, DeleteProject has already shown its
                // warning, and this second message asks the user to remove the directory by hand;
                // the workspace is regenerated either way.
                if (deletePrj && !DeleteProject(currSelPrj))
                {
                    MessageBox.Show(this, "Error in Deleting \""
                            + currSelPrj.ProjectDir + "\" directory:\n" +
                            "Some of the files/directories are being opened/used by another process.\nPlease delete \""
                            + currSelPrj.ProjectDir + "\" directory manually.", "Delete Project", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                WorkspaceMgr.Instance.GenerateOnlyWS();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseProject", "CloseProject", "Unable to close project. [Details: " + ex.Message + "]");
            }
        }

        /// <summary>
        /// Tries to rename the project directory to a free numbered name and then move it again. It
        /// returns true only if both moves succeed and false on any exception, so a directory that
        /// is held open elsewhere shows up as a false result.
        /// </summary>
        private bool DirDeletionPossible(string paraPrjDir)
        {
            int suffix;
            DirectoryInfo currentDirInfo;
            string tempPath;
            bool res;
            try
            {
                suffix = -1;
                currentDirInfo = Directory.GetParent(paraPrjDir);
                // The last character of the path is dropped, so a path given with a trailing
                // separator, such as "C:\P\", gives tempPath "C:\P".
                tempPath = paraPrjDir.Trim().Substring(0, paraPrjDir.Length - 1);

                // The pre-increment starts suffix at 0 and stops at the first unused name. If
                // "C:\P0" exists but "C:\P1" does not, the loop ends with suffix 1.
                do
                {
                } while (Directory.Exists(tempPath + ++suffix));
                Directory.Move(tempPath, tempPath + suffix);

                Directory.Move(tempPath + suffix, currentDirInfo.FullName);
                res = true;
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Removes the project directory and everything under it. It returns true on success and
        /// false after showing a warning, with a separate message for a missing directory and for
        /// denied access.
        /// </summary>
        public bool DeleteProject(Project curSelPrj)
        {
            try
            {
                // The recursive flag removes all files and subdirectories; without it, a non-empty
                // directory would throw instead of being deleted.
                Directory.Delete(curSelPrj.ProjectDir, true);
                return true;
            }
            catch (DirectoryNotFoundException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Project Directory not found. ", Severity.Warning);
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Unable to Delete project, UnAuthorized Access. ", Severity.Warning);
                return false;
            }
            catch (Exception Ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DeleteProject", "Delete Project", "Unable to Delete project. [Details: " + Ex.Message + "]", Severity.Warning);
                return false;
            }
        }

        #region Close Dialogs

        /// <summary>
        /// Recursively closes the configuration dialogs of a project and of every nested project
        /// under it.
        /// </summary>
        private void CloseCfgDlgs(Project rootPrj)
        {
            ProjectCon pc = null;
            // Controllers are keyed by the project's hash code, so a project without a registered
            // controller is simply skipped.
            pc = (ProjectCon)WorkspaceMgr.Instance.prjControllers[rootPrj.GetHashCode()];
            if (pc != null)
                pc.CloseDialogs();

            // Projects without nested projects have a null list, which ends the recursion.
            if (rootPrj.projects != null)
                foreach (Project pr in rootPrj.projects)
                    CloseCfgDlgs(pr);
        }

        #endregion Close Dialogs

        #region TOOLS MENU EVENTS

        #region Installer

        /// <summary>
        /// The procedure that displays the file browser and imports a ZENNEDEX Selected by the user.
        /// </summary>
        /// <seealso cref="CompDecomp.UnPackZENNEDEX"/>
        private void menuToolsInstallZENNEDEX_Click()
        {
            // Installing is refused while a workspace is open, and the user is asked to close it
            // first.
            if (WorkspaceMgr.Instance.CurSlnName != String.Empty)
            {
                MessageBox.Show("ZENNEDEX Installer has found a Workspace currently used.\nClose the Workspace before installing the ZENNEDEX!", "ZENNEDEX Installer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string status;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select Cabinet To Install ";
            openFileDialog.Filter = "Cab Files (*.Cab)|*.Cab";
            openFileDialog.FilterIndex = 1;
            // RestoreDirectory restores the process's current directory after the dialog, so
            // browsing does not change relative paths elsewhere in the program.
            openFileDialog.RestoreDirectory = true;

            string rootDir;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // rootDir comes back null when the root directory cannot be read, which the else
                // branch reports as a registry failure.
                CompDecomp.RetrieveRootNDISDir(out rootDir);
                if (rootDir != null)
                {
                    DirectoryInfo rootDropDir = new DirectoryInfo(rootDir);
                    // The unpack target is the parent of the returned directory with a trailing
                    // separator. For example, "C:\A\B" gives "C:\A\".
                    rootDir = rootDropDir.Parent.FullName + "\\";//Get Hold of the "Pelrebex Drop" folder
                    CompDecomp.UnPackZENNEDEX(openFileDialog.FileName, rootDir, out status);

                    //if Dave2 packer is running, update it.
                    if ((ktvPacker != null) && (!ktvPacker.IsDisposed))
                        ktvPacker.RefreshKTree();
                }
                else
                    status = "Unable To open registry";

                // The status text is shown whether the unpack succeeded or the root directory
                // could not be found.
                MessageBox.Show(status, "ZENNEDEX Installer");
            }
        }
        #endregion Installer

        #region Packer

        private void menuToolsPackZENNEDEX_Click()
        {
        }

        #endregion Packer

        #region Importer

        private void menuToolsImportDAvEDip_Click()
        {
        }

        #endregion Importer

        #endregion TOOLS MENU EVENTS

        #region FILE MENU EVENTS

        /// <summary>
        /// The procedure that exits out of the application.
        /// </summary>
        /// <seealso cref="CloseIAF"/>
        private void menuExit_Click()
        {
            CloseIAF();
        }

        #endregion FILE MENU EVENTS

        #region GENERATE EVENTS

        /// <summary>
        /// Opens the IDE on the generated workspace and returns true only if the generated
        /// workspace file exists. Otherwise it explains why the IDE cannot open, either because
        /// there are no projects or because generation has not been run.
        /// </summary>
        private bool menuToolsIDE_Click()
        {
            // ideWSPath is a shared field; InitiateMiniIDE reads it to build the IDE, so this
            // assignment must happen before that call.
            ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;

            if (ideWSPath != null && ideWSPath.Trim() != "" && ideWSPath.Trim() != string.Empty)
            {
                FileInfo wsInfo = new FileInfo(ideWSPath);
                // A set path whose file no longer exists falls through to the same messages as an
                // unset path.
                if (wsInfo.Exists)
                {
                    InitiateMiniIDE();
                    return true;
                }
            }
            
            // With projects present but no generated file, the user is told to run Generate first.
            if (WorkspaceMgr.Instance.prjTrees.Count == 0)
            {
                MessageBox.Show("No project(s) under current workspace. IDE can't be invoked", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Information);           
                return false;
            }

            MessageBox.Show("Missing source information. Invoke \"Generate\" or \"Generate All\" option", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Retrieves the installation path of the IDE from registry.
        /// </summary>
        /// <returns>
        /// The string containing the installation path if retrieval from registry is successful else null
        /// </returns>
        private string GetIdeInstallDir()
        {
            RegistryKey rk = Registry.LocalMachine;
            string strSubKey = @"SOFTWARE\Pelrebex Technologies\MiniIDE";
            // Both the subkey and the value name are upper-cased; registry names are
            // case-insensitive on Windows, so this lookup still finds them.
            RegistryKey ideKey = rk.OpenSubKey(strSubKey.ToUpper());
            string strValueName = "InstallDir";
            if (ideKey == null)
            {
                MessageBox.Show("Error in Opening Registry Key", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // GetValue returns null when the value is absent, so callers can get null here even
            // though the key opened.
            return (string)ideKey.GetValue(strValueName.ToUpper());
        }

        /// <summary>
        /// Resets the MiniIDE Discarding previous instance
        /// </summary>
        public void ResetMiniIDE()
        {
            try
            {
                // Acts only when a live IDE instance exists; with no instance, or one that was
                // closed by the user, nothing is recreated.
                if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                {
                    // Size and location are read before Close, because a closed form is disposed
                    // and its state is lost.
                    Size sz = ((Form)MiniIDEInstance).Size;
                    Point pt = ((Form)MiniIDEInstance).Location;
                    ((Form)MiniIDEInstance).Close();

                    string strIdeInstallDir = GetIdeInstallDir();
                    Assembly targetAssembly = Assembly.LoadFrom(strIdeInstallDir + "\\MiniIDE.exe");
                    object[] constructorArgs = new object[3];
                    ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;

                    constructorArgs[0] = ideWSPath;
                    constructorArgs[1] = sz;
                    constructorArgs[2] = pt;

                    MiniIDEInstance = null;
                    // The constructor is matched by position to three arguments: the workspace
                    // path, a Size and a Point. CreateInstance returns null if the type name is
                    // not found, and it throws if no constructor matches.
                    MiniIDEInstance = targetAssembly.CreateInstance("NormeMex.frmMainMDI", false, BindingFlags.CreateInstance, null, constructorArgs, null, null);
                    ((Form)MiniIDEInstance).WindowState = FormWindowState.Minimized;
                    ((Form)MiniIDEInstance).Show();
                    // The new IDE form is shown minimized, and this form is activated again so
                    // focus stays with the main window after generation.
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "ResetMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]");
            }
        }

        /// <summary>
        /// Builds a fresh minimized IDE instance that takes this form's size and location and the
        /// current generated workspace path, replacing whatever MiniIDEInstance held.
        /// </summary>
        private void ReInitiateMiniIDE()
        {
            try
            {
                string strIdeInstallDir = GetIdeInstallDir();
                Assembly targetAssembly = Assembly.LoadFrom(strIdeInstallDir + "\\MiniIDE.exe");
                object[] constructorArgs = new object[3];
                ideWSPath = WorkspaceMgr.Instance.GeneratedWSPath;
                constructorArgs[0] = ideWSPath;
                constructorArgs[1] = this.Size;
                constructorArgs[2] = this.Location;

                MiniIDEInstance = null;
                MiniIDEInstance = targetAssembly.CreateInstance("NormeMex.frmMainMDI", false, BindingFlags.CreateInstance, null, constructorArgs, null, null);
                ((Form)MiniIDEInstance).WindowState = FormWindowState.Minimized;
                ((Form)MiniIDEInstance).Show();
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "InitiateMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]");
            }
        }

        /// <summary>
        /// Displays the integrated MiniIDE with the current Workspace
        /// </summary>
        private void InitiateMiniIDE()
        {
            try
            {
                string strIdeInstallDir = GetIdeInstallDir();
                if (strIdeInstallDir != null)
                {
                    // An existing live instance is reused rather than loaded again: it is restored
                    // from minimized to maximized and brought to the front.
                    if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                    {
                        if (((Form)MiniIDEInstance).WindowState == FormWindowState.Minimized)
                            ((Form)MiniIDEInstance).WindowState = FormWindowState.Maximized;

                        ((Form)MiniIDEInstance).BringToFront();
                        ((Form)MiniIDEInstance).Activate();
                        return;
                    }

                    Assembly targetAssembly = Assembly.LoadFrom(strIdeInstallDir + "\\MiniIDE.exe");
                    object[] constructorArgs = new object[3];
                    // ideWSPath is not refreshed here; it holds whatever menuToolsIDE_Click last
                    // stored.
                    constructorArgs[0] = ideWSPath;
                    constructorArgs[1] = this.Size;
                    constructorArgs[2] = this.Location;

                    if (MiniIDEInstance != null)
                        MiniIDEInstance = null;
                    MiniIDEInstance = targetAssembly.CreateInstance("NormeMex.frmMainMDI", false, BindingFlags.CreateInstance, null, constructorArgs, null, null);
                    // A null result means the type was not found in the loaded assembly, so the
                    // user gets a message instead of a cast failure.
                    if (MiniIDEInstance == null)
                    {
                        MessageBox.Show("Could not invoke MiniIDE.", "Invoke IDE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    ((Form)MiniIDEInstance).ShowInTaskbar = true;
                    ((Form)MiniIDEInstance).Show();
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayIDE", "InitiateMiniIDE", "Unable to Display . [Details:- " + ex.Message + "]");
            }
        }

        #endregion GENERATE EVENTS

        #region VIEW MENU FUNCTIONS

        #region ViewConfigBrowser

        /// <summary>
        /// Shows the Configuration Browser to view the current project configurations along with linked module configurations.
        /// </summary>
        public void menuViewConfigBrowser_Click(bool flag)
        {
            try
            {
                // flag picks the source of the project: true uses WorkspaceMgr's active project,
                // and false uses the project selected in the project tree.
                Project selPrj=null;
                if(flag) // for showing configbrowser Menu item in MainMDI
                    selPrj = WorkspaceMgr.Instance.CurActiveProject;
                else
                    selPrj = prjTreeViewer.GetCurrentProject(); //to showing configbrowser at ProjExplorer
                                
                if (selPrj == null)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Unable to view config brower.", Severity.Warning);
                    return;
                }
                
                iDAvE.Module currMod = WorkspaceMgr.Instance.CurSelModule;// the Currently selected Module
                ConfigElem rootConfig = new ConfigElem();

                rootConfig.name = selPrj.ProjectName;

                ConfigElem modConEl = null; //Configuration Element to get the module's configurations
                // One slot is reserved per nested project but filled only for those with config
                // data, so unused slots stay null at the end. For example, with 3 nested projects
                // of which 2 return data, slot 2 is null.
                ConfigElem[] modConfigElems = new ConfigElem[selPrj.projects.Length];
                
                int count=0;  
              
                // A project that is not fully configured is rejected before any config data is
                // collected.
                if(!selPrj.IsConfigured())
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Project not fully configured", Severity.Warning);
                    return;
                }

                KTreeNode treeNod;
                foreach (Project p in selPrj.projects)
                {
                    // Each nested project's tree node is found by its file path; the node's name
                    // is then the key passed to GetConfigData.
                    treeNod = WorkspaceMgr.Instance.SearchKNode(p.NDISFilePath);
                    if (treeNod != null)
                    {
                        modConEl = p.prj.GetConfigData(treeNod.ndInfo.name);
                        if (modConEl != null)
                        {
                            modConfigElems[count] = modConEl;
                            count++;
                        }
                    }
                }

                if (rootConfig != null)
                {
                    // The collected module configurations become the children of the root element
                    // named after the project, and the editor builds its tree from that root.
                    rootConfig.children = modConfigElems;

                    // ShowDialog is modal, so the main form waits until the config editor is
                    // closed.
                    ConfigEditor ce = new ConfigEditor(rootConfig.name);
                    ce.CreateTree(rootConfig);
                    ce.StartPosition = FormStartPosition.CenterParent;
                    ce.ShowDialog();
                }
            }

            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("ViewConfigBrowser", "ViewConfigBrowser", "Unable to view config brower. [Details:- " + ex.Message + "]", Severity.Warning);
            }
        }

        /// <summary>
        /// The procedure is called when close configuration editer dialog box
        /// </summary>
        private void CfgEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        void Close_Config_Window(string prjName, bool isPrj)
        {
        }

        /// <summary>
        /// Close all the configuration dialogs on user's call
        /// </summary>
        private void menuViewCloseDialogs_Click()
        {
            // Every controller's dialogs are hidden, not closed, and only while a solution is
            // open.
            this.Cursor = ProgressCursorAni.GetCursor();

            if (WorkspaceMgr.Instance.CurSlnName != string.Empty)
            {
                foreach (ProjectCon pc in WorkspaceMgr.Instance.prjControllers.Values)
                {
                    pc.HideDialogs();
                }
            }
            this.Cursor = Cursors.Arrow;
        }

        private void menuViewClearErrorLog_Click()
        {
            logView.ClearLog();
        }

        private void menuToolsGenerate_Click(bool showGenSuccessMesg)
        {
            try
            {
		// Generation is refused while the IDE reports that a build is running; CanGenerate shows
		// the message itself.
		if (!CanGenerate())
                    return;                
                if (WorkspaceMgr.Instance.prjTrees != null && 
                    WorkspaceMgr.Instance.prjTrees.Count > 0)
                {
                    // Single-project generation needs both an active project and a complete
                    // configuration of that project.
                    if (WorkspaceMgr.Instance.CurActiveProject == null)
                    {
                        MessageBox.Show("Active Project not set. Generation cannot be done without setting Active Project.", "Generation Status",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    bool configured = WorkspaceMgr.Instance.CurActiveProject.IsConfigured();
                    if (!configured)
                    {
                        MessageBox.Show("Active Project - \"" + WorkspaceMgr.Instance.CurActiveProject.ProjectName + "\" not configured completely. Generation cannot be done.", "Generation Status",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    this.Cursor = ProgressCursorAni.GetCursor();
                    // Generate returns an empty string on success and otherwise the error text,
                    // which is shown to the user.
                    string res = DAvEDriveFxCore.WorkspaceMgr.Instance.Generate(WorkspaceMgr.Instance.CurActiveProject);
                    if (res == "")
                    {
                        // showGenSuccessMesg lets a caller suppress the success box, while errors
                        // are always shown.
                        if(showGenSuccessMesg)
                            MessageBox.Show("Generation Successful.", "Generation Status",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show(res, "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.Cursor = Cursors.Arrow;

                    // The IDE is rebuilt after every generation attempt, successful or not, so a
                    // running instance picks up the current generated workspace path.
                    ResetMiniIDE();
                }
                else
                    MessageBox.Show("No active project found for Generation.", "Generation Status",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Generate", "Generate",
                    "Unable to generate. [Details: " + ex.Message + "]", Severity.Warning);
                MessageBox.Show("Generation Failed. \n[Details: " + ex.Message + "]",
                        "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
            }
        }

        public void menuToolsGenerateAll_Click()
        {
            try
            {
		if (!CanGenerate())
                    return;

                if (WorkspaceMgr.Instance.prjTrees != null &&
                    WorkspaceMgr.Instance.prjTrees.Count > 0)
                {
                    this.Cursor = ProgressCursorAni.GetCursor();
                    // configured starts true and is ANDed with each project's result, so one
                    // unconfigured project blocks everything. For example, true, false, true gives
                    // false.
                    bool configured = true;
                    {
                        foreach (Project curPrj in WorkspaceMgr.Instance.prjTrees.Values)
                        {
                            configured &= curPrj.IsConfigured();
                        }
                        if (!configured)
                        {
                            this.Cursor = Cursors.Arrow;
                            MessageBox.Show("All Projects under the current workspace have not been configured completely. \nCannot do a GenerateAll.", "Generation Status",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("GenerateAll", "GenerateAll",
                                "All Projects under the current workspace have not been configured completely. Cannot do a GenerateAll.", Severity.Warning);
                            return;
                        }
                    }


                    // Calling Generate with no argument generates every project in the workspace,
                    // whereas the single-project command passes the active project.
                    string res = DAvEDriveFxCore.WorkspaceMgr.Instance.Generate();
                    if (res == "")
                    {
                        MessageBox.Show("Generation Successful.", "Generation Status",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show(res, "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Arrow;

                    // As with single-project generation, the IDE is recreated afterwards so it
                    // reflects the new output.
                    ResetMiniIDE();
                }
                else
                    MessageBox.Show("No projects found in the current workspace. Cannot perform a Generate All.", "Generate All Status",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Generate", "Generate",
                    "Unable to generate. [Details: " + ex.Message + "]", Severity.Warning);
                MessageBox.Show("Generation Failed. \n[Details: " + ex.Message + "]",
                        "Generation Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
            }
        }

        private void menuViewProjectSettings_Click()
        {

        }

        #endregion VIEW MENU EVENTS

        #region WIZARD MENU EVENTS

        private void menuWizardProfile_Click()
        {
        }

        private void menuWizardApplication_Click()
        {
        }
        #endregion WIZARD MENU EVENTS

        #region Help Menu Events
       
        public void FieldOrientedControlHelp_Click()
        {
            ShowFile("FieldOrientedControlHelp");
        }

        public void BlockCommutationHelp_Click()
        {
            ShowFile("BlockCommutationHelp");
        }

        public void FrameWorkHelp_Click()
        {            
            ShowFile("UserManualName");
        }

        /// <summary>
        /// Resolves a help file from two resource strings, the manual directory and the file named
        /// by filePathTag, relative to the folder of the running assembly, then opens it. A missing
        /// file is turned into an exception whose message is shown in a message box.
        /// </summary>
        private void ShowFile(string filePathTag)
        {
            try
            {
                //GetPath:This method will return the path of the executing assembly 
                string tmpFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) +
                   "\\" + resources.GetString("UserManualDir") + "\\" +
                   resources.GetString(filePathTag);
                //The path that is returned also contains : file\\d:\...\... (file:/... on Linux)
                //This will work with IE also so we remove unnecessary file\\ 
                tmpFile = tmpFile.Replace("file:\\", "").Replace("file:", "");

                // The existence check runs on the path after the "file:" prefix is removed, so it
                // tests a real file system path.
                if (!System.IO.File.Exists(tmpFile))
                    throw new System.ApplicationException("No such file found :" + tmpFile);

                HelpWin.ShowURL(tmpFile, false);
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The procedure that displays the about box containing the product and version details.
        /// </summary>
        private void menuAbout_Click()
        {
            string strProdVersion = Application.ProductVersion.ToString();

            int lastindex = strProdVersion.LastIndexOf(".");

            // A version with no dot is left unchanged.
            if (lastindex > -1)
                strProdVersion = strProdVersion.Remove(lastindex, (strProdVersion.Length - lastindex));

            string strProdDetails = System.Environment.NewLine;
            strProdDetails = strProdDetails + "Product   :  " + Application.ProductName + System.Environment.NewLine;
            strProdDetails = strProdDetails + "Version   :  " + strProdVersion + System.Environment.NewLine;
            strProdDetails = strProdDetails + "Company:  " + Application.CompanyName.ToString();

            string strTitle = "About " + Application.ProductName;
            // The about dialog lists the product name, the shortened version and the company, and
            // it is shown modally outside the taskbar.
            AboutIAF objAboutIAF = new AboutIAF();
            objAboutIAF.lstAbout.Items.Add(Application.ProductName);
            objAboutIAF.lstAbout.Items.Add("Version " + strProdVersion);
            objAboutIAF.lstAbout.Items.Add(Application.CompanyName.ToString());
            objAboutIAF.Text = "About " + Application.ProductName.ToString();
            objAboutIAF.ShowInTaskbar = false;
            objAboutIAF.ShowDialog();

        }
        #endregion

        #region MiniIDE accessor functions

        /// <summary>
        /// Returns false, after telling the user, while the IDE instance reports that a build is
        /// running; otherwise it returns true.
        /// </summary>
        public bool CanGenerate()
        {
	    bool res = MakeProcessing;
            if(res)
                MessageBox.Show("Cannot Generate, Please wait till the MiniIDE completes the build", "Cannot Generate", MessageBoxButtons.OK, MessageBoxIcon.Information);  
	    return (!res);
        }

        /// <summary>
        /// Same guard as CanGenerate, worded for a build request.
        /// </summary>
        private bool CanBuild()
        {
            bool res = MakeProcessing;
            if (res)
                MessageBox.Show("Cannot Build, Please wait till the MiniIDE completes the build", "Cannot Build", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return (!res);
        }

        /// <summary>
        /// Reads the IDE instance's MakeProcessing property by reflection, because the instance is
        /// only known as an object loaded from another assembly. With no live instance it returns
        /// false.
        /// </summary>
        private bool MakeProcessing
        {
            get
            {
                bool makeProcessing = false;
                if (MiniIDEInstance != null && !((Form)MiniIDEInstance).IsDisposed)
                {
                    PropertyInfo makeProcessingProp = MiniIDEInstance.GetType().GetProperty("MakeProcessing");
                    makeProcessing = (bool)makeProcessingProp.GetValue(MiniIDEInstance, null);
                }
                return makeProcessing;
            }
        }

        /// <summary>
        /// Opens the UI for a tree node. For a project node it shows the project through its tree
        /// node. For a module node it opens each of the module's dialogs through the parent
        /// project's controller. Other node types do nothing, and with no solution open the call
        /// returns at once.
        /// </summary>
        public void DispDAvEPrjTreeNode(ref DAvEPrjTreeNode davePrjTreeNode)
        {
            try
            {
                if (WorkspaceMgr.Instance.CurSlnName == string.Empty)
                    return;

                Project prj;
                KTreeNode tempKNode;

                iDAvE.Module mod;
                Project parentPrj;
                ProjectCon pc;

                switch (davePrjTreeNode.type)
                {
                    case NodeTypes.ProjectNode:
                        prj = (Project)davePrjTreeNode.tag;
                        // The tree node is found by the project's file path; if it is not found,
                        // nothing is shown and no error is raised.
                        tempKNode = WorkspaceMgr.Instance.SearchKNode(prj.NDISFilePath);
                        if (tempKNode != null)
                            tempKNode.Show(prj);
                        break;

                    case NodeTypes.ModuleNode:
                        mod = (iDAvE.Module)davePrjTreeNode.tag;
                        parentPrj = davePrjTreeNode.parentPrj;
                        if (parentPrj == null)
                            throw new Exception("Unable to display module dialog. [Details:- Unable to find the Project to which this module belongs to.]");

                        // The controller is found by the parent project's hash code, the same key
                        // that CloseCfgDlgs uses.
                        pc = (ProjectCon)WorkspaceMgr.Instance.prjControllers[parentPrj.GetHashCode()];
                        if (pc == null)
                            throw new Exception("Unable to display module dialog.");
                        // mod.dialog holds dialog names, and each one is opened in turn through
                        // the controller.
                        foreach (string s in mod.dialog)
                            pc.ShowDialog(s);
                        break;
                }
            }

            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayModule", "DisplayModule", ex.Message);
            }
        }
        #endregion
    }
}
