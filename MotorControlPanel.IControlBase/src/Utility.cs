using System.IO;

namespace MotorControlPanel.IControlBase
{
    public class Utility
    {
        ///--------------------------------------------------------------------------
        /// <summary>
        /// If path string 'postfixedPath' is relative - prefixes it with 'prefixedPath'.
        /// 'prefixedPath' is assumed to be the filepath of a file by default.
        /// If path string 'postfixedPath' is 'absolute' nothing is done.
        /// 'absolute' path is one that starts with the drive letter or "\\".
        /// </summary>
        /// <param name="prefixedPath">Path string to prefix with</param>
        /// <param name="postfixedPath">Path string to be prefixed</param>
        /// <param name="prefixIsFile">True, then prefixedPath is assumed to be the path of a
        /// file. False, path of a folder</param>
        /// <returns>
        /// True for a successful operation, false when error
        /// </returns> 
        ///--------------------------------------------------------------------------
        public static bool FormAbsolutePath(string prefixedPath,
                                            ref string postfixedPath, 
                                            bool prefixIsFile)
        {
            string dir = null;
                                            
            // A relative prefix cannot be combined with an absolute path
            //
            try
            {
                // Path.IsPathRooted throws on invalid path characters in .NET Framework, so the
                // catch below turns such input into a false return.
                if ((!Path.IsPathRooted(prefixedPath)) &&
                    (Path.IsPathRooted(postfixedPath)))
                {
                    return (false);
                }
            }
            catch
            {
                return (false);
            }
            
            if (prefixIsFile)
            {
                // The file need not exist; FileInfo only parses the path, and its Directory gives
                // the containing folder.
                FileInfo fInfo = new FileInfo(prefixedPath);
                dir = fInfo.Directory.FullName + Path.DirectorySeparatorChar;
            }
            else
            {
                // With a relative prefix, FullName resolves it against the process's current
                // directory, not the application folder.
                DirectoryInfo dirInfo = new DirectoryInfo(prefixedPath);
                dir = dirInfo.FullName + Path.DirectorySeparatorChar;
            }                
            // Constructs the combined path string.
            //
            postfixedPath = Path.Combine(dir, postfixedPath);
            // GetFullPath collapses "..\" and ".\" segments, e.g. "C:\a\b\" combined with
            // "..\c.xml" gives "C:\a\c.xml". An absolute postfixedPath is kept as is, because
            // Path.Combine discards dir when the second argument is rooted.
            postfixedPath = Path.GetFullPath(postfixedPath);
            return (true);
        }        
    }
}
