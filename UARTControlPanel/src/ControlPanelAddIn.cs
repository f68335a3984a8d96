/*
 * Plugs the motor control panel into the host IDE through the add-in interface. Open resolves the
 * configuration path, attaches the panel to the host window and loads it. Show, Hide and Close
 * then drive the single panel created in the constructor. Show hooks the host window's resize
 * event, and a flag shared with Close decides whether a later Show hooks it again.
 * FormAbsolutePath turns a path given relative to a file or folder into a full path.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace UARTControlPanel
{
    public class ControlPanelAddIn : iDAvE.IAddIn
	{
        private MotorControlPanel ctrlPanel;
		private string configFilePath = null;
		private string compiler = "Compileroption";
		private string srcDir = "Source";
		/// <summary>
		/// True means the next Show must subscribe to the host's Resize event; Show clears it after
		/// subscribing, and Close sets it from its argument.
		/// </summary>
		private bool doneOnce = true;
        private string description = "Motor Control Panel for DAvE3";

        public ControlPanelAddIn()
        {
            ctrlPanel = new MotorControlPanel();
        }

		public object Open(object parent, string basePath, string[] args)
		{
			// args must hold at least one entry, the configuration path, which may be relative to
			// the file at basePath.
			configFilePath = args[0];
			FormAbsolutePath(basePath,ref configFilePath,true);

			ctrlPanel.ConfigFilePath = configFilePath;
			// The graph window made by LoadConfiguration takes the panel's MDI parent.
			ctrlPanel.MdiParent = (Form)parent;
			ctrlPanel.LoadConfiguration();
			return ctrlPanel;
		}


        public bool Close(bool closeOrHide)
        {
			// After Close(true) the next Show subscribes to Resize again; after Close(false) it
			// does not.
			doneOnce = closeOrHide;
			ctrlPanel.CloseCP(closeOrHide);
			return true;
        }

        public bool Show(iDAvE.Project prj)
        {
			if(ctrlPanel.MdiParent != null && doneOnce)
			{
				ctrlPanel.MdiParent.Resize += new System.EventHandler(this.ctrlPanel.MdiParent_Resize);
				doneOnce = false;
			}

			if(!ctrlPanel.Visible && prj != null)
			{
				// ProjectDir is joined directly with the source folder name, so it must already
				// end with a separator.
				ctrlPanel.UpdateHexFilePath(
					prj.ProjectDir + this.srcDir+@"\",prj.ProjectName,this.compiler);
			}

			ctrlPanel.Show();
			ctrlPanel.BringToFront ();
			return true;
        }

        /// <summary>
        /// Searches depth first: the project's own variables, then each child project in order;
        /// returns the first non-null value, or null.
        /// </summary>
        private object GetConfVar(iDAvE.Project prj, string varName)
        {
            object p=null;
            if(prj.prj!=null)
            {
                p = prj.prj.GetVar(varName);
                if(p!=null)
                {
                    return p;
                }
            }
            if(prj.projects!=null)
            {
                foreach(iDAvE.Project prj1 in prj.projects)
                {
                    p = GetConfVar(prj1, varName);
                    if(p!=null)
                    {
                        break;
                    }
                }
            }
            return p;
        }



		public static bool FormAbsolutePath(string prefixedPath, ref string postfixedPath, bool prefixIsFile)
		{
			string prefix=null;
			try
			{
				// check for a relative postfixedPath and an absolute prefixedPath
				if (!Path.IsPathRooted(prefixedPath) && Path.IsPathRooted(postfixedPath))
					return false;  // nothing is altered by call.                
			}
			catch
			{
				return false;  // nothing is altered by call.                
			}

			// For a file the prefix is its folder: C:\proj\a.dav with ..\cfg\x.xml gives
			// C:\proj\..\cfg\x.xml, which GetFullPath reduces to C:\cfg\x.xml.
			if (prefixIsFile)
			{
				FileInfo prefixInfo = new FileInfo(prefixedPath);
				prefix = prefixInfo.Directory.FullName + Path.DirectorySeparatorChar;
			}
			else
			{
				DirectoryInfo prefixInfo = new System.IO.DirectoryInfo(prefixedPath);
				prefix = prefixInfo.FullName + Path.DirectorySeparatorChar;
			}

			postfixedPath = Path.Combine(prefix, postfixedPath);

			postfixedPath = Path.GetFullPath(postfixedPath);

			return true;
		}

        public bool ShowSettingsDialog()
        {
            ctrlPanel.Show();
            return true;
        }

        public bool Hide()
        {
            ctrlPanel.Hide();
            return true;
        }

        public string DisplayName
        {
            get { return ctrlPanel.Text; }
        }

        public string Description
        {
            get { return this.description; }
        }

        public Menu AddInMenu
        {
            get { return ctrlPanel.mainMenu; }
        }

    }
}
