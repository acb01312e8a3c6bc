// Stand-in for the Excel interop assembly (Excel automation over COM does not exist here).
// It declares the members the project calls and does their work on workbooks of the NPOI
// library: reading and writing .xls/.xlsx files, cell values, number formats, alignment,
// borders, filters and page breaks. Showing, printing and PDF export need Excel itself and
// fail with NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlWBATemplate { xlWBATWorksheet = -4167 }
	public enum XlHAlign { xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignCenter = -4108, xlHAlignRight = -4152 }
	public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }

	public class Application
	{
		public Application()
		{
			Workbooks = new Workbooks(this);
		}

		public Workbooks Workbooks { get; }
		public bool DisplayAlerts { get; set; } = true;
		public bool Visible { get; set; }
		public bool ScreenUpdating { get; set; } = true;

		public void Quit()
		{
			foreach (Workbook wb in Workbooks.ToList())
				wb.Close(false);
		}
	}

	public class Workbooks : IEnumerable
	{
		private readonly List<Workbook> _Items = new List<Workbook>();

		public Application Application { get; }

		internal Workbooks(Application application)
		{
			Application = application;
		}

		public int Count => _Items.Count;

		internal List<Workbook> ToList() => _Items.ToList();

		internal void Remove(Workbook wb) => _Items.Remove(wb);

		/// <summary>
		/// A new workbook with one empty sheet.
		/// </summary>
		public Workbook Add(object Template = null)
		{
			IWorkbook npoi = new XSSFWorkbook();
			npoi.CreateSheet("Sheet1");
			Workbook wb = new Workbook(Application, npoi, null);
			_Items.Add(wb);
			return wb;
		}

		public Workbook Open(string Filename)
		{
			IWorkbook npoi;
			using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				npoi = WorkbookFactory.Create(fs);
			}
			Workbook wb = new Workbook(Application, npoi, Path.GetFullPath(Filename));
			_Items.Add(wb);
			return wb;
		}

		public IEnumerator GetEnumerator() => _Items.GetEnumerator();
	}

	public class Workbook
	{
		internal IWorkbook Npoi { get; private set; }
		internal Dictionary<string, ICellStyle> StyleCache { get; } = new Dictionary<string, ICellStyle>();
		private readonly List<Worksheet> _Sheets = new List<Worksheet>();

		public Application Application { get; }
		public string FullName { get; private set; }
		public bool Saved { get; set; } = true;
		public Sheets Worksheets { get; }
		public Sheets Sheets => Worksheets;

		internal Workbook(Application application, IWorkbook npoi, string fullName)
		{
			Application = application;
			Npoi = npoi;
			FullName = fullName;
			Worksheets = new Sheets(this);
			for (int i = 0; i < npoi.NumberOfSheets; i++)
				_Sheets.Add(new Worksheet(this, npoi.GetSheetAt(i)));
		}

		internal List<Worksheet> SheetList => _Sheets;

		public object ActiveSheet => _Sheets[Npoi.ActiveSheetIndex];

		internal void Activate(Worksheet ws)
		{
			int index = _Sheets.IndexOf(ws);
			Npoi.SetActiveSheet(index);
			Npoi.SetSelectedTab(index);
		}

		public void Save()
		{
			if (FullName == null)
				throw new InvalidOperationException("The workbook has no file yet; use SaveAs.");
			Write(FullName);
		}

		/// <summary>
		/// Writes the file in the format its extension names (.xls or .xlsx).
		/// </summary>
		public void SaveAs(object Filename)
		{
			string path = Path.GetFullPath(Filename.ToString());
			bool wantXls = Path.GetExtension(path).Equals(".xls", StringComparison.OrdinalIgnoreCase);
			if (wantXls != (Npoi is HSSFWorkbook))
				Convert(wantXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook());
			Write(path);
			FullName = path;
		}

		private void Write(string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				Npoi.Write(fs, false);
			}
			Saved = true;
		}

		/// <summary>
		/// Moves the content into a workbook of the other file format: values, number formats,
		/// alignment and column widths.
		/// </summary>
		private void Convert(IWorkbook target)
		{
			Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
			IDataFormat format = target.CreateDataFormat();
			for (int s = 0; s < Npoi.NumberOfSheets; s++)
			{
				ISheet source = Npoi.GetSheetAt(s);
				ISheet sheet = target.CreateSheet(source.SheetName);
				for (int c = 0; c < 256; c++)
					if (source.GetColumnWidth(c) != source.DefaultColumnWidth * 256)
						sheet.SetColumnWidth(c, Math.Min(source.GetColumnWidth(c), 255 * 256));
				for (int r = source.FirstRowNum; r <= source.LastRowNum; r++)
				{
					IRow row = source.GetRow(r);
					if (row == null)
						continue;
					IRow newRow = sheet.CreateRow(r);
					foreach (ICell cell in row.Cells)
					{
						ICell newCell = newRow.CreateCell(cell.ColumnIndex);
						string key = cell.CellStyle.GetDataFormatString() + "|" + cell.CellStyle.Alignment;
						if (!styles.TryGetValue(key, out ICellStyle style))
						{
							style = target.CreateCellStyle();
							style.DataFormat = format.GetFormat(cell.CellStyle.GetDataFormatString() ?? "General");
							style.Alignment = cell.CellStyle.Alignment;
							styles[key] = style;
						}
						newCell.CellStyle = style;
						switch (cell.CellType)
						{
							case CellType.Numeric: newCell.SetCellValue(cell.NumericCellValue); break;
							case CellType.Boolean: newCell.SetCellValue(cell.BooleanCellValue); break;
							case CellType.Formula: newCell.SetCellFormula(cell.CellFormula); break;
							case CellType.String: newCell.SetCellValue(cell.StringCellValue); break;
						}
					}
				}
			}
			Npoi = target;
			StyleCache.Clear();
			for (int i = 0; i < _Sheets.Count; i++)
				_Sheets[i].Npoi = target.GetSheetAt(i);
		}

		public void Close(object SaveChanges = null)
		{
			if (SaveChanges is bool save && save)
				Save();
			Application.Workbooks.Remove(this);
			Npoi?.Close();
		}

		public void PrintOut(object ActivePrinter = null) => throw new NotSupportedException("Printing needs Microsoft Excel.");

		public void ExportAsFixedFormat(object Type, object Filename) => throw new NotSupportedException("PDF export needs Microsoft Excel.");

		/// <summary>
		/// A cell style like baseStyle with the given changes, shared among cells.
		/// </summary>
		internal ICellStyle Style(ICellStyle baseStyle, string numberFormat = null, HorizontalAlignment? alignment = null, bool? borders = null)
		{
			string key = $"{baseStyle?.Index ?? -1}|{numberFormat}|{alignment}|{borders}";
			if (!StyleCache.TryGetValue(key, out ICellStyle style))
			{
				style = Npoi.CreateCellStyle();
				if (baseStyle != null)
					style.CloneStyleFrom(baseStyle);
				if (numberFormat != null)
					style.DataFormat = Npoi.CreateDataFormat().GetFormat(numberFormat);
				if (alignment != null)
					style.Alignment = alignment.Value;
				if (borders != null)
				{
					BorderStyle b = borders.Value ? BorderStyle.Thin : BorderStyle.None;
					style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = b;
				}
				StyleCache[key] = style;
			}
			return style;
		}
	}

	public class Sheets : IEnumerable
	{
		private readonly Workbook _Workbook;

		internal Sheets(Workbook workbook)
		{
			_Workbook = workbook;
		}

		public int Count => _Workbook.SheetList.Count;

		/// <summary>
		/// A sheet by its 1-based number or by its name.
		/// </summary>
		public object this[object Index]
		{
			get
			{
				if (Index is string name)
					return _Workbook.SheetList.FirstOrDefault(s => s.Name == name) ?? throw new ArgumentException($"No sheet named {name}");
				int i = System.Convert.ToInt32(Index);
				if (i < 1 || i > Count)
					throw new ArgumentOutOfRangeException(nameof(Index), $"The workbook has {Count} sheets");
				return _Workbook.SheetList[i - 1];
			}
		}

		public Worksheet Add()
		{
			Worksheet ws = new Worksheet(_Workbook, _Workbook.Npoi.CreateSheet());
			_Workbook.SheetList.Add(ws);
			return ws;
		}

		public IEnumerator GetEnumerator() => _Workbook.SheetList.GetEnumerator();
	}

	public class HPageBreaks
	{
		private readonly Worksheet _Sheet;

		internal HPageBreaks(Worksheet sheet)
		{
			_Sheet = sheet;
		}

		/// <summary>
		/// A page break above the given cell.
		/// </summary>
		public void Add(Range Before) => _Sheet.Npoi.SetRowBreak(Before.Row - 2);
	}

	public class Worksheet
	{
		internal ISheet Npoi { get; set; }

		public Workbook Parent { get; }

		internal Worksheet(Workbook workbook, ISheet sheet)
		{
			Parent = workbook;
			Npoi = sheet;
		}

		internal int MaxRows => Npoi is HSSFSheet ? 65536 : 1048576;
		internal int MaxColumns => Npoi is HSSFSheet ? 256 : 16384;

		public string Name
		{
			get => Npoi.SheetName;
			set => Parent.Npoi.SetSheetName(Parent.SheetList.IndexOf(this), value);
		}

		public void Activate() => Parent.Activate(this);

		/// <summary>
		/// All cells; Cells[row, column] is one cell.
		/// </summary>
		public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns);

		public Range Rows => Cells.Rows;

		public Range Columns => Cells.Columns;

		/// <summary>
		/// A range by address ("A1", "B2:C5", "A:Z") or between two corner cells.
		/// </summary>
		public Range this[object Cell1, object Cell2 = null]
		{
			get
			{
				Range first = Cell1 as Range ?? Address(Cell1.ToString());
				if (Cell2 == null || Cell2 is System.Reflection.Missing || Cell2 == System.Type.Missing)
					return first;
				Range second = Cell2 as Range ?? Address(Cell2.ToString());
				return new Range(this, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column), Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
			}
		}

		public RangeAccessor Range => new RangeAccessor(this);

		public HPageBreaks HPageBreaks => new HPageBreaks(this);

		/// <summary>
		/// The block from the first to the last used row and column (A1 on an empty sheet).
		/// </summary>
		public Range UsedRange
		{
			get
			{
				int firstRow = int.MaxValue, lastRow = -1, firstCol = int.MaxValue, lastCol = -1;
				for (int r = Npoi.FirstRowNum; r <= Npoi.LastRowNum; r++)
				{
					IRow row = Npoi.GetRow(r);
					if (row == null || row.LastCellNum <= 0)
						continue;
					firstRow = Math.Min(firstRow, r);
					lastRow = r;
					firstCol = Math.Min(firstCol, row.FirstCellNum);
					lastCol = Math.Max(lastCol, row.LastCellNum - 1);
				}
				return lastRow < 0 ? new Range(this, 1, 1, 1, 1) : new Range(this, firstRow + 1, firstCol + 1, lastRow + 1, lastCol + 1);
			}
		}

		internal Range Address(string address)
		{
			string[] parts = address.Replace("$", "").Split(':');
			ParseCell(parts[0], out int r1, out int c1);
			int r2 = r1, c2 = c1;
			if (parts.Length > 1)
				ParseCell(parts[1], out r2, out c2);
			// A column part alone ("A:Z") spans all rows, a row part alone ("1:3") all columns.
			if (r1 == 0) { r1 = 1; r2 = MaxRows; }
			if (c1 == 0) { c1 = 1; c2 = MaxColumns; }
			return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
		}

		private static void ParseCell(string cell, out int row, out int column)
		{
			column = 0;
			int i = 0;
			for (; i < cell.Length && char.IsLetter(cell[i]); i++)
				column = column * 26 + (char.ToUpperInvariant(cell[i]) - 'A' + 1);
			row = i < cell.Length ? int.Parse(cell.Substring(i)) : 0;
			if (i == 0 && row == 0)
				throw new FormatException($"{cell} is no cell address");
		}
	}

	public class RangeAccessor
	{
		private readonly Worksheet _Sheet;

		internal RangeAccessor(Worksheet sheet)
		{
			_Sheet = sheet;
		}

		public Range this[object Cell1, object Cell2 = null] => _Sheet[Cell1, Cell2];
	}

	public class ResizeAccessor
	{
		private readonly Range _Range;

		internal ResizeAccessor(Range range)
		{
			_Range = range;
		}

		public Range this[object RowSize, object ColumnSize] => new Range(_Range.Worksheet, _Range.Row, _Range.Column, _Range.Row + System.Convert.ToInt32(RowSize) - 1, _Range.Column + System.Convert.ToInt32(ColumnSize) - 1);
	}

	public class ValueAccessor
	{
		private readonly Range _Range;

		internal ValueAccessor(Range range)
		{
			_Range = range;
		}

		public object this[object RangeValueDataType]
		{
			get => _Range.Value2;
			set => _Range.Value2 = value;
		}
	}

	public class Borders
	{
		private readonly Range _Range;

		internal Borders(Range range)
		{
			_Range = range;
		}

		public XlLineStyle LineStyle
		{
			set => _Range.ForEachCell(cell => cell.CellStyle = _Range.Worksheet.Parent.Style(cell.CellStyle, borders: value == XlLineStyle.xlContinuous));
		}
	}

	/// <summary>
	/// A block of cells, rows and columns counted from 1 as in Excel.
	/// </summary>
	public class Range : IEnumerable
	{
		public Worksheet Worksheet { get; }
		public int Row { get; }
		public int Column { get; }
		internal int LastRow { get; }
		internal int LastColumn { get; }
		private readonly int _Kind; // 0 cells, 1 rows, 2 columns (what Count and enumeration run over)

		internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn, int kind = 0)
		{
			Worksheet = sheet;
			Row = row;
			Column = column;
			LastRow = lastRow;
			LastColumn = lastColumn;
			_Kind = kind;
		}

		private bool WholeColumns => Row == 1 && LastRow == Worksheet.MaxRows;

		public int Count => _Kind == 1 ? LastRow - Row + 1 : _Kind == 2 ? LastColumn - Column + 1 : (LastRow - Row + 1) * (LastColumn - Column + 1);

		public Range Rows => new Range(Worksheet, Row, Column, LastRow, LastColumn, 1);

		public Range Columns => new Range(Worksheet, Row, Column, LastRow, LastColumn, 2);

		/// <summary>
		/// Rows by number, columns by number or letters ("A:Z"), cells by row and column, each
		/// counted from the start of this range.
		/// </summary>
		public Range this[object RowIndex, object ColumnIndex = null]
		{
			get
			{
				if (ColumnIndex == null || ColumnIndex == System.Type.Missing)
				{
					if (_Kind == 2)
					{
						if (RowIndex is string letters)
						{
							Range cols = Worksheet.Address(letters);
							return new Range(Worksheet, Row, cols.Column, LastRow, cols.LastColumn);
						}
						int c = Column + System.Convert.ToInt32(RowIndex) - 1;
						return new Range(Worksheet, Row, c, LastRow, c);
					}
					int r = Row + System.Convert.ToInt32(RowIndex) - 1;
					return _Kind == 1 ? new Range(Worksheet, r, Column, r, LastColumn) : new Range(Worksheet, r, Column, r, Column);
				}
				int row = Row + System.Convert.ToInt32(RowIndex) - 1;
				int col = Column + System.Convert.ToInt32(ColumnIndex) - 1;
				return new Range(Worksheet, row, col, row, col);
			}
		}

		public Range Cells => new Range(Worksheet, Row, Column, LastRow, LastColumn);

		public Range EntireRow => new Range(Worksheet, Row, 1, LastRow, Worksheet.MaxColumns);

		public ResizeAccessor Resize => new ResizeAccessor(this);

		public ValueAccessor Value => new ValueAccessor(this);

		public Borders Borders => new Borders(this);

		public IEnumerator GetEnumerator()
		{
			if (_Kind == 1)
			{
				for (int r = Row; r <= LastRow; r++)
					yield return new Range(Worksheet, r, Column, r, LastColumn, 2);
			}
			else if (_Kind == 2)
			{
				for (int c = Column; c <= LastColumn; c++)
					yield return new Range(Worksheet, Row, c, LastRow, c);
			}
			else
			{
				for (int r = Row; r <= LastRow; r++)
					for (int c = Column; c <= LastColumn; c++)
						yield return new Range(Worksheet, r, c, r, c);
			}
		}

		private ICell GetCell(int row, int column, bool create)
		{
			IRow r = Worksheet.Npoi.GetRow(row - 1) ?? (create ? Worksheet.Npoi.CreateRow(row - 1) : null);
			ICell cell = r?.GetCell(column - 1);
			if (cell == null && create)
			{
				cell = r.CreateCell(column - 1);
				ICellStyle columnStyle = Worksheet.Npoi.GetColumnStyle(column - 1);
				if (columnStyle != null)
					cell.CellStyle = columnStyle;
			}
			return cell;
		}

		/// <summary>
		/// Runs over the existing cells of this range (all cells when it is not whole columns).
		/// </summary>
		internal void ForEachCell(Action<ICell> action)
		{
			int lastRow = WholeColumns ? Math.Max(Worksheet.Npoi.LastRowNum + 1, 1) : LastRow;
			for (int r = Row; r <= lastRow; r++)
			{
				for (int c = Column; c <= Math.Min(LastColumn, Worksheet.MaxColumns); c++)
				{
					ICell cell = GetCell(r, c, !WholeColumns);
					if (cell != null)
						action(cell);
				}
			}
		}

		private void ApplyColumnStyle(Func<ICellStyle, ICellStyle> change)
		{
			if (!WholeColumns)
				return;
			for (int c = Column; c <= LastColumn; c++)
				Worksheet.Npoi.SetDefaultColumnStyle(c - 1, change(Worksheet.Npoi.GetColumnStyle(c - 1)));
		}

		public object NumberFormat
		{
			get => GetCell(Row, Column, false)?.CellStyle.GetDataFormatString() ?? "General";
			set
			{
				string format = value?.ToString() ?? "General";
				ApplyColumnStyle(s => Worksheet.Parent.Style(s, numberFormat: format));
				ForEachCell(cell => cell.CellStyle = Worksheet.Parent.Style(cell.CellStyle, numberFormat: format));
			}
		}

		public object HorizontalAlignment
		{
			get => GetCell(Row, Column, false)?.CellStyle.Alignment;
			set
			{
				HorizontalAlignment alignment = ToNpoi((XlHAlign)System.Convert.ToInt32(value));
				ApplyColumnStyle(s => Worksheet.Parent.Style(s, alignment: alignment));
				ForEachCell(cell => cell.CellStyle = Worksheet.Parent.Style(cell.CellStyle, alignment: alignment));
			}
		}

		private static HorizontalAlignment ToNpoi(XlHAlign align)
		{
			switch (align)
			{
				case XlHAlign.xlHAlignLeft: return NPOI.SS.UserModel.HorizontalAlignment.Left;
				case XlHAlign.xlHAlignCenter: return NPOI.SS.UserModel.HorizontalAlignment.Center;
				case XlHAlign.xlHAlignRight: return NPOI.SS.UserModel.HorizontalAlignment.Right;
				default: return NPOI.SS.UserModel.HorizontalAlignment.General;
			}
		}

		/// <summary>
		/// As Value2, but a formula cell gives its formula ("=...").
		/// </summary>
		public dynamic Formula => Collect(cell => cell?.CellType == CellType.Formula ? "=" + cell.CellFormula : Read(cell));

		/// <summary>
		/// The text of the first cell as it is shown.
		/// </summary>
		public object Text
		{
			get
			{
				ICell cell = GetCell(Row, Column, false);
				return cell == null ? "" : new DataFormatter().FormatCellValue(cell);
			}
		}

		/// <summary>
		/// One cell: its value. Several cells: an array counted from 1, as Excel gives it.
		/// Setting an array fills the range from it; setting one value fills every cell.
		/// </summary>
		public dynamic Value2
		{
			get => Collect(Read);
			set
			{
				object newValue = value;
				if (newValue is object[,] data)
				{
					int r0 = data.GetLowerBound(0), c0 = data.GetLowerBound(1);
					for (int r = 0; r < Math.Min(data.GetLength(0), LastRow - Row + 1); r++)
						for (int c = 0; c < Math.Min(data.GetLength(1), LastColumn - Column + 1); c++)
							Write(GetCell(Row + r, Column + c, true), data[r0 + r, c0 + c]);
				}
				else
				{
					ForEachCell(cell => Write(cell, newValue));
				}
				Worksheet.Parent.Saved = false;
			}
		}

		private object Collect(Func<ICell, object> read)
		{
			if (Row == LastRow && Column == LastColumn)
				return read(GetCell(Row, Column, false));
			object[,] result = (object[,])Array.CreateInstance(typeof(object), new[] { LastRow - Row + 1, LastColumn - Column + 1 }, new[] { 1, 1 });
			for (int r = Row; r <= LastRow; r++)
				for (int c = Column; c <= LastColumn; c++)
					result[r - Row + 1, c - Column + 1] = read(GetCell(r, c, false));
			return result;
		}

		private static object Read(ICell cell)
		{
			if (cell == null)
				return null;
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch (type)
			{
				case CellType.Numeric: return cell.NumericCellValue;
				case CellType.Boolean: return cell.BooleanCellValue;
				case CellType.String: return cell.StringCellValue;
				default: return null;
			}
		}

		private void Write(ICell cell, object value)
		{
			switch (value)
			{
				case null:
					cell.SetBlank();
					break;
				case string s:
					if (s.StartsWith("="))
						cell.SetCellFormula(s.Substring(1));
					else
						cell.SetCellValue(s);
					break;
				case bool b:
					cell.SetCellValue(b);
					break;
				case DateTime dt:
					cell.SetCellValue(dt);
					if (!DateUtil.IsCellDateFormatted(cell))
						cell.CellStyle = Worksheet.Parent.Style(cell.CellStyle, numberFormat: "dd.mm.yyyy hh:mm:ss");
					break;
				case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _:
				case long _: case ulong _: case float _: case double _: case decimal _:
					cell.SetCellValue(System.Convert.ToDouble(value));
					break;
				default:
					cell.SetCellValue(value.ToString());
					break;
			}
		}

		public void AutoFit()
		{
			int last = WholeColumns ? Math.Min(LastColumn, Math.Max(Column, Worksheet.UsedRange.LastColumn)) : LastColumn;
			for (int c = Column; c <= last; c++)
				Worksheet.Npoi.AutoSizeColumn(c - 1);
		}

		public void AutoFilter()
		{
			int lastRow = WholeColumns ? Math.Max(Worksheet.Npoi.LastRowNum + 1, 1) : LastRow;
			Worksheet.Npoi.SetAutoFilter(new CellRangeAddress(Row - 1, lastRow - 1, Column - 1, Math.Min(LastColumn, Worksheet.MaxColumns) - 1));
		}

		/// <summary>
		/// Inserts as many whole rows as this range has, above it.
		/// </summary>
		public void Insert()
		{
			int count = LastRow - Row + 1;
			if (Worksheet.Npoi.LastRowNum >= Row - 1)
				Worksheet.Npoi.ShiftRows(Row - 1, Worksheet.Npoi.LastRowNum, count);
		}

		public void Select() => Worksheet.Activate();

		public override string ToString() => $"{Worksheet.Name}!R{Row}C{Column}:R{LastRow}C{LastColumn}";
	}
}
