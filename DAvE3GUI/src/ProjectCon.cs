/*
 * Connects a project's knowledge-base object (prj.prj) to its Windows Forms dialogs, and builds or
 * reopens the project tree behind them. ShowDialog builds a dialog once from definition text,
 * caches it in dlgs and routes its events to HandleEvent. HandleEvent runs the control's tag
 * commands, forwards the event through SendEvent and then runs the command string that comes back,
 * all through ProcessCmd. Most commands end with UpdateZENNEDEXDialogs, which re-reads the state
 * of each visible cached dialog and starts a 100 ms timer that lets events through again.
 * CreateProject and OpenProject fill Project objects from tree nodes or from a .davprj XML file,
 * and register each controller in WorkspaceMgr.Instance.prjControllers under its project's hash
 * code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Threading;

using DAvEDriveFxCore;
using iDAvE;
namespace DAvE3GUI
{

	/// <summary>
	/// One controller per Project object. Its dialogs, commands and status-bar updates all go
	/// through prj.prj, so prj must be set by a constructor, CreateProject or OpenProject before
	/// any dialog is shown.
	/// </summary>
	public class ProjectCon {
		/// <summary>
		/// The project served here. Its inner prj member supplies dialog definitions, dialog state,
		/// variables and events, and it is also the object tested for IDatabase.
		/// </summary>
		public Project prj;
		/// <summary>
		/// Set when the node's NDIS path already has a project in CreatedProjects. In that case prj
		/// is a new Project that copies only name, paths, type and configured, and refPrj points to
		/// the existing one.
		/// </summary>
		public Project refPrj;
		/// <summary>
		/// Shared by all controllers: the last dialog shown without a modal loop by
		/// ShowZENNEDEXDialog.
		/// </summary>
		public static ZENNEDEXDialog currDialog;
		/// <summary>
		/// Startup dialog name taken from a hotspot, set by CreateProject for hotspot sub-projects
		/// and by OpenAllSubProjects for the children of group projects.
		/// </summary>
		public string startupDlgName;

		#region Constants
		/// <summary>
		/// Appended to the parent path to form the data folder of a new ZENNEDEX project. For
		/// example, "C:\W\" becomes "C:\W\Configuration\".
		/// </summary>
		public const string ConfigDir = @"Configuration\";
		#endregion

		#region Delegates and Event Declaration
	
		/// <summary>
		/// Raised by ZENNEDEXStatusBarUpdate with the project's status text, and only while Active
		/// is true.
		/// </summary>
		public event ZENNEDEXStatusBar ZENNEDEXStatusBarHdlr;
		/// <summary>
		/// Raised by the ShowOtherZENNEDEXDialog command, which passes the command's first
		/// argument.
		/// </summary>
		public event ZENNEDEXOtherDialog ZENNEDEXOtherDialogHdlr;
		#endregion

		#region Private Variables
		/// <summary>
		/// Builds each dialog and menu from definition text, and applies state text to existing
		/// dialogs on every refresh.
		/// </summary>
		private DialogBuilder dlgBldr = new DialogBuilder();
		/// <summary>
		/// Name most recently passed to ShowDialog, kept whether or not the dialog was visible.
		/// </summary>
		private string lastDialogName = string.Empty;
		#endregion

		#region Public Variables
		/// <summary>
		/// Dialog cache keyed by dialog name. A dialog is built once and after that only refreshed,
		/// so a name stays bound to its first ZENNEDEXDialog until CloseDialogs clears the table.
		/// </summary>
		public Hashtable dlgs;
		/// <summary>
		/// Set to true by the SetVar and SetVarBlank commands before they write a variable. This
		/// class only ever sets it.
		/// </summary>
		public bool ZENNEDEXDirty = false;
		/// <summary>
		/// Gate for ZENNEDEXStatusBarUpdate. While false, no status text is sent.
		/// </summary>
		public bool Active = false;
		/// <summary>
		/// Replaced with a new one-shot timer on every UpdateZENNEDEXDialogs call. When it fires,
		/// tr_Elapsed clears BlockEvents on all cached dialogs.
		/// </summary>
		private System.Timers.Timer tr;
		#endregion

		#region Property

		/// <summary>
		/// Shared main window. It owns modal dialogs and is the MDI parent of the others, so it
		/// must be set before any dialog is shown.
		/// </summary>
		private static System.Windows.Forms.Form _AppWin;
		public static System.Windows.Forms.Form AppWin{
			get{return _AppWin;}
			set{_AppWin= value;	}
        }
        #endregion

        #region Construction
        /// <summary>
        /// Starts with no project. CreateProject or OpenProject sets prj afterwards.
        /// </summary>
        public ProjectCon(){
			prj = null;
			dlgs = new Hashtable();
        }

        /// <summary>
        /// Wraps an existing Project. OpenAllSubProjects uses it for each sub-project, whose
        /// details are then filled by AssignOpenPrjDetails.
        /// </summary>
        public ProjectCon(Project prj){
			this.prj = prj;
			dlgs = new Hashtable();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A cache miss builds the dialog from its definition, adds the menu, applies the
        /// definition twice, prefixes the title and registers it. A cache hit sends an empty event
        /// and reapplies the current state. Either way the dialog is then shown according to its
        /// ControlTag, and events stay blocked during the rebuild or refresh. A build failure is
        /// rethrown to the caller and nothing is cached.
        /// </summary>
        public void ShowDialog(string dlgname){
			// A null or empty name is ignored without an error.
			if(dlgname==null || dlgname==string.Empty){
				return;
			}
			// dlgs is public and can be replaced from outside, so a null table is recreated before
			// the lookup.
			if(dlgs==null){
				dlgs = new Hashtable();
			}
            // Hashtable returns null for an unknown key, which selects the build path below.
            ZENNEDEXDialog dlg = (ZENNEDEXDialog)dlgs[dlgname];

            if(dlg==null)
            {
                try
                {
                    dlg = new ZENNEDEXDialog();
                    dlg.Name = dlgname;
                    // Empty or null definition text means the knowledge base does not know the
                    // dialog or cannot be reached, and the build stops with an exception.
                    string defcmd = this.prj.prj.GetDialogDef(dlgname);
                    if (defcmd == null || defcmd == "")
                    {
                        if (defcmd == null || defcmd == "")
                        {
                            throw new Exception("Dialog not defined in ZENNEDEX or \nConnection lost to Knowledge Base.\nPlease logoff/login and retry");
                        }
                    }
                    dlg.BlockEvents = true;
                    // CreateDialog returns a fresh dialog built from the definition. The object
                    // created just above is replaced here, so the name and flags set on it are not
                    // carried over.
                    dlg = dlgBldr.CreateDialog(defcmd, this.prj);
                    // The dialog name is passed both as the dialog and as the menu key. An empty
                    // menu definition hides the menu panel instead of building one.
                    string menuCmd = this.prj.prj.GetMenuDef(dlgname, dlgname);
                    if (menuCmd == null || menuCmd == "")
                    {
                        dlg.pnlMenu.Visible = false;
                    }
                    else
                    {
                        dlg.pnlMenu.Visible = true;
                        dlgBldr.CreateMenu(dlg, menuCmd, this.prj);
                    }
                    dlgBldr.UpdateDialog(dlg, defcmd, this.prj);
                    dlgBldr.UpdateDialog(dlg, defcmd, this.prj);//when frames are in foreground
                    //the first iteration does not do the binding so a second iteration is done 
                    Project zennedexPrj = null;
                    try
                    {
                        // A failing lookup is swallowed, and then the title is left unchanged.
                        // Otherwise a dialog titled "Settings" in project "P1" becomes "P1 ::
                        // Settings".
                        zennedexPrj = WorkspaceMgr.Instance.FindIAFPrj(prj);
                    }
                    catch { }
                    if (zennedexPrj != null)
                    {
                        dlg.Text = zennedexPrj.ProjectName + " :: " + dlg.Text;
                    }
                    // The dialog is cached only after every build step succeeded, so a failed
                    // build is retried from scratch on the next call.
                    dlgs[dlgname] = dlg;
                    // Subscribed once, when the dialog is built. Cache hits reuse that
                    // subscription.
                    dlg.ZENNEDEXDialogEvent += new ZENNEDEXDialogEventHdlr(this.HandleEvent);
                    // Refreshes the status bar once the new dialog exists. This has an effect only
                    // while Active is set.
                    this.ZENNEDEXStatusBarUpdate();
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }else
            {
				// Blocks the dialog's own events while its controls are rewritten from state, so
				// that the refresh does not feed changes back into HandleEvent.
				dlg.BlockEvents = true;
				// Sends an event with empty control and event names and a null value before the
				// dialog's state is read.
				this.prj.prj.SendEvent(dlgname, "", "", null);
				// An empty or null state leaves the cached dialog as it is.
				string dlgState = this.prj.prj.GetDialogState(dlgname);
                if (dlgState != null && dlgState != string.Empty)
                {
                    dlgBldr.UpdateDialog(dlg, dlgState, this.prj);
                }
            }
			// TopMost is set on every call, for both new and cached dialogs.
			dlg.TopMost = true;
            lastDialogName = dlgname;
            // The builder stores a ControlTag in the dialog's Tag. When its Visible flag is false,
            // the dialog is still built or refreshed but not shown.
            if (((ControlTag)dlg.Tag).Visible)
            {
                ShowZENNEDEXDialog(dlg,((ControlTag)dlg.Tag).modal);
            }
            // Events are released only after the show call. For a modal dialog, that call returns
            // only once the dialog has closed.
            dlg.BlockEvents = false;
        }
        /// <summary>
        /// A modal dialog is centred, kept off the taskbar and run in its own loop owned by AppWin.
        /// Any other dialog becomes an MDI child of AppWin, is brought to the front and is recorded
        /// in currDialog.
        /// </summary>
        private void ShowZENNEDEXDialog(ZENNEDEXDialog dlg, bool modal)
        {
            if (modal)
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ShowInTaskbar = false;
                // Blocks until the user closes the dialog.
                dlg.ShowDialog(DAvE3GUI.ProjectCon.AppWin);
            }
            else
            {
                dlg.MdiParent = DAvE3GUI.ProjectCon.AppWin;
                dlg.Show();
                dlg.BringToFront();
                currDialog = dlg;
            }
        }
        /// <summary>
        /// Only hides the dialog. It stays in dlgs, so a later ShowDialog refreshes it instead of
        /// rebuilding it. An unknown name yields null, and the resulting exception is reported as a
        /// Major error instead of being thrown.
        /// </summary>
        public void CloseDialog(string dlgName){
			try{
				ZENNEDEXDialog dlg=(ZENNEDEXDialog)dlgs[dlgName];
				dlg.Visible =false;
			}catch(Exception exp){
                WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectController",
                    "CloseDialog", exp.Message, Severity.Major);
            }
        }
        /// <summary>
        /// Called by a dialog for each control event. Commands in the control's tag run first, and
        /// a false result stops the event before it reaches the project. The event then goes to
        /// SendEvent, and the command string it returns runs with a null value. The result tells
        /// the dialog whether to refresh.
        /// </summary>
        public bool HandleEvent(string dlgname, string conname, string contag,
            string evt, object val)
        {
            if (contag != null && contag != string.Empty)
            {
                if (!ProcessCmd(contag, dlgname, val))
                {
                    return false;
                }
            }
            // For RadioChanged, val is read as a string. A value of "False" returns true without
            // telling the project, so only the "True" side of a radio change is sent.
            if (evt.Equals("RadioChanged") && ((string)val) == "False")
            {
                return true;
            }
            // The project may answer with a command string, such as "SetVar X 1;UpdateDialogs".
            // Null or empty means there is nothing more to do.
            string cmd = this.prj.prj.SendEvent(dlgname, conname, evt, val);
            // Any forwarded event except tab switches and Close marks the project as modified.
            if(!(evt.Equals("TabIndexChanged")) && !(evt.Equals("Close"))){
                this.prj.modified = true;
			}
			
			if (cmd == string.Empty || cmd == null){
				return true;
			}
			return ProcessCmd(cmd, dlgname, null);
		}
            
		/// <summary>
		/// Event handler for group-level controls. Only the tag commands run, through
		/// ProcessGroupCmd, and nothing is sent to the project, so the result is always true.
		/// </summary>
		public bool HandleGroupEvent(string dlgname, string conname, string contag,
			string evt, object val){
			if (contag != null && contag != string.Empty){
				ProcessGroupCmd(contag, dlgname, val);
			}
			return true;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Understands only ShowDialog. For "ShowDialog A,B", each name is tried on the controllers
		/// of this project's sub-projects in list order, and the first controller whose ShowDialog
		/// does not throw handles it. Other command words are ignored. Null or empty input returns
		/// false.
		/// </summary>
		private bool ProcessGroupCmd(string cmdstr, string dlgname, object val) {
			if (cmdstr == null || cmdstr == "") {
				return false;
			}
			char[] cmdsplit = {';'};
			// Commands are separated by ';' and their words by single spaces. For example,
			// "ShowDialog A,B;ShowDialog C" gives two commands, and the first has cmd[1] = "A,B".
			string[] cmds = cmdstr.Split(cmdsplit);
			char[] sepstr2 = {' ', ','};
			foreach (string cmdstr1 in cmds) {
				char[] sepstr = {sepstr2[0]};
				string[] cmd = cmdstr1.Split(sepstr);
				switch (cmd[0]) {
					case "ShowDialog" :
					{
						string[] dlgs1 = cmd[1].Split(sepstr2[1]);
						foreach (string dlg in dlgs1) {
							if (dlg != string.Empty && dlg != null && this.prj.projects != null) {
								foreach (Project prj1 in this.prj.projects) {
									// Controllers are found by the sub-project's hash code. A
									// missing controller gives null, so the call below throws and
									// the next sub-project is tried.
									ProjectCon prjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj1.GetHashCode()];
									try {
										prjCon.ShowDialog(dlg);
									}
									catch {
										continue;
									}
									// Stops at the first sub-project that showed the dialog, so
									// each dialog name opens at most once.
									break;
								}
							}
						}
						break;
					}
				}
			}
			return true;
		}
		#endregion

        #region overloads HandleEvent
        /// <summary>
        /// Shows the exception message with an icon chosen by its Validation value: error for
        /// Error, information for ActionNotValid, and none for any other value.
        /// </summary>
        private void DBExceptionHandle(DbException eDb)
        {
            switch (eDb.Validation)
            {
                case DbValidation.Error:
                    MessageBox.Show(eDb.Message, "",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    break;
                case DbValidation.ActionNotValid:
                    MessageBox.Show(eDb.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
                default:
                    MessageBox.Show(eDb.Message, "", System.Windows.Forms.MessageBoxButtons.OK);
                    break;
            }
        }
        //ProcessCmd returns a bool value to have better control on
        //DAvE3 behaviour. If false is encountered; GUI will not refresh. 
        private bool ProcessCmd(string cmdstr, string dlgname, object val)
        {
            // Each ';'-separated command is split on spaces into cmd, with the command word first.
            // Commands run in order, and some return early, which skips the commands after them. A
            // DbException from any command is shown and yields false. Other exceptions, such as a
            // failing int.Parse or a missing argument, leave this method.
            try
            {
                if (cmdstr == null || cmdstr == "")
                {
                    return true;
                }
                char[] cmdsplit = { ';' };
                // A trailing ';' yields an empty segment whose cmd[0] is "", which matches no case
                // and is skipped.
                string[] cmds = cmdstr.Split(cmdsplit);
                // Set again by each database command, because the project object may or may not
                // implement IDatabase.
                IDatabase db = null;
                foreach (string cmdstr1 in cmds)
                {
                    char[] sepstr2 = { ' ', ',' };
                    string[] cmd = cmdstr1.Split(sepstr2[0]);
                    switch (cmd[0])
                    {
                        //retrieves and resets data in 
                        //GetVar e.g
                        //cmd = SetVarBlank,ZENNEDEX_D_MLT_COMBO_NAME,
                        case "SetVarBlank":
                            #region

                            // Blanks variable cmd[1], for example "SetVarBlank NAME". The previous
                            // value is kept so that it can be restored if validation objects.
                            ZENNEDEXDirty = true;
                            object old = this.prj.prj.GetVar(cmd[1]);
                            // Replaces the val parameter itself, so any later commands in the same
                            // string also see an empty value.
                            val = string.Empty;

                            // PutVar returns a Validation, or null. Null is treated as plain
                            // success.
                            Validation err1 = this.prj.prj.PutVar(cmd[1], val);

                            if (err1 != null)
                            {
                                // When the message is not "Success", dialogs are refreshed first,
                                // so they show the new value before any message box appears.
                                if(err1.message != "Success")
                                {
                                    this.UpdateZENNEDEXDialogs();
                                }

                                // Error restores the old value and returns false. Action asks
                                // whether to restore the old value, with No as the default, and
                                // returns in both cases. Info only shows the message and goes on
                                // to the next command.
                                switch (err1.code)
                                {
                                    case Validation.ValidationCode.Error:
                                        if (err1.title == "" || err1.title == null)
                                        {
                                            err1.title = "Error";
                                        }
                                        MessageBox.Show(err1.message, err1.title,
                                           System.Windows.Forms.MessageBoxButtons.OK,
                                           System.Windows.Forms.MessageBoxIcon.Error);
                                        this.prj.prj.PutVar(cmd[1], old);
                                        this.UpdateZENNEDEXDialogs();
                                        return false;
                                    case Validation.ValidationCode.Action:
                                        if (err1.title == "" || err1.title == null)
                                        {
                                            err1.title = "Warning";
                                        }
                                        System.Windows.Forms.DialogResult res;

                                        res = MessageBox.Show((IWin32Window)null, err1.message +
                                            "\n\nDo you want to Reset to old value ?", err1.title,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                        // Yes restores the old value and gives false. No keeps the
                                        // blank value and gives true. In both cases the remaining
                                        // commands are skipped.
                                        bool ret = false;
                                        if (res == DialogResult.Yes)
                                        {
                                            this.prj.prj.PutVar(cmd[1], old);
                                            this.UpdateZENNEDEXDialogs();
                                        }
                                        else
                                        {
                                            ret = true;
                                        }
                                        return ret;
                                    case Validation.ValidationCode.Info:
                                        if (err1.title == "" || err1.title == null)
                                        {
                                            err1.title = "Information";
                                        }
                                        MessageBox.Show(err1.message, err1.title,
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Information);
                                        break;
                                }
                            }
                            this.UpdateZENNEDEXDialogs();
                            break;
                        #endregion
                        // Format "SetDBColumn TABLE COL KEYVAR VALVAR". COL must be an integer,
                        // and KEYVAR and VALVAR name variables whose values become the row key and
                        // the new cell value. For example, "SetDBColumn T 2 ID NAME" writes NAME's
                        // value into column 2 of the row keyed by ID's value.
                        case "SetDBColumn":
                            #region
                            // If the project object does not implement IDatabase, db is null, the
                            // write is skipped and only the refresh below happens.
                            db = this.prj.prj as IDatabase;
                            object PriValue = null;
                            string ActValue = null;
                            string Value = null;
                            PriValue = this.prj.prj.GetVar(cmd[3]);
                            // A variable name that the project does not know yields null, so the
                            // command stops with a message and false before anything is written.
                            if (PriValue == null)
                            {
                                MessageBox.Show("Invalid name, data not updated", "Invalid Name",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            ActValue = PriValue.ToString();
                            PriValue = this.prj.prj.GetVar(cmd[4]);
                            if (PriValue == null)
                            {
                                MessageBox.Show("Invalid name, data not updated", "Invalid Name",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            Value = PriValue.ToString();

                            if (db != null)
                            {
                                // A COL that is not a number makes int.Parse throw
                                // FormatException. That is not a DbException, so it leaves
                                // ProcessCmd.
                                db.SetDBColumn(cmd[1], int.Parse(cmd[2]), ActValue, Value);
                            }

                            //Updates all the zennedex dialogs, the dependency information is always 
                            //passed to the dialog so there will always be some dependent dialog in 
                            //case as the cmd is how @SetDBColumn is going to get executed in 
                            //cascaded dependency, this update is requires
                            this.UpdateZENNEDEXDialogs();

                            break;

                        #endregion
                        // Format "SetColumn TABLE COL KEYVAR". Unlike SetDBColumn, the cell value
                        // is the event's own val, passed through unchanged, and only the key comes
                        // from a variable.
                        case "SetColumn":
                            #region

                            db = this.prj.prj as IDatabase;
                            PriValue = null;
                            ActValue = null;
                            PriValue = this.prj.prj.GetVar(cmd[3]);
                            if (PriValue == null)
                            {
                                MessageBox.Show("Invalid name, data not updated", "Invalid Name",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            ActValue = PriValue.ToString();

                            if (db != null)
                            {
                                db.SetColumn(cmd[1], int.Parse(cmd[2]), ActValue, val);
                            }

                            //Updates all the zennedex dialogs, the dependency information is always 
                            //passed to the dialog so there will always be some dependent dialog in 
                            //case as the cmd is how @SetDBColumn is going to get executed in 
                            //cascaded dependency, this update is requires
                            this.UpdateZENNEDEXDialogs();

                            break;
                        #endregion
                        // Format "SetDBData TABLE VAR1 VAR2 ...". Each variable's value fills one
                        // slot of the row, and VAR1's value is also the primary key. For example,
                        // "SetDBData T ID NAME" inserts [id, name] with key id.
                        case "SetDBData":
                            #region
                            object varName = null;
                            string primKey = string.Empty;
                            // The row has one slot per variable name, that is, every word after
                            // the table name.
                            string[] rowData = new string[cmd.Length - 2];
                            int ind1 = 2, ind = 0;
                            while (ind1 < cmd.Length)
                            {
                                varName = this.prj.prj.GetVar(cmd[ind1]);
                                // A variable with no value leaves its slot null. If that variable
                                // is the first one, primKey stays as an empty string.
                                if (varName != null)
                                {
                                    rowData[ind] = varName.ToString();
                                    if (ind1 == 2)
                                    {
                                        primKey = rowData[ind];
                                    }
                                }
                                ++ind1;
                                ++ind;
                            }
                            db = this.prj.prj as IDatabase;
                            if (db != null)
                            {
                                db.InsertDBRow(cmd[1], primKey, rowData, false);
                                //Updates all the zennedex dialogs, the dependency information is always 
                                //passed to the dialog so there will always be some dependent dialog in 
                                //case as the cmd is how @SetDBColumn is going to get executed in 
                                //cascaded dependency, this update is requires
                                this.UpdateZENNEDEXDialogs();
                            }
                            break;
                        #endregion
                        // Same argument layout as SetDBData, but the row is updated instead of
                        // inserted. Here the key starts as null, so a first variable with no value
                        // passes a null key.
                        case "UpdateDBData":
                            #region
                            varName = null;
                            rowData = new string[cmd.Length - 2];
                            primKey = null;
                            ind1 = 2; ind = 0;
                            while (ind1 < cmd.Length)
                            {
                                varName = this.prj.prj.GetVar(cmd[ind1]);
                                if (varName != null)
                                {
                                    rowData[ind] = varName.ToString();
                                    if (ind1 == 2)
                                    {
                                        primKey = rowData[ind];
                                    }
                                }
                                ++ind1;
                                ++ind;
                            }
                            db = this.prj.prj as IDatabase;
                            if (db != null)
                            {
                                db.UpdateDBRow(cmd[1], primKey, rowData);
                                //Updates all the zennedex dialogs, the dependency information is always 
                                //passed to the dialog so there will always be some dependent dialog in 
                                //case as the cmd is how @SetDBColumn is going to get executed in 
                                //cascaded dependency, this update is requires
                                this.UpdateZENNEDEXDialogs();
                            }
                            break;
                        #endregion
                        // Format "DelDBData TABLE KEYVAR". The value of KEYVAR selects the row to
                        // delete. An unknown variable gives null, and ToString then throws an
                        // exception that leaves ProcessCmd.
                        case "DelDBData":
                            #region
                            string key = this.prj.prj.GetVar(cmd[2]).ToString();
                            db = this.prj.prj as IDatabase;
                            if (db != null)
                            {
                                db.DeleteDBRow(cmd[1], key);
                                //Updates all the zennedex dialogs, the dependency information is always 
                                //passed to the dialog so there will always be some dependent dialog in 
                                //case as the cmd is how @SetDBColumn is going to get executed in 
                                //cascaded dependency, this update is requires
                                this.UpdateZENNEDEXDialogs();

                            }
                            break;
                        #endregion
                        // Passes the first two arguments to ImportFromDB as they are. After a
                        // successful import, the dialogs are refreshed and a completion message is
                        // shown.
                        case "ImportFromDB":
                            #region
                            db = this.prj.prj as IDatabase;
                            if (db != null)
                            {
                                db.ImportFromDB(cmd[1], cmd[2]);
                                this.UpdateZENNEDEXDialogs();
                                MessageBox.Show("Sync with DataBase done", "Sync with DataBase"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        #endregion
                        // Asks for a .csv file and inserts each of its rows into table cmd[1],
                        // using the row's first field as the key. An empty result stops the
                        // command with a message and false. Cancelling the file dialog does
                        // nothing and goes on to the next command.
                        case "ImportFromFile":
                            #region
                            System.Windows.Forms.OpenFileDialog dlgOpen = new
                                System.Windows.Forms.OpenFileDialog();
                            dlgOpen.Title = "Import from file";
                            dlgOpen.Filter = "*.csv|*.csv";
                            dlgOpen.RestoreDirectory = true;
                            if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                db = this.prj.prj as IDatabase;
                                if (db != null)
                                {

                                    ArrayList data = GetDataFromFile(dlgOpen.FileName);
                                    if (data != null && data.Count == 0)
                                    {
                                        MessageBox.Show("Nothing to import from the file '" + dlgOpen.FileName + "', Invalid filename or data "
                                            , "Import from file", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return false;
                                    }
                                    if (data != null)
                                    {
                                        foreach (string[] row in data)
                                        {
                                            try
                                            {
                                                // Dialogs are refreshed after each inserted row, not
                                                // once at the end.
                                                db.InsertDBRow(cmd[1], row[0], row, false);
                                                //Updates all the zennedex dialogs, the dependency information is always 
                                                //passed to the dialog so there will always be some dependent dialog in 
                                                //case as the cmd is how @SetDBColumn is going to get executed in 
                                                //cascaded dependency, this update is requires
                                                this.UpdateZENNEDEXDialogs();
                                            }
                                            catch (DbException eDb)
                                            {
                                                // An Error result is rethrown, so the outer handler
                                                // shows it and the import stops with false.
                                                // ActionNotValid is shown and the next row is tried.
                                                // Any other validation value skips the row silently.
                                                switch (eDb.Validation)
                                                {
                                                    case DbValidation.Error:
                                                        throw eDb;
                                                    case DbValidation.ActionNotValid:
                                                        MessageBox.Show(eDb.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        break;
                                                }
                                            }
                                        }
                                        MessageBox.Show("Data import from the file '" +
                                            dlgOpen.FileName + "' done", "Import from file"
                                            , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            break;
                        #endregion
                        // Writes every row of table cmd[1] to a .csv file the user chooses. The
                        // user is asked before an existing file is overwritten. Cancelling does
                        // nothing.
                        case "ExportToFile":
                            #region
                            System.Windows.Forms.SaveFileDialog dlgSave = new
                                System.Windows.Forms.SaveFileDialog();
                            dlgSave.Title = "Export to File";
                            dlgSave.Filter = "*.csv|*.csv";
                            dlgSave.RestoreDirectory = true;
                            dlgSave.OverwritePrompt = true;
                            if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                db = this.prj.prj as IDatabase;
                                if (db != null)
                                {
                                    string[,] data = db.GetDBRows(cmd[1]);
                                    WriteToFile(data, dlgSave.FileName);
                                    MessageBox.Show("Data export to the file '" +
                                        dlgSave.FileName + "' done", "Export "
                                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            break;
                        #endregion
                        // Format "SetVar NAME [words...]". With no words after the name, the event
                        // value val is written. Otherwise the words are joined with single spaces,
                        // so "SetVar NAME hello world" writes "hello world". Validation is handled
                        // as in SetVarBlank, but the outcome is also recorded in variable
                        // NAME_VLD_FB.
                        case "SetVar":
                            #region
                            ZENNEDEXDirty = true;
                            object newVal = val;
                            old = this.prj.prj.GetVar(cmd[1]);

                            if (cmd.Length > 2)
                            {
                                System.Text.StringBuilder valBuilder = new System.Text.StringBuilder();
                                for (int indArg = 2; indArg < cmd.Length; indArg++)
                                {
                                    valBuilder.Append(cmd[indArg] + " ");
                                }
                                // Removes the space added after the last word. Spaces between
                                // words stay.
                                string strval = valBuilder.ToString().TrimEnd(sepstr2[0]);
                                newVal = strval;
                            }

                            err1 = this.prj.prj.PutVar(cmd[1], newVal);

                            if (err1 != null)
                            {
                                if (err1.message != "Success")
                                {
                                    this.UpdateZENNEDEXDialogs();
                                }

                                switch (err1.code)
                                {
                                    case Validation.ValidationCode.Error:
                                        if (err1.title == "")
                                        {
                                            err1.title = "Error";
                                        }
                                        MessageBox.Show(err1.message, err1.title,
                                           System.Windows.Forms.MessageBoxButtons.OK,
                                           System.Windows.Forms.MessageBoxIcon.Error);

                                        this.prj.prj.PutVar(cmd[1], old);
                                        // After an error, the old value comes back and the
                                        // feedback variable, for example "NAME_VLD_FB", is set to
                                        // "Ok" before the command stops with false.
                                        this.prj.prj.PutVar(cmd[1] + "_VLD_FB", "Ok");
                                        this.UpdateZENNEDEXDialogs();
                                        return false;
                                    case Validation.ValidationCode.Action:
                                        if (err1.title == "" || err1.title == null)
                                        {
                                            err1.title = "Warning";
                                        }
                                        System.Windows.Forms.DialogResult res;

                                        res = MessageBox.Show((IWin32Window)null, err1.message +
                                            "\n\nDo you want to Reset to old value ?", err1.title
                                            , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                        string ret = string.Empty;
                                        if (res == DialogResult.Yes)
                                        {
                                            this.prj.prj.PutVar(cmd[1], old);
                                            this.UpdateZENNEDEXDialogs();
                                            ret = "Yes";
                                            return false;
                                        }
                                        // Answering No keeps the new value, records "No" in the
                                        // feedback variable and, unlike SetVarBlank, goes on to
                                        // the next command.
                                        ret = "No";
                                        this.prj.prj.PutVar(cmd[1] + "_VLD_FB", ret);
                                        break;
                                    case Validation.ValidationCode.Info:
                                        if (err1.title == "")
                                        {
                                            err1.title = "Information";
                                        }
                                        MessageBox.Show(err1.message, err1.title,
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Information);
                                        break;
                                }
                            }
                            this.UpdateZENNEDEXDialogs();
                            break;
                        #endregion
                        case "SetVarRange":
                            #region
                            // The argument is the rest of the command text with the keyword
                            // removed and spaces trimmed. For "SetVarRange A B", GetRangeList is
                            // asked for "A B" in the current dialog, and each non-empty entry it
                            // returns is run as a nested command string.
                            string var = cmdstr1.Replace("SetVarRange", string.Empty).Trim();
                            string[] rangeCnds = this.prj.prj.GetRangeList(dlgname, var);
                            // The count is read only once. The list is fetched again after each
                            // command because running it can change the conditions, and the loop
                            // also stops at the end of a new list that is shorter than count. A false
                            // result from a nested command does not stop the loop.
                            int count = rangeCnds.Length;
                            for (int ii = 0; ii < count && ii < rangeCnds.Length; ii++)
                            {
                                if (rangeCnds[ii] != string.Empty)
                                {
                                    ProcessCmd(rangeCnds[ii], dlgname, val);
                                    rangeCnds = this.prj.prj.GetRangeList(dlgname, var);
                                }
                            }
                            this.UpdateZENNEDEXDialogs();
                            break;
                        #endregion
                        case "ShowDialog":
                            #region
                            // Names are separated by commas with no spaces, for example
                            // "ShowDialog D1,D2". Each is shown by this controller. An exception
                            // for an undefined dialog is not a DbException, so it leaves
                            // ProcessCmd.
                            string[] dlgNames = cmd[1].Split(sepstr2[1]);
                            foreach (string dlg in dlgNames)
                            {
                                if (dlg != string.Empty && dlg != null)
                                {
                                    this.ShowDialog(dlg);
                                }
                            }

                            break;
                        #endregion
                        // With more than one argument, all words after the keyword are joined with
                        // spaces, for a path that contains spaces. Text with ":\" after its first
                        // character is used as it is. Otherwise cmd[1], the first word only, is
                        // used with %KBSDIR% replaced, so "ShowURL %KBSDIR%help.htm" opens the
                        // root directory followed by "help.htm".
                        case "ShowURL":
                            #region
                            string url = string.Empty;
                            if (cmd.Length > 2)
                            {
                                System.Text.StringBuilder urlBuilder = new System.Text.StringBuilder();
                                for (int indArg = 1; indArg < cmd.Length; indArg++)
                                {
                                    urlBuilder.Append(cmd[indArg] + " ");
                                }
                                string strval = urlBuilder.ToString().TrimEnd(sepstr2[0]);
                                url = strval;
                            }
                            else
                            {
                                url = cmd[1];
                            }
                            if (url.IndexOf(@":\") > 0)
                            {
                                //that means contains the absolute path
                                url = url;
                            }
                            else
                            {
                                url = cmd[1].Replace("%KBSDIR%", WorkspaceMgr.Instance.ZENNEDEXRootDir);
                            }
                            HelpWin.ShowURL(url, false);
                            break;
                        #endregion
                        // Same argument joining as ShowURL, but %KBSDIR% is not replaced, and
                        // HelpWin.ShowURL is called with true instead of false.
                        case "ShowURLWin":
                            #region
                            url = string.Empty;
                            if (cmd.Length > 2)
                            {
                                System.Text.StringBuilder urlBuilder = new System.Text.StringBuilder();
                                for (int indArg = 1; indArg < cmd.Length; indArg++)
                                {
                                    urlBuilder.Append(cmd[indArg] + " ");
                                }
                                string strval = urlBuilder.ToString().TrimEnd(sepstr2[0]);
                                url = strval;
                            }
                            else
                            {
                                url = cmd[1];
                            }
                            if (url.IndexOf(@":\") > 0)
                            {
                                //that means contains the absolute path
                                url = url;
                            }
                            HelpWin.ShowURL(url, true);
                            break;
                        #endregion
                        // The message is the command text after the keyword, so "ShowError Bad
                        // value" shows " Bad value". It is shown only if the current dialog is
                        // cached, with that dialog as owner. The command then refreshes and
                        // returns false, which skips the rest of the string.
                        case "ShowError":
                            #region
                            try{
								ZENNEDEXDialog d = (ZENNEDEXDialog)dlgs[dlgname];
								if (d != null){
									MessageBox.Show(d,
										cmdstr1.Remove(0,cmd[0].Length), "Error", System.Windows.Forms.MessageBoxButtons.OK,
										System.Windows.Forms.MessageBoxIcon.Stop);
								}
							}catch{}
							this.UpdateZENNEDEXDialogs();
							return false;
                        #endregion
                        case "UpdateDialogs":
                            #region
                            this.UpdateZENNEDEXDialogs();
                            break;
                        #endregion
                        // Takes a comma-separated list of names and hides each dialog through
                        // CloseDialog. Unlike the public CloseDialogs method, the dialogs stay
                        // cached.
                        case "CloseDialogs":
                            #region
                            string[] dlgs1 = cmd[1].Split(sepstr2[1]);
                            foreach (string dlg in dlgs1)
                            {
                                this.CloseDialog(dlg);
                            }
                            break;
                        #endregion
                        // cmd[1] names a configuration element whose variables are reset to their
                        // defaults, including those of its child elements. Any failure to find or
                        // reset it is swallowed, and the dialogs are refreshed anyway.
                        case "Reset":
                            #region
                            try
                            {
                                ConfigElem cfg = prj.prj.GetConfigData(cmd[1]);
                                this.Reset2Default(cfg);
                            }
                            catch { }
                            this.UpdateZENNEDEXDialogs();
                            break;
                        #endregion
                        // Accepted as a command word that has no effect.
                        case "OK":
                            break;
                        #region 
                        case "ShowOtherZENNEDEXDialog":// @ShowOtherZENNEDEXDialog,#DialogName#,#ZENNEDEXPath#
                            try
                            {
                                // Only cmd[1] is passed to the handler, with the arguments split
                                // on spaces like every other command. Exceptions from the handler
                                // are swallowed.
                                if (ZENNEDEXOtherDialogHdlr != null)
                                {
                                    ZENNEDEXOtherDialogHdlr(cmd[1]);
                                }
                            }
                            catch { }
                            break;
                        #endregion

                    }
                }
            }
            catch (DbException eDb)
            {
                DBExceptionHandle(eDb);
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// Writes one line per row, with cells joined by the current culture's list separator, for
        /// example "," for en-US or ";" for de-DE. Because WriteLine also adds a newline, each row
        /// is followed by a blank line. GetDataFromFile skips blank lines, so a file written here
        /// reads back row for row. Cell values are written without quoting.
        /// </summary>
        private void WriteToFile(string[,] dataArray, string fileName)
        {
            //find out the number of rows and columns from the dataArray, dataArray will always be 
            //a rectangular table with rows and collumns with some values in it
            int nRow = dataArray.GetLength(0);
            int nCol = dataArray.GetLength(1);
            // StreamWriter creates the file, or overwrites an existing one.
            StreamWriter wLog = new StreamWriter(fileName);
            string strRow = string.Empty;
            for (int indRow = 0; indRow < nRow; indRow++)
            {
                strRow = string.Empty;
                for (int indCol = 0; indCol < nCol; indCol++)
                {
                    if (indCol == nCol-1)
                    {
                        strRow = strRow + dataArray[indRow, indCol];
                    }
                    else
                    {
                        strRow = strRow + dataArray[indRow, indCol] + Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                    }
                }
                wLog.WriteLine(strRow + Environment.NewLine);
            }
            wLog.Close(); 
        }

        /// <summary>
        /// Reads the file only when its extension is ".csv", in any letter case. Any other
        /// extension returns an empty list, which ImportFromFile reports as nothing to import. Tabs
        /// are removed, the text is split at every '\r' and '\n', and empty pieces are dropped, so
        /// CRLF line ends give no empty rows. Each line is split at the list separator of the
        /// current culture.
        /// </summary>
        private ArrayList GetDataFromFile(string fileName)
        {
            ArrayList dataArray = new ArrayList();
            string extn = Path.GetExtension(fileName);
            switch (extn.ToUpper())
            {
                case ".CSV":
                    {
                        StreamReader sDataFile = new StreamReader(fileName);
                        string sAllData = null;
                        sAllData = sDataFile.ReadToEnd();
                        sAllData = sAllData.Replace("\t", "");  //Remove the tabs.
                        string[] Data = sAllData.Split(Environment.NewLine.ToCharArray());
                        foreach(string s in Data){
                            if(s != null && s != string.Empty){
                                // Each entry is a string[] of cell values. Lines can differ in
                                // length, because no column count is enforced.
                                dataArray.Add(s.Split(Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator.ToCharArray()));
                            }
                        }
                        sDataFile.Close();
                        break;
                    }
            }
            return dataArray;
        }
        /// <summary>
        /// Shows a Validation message. Error returns false, and Info and every other code return
        /// true. A null or empty title is replaced by a default only when it equals "".
        /// </summary>
        private bool ReturnMessages(Validation err)
        {
            switch (err.code)
            {
                case Validation.ValidationCode.Error:
                    if (err.title == "")
                    {
                        err.title = "Error";
                    }
                    MessageBox.Show(err.message, err.title,
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Error);
                    return false;//when error no update; no refresh, no change
                case Validation.ValidationCode.Info:
                    if (err.title == "")
                    {
                        err.title = "Information";
                    }
                    MessageBox.Show(err.message, err.title,
                           System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Information);
                    break;
            }
            return true;
        }

        /// <summary>
        /// For each variable in the element that has both a name and a default value, writes the
        /// default through PutVar, then does the same for each child element. Each level has its
        /// own try block, so a failure is reported for that element and its subtree, and the parent
        /// then continues with its next child.
        /// </summary>
        private void Reset2Default(ConfigElem cfg)
        {
            try
            {
                foreach (ConfigVar var in cfg.vartable)
                {
                    if (var.name != null)
                    {
                        this.prj.prj.GetVar(var.name);
                        if (var.defval != null)
                        {
                            this.prj.prj.PutVar(var.name, var.defval);
                        }
                    }
                }
                foreach (ConfigElem ce in cfg.children)
                {
                    this.Reset2Default(ce);
                }
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
                     "Reset2Default", ex.Message, Severity.Major);
            }
        }
        /// <summary>
        /// For each visible cached dialog, fetches the state text and applies it with events
        /// blocked. Hidden dialogs are skipped. A failure on one dialog is reported and the next
        /// dialog is still refreshed. Afterwards a one-shot 100 ms timer releases the events, and
        /// the status bar is updated.
        /// </summary>
        public void UpdateZENNEDEXDialogs()
        {
            try
            {
                foreach (ZENNEDEXDialog dlg in dlgs.Values)
                {
                    if (dlg.Visible)
                    {
                        try
                        {
                            // Up to two passes, each of which may ask for the state twice, the
                            // second time only when the project has sub-projects. So
                            // GetDialogState is called at most four times. If every call returns
                            // empty, UpdateDialog still runs with the empty state.
                            int count = 2;
                            string dlgState = "";
                            while (count-- > 0)
                            {
                                dlgState = this.prj.prj.GetDialogState(dlg.Name);
                                if ((dlgState == string.Empty || dlgState == null))
                                {
                                    if (this.prj.projects != null)
                                    {
                                        dlgState = this.prj.prj.GetDialogState(dlg.Name);
                                    }
                                }
                                if (dlgState != "" && dlgState != null)
                                {
                                    break;
                                }
                            }
                            dlg.BlockEvents = true;
                            dlgBldr.UpdateDialog(dlg, dlgState, this.prj);
                        }
                        catch (Exception ex)
                        {
                            WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
                                "ProcessCmd", ex.Message, Severity.Major);
                        }
                    }
                }
                // System.Timers.Timer without a SynchronizingObject raises Elapsed on a
                // thread-pool thread, so tr_Elapsed runs outside the UI thread about 100 ms after
                // the refresh.
                this.tr = new System.Timers.Timer(100);
                this.tr.AutoReset = false;
                this.tr.Elapsed += new ElapsedEventHandler(this.tr_Elapsed);
                this.tr.Start();
                this.ZENNEDEXStatusBarUpdate();
            }catch(Exception ex){
                WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectContoller",
                    "UpdateZENNEDEXDialogs", ex.Message, Severity.Major);
            }
        }
        /// <summary>
        /// Sends the project's status text to the subscriber only while Active is true and a
        /// handler is attached. Empty text is not sent, and any exception, including one from the
        /// handler, is swallowed.
        /// </summary>
        public void ZENNEDEXStatusBarUpdate()
        {
            try
            {
                if (this.Active && this.ZENNEDEXStatusBarHdlr != null)
                {
                    string statusText = this.prj.prj.GetStatus();
                    if (statusText != string.Empty)
                    {
                        this.ZENNEDEXStatusBarHdlr(statusText);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears BlockEvents on every cached dialog and its child forms, visible or not. It undoes
        /// the blocking that UpdateZENNEDEXDialogs left in place after its refresh. Exceptions are
        /// swallowed.
        /// </summary>
        private void tr_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                foreach (ZENNEDEXDialog dlg in this.dlgs.Values)
                {
                    dlg.BlockEvents = false;
                    foreach (ZENNEDEXDialog chDlg in dlg.ChildForms.Values)
                    {
                        chDlg.BlockEvents = false;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sets CloseFlag before each Close, then empties the cache, so a later ShowDialog rebuilds
        /// each dialog from its definition. If a Close throws, the loop stops and the cache is not
        /// cleared.
        /// </summary>
        public void CloseDialogs()
        {
            try
            {
                if (this.dlgs != null)
                {
                    foreach (ZENNEDEXDialog dlg in this.dlgs.Values)
                    {
                        dlg.CloseFlag = true;
                        dlg.Close();
                    }
                    dlgs.Clear();
                }
            }
            catch { }
        }
        /// <summary>
        /// Hides every cached dialog but keeps them, so ShowDialog refreshes them instead of
        /// rebuilding them.
        /// </summary>
        public void HideDialogs()
        {
            try
            {
                if (this.dlgs != null)
                {
                    foreach (ZENNEDEXDialog dlg in this.dlgs.Values)
                    {
                        dlg.Hide();
                    }
                }
            }
            catch { }
        }

        #endregion
        #region CreateProject, OpenProject, OpenAllSubProjects

        /// <summary>
        /// Fills prj from a tree node according to its type: SELECTION, GROUP or ZENNEDEX. If the
        /// ProjectInfo of iafPrjName already holds a project for the node's NDIS path, only a
        /// lightweight copy is made, linked through refPrj. Otherwise the project is built in full.
        /// Every path registers this controller. Errors are reported as Critical and prj is
        /// returned anyway, so it may be null or only partly filled.
        /// </summary>
        public Project CreateProject(string iafPrjName, string prjName
            , string curPrjPath, ref DAvEDriveFxCore.KTreeNode kTreeNode, bool selected)
        {
            try
            {
                switch (kTreeNode.ndInfo.type) 
				{
					case "SELECTION" :{
						// A missing ProjectInfo for the IAF project name stops creation with an
						// exception, which is reported by the handler at the end of this method.
						ProjectInfo pInfoSelection = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[iafPrjName];
						if (pInfoSelection == null){
							throw new Exception("Unable to create Project");
						}
						Project p =	(Project)pInfoSelection.CreatedProjects[kTreeNode.NDISFilePath];
						if (p != null){
							this.prj = new Project();
							this.prj.ProjectName = prjName;
							this.prj.NDISFilePath = p.NDISFilePath;
							this.prj.NDISVirtualPath = p.NDISVirtualPath;
							this.prj.ProjectType = p.ProjectType;
							this.prj.configured = p.configured;
							this.refPrj = p;
							WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
						}else{
							if (this.prj == null){
								this.prj = new Project();
							}
							// New SELECTION projects get their own subfolder: "C:\W\" becomes
							// "C:\W\(SELECTION)\". They are registered as controllers but are not
							// added to CreatedProjects.
							AssignNewPrjDetails(iafPrjName, prjName
								,curPrjPath+"(SELECTION)\\", ref kTreeNode, ref prj);
							this.prj.configured = false;
							WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
						}
					}break;
                    case "GROUP":{
					ProjectInfo pInfoGroup = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[iafPrjName];
					if (pInfoGroup != null){
						
						Project p =	(Project)pInfoGroup.CreatedProjects[kTreeNode.NDISFilePath];
						if (p != null){
							this.prj = new Project();
							this.prj.ProjectName = prjName;
							this.prj.NDISFilePath = p.NDISFilePath;
							this.prj.NDISVirtualPath = p.NDISVirtualPath;
							this.prj.ProjectType = p.ProjectType;
							this.prj.configured = p.configured;
							this.refPrj = p;
							WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
						}else{
							if (this.prj == null){
								this.prj = new Project();
							}
							AssignNewPrjDetails(iafPrjName, prjName, curPrjPath, ref kTreeNode, ref prj);
							
							// Each hotspot's tag is turned into a path relative to this group's
							// node and looked up in the tree. Each hotspot that is found becomes a
							// sub-project, built by a fresh controller in this project's directory
							// and attached as a child. Hotspots that are not found are skipped.
							if (kTreeNode.ndInfo.groupInfo.dlg.hotspots != null){
								
						        string path;
								foreach(Hotspot hotspot in kTreeNode.ndInfo.groupInfo.dlg.hotspots){
									path = kTreeNode.NDISFilePath;
									// Both arguments are passed by ref, so this call can rewrite
									// hotspot.tag on the shared tree node.
									Utility.Instance.FormAbsPath(ref path, ref hotspot.tag,true);
									//correct NDIS path to restrict search to ZENNEDEXRootDir
									KTreeNode kNode = WorkspaceMgr.Instance.SearchKNode(System.IO.Path.GetDirectoryName(WorkspaceMgr.Instance.RootNDISPath) + hotspot.tag);

                                        if (kNode != null)
                                        {
                                            ProjectCon hs_prjcon = new ProjectCon();
                                            hs_prjcon.startupDlgName = hotspot.startupDlg;
                                            string tempCrtPrjPath = this.prj.ProjectDir;
                                            // The recursion goes through the same type switch, so
                                            // a hotspot can lead to another GROUP, a SELECTION or
                                            // a ZENNEDEX project. The hotspot's name becomes the
                                            // project name.
                                            Project subPrj = hs_prjcon.CreateProject(iafPrjName, hotspot.name, tempCrtPrjPath, ref kNode, false);
                                            Utility.Instance.AddPrjToParentPrj(ref prj, ref subPrj);
                                        }
								}
							}
							// The group records itself in CreatedProjects only after its
							// sub-projects exist, so the same group node met inside its own
							// hotspots is not found as already made.
							// A group without sub-projects (no hotspot names a tree node) has nothing
							// left to select, so it counts as configured.
							this.prj.configured = this.prj.projects == null || this.prj.IsConfigured();
							pInfoGroup.CreatedProjects.Add(kTreeNode.NDISFilePath, this.prj);
							WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
						}
					}else{
						throw new Exception("Unable to create Project");
					}
					}break;
					case "ZENNEDEX": {
							ProjectInfo pInfoZENNEDEX = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[iafPrjName];
							if (pInfoZENNEDEX != null){
								
					
								// As with the other types, an existing project for the same NDIS
								// path is reused through refPrj instead of opening its knowledge
								// base again.
								Project p = (Project)pInfoZENNEDEX.CreatedProjects[kTreeNode.NDISFilePath];
								if (p != null){
									this.prj = new Project();
									this.prj.ProjectName = prjName;
									this.prj.NDISFilePath = p.NDISFilePath;
									this.prj.NDISVirtualPath = p.NDISVirtualPath;
									this.prj.ProjectType = p.ProjectType;
									this.prj.configured = p.configured;
									this.refPrj = p;
									WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
								}else{
									if (this.prj == null){
										this.prj = new Project();
									}
									// ZENNEDEX data goes in the Configuration folder under the parent
									// path, with any "(SELECTION)" marker removed from that path.
									curPrjPath = curPrjPath.Replace("(SELECTION)", "");
									string newPath = curPrjPath + ConfigDir;
									curPrjPath = newPath;
									// A false result means AssignNewPrjDetails has already
									// reported the error. The exception thrown here is reported
									// again by the handler at the end of this method.
									if (!AssignNewPrjDetails(iafPrjName, prjName
										,curPrjPath, ref kTreeNode, ref prj)){
										throw new Exception("Unable to create Project");
									}
									// New ZENNEDEX projects count as configured at once, unlike
									// SELECTION projects, which start unconfigured.
									this.prj.configured = true;
									pInfoZENNEDEX.CreatedProjects.Add(kTreeNode.NDISFilePath,this.prj);
									WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
								}
							}else{
								throw new Exception("Unable to create Project");
							}
						}
						break;
					default:
							// Any other node type is reported through the handler at the end of
							// this method, and prj is returned unchanged.
							throw new Exception("Invalid Node type encountered when creating project.");
            	}
            }
            catch (Exception ex2)
            {
				// Failures are shown to the user as Critical and are not rethrown.
				WorkspaceMgr.Instance.ErrHandler.ShowError("ProjectCon"
					,"Unable to add Project", "Unable to add Project. [Details: "
					+ ex2.Message + "]", Severity.Critical);
            }
            return this.prj;
        }

        /// <summary>
        /// Fills a new project from its tree node: name, paths, directory (created if needed), and
        /// per type the knowledge-base handler and generators (ZENNEDEX), a GroupZENNEDEX over the global
        /// variables (GROUP), or the "(SELECTION)" name suffix. Returns false after reporting any
        /// error, and the project may then be only partly filled.
        /// </summary>
        private static bool AssignNewPrjDetails(string iafPrjName,
            string newPrjName, string curPrjDir,
            ref KTreeNode kTreeNode, ref Project prj)
        {
            try
            {
                prj.ProjectName = newPrjName;
                //Set ProjectType property...
                //before testing for Project Type.
                prj.ProjectType = kTreeNode.ndInfo.type;

                prj.NDISVirtualPath = DAvEDriveFxCore.WorkspaceMgr.Instance.GetVirtualPath(kTreeNode.NDISFilePath);
                string newDir = curPrjDir;
                prj.ProjectDir = newDir;
                // curPrjDir must end with a separator. For example, "C:\W\" and "P" give
                // "C:\W\P.davprj".
                prj.ProjectPath = prj.ProjectDir + newPrjName + ".davprj";
                // CreateDirectory also returns an existing directory without error. Any failure to
                // create it ends in the catch block, which reports it and returns false.
                DirectoryInfo dirInfo = Directory.CreateDirectory(prj.ProjectDir);
                if (!dirInfo.Exists)
                {
                    DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError("Create Directory"
                        , "Create Directory", "Unable to create directory - " + prj.ProjectDir
                        , DAvEDriveFxCore.Severity.Major);
                    throw new Exception("Unable to create directory - " + prj.ProjectDir);
                }

                prj.NDISFilePath = kTreeNode.NDISFilePath;
                if (prj.ProjectType == "ZENNEDEX")
                {
                    #region If Project Type is ZENNEDEX
                    prj.ZENNEDEXType = kTreeNode.ndInfo.zennedexInfo.type;
                    prj.ZENNEDEXVersion = kTreeNode.ndInfo.zennedexInfo.version;
                    // Handlers are loaded once for each ZENNEDEX type and shared by every project of
                    // that type. The plug-in is found by naming convention: <type>KBSHdlr.dll
                    // holding a class that implements IKBS (WorkspaceMgr.LoadZENNEDEXHandler).
                    iDAvE.IKBS zennedexEx = (iDAvE.IKBS)WorkspaceMgr.Instance.ZENNEDEXHandlers[prj.ZENNEDEXType];
                    if (zennedexEx != null)
                    {
                        prj.zennedex = zennedexEx;
                    }
                    else
                    {
                        string zennedexFilePath;
                        // On failure, the out parameter gives the path that was tried, and it is
                        // put into the exception message.
                        prj.zennedex = WorkspaceMgr.Instance.LoadZENNEDEXHandler(prj.ZENNEDEXType, out zennedexFilePath);
                        if (prj.zennedex == null)
                        {
                            throw new Exception("Unable to load ZENNEDEX Handler from - \"" + zennedexFilePath + "\"");
                        }
                        prj.zennedex.ErrLog = DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler;
                        // ErrLog is assigned only when the handler is first loaded. Later projects
                        // of the same type reuse that handler with its log already set.
                        WorkspaceMgr.Instance.ZENNEDEXHandlers.Add(prj.ZENNEDEXType, prj.zennedex);
                    }

                    string kFullPath = prj.NDISFilePath;
                    string kBasePath = kTreeNode.ndInfo.tgtPath;
                    // A relative tgtPath is resolved against the node's NDIS file path. A rooted
                    // tgtPath is used as it is.
                    if (!System.IO.Path.IsPathRooted(kBasePath))
                    {
                        DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref kFullPath, ref kBasePath,true);
                    }
                    else
                    {
                        kFullPath = kBasePath;
                    }

                    if (!prj.zennedex.OpenZENNEDEX(kFullPath))
                    {
                        throw new Exception("Unable to open ZENNEDEX - \"" + kFullPath + "\"");
                    }
                    // The knowledge-base project is named after the NDIS virtual path without its
                    // extension. ZENNEDEXProjFile keeps the data path relative to ProjectDir: with
                    // ProjectDir "C:\W\Cfg\", "C:\W\Cfg\a\b" is stored as "a\b".
                    prj.prj = prj.zennedex.CreateProject(prj.ProjectDir, Path.GetFileNameWithoutExtension(prj.NDISVirtualPath)
                        , string.Empty);
                    prj.ZENNEDEXProjFile =prj.prj.ZENNEDEXProjectPath.Replace(prj.ProjectDir,"");
                    prj.ZENNEDEXProjPath = prj.prj.ZENNEDEXProjectPath;

                    int count = 0;
                    if (kTreeNode.ndInfo.zennedexInfo.dlgNames != null)
                    {
                        // Dialog names are copied in the order of the node's list. The array stays
                        // null if the node has none.
                        prj.DialogNames = new string[kTreeNode.ndInfo.zennedexInfo.dlgNames.Length];
                        foreach (Dialog name in kTreeNode.ndInfo.zennedexInfo.dlgNames)
                        {
                            prj.DialogNames[count] = name.name;
                            ++count;
                        }
                    }

                    count = 0;
                    if (kTreeNode.ndInfo.zennedexInfo.genInfos != null)
                    {
                        // Generator assemblies come from the Generators folder under the root NDIS
                        // path. A generator named "X" loads "XGenerator.dll" and creates type
                        // "XGenerator.XGenerator". Each one is cached in WorkspaceMgr.Generators
                        // under its name and shared by later projects.
                        prj.Generators = new IGenerator[kTreeNode.ndInfo.zennedexInfo.genInfos.Length];
                        string projectPath = DAvEDriveFxCore.WorkspaceMgr.Instance.RootNDISPath;
                        string qryStrProjPath = @".\Generators\";
                        DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref projectPath, ref qryStrProjPath, true);
                        foreach (Generator gen in kTreeNode.ndInfo.zennedexInfo.genInfos)
                        {
                            iDAvE.IGenerator genEx = (iDAvE.IGenerator)WorkspaceMgr.Instance.Generators[gen.name];
                            if (genEx != null)
                            {
                                prj.Generators[count] = genEx;
                            }
                            else
                            {
                                Assembly wfDll = Assembly.LoadFrom(projectPath + gen.name + "Generator.dll");
                                prj.Generators[count] = (IGenerator)wfDll.CreateInstance(gen.name + "Generator." + gen.name + "Generator");
                                // CreateInstance returns null when the type is not in the
                                // assembly, which stops creation with an exception.
                                if (prj.Generators[count] == null)
                                {
                                    throw new Exception("Unable to load " + gen.name + " Generator");
                                }
                                WorkspaceMgr.Instance.Generators.Add(gen.name, prj.Generators[count]);
                            }
                            ++count;
                        }
                    }
                    #endregion
                }
                else if (prj.ProjectType == "GROUP")
                {
                    // Copies the group node's global variables into a GlobVarTable. Its vars array
                    // stays unset when the node lists no variables.
                    GlobVarTable globVarTable = new GlobVarTable();
                    if (kTreeNode.ndInfo.groupInfo.globalVars != null)
                    {
                        ArrayList globVarList = new ArrayList();
                        foreach (GlobalVar globVar in kTreeNode.ndInfo.groupInfo.globalVars)
                        {
                            GlobVar var = new GlobVar();
                            var.varGlobName = globVar.globalName;
                            var.moduleName = globVar.module;
                            var.varLocalName = globVar.localName;
                            var.type = globVar.inOut;
                            var.init = globVar.init;
                            globVarList.Add(var);
                        }
                        if (globVarList.Count > 0)
                        {
                            globVarTable.vars = new GlobVar[globVarList.Count];
                            int ind = 0;
                            foreach (GlobVar globVar in globVarList)
                            {
                                globVarTable.vars[ind] = globVar;
                                ++ind;
                            }
                        }
                    }

                    // A group has no knowledge-base plug-in. GroupZENNEDEX serves as its project
                    // object, and its refresh callback is wired to UpdateZENNEDEXDlgs, so group
                    // changes update this project's dialogs.
                    prj.zennedex = new DAvEDriveFxCore.GroupZENNEDEX(prj, globVarTable);
                    prj.prj = prj.zennedex.CreateProject(prj.ProjectDir, prj.ProjectName, string.Empty);
                    ((GroupZENNEDEX)prj.zennedex).updateZENNEDEXDlgsDelegate = new DAvEDriveFxCore.GroupZENNEDEX.UpdateZENNEDEXDlgs(UpdateZENNEDEXDlgs);
                }
                else if (prj.ProjectType == "SELECTION")
                {
                    // Only the name changes for SELECTION. Its directory was already set from the
                    // path the caller passed.
                    prj.ProjectName = prj.ProjectName + "(SELECTION)";
                }
            }
            catch (Exception ex)
            {
                // Reports the error as Critical and returns false. Fields set before the failure
                // stay set.
                WorkspaceMgr.Instance.ErrHandler.ShowError("Add Project"
                    , "Add Project", "Error in Adding project details [Details: " + ex.Message + "]", Severity.Critical);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Loads a .davprj XML file and rebuilds the project from the first child of its root
        /// element. ProjectDir becomes the folder of the file, the sub-projects are opened, and the
        /// project is attached to parentPrj when one is given. It is then registered and its file
        /// is held open. Any failure closes the file, reports the error and returns null.
        /// </summary>
        public Project OpenProject(string prjName, string prjFilePath, ref Project parentPrj)
        {
            //"this.prj" is a pointer from the ProjectCon object which represents the project 
            //loaded but unpatched. This obect shall be discarded if project is opened here. 
            //If Project exists in ZENNEDEX Work Space Manger; no action to be taken else 
            //open Project
            XmlDocument PrjXMLInfo = new XmlDocument();

            try
            {
                PrjXMLInfo.Load(prjFilePath);
                //Path shall be edited below to remove ...
                //the Project Name ( '.davprj' ).
                string tempPathStr = prjFilePath;
                // Cuts off the file name: "C:\W\A.davprj" becomes "C:\W\". A path with no
                // separator keeps its full text and gets a backslash added.
                int index = tempPathStr.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });

                if (index > -1)
                {
                    tempPathStr = tempPathStr.Remove(index, tempPathStr.Length - index);
                }

                tempPathStr = tempPathStr + @"\";

                this.prj = new Project();
                // call retrieve with basepath
                this.prj.Retrieve(PrjXMLInfo.DocumentElement.ChildNodes[0],WorkspaceMgr.Instance.RootDirectoryPath);

                this.prj.ProjectDir = tempPathStr;
                //Open PRoject with Itself as a Pointer so that All Subprojects are also passed and 
                //Soft Linked.
                this.OpenAllSubProjects(prjName, tempPathStr, parentPrj, true);
                if (parentPrj != null)
                {
                    //adding current project in the project tree
                    Utility.Instance.AddPrjToParentPrj(ref parentPrj, ref prj);
                }
                WorkspaceMgr.Instance.prjControllers.Add(this.prj.GetHashCode(), this);
                //Project will lock the file which prevents it from being deleted forcibly
                
                if (prj.ProjectFileStream == null)
                {
                    // Opens the file with FileShare.Read, so other code can read it but cannot
                    // open it for writing while this stream stays open.
                    prj.ProjectFileStream = File.Open(prjFilePath, FileMode.OpenOrCreate,
                                            FileAccess.ReadWrite, FileShare.Read);
                }
            }
            catch (Exception ex)
            {

                //close the stream if opened
                if (this.prj != null)
                {
                    if (this.prj.ProjectFileStream != null)
                    {
                        this.prj.ProjectFileStream.Close();
                        this.prj.ProjectFileStream = null;
                    }
                }

                WorkspaceMgr.Instance.ErrHandler.ShowError("OpenProject",
                    "OpenProject", "Unable to open project - \"" + prjName + "\" [Details: "
                    + ex.Message + "]", Severity.Critical);
                return null;
            }
            return this.prj;
        }



        /// <summary>
        /// Works through prj.projects depth-first: for each sub-project, its own sub-projects are
        /// opened, then its details are assigned, and then its controller is registered.
        /// Sub-projects of type ZENNEDEX keep their data in the Configuration folder under prjDir.
        /// Every other sub-project uses prjDir itself. Any failure is replaced by one exception
        /// that names parentPrj.
        /// </summary>
        private void OpenAllSubProjects(string iafPrjName, string prjDir, Project parentPrj, bool isTopProject)
        {
            try
            {
                if (this.prj.projects != null)
                {
                    string partOfPath = "", basePath = "";

                    //Find Out the Base Path for Subprojects to be ...
                    //removed from NDIS Paths of subprojects of 
                    //GROUP Projects.
                    bool groupProject = false;
                    // find the NDIS root dir path of parent(group project) and use it for relative path calc
                    if (this.prj.ProjectType == "GROUP")
                    {
                        // For a group, the base path is the group node's NDIS path with its last
                        // entry removed and ".\" taken out. It is then combined with the group's
                        // tgtPath, and a trailing backslash is dropped.
                        KTreeNode kNodeGrpPrj = WorkspaceMgr.Instance.SearchKNode(this.prj.NDISFilePath);
                        basePath = kNodeGrpPrj.NDISFilePath;
                        Utility.Instance.RemLstEntryFrmPath(basePath, ref basePath);
                        string path = string.Empty;
                        if (kNodeGrpPrj != null)
                        {
                            path = kNodeGrpPrj.ndInfo.tgtPath;
                        }
                        basePath = basePath.Replace(@".\", "");
                        if (!System.IO.Path.IsPathRooted(path))
                        {
                            DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref basePath, ref path,true);
                        }
                        else
                        {
                            basePath = path;
                        }
                        int lastIndex = basePath.LastIndexOf(@"\");
                        if (lastIndex == basePath.Length - 1)
                        {
                            basePath = basePath.Remove(lastIndex, 1);
                        }
                        groupProject = true;
                    }

                    //Loop to work on all sub projects...
                    //and effect requisite changes for Sub ...
                    //Project Directory,NDIS file Path
                    foreach (Project subPrj in this.prj.projects)
                    {
                        if (groupProject)
                        {
                            string ndisRootPath = subPrj.NDISVirtualPath;
                            KTreeNode kNode = WorkspaceMgr.Instance.SearchKNode(subPrj.NDISFilePath);
                            ndisRootPath = kNode.NDISFilePath;
                            Utility.Instance.RemLstEntryFrmPath(ndisRootPath, ref ndisRootPath);
                            // The sub-project's path below the group base. With base "C:\K\G" and
                            // sub-project path "C:\K\G\M", partOfPath becomes "M".
                            int indexOfBasePath = ndisRootPath.IndexOf(basePath);
                            if (indexOfBasePath >= 0)
                            {
                                partOfPath = ndisRootPath.Replace(basePath, "");
                                //Remove the leading slash
                                int indexOfFrontSlash = partOfPath.IndexOf(@"\");
                                if (indexOfFrontSlash == 0)
                                {
                                    partOfPath = partOfPath.Remove(0, 1);
                                }
                            }
                        }

                        //this is just to make the sub project open also independent of group projects 
                        ProjectCon subProjCon = new ProjectCon(subPrj);

                        string newSubPrjDir = prjDir;
                        if (subPrj.ProjectName.IndexOf("(SELECTION)") == -1)
                        {
                            newSubPrjDir = newSubPrjDir + partOfPath + @"\" + subPrj.ProjectName + @"\";
                        }
                        else
                        {
                            subPrj.ProjectName.Replace("(SELECTION)", string.Empty);
                            if (!isTopProject)
                            {
                                newSubPrjDir = newSubPrjDir + @"\" + subPrj.NDISVirtualPath + @"\Temp\";
                            }
                            else
                            {
                                newSubPrjDir += @"\Temp\";
                            }
                        }
                        // Overrides the directory worked out just above: sub-projects always start
                        // from the parent's directory, and only ZENNEDEX sub-projects move into its
                        // Configuration folder.
                        newSubPrjDir = prjDir;

                        //ZENNEDEX projects save their data in the configuration folder
                        if (subPrj.ProjectType == "ZENNEDEX")
                        {
                            newSubPrjDir = prjDir + @"Configuration\";
                        }

                        Project prevPrj = null, prjAlreadyCreated = null;
                        // Children are opened before the sub-project itself is assigned, with this
                        // project passed as their parent.
                        subProjCon.OpenAllSubProjects(iafPrjName, newSubPrjDir, prj, false);
                        subProjCon.AssignOpenPrjDetails(iafPrjName, newSubPrjDir, prj, ref prevPrj, ref prjAlreadyCreated);
                        //Project Pointer of the New project 
                        //needs to be modified for SOFT Architecture
                        if (prjAlreadyCreated != null)
                        {
                            subProjCon.refPrj = prjAlreadyCreated;
                        }
                        if (prevPrj != null)
                        {
                            // For a group sub-project, each child controller gets the startup
                            // dialog of the hotspot that has the same name as its project. A
                            // repeated hotspot name makes Hashtable.Add throw, which ends in the
                            // catch block below.
                            if (prevPrj.ProjectType == "GROUP")
                            {
                                if (prevPrj.projects != null)
                                {
                                    if (prevPrj.NDISFilePath != null)
                                    {
                                        KTreeNode kNodeGroup = WorkspaceMgr.Instance.SearchKNode(prevPrj.NDISFilePath);
                                        if (kNodeGroup != null)
                                        {
                                            Hashtable hotSpotStartDlg = new Hashtable();
                                            foreach (Hotspot hotspot in kNodeGroup.ndInfo.groupInfo.dlg.hotspots)
                                            {
                                                hotSpotStartDlg.Add(hotspot.name, hotspot.startupDlg);
                                            }
                                            foreach (Project p in prevPrj.projects)
                                            {
                                                ProjectCon pCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[p.GetHashCode()];
                                                if (pCon != null)
                                                {
                                                    pCon.startupDlgName = (string)hotSpotStartDlg[p.ProjectName];
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        // prevPrj is the sub-project that AssignOpenPrjDetails returned, so its
                        // controller is registered under the sub-project's hash code.
                        WorkspaceMgr.Instance.prjControllers.Add(prevPrj.GetHashCode(), subProjCon);
                    }
                }
            }

            catch (Exception)
            {
                throw new Exception("Unable to open sub projects of - \"" + parentPrj.ProjectName + "\"");
            }
        }


        /// <summary>
        /// Rebuilds the absolute NDIS path from the root NDIS path and the stored virtual path, and
        /// takes the tree node's own form of it. If that path already has a project in the
        /// ProjectInfo, it returns early with prjAlreadyCreated set and nothing loaded. Otherwise
        /// it sets the directories, loads the handler or group object, opens the stored data and
        /// records the project in CreatedProjects. Errors are reported, then rethrown.
        /// </summary>
        private void AssignOpenPrjDetails(string iafPrjName, string prjDir, Project parentPrj, ref Project openedPrj, ref Project prjAlreadyCreated)
        {
            try
            {
                prj.NDISFilePath = WorkspaceMgr.Instance.RootNDISPath;
                Utility.Instance.FormAbsPath(ref prj.NDISFilePath, ref prj.NDISVirtualPath,true);


                KTreeNode kNode = WorkspaceMgr.Instance.SearchKNode(prj.NDISFilePath);

                // If the search finds no tree node, kNode is null and this line throws. That ends
                // in the catch block, which reports and rethrows.
                prj.NDISFilePath = kNode.NDISFilePath;
                ProjectInfo pInfo = (ProjectInfo)WorkspaceMgr.Instance.prjInfos[iafPrjName];
                if (pInfo != null)
                {
                    prjAlreadyCreated = (Project)pInfo.CreatedProjects[prj.NDISFilePath];
                    if (prjAlreadyCreated != null)
                    {
                        openedPrj = prj;
                        return;
                    }
                }
                else
                {
                    // The first project opened under an IAF name creates its ProjectInfo, and
                    // later sub-projects share it.
                    pInfo = new ProjectInfo();
                    pInfo.PrjName = iafPrjName;
                    WorkspaceMgr.Instance.prjInfos.Add(iafPrjName, pInfo);
                }
                // ZENNEDEXProjFile was saved relative to the project directory, so joining it with the
                // new directory finds the data at the new location.
                prj.ZENNEDEXProjPath = prjDir  + prj.ZENNEDEXProjFile;
                prj.ProjectDir = prjDir;
                prj.ProjectPath = prj.ProjectDir + prj.ProjectName + ".davprj";
                if (prj.ProjectName.IndexOf("(SELECTION)") != -1)
                {
                }
                KTreeNode tempKNode = null;
                if (prj.ProjectType == "ZENNEDEX")
                {
                    #region For ProjectType ZENNEDEX
                    tempKNode = null;
                    iDAvE.IKBS zennedexEx = (iDAvE.IKBS)WorkspaceMgr.Instance.ZENNEDEXHandlers[prj.ZENNEDEXType];
                    if (zennedexEx != null)
                    {
                        prj.zennedex = zennedexEx;
                    }
                    else
                    {
                        
                        string zennedexFilePath;
                        prj.zennedex = WorkspaceMgr.Instance.LoadZENNEDEXHandler(prj.ZENNEDEXType, out zennedexFilePath);
                        if (prj.zennedex == null)
                        {
                            throw new Exception("Unable to load ZENNEDEX Handler from - \"" + zennedexFilePath + "\"");
                        }
                        prj.zennedex.ErrLog = DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler;
                        WorkspaceMgr.Instance.ZENNEDEXHandlers.Add(prj.ZENNEDEXType, prj.zennedex);
                    }

                    tempKNode = WorkspaceMgr.Instance.SearchKNode(prj.NDISFilePath);
                    if (tempKNode == null)
                        throw new Exception("NDIS File - \"" + prj.NDISFilePath + "\" not found");

                    // tgtPath is resolved against the NDIS file path, as in AssignNewPrjDetails.
                    // Here the absolute result ends up in kBasePath, which is the path that is
                    // opened.
                    string kFullPath = tempKNode.ndInfo.tgtPath;
                    string kBasePath = prj.NDISFilePath;
                    if (!System.IO.Path.IsPathRooted(kFullPath))
                    {
                        DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref kBasePath, ref kFullPath,true);
                    }
                    else
                    {
                        kBasePath = kFullPath;
                    }

                    if (!prj.zennedex.OpenZENNEDEX(kBasePath))
                    {
                        throw new Exception("Unable to open ZENNEDEX - \"" + kBasePath + "\"");
                    }
                    // Opens the stored knowledge-base data at the path rebuilt above, instead of
                    // creating it again.
                    prj.prj = prj.zennedex.OpenProject(prj.ZENNEDEXProjPath, string.Empty);


                    int count = 0;
                    if (tempKNode.ndInfo.zennedexInfo.dlgNames != null)
                    {
                        prj.DialogNames = new string[tempKNode.ndInfo.zennedexInfo.dlgNames.Length];
                        foreach (Dialog name in tempKNode.ndInfo.zennedexInfo.dlgNames)
                        {
                            prj.DialogNames[count] = name.name;
                            ++count;
                        }
                    }

                    count = 0;
                    if (tempKNode.ndInfo.zennedexInfo.genInfos != null)
                    {
                        prj.Generators = new IGenerator[tempKNode.ndInfo.zennedexInfo.genInfos.Length];
                        string projectPath = DAvEDriveFxCore.WorkspaceMgr.Instance.RootNDISPath;
                        string qryStrProjPath = @".\Generators\";
                        DAvEDriveFxCore.Utility.Instance.FormAbsPath(ref projectPath, ref qryStrProjPath, true);
                        foreach (Generator gen in tempKNode.ndInfo.zennedexInfo.genInfos)
                        {
                            iDAvE.IGenerator genEx = (iDAvE.IGenerator)WorkspaceMgr.Instance.Generators[gen.name];
                            if (genEx != null)
                            {
                                prj.Generators[count] = genEx;
                            }
                            else
                            {
                                Assembly wfDll = Assembly.LoadFrom(projectPath + gen.name + "Generator.dll");
                                prj.Generators[count] = (IGenerator)wfDll.CreateInstance(gen.name + "Generator." + gen.name + "Generator");
                                if (prj.Generators[count] == null)
                                {
                                    throw new Exception("Unable to load " + gen.name + " Generator");
                                }
                                WorkspaceMgr.Instance.Generators.Add(gen.name, prj.Generators[count]);
                            }
                            ++count;
                        }
                    }
                    #endregion
                }
                else if (prj.ProjectType == "GROUP")
                {
                    #region For Project Type GROUP
                    tempKNode = WorkspaceMgr.Instance.SearchKNode(prj.NDISFilePath);
                    if (tempKNode == null)
                        throw new Exception("NDIS File - \"" + prj.NDISFilePath + "\" not found");

                    GlobVarTable globVarTable = new GlobVarTable();
                    if (tempKNode.ndInfo.groupInfo.globalVars != null)
                    {
                        globVarTable = new GlobVarTable();
                        ArrayList globVarList = new ArrayList();
                        foreach (GlobalVar globVar in tempKNode.ndInfo.groupInfo.globalVars)
                        {
                            GlobVar var = new GlobVar();
                            var.varGlobName = globVar.globalName;
                            var.moduleName = globVar.module;
                            var.varLocalName = globVar.localName;
                            var.type = globVar.inOut;
                            globVarList.Add(var);
                        }
                        if (globVarList.Count > 0)
                        {
                            globVarTable.vars = new GlobVar[globVarList.Count];
                            int ind = 0;
                            foreach (GlobVar globVar in globVarList)
                            {
                                globVarTable.vars[ind] = globVar;
                                ++ind;
                            }
                        }
                    }
                    prj.zennedex = new DAvEDriveFxCore.GroupZENNEDEX(prj, globVarTable);
                    // The group's data is opened from its project directory, and the same refresh
                    // callback as in creation is attached.
                    prj.prj = prj.zennedex.OpenProject(prj.ProjectDir, string.Empty);
                    ((GroupZENNEDEX)prj.zennedex).updateZENNEDEXDlgsDelegate = new DAvEDriveFxCore.GroupZENNEDEX.UpdateZENNEDEXDlgs(UpdateZENNEDEXDlgs);
                    #endregion
                }
                else if (prj.ProjectType == "SELECTION")
                {
                    string prjName = prj.ProjectName.Replace("(SELECTION)", "");
                    string prjPath = prjDir.Replace("(SELECTION)", "");
                    // The directory loses any "(SELECTION)" part. For example, "C:\W\(SELECTION)\"
                    // becomes "C:\W\\".
                    prj.ProjectDir = prjPath;
                }
                // Only projects that were not found already reach this line, so each NDIS path is
                // added to CreatedProjects once.
                pInfo.CreatedProjects.Add(prj.NDISFilePath, prj);
            }
            catch (Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("Add Project"
                    , "Add Project", "Error in Adding project details [Details: " + ex.Message + "]"
                    , Severity.Critical);
                throw ex;
            }
            openedPrj = prj;
        }
        #endregion

        #region Static Method for Group ZENNEDEX
        /// <summary>
        /// Callback from GroupZENNEDEX: it finds the project's registered controller and refreshes its
        /// dialogs. A project with no registered controller is ignored.
        /// </summary>
        public static void UpdateZENNEDEXDlgs(Project prj)
        {
            // Controllers are registered under the project's hash code in CreateProject,
            // OpenProject and OpenAllSubProjects, so only a Project object that went through one
            // of these paths is found here.
            ProjectCon prjCon = (ProjectCon)WorkspaceMgr.Instance.prjControllers[prj.GetHashCode()];
            if (prjCon != null)
            {
                prjCon.UpdateZENNEDEXDialogs();
            }
        }

        #endregion
	}
}
