// Stand-in for SpreadsheetGear (commercial .NET spreadsheet engine): workbook sets, workbooks and
// worksheets, with only the members that SPGKBSHdlr calls. NPOI (HSSF, .xls) reads, computes
// and writes the workbooks; custom functions added to a set are found by the set's formulas.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.Formula.UDF;

namespace SpreadsheetGear
{
	public enum FileFormat
	{
		Excel8
	}

	public static class Factory
	{
		public static IWorkbookSet GetWorkbookSet()
		{
			return new BookSet();
		}

		/// <summary>
		/// Opens the file in a workbook set of its own (without the custom functions of any other set).
		/// </summary>
		public static IWorkbook GetWorkbook(string filename)
		{
			return new BookSet().Workbooks.Open(filename);
		}
	}

	public interface IWorkbookSet
	{
		IWorkbooks Workbooks { get; }
		void Calculate();
		void Add(CustomFunctions.Function function);
		void Remove(CustomFunctions.Function function);
	}

	public interface IWorkbooks
	{
		IWorkbookSet WorkbookSet { get; }
		IWorkbook Open(string filename);
		/// <summary>An open workbook by its name or full path; null when none is open.</summary>
		IWorkbook this[string name] { get; }
		void Close();
	}

	public interface IWorkbook
	{
		IWorksheets Worksheets { get; }
		string Name { get; }
		bool ReadOnlyRecommended { get; }
		IWorkbookSet WorkbookSet { get; }
		void Save();
		void SaveAs(string filename, FileFormat fileFormat);
		void Close();
	}

	public interface IWorksheets
	{
		/// <summary>The sheet of that name; null when there is none.</summary>
		IWorksheet this[string name] { get; }
	}

	public interface IWorksheet
	{
		IRange Cells { get; }
	}

	internal class BookSet : IWorkbookSet, IWorkbooks, IDisposable
	{
		internal readonly List<Workbook> books = new List<Workbook>();
		internal readonly FunctionFinder finder = new FunctionFinder();

		public IWorkbooks Workbooks { get { return this; } }
		public IWorkbookSet WorkbookSet { get { return this; } }

		public void Add(CustomFunctions.Function function)
		{
			finder.functions[function.Name] = new CustomFunctions.FunctionCall(function);
			foreach (Workbook book in books)
				book.Evaluator.ClearAllCachedResultValues();
		}

		public void Remove(CustomFunctions.Function function)
		{
			finder.functions.Remove(function.Name);
			foreach (Workbook book in books)
				book.Evaluator.ClearAllCachedResultValues();
		}

		/// <summary>
		/// Recomputes every formula of every open workbook; the results are kept in the cells, so a
		/// saved file holds them too. A formula that cannot be computed keeps its last result.
		/// </summary>
		public void Calculate()
		{
			foreach (Workbook book in books)
			{
				book.Evaluator.ClearAllCachedResultValues();
				for (int i = 0; i < book.book.NumberOfSheets; i++)
				{
					foreach (NPOI.SS.UserModel.IRow row in book.book.GetSheetAt(i))
					{
						foreach (NPOI.SS.UserModel.ICell cell in row.Cells)
						{
							if (cell.CellType != NPOI.SS.UserModel.CellType.Formula)
								continue;
							try
							{
								book.Evaluator.EvaluateFormulaCell(cell);
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
		}

		public IWorkbook Open(string filename)
		{
			Workbook book = new Workbook(this, Path.GetFullPath(filename));
			books.Add(book);
			return book;
		}

		public IWorkbook this[string name]
		{
			get
			{
				foreach (Workbook book in books)
				{
					if (String.Compare(book.FullName, name, true) == 0 || String.Compare(book.Name, name, true) == 0)
						return book;
				}
				return null;
			}
		}

		public void Close()
		{
			books.Clear();
		}

		public void Dispose()
		{
			books.Clear();
			finder.functions.Clear();
		}
	}

	/// <summary>The custom functions of one workbook set, as NPOI looks them up by name.</summary>
	internal class FunctionFinder : UDFFinder
	{
		internal readonly Dictionary<string, NPOI.SS.Formula.Functions.FreeRefFunction> functions =
			new Dictionary<string, NPOI.SS.Formula.Functions.FreeRefFunction>(StringComparer.OrdinalIgnoreCase);

		public override NPOI.SS.Formula.Functions.FreeRefFunction FindFunction(string name)
		{
			NPOI.SS.Formula.Functions.FreeRefFunction f;
			return functions.TryGetValue(name, out f) ? f : null;
		}
	}

	internal class Workbook : IWorkbook, IWorksheets
	{
		internal readonly BookSet set;
		internal readonly HSSFWorkbook book;
		internal readonly HSSFFormulaEvaluator Evaluator;
		internal string FullName;

		internal Workbook(BookSet set, string path)
		{
			this.set = set;
			this.FullName = path;
			// The file is read whole and let go, so the caller may lock or rewrite it while the
			// workbook is open.
			this.book = new HSSFWorkbook(new MemoryStream(File.ReadAllBytes(path)));
			this.Evaluator = new HSSFFormulaEvaluator(book);
			// NPOI asks its Analysis ToolPak first, which has its own DEC2HEX, HEX2DEC, ...; the
			// set's functions must win, as in the engine this stands in for, so they go in front.
			WorkbookEvaluator we = Evaluator.GetWorkbookEvaluator();
			System.Reflection.FieldInfo fi = typeof(WorkbookEvaluator).GetField("_udfFinder",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			if (fi != null)
				fi.SetValue(we, new AggregatingUDFFinder(set.finder, (UDFFinder)fi.GetValue(we)));
			else
				book.AddToolPack(set.finder);
		}

		public IWorksheets Worksheets { get { return this; } }

		public string Name { get { return Path.GetFileName(FullName); } }

		public bool ReadOnlyRecommended
		{
			get
			{
				FileSharingRecord rec = book.Workbook.FindFirstRecordBySid(FileSharingRecord.sid) as FileSharingRecord;
				return rec != null && rec.ReadOnly != 0;
			}
		}

		public IWorkbookSet WorkbookSet { get { return set; } }

		public IWorksheet this[string name]
		{
			get
			{
				HSSFSheet sheet = book.GetSheet(name) as HSSFSheet;
				return sheet == null ? null : new Worksheet(this, sheet);
			}
		}

		public void Save()
		{
			using (FileStream fs = new FileStream(FullName, FileMode.Create, FileAccess.Write))
				book.Write(fs);
		}

		public void SaveAs(string filename, FileFormat fileFormat)
		{
			FullName = Path.GetFullPath(filename);
			Save();
		}

		public void Close()
		{
			set.books.Remove(this);
		}

		/// <summary>
		/// Finds a range by a defined name (sheet-level names of the sheet first, then book-level),
		/// by "Book!Name" or "Sheet!Address", or by an A1 address on the sheet. Null when nothing
		/// matches.
		/// </summary>
		internal Range Resolve(HSSFSheet sheet, string address)
		{
			if (address == null)
				return null;
			address = address.Trim();
			int bang = address.LastIndexOf('!');
			if (bang > 0)
			{
				string prefix = address.Substring(0, bang).Trim('\'');
				string rest = address.Substring(bang + 1);
				if (String.Compare(prefix, Name, true) == 0)
					return Resolve(sheet, rest);
				HSSFSheet other = book.GetSheet(prefix) as HSSFSheet;
				return other == null ? null : Resolve(other, rest);
			}
			int sheetIx = book.GetSheetIndex(sheet);
			NPOI.SS.UserModel.IName found = null;
			for (int i = 0; i < book.NumberOfNames; i++)
			{
				NPOI.SS.UserModel.IName n = book.GetNameAt(i);
				if (n.IsFunctionName || String.Compare(n.NameName, address, true) != 0)
					continue;
				if (n.SheetIndex == sheetIx)
				{
					found = n;
					break;
				}
				if (n.SheetIndex < 0 && found == null)
					found = n;
			}
			if (found != null)
				return RangeOf(found);
			if (!System.Text.RegularExpressions.Regex.IsMatch(address, @"^\$?[A-Za-z]{1,3}\$?[0-9]+(:\$?[A-Za-z]{1,3}\$?[0-9]+)?$"))
				return null;
			try
			{
				NPOI.SS.Util.CellRangeAddress a = NPOI.SS.Util.CellRangeAddress.ValueOf(address.Replace("$", ""));
				return new Range(this, sheet, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn);
			}
			catch
			{
				return null;
			}
		}

		private Range RangeOf(NPOI.SS.UserModel.IName name)
		{
			string refers;
			try
			{
				refers = name.RefersToFormula;
			}
			catch
			{
				return null;
			}
			if (refers == null || name.IsDeleted)
				return null;
			int bang = refers.LastIndexOf('!');
			if (bang <= 0)
				return null;
			HSSFSheet sheet = book.GetSheet(refers.Substring(0, bang).Trim('\'').Replace("''", "'")) as HSSFSheet;
			if (sheet == null)
				return null;
			NPOI.SS.Util.CellRangeAddress a = NPOI.SS.Util.CellRangeAddress.ValueOf(refers.Substring(bang + 1).Replace("$", ""));
			return new Range(this, sheet, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn);
		}

		/// <summary>
		/// Moves the rows of names on sheet whose columns lie within firstCol..lastCol, after rows
		/// were inserted (count &gt; 0) or deleted (count &lt; 0) at atRow, as the cells moved.
		/// </summary>
		internal void ShiftNames(HSSFSheet sheet, int atRow, int count, int firstCol, int lastCol)
		{
			for (int i = 0; i < book.NumberOfNames; i++)
			{
				NPOI.SS.UserModel.IName n = book.GetNameAt(i);
				if (n.IsFunctionName)
					continue;
				Range r = RangeOf(n);
				if (r == null || r.sheet != sheet || r.c1 < firstCol || r.c2 > lastCol)
					continue;
				int fr = r.r1, lr = r.r2;
				if (count > 0)
				{
					if (fr >= atRow) fr += count;
					if (lr >= atRow) lr += count;
				}
				else
				{
					int last = atRow - count - 1;
					fr = fr < atRow ? fr : (fr > last ? fr + count : atRow);
					lr = lr < atRow ? lr : (lr > last ? lr + count : atRow - 1);
					if (lr < fr)
						continue;
				}
				if (fr == r.r1 && lr == r.r2)
					continue;
				n.RefersToFormula = SheetNameFormatter.Format(sheet.SheetName) + "!" +
					new NPOI.SS.Util.CellReference(fr, r.c1, true, true).FormatAsString() + ":" +
					new NPOI.SS.Util.CellReference(lr, r.c2, true, true).FormatAsString();
			}
		}
	}

	internal class Worksheet : IWorksheet
	{
		private readonly Workbook book;
		private readonly HSSFSheet sheet;

		internal Worksheet(Workbook book, HSSFSheet sheet)
		{
			this.book = book;
			this.sheet = sheet;
		}

		/// <summary>All cells of the sheet, from A1.</summary>
		public IRange Cells
		{
			get { return new Range(book, sheet, 0, 0, 65535, 255); }
		}
	}
}
