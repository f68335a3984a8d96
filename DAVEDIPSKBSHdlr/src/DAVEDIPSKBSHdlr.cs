/*
 * Connects the host's knowledge-base interface to a COM engine object. OpenZENNEDEX creates the
 * engine and opens a knowledge base from a path split into a directory and a product name. After
 * that, CreateProject and OpenProject drive the same engine and pass it, with the resolved project
 * path, to a new project object. These methods catch failures, report them through the workspace
 * error handler and return false or null. CloseZENNEDEX only sets the process error mode; the
 * engine is released in Dispose.
 */
using System;
using System.Collections;
using System.Text;

namespace DAVEDIPSKBSHdlr
{
    class VarMap
    {
        public System.Collections.ArrayList dvarList;
        public string localName = string.Empty;
    }

    public class DAVEDIPSKBSHdlr : iDAvE.IKBS, IDisposable
    {
        private const string ProjectExtn = ".dav";

        private string daveZennedexPath = string.Empty;


        /// <summary>
        /// Assigned only by OpenZENNEDEX and handed to each project this handler returns; until
        /// then it is null, so CreateProject and OpenProject fall into their catch blocks and
        /// return null.
        /// </summary>
        private DAvE2DLL.DAvEInterOp daveIop;

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetErrorMode")]
        private static extern uint SetErrorMode(uint uMode);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetShortPathName")]
        static extern uint GetShortPathName(
         string lpszLongPath,
         [System.Runtime.InteropServices.Out] System.Text.StringBuilder lpszShortPath,
         uint cchBuffer
        );

        private string dataPath = string.Empty;

        private string product = string.Empty;

        public DAVEDIPSKBSHdlr()
        {
        }

        /// <summary>
        /// The host's error handler; the handler itself reports through the workspace's.
        /// </summary>
        public object ErrLog { get; set; }

        public bool OpenZENNEDEX(string kbspath)
        {
            try
            {
                // Save the zennedex path
                daveZennedexPath = kbspath;
                //Add reference to Interop.DAvE2DLL.dll
                // The COM server is not registered here: its stand-in (stubs/DAvE2DLL) serves.
                daveIop = new DAvE2DLLServer.DAvEEngine();

                // A rooted path is split into directory and file stem, e.g. "C:\kb\demo.zdx" gives
                // dataPath "C:\kb" and product "demo". A relative path instead keeps its full
                // resolved form as dataPath, e.g. "kb\demo" gives "<current dir>\kb\demo" with
                // product "demo".
                if (!System.IO.Path.IsPathRooted(kbspath.Trim()))
                {
                    dataPath = System.IO.Path.GetFullPath(kbspath);
                    product = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetFileName(dataPath));
                }
                else
                {
                    dataPath = System.IO.Path.GetDirectoryName(kbspath);
                    product = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetFileName(kbspath));
                }

                return daveIop.OpenZENNEDEX(product,dataPath);
            }
            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError(
                    "DAVEDIPSKBSHdlr",
                    "OpenZENNEDEX", "Error in OpenZENNEDEX" + "[" + "Details: " + ex.Message + "]");
                return false;
            }
        }

        private string ToShortPathName(string paraLongName)
        {
            // The 512-character capacity bounds the name the API can write. Its return value,
            // which reports the length or failure, is not checked, so whatever the builder holds
            // is returned.
            System.Text.StringBuilder shortNameBuilder = new System.Text.StringBuilder(512);
            uint bufferSize = (uint)shortNameBuilder.Capacity;
            uint result =
              GetShortPathName(paraLongName,
              shortNameBuilder, bufferSize);
            return shortNameBuilder.ToString();
        }

        public bool CloseZENNEDEX(string ZENNEDEXPath, bool bForceClose)
        {
            try
            {
                // Passing 2 to SetErrorMode suppresses the system's critical-error dialog box for
                // this process; the COM object is not released here, only in Dispose.
                // kernel32 exists on Windows only.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    SetErrorMode(2);

                return true;
            }
            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError(
                    "DAVEDIPSKBSHdlr",
                    "CloseZENNEDEX", "Error in CloseZENNEDEX" + "[" + "Details: " + ex.Message + "]");
                return false;
            }
        }

        public iDAvE.IKBSProject CreateProject(string projdir, string projname, string password)
        {
            try
            {
                // The engine gets the directory and the file name with the ".dav" extension as
                // separate arguments.
                daveIop.CreateProject(projdir, projname + ProjectExtn, password);

                // The path is joined without a separator, so projdir must end in one: "C:\p\" and
                // "motor" give "C:\p\motor.dav".
                return new DAVEDIPSKBSProject(daveIop, (projdir + projname + ProjectExtn), daveZennedexPath);
            }
            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError(
                    "DAVEDIPSKBSHdlr",
                    "CreateProject", "Error in CreateProject" + " [" + "Details: " + ex.Message + "]");
                return null;
            }
        }

        public iDAvE.IKBSProject OpenProject(string projfile, string password)
        {
            try
            {
                // Only the file path goes to the engine; the password argument is not passed on.
                daveIop.OpenProject(projfile);

                return new DAVEDIPSKBSProject(daveIop, projfile, daveZennedexPath);
            }
            catch (Exception ex)
            {
                DAvEDriveFxCore.WorkspaceMgr.Instance.ErrHandler.ShowError(
                    "DAVEDIPSKBSHdlr",
                    "OpenProject", "Error in OpenProject" + "[" + "Details: " + ex.Message + "]");
                return null;
            }
        }

        public void Dispose()
        {
            if (daveIop != null)
            {
                try
                {
                    if (daveIop != null)
                    {
                        // Releasing drops this wrapper's hold on the engine that the returned
                        // projects were also given. Nulling the field makes a second Dispose do
                        // nothing, and any exception from the release is swallowed.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(daveIop);
                        daveIop = null;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
