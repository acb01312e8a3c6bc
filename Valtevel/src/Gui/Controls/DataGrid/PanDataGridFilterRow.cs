/*
 * Provides a frozen filter row for a PanDataGridView, where each cell holds the filter typed under
 * one column and Filter hides every data row that fails any active filter. Setting DataGrid must
 * come first: it rebuilds one filter cell per grid column according to column type, keeps
 * previously typed values by column name, and stores the grid the other methods use. Filter reads
 * each cell's edited text and records references to other columns in ReferenceColumns. For each
 * row it then substitutes those references with the row's own values and applies operators,
 * wildcards, lists or prefix matching. Clear returns each cell to its default, and Reset clears
 * and then reruns the grid's filtering.
 */
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridFilterRow : DataGridViewRow
    {

        /// <summary>
        /// Set to true for the duration of a Filter pass and back to false at its end.
        /// </summary>
        public bool IsFiltering { get; set; } = false;

        /// <summary>
        /// Grid given to the DataGrid setter. Clear, ToggleVisibility and Filter go through it,
        /// while PanDataGridView reads the grid the row is actually in.
        /// </summary>
        private PanDataGridView m_DataGrid;

        public PanDataGridView PanDataGridView { get { return this.DataGridView as PanDataGridView; } }
        public Dictionary<DataGridViewCell, List<string>> ReferenceColumns = new Dictionary<DataGridViewCell, List<string>>();

        public PanDataGridFilterRow() : base() {
            // A frozen row does not scroll with the rows below it.
            this.Frozen = true;
        }

        public PanDataGridView DataGrid
        {
            get
            {
                return m_DataGrid;
            }
            set
            {
                this.m_DataGrid = value;
                IPanDataGridViewCell filterCell = null;
                var values = new Dictionary<string, object>();

                // Typed filter values are captured by column name before the old cells are
                // disposed. A rebuild therefore keeps the filters of columns that still exist,
                // while values of removed columns are dropped.
                foreach (DataGridViewCell cell in Cells)
                {
                    values[cell.OwningColumn.Name] = cell.Value;
                }

                foreach (DataGridViewCell cell in Cells) {
                    cell.Dispose();
                }

                Cells.Clear();

                // Cells are added in the grid's column order, so each filter cell sits at the
                // index of the column it filters. Filter relies on this when it reads
                // row.Cells[checkCell.ColumnIndex].
                foreach (DataGridViewColumn column in value.Columns)
                {
                    if (column is DataGridViewTextBoxColumn)
                    {
                        filterCell = new PanDataGridFilterTextBoxCell();
                    }
                    else if (column is DataGridViewComboBoxColumn)
                    {
                        // Combo box columns also get a plain text filter. Filter compares it
                        // against the combo cell's formatted value.
                        filterCell = new PanDataGridFilterTextBoxCell();
                    }
                    else if (column is DataGridViewCheckBoxColumn)
                    {
                        // Info is null when the column is a plain DataGridViewCheckBoxColumn
                        // rather than PanDataGridViewCheckBoxColumn.
                        filterCell = new PanDataGridFilterCheckboxCell((column as PanDataGridViewCheckBoxColumn)?.Info);
                    }
                    else if (column is DataGridViewImageColumn)
                    {
                        // An image column with both lookup values and a display name gets a combo
                        // box filter built from those lookup values. Filter matches image cells
                        // against their tooltip text.
                        if (column is PanDataGridViewImageColumn && ((PanImageColumnInfo)((PanDataGridViewImageColumn)column).Info).LookupValues != null && ((PanImageColumnInfo)((PanDataGridViewImageColumn)column).Info).DisplayName != null)
                        {
                            var c = (PanDataGridViewImageColumn)column;
                            var i = (PanImageColumnInfo)c.Info;

                            filterCell = new PanDataGridFilterComboBoxCell(i.LookupValues, value);
                        }
                        else 
                        {
                            // Only a PanDataGridViewImageColumn with a display name gets a text
                            // filter; any other image column is unsupported.
                            if (column is PanDataGridViewImageColumn && ((PanImageColumnInfo)((PanDataGridViewImageColumn)column).Info).DisplayName != null)
                            {
                                filterCell = new PanDataGridFilterTextBoxCell();
                            }
                            else
                            {
                                filterCell = new PanDataGridFilterUnsupportedCell();
                            }                           
                        }
                    }
                    else
                    {
                        filterCell = new PanDataGridFilterUnsupportedCell();
                    }
                    

                    this.Cells.Add((DataGridViewCell)filterCell);
                    object oldValue = null;

                    // Restores the value this column's filter held before the rebuild, if there
                    // was one.
                    if (values.TryGetValue(column.Name, out oldValue))
                    {
                        ((DataGridViewCell)filterCell).Value = oldValue;
                    }

                    ((DataGridViewCell)filterCell).ReadOnly = false;
                    // Each new cell receives the grid reference once it is in the row.
                    filterCell.DataGrid = value;
                }
            }
        }


        /// <summary>
        /// Requires the DataGrid setter to have run. Each cell gets its own DefaultValue, or null
        /// if it is not an IPanDataGridViewCell. Row visibility is left as it is until filtering
        /// runs again.
        /// </summary>
        public void Clear()
        {
            // Commits any edit in progress before the cell values are overwritten.
            DataGrid.EndEdit();

            foreach (DataGridViewCell cell in this.Cells)
            {
                cell.Value = (cell as IPanDataGridViewCell)?.DefaultValue;
                this.DataGridView?.RefreshEdit();
            }
        }

        public void Reset()
        {
            this.Clear();
            // Filtering is rerun through the grid the row belongs to. Nothing happens if the row
            // is not in a PanDataGridView.
            this.PanDataGridView?.Filter();
        }

        protected override void Dispose(bool disposing)
        {
            // Filter cells are disposed before the row itself.
            foreach (DataGridViewCell cell in Cells)
            {
                cell.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Escapes the text and then turns ? into any single character and * or % into any run of
        /// characters. The trailing .* makes this a prefix match, so "ab*" also matches "abxyz"
        /// with more text after it.
        /// </summary>
        private string WildCardToRegular(string value)
        {
            // Example: "a?c%" escapes to a\?c%, then becomes ^a.c.*.*$, which matches "abc" and
            // "axcdef".
            return "^" + Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*").Replace("%", ".*") + ".*$";
        }
        private bool Matches(string filter, string value)
        {
            // % starts wildcard mode and WildCardToRegular translates it like *.
            if (filter.Contains("*") || filter.Contains("%") || filter.Contains("?"))
            {
                string wildcardPattern = WildCardToRegular(filter);

                // Multiline lets ^ and $ match at line breaks, so a value spanning several lines
                // passes when any one of its lines starts with the pattern.
                bool b = Regex.IsMatch(value, wildcardPattern, RegexOptions.Multiline);

                return b;
            }
            else
            {
                // Without wildcards the filter is a prefix test: "ab" matches "abc" but not "cab".
                // The words (null) and (leer) also select empty or whitespace values.
                return value.StartsWith(filter) || (string.IsNullOrWhiteSpace(value) && filter.In("(null)", "(leer)"));
            }

        }
        /// <summary>
        /// Commits any edit before flipping visibility, then repaints the grid.
        /// </summary>
        public void ToggleVisibility()
        {
            this.DataGrid.EndEdit();
            this.Visible = !this.Visible;
            this.DataGridView.Refresh();
        }


        /// <summary>
        /// Returns true when at least one data row was hidden in this pass. Autosizing and layout
        /// are switched off while rows are toggled, and restored to their saved settings
        /// afterwards.
        /// </summary>
        public bool Filter()
        {
            var isFiltered = false;
            List<DataGridViewCell> cellsToChange = new List<DataGridViewCell>();
            // Holds filter cells whose text could not be applied, such as a reference that failed
            // to resolve or a comparison with a non-numeric operand. Once listed, a cell is
            // ignored for every later row of this pass.
            List<DataGridViewCell> skipFilters = new List<DataGridViewCell>();

            var mode = this.DataGrid.AutoSizeColumnsMode;
            var modeRows = this.DataGrid.AutoSizeRowsMode;
            var autoSize = this.DataGrid.AutoSize;
            var rows = new List<DataGridViewRow>();

            this.IsFiltering = true;
            this.DataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.DataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            this.DataGrid.SuspendLayout();
            this.DataGrid.AutoSize = false;

            ReferenceColumns.Clear();

            foreach (DataGridViewCell cell in this.Cells)
            {
                // EditedFormattedValue includes text still being typed, so an uncommitted edit
                // takes part. The text is lowercased here.
                string filter = cell.EditedFormattedValue?.ToString().ToLower() ?? "";

                // Bracket references are found by a case-insensitive header match. The stored
                // entry keeps the header's original casing because the per-row lookup compares
                // HeaderText exactly.
                if (filter.Contains("[") && filter.Contains("]")) {
                    foreach (DataGridViewColumn x in cell.DataGridView.Columns) {
                        if (filter.ToLower().Contains("[" + x.HeaderText.ToLower() + "]"))
                        {
                            if (!ReferenceColumns.ContainsKey(cell)){
                                ReferenceColumns[cell] = new List<string>();
                            }

                            ReferenceColumns[cell].Add("[" + x.HeaderText + "]");
                        }
                    }
                }

                if (filter.Contains("@"))
                {
                    // @n numbers the visible columns from 1 in Columns collection order, skipping
                    // hidden ones. With visible A, hidden B and visible C, "@2" refers to C and is
                    // stored as "@2:" followed by C's index.
                    var columns = new List<DataGridViewColumn>();
                    int i = 1;

                    foreach (DataGridViewColumn x in cell.DataGridView.Columns)
                    {
                        if (x.Visible) columns.Add(x);
                    }

                    foreach (DataGridViewColumn x in columns)
                    {
                        // Contains also fires inside longer numbers, so "@12" records both @1 and
                        // @12. The per-row replacement keeps the two apart.
                        if (filter.Contains("@" + i.ToString()))
                        {
                            if (!ReferenceColumns.ContainsKey(cell))
                            {
                                ReferenceColumns[cell] = new List<string>();
                            }

                            ReferenceColumns[cell].Add("@" + i.ToString() + ":" + x.Index.ToString());
                        }
                        i++;
                    }
                }

                // A checkbox filter is active only when its value is a bool. Any other filter is
                // active only when it is not read-only and its text is non-empty.
                if (cell is PanDataGridFilterCheckboxCell)
                {
                    if (cell.Value is bool)
                        cellsToChange.Add(cell);
                }
                else
                {
                    //only increase the performance here, so Filter only Filtercells if set

                    if (cell.EditedFormattedValue != null)
                    {
                        if (!cell.ReadOnly)
                        {
                            if (filter != null && filter != "")
                            {
                                cellsToChange.Add(cell);
                            }
                        }
                    }
                }

            }

            // The filter row itself is excluded from the rows to test.
            foreach (DataGridViewRow row in this.DataGrid.Rows)
            {
                if(row != this)
                    rows.Add(row);
            }


            foreach (DataGridViewRow row in rows)
            {
                bool isInvalid = false;

                // Only non-new PanDataGridViewRow rows are tested, and every other row keeps its
                // visibility.
                if (row is PanDataGridViewRow && !row.IsNewRow)
                {
                    // Filters combine with AND: the first one a row fails stops the loop and marks
                    // the row to be hidden.
                    foreach (DataGridViewCell checkCell in cellsToChange.Where(key => !skipFilters.Contains(key)))
                    {
                        if (checkCell is PanDataGridFilterCheckboxCell)
                        {
                            var cell = row.Cells[checkCell.ColumnIndex];
                            // A row value counts as true only when it is the bool true. Null or
                            // non-bool values compare as false, so a filter set to false keeps
                            // those rows.
                            bool? x = cell.Value is bool && (bool)cell.Value;
                            bool? y = (bool?)checkCell.Value;

                            isInvalid = (x != y);

                            if (isInvalid)
                                break;
                        }
                        else
                        {

                            var cell = row.Cells[checkCell.ColumnIndex];
                            string f = checkCell.EditedFormattedValue.ToString().ToLower();
                            // With filter text (null) or (leer), an empty cell value becomes "" so
                            // it reaches the matching code. Any other filter on a null value goes
                            // to the else branch below, which hides the row.
                            object v = cell.Value == null && f.In("(null)", "(leer)") ? "" : cell.Value;

                            if (f != null && f != "")
                            {
                                if (v != null)
                                {
                                    string value;
                                    // The compared text is what the cell shows. That is the
                                    // display text for a combo cell, the tooltip for an image
                                    // cell, and the formatted value for a
                                    // PanDataGridViewTextBoxCell. For any other cell it is the raw
                                    // value as text. All of these are lowercased.
                                    if (cell is DataGridViewComboBoxCell)
                                    {
                                        value = ((DataGridViewComboBoxCell)cell).FormattedValue.ToString().ToLower();
                                    }
                                    else if (cell is DataGridViewImageCell)
                                    {
                                        value = cell.ToolTipText.ToString().ToLower();
                                    }
                                    else
                                    {
                                        var cell1 = cell as PanDataGridViewTextBoxCell;

                                        if (cell1 != null)
                                        {
                                            value = cell.FormattedValue?.ToString().ToLower();
                                        }
                                        else
                                        {
                                            value = v.ToString().ToLower();
                                        }
                                    }

                                    if (ReferenceColumns.ContainsKey(checkCell)) {
                                        foreach (string columns in ReferenceColumns[checkCell]) {
                                            try {
                                                if (columns.StartsWith("@"))
                                                {
                                                    var id = columns.Split(':');
                                                    var gridrow = int.Parse(id[1]);
                                                    var refValue = row.Cells[gridrow].Value.ToString();
                                                    // The evaluator inserts refValue literally, and the
                                                    // lookahead stops "@1" from replacing the start of
                                                    // "@12". Example: "<=@2" with 15 in that row's
                                                    // column becomes "<=15".
                                                    f = Regex.Replace(f.ToLower(), Regex.Escape(id[0]) + "(?![0-9])", m => refValue);
                                                }
                                                else
                                                {
                                                    // Strips the brackets to get the header, then swaps
                                                    // the lowercased "[header]" in the filter for this
                                                    // row's value in that column. The substituted value
                                                    // is not lowercased.
                                                    var text = columns.Substring(1, columns.Length - 2);
                                                    var refColumn = row.DataGridView.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == text);
                                                    f = f.ToLower().Replace(columns.ToLower(), row.Cells[refColumn.Index].Value.ToString());
                                                }
                                            }
                                            catch {
                                                // Throws here when no column has the header or the
                                                // referenced cell value is null. The filter cell is
                                                // then skipped from the next row on.
                                                skipFilters.Add(checkCell);
                                            }
                                        }
                                    }

                                    // Operators that share a prefix are tested longest first, so
                                    // ">=" and "<=" come before ">" and "<", and "!=" and "<>"
                                    // come before "!". Each branch strips every occurrence of its
                                    // operator and needs a decimal operand, otherwise the filter
                                    // cell is dropped for later rows.
                                    if (f.StartsWith("="))
                                    {
                                        f = f.Replace("=", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f))
                                        {
                                            // The comparison is numeric, so "=5" keeps a row
                                            // showing "05". A value that does not parse counts as
                                            // unequal and is hidden.
                                            isInvalid = !Equal(value, f);
                                        }
                                        else
                                        {
                                            skipFilters.Add(checkCell);
                                        }

                                    }
                                    else if (f.StartsWith("!=") || f.StartsWith("<>"))
                                    {
                                        f = f.Replace("!=", "").Replace("<>", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f)) {
                                            isInvalid = Equal(value, f);
                                        }
                                        else
                                        {
                                            skipFilters.Add(checkCell);
                                        }
                                    }
                                    else if (f.StartsWith(">="))
                                    {
                                        f = f.Replace(">=", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f)) {
                                            // Greater returns false when either text fails to
                                            // parse. Under >= and > a non-numeric value therefore
                                            // hides the row, while under <= and < it keeps the
                                            // row.
                                            isInvalid = !Greater(value, f, true);
                                        }
                                        else
                                        {
                                            skipFilters.Add(checkCell);
                                        } }
                                    else if (f.StartsWith("<="))
                                    {
                                        f = f.Replace("<=", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f)) {
                                            // <= hides rows greater than the operand, and < hides
                                            // rows greater than or equal to it.
                                            isInvalid = Greater(value, f, false);
                                        }
                                        else
                                        {
                                            skipFilters.Add(checkCell);
                                        } }
                                    else if (f.StartsWith(">"))
                                    {
                                        f = f.Replace(">", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f)) {
                                            isInvalid = !Greater(value, f, false);
                                        }
                                        else {
                                            skipFilters.Add(checkCell);
                                        } }
                                    else if (f.StartsWith("<"))
                                    {
                                        f = f.Replace("<", "");
                                        if (f != "" && Valtevel.Tools.StringTools.IsDecimal(f)) {
                                            isInvalid = Greater(value, f, true);
                                        }
                                        else {
                                            skipFilters.Add(checkCell);
                                        }
                                    }
                                    else if (f.StartsWith("!"))
                                    {
                                        f = f.Replace("!", "");
                                        if (f != "") {
                                            // Hides rows whose value starts with the text after !,
                                            // or contains it when that text begins with * or %.
                                            // For example, "!ab" hides "abc" and keeps "cab".
                                            isInvalid = !DoesNotMatch(f, value);
                                        }
                                    }
                                    else if (f.Contains(Globals.Config.DataGridViews.OrChar))
                                    {
                                        // A row passes when its trimmed value equals any trimmed
                                        // piece of the list, ignoring case.
                                        isInvalid = !InList(value, f);
                                    }
                                    else
                                    {
                                        isInvalid = !Matches(f, value);
                                    }

                                    if (isInvalid)
                                        break;

                                }
                                else
                                {
                                    // A null cell value fails every filter except a negated one,
                                    // so "!x" keeps empty cells.
                                    isInvalid = !f.StartsWith("!");

                                    if (isInvalid)
                                        break;
                                }
                            }

                        }
                    }

                    if (isInvalid)
                        isFiltered = true;

                    // Visible is written only when it has to change, which is when its current
                    // value equals isInvalid.
                    if(row.Visible == isInvalid && !row.IsNewRow)
                        row.Visible = !isInvalid;
                }
            }
            // Restores the saved sizing settings and resumes layout once every row has been set.
            this.DataGrid.AutoSize = autoSize;
            this.DataGrid.AutoSizeColumnsMode = mode;
            this.DataGrid.AutoSizeRowsMode = modeRows;
            this.DataGrid.ResumeLayout(true);
            this.IsFiltering = false;
            return isFiltered;
        }

        /// <summary>
        /// Returns false when the value matches. A leading * or % turns the test into contains,
        /// with every * and % removed from the filter; otherwise it is a prefix test.
        /// </summary>
        private bool DoesNotMatch(string filter, string value)
        {
            if (filter.StartsWith("*") || filter.StartsWith("%"))
            {
                filter = filter.Replace("*", "").Replace("%", "");

                if (value.Contains(filter))
                    return false;
            }
            else
            {
                if (value.StartsWith(filter))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Compares parsed decimals. Any parse failure, including a null text, gives false rather
        /// than an exception.
        /// </summary>
        private bool Greater(string a, string b, bool orEquals) {
            try {
                var x = decimal.Parse(a);
                var y = decimal.Parse(b);

                return orEquals ? x >= y : x > y;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Pieces are compared whole after trimming, with no wildcards or prefix matching.
        /// </summary>
        private bool InList(string value, string list) {
            var values = list.Split(Globals.Config.DataGridViews.OrChar);

            bool inList = false;

            foreach (var x in values) {
                inList = value.Trim().Equals(x.Trim(), StringComparison.OrdinalIgnoreCase);

                if (inList)
                    break;
            }

            return inList;

        }

        /// <summary>
        /// A parse failure on either side counts as unequal.
        /// </summary>
        private bool Equal(string a, string b) {
            try {
                var x = decimal.Parse(a);
                var y = decimal.Parse(b);

                return x == y;
            } catch {
                return false;
            }
        }



    }
}
