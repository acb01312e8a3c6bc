using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Gui.Forms;
namespace Valtevel.Tools.Excel
{
	using Excel = Microsoft.Office.Interop.Excel;

	/// <summary>
	/// An Excel workbook: opened from a file or new, filled cell by cell or from lists of
	/// objects, saved as .xls or .xlsx.
	/// </summary>
	public class ExcelFile
	{
		protected Excel.Application m_ExcelApplication;
		protected Excel.Workbook m_Workbook;

		public string Filename { get; set; }
		public Color DefaultColor { get; set; }

		public Excel.Application Application => m_ExcelApplication;
		public Excel.Workbook Workbook => m_Workbook;
		public Excel.Sheets Sheets => m_Workbook.Worksheets;

		public Excel.Worksheet ActiveSheet
		{
			get => (Excel.Worksheet)m_Workbook.ActiveSheet;
			set => value.Activate();
		}

		public Excel.Range ActiveRange => ActiveSheet.UsedRange;
		public int ActiveRowCount => ActiveRange.Rows.Count;
		public int ActiveColumnCount => ActiveRange.Columns.Count;

		/// <summary>
		/// A new workbook with one empty sheet.
		/// </summary>
		public ExcelFile()
		{
			m_ExcelApplication = new Excel.Application();
			m_Workbook = m_ExcelApplication.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
			DefaultColor = Color.Black;
		}

		/// <summary>
		/// The workbook in the file; a new one when the file does not exist yet.
		/// </summary>
		public ExcelFile(string filename) : this()
		{
			Filename = filename;
			if (System.IO.File.Exists(filename))
				Load(filename);
		}

		/// <summary>
		/// A workbook made from the template, to be saved under filename.
		/// </summary>
		public ExcelFile(string template, string filename) : this()
		{
			Load(template);
			Filename = filename;
		}

		public void Load(string filename)
		{
			m_Workbook?.Close(false);
			m_Workbook = m_ExcelApplication.Workbooks.Open(filename);
		}

		/// <summary>
		/// Saves the workbook and opens it in the program the system associates with it.
		/// </summary>
		public virtual void Show()
		{
			if (Filename == null)
				Filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
			SaveAs(Filename);
			SystemTools.Open(Filename);
		}

		/// <summary>
		/// Writes the workbook to the file it came from (to Filename when it is new).
		/// </summary>
		public void Save()
		{
			if (m_Workbook.FullName == null)
				SaveAs(Filename);
			else
				m_Workbook.Save();
		}

		public void SaveAs(string filename)
		{
			m_Workbook.SaveAs(filename);
			Filename = filename;
		}

		public void SaveAsPdf(string filename, bool open)
		{
			m_Workbook.ExportAsFixedFormat(0, filename);
			if (open)
				SystemTools.Open(filename);
		}

		public void Print(string printer) => m_Workbook.PrintOut(printer);

		public void Close()
		{
			m_Workbook?.Close(false);
			m_Workbook = null;
			m_ExcelApplication?.Quit();
		}

		public Excel.Range GetColumn(string columns) => ActiveSheet.Columns[columns];

		public Excel.Range SetValue(string cell, object value)
		{
			Excel.Range range = ActiveSheet.Range[cell];
			range.Value2 = value;
			return range;
		}

		public void AutoFit() => ActiveSheet.UsedRange.Columns.AutoFit();

		public void AutoFilter() => ActiveSheet.UsedRange.AutoFilter();

		public void SetAllBorders(Excel.Range range) => range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

		/// <summary>
		/// Inserts count rows below the row of range.
		/// </summary>
		public void InsertRows(Excel.Range range, int count, int columns)
		{
			if (count > 0)
				((Excel.Range)ActiveSheet.Cells[range.Row + 1, range.Column]).Resize[count, columns].EntireRow.Insert();
		}

		/// <summary>
		/// One row per object from row 1 (after a header row when showHeader).
		/// </summary>
		public void SetData(IEnumerable objects, List<XlsColumnInfo> columns, bool showHeader) => SetData("A", showHeader ? 1 : 0, objects, columns, showHeader, showHeader);

		/// <summary>
		/// Writes one row per object below the header row (row), one column per column info from
		/// column on. A column's value is the object's property (a path like "A.B" is resolved),
		/// a fixed value or empty.
		/// </summary>
		public void SetData(string column, int row, IEnumerable objects, List<XlsColumnInfo> columns, bool writeHeader, bool autoFilter)
		{
			int firstColumn = ((Excel.Range)ActiveSheet.Range[column + "1"]).Column;
			List<object> items = objects?.Cast<object>().ToList() ?? new List<object>();
			object[,] data = new object[items.Count + 1, columns.Count];
			for (int c = 0; c < columns.Count; c++)
			{
				data[0, c] = columns[c].Title;
				for (int r = 0; r < items.Count; r++)
				{
					object value = columns[c] is XlsFixedColumnInfo fixedColumn ? fixedColumn.Value
						: columns[c].Attribute == null ? null
						: ClassTools.Resolve(items[r], columns[c].Attribute);
					data[r + 1, c] = columns[c].ForceText ? value?.ToString() : value;
				}
			}
			if (writeHeader && row > 0)
				((Excel.Range)ActiveSheet.Cells[row, firstColumn]).Resize[1, columns.Count].Value2 = Enumerable.Range(0, columns.Count).Aggregate(new object[1, columns.Count], (a, c) => { a[0, c] = data[0, c]; return a; });
			if (items.Count > 0 && columns.Count > 0)
			{
				object[,] body = new object[items.Count, columns.Count];
				for (int r = 0; r < items.Count; r++)
					for (int c = 0; c < columns.Count; c++)
						body[r, c] = data[r + 1, c];
				((Excel.Range)ActiveSheet.Cells[row + 1, firstColumn]).Resize[items.Count, columns.Count].Value2 = body;
			}
			for (int c = 0; c < columns.Count; c++)
			{
				string format = columns[c].ForceText ? "@" : columns[c].Format;
				if (format != null && items.Count > 0)
					((Excel.Range)ActiveSheet.Cells[row + 1, firstColumn + c]).Resize[items.Count, 1].NumberFormat = format;
			}
			if (autoFilter && row > 0)
				((Excel.Range)ActiveSheet.Cells[row, firstColumn]).Resize[items.Count + 1, Math.Max(columns.Count, 1)].AutoFilter();
		}

		/// <summary>
		/// Writes the table at row/column (with its column names first when writeHeader) and
		/// returns the range written.
		/// </summary>
		public Excel.Range WriteTable(int row, int column, DataTable table, bool writeHeader, WaitForm waiter, bool filter)
		{
			int rows = table.Rows.Count + (writeHeader ? 1 : 0);
			int columns = table.Columns.Count;
			object[,] data = new object[Math.Max(rows, 1), Math.Max(columns, 1)];
			int r = 0;
			if (writeHeader)
			{
				for (int c = 0; c < columns; c++)
					data[0, c] = table.Columns[c].Caption ?? table.Columns[c].ColumnName;
				r = 1;
			}
			foreach (DataRow dataRow in table.Rows)
			{
				for (int c = 0; c < columns; c++)
					data[r, c] = dataRow.IsNull(c) ? null : dataRow[c];
				r++;
				if (waiter != null && r % 100 == 0)
					waiter.SetProgress(r, rows, waiter.InfoText);
			}
			Excel.Range range = ((Excel.Range)ActiveSheet.Cells[row, column]).Resize[Math.Max(rows, 1), Math.Max(columns, 1)];
			range.Value2 = data;
			if (filter && writeHeader)
				range.AutoFilter();
			return range;
		}

		/// <summary>
		/// The form a workbook is stored in.
		/// </summary>
		public enum FileMode
		{
			Excel,
			Pdf
		}

		/// <summary>
		/// Asks for a printer; gives "" when the user cancels.
		/// </summary>
		public static class GetPrinterForm
		{
			public static string GetPrinter(string defaultPrinter)
			{
				using (PrintDialog dialog = new PrintDialog())
				{
					if (!string.IsNullOrEmpty(defaultPrinter))
						dialog.PrinterSettings.PrinterName = defaultPrinter;
					return dialog.ShowDialog() == DialogResult.OK ? dialog.PrinterSettings.PrinterName : "";
				}
			}
		}
	}
}
