using System;
using System.Collections;

namespace DAvE3FxCore
{
	/// <summary>
	/// GroupZENNEDEX corrosponds to a GMF/IAF project.
	/// </summary>
	public class GroupZENNEDEX: iDAvE.IKBS, IDisposable
	{
		///<summary>
		/// 这个代理的实现者提供了具体的刷新前台界面的操作;
		/// 这个代理被 VarChanged 回调调用。
		///</summary>
		public delegate	void	UpdateZENNEDEXDlgs( iDAvE.Project prj );
		
		public	UpdateZENNEDEXDlgs	updateZENNEDEXDlgsDelegate = null;

		public GlobVarTable gvt;
		/// <summary>
		/// Created lazily by CreateProject or OpenProject; it is null until then.
		/// </summary>
		private GroupZENNEDEXProject grpZENNEDEXPrj = null;
		//corrPrj corrosponds to the group project or routine project.
		private iDAvE.Project corrPrj = null;
		/// <summary>
		/// Module name from the child's NDIS node mapped to that child's IKBSProject.
		/// </summary>
		private Hashtable moduleMap;
		//Key is <module_name>::<local_var_name>
		//Value is a global var name.
		private Hashtable locVarToGlobVarMap;
		//Key is a global variable name.
		//Value is a struct of Sink.
		private Hashtable globVarToSinkMap;
		//KEY: is the global var name
		//Value : Registered GroupZENNEDEXProject VarChengdHdlr delagate
		Hashtable regVarsToHdlrMap = new Hashtable();

		//DirtyBitFlag for sync.
		private bool mapsBuilt = false;
		//Hashtable which maps the ikbsprj to project object.
		private Hashtable ikbsPrjToPrjMap;

		public GroupZENNEDEX(iDAvE.Project prj,GlobVarTable gvt)
		{
			//Hashtable initialization.
			moduleMap = new Hashtable();
			locVarToGlobVarMap = new Hashtable();
			globVarToSinkMap = new Hashtable();
			ikbsPrjToPrjMap = new Hashtable();

			corrPrj = prj;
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

		public bool OpenZENNEDEX(string kbspath)
		{
			return true;
		}
		
		public bool CloseZENNEDEX(string ZENNEDEXPath,bool bForceClose)
		{
			return true;
		}

		public iDAvE.IKBSProject CreateProject(string projdir,string projname,string password)
		{
			grpZENNEDEXPrj = new GroupZENNEDEXProject(corrPrj);
			return grpZENNEDEXPrj;
		}

		public iDAvE.IKBSProject OpenProject(string projfile,string password)
		{
			//Project may be created aleardy.
			if(this.grpZENNEDEXPrj == null)
				grpZENNEDEXPrj = new GroupZENNEDEXProject(corrPrj);
			return grpZENNEDEXPrj;
		}

		/// <summary>
		/// Builds the maps first, because the module lookup depends on moduleMap.
		/// </summary>
		public void RegVarChngHdlrs()
		{
			//For all "OUT" Module variables registers a handler.
			//Make Maps.
			if(this.mapsBuilt == false)
				BuildMaps();

			if(this.gvt.vars != null)
			foreach(GlobVar var in this.gvt.vars)
			{
				if(var.type == "OUT")
				{
					iDAvE.IKBSProject ikbsPrj = (iDAvE.IKBSProject)moduleMap[var.moduleName];
					if(ikbsPrj != null)
					{
						try
						{
							//Register the handler.
							ikbsPrj.RegVarChangedHdlr(var.varLocalName,new iDAvE.VarChangedHdlr(VarChanged));
						}
						catch
						{
							WorkspaceMgr.Instance.ErrHandler.ShowError("RegVarChangedHdlr","RegVarChangedHdlr",
								"Unable to register Variable - " + var.varLocalName + 
								" in module " + var.moduleName,Severity.Fatal);
						}
					}
				}
			}
		}

		//This function builds all the hashtables.
		private void BuildMaps()
		{
			//Find the IAF Project corrosponding to the current self selection point.
			iDAvE.Project iafPrj = WorkspaceMgr.Instance.FindIAFPrj(this.corrPrj);
			//if got the IAF Project.
			if(iafPrj == null)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("BuildMaps",
					"BuildMaps Error",
					"Initialization Error. [Details: Error in building maps for the Group ZENNEDEX.",
					Severity.Fatal);
				return;
			}
			string iafPrjName = iafPrj.ProjectName;

			// Clearing happens before the rebuild so a second call starts from empty maps.
			this.moduleMap.Clear();
			this.locVarToGlobVarMap.Clear();
			this.globVarToSinkMap.Clear();
			if(this.grpZENNEDEXPrj != null)
				this.grpZENNEDEXPrj.RegVarsToHdlrMap.Clear();

			//Contains a mapping between module_name and IKBSProject.
			if(this.gvt.vars != null)
			{
				//corrPrj corrosponds to the group project or routine project.
				//The Project corrosponding to the selection point.
				if(this.corrPrj != null)
				{
					if(this.corrPrj.projects != null)
					{
						foreach(iDAvE.Project prj in this.corrPrj.projects)
						{
							//It can be a Routine or another group.
							if(prj.prj != null)
							{
								KTreeNode node = WorkspaceMgr.Instance.kTreeRoot.SearchKTreeNode(prj.NDISVirtualPath);
								if(node != null && node.ndInfo.name != null)
								{
									// A repeated module name, or a child added twice, throws out
									// of BuildMaps, and mapsBuilt stays false.
									this.moduleMap.Add(node.ndInfo.name,prj.prj);
									//Build ikbsprj <-> prj
									this.ikbsPrjToPrjMap.Add(prj.prj.GetHashCode(),prj);
								}
							}
						}
					}
				}
				
				//locVarToGlobVarMap Hashtable created.
				foreach(GlobVar globVar in gvt.vars)
				{
					if(globVar.type == "OUT")
					{
						string locName = globVar.moduleName + "::" + globVar.varLocalName;
						// Key has the form module::local, matching the key VarChanged builds from
						// ZENNEDEXProjectName.
						locVarToGlobVarMap.Add(locName,globVar.varGlobName);
					}
				}

				//globVarToSinkMap Hashtable is created.
				if(this.corrPrj != null)
				{
					//For all defined/extracted GlobVar loop.
					foreach(GlobVar globVar in gvt.vars)
					{
						//Find the maps for IN variables.
						if(globVar.type == "IN")
						{
							//Create a entry for module_name -> objZENNEDEXPrj
							try
							{
								iDAvE.IKBSProject ikbsPrj = (iDAvE.IKBSProject)moduleMap[globVar.moduleName];
								if(ikbsPrj != null)
								{
									Sink sink = new Sink();
									sink.varLocalNames.Add(globVar.varLocalName);
									sink.ikbsPrjs.Add(ikbsPrj);
									// The first IN entry for a global creates its Sink; Add throws
									// on a duplicate key, and the catch appends to the existing
									// Sink.
									this.globVarToSinkMap.Add(globVar.varGlobName,sink);
								}
							}
							catch//add to end of the list.
							{
								// Each further IN entry adds its module with its own local name.
								Sink sink = (Sink)this.globVarToSinkMap[globVar.varGlobName];
								
								iDAvE.IKBSProject ikbsPrj = (iDAvE.IKBSProject)moduleMap[globVar.moduleName];
								if(ikbsPrj != null)
								{
									sink.varLocalNames.Add(globVar.varLocalName);
									sink.ikbsPrjs.Add(ikbsPrj);
								}
							}
						}
					}
				}
			}
			this.mapsBuilt = true;
		}
		//Performs Initialization sync.
		//This function must be executed after initializing Hashtable Maps.
		public void InitSync()
		{
			//Make maps
			if(this.mapsBuilt == false)
				BuildMaps();
			//Based on the key got the ikbsprj and get the value.
			//It the init flag is set.
			if(this.gvt.vars != null)
			{
				object val;
				Sink sink;
				foreach(GlobVar globVar in gvt.vars)
				{
					val = null;
					// Only OUT variables marked init are pushed; each is read from its source
					// module and written to every IN sink.
					if(globVar.type == "OUT"
						&& (globVar.init == true))
					{
						//Get the module.
						iDAvE.IKBSProject ikbsPrj = (iDAvE.IKBSProject)moduleMap[globVar.moduleName];
						if(ikbsPrj != null)
						{
							try
							{
								val = ikbsPrj.GetVar(globVar.varLocalName);
							}
							catch
							{
								WorkspaceMgr.Instance.ErrHandler.ShowError("InitSync",
									"InitSync",
									"Unable to Get value of Variable - " + globVar.varLocalName + 
									" from module " + globVar.moduleName,
									Severity.Warning);
								continue;
							}
						}
						else
						{
							continue;
						}
						//Call PutVar in all the ZENNEDEX.
						sink = (Sink)this.globVarToSinkMap[globVar.varGlobName];
						if(sink != null)
						{
							if(sink.ikbsPrjs != null)
							{
								for(int i = 0; i < sink.ikbsPrjs.Count; i++)
								{
									iDAvE.IKBSProject ikbsPrj1 = (iDAvE.IKBSProject)sink.ikbsPrjs[i];
									string varLocalName = (string)sink.varLocalNames[i];
									try
									{
										iDAvE.Validation validation = ikbsPrj1.PutVar(varLocalName,val);
										// Success and Info both count as accepted; anything else
										// is reported as Fatal.
										if(validation.code != iDAvE.Validation.ValidationCode.Success
											&& validation.code != iDAvE.Validation.ValidationCode.Info)
										{
											throw (new Exception("PutVar for Variable - " + 
												varLocalName + 
												" in ZENNEDEXProject - " +
												ikbsPrj1.ZENNEDEXProjectName +
												" failed."));
										}
									}
									catch
									{
										WorkspaceMgr.Instance.ErrHandler.ShowError("GroupZENNEDEX",
											"PutVarFailure",
											"PutVar for Local Variable \"" + varLocalName +
											"\" failed in ZENNEDEX \"" + ikbsPrj1.ZENNEDEXProjectName + "\"" ,
											Severity.Fatal);
									}
								}
							}
						}
					}
				}
			}
		}

		//Delegate for all the ZENNEDEXProjects.
		public void VarChanged(iDAvE.IKBSProject source, string varName, Object valObj)
		{
			try
			{
				//Infer the Variable name. remember the value is a object.
				iDAvE.IKBSProject zennedexPrj = source;
				string zennedexPrjName;

				zennedexPrjName = zennedexPrj.ZENNEDEXProjectName;

				string key = zennedexPrjName + "::" + varName;
				// With no OUT mapping for this source variable, nothing happens.
				string globName = (string)this.locVarToGlobVarMap[key];
				if(globName != null)
				{
					//Now we get the var name. Get the Sinks.
					Sink sink = (Sink)globVarToSinkMap[globName];
					if(sink != null)
					{
						//For all the ikbsPrj calling PutVar.
						for(int i = 0; i < sink.ikbsPrjs.Count; i++)
						{
							iDAvE.IKBSProject ikbsPrj = (iDAvE.IKBSProject)sink.ikbsPrjs[i];
							string varLocalName = (string)sink.varLocalNames[i];
							try
							{
								iDAvE.Validation validation = ikbsPrj.PutVar(varLocalName,valObj);
								if(validation.code != iDAvE.Validation.ValidationCode.Success
									&& validation.code != iDAvE.Validation.ValidationCode.Info)
								{
									throw (new Exception("PutVar for Variable - " + 
										varLocalName + 
										" in ZENNEDEXProject - " +
										zennedexPrjName +
										" failed."));
								}
								//Update custom dialog box;
								//save a call to the ZENNEDEX in the project manager.
								iDAvE.Project	prj	= (iDAvE.Project)ikbsPrjToPrjMap[ikbsPrj.GetHashCode()];
								// Refreshes the dialogs of each sink's project after a successful
								// write.
								if( this.updateZENNEDEXDlgsDelegate != null && prj != null )
									this.updateZENNEDEXDlgsDelegate( prj );
							}
							catch
							{
								WorkspaceMgr.Instance.ErrHandler.
									ShowError("GroupZENNEDEX","PutVarFailure",
									"PutVar for Local Variable \"" + varLocalName +
									"\" failed in ZENNEDEX \"" + zennedexPrjName + "\"" ,
									Severity.Fatal);
							}
						}
					}

					//Call VarChangedHdlr of the GroupZENNEDEXProject.
					try
					{
						//Get the VarChngHdlr.
						iDAvE.VarChangedHdlr hdlr = (iDAvE.VarChangedHdlr)this.grpZENNEDEXPrj.RegVarsToHdlrMap[globName];
						//Call VarChngdHdlr.
						if(hdlr != null)
							hdlr(source,varName,valObj);
					}
					catch
					{
						WorkspaceMgr.Instance.ErrHandler.ShowError("VarChngdHdlr","VarChngdHdlr",
							"Unable to call VarChngdHdlr for Global Variable " + globName,Severity.Fatal);
					}
				}
			}
			catch
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("VarChanged","VarChanged",
					"Error in updating " + varName,Severity.Fatal);
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
