/*
 * Creates new projects, optionally inside a freshly created workspace, and opens the dialogs
 * behind a knowledge-tree node for the main MDI form. menuNewProject_Click_old collects names
 * through FormToCreateNew and prepares the workspace and project directories. It then builds the
 * project through CreateProjects, registers it with WorkspaceMgr and the project tree, and saves
 * it. DisplayKTreeNode_old branches on the node's type string: SELECTION nodes let the user pick a
 * child node that replaces the project and triggers a resync, GROUP nodes open a cached hot-spot
 * dialog through ShowHotSpotDlg, and ZENNEDEX nodes open the controller's dialogs. All of them
 * share state through the WorkspaceMgr.Instance singleton and through the form's dispDelegate,
 * cursor and progress bar.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Resources;
using Microsoft.Win32;

using iDAvE;

using DAvEDriveFxCore;

namespace DAvE3GUI
{
	public partial class MainMDI : System.Windows.Forms.Form, iDAvE.IAccessGUI
	{
        /// <summary>
        /// Scans every registered controller regardless of its key and returns the first whose
        /// project directory and NDIS file path both match the arguments after trimming, ignoring
        /// case; returns null when none match.
        /// </summary>
        private ProjectCon GetProjController(string projDir, string ndisFilePath)
        {
            foreach (ProjectCon projCon in WorkspaceMgr.Instance.prjControllers.Values)
            {
                if (string.Compare(projCon.prj.ProjectDir.Trim(), projDir.Trim(), true) == 0 &&
                    string.Compare(projCon.prj.NDISFilePath.Trim(), ndisFilePath.Trim(), true) == 0)
                {
                    return projCon;
                }
            }
            return null;
        }

		/// <summary>
		/// Keeps at most one group dialog per dialog name in each controller's dlgs cache, so a
		/// second click on the same group node brings back the dialog already built instead of
		/// building another.
		/// </summary>
		public void ShowHotSpotDlg(KTreeNode kTreeNode, string projName, iDAvE.Project prj, ProjectCon corrPrjCon)
		{
			Console.WriteLine("Start of ShowHotSpotDlg()");

			ZENNEDEXDialog grpDlg = null; 

			// The cache key is the group's dialog name, so two nodes sharing a dialog name under
			// one controller share one window.
			if(!corrPrjCon.dlgs.Contains(kTreeNode.ndInfo.groupInfo.dlg.name))
			{
				grpDlg = new ZENNEDEXDialog();
				string dlgText = kTreeNode.ndInfo.groupInfo.dlg.GetString(kTreeNode.NDISFilePath);
			
				//For changing the Window Title Text
				string windowTitle = "";
				// The title rewrite runs only when "Text='" is found and the first "'>" in the
				// whole text lies after it; otherwise dlgText is used unchanged.
				int titleIndex = dlgText.IndexOf("Text='");
				int titleEndIndex = dlgText.IndexOf("\'>");
				if((titleEndIndex > titleIndex) && (titleIndex >=0))
				{					
					// Worked case: for "<D Text='Ports'>" titleIndex is 3 and titleEndIndex is 14;
					// cutting from 14 gives "<D Text='Ports", cutting the first 3 gives
					// "Text='Ports", and stripping the prefix leaves "Ports".
					windowTitle = dlgText.Remove(titleEndIndex, dlgText.Length - titleEndIndex);
					windowTitle = windowTitle.Remove(0, titleIndex);		
					windowTitle = windowTitle.Replace("Text='","");
					// With project name "P1" this builds "Text='P1 :: Ports'", so each window
					// title is prefixed with its project name.
					windowTitle = "Text='"+projName + " :: " + windowTitle + "'";
					// Removes titleEndIndex-titleIndex+1 characters, which is 12 in the example
					// and covers "Text='Ports'" including its closing quote, leaving "<D >"; the
					// insert then yields "<D Text='P1 :: Ports'>".
					dlgText = dlgText.Remove(titleIndex, (titleEndIndex-titleIndex+1));
					dlgText = dlgText.Insert(titleIndex, windowTitle);
				}

				DialogBuilder dgb = new DialogBuilder();
				grpDlg.BlockEvents = true;
				// CreateDialog returns the dialog that is used from here on, and UpdateDialog then
				// fills it from the same text and project.
				grpDlg = dgb.CreateDialog(dlgText, prj);
				dgb.UpdateDialog(grpDlg, dlgText, prj);
				// ProjectCon.AppWin is cast to this form type so that the dialog opens as an MDI
				// child of the main window.
				grpDlg.MdiParent = (MainMDI)ProjectCon.AppWin;
				grpDlg.pnlMenu.Visible = false;
				grpDlg.BlockEvents = false;		//enabling the events which are blocked
				// The controller's HandleGroupEvent is subscribed only after events are unblocked,
				// so changes made while the dialog is being built and filled are not routed to it.
				grpDlg.ZENNEDEXDialogEvent += new ZENNEDEXDialogEventHdlr(corrPrjCon.HandleGroupEvent);
				grpDlg.Show();
				// Cached only after Show succeeds; if any step above throws, nothing is stored and
				// the next call builds the dialog again.
				corrPrjCon.dlgs.Add(kTreeNode.ndInfo.groupInfo.dlg.name, grpDlg);
			}
			else
			{
				// A cached dialog may have been hidden, which is why visibility is set again below
				// before it is brought to the front.
				grpDlg = (ZENNEDEXDialog)corrPrjCon.dlgs[kTreeNode.ndInfo.groupInfo.dlg.name];
			}
			grpDlg.Visible = true;
			Console.WriteLine("ShowHotSpotDlg() - start grpDlg.BringToFront()");
			grpDlg.BringToFront();
			Console.WriteLine("ShowHotSpotDlg() - end grpDlg.BringToFront()");
			Console.WriteLine("end of ShowHotSpotDlg()");
		}

		/// <summary>
		/// Runs in two phases. The first phase, inside the try, asks for names and prepares
		/// directories; any failure there is reported and ends the method. The second phase builds,
		/// registers, activates and saves the project.
		/// </summary>
		public void menuNewProject_Click_old()
		{
			logView.ClearLog();
			bool createNewWS = false;		//flag to determine whether to create a new WS or not
			bool newPrj = true;

			// An empty solution name means no workspace is open, so a new one will be created; the
			// knowledge tree is formed first and the display delegate is attached to each
			// top-level node.
			if(WorkspaceMgr.Instance.CurSlnName == "")
			{
				createNewWS=true;
				WorkspaceMgr.Instance.FormKTree();
				dispDelegate = new KTreeNode.DisplayKTreeNode(this.DisplayKTreeNode);

                foreach (KTreeNode kTNode in WorkspaceMgr.Instance.kTreeRoot.kTreeNodes.Values)
                {
                    kTNode.AddDispDelegate(dispDelegate);
                }
			}

			//for passing the new project created to the calling function

			iDAvE.Project prjNew = new iDAvE.Project();

			// The form receives the new-workspace flag and the current solution path, and on OK
			// supplies the project and workspace names and directories read below.
			FormToCreateNew frm = new FormToCreateNew(createNewWS,newPrj, WorkspaceMgr.Instance.CurSlnPath);
			try
			{
				if(frm.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				string prjDir = frm.curPrjDir;
				string prjName = frm.curPrjName;
				bool create = false;

				// When a project with this name already exists, confirming the overwrite closes
				// its dialogs, removes it from the workspace, from the order list and from the
				// tree, and leaves create false. A project directory that is still present is then
				// deleted without a second prompt.
				if(WorkspaceMgr.Instance.IsProjectExists(prjName))
				{
					if(MessageBox.Show("Project with name \"" + prjName + "\" already exists in the current workspace. Overwrite it ?", 
						"Project Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						//Close this project if it is already loaded ...
						string prjKeyName = GetPrjNameAsKey(prjName);
						iDAvE.Project thePrj = (iDAvE.Project)WorkspaceMgr.Instance.prjTrees[prjKeyName];
						if(thePrj == null)
						{
							throw new Exception("Project \"" + prjName + "\" not found.");
						}
						CloseCfgDlgs(thePrj);
						WorkspaceMgr.Instance.CloseProject(prjKeyName,false);
						WorkspaceMgr.Instance.prjOrder.Remove(prjKeyName);
						// The second argument to RemoveProjectNode is true only when the project
						// key equals the current solution name.
						if(WorkspaceMgr.Instance.CurSlnName == prjKeyName)
						{
							prjTreeViewer.RemoveProjectNode(prjKeyName,true);
						}
						else
						{
							prjTreeViewer.RemoveProjectNode(prjKeyName,false);
						}
						create = false;
					}
					else
					{
						return;
					}
				}
				else
				{
					create = true;
				}

				WorkspaceMgr.Instance.CurPrjPath = prjDir;
				WorkspaceMgr.Instance.CurPrjName = prjName;

				//for passing the new project created to the calling function					
				prjNew.ProjectName = prjName;
				prjNew.ProjectDir = prjDir;

				// For a new workspace the directory is created, or, if it exists, wiped and
				// recreated after the user confirms and DirDeletionPossible reports true.
				if(createNewWS)
				{
					string wsDir = frm.curWSDir;
					string caption = "New Workspace";
					if(!Directory.Exists(wsDir))
					{
						DirectoryInfo di = Directory.CreateDirectory(wsDir);
						if(!di.Exists)
						{
							throw new Exception("Unable to create directory \"" + wsDir + "\"");
						}
					}
					else
					{
						if(MessageBox.Show("Directory \"" + wsDir + "\" already exists. Overwrite it ?",caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
							== DialogResult.No)
						{
							return;
						}			
					
						// This check runs before Directory.Delete; when it returns false the user
						// is told that files are in use and nothing is deleted.
						if(DirDeletionPossible(wsDir) == false)
						{
							MessageBox.Show(this, "Unable to create new workspace." + 
								"\n[Details: Can't overwrite \"" + wsDir + "\" directory." +
								"\nSome of the files/directories are being opened/used by another process.]",
								caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);							
							
							return;
						}
						
						Directory.Delete(wsDir,true);						
						DirectoryInfo di = Directory.CreateDirectory(wsDir);
						if(!di.Exists)
						{
							throw new Exception("Unable to create directory \"" + wsDir + "\"");
						}
					}
					// The workspace name and path are recorded and its tree node is created only
					// once the directory exists.
					WorkspaceMgr.Instance.CurSlnName = frm.curWSName;
					WorkspaceMgr.Instance.CurSlnPath = frm.curWSDir;
					prjTreeViewer.CreateSlnNode(WorkspaceMgr.Instance.CurSlnName);
					WorkspaceMgr.Instance.IsNewWS = true;
				}
				// del stays true when overwriting a known project (create is false) or when the
				// workspace is new; only a new name in an existing workspace asks before the
				// existing directory is removed.
				if(Directory.Exists(prjDir))
				{
					bool del = true;
					if(create)
					{
						if(createNewWS)      //Projects in new WS need not be alerted
						{
							del = true;
						}
						else
						{
							if(MessageBox.Show("Project Directory \"" + prjDir + "\" exists. Overwrite ?",
								"Create New Project.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
								== DialogResult.Yes)
							{
								del = true;
							}
							else
							{
								del = false;
							}
						}
					}
					if(del)
					{
						try
						{
							Directory.Delete(prjDir,true);
						}
						catch(Exception)
						{
							throw new Exception("Unable to delete directory \"" + prjDir + "\"");
						}	
					
						DirectoryInfo di = Directory.CreateDirectory(prjDir);
						if(!di.Exists)
						{
							throw new Exception("Unable to create directory \"" + prjDir + "\"");
						}
					}
					else
					{
						// Declining the overwrite inside a new workspace clears the workspace
						// name, path and tree node set above before returning.
						if(createNewWS)
						{
							WorkspaceMgr.Instance.CurSlnName = "";
							WorkspaceMgr.Instance.CurSlnPath = "";
							prjTreeViewer.RemoveWorkspace();
						}
						return;
					}
				}
			}
			catch(Exception exp)
			{
				// Any exception from the dialog or directory phase ends here with a moderate
				// error, before any project object is registered.
				WorkspaceMgr.Instance.ErrHandler.ShowError("Create Project","Create Project",
					"Error in Creation of Project [Details: "+ exp.Message +" ]", Severity.MODERATE);
				return;
			}
			//Continue with creation of new project now
			//For upgrade WS - the old kTree has to be reloaded
			//For new ws - have a kTreeRoot with root as a pointer to global KTree
			
			KTreeNode kTreeNode = WorkspaceMgr.Instance.GetRootNode();
    
			// Without a root knowledge-tree node no project can be built, and only an error is
			// shown.
			if(kTreeNode != null)
			{
				// A ProjectInfo keyed by the project name is stored before the project itself is
				// created.
				ProjectInfo pi = new ProjectInfo();
				pi.PrjName = WorkspaceMgr.Instance.CurPrjName;
				WorkspaceMgr.Instance.prjInfos.Add(WorkspaceMgr.Instance.CurPrjName, pi);
		
				// The same name is passed as both the top-level and the project name; refreshKTree
				// is true so the knowledge tree is refreshed first, and selected is false.
				iDAvE.Project prjTemp = CreateProjects(WorkspaceMgr.Instance.CurPrjName, WorkspaceMgr.Instance.CurPrjName, WorkspaceMgr.Instance.CurPrjPath, kTreeNode, true, false);
				// prjNew holds only the name and directory set earlier; it is passed together with
				// the built project prjTemp to AddPrjToParentPrj and then becomes the active
				// project.
				DAvEDriveFxCore.Utility.Instance.AddPrjToParentPrj(ref prjNew,ref prjTemp);
				//And Set This Project As Active	
				WorkspaceMgr.Instance.CurActiveProject = prjNew;
				SetActiveFlag(prjNew);
				WorkspaceMgr.Instance.ActivePrjName = prjNew.ProjectName;
				WorkspaceMgr.Instance.ActivePrjPath = prjNew.ProjectPath;
				// When prjNew.projects is null the project is neither added to the workspace, to
				// the tree nor saved, although curWSSavedOnce is still set below.
				if(prjNew.projects != null)
				{
					// *** Do not check point. Always configuration required
					this.Cursor = ProgressCursorAni.GetCursor();

					WorkspaceMgr.Instance.AddProject(prjNew.ProjectName, ref prjNew);
					prjTreeViewer.AddProjectNode(ref prjNew);
					//save the projects immediately after creation. 
					//this is only to ensure that the workspace can be opened with those
					//projects even if project is not configured at all
					WorkspaceMgr.Instance.SaveProject(prjNew.ProjectName);
					WorkspaceMgr.Instance.SaveOnlyWorkspace();
					this.Cursor = System.Windows.Forms.Cursors.Arrow;
				}
				WorkspaceMgr.Instance.curWSSavedOnce = true;

				//Register event handler for project variables
				this.Cursor = ProgressCursorAni.GetCursor();
				// A failure in registering the variable-change handlers only resets the cursor; no
				// error is shown.
				try
				{
					WorkspaceMgr.Instance.RegVarChngHdlr(prjTemp);
				}
				catch
				{
					this.Cursor = Cursors.Arrow;
				}

				// The second argument to SetActiveProject is true only when the project name
				// equals the solution name, matching the check used when removing nodes.
				if(WorkspaceMgr.Instance.CurSlnName == prjNew.ProjectName)
				{
					prjTreeViewer.SetActiveProject(prjNew.ProjectName, true);
				}
				else
				{				
					prjTreeViewer.SetActiveProject(prjNew.ProjectName, false);
				}

				// A new workspace starts with an empty project order, so the new project becomes
				// its first entry.
				if(createNewWS)
				{
					WorkspaceMgr.Instance.prjOrder.Clear();
				}
				WorkspaceMgr.Instance.prjOrder.Add(prjNew.ProjectName);
				prjTreeViewer.ActExpnd();
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				
			}
			else
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("Create New Workspace", "Create New Workspace", "KTree not valid", Severity.MODERATE);
			}
		}

		/// <summary>
		/// Closes all open dialogs first, then optionally refreshes the knowledge tree and builds
		/// the project through a new ProjectCon. On any exception it shows an error and returns
		/// null, so callers receive either a built project or null.
		/// </summary>
		private iDAvE.Project CreateProjects(string iafPrjName, string prjName,
			string prjPath, KTreeNode kTreeNode, bool refreshKTree, bool selected)
		{			
			this.menuViewCloseDialogs_Click();

			iDAvE.Project curPrj = null;                      
			
			try
			{
				this.Cursor = ProgressCursorAni.GetCursor();
				
				if(refreshKTree)
				{
					WorkspaceMgr.Instance.RefreshKTree(ref kTreeNode);
				}

				ProjectCon projectCtrl = new ProjectCon();
                // The form's display delegate is attached to the node before CreateProject runs.
                kTreeNode.AddDispDelegate(dispDelegate);
				curPrj = projectCtrl.CreateProject(iafPrjName, prjName, prjPath, ref kTreeNode, selected);
				// Status-bar and other-dialog events are hooked only after CreateProject returns,
				// so nothing raised during creation reaches this form.
				projectCtrl.ZENNEDEXStatusBarHdlr += new ZENNEDEXStatusBar(UpdateStatusBar);
				projectCtrl.ZENNEDEXOtherDialogHdlr += new ZENNEDEXOtherDialog(ShowOtherZENNEDEXDialogs);
				this.Cursor = Cursors.Arrow;
			}
			catch
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("CreateProject", "CreateProject", 
					"Unable to create new project.", Severity.MODERATE);
				this.Cursor = Cursors.Arrow;
				return null;
			}

			return curPrj;
		}

		/// <summary>
		/// Depth-first search keyed by NDIS path: direct children are looked up by key first, then
		/// each child's subtree is searched in turn, and the first match is returned. The node
		/// passed in is never matched itself. For a path held only by a grandchild, the first
		/// lookup fails and the recursion into that grandchild's parent finds it.
		/// </summary>
		private KTreeNode GetKTreeNodeFromCurrentKTree(KTreeNode kTreeNode, string ndisPath)
		{
			KTreeNode curNode = (KTreeNode)kTreeNode.kTreeNodes[ndisPath];
			if(curNode != null)
			{
				return curNode;
			}
			foreach(KTreeNode nd in kTreeNode.kTreeNodes.Values)
			{
				curNode = GetKTreeNodeFromCurrentKTree(nd,ndisPath);
				if(curNode != null)
				{
					return curNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the top-level project and the controller for prj, looked up by prj's hash code,
		/// then acts on the node's type string. When the controller has a refPrj, the same actions
		/// run against that referenced project and its controller. Errors not caught inside are
		/// reported at the end, and the progress bar is closed in every case.
		/// </summary>
		public void DisplayKTreeNode_old(KTreeNode kTreeNode, iDAvE.Project prj, Object obj)
		{
			try
			{
				iDAvE.Project curPrj = WorkspaceMgr.Instance.FindIAFPrj(prj);
				if(curPrj == null)
				{
					WorkspaceMgr.Instance.ErrHandler.ShowError("Display Node", "Display Node", "Unable to display Node.", Severity.MODERATE);
					return;
				}

				// Whether the project is configured is read from the top-level project, not from
				// prj, and decides whether GROUP and ZENNEDEX dialogs may open.
				Boolean configured = curPrj.IsConfigured();

				ProjectCon prjController = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
					
				// A non-null refPrj marks a node that points at another project, so that project
				// and its controller are used in its place.
				if(prjController.refPrj != null)
				{
					//Node which is reference to some other project -- show the reference project's
					//dialog by activating it					
					iDAvE.Project refPrj = prjController.refPrj;
					ProjectCon refPrjController = (ProjectCon)WorkspaceMgr.Instance.prjControllers[refPrj.GetHashCode()];

					switch(kTreeNode.ndInfo.type)
					{
						case "SELECTION":
							// The selection dialog lists the node's children; cancelling it
							// creates nothing, and the selection projects are still expanded
							// below.
							SelectionDialog seldlg = new SelectionDialog(ref kTreeNode.kTreeNodes);
							if(seldlg.ShowDialog() == DialogResult.OK)
							{
								this.ShowProgressBar();
								try
								{
									iDAvE.Project pPrj = WorkspaceMgr.Instance.FindParentPrj(refPrj);
                                    iDAvE.Project iafPrj = WorkspaceMgr.Instance.FindIAFPrj(refPrj);
                                    
									if(iafPrj == null)
									{
										WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg", "Display Selection Dialog", 
											"Error in creating project.", Severity.MODERATE);
										this.CloseProgressBar();

										throw new Exception("Error in creating project.");
									}
									
									// The replacement project takes its top-level name and
									// directory from iafPrj and its own name from the chosen node;
									// the knowledge tree is not refreshed and selected is true.
									iDAvE.Project newPrj = CreateProjects(
										iafPrj.ProjectName, seldlg.selKTreeNode.ndInfo.name, 
										iafPrj.ProjectDir, seldlg.selKTreeNode, false, true);
									//Requirement : To avoid reconfiguration when selection is same.
									newPrj.modified = true;
									seldlg.Close();

									// Records which project was replaced, keyed by the new
									// project's hash code, before ReplacePrj puts newPrj in
									// refPrj's place under the parent project.
									WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(newPrj.GetHashCode(), refPrj);
    								DAvEDriveFxCore.Utility.Instance.ReplacePrj(ref pPrj, ref refPrj, ref newPrj);
                    
									WorkspaceMgr.Instance.SaveProject(iafPrj.ProjectName);

									this.ShowProgressBar();
									try
									{
                                        // initSyncInProgress is set while InitSync runs and
                                        // cleared once it returns.
                                        initSyncInProgress = true;

						    			WorkspaceMgr.Instance.InitSync();

                                        initSyncInProgress = false;

										// In this branch the full workspace is saved after the
										// sync.
										WorkspaceMgr.Instance.SaveWorkspace();										
									}
									catch
									{
										this.Cursor = System.Windows.Forms.Cursors.Arrow;
										try
										{
											this.CloseProgressBar();
										}
										catch
										{
										}
										WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Init Sync Failed.", 
											Severity.WARNING);
									}									

									try
									{
										WorkspaceMgr.Instance.RegVarChngHdlr();							
									}
									catch
									{
										this.Cursor = System.Windows.Forms.Cursors.Arrow;
										try
										{
											this.CloseProgressBar();
										}
										catch
										{
										}
										WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr", "RegVarChngdHdlr", 
											"Register Var Changed Handler Failed.", Severity.MODERATE);
									}
									this.Cursor = System.Windows.Forms.Cursors.Arrow;

                                    iafPrj.RefreshCfgFlag();
                                    try
                                    {
                                        prjTreeViewer.RefreshPrjTree();
                                    }
                                    catch
                                    {
                                    }

									// Once the top-level project is configured, its first
									// sub-project is shown through a project-tree node built here.
									if(iafPrj.IsConfigured() && iafPrj.projects != null && iafPrj.projects[0] != null)
									{
										DAvEPrjTreeNode treeNode = new DAvEPrjTreeNode();
										treeNode.tag = iafPrj.projects[0];
										treeNode.type = NodeTypes.ProjectNode;
										treeNode.parentPrj = iafPrj;
										DispDAvEPrjTreeNode(ref treeNode);
									}

									prjTreeViewer.RefreshPrjTree();

                                    try
                                    {
                                        this.CloseProgressBar();//To fix the drag/drop problem.
                                    }
                                    catch
                                    {
                                    }

									// While the new project is still unconfigured, each SELECTION
									// child is passed to DisplayKTreeNode, so the user is led
									// through the next selection dialogs one after another.
									if(!newPrj.IsConfigured())
									{
										//Expanding all the selection Projects in the workspace
										prjTreeViewer.ExpandSelProject();
									
										//display SELECTION dialogs for children SELECTION projects					
										foreach(iDAvE.Project childPrj in newPrj.projects)
										{
											if(childPrj.ProjectType == "SELECTION")
											{
												KTreeNode ndKTreeNode = WorkspaceMgr.Instance.SearchKNode(childPrj.NDISFilePath);
												DisplayKTreeNode(ndKTreeNode, childPrj, null);
											}
										}
									}
								}
								catch(Exception)
								{
									try
									{
										this.CloseProgressBar();
									}
									catch
									{
									}
								}
							}
							prjTreeViewer.ExpandSelProject();
							break;

						case "GROUP":
							// Group and ZENNEDEX dialogs need a configured project. Otherwise the user
							// is told to select the MCU first.
							if(configured == true)
							{
								// The group dialog is cached in the referenced project's
								// controller, while the title uses the top-level project's name.
								this.ShowHotSpotDlg(kTreeNode, curPrj.ProjectName, prj, refPrjController);
							}
							else
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog", "Display Group Dialog", 
									"Project Not Configured completely. Group Dialog cannot be displayed.", Severity.WARNING);
								MessageBox.Show("Please select MCU before configuring the other Dialogs", 
									"Display Group Dialog",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;

						case "ZENNEDEX":
							try
							{
								// The progress bar is closed before the ZENNEDEX dialogs open, even
								// when the project is not configured.
								this.CloseProgressBar();
							}
							catch
							{
							}
							if(configured == true)
							{
								// The startup dialog name comes from the referring controller, but
								// the dialog itself, and each name in refPrj.DialogNames, is
								// opened by the referenced project's controller.
								refPrjController.ShowDialog(prjController.startupDlgName);
								if(refPrj.DialogNames != null)
								{
									foreach(string dlgName in refPrj.DialogNames)
									{
										refPrjController.ShowDialog(dlgName);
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
								WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayZENNEDEXDialogs", "Display ZENNEDEX Dialog", 
									"Project Not Configured completely. ZENNEDEX Dialogs cannot be displayed.", Severity.WARNING);
								MessageBox.Show("Please select MCU before configuring the other Dialogs", 
									"Display ZENNEDEX Dialogs",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
						default:
							// Any node type other than SELECTION, GROUP or ZENNEDEX gets only a
							// warning box.
							MessageBox.Show("Unknown Node", "Unknown Node",	MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;							
					}
				}
				else
				{
					switch(kTreeNode.ndInfo.type)
					{
						case "SELECTION":
							SelectionDialog seldlg = new SelectionDialog(ref kTreeNode.kTreeNodes);
							if(seldlg.ShowDialog() == DialogResult.OK)
							{
								this.ShowProgressBar();
								try
								{
									// Same selection flow as the referenced branch above, but here
									// it replaces prj itself and saves the project and the
									// workspace file separately instead of the whole workspace.
									iDAvE.Project pPrj = WorkspaceMgr.Instance.FindParentPrj(prj);
                                    iDAvE.Project iafPrj = WorkspaceMgr.Instance.FindIAFPrj(prj);
                                    
									if(iafPrj == null)
									{
										WorkspaceMgr.Instance.ErrHandler.ShowError("DisplaySelDlg", "Display Selection Dialog", 
											"Error in creating project.", Severity.MODERATE);
										try
										{
											this.CloseProgressBar();
										}
										catch
										{
										}
										throw new Exception("Error in creating project.");
									}
									
									iDAvE.Project newPrj = CreateProjects(
										iafPrj.ProjectName, seldlg.selKTreeNode.ndInfo.name, 
										iafPrj.ProjectDir, seldlg.selKTreeNode, false, true);
									//Requirement : To avoid reconfiguration when selection is same.
									newPrj.modified = true;
									seldlg.Close();

									// The map entry points back to prj, which ReplacePrj swaps out
									// for newPrj on the next line.
									WorkspaceMgr.Instance.SeltdPrjToSeltcnPrjMap.Add(newPrj.GetHashCode(), prj);
    								DAvEDriveFxCore.Utility.Instance.ReplacePrj(ref pPrj, ref prj, ref newPrj);
                    
									WorkspaceMgr.Instance.SaveProject(iafPrj.ProjectName);

									this.ShowProgressBar();
									try
									{
                                        initSyncInProgress = true;

						    			WorkspaceMgr.Instance.InitSync();

                                        initSyncInProgress = false;

										WorkspaceMgr.Instance.SaveProject(iafPrj.ProjectName);
										WorkspaceMgr.Instance.SaveOnlyWorkspace();
									}
									catch
									{
										this.Cursor = System.Windows.Forms.Cursors.Arrow;
										try
										{
											this.CloseProgressBar();
										}
										catch
										{
										}
										WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Init Sync Failed.", 
											Severity.WARNING);
									}									

									try
									{
										WorkspaceMgr.Instance.RegVarChngHdlr();							
									}
									catch
									{
										this.Cursor = System.Windows.Forms.Cursors.Arrow;
										try
										{
											this.CloseProgressBar();
										}
										catch
										{
										}
										WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChngdHdlr", "RegVarChngdHdlr", 
											"Register Var Changed Handler Failed.", Severity.MODERATE);
									}
									this.Cursor = System.Windows.Forms.Cursors.Arrow;

                                    iafPrj.RefreshCfgFlag();
                                    try
                                    {
                                        prjTreeViewer.RefreshPrjTree();
                                    }
                                    catch
                                    {
                                    }

									if(iafPrj.IsConfigured() && iafPrj.projects != null && iafPrj.projects[0] != null)
									{
										DAvEPrjTreeNode treeNode = new DAvEPrjTreeNode();
										treeNode.tag = iafPrj.projects[0];
										treeNode.type = NodeTypes.ProjectNode;
										treeNode.parentPrj = iafPrj;
										DispDAvEPrjTreeNode(ref treeNode);
									}

									prjTreeViewer.RefreshPrjTree();
									// The tree's active marker is set again only when the changed
									// project is the active one, using the same solution-name rule
									// as project creation.
									if(WorkspaceMgr.Instance.CurActiveProject.ProjectName == iafPrj.ProjectName)
									{
										//Checking for currently opened project now
										if(WorkspaceMgr.Instance.CurSlnName == iafPrj.ProjectName)
										{
											prjTreeViewer.SetActiveProject(iafPrj.ProjectName, true);
										}
										else
										{				
											prjTreeViewer.SetActiveProject(iafPrj.ProjectName, false);
										}
									}
                                    try
                                    {
                                        this.CloseProgressBar();//To fix the drag/drop problem.
                                    }
                                    catch
                                    {
                                    }
                                    if (!newPrj.IsConfigured())
									{
										//Expanding all the selection Projects in the workspace
										prjTreeViewer.ExpandSelProject();

                                        //If MCU is selected from Dropdown Box, the SELECTION Dialog will appear here.
										if(newPrj.ProjectType == "SELECTION")
										{
											//get kTreeNode corresponding to newPrj.NDISFilePath
											KTreeNode ndKTreeNode = WorkspaceMgr.Instance.SearchKNode(newPrj.NDISFilePath);
											DisplayKTreeNode(ndKTreeNode, newPrj, null);
										}
									
										//display SELECTION dialogs for other children SELECTION projects	
										if(newPrj.projects != null)
										{
											foreach(iDAvE.Project childPrj in newPrj.projects)
											{
												if(childPrj.ProjectType == "SELECTION")
												{
													KTreeNode ndKTreeNode = WorkspaceMgr.Instance.SearchKNode(childPrj.NDISFilePath);
													DisplayKTreeNode(ndKTreeNode, childPrj, null);
												}
											}
										}
									}
								}
								catch(Exception)
								{
									try
									{
										this.CloseProgressBar();
									}
									catch
									{
									}
								}
							}
							prjTreeViewer.ExpandSelProject();
							break;

						case "GROUP":
							if(configured == true)
							{
								// Here the dialog cache of prj's own controller is used.
								this.ShowHotSpotDlg(kTreeNode, curPrj.ProjectName, prj, prjController);
							}
							else
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayGroupDialog", "Display Group Dialog", 
									"Project Not Configured completely. Group Dialog cannot be displayed.", Severity.WARNING);
								MessageBox.Show("Please select MCU before configuring the other Dialogs", 
									"Display Group Dialog",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;

						case "ZENNEDEX":
							if(configured == true)
							{
								// The progress bar is closed only when the dialogs will actually
								// open; the controller's startup dialog comes first, then each
								// name in prj.DialogNames.
								this.CloseProgressBar();
								prjController.ShowDialog(prjController.startupDlgName);
								if(prj.DialogNames != null)
								{
									foreach(string dlgName in prj.DialogNames)
									{
										prjController.ShowDialog(dlgName);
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
								WorkspaceMgr.Instance.ErrHandler.ShowError("DisplayZENNEDEXDialogs", "Display ZENNEDEX Dialogs", 
									"Project Not Configured completely. ZENNEDEX Dialogs cannot be displayed.", Severity.WARNING);
								MessageBox.Show("Please select MCU before configuring the other Dialogs", 
									"Display ZENNEDEX Dialogs",MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
						default:
							MessageBox.Show("Unknown Node", "Unknown Node",	MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;							
					}
				}

			}
			catch(Exception exp)
			{
				// Exceptions from any branch not caught inside end here as a moderate error that
				// includes the exception message.
				WorkspaceMgr.Instance.ErrHandler.ShowError("ShowDialog", "ShowDialog", 
					"Unable to show dialog [Details: " + exp.Message + "]", Severity.MODERATE);
			}
			// Runs after every branch and after a reported error, so the progress bar opened by
			// the selection flow is closed.
			this.CloseProgressBar();			
		}
	}
}
