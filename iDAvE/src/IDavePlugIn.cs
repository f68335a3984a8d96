using System;
using System.Windows.Forms;

namespace iDAvE
{
	/// <summary>IAccessGUI - interface to access the gui from any Plugin(IAddIn interface, Which is of the type dynamic linking\Runtime interaction with the GUI)
	/// </summary>
	public interface IAccessGUI
	{
		/// <summary>
		/// Typed as object so add-ins need no reference to the host's control type.
		/// </summary>
		object ProgressIndicator {get;}
	}

	/// <summary>
	/// Plug-in loaded at run time; Open is called before Show, Hide or Close.
	/// </summary>
	public interface IAddIn
	{
		/// <summary>
		/// Open - calls the external plug-in 
		/// </summary>
		/// <param name="parent"> An interface to access the host data 
		/// </param>
		/// <param name="basePath"> NDIS Full path - in user friendly format </param>
		/// <param name="args">optional args from the IDE </param>
		/// <returns></returns>
		object Open(object parent, string basePath, string[] args);
 

		/// <summary>
		/// Close Plug-in  
		/// </summary>
		/// <param name="closeOrHide">
		/// true - close, 
		/// false - hide 
		/// </param>
		/// <returns></returns>
		bool Close(bool closeOrHide);

		/// <summary>
		/// Called by the framework once there is a need to update the GUI of 
		/// DaveFramework - based on the Project information passed
		/// </summary>
		/// <param name="prj"> The project information</param>
		/// <returns></returns>
		bool Show(Project prj);

		/// <summary>
		/// Returns whether the settings dialog was accepted or shown, as the implementation
		/// defines.
		/// </summary>
		bool ShowSettingsDialog();

		bool Hide();

		String DisplayName  { get; }
		String Description  { get; }
		/// <summary>
		/// Menu merged into the host menu; a Windows Forms Menu, not a ToolStrip.
		/// </summary>
		Menu   AddInMenu    { get; }
	}

	/// <summary>
	/// All the genrators need to implement the Generate interface
	/// Any IDE started by the Plug-in also needs to implement this interface
	/// </summary>
	public interface IGenerator
	{
		/// <summary>
		/// A new GenRetValue reports ERROR until retVal is set, so implementations must set SUCCESS
		/// or WARNING explicitly.
		/// </summary>
		GenRetValue Generate(String prjName, String outpath, Project prj, String[] args);
	}

	/// <summary>
	/// iDAVe uses the ImportExports interface to export or import a data source
	/// based on the project supplied
	/// </summary>
	public interface IImportExport
	{
		/// <summary>
		/// Both return false on failure; args carries optional tool-specific options.
		/// </summary>
		bool Import(String inpath, Project prj, String[] args);
		bool Export(String outpath, Project prj, String[] args);
	}
}
