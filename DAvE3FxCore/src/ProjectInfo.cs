using System;

namespace DAvE3FxCore
{
	// This class contains the Name of the Project and a collection of IAF Projects created for this Project.
	public class ProjectInfo
	{
		//The Name of the Project
		//Note that this Name is just a alias and files on Disk is with different names
		private string prjName;
		/// <summary>
		/// Alias shown to the user; the project's files on disk are named differently, so this is
		/// not usable as a file name.
		/// </summary>
		public string PrjName
		{
			get
			{
				return this.prjName;
			}
			set
			{
				this.prjName = value;
			}
		}
		//This Hashtable contains a List of IAF Projects which are created for this Project.
		//The Key is IAF Project Name and Object is of type Project object
		public System.Collections.Hashtable CreatedProjects = new System.Collections.Hashtable();
	}
}
