using System;
using System.Windows.Forms;
using iDAvE;
using MotorControlPanel.IControlBase;

namespace ControlPanel
{
	/// <summary>
	/// Class to declare the various methods for DAvE to access.
	/// Method used to call and open the required dll form.
	/// </summary>
	public class ControlPanelAddIn : IAddIn
	{
		/// <summary>
		/// calls the MotorControlPanel form.
		/// </summary>
		private MotorControlPanel ctrlPanel;

		/// <summary>
		/// this used to store the config file 
		/// </summary>
		private string configFilePath;
		private string compiler = "Compileroption"; // DAvE 3.0
		private string srcDir = "Source";
		private bool doneOnce = true;
		private string description = "Motor Control Panel for DAvE3";

        public ControlPanelAddIn()
		{
            // create control panel
            ctrlPanel = new MotorControlPanel();
		}   // end of controlPanelAddIn constructor

        /********************************************************************
         * 
         * Following are the IAddIn Mandatory methods to be implemented.
         * 
         *******************************************************************/
		
        /********************************************************************
          * This member function is called when the user opens the App. 
          * This sets the Config file Path, reads all the configuration values
          * given in the configuration file and sets the Parent for this form.
          * 
          * Input Argument :
          * parent: the parent form of the DAvE project generation environment.
          * basePath: base path used to form the absolute config file path.
          * args[0]: the config file path.
          ********************************************************************/
		public object Open(object parent, string basePath, string [] args)
		{
            // get the Config file path
            configFilePath = args[0];
            // Form the absolute path
            Utility.FormAbsolutePath(basePath, ref configFilePath, true);
            ctrlPanel.ConfigFilePath = configFilePath;

            // Call the Function to Read The Configuration file to get Controller Information
            ctrlPanel.LoadConfiguration();

            // Assigne the Parent for the Config File, to make it as a MDi Windows
            ctrlPanel.MdiParent = (System.Windows.Forms.Form)parent;

			return ctrlPanel;
		}   // End of open
		
        /********************************************************************
          * This is mainly used to either close or hide the Control Panel. This has to be used
          * when the user tries to close or Hide the Project (ex: On File-->Close/Hide /Exit). The 
          * following operations are preformed
          * (1) Disconnect the Target if Connected previously and Close the ports if they are opened.
          * (2) Close the Instance of the DataTransfer class if it is existing.
          * (3) Delete All the Instance of the Disabled Monitor forms.
          * (4) Delete All the Instance of All Ploters
          * Input Arguments
          * param: boolean To Close or Hide the control Panel.
          * Ouput  : true.
          *********************************************************************/
		public bool Close(bool closeOrHide)
		{
			doneOnce = closeOrHide;
            // Call the function 
			ctrlPanel.CloseCP(closeOrHide);

            // return success
			return true;
		}   // End of Close
		
        /*************************************************************
          * This method is called by DAvE when the user tries to read data or FLASH the 
          * microcontroller. In this project this method just shows the Control panel incase if 
          * it is hidden previously. 
          * 
          * Input-> IProject Instance ( The Call Back Interface of the parent form)
          * ***********************************************************/
		public bool Show(Project prj)
		{
			// if the Init Task is not yet performed
			if(ctrlPanel.MdiParent != null && doneOnce)
			{
				// set the Event to call this fn.
				ctrlPanel.MdiParent.Resize += new EventHandler(ctrlPanel.MdiParent_Resize);

				// set the flag to false
				doneOnce = false;
			}

            // check for Visibile
			if(!ctrlPanel.Visible)
			{
				// Update the Hex File Path
				if( prj != null)
					ctrlPanel.UpdateHexFilePath(prj.ProjectDir + srcDir + "\\",
						prj.ProjectName, GetConfVar(prj, compiler) as string);
			}

			// Show the parent form
			ctrlPanel.Show();

            // Bring it to Front
            ctrlPanel.BringToFront();
            
            // return SUCCESS
			return true;
		}   // End of Show

        /// <summary>
        /// Recursive function to check for parameter present in configuration Variable
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="varName"></param>
        /// <returns></returns>
        private object GetConfVar(Project prj, string varName)
        {
            object value = null;

            if (prj.prj != null)
            {
                value = prj.prj.GetVar(varName);
            }
            if ((value == null) && (prj.projects != null))
            {
                foreach (Project project in prj.projects)
                {
                    value = this.GetConfVar(project, varName);
                    if (value != null)
                    {
                        break;
                    }
                }
            }

            return value;
        }
        
        /*************************************************************
          * This shows the Control Panel Instance, 
          * as we are just showing the windows, not Loading the configuration again and again
          * when the user explicitly calls.
          * 
          * Output : true - success
          * ***********************************************************/
		public bool ShowSettingsDialog()
		{
            // show the parent form now
            ctrlPanel.Show();

            // return success
            return true;
		}

        /*************************************************************
          * This hides the Control Panel.
          * 
          * Output : true - success
          *************************************************************/
		public bool Hide()
		{

            // hide the parent form
            ctrlPanel.Hide();

            // return success
            return true;
		}   // End of Hide
		
		// this public accessible functionsn are provided to know about the
		// Display Name
		public string DisplayName
		{
			get
			{
				return ctrlPanel.Text;
			}
		}// end of Display Name

		// Description of the App.
		public string Description
		{
			get
			{
				return this.description;
			}
		}// End of Description

		public Menu AddInMenu
		{
			get
			{
				return ctrlPanel.mainMenu;
			}
		}
	}   // End 
}   // End 
