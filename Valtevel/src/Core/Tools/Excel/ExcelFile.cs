/*
 * Adds workbook conveniences on top of an inherited Excel wrapper: picking a file through a
 * dialog, opening from a file-system model entry, page breaks, writing tables, filling
 * placeholders, saving into a model directory as workbook or PDF, and printing. Most methods act
 * through inherited members such as ActiveSheet, ActiveRange, Load and SaveAs, so the wanted sheet
 * must be active before they are called.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Tools.Excel;

namespace Valtevel.Core.Tools.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;
    using File = Valtevel.Core.Model.FileSystem.File;
    using Directory = Valtevel.Core.Model.FileSystem.Directory;

    public class ExcelFile : Valtevel.Tools.Excel.ExcelFile
    {
        public static ExcelFile Open()
        {
            return Open<ExcelFile>();
        }

        /// <summary>
        /// Returns default(T), null for class types, when the dialog is cancelled; otherwise T is
        /// created by ClassTools.NewInstance with the chosen path.
        /// </summary>
        public static T Open<T>()
        {
            var result = default(T);
            using (OpenFileDialog openFile = new OpenFileDialog())
            {
                openFile.DefaultExt = ".xlsx";
                openFile.Filter = "Excel|*.xls;*.xlsx|All files|*.*";

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    result = (T)ClassTools.NewInstance(typeof(T), openFile.FileName);
                }
            }
            return result;
        }

        public ExcelFile(File xlsFile)
        {
            // The model file is written to disk first so its path can be opened; if the path still
            // does not exist, a new one-sheet workbook is created, while Filename keeps that path.
            xlsFile.SaveToFS(null);
            m_ExcelApplication = new Excel.Application();
            Filename = xlsFile.FileAndPath;
            DefaultColor = Color.Black;

            if (System.IO.File.Exists(xlsFile.FileAndPath))
            {
                Load(xlsFile.FileAndPath);
            }
            else
            {
                m_Workbook = m_ExcelApplication.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            }
        }
        public ExcelFile(string xlsFilename) : base(xlsFilename) { }
        public ExcelFile(string template, string filename) : base(template, filename) { }
        public ExcelFile() : base() { }

        public void NewPage(int rowIndex)
        {
            // With rowIndex 40, the break is added at cell A40, so printing starts a new page
            // there.
            ActiveSheet.HPageBreaks.Add(ActiveSheet[string.Format("A{0}", rowIndex), Type.Missing]);
        }

        public Excel.Range WriteTable(DataTable table, bool writeHeader, WaitForm waiter = null, bool filter = true)
        {
            // Writing always starts at row 1, column 1 of the active sheet.
            return WriteTable(1, 1, table, writeHeader, waiter, true);
        }

        public void Substitude(string str, object obj)
        {
            object[,] orig = ActiveRange.Value2;
            object[,] formulas = (object[,])ActiveRange.Formula;
            // Value2 and Formula return 1-based arrays, while temp is a new 0-based array, hence
            // the r - 1 and c - 1 below.
            object[,] temp = new object[ActiveRowCount, ActiveColumnCount];

            for (int c = 1; c <= ActiveColumnCount; ++c)
            {
                for (int r = 1; r <= ActiveRowCount; ++r)
                {
                    object v = orig[r, c];

                    string f = formulas[r, c] as string;
                    // Formula cells keep their formula text so that writing temp back does not
                    // turn them into fixed values.
                    object cell = (f != null && f.StartsWith("=")) ? f : v;

                    string value = v?.ToString();
                    // Only cells holding "${" followed by str and "." or "}" are evaluated; the
                    // prefix is rewritten to "this" so that obj is evaluated as "this".
                    if (value != null && (value.Contains("${" + str + ".") || value.Contains("${" + str + "}")))
                    {
                        // With str "order", "${order.Number}" becomes "${this.Number}" and
                        // "${order}" becomes "${this}". EvalString then evaluates the text against
                        // obj, and its result replaces the whole cell, formula included.
                        string expr = value.Replace("${" + str + ".", "${this.");
                        expr = expr.Replace("${" + str + "}", "${this}");

                        value = obj.EvalString(expr);
                        cell = value;
                    }
                    // Every cell is written back from temp, so cells without a placeholder keep
                    // their formula or original value and empty cells stay null.
                    temp[r - 1, c - 1] = cell;
                }
            }
            ActiveRange.Value2 = temp;
        }

        public File SaveToFS(FileMode mode, Directory dir, string filename)
        {
            if (mode == FileMode.Excel)
            {
                // Both branches first write to Globals.TempDir under filename, then store that
                // file in dir; any mode other than Excel produces a PDF.
                SaveAs(Globals.TempDir + "\\" + filename);
                return File.Save(dir, new FileInfo(Globals.TempDir + "\\" + filename));
            }
            else
            {
                SaveAsPdf(Globals.TempDir + "\\" + filename, false);
                return File.Save(dir, new FileInfo(Globals.TempDir + "\\" + filename));
            }
        }

        public void Print()
        {
            string printerName = GetPrinterForm.GetPrinter(Globals.User.DefaultPrinter);

            // An empty name from the printer dialog means nothing is printed.
            if (printerName != "")
                Print(printerName);
        }
    }
}
