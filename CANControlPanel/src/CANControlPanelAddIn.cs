/*
 * Hosts one MotorControlPanel form as an add-in. Open resolves the configuration file path, docks
 * the form into the host window as an MDI child and loads its configuration. Show, Hide, Close and
 * ShowSettingsDialog then drive that same form instance. Before showing a hidden panel, Show also
 * searches the project tree for a compiler option variable and passes it, together with the
 * project's Source directory and name, to the panel.
 */
using System;
using System.Windows.Forms;
using iDAvE;

namespace CANControlPanel
{
    public class CANControlPanelAddIn : IAddIn
    {
        /// <summary>
        /// Built once in the constructor; Open returns this instance and every other member acts on
        /// it.
        /// </summary>
        private MotorControlPanel ctrlPanel = null;
        private string configFilePath;
        private string compiler = "MotorZENNEDEX.Compileroption";
        private string srcDir = "Source";
        /// <summary>
        /// True means the MDI parent's Resize event still needs the panel's handler; Show clears it
        /// after subscribing, and Close resets it from its argument.
        /// </summary>
        private Boolean doneOnce = true;
        private string description = "Motor Control Panel for DAvE3";

        public CANControlPanelAddIn()
        {
            ctrlPanel = new MotorControlPanel();
        }
        public object Open(object parent, string basePath, string[] args)
        {
            // args must hold at least one element, the configuration path, which is made absolute
            // against basePath before the panel receives it.
            configFilePath = args[0];
            global::MotorControlPanel.IControlBase.Utility.FormAbsolutePath(basePath, ref configFilePath, true);
            ctrlPanel.ConfigFilePath = configFilePath;

            // With no parent the form opens as a standalone window and gets no busy-cursor
            // indicator.
            if (parent != null)
            {
                ((Form)parent).IsMdiContainer = true;
                ctrlPanel.MdiParent = (Form)parent;
                ctrlPanel.SetBusycursor(((IAccessGUI)parent).ProgressIndicator);
            }

            // Runs only after ConfigFilePath has been set above.
            ctrlPanel.LoadConfiguration();

            return ctrlPanel;
        }
        public bool Close(bool closeOrHide)
        {
            // Passing true makes the next Show subscribe the Resize handler again; passing false
            // keeps it from adding a duplicate.
            doneOnce = closeOrHide;
            ctrlPanel.CloseCP(closeOrHide);
            return true;
        }
        public bool Show(Project prj)
        {
            if (ctrlPanel.MdiParent != null)
            {
                if (doneOnce)
                {
                    ctrlPanel.MdiParent.Resize += new System.EventHandler(ctrlPanel.MdiParent_Resize);
                    doneOnce = false;
                }
            }

            // The hex-file path is recomputed only when the panel is hidden and a project is
            // given; a ProjectDir of "D:\Work\" gives "D:\Work\Source\".
            if (!ctrlPanel.Visible && prj != null)
            {
                object optionfilePath = GetConfVar(prj, compiler);
                ctrlPanel.UpdateHexFilePath(prj.ProjectDir + srcDir + "\\", prj.ProjectName, (string)optionfilePath);
            }
            ctrlPanel.Visible = true;
            ctrlPanel.BringToFront();
            return true;
        }
        /// <summary>
        /// Depth-first search returning the first non-null value, or null if nothing is found. A
        /// failure returns "", which is non-null, so a failing sub-project also stops its parent's
        /// loop.
        /// </summary>
        private object GetConfVar(Project prj, string varName)
        {
            object optionfilePath;
            try
            {
                optionfilePath = null;
                // Only a project whose trimmed ZENNEDEXName is "MotorDB" is asked for the variable.
                if (prj.prj != null && prj.prj.ZENNEDEXName.Trim() == "MotorDB")
                {
                    optionfilePath = prj.prj.GetVar(varName);
                }
                if (optionfilePath == null && prj.projects != null)
                {
                    foreach (Project subPrj in prj.projects)
                    {
                        optionfilePath = GetConfVar(subPrj, varName);
                        if (optionfilePath != null) break;
                    }
                }
            }
            catch (Exception exc)
            {

                System.Diagnostics.Trace.WriteLine("ControlPanel : GetConfigVar() " + exc.Message);
                optionfilePath = "";
            }
            return optionfilePath;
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
            get
            {
                return ctrlPanel.Text;
            }
        }
        public string Description
        {
            get { return description; }
        }
        public System.Windows.Forms.Menu AddInMenu
        {
            get { return ctrlPanel.mainMenu; }
        }
    }
}
