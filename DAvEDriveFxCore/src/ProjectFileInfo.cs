/*
 * Pairs a file's name and path, set once by the constructor, with a modified flag that starts
 * false.
 */
namespace DAvEDriveFxCore
{
    public class ProjectFileInfo
    {
       public string name;
       public string path;
       public bool modified = false;


        public ProjectFileInfo (string paramName, string paramPath)
        {
            name = paramName;
            path = paramPath;
        }
    }
}
