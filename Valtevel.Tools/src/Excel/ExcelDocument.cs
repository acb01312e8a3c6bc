/*
 * Fills an Excel workbook template with data before it is shown: registered variables replace
 * ${name.prop[format]} placeholders, and registered two-dimensional arrays replace $[key] markers.
 * RefactorDocument walks every used cell of each worksheet, running variable substitution and then
 * table insertion on it, and Show runs this before the base display. Variables and tables must be
 * registered before Show or RefactorDocument, since only dictionary entries are looked up. A
 * string overload applies the same substitution to plain text.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;

namespace Valtevel.Tools.Excel
{
    public class ExcelDocument : ExcelFile
    {
        /// <summary>
        /// Each list holds the object at index 0 and its fallback text at index 1; Dictionary.Add
        /// makes a duplicate name throw.
        /// </summary>
        public Dictionary<string, List<object>> Variables { get; set; } = new Dictionary<string, List<object>>();
        public Dictionary<string, Table> Tables { get; set; } = new Dictionary<string, Table>();

        public ExcelDocument(string fileName) : base(fileName) { }

        public void RegisterVariable(string docVar, object obj, string defaultOnNull = "")
        {
            Variables.Add(docVar, new List<object> { obj, defaultOnNull });
        }

        public void RefactorDocument()
        {
            foreach (Worksheet ws in Workbook.Worksheets)
            {
                foreach (Range row in ws.UsedRange.Rows)
                {
                    foreach (Range cell in row.Columns)
                    {
                        // Variables are substituted before the table check, so IncludeTable sees
                        // the cell after any replacements.
                        SubstituteVariables(cell);
                        IncludeTable(cell);
                    }
                }
            }
        }

        public override void Show()
        {
            RefactorDocument();
            base.Show();
        }

        public void SubstituteVariables(Range cell)
        {
            foreach (var variable in Variables)
            {
                var varName = variable.Key;
                var varProp = "";
                // Content is reread for each variable, so later variables see text already
                // rewritten by earlier ones.
                string content = cell.Text?.ToString();

                if (!string.IsNullOrEmpty(content))
                {
                    // For variable "order", "${order.Date[yyyy-MM-dd]}" gives group 1 "order.Date"
                    // and group 2 "yyyy-MM-dd"; \b stops "${orderLine}" from matching, and
                    // "${order}" leaves varProp as "order".
                    var patternRegex = @"\${(" + varName + @"\b[\w.]*)(?:\[([^\]]*)\])?}";
                    var regex = new Regex(patternRegex, RegexOptions.None);

                    // The match walks the string it was started on, and Replace swaps every copy
                    // of the placeholder, so repeated placeholders are all filled on their first
                    // match.
                    for (Match mc = regex.Match(content); mc.Success; mc = mc.NextMatch())
                    {
                        varProp = mc.Groups[1].Value.Replace(varName + ".", "");
                        object varValue;
                        try
                        {
                            varValue = ClassTools.Resolve(variable.Value[0], varProp);
                            if (varValue != null)
                            {
                                // A bracketed format becomes the single ToString argument; without
                                // brackets ToString takes no arguments.
                                varValue = ClassTools.InvokeMethod(varValue, "ToString", !string.IsNullOrEmpty(mc.Groups[2].Value) ? new object[] { mc.Groups[2].Value } : new object[0]);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed lookup writes the exception message into the text instead
                            // of stopping the document.
                            varValue = e.Message;
                        }

                        // A null value is replaced by the defaultOnNull text stored at index 1.
                        content = content.Replace(mc.Value, (string)(varValue ?? variable.Value[1]));
                        // The cell is rewritten after each match, so it holds partly substituted
                        // text until the loop ends.
                        cell.Value2 = content;
                    }
                }
            }
        }

        /// <summary>
        /// Same substitution as the cell version but returns the text; null or empty input comes
        /// back unchanged.
        /// </summary>
        public string SubstituteVariables(string content)
        {
            foreach (var variable in Variables)
            {
                var varName = variable.Key;
                var varProp = "";

                if (!string.IsNullOrEmpty(content))
                {
                    var patternRegex = @"\${(" + varName + @"\b[\w.]*)(?:\[([^\]]*)\])?}";
                    var regex = new Regex(patternRegex, RegexOptions.None);

                    for (Match mc = regex.Match(content); mc.Success; mc = mc.NextMatch())
                    {
                        varProp = mc.Groups[1].Value.Replace(varName + ".", "");
                        object varValue;
                        try
                        {
                            varValue = ClassTools.Resolve(variable.Value[0], varProp);
                            if (varValue != null)
                            {
                                varValue = ClassTools.InvokeMethod(varValue, "ToString", !string.IsNullOrEmpty(mc.Groups[2].Value) ? new object[] { mc.Groups[2].Value } : new object[0]);
                            }
                        }
                        catch (Exception e)
                        {
                            varValue = e.Message;
                        }

                        content = content.Replace(mc.Value, (string)(varValue ?? variable.Value[1]));
                    }
                }
            }

            return content;
        }

        public void RegisterTable(string key, object[,] data, bool shiftRows = true, bool setBorders = true, int? colShift = null)
        {
            Tables.Add(key, new Table(data, key)
            {
                SetBorders = setBorders,
                ShiftRows = shiftRows,
                ColShift = colShift
            });
        }

        public void IncludeTable(Range cell)
        {
            string content = (string)cell.Text;

            if (!string.IsNullOrEmpty(content))
            {
                // Only the first $[key] marker in a cell is used, and keys not in Tables leave the
                // cell untouched.
                var patternRegex = @"\$\[([^\]]*)\]";
                var regex = new Regex(patternRegex, RegexOptions.Compiled);
                var match = regex.Match(content);

                if (match.Success)
                {
                    string tableName = match.Groups[1].Value;

                    if (Tables.ContainsKey(tableName))
                    {
                        // The marker text is cleared so it cannot remain if the data does not
                        // cover this cell.
                        cell.Value2 = null;

                        Table table = Tables[tableName];

                        InsertTable(cell, tableName, table.Data, table.ShiftRows, table.SetBorders, table.ColShift);
                    }
                }
            }
        }

        public void InsertTable(Range range, string tableName, object[,] data, bool shiftRows, bool setBorders, int? colShift)
        {
            if (data != null)
            {
                int rows = data.GetLength(0);
                int columns = data.GetLength(1);
                int row = range.Row;
                int column = range.Column;

                if (rows > 0 && columns > 0)
                {
                    if (shiftRows)
                    {
                        // One row fewer than the data is inserted, because the marker row holds
                        // the first data row; 3x4 data inserts 2 rows, 4 columns wide unless
                        // colShift is set.
                        InsertRows(range, rows - 1, colShift ?? columns);
                    }

                    // The target starts at the marker cell, so a marker at C5 with 3x4 data covers
                    // C5:F7.
                    range = ((Range)range.Worksheet.Cells[row, column]).Resize[rows, columns];

                    if (setBorders)
                    {
                        SetAllBorders(range);
                    }
                }
            }

            // With null or empty data the range is still the marker cell, which receives the data
            // as is.
            range.Value[System.Type.Missing] = data;
        }

        /// <summary>
        /// Holds the array and layout options for one $[key] marker; rows are shifted and borders
        /// drawn unless switched off.
        /// </summary>
        public class Table
        {
            public object[,] Data { get; set; }
            public bool ShiftRows { get; set; } = true;
            public bool SetBorders { get; set; } = true;
            public int? ColShift { get; set; }

            public String Name { get; set; }

            public Table(object[,] data, String name)
            {
                Data = data;
                Name = name;
            }
        }
    }
}
