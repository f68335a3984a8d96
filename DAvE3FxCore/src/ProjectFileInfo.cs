/*
 * Pairs a file name with its path and tracks whether the file was modified.
 */
namespace DAvE3FxCore
{
	public class ProjectFileInfo
	{
		public string name;
		public string path;
		//True if File is modified.
		public bool	modified = false;

		public ProjectFileInfo(string paramName,string paramPath)
		{
			this.name = paramName;
			this.path = paramPath;
		}
	}
}
