using System;
using System.Windows.Forms;

namespace iDAvE
{
	/// <summary>
	/// IDaveApi - interface to 
	/// (1) Load ZENNEDEX - 
	/// </summary>
	public interface IKBS
	{
		/// <summary>
		/// Must succeed before projects are created or opened through this interface.
		/// </summary>
		bool OpenZENNEDEX(string kbspath);
		bool CloseZENNEDEX(string ZENNEDEXPath, bool bForceClose);

		/// <summary>
		/// Returns the project handle that is stored in Project.prj.
		/// </summary>
		IKBSProject CreateProject(string projdir, string projname, string password);
		IKBSProject OpenProject(string projfile, string password);

		/// <summary>
		/// The host's error handler, set once the handler is loaded.
		/// </summary>
		object ErrLog { get; set; }
	}

	/// <summary>
	/// A project-type handler that is loaded as an IKBS.
	/// </summary>
	public interface IZennedexService : IKBS
	{
	}

	public interface IKBSProject
	{
		string ZENNEDEXProjectPath { get; }
		string ZENNEDEXProjectName { get; }
		string ZENNEDEXName { get; }

		/// <summary>
		/// bSaveProject selects whether pending changes are saved before closing.
		/// </summary>
		bool   Close(bool bSaveProject);

		bool   Save();
		bool   SaveAs(string projpath, string projname);
		bool   Rename(string projname);
		bool   Update(string ZENNEDEXPath);


		// access dialog definitions
		Module[] GetModules();

		string GetDialogDef(string dlgname);
		string GetDialogState(string dlgname);
		string [] GetRangeList(string dlgname, string rangename);
		string GetMenuDef(string dlgname, string menuname);

		string GetZENNEDEXVersion();
		/// <summary>
		/// Returns a GenRetValue whose retVal starts at ERROR unless the generator sets it.
		/// </summary>
		GenRetValue Generate(string outpath);

		Validation PutVar(string varname, object val);
		Object GetVar(string varname);

		ConfigElem GetConfigData(string module);

		string SendEvent(string dialogName, string controlName,
						 string eventName, Object valueobj);
		string GetStatus();
		void SetDebugMode(bool bFlag);
		/// <summary>
		/// The handler is called with the project, variable name and new value when that variable
		/// changes.
		/// </summary>
		void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr);
																						
		bool IsInternalGenPresent();
	}
}
