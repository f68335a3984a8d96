/*
 * Wraps one SpreadsheetGear workbook holding a knowledge-base project. Named ranges on sheet
 * "Vars" act as variables: GetVar reads them, and PutVar types and writes a value, recalculates,
 * and reads a "_VLD" cell for the validation result. On success, VarChangedHandler uses GlbMemMap,
 * built once from GLB_RegVars at construction, to call the delegates registered in GlbOutVar.
 * Definition ranges on the "GUI" sheets become XML strings, and guiDef caches the last arrays so
 * later form XML carries only changed attributes. DB1 tables are edited in the open workbook and
 * in a second workbook loaded from zennedexPath on each call. A FileStream on the project file is
 * held while open and released around saves and at Close.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using DAvEDriveFxCore;
using iDAvE;

using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using SpreadsheetGear;

namespace SPGKBSHdlr
{
	/// <summary>
	/// Project handler over one SpreadsheetGear workbook. It reads and writes named ranges on the
	/// "Vars" sheet, turns GUI sheets into XML strings, keeps data tables on sheet DB1 mirrored
	/// into the workbook at zennedexPath, and holds a FileStream on the project file to keep it locked
	/// while open.
	/// </summary>
	public class SPGKBSProjectHdlr : IKBSProject, IDatabase, IDisposable
	{
		/// <summary>
		/// Registry values for the popup flag: "1" means show and "0" means do not show. The
		/// constructors apply only values below PopWinNotReq, so "2" or higher leaves the sheet
		/// untouched.
		/// </summary>
		private const string PopWinVarName = "PopupShow";
		private const string PopWinShow = "1";
		private const string PopWinNoShow = "0";
		private const string PopWinNotReq = "2";
		private const string PopupWinName = "Popup";
		/// <summary>
		/// Both workbooks are expected to have this sheet, with each table as a named range whose
		/// column 0 holds the row key.
		/// </summary>
		private const string DataSheetName = "DB1";

		private bool isDisposed;
		private string projfile;
		private string projpath;
		private string kbsname;
		/// <summary>
		/// Path of the second workbook. It comes from the constructor's kbsname argument or from
		/// SelectBase, and every DB method reloads it from disk with Factory.GetWorkbook.
		/// </summary>
		private string zennedexPath;
		/// <summary>
		/// Non-null only while the project file is locked. It is set by LockZENNEDEXFile and
		/// cleared by UnLockZENNEDEXFile.
		/// </summary>
		private FileStream fileStream;

		/// <summary>
		/// Holds the last definition array read for each dialog name, and option arrays stored
		/// under control names. FrameXMLFile compares against these to emit only changes.
		/// </summary>
		public Hashtable guiDef;
		/// <summary>
		/// Maps a range name to its single VarChangedHdlr. A later RegVarChangedHdlr call for the
		/// same name replaces the earlier delegate.
		/// </summary>
		public Hashtable GlbOutVar;
		/// <summary>
		/// Maps a watched variable name to an ArrayList of RegVar entries, one for each dependent
		/// range named in GLB_RegVars.
		/// </summary>
		public Hashtable GlbMemMap;

		private object oMissing = System.Reflection.Missing.Value;


		private SpreadsheetGear.IWorkbook spgBook = null;

		/// <summary>
		/// With no workbook, BuildGlbRegVar does nothing and kbsname stays empty, so the popup
		/// registry key is the bare "PopupShow".
		/// </summary>
		public SPGKBSProjectHdlr()
		{
			this.projfile = String.Empty;
			this.projpath = string.Empty;
			this.kbsname = String.Empty;
			this.spgBook = null;
			this.GlbOutVar = new Hashtable();
			this.guiDef = new Hashtable();
			this.GlbMemMap = new Hashtable();
			string popState;

			this.BuildGlbRegVar();
			popState = Utility.Instance.RegistryR(Utility.Instance.AppRegPath,SPGKBSProjectHdlr.PopWinVarName+this.kbsname);
			// Int32.Parse of the registry text decides whether the stored state is applied. Only a
			// value below 2 reaches PutVar: "1" stores true and any other such value, for example
			// "0", stores false.
			if (popState != null && popState != String.Empty && Int32.Parse(popState) < Int32.Parse(SPGKBSProjectHdlr.PopWinNotReq))
			{
				if (popState == SPGKBSProjectHdlr.PopWinShow)
					this.PutVar(SPGKBSProjectHdlr.PopWinVarName,true);
				else
					this.PutVar(SPGKBSProjectHdlr.PopWinVarName,false);
			}
		}

		/// <summary>
		/// The third argument is a path, not a name. It is kept as zennedexPath, and its file name
		/// without extension becomes kbsname. For "C:\kb\Motor.xls" that gives "Motor" and the
		/// registry key "PopupShowMotor".
		/// </summary>
		public SPGKBSProjectHdlr(string projFile, SpreadsheetGear.IWorkbook wbook, string kbsname)
		{
			this.projfile = projFile;
			this.projpath = String.Empty;
			this.kbsname = String.Empty;
			this.zennedexPath = kbsname;
			this.spgBook = wbook;

			this.guiDef = new Hashtable();
			this.GlbOutVar = new Hashtable();
			this.GlbMemMap = new Hashtable();

			// This must run before the registry read, because the registry key is suffixed with
			// this name.
			this.kbsname = this.GetZENNEDEXName(kbsname);
			this.BuildGlbRegVar();
			// PutVar writes the same state back to the registry and to the "Vars" sheet. GlbOutVar
			// is still empty here, so no listener runs.
			string popState = Utility.Instance.RegistryR(Utility.Instance.AppRegPath,SPGKBSProjectHdlr.PopWinVarName+this.kbsname);
			if (popState != null && popState != String.Empty && Int32.Parse(popState) < Int32.Parse(SPGKBSProjectHdlr.PopWinNotReq))
			{
				if (popState == SPGKBSProjectHdlr.PopWinShow)
					this.PutVar(SPGKBSProjectHdlr.PopWinVarName,true);
				else
					this.PutVar(SPGKBSProjectHdlr.PopWinVarName,false);
			}
			// The lock is taken last, after the workbook has been read. A failure to open the file
			// is swallowed and leaves the project unlocked.
			this.LockZENNEDEXFile();
		}

		/// <summary>
		/// The finalizer runs the same cleanup as Dispose, because Dispose(bool) ignores its
		/// argument. The file lock is released only through Close.
		/// </summary>
		~SPGKBSProjectHdlr()
		{
			Dispose(false);
		}

		/// <summary>
		/// Copies the values of the MotorTableRange range on DB1 from the workbook at zennedexPath
		/// into the open workbook, then saves the open workbook.
		/// </summary>
		private void CopyDBSheets()
		{
			SpreadsheetGear.IWorkbook LogBook = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);
			SpreadsheetGear.IRange rng = LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells["MotorTableRange"];
			this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells["MotorTableRange"].Value = rng.Value;
			this.spgBook.Save();
		}

		/// <summary>
		/// Returns the last '\' (or system separator) segment without its final extension.
		/// "C:\kb\Motor.v1.xls" gives "Motor.v1".
		/// </summary>
		private string GetZENNEDEXName(string kbspath)
		{
			// Both a backslash and the platform separator are split on, so a backslash path is
			// handled on any platform.
			char[] filesep = {'\\', Path.DirectorySeparatorChar};
			string[] strs = kbspath.Split(filesep);
			// The loop leaves only the last path segment in tempname. The block below then runs
			// once on that segment.
			string tempname = "";
			foreach (string str in strs)
				tempname = str;
			{
				// LastIndexOf strips only the final extension. A segment with no dot comes back
				// unchanged, and a path ending in a separator gives an empty name.
				int idx = tempname.LastIndexOf(".");

				if (idx>=0)
					tempname = tempname.Remove(idx,tempname.Length-idx);
				return tempname;
			}
		}

		/// <summary>
		/// Returns true only for a non-empty string of 0s and 1s: "0101" gives true, while "12" and
		/// "" give false. A null argument makes Regex.IsMatch throw, and the catch turns that into
		/// false.
		/// </summary>
		private bool IsBinary(string bval)
		{
			bool isbin = true;
			try
			{
				Regex InvalidBinRegex = new Regex("[^0-1]", RegexOptions.None);
				Regex ValidBinRegex = new Regex("^[0-1]+$", RegexOptions.None);

				isbin = (!InvalidBinRegex.IsMatch(bval) && ValidBinRegex.IsMatch(bval));
			}
			catch
			{
				isbin = false;
			}
			return isbin;
		}

		/// <summary>
		/// Opens the project file for read/write while letting other opens read only, so any other
		/// attempt to write it fails while the stream is held. Because of the null check, repeated
		/// calls keep a single stream.
		/// </summary>
		private void LockZENNEDEXFile()
		{
			try
			{
				if (this.fileStream == null)
					this.fileStream = new FileStream(this.projfile, FileMode.Open, 
						FileAccess.ReadWrite, FileShare.Read);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Must run before spgBook.Save or SaveAs writes the project file, since this handler's own
		/// stream denies write sharing.
		/// </summary>
		private void UnLockZENNEDEXFile()
		{
			try
			{
				if (this.fileStream != null)
				{
					this.fileStream.Close();
					this.fileStream = null;
				}
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Each cell in column 0 of GLBRegVars is a ';'-separated list: the first item is the
		/// watched variable, and the rest are dependent range names. For example,
		/// "Speed;Torque;;Power" gives GlbMemMap["Speed"] = [Torque, Power]. Any error, such as a
		/// missing sheet, a one-cell range that is not an array, or a non-text cell, stops the
		/// build silently and keeps the rows already read.
		/// </summary>
		private void BuildGlbRegVar()
		{
			try
			{
				if (this.spgBook != null)
				{
					IRange rng = this.spgBook.Worksheets["GLB_RegVars"].Cells["GLBRegVars"];
					object regVarObj = rng.Value;
					rng = null;

					System.Array regValues = regVarObj as System.Array;
					int rwCnt = regValues.GetLength(0);
					int colCnt = (regValues.Rank > 1)? regValues.GetLength(1) : 1;
					int[] ndxarr = new int[regValues.Rank];
					for(int i=0; i< regValues.Rank; i++)
					{
						ndxarr[i]=regValues.GetLowerBound(i);
					}

					char[] sep = {';'};
					for(int j=0; j<rwCnt; j++)
					{
						// Indexes from 0 without the lower bounds gathered above, so this relies
						// on the zero-based 2-D array that the range value provides.
						string regstrVal = regValues.GetValue(j,0) as string;
						string[] regStrArray = regstrVal.Split(sep);

						ArrayList tempRegVarArray = new ArrayList();
						for(int tempregcnt =1; tempregcnt < regStrArray.Length; tempregcnt++)
						{
							// Empty segments, which come from ";;" or a trailing ';', are skipped.
							if (regStrArray[tempregcnt] != "" && regStrArray[tempregcnt] != null)
							{
								SPGKBSProjectHdlr.RegVar rv = new SPGKBSProjectHdlr.RegVar();
								rv.RegVarName = regStrArray[tempregcnt];
								tempRegVarArray.Add(rv);
							}
						}
						// If a later row repeats a watched name, its list replaces the earlier
						// one.
						GlbMemMap[regStrArray[0]] = tempRegVarArray;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs after a successful PutVar of varname. For each dependent name listed for varname,
		/// it reads that range from "Vars" and calls the delegate registered under the dependent
		/// name, not under varname. It then stores the value in RegVar.RegVarValue. A name whose
		/// lookup throws, or that has no delegate, is skipped. An exception from a delegate is
		/// reported, and the remaining names are not processed.
		/// </summary>
		private void VarChangedHandler(string varname)
		{
			try
			{
			
				ArrayList argList = (ArrayList)GlbMemMap[varname];
				if(argList==null)
					return;

				for(int i = 0; i < argList.Count; i++)
				{
					SPGKBSProjectHdlr.RegVar rv = (SPGKBSProjectHdlr.RegVar)argList[i];
					string arg = rv.RegVarName;
					IRange rng = null;
					try
					{
						rng = this.spgBook.Worksheets["Vars"].Cells[arg];
					}
					catch
					{
					}

					if (rng != null)
					{
						VarChangedHdlr hdlr = (VarChangedHdlr)this.GlbOutVar[rv.RegVarName];
						if (hdlr != null)
						{	
							// PutVar has already called Calculate, so dependent formula cells pass
							// their recalculated values.
							hdlr(this,rv.RegVarName,rng.Value);
							rv.RegVarValue = rng.Value;
						}
					}
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","VarChangedHandler", e.Message,Severity.Major);
			}
		}

		/// <summary>
		/// Returns true when there is nothing to save, either because there is no workbook or
		/// because it is ReadOnlyRecommended. It returns false only after reporting an exception
		/// from unlocking, saving or relocking.
		/// </summary>
		public bool SaveBook()
		{
			try
			{
				if (this.spgBook != null && !this.spgBook.ReadOnlyRecommended)
				{
					this.UnLockZENNEDEXFile();
					this.spgBook.Save();
					this.LockZENNEDEXFile();
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","SaveBook", e.Message,Severity.Major);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Escapes text for the single-quoted attributes written by the Frame* methods, and turns
		/// null into an empty string. For example, "a&lt;b &amp; 'c'" becomes "a&amp;lt;b &amp;amp;
		/// &amp;apos;c&amp;apos;". Double quotes are left alone.
		/// </summary>
		private string XMLReplace(object strobj)
		{
			if (strobj == null)
				return String.Empty;
			string outstr = String.Empty;
			try
			{
				outstr = strobj.ToString();
				// '&' must be replaced first. Otherwise the '&' in entities added by the later
				// replacements would be escaped again.
				outstr = outstr.Replace("&","&amp;");
				outstr = outstr.Replace("'","&apos;");
				outstr = outstr.Replace("<","&lt;");
				outstr = outstr.Replace(">","&gt;");
			}
			catch (Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","XMLReplace", e.Message,Severity.Major);
			}
			return outstr;
		}

		/// <summary>
		/// Collects one value per row from a range value: column 0 when flag is true, column 1
		/// otherwise. A null input gives null, and a single non-array value is wrapped as a one-row
		/// array. If a row fails, for example because flag is false on a one-column array, the
		/// error is reported and the values gathered so far are returned.
		/// </summary>
		private string [] GetDialogs(object parr, bool flag)
		{
			ArrayList al = new ArrayList();
			
			try
			{
				if (parr == null)
					return null;
				System.Array ar = parr as System.Array;
				if (ar == null)
					ar = new object[]{parr};
				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				int[] ndxarr = new int[ar.Rank];
				// Reused for every row, and holds that row's cells in column order.
				object[] modArr = new object[colCnt];
                
				// Starting each index at its lower bound lets the walk handle 1-based arrays as
				// well as 0-based ones.
				for(int i=0; i< ar.Rank; i++)
				{
					ndxarr[i]=ar.GetLowerBound(i);
				}
                
				for(int i=0; i< rwCnt; i++)
				{
					// Resets the column index to its lower bound at the start of each row.
					if (ndxarr.Length > 1)
						ndxarr[1]= ar.GetLowerBound(1);
					for(int j=0; j<colCnt; j++)
					{
						modArr[j]=ar.GetValue(ndxarr);
						if (ndxarr.Length > 1)
							ndxarr[1]++;
					}
					if (flag)
						al.Add(modArr[0]);
					else
						al.Add(modArr[1]);
					ndxarr[0]++;
				}
			}
			catch (Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","GetDialogs",e.Message,Severity.Minor);
			}
			return (string[])al.ToArray(typeof(string));
		}

		/// <summary>
		/// Row 0 of the Modules range is a header row. Each later row becomes one Module, with its
		/// fields chosen by header text, so column order does not matter and unknown or blank
		/// headers are ignored. A null input gives null, and an error reports and returns the
		/// modules built before the failing row.
		/// </summary>
		private Module[] FrameModules(object modules)
		{
			ArrayList al = new ArrayList();
			
			try
			{
				if (modules == null)
					return null;
				System.Array ar = modules as System.Array;
				if (ar == null)
					ar = new object[]{modules};
				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				int[] ndxarr = new int[ar.Rank];
                for(int i=0; i< ar.Rank; i++)
				{
					ndxarr[i]=ar.GetLowerBound(i);
				}
				for(int i=1; i< rwCnt; i++)
				{
					Module md = new Module();
					for(int j=0; j<colCnt; j++)
					{
						string colname = ar.GetValue(0,j) as string;
						if (colname == null || colname == String.Empty)
							continue;
						switch(colname)
						{
							case "Module" :
								md.name = ar.GetValue(i,j) as string;
								break;
							case "Module Caption" :
								md.text = ar.GetValue(i,j) as string;
								break;
							case "Description" :
								md.description = ar.GetValue(i,j) as string;
								break;
							case "Flags" :
								// An empty Flags cell becomes "". A non-text cell becomes null
								// through the 'as' cast.
								if (ar.GetValue(i,j) == null)
									md.flags = "";
								else
									md.flags = ar.GetValue(i,j) as string;
								break;
							case "Dialogs" :
								string dialogObj = ar.GetValue(i,j) as string;
								if (dialogObj != null && dialogObj != String.Empty)
								{
									// A cell of the form "^[Name]" refers to a named range on
									// sheet "GUI", and the first column of that range lists the
									// dialogs. For example, "^[MotorDlgs]" (12 characters) gives
									// Substring(2, 9) = "MotorDlgs", which is prefixed with the
									// workbook name. Any other text is taken as a single dialog
									// name.
									if (dialogObj.StartsWith("^[") && dialogObj.EndsWith("]"))
									{
										string rngname = spgBook.Name+"!"+dialogObj.Substring(2,dialogObj.Length-3);
										IRange rng = this.spgBook.Worksheets["GUI"].Cells[rngname];
										System.Array dialogArr = rng.Value as System.Array;
										md.dialog = this.GetDialogs(dialogArr,true);
									}
									else
									{
										md.dialog = new string[]{dialogObj};
									}
								}
								break;
						}
					}
					// A row whose headers all go unmatched still adds a Module with default
					// fields.
					al.Add(md);
				}
				
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("EXCELKBSHdlr","FrameModueles",e.Message, Severity.Minor);
			}
			return (Module[])al.ToArray(typeof(Module));
		}

		/// <summary>
		/// Builds a &lt;ZENNEDEXStatus&gt; element with one StatusItem per data row, matching
		/// columns by the header text in row 0. Text cells "Run", "Running" and "1" give
		/// "&lt;StatusItem Name = 'Run' Caption = 'Running' Value = '1' /&gt;". Non-text cells
		/// become null through 'as string', and so become empty attributes.
		/// </summary>
		private string FrameStatusXMLFile(object statusDef)
		{
			StringBuilder sb = null;
			// A single-cell value is not an array, so ar is null and GetLength throws. The catch
			// then returns an empty string.
			System.Array ar = statusDef as System.Array;
			try
			{
				sb = new StringBuilder();
				sb.AppendFormat("<ZENNEDEXStatus>\n");

				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				int[] ndxarr = new int[ar.Rank];
				for(int i=0; i< ar.Rank; i++)
				{
					ndxarr[i]=ar.GetLowerBound(i);
				}
				for(int i=1; i< rwCnt; i++)
				{
					string name = String.Empty;
					string caption = String.Empty;
					string valu = String.Empty;
					for(int j=0; j<colCnt; j++)
					{
						string colname = ar.GetValue(0,j) as string;
						if (colname == null || colname == String.Empty)
							continue;
						switch(colname)
						{
							case "StatusName" :
								name = ar.GetValue(i,j) as string;
								break;
							case "StatusCaption" :
								caption = ar.GetValue(i,j) as string;
								break;
							case "StatusValue" :
								valu = ar.GetValue(i,j) as string;
								break;
						}
					}
					sb.AppendFormat("<StatusItem Name = '{0}' Caption = '{1}' Value = '{2}' />\n",this.XMLReplace(name),this.XMLReplace(caption), this.XMLReplace(valu));
				}
				sb.AppendFormat("\n</ZENNEDEXStatus>");
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","FrameStatusXMLFile", e.Message,Severity.Minor);
				return string.Empty;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Same header-driven walk as the status builder. It writes a &lt;Menu&gt; element with one
		/// MenuItem per data row, and the attributes always appear in the order Caption, Command,
		/// Name, Option, whatever the column order.
		/// </summary>
		private string FrameMenuXMLFile(string menuname, object menuDef)
		{
			StringBuilder sb = null;
			System.Array ar = menuDef as System.Array;
			try
			{
				sb = new StringBuilder();
				// The format item "{0:}" has an empty format string, so the name is inserted
				// unchanged.
				sb.AppendFormat("<Menu Name = '{0:}' >\n", this.XMLReplace(menuname));

				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				int[] ndxarr = new int[ar.Rank];
				for(int i=0; i< ar.Rank; i++)
				{
					ndxarr[i]=ar.GetLowerBound(i);
				}
                
				for(int i=1; i< rwCnt; i++)
				{
					string caption = String.Empty;
					string name= String.Empty;
					string command = String.Empty;
					string option = String.Empty;
					for(int j=0; j<colCnt; j++)
					{
						string colname = ar.GetValue(0,j) as string;
						if (colname == null || colname == String.Empty)
							continue;
						switch(colname)
						{
							case "MenuName" :
								name = ar.GetValue(i,j) as string;
								break;
							case "Option" :
								option = ar.GetValue(i,j) as string;
								break;
							case "MenuCommand" :
								command = ar.GetValue(i,j) as string;
								break;
							case "MenuCaption" :
								caption = ar.GetValue(i,j) as string;
								break;
						}
					}			
					sb.AppendFormat("<MenuItem Caption = '{0}' Command = '{1}' Name = '{2}' Option = '{3}' />\n", this.XMLReplace(caption), this.XMLReplace(command), this.XMLReplace(name),this.XMLReplace(option));
				}
				sb.AppendFormat("\n</Menu>");
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","FrameMenuXMLFile", e.Message, Severity.Minor);
				return string.Empty;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Compares the first column of two arrays as strings, row by row from each array's lower
		/// bounds. Any exception, such as bounds that do not fit this indexing, counts as equal.
		/// </summary>
		public bool ArrayCompare(System.Array ar1, System.Array ar2)
		{
			try
			{
				if (ar1 == null || ar2 == null)
					return false;
				// Length counts all elements, so a 3x1 and a 1x3 array both pass this check.
				if (ar1.Length != ar2.Length)
					return false;
				for (int i = 0; i < ar1.GetLength(0); i++)
				{
					// Only the first column is compared. A null cell makes ToString throw, and the
					// catch then reports the arrays as equal.
					if (ar1.GetValue(ar1.GetLowerBound(0)+i,ar1.GetLowerBound(1)).ToString() != ar2.GetValue(ar2.GetLowerBound(0)+i,ar2.GetLowerBound(1)).ToString())
						return false;
				}
			}
			catch
			{
			}
			return true;
		}
		/// <summary>
		/// Expects row 0 to hold headers and row 1 the form, with its name in column 0 and its
		/// properties from column 2. Each row from 2 is a control, with its name in column 0 and
		/// its element tag in column 1. If guiDef has no earlier array for the dialog, every
		/// attribute and control is written. Otherwise only changed attributes are written, and
		/// only controls with at least one change. For example, a second call where only Speed's
		/// Value changed gives the Form tag plus the Speed element alone.
		/// </summary>
		private string FrameXMLFile(string dialogName, object dlgDef)
		{
			StringBuilder dlgDefSB = null;
			// The callers update guiDef only after this method returns, so this is the array from
			// the previous call.
			System.Array oldDef = this.guiDef[dialogName] as System.Array;
			System.Array ar = dlgDef as System.Array;
			try
			{				
				dlgDefSB = new StringBuilder();
				dlgDefSB.AppendFormat("<Form Name = '{0:}' ", this.XMLReplace(ar.GetValue(1,0)));
				
				//prepare for form properties
				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				int[] ndxarr = new int[ar.Rank];
				for(int i=0; i< ar.Rank; i++)
				{
					ndxarr[i]=ar.GetLowerBound(i);
				}
                
				//generate form properties
				for(int i=2; i< colCnt; i++)
				{
					// An "OtherProperties" cell holds raw attribute text. It is written verbatim,
					// without escaping, every time.
					if( ar.GetValue(0,i).ToString() == "OtherProperties" )
					{	
						dlgDefSB.AppendFormat("{0:} ", ar.GetValue(1,i));
					}
					else if (oldDef != null)
					{
						// Form properties are compared after escaping, which compares their string
						// values.
						if ((this.XMLReplace(oldDef.GetValue(1,i))) != (this.XMLReplace(ar.GetValue(1,i))))
						{
							dlgDefSB.AppendFormat("{0:}='{1:}' ", this.XMLReplace(ar.GetValue(0,i)),this.XMLReplace(ar.GetValue(1,i)));
						}
					}
					else
					{
						dlgDefSB.AppendFormat("{0:}='{1:}' ", this.XMLReplace(ar.GetValue(0,i)),this.XMLReplace(ar.GetValue(1,i)));
					}
				}
				dlgDefSB.Append(">\n");

				StringBuilder itemDefOptSB = null;
				string itemDefType = "";
				for(int i=2; i< rwCnt; i++)
				{
					StringBuilder itemDefSB = new StringBuilder();
					int j;
					// Counts the attributes written for this control. When there is a cached
					// definition, the control is included only if the count is above zero.
					int itemDefCounter = 0;
					itemDefOptSB = null;
					itemDefType = ar.GetValue(i,1).ToString();

					itemDefSB.AppendFormat("<{0:} Name = '{1:}' ", this.XMLReplace(ar.GetValue(i,1)), this.XMLReplace(ar.GetValue(i,0)));
					//generate tags properties
					for(j=2; j< colCnt; j++)
					{
						if( ar.GetValue(0,j).ToString() == "OtherProperties" )
						{	
							if (oldDef != null)
							{		
								// Here != compares the two cell objects by reference, not by
								// value, unlike the string comparisons used for form properties
								// and other columns.
								if ((oldDef.GetValue(i,j)) != (ar.GetValue(i,j)))
								{		
									itemDefSB.AppendFormat("{0: } ", ar.GetValue(i,j));
									itemDefCounter++;
								}
							}
							else
							{	
								itemDefSB.AppendFormat("{0:} ", ar.GetValue(i,j));
							}
						}
						else if(ar.GetValue(0,j).ToString() == "Value")
						{
							if (oldDef != null)
							{
								// An empty TextBox value is always written, even when unchanged,
								// so a cleared box is still sent.
								if ((oldDef.GetValue(i,j)) != (ar.GetValue(i,j)) || ((this.XMLReplace(ar.GetValue(i,j)) == string.Empty) && (ar.GetValue(i,1).ToString() == "TextBox")))
								{
									itemDefSB.AppendFormat("{0:}='{1:}' ", ar.GetValue(0,j).ToString(),this.XMLReplace(ar.GetValue(i,j)));
									itemDefCounter ++;
								}
							}
							else
							{
								itemDefSB.AppendFormat("{0:}='{1:}' ", ar.GetValue(0,j).ToString(),this.XMLReplace(ar.GetValue(i,j)));
							}
						}
						else if(ar.GetValue(0,j).ToString() == "Options")
						{
							try
							{
								// The cell names a range on sheet "Vars_<dialog>". Its first
								// column is compared with the array cached in guiDef, and only
								// when they differ is each row written as an Option and the new
								// array cached under the control's name.
								if (this.XMLReplace(ar.GetValue(i,j)) != "")
								{
									itemDefOptSB= new StringBuilder();
									System.Array oldOptArr = this.guiDef[ar.GetValue(i,1).ToString()] as System.Array;
									string rngname = ar.GetValue(i,j).ToString();
									IRange tempRng = this.spgBook.Worksheets["Vars_"+dialogName].Cells[rngname];
									System.Array rngValues = ConvertToSystemArray(tempRng);
									tempRng = null;

									if (!ArrayCompare(rngValues,oldOptArr))
									{
										itemDefCounter++;
										this.guiDef[ar.GetValue(i,0).ToString()] = rngValues;
										
										if (rngValues != null)
										{
											int rwCntopt = rngValues.GetLength(0);
											// ConvertToSystemArray always returns one column, so
											// colCntopt is 1 here and each option is the cell
											// text. The tab-joined branch would only apply to
											// wider arrays.
											int colCntopt = (rngValues.Rank > 1)? rngValues.GetLength(1) : 1;
											
											for(int itemCnt1 =0; itemCnt1 < rwCntopt;itemCnt1++)
											{
												string tempstring = string.Empty;
												if (colCntopt > 1)
												{
													for(int itemCnt2 =0; itemCnt2 < colCntopt;itemCnt2++)
													{
														tempstring += rngValues.GetValue(itemCnt1,itemCnt2).ToString()+"\t\t";
													}
												}
												else
												{
													tempstring = rngValues.GetValue(itemCnt1,0).ToString();
												}

												// A range holding "Low" and "High" gives <Option
												// Value = 'Low' /><Option Value = 'High' />.
												itemDefOptSB.AppendFormat("<Option Value = '{0:}' />", this.XMLReplace(tempstring));
											}
										}
									}
								}
							}
							catch
							{
								// A missing sheet or range, or a bad cell, skips only this Options
								// column. The rest of the control is still written.
								continue;
							}
						}
						else
						{
							if (oldDef != null)
							{
								// A value starting with "^[" is written on every call, even if
								// unchanged. Other columns are written only when their escaped
								// text differs.
								if ((this.XMLReplace(ar.GetValue(i,j))).StartsWith("^[") || (this.XMLReplace(oldDef.GetValue(i,j)) != this.XMLReplace(ar.GetValue(i,j))))
								{
									itemDefSB.AppendFormat("{0:}='{1:}' ", ar.GetValue(0,j).ToString(),this.XMLReplace(ar.GetValue(i,j)));
									itemDefCounter++;
								}
							}
							else
							{
								itemDefSB.AppendFormat("{0:}='{1:}' ", ar.GetValue(0,j).ToString(),this.XMLReplace(ar.GetValue(i,j)));
							}
						}
					}
					// A control with options gets open and close tags wrapping an <Options> block.
					// Otherwise the element is self-closing.
					if (itemDefOptSB == null || itemDefOptSB.ToString() == "")
					{
						itemDefSB.Append(" />\n");
					}
					else
					{
						itemDefSB.Append(" >\n");
							
						itemDefSB.Append("<Options>\n");
						itemDefSB.Append(itemDefOptSB.ToString());
						itemDefSB.Append("</Options>\n");

						// The closing tag uses the raw type text, while the opening tag used the
						// escaped text.
						itemDefSB.AppendFormat("</{0:}>",itemDefType);
					}
					// On a first call (oldDef null) every control is written.
					if (itemDefCounter>0 || oldDef == null)
						dlgDefSB.Append(itemDefSB.ToString());
						
				}
				dlgDefSB.Append("</Form>\n");
			}
			catch (Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","FrameXMLFile", e.Message, Severity.Minor);
				// Returns null on failure, whereas the menu and status builders return an empty
				// string.
				return null;
			}
			return dlgDefSB.ToString();
		}

		/// <summary>
		/// Copies only the first column of rng into a zero-based N x 1 object array. A blank cell's
		/// null Value is stored as it is.
		/// </summary>
		private System.Array ConvertToSystemArray(SpreadsheetGear.IRange rng)
		{
			System.Array newArr = System.Array.CreateInstance(System.Type.GetType("System.Object"),rng.Rows.Count,1);
			for(int i=0;i<rng.Rows.Count;i++)
			{
				object tempObj = rng[i,0] == null ? "" : rng[i,0].Value;
				newArr.SetValue(tempObj,i,0);
			}
			return newArr;
		}

		/// <summary>
		/// Recursive. From row 1 on, column 0 names a variable. If it is "^[Range]", the named
		/// range on "Vars" is framed as a child element instead, with its description taken from
		/// column 5 and its caption from column 6 at fixed positions, and the row adds no
		/// ConfigVar. All other rows fill a ConfigVar by header text.
		/// </summary>
		private ConfigElem FrameConfigElement(object cfgobj)
		{
			ConfigElem cfgElem = new ConfigElem();
			ArrayList alElem = new ArrayList();
			ArrayList alVar = new ArrayList();
			try
			{
				System.Array ar = cfgobj as System.Array;
				int rwCnt = ar.GetLength(0);
				int colCnt = (ar.Rank > 1)? ar.GetLength(1) : 1;
				bool childPresent=false;

				for(int i=1; i< rwCnt; i++)
				{
					ConfigVar cfgVar = new ConfigVar();
					for(int j=0; j<colCnt; j++)
					{
						// The child test runs at j = 0, and 'break' leaves the column loop, so the
						// header switch never runs for a child row.
						string varName = ar.GetValue(i,0).ToString();

						if (varName.StartsWith("^[")&&varName.EndsWith("]"))
						{
							string newRangeObj = varName.Substring(2,varName.Length-3);
							IRange rng = this.spgBook.Worksheets["Vars"].Cells[newRangeObj];
							object oval = rng.Value;
							rng = null;
							ConfigElem tempCfgElem = this.FrameConfigElement(oval);
							tempCfgElem.name = varName.Substring(2,varName.Length-3);
							tempCfgElem.description = ar.GetValue(i,5) as string;
							tempCfgElem.caption = ar.GetValue(i,6) as string;
							alElem.Add(tempCfgElem);
							childPresent =true;
							break;
						}
						// Each column is guarded separately. A null cell makes ToString throw,
						// which leaves only that field at its default.
						try
						{
							string colname = ar.GetValue(0,j) as string;
							switch(colname)
							{
								case "Var name" :
									cfgVar.name = ar.GetValue(i,j).ToString();
									break;
								case "Value" :
									cfgVar.val = ar.GetValue(i,j);
									break;
								case "Default" :
									cfgVar.defval = ar.GetValue(i,j);
									break;
								case "Flags":
									cfgVar.flags = ar.GetValue(i,j).ToString();
									break;
								case "Format":
									cfgVar.format = ar.GetValue(i,j).ToString();
									break;
								case "Description":
									cfgVar.description = ar.GetValue(i,j).ToString();
									break;
								case "Vars_Caption":
									cfgVar.caption = ar.GetValue(i,j).ToString();
									// Falls back to cfgVar.name as set so far, so the fallback
									// gives the name only when "Var name" comes before
									// "Vars_Caption".
									if ((cfgVar.caption == null)||(cfgVar.caption == string.Empty))
										cfgVar.caption = cfgVar.name;
									break;
								case "Vars_Value":
									cfgVar.displayVal = ar.GetValue(i,j).ToString();
									if (cfgVar.displayVal == null)
										cfgVar.displayVal = cfgVar.val;
									break;
							}
						}
							
						catch
						{
						}
					}
					if (!childPresent)
						alVar.Add(cfgVar);
					// Reset for the next row, so a child row does not suppress the ConfigVar of
					// the rows after it.
					childPresent = false;
				}
				cfgElem.vartable =(ConfigVar[])alVar.ToArray(typeof(ConfigVar));
				cfgElem.children =(ConfigElem[])alElem.ToArray(typeof(ConfigElem));
			}
			catch(Exception e)
			{
				// After an error, the partly built element is still returned, and its arrays may
				// be unset.
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","FrameConfigElement", e.Message, Severity.Major);
			}
			return cfgElem;
		}

		public string SendEvent(string dialogName, string controlName, string eventName, object valueobj)
		{
			return null;
		}

		/// <summary>
		/// Writes varname on sheet "Vars" and returns the result of validation. The PopupShow
		/// variable is also stored in the registry under a name suffixed with the ZENNEDEX name. Without
		/// a "&lt;var&gt;_Format" range, the value is stored as the first type that parses: bool,
		/// then int, then double, then string. A format of "X" forces text, and any other format
		/// writes nothing. After recalculation, a non-empty "&lt;var&gt;_VLD" cell in the form
		/// "code|message" is returned instead of success, and registered listeners are then not
		/// notified.
		/// </summary>
		public Validation PutVar(string varname, object val)
		{
			Validation vlddata = new Validation();
			bool result=false;
			try
			{
				// The registry is written before the sheet. The registry change stays even if the
				// sheet write or validation fails afterwards.
				if ((varname != null) && (varname.Trim() == SPGKBSProjectHdlr.PopWinVarName))
				{
					// Boolean.Parse throws on anything but "true" or "false" (in any case), and
					// the catch returns Invalid before the sheet is touched.
					if (Boolean.Parse(val.ToString()) == true)
						Utility.Instance.RegistryW(Utility.Instance.AppRegPath,SPGKBSProjectHdlr.PopWinVarName+this.kbsname,SPGKBSProjectHdlr.PopWinShow);
					else
						Utility.Instance.RegistryW(Utility.Instance.AppRegPath,SPGKBSProjectHdlr.PopWinVarName+this.kbsname,SPGKBSProjectHdlr.PopWinNoShow);
				}
                
				IRange rng = this.spgBook.Worksheets["Vars"].Cells[varname];

				IRange fmtString = null;
				try
				{
					// If the lookup throws, fmtString stays null and the value is stored through
					// type inference below.
					fmtString = this.spgBook.Worksheets["Vars"].Cells[varname + "_Format"];
				}
				catch
				{
				}
				
				if (fmtString == null)
				{
					try{
						string strval=val.ToString();
						bool boolval = Boolean.Parse(strval);
						rng.Value = boolval;
						result = true;
					}
					catch{}
					// Text made only of 0s and 1s skips number parsing and is stored as text.
					// "0101" keeps its leading zero, and even "1" is stored as text. A non-string
					// val is never treated as binary, because 'as string' gives null.
					if (!result && !IsBinary(val as string))
					{
						try
						{
							string strval=val.ToString();
							// For example, "42" becomes the int 42, "4.5" fails here and becomes
							// the double 4.5, and "abc" falls through to text.
							int ival = Int32.Parse(strval);
							rng.Value= ival;
							result = true;
						}
						catch
						{}
					}
					if (!result && !IsBinary(val as string))
					{
						try
						{
							string strval=val.ToString();
							double dval = Double.Parse(strval);
							rng.Value = dval;
							result = true;
						}
						catch
						{}
					}
					if (!result)
					{
						if (val != null)
							rng.Value= val.ToString();
						else
							rng.Value = "";
					}
				}
				else if (((string)fmtString.Value) == "X")
				{
					if (val != null)
						rng.Value = val.ToString();
					else
						rng.Value= "";
				}
                
				// Recalculating the whole workbook set updates formulas that depend on the new
				// value, including the _VLD cell, before that cell is read.
				this.spgBook.WorkbookSet.Calculate();
				IRange tempValidRange = null;
				try
				{
					tempValidRange = this.spgBook.Worksheets["Vars"].Cells[varname + "_VLD"];
				}
				catch
				{
				}

				if (tempValidRange != null)
				{
					if (tempValidRange.HasFormula)
						tempValidRange.Formula = tempValidRange.Formula;
					string varmsg = (string)tempValidRange.Value;
					char[] seperator ={'|'};
					if (varmsg != null && varmsg != "")
					{
						// For example, "2|Out of range" gives code 2 cast to the enum and the
						// message "Out of range". Text without '|' makes varargs[1] throw, and the
						// catch returns Invalid.
						string[] varargs = varmsg.Split(seperator);
						vlddata.code = (Validation.ValidationCode)Int32.Parse(varargs[0].ToString());
						vlddata.message = varargs[1].ToString();
						return vlddata;
					}
				}
			}
			catch(Exception e)
			{
				// Failures on names ending in "_VLD_FB" are not shown to the user, but still
				// return Invalid.
				if (!varname.EndsWith("_VLD_FB"))
					WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","PutVar",e.Message,Severity.Major);
				vlddata.code = Validation.ValidationCode.Invalid;
				vlddata.message = "Invalid Value";
				return vlddata;
			}
			vlddata.code = Validation.ValidationCode.Valid;
			vlddata.message = "Success";

			// Listeners run only on this success path, after validation has passed.
			this.VarChangedHandler(varname);
			return vlddata;
		}

		/// <summary>
		/// The key is the dependent range name as listed in GLB_RegVars, because VarChangedHandler
		/// looks delegates up by RegVar name.
		/// </summary>
		public void RegVarChangedHdlr(string varname, VarChangedHdlr hdlr)
		{
			this.GlbOutVar[varname] = hdlr;
		}

		/// <summary>
		/// Reads "&lt;dlg&gt;_Def" on sheet "GUI_&lt;dlg&gt;", builds the XML against the previous
		/// definition, and then caches this read. Unlike GetDialogDef, it does not force a formula
		/// refresh, and it reports errors.
		/// </summary>
		public string GetDialogState(string dlgname)
		{
			string retStr = null;
			try
			{
				if (this.spgBook != null)
				{
					string rangeName = dlgname+"_Def";
					IWorksheet ws = this.spgBook.Worksheets["GUI_"+dlgname];
					IRange rng = ws.Cells[rangeName];
					object valObj = rng.Value;
					rng = null;

					if (valObj != null)
					{
						retStr = this.FrameXMLFile(dlgname,valObj);
						this.guiDef[dlgname]=valObj;
					}
				}
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","GetDialogState:"+dlgname,e.Message+" Dialog Definition not found",Severity.Major);
				return null;
			}
			return retStr;
		}

		/// <summary>
		/// Returns an empty string when there is no workbook, or when the range is missing or
		/// blank.
		/// </summary>
		public string GetZENNEDEXVersion() 
		{
			string retStr = String.Empty;
			try
			{
				if (this.spgBook != null)
				{
					IRange sr = this.spgBook.Worksheets["Vars"].Cells["ZENNEDEXVersion"];
					retStr = (sr.Value).ToString();
				}
			}
			catch
			{
			}
			return retStr;
		}

		public string ZENNEDEXName
		{
			get
			{
				// This is the file name without extension of the path given to the three-argument
				// constructor.
				return this.kbsname;
			}
		}

		public void SetDebugMode(bool bFlag)
		{
		}

		/// <summary>
		/// A null moduleName falls back to kbsname. The module's variables are the range of that
		/// name on "Vars". If an error occurs before framing, null is returned.
		/// </summary>
		public ConfigElem GetConfigData(string moduleName)
		{
			ConfigElem cfgElem = null;
			try
			{
				if (moduleName == null)
				{
					if (this.kbsname != null && this.kbsname != String.Empty)
						moduleName = this.kbsname;
					else
						return null;
				}
				string rngString = moduleName;
				IRange rng = this.spgBook.Worksheets["Vars"].Cells[rngString];
				object rngTemp = rng.Value;
				cfgElem = this.FrameConfigElement(rngTemp);
				cfgElem.name = moduleName;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","GetConfigData",e.Message+" Config Variables Not Found in ZENNEDEX",Severity.Major);
			}
			return cfgElem;
		}

		public string ZENNEDEXProjectName
		{
			// returns the name of the project
			get
			{
				// For example, "C:\p\Plant.xls" gives "Plant".
				return Path.GetFileNameWithoutExtension(this.ZENNEDEXProjectPath);
			}
		}

		public string ZENNEDEXProjectPath
		{
			// returns the path of the project
			get
			{
				return this.projfile;
			}
		}

		/// <summary>
		/// The target path is a plain concatenation, so projpath must end with a separator. The
		/// lock is released so the save can write, and it is taken again afterwards.
		/// </summary>
		public bool SaveAs(string projpath, string projname)
		{
			try
			{
				this.UnLockZENNEDEXFile();
				this.spgBook.SaveAs(projpath+projname+SPGKBSHdlr.SPGZennedexExtn,SpreadsheetGear.FileFormat.Excel8);
				this.LockZENNEDEXFile();
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","SaveAs", e.Message, Severity.Major);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the "Modules" range on sheet "GUI". On error it reports and returns null.
		/// </summary>
		public Module[] GetModules()
		{
			Module[] modules = null;
			try
			{
				string rangeName = this.spgBook.Name + "!Modules";
				IRange rng = this.spgBook.Worksheets["GUI"].Cells["Modules"];
				object rngTemp = rng.Value;
				rng = null;
				modules = this.FrameModules(rngTemp);
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","GetModules",e.Message,Severity.Major);
				return null;
			}
			return modules;
		}

		/// <summary>
		/// Always returns true. Failures, including a failed save, are swallowed. Dispose runs
		/// before UnLockZENNEDEXFile, and the unlock still runs because Dispose does not touch the
		/// stream.
		/// </summary>
		public bool Close(bool bSaveProject)
		{
			try
			{
				if (bSaveProject)
				{
					this.SaveBook();
				}
				// Clears and closes here, and Dispose then sets the tables to null. Any later call
				// that uses them fails.
				this.guiDef.Clear();
				this.GlbOutVar.Clear();
				this.GlbMemMap.Clear();

				this.spgBook.Close();
				try{
					Marshal.ReleaseComObject(this.spgBook);
				}
				catch{}
				this.spgBook = null;

				this.Dispose();
				// The unlock comes after Dispose, so a disposed handler does not keep the project
				// file locked.
				this.UnLockZENNEDEXFile();
			}
			catch{}
			return true;
		}

		/// <summary>
		/// Forces the cell's formula to re-evaluate before reading it. A multi-cell range returns
		/// its value array, and a failure reports and returns null.
		/// </summary>
		public Object GetVar(string varname)
		{
			try
			{
				IRange xlRange = this.spgBook.Worksheets["Vars"].Cells[varname];

				if (xlRange.HasFormula)
					xlRange.Formula = xlRange.Formula;
				object resultValue = xlRange.Value;
				xlRange = null;
				return resultValue;
			}
			catch(Exception e)
			{
				WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr","GetVar",e.Message+" Error getting Value from ZENNEDEX:"+varname,Severity.Major);
			}
			return null;
		}

		public bool Rename(string projname)
		{
			return false;
		}

		/// <summary>
		/// Returns null when the status range is empty or missing, and an empty string when framing
		/// fails.
		/// </summary>
		public string GetStatus()
		{
			string retStr = null;
			try
			{
				if (this.spgBook != null)
				{
					IRange rng = this.spgBook.Worksheets["Vars"].Cells["ZENNEDEXStatus"];
					object retValues = rng.Value;
					rng = null;
					if (retValues != null)
					{
						retStr = this.FrameStatusXMLFile(retValues);
					}
				}
			}
			catch
			{
				return null;
			}
			return retStr;
		}

		public bool IsInternalGenPresent()
		{
			return false;
		}

		public bool Update(string ZENNEDEXPath)
		{
			return false;
		}

		/// <summary>
		/// Returns one string per row. The inner loop overwrites strarray[i] for each column, so
		/// the last column wins: a row "A", "B" gives "B". Blank cells give "", a single cell gives
		/// a one-element array, and any error gives null.
		/// </summary>
		public string[] GetRangeList(string dlgname, string rangename)
		{
			string[] strarray = null;
			try
			{
				if (this.spgBook != null)
				{
					IRange rng = this.spgBook.Worksheets["Vars_"+dlgname].Cells[rangename];
					if (rng.HasFormula)
						rng.Formula = rng.Formula;
					object rngTemp = rng.Value;
					rng = null;

					if (rngTemp == null)
						return null;
					System.Array tempArray = rngTemp as System.Array;
					if (tempArray == null)
						tempArray = new object[]{rngTemp};
					int rwCnt = tempArray.GetLength(0);
					strarray = new string[rwCnt];
					int colCnt = (tempArray.Rank > 1)? tempArray.GetLength(1) : 1;
					int[] ndxarr = new int[tempArray.Rank];
					for(int i=0; i< tempArray.Rank; i++)
					{
						ndxarr[i]=tempArray.GetLowerBound(i);
					}
					for(int i=0; i< rwCnt; i++)
					{
						if (ndxarr.Length > 1)
							ndxarr[1] = tempArray.GetLowerBound(1);
						for(int j=0; j<colCnt; j++)
						{
							strarray[i] = String.Empty;
							if (tempArray.GetValue(ndxarr) != null)
								strarray[i] = tempArray.GetValue(ndxarr).ToString();
							if (ndxarr.Length > 1)
								ndxarr[1]++;
						}
						ndxarr[0]++;
					}
				}
			}
			catch(Exception)
			{
				strarray = null;						
			}
			return strarray;
		}

		/// <summary>
		/// Like GetDialogState, but it first refreshes a formula cell and returns null silently on
		/// any error.
		/// </summary>
		public string GetDialogDef(string dlgname)
		{
			string retStr = null;
			try
			{
				if (this.spgBook != null)
				{
					string rangeName = this.spgBook.Name+"!"+dlgname+"_Def";
					IRange rng = this.spgBook.Worksheets["GUI_"+dlgname].Cells[dlgname+"_Def"];
					if (rng.HasFormula)
						rng.Formula = rng.Formula;
					object rngTemp = rng.Value;
					rng = null;

					if (rngTemp != null)
					{
						retStr = this.FrameXMLFile(dlgname,rngTemp);
						this.guiDef[dlgname] = rngTemp;
					}
				}
			}
			catch(Exception)
			{
				return null;
			}
			return retStr;
		}

		/// <summary>
		/// Reads "&lt;menu&gt;_MenuDef" from sheet "GUI_&lt;dlg&gt;". Menu XML is not diffed or
		/// cached.
		/// </summary>
		public string GetMenuDef(string dlgname, string menuname)
		{
			string retStr = null;
			try
			{
				if (this.spgBook != null)
				{
					string rangeName = this.spgBook.Name+"!"+menuname+"_MenuDef";
					IRange rng = this.spgBook.Worksheets["GUI_"+dlgname].Cells[menuname+"_MenuDef"];
					object rngTemp = rng.Value;
					rng = null;

					if (rngTemp != null)
					{
						retStr = this.FrameMenuXMLFile(menuname,rngTemp);
					}
				}
			}
			catch
			{
				return null;
			}
			return retStr;
		}

		public GenRetValue Generate(string outpath)
		{
			GenRetValue gen = new GenRetValue();
			gen.retVal = RetStatus.Failure;
			gen.outputList = null;
			return gen;
		}

		/// <summary>
		/// Ignores SaveBook's result, so a failed save still returns true after the error has been
		/// shown.
		/// </summary>
		public bool Save()
		{
			this.SaveBook();
			return true;
		}

		public string BaseName 
		{
			get
			{
				return this.zennedexPath;
			}
		}

		/// <summary>
		/// Only stores the path. It is not opened or checked until a DB method loads it.
		/// </summary>
		public bool SelectBase(String baseName)
		{
			this.zennedexPath = baseName;
			return true;
		}

		public bool CloseBase()
		{
			return true;
		}

		/// <summary>
		/// Keys match column 0 case-insensitively, ignoring surrounding spaces. If the key exists
		/// and overWrite is false, SetDBData throws a DbException. The open workbook is changed in
		/// memory only and is persisted by a later SaveBook.
		/// </summary>
		public bool InsertDBRow(string tableName, string keyName, object val, bool overWrite)
		{
			string[] rval = val as string[];

			// The log workbook is opened from zennedexPath on every call and saved at the end. The
			// length check runs against the log copy's column count before either copy is written,
			// so a bad length leaves both unchanged.
			SpreadsheetGear.IWorkbook LogBook = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);
			if ((rval != null) && (rval.Length != (LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName].Columns.Count)))
			{
				throw new DbException(DbValidation.InvalidDbLength,"Invalid data, Cannot update");
			}
			// The log copy is written first. If the open workbook's write then throws, the log
			// changes are lost, because LogBook.Save is never reached.
			this.SetDBData(LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName,rval,overWrite);
			this.SetDBData(this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName,rval,overWrite);
			LogBook.Save();
			return true;
		}

		/// <summary>
		/// Always overwrites, and inserts when the key is absent. Unlike InsertDBRow, there is no
		/// column-count check before writing.
		/// </summary>
		public bool UpdateDBRow(string tableName, string keyName, object val)
		{
			string[] rval = val as string[];

			SpreadsheetGear.IWorkbook LogBook = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);

			this.SetDBData(LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName,rval,true);
			this.SetDBData(this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName,rval,true);
			LogBook.Save();
			return true;
		}

		/// <summary>
		/// Deletes the keyed row from both copies. A key missing from either copy is ignored there,
		/// and the log workbook is saved either way.
		/// </summary>
		public bool DeleteDBRow(string tableName, string keyName)
		{
			SpreadsheetGear.IWorkbook LogBook = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);

			this.DeleteDBData(LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName.Trim());
			this.DeleteDBData(this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName],keyName.Trim());
			LogBook.Save();
			return true;
		}

		/// <summary>
		/// Uses the same typing order as PutVar without a format range: bool, then int, then
		/// double, then text, with 0/1 strings kept as text. A null val fails every parse and is
		/// written as "".
		/// </summary>
		private void SetValue(IRange rng, object val)
		{
			bool result=false;
			try
			{
				string strval=val.ToString();
				bool boolval = Boolean.Parse(strval);
				rng.Value = boolval;
				result = true;
			}
			catch{}
			if (!result && !IsBinary(val as string))
			{
				try
				{
					string strval=val.ToString();
					int ival = Int32.Parse(strval);
					rng.Value= ival;
					result = true;
				}
				catch
				{}
			}
			if (!result && !IsBinary(val as string))
			{
				try
				{
					string strval=val.ToString();
					double dval = Double.Parse(strval);
					rng.Value = dval;
					result = true;
				}
				catch
				{}
			}
			if (!result)
			{
				if (val != null)
					rng.Value = val.ToString();
				else
					rng.Value = "";
			}
		}

		/// <summary>
		/// Changes only the open workbook. columnNumber is a zero-based offset within the table,
		/// and an unknown key returns false without writing.
		/// </summary>
		public bool SetColumn(string tableName, int columnNumber, string keyName, object val)
		{
			IRange rng = this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName];
			int record  = this.FindRecord(rng, keyName);
			if (record == -1)
				return false;

			this.SetValue(rng[record,columnNumber], val); 
			return true;
		}

		/// <summary>
		/// Both copies must contain the key before anything is written, so a key missing from
		/// either leaves both unchanged.
		/// </summary>
		public bool SetDBColumn(string tableName, int columnNumber, string keyName, object val)
		{
			SpreadsheetGear.IWorkbook LogBook = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);
			IRange rng1 = LogBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName];
			int record1  = this.FindRecord(rng1, keyName);
			if (record1 == -1)
				return false;

			IRange rng2 = this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName];
			int record2 = this.FindRecord(rng2, keyName);
			if (record2 == -1)
				return false;
			
			this.SetValue(rng2[record2,columnNumber], val);
			this.SetValue(rng1[record1,columnNumber], val);
			LogBook.Save();
			return true;
		}

		/// <summary>
		/// Copies every row with a non-blank key from the log table into the open workbook's table
		/// with overwrite on. Matching keys are replaced, and new keys fill empty rows or insert
		/// rows. The open workbook is not saved here.
		/// </summary>
		public bool ImportFromDB(string srcTableName, string destTableName)
		{
			SpreadsheetGear.IWorkbook xlBookLog = SpreadsheetGear.Factory.GetWorkbook(this.zennedexPath);

			IRange rngSource = xlBookLog.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[srcTableName]; 
			string keyName = String.Empty;
			string[] valArr = null;
			for(int i=0;i<rngSource.Rows.Count;i++)
			{
				// Re-read for each row, since SetDBData may have inserted a row into the
				// destination table on the previous pass.
				IRange rngDest = this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[destTableName]; 
				// An empty spare row (blank key) is skipped, and a blank cell is read as an empty
				// string.
				if ((rngSource[i,0]).Value == null)
					continue;
				keyName = ((rngSource[i,0]).Value).ToString();
				valArr = new string[rngSource.Columns.Count];

				for(int j=0;j<rngDest.Columns.Count;j++)
				{
					valArr[j] = ((rngSource[i,j]).Value == null) ? String.Empty : ((rngSource[i,j]).Value).ToString();
				}
				this.SetDBData(rngDest,keyName,valArr,true);
			}
			return true;
		}

		public object GetDBColumn(string tableName, string keyName, long columnNumber)
		{
			return null;
		}

		public string[,] GetDBRows(string tableName)
		{
			// Reads only the open workbook's copy, not the workbook at zennedexPath.
			IRange rng = this.spgBook.Worksheets[SPGKBSProjectHdlr.DataSheetName].Cells[tableName];
            
			string[,] arrVal = new string[rng.Rows.Count,rng.Columns.Count];
			for(int i=0; i < rng.Rows.Count; i++)
			{
				for(int j =0; j < rng.Columns.Count;j++)
				{
					// A blank cell has a null Value and is read as an empty string.
					arrVal[i,j] = (rng.Cells[i,j].Value == null) ? String.Empty : ((rng.Cells[i,j].Value).ToString()); 
				}
			}
			return arrVal;
		}

		/// <summary>
		/// keyName is used only to find the row. Column 0 is written from dataArray[0], so the
		/// array must carry the key itself. A found row is overwritten, or else the first row with
		/// a blank key is used. If neither exists, a row is inserted and the table grows.
		/// </summary>
		private void SetDBData(IRange rng, string keyName, string[] dataArray, bool overWrite)
		{
			int index = FindRecord(rng,keyName.Trim());
			if ((index != -1) && (overWrite == false))
			{
				throw new DbException(DbValidation.Invalid,keyName+" Data already exists in the database, cannot update");
			}

			index = (index == -1)? FindNextEmptyRow(rng) : index;

			if (index == -1)
			{
				IRange newRow = null;
				// Inserting at the last row pushes the old last row down. In a full 5-row table
				// the new row is index 4 and the old last row moves to 5, so the new row stays
				// inside the table.
				index = rng.Rows.Count-1;
				newRow = rng.Cells[index,0,index,rng.Columns.Count-1];
				newRow.Insert(InsertShiftDirection.Down);

				for(int i=0;i < dataArray.Length;i++)
				{
					this.SetValue(newRow[0,i],dataArray[i]);
				}
			}
			else if ((index != -1) && (index <= rng.Rows.Count) && (dataArray.Length <= rng.Columns.Count))
			{
				for(int i=0; i<dataArray.Length;i++)
				{
					this.SetValue(rng[index,i], dataArray[i]);
				}
			}
			else
			{
				throw new DbException(DbValidation.InvalidDbLength,"Cannot update the data, Maximum Row/Column count reached");
			}
		}

		private bool DeleteDBData(IRange rng, string key)
		{
			int record = FindRecord(rng, key);
			if (record == -1)
			{
				return false;
			}
			// Deletes only the table's own columns and shifts the cells below up, so the table
			// shrinks by one row.
			IRange delRow = rng.Cells[record,0,record,rng.Columns.Count-1];
			delRow.Delete(DeleteShiftDirection.Up);
			return true;
		}

		/// <summary>
		/// Returns the first row whose trimmed column-0 text equals key, ignoring case, or -1 if
		/// none does. Blank cells never match.
		/// </summary>
		private int FindRecord(IRange rng, string key)
		{
			for(int i=0; i<rng.Rows.Count;i++)
			{
				if (rng[i,0].Value != null && String.Compare(((rng[i,0].Value)).ToString().Trim(), key.Trim(), true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the first row whose column-0 cell has a null Value, or -1 when the table is
		/// full.
		/// </summary>
		private int FindNextEmptyRow(IRange rng)
		{
			for(int i=0; i<rng.Rows.Count;i++)
			{
				if (rng[i,0].Value == null)
				{
					return i;
				}
			}
			return -1;
		}

		#region Dispose
		public void Dispose()
		{
			// Finalization is suppressed because Dispose(true) has already released everything the
			// finalizer would.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposing is not checked, so the finalizer path also clears the tables and closes the
		/// workbook. The file stream is not touched here.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.isDisposed)
			{
				try
				{
					this.guiDef.Clear();
					this.GlbOutVar.Clear();
					this.GlbMemMap.Clear();
					this.guiDef = null;
					this.GlbOutVar = null;
					this.GlbMemMap =null;

					if (this.spgBook != null)
					{
						this.spgBook.Close();
						try
						{
							Marshal.ReleaseComObject(this.spgBook);
						}
						catch{}
						this.spgBook = null;
					}
				}
				catch
				{
				}
			}
			// Set even if cleanup threw, so a second call does nothing.
			this.isDisposed = true;				
		}

		// Simple holding class for register variables that are linked to a ZENNEDEX variable.
		// Only the data is holded, no action
		private class RegVar
		{
			public string RegVarName;
			/// <summary>
			/// Filled by VarChangedHandler with the value just passed to the delegate.
			/// </summary>
			public object RegVarValue;
			public RegVar()
			{
				this.RegVarName = string.Empty;
				this.RegVarValue = null;
			}
		}

		#endregion
	}
}
