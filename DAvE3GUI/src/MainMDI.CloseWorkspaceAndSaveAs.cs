/*
 * Closes workspaces and the whole application, saves a workspace or its active project under a new
 * location, and passes status and extra dialog requests from project controllers to the main
 * window. Closing reads the modified state of every project tree and asks whether to save. It then
 * closes controller dialogs and the tree view. Finally it either deletes a never-saved new
 * workspace directory or adds the workspace to the recently used list before the workspace manager
 * closes it. Saving as copies project data to the new directory, writes the workspace file, closes
 * the workspace and reopens it from the new file, then rebuilds the tree view and restores the
 * active project. All methods share state through the WorkspaceMgr singleton, whose current paths
 * and names are set before each reopen or rebuild reads them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Diagnostics;
using DAvEDriveFxCore;
using iDAvE;

namespace DAvE3GUI
{
    public partial class MainMDI : System.Windows.Forms.Form, IAccessGUI
    {
        /// <summary>	
        /// Closing a Workspace
        /// </summary>
        /// <returns>Status average</returns>
        private bool CloseWorkspace()
        {
            bool isProjectModified;
            DialogResult saveWSMsgBoxRslt;
            bool res;

            try
            {
                Cursor = ProgressCursorAni.GetCursor();

                // An empty workspace name means no workspace is open. In that case only the log
                // and the ZENNEDEX handlers are reset.
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    isProjectModified = false;

                    // RefreshMdfyFlag runs before IsModified so each tree reports its current
                    // state. The non-short-circuit |= still calls both methods for every project,
                    // and a single modified project is enough to trigger the save prompt.
                    foreach (Project prjTree in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        prjTree.RefreshMdfyFlag();
                        isProjectModified |= prjTree.IsModified();
                    }

                    bool bSaveWorkspace = false;

                    if (isProjectModified)
                    {
                        // Yes sets the save flag and No leaves it false. Cancel returns false
                        // before any dialog, view or workspace has been closed, so the workspace
                        // stays open.
                        saveWSMsgBoxRslt = MessageBox.Show("Save Workspace \"" +
                                                            WorkspaceMgr.Instance.CurSlnName +
                                                            "\" before closing ?", "Close Workspace",
                                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        if (saveWSMsgBoxRslt == DialogResult.Cancel)
                        {
                            res = false;
                            return res;
                        }

                        if (saveWSMsgBoxRslt == DialogResult.Yes)
                        {
                            bSaveWorkspace = true;
                        }
                    }

                    // Close dialogs
                    foreach (ProjectCon prjController in WorkspaceMgr.Instance.prjControllers.Values)
                    {
                        // Controller dialogs are closed before the tree view drops the workspace
                        // and before the manager closes it.
                        prjController.CloseDialogs();
                    }

                    // The tree view and the status bar are emptied here, so both branches below
                    // start from an empty explorer.
                    prjTreeViewer.RemoveWorkspace();
                    statusBar.Items.Clear();

                    // This branch covers a new workspace that was never saved and that the user
                    // did not ask to save now. Its directory holds the auto saved files the retain
                    // question refers to.
                    if (WorkspaceMgr.Instance.IsNewWS &&
                        !WorkspaceMgr.Instance.IsWSSavedOnce && !bSaveWorkspace)
                    {
                        // Directory and name are read before the manager closes the workspace, so
                        // the later delete or list update uses the values from before the close.
                        string WSDir = WorkspaceMgr.Instance.CurSlnPath;
                        string WSName = WorkspaceMgr.Instance.CurSlnName;
                        WorkspaceMgr.Instance.CloseWorkspace(false);
                        saveWSMsgBoxRslt = DialogResult.No;

                        // The retain question appears only when nothing was modified. If the user
                        // already answered No to saving, the result stays No and the directory
                        // goes. Example: modified and No leads to deletion; unmodified and Yes
                        // keeps the directory and adds it to the recently used list.
                        if (!isProjectModified)
                        {
                            saveWSMsgBoxRslt =
                                                MessageBox.Show("Auto saved Workspace/Projects exist!\nDo you wish to retain?",
                                                                "Close Workspace",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }

                        if (saveWSMsgBoxRslt == DialogResult.No)
                        {
                            // When DirDeletionPossible returns false, nothing is removed and the
                            // user is asked to delete the directory manually.
                            if (!DirDeletionPossible(WSDir))
                            {
                                MessageBox.Show(this, "Unable to delete workspace directory.\n" +
                                        "[Details: Can't delete \"" + WSDir + "\" directory.\n" +
                                        "Some of the files/directories are being opened/used by another process.\n" +
                                        "Please delete workspace directory manually.]",
                                        "Close Workspace",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                System.IO.Directory.Delete(WSDir, true);
                            }
                        }
                        else if (saveWSMsgBoxRslt == DialogResult.Yes)
                        {
                            // The file path is built by plain concatenation, so CurSlnPath has to
                            // end with a directory separator. For example, a path ending in Demo\
                            // and the name Demo give Demo\Demo.davws.
                            UpdateMRUList(WSDir + WSName + ".davws");
                        }
                    }
                    else
                    {
                        // A workspace that was saved before, or that the user wants saved, is
                        // added to the recently used list and its workspace file is written. Then
                        // the manager closes it, receiving the user's save choice.
                        UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".davws");
                        WorkspaceMgr.Instance.SaveOnlyWorkspace();
                        WorkspaceMgr.Instance.CloseWorkspace(bSaveWorkspace);
                    }
                }

                // These steps run whether or not a workspace was open. An empty workspace name
                // therefore still clears the log, the project order and the ZENNEDEX handlers.
                logView.ClearLog();
                // A full collection is forced right after the workspace objects and views have
                // been released.
                GC.Collect();

                WorkspaceMgr.Instance.prjOrder.Clear();
                // ZENNEDEX handlers are disposed one by one; one that is not IDisposable is skipped.
                // A failure stops the remaining disposals but is swallowed, and the handler table is
                // still cleared afterwards, so no handler stays registered.
                try
                {
                    foreach (IKBS zennedex in WorkspaceMgr.Instance.ZENNEDEXHandlers.Values)
                    {
                        IDisposable disposable = zennedex as IDisposable;
                        if (disposable != null)
                            disposable.Dispose();
                    }
                }
                catch { }
                WorkspaceMgr.Instance.ZENNEDEXHandlers.Clear();

                Cursor = Cursors.Arrow;

                res = true;
                return res;
            }
            catch (Exception exc)
            {
                // Any exception from the steps above is reported with fatal severity under the
                // CloseWorkspace name, and the method returns false.
                WorkspaceMgr.Instance.ErrHandler.ShowError("CloseWorkspace", "CloseWorkspace", exc.Message.ToString(),
                                                            Severity.Fatal);
                res = false;
            }

            return res;
        }

        /// <summary>	
        /// Message Handler for Close Mesaages
        /// </summary>
        /// <param name="sender">IAF Hosting Application</param>
        /// <param name="e">Cancel is Undone</param>
        private void MainMDI_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompt a message to mean for user confirmation.
            string usermsg = "Do you really want to exit?";
            string usercaption = "Close " + System.Windows.Forms.Application.ProductName + " ?";
            MessageBoxButtons button = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(this, usermsg, usercaption, button, MessageBoxIcon.Question);

            // On Yes, CloseIAF saves or discards the workspace and ends the application. If it
            // throws, the error is only shown in a message box and the form close is not
            // cancelled.
            if (result == DialogResult.Yes)
            {
                try
                {
                    CloseIAF();

                }
                catch (Exception)
                {
                    MessageBox.Show("Closing " + System.Windows.Forms.Application.ProductName + " failed.", "Close", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // On any answer other than Yes the form close is cancelled. The null check lets
                // the handler also be called without event arguments.
                if (e != null)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>	
        /// CloseIAF
        /// </summary>
        private void CloseIAF()
        {
            try
            {
                Cursor = ProgressCursorAni.GetCursor();

                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    // As in CloseWorkspace, every project's flag is refreshed and combined, so one
                    // modified project is enough to ask about saving.
                    bool isProjectModified = false;
                    foreach (Project prjTree in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        prjTree.RefreshMdfyFlag();
                        isProjectModified |= prjTree.IsModified();
                    }

                    bool bSaveWorkspace = false;
                    {
                        if (isProjectModified)
                        {
                            // This prompt offers only Yes and No. Once the user has confirmed the
                            // exit, this path cannot stop it.
                            DialogResult saveWSMsgBoxRslt = MessageBox.Show("Save Workspace \"" + WorkspaceMgr.Instance.CurSlnName + "\" before closing ?",
                                                                            "Close Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (saveWSMsgBoxRslt == DialogResult.Yes)
                            {
                                bSaveWorkspace = true;
                            }
                        }

                        // Close dialogs
                        foreach (ProjectCon prjController in WorkspaceMgr.Instance.prjControllers.Values)
                        {
                            prjController.CloseDialogs();
                        }

                        prjTreeViewer.RemoveWorkspace();

                        // Same decision as in CloseWorkspace: a never-saved new workspace the user
                        // did not save is closed without saving, then kept or deleted.
                        if (WorkspaceMgr.Instance.IsNewWS &&
                            !WorkspaceMgr.Instance.IsWSSavedOnce && !bSaveWorkspace)
                        {
                            string WSDir = WorkspaceMgr.Instance.CurSlnPath;
                            string WSName = WorkspaceMgr.Instance.CurSlnName;
                            WorkspaceMgr.Instance.CloseWorkspace(false);
                            DialogResult delWSMsgBoxRslt = DialogResult.No;

                            if (!isProjectModified)
                            {
                                delWSMsgBoxRslt =
                                                    MessageBox.Show("Auto saved Workspace/Projects exist!\nDo you wish to retain?",
                                                                    "Close Workspace",
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            }

                            if (delWSMsgBoxRslt == DialogResult.No)
                            {
                                // Unlike CloseWorkspace, a directory that cannot be deleted is
                                // kept without any message.
                                if (DirDeletionPossible(WSDir))
                                {
                                    System.IO.Directory.Delete(WSDir, true);
                                }
                            }
                            else if (delWSMsgBoxRslt == DialogResult.Yes)
                            {
                                UpdateMRUList(WSDir + WSName + ".davws");
                            }
                        }
                        else
                        {
                            // The workspace is added to the recently used list and its file is
                            // written before the manager closes it with the user's save choice.
                            UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".davws");
                            WorkspaceMgr.Instance.SaveOnlyWorkspace();
                            WorkspaceMgr.Instance.CloseWorkspace(bSaveWorkspace);
                        }
                    }
                }

                // Add-ins are closed whether or not a workspace was open, after any workspace
                // handling above.
                WorkspaceMgr.Instance.CloseAddins();

                logView.ClearLog();
                GC.Collect();
                Cursor = Cursors.Arrow;
            }
            catch
            {
                // Rethrowing hands the failure to MainMDI_Closing, which shows a message. The exit
                // calls below are then skipped.
                throw;
            }

            // ExitThread ends the message loop of the current thread, and Application.Exit then
            // closes the application's forms.
            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>	
        /// Update ZENNEDEX dialog
        /// </summary>	
        /// <param name="prj">Project</param>
        public void UpdateZENNEDEXDialogs(Project prj)
        {
            // Controllers are looked up by the project's GetHashCode value, the same key
            // ShowOtherZENNEDEXDialogs uses. A null result is skipped.
            ProjectCon prjController = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
            if (prjController != null)
                prjController.UpdateZENNEDEXDialogs();
        }


        /// <summary>
        /// Depth-first search through the children of project, never project itself, for the first
        /// one whose ProjectName matches exactly. A match deep in an earlier branch wins over a
        /// later sibling. Returns null when nothing matches, and an exception during the walk also
        /// ends in null.
        /// </summary>
        private Project GetProject(Project project, string prjName)
        {
            Project prj = null;
            try
            {
                foreach (Project prjc in project.projects)
                {
                    if (prjc.ProjectName == prjName)
                        return prjc;
                    else
                    {
                        // Children without subprojects are only compared by name; the recursion
                        // enters only children that have their own subprojects.
                        if (prjc.projects.Length > 0)
                        {
                            prj = GetProject(prjc, prjName);
                            if (prj != null)
                                return prj;
                        }
                    }
                }
            }
            catch
            {
            }
            return prj;
        }

        /// <summary>	
        /// Display Other ZENNEDEX Dialogs
        /// </summary>	
        /// <param name="dialognames">Additional Dialogs</param>
        public void ShowOtherZENNEDEXDialogs(string dialognames)
        {
            try
            {
                // dialognames should one of the following forms
                // a) dialogname -Single dialog box for active project
                // b) dialogname , dialogname ... -Multiple directory delimited by comma
                // c) projectname:dialogname -Dialog of a particular Project
                // d) projectname1:dialogname , projectname2:dialogname ... -Multiple Projects

                char[] SplitWords = new char[] { ' ', ',', ':' };
                // Only the comma and the colon from SplitWords are used, and no entry is trimmed.
                // Example: "Alpha:Cfg,Beta:Pins" gives "Alpha:Cfg" and "Beta:Pins", and each of
                // those splits into a project name and a dialog name, such as "Alpha" and "Cfg".
                string[] splitStr = dialognames.Split(SplitWords[1]);
                Project prj = null;

                foreach (string prjDlgStr in splitStr)
                {
                    string[] splitPrj = prjDlgStr.Split(SplitWords[2]);

                    // The first top-level tree with a matching project below it ends the search. A
                    // top-level tree's own name is never matched, since GetProject compares only
                    // children.
                    foreach (Project prjt in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        prj = GetProject(prjt, splitPrj[0]);
                        if (prj != null)
                            break;
                    }

                    if (prj != null)
                    {
                        // An entry without a colon has no splitPrj[1]. That case, and any failure
                        // of the controller lookup or ShowDialog, is swallowed so the remaining
                        // entries are still processed.
                        try
                        {
                            ((ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()]).ShowDialog(splitPrj[1]);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>	
        /// Display Progress Bar and Activate Hourglass
        /// </summary>	
        private void ShowProgressBar()
        {
            // Only the cursor changes to the animated busy cursor; CloseProgressBar restores the
            // arrow.
            this.Cursor = ProgressCursorAni.GetCursor();
        }

        /// <summary>	
        /// Close Progress Icon and Hourglass Icon
        /// </summary>	
        private void CloseProgressBar()
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>	
        /// Update Status Bar
        /// </summary>
        /// <param name="statusdef">Status Bar Display</param>
        public void UpdateStatusBar(string statusdef)
        {
            // Parse errors are swallowed by the catch below. Labels added before a malformed part
            // of the XML stay on the bar.
            try
            {
                // Null or empty input returns at once and leaves the current status bar items
                // unchanged.
                if (statusdef == null || statusdef == "")
                    return;

                System.IO.StringReader sr = new System.IO.StringReader(statusdef);
                XmlTextReader reader = new XmlTextReader(sr);
                // With no resolver set, external resources referenced by the status XML are not
                // fetched.
                reader.XmlResolver = null;

                // Display Activity Monitor Status Bar
                while (reader.Read())
                {
                    // End tags are skipped, so the closing ZENNEDEXStatus tag does not clear the
                    // items just added.
                    if (reader.NodeType == XmlNodeType.EndElement)
                        continue;

                    string temp = reader.Name;
                    // Example: <ZENNEDEXStatus><StatusItem Name="Core"
                    // Value="Idle"/></ZENNEDEXStatus> clears the bar and adds one label showing
                    // Idle with the tooltip Core. Nodes with other names, including whitespace,
                    // fall through to default.
                    switch (temp)
                    {
                        case "ZENNEDEXStatus":
                            // A new status replaces the items of the previous one.
                            statusBar.Items.Clear();
                            break;

                        case "StatusItem":
                            {
                                // GetAttribute yields null for a missing attribute, which gives a
                                // label without text or without a tooltip.
                                string Name = reader.GetAttribute("Name");
                                string Caption = reader.GetAttribute("Caption");
                                string Value = reader.GetAttribute("Value");

                                // Each item becomes a label of the status bar, sized to its text.
                                ToolStripStatusLabel statusPanel = new ToolStripStatusLabel();
                                statusPanel.Text = Value;
                                statusPanel.ToolTipText = Name;
                                statusPanel.AutoSize = true;
                                statusBar.Items.Add(statusPanel);
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>	
        /// Form Resize Method
        /// </summary>
        /// <param name="sender">Family of Objects that Triggers Events</param>
        /// <param name="e">Event Argument</param>
        private void MainMDI_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>	
        /// Handle Resize Event
        /// </summary>	
        private void prjTreeViewerWnd_Resize()
        {
        }

        /// <summary>	
        /// Handle Collapse Event
        /// </summary>	
        private void prjTreeViewerWnd_Collapse()
        {
        }

        /// <summary>	
        /// Handle Expand Event
        /// </summary>	
        private void prjTreeViewerWnd_Expand()
        {
        }

        /// <summary>	
        /// Namechange and Save
        /// </summary>
        /// <param name="newWSDir">New Directory</param>
        /// <param name="newWSName">New Name</param>
        private void SaveWorkspaceAs(string newWSDir, string newWSName)
        {
            // Get current Workspace Dir and Eliminate System Data
            string oldWSDir = WorkspaceMgr.Instance.CurSlnPath;
            // The old values are captured before any manager state changes. oldWSDir selects which
            // projects are copied, and the active project's name and directory identify the
            // project whose path must follow the copy.
            string oldWSName = WorkspaceMgr.Instance.CurSlnName;
            string oldActivePrjDir = WorkspaceMgr.Instance.CurPrjPath;
            string oldActivePrjName = WorkspaceMgr.Instance.CurPrjName;

            // Check whether any subproject exist for workspace
            bool blnSubProjExist = false;
            string parentProjectName = "";
            // A top-level project whose name equals the workspace name exactly (case-sensitive,
            // invariant culture) is the parent project. It is later saved under the new workspace
            // name.
            if (WorkspaceMgr.Instance.prjTrees.Count > 0)
            {
                foreach (Project projectTree in WorkspaceMgr.Instance.prjTrees.Values)
                {
                    if (String.Compare(projectTree.ProjectName, oldWSName, false, CultureInfo.InvariantCulture) == 0)
                    {
                        blnSubProjExist = true;
                        parentProjectName = projectTree.ProjectName;
                        break;
                    }
                }
            }

            try
            {
                Cursor = ProgressCursorAni.GetCursor();

                // Find all Project(s), change its directory w.r.t new wsdir
                foreach (Project prjTree in WorkspaceMgr.Instance.prjTrees.Values)
                {
                    // A result above -1 only shows that the old workspace directory occurs
                    // somewhere in the project directory. Projects outside it keep their location
                    // and are not copied.
                    int indexOfOldWSDir = prjTree.ProjectDir.LastIndexOf(oldWSDir);

                    if (indexOfOldWSDir > -1)
                    {
                        string oldPrjDir = prjTree.ProjectDir;
                        string oldPrjName = prjTree.ProjectName;
                        // Each copied project keeps its name and gets a folder named after it
                        // under the new workspace directory, for example NewDir\Motor\ for project
                        // Motor. The concatenation needs newWSDir to end with a separator.
                        string newPrjDir = newWSDir + prjTree.ProjectName + "\\";
                        string newPrjName = prjTree.ProjectName;

                        CopyProjectData(oldPrjDir, newPrjDir, oldPrjName, newPrjName);

                        // Only the first subproject's data object is saved again, in the new
                        // folder as project_subproject. For example, Motor with subproject Core is
                        // saved as Motor_Core under NewDir\Motor\Core\.
                        if ((prjTree.projects != null) && (prjTree.projects[0] != null))
                        {
                            string projectfilepath = newPrjDir + prjTree.projects[0].ProjectName + "\\";

                            if (prjTree.projects[0].prj != null)
                            {
                                prjTree.projects[0].prj.SaveAs(projectfilepath, prjTree.ProjectName + "_" + prjTree.projects[0].ProjectName);
                            }
                        }

                        prjTree.ProjectDir = newPrjDir;
                        prjTree.ProjectPath = newPrjDir + prjTree.ProjectName + ".davprj";

                        // Check whether it the active project
                        if (String.Compare(oldPrjName, oldActivePrjName, false, CultureInfo.InvariantCulture) == 0 &&
                            String.Compare(oldPrjDir, oldActivePrjDir, false, CultureInfo.InvariantCulture) == 0)
                        {
                            // If this was the active project, the manager's current project path
                            // follows it to the new folder; the project name does not change.
                            WorkspaceMgr.Instance.CurPrjPath = newPrjDir;
                            WorkspaceMgr.Instance.CurPrjName = newPrjName;
                        }
                    }
                }

                // The new path and name are set before SaveOnlyWorkspace writes the workspace and
                // before the file at that location is reopened below.
                WorkspaceMgr.Instance.CurSlnPath = newWSDir;
                WorkspaceMgr.Instance.CurSlnName = newWSName;

                WorkspaceMgr.Instance.SaveOnlyWorkspace();

                // Remove old workspace from project controller

                foreach (ProjectCon prjController in WorkspaceMgr.Instance.prjControllers.Values)
                {
                    prjController.CloseDialogs();
                }

                // The workspace is closed with false after its copies and workspace file were
                // written, and then the tree view is emptied.
                WorkspaceMgr.Instance.CloseWorkspace(false);

                prjTreeViewer.RemoveWorkspace();

                // Path and name are set again after the close, so OpenWorkspace and CreateSlnNode
                // see the new values whatever CloseWorkspace left in the manager.
                WorkspaceMgr.Instance.CurSlnPath = newWSDir;
                WorkspaceMgr.Instance.CurSlnName = newWSName;

                OpenWorkspace(newWSDir + newWSName + ".davws");

                prjTreeViewer.CreateSlnNode(newWSName);

                //Delete earlier parent project and create branch at import tree

                Project projectTree1 = null;
                // Nodes are added in the order prjTrees.Values yields, not in prjOrder order as
                // SaveProjectAs does.
                foreach (Project projectTree in WorkspaceMgr.Instance.prjTrees.Values)
                {
                    projectTree1 = projectTree;
                    prjTreeViewer.AddProjectNode(ref projectTree1);
                }

                if (blnSubProjExist)
                {
                    Project prevprojectTree = (Project)WorkspaceMgr.Instance.prjTrees[parentProjectName];
                    string parentProjDir = prevprojectTree.ProjectDir;
                    // The parent's new folder is named after the new workspace, for example
                    // NewDir\Demo2\ for workspace Demo2. A folder already there is deleted first,
                    // and failing to delete or create it reports an error and ends the method.
                    string newParentProjectDir = (WorkspaceMgr.Instance.CurSlnPath +
                                                WorkspaceMgr.Instance.CurSlnName) + "\\";
                    // Now create parent directory if it already doesnot exists

                    if (System.IO.Directory.Exists(newParentProjectDir))
                    {
                        try
                        {
                            System.IO.Directory.Delete(newParentProjectDir, true);
                        }
                        catch (Exception)
                        {
                            WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs",
                                                                        "SaveWorkspace failed. Unable to delete directory \"" +
                                                                        newParentProjectDir + "\"",
                                                                        Severity.Error);
                            return;
                        }
                    }

                    System.IO.DirectoryInfo createParentPrjDir =
                                                System.IO.Directory.CreateDirectory(newParentProjectDir);

                    if (!createParentPrjDir.Exists)
                    {
                        WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs",
                                                                    "SaveWorkspace Failed. Unable to create directory \"" +
                                                                    newParentProjectDir + "\"",
                                                                    Severity.Error);
                        return;
                    }

                    SaveProjectAs(parentProjectName, newParentProjectDir,
                                    WorkspaceMgr.Instance.CurSlnName);

                    // Set Proper Active flag
                    Project oldActiveProject = null;
                    // If the parent was the active project, it is looked up under the new
                    // workspace name it was just saved with; any other active project is looked up
                    // under its own name. With no active project, the entry under the new
                    // workspace name is chosen.
                    if (WorkspaceMgr.Instance.CurActiveProject != null)
                    {
                        if (WorkspaceMgr.Instance.CurActiveProject.ProjectName == parentProjectName)
                            oldActiveProject = (Project)WorkspaceMgr.Instance.prjTrees
                                [WorkspaceMgr.Instance.CurSlnName];
                        else
                            oldActiveProject = (Project)WorkspaceMgr.Instance.prjTrees
                                [WorkspaceMgr.Instance.CurActiveProject.ProjectName];
                    }
                    else
                    {
                        oldActiveProject = (Project)WorkspaceMgr.Instance.prjTrees
                            [WorkspaceMgr.Instance.CurSlnName];
                    }

                    if (oldActiveProject == null)
                    {
                        WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs",
                                                                    "Project Not found.",
                                                                    Severity.Error);
                        return;
                    }

                    foreach (ProjectCon prjController in WorkspaceMgr.Instance.prjControllers.Values)
                    {
                        // UpdateStatusBar is attached to the status bar event of every controller
                        // in prjControllers after the reopen.
                        prjController.ZENNEDEXStatusBarHdlr += new DAvE3GUI.ZENNEDEXStatusBar(UpdateStatusBar);
                    }

                    WorkspaceMgr.Instance.CurActiveProject = oldActiveProject;
                    SetActiveFlag(oldActiveProject);

                    // Update DAvE project in registry
                    WorkspaceMgr.Instance.ActivePrjName = oldActiveProject.ProjectName;
                    WorkspaceMgr.Instance.ActivePrjPath = oldActiveProject.ProjectPath;
                    WorkspaceMgr.Instance.CurPrjPath = oldActiveProject.ProjectDir;
                    WorkspaceMgr.Instance.CurPrjName = oldActiveProject.ProjectName;
                    WorkspaceMgr.Instance.SaveActivePrj();

                    // The second argument is true when the active project carries the workspace's
                    // name, meaning it is the parent project.
                    if (WorkspaceMgr.Instance.CurSlnName == oldActiveProject.ProjectName)
                    {
                        prjTreeViewer.SetActiveProject(oldActiveProject.ProjectName, true);
                    }
                    else
                    {
                        prjTreeViewer.SetActiveProject(oldActiveProject.ProjectName, false);
                    }

                    // Update workspace settings
                    WorkspaceMgr.Instance.SaveWorkspace();

                    // prevprojectTree is the parent object fetched before SaveProjectAs ran. The
                    // directory it reports is deleted if it still exists, and a failed delete is
                    // ignored.
                    if (System.IO.Directory.Exists(prevprojectTree.ProjectDir))
                    {
                        try
                        {
                            System.IO.Directory.Delete(prevprojectTree.ProjectDir, true);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    //Apply Configuration to nodes
                    if (oldActiveProject.IsConfigured())
                    {
                        // The node wraps the first subproject, with the active project as its
                        // parent, and is passed to DispDAvEPrjTreeNode.
                        DAvEPrjTreeNode node = new DAvEPrjTreeNode();
                        node.tag = oldActiveProject.projects[0];
                        node.type = NodeTypes.ProjectNode;
                        node.parentPrj = oldActiveProject;
                        DispDAvEPrjTreeNode(ref node);
                    }
                }
                else
                {
                    // Set Proper Active flag				
                    if (WorkspaceMgr.Instance.CurSlnName == WorkspaceMgr.Instance.CurActiveProject.ProjectName)
                    {
                        // Without a parent project, CurActiveProject is used directly, with the
                        // same rule for the second argument as above.
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
                    }
                    else
                    {
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
                    }

                    //Apply Configuration to nodes
                    if (WorkspaceMgr.Instance.CurActiveProject.IsConfigured())
                    {
                        DAvEPrjTreeNode node = new DAvEPrjTreeNode();
                        node.tag = WorkspaceMgr.Instance.CurActiveProject.projects[0];
                        node.type = NodeTypes.ProjectNode;
                        node.parentPrj = WorkspaceMgr.Instance.CurActiveProject;
                        DispDAvEPrjTreeNode(ref node);
                    }
                }

                // RegVarChngHdlr runs once the active project is settled, and then the new
                // workspace file is added to the recently used list.
                WorkspaceMgr.Instance.RegVarChngHdlr();

                UpdateMRUList(newWSDir + newWSName + ".davws");

                Cursor = Cursors.Arrow;
            }
            catch
            {
                // Any exception restores the cursor and reports the target name and directory.
                // Steps done before the failure, such as copied folders or the manager's new path,
                // stay as they are.
                Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAsError",
                                                            "Unable to save the workspace as \"" + newWSName +
                                                            "\" in \"" + newWSDir + "\"",
                                                            Severity.Error);
            }
        }

        /// <summary>	
        /// Save Project As Routine
        /// </summary>
        /// <param name="newPrjDir">New Directory To Store</param>
        /// <param name="newPrjName">New Project Name</param>
        private void SaveProjectAs(string newPrjDir, string newPrjName)
        {
            // Without an active project there is nothing to copy, so the user is told and no state
            // changes.
            if (WorkspaceMgr.Instance.CurActiveProject == null)
            {
                System.Windows.Forms.MessageBox.Show("Active Project not set. Saving the project as a different project cannot be done.",
                                                    "Save Project As",
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            string oldWSDir = WorkspaceMgr.Instance.CurSlnPath;
            string oldActivePrjDir = WorkspaceMgr.Instance.CurPrjPath;
            string oldActivePrjName = WorkspaceMgr.Instance.CurPrjName;

            try
            {
                Cursor = ProgressCursorAni.GetCursor();

                // Find all Project(s), change its directory w.r.t new wsdir
                string oldPrjDir = WorkspaceMgr.Instance.CurActiveProject.ProjectDir;
                string oldPrjName = WorkspaceMgr.Instance.CurActiveProject.ProjectName;
                // The active project's data is copied to newPrjDir under the new name. Its first
                // subproject is then saved to newPrjDir\subproject\ as newName_subproject.
                CopyProjectData(oldPrjDir, newPrjDir, oldPrjName, newPrjName);

                if (WorkspaceMgr.Instance.CurActiveProject.projects != null &&
                    WorkspaceMgr.Instance.CurActiveProject.projects[0] != null)
                {

                    string projectfilepath = newPrjDir + WorkspaceMgr.Instance.CurActiveProject.projects[0].ProjectName + "\\";

                    if (WorkspaceMgr.Instance.CurActiveProject.projects[0].prj != null)
                    {
                        WorkspaceMgr.Instance.CurActiveProject.projects[0].prj.SaveAs(projectfilepath, newPrjName + "_" + WorkspaceMgr.Instance.CurActiveProject.projects[0].ProjectName);
                    }
                }


                // Config dialogs are closed before the manager closes the old project, and its
                // node is then removed. The flag marks the project that carries the workspace's
                // name.
                CloseCfgDlgs(WorkspaceMgr.Instance.CurActiveProject);
                WorkspaceMgr.Instance.CloseProject(oldPrjName, true);
                // The old project's position in prjOrder is read so the renamed project takes its
                // place. Example: for order A, B, C with B renamed to X, the index is 1. Insert
                // gives A, X, B, C, and Remove leaves A, X, C.
                int prjindex = WorkspaceMgr.Instance.prjOrder.IndexOf(oldPrjName);
                if (WorkspaceMgr.Instance.CurSlnName == oldPrjName)
                {
                    prjTreeViewer.RemoveProjectNode(oldPrjName, true);
                }
                else
                {
                    prjTreeViewer.RemoveProjectNode(oldPrjName, false);
                }

                Project project = null;
                ProjectCon prjController = new ProjectCon();

                // A new controller opens the project file just written to the new directory. The
                // tree's directory, name and path are then set to the new values.
                Project prjTree = prjController.OpenProject(newPrjName, (newPrjDir +
                                                                        newPrjName + ".davprj"), ref project);
                prjTree.ProjectDir = newPrjDir;
                prjTree.ProjectName = newPrjName;
                prjTree.ProjectPath = newPrjDir + newPrjName + ".davprj";

                if (prjTree == null)
                {
                    Cursor = Cursors.Arrow;
                    throw new Exception("Unable to open project - \"" + newPrjName + "\"");
                }
                WorkspaceMgr.Instance.prjTrees.Add(newPrjName, prjTree);
                WorkspaceMgr.Instance.prjOrder.Insert(prjindex, newPrjName);
                WorkspaceMgr.Instance.prjOrder.Remove(oldPrjName);

                foreach (ProjectCon prjCon in WorkspaceMgr.Instance.prjControllers.Values)
                {
                    // UpdateStatusBar is attached to every registered controller, and the new
                    // controller also gets the handler for extra dialog requests.
                    prjCon.ZENNEDEXStatusBarHdlr += new DAvE3GUI.ZENNEDEXStatusBar(UpdateStatusBar);
                }

                prjController.ZENNEDEXOtherDialogHdlr += new DAvE3GUI.ZENNEDEXOtherDialog(ShowOtherZENNEDEXDialogs);

                //update nodes in project explorer
                prjTreeViewer.RemoveWorkspace();
                // The explorer is rebuilt from scratch in prjOrder order. A name in prjOrder
                // without a tree throws and is reported by the catch.
                prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);

                //update tree viewer
                Project prjTree1 = null;
                if (WorkspaceMgr.Instance.prjTrees != null &&
                    WorkspaceMgr.Instance.prjOrder != null)
                {
                    foreach (string slnPrjName in WorkspaceMgr.Instance.prjOrder)
                    {
                        prjTree1 = (Project)WorkspaceMgr.Instance.prjTrees[slnPrjName];
                        if (prjTree1 == null)
                            throw new Exception("Project - " + slnPrjName + " not found.");
                        prjTreeViewer.AddProjectNode(ref prjTree1);
                    }
                }
                // The reopened tree becomes the active project, and its path and name are stored
                // in the manager before SaveActivePrj.
                WorkspaceMgr.Instance.CurActiveProject = prjTree;
                SetActiveFlag(prjTree);

                // Update DAvE project in registry
                WorkspaceMgr.Instance.ActivePrjName = prjTree.ProjectName;
                WorkspaceMgr.Instance.ActivePrjPath = prjTree.ProjectPath;
                WorkspaceMgr.Instance.CurPrjPath = newPrjDir;
                WorkspaceMgr.Instance.CurPrjName = newPrjName;
                WorkspaceMgr.Instance.SaveActivePrj();

                // The second argument is true when the renamed project carries the workspace's
                // name.
                if (WorkspaceMgr.Instance.CurSlnName == prjTree.ProjectName)
                {
                    prjTreeViewer.SetActiveProject(prjTree.ProjectName, true);
                }
                else
                {
                    prjTreeViewer.SetActiveProject(prjTree.ProjectName, false);
                }

                //Apply Configuration to nodes
                if (prjTree.IsConfigured())
                {
                    DAvEPrjTreeNode node = new DAvEPrjTreeNode();
                    node.tag = prjTree.projects[0];
                    node.type = NodeTypes.ProjectNode;
                    node.parentPrj = prjTree;
                    DispDAvEPrjTreeNode(ref node);
                }

                Cursor = Cursors.Arrow;
            }

            catch (Exception)
            {
                // Failures restore the cursor and report the target. Steps already taken, such as
                // the copy or closing the old project, stay as they are.
                Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs Error",
                                                            "Unable to save the Project as \"" + newPrjName +
                                                            "\" in \"" + newPrjDir + "\"",
                                                            Severity.Error);
            }
        }

    }

}
