/*
 * Creates workspaces and projects from the main window, and opens the configuration for a chosen
 * K-tree node; it also lays out the docked panels and applies the saved view settings. Both
 * creation paths first build the K-tree through the WorkspaceMgr singleton and attach
 * DisplayKTreeNode as the display delegate of each top-level node, so later node requests come
 * back to this form. All shared state (current workspace name and path, project tables, project
 * order, controllers) lives in WorkspaceMgr and is read and written step by step. A project is
 * created only after its dialog returns a name and directory and any existing directory is wiped
 * and recreated; it is then added, saved, made active and its first node displayed.
 * DisplayKTreeNode calls itself for nested unconfigured selection projects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DAvEDriveFxCore;
using iDAvE;
using DAvE3GUI;

namespace DAvE3GUI
{
    public partial class MainMDI : Form, IAccessGUI
    {
        /// <summary>
        /// Writes a console trace when the form is entered; no state changes.
        /// </summary>
        private void MainMDI_Enter(object sender, System.EventArgs e)
        {
            Console.WriteLine("MainMDI Enter ");
        }

        /// <summary>
        /// Writes a console trace when the form loses focus; no state changes.
        /// </summary>
        private void MainMDI_LostFocus(object sender, System.EventArgs e)
        {
            Console.WriteLine("MainMDI Lost focus ");
        }

        private void InitializeBackImage()
        {
        }

        /// <summary>
        /// Sizes the panels before applying visibility, and both steps read the form's current
        /// ClientSize and the saved settings.
        /// </summary>
        private void InitializeWindow(AppConfig appConfig)
        {
            ResizePanelWindows();
            ShowHideWindows(appConfig);
        }

        public void ReselectProject(ref DAvEPrjTreeNode davePrjTreeNode)
        {
        }

        /// <summary>
        /// Gives the project explorer the left third of the client area and the log view the bottom
        /// third, each with a 2-pixel splitter. For a 900x600 client area, the explorer becomes 300
        /// wide and the log view 200 high. Because every control is docked, the docking layout sets
        /// the final positions. Only the size across the docked edge (width for Left, height for
        /// Bottom) survives, so the Location values are placeholders for the layout.
        /// </summary>
        private void ResizePanelWindows()
        {
            prjTreeViewer.Size = new Size(ClientSize.Width / 3, this.ClientSize.Height);
            prjTreeViewer.Dock = DockStyle.Left;
            prjTreeViewer.Location = new Point(this.ClientRectangle.X, this.ClientRectangle.Y);

            // The splitter docks left after the explorer. Its width of 2 is the draggable bar
            // between the explorer and the MDI area.
            splitterPrjWnd.Size = new Size(2, ClientSize.Height);
            splitterPrjWnd.Dock = DockStyle.Left;
            splitterPrjWnd.Location = new Point(prjTreeViewer.Location.X + prjTreeViewer.Width, prjTreeViewer.Location.Y);

            logView.Size = new Size(ClientSize.Width, ClientSize.Height / 3);
            logView.Dock = DockStyle.Bottom;
            logView.Location = new Point(this.ClientRectangle.X, this.ClientRectangle.Height - logView.Height);

            // Docked to the bottom, this splitter is stretched to the full width by the layout, so
            // only its thickness of 2 matters.
            splitterErrWnd.Size = new Size(ClientSize.Height, 2);
            splitterErrWnd.Dock = DockStyle.Bottom;
            splitterErrWnd.Location = new Point(logView.Location.X, logView.Location.Y);
        }

        /// <summary>
        /// Keeps each panel's visibility and its View menu check mark equal to the saved setting,
        /// so the menu never shows a state the window lacks.
        /// </summary>
        private void ShowHideWindows(AppConfig appConfig)
        {
            prjTreeViewer.Visible = appConfig.IsProjExplorerVisible;
            viewPrjExplorerMenuItem.Checked = appConfig.IsProjExplorerVisible;

            logView.Visible = appConfig.IsErrWndVisible;
            viewErrorLgMenuItem.Checked = appConfig.IsErrWndVisible;

            ToolStrip.Visible = appConfig.IsToolBarVisible;
            viewToolBarMenuItem.Checked = appConfig.IsToolBarVisible;

            // Full screen: the maximized window without its frame covers the whole screen.
            viewFullScreenMenuItem.Checked = appConfig.IsFullScreenSelected;
            // The border is changed only when the wanted full-screen state differs from the
            // current one, where full screen means borderless. For example, a saved full screen
            // with a Sizable border switches to None and maximizes. If the border is already None,
            // nothing is touched. The window is restored before the border changes and maximized
            // again afterwards, so the maximized bounds are taken again with the new frame.
            if (appConfig.IsFullScreenSelected != (FormBorderStyle == FormBorderStyle.None))
            {
                WindowState = FormWindowState.Normal;
                FormBorderStyle = appConfig.IsFullScreenSelected ? FormBorderStyle.None : FormBorderStyle.Sizable;
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Registers this form as the application window for project controllers before anything
        /// else. Any failure while closing the splash screen is swallowed so loading goes on.
        /// </summary>
        private void MainMDI_Load(object sender, System.EventArgs e)
        {
            //Register the callback object
            ProjectCon.AppWin = this;
            try
            {
                //Closing the splash screen
                IAFMain.SplashScreen.CloseSplashScreen();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates an empty workspace: it closes any open one after confirmation, builds the
        /// K-tree, asks for a name and directory, prepares the directory, then records and saves
        /// the new workspace. Errors thrown on the way are reported through the error handler with
        /// the exception message.
        /// </summary>
        public void menuNewWorkspace_Click()
        {
            FormToCreateNew ftcn;
            string wSName;
            string wSPath;


            try
            {
                // A non-empty workspace name means a workspace is open. The user must agree to
                // close it, and a refused close or a failed CloseWorkspace ends the command with
                // nothing changed.
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    if (MessageBox.Show("Current Workspace will be closed for creating a new workspace. Do you want to continue ?", "Create New Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //if yes close workspace then continue
                        if (!CloseWorkspace())
                        {
                            return;
                        }
                        logView.ClearLog();
                    }
                    else
                    {
                        return;
                    }
                }

                // The progress cursor covers the K-tree build. The catch below resets it in case
                // the build throws.
                this.Cursor = ProgressCursorAni.GetCursor();
                // The new-workspace flag is set before the K-tree is formed and stays set even if
                // the dialog is cancelled later.
                WorkspaceMgr.Instance.IsNewWS = true;

                // The K-tree is rebuilt and each top-level node gets a delegate to
                // DisplayKTreeNode, so showing a node later reaches this form.
                WorkspaceMgr.Instance.FormKTree();
                dispDelegate = new KTreeNode.DisplayKTreeNode(DisplayKTreeNode);
                foreach (KTreeNode kTreeRootSubNode in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                {
                    kTreeRootSubNode.AddDispDelegate(dispDelegate);
                }
                this.Cursor = Cursors.Arrow;

                ftcn = new FormToCreateNew(true, false, "");

                // On Cancel the command returns, and the K-tree and flag built above stay as they
                // are.
                if (ftcn.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    wSPath = ftcn.curWSDir;
                    wSName = ftcn.curWSName;

                    // A missing directory is created. An existing one is overwritten only after
                    // the user agrees and DirDeletionPossible reports it can be removed. It is
                    // then deleted with all its contents and created again, so the workspace
                    // starts empty.
                    if (!Directory.Exists(wSPath))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(wSPath);
                        // A directory that still does not exist after creation ends the command
                        // through the catch below with the path in the message.
                        if (!di.Exists)
                        {
                            throw new Exception("Unable to create directory \"" + wSPath + "\"");
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Directory \"" + wSPath + "\" already exists. Overwrite it ?", "New Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }

                        if (!DirDeletionPossible(wSPath))
                        {
                            MessageBox.Show(this, "Unable to create new workspace.\n[Details: Can't overwrite \"" + wSPath + "\" directory.\nSome of the files/directories are being opened/used by another process.]", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        Directory.Delete(wSPath, true);
                        DirectoryInfo di = Directory.CreateDirectory(wSPath);
                        if (!di.Exists)
                        {
                            throw new Exception("Unable to create directory \"" + wSPath + "\"");
                        }
                    }


                    // Name and path are recorded before SaveWorkspace so the save writes to the
                    // new location. The project order is cleared afterwards because the new
                    // workspace has no projects.
                    WorkspaceMgr.Instance.CurSlnPath = wSPath;
                    WorkspaceMgr.Instance.CurSlnName = wSName;
                    prjTreeViewer.CreateSlnNode(wSName);
                    WorkspaceMgr.Instance.curWSSavedOnce = false;
                    WorkspaceMgr.Instance.SaveWorkspace();
                    WorkspaceMgr.Instance.prjOrder.Clear();
                }
            }
            catch (System.Exception excp)
            {
                // The cursor is reset here because the exception may come while the progress
                // cursor is showing.
                this.Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("Create Workspace", "Create WorkSpace", "Error in Creation of Workspace [Details: " + excp.Message + " ]", Severity.Error);
                return;
            }
        }

        /// <summary>
        /// Finds the stored spelling of a project key by comparing upper-cased, trimmed names, and
        /// returns the first match in key order or null. For example, " motor " matches the key
        /// "Motor" and returns "Motor", which can then index prjTrees exactly.
        /// </summary>
        private string GetPrjNameAsKey(string paraPrjName)
        {
            foreach (string curKey in WorkspaceMgr.Instance.prjTrees.Keys)
            {
                if (curKey.ToUpper().Trim() == paraPrjName.ToUpper().Trim())
                {
                    return curKey;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a project, opening a new workspace first when none is open. The project dialog
        /// supplies the names and directories. An existing project of the same name can be
        /// overwritten, directories are prepared, and then the project is built from the K-tree
        /// root, added, saved, activated and its first node displayed. Only errors before the build
        /// are caught and reported here.
        /// </summary>
        public void menuNewProject_Click()
        {
            logView.ClearLog();

            bool newWSFlag = false;
            bool chkExists = true;

            // With no open workspace, the K-tree is formed here and newWSFlag makes the later
            // steps create the workspace directory and solution node as well.
            if (WorkspaceMgr.Instance.CurSlnName == "")
            {
                newWSFlag = true;

                WorkspaceMgr.Instance.FormKTree();
                dispDelegate = new KTreeNode.DisplayKTreeNode(DisplayKTreeNode);
                foreach (KTreeNode kTreeRootSubNode in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                {
                    kTreeRootSubNode.AddDispDelegate(dispDelegate);
                }
            }

            Project newPrj = new Project();

            // chkExists is passed as true, and the dialog also receives the tree viewer and
            // current workspace path to fill its choices.
            KTreeDisplay ktreeDisplay = new KTreeDisplay(prjTreeViewer, newWSFlag, chkExists, WorkspaceMgr.Instance.CurSlnPath);

            try
            {
                if (ktreeDisplay.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                this.Refresh();

                string prjDir = ktreeDisplay.curPrjDir;
                string prjName = ktreeDisplay.curPrjName;
                bool doCreatePrj = false;

                // An existing project is overwritten only after confirmation. It is looked up
                // under its stored key, its configuration dialogs are closed, then it is closed,
                // dropped from the project order and removed from the explorer.
                if (WorkspaceMgr.Instance.IsProjectExists(prjName))
                {
                    if (MessageBox.Show("Project with name \"" + prjName + "\" already exists in the current workspace. Overwrite it ?", "Project Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        string prjKey = GetPrjNameAsKey(prjName);
                        Project curPrj = (Project)WorkspaceMgr.Instance.prjTrees[prjKey];

                        // A name reported as existing but with no stored project ends in the catch
                        // with a not-found message.
                        if (curPrj == null)
                        {
                            throw new Exception("Project \"" + prjName + "\" not found.");
                        }

                        CloseCfgDlgs(curPrj);
                        WorkspaceMgr.Instance.CloseProject(prjKey, false);
                        WorkspaceMgr.Instance.prjOrder.Remove(prjKey);

                        // The explorer is told whether the removed project shares its name with
                        // the workspace, and it takes that as its second argument.
                        if (WorkspaceMgr.Instance.CurSlnName == prjKey)
                        {
                            prjTreeViewer.RemoveProjectNode(prjKey, true);
                        }
                        else
                        {
                            prjTreeViewer.RemoveProjectNode(prjKey, false);
                        }
                        // doCreatePrj stays false for an overwrite, so an existing project
                        // directory below is deleted without a second question.
                        doCreatePrj = false;
                    }
                    else
                    {
                        // On refusal, each top-level K-tree node gets the display delegate again
                        // before the command returns.
                        foreach (KTreeNode kTreeRootSubNode in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                        {
                            kTreeRootSubNode.AddDispDelegate(dispDelegate);
                        }
                        return;
                    }
                }
                else
                {
                    doCreatePrj = true;
                }

                // The chosen project name and path become WorkspaceMgr's current project, and the
                // build after the try reads them from there.
                WorkspaceMgr.Instance.CurPrjPath = prjDir;
                WorkspaceMgr.Instance.CurPrjName = prjName;
                newPrj.ProjectName = prjName;
                newPrj.ProjectDir = prjDir;

                // The new workspace directory is prepared the same way as in
                // menuNewWorkspace_Click: it is created if missing, or confirmed, checked, deleted
                // and recreated if present.
                if (newWSFlag)
                {
                    //Creating new workspace directory
                    string wsDir = ktreeDisplay.curWSDir;
                    string title = "New Workspace";
                    if (!Directory.Exists(wsDir))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(wsDir);
                        if (!di.Exists)
                        {
                            throw new Exception("Unable to create directory \"" + wsDir + "\"");
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Directory \"" + wsDir + "\" already exists. Overwrite it ?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }

                        if (!DirDeletionPossible(wsDir))
                        {
                            MessageBox.Show(this, "Unable to create new workspace.\n[Details: Can't overwrite \"" + wsDir + "\" directory.\nSome of the files/directories are being opened/used by another process.]", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        Directory.Delete(wsDir, true);
                        DirectoryInfo di = Directory.CreateDirectory(wsDir);
                        if (!di.Exists)
                        {
                            throw new Exception("Unable to create directory \"" + wsDir + "\"");
                        }
                    }

                    // The workspace is recorded and its solution node created only once its
                    // directory is ready.
                    WorkspaceMgr.Instance.CurSlnName = ktreeDisplay.curWSName;
                    WorkspaceMgr.Instance.CurSlnPath = ktreeDisplay.curWSDir;
                    prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);
                    WorkspaceMgr.Instance.IsNewWS = true;
                }

                // How an existing project directory is handled. An overwritten project
                // (doCreatePrj false) is wiped without asking. A new project in a new workspace is
                // wiped without asking. A new project in an open workspace is wiped only if the
                // user agrees.
                if (Directory.Exists(prjDir))
                {
                    bool deleteFlag = true;
                    if (doCreatePrj)
                    {
                        if (newWSFlag)
                        {
                            deleteFlag = true;
                        }
                        else if (MessageBox.Show("Project Directory \"" + prjDir + "\" exists. Overwrite ?", "Create New Project.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            deleteFlag = true;
                        }
                        else
                        {
                            deleteFlag = false;
                        }
                    }

                    if (deleteFlag)
                    {
                        try
                        {
                            // A failed delete is rethrown with the path and reported by the catch
                            // below as a project creation error.
                            Directory.Delete(prjDir, true);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Unable to delete directory \"" + prjDir + "\"");
                        }
                        DirectoryInfo di = Directory.CreateDirectory(prjDir);
                        if (!di.Exists)
                        {
                            throw new Exception("Unable to create directory \"" + prjDir + "\"");
                        }
                    }
                    else
                    {
                        // Declining the overwrite abandons the command. A workspace started by
                        // this command is forgotten and its explorer node removed, while its
                        // directory stays on disk.
                        if (newWSFlag)
                        {
                            WorkspaceMgr.Instance.CurSlnName = "";
                            WorkspaceMgr.Instance.CurSlnPath = "";
                            prjTreeViewer.RemoveWorkspace();
                        }
                        return;
                    }
                }
            }
            catch (System.Exception excp)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Create Project", "Create Project", "Error in Creation of Project [Details: " + excp.Message + " ]", Severity.Error);
                return;
            }

            // The project is built only from a valid K-tree root. Without one an error is shown
            // and nothing is added.
            KTreeNode kTreeRootNode = WorkspaceMgr.Instance.GetRootNode();
            if (kTreeRootNode != null)
            {
                ProjectInfo prjInitKTreeInfo = new ProjectInfo();
                prjInitKTreeInfo.PrjName = WorkspaceMgr.Instance.CurPrjName;
                // A ProjectInfo keyed by the project name is registered before CreateProjects
                // runs.
                WorkspaceMgr.Instance.prjInfos.Add(WorkspaceMgr.Instance.CurPrjName, prjInitKTreeInfo);


                // The project name is passed twice, with the project path and the K-tree root, to
                // build the project tree.
                Project currentProject = CreateProjects(WorkspaceMgr.Instance.CurPrjName, WorkspaceMgr.Instance.CurPrjName, WorkspaceMgr.Instance.CurPrjPath, kTreeRootNode, true, false);

                // newPrj acts as the container: the built project is attached to it, and it is
                // then made the active project.
                Utility.Instance.AddPrjToParentPrj(ref newPrj, ref currentProject);

                WorkspaceMgr.Instance.CurActiveProject = newPrj;

                SetActiveFlag(newPrj);
                WorkspaceMgr.Instance.ActivePrjName = newPrj.ProjectName;
                WorkspaceMgr.Instance.ActivePrjPath = newPrj.ProjectPath;

                // newPrj is added to the workspace, shown in the explorer and saved only when it
                // holds sub-projects.
                if (newPrj.projects != null)
                {
                    this.Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.AddProject(newPrj.ProjectName, ref newPrj);
                    prjTreeViewer.AddProjectNode(ref newPrj);

                    WorkspaceMgr.Instance.SaveProject(newPrj.ProjectName);
                    WorkspaceMgr.Instance.SaveOnlyWorkspace();
                    this.Cursor = Cursors.Arrow;
                }

                // The workspace is marked as saved once, whether or not the save step above ran.
                WorkspaceMgr.Instance.curWSSavedOnce = true;

                this.Cursor = ProgressCursorAni.GetCursor();
                // A failure to register the change handlers only resets the cursor; creation
                // continues without a message.
                try
                {
                    WorkspaceMgr.Instance.RegVarChngHdlr(currentProject);
                }
                catch
                {
                    this.Cursor = Cursors.Arrow;
                }

                // The explorer's second argument is true when the project has the same name as the
                // workspace, as in the overwrite step above.
                if (WorkspaceMgr.Instance.CurSlnName == newPrj.ProjectName)
                {
                    prjTreeViewer.SetActiveProject(newPrj.ProjectName, true);
                }
                else
                {
                    prjTreeViewer.SetActiveProject(newPrj.ProjectName, false);
                }

                // A new workspace starts its project order empty, so the new project is its first
                // entry.
                if (newWSFlag)
                {
                    WorkspaceMgr.Instance.prjOrder.Clear();
                }
                WorkspaceMgr.Instance.prjOrder.Add(newPrj.ProjectName);

                prjTreeViewer.ActExpnd();
                // Displays the first child of the dialog tree's first root and passes that root's
                // children as the choices. A selection node therefore takes the project from
                // whatever the user checked in the dialog. The dialog tree must hold at least one
                // root with one child.
                DisplayKTreeNode(ktreeDisplay.TvwTree.Nodes[0].Nodes[0].Tag as KTreeNode, currentProject, ktreeDisplay.TvwTree.Nodes[0].Nodes);
                // The selected project becomes the one found by FindIAFPrj for the built project.
                Project activePrj = WorkspaceMgr.Instance.FindIAFPrj(currentProject);
                WorkspaceMgr.Instance.CurSelProject = activePrj;
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Create New Workspace", "Create New Workspace", "KTree not valid", Severity.Error);
            }

            SetFocusofMainWin();
        }
        
        /// <summary>
        /// Runs DoMouseClick after a project is created; nothing else is done here.
        /// </summary>
        private void SetFocusofMainWin()
        {
            DoMouseClick();
        }
        /// <summary>
        /// Opens what a K-tree node stands for, depending on its type. A SELECTION node creates a
        /// component project and swaps it in place of the selection project. A GROUP node shows its
        /// hotspot dialog. A ZENNEDEX node shows the controller's dialogs. If the project's
        /// controller has a referenced project, that project and its controller are used instead.
        /// obj must be a TreeNodeCollection or null. Any exception is caught at the end and shown
        /// as an error.
        /// </summary>
        public void DisplayKTreeNode(KTreeNode kTreeNode, Project prj, object obj)
        {
            try
            {
                TreeNodeCollection parentTreeNodes = (TreeNodeCollection)obj;
                // A SELECTION node shown from the explorer comes without the K-tree's tree nodes
                // (KTreeNode.Show passes none): the user picks one of its components in the
                // selection dialog, which becomes the one checked node to create.
                if ((parentTreeNodes == null || parentTreeNodes.Count == 0) && kTreeNode.ndInfo.IsSelection())
                {
                    SelectionDialog selDlg = new SelectionDialog(ref kTreeNode.kTreeNodes);
                    if (selDlg.ShowDialog() != DialogResult.OK)
                        return;
                    TreeNode selNode = new TreeNode(selDlg.selKTreeNode.ndInfo.name);
                    selNode.Tag = selDlg.selKTreeNode;
                    selNode.Checked = true;
                    // A fresh TreeView provides a standalone collection to hold the one synthetic
                    // checked node.
                    parentTreeNodes = new TreeView().Nodes;
                    parentTreeNodes.Add(selNode);
                }

                // The node is handled only for a project whose parent FindIAFPrj can locate;
                // otherwise an error is shown and nothing changes.
                Project parentPrj = WorkspaceMgr.Instance.FindIAFPrj(prj);

                if (parentPrj == null)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("Display Node", "Display Node", "Unable to display Node.", Severity.Error);
                    return;
                }

                // GROUP and ZENNEDEX dialogs open only when the parent project is configured.
                bool flag = parentPrj.IsConfigured();
                // Controllers are keyed by the project's hash code, so prj must be the same
                // instance that was registered. If no controller is found, reading refPrj fails
                // and the outer catch reports it.
                ProjectCon projCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];

                // When the controller points to a referenced project, every case below works on
                // that project and its controller rather than on prj.
                if(projCon.refPrj != null)
                {
                    Project refTreePrj = projCon.refPrj;
                    ProjectCon refProjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[refTreePrj.GetHashCode()];

                    switch (kTreeNode.ndInfo.type)
                    {
                        // The new selection project takes the node's name and is placed under the
                        // referenced project's parent project and directory. It is marked
                        // modified, mapped back to the referenced project by hash code, swapped
                        // into the top-level project and saved.
                        case "SELECTION":
                            ShowProgressBar();
                            try
                            {
                                Project topPrj = WorkspaceMgr.Instance.FindParentPrj(refTreePrj);
                                Project refIATPrj = WorkspaceMgr.Instance.FindIAFPrj(refTreePrj);
                                if (refIATPrj == null)
                                {
                                    WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg", "Display Selection Dialog", "Error in creating project.", Severity.Error);
                                    CloseProgressBar();
                                }
                                Project selTreePrj = CreateProjects(refIATPrj.ProjectName, kTreeNode.ndInfo.name, refIATPrj.ProjectDir, kTreeNode, false, true);
                                selTreePrj.modified = true;
                                WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(selTreePrj.GetHashCode(), refTreePrj);
                                // The selection project is swapped into the top-level project in
                                // place of the referenced one, so later saves and searches see the
                                // selected component instead of the selection node.
                                Utility.Instance.ReplacePrj(ref topPrj, ref refTreePrj, ref selTreePrj);
                                WorkspaceMgr.Instance.SaveProject(refIATPrj.ProjectName);
                                ShowProgressBar();
                                try
                                {
                                    // initSyncInProgress is raised only for the span of InitSync.
                                    // The workspace is saved only if InitSync succeeds, and a
                                    // failure is reported as a warning.
                                    initSyncInProgress = true;
                                    WorkspaceMgr.Instance.InitSync();
                                    initSyncInProgress = false;
                                    WorkspaceMgr.Instance.SaveWorkspace();
                                }
                                catch
                                {
                                    CloseProgressBar();
                                    WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Init Sync Failed.", Severity.Warning);
                                }
                                try
                                {
                                    WorkspaceMgr.Instance.RegVarChngHdlr();
                                }
                                catch
                                {
                                    this.Cursor = Cursors.Arrow;
                                    CloseProgressBar();
                                    WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr", "RegVarChngdHdlr", "Register Var Changed Handler Failed.", Severity.Error);
                                }
                                // The configuration flag is refreshed before IsConfigured is read,
                                // so the check below sees the new component.
                                refIATPrj.RefreshCfgFlag();
                                try
                                {
                                    prjTreeViewer.RefreshPrjTree();
                                }
                                catch
                                {
                                }
                                if (refIATPrj.IsConfigured())
                                {
                                    if (refIATPrj.projects != null && refIATPrj.projects[0] != null)
                                    {
                                        DAvEPrjTreeNode dTreeNode = new DAvEPrjTreeNode();
                                        dTreeNode.tag = refIATPrj.projects[0];
                                        dTreeNode.type = NodeTypes.ProjectNode;
                                        dTreeNode.parentPrj = refIATPrj;
                                    }
                                }

                                prjTreeViewer.RefreshPrjTree();
                                CloseProgressBar();

                                // An unconfigured result is expanded in the explorer, and each
                                // child of type SELECTION is shown in turn. The call passes the
                                // children of the first choice node, so nested selections pick
                                // from the next level of the dialog tree.
                                if (!selTreePrj.IsConfigured())
                                {
                                    prjTreeViewer.ExpandSelProject();
                                    foreach (Project curPrj in selTreePrj.projects)
                                    {
                                        if (curPrj.ProjectType == "SELECTION")
                                        {
                                            KTreeNode selKTreeNode = WorkspaceMgr.Instance.SearchKNode(curPrj.NDISFilePath);
                                            DisplayKTreeNode(selKTreeNode, curPrj, parentTreeNodes[0].Nodes);
                                        }    
                                    }
                                }
                            }
                            catch
                            {
                                // Any failure in the selection steps only closes the progress bar;
                                // no message is shown.
                                CloseProgressBar();
                            }
                            break;
                        // A configured project gets the hotspot dialog through the referenced
                        // project's controller. Otherwise the explorer is expanded and the user is
                        // asked to select the MCU first.
                        case "GROUP":
                            if (flag)
                            {
                                ShowHotSpotDlg(kTreeNode, parentPrj.ProjectName, prj, refProjCon);
                            }
                            else
                            {
                                prjTreeViewer.ExpandSelProject();
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog", "Display Group Dialog", "Project Not Configured completely. Group Dialog cannot be displayed.", Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs", "Display Group Dialog", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        // Shows the controller's startup dialog and then each entry of DialogNames
                        // in order. For example, DialogNames {"A","B"} shows the startup dialog,
                        // then A, then B.
                        case "ZENNEDEX":
                            if (flag)
                            {
                                refProjCon.ShowDialog(refProjCon.startupDlgName);
                                if (refTreePrj.DialogNames != null)
                                {
                                    string[] dlgNameArray = refTreePrj.DialogNames;
                                    for (int i = 0; i < dlgNameArray.Length; i++)
                                    {
                                        string dlgName = dlgNameArray[i];
                                        refProjCon.ShowDialog(dlgName);
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    prjTreeViewer.ActExpnd();
                                }
                                catch
                                {
                                }
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayZENNEDEXDialogs", "Display ZENNEDEX Dialog", "Project Not Configured completely. ZENNEDEX Dialogs cannot be displayed.", Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs", "Display ZENNEDEX Dialogs", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        default:
                            MessageBox.Show("Unknown Node", "Unknown Node", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
                else
                {
                    switch (kTreeNode.ndInfo.type)
                    {
                        // Without a referenced project, the selection is resolved against prj
                        // itself. A missing parent project throws, so the outer catch reports it.
                        case "SELECTION":
                            ShowProgressBar();
                            Project currentPrj = WorkspaceMgr.Instance.FindParentPrj(prj);
                            Project parentIATPrj = WorkspaceMgr.Instance.FindIAFPrj(prj);
                            if (parentIATPrj == null)
                            {
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg", "Display Selection Dialog", "Error in creating project.", Severity.Error);
                                CloseProgressBar();
                                throw new Exception("Error in creating project.");
                            }

                            Project newComponentProject = null;
                            TreeNode newSelPrjTreeNode = null;
                            // The first choice node that is checked, or that is a GROUP node even
                            // if unchecked, is turned into the new component project, and the loop
                            // stops there. If no node matches, newComponentProject stays null, so
                            // the steps after the loop end in the outer catch's error message.
                            foreach (TreeNode curNode in parentTreeNodes)
                            {
                                KTreeNode curKTreeNode = curNode.Tag as KTreeNode;
                                if (curNode.Checked == true || curKTreeNode.ndInfo.type == "GROUP")
                                {
                                    newSelPrjTreeNode = curNode;
                                    newComponentProject = CreateProjects(parentIATPrj.ProjectName, curKTreeNode.ndInfo.name, parentIATPrj.ProjectDir, curKTreeNode, false, true);

                                    if (curKTreeNode.ndInfo.type == "GROUP")
                                    {
                                        // A group node gets its hotspot dialog right away, using a
                                        // controller looked up by the new project's directory and the
                                        // node's NDIS file path.
                                        ShowHotSpotDlg(curKTreeNode, parentPrj.ProjectName, prj, GetProjController(newComponentProject.ProjectDir, curKTreeNode.NDISFilePath));
                                    }
                                    break;
                                }
                            }
                            // The new component is mapped back to the selection project it
                            // replaces, then swapped for prj inside its parent project.
                            newComponentProject.modified = true;
                            WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(newComponentProject.GetHashCode(), prj);
                            Utility.Instance.ReplacePrj(ref currentPrj, ref prj, ref newComponentProject);

                            // The parent project is saved before InitSync and again after it
                            // succeeds, together with the workspace.
                            WorkspaceMgr.Instance.SaveProject(parentIATPrj.ProjectName);
                            // The selected project becomes the one FindIAFPrj finds for the new
                            // component.
                            WorkspaceMgr.Instance.CurSelProject = WorkspaceMgr.Instance.FindIAFPrj(newComponentProject);

                            ShowProgressBar();
                            try
                            {
                                initSyncInProgress = true;
                                WorkspaceMgr.Instance.InitSync();
                                initSyncInProgress = false;
                                WorkspaceMgr.Instance.SaveProject(parentIATPrj.ProjectName);
                                WorkspaceMgr.Instance.SaveOnlyWorkspace();
                            }
                            catch
                            {
                                this.Cursor = Cursors.Arrow;
                                WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Init Sync Failed.", Severity.Warning);
                            }

                            try
                            {
                                WorkspaceMgr.Instance.RegVarChngHdlr();
                            }
                            catch
                            {
                                this.Cursor = Cursors.Arrow;
                                WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr", "RegVarChngdHdlr", "Register Var Changed Handler Failed.", Severity.Error);
                            }

                            this.Cursor = Cursors.Arrow;
                            parentIATPrj.RefreshCfgFlag();

                            try
                            {
                                prjTreeViewer.RefreshPrjTree();
                            }
                            catch
                            {
                            }

                            if (parentIATPrj.IsConfigured())
                            {
                                if (parentIATPrj.projects != null && parentIATPrj.projects[0] != null)
                                {
                                    DAvEPrjTreeNode dtreeNode = new DAvEPrjTreeNode();
                                    dtreeNode.tag = parentIATPrj.projects[0];
                                    dtreeNode.type = NodeTypes.ProjectNode;
                                    dtreeNode.parentPrj = parentIATPrj;
                                }
                            }
                            prjTreeViewer.RefreshPrjTree();

                            // The active-project updates run only when the project that gained the
                            // component is the active one.
                            if (WorkspaceMgr.Instance.CurActiveProject.ProjectName == parentIATPrj.ProjectName)
                            {
                                // The new component's controller joins the active ones (status bar).
                                SetSubPrjConsActive(parentIATPrj);
                                if (WorkspaceMgr.Instance.CurSlnName == parentIATPrj.ProjectName)
                                {
                                    prjTreeViewer.SetActiveProject(parentIATPrj.ProjectName, true);
                                }
                                else
                                {
                                    prjTreeViewer.SetActiveProject(parentIATPrj.ProjectName, false);
                                }
                            }

                            // An unconfigured component is expanded. Then the component itself, if
                            // it is a SELECTION, and each of its SELECTION children are shown
                            // recursively, choosing from the children of the dialog node that was
                            // picked.
                            if (!newComponentProject.IsConfigured())
                            {
                                prjTreeViewer.ExpandSelProject();
                                if (newComponentProject.ProjectType == "SELECTION")
                                {
                                    KTreeNode selKTreeNode = WorkspaceMgr.Instance.SearchKNode(newComponentProject.NDISFilePath);
                                    DisplayKTreeNode(selKTreeNode, newComponentProject, newSelPrjTreeNode.Nodes);
                                }
                                if (newComponentProject.projects != null)
                                {
                                    foreach (Project curPrj in newComponentProject.projects)
                                    {
                                        if (curPrj.ProjectType == "SELECTION")
                                        {
                                            KTreeNode selKTreeNode = WorkspaceMgr.Instance.SearchKNode(curPrj.NDISFilePath);
                                            DisplayKTreeNode(selKTreeNode, curPrj, newSelPrjTreeNode.Nodes);
                                        }
                                    }
                                }
                            }

                            prjTreeViewer.ExpandSelProject();
                            break;
                        // Same rule as the referenced case, but the hotspot dialog goes through
                        // this project's own controller.
                        case "GROUP":
                            if (flag)
                            {
                                ShowHotSpotDlg(kTreeNode, parentPrj.ProjectName, prj, projCon);
                            }
                            else
                            {
                                prjTreeViewer.ExpandSelProject();
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog", "Display Group Dialog", "Project Not Configured completely. Group Dialog cannot be displayed.", Severity.Warning);
                                MessageBox.Show("Please select MCU before configuring the other Dialogs", "Display Group Dialog", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        // The dialogs come from prj and its own controller. When the project is
                        // not configured, only a logged warning is given, with no message box.
                        case "ZENNEDEX":
                            if (flag)
                            {
                                projCon.ShowDialog(projCon.startupDlgName);
                                if (prj.DialogNames != null)
                                {
                                    string[] dlgNameArray = prj.DialogNames;
                                    for (int i = 0; i < dlgNameArray.Length; i++)
                                    {
                                        string dlgName = dlgNameArray[i];
                                        projCon.ShowDialog(dlgName);
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    prjTreeViewer.ActExpnd();
                                }
                                catch
                                {
                                }
                                WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayZENNEDEXDialogs", "Display ZENNEDEX Dialogs", "Project Not Configured completely. ZENNEDEX Dialogs cannot be displayed.", Severity.Warning);
                            }
                            break;
                        default:
                            MessageBox.Show("Unknown Node", "Unknown Node", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (System.Exception excp)
            {
                // Any exception from the steps above ends here as one error naming its message.
                // Work done before the failure is kept.
                WorkspaceMgr.Instance.ErrHandler.ShowError("ShowDialog", "ShowDialog", "Unable to show dialog [Details: " + excp.Message + "]", Severity.Error);
            }
        }
    }
}
