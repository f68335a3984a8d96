// Stand-in for SpreadsheetGear's IRange (commercial .NET spreadsheet engine), the members that
// SPGKBSHdlr calls, over NPOI's HSSF cells: values, formulas (computed with the workbook
// set's custom functions), sub-ranges, and inserting or deleting rows of cells.
using System;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;

namespace SpreadsheetGear
{
	public enum InsertShiftDirection
	{
		Down,
		Right
	}

	public enum DeleteShiftDirection
	{
		Left,
		Up
	}

	public interface IRange
	{
		/// <summary>
		/// One cell: its value (double, string, bool, or null when blank). More cells: a 0-based
		/// object[rows, columns]. Setting an object[,] fills the cells from it; any other value
		/// goes into every cell.
		/// </summary>
		object Value { get; set; }
		bool HasFormula { get; }
		/// <summary>"=..." for a formula cell, else the value as text; setting text that starts
		/// with "=" puts a formula in the cells, other text is entered as a value.</summary>
		string Formula { get; set; }
		/// <summary>Cells, rows or columns, for a range, its Rows or its Columns.</summary>
		int Count { get; }
		/// <summary>Cells relative to the top left of this range.</summary>
		IRange this[int row, int column] { get; }
		IRange this[int row1, int column1, int row2, int column2] { get; }
		IRange this[string address] { get; }
		IRange Cells { get; }
		IRange Rows { get; }
		IRange Columns { get; }
		void Insert(InsertShiftDirection shift);
		void Delete(DeleteShiftDirection shift);
	}

	internal class Range : IRange
	{
		private enum CountBy { Cells, Rows, Columns }

		internal readonly Workbook book;
		internal readonly HSSFSheet sheet;
		internal readonly int r1, c1, r2, c2;
		private CountBy countBy = CountBy.Cells;

		internal Range(Workbook book, HSSFSheet sheet, int r1, int c1, int r2, int c2)
		{
			this.book = book;
			this.sheet = sheet;
			this.r1 = r1;
			this.c1 = c1;
			this.r2 = r2;
			this.c2 = c2;
		}

		private int RowCount { get { return r2 - r1 + 1; } }
		private int ColCount { get { return c2 - c1 + 1; } }

		public int Count
		{
			get
			{
				switch (countBy)
				{
					case CountBy.Rows: return RowCount;
					case CountBy.Columns: return ColCount;
					default: return RowCount * ColCount;
				}
			}
		}

		public IRange this[int row, int column]
		{
			get { return new Range(book, sheet, r1 + row, c1 + column, r1 + row, c1 + column); }
		}

		public IRange this[int row1, int column1, int row2, int column2]
		{
			get { return new Range(book, sheet, r1 + row1, c1 + column1, r1 + row2, c1 + column2); }
		}

		public IRange this[string address]
		{
			get { return book.Resolve(sheet, address); }
		}

		public IRange Cells { get { return this; } }

		public IRange Rows
		{
			get
			{
				Range r = new Range(book, sheet, r1, c1, r2, c2);
				r.countBy = CountBy.Rows;
				return r;
			}
		}

		public IRange Columns
		{
			get
			{
				Range r = new Range(book, sheet, r1, c1, r2, c2);
				r.countBy = CountBy.Columns;
				return r;
			}
		}

		private ICell GetCell(int row, int col)
		{
			IRow r = sheet.GetRow(row);
			return r == null ? null : r.GetCell(col);
		}

		private ICell MakeCell(int row, int col)
		{
			IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
			return r.GetCell(col) ?? r.CreateCell(col);
		}

		public object Value
		{
			get
			{
				if (r1 == r2 && c1 == c2)
					return CellValue(r1, c1);
				object[,] values = new object[RowCount, ColCount];
				for (int i = 0; i < RowCount; i++)
					for (int j = 0; j < ColCount; j++)
						values[i, j] = CellValue(r1 + i, c1 + j);
				return values;
			}
			set
			{
				object[,] values = value as object[,];
				for (int i = 0; i < RowCount; i++)
					for (int j = 0; j < ColCount; j++)
					{
						if (values == null)
							SetCellValue(r1 + i, c1 + j, value);
						else if (i < values.GetLength(0) && j < values.GetLength(1))
							SetCellValue(r1 + i, c1 + j, values[i, j]);
					}
				book.Evaluator.ClearAllCachedResultValues();
			}
		}

		private object CellValue(int row, int col)
		{
			ICell cell = GetCell(row, col);
			if (cell == null)
				return null;
			CellType type = cell.CellType;
			if (type == CellType.Formula)
			{
				NPOI.SS.UserModel.CellValue cv;
				try
				{
					cv = book.Evaluator.Evaluate(cell);
				}
				catch (Exception)
				{
					// A formula that cannot be computed (an unknown function, say) reads as an
					// error value, as in a spreadsheet.
					return "#NAME?";
				}
				switch (cv.CellType)
				{
					case CellType.Numeric: return cv.NumberValue;
					case CellType.String: return cv.StringValue;
					case CellType.Boolean: return cv.BooleanValue;
					case CellType.Error: return ErrorEval.GetText(cv.ErrorValue);
					default: return null;
				}
			}
			switch (type)
			{
				case CellType.Numeric: return cell.NumericCellValue;
				case CellType.String: return cell.StringCellValue;
				case CellType.Boolean: return cell.BooleanCellValue;
				case CellType.Error: return ErrorEval.GetText(cell.ErrorCellValue);
				default: return null;
			}
		}

		/// <summary>
		/// A value replaces what the cell held, formula included; null or "" leaves it blank.
		/// </summary>
		private void SetCellValue(int row, int col, object value)
		{
			ICell cell = GetCell(row, col);
			ICellStyle style = cell == null ? null : cell.CellStyle;
			if (cell != null)
				cell.Row.RemoveCell(cell);
			if (value == null || (value is string && (string)value == ""))
			{
				if (style != null)
					MakeCell(row, col).CellStyle = style;
				return;
			}
			cell = MakeCell(row, col);
			if (style != null)
				cell.CellStyle = style;
			if (value is bool)
				cell.SetCellValue((bool)value);
			else if (value is string)
				cell.SetCellValue((string)value);
			else if (value is IConvertible && !(value is char))
				cell.SetCellValue(Convert.ToDouble(value));
			else
				cell.SetCellValue(value.ToString());
		}

		public bool HasFormula
		{
			get
			{
				for (int i = r1; i <= r2; i++)
					for (int j = c1; j <= c2; j++)
					{
						ICell cell = GetCell(i, j);
						if (cell == null || cell.CellType != CellType.Formula)
							return false;
					}
				return true;
			}
		}

		public string Formula
		{
			get
			{
				ICell cell = GetCell(r1, c1);
				if (cell == null)
					return "";
				if (cell.CellType == CellType.Formula)
					return "=" + cell.CellFormula;
				object val = CellValue(r1, c1);
				if (val is bool)
					return (bool)val ? "TRUE" : "FALSE";
				return val == null ? "" : Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
			}
			set
			{
				for (int i = r1; i <= r2; i++)
					for (int j = c1; j <= c2; j++)
					{
						if (value != null && value.StartsWith("=") && value.Length > 1)
						{
							MakeCell(i, j).SetCellFormula(value.Substring(1));
							continue;
						}
						double d;
						bool b;
						if (value == null || value == "")
							SetCellValue(i, j, null);
						else if (Double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
							SetCellValue(i, j, d);
						else if (Boolean.TryParse(value, out b))
							SetCellValue(i, j, b);
						else
							SetCellValue(i, j, value);
					}
				book.Evaluator.ClearAllCachedResultValues();
			}
		}

		/// <summary>
		/// Down: the cells of this range and all below them, in its columns, move down by its
		/// height; the range is left blank. Names in those columns grow or move with the cells.
		/// </summary>
		public void Insert(InsertShiftDirection shift)
		{
			if (shift != InsertShiftDirection.Down)
				throw new NotSupportedException("Only InsertShiftDirection.Down is supported");
			int n = RowCount;
			for (int row = sheet.LastRowNum; row >= r1; row--)
				for (int col = c1; col <= c2; col++)
					MoveCell(row, col, row + n);
			book.ShiftNames(sheet, r1, n, c1, c2);
			book.Evaluator.ClearAllCachedResultValues();
		}

		/// <summary>
		/// Up: the cells of this range go, and the cells below them, in its columns, move up by
		/// its height. Names in those columns shrink or move with the cells.
		/// </summary>
		public void Delete(DeleteShiftDirection shift)
		{
			if (shift != DeleteShiftDirection.Up)
				throw new NotSupportedException("Only DeleteShiftDirection.Up is supported");
			int n = RowCount;
			int last = sheet.LastRowNum;
			for (int row = r1; row <= r2; row++)
				for (int col = c1; col <= c2; col++)
					SetCellValue(row, col, null);
			for (int row = r2 + 1; row <= last; row++)
				for (int col = c1; col <= c2; col++)
					MoveCell(row, col, row - n);
			book.ShiftNames(sheet, r1, -n, c1, c2);
			book.Evaluator.ClearAllCachedResultValues();
		}

		/// <summary>Moves one cell (value or formula, and style) to another row of its column.</summary>
		private void MoveCell(int row, int col, int toRow)
		{
			ICell src = GetCell(row, col);
			ICell old = GetCell(toRow, col);
			if (old != null)
				old.Row.RemoveCell(old);
			if (src == null)
				return;
			ICell dst = MakeCell(toRow, col);
			dst.CellStyle = src.CellStyle;
			switch (src.CellType)
			{
				case CellType.Formula: dst.SetCellFormula(src.CellFormula); break;
				case CellType.Numeric: dst.SetCellValue(src.NumericCellValue); break;
				case CellType.String: dst.SetCellValue(src.StringCellValue); break;
				case CellType.Boolean: dst.SetCellValue(src.BooleanCellValue); break;
				case CellType.Error: dst.SetCellErrorValue(src.ErrorCellValue); break;
			}
			src.Row.RemoveCell(src);
		}
	}
}
