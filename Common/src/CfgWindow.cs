using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using iDAvE;
using Common;
using Common.UIControls;

namespace Common
{
	/// <summary>
	/// Summary description for base class of an3d.cs
	/// </summary>
	public abstract class CfgWindow
	{
		private const string Version = "1.0";		
		/// <summary>
		/// Flags used for the any variables in Non-EDL section
		/// specially for those which needs to be updated in the
		/// project file
		/// FLAG not specified indicates a read-write variable
		/// </summary>
		public const string FLAGCG = "CG", FLAGND = "ND", FLAGRO = "RO";

		/// <summary>
		/// Every Set method raises this with no null check, so a window must have at least one
		/// subscriber before any Set call, or the call throws NullReferenceException after the
		/// value is already stored.
		/// </summary>
		public event VarChanged VarChangedEvt;
		internal string activeTab = "";
		public bool Closed = true;
		public string ActivePageName = "";
		private string modName = "";
		private string zennedexPath = "";
		private string prjFile = "";

		// used to store all the information for project and all the modules
		private Hashtable cfgData;
		/// <summary>
		/// Maps table name to an ArrayList of string[] rows. Column 0 of each row is the key that
		/// FindRecord matches, and the first row fixes the column count used by GetRows and the
		/// count methods.
		/// </summary>
		private Hashtable tables;
		private DataTable dataTable;

		public string Name;
		public bool Enabled;
		public int Height;
		public int Left;
		public string Text;
		public int Top;
		public bool Visible;
		public int Width;
		public string ToolTip;
		public Hashtable Controls;

		public abstract string OnControlEvent(string ctrlName, string pageName, string eventType, object data);
		public abstract void PutVar(string varName);

		// this is the functional part of the window interface



		//this creates the window interface
		public CfgWindow(string zennedexPath)
		{
			this.zennedexPath = zennedexPath;
			Controls = new Hashtable();
		}
		public CfgWindow()
		{
			Controls = new Hashtable();
		}
		/// <summary>
		/// Indicates the current name of the module
		/// </summary>
		public string ModuleName
		{
			get { return modName; }
			set
			{
				// Trimmed so that " Mod " and "Mod" look up the same cfgData entry. Assigning null
				// throws here.
				modName = value.Trim();
			}
		}
		/// <summary>
		/// Must be called before any Set, Get, validation or table method, because cfgData, tables
		/// and dataTable stay null until then. zennedexPath decides the folder that Tables.xml is
		/// written to.
		/// </summary>
		public void ObjectList(string zennedexPath, Hashtable cfgData, DataTable dataTable, string prjFile)
		{
			this.dataTable = dataTable;
			this.zennedexPath = zennedexPath;
			tables = dataTable.Tables;
			this.cfgData = cfgData;
			this.prjFile = prjFile;
		}
		/// <summary>
		/// Lets a shared helper window (a device's singleton Common) work on the data of the module
		/// window that calls it: same variables, tables and files, and the same change handlers.
		/// </summary>
		public void BindTo(CfgWindow owner)
		{
			ObjectList(owner.zennedexPath, owner.cfgData, owner.dataTable, owner.prjFile);
			VarChangedEvt = owner.VarChangedEvt;
		}
		/// <summary>
		/// Returns a ProjModule (Configuration details of
		/// each Module) for the passed Module name
		/// </summary>
		public ProjModule CfgModInfo(string name)
		{
			// Returns null when the name is unknown or the entry is not a ProjModule; it never
			// throws for that.
			return (cfgData[name] as ProjModule);
		}
		/// <summary>
		/// These are called in the cfg files to set the global variables
		/// </summary>
		public void SetInt(string variableName, int val)
		{
			// If the module name is invalid throw an exception
			if (!cfgData.Contains(ModuleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			// A missing variable gives null, which fails the "is" test, so an unknown name raises
			// the same error as a wrong type.
			if (!(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName] is VarInt))
			{
				throw new ApplicationException("Invalid Set Method called for variable " + variableName);
			}
			((VarInt)(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName])).val = val;
			// The event fires only after the new value is stored, so a handler that reads the
			// variable sees the updated value.
			VarChangedEvt(ModuleName, variableName, val);
		}
		public void SetLong(string variableName, long val)
		{
			// If the module name is invalid throw an exception
			if (!cfgData.Contains(ModuleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			if (!(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName] is VarLong))
			{
				throw new ApplicationException("Invalid Set Method called for variable " + variableName);
			}
			((VarLong)(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName])).val = val;
			VarChangedEvt(ModuleName, variableName, val);
		}

		public void SetFloat(string variableName, float val)
		{
			// If the module name is invalid throw an exception
			if (!cfgData.Contains(ModuleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			if (!(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName] is VarFloat))
			{
				throw new ApplicationException("Invalid Set Method called for variable " + variableName);
			}
			((VarFloat)(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName])).val = val;
			VarChangedEvt(ModuleName, variableName, val);
		}
		public void SetDouble(string variableName, double val)
		{
			// If the module name is invalid throw an exception
			if (!cfgData.Contains(ModuleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			if (!(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName] is VarDouble))
			{
				throw new ApplicationException("Invalid Set Method called for variable " + variableName);
			}
			((VarDouble)(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName])).val = val;
			VarChangedEvt(ModuleName, variableName, val);
		}
		public void SetString(string variableName, string val)
		{

			// If the module name is invalid throw an exception
			if (!cfgData.Contains(ModuleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			if (!(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName] is VarString))
			{
				throw new ApplicationException("Invalid Set Method called for variable " + variableName);
			}
			((VarString)(((ProjModule)cfgData[ModuleName]).ProjVarList[variableName])).val = val;
			VarChangedEvt(ModuleName, variableName, val);
		}
		public void SetV(string variableName, object val)
		{
			SetV(ModuleName, variableName, val);
		}
		/// <summary>
		/// Converts val to the stored variable's own type. Strings are parsed, so "12" can set an
		/// int, and for float and double "1,5" becomes 1.5, because commas are turned into dots
		/// before an invariant parse. A thousands separator such as "1,000.5" becomes "1.000.5" and
		/// fails. A parse failure throws before the value or the event changes.
		/// </summary>
		public void SetV(string moduleName, string variableName, object val)
		{
			object projVar;

			if (!cfgData.Contains(moduleName))
				throw new ApplicationException("Invalid Module " + ModuleName);

			projVar = ((ProjModule)cfgData[moduleName]).ProjVarList[variableName];

			if (projVar is VarString)
			{
				((VarString)projVar).val = val.ToString();
				VarChangedEvt(moduleName, variableName, val);
				return;
			}


			if (projVar is VarInt)
			{
				if (val is int)
					((VarInt)projVar).val = (int)val;
				else
					((VarInt)projVar).val = Int32.Parse(val.ToString());
				VarChangedEvt(moduleName, variableName, val);
				return;
			}

			if (projVar is VarFloat)
			{
				if (val is float)
					((VarFloat)projVar).val = (float)val;
				else if (val is double)
				{
					// Narrowing to float can lose precision. For example, 0.1d is stored as the
					// nearest float value.
					double dval = (double)val;
					((VarFloat)projVar).val = (float)dval;
				}
				else
					((VarFloat)projVar).val = ((VarFloat)projVar).ParseFloatInvariant(val.ToString().Replace(',', '.'));
				VarChangedEvt(moduleName, variableName, val);
				return;
			}

			if (projVar is VarDouble)
			{
				if (val is double)
					((VarDouble)projVar).val = (double)val;
				else
					((VarDouble)projVar).val = ((VarDouble)projVar).ParseDoubleInvariant(val.ToString().Replace(',', '.'));
				VarChangedEvt(moduleName, variableName, val);
				return;
			}

			if (projVar is VarLong)
			{
				if (val is long)
					((VarLong)projVar).val = (long)val;
				else
					((VarLong)projVar).val = Int64.Parse(val.ToString());
				VarChangedEvt(moduleName, variableName, val);
				return;
			}

			if (projVar is VarBool)
			{
				if (val is bool)
					((VarBool)projVar).val = (bool)val;
				else
					((VarBool)projVar).val = Boolean.Parse(val.ToString());
				VarChangedEvt(moduleName, variableName, val);
				return;
			}

			// Reached when the variable is missing or is a ProjVar subtype with none of the
			// branches above. Nothing is stored and no event is raised.
			throw new Exception("Invalid data type " + variableName);
		}

		// Set flag - Read/Write only, Read only, Hidden
		public void SetFlag(string variableName, string flag)
		{
			// Only the module is checked. An unknown variableName makes the cast yield null, and
			// assigning Flag then throws NullReferenceException. Flags are not checked against the
			// FLAG constants.
			if (!cfgData.Contains(ModuleName)) 
				throw new ApplicationException("Invalid Module " + ModuleName);
			((ProjVar)((ProjModule)cfgData[ModuleName]).ProjVarList[variableName]).Flag = flag;
		}

		public void SetFlag(string moduleName, string variableName, string flag)
		{
			if (!cfgData.Contains(moduleName)) 
				throw new ApplicationException("Invalid Module " + ModuleName);
			((ProjVar)((ProjModule)cfgData[moduleName]).ProjVarList[variableName]).Flag = flag;
		}
		/// <summary>
		/// These are called to get variables
		/// </summary>
		public int GetInt(string moduleName, string variableName)
		{
			return ((ProjModule)cfgData[moduleName]).GetInt(variableName);
		}
		public long GetLong(string moduleName, string variableName)
		{
			return ((ProjModule)cfgData[moduleName]).GetLong(variableName);
		}

		public float GetFloat(string moduleName, string variableName)
		{
			return ((ProjModule)cfgData[moduleName]).GetFloat(variableName);
		}
		public string GetString(string moduleName, string variableName)
		{
			return ((ProjModule)cfgData[moduleName]).GetString(variableName);
		}
		public double GetDouble(string moduleName, string variableName)
		{
			return ((ProjModule)cfgData[moduleName]).GetDouble(variableName);
		}

		/// <summary>
		/// These are called to get variables
		/// </summary>
		public int GetInt(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetInt(variableName);
		}
		public long GetLong(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetLong(variableName);
		}
		public float GetFloat(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetFloat(variableName);
		}
		public string GetString(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetString(variableName);
		}
		public double GetDouble(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetDouble(variableName);
		}

		public bool GetBool(string variableName)
		{
			return ((ProjModule)cfgData[ModuleName]).GetBool(variableName);
		}

		/// <summary>
		/// Returns the control stored under the given name in the control list
		/// of the current window, or null if there is none.
		/// 
		/// This mechanism helps us to return control value after populating it with appropriate values,
		/// so the control values can be used at any place in the configuration file.
		/// </summary>
		public object Control(string name)
		{
			if (Controls.Contains(name))
			{
				return (Controls[name]);
			}
			else
				return null;
		}

		public Common.UIControls.CheckBox CheckBox(string name)
		{
			return (Controls[name] as Common.UIControls.CheckBox);					
		}

		public Common.UIControls.TextBox TextBox(string name)
		{
			return (Controls[name] as Common.UIControls.TextBox);			
		}

		public Common.UIControls.ComboBox ComboBox(string name)
		{
			return (Controls[name] as Common.UIControls.ComboBox);			
		}

		public Common.UIControls.Label Label(string name)
		{
			return (Controls[name] as Common.UIControls.Label);			
		}

		public Common.UIControls.TabPage TabPage(string name)
		{
			return (Controls[name] as Common.UIControls.TabPage);			
		}

		public Common.UIControls.TabControl TabControl(string name)
		{
			return (Controls[name] as Common.UIControls.TabControl);			
		}

		public Common.UIControls.RadioButton RadioButton(string name)
		{
			return (Controls[name] as Common.UIControls.RadioButton);
		}
		public Common.UIControls.Button Button(string name)
		{
			return (Controls[name] as Common.UIControls.Button);
		}
		public Common.UIControls.GroupBox GroupBox(string name)
		{
			return (Controls[name] as Common.UIControls.GroupBox);
		}
		public Common.UIControls.ListBox ListBox(string name)
		{
			return (Controls[name] as Common.UIControls.ListBox);
		}

		public Common.UIControls.Picture Picture(string name)
		{
			return (Controls[name] as Common.UIControls.Picture);
		}

		public bool ValidateMinMax(object min, object max, object val, string ctrlName, string varName)
		{
			return ValidateMinMax(min, max, val, ctrlName, varName, "");
		}
		/// <summary>
		/// For a TextBox bound to a numeric variable, returns whether val lies within [min, max],
		/// both ends included. Out-of-range input returns false, and non-numeric input throws.
		/// Either way the box is first reset to the stored value. min and max must be boxed as
		/// exactly the variable's type, because the unboxing casts throw InvalidCastException
		/// otherwise (for example a boxed int passed for a VarLong). Variables that are not
		/// numeric, or are missing, always pass.
		/// </summary>
		public bool ValidateMinMax(object min, object max, object val, string ctrlName, string varName, string modName)
		{
			string msg = "Non Numeric value enetered. Please enter numeric value ";
			bool retVal = false;

			// An empty modName means the current module. A null modName throws here.
			if (modName.Trim() == "") modName = ModuleName;

			if (!cfgData.Contains(modName))
				throw new ApplicationException("Invalid Module " + ModuleName);
			if (TextBox(ctrlName) == null)
				throw new ApplicationException("ValidateMinMax: Control is not TextBox ");
			// Refresh is turned off while validating. ResetOldVal turns it back on only when input
			// is rejected, so an accepted value leaves FRefresh false.
			TextBox(ctrlName).FRefresh = false;
			ProjVar projVar = (ProjVar)((ProjModule)cfgData[modName]).ProjVarList[varName];

			if (projVar is VarInt)
			{
				int varVal;
				// Integer input keeps only the part before the first dot, so "12.9" is checked as
				// 12, with no rounding. Split always returns at least one element, so the length
				// test always holds.
				string[] parts = val.ToString().Split('.');
				if (parts.Length >= 1)
				{
					if (!int.TryParse(parts[0], out varVal))
					{
						ResetOldVal(ctrlName, modName, varName, VarDataType.Int);
						throw new ApplicationException(msg);
					}

					int max1 = (int)max;
					int min1 = (int)min;
					// The bounds are checked only after the input parses, so bad input is reported
					// as non-numeric even when the bounds are also wrong.
					if (max1 < min1)
						throw new ApplicationException("Maximum value is less than Minimum value: " + varName);

					retVal = (varVal >= min1 && varVal <= max1);
					if (!retVal)
					{
						ResetOldVal(ctrlName, modName, varName, VarDataType.Int);
					}
				}
				return retVal;
			}

			if (projVar is VarFloat)
			{
				float varVal;
				// The invariant parse accepts only "." as the decimal point. A comma is read as a
				// thousands separator, so "1,5" parses as 15, not 1.5.
				if (!projVar.ParseFloatInvariant(val.ToString(), out varVal))
				{
					ResetOldVal(ctrlName, modName, varName, VarDataType.Float);
					throw new ApplicationException(msg);
				}

				var max1 = (float) max;
				var min1 = (float) min;

				if (max1 < min1)
					throw new ApplicationException("Maximum value is less than Minimum value: " + varName);

				retVal = (varVal >= min1 && varVal <= max1);
				if (!retVal)
				{
					ResetOldVal(ctrlName, modName, varName, VarDataType.Float);
				}
				return retVal;
			}
			if (projVar is VarDouble)
			{
				double varVal;
				if (!projVar.ParseDoubleInvariant(val.ToString(), out varVal))
				{
					ResetOldVal(ctrlName, modName, varName, VarDataType.Double);
					throw new ApplicationException(msg);
				}
				var max1 = (double) max;
				var min1 = (double) min;

				if (max1 < min1)
					throw new ApplicationException("Maximum value is less than Minimum value: " + varName);

				retVal = (varVal >= min1 && varVal <= max1);
				if (!retVal)
				{
					ResetOldVal(ctrlName, modName, varName, VarDataType.Double);
				}
				return retVal;
			}

			if (projVar is VarLong)
			{
				long varVal;
				string[] parts = val.ToString().Split('.');
				if (parts.Length >= 1)
				{
					if (!long.TryParse(parts[0], out varVal))
					{
						ResetOldVal(ctrlName, modName, varName, VarDataType.Long);
						throw new ApplicationException(msg);
					}

					var max1 = (long) max;
					var min1 = (long) min;
					if (max1 < min1)
						throw new ApplicationException("Maximum value is less than Minimum value: " + varName);

					retVal = (varVal >= min1 && varVal <= max1);
					if (!retVal)
					{
						ResetOldVal(ctrlName, modName, varName, VarDataType.Long);
					}
				}
				return retVal;
			}

			return true;
		}

		private void ResetOldVal(string ctrlName, string modName, string varName, VarDataType dataType)
		{
			// Turned back on before the Text assignment, presumably so the restored value is shown
			// again.
			TextBox(ctrlName).FRefresh = true;
			// Bool and String are not handled, so the box text is left as is for those types.
			switch (dataType)
			{
				case VarDataType.Float:
					TextBox(ctrlName).Text = (GetFloat(modName, varName)).ToString();
					break;
				case VarDataType.Int:
					TextBox(ctrlName).Text = (GetInt(modName, varName)).ToString();
					break;
				case VarDataType.Long:
					TextBox(ctrlName).Text = (GetLong(modName, varName)).ToString();
					break;
				case VarDataType.Double:
					TextBox(ctrlName).Text = (GetDouble(modName, varName)).ToString();
					break;
			}
		}

		#region Module Table Functions
		/// <summary>
		/// This function is used to get an entire row identified by key name from the
		/// table specified
		/// </summary>
		/// <param name="tableName"> 				
		/// </param>
		/// <param name="keyName">
		///  key to identify that row, this value must be in the 
		/// 0th column of the row to be retrieved
		/// </param>
		/// <returns>An array of string representing values of column from position 0 to last</returns>
		public string[] GetRow(string tableName, string keyName)
		{
			// Row lookup is a linear scan by trimmed column 0, and only the first match is used.
			int ndx = FindRecord(keyName, tableName);
			if (ndx == -1)
			{
				throw new DbException(DbValidation.TABLE_RECORD_NOT_FOUND, (keyName + " Record not found in the database, cannot update"));
			}
			// The same string[] instance is returned, so changing its elements changes the table
			// in memory, though nothing is written to Tables.xml.
			ArrayList arr = (ArrayList)tables[tableName];
			return (string[])arr[ndx];
		}

		/// <summary>
		/// Gets the count of rows or columns in the table.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>The total number of rows (dimension 0) or columns (dimension 1) in the table including the column header</returns>
		private int _getRowColCount(string tableName, int dimension)
		{
			ArrayList arr = (ArrayList)tables[tableName];
			if (arr == null)
				throw new ApplicationException("Table not found " + tableName);
			int ColumnCount = GetColLength(tableName);
			// The array is built only to read its bounds, so this returns arr.Count for dimension
			// 0 and the first row's length for dimension 1. An empty table gives 0 for both.
			string[,] strRow = new string[arr.Count, ColumnCount];
			return (strRow.GetUpperBound(dimension) + 1);

		}
		/// <summary>
		/// Gets the count of columns in the table
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>The count of columns</returns>
		public int GetColumnCount(string tableName)
		{
			return _getRowColCount(tableName, 1);
		}
		/// <summary>
		/// Gets the count of rows in the table.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>The count of rows including the header row if any</returns>
		public int GetRowCount(string tableName)
		{
			return _getRowColCount(tableName, 0);
		}
		/// <summary>
		/// Gets all the rows and column in the specified table
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>string matrix containing all values</returns>
		public string[,] GetRows(string tableName)
		{
			ArrayList arr = (ArrayList)tables[tableName];
			int ColumnCount = GetColLength(tableName);
			// Each row is copied into a rectangle sized by the first row. A row longer than that
			// throws IndexOutOfRangeException, and shorter rows leave null cells.
			string[,] strRow = new string[arr.Count, ColumnCount];
			int colCount = 0;
			int rowCount = 0;
			foreach (string[] strArr in arr)
			{
				foreach (string str in strArr)
				{
					strRow[rowCount, colCount++] = str;
				}
				rowCount++;
				colCount = 0;
			}
			return strRow;
		}
		/// <summary>
		/// This function is used to update a row identifed by the key value of keyName
		/// using characters in val, keyName must match 0th column of that row
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="keyName">	first column content, unique key in this tabel </param>
		/// <param name="val">values to be inserted in the table</param>
		/// <returns>return code to be checked if there is duplicate or data not found</returns>
		public DBReturnCodes UpdateRow(string tableName, string keyName, object val)
		{
			int ndx = FindRecord(keyName, tableName);
			if (ndx == -1)
			{
				return DBReturnCodes.DB_RECORDNOTFOUND;
			}
			ArrayList arr = (ArrayList)tables[tableName];
			string[] rowVal = (string[])arr[ndx];
			// val must be a string[], or the cast throws. Only the first newVal.Length cells are
			// overwritten, so a shorter array keeps the old trailing cells and a longer one
			// throws. Writing a new column 0 changes the row's key.
			string[] newVal = (string[])val;
			for (int i = 0; i < newVal.Length; i++)
			{
				rowVal[i] = newVal[i];
			}
			// Every successful change writes the whole set of tables to disk. Write errors are
			// passed on to the caller as exceptions.
			SaveMasterTable();
			return DBReturnCodes.DB_SUCCESS;
		}

		/// <summary>
		/// keyName is only used for the duplicate check and is not compared with val's column 0, so
		/// a row can be added whose real key differs from keyName. An existing key returns
		/// DB_RECORDEXISTS, unless overWrite is set: the row is then updated with val. A val that is
		/// not a string[] is still added and later breaks the casts that read rows.
		/// </summary>
		public DBReturnCodes InsertRow(string tableName, string keyName, object val, bool overWrite)
		{
			if (FindRecord(keyName, tableName) != -1)
			{
				if (overWrite)
					return UpdateRow(tableName, keyName, val);
				return DBReturnCodes.DB_RECORDEXISTS;
			}
			ArrayList arr = (ArrayList)tables[tableName];
			arr.Add(val);
			SaveMasterTable();
			return DBReturnCodes.DB_SUCCESS;
		}

		public DBReturnCodes DeleteRow(string tableName, string keyName)
		{
			int ndx = FindRecord(keyName, tableName);
			if (ndx == -1)
			{
				return DBReturnCodes.DB_RECORDNOTFOUND;
			}
			ArrayList arr = (ArrayList)tables[tableName];
			arr.RemoveAt(ndx);
			SaveMasterTable();
			return DBReturnCodes.DB_SUCCESS;

		}

		private int GetColLength(string tableName)
		{
			ArrayList arr = (ArrayList)tables[tableName];
			if (arr != null && (arr.Count > 0))
			{
				string[] colArr = (string[])arr[0];
				return colArr.Length;
			}
			return 0;

		}
		private int FindRecord(string keyName, string tableName)
		{
			ArrayList arr = (ArrayList)tables[tableName];
			if (arr == null)
				throw new ApplicationException("Table not found " + tableName);
			int ndx = 0;
			foreach (string[] strArr in arr)
			{
				// Both sides are trimmed, so keys that differ only in outer spaces count as the
				// same. The match is case-sensitive, and a row with a null first cell throws.
				if (strArr[0].Trim() == keyName.Trim())
				{
					return ndx;
				}
				ndx++;
			}
			return -1;
		}

		private void SaveMasterTable()
		{
			XmlTextWriter writer = null;
			try
			{
				// Tables.xml sits next to the zennedexPath file and is fully overwritten each time. A
				// null encoding makes XmlTextWriter write UTF-8 with no encoding attribute in the
				// declaration.
				writer = new XmlTextWriter(Path.Combine(Path.GetDirectoryName(zennedexPath), "Tables.xml"), null);
				writer.Formatting = System.Xml.Formatting.Indented;
				writer.WriteStartElement("ProjectData");
				SaveTable(writer);
				writer.WriteEndElement();
			}
			catch (Exception e)
			{
				// Exceptions are logged and passed on, so callers learn that a save failed. The
				// file may be left partly written.
				Console.WriteLine("SaveMasteTable : " + e.Message);
				throw;
			}
			finally
			{
				// Closing in finally releases the file handle even after a failed write.
				if (writer != null)
					writer.Close();
			}

		}

		public string[] GetDefaultRowNames(string tableName)
		{
			if (!dataTable.DefaultRows.Contains(tableName))
			{
				throw new DbException(DbValidation.INVALID_TABLE_NAME, ("Table not found: " + tableName));
			}
			return (string[])dataTable.DefaultRows[tableName];
		}

		/// <summary>
		/// Throws NullReferenceException if tableName has no entry in DefaultRows, so every saved
		/// table needs a default-row list.
		/// </summary>
		private bool IsDefaultMotor(string tableName, string rowName)
		{
			string[] arr = (string[])dataTable.DefaultRows[tableName];
			foreach (string aName in arr)
			{
				if (aName.Trim() == rowName.Trim())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes Tables[Version]/Table[Name]/Rows/Row[default]/ColVal, one ColVal for each cell in
		/// order. Table order follows Hashtable key order, which is not fixed.
		/// </summary>
		private void SaveTable(XmlWriter writer)
		{

			writer.WriteStartElement("Tables");
			writer.WriteAttributeString("Version", Version);
			foreach (string tableName in tables.Keys)
			{
				writer.WriteStartElement("Table");
				writer.WriteAttributeString("Name", tableName);

				writer.WriteStartElement("Rows");
				ArrayList arr = (ArrayList)tables[tableName];
				int nCount;
				foreach (string[] strArr in arr)
				{
					nCount = 0;
					writer.WriteStartElement("Row");
					// this is to save default data with some tag
					foreach (string str in strArr)
					{
						// The attribute must be written before the first ColVal child element, so
						// it is placed inside the loop at index 0. An empty row gets no default
						// attribute.
						if (nCount == 0)
						{
							if (IsDefaultMotor(tableName, str))
							{
								writer.WriteAttributeString("default", "true");
							}
							else
							{
								writer.WriteAttributeString("default", "false");
							}
						}
						nCount++;
						writer.WriteStartElement("ColVal");
						writer.WriteString(str);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

		}

		#endregion
	}

	public class Utility
	{
		private Utility() { }

		/// <summary>
		/// Returns the rounded off value according to the current culture
		/// </summary>
		/// <param name="value">
		/// String value to be formatted
		/// </param>
		/// <returns></returns>
		public static string GetNumInCurrentCulture(string value)
		{
			// Parses with the current culture and formats with the current culture through
			// ToString(). Throws FormatException if the value is not valid in the current
			// culture. No rounding takes place despite the summary.
			return Double.Parse(value, NumberStyles.Number | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent,
				CultureInfo.CurrentCulture.NumberFormat).ToString();
		}

		/// <summary>
		/// Formats the value according to the InvarientCulture
		/// </summary>
		/// <param name="value">
		/// Value to be formatted
		/// </param>
		/// <returns></returns>
		public static string GetNumInInvariantCulture(float value)
		{
			// The invariant culture always uses "." for decimals, for example 1.5f gives "1.5" in
			// every locale, which matches the parsers in ProjVar.
			return value.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}

		public static string GetNumInInvariantCulture(double value)
		{
			return value.ToString(CultureInfo.InvariantCulture.NumberFormat);
		}
	}
}
