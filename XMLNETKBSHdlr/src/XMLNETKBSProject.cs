/*
 * Hosts a plug-in assembly as a project. It loads the FendeBex.FendeBex object, builds module
 * variables and global links from ProjectData.xml beside the assembly, and builds two copies of
 * every dialog in the UI folder: a live one and a snapshot of what the UI was last sent. The UI
 * drives the project through SendEvent, which updates controls in both copies and lets the dialog
 * react, and through GetDialogDef and GetDialogState, which return either the full dialog XML or
 * only what changed since the snapshot and then bring the snapshot up to date. PutVar, GetVar and
 * the variable-changed event move values between modules and follow the global links. Project
 * values are saved to and loaded from an XML project file, and table rows in the shared DataTable
 * are edited by key and written to Tables.xml after each change.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using Common;
using DAvEDriveFxCore;


namespace XMLNETKBSHdlr 
{
    /// <summary>
    /// Every public member reads the hashtables that the constructor fills through InitiateProject,
    /// so they depend on construction having got that far.
    /// </summary>
    public class XMLNETKBSProject : iDAvE.IKBSProject, iDAvE.IDatabase 
    {
        #region constants
        /// <summary>
        /// Written as the Version attribute of saved project and table files, and returned by
        /// GetZENNEDEXVersion.
        /// </summary>
        private const string	Version			= "1.0";
        private const string	FileExtn		= ".xndat";
        /// <summary>
        /// Appended to the name given to the constructor; the resulting path is what each dialog
        /// receives in CreateDialogs.
        /// </summary>
        private const string    ProjFileExtn	= ".xnprj";
		/// <summary>
		/// Only files with this extension in the UI folder become dialogs; GetDialogDef_ also uses
		/// it to find a dialog's file.
		/// </summary>
		private const string	UIFileExtn		= ".xnui";
		
        /// <summary>
        /// Element names read from .xnui files in CreateDialogs and written by GetDialogDef.
        /// GetDialogDef also compares them with each control's ToString() text to pick the element
        /// it writes.
        /// </summary>
        public const string     ControlForm		= "Form";
        public const string     ControlPicture	= "Picture";
        public const string     ControlTextBox	= "TextBox";
        public const string     ControlLabel	= "Label";
        public const string     ControlCmdButton= "Button";
        public const string     ControlOptionButton = "RadioButton";

        public const string     ControlGroup		= "GroupBox";
        public const string     ControlComboBox		= "ComboBox";
        public const string     ControlCheckBox		= "CheckBox";

        public const string     ControlListBox		= "ListBox";
        public const string     ControlTab			= "TabControl";
        public const string     ControlPage			= "TabPage";

        public const string		ControlHotSpt		= "HotSpot";

        public const string     ControlIRTAB32		= "IRTAB.IRTAB32"; 
        public const string     ControlInOut		= "IRTAB.InOut"; 
        public const string     StartUp				= "StartUp";

        public const string     ControlDataGrid		= "DataGrid";

        /// <summary>
        /// Attribute names for controls, read by EqCommProperties and CreateDialogs and written by
        /// CheckUpdated and SetAttributes.
        /// </summary>
        public const string     CtrlImagePath	= "ImagePath";
        public const string     CtrlName		= "Name";
        public const string     CtrlText		= "Text";
        public const string     CtrlType		= "Type";
        public const string     CtrlEnabled		= "Enabled";
        public const string     CtrlTop			= "Top";
        public const string     CtrlLeft		= "Left";
        public const string     Ctrlheight		= "Height";
        public const string     CtrlWidth		= "Width";
        public const string     CtrlParent		= "Parent";
        public const string     CtrlToolTip		= "ToolTip";
        public const string     CtrlVisible		= "Visible";
        public const string     CtrlValue		= "Value";
        public const string		ctrlBringToFront = "BringToFront";
        public const string		CtrlFontBold	= "FontBold";
        public const string		CtrlList		= "ctrlList";
        public const string		CtrlTabIndex	= "TabIndex";

        public const string		CtrlOption		= "Option";
        public const string		CtrlMultiLine	= "Multiline";
        public const string		CtrlSelectedIndex= "SelectedIndex";
        public const string     CtrlBorderStyle = "BorderStyle";

        public const string     CtrlValueField	 = "ValueField";
        public const string     CtrlCommandStr  = "Command";

        public const string     HotSpotWindow	= "HotSpotWindow";
        public const string     Nothing			= "Nothing";
        public const string		CtrlImage		= "Image";	
        public const string		CtrlColor		= "Color";	
		public const string		CtrlBackColor	= "BackColor";	

		public const string		BackImageName	= "BackImage";
        public const string		FormCaption		= "FormCaption";
        public const string		FormName		= "FormName";
        /// <summary>
        /// Lower-case names holding the same strings as several Ctrl* names; the shared layout
        /// attributes are read and written under these.
        /// </summary>
        public const string     name			= "Name";
        public const string     text			= "Text";
        public const string     height			= "Height";
        public const string     width			= "Width";
        public const string     left			= "Left";
        public const string     top			= "Top";
        public const string     parent			= "Parent";
        public const string     tabIndex		= "TabIndex";
        public const string     dropDownStyle	= "DropDownStyle";


        #endregion

        #region declarations
        /// <summary>
        /// Full path of the plug-in assembly. Its folder also holds ProjectData.xml, Tables.xml and
        /// the UI folder.
        /// </summary>
        private string				zennedexPath			= "";
        /// <summary>
        /// Holds the constructor's name with the extension added while dialogs are built. When a
        /// project is opened, it is then replaced by the name exactly as passed, and LoadVars, Save
        /// and the name properties use that.
        /// </summary>
        private string				projFile		= "";
        /// <summary>
        /// Instance of FendeBex.FendeBex; every reflective call (AddModules, CfgData, Tables,
        /// CfgWindows, Modules) goes through it and assemblyType.
        /// </summary>
        private object				objectHandle	= null;
        private Assembly			assembly		= null;
        private Type					assemblyType	= null;
        /// <summary>
        /// Module name to ProjModule. The same instance is given to the plug-in as CfgData and to
        /// every dialog through ObjectList.
        /// </summary>
        private Hashtable			dataList		= null;
        /// <summary>
        /// Dialog name, taken from the Form Name attribute, to the live CfgWindow that handles
        /// events. PutVar also looks up a module's dialog here by the module name.
        /// </summary>
        private Hashtable			cfgWindows		= null;
        private Hashtable			tabList         = new Hashtable();
        private Hashtable           cfgWindowsHelper= new Hashtable();
        /// <summary>
        /// Same keys as cfgWindows. Each entry is a second instance holding control clones and
        /// stands for the state the UI was last sent; GetDialogState compares against it and copies
        /// reported changes into it.
        /// </summary>
        private Hashtable           prevCfgWindows  = null;
        /// <summary>
        /// Full Module.Var name to the one handler registered for it.
        /// </summary>
        private Hashtable           glbOutVar       = new Hashtable();
        private String				product			= "";
        /// <summary>
        /// Global link name to VarMap, filled from Global/Vars in ProjectData.xml.
        /// </summary>
        private Hashtable           vMap            = new Hashtable();
        /// <summary>
        /// Table name to an ArrayList of string[] rows, with column 0 as the key FindRecord
        /// matches. It is the DataTable's own Tables object and is also handed to the plug-in.
        /// </summary>
        private Hashtable           tables          = null;
        private DataTable         dataTable          = null;
        #endregion
		/// <summary>
		/// constructor, takes Zennedex path and project file as arguments
		/// </summary>
        public XMLNETKBSProject(string zennedexPath, string projfile, bool openProj, DataTable dataTable)
        
        {
            // Any failure, from a missing plug-in type to a malformed data file, is only shown as
            // an error. The object is still created, holding whatever state was built before the
            // failure.
            try
            {
                this.dataTable = dataTable;
                // Reading Tables dereferences dataTable, so a null DataTable fails here and is
                // reported by the catch below.
                tables = dataTable.Tables;
                this.zennedexPath = zennedexPath;

                // The product name is the plug-in file name without its extension; ZENNEDEXName and
                // GetConfigData expose it.
                product = Path.GetFileNameWithoutExtension(Path.GetFileName(zennedexPath));

                projFile     = projfile + ProjFileExtn;

                dataList     = new Hashtable();
                cfgWindows   = new Hashtable();

                prevCfgWindows = new Hashtable();
                
                // Must run before LoadVars: it creates the modules and variables whose values the
                // project file then overwrites.
                InitiateProject();

                if(openProj)
                {
					// From here on the raw name is the project path; the dialogs built above
					// already received the path with the extension added.
					projFile	 = projfile;
                    
                    LoadVars();
                }
            }
            catch(Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Project creation failed", ex.Message, Severity.Error);
            }
        }

		/// <summary>
		/// load ZENNEDEX for the first time
		/// </summary>
        private void InitiateProject()
        {
            // The plug-in must expose a type named FendeBex.FendeBex with a public parameterless
            // constructor and an AddModules method.
            assembly     = Assembly.LoadFrom(zennedexPath);

            // If the type is absent, GetType returns null and CreateInstance throws, which
            // surfaces through the constructor's catch.
            assemblyType = assembly.GetType("FendeBex.FendeBex");
            objectHandle = Activator.CreateInstance(assemblyType);

            if(objectHandle == null)
            {
                throw new ApplicationException("Project creation failed, ZENNEDEX not found in the specified path");
            }
            // AddModules runs before the data file is read, so the plug-in's own setup comes
            // before CfgData and Tables are assigned to it.
            assemblyType.InvokeMember("AddModules", 
                                       BindingFlags.InvokeMethod, 
                                       null, 
                                       objectHandle, 
                                       null);
                       
            XmlDocument doc = new XmlDocument();
            // With a null resolver, external DTDs or entities referenced by the data file are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(Path.Combine(Path.GetDirectoryName(zennedexPath), "ProjectData.xml"));
            
            // read module nodes
			XmlNode modulesNode = doc.SelectSingleNode("/ProjectData/Modules");
			
			ProjModule	projMod = null;
			ProjVar	projVar = null;

            // Counts a module's variables from 0, across all its child groups, in document order;
            // GetOrderedVarList later sorts by this count. Example: a module with one Vars group
            // of three variables numbers them 0, 1 and 2.
            short varOrder = 0;
			
			foreach(XmlNode moduleNode in modulesNode)
			{
				// Other children of Modules, including comment nodes, are skipped.
				if(moduleNode.Name == "Module")
				{ 
                    varOrder = 0;
					projMod = new ProjModule(moduleNode.Attributes["Name"].Value);

					// Every child of a Module is treated as a variable group, whatever its element
					// name.
					foreach(XmlNode variablesNode in moduleNode)
					{
						foreach(XmlNode variableNode in variablesNode.ChildNodes)
						{
							// Each variable needs DataType, Name and Flag attributes; a missing
							// one throws a NullReferenceException and ends project creation. The
							// element text is the default value.
							string dataType =  variableNode.Attributes["DataType"].Value;
							string varname  =  variableNode.Attributes["Name"].Value;
							string flags	=  variableNode.Attributes["Flag"].Value;
							string val		=  variableNode.InnerText;

                            // varOrder++ gives the current count to this variable and then
                            // advances it.
                            projVar = DTypeFactory(dataType, varname, flags, val, varOrder++);

							projMod.AddVar(projVar);
						}
					}

                    // Module names must be unique; a repeat aborts loading through the
                    // constructor's catch.
                    if(dataList.Contains(projMod.Name)) throw new ApplicationException("Duplicate Module encountered in Project Data: " + projMod.Name);
					dataList.Add(projMod.Name ,projMod);
				}
			}

            XmlNode gVarsNode = doc.SelectSingleNode("/ProjectData/Global/Vars");
            VarMap vMapObj = null;
            ModuleVarMap mvarObj = null;
            // Each global entry links one name to a list of module variables. PutVar on that name
            // is forwarded to every listed Module.Var. A data file without Global/Vars has no links.
            if(gVarsNode != null)
            foreach(XmlNode vNode in gVarsNode.ChildNodes)
            {
                vMapObj       = new VarMap();
                // Keys are later compared with the full dotted name given to PutVar and to the
                // variable-changed handler, so a link only fires when its Name is written in
                // Module.Var form.
                vMapObj.localName  = vNode.Attributes["Name"].Value;

                foreach(XmlNode varNode in vNode.ChildNodes)
                {
                    mvarObj             = new ModuleVarMap();
                    mvarObj.varName     = varNode.Attributes["Name"].Value;
                    // Each target names a variable and its module; the two are joined as
                    // Module.Var when forwarding.
                    mvarObj.moduleName  = varNode.Attributes["Module"].Value;

                    vMapObj.dvarList.Add(mvarObj);

                }
                // A repeated global Name makes Add throw and aborts loading.
                vMap.Add(vMapObj.localName, vMapObj);
            }

            Type tType = assemblyType;
            // The plug-in receives the module hashtable and the table store as properties once its
            // modules exist.
            tType.InvokeMember("CfgData", 
                BindingFlags.SetProperty,
                null, 
                objectHandle, 
                new object[]{dataList});
            tType.InvokeMember("Tables", 
                BindingFlags.SetProperty,
                null, 
                objectHandle, 
                new object[]{tables});

            
            // Dialogs are built last because each one is given dataList, which must already hold
            // every module.
            CreateDialogs();

        }

        /// <summary>
        /// create project variables 
        /// </summary>
        private ProjVar DTypeFactory(string dataType, string name, string flag, string val, short varOrder)
        {
            try
            {
                ProjVar projVar = null;
                // Parsing ignores case, so "float" and "FLOAT" both give VarDataType.Float. An
                // unknown name throws ArgumentException, which is shown below and null is
                // returned.
                VarDataType varType = (VarDataType)Enum.Parse(typeof(VarDataType), dataType, true);

                // A VarDataType member with no case here leaves projVar null.
                switch(varType)
                {
                    case VarDataType.Float:
                        projVar = new VarFloat(name, varType, val, flag, varOrder);
                        break;
                    case VarDataType.Double:
                        projVar = new VarDouble(name, varType, val, flag, varOrder);
                        break;
                    case VarDataType.Int:
                        // Int, Long and Bool parse the text here, and a bad value throws
                        // FormatException. This method does not catch it, so it ends project
                        // creation. Float, Double and String receive the raw text.
                        projVar = new VarInt(name, varType, int.Parse(val), flag, varOrder);
                        break;
                    case VarDataType.Long:
                        projVar = new VarLong(name, varType, long.Parse(val), flag, varOrder);
                        break;
                    case VarDataType.String:
                        projVar = new VarString(name, varType, val, flag, varOrder);
                        break;
                    case VarDataType.Bool:
                        projVar = new VarBool(name, varType, bool.Parse(val), flag, varOrder);
                        break;
                }

                return projVar;
            }
            catch(ArgumentException ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Project creation failed", ex.Message, Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// initialise task variables with projfile
        /// </summary>
        private void LoadVars()
        {
            try
            {
                // Reads a saved project in the layout Save writes and copies each stored value
                // onto the matching variable that already exists.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(projFile);

                XmlNode modulesNode = doc.SelectSingleNode("/ProjectData/Modules");

                ProjModule projMod = null;
                ProjVar projVar = null;
                foreach(XmlNode moduleNode in modulesNode)
                {
                    if(moduleNode.Name == "Module")
                    {    
                        // Modules or variables in the file that the data file did not define are
                        // ignored, so a project file never adds variables.
                        if(dataList.Contains(moduleNode.Attributes["Name"].Value))
                        {
                            projMod = (ProjModule)dataList[moduleNode.Attributes["Name"].Value];
                        
                            foreach(XmlNode varsNode in moduleNode.ChildNodes)
                            {
                                foreach(XmlNode varNode in varsNode.ChildNodes)
                                {
                                    if(projMod.ProjVarList.Contains(varNode.Attributes["Name"].Value))
                                    {
                                        projVar = (ProjVar)projMod.ProjVarList[varNode.Attributes["Name"].Value];
                                        // The value comes from the Value attribute that Save
                                        // writes. A Var element without it throws, and the rest of
                                        // the file is not applied.
                                        projVar.SetVal(varNode.Attributes["Name"].Value, varNode.Attributes[CtrlValue].Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Values applied before the error stay set.
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Project creation failed", ex.Message, Severity.Error);
                Console.WriteLine(ex.Message);
            }
        }
		/// <summary>
		/// load tables user xml
		/// </summary>
        private void LoadTables(XmlNode tablesNode)
        {
            try
            {
                // The shared table store is emptied first, so a failure partway leaves only the
                // tables read before it.
                tables.Clear();
                string tableName ="";
                ArrayList rowList = null;

                foreach(XmlNode tableNode in tablesNode.ChildNodes)
		        {
                    tableName = tableNode.Attributes["Name"].Value;
                    rowList   = new ArrayList();
                    
                    if(tableNode.ChildNodes.Count > 0)
                    {

                        // Rows come from the first child of each Table, the Rows element that
                        // SaveTable writes. Each row's child texts become one string[] in order;
                        // for example, a Row with ColVal texts M1 and 5 gives {"M1","5"}.
                        foreach(XmlNode eachRow in tableNode.ChildNodes[0].ChildNodes)
                        {
                            int ctr = 0;
                            string[] rowValues = new string[eachRow.ChildNodes.Count];
                            foreach(XmlNode col in eachRow.ChildNodes)
                            {
                                rowValues[ctr++] = col.InnerText;
                            }
                            rowList.Add(rowValues);
                        }
                    }

                    // A Table with no children is stored as an empty list. A repeated table name
                    // makes Add throw into the catch below, which shows the error.
                    tables.Add(tableName, rowList);
                }
            }
            catch(Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Load table failed", ex.Message, Severity.Error);
            }
        }

        /// <summary>
        /// Create dialogs
        /// </summary>
        private void CreateDialogs()
        {
			XmlTextReader reader = null;
            // Every .xnui file in the UI folder beside the plug-in becomes one dialog. The file
            // name without extension must match a type FendeBex.<name> deriving from CfgWindow.
            DirectoryInfo uiDir = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(zennedexPath), "UI"));

            // Counts TabPages and is reset for each file, so each dialog numbers its pages 1, 2, 3
            // in file order.
            int tabCtr = 0;
            string strSeq = "";
            foreach(System.IO.FileInfo file in uiDir.GetFiles("*" + UIFileExtn))
            {
                tabCtr = 0;
                try
                {
                    reader = new XmlTextReader(file.FullName);
                    reader.XmlResolver = null;
                    
                    // The class is created twice: cWindow is the live dialog and prevWindow the
                    // snapshot that GetDialogState later compares against. Only the live one
                    // reports variable changes to this class.
                    Type dType = assembly.GetType("FendeBex." + Path.GetFileNameWithoutExtension(file.FullName));
                    CfgWindow cWindow     = (CfgWindow)Activator.CreateInstance(dType);
                    cWindow.ObjectList(zennedexPath, dataList, dataTable, projFile);
                    cWindow.VarChangedEvt += new VarChanged(cWindow_VarChangedEvt);

                    CfgWindow prevWindow = (CfgWindow)Activator.CreateInstance(dType);
                    prevWindow.ObjectList(zennedexPath, dataList, dataTable, projFile);

                    Common.UIControls.Control prevControl;
                    Common.UIControls.Control tempCtrl;
                    
                    prevControl = null;
                    while(reader.Read()) 
                    {
                        // MoveToContent skips whitespace, comments and processing instructions;
                        // text and end-element nodes are then passed over by the check below.
                        reader.MoveToContent();

                        if(reader.Name == "" || reader.NodeType == XmlNodeType.EndElement)
                        {
                            continue;
                        }

                        strSeq = reader.Name;

                        switch(reader.Name)
                        {
                            // Form attributes are read by name and applied to both windows. The
                            // continue skips the control bookkeeping below, since the form is not
                            // a control.
                            case ControlForm:
                                reader.MoveToAttribute(name);
                                prevWindow.Name = cWindow.Name = reader.Value;
                                
                                reader.MoveToAttribute(text);
                                prevWindow.Text = cWindow.Text = reader.Value;

                                reader.MoveToAttribute(CtrlVisible);
                                prevWindow.Visible = cWindow.Visible = bool.Parse(reader.Value);

                                reader.MoveToAttribute(left);
                                prevWindow.Left = cWindow.Left = int.Parse(reader.Value);

                                reader.MoveToAttribute(height);
                                prevWindow.Height = cWindow.Height = int.Parse(reader.Value);


                                reader.MoveToAttribute(top);
                                prevWindow.Top = cWindow.Top = int.Parse(reader.Value);

                                reader.MoveToAttribute(width);
                                prevWindow.Width = cWindow.Width = int.Parse(reader.Value);
                                continue;

                            // Each control element creates a new control, which EqCommProperties
                            // fills from the element's attributes; attributes specific to a type
                            // are read afterwards by name.
                            case ControlTab:
                                prevControl = new Common.UIControls.TabControl();
                                EqCommProperties(prevControl, reader);
                                break;

                            case ControlPage:

                                // Pages get TabOrder 1, 2, and so on in file order;
                                // GetOrderedTabList and GetDialogDef rely on this to list them.
                                prevControl = new Common.UIControls.TabPage();
                                ((Common.UIControls.TabPage)prevControl).TabOrder = ++tabCtr;
                                EqCommProperties(prevControl, reader);
                                break;

                            case ControlTextBox:
                                prevControl = new Common.UIControls.TextBox();
                                EqCommProperties(prevControl, reader);
                                break;

                            case ControlComboBox:
                                prevControl = new Common.UIControls.ComboBox();
                                EqCommProperties(prevControl, reader);

                                reader.MoveToAttribute(CtrlValue);
                                ((Common.UIControls.ComboBox)prevControl).Value = reader.Value;
                                break;

                            case ControlCheckBox:
                                prevControl = new Common.UIControls.CheckBox();
                                EqCommProperties(prevControl, reader);

                                reader.MoveToAttribute(CtrlValue);
                                ((Common.UIControls.CheckBox)prevControl).Value = bool.Parse(reader.Value);
                                break;

                            case ControlOptionButton:
                                prevControl = new Common.UIControls.RadioButton();
                                EqCommProperties(prevControl, reader);

                                reader.MoveToAttribute(CtrlValue);
                                ((Common.UIControls.RadioButton)prevControl).Value = bool.Parse(reader.Value);
                                break; 

                            case ControlLabel:
                                prevControl = new Common.UIControls.Label();
                                EqCommProperties(prevControl, reader);
                                break;

							case ControlGroup:
                                prevControl = new Common.UIControls.GroupBox();
                                EqCommProperties(prevControl, reader);
                                break;

                            case ControlCmdButton:            
                                prevControl = new Common.UIControls.Button();
                                EqCommProperties(prevControl, reader);
                                break;
							
							case ControlPicture:
                                prevControl = new Common.UIControls.Picture();
                                EqCommProperties(prevControl, reader);

								reader.MoveToAttribute(CtrlImage);
								((Common.UIControls.Picture)prevControl).Image = reader.Value;

								reader.MoveToAttribute(CtrlColor);
								((Common.UIControls.Picture)prevControl).Color = reader.Value;

								reader.MoveToAttribute(CtrlBackColor);
								((Common.UIControls.Picture)prevControl).BackColor = reader.Value;

								break;  
                        }
                        
                        // Elements that match no case, such as Options and Option, leave
                        // prevControl pointing at the last control, which is already registered
                        // and is not added again. A new control goes into the live window and a
                        // clone into the snapshot, so the two copies can later differ.
                        if(!cWindow.Controls.Contains(prevControl.Name))
                        {
                            cWindow.Controls.Add(prevControl.Name, prevControl);

                            prevWindow.Controls.Add(prevControl.Name, prevControl.Clone());
                        }
                        
                        // Option elements that follow a combo box add their Value to both the live
                        // combo and its snapshot. The clone was made when the ComboBox element was
                        // read, before these items existed.
                        if(prevControl is Common.UIControls.ComboBox)
                        {
                            if(reader.Name == CtrlOption)
                            {
                                reader.MoveToAttribute(CtrlValue);
                                ((Common.UIControls.ComboBox)prevControl).AddItem(reader.Value);

                                if(prevWindow.Controls.Contains(prevControl.Name))
                                {
                                    tempCtrl = (Common.UIControls.Control)prevWindow.Controls[prevControl.Name];
                                    if(tempCtrl != null)
                                    {
                                        ((Common.UIControls.ComboBox)tempCtrl).AddItem(reader.Value);
                                    }
                                }
                            }
                        }
                    }
                    
                    // A second file declaring the same Form Name throws; the catch drops that
                    // dialog and the earlier one stays.
                    if(cfgWindows.Contains(cWindow.Name))
                    {
                        throw new ApplicationException("Duplicate Windows found " + cWindow.Name);
                    }
                    
                    // Fills each control's PageName, which SendEvent uses to set the active page.
                    AssignPageName(cWindow);
                    cfgWindows.Add(cWindow.Name, cWindow);
                    prevCfgWindows.Add(cWindow.Name, prevWindow);

                    // The plug-in is given the whole dialog table again after each file, so it
                    // ends up with every dialog that loaded.
                    assemblyType.InvokeMember("CfgWindows", 
                        BindingFlags.SetProperty,
                        null, 
                        objectHandle, 
                        new object[]{cfgWindows});

                    reader.Close();
                }
                catch(Exception ex)
                {
                    // A failing file is only logged to the console. Its dialog is not registered,
                    // and the remaining files are still processed.
                    Console.WriteLine(ex.Message);
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Assign page name for Each Control
        /// </summary>
        private void AssignPageName(CfgWindow cWindow)
        {
            string strPageName  = "";
            Common.UIControls.Control ctrl = null;
            foreach(string controlKey in cWindow.Controls.Keys)
            {
                ctrl = (Common.UIControls.Control)cWindow.Controls[controlKey];

                // Pages and tab controls keep no page name; every other control gets the page it
                // sits on.
                if(!(ctrl is Common.UIControls.TabPage) && !(ctrl is Common.UIControls.TabControl))
                {
                    strPageName = GetPageName(ctrl, cWindow);
                    ctrl.PageName = strPageName;
                }
            }
        }

        /// <summary>
        /// Get Page Name for each control
        /// </summary>
        private string GetPageName(Common.UIControls.Control ctrl, CfgWindow cWindow)
        {
            // Walks the Parent chain by name until it reaches a TabPage. Example: a TextBox with
            // Parent g1, where g1 is a GroupBox whose Parent is the TabPage p2, yields p2. A chain
            // that reaches a name matching no control, such as the form, yields Page1.
            if(ctrl is Common.UIControls.TabPage)
            {
                return ctrl.Name;
            }
            
            Common.UIControls.Control curCtrl = GetControl(ctrl.Parent, cWindow);

            if(curCtrl != null)
            {
                return GetPageName(GetControl(ctrl.Parent, cWindow), cWindow);
            }
            else
            {
                return "Page1";
            }
        }

        /// <summary>
        /// Get the control based on the control name
        /// </summary>
        private Common.UIControls.Control GetControl(string strName, CfgWindow cWindow)
        {
            Common.UIControls.Control ctrl = null;

            // Linear search by Name over the dialog's controls; returns null when no control has
            // that name.
            foreach(string controlKey in cWindow.Controls.Keys)
            {
                ctrl = (Common.UIControls.Control)cWindow.Controls[controlKey];
                if(strName == ctrl.Name)
                    return ctrl;
            }

            return null;
        }

        private void EqCommProperties(Common.UIControls.Control control, 
                                       XmlTextReader reader)
        {
            // Walks every attribute of the current element in order and applies the layout ones it
            // recognises. Others, such as Value or Image, are left for the caller to read by name,
            // and the reader ends on the last attribute.
            int attrCount = reader.AttributeCount;
            
            for(short i=0; i < attrCount; i++)
            {
                reader.MoveToNextAttribute();
                switch(reader.Name)
                {
                    // Bool and int attributes are parsed strictly. A bad value throws, and
                    // CreateDialogs then drops the whole dialog.
                    case CtrlEnabled:
                        control.Enabled = bool.Parse(reader.Value);
                        break;
                    case CtrlVisible:
                        control.Visible = bool.Parse(reader.Value);
                        break;
                    case left:
                        control.Left = int.Parse(reader.Value);
                        break;
                    case height:
                        control.Height = int.Parse(reader.Value);
                        break;
                    case name:
                        control.Name = reader.Value;
                        break;

                    case tabIndex:
                        // An empty TabIndex keeps the control's default instead of failing to
                        // parse.
                        if(reader.Value != "")
                            control.TabIndex = int.Parse(reader.Value);
                        break;
                    case text:
                        control.Text = reader.Value;
                        break;
                    case CtrlToolTip:
                        control.ToolTip = reader.Value;
                        break;
                    case top:
                        control.Top = int.Parse(reader.Value);
                        break;
                    case width:
                        control.Width = int.Parse(reader.Value);
                        break;
                    case parent:
                        control.Parent = reader.Value;
                        break;
                    case CtrlCommandStr:
                        control.Command = reader.Value;
                        break;

                }
            }
        }
        
        /// <summary>
        /// Send events from UI
        /// </summary>
        public string SendEvent(string dialogName, 
							 string controlName, 
							 string eventName, 
							 object valueobj)
        {
            // An unknown dialog name is reported, but the method still returns UpdateDialogs.
            if(cfgWindows.Contains(dialogName))
            {
                CfgWindow cWindow = (CfgWindow)cfgWindows[dialogName];
                // Any event other than Close marks the dialog open again.
                cWindow.Closed = false;
                // Close only marks the dialog closed, so it stops receiving the refresh calls at
                // the end of this method; nothing else is updated.
                if(eventName.Trim()== "Close")
                {
                    cWindow.Closed = true;
                    return "";
                }

                Common.UIControls.Control control = GetControl(controlName, cWindow);

                // For GetDialogDef, controlName holds a page name or "". It becomes the active
                // page, and the event name is emptied so the dialog receives a plain refresh.
                if(eventName == "GetDialogDef")
                {
                    cWindow.ActivePageName = controlName;
                    eventName = "";
                }
                else if(control != null)
                {
                    if(control is Common.UIControls.TabPage)
                    {
                        cWindow.ActivePageName = controlName;
                    }
                    else
                    {
                        cWindow.ActivePageName = control.PageName;
                    }
                }
                
                // Values set by the UI are written into both the live control and the snapshot, so
                // GetDialogState does not send them back as changes. valueobj must be non-null for
                // these four control types.
                if(control is Common.UIControls.CheckBox)
                {
                    ((Common.UIControls.CheckBox)control).Value = bool.Parse(valueobj.ToString()); 
                    ((CfgWindow)prevCfgWindows[dialogName]).CheckBox(control.Name).Value = 
                        ((Common.UIControls.CheckBox)control).Value;
                }
				else if(control is Common.UIControls.TextBox)
                {
                    ((Common.UIControls.TextBox)control).Text = valueobj.ToString(); 

                    ((CfgWindow)prevCfgWindows[dialogName]).TextBox(control.Name).Text = ((Common.UIControls.TextBox)control).Text;
                }      	
				else if(control is Common.UIControls.RadioButton)
                {
                    // Every radio button with the same Parent is cleared first in both copies, so
                    // only this one is set within its group.
                    ResetRadioBtns(control.Parent, dialogName); 

                    ((Common.UIControls.RadioButton)control).Value = bool.Parse(valueobj.ToString()); 
                    ((CfgWindow)prevCfgWindows[dialogName]).RadioButton(control.Name).Value = 
                       ((Common.UIControls.RadioButton)control).Value;
                }
                else if(control is Common.UIControls.ComboBox)
                {
                    ((Common.UIControls.ComboBox)control).Value = valueobj.ToString();
                    ((CfgWindow)prevCfgWindows[dialogName]).ComboBox(control.Name).Value = 
                        ((Common.UIControls.ComboBox)control).Value;
                }

                // Numeric-looking input is rewritten with a dot decimal and no grouping before the
                // dialog sees it. Under a comma-decimal culture "1.234,5" becomes "1234,5" and
                // then "1234.5"; otherwise "1,234.5" becomes "1234.5". After this step valueobj is
                // a string.
                bool isNum = false;
                if(valueobj != null && IsNum(valueobj.ToString()))
                {
                    isNum = true;
                }
                if(isNum)
                {
                    if(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," && valueobj != null)
                    {
                        valueobj  = valueobj.ToString().Replace(".","");
                        valueobj  = valueobj.ToString().Replace(',','.');
                    }
                    else
                    {
                        valueobj = valueobj.ToString().Replace(",","");
                    }
                }

                // The event goes to the dialog with the page now active. Handlers there may change
                // controls, and GetDialogState then reports those changes.
                cWindow.OnControlEvent(controlName, cWindow.ActivePageName, eventName, valueobj);

                // Every other open dialog whose module name differs then gets an empty event on
                // its own active page, so it can react to values the first dialog changed. Dialogs
                // with the same module name are not refreshed.
                foreach(CfgWindow c in cfgWindows.Values)
                {
                    if(c.ModuleName != cWindow.ModuleName && !c.Closed)
                    {
                        c.OnControlEvent("", c.ActivePageName, "", null);
                    }
                }
            }
            else
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "SendEvent", dialogName + " not found in the list", Severity.Error);
            }

            // Every call returns this value whether or not the dialog was found, except Close,
            // which returns an empty string.
            return "UpdateDialogs";
        }

        private bool IsNum(char c)
        {
            // Accepts digits and the characters that can appear in a signed, grouped or exponent
            // number: , . - e E.
            if(!(c == '1' || c == '2' || c == '3' || c == '4' || c == '5' || c == '6'|| c == '7'|| c=='8' || c=='9'|| c=='0' ||
                 c == ',' || c=='.' || c=='-' || c=='e' || c=='E'))
            {
                return false;
            }

            return true;
        }

        private bool IsNum(string strNum)
        {
            // Null or blank input is not numeric. Otherwise every character must pass the test
            // above, so "-1.5e3" and "1,200" pass and "12a" fails. Only the characters are
            // checked, not how they are arranged.
            if(strNum == null || strNum.Trim() == "")
            {
                return false;
            }
            char[] chars = strNum.ToCharArray();
            foreach(char c in chars)
            {
                if(!IsNum(c))
                {
                    return false;
                }
            }
            return true;
        }

        private void ResetRadioBtns(string parentName, string dlgName)
        {
            // Clears, in both the live dialog and its snapshot, every radio button whose trimmed
            // Parent equals the given one. Nothing happens if either copy is missing.
            CfgWindow cWindow = cfgWindows[dlgName] as CfgWindow;
			CfgWindow prevWindow = prevCfgWindows[dlgName] as CfgWindow;
            if(cWindow != null && prevWindow != null)
            {
                Common.UIControls.Control ctrl;
                foreach(object controlObj in cWindow.Controls.Values)
                {
                    ctrl = (Common.UIControls.Control)controlObj;
                    if(ctrl is Common.UIControls.RadioButton && ctrl.Parent.Trim() == parentName.Trim())
                    { 
                        ((Common.UIControls.RadioButton)ctrl).Value = false;
                    }
                }
				foreach(object controlObj in prevWindow.Controls.Values)
                {
                    ctrl = (Common.UIControls.Control)controlObj;
                    if(ctrl is Common.UIControls.RadioButton && ctrl.Parent.Trim() == parentName.Trim())
                    { 
                        ((Common.UIControls.RadioButton)ctrl).Value = false;
                    }
                }
            }
        }
		/// <summary>
		/// Puts variable into ZENNEDEX module
		/// </summary>
        public iDAvE.Validation PutVar(string varname, object val)
        {
            iDAvE.Validation validation = new iDAvE.Validation();

            try
            {
                // The name must be Module.Var with exactly one dot; anything else is reported and
                // null is returned.
                string[] arr  = varname.Split('.');

                if(arr.Length == 2)
                {
                    string moduleName = arr[0];
                    string varName    = arr[1];

                    // An unknown module or variable returns null rather than a Validation, so
                    // callers must check for null as well as the code.
                    if(!dataList.Contains(moduleName))
                    {
                        WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "PutVar", "Module Name not found" + varname, Severity.Debug);
                        return null;
                    }

                    ProjModule projMod = (ProjModule)dataList[moduleName];
                    if(!projMod.ProjVarList.Contains(varName))
                    {
                        WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "PutVar", "Variable Name not found" + varname, Severity.Debug);
                        return null;
                    }

                    ((ProjVar)((ProjModule)dataList[moduleName]).ProjVarList[varName]).SetVal(varname, val.ToString());
                    ((CfgWindow)cfgWindows[moduleName]).PutVar(varName);
                }
                else
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "PutVar", "Invalid variable name " + varname, Severity.Error);
                    return null;
                }

                // Links are looked up by the full dotted name, and each target receives the same
                // value through a recursive call. The results of those calls are not checked.
                if(vMap.Contains(varname))
                {
                    VarMap varMap = (VarMap)vMap[varname];
                    
                    foreach(ModuleVarMap modMap in varMap.dvarList)
                    {
                        PutVar(modMap.moduleName + "." + modMap.varName, val);
                    }
                }

                validation.code = iDAvE.Validation.ValidationCode.OK;
                validation.message = "";
            }
            catch(Exception ex)
            {
                validation.code = iDAvE.Validation.ValidationCode.Fatal;
                validation.message = ex.Message;
                WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "PutVar", "Error in PutVar for the variable " + varname, Severity.Debug);
            }

            return validation;
        }

        public void RegVarChangedHdlr(string varname, iDAvE.VarChangedHdlr hdlr)
        {
            // Only the first handler for a name is kept; a second registration is reported at
            // debug severity and ignored.
            if(!glbOutVar.ContainsKey(varname))
            {
                glbOutVar.Add(varname, hdlr);
            }
            else
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FENDEBEXZennedexHdlr", "RegVarChangedHdlr", "Error in RegVarChangedHdlr [Duplicate Global Variable name " + varname + "]", Severity.Debug);
            }
        }

        public string ZENNEDEXName
        {
            // The plug-in file name without its extension, set in the constructor.
            get{return product;}
        }

        /// <summary>
        /// Has no effect.
        /// </summary>
        public void SetDebugMode(bool bFlag)
        {
        }

        public iDAvE.ConfigElem GetConfigData(string module)
        {
            // The module argument is not consulted. The result always has one child per module in
            // dataList, under a root named after the product, and each child lists its variables
            // in load order. Module order follows hashtable enumeration, not the data file.
            iDAvE.ConfigElem configElem = new iDAvE.ConfigElem();
            ArrayList elemList = new ArrayList();

            ArrayList varList = null;
            iDAvE.ConfigElem subElems = null;
            iDAvE.ConfigVar configVar = null;

            ProjModule projMod= null;
            SortedList idxList = null;
            foreach(object kbsobj in dataList.Keys)
            {
                projMod = (ProjModule)dataList[kbsobj];

                subElems = new iDAvE.ConfigElem();
                subElems.name = projMod.Name;

                varList = new ArrayList();

                //Order the variables based on column number
                idxList = GetOrderedVarList(projMod);

                // SortedList yields the variables in ascending varOrder; each entry carries the
                // name, current value and flags.
                foreach(ProjVar projVar in idxList.Values)
                {
                    configVar = new iDAvE.ConfigVar();
                    configVar.name       = projVar.Name;
                    configVar.val        = projVar.GetVal();
                    configVar.flags      = projVar.Flag;
                    varList.Add(configVar);
                }
                subElems.vartable = (iDAvE.ConfigVar[])varList.ToArray(typeof(iDAvE.ConfigVar));
                elemList.Add(subElems);
            }
            configElem.name = product;
            configElem.children = (iDAvE.ConfigElem[])elemList.ToArray(typeof(iDAvE.ConfigElem));

            return configElem;
        }

        /// <summary>
        /// Order the variables based on the column number
        /// </summary>
        private SortedList GetOrderedVarList(ProjModule projMod)
        {
            // Keys are each variable's varOrder, and SortedList.Add throws on a repeated key;
            // InitiateProject numbers each module's variables from 0 with no repeats.
            SortedList idxList = new SortedList();
            foreach(ProjVar projVar in projMod.ProjVarList.Values)
            {
                idxList.Add(projVar.varOrder, projVar);
            }

            return idxList;
        }

		public string ZENNEDEXProjectName 
		{
            // Name of the current project file without its extension.
            get{return Path.GetFileNameWithoutExtension(projFile);}
		}

		public string ZENNEDEXProjectPath 
		{
			get{return projFile;}
		}

        public bool SaveAs(string projpath, string projname)
        {
            // Writes to the combined path exactly, with no extension added. projFile is unchanged,
            // so later Save calls and the project name still refer to the earlier file.
            return Save(Path.Combine(projpath, projname));
        }
        
        public bool Save()
        {
            return Save(projFile);
        }
        /// <summary>
        /// Save the user variables
        /// </summary>
        private bool Save(string fileName)
        {
            XmlTextWriter writer = null;
            try
            {
                // Creates or overwrites the file; a null encoding gives UTF-8 output.
                writer	= new XmlTextWriter(fileName, null);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();
                writer.WriteStartElement("ProjectData");
                writer.WriteAttributeString("Version", Version);

                writer.WriteStartElement("Modules");

                ProjModule projMod;
                ProjVar projVar;
                string val;
                // The layout is ProjectData/Modules/Module/Vars/Var with Name and Value
                // attributes, which LoadVars reads back.
                foreach(string zennedexName in dataList.Keys)
                {
                    projMod = (ProjModule)dataList[zennedexName];
                    if(projMod != null)
                    {
                        writer.WriteStartElement("Module");
                        writer.WriteAttributeString("Name", projMod.Name);

                        writer.WriteStartElement("Vars");
                        foreach(string varName in projMod.ProjVarList.Keys)
                        {
                            projVar = (ProjVar)projMod.ProjVarList[varName];
                            writer.WriteStartElement("Var");
                            writer.WriteAttributeString("Name", projVar.Name);
                            
                            // Float and double use the invariant culture, so the text does not
                            // depend on the saving machine's locale. Int, long and bool use
                            // default formatting, with bool written as True or False. A variable
                            // of any other type is saved with an empty value.
                            val = "";
                            if(projVar is VarInt)
                            {
                                val = ((VarInt)projVar).val.ToString();
                            }
                            else if(projVar is VarFloat)
                            {
                                val = ((VarFloat)projVar).val.ToString(CultureInfo.InvariantCulture);
                            }
                            else if(projVar is VarDouble)
                            {
                                val = ((VarDouble)projVar).val.ToString(CultureInfo.InvariantCulture);
                            }
                            else if(projVar is VarLong)
                            {
                                val = ((VarLong)projVar).val.ToString();
                            }
                            else if(projVar is VarString)
                            {
                                val = ((VarString)projVar).val;
                            }
                            else if(projVar is VarBool)
                            {
                                val = ((VarBool)projVar).val.ToString();
                            }

                            writer.WriteAttributeString(CtrlValue, val);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();

                // Tables are written inside ProjectData, after Modules.
                SaveTable(writer);
                
                writer.WriteEndElement();
                writer.Close();

                return true;
            }
            catch(Exception ex)
            {
                // The error is shown and false returned; finally still closes the writer, so a
                // partly written file can remain.
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Save failed", ex.Message, Severity.Error);

                Console.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                if(writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Save master table into xml
        /// </summary>
        private void SaveMasterTable()
        {
            XmlTextWriter writer = null;
            try
            {
                // Writes only the tables, under a ProjectData root, to Tables.xml beside the
                // plug-in and overwrites it. The three row-editing methods call this after every
                // change.
                writer	= new XmlTextWriter(Path.Combine(Path.GetDirectoryName(zennedexPath), "Tables.xml"), null);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartElement("ProjectData");

                SaveTable(writer);
                
                writer.WriteEndElement();
            }
            catch(Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "Save Master Table failed ", ex.Message, Severity.Error);                
            }
            finally
            {
                if(writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Save user table
        /// </summary>
        private void SaveTable(XmlWriter writer)
        {
            // Each table becomes Table/Rows/Row with one ColVal per column, the same nesting
            // LoadTables reads.
            writer.WriteStartElement("Tables");
            writer.WriteAttributeString("Version", Version);


            int index;
            ArrayList rowList;
            foreach(string tableKey in tables.Keys)
            {
                writer.WriteStartElement("Table");
                writer.WriteAttributeString("Name", tableKey);
                writer.WriteStartElement("Rows");
                rowList = (ArrayList)tables[tableKey];

                index = 0;
                foreach(string[] rowList2 in rowList)
                {
                    index = 0;
                    writer.WriteStartElement("Row");
                    foreach(string rowVal in rowList2)
                    {
                        // Only the first column decides the row's default attribute. Example: if
                        // the table's default names include M1, row {"M1","5"} is written as Row
                        // default="true" with ColVal M1 and ColVal 5. A row with no columns gets
                        // no default attribute.
                        if(index == 0)
                        {
                            if(IsDefaultMotor(tableKey, rowVal))
                            {
                                writer.WriteAttributeString("default", "true");
                            }
                            else
                            {
                                writer.WriteAttributeString("default", "false");
                            }
                        }
                        index++;

                        writer.WriteStartElement("ColVal");
                        writer.WriteString(rowVal);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        private bool IsDefaultMotor(string tableName, string rowName)
        {
            // Compares the trimmed row key with each trimmed name in DataTable.DefaultRows for
            // that table. DefaultRows must hold an entry for every table being saved, because a
            // null entry makes the loop throw.
            string[] arr = (string[])dataTable.DefaultRows[tableName];
            foreach(string arrVal in arr)
            {
                if(arrVal.Trim() == rowName.Trim())
                {
                    return true;
                }
            }

            return false;
        }

		public iDAvE.Module[] GetModules()
		{
            // Reads the plug-in's Modules property; the cast throws unless it holds an
            // iDAvE.Module[].
            iDAvE.Module[] modules = (iDAvE.Module[])assemblyType.InvokeMember("Modules",
                  BindingFlags.GetProperty,
                  null,
                  objectHandle,
                  null);

            return modules;
		}

        public bool Close(bool bSaveProject)
        {
            // Saves nothing and reports success, whatever bSaveProject is.
            return true;
        }

		public object GetVar(string varname)
		{
            object val = null;

            {
                // A name without exactly one dot returns null, but an unknown module or variable
                // throws instead.
                string[] arr  = varname.Split('.');
                string moduleName;
                string varName;

                if(arr.Length == 2)
                {
                    moduleName = arr[0];
                    varName    = arr[1];

                    val = ((ProjVar)((ProjModule)dataList[moduleName]).ProjVarList[varName]).GetVal();
                }
            }
            return val;
		}

		public string GetZENNEDEXVersion()
		{
			return Version;
		}

		public bool Rename(string projname)
		{
            // Performs no renaming and reports success.
            return true;
		}

		public string GetStatus()
		{
			return "";
		}

		public bool Update(string ZENNEDEXPath)
		{
			// Performs no update and reports success.
			return true;
		}

		public string GetDialogDef_(string dlgname)
		{
            StreamReader reader = null;
			try
			{
				// Sends the same refresh as GetDialogDef with no page, then returns the dialog's
				// .xnui file text exactly as stored on disk, without current control values. Any
				// error gives an empty string.
				SendEvent(dlgname, "", "GetDialogDef", null);

                reader = new StreamReader(Path.Combine(Path.Combine(Path.GetDirectoryName(zennedexPath), "UI"), dlgname + UIFileExtn));

				String uidef = reader.ReadToEnd();
                return uidef;
			}
			catch(Exception ex)
			{
                Console.WriteLine("GetDialogDef: " + dlgname + "  :  " + ex.Message);
                return "";
            }
            finally
            {
                if(reader != null)
                {
                    reader.Close();
                }
            }
        }

        private bool CheckUpdated(string cur, string prev)
        {
            // Differing lengths count as a change before any trimming, so "a " against "a" is a
            // change even though the trimmed texts match. Strings of equal length are compared
            // trimmed.
            if(cur.Length != prev.Length)
                return true;
            return (cur.Trim() != prev.Trim()) ? true : false;
        }

        private bool CheckUpdated(int cur, int prev)
        {
            return (cur != prev) ? true : false;
        }

		/// <summary>
		/// Get dialog state for particular control(ex. positions, validations etc)
		/// </summary>
        private bool CheckUpdated(Common.UIControls.Control cControl, Common.UIControls.Control pControl,
                                    XmlTextWriter writer)
        {
            // Each flag compares one property of the live control with its snapshot. Text and
            // ToolTip are compared trimmed, so neither may be null.
            bool currEnabled = (cControl.Enabled != pControl.Enabled);
            bool currHeight  = (cControl.Height != pControl.Height);
            bool currLeft    = (cControl.Left != pControl.Left);

            bool currTabIndex= (cControl.TabIndex != pControl.TabIndex);
            bool currText    = (cControl.Text.Trim() != pControl.Text.Trim());
            bool currToolTip = (cControl.ToolTip.Trim() != pControl.ToolTip.Trim());

            bool currTop     = (cControl.Top != pControl.Top);
            bool currVisible = (cControl.Visible != pControl.Visible);
            bool currWidth   = (cControl.Width != pControl.Width);

            bool comboItemChanged = false;
            bool comboIndexChanged = false;
            bool comboChanged = false;

            if(cControl is Common.UIControls.ComboBox)
            {
                comboIndexChanged= (((Common.UIControls.ComboBox)cControl).SelectedIndex != ((Common.UIControls.ComboBox)pControl).SelectedIndex);
                comboChanged     = (((Common.UIControls.ComboBox)cControl).Value.Trim() != ((Common.UIControls.ComboBox)pControl).Value.Trim());
                ArrayList items1    = ((Common.UIControls.ComboBox)cControl).Items;
                ArrayList items2    = ((Common.UIControls.ComboBox)pControl).Items;

                // Items differ when the counts differ or when any pair, compared in order, differs
                // after trimming.
                comboItemChanged = (items1.Count != items2.Count);
        
                if(!comboItemChanged)
                {
                    int i=0;
                    string item1;
                    foreach(object item1Obj in items1)
                    {
                        item1 = (string)item1Obj;
                        if(item1.Trim() != ((string)items2[i++]).Trim())
                        {
                            comboItemChanged = true;
                            break;
                        }
                    }
                }
            }

            bool checkBoxChanged = false;
            if(cControl is Common.UIControls.CheckBox)
            {
                checkBoxChanged= (((Common.UIControls.CheckBox)cControl).Value != ((Common.UIControls.CheckBox)pControl).Value);
            }

            bool radioBtnChanged = false;
            if(cControl is Common.UIControls.RadioButton)
            {
                radioBtnChanged = (((Common.UIControls.RadioButton)cControl).Value != ((Common.UIControls.RadioButton)pControl).Value);
            }

            bool pictureChged = false;
			bool pictColorChanged=false;
			bool pictBackColorChanged=false;
            if(cControl is Common.UIControls.Picture )
            {
                pictureChged = (((Common.UIControls.Picture)cControl).Image != ((Common.UIControls.Picture)pControl).Image);
				pictColorChanged= (((Common.UIControls.Picture)cControl).Color!= ((Common.UIControls.Picture)pControl).Color);
				pictBackColorChanged = (((Common.UIControls.Picture)cControl).BackColor != ((Common.UIControls.Picture)pControl).BackColor);
            }

            // Only a control with at least one change is written, as a Control element with its
            // Name and just the changed attributes. Each written value is copied into the
            // snapshot, so the next call reports it only if it changes again.
            if(currEnabled || currHeight || currLeft || currTabIndex ||
                currText || currToolTip || currTop || currVisible || 
                currWidth || checkBoxChanged || comboItemChanged || radioBtnChanged ||
                comboIndexChanged || comboChanged || pictureChged || pictColorChanged ||
				pictBackColorChanged)
            {
                writer.WriteStartElement("Control");
                writer.WriteAttributeString(name, cControl.Name);

                if(currEnabled == true)
                {
                    writer.WriteAttributeString(CtrlEnabled,
                                                cControl.Enabled.ToString());
                    pControl.Enabled = cControl.Enabled;
                }
                
                if(currHeight == true)
                {
                    writer.WriteAttributeString(height, 
                                                cControl.Height.ToString());
                    pControl.Height = cControl.Height;
                }
                
                if(currLeft == true)
                {
                    writer.WriteAttributeString(left, 
                                                cControl.Left.ToString());
                    pControl.Left = cControl.Left;
                }
                
                if(currTabIndex == true)
                {
                    writer.WriteAttributeString(tabIndex, 
                                                cControl.TabIndex.ToString());
                    pControl.TabIndex = cControl.TabIndex;
                }
                
                if(currText == true)
                {
                    // Text is written trimmed, but the snapshot gets the untrimmed text, so the
                    // next comparison still matches.
                    writer.WriteAttributeString(text, cControl.Text.Trim());
                    pControl.Text = cControl.Text;
                }
                
                if(currToolTip == true)
                {
                    writer.WriteAttributeString(CtrlToolTip, cControl.ToolTip.Trim());
                    pControl.ToolTip = cControl.ToolTip;
                }
                
                if(currTop == true)
                {
                    writer.WriteAttributeString(top, cControl.Top.ToString());
                    pControl.Top = cControl.Top;
                }

                if(currVisible == true)
                {
                    writer.WriteAttributeString(CtrlVisible, cControl.Visible.ToString());
                    pControl.Visible = cControl.Visible;
                }

                if(currWidth == true)
                {
                    writer.WriteAttributeString(width, 
                        cControl.Width.ToString());
                    pControl.Width = cControl.Width;
                }

                if(cControl is Common.UIControls.CheckBox)
                {
                    if(checkBoxChanged == true)
                    {
                        writer.WriteAttributeString(CtrlValue,
                                        ((Common.UIControls.CheckBox)cControl).Value.ToString());
                        ((Common.UIControls.CheckBox)pControl).Value = ((Common.UIControls.CheckBox)cControl).Value;
                    }
                }

                if(cControl is Common.UIControls.RadioButton)
                {
                    if(radioBtnChanged == true)
                    {
                        writer.WriteAttributeString(CtrlValue,
                                        ((Common.UIControls.RadioButton)cControl).Value.ToString());
                        ((Common.UIControls.RadioButton)pControl).Value = ((Common.UIControls.RadioButton)cControl).Value;
                    }
                }

                if(cControl is Common.UIControls.ComboBox)
                {
                    if(comboIndexChanged == true)
                    {
                        writer.WriteAttributeString(CtrlSelectedIndex,
                                        ((Common.UIControls.ComboBox)cControl).SelectedIndex.ToString());
                        ((Common.UIControls.ComboBox)pControl).SelectedIndex = ((Common.UIControls.ComboBox)cControl).SelectedIndex;
                    }

                    // A changed combo Value is written and copied only while the combo is visible.
                    // For a hidden combo the Control element is still written, with only its Name
                    // if nothing else changed, and the Value is reported once the combo is
                    // visible.
                    if(comboChanged == true && ((Common.UIControls.ComboBox)cControl).Visible)
                    {
                        writer.WriteAttributeString(CtrlValue,
                                        ((Common.UIControls.ComboBox)cControl).Value.Trim());
                        ((Common.UIControls.ComboBox)pControl).Value = ((Common.UIControls.ComboBox)cControl).Value.Trim();
                    }

                    // The Options child comes after every attribute because an XmlWriter cannot
                    // add attributes once child content has started. The snapshot item list is
                    // rebuilt to match.
                    if(comboItemChanged == true)
                    {
                        writer.WriteStartElement("Options");
                        ArrayList items2 = ((Common.UIControls.ComboBox)pControl).Items;
                        items2.Clear();
                        foreach(object item1Obj in ((Common.UIControls.ComboBox)cControl).Items)
                        {
                            string item1 = (string)item1Obj;
                            writer.WriteStartElement(CtrlOption);
                            writer.WriteAttributeString(CtrlValue, item1);
                            items2.Add(item1);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }

                if(cControl is Common.UIControls.Picture)
                {
                    if(pictureChged == true)
                    {
                        writer.WriteAttributeString(CtrlImage,
                                        ((Common.UIControls.Picture)cControl).Image);
                        ((Common.UIControls.Picture)pControl).Image = ((Common.UIControls.Picture)cControl).Image;
                    }
                    if(pictColorChanged == true)
                    {
                        writer.WriteAttributeString(CtrlColor,
                                        ((Common.UIControls.Picture)cControl).Color);
                        ((Common.UIControls.Picture)pControl).Color = ((Common.UIControls.Picture)cControl).Color;
                    }
                    if(pictBackColorChanged == true)
                    {
                        writer.WriteAttributeString(CtrlBackColor,
                                        ((Common.UIControls.Picture)cControl).BackColor);
                        ((Common.UIControls.Picture)pControl).BackColor = ((Common.UIControls.Picture)cControl).BackColor;
                    }
                }

                writer.WriteEndElement();
            }

            // Always true; GetDialogState ignores the result.
            return true;
        }

		public string GetDialogDef(string dlgname)
		{
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                
                // Pages are keyed by TabOrder as text, with "1" as the first page. When pages
                // exist the first one becomes active; otherwise the active page is cleared.
                Hashtable tabList = GetOrderedTabList(dlgname);
                if(tabList.Count > 0)
                {
                    SendEvent(dlgname, 
                        ((Common.UIControls.TabPage)tabList["1"]).Name, 
                        "GetDialogDef", null);
                }
                else
                {
                    SendEvent(dlgname, "", "GetDialogDef", null);
                }

                // Called for its effect: it copies every pending difference into the snapshot, so
                // the next GetDialogState after this full definition reports only later changes.
                // Its XML is discarded.
                GetDialogState(dlgname);
                CfgWindow cWindow = (CfgWindow)cfgWindows[dlgname];

                if(cWindow != null)
                {
                    StringWriter strWriter = new StringWriter(strBuilder);
                    XmlTextWriter writer =  new XmlTextWriter(strWriter);

                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(ControlForm);

                    writer.WriteAttributeString(name, cWindow.Name);
                    writer.WriteAttributeString(text, cWindow.Text);
                    writer.WriteAttributeString(top, cWindow.Top.ToString());
                    writer.WriteAttributeString(left, cWindow.Left.ToString());
                    writer.WriteAttributeString(height, cWindow.Height.ToString());
                    writer.WriteAttributeString(width, cWindow.Width.ToString());
                    // Visible is always written as True, whatever the form's own setting.
                    writer.WriteAttributeString(CtrlVisible, true.ToString());

                    string controlType = "";

                    int ctr;
                    // Pages are written first, in TabOrder 1 to Count. This depends on TabOrder
                    // values running consecutively from 1, as CreateDialogs assigns them.
                    for(ctr = 1; ctr <= tabList.Count; ctr++)
                    {
                        Common.UIControls.TabPage tabPage = (Common.UIControls.TabPage)tabList[ctr.ToString()];
                        writer.WriteStartElement(ControlPage);
                        SetAttributes(writer, tabPage);
                        writer.WriteEndElement();
                    }

                    Common.UIControls.Control ctrl;
                    ArrayList items;

                    foreach(string controlKey in cWindow.Controls.Keys)
                    {
                        ctrl = (Common.UIControls.Control)cWindow.Controls[controlKey];
                        // The element is chosen by the control's ToString() text. A control whose
                        // text matches no case, including a TabPage already written above, is
                        // skipped.
                        controlType = ctrl.ToString();
                        switch(controlType)
                        {
                            case ControlTextBox:

                                writer.WriteStartElement(ControlTextBox);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

                            case ControlCmdButton:
                                writer.WriteStartElement(ControlCmdButton);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

                            case ControlLabel:
                                writer.WriteStartElement(ControlLabel);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;
								
							case ControlOptionButton:
                                writer.WriteStartElement(ControlOptionButton);
                                SetAttributes(writer, ctrl);

                                writer.WriteAttributeString(CtrlValue, ((Common.UIControls.RadioButton)ctrl).Value.ToString());
                                writer.WriteEndElement();
                                break;
                            
                            case ControlGroup:
                                writer.WriteStartElement(ControlGroup);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

							case ControlComboBox:
                                writer.WriteStartElement(ControlComboBox);
                                SetAttributes(writer, ctrl);
                                writer.WriteAttributeString(CtrlValue, 
                                                            ((Common.UIControls.ComboBox)ctrl).Value);

                                writer.WriteStartElement("Options");
								items = ((Common.UIControls.ComboBox)ctrl).Items;
								foreach(string option in items)
								{
                                    writer.WriteStartElement(CtrlOption);
                                    writer.WriteAttributeString(CtrlValue, option);
									writer.WriteEndElement();
								}
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                break;

                            case ControlCheckBox:
                                writer.WriteStartElement(ControlCheckBox);
                                SetAttributes(writer, ctrl);
                                writer.WriteAttributeString(CtrlValue, 
                                                            ((Common.UIControls.CheckBox)ctrl).Value.ToString());
                                writer.WriteEndElement();
                                break;

                            case ControlListBox:
                                writer.WriteStartElement(ControlListBox);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

                            case ControlTab:
                                writer.WriteStartElement(ControlTab);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

                            case ControlHotSpt:
                                writer.WriteStartElement(ControlHotSpt);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;

                            case ControlDataGrid:
                                writer.WriteStartElement(ControlDataGrid);
                                SetAttributes(writer, ctrl);
                                writer.WriteEndElement();
                                break;
								
							case ControlPicture:
                                writer.WriteStartElement(ControlPicture);
                                SetAttributes(writer, ctrl);
                                writer.WriteAttributeString(CtrlImage,
                                                            ((Common.UIControls.Picture)ctrl).Image);
                                writer.WriteAttributeString(CtrlColor,
                                                            ((Common.UIControls.Picture)ctrl).Color);

                                writer.WriteAttributeString(CtrlBackColor,
                                                            ((Common.UIControls.Picture)ctrl).BackColor);

                                writer.WriteEndElement();
                                break;
                        }
                    }
                    writer.WriteEndElement();
                }
                return strBuilder.ToString();
            }
            catch(Exception ex)
            {
                // Any exception gives null.
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Order the tab according to the tab index
        /// </summary>
        private Hashtable GetOrderedTabList(string dlgname)
        {
            Hashtable tabList = new Hashtable();
            CfgWindow cWindow = (CfgWindow)cfgWindows[dlgname];

            foreach(Common.UIControls.Control ctrl in cWindow.Controls.Values)
            {
                if(ctrl is Common.UIControls.TabPage)
                {
                    // Two pages with the same TabOrder would make Add throw; CreateDialogs gives
                    // each page its own number.
                    tabList.Add(((Common.UIControls.TabPage)ctrl).TabOrder.ToString(), ctrl);
                }
            }

            return tabList;
        }

        private void SetAttributes(XmlTextWriter writer,
            Common.UIControls.Control ctrl)
        {
            // Writes the full common attribute set under the same names EqCommProperties reads
            // from .xnui files.
            writer.WriteAttributeString(name, ctrl.Name);
            writer.WriteAttributeString(text, ctrl.Text);
            writer.WriteAttributeString(CtrlEnabled, ctrl.Enabled.ToString());
            writer.WriteAttributeString(CtrlVisible, ctrl.Visible.ToString());
            writer.WriteAttributeString(left, ctrl.Left.ToString());
            writer.WriteAttributeString(top, ctrl.Top.ToString());
            writer.WriteAttributeString(height, ctrl.Height.ToString());
            writer.WriteAttributeString(width, ctrl.Width.ToString());
            writer.WriteAttributeString(tabIndex, ctrl.TabIndex.ToString());
            writer.WriteAttributeString(parent, ctrl.Parent);
            writer.WriteAttributeString(CtrlToolTip, ctrl.ToolTip);
            writer.WriteAttributeString(CtrlCommandStr, ctrl.Command);
        }

        public string GetDialogState(string dlgname)
        {
            try
            {
                CfgWindow cWindow = (CfgWindow)cfgWindows[dlgname];
                CfgWindow prvWindow = (CfgWindow)prevCfgWindows[dlgname];
                // Reading state reopens a dialog marked closed, so SendEvent refreshes it again.
                cWindow.Closed = false;

                StringBuilder strBuilder = new StringBuilder();
                StringWriter strWriter = new StringWriter(strBuilder);
                XmlTextWriter writer =  new XmlTextWriter(strWriter);

                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(ControlForm);

                writer.WriteAttributeString(name, cWindow.Name);

                // Form-level Text, Left, Height and Width are written when they differ from the
                // snapshot but are not copied into it, so a changed form attribute appears in
                // every later state. Top is not compared.
                if(CheckUpdated(cWindow.Text, prvWindow.Text))
                    writer.WriteAttributeString(text, cWindow.Text);
                if(CheckUpdated(cWindow.Left, prvWindow.Left))
                    writer.WriteAttributeString(left, cWindow.Left.ToString());
                if(CheckUpdated(cWindow.Height, prvWindow.Height))
                    writer.WriteAttributeString(height, cWindow.Height.ToString());
                if(CheckUpdated(cWindow.Width, prvWindow.Width))
                    writer.WriteAttributeString(width, cWindow.Width.ToString());

                string strCtrl="";
                try
                {
                    // Each live control is compared with the snapshot control under the same key.
                    // A failure stops the remaining comparisons and is shown, and the partial XML
                    // is still closed and returned.
                    foreach(string controlKey in cWindow.Controls.Keys)
                    {
                        strCtrl = controlKey;
                        CheckUpdated((Common.UIControls.Control)cWindow.Controls[controlKey],
                            (Common.UIControls.Control)prvWindow.Controls[controlKey],
                            writer);
                    }
                }
                catch(Exception ex)
                {
                    WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "GetDialogState Failed: " + dlgname, ex.Message, Severity.Error);
                }

                writer.WriteEndElement();

                Console.Write(strBuilder.ToString());
                return strBuilder.ToString();
            }
            catch(Exception ex)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("FendeBexZENNEDEXProject", "GetDialogState failed " + dlgname, ex.Message, Severity.Error);
                return "";
            }
        }

        public string GetMenuDef(string dlgname, string menuname)
        {
            return "";
        }

        // Return a value indicating whether the zennedex has any registered internal generator
        public bool IsInternalGenPresent()
        {
           return false;
        }

       // Return value of the internal generator and respective messages
        public iDAvE.GenRetValue Generate(string outpath)
        {
            return null;
        }

		public string[] GetRangeList(string dlgname, string rangename)
		{
            // Returns a one-element array whose only entry is null, for any input.
            return new string[1];
		}

        private void cWindow_VarChangedEvt(string moduleName, string variableName, object val)
        {
            // Raised by the live dialogs when a module changes a variable. val must be non-null,
            // because this trace line calls ToString on it.
            Trace.WriteLine("Name : " + val.ToString());
            // A handler registered for Module.Var is called with this project as the sender.
            if(glbOutVar.Contains(moduleName + "." + variableName))
            {
                iDAvE.VarChangedHdlr hdlr = (iDAvE.VarChangedHdlr)glbOutVar[moduleName + "." + variableName];
                hdlr(this, moduleName + "." + variableName, val);
            }
            // A change the module made itself reaches its linked variables as PutVar's does.
            if(vMap.Contains(moduleName + "." + variableName))
            {
                foreach(ModuleVarMap modMap in ((VarMap)vMap[moduleName + "." + variableName]).dvarList)
                {
                    PutVar(modMap.moduleName + "." + modMap.varName, val);
                }
            }
        }

        public bool UpdateDBRow(string tableName, string keyName, object val)
        {
            // Rows are found by their trimmed first column; a missing key throws a DbException
            // with NoRow.
            int rowIdx = FindRecord(keyName, tableName);
            if(rowIdx == -1)
            {
                throw new iDAvE.DbException(iDAvE.DbValidation.NoRow, keyName + 
                    " Record not found in the database, cannot update");
            }


            ArrayList data = (ArrayList)tables[tableName];
            string[] arrMat = (string[])data[rowIdx];
            string[] arr    = (string[])val;

            // val must be a string[], and its entries overwrite the row's first columns in place
            // while later columns keep their values. Example: row {"M1","5","7"} with val
            // {"M1","6"} becomes {"M1","6","7"}. val must not be longer than the row.
            for(int i=0; i < arr.Length; i++)
            {
               arrMat[i] = arr[i];
            }

            // The whole table store is written to Tables.xml at once.
            SaveMasterTable();

            return true;
        }

        public bool SetColumn(string tableName, int columnNumber, string keyName, object val)
        {
            // Not supported here; always false.
            return false;
        }

        public bool InsertDBRow(string tableName, string keyName, object val, bool overWrite)
        {
            // An existing key throws with the NoRow code, whatever overWrite is.
            if(FindRecord(keyName, tableName) != -1)
            {
                throw new iDAvE.DbException(iDAvE.DbValidation.NoRow, keyName + 
                    " Data already exists in the database, cannot Update");
            }
            ArrayList data = (ArrayList)tables[tableName];
            // val is appended as given. It must be a string[] for FindRecord, SaveTable and
            // GetDBRows to read it, and its first column is not checked against keyName.
            data.Add(val);

            SaveMasterTable();
            return true;
        }

        private int FindRecord(string keyName, string tableName)
        {
            // Returns the index of the first row whose trimmed first column equals the trimmed
            // key, or -1. Example: key " M1" matches a row starting with "M1".
            ArrayList table = (ArrayList)tables[tableName];

            int rowIdx = 0;
            foreach(string[] row in table)
            {
                if(row[0].Trim() == keyName.Trim())
                {
                    return rowIdx;
                }
                rowIdx++;
            }

            return -1;
        }

        public bool ImportFromDB(string srcTableName, string destTableName)
        {
            // Not supported here; always false.
            return false;
        }

        public bool DeleteDBRow(string tableName, string keyName)
        {
            // Uses the same key match as UpdateDBRow; a missing key throws, and otherwise the row
            // is removed and Tables.xml rewritten.
            int rowIdx = FindRecord(keyName, tableName);
            if(rowIdx == -1)
            {
                throw new iDAvE.DbException(iDAvE.DbValidation.NoRow, keyName + 
                    " Record not found in the database, cannot Delete");
            }

            ArrayList data = (ArrayList)tables[tableName];
            data.RemoveAt(rowIdx);

            SaveMasterTable();
            return true;
        }

        /// <summary>
        /// Base selection is not supported; the call returns false and BaseName returns null.
        /// </summary>
        public bool SelectBase(string baseName){return false;}
        public string BaseName{get{return null;}}
        public bool SetDBColumn(string tableName, int columnNumber, string keyName, object val){return false;}

        public bool CloseBase()
        {
            // A new delegate for the same method and target equals the one added in CreateDialogs,
            // so -= removes it. After this, module changes no longer reach registered handlers or
            // links.
            foreach(CfgWindow cWindow in cfgWindows.Values)
            {
                cWindow.VarChangedEvt -= new VarChanged(cWindow_VarChangedEvt);
            }
            return true;
        }   
        public string[,] GetDBRows(string tableName)
        {
            ArrayList data   = (ArrayList)tables[tableName];
            // The column count comes from the first row, so the result is rectangular at that
            // width and shorter rows leave null cells. An empty table gives a 0 by 0 array.
            int       rowCtr = GetColLength(tableName);
            string[,] retDoub  = new string[data.Count, rowCtr];
            int rowPtr = 0;
            int colPtr = 0;
            foreach(string[] module in data)
            {
                foreach(string data2 in module)
                {
                    retDoub[rowPtr, colPtr++] = data2;
                }
                rowPtr++;
                colPtr=0;
            }

            return retDoub;
        }

        public String[] GetDefaultRowNames(string tableName)
        {
            // An unknown table throws a DbException with NoTable.
            if(!dataTable.DefaultRows.Contains(tableName))
            {
                throw new iDAvE.DbException(iDAvE.DbValidation.NoTable, "Table not found: " + tableName);
            }
               
            // DataTable keeps each table's default row names as a string[].
            return (string[])dataTable.DefaultRows[tableName];
        }

        private int GetColLength(string tableName)
        {
            ArrayList data = (ArrayList)tables[tableName];
            // Returns the width of the first row, or 0 for a missing or empty table.
            if(data != null && data.Count > 0)
            {
                string[] row2 = (string[])data[0];
                return row2.Length;
            }
            return 0;
        }

        public object GetDBColumn(string tableName, string keyName, long columnNumber)
        {
            // Always null.
            return null;
        }
    }
}
