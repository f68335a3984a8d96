/*
 * Opens, saves and closes workspaces (.davws XML files that list projects) and projects (.davprj)
 * for the main form, keeping the shared WorkspaceMgr.Instance singleton in step with the project
 * tree view. Opening a workspace checks the file's version header and derives the workspace folder
 * from the file path into CurSlnPath. OpenWorkspace then opens each ProjectInfo entry through a
 * ProjectCon and fills prjOrder and prjTrees, and the tree nodes are built from that order.
 * Opening a single project needs an open workspace and a file under its folder; it adds the
 * project to the same collections and saves the workspace list. The Save As handlers check names
 * and target folders, empty an existing target after confirmation, then hand off to
 * SaveWorkspaceAs or SaveProjectAs.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using iDAvE;
using DAvEDriveFxCore;
using KTreeNode = DAvEDriveFxCore.KTreeNode;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DAvE3GUI
{
    /// <summary>
    /// Represents the MDI parent form of DAvE
    /// </summary>
    public partial class MainMDI : Form, IAccessGUI
    {

        /// <summary>
        /// MenuOpenWorkspace event handler.
        /// </summary>
        public void menuOpenWorkspace_Click(string paraWs)
        {
            try
            {
                // An empty string also fails this check, because File.Exists returns false for it,
                // so only a null path reaches the file dialog further down.
                if (paraWs != null && !File.Exists(paraWs))
                {
                    MessageBox.Show("The workspace file does not exist in the specified path", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The knowledge tree is built and every top-level node gets the DisplayKTreeNode
                // delegate before the user is asked anything, so this happens even when the open
                // is later cancelled.
                Cursor = ProgressCursorAni.GetCursor();
                WorkspaceMgr.Instance.FormKTree();
                dispDelegate = DisplayKTreeNode;
                foreach (KTreeNode kn in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                {
                    kn.AddDispDelegate(dispDelegate);
                }
                Cursor = Cursors.Arrow;
                // A non-empty CurSlnName means a workspace is already open; declining, or a
                // CloseWorkspace that returns false, leaves it open and ends the handler.
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    if (MessageBox.Show("Current Workspace will be closed for opening an existing workspace. Do you want to continue ?", "Open Existing Workspace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (!CloseWorkspace()) return;
                        logView.ClearLog();
                    }
                    else return;
                }
                int dotIndex;
                Project curProject;
                DAvEPrjTreeNode prjNode;
                OpenFileDialog inFileDlg = null;
                if (paraWs == null || paraWs == String.Empty)
                {
                    inFileDlg = new OpenFileDialog();
                    inFileDlg.Title = "Open Workspace";
                    inFileDlg.FilterIndex = 1;
                    inFileDlg.Filter = Application.ProductName + " Workspace [*.davws]|*.davws";
                    inFileDlg.RestoreDirectory = true;
                    inFileDlg.InitialDirectory = Utility.Instance.GetLastWSPath();
                    if (inFileDlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    paraWs = inFileDlg.FileName;
                }

                // The version check scans the whole file for the workspace header before the
                // extension is checked below, so the file is read even when it turns out not to be
                // a .davws file.
                if (!CheckCompatibleVersion(paraWs, true))
                {
                    MessageBox.Show("Workspace/Projects created with previous versions of DAvE Drive are not supported.", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Stores the parent of the workspace's folder as the last-used path: for
                // C:\ws\a\a.davws the inner call gives C:\ws\a, adding ".tmp" gives C:\ws\a.tmp,
                // and the outer call gives C:\ws.
                Utility.Instance.RegistryW(Utility.Instance.AppRegPath, Utility.Instance.LastWSPathRegKey, Path.GetDirectoryName(Path.GetDirectoryName(paraWs) + ".tmp"));
                Cursor = ProgressCursorAni.GetCursor();
                string tmpWsPath = paraWs;
                FileInfo wsFile = new FileInfo(tmpWsPath);
                // FileInfo.Extension keeps the file's own casing, so this comparison is
                // case-sensitive and a file ending in ".DAVWS" is rejected.
                if (wsFile.Extension != ".davws")
                {
                    MessageBox.Show("File selected is not an " + Application.ProductName + " workspace (.davws) file. Unable to open workspace.", "Open Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
               
                char[] delimiter = { '\\', Path.DirectorySeparatorChar };
                string wsName = "";

                // The last piece after splitting on both separator forms is the file name, e.g.
                // "a.davws" for C:\ws\a\a.davws.
                foreach (string val in tmpWsPath.Split(delimiter))
                {
                    wsName = val;
                }
                // Cuts the file name off but keeps the trailing separator, so C:\ws\a\a.davws
                // becomes C:\ws\a\. Later code joins names directly onto CurSlnPath, e.g. ".\\"
                // expansion in OpenWorkspace and GeneratedWSPath below, and relies on that
                // separator.
                tmpWsPath = tmpWsPath.Remove((tmpWsPath.Length - wsName.Length), (wsName.Length));
                WorkspaceMgr.Instance.CurSlnPath = tmpWsPath;
                // CurSlnPath must be set before this call, because OpenWorkspace uses it to expand
                // relative project folders.
                OpenWorkspace(paraWs);
                // Only the last dot is removed, so "my.ws.davws" gives the tree node name "my.ws".
                dotIndex = wsName.LastIndexOf(".");
                if (dotIndex >= 0)
                    wsName = wsName.Remove(dotIndex, (wsName.Length - dotIndex));
                prjTreeViewer.CreateSlnNode(wsName);
                curProject = null;
                if (WorkspaceMgr.Instance.prjTrees != null && WorkspaceMgr.Instance.prjOrder != null)
                {
                    // prjOrder decides the order of nodes in the tree; a name with no matching
                    // project in prjTrees throws, and the catch below resets the workspace
                    // information.
                    foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
                    {
                        curProject = WorkspaceMgr.Instance.prjTrees[prjName] as Project;
                        if (curProject == null)
                        {
                            throw new Exception("Project - " + prjName + " not found.");
                        }
                        prjTreeViewer.AddProjectNode(ref curProject);
                    }
                }

                // Runs only after every project has been loaded into prjTrees.
                WorkspaceMgr.Instance.RegAllVarChngHdlrs();

                WorkspaceMgr.Instance.curWSSavedOnce = true;
                // The generated path joins the folder (which ends in a separator), the solution
                // name and ".dws", e.g. C:\ws\a\ + Demo + .dws.
                WorkspaceMgr.Instance.GeneratedWSPath = (WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".dws");

                if (WorkspaceMgr.Instance.CurActiveProject != null)
                {
                    // The comparison ignores case: a project named "DEMO" in workspace "Demo"
                    // passes true to SetActiveProject.
                    if (WorkspaceMgr.Instance.CurActiveProject.ProjectName.ToUpper() == WorkspaceMgr.Instance.CurSlnName.ToUpper())
                    {
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
                    }
                    else
                    {
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
                    }
                }
                if (WorkspaceMgr.Instance.prjTrees != null)
                {
                    // Only a configured project whose name matches ActivePrjName (ignoring case)
                    // gets its first child project displayed; projects[0] therefore has to exist
                    // for a configured project.
                    foreach (Project prj in WorkspaceMgr.Instance.prjTrees.Values)
                    {
                        if (prj.IsConfigured() && prj.ProjectName.ToUpper() == WorkspaceMgr.Instance.ActivePrjName.ToUpper())
                        {
                            prjNode = new DAvEPrjTreeNode();
                            prjNode.tag = prj.projects[0];
                            prjNode.type = NodeTypes.ProjectNode;
                            prjNode.parentPrj = prj;
                            DispDAvEPrjTreeNode(ref prjNode);
                        }
                    }
                }
                prjTreeViewer.ActExpnd();
                UpdateMRUList(paraWs);
                SetFocusofMainWin();
                Cursor = Cursors.Arrow;
            }
            catch (Exception opnex)
            {
                // Any failure in the steps above, including parse errors rethrown by
                // OpenWorkspace, is reported here with the path and message, and the workspace
                // information is then reset and the cursor restored.
                WorkspaceMgr.Instance.ErrHandler.ShowError("OpenWorkspace", "OpenWorkspace", "Unable to open workspace - \"" + paraWs + "\" [Details: " + opnex.Message + "]", Severity.forGUI);
                WorkspaceMgr.Instance.ResetWSInformation();
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Reads the workspace XML: the root's Name attribute becomes CurSlnName, and every child
        /// of the root's first child must be a ProjectInfo element carrying Name, Dir and ActivePrj
        /// attributes. A missing attribute makes .Value throw on a null reference, and every error
        /// is passed on to menuOpenWorkspace_Click, which reports it and resets the workspace.
        /// </summary>
        private void OpenWorkspace(string wsPath)
        {
            try
            {
                XmlDocument wsDoc = new XmlDocument();
                FileStream wsFile = WorkspaceMgr.Instance.GetFileStream(wsPath, false);
                wsDoc.Load(wsFile);
                string prjName, prjDir, prjPath;
                string actPrjFlg = null;
                Project curProject = null;
                int prjDirInd = -1;
                WorkspaceMgr.Instance.CurSlnName = wsDoc.DocumentElement.Attributes["Name"].Value;
                if (WorkspaceMgr.Instance.CurSlnName == "")
                {
                    throw new Exception("Invalid Solution Name.");
                }
                // prjOrder is cleared before parsing, so it lists only this file's projects in
                // file order.
                WorkspaceMgr.Instance.prjOrder.Clear();
                // Only the first child of the root is read; if the root has no children the
                // indexer yields null and the else branch throws.
                XmlNode projectsInfoNode = wsDoc.DocumentElement.ChildNodes[0];
                if (projectsInfoNode != null && projectsInfoNode.ChildNodes != null)
                {
                    foreach (XmlNode projectInfoNode in projectsInfoNode.ChildNodes)
                    {
                        switch (projectInfoNode.Name)
                        {
                            case "ProjectInfo":
                                prjName = projectInfoNode.Attributes["Name"].Value;
                                prjDir = projectInfoNode.Attributes["Dir"].Value;
                                actPrjFlg = projectInfoNode.Attributes["ActivePrj"].Value;
                                if (prjName == "" || prjDir == "")
                                {
                                    throw new Exception("Workspace file contains invalid project information.");
                                }
                                // Dir starting with ".\\" is relative to the workspace folder, one
                                // without ".\\" is used as it stands, and ".\\" found later in the
                                // string, as in "..\\x" at index 1, throws.
                                prjDirInd = prjDir.IndexOf(".\\");
                                switch (prjDirInd)
                                {
                                    // String.Replace substitutes every occurrence, not only the
                                    // leading one: ".\\Prj1\\" with CurSlnPath C:\ws\a\ becomes
                                    // C:\ws\a\Prj1\.
                                    case 0: prjDir = prjDir.Replace(".\\", WorkspaceMgr.Instance.CurSlnPath);
                                        break;
                                    default: throw new Exception("Invalid Project Path");
                                    case -1: break;
                                }
                                // No separator is added here, so Dir ".\\Prj1\\" and Name "Prj1"
                                // give C:\ws\a\Prj1\Prj1.davprj.
                                prjPath = prjDir + prjName + ".davprj";
                                WorkspaceMgr.Instance.CurPrjName = prjName;
                                WorkspaceMgr.Instance.CurPrjPath = prjDir;

                                ProjectCon prjCtrl = new ProjectCon();
                                Project prjTreeManager = null;
                                curProject = prjCtrl.OpenProject(prjName, prjPath, ref prjTreeManager);
                                // Subscribes the status bar handler to every controller currently
                                // registered in prjControllers, not only the one for this project,
                                // each time a ProjectInfo entry is processed.
                                foreach (ProjectCon prjCon in WorkspaceMgr.Instance.prjControllers.Values)
                                {
                                    prjCon.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
                                }
                                prjCtrl.ZENNEDEXOtherDialogHdlr += new ZENNEDEXOtherDialog(ShowOtherZENNEDEXDialogs);
                                
                                // The null check comes after the handler wiring, so a failed open
                                // still leaves those subscriptions in place before this throws.
                                if (curProject == null)
                                {
                                    throw new Exception("Unable to open project - \"" + prjName + "\"");
                                }
                                curProject.ProjectDir = prjDir;
                                WorkspaceMgr.Instance.prjOrder.Add(prjName);
                                WorkspaceMgr.Instance.prjTrees.Add(prjName, curProject);
                                // The flag must be exactly "Yes"; if several entries carry it, the
                                // last one processed ends up as the active project.
                                if (actPrjFlg == "Yes")
                                {
                                    WorkspaceMgr.Instance.CurActiveProject = curProject;
                                    SetActiveFlag(curProject);
                                    WorkspaceMgr.Instance.ActivePrjName = curProject.ProjectName;
                                    WorkspaceMgr.Instance.ActivePrjPath = curProject.ProjectPath;
                                }
                                prjName = "";
                                prjDir = "";
                                prjPath = "";
                                curProject = null;
                                prjDirInd = -1;
                                break;
                            // Any child node with another name throws, including an XML comment
                            // node, whose Name is "#comment".
                            default:
                                throw new Exception("Invalid Workspace file.");
                        }
                    }
                }
                else throw new Exception("Invalid Workspace file.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks a project and all its nested projects depth-first, giving each its own ProjectCon
        /// stored in prjControllers under the project's GetHashCode() value and wired to the status
        /// bar.
        /// </summary>
        private void AssignPrjCon(iDAvE.Project prj)
        {
            ProjectCon prjCon = null;
            prjCon = new ProjectCon(prj);
            WorkspaceMgr.Instance.prjControllers.Add(prj.GetHashCode(), prjCon);
            prjCon.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
            if (prj.projects != null)
            {
                foreach (Project childPrj in prj.projects)
                {
                    AssignPrjCon(childPrj);
                }
            }
        }

        /// <summary>
        /// Reports whether the file contains the version 1.0 header, matched ignoring case. For a
        /// workspace the header must also carry the file's own name: Demo.davws needs
        /// &lt;DAvEWorkspace Name="Demo" Version="1.0"&gt; with exactly that attribute order and
        /// spacing. Only the name is regex-escaped, and the rest of the pattern is used as written.
        /// </summary>
        private bool CheckCompatibleVersion(string filePath, bool isWs)
        {
            FileInfo wsFile = new FileInfo(filePath);
            // Replace removes every occurrence of the extension text in the name, not only the
            // trailing one.
            string wsName = wsFile.Name.Replace(wsFile.Extension, string.Empty);
            string searchString = null;
            if (isWs)
                searchString = @"<DAvEWorkspace Name=""" + Regex.Escape(wsName) + @""" Version=""1.0"">";
            else
                searchString = @"<DAvEProject Version=""1.0"">";

            StreamReader wsReader = null;
            string wsContent = null;
            try
            {
                // The whole file is read into memory; the finally block closes the reader even if
                // reading throws, and that exception then goes to the caller.
                wsReader = new StreamReader(wsFile.FullName);
                wsContent = wsReader.ReadToEnd();
            }
            finally
            {
                if (wsReader != null)
                {
                    wsReader.Close();
                }
            }

            if (wsContent != null)
            {
                Match m = Regex.Match(wsContent, searchString, RegexOptions.IgnoreCase);
                return m.Success;
            }

            return false;
        }

        /// <summary>
        /// MenuOpenProject event handler. Open an existing Project, from the given path or, when it
        /// is null, from a file dialog.
        /// </summary>
        public void menuOpenProject_Click(string paraPrj)
        {
            // An empty CurSlnName means no workspace is open.
            if (WorkspaceMgr.Instance.CurSlnName == "")
            {
                MessageBox.Show("A Project can be opened only after a Workspace is opened.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenFileDialog inFileDlg = new OpenFileDialog();
            inFileDlg.InitialDirectory = WorkspaceMgr.Instance.CurSlnPath;
            try
            {
                inFileDlg.Title = "Open Project";
                inFileDlg.FilterIndex = 1;
                inFileDlg.Filter = Application.ProductName + " Project [*.davprj]|*.davprj";
                inFileDlg.RestoreDirectory = true;
                // When a path is passed in it is placed in the dialog's FileName and the dialog is
                // never shown, so the rest of the handler works the same for both sources.
                if (paraPrj != null)
                {
                    inFileDlg.FileName = paraPrj;
                }
                else if (inFileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string tmpPath = inFileDlg.FileName;
                FileInfo prjFile = new FileInfo(tmpPath);
                // As with workspaces, the extension comparison is case-sensitive.
                if (prjFile.Extension != ".davprj")
                {
                    MessageBox.Show("File selected is not an " + Application.ProductName + " project (.davprj) file. Unable to open project.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string ucaseFullProjectPath = tmpPath.Replace('\\', '/').ToUpper();
                string ucaseWorkspacePath = WorkspaceMgr.Instance.CurSlnPath.Replace('\\', '/').ToUpper();
                // Only requires the workspace path to appear somewhere in the project path,
                // case-insensitively and in either separator form, not necessarily as its prefix.
                int slashIndex = ucaseFullProjectPath.LastIndexOf(ucaseWorkspacePath);
                if (slashIndex <= -1)
                {
                    MessageBox.Show("A Project which is not present in the sub-directory of the workspace cannot be opened.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                char[] delimiter = { '\\', Path.DirectorySeparatorChar };
                string prjName = "";

                // The last split piece is the file name; removing it leaves the folder with its
                // trailing separator, and dropping text from the last dot gives the project name,
                // e.g. C:\ws\a\P1\P1.davprj gives C:\ws\a\P1\ and "P1".
                foreach (string val in tmpPath.Split(delimiter))
                {
                    prjName = val;
                }
                tmpPath = tmpPath.Remove((tmpPath.Length - prjName.Length), (prjName.Length));
                int dotIndex = prjName.LastIndexOf(".");
                if (dotIndex >= 0)
                    prjName = prjName.Remove(dotIndex, (prjName.Length - dotIndex));
                // A file named only ".davprj" leaves an empty name and is rejected here.
                if (prjName.Length <= 0) throw new Exception("Invalid Project Name");
                // IsProjectExists rejects a duplicate name before the version check; the later
                // prjTrees lookup offers an overwrite prompt for a name that is still found there.
                if (WorkspaceMgr.Instance.IsProjectExists(prjName))
                {
                    MessageBox.Show("Project with name \"" + prjName + "\" already exists in the current workspace.", "Project Exists", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (!CheckCompatibleVersion(inFileDlg.FileName, false))
                {
                    MessageBox.Show("Workspace/Projects created with previous versions of DAvE Drive are not supported.", "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                WorkspaceMgr.Instance.CurPrjPath = tmpPath;
                WorkspaceMgr.Instance.CurPrjName = prjName;
                Project curPrj = WorkspaceMgr.Instance.prjTrees[prjName] as Project;
                if (curPrj != null)
                {
                    if (MessageBox.Show("Project: \"" + prjName + "\" already exists in the workspace. Do you want to overwrite ?", "Project Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return;
                    }
                    WorkspaceMgr.Instance.prjTrees.Remove(prjName);
                }
                
                ProjectCon prjCon = new ProjectCon();
                Project prjTreeMgr = null;
                this.Cursor = ProgressCursorAni.GetCursor();
                // The ProjectInfo entry is added to prjInfos before OpenProject is called, so it
                // is there whether or not the open succeeds.
                ProjectInfo prjInfo = new ProjectInfo();
                prjInfo.PrjName = prjName;
                WorkspaceMgr.Instance.prjInfos.Add(prjName, prjInfo);
                curPrj = prjCon.OpenProject(prjName, inFileDlg.FileName, ref prjTreeMgr);
                this.Cursor = Cursors.Arrow;
                if (curPrj != null)
                {
                    this.Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.prjTrees.Add(prjName, curPrj);
                    WorkspaceMgr.Instance.RegVarChngHdlr(curPrj);
                    prjCon.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
                    foreach (ProjectCon prjcon in WorkspaceMgr.Instance.prjControllers.Values)
                    {
                        prjcon.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
                    }
                    prjCon.ZENNEDEXOtherDialogHdlr += new ZENNEDEXOtherDialog(ShowOtherZENNEDEXDialogs);
                    // OpenProject may fill prjTreeMgr through its ref parameter; if it does, the
                    // tree node is built from both objects, otherwise from the project alone.
                    if (prjTreeMgr != null)
                        prjTreeViewer.AddProjectNode(ref prjTreeMgr, ref curPrj);
                    else
                        prjTreeViewer.AddProjectNode(ref curPrj);
                    // The first project opened into a workspace that has no active project becomes
                    // the active one.
                    if (WorkspaceMgr.Instance.CurActiveProject == null)
                    {
                        WorkspaceMgr.Instance.CurActiveProject = curPrj;
                        SetActiveFlag(curPrj);
                        WorkspaceMgr.Instance.ActivePrjName = curPrj.ProjectName;
                        WorkspaceMgr.Instance.ActivePrjPath = curPrj.ProjectPath;
                    }
                    // Unlike the open-workspace path, this name comparison is case-sensitive.
                    if (WorkspaceMgr.Instance.CurSlnName == WorkspaceMgr.Instance.CurActiveProject.ProjectName)
                    {
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, true);
                    }
                    else
                    {
                        prjTreeViewer.SetActiveProject(WorkspaceMgr.Instance.CurActiveProject.ProjectName, false);
                    }
                    // The name is appended after the tree node is added, so the new project comes
                    // last in the saved order.
                    WorkspaceMgr.Instance.prjOrder.Add(curPrj.ProjectName);
                    if (curPrj.IsConfigured())
                    {
                        DAvEPrjTreeNode prjNode;
                        prjNode = new DAvEPrjTreeNode();
                        prjNode.tag = curPrj.projects[0];
                        prjNode.type = NodeTypes.ProjectNode;
                        prjNode.parentPrj = curPrj;
                        DispDAvEPrjTreeNode(ref prjNode);
                    }
                    // Writing the workspace file here makes the new project part of the workspace
                    // listing.
                    WorkspaceMgr.Instance.SaveOnlyWorkspace();
                    prjTreeViewer.ActExpnd();
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject", "OpenProject", "Unable to open Project", Severity.forGUI);
                }

                // Runs whether or not the project was opened.
                WorkspaceMgr.Instance.GenerateOnlyWS();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                // Errors from this handler go to Severity.forConsole, while the other handlers
                // here use Severity.forGUI.
                WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject", "OpenProject", "Unable to open project file - \"" + inFileDlg.FileName +
                                            "\"  [Details: " + ex.Message + "]", Severity.forConsole);
            }
        }

        /// <summary>
        /// MenuSaveWorkspace Event handler.
        /// </summary>
        private void menuSaveWorkspace_Click()
        {
            try
            {
                // Nothing is saved when no workspace is open; the handler does nothing in that
                // case.
                if (WorkspaceMgr.Instance.CurSlnName != "")
                {
                    Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.SaveWorkspace();
                    WorkspaceMgr.Instance.IsWSSavedOnce = true;
                    // Builds the .davws path from CurSlnPath, which ends in a separator, e.g.
                    // C:\ws\a\ + Demo + .davws, and records it in the recently used list.
                    UpdateMRUList(WorkspaceMgr.Instance.CurSlnPath + WorkspaceMgr.Instance.CurSlnName + ".davws");
                    Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspace", "SaveWorkspace", "Unable to store workspace. [Details: " + ex.Message + "]", Severity.forGUI);
            }
            return;
        }

        /// <summary>
        /// MenuSaveProject Event handler.
        /// </summary>
        private void menuSaveProject_Click()
        {
            try
            {
                // Saves the active project and then the workspace file; nothing is saved when
                // ActivePrjName is empty.
                if (WorkspaceMgr.Instance.ActivePrjName != "")
                {
                    Cursor = ProgressCursorAni.GetCursor();
                    WorkspaceMgr.Instance.SaveActivePrj();
                    WorkspaceMgr.Instance.SaveOnlyWorkspace();
                    WorkspaceMgr.Instance.IsWSSavedOnce = true;
                    Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProject", "SaveProject", "Unable to save Active Project. [Details: " + ex.Message + "]", Severity.forGUI);
            }
            return;
        }

        private void menuSaveAsProfile_Click()
        {

        }

        /// <summary>
        /// MenuSaveWorkspaceAs Event handler.
        /// </summary>
        private void menuSaveWorkspaceAs_Click()
        {
            // Every project must be configured; an empty or null prjTrees leaves the flag true, so
            // the check passes.
            bool prjCfgFlag = true;
            if (WorkspaceMgr.Instance.prjTrees != null)
            {
                foreach (Project pr in WorkspaceMgr.Instance.prjTrees.Values)
                {
                    prjCfgFlag &= pr.IsConfigured();
                }
            }
            if (!prjCfgFlag)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "Not all projects in the workspace are configured completely. Save Workspace As cannot be done.", Severity.forGUI);
                MessageBox.Show("Not all projects in the workspace are configured completely. Save Workspace As cannot be done.", "Save WorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string curWSDir = "";
            string curWSName = "";
            bool isPrjName = true;
            bool enableBrwPath = false;
            string toPath = "";
            bool chngDir = false;
            bool btnBrwEnabled = true;
            FormToCreateNew newFrm;
            try
            {
                // The flags are passed to FormToCreateNew for a workspace name and target folder;
                // any exception while showing it is reported as an invalid name or path.
                newFrm = new FormToCreateNew(isPrjName, enableBrwPath, toPath, chngDir, btnBrwEnabled);
                if (newFrm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                curWSDir = newFrm.curWSDir;
                curWSName = newFrm.curWSName;
            }
            catch
            {
                MessageBox.Show("Invalid Workspace Name/Path. SaveWorkspaceAs cannot be done.", "SaveWorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool chkMatch = false;
            // When a project has the same name as the current workspace, the new workspace name
            // may not equal any project name; otherwise any name is allowed.
            foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
            {
                if (prjName == WorkspaceMgr.Instance.CurSlnName)
                {
                    chkMatch = true;
                    break;
                }
            }
            if (chkMatch)
            {
                foreach (string prjName in WorkspaceMgr.Instance.prjOrder)
                {
                    if (prjName == curWSName)
                    {
                        MessageBox.Show("Workspace Name specified for SaveAs cannot be same as one of the Project Name in the current workspace, when the current workspace name is same as one of the project in the current workspace.", "SaveWorkspaceAs", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            string ucasePath = curWSDir.Replace('\\', '/').ToUpper();
            string ucaseWSPath = WorkspaceMgr.Instance.CurSlnPath.Replace('\\', '/').ToUpper();
            // Any occurrence of the current workspace path inside the target, or a target that
            // holds the current workspace, compared case-insensitively and in either separator
            // form, blocks the save. This covers the same folder, its sub-folders and its parents,
            // since the target folder is emptied below.
            int IdxSlash = ucasePath.LastIndexOf(ucaseWSPath);
            if (IdxSlash >= 0 || ucaseWSPath.StartsWith(ucasePath))
            {
                MessageBox.Show("Path specified for Save Workspace As option cannot be same, a sub directory or a parent directory of the current workspace path.", "Save Workspace As", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An existing target folder is deleted with all its contents, once the user agrees,
            // before it is recreated.
            if (Directory.Exists(curWSDir))
            {
                if (MessageBox.Show("Directory \"" + curWSDir + "\" already exists. Overwrite it ?", "Save Workspace As", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    Directory.Delete(curWSDir, true);
                }
                catch (Exception)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace failed. Unable to delete directory \"" + curWSDir + "\"", Severity.forGUI);
                    return;
                }
            }
            // The folder is created fresh, either new or after the delete above, before
            // SaveWorkspaceAs writes into it.
            DirectoryInfo dirInfo = Directory.CreateDirectory(curWSDir);
            if (!dirInfo.Exists)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveWorkspaceAs", "SaveWorkspaceAs", "SaveWorkspace Failed. Unable to create directory \"" + curWSDir + "\"", Severity.forGUI);
                return;
            }

            SaveWorkspaceAs(curWSDir, curWSName);
            prjTreeViewer.ActExpnd();
        }

        /// <summary>
        /// MenuSaveProjectAs Event handler.
        /// </summary>
        private void menuSaveProjectAs_Click(string oldPrjName)
        {
            // Save As needs an active project, and it must be fully configured.
            if (WorkspaceMgr.Instance.CurActiveProject == null)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "No Active Project. Save Active Project As cannot be done.", Severity.forGUI);
                MessageBox.Show("No Active Project. Save Active Project As cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!WorkspaceMgr.Instance.CurActiveProject.IsConfigured())
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "Active Project not configured completely. Save Active Project As cannot be done.", Severity.forGUI);
                MessageBox.Show("Active Project not configured completely. Save Active Project As cannot be done.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string curPrjDir = "";
            string curPrjName = "";
            bool isPrjName = false;
            bool enableBrwPath = true;
            bool chngDir = true;
            bool btnBrwEnabled = false;
            // Here the form asks for a project name and is given the workspace folder as its
            // starting path.
            FormToCreateNew newFrm = new FormToCreateNew(isPrjName, enableBrwPath, WorkspaceMgr.Instance.CurSlnPath, chngDir, btnBrwEnabled);
            try
            {
                if (newFrm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                curPrjDir = newFrm.curPrjDir;
                curPrjName = newFrm.curPrjName;
            }
            catch
            {
                MessageBox.Show("Project Name/Path incorrect. Unable to SaveProjectAs.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Unlike the open-project check, this one only folds case and does not make separators
            // the same.
            string ucasePath = curPrjDir.ToUpper();
            string ucaseWSPath = WorkspaceMgr.Instance.CurSlnPath.ToUpper();
            int slashIndex = ucasePath.LastIndexOf(ucaseWSPath);
            if (slashIndex < 0)
            {
                MessageBox.Show("Project can only be \"Saved As\" in a sub-directory of the current workspace.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Each rejected path opens the dialog again through a nested call with the entered
                // name, and returns once that call finishes.
                menuSaveProjectAs_Click(curPrjName);
                return;
            }

            // Rejects a target path that contains the active project's folder, which covers that
            // folder and its sub-folders.
            int activeIndex = ucasePath.LastIndexOf(WorkspaceMgr.Instance.CurActiveProject.ProjectDir.ToUpper());
            if (activeIndex >= 0)
            {
                MessageBox.Show("Path specified for Save Project As option cannot be same or a sub directory of the current Active Project's path.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Error);
                menuSaveProjectAs_Click(curPrjName);
                return;
            }
            // A name already in prjTrees is refused outright instead of offering an overwrite.
            Project curPrj = WorkspaceMgr.Instance.prjTrees[curPrjName] as Project;
            if (curPrj != null)
            {
                MessageBox.Show("Project \"" + curPrjName + "\"already exists in the workspace. Close the project and try SaveAs again.", "Save Project As", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Directory.Exists(curPrjDir))
            {
                // Like Save Workspace As, this asks before deleting an existing folder. A failed
                // delete throws out of the handler, because nothing here catches it.
                if (MessageBox.Show("Directory \"" + curPrjDir + "\" already exists. Overwrite it ?", "Save Project As", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    Directory.Delete(curPrjDir, true);
                }
                catch (Exception)
                {
                    throw new Exception("Unable to delete directory \"" + curPrjDir + "\"");
                }
            }
            DirectoryInfo dirInfo = Directory.CreateDirectory(curPrjDir);
            if (!dirInfo.Exists)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SaveProjectAs", "SaveProjectAs", "Unable to create directory \"" + curPrjDir + "\"", Severity.forConsole);
                return;
            }
            // The workspace file is saved again after the copy so that it reflects the result of
            // SaveProjectAs.
            SaveProjectAs(curPrjDir, curPrjName);
            WorkspaceMgr.Instance.SaveWorkspace();
            prjTreeViewer.ActExpnd();
        }

        /// <summary>
        /// MenuCloseWorkspace Event handler.
        /// </summary>
        public void menuCloseWorkspace_Click()
        {
            // The bool result, which the open-workspace handler uses to stop, is not checked here.
            CloseWorkspace();
        }
    }
}
