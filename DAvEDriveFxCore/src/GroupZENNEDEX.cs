/*
 * Links the module projects of a group so that values written to "OUT" variables in one module are
 * copied into the "IN" variables of other modules, as listed in a GlobVarTable. BuildMaps walks
 * the workspace and builds the lookup tables: module name to IKBSProject, "module::local" to
 * global name for outputs, and global name to a Sink of readers. RegVarChngHdlrs registers
 * VarChanged with each output's module, and InitSync pushes starting values once. Both of these
 * build the maps on first use. VarChanged then forwards each change to the readers and afterwards
 * calls any handler registered on the group project. GroupZENNEDEXProject presents the group as an
 * IKBSProject and routes writes, reads and dialog events depth first through the child projects.
 */
using System;
using System.Collections;

namespace DAvEDriveFxCore
{
	public class GroupZENNEDEX : iDAvE.IKBS, IDisposable

	{

		/// <summary>
		/// The group's own project, made by CreateProject or OpenProject; BuildMaps clears its
		/// handler map, and VarChanged looks up outside handlers in it by global name.
		/// </summary>
		GroupZENNEDEXProject grpZENNEDEXPrj;

		public GlobVarTable gvt;

		ArrayList delegateList = new ArrayList();

		/// <summary>
		/// Module name, taken from the workspace tree node's ndInfo.name, mapped to that child's
		/// loaded IKBSProject; filled only by BuildMaps.
		/// </summary>
		Hashtable moduleMap = new Hashtable();

		/// <summary>
		/// Key is "moduleName::varLocalName" of each "OUT" variable, e.g. "ModA::speed" maps to its
		/// global name "gSpeed".
		/// </summary>
		Hashtable locVarToGlobVarMap = new Hashtable();

		/// <summary>
		/// Global name maps to a Sink holding every module that reads it and the local name each
		/// reads it under.
		/// </summary>
		Hashtable globVarToSinkMap = new Hashtable();

		Hashtable regVarsToHdlrMap = new Hashtable();

		/// <summary>
		/// Keyed by GetHashCode of the module's IKBSProject, so that VarChanged can find the
		/// Project to pass to updateZENNEDEXDlgsDelegate.
		/// </summary>
		Hashtable ikbsPrjToPrjMap = new Hashtable();

		/// <summary>
		/// Workspace project of the group; its child projects are the modules searched by
		/// BuildMaps.
		/// </summary>
		iDAvE.Project corrPrj;

		/// <summary>
		/// Called after each accepted write in VarChanged with the reader's workspace project, so
		/// the caller can refresh that project's dialogs.
		/// </summary>
		public delegate void UpdateZENNEDEXDlgs(iDAvE.Project prj); 
		public UpdateZENNEDEXDlgs updateZENNEDEXDlgsDelegate;

		/// <summary>
		/// Set only when BuildMaps gets past its IAF check, so a failed build is retried by the
		/// next RegVarChngHdlrs or InitSync call.
		/// </summary>
		bool mapsBuilt = false;

		public GroupZENNEDEX(iDAvE.Project prj, GlobVarTable gvt)

		{
			this.corrPrj = prj;
			this.gvt = gvt;
		}

		public iDAvE.Project CorrPrj
		{
			get
			{
				return this.corrPrj;
			}

			set
			{
				this.corrPrj = value;
			}
		}

		/// <summary>
		/// Takes no action and reports success.
		/// </summary>
		public bool OpenZENNEDEX(string kbspath)
		{
			return true;
		}

		private object errLog;
		public object ErrLog
		{
			get { return errLog; }
			set { errLog = value; }
		}

		public bool CloseZENNEDEX(string ZENNEDEXPath, bool bForceClose)
		{
			return true;
		}

		public iDAvE.IKBSProject CreateProject(string projdir, string projname, string password)
		{
			// Always replaces any existing group project, so handlers registered on the old one
			// are no longer reachable through grpZENNEDEXPrj.
			this.grpZENNEDEXPrj = new GroupZENNEDEXProject(corrPrj);
			return this.grpZENNEDEXPrj;
		}

		/// <summary>
		/// Unlike CreateProject, reuses the existing group project and creates one only when none
		/// exists yet.
		/// </summary>
		public iDAvE.IKBSProject OpenProject(string projfile, string password)
		{
			if (this.grpZENNEDEXPrj == null)
			{
				this.grpZENNEDEXPrj = new GroupZENNEDEXProject(corrPrj);
			}

			return this.grpZENNEDEXPrj;
		}

		/// <summary>
		/// An output whose module is not in moduleMap is skipped without a message; a registration
		/// that throws is reported, and the loop goes on with the next variable.
		/// </summary>
		public void RegVarChngHdlrs()
		{
			// Register callback for each global variable of ouput type
			if(!mapsBuilt)
			{
				this.BuildMaps();
			}

			if(gvt.vars != null)
			foreach(GlobVar gVar in gvt.vars)
			{
				if(gVar.type == "OUT")
				{
					iDAvE.IKBSProject iZENNEDEXPrj = (iDAvE.IKBSProject)this.moduleMap[gVar.moduleName];
					if(iZENNEDEXPrj != null)
					{
						try
						{
							iZENNEDEXPrj.RegVarChangedHdlr(gVar.varLocalName, new iDAvE.VarChangedHdlr(VarChanged));
						}
						catch
						{
							WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChangedHdlr", "RegVarChangedHdlr", "Unable to register Variable - "
								+ gVar.varLocalName + " in module " + gVar.moduleName, Severity.Error);
						}
					}

				}
			}
		}


		/// <summary>
		/// Rebuilds all lookup tables from the workspace; an empty gvt.vars leaves them empty but
		/// still marks them as built.
		/// </summary>
		private void BuildMaps()
		{
			// Without the IAF project it returns before mapsBuilt is set.
			iDAvE.Project iafPrj = WorkspaceMgr.Instance.FindIAFPrj(this.corrPrj); // Get IAF node here

			if(iafPrj == null)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("BuildMaps", "BuildMaps Error", "Initialization Error. [Details: Error in building maps for the Group ZENNEDEX.", Severity.Error);
				return;
			}

			string rootModuleName = iafPrj.ProjectName;

			// Clearing lets the tables be rebuilt from scratch; the group project's handler map is
			// cleared too, so handlers registered before this runs are dropped.
			moduleMap.Clear();
			locVarToGlobVarMap.Clear();
			globVarToSinkMap.Clear();

			if(this.grpZENNEDEXPrj != null)
			{
				this.grpZENNEDEXPrj.RegVarsToHdlrMap.Clear();
			}

			if(gvt.vars != null)
			{
				KTreeNode ktNode = null;

				if(this.corrPrj != null && this.corrPrj.projects != null)
				{
					foreach(iDAvE.Project prj in this.corrPrj.projects)
					{
						// Only children with a loaded IKBSProject and a named tree node, found by
						// their NDIS path, become modules; a second child with the same node name
						// makes Add throw out of BuildMaps.
						if(prj.prj != null)
						{
							 ktNode = WorkspaceMgr.Instance.SearchKNode(prj.NDISFilePath);
							if(ktNode != null && ktNode.ndInfo.name != null)
							{
								moduleMap.Add(ktNode.ndInfo.name, prj.prj);
								ikbsPrjToPrjMap.Add(prj.prj.GetHashCode(), prj);
							}
						}
					}
				}

				foreach(GlobVar gVar in gvt.vars)
				{
					if( gVar.type == "OUT")
					{
						string key = gVar.moduleName + "::" + gVar.varLocalName;
						locVarToGlobVarMap.Add(key, gVar.varGlobName);
					}
				}

				if( this.corrPrj != null)
				{
					// For Sink
					foreach(GlobVar gVar in gvt.vars)
					{
						// An "IN" variable whose module is not in moduleMap adds no reader.
						if(gVar.type == "IN")
						{
							try
							{
								iDAvE.IKBSProject iZENNEDEXPrj = (iDAvE.IKBSProject)this.moduleMap[gVar.moduleName];
								
								if(iZENNEDEXPrj != null)
								{
									// The first reader of a global creates its Sink; a second
									// reader makes Add throw, and the catch appends its module and
									// local name to the Sink already stored.
									Sink sink = new Sink();
									sink.varLocalNames.Add(gVar.varLocalName);
									sink.ikbsPrjs.Add(iZENNEDEXPrj);
									globVarToSinkMap.Add(gVar.varGlobName, sink);
								}
							}
							catch
							{
								Sink sink = (Sink) globVarToSinkMap[gVar.varGlobName];

								iDAvE.IKBSProject iZENNEDEXPrj = (iDAvE.IKBSProject)this.moduleMap[gVar.moduleName];

								if (iZENNEDEXPrj != null)
								{
									sink.varLocalNames.Add(gVar.varLocalName);
									sink.ikbsPrjs.Add(iZENNEDEXPrj);
								}
							}

						}
					}

				}
			}

			this.mapsBuilt = true;
		}

		/// <summary>
		/// Does what VarChanged does, but only for "OUT" variables marked init, reading the current
		/// value from the source module, with no dialog update and no outside handler.
		/// </summary>
		public void InitSync()
		{
			if(!this.mapsBuilt)
			{
				this.BuildMaps();
			}
		
			if(gvt.vars != null)
			{
				foreach(GlobVar gVar in gvt.vars)
				{
					object val = null;
					if(gVar.type == "OUT"  && gVar.init == true)
					{
						iDAvE.IKBSProject iZENNEDEXPrj = (iDAvE.IKBSProject)this.moduleMap[gVar.moduleName];

						if(iZENNEDEXPrj != null)
						{
							try
							{
								val = iZENNEDEXPrj.GetVar(gVar.varLocalName);
							}
							catch
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync", "InitSync", "Unable to Get value of Variable - "
									+ gVar.varLocalName + " from module " + gVar.moduleName, Severity.Warning);
								// A read that throws is reported as a warning, and that variable
								// is skipped entirely.
								continue;
							}

							// A global with no readers has no Sink, so nothing is written.
							Sink sink = (Sink) globVarToSinkMap[gVar.varGlobName];
							
							if(sink != null && sink.ikbsPrjs != null)
							{						
								for(int i = 0; i < sink.ikbsPrjs.Count; i++)
								{
									iDAvE.IKBSProject sinkIKBS = (iDAvE.IKBSProject)sink.ikbsPrjs[i];
									string varLocalName = (string)sink.varLocalNames[i];
									try
									{
										iDAvE.Validation isValidPut = sinkIKBS.PutVar(varLocalName, val);

										// NOT_FOUND counts as accepted, like OK; any other code is
										// reported, and the remaining readers are still written.
										if(isValidPut.code != iDAvE.Validation.ValidationCode.NOT_FOUND && isValidPut.code != iDAvE.Validation.ValidationCode.OK)
										{
									
											throw new Exception("PutVar for Variable - " + varLocalName + " in ZENNEDEXProject - " + sinkIKBS.ZENNEDEXProjectName + " failed.");
										}
									}
									catch
									{
								
										WorkspaceMgr.Instance.ErrHandler.ShowError("GroupZENNEDEX", "PutVarFailure", "PutVar for Local Variable \"" + varLocalName + "\" failed in ZENNEDEX \"" + sinkIKBS.ZENNEDEXProjectName + "\"", Severity.Error);
								
									}
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Callback registered for each "OUT" variable; it looks up the global by
		/// "moduleName::varName", where moduleName is the source's ZENNEDEXProjectName, and forwards the
		/// value to every reader.
		/// </summary>
		public void VarChanged(iDAvE.IKBSProject source, string varName, object valObj)
		{
			// Example: module "A" sets "x"; "A::x" gives global "g", whose Sink holds (B, "y") and
			// (C, "z"); B gets PutVar("y", v), then C gets PutVar("z", v), and then the handler
			// for "g" runs. A key not in the map does nothing and reports nothing.
			try
			{
				string moduleName = source.ZENNEDEXProjectName;

				string key = moduleName + "::" + varName;

				string glbVarName = (string)this.locVarToGlobVarMap[key];
			
				

				if(glbVarName != null)
				{
					Sink sink = (Sink) globVarToSinkMap[glbVarName];

					if(sink != null)
					{
						for(int i = 0; i < sink.ikbsPrjs.Count; i++)
							{
								iDAvE.IKBSProject sinkIKBS = (iDAvE.IKBSProject)sink.ikbsPrjs[i];
								string varLocalName = (string)sink.varLocalNames[i];
								try
								{
									iDAvE.Validation isValidPut = sinkIKBS.PutVar(varLocalName, valObj);

									if(isValidPut.code != iDAvE.Validation.ValidationCode.NOT_FOUND && isValidPut.code != iDAvE.Validation.ValidationCode.OK)
									{
									
										throw new Exception("PutVar for Variable - " + varLocalName + " in ZENNEDEXProject - " + moduleName + " failed.");
									}

									// The dialog update follows only an accepted write; the
									// reader's workspace project is found through the hash code of
									// its IKBSProject.
									iDAvE.Project prj = (iDAvE.Project)this.ikbsPrjToPrjMap[sinkIKBS.GetHashCode()];

									if (this.updateZENNEDEXDlgsDelegate != null && prj != null)
									{
										this.updateZENNEDEXDlgsDelegate(prj);
									}
								}
								catch
								{
								
									WorkspaceMgr.Instance.ErrHandler.ShowError("GroupZENNEDEX", "PutVarFailure", "PutVar for Local Variable \"" + varLocalName + "\" failed in ZENNEDEX \"" + moduleName + "\"", Severity.Error);
								
								}
							}
					}

					// Call Hadler for source
					
					try
					{
						// Handlers outside the group register by global name through
						// GroupZENNEDEXProject.RegVarChangedHdlr, and they run after every reader has
						// been updated.
						iDAvE.VarChangedHdlr vcHdlr = (iDAvE.VarChangedHdlr)this.grpZENNEDEXPrj.RegVarsToHdlrMap[glbVarName];
						if (vcHdlr != null)
						{
							vcHdlr(source, varName, valObj);
						}
					}
					catch
					{
						WorkspaceMgr.Instance.ErrHandler.ShowError("VarChngdHdlr", "VarChngdHdlr", "Unable to call VarChngdHdlr for Global Variable " + glbVarName, Severity.Error);
					}
					
				}
			}
			catch
			{
				// Catches anything thrown outside the inner handlers, such as from reading
				// source.ZENNEDEXProjectName, and ends the call with one error.
				WorkspaceMgr.Instance.ErrHandler.ShowError("VarChanged", "VarChanged", "Error in updating " + varName, Severity.Error);
			}
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// One global variable's readers; each is written under the local name at the same index in
	/// varLocalNames.
	/// </summary>
	public class Sink
	{
		public ArrayList varLocalNames = new ArrayList();
		public ArrayList ikbsPrjs = new ArrayList();

		public Sink()
		{
		}
	}

	/// <summary>
	/// Stands in for the whole group as one IKBSProject; writes, reads and events are passed into
	/// the project tree under corrPrj, and most other members return fixed values.
	/// </summary>
	public class GroupZENNEDEXProject : iDAvE.IKBSProject, IDisposable
	{
		private string zennedexProjectPath;
		private string zennedexProjectName;
		private iDAvE.Project corrPrj;

		public string[] GetRangeList(string dlgname,string rangename)
		{
			return null;
		}

		private string zennedexName="";

		/// <summary>
		/// Global variable name mapped to the one handler registered for it.
		/// </summary>
		Hashtable regVarsToHdlrMap = new Hashtable();

		public GroupZENNEDEXProject(iDAvE.Project prj)

		{
			this.corrPrj = prj;
			// prj must not be null.
			this.zennedexProjectPath = prj.ZENNEDEXProjPath;

			string filename = this.zennedexProjectPath;
			// Name is the part of ZENNEDEXProjPath before the first backslash, minus its last
			// extension: "grp.zennedex\\x" gives "grp". With no backslash the name stays null.
			int index = filename.IndexOf("\\");
			string tStr;
			if(index >= 0)
			{
				this.zennedexProjectName = filename.Remove(index,(filename.Length-index));
				tStr = this.zennedexProjectName;
				int tIndex = tStr.LastIndexOf(".");
				if(tIndex >= 0)
				{
					this.zennedexProjectName = tStr.Remove(tIndex, (tStr.Length-tIndex));
				}
			}
		}

		public Hashtable RegVarsToHdlrMap
		{
			get
			{
				return this.regVarsToHdlrMap;
			}
		}

		public string ZENNEDEXProjectPath
		{
			get
			{
				return this.zennedexProjectPath;
			}
		}

		public string ZENNEDEXProjectName
		{
			get
			{
				return this.zennedexProjectName;
			}
		}

		public string GetZENNEDEXVersion()
		{
			string ZENNEDEXVersion = string.Empty;
			return ZENNEDEXVersion;
		}

		public string ZENNEDEXName
		{
			get
			{
				return this.zennedexName;
			}
		}

		/// <summary>
		/// A second registration for the same name makes Hashtable.Add throw.
		/// </summary>
		public void RegVarChangedHdlr(string varname, iDAvE.VarChangedHdlr hdlr)
		{
			this.regVarsToHdlrMap.Add(varname, hdlr);
		}


		/// <summary>
		/// Returns null both when there is no corrPrj and when no module in the tree returns a
		/// result.
		/// </summary>
		public iDAvE.Validation PutVar(string varname, object val)
		{
			if(this.corrPrj != null)
			{
				return PutVar(this.corrPrj, varname, val);
			}

			return null;
		}

		private iDAvE.Validation PutVar(iDAvE.Project prj, string varname, object val)
		{
			// Each module project is asked in turn, depth first; a null answer means the name is not
			// its own. The group project itself (this) is passed over.
			iDAvE.Validation returnValid = (prj.prj != null && prj.prj != this) ? prj.prj.PutVar(varname, val) : null;

			if (returnValid != null)
			{
				return returnValid;
			}

			if (prj.projects != null)
			{
				foreach (iDAvE.Project subPrj in prj.projects)
				{
					returnValid = PutVar(subPrj, varname, val);
					if (returnValid != null)
					{
						break;
					}
				}
			}
			return returnValid;
		}


		public object GetVar(string varname)
		{
		    if(this.corrPrj != null)
			{
				return GetVar(this.corrPrj, varname);
			}			
 
			return null;
		}

		/// <summary>
		/// Descends into sub-projects depth first and stops at the first non-null result.
		/// </summary>
		private object GetVar(iDAvE.Project prj, string varname)
		{
			object returnObj = null;
			
			if(prj.projects != null)
			{
				foreach(iDAvE.Project subPrj in prj.projects)
				{
					returnObj = GetVar(subPrj, varname);
					if(returnObj != null)
					{
						break;
					}
				}
			}

			return returnObj;
		}

		public bool IsInternalGenPresent()
		{
			return false;
		}

		public bool Close(bool bSaveProject)
		{
			return true;
		}

		public bool Save()
		{
			return true;
		}

		public bool SaveAs(string projpath,string projname)
		{
			return false;
		}

		public bool Rename(string projname)
		{
			return false;
		}

		public bool Update(string ZENNEDEXPath)
		{
			return false;
		}

		public iDAvE.Module[] GetModules()
		{
			return null;
		}


		public string GetDialogDef(string dlgname)
		{
			return "";

		}

		public string GetDialogState(string dlgname)
		{
			return "";
		}


		public string GetMenuDef(string dlgname, string menuname)
		{
			return "";
		}


		/// <summary>
		/// Reports OK with no output list.
		/// </summary>
		public iDAvE.GenRetValue Generate(string outpath)
		{
			iDAvE.GenRetValue returnValue = new iDAvE.GenRetValue();
			returnValue.retVal = iDAvE.RetStatus.OK;
			returnValue.outputList = null;
			return returnValue;
		}


		public iDAvE.ConfigElem GetConfigData(string module)
		{
			return null;
		}


		/// <summary>
		/// An empty result, whether no project owns the dialog or the owner replied empty, is
		/// turned into "OK".
		/// </summary>
		public string SendEvent(string dialogName,string controlName,string eventName,object valueobj)
		{
			string ret = string.Empty;

			if (this.corrPrj != null)
			{
				ret = SendEvent(this.corrPrj, dialogName, controlName, eventName, valueobj);
			}

			if (ret == string.Empty)
			{
				ret = "OK";
			}

			return ret; 
		}

		private string SendEvent(iDAvE.Project prj, string dialogName, string controlName, string eventName, object valueobj)
		{
			string returnMsg = string.Empty;

			if (prj.DialogNames != null)
			{
				foreach (string dlgName in prj.DialogNames)
				{
					if (dlgName == dialogName)
					{
						// The first project, in depth-first order, that lists the dialog gets the
						// event; if its reply is empty, the parent's loop moves on to the next
						// sibling.
						return prj.prj.SendEvent(dialogName, controlName, eventName, valueobj);
					}
				}
			}

			if(prj.projects != null)
			{
				foreach(iDAvE.Project subPrj in prj.projects)
				{
					returnMsg = SendEvent(subPrj, dialogName, controlName, eventName, valueobj);
					if (returnMsg != string.Empty && returnMsg != null)
					{
						break;
					}
				}
			}
			
			return returnMsg;
		}


		public string GetStatus()
		{
			return "";
		}

		public void SetDebugMode(bool bFlag)
		{
		}

		public void Dispose()
		{
		}

	}
}
