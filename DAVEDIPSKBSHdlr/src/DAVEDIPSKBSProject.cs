/*
 * Adapts a COM engine object (DAvEInterOp) to the IKBSProject interface. It turns the engine's VBA
 * collections for dialogs, menus, modules and config data into XML strings or interface types, and
 * it forwards variable writes, events, saves and code generation back to the engine. The
 * constructor reads an XML config file beside the ZENNEDEX file into a variable alias map and a
 * list of per-control property overrides, then subscribes to the engine's VarChanged event. Dialog
 * XML comes in two steps: GetDialogDef writes the full definition and caches the engine's
 * collection per dialog, and each later GetDialogState compares the current collection with the
 * cached one, emits only what changed and replaces the cache. Close or Dispose releases the COM
 * object; calls wrapped in try blocks then report failures through the workspace error handler and
 * return null or false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using iDAvE;
using DAvE2DLL;
using System.Runtime.InteropServices;
using VBA;
using System.Text;
using DAvEDriveFxCore;

namespace DAVEDIPSKBSHdlr
{
    /// <summary>
    /// DAVEDIP DPS ZENNEDEX Handler
    /// </summary>
    public class DAVEDIPSKBSProject : IKBSProject, IDisposable
    {

        #region Predefined Constants
        //Module
        public const string ModuleName = "moduleName";
        public const string ModuleID = "moduleId";
        public const string ModuleDesc = "ModuleDescription";
        public const string ModuleDirectory = "ModuleDirectory";
        public const string ParameterValue = "ParameterValue";
        public const string ModuleWithCG = "ModuleWithCG";
        public const string DialogName = "DialogName";

        //Dialog
        public const string ControlForm = "Form";
        public const string ControlPicture = "Picture";
        public const string ControlTextBox = "TextBox";
        public const string ControlLabel = "Label";
        public const string ControlCmdButton = "Button";
        public const string ControlOptionButton = "Optionbutton";
        public const string ControlGroup = "Group";
        public const string ControlComboBox = "Combobox";
        public const string ControlCheckBox = "Check";
        public const string ControlListBox = "ListBox";
        public const string ControlTab = "TabControl";
        public const string ControlPage = "Page";
        public const string ControlHotSpt = "HotSpot";
        public const string ControlIRTAB32 = "IRTAB.IRTAB32";
        public const string ControlInOut = "IRTAB.InOut";
        public const string StartUp = "StartUp";
        public const string ControlDataGrid = "DataGrid";

        /// <summary>
        /// Keys used to read entries from the engine's per-control collections. Several share their
        /// string with the ZENNEDEX property constants below (CtrlTop and top are both "Top",
        /// Ctrlheight and height both "Height"), so either constant reaches the same key.
        /// </summary>
        public const string CtrlImagePath = "ImagePath";
        public const string CtrlName = "name";
        public const string CtrlText = "text";
        public const string CtrlType = "type";
        public const string CtrlEnabled = "Enabled";
        public const string CtrlTop = "Top";
        public const string CtrlLeft = "Left";
        public const string Ctrlheight = "Height";
        public const string CtrlWidth = "Width";
        public const string CtrlParent = "Parent";
        public const string CtrlToolTip = "ToolTip";
        public const string CtrlVisible = "Visible";
        public const string CtrlValue = "Value";
        public const string ctrlBringToFront = "BringToFront";
        public const string CtrlFontBold = "FontBold";
        public const string CtrlList = "ctrlList";
        public const string CtrlTabIndex = "TabIndex";
        public const string CtrlOption = "Option";
        public const string CtrlMultiLine = "Multiline";
        public const string CtrlBorderStyle = "BorderStyle";
        public const string ctrlValueField = "ValueField";
        public const string HotSpotWindow = "HotSpotWindow";
        public const string Nothing = "Nothing";

        //ZENNEDEX Properties
        public const string BackImageName = "BackImage";
        public const string FormCaption = "FormCaption";
        public const string FormName = "FormName";
        public const string name = "Name";
        public const string text = "Text";
        public const string height = "Height";
        public const string width = "Width";
        public const string left = "Left";
        public const string top = "Top";
        public const string parent = "Parent";
        public const string tabIndex = "TabIndex";
        public const string dropDownStyle = "DropDownStyle";
        /// <summary>
        /// Separator inside a control's ctrlList entry. "A~B~~C" splits into four parts, and both
        /// dialog writers drop any part that is blank after trimming.
        /// </summary>
        public const char ListSeperator = '~';

        // Constant Definitions for IRTAB32
        const string Ilevels = "Ilevels";
        const string Groups = "Groups";
        const string IRS = "IRS";
        const string MaxLevel = "MaxLevel";

        const string irgCollection = "irgCollection";
        const string irTabCollection = "irTabCollection";
        /// <summary>
        /// Written as the ValueField and Event attributes on IRTAB32 and InOut elements in
        /// GetDialogDef, so the dialog XML names the property that carries the data and the event
        /// raised when it changes.
        /// </summary>
        const string IRTABPropName = "Data";
        const string IRTAB32Event = "Changed";
        const string InOutPropName = "Data";
        const string InOutEvent = "InOutChanged";

        const string GridArray = "GridArray";
        const string GridArrayCosnt = "GridArrayCosnt";
        const string ListArrayConst = "ListArrayConst";
        /// <summary>
        /// Key in an IRTAB32 control collection. GetDialogState reports that control only when this
        /// entry equals "true", ignoring case.
        /// </summary>
        const string IRTDataChged = "IRTDataChged";

        const string StringTrue = "true";
        const string StringFalse = "false";

        const int WinTopCorrection = 55;
        /// <summary>
        /// GetDialogDef writes this fixed value as the Top of every TabControl element instead of
        /// the engine's own value.
        /// </summary>
        const int TabTopCorrection = 33;
        #endregion

        #region Private Variables
        private DAvEInterOp daveIop = null;
        private string product = null;
        private string daveZennedexPath;
        private string projectPath;	// Project full path.
        //this is used to added the previous data of dialog and then pulling this for callback to get only updated data.
        private Hashtable prevColData = null;
        /// <summary>
        /// Variable name to VarChangedHdlr. RegVarChangedHdlr fills it, and daveIop_VarChanged
        /// reads it when the engine raises VarChanged.
        /// </summary>
        private Hashtable glbOutVar = null;
        /// <summary>
        /// Alias name to VarMap, built by GetVarMap from the config file. PutVar writes an alias to
        /// all DVAR names listed for it in a single engine call.
        /// </summary>
        private Hashtable vMap = null;
        /// <summary>
        /// ControlInfo entries built from the Control elements of the config file, in file order.
        /// OverRideProps scans all of them for each control it is given.
        /// </summary>
        private ArrayList CntlInfoArray = null;

        private const string ContrlElement = "Control";
        private const string AttributeName = "Name";
        private const string AttributeDlgName = "DlgName";
        private const string CfgFileXtns = ".xml";
        public const string ElementVar = "Var";

        #endregion

        #region Constant
        // DAvEInterOp get Variable
        private const string PRODUCTNAME = "Target";
        /// <summary>
        /// Menu name for which GetMenuDef returns null. The requested name is upper-cased before
        /// the comparison, so any letter case matches.
        /// </summary>
        private const string STARTUP_MCU_BITMAP = "STARTUP_MCU_BITMAP";
        #endregion

        /// <summary>
        /// A project of the engine: projPath is its .dav file, kbPath the knowledge base the
        /// handler opened, whose base name is the product and whose folder holds the config file.
        /// </summary>
        public DAVEDIPSKBSProject(DAvEInterOp paraDaveIop, string paraProjectPath, string paraZennedexPath)
        {
            daveIop = paraDaveIop;
            projectPath = paraProjectPath;
            daveZennedexPath = paraZennedexPath;
            // The product is the ZENNEDEX file's base name, so "C:\kb\prod.zennedex" gives "prod".
            // It is reported as ZENNEDEXName and as the root name in GetConfigData.
            product = Path.GetFileNameWithoutExtension(paraZennedexPath);
            prevColData = new Hashtable();
            glbOutVar = new Hashtable();
            vMap = new Hashtable();
            // Both methods read the XML file beside the ZENNEDEX file: GetVarMap collects Var
            // aliases and GetCtrlInfo collects Control overrides. Each catches and reports its own
            // errors, so a broken or missing config file does not stop construction.
            GetVarMap();
            GetCtrlInfo();
            // From here on, each VarChanged event raised by the engine reaches daveIop_VarChanged,
            // which passes it to the handler registered for that variable name.
            daveIop.VarChanged += new __DAvEInterOp_VarChangedEventHandler(daveIop_VarChanged);
        }

        /// <summary>
        /// Base name of the current project path, so "D:\work\demo.dav" gives "demo". It follows
        /// projectPath and therefore changes after SaveAs.
        /// </summary>
        public string ZENNEDEXProjectName
        {
            get
            {
                return Path.GetFileNameWithoutExtension(projectPath);
            }
        }

        public string ZENNEDEXName
        {
            get
            {
                return product;
            }
        }

        /// <summary>
        /// Builds vMap from the XML file that sits next to the ZENNEDEX file and has the same base name.
        /// Each Var element maps the name in its first attribute to the list of first-attribute
        /// values of the DVAR elements nested in it. If the file is missing, the map stays as it
        /// was.
        /// </summary>
        private void GetVarMap()
        {
            try
            {
                string glbName = string.Empty;
                ArrayList dvarArray = null;
                // For a ZENNEDEX path such as "C:\kb\prod.zennedex" this gives "C:\kb\prod.xml".
                string fullConfigPath = Path.GetDirectoryName(daveZennedexPath) + "\\" + Path.GetFileNameWithoutExtension(daveZennedexPath) + CfgFileXtns;
                if (File.Exists(fullConfigPath) == true)
                {
                    XmlTextReader reader = new XmlTextReader(fullConfigPath);
                    // A null resolver stops the reader from resolving external resources, such as
                    // a DTD named in the file.
                    reader.XmlResolver = null;

                    // Walks the file node by node. A Var start tag opens a new list and takes its
                    // first attribute as the alias name, each DVAR node adds its first attribute
                    // to the open list, and the Var end tag stores the alias with its list.
                    while (reader.Read())
                    {
                        if (reader.Name == ElementVar && reader.NodeType != XmlNodeType.EndElement)
                        {
                            dvarArray = new ArrayList();
                            reader.MoveToNextAttribute();
                            glbName = reader.Value;
                        }
                        else if (reader.Name == "DVAR")
                        {
                            reader.MoveToNextAttribute();
                            dvarArray.Add(reader.Value);
                        }
                        else if (reader.Name == ElementVar && reader.NodeType == XmlNodeType.EndElement)
                        {
                            VarMap vmap = new VarMap();
                            vmap.dvarList = dvarArray;
                            vmap.localName = glbName;
                            // Hashtable.Add throws on a repeated alias name. The exception ends
                            // the whole read in the catch below, and the entries added before it
                            // are kept.
                            vMap.Add(glbName, vmap);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetVarMap", "Error in GetVarMap[Details: " + er.Message + "]", Severity.Error);
            }
        }

        public string ZENNEDEXProjectPath
        {
            get
            {
                return projectPath;
            }
        }

        #region IKBSProject Members

        /// <summary>
        /// Returns null for every dialog and range, without querying the engine.
        /// </summary>
        public string[] GetRangeList(string dlgname, string range)
        {
            return null;
        }

        /// <summary>
        /// Closes the project that is currently open.
        /// </summary>
        /// <param name="bSaveProject"></param>
        /// <returns></returns>
        public bool Close(bool bSaveProject)
        {
            // Saves first only when asked, then closes the engine project and releases the COM
            // object. If saving or closing throws, the release is skipped, the error is shown,
            // false is returned and daveIop stays set.
            try
            {
                if (bSaveProject)
                {
                    daveIop.SaveProject();
                }
                daveIop.CloseProject();

                if (daveIop != null && Marshal.IsComObject(daveIop))
                    Marshal.ReleaseComObject(daveIop);

                // With the field cleared, a later Dispose skips a second release, and SendEvent
                // returns null instead of calling the engine.
                daveIop = null;
                return true;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "Close", "Error in Closing project  [Details: " + e.Message + "]", Severity.Error);
                return false;
            }

        }

        public bool Save()
        {
            try
            {
                // Returns the engine's own success flag. An exception is reported and becomes
                // false.
                return daveIop.SaveProject();
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "Save", "Error in Saving project  [Details: " + e.Message + "]", Severity.Error);
                return false;
            }

        }

        public bool SaveAs(string projpath, string projname)
        {
            try
            {
                // The path and name are joined with no separator, so projpath must already end
                // with one. ZENNEDEXProjectPath reports this joined value even if the save fails.
                projectPath = projpath + projname;
                // The path and name are joined the same way here as in projectPath above, so the
                // engine is given the same string that is stored.
                return daveIop.SaveAsProject(projpath + projname);
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "SaveAs", "Error in Saving project  [Details: " + e.Message + "]", Severity.Error);
                return false;
            }

        }

        public bool Update(string ZENNEDEXPath)
        {
            // Reports failure for any path and changes nothing.
            return false;
        }

        /// <summary>
        /// Gets the modules' details in the project. If no modules are defined in the project 
        /// return null.
        /// </summary>
        /// <returns>
        /// If no modules are defined in the project return null.
        /// </returns>
        public iDAvE.Module[] GetModules()
        {
            try
            {
                // The engine returns a one-based VBA collection of per-module collections. The
                // loop reads the modules by position, and the fields within each module by key.
                VBA.Collection colModules = daveIop.GetModules();
                VBA.Collection modinfo;

                iDAvE.Module[] modules = new iDAvE.Module[colModules.Count()];

                object o1 = 1;
                object o = null;
                for (int i = 1; i <= colModules.Count(); i++)
                {
                    iDAvE.Module m = new iDAvE.Module();

                    o1 = i;
                    modinfo = (VBA.Collection)colModules.Item(ref o1);
                    o = ModuleName;
                    // Name and text both come from the moduleName entry, so a module's text always
                    // equals its name.
                    m.name = (string)modinfo.Item(ref o);
                    m.text = (string)modinfo.Item(ref o);
                    o = ModuleDesc;
                    m.description = (string)modinfo.Item(ref o);
                    o = DialogName;
                    // Only one dialog is recorded per module, taken from its DialogName entry.
                    m.dialog = new string[] { (string)modinfo.Item(ref o) };
                    modules[i - 1] = m;
                    m = null;
                    // Each per-module collection is released as soon as its strings are copied
                    // out, and the outer collection is released after the loop. An exception skips
                    // these releases and makes the method return null.
                    if (Marshal.IsComObject(modinfo))
                        Marshal.ReleaseComObject(modinfo);
                    modinfo = null;
                }

                if (Marshal.IsComObject(colModules))
                    Marshal.ReleaseComObject(colModules);
                colModules = null;
                return modules;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetModules", "Error in GetModules  [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// Gets the ZENNEDEX Version of the product
        /// </summary>
        /// <returns>returns the ZENNEDEX Version</returns>
        public string GetZENNEDEXVersion()
        {
            try
            {
                // Passes the engine's version string through unchanged. A failure is reported only
                // as a warning and returns null.
                string sVer = daveIop.GetZENNEDEXVersion();
                return sVer;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetZENNEDEXVerson", "Error in GetZENNEDEXVerson [Details: " + e.Message + "]", Severity.Warning);
                return null;
            }
        }




        /// <summary>
        /// Accepts the string only if every character is a Unicode numeric character. An empty
        /// string passes, because no character fails. GetDialogDef uses this check before it parses
        /// a TextBox height.
        /// </summary>
        private bool ValidateNum(string paraStrNum)
        {
            foreach (char c in paraStrNum)
            {
                if (!Char.IsNumber(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the Dialog Definition of a given module interface.
        /// </summary>
        /// <param name="dlgname">Name of the Dialog of DAvEDRIVE 3.0 tool for which we need the definition</param>
        /// <returns>The definition of the Dialog in xml</returns>
        public string GetDialogDef(string dlgname)
        {
            try
            {
                // The engine's collection holds form entries read by key and control collections
                // read by position.
                VBA.Collection colDlg = daveIop.GetDialogDef(dlgname);
                VBA.Collection ctrl;

                // Only the first definition of a dialog is cached. GetDialogState compares against
                // this snapshot and then replaces it with each newer one, so it needs this call to
                // have run for the dialog first; otherwise its lookup yields null and it returns
                // null from its catch.
                if (!prevColData.ContainsKey(dlgname))
                    prevColData.Add(dlgname, colDlg);

                StringBuilder result = new StringBuilder();

                StringWriter sw = new StringWriter(result);
                XmlTextWriter writer = new XmlTextWriter(sw);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                writer.WriteStartElement(ControlForm);
                object i;

                i = FormName;
                // Keep the Form Name same as that of the Module's dlgname or else
                // the callback things can go kaput.
                writer.WriteAttributeString("Name", (string)colDlg.Item(ref i));
                i = FormCaption;
                writer.WriteAttributeString(text, (string)colDlg.Item(ref i));
                i = CtrlTop;
                int formTop = 0;
                writer.WriteAttributeString(CtrlTop, formTop.ToString());//-- Since the Form sits below the Title Bar, always put this to zero.
                i = CtrlLeft;
                // Left is parsed and written back, so "012" comes out as "12". A non-numeric value
                // throws, and the whole call returns null.
                int formLeft = int.Parse((string)colDlg.Item(ref i));
                writer.WriteAttributeString(CtrlLeft, formLeft.ToString());
                i = Ctrlheight;
                writer.WriteAttributeString(Ctrlheight, (string)colDlg.Item(ref i));
                i = CtrlWidth;
                writer.WriteAttributeString(CtrlWidth, (string)colDlg.Item(ref i));
                // The form is always marked visible. Height and Width are copied as strings,
                // unchanged.
                writer.WriteAttributeString(CtrlVisible, true.ToString());

                string ctrlType = string.Empty;

                // Controls are read by position from 1 to Count minus 6, so a collection with 10
                // items yields controls 1 through 4, and the trailing six positions are not
                // visited.
                for (int j = 1; j <= (colDlg.Count() - 6); j++)
                {
                    i = j;
                    ctrl = (VBA.Collection)colDlg.Item(ref i);
                    object ctype;
                    ctype = CtrlType;
                    ctrlType = (string)ctrl.Item(ref ctype);

                    // Each engine type maps to one XML element. Some types write the shared
                    // attribute set through SetAttributes and others write their own list; types
                    // not listed fall to default and produce no element at all.
                    switch (ctrlType)
                    {
                        case ControlTextBox:
                            writer.WriteStartElement(ControlTextBox);
                            SetAttributes(writer, ctrl, true);
                            // A TextBox taller than 50 gets Multiline="true". A height of "60"
                            // qualifies, "50" does not, and a height with a non-digit, such as
                            // "60px", skips the test.
                            object o = Ctrlheight;
                            if (ValidateNum((string)ctrl.Item(ref o)))
                            {
                                int height1 = int.Parse((string)ctrl.Item(ref o));
                                if (height1 > 50)
                                {
                                    writer.WriteAttributeString(CtrlMultiLine, StringTrue);
                                }
                            }
                            writer.WriteEndElement();
                            break;
                        case ControlCmdButton:
                            writer.WriteStartElement(ControlCmdButton);
                            SetAttributes(writer, ctrl, true);
                            writer.WriteEndElement();
                            break;
                        case ControlPicture:
                            // A Picture writes Image from its ImagePath entry and a fixed TabIndex
                            // of 0. It has no Height, Width, Text or ToolTip attribute.
                            writer.WriteStartElement(ControlPicture);
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = CtrlImagePath;
                            writer.WriteAttributeString("Image", (string)ctrl.Item(ref i));
                            i = left;
                            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                            i = top;
                            writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
                            i = CtrlVisible;
                            writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
                            i = CtrlEnabled;
                            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                            i = tabIndex;
                            writer.WriteAttributeString("TabIndex", "0");
                            i = parent;
                            writer.WriteAttributeString("Parent", (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlLabel:
                            writer.WriteStartElement(ControlLabel);
                            SetAttributes(writer, ctrl, true);
                            // Labels add BorderStyle and FontBold to the shared set.
                            i = CtrlBorderStyle;
                            writer.WriteAttributeString(CtrlBorderStyle, (string)ctrl.Item(ref i));
                            i = CtrlFontBold;
                            writer.WriteAttributeString(CtrlFontBold, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlOptionButton:
                            // Option buttons become RadioButton elements that carry their Value.
                            // Check boxes further down are handled the same way as CheckBox
                            // elements.
                            writer.WriteStartElement("RadioButton");
                            SetAttributes(writer, ctrl, true);
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlGroup:
                            writer.WriteStartElement("GroupBox");
                            SetAttributes(writer, ctrl, true);
                            writer.WriteEndElement();
                            break;
                        case ControlComboBox:
                            // The ComboBox text is written as its Value attribute, and
                            // BringToFront is the literal "Nothing". Its list becomes nested
                            // Option elements: "A~B~~ C" yields options "A", "B" and " C", with
                            // the empty part dropped and the kept parts left untrimmed.
                            writer.WriteStartElement("ComboBox");
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = CtrlText;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            i = CtrlEnabled;
                            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                            i = CtrlVisible;
                            writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
                            i = left;
                            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                            i = top;
                            writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
                            i = Ctrlheight;
                            writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
                            i = width;
                            writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
                            i = tabIndex;
                            writer.WriteAttributeString("TabIndex", (string)ctrl.Item(ref i));
                            i = parent;
                            writer.WriteAttributeString("Parent", (string)ctrl.Item(ref i));
                            i = CtrlToolTip;
                            writer.WriteAttributeString(CtrlToolTip, (string)ctrl.Item(ref i));
                            i = ctrlBringToFront;
                            writer.WriteAttributeString(ctrlBringToFront, Nothing);
                            writer.WriteStartElement("Options");
                            i = CtrlList;
                            string[] comboList = ((string)ctrl.Item(ref i)).Split(ListSeperator);
                            for (int k = 0; k < comboList.Length; k++)
                            {
                                if (comboList[k].Trim() != string.Empty)
                                {
                                    writer.WriteStartElement(CtrlOption);
                                    writer.WriteAttributeString(CtrlValue, comboList[k]);
                                    writer.WriteEndElement();
                                }
                            }
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                            break;
                        case ControlCheckBox:
                            writer.WriteStartElement("CheckBox");
                            SetAttributes(writer, ctrl, true);
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlListBox:
                            // ListBox writes the shared set without Text, and no options are
                            // written for it here.
                            writer.WriteStartElement(ControlListBox);
                            SetAttributes(writer, ctrl, false);
                            writer.WriteEndElement();
                            break;
                        case ControlTab:
                            writer.WriteStartElement(ControlTab);
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = CtrlEnabled;
                            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                            i = CtrlVisible;
                            writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
                            i = left;
                            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                            i = top;
                            // The Tab's own Top is ignored and replaced by TabTopCorrection, that
                            // is 33.
                            writer.WriteAttributeString("Top", TabTopCorrection.ToString());
                            i = Ctrlheight;
                            writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
                            i = width;
                            writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
                            i = tabIndex;
                            writer.WriteAttributeString("TabIndex", (string)ctrl.Item(ref i));
                            i = parent;
                            writer.WriteAttributeString("Parent", (string)ctrl.Item(ref i));
                            i = CtrlToolTip;
                            writer.WriteAttributeString(CtrlToolTip, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlPage:
                            // Pages become TabPage elements with the shared attributes, including
                            // Text.
                            writer.WriteStartElement("TabPage");
                            SetAttributes(writer, ctrl, true);
                            writer.WriteEndElement();
                            break;
                        case ControlHotSpt:
                            // HotSpots are always written with Visible="false" and TabIndex 0,
                            // whatever the engine reports. Their Enabled value is copied.
                            writer.WriteStartElement(ControlHotSpt);
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = left;
                            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                            i = top;
                            writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
                            i = Ctrlheight;
                            writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
                            i = width;
                            writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
                            i = tabIndex;
                            writer.WriteAttributeString("TabIndex", "0");
                            i = parent;
                            writer.WriteAttributeString("Parent", (string)ctrl.Item(ref i));
                            i = CtrlVisible;
                            writer.WriteAttributeString(CtrlVisible, StringFalse);
                            i = CtrlEnabled;
                            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlIRTAB32:
                            // IRTAB32 and InOut elements name "Data" as their ValueField and give
                            // the event to listen to: "Changed" for IRTAB32 and "InOutChanged" for
                            // InOut.
                            writer.WriteStartElement(ControlIRTAB32);
                            SetAttributes(writer, ctrl, false);
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            writer.WriteAttributeString(ctrlValueField, IRTABPropName);
                            writer.WriteAttributeString("Event", IRTAB32Event);
                            writer.WriteEndElement();
                            break;
                        case ControlDataGrid:
                            // DataGrid writes the shared set without Text, plus its Value.
                            writer.WriteStartElement(ControlDataGrid);
                            SetAttributes(writer, ctrl, false);
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlInOut:
                            writer.WriteStartElement(ControlInOut);
                            SetAttributes(writer, ctrl, false);
                            writer.WriteAttributeString(ctrlValueField, InOutPropName);
                            writer.WriteAttributeString("Event", InOutEvent);
                            // The InOut Data attribute is read from the control's own "Data"
                            // entry.
                            i = InOutPropName;
                            writer.WriteAttributeString("Data", (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;

                        default:
                            break;
                    }
                }
                // Closes the Form element. Because the writer wraps a StringWriter, the XML
                // declaration names UTF-16 as its encoding.
                writer.WriteEndElement();
                string xmlDef = result.ToString();
                return xmlDef;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetDialogDef", "Error in GetDialogDef " + dlgname + " [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// Reports a change when the lengths differ, or when the lengths are equal but the trimmed
        /// strings differ. So "5 " against "5" is a change (length 2 against 1), while "5 " against
        /// " 5" is not (same length, and both trim to "5"). A null argument throws.
        /// </summary>
        private bool CheckUpdated(string cur, string prev)
        {
            if (cur.Length != prev.Length)
            {
                return true;
            }
            else if (cur.Trim() != prev.Trim())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares one control's current collection with its cached one, property by property, and
        /// writes a Control element only if something changed. The element always carries Name,
        /// followed only by the changed properties, so an unchanged control adds nothing to the
        /// state XML.
        /// </summary>
        private void SetAttributesGDS(XmlTextWriter writer, VBA.Collection ctrl, VBA.Collection prevctrl, string ctrlType)
        {
            bool TextChanged = false, XChanged = false, YChanged = false, HChanged = false, WChanged = false, EnableChanged = false, VisibleChanged = false, TipChanged = false, ValueChanged = false, ListChanged = false;

            object i;

            i = CtrlText;
            TextChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = left;
            XChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = top;
            YChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = Ctrlheight;
            HChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = width;
            WChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = CtrlEnabled;
            EnableChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = CtrlVisible;
            VisibleChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            i = CtrlToolTip;
            TipChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));

            // Value is compared only for option buttons and check boxes, and the list only for
            // combo and list boxes. For other types these flags stay false and those keys are
            // never read, so those collections need not contain them.
            if (ctrlType == ControlOptionButton || ctrlType == ControlCheckBox)
            {
                i = CtrlValue;
                ValueChanged = CheckUpdated((string)ctrl.Item(ref i), (string)prevctrl.Item(ref i));
            }
            if (ctrlType == ControlComboBox || ctrlType == ControlListBox)
            {
                i = CtrlList;
                string val1 = (string)ctrl.Item(ref i);
                string val2 = (string)prevctrl.Item(ref i);

                // Applies the same rule as CheckUpdated to the two ctrlList strings.
                if (val2.Length != val1.Length)
                {
                    ListChanged = true;
                }
                else if (val2.Trim() != val1.Trim())
                {
                    ListChanged = true;
                }
            }

            if (TextChanged || XChanged || YChanged || HChanged || WChanged || VisibleChanged || EnableChanged || TipChanged || ValueChanged || ListChanged)
            {
                writer.WriteStartElement(ContrlElement);
                i = CtrlName;
                writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                if (TextChanged)
                {
                    // A changed ComboBox text is reported as Value, the same way GetDialogDef
                    // wrote it. Other types report it as Text.
                    if (ctrlType == ControlComboBox)
                    {
                        i = CtrlText;
                        writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                    }
                    else
                    {
                        i = CtrlText;
                        writer.WriteAttributeString(text, (string)ctrl.Item(ref i));
                    }
                }
                if (ValueChanged)
                {
                    i = CtrlValue;
                    writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                }
                if (XChanged)
                {
                    i = left;
                    writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                }
                if (YChanged)
                {
                    i = top;
                    writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
                }
                if (HChanged)
                {
                    i = Ctrlheight;
                    writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
                }
                if (WChanged)
                {
                    i = width;
                    writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
                }
                if (VisibleChanged)
                {
                    i = CtrlVisible;
                    writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
                }
                if (EnableChanged)
                {
                    i = CtrlEnabled;
                    writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                }
                if (TipChanged)
                {
                    i = CtrlToolTip;
                    writer.WriteAttributeString(CtrlToolTip, (string)ctrl.Item(ref i));
                }
                if (ListChanged)
                {
                    i = CtrlList;
                    string[] comboList = ((string)ctrl.Item(ref i)).Split(ListSeperator);
                    writer.WriteStartElement("Options");
                    for (int k = 0; k < comboList.Length; k++)
                    {
                        if (comboList[k].Trim() != string.Empty)
                        {
                            writer.WriteStartElement(CtrlOption);
                            writer.WriteAttributeString(CtrlValue, comboList[k]);
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        private void OverRideProps(VBA.Collection paraCtrl, string paraDlgName)
        {
            // For every ControlInfo whose dialog and control name match, each stored attribute key
            // is removed from the control's collection and added back under the same key with the
            // configured string. When several entries match, they are applied in file order, so
            // the last one wins for a shared key.
            object o1 = 1;
            object o2 = 2;
            for (int i = 0; i < CntlInfoArray.Count; i++)
            {
                ControlInfo cInfo = (ControlInfo)CntlInfoArray[i];
                object o = CtrlName;
                string ctrlname = (string)paraCtrl.Item(ref o);
                if (cInfo.dlgName == paraDlgName && cInfo.name == ctrlname)
                {
                    foreach (string key in cInfo.properties.Keys)
                    {
                        o = key;
                        object value = cInfo.properties[key];
                        paraCtrl.Remove(ref o);
                        paraCtrl.Add(ref value, ref o, ref o2, ref o1);
                    }
                }
            }
        }

        public string GetDialogState(string dlgname)
        {
            try
            {
                // Builds a Form element holding only what changed since the last snapshot of this
                // dialog, then stores the current collection as the new snapshot.
                VBA.Collection colDlg = daveIop.GetDialogState(dlgname);
                VBA.Collection ctrl;
                VBA.Collection prevcolDlg = (VBA.Collection)prevColData[dlgname];

                StringBuilder result = new StringBuilder();

                StringWriter sw = new StringWriter(result);
                XmlTextWriter writer = new XmlTextWriter(sw);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                writer.WriteStartElement(ControlForm);
                object i;

                i = FormName;
                // Name is written in every state, even when nothing else changed. Caption, Left,
                // Height and Width appear only when CheckUpdated reports a change, and Top is not
                // compared.
                writer.WriteAttributeString("Name", (string)colDlg.Item(ref i));
                i = FormCaption;
                if (CheckUpdated((string)colDlg.Item(ref i), (string)prevcolDlg.Item(ref i)))
                {
                    writer.WriteAttributeString(text, (string)colDlg.Item(ref i));
                }
                i = CtrlLeft;
                if (CheckUpdated((string)colDlg.Item(ref i), (string)prevcolDlg.Item(ref i)))
                {
                    // This local left hides the class constant of the same name inside this block
                    // only. The value is normalised as in GetDialogDef.
                    int left = int.Parse((string)colDlg.Item(ref i));
                    writer.WriteAttributeString(CtrlLeft, left.ToString());
                }
                i = Ctrlheight;
                if (CheckUpdated((string)colDlg.Item(ref i), (string)prevcolDlg.Item(ref i)))
                {
                    writer.WriteAttributeString(Ctrlheight, (string)colDlg.Item(ref i));
                }
                i = CtrlWidth;
                if (CheckUpdated((string)colDlg.Item(ref i), (string)prevcolDlg.Item(ref i)))
                {
                    writer.WriteAttributeString(CtrlWidth, (string)colDlg.Item(ref i));
                }

                string ctrlType = string.Empty;

                for (int j = 1; j <= (colDlg.Count() - 6); j++)
                {
                    object o = j;
                    ctrl = (VBA.Collection)colDlg.Item(ref o);
                    // Current and cached controls are paired by position, so the engine must list
                    // its controls in the same order in both calls for the comparison to hold.
                    VBA.Collection prevctrl = (VBA.Collection)prevcolDlg.Item(ref o);
                    object ctype;
                    ctype = CtrlType;
                    ctrlType = (string)ctrl.Item(ref ctype);

                    switch (ctrlType)
                    {
                        case ControlTextBox:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlTextBox);
                            break;
                        case ControlCmdButton:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlCmdButton);
                            break;
                        case ControlLabel:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlLabel);
                            break;
                        case ControlOptionButton:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlOptionButton);
                            break;
                        case ControlGroup:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlGroup);
                            break;
                        case ControlComboBox:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlComboBox);
                            break;
                        case ControlCheckBox:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlCheckBox);
                            break;
                        case ControlListBox:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlListBox);
                            break;
                        case ControlTab:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlTab);
                            break;
                        case ControlPage:
                            SetAttributesGDS(writer, ctrl, prevctrl, ControlPage);
                            break;
                        case ControlIRTAB32:
                            // IRTAB32 is not compared with the snapshot. It is reported with Name
                            // and Value only when its IRTDataChged entry reads "true" in any
                            // letter case, so "True" counts, while "false" or an empty string
                            // skips it.
                            i = IRTDataChged;
                            if (string.Compare((string)ctrl.Item(ref i), StringTrue, true) != 0)//if not equal to IRTAB chnaged is false and we are creting the control
                                break;
                            writer.WriteStartElement(ContrlElement);
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlDataGrid:
                            // DataGrid is never compared: each state call writes its full set of
                            // value, position, size, visibility, enabled state and tooltip.
                            writer.WriteStartElement(ContrlElement);
                            i = CtrlName;
                            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
                            i = CtrlValue;
                            writer.WriteAttributeString(CtrlValue, (string)ctrl.Item(ref i));
                            i = CtrlLeft;
                            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
                            i = CtrlTop;
                            writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
                            i = Ctrlheight;
                            writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
                            i = CtrlWidth;
                            writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
                            i = CtrlVisible;
                            writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
                            i = CtrlEnabled;
                            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
                            i = CtrlToolTip;
                            writer.WriteAttributeString(CtrlToolTip, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        case ControlInOut:
                            // InOut is also written in full on each state call, with the shared
                            // attributes from SetAttributes plus its Data entry.
                            writer.WriteStartElement(ContrlElement);
                            SetAttributes(writer, ctrl, false);
                            i = InOutPropName;
                            writer.WriteAttributeString(InOutPropName, (string)ctrl.Item(ref i));
                            writer.WriteEndElement();
                            break;
                        default:
                            // Picture and HotSpot controls, like any unknown type, never appear in
                            // the state XML.
                            break;
                    }
                }
                writer.WriteEndElement();
                // The snapshot moves forward only after the whole XML is built. If anything above
                // throws, the old snapshot stays, and the next call compares against it again.
                prevColData[dlgname] = colDlg;
                string xmlDef = result.ToString();
                return xmlDef;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetDialogState", "Error in GetDialogState " + dlgname + " [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// Gets the menu definition Zennedex.
        /// </summary>
        /// <param name="dlgname">Name of the Dialog of DAvEDRIVE 3.0 tool for which we need the 
        /// menu  definition.</param>
        /// <param name="menuname">Name of the menu for which we need the definition</param>
        /// <returns></returns>
        public string GetMenuDef(string dlgname, string menuname)
        {
            try
            {
                if (menuname.ToUpper() == STARTUP_MCU_BITMAP)
                {
                    return null;
                }
                StringBuilder result = new StringBuilder();

                StringWriter sw = new StringWriter(result);
                XmlTextWriter writer = new XmlTextWriter(sw);
                writer.Formatting = Formatting.Indented;
                // Menus come in two steps. A plain name such as "ADC" returns a one-item Info menu
                // whose Command is "Popup SubMenu_ADC". When "SubMenu_ADC" is then requested, the
                // prefix is removed, the engine's definition for "ADC" is fetched, and its Info
                // collection becomes the item list.
                if (menuname.StartsWith("SubMenu_"))
                {
                    object i;
                    i = "Info";
                    VBA.Collection colDlg = daveIop.GetMenuDef(menuname.Replace("SubMenu_", ""));
                    VBA.Collection ctrl = (VBA.Collection)colDlg.Item(ref i);
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Menu");
                    writer.WriteAttributeString("Name", "SubMenu_Info");
                    // Items are looked up under the keys SubMenu0, SubMenu1 and so on up to Count
                    // minus one, and are named Menu0, Menu1 and so on. A collection of three
                    // entries gives three items, captioned from SubMenu0 to SubMenu2.
                    for (int j = 0; j < ctrl.Count(); j++)
                    {
                        writer.WriteStartElement("MenuItem");
                        writer.WriteAttributeString("Name", "Menu" + j.ToString());
                        i = "SubMenu" + j.ToString();
                        writer.WriteAttributeString("Caption", (string)ctrl.Item(ref i));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    return result.ToString();
                }
                else
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Menu");
                    writer.WriteAttributeString("Name", "Info");
                    writer.WriteStartElement("MenuItem");
                    writer.WriteAttributeString("Name", "Menu");
                    writer.WriteAttributeString("Caption", "Info");
                    writer.WriteAttributeString("Command", "Popup SubMenu_" + menuname);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    return result.ToString();
                }
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetMenuDef", "Error in GetMenuDef " + menuname + " [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// Generates the code for the ZENNEDEX product
        /// </summary>
        /// <param name="str">a tag. Can be the Path, full or partial where the generated </param>
        /// <returns>method result containing the list of Generated files</returns>
        public GenRetValue Generate(string str)
        {
            // The result starts as success with an empty list. Only an exception turns it into a
            // failure, with the message copied into errMessage.
            GenRetValue retVal = new GenRetValue();
            try
            {
                VBA.Collection colDlg;
                string genObj = string.Empty;
                string genObjExt = string.Empty;
                object o = null;
                retVal.retVal = RetStatus.RET_SUCCESS;
                retVal.outputList = new ArrayList();
                colDlg = daveIop.Generate(str);
                // Generated items are read under the string keys "0", "1" and so on, not by
                // position. Only names ending in .c, .h or .s, in any case, are kept, each
                // prefixed with str exactly as given: str "C:\out\" and "main.C" give
                // "C:\out\main.C", while "main.obj" is dropped.
                for (int j = 0; j < colDlg.Count(); j++)
                {
                    o = j.ToString();
                    genObj = (string)colDlg.Item(ref o);
                    genObjExt = Path.GetExtension(genObj);
                    if (genObjExt.ToUpper() == ".C" || genObjExt.ToUpper() == ".H" || genObjExt.ToUpper() == ".S")
                    retVal.outputList.Add(str + genObj);
                }
                return retVal;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "Generate", "Error in Generating code [Details: " + e.Message + "]", Severity.Error);
                retVal.retVal = RetStatus.RET_FAIL;
                retVal.errMessage = "DAVEDIPSKBSHdlr:Error in Generating code [Details: " + e.Message + "]";
                return retVal;
            }
        }


        /// <summary>
        /// Post a message of the event.
        /// </summary>
        /// <param name="source">Name of the module or the tool that is triggering this event </param>
        /// <param name="arg1">Event that has to be processed </param>
        /// <param name="arg2">This might be related information or reserved for future use</param>
        /// <param name="arg3">Parameter to be sent with the event, not valid object forming Empty</param>
        /// <returns>This returns what are all the issues got frm the event handling, like improper values etc</returns>
        public string SendEvent(string source, string arg1, string arg2, object arg3)
        {
            try
            {
                //modified for CANapeC700.ZENNEDEX - instead of throwing error if the DAVE IOP is null, just return
                if (daveIop != null)
                {
                    // The engine takes a string, so null becomes an empty string, a Boolean
                    // becomes "True" or "False", and any other object is sent as its ToString
                    // text.
                    if (arg3 == null)
                        arg3 = "";
                    if (arg3 is Boolean)
                    {
                        if ((Boolean)arg3 == true)
                            arg3 = "True";
                        else
                            arg3 = "False";
                    }
                    string retVal = daveIop.SendEvent(source, arg1, arg2, arg3.ToString());
                    return retVal;
                }
                // Without an engine object, as after Close or Dispose, the call returns null
                // instead of reaching the engine.
                return null;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "SendEvent", "Error in SendEvent  [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }
        /// <summary>
        /// Call back function to the modules Handler to get the current state of the product
        /// </summary>
        /// <returns></returns>
        public string GetStatus()
        {
            // Returns null for every call, without querying the engine.
            return null;
        }
        /// <summary>
        /// Returns if the internal generation is possible instead of the whole of generation
        /// procedure.
        /// </summary>
        public bool IsInternalGenPresent()
        {
            // Always claims internal generation support.
            return true;
        }
        /// <summary>
        /// Debug mode can be toggled, iDAvE default mode will be when this is not called at all
        /// </summary>
        /// <param name="bFlag"></param>
        public void SetDebugMode(bool bFlag)
        {
        }



        #endregion

        /// <summary>
        /// Sets the write attributes depending upon the control list
        /// </summary>
        /// <param name="writer">XMLTextwriter</param>
        /// <param name="ctrl">Control list as collection</param>
        /// <param name="txtwrite">text property to write or not - for label</param>
        private void SetAttributes(XmlTextWriter writer, VBA.Collection ctrl, bool txtwrite)
        {
            // Writes the shared attribute set in a fixed order: Name, then Text if asked, Enabled,
            // Visible, Left, Top, Height, Width, TabIndex, Parent, ToolTip, and finally
            // BringToFront set to the literal "Nothing". Each value is cast to string, so a
            // missing key or a non-string entry throws and ends the caller's XML build in its
            // catch.
            object i;

            i = CtrlName;
            writer.WriteAttributeString("Name", (string)ctrl.Item(ref i));
            if (txtwrite)
            {
                i = CtrlText;
                writer.WriteAttributeString(text, (string)ctrl.Item(ref i));
            }
            i = CtrlEnabled;
            writer.WriteAttributeString(CtrlEnabled, (string)ctrl.Item(ref i));
            i = CtrlVisible;
            writer.WriteAttributeString(CtrlVisible, (string)ctrl.Item(ref i));
            i = left;
            writer.WriteAttributeString("Left", (string)ctrl.Item(ref i));
            i = top;
            writer.WriteAttributeString("Top", (string)ctrl.Item(ref i));
            i = Ctrlheight;
            writer.WriteAttributeString("Height", (string)ctrl.Item(ref i));
            i = width;
            writer.WriteAttributeString("Width", (string)ctrl.Item(ref i));
            i = tabIndex;
            writer.WriteAttributeString("TabIndex", (string)ctrl.Item(ref i));
            i = parent;
            writer.WriteAttributeString("Parent", (string)ctrl.Item(ref i));
            i = CtrlToolTip;
            writer.WriteAttributeString(CtrlToolTip, (string)ctrl.Item(ref i));
            i = ctrlBringToFront;
            writer.WriteAttributeString(ctrlBringToFront, Nothing);
        }

        /// <summary>
        /// Holds one Control element of the config file: the control and dialog it targets, and all
        /// its other attributes as name and value strings, for use by OverRideProps.
        /// </summary>
        private class ControlInfo
        {
            public string name = string.Empty;
            public Hashtable properties;
            public string dlgName = string.Empty;

            public ControlInfo(string paraName, string paraDlgName, Hashtable paraProperties)
            {
                name = paraName;
                dlgName = paraDlgName;
                properties = paraProperties;
            }
        }

        /// <summary>
        /// Gets the config data
        /// </summary>
        /// <returns></returns>
        public ConfigElem GetConfigData(string moduleName)
        {
            try
            {
                // Turns the engine's two-dimensional config table into a tree. The root is named
                // after the product, with one child per distinct group in column 3, in order of
                // first appearance, and each child holds its variables. The columns are 0 name, 1
                // value, 2 default, 3 group, 4 variable description and 5 group description; a
                // group's description comes from its first row.
                Hashtable cfgElems = new Hashtable();
                Hashtable cfgVars = new Hashtable();
                ConfigElem productCfg = new ConfigElem();
                productCfg.name = product;

                // Get the config data
                ConfigElem aCfgElem = null;
                Array arrCfgData = daveIop.GetConfigData();
                ArrayList cfgVarList = null;

                ArrayList cfgElemList = new ArrayList();

                for (long i = 0; i < arrCfgData.GetLength(0); i++)
                {
                    ConfigVar aCfgVar = new ConfigVar();

                    // Rows without a group are skipped. A cell that is not a string fails its
                    // cast, and the whole call returns null.
                    if (arrCfgData.GetValue(i, 3) != null)
                    {
                        if (!cfgElems.ContainsKey((string)arrCfgData.GetValue(i, 3)))
                        {
                            aCfgElem = new ConfigElem();
                            cfgElemList.Add(aCfgElem);
                            cfgVarList = new ArrayList();
                            aCfgElem.name = (string)arrCfgData.GetValue(i, 3);
                            aCfgElem.description = (string)arrCfgData.GetValue(i, 5);
                            cfgElems.Add((string)arrCfgData.GetValue(i, 3), aCfgElem);
                            cfgVars.Add((string)arrCfgData.GetValue(i, 3), cfgVarList);
                        }
                        else
                        {
                            aCfgElem = (ConfigElem)cfgElems[(string)arrCfgData.GetValue(i, 3)];
                            cfgVarList = (ArrayList)cfgVars[(string)arrCfgData.GetValue(i, 3)];
                        }

                        aCfgVar.name = (string)arrCfgData.GetValue(i, 0);
                        aCfgVar.val = (string)arrCfgData.GetValue(i, 1);
                        aCfgVar.defval = (string)arrCfgData.GetValue(i, 2);
                        aCfgVar.description = (string)arrCfgData.GetValue(i, 4);
                        // Every variable is marked with flags "RO" and format "X", whatever the
                        // engine reports.
                        aCfgVar.flags = "RO";
                        aCfgVar.format = "X";
                        cfgVarList.Add(aCfgVar);
                        // Both arrays are rebuilt after each row, so they always hold everything
                        // read so far. Rows (A,G1), (B,G2), (C,G1) give child G1 holding A and C,
                        // then child G2 holding B. With no grouped rows, children is never
                        // assigned here.
                        aCfgElem.vartable = (ConfigVar[])cfgVarList.ToArray(typeof(ConfigVar));
                        productCfg.children = (ConfigElem[])cfgElemList.ToArray(typeof(ConfigElem));
                    }
                }
                return productCfg;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetConfigData", "Error in GetConfigData [Details: " + e.Message + "]", Severity.Error);
                return null;
            }

        }

        /// <summary>
        /// Puts the variable value.
        /// </summary>
        /// <param name="varname">name of the variable.</param>
        /// <param name="val">value that should be given to the variable</param>
        /// <returns>Validation with code and message.</returns>
        public Validation PutVar(string varname, object val)
        {
            // The result starts as Success. Only an exception turns it into Error, carrying the
            // exception text.
            Validation vl = new Validation();
            vl.code = Validation.ValidationCode.Success;
            vl.message = "Success";
            try
            {
                // Booleans reach the engine as "True" or "False"; other values pass through as
                // they are.
                if (val is Boolean)
                {
                    if ((Boolean)val == true)
                        val = "True";
                    else
                        val = "False";
                }
                // An alias from the config file is written in one call to all its DVAR names,
                // passed as a string array in file order. An alias listing DVARs X and Y sends
                // ["X","Y"] with the same value, and any other name goes to the engine unchanged.
                if (vMap.ContainsKey(varname))
                {
                    VarMap vmap = (VarMap)vMap[varname];
                    Array strArr = Array.CreateInstance(typeof(string), vmap.dvarList.Count);
                    for (int i = 0; i < vmap.dvarList.Count; i++)
                    {
                        strArr.SetValue(vmap.dvarList[i], i);
                    }
                    daveIop.PutVar(strArr, val);
                }
                else
                {
                    daveIop.PutVar(varname, val);
                }
                return vl;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "PutVar", "Error in PutVar " + varname + "  [Details: " + e.Message + "]", Severity.Error);
                vl.code = Validation.ValidationCode.Error;
                vl.message = e.Message;
                return vl;
            }
        }

        /// <summary>
        /// Gets the value of a specific variable.
        /// </summary>
        /// <param name="varname">Name of the variable to be retrieved.</param>
        /// <returns>value of the variable as an object.</returns>
        public object GetVar(string varname)
        {
            try
            {
                // Target is answered from the product name, without asking the engine.
                if (varname == PRODUCTNAME)
                {
                    return product;
                }
                VBA.Collection varpair = daveIop.GetVar(varname);
                object i = CtrlType;
                // The type entry of the engine's reply decides the result. IRTAB32 gives a
                // Hashtable holding the two array entries under their key names, DataGrid gives
                // the GridArray entry as it is, ProjectDataVar gives the entry keyed by the
                // variable's own name, and any other type gives null.
                string ctrlType = (string)varpair.Item(ref i);
                if (ctrlType == ControlIRTAB32)
                {
                    if (varpair.Count() > 0)
                    {
                        Hashtable irtHash = new Hashtable();
                        i = GridArrayCosnt;
                        irtHash.Add(GridArrayCosnt, varpair.Item(ref i));
                        i = ListArrayConst;
                        irtHash.Add(ListArrayConst, varpair.Item(ref i));
                        return irtHash;
                    }
                }
                else if (ctrlType == ControlDataGrid)
                {
                    i = GridArray;
                    return varpair.Item(ref i);
                }
                else if (ctrlType == "ProjectDataVar")
                {
                    i = varname;
                    return (string)varpair.Item(ref i);
                }
                return null;
            }
            catch (Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetVar: " + varname, "Error in GetVar [Details: " + e.Message + "]", Severity.Error);
                return null;
            }
        }

        /// <summary>
        /// Renames this instance.
        /// </summary>
        /// <param name="projname">The projname.</param>
        /// <returns></returns>
        public bool Rename(string projname)
        {
            // Reports success without changing the project or its path.
            return true;
        }

        /// <summary>
        /// Regs the var changed hdlr.
        /// </summary>
        /// <param name="varname">The varname.</param>
        /// <param name="hdlr">The HDLR.</param>
        public void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr)
        {
            // Only the first handler for a name is kept, and only then is the engine asked to
            // report changes to that name. A second registration shows a warning and leaves the
            // first handler in place.
            if (!glbOutVar.ContainsKey(varname))
            {
                glbOutVar.Add(varname, hdlr);
                daveIop.RegVarChangedHdlr(varname);
            }
            else
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "RegVarChangedHdlr", "Error in RegVarChangedHdlr [Duplicate Global Variable name " + varname + "]", Severity.Warning);

        }

        /// <summary>
        /// Gets the ctrl info.
        /// </summary>
        private void GetCtrlInfo()
        {
            try
            {
                // Reads every Control element of the config file. Its Name attribute gives the
                // control, DlgName gives the dialog, and every other attribute goes into
                // properties, keeping the first occurrence of a repeated name. Errors while
                // opening or reading are reported and leave CntlInfoArray with the entries read so
                // far.
                string ctrlName, dlgName;
                Hashtable properties = null;
                ctrlName = dlgName = string.Empty;
                CntlInfoArray = new ArrayList();
                string fullConfigPath = Path.GetDirectoryName(daveZennedexPath) + "\\" + Path.GetFileNameWithoutExtension(daveZennedexPath) + CfgFileXtns;
                XmlTextReader reader = new XmlTextReader(fullConfigPath);
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.Name == ContrlElement && reader.NodeType != XmlNodeType.EndElement)
                    {
                        properties = new Hashtable();
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            // Steps through the attributes one by one. The reader stays on the
                            // last attribute, and the next Read continues with the node that
                            // follows the element.
                            reader.MoveToNextAttribute();
                            if (reader.Name == AttributeName)
                            {
                                ctrlName = reader.Value;
                            }
                            else if (reader.Name == AttributeDlgName)
                            {
                                dlgName = reader.Value;
                            }
                            else if (!properties.ContainsKey(reader.Name))
                            {
                                properties.Add(reader.Name, reader.Value);
                            }
                        }
                        CntlInfoArray.Add(new ControlInfo(ctrlName, dlgName, properties));
                    }
                }
            }
            catch (Exception er)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("DAVEDIPSKBSHdlr", "GetCtrlInfo", "Error in GetCtrlInfo[Details: " + er.Message + "]", Severity.Error);
            }
        }

        private void daveIop_VarChanged(string varName, string val)
        {
            // Passes an engine change to the handler registered for that name, with this project
            // as the sender. For Target, the engine's value is replaced with the product name
            // before the call.
            VarChangedHdlr hdlr = (VarChangedHdlr)glbOutVar[varName];
            if (varName == PRODUCTNAME)
                val = product;

            hdlr(this, varName, val);
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Releases the COM object unless Close already did, and clears the field, so repeated
            // calls are harmless. It then runs a full garbage collection and blocks until pending
            // finalizers have run.
            if (daveIop != null)
            {
                if (Marshal.IsComObject(daveIop))
                    Marshal.ReleaseComObject(daveIop);
                daveIop = null;
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
