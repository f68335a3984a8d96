using System;
using System.Collections;

namespace DAvE3FxCore
{
	public class GroupZENNEDEXProject: iDAvE.IKBSProject, IDisposable
	{
		private string zennedexProjectPath;
		private string zennedexProjectName;
		public string[] GetRangeList( string dlgname, string rangename )
		{
			return null;
		}
		private string zennedexName = "";
		//Key is the name of Variable for which the delegate is registered.
		//Value is a delegate.
		private Hashtable regVarsToHdlrMap = new Hashtable();
		//Contains a reference to the project 
		private iDAvE.Project corrPrj = null;
		public GroupZENNEDEXProject(iDAvE.Project prj)
		{
			this.corrPrj = prj;
			// Throws if prj is null.
			zennedexProjectPath = prj.ZENNEDEXProjPath;
			string temp = this.zennedexProjectPath;
			int index;
			//Remove the Extension 
			if((index = temp.IndexOf("\\")) >= 0 )
			{
				// The name is the text before the first backslash, minus its last extension:
				// "abc.zennedex\\x" gives "abc". With no backslash the name stays null.
				zennedexProjectName = temp.Remove(index,temp.Length - index);
				temp = zennedexProjectName;
				
				if((index = temp.LastIndexOf(".")) >= 0 )
				{
					zennedexProjectName = temp.Remove(index,temp.Length - index);
				}
			}
		}

		//Get Method for accessing the Hashtable regVarsToHdlrMap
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
			string version = string.Empty;
			return version;
		}
		
		public string ZENNEDEXName
		{
			get
			{
				return this.zennedexName;
			}
		}
			

		//Interface function declarations.
		//Register Handler function.
		public void RegVarChangedHdlr(string varname, iDAvE.VarChangedHdlr hdlr)
		{
			//Register Hdlr for varname, and store it for later storage.
			this.regVarsToHdlrMap.Add(varname,hdlr);
		}

		//Interface function to Put variables to ZENNEDEX.
		public iDAvE.Validation PutVar(string varname, object val)
		{
			//Find the FAE project and call.
			if(this.corrPrj != null)
				return this.PutVar(this.corrPrj,varname,val);
			else
				return null;
		}

		//Helper function to Put Variables.
		private iDAvE.Validation PutVar(iDAvE.Project prj,string varname,object val)
		{
			// Each module project is asked in turn, depth first; a null answer means the name is not
			// its own. The group project itself (this) is passed over.
			iDAvE.Validation validation = (prj.prj != null && prj.prj != this) ? prj.prj.PutVar(varname,val) : null;
			if(validation != null)
				return validation;
			else
			{
				//If varname == localvarname of corosponding project then call PutVar
                // of IKBSProject.
				if (prj.projects != null)
				{
					foreach (iDAvE.Project prj1 in prj.projects)
					{
						validation = this.PutVar(prj1, varname, val);
						if (validation != null)
							break;
					}
				}
				return validation;
			}
		}
		//Helper function to Get Variables.
		public object GetVar(string varname)
		{
			if(this.corrPrj != null)
				return this.GetVar(this.corrPrj,varname);
			else
				return null;
		}

		//Helper function to Get Variables.
		private object GetVar(iDAvE.Project prj,string varname)
		{
			object valObj = null;
			if(prj.projects != null)
			{
				foreach(iDAvE.Project prj1 in prj.projects)
				{
					// Depth-first; returns the first non-null value. A project with no children
					// gives null.
					valObj = this.GetVar(prj1,varname);
					if(valObj != null)
						break;
				}
			}
			return valObj;
		}

		
		public bool IsInternalGenPresent()
		{
			//Doesnt have a pre build phase.
			return false;
		}

		//Closes this project.if bSaveProject
		//is true then saves the project before closing.
		public bool Close(bool bSaveProject)
		{
			return true;
		}

		public bool Save()
		{
			return true;
		}

		public bool SaveAs(string projpath, string projname)
		{
			return false;
		}

		public bool Rename(string projname)
		{
			return false;
		}
		
		//Update any group
		public bool Update(string ZENNEDEXPath)
		{
			return false;
		}
		
		//To get the comma seperated list of modules
		public iDAvE.Module[] GetModules()
		{
			//Not required at this level.
			return null;
		}
		
		//To get the string representation of a Dialog.
		public string GetDialogDef(string dlgname)
		{
			//Not reqd.
			return "";
		}
		
		//To get the state variable for given dialog
		public string GetDialogState(string dlgname)
		{
			//Not reqd.
			return "";
		}
		
		public string GetMenuDef(string dlgname,string menuname)
		{
			//Not reqd.
			return "";
		}


		//Core Methods.
		//Generate the project
		public iDAvE.GenRetValue Generate(string outpath)
		{
			//Not reqd as the generation is done by children.
			iDAvE.GenRetValue gRet = new iDAvE.GenRetValue();
			gRet.retVal = iDAvE.RetStatus.Success;
			gRet.outputList = null;
			return gRet;
		}

		//To get the configuration information for the application
		public iDAvE.ConfigElem GetConfigData(string module)
		{
			//This is not used.
			return null;
		}

		//Send Events to the ZENNEDEX
		public string SendEvent(string dialogName, string controlName, string eventName, Object valueobj)
		{
			//Special CallBack.
			string retValue = string.Empty;
			if(corrPrj != null)
				retValue = this.SendEvent(corrPrj,dialogName,controlName,eventName,valueobj);
			// An empty result from the search is turned into "OK".
			if(retValue == string.Empty)
				retValue = "OK";
			return retValue;
		}

		//Helper function to Send Event.
		private string SendEvent(iDAvE.Project prj,string dialogName, string controlName, string eventName, Object valueobj)
		{
			string retValue = string.Empty;
			if(prj.DialogNames != null)
			{
				foreach(string dlgName in prj.DialogNames)
				{
					if(dlgName == dialogName)
						return prj.prj.SendEvent(dialogName,controlName,eventName,valueobj);
				}
			}
			if(prj.projects != null)
			{
				foreach(iDAvE.Project childPrj in prj.projects)
				{
					retValue = this.SendEvent(childPrj,dialogName,controlName,eventName,valueobj);
					// A child that returns null or an empty string does not end the search.
					if(retValue != string.Empty && retValue != null)
						break;
				}
			}
			return retValue;
		}

		//To get the status of this ZENNEDEX.
		public string GetStatus()
		{
			return "";
		}

		//To set whether to run this zennedex in debugmode or not
		public void SetDebugMode(bool bFlag)
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
