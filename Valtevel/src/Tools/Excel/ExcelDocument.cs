/*
 * Fills an Excel workbook template in place and then shows it. Each cell of every worksheet's used
 * range is scanned for T(...) markers, replaced by translations; for ${name.path[format]}
 * placeholders, replaced by values resolved from registered objects; and for $[key] markers, where
 * a registered two-dimensional array is written as a table. Variables and Tables are read during
 * that scan, so RegisterVariable and RegisterTable must be called before RefactorDocument, which
 * Show runs. The string overloads apply translation and substitution to plain text without
 * touching a workbook.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Valtevel.Tools.Excel
{
    public class ExcelDocument : ExcelFile
    {
        /// <summary>
        /// Each list holds the registered object at index 0 and its defaultOnNull text at index 1.
        /// </summary>
        public Dictionary<string, List<Object>> Variables { get; set; } = new Dictionary<string, List<Object>>();
        public Dictionary<string, Table> Tables { get; set; } = new Dictionary<string, Table>();

        public ExcelDocument(string fileName) : base(fileName)
        {          
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a name that is already registered.
        /// </summary>
        public void RegisterVariable(string docVar, Object obj, string defaultOnNull = "")
        {
            Variables.Add(docVar, new List<Object>() { obj , defaultOnNull});
        }

        /// <summary>
        /// The marker regex is built once here and passed to TranslateCell for every cell, instead
        /// of being built per cell.
        /// </summary>
        public void RefactorDocument(Valtevel.Core.Language.ITranslator t)
        {
            string pattern = @"T\(([^)]*)\)";
            Regex regex = new Regex(pattern, RegexOptions.Compiled);

            // Iterate worksheets are refactorize them
            // * Translate cell contents

            foreach (Microsoft.Office.Interop.Excel.Worksheet ws in Workbook.Worksheets)
            {
                // Within each cell the steps run in order: translation, then variables, then
                // tables, and each step reads the cell again after the previous one may have
                // written it.
                foreach(Microsoft.Office.Interop.Excel.Range row in ws.UsedRange.Rows)
                {
                    foreach(Microsoft.Office.Interop.Excel.Range c in row.Columns)
                    {
                        // Read content for Translation
                        TranslateCell(t, c, regex);

                        // Check and apply Variables in Documents
                        SubstituteVariables(c);

                        // Check and Include Tables
                        IncludeTable(c);
                    }
                }
            }

        }

        /// <summary>
        /// Markers replaced on a first call are gone from the cells, so a later call finds only
        /// what is left.
        /// </summary>
        public override void Show()
        {
            RefactorDocument(Globals.Translator);

            base.Show();
        }

        /// <summary>
        /// Example: key "order" with cell text "Total ${order.Amount[0.00]}" gives group 1
        /// "order.Amount", path "Amount" and group 2 "0.00", so the resolved value's
        /// ToString("0.00") replaces the placeholder. The \b after the key stops "${orderX}" from
        /// matching, while "${order}" passes the path "order" unchanged to Resolve.
        /// </summary>
        public void SubstituteVariables(Microsoft.Office.Interop.Excel.Range cell)
        {
            foreach (KeyValuePair<string, List<Object>> entry in Variables)
            {
                string key = entry.Key;
                string value = "";
                // Read once per registered variable, so the next variable sees the text written by
                // the previous one.
                string content = cell.Text?.ToString();
                if (!String.IsNullOrEmpty(content))
                {
                    Regex rgx = new Regex(@"\${(" + key + @"\b[\w.]*)(?:\[([^\]]*)\])?}", RegexOptions.None);

                    for (Match m = rgx.Match(content); m.Success; m = m.NextMatch())
                    {
                        value = m.Groups[1].Value.Replace(key + ".", "");

                        object val;
                        try
                        {
                            val = ClassTools.Resolve(entry.Value[0], value);
                            if (val != null)
                            {
                                val = ClassTools.InvokeMethod(val, "ToString", !String.IsNullOrEmpty(m.Groups[2].Value) ? new object[] { m.Groups[2].Value } : new object[0]);
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception message becomes the replacement text, so a failed
                            // lookup shows up in the cell.
                            val = e.Message;
                        }

                        // A null result replaces the placeholder with the defaultOnNull text
                        // stored at index 1.
                        content = content.Replace(m.Value, (string)(val ?? entry.Value[1]));

                        // Written after each match; the matches themselves come from the text as
                        // it was when matching began.
                        cell.Value2 = content;
                    }
                }
            }
        }

        /// <summary>
        /// Same placeholder rules as the cell version, but the result is returned instead of
        /// written to a cell.
        /// </summary>
        public string SubstituteVariables(string content)
        {
            foreach (KeyValuePair<string, List<Object>> entry in Variables)
            {
                string key = entry.Key;
                string value = "";
                if (!String.IsNullOrEmpty(content))
                {
                    Regex rgx = new Regex(@"\${(" + key + @"\b[\w.]*)(?:\[([^\]]*)\])?}", RegexOptions.None);

                    for (Match m = rgx.Match(content); m.Success; m = m.NextMatch())
                    {
                        value = m.Groups[1].Value.Replace(key + ".", "");

                        object val;
                        try
                        {
                            val = ClassTools.Resolve(entry.Value[0], value);
                            if (val != null)
                            {
                                val = ClassTools.InvokeMethod(val, "ToString", !String.IsNullOrEmpty(m.Groups[2].Value) ? new object[] { m.Groups[2].Value } : new object[0]);
                            }
                        }
                        catch (Exception e)
                        {
                            val = e.Message;
                        }

                        content = content.Replace(m.Value, (string)(val ?? entry.Value[1]));
                    }
                }
            }

            return content;
        }

        /// <summary>
        /// Example: "T(Hello) world" gives cad "Hello", since Substring(2, Length - 3) drops "T("
        /// and the final ")", so it becomes the translation of "Hello" followed by " world"; "T()"
        /// is removed.
        /// </summary>
        public void TranslateCell(Valtevel.Core.Language.ITranslator t, Microsoft.Office.Interop.Excel.Range r, Regex regex = null)
        {
            if(regex == null)
            {
                // The default pattern stops at the first ')', the same as the one RefactorDocument
                // uses.
                string pattern = @"T\(([^)]*)\)";
                regex = new Regex(pattern);
            }

            string text = r.Text?.ToString();
            if (!String.IsNullOrEmpty(text))
            {
                for (Match m = regex.Match(text); m.Success; m = m.NextMatch())
                {
                    string v = m.Value;
                    string cad = v.Substring(2, v.Length - 3);

                    text = text.Replace(v, String.IsNullOrEmpty(cad) ? "" : t.Translate(cad.ToString()));
                }
                // Cells with text are written back only when a marker changed them. This stores the
                // displayed text, so a formula or number format in such a cell is replaced by
                // plain text.
                if (text != r.Text?.ToString())
                {
                    r.Value2 = text;
                }
            }
                       
        }

        /// <summary>
        /// String counterpart of TranslateCell with the same marker rules; nothing is written.
        /// </summary>
        public string TranslateString(Valtevel.Core.Language.ITranslator t, string content, Regex regex = null)
        {
            if (regex == null)
            {
                string pattern = @"T\(([^)]*)\)";
                regex = new Regex(pattern);
            }

            if (!String.IsNullOrEmpty(content))
            {
                for (Match m = regex.Match(content); m.Success; m = m.NextMatch())
                {
                    string v = m.Value;
                    string cad = v.Substring(2, v.Length - 3);

                    content = content.Replace(v, String.IsNullOrEmpty(cad) ? "" : t.Translate(cad.ToString()));
                }
            }

            return content;
        }

        /// <summary>
        /// Per-table settings read by IncludeTable; a null ColShift makes InsertTable use the
        /// data's column count instead.
        /// </summary>
        public class Table
        {
            private int? _colShift;

            public object[,] Data { get; set; } = null;
            public string Name { get; set; } = null;
            public bool ShiftRows { get; set; } = true;
            public bool SetBorders { get; set; } = true;
            public int? ColShift { get => _colShift; set => _colShift = value; }

            public Table(object[,] data, string name)
            {
                Data = data;
                Name = name;
            }
        }

        /// <summary>
        /// The key is both the dictionary key and the table's Name; a duplicate key makes Add
        /// throw.
        /// </summary>
        public void RegisterTable(string key, object[,] data, Boolean shiftRows = true, Boolean setBorders = true, int? colShift = null)
        {
            Tables.Add(key, new Table(data, key) { ShiftRows = shiftRows, SetBorders = setBorders, ColShift = colShift });
        }

        /// <summary>
        /// Only the first $[key] in a cell is used, and an unknown key leaves the marker text in
        /// place; a known one clears the cell before the table is written.
        /// </summary>
        public void IncludeTable(Microsoft.Office.Interop.Excel.Range cell)
        {
            string content = (string)cell.Text;
            if (!String.IsNullOrEmpty(content))
            {
                Regex rgx = new Regex(@"\$\[([^\]]*)\]", RegexOptions.Compiled);
                Match res = rgx.Match(content);
                if (res.Success)
                {
                    string key = res.Groups[1].Value;

                    if (Tables.ContainsKey(key))
                    {
                        cell.Value2 = null;
                        Table table = Tables[key];
                        InsertTable(cell, key, table.Data, table.ShiftRows, table.SetBorders, table.ColShift);
                    }
                }
            }
        }

        /// <summary>
        /// The marker cell is the table's top-left corner. Example: 3 by 4 data at C5 with
        /// shiftRows calls InsertRows(range, 2, 4), since the marker row already holds the first
        /// row, and then fills C5:F7.
        /// </summary>
        public void InsertTable(Microsoft.Office.Interop.Excel.Range range, string tableName, object[,] data, Boolean shiftRows, Boolean setBorders, int? colShift)
        {
            if(data != null)
            {
                int rows = data.GetLength(0);
                int cols = data.GetLength(1);
                int row = range.Row;
                int col = range.Column;

                if (rows > 0 && cols > 0)
                {
                    if (shiftRows)
                    {
                        InsertRows(range, rows-1, colShift ?? cols); // Ensure Space
                    }

                    // The target range is rebuilt from the saved row and column on the cell's own
                    // sheet, so the table lands where its marker was.
                    range = ((Microsoft.Office.Interop.Excel.Range)range.Worksheet.Cells[row, col]).Resize[rows, cols];

                    if (setBorders)
                    {
                        SetAllBorders(range);
                    }
                }
            }

            // When data is null or has no rows or columns, range is still the marker cell, and it
            // receives data unchanged.
            range.Value2 = data;
        }
    }
}
