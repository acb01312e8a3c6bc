using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Gui.Forms.Internal;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Grid of persistent objects: one PanDataGridViewRow per object, one column per PanColumnInfo.
    /// Edited cells are written back to their objects; Save stores the dirty ones. An optional
    /// filter row (row 0) hides rows, an optional sum row totals the SumColumns.
    /// </summary>
    public class PanDataGridView : DataGridView, IDataMapper, IPersistentControl
    {
        public enum AutosaveMode { None, Disabled, CellEdit, RowEdit }

        public enum EnterBehaviour { NextRow, NextCell, FirstWritableCellNextRow }

        public class GridConfig
        {
            public bool DisableWarnColors { get; set; } = false;
        }

        public delegate void DataEventHandler(object o, EventArgs e);

        public static GridConfig Config { get; } = new GridConfig();

        public static bool ResetSortOnRefresh { get; set; } = false;

        public event DataEventHandler SelectedObjectChanged;
        public event DataEventHandler AfterSave;

        private int _loading = 0;
        private PanDataGridFilterRow _filterRow;
        private PanDataGridSumRow _sumRow;
        private PersistentObject _lastSelected;
        private Func<IEnumerable> _source;

        public PanDataGridView()
        {
            AllowUserToAddRows = false;
            RowTemplate = new PanDataGridViewRow();
            ContextMenuStrip = new DataGridContextMenu(this);
        }

        #region Properties

        [Browsable(false)] public Type ActiveType { get; set; }
        [Browsable(false)] public Type PersistentType { get; set; }
        [Browsable(false)] public string ActiveView { get; set; }
        [Browsable(false)] public string ViewName { get; set; }
        public string ModuleName { get; set; }
        public bool AllowBulkInput { get; set; } = false;
        public bool AllowMultiEdit { get; set; } = false;
        public AutosaveMode Autosave { get; set; } = AutosaveMode.Disabled;
        public bool AutoShowExport { get; set; } = false;
        [Browsable(false)] public DataManager DataManager { get; set; }
        public Dictionary<string, object> Defaults { get; set; }
        public bool DisableRendering { get; set; } = false;
        public DataGridViewContentAlignment? ForceCellAlignment { get; set; }
        public bool NavigateWithCursors { get; set; } = false;
        public EnterBehaviour OnEnterKey { get; set; } = EnterBehaviour.NextRow;
        [Browsable(false)] public IPersistent OwningObj { get; set; }
        [Browsable(false)] public Dictionary<string, PanColumnInfo> PanColumns { get; set; }
        public string PropertyName { get; set; }
        public string PropertyLabel { get; set; }
        public string PropertyDescription { get; set; }
        public bool ShowRowColors { get; set; } = true;
        public string SumColumns { get; set; }
        public bool TabSkipsReadonlyCells { get; set; } = false;
        [Browsable(false)] public UserControlProperties UserProperties { get; set; }
        public bool UserPropertiesEnabled { get; set; } = true;
        public bool UseExtendedColumnManagement { get; set; } = false;
        [Browsable(false)] public Func<PanDataGridViewRow, Color> CustomRowBackColor { get; set; }
        [Browsable(false)] public Func<PanDataGridViewRow, Color> CustomRowForeColor { get; set; }
        [Browsable(false)] public List<DataGridViewCell> Clipboard { get; private set; }

        public bool ShowFilter
        {
            get { return _filterRow != null && _filterRow.Visible; }
            set
            {
                if (value && _filterRow == null && Columns.Count > 0) AddFilterRow();
                else if (_filterRow != null) _filterRow.Visible = value;
                _showFilter = value;
            }
        }
        private bool _showFilter;

        public float FontSize
        {
            get { return Font.Size; }
            set { Font = new Font(Font.FontFamily, value, Font.Style); }
        }

        /// <summary>
        /// Column name (the property path) → the PropertyInfo at its end.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, PropertyInfo> PropertiesMap { get; } = new Dictionary<string, PropertyInfo>();

        [Browsable(false)]
        public IEnumerable<PanDataGridViewRow> DataRows => Rows.OfType<PanDataGridViewRow>().Where(r => !r.IsNewRow);

        [Browsable(false)]
        public List<PersistentObject> Objects => DataRows.Select(r => r.PersistentObject).ToList();

        [Browsable(false)]
        public List<DataGridViewRow> VisibleRows => DataRows.Where(r => r.Visible).Cast<DataGridViewRow>().ToList();

        [Browsable(false)]
        public int VisibleRowsCount => VisibleRows.Count;

        [Browsable(false)]
        public List<PanDataGridViewRow> SelectedCellRows =>
            SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).OfType<PanDataGridViewRow>().Distinct().ToList();

        [Browsable(false)]
        public List<IPersistent> SelectedObjects =>
            SelectedRows.Count > 0
                ? SelectedRows.OfType<PanDataGridViewRow>().Select(r => (IPersistent)r.PersistentObject).ToList()
                : SelectedCellRows.Select(r => (IPersistent)r.PersistentObject).ToList();

        public bool IsDirty => DataRows.Any(r => r.IsDirty);

        public string DiffString => string.Join(", ", DataRows.Where(r => r.IsDirty).Select(r => r.PersistentObject.ToString()));

        /// <summary>
        /// XML schema of the visible columns, as ExportDataGridForm puts it ahead of the rows.
        /// </summary>
        [Browsable(false)]
        public string IncludedXsd
        {
            get
            {
                var xsd = new StringBuilder();
                xsd.Append("\t<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">\r\n");
                xsd.Append("\t\t<xs:element name=\"row\">\r\n\t\t\t<xs:complexType>\r\n\t\t\t\t<xs:sequence>\r\n");
                foreach (var column in Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
                {
                    var type = PropertiesMap.TryGetValue(column.Name, out var pi) && pi != null ? pi.PropertyType : typeof(string);
                    type = Nullable.GetUnderlyingType(type) ?? type;
                    string xsType = type == typeof(int) || type == typeof(long) ? "xs:integer"
                        : type == typeof(decimal) || type == typeof(double) || type == typeof(float) ? "xs:decimal"
                        : type == typeof(bool) ? "xs:boolean" : type == typeof(DateTime) ? "xs:dateTime" : "xs:string";
                    xsd.AppendFormat("\t\t\t\t\t<xs:element name=\"{0}\" type=\"{1}\" minOccurs=\"0\"/>\r\n", XmlName(column.HeaderText), xsType);
                }
                xsd.Append("\t\t\t\t</xs:sequence>\r\n\t\t\t</xs:complexType>\r\n\t\t</xs:element>\r\n\t</xs:schema>\r\n");
                return xsd.ToString();
            }
        }

        private static string XmlName(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
                sb.Append(char.IsLetterOrDigit(c) || c == '_' || c == '-' ? c : '_');
            if (sb.Length == 0 || !(char.IsLetter(sb[0]) || sb[0] == '_')) sb.Insert(0, '_');
            return sb.ToString();
        }

        #endregion

        #region Data

        /// <summary>
        /// Shows data with the columns named in the mapping, e.g.
        /// s => new Dictionary&lt;object, PanColumnInfo&gt; { { s.Name, new PanTextBoxColumnInfo("Name", true) } }.
        /// Each key is read as the property path it accesses on s.
        /// </summary>
        public void SetData<T>(DataManager dataManager, IEnumerable<T> data, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mappingExpression)
        {
            DataManager = dataManager;
            ActiveType = typeof(T);
            var columns = new Dictionary<string, PanColumnInfo>();
            if (mappingExpression.Body is ListInitExpression init)
            {
                foreach (var element in init.Initializers)
                {
                    string path = GetPath(element.Arguments[0]);
                    var info = Expression.Lambda<Func<T, PanColumnInfo>>(element.Arguments[1], mappingExpression.Parameters).Compile()(default(T));
                    if (path == null || info == null) continue;
                    info.Property = path;
                    info.PropertyInfo = info.PropertyInfo ?? GetPropertyInfo(typeof(T), path);
                    columns[path] = info;
                }
            }
            else
            {
                throw new ArgumentException("The mapping must be a dictionary initializer", nameof(mappingExpression));
            }
            SetData(dataManager, data, columns);
        }

        /// <summary>
        /// Shows data with one column per entry; the key is the property path, e.g. "Type.Name".
        /// </summary>
        public void SetData<T>(DataManager dataManager, IEnumerable<T> data, Dictionary<string, PanColumnInfo> columns)
        {
            DataManager = dataManager;
            ActiveType = typeof(T);
            foreach (var kvp in columns)
            {
                kvp.Value.Property = kvp.Key;
                kvp.Value.PropertyInfo = kvp.Value.PropertyInfo ?? GetPropertyInfo(typeof(T), kvp.Key);
            }
            SetColumns(columns);
            _source = () => data;
            LoadObjects(data);
        }

        private static string GetPath(Expression expression)
        {
            while (expression is UnaryExpression unary)
                expression = unary.Operand;
            if (expression is ConstantExpression constant)
                return constant.Value as string;
            var parts = new List<string>();
            while (expression is MemberExpression member)
            {
                parts.Insert(0, member.Member.Name);
                expression = member.Expression;
            }
            return parts.Count == 0 ? null : string.Join(".", parts);
        }

        private static PropertyInfo GetPropertyInfo(Type type, string path)
        {
            PropertyInfo pi = null;
            foreach (var part in path.Split('.'))
            {
                if (type == null) return null;
                pi = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
                if (pi == null) return null;
                type = pi.PropertyType;
            }
            return pi;
        }

        /// <summary>
        /// Builds one grid column per column info, in the dictionary's order.
        /// </summary>
        public void SetColumns(Dictionary<string, PanColumnInfo> columns)
        {
            _loading++;
            try
            {
                RemoveSpecialRows();
                Rows.Clear();
                Columns.Clear();
                PropertiesMap.Clear();
                PanColumns = columns;
                int index = 0;
                foreach (var kvp in columns)
                {
                    var info = kvp.Value;
                    info.Index = index++;
                    DataGridViewColumn column = CreateColumn(info);
                    column.Name = kvp.Key;
                    column.DataPropertyName = kvp.Key;
                    column.HeaderText = info.Title;
                    column.ReadOnly = !info.Editable;
                    column.Visible = info.Visible;
                    if (!string.IsNullOrEmpty(info.Tooltip)) column.ToolTipText = info.Tooltip;
                    info.Column = column as IPanDataGridViewColumn;
                    Columns.Add(column);
                    PropertiesMap[kvp.Key] = info.PropertyInfo;
                }
                if (_showFilter) AddFilterRow();
            }
            finally { _loading--; }
        }

        private DataGridViewColumn CreateColumn(PanColumnInfo info)
        {
            if (info is PanCheckBoxColumnInfo) return new PanDataGridViewCheckBoxColumn(info);
            if (info is PanImageColumnInfo image) return new PanDataGridViewImageColumn(image);
            if (info is PanComboBoxColumnInfo combo) return new PanDataGridViewComboBoxColumn(info) { _DataSource = combo.RefList, DisplayMember = combo.DisplayMember };
            if (info is PanLookupColumnInfo lookup) return new PanDataGridViewComboBoxColumn(info) { _DataSource = lookup.RefList };
            if (info is PanReferenceColumnInfo reference) return new PanDataGridViewReferenceColumn(info) { CellSource = reference.RefList };
            if (info is PanEmptyColumnInfo || info.PropertyInfo == null) return new PanDataGridViewEmptyColumn(info);
            if (info is PanDateTimeColumnInfo) return new PanDataGridViewDateTimeColumn(this, info, info.Format);
            return new PanDataGridViewTextBoxColumn(this, info, info.Format, info.Multiline);
        }

        private void LoadObjects(IEnumerable data)
        {
            _loading++;
            try
            {
                RemoveSpecialRows();
                Rows.Clear();
                var rows = new List<DataGridViewRow>();
                if (data != null)
                    foreach (var o in data.OfType<PersistentObject>())
                        rows.Add(CreateRow(o));
                Rows.AddRange(rows.ToArray());
                foreach (PanDataGridViewRow row in rows)
                    row.Refresh(PropertiesMap);
                AddSpecialRows();
            }
            finally { _loading--; }
        }

        private PanDataGridViewRow CreateRow(PersistentObject obj)
        {
            var row = PanDataGridViewRow.Create(obj);
            row.Cells.Clear();
            row.CreateCells(this);
            row.PanDataGridView = this;
            return row;
        }

        private void AddFilterRow()
        {
            _filterRow = new PanDataGridFilterRow();
            _filterRow.DataGrid = this;
            Rows.Insert(0, _filterRow);
        }

        private void RemoveSpecialRows()
        {
            if (_filterRow != null && _filterRow.Index >= 0) Rows.Remove(_filterRow);
            _filterRow = null;
            if (_sumRow != null && _sumRow.Index >= 0) Rows.Remove(_sumRow);
            _sumRow = null;
        }

        private void AddSpecialRows()
        {
            if (_showFilter && Columns.Count > 0) AddFilterRow();
            if (!string.IsNullOrEmpty(SumColumns) && Columns.Count > 0)
            {
                _sumRow = new PanDataGridSumRow(this);
                Rows.Add(_sumRow);
            }
        }

        /// <summary>
        /// Removes all rows and columns.
        /// </summary>
        public void Clear()
        {
            _loading++;
            try
            {
                RemoveSpecialRows();
                Rows.Clear();
                Columns.Clear();
                PropertiesMap.Clear();
                _source = null;
            }
            finally { _loading--; }
        }

        public PanDataGridViewRow Add(PersistentObject obj, bool select)
        {
            if (Defaults != null)
                foreach (var d in Defaults)
                    SetPathValue(obj, d.Key, d.Value);
            PanDataGridViewRow row;
            _loading++;
            try
            {
                row = CreateRow(obj);
                int index = _sumRow != null && _sumRow.Index >= 0 ? _sumRow.Index : Rows.Count;
                Rows.Insert(index, row);
                row.Refresh(PropertiesMap);
            }
            finally { _loading--; }
            if (select) SelectObject(obj);
            return row;
        }

        public void RemoveObject(IPersistent obj, bool delete)
        {
            var row = GetRow(obj);
            if (row != null) Rows.Remove(row);
            if (delete) obj.Delete();
            _sumRow?.Refresh();
        }

        public PanDataGridViewRow GetRow(IPersistent obj) =>
            DataRows.FirstOrDefault(r => ReferenceEquals(r.PersistentObject, obj));

        public void RefreshRow(PersistentObject obj)
        {
            var row = GetRow(obj);
            if (row == null) return;
            _loading++;
            try { row.Refresh(PropertiesMap); }
            finally { _loading--; }
        }

        /// <summary>
        /// Reads every row's values again from its object.
        /// </summary>
        public void RefreshRows()
        {
            _loading++;
            try
            {
                foreach (var row in DataRows.ToList())
                    row.Refresh(PropertiesMap);
                _sumRow?.Refresh();
            }
            finally { _loading--; }
        }

        /// <summary>
        /// Fills the grid again from the data it was given, keeping the selection.
        /// </summary>
        public void RefreshObjects()
        {
            if (_source == null) return;
            var selected = GetSelectedObject();
            if (ResetSortOnRefresh && SortedColumn != null)
                foreach (DataGridViewColumn c in Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
            LoadObjects(_source());
            if (_filterRow != null) Filter();
            if (selected != null) SelectObject(selected);
        }

        public void RefreshData()
        {
            RefreshObjects();
            RefreshRows();
        }

        #endregion

        #region Editing and saving

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (_loading > 0 || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var row = Rows[e.RowIndex] as PanDataGridViewRow;
            var info = (Columns[e.ColumnIndex] as IPanDataGridViewColumn)?.Info;
            if (row?.PersistentObject == null || info == null || !info.Editable || info.Property == null) return;
            var cell = row.Cells[e.ColumnIndex];
            WriteCell(row.PersistentObject, info, cell);
            if (Autosave == AutosaveMode.CellEdit)
                SaveObject(row);
            _sumRow?.Refresh();
        }

        protected override void OnRowValidated(DataGridViewCellEventArgs e)
        {
            base.OnRowValidated(e);
            if (Autosave == AutosaveMode.RowEdit && e.RowIndex >= 0 && e.RowIndex < Rows.Count && Rows[e.RowIndex] is PanDataGridViewRow row && row.IsDirty)
                SaveObject(row);
        }

        private void WriteCell(PersistentObject obj, PanColumnInfo info, DataGridViewCell cell)
        {
            object value = cell.Value;
            var target = info.PropertyInfo?.PropertyType;
            if (target != null && typeof(IPersistent).IsAssignableFrom(target) && !(value is IPersistent))
            {
                IEnumerable refs = (info as PanComboBoxColumnInfo)?.RefList ?? (info as PanReferenceColumnInfo)?.RefList;
                object key = (cell as PanDataGridViewComboBoxCell)?.Val;
                value = refs?.OfType<IPersistent>().FirstOrDefault(r =>
                    (key != null && Equals(r.PrimaryKey, key)) || (value != null && r.ToString() == value.ToString()));
            }
            SetPathValue(obj, info.Property, value);
        }

        /// <summary>
        /// Sets the property at the end of path ("A.B" sets B on obj.A), converting the value to
        /// the property's type.
        /// </summary>
        public static void SetPathValue(object obj, string path, object value)
        {
            string[] parts = path.SplitLast('.');
            object owner = path.Contains(".") ? ClassTools.Resolve(obj, parts[0]) : obj;
            if (owner == null) return;
            var pi = owner.GetType().GetProperty(path.Contains(".") ? parts[1] : path);
            if (pi == null || !pi.CanWrite) return;
            pi.SetValue(owner, ConvertTo(value, pi.PropertyType), null);
        }

        private static object ConvertTo(object value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value == DBNull.Value || (value is string s && s.Length == 0 && type != typeof(string)))
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var t = underlying ?? type;
            if (t.IsEnum) return Enum.Parse(t, value.ToString());
            if (value is string str && TypeDescriptor.GetConverter(t).CanConvertFrom(typeof(string)))
                return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, str);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        private void SaveObject(PanDataGridViewRow row, DataManager dataManager = null)
        {
            foreach (var reference in row.References.Where(r => r.IsDirty))
                if (dataManager != null) dataManager.Save(reference); else reference.Save();
            if (row.PersistentObject.IsDirty)
                if (dataManager != null) dataManager.Save(row.PersistentObject); else row.PersistentObject.Save();
        }

        /// <summary>
        /// Ends the current edit so its value reaches the object.
        /// </summary>
        public void ApplyChanges()
        {
            if (IsCurrentCellInEditMode)
                EndEdit();
        }

        /// <summary>
        /// Stores every row whose object (or an edited reference of it) is dirty.
        /// </summary>
        public void Save() => Save(null);

        /// <summary>
        /// As Save, through the given DataManager.
        /// </summary>
        public void Save(DataManager dataManager)
        {
            ApplyChanges();
            foreach (var row in DataRows.Where(r => r.IsDirty).ToList())
                SaveObject(row, dataManager);
            AfterSave?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Selection and navigation

        public PersistentObject GetSelectedObject() => (CurrentRow as PanDataGridViewRow)?.PersistentObject ?? SelectedObjects.OfType<PersistentObject>().FirstOrDefault();

        public T GetSelectedObject<T>() where T : class => GetSelectedObject() as T;

        public List<T> GetSelectedObjects<T>() => SelectedObjects.OfType<T>().ToList();

        public void SelectObject(IPersistent obj, string propertyName = null)
        {
            var row = GetRow(obj);
            if (row == null) return;
            ClearSelection();
            var column = propertyName != null && Columns.Contains(propertyName) ? Columns[propertyName] : Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (column != null && row.Visible)
                CurrentCell = row.Cells[column.Index];
            row.Selected = true;
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            var selected = GetSelectedObject();
            if (!ReferenceEquals(selected, _lastSelected))
            {
                _lastSelected = selected;
                SelectedObjectChanged?.Invoke(this, e);
            }
        }

        private void MoveTo(int row, int column)
        {
            if (row >= 0 && row < Rows.Count && column >= 0 && column < Columns.Count && Rows[row].Visible && Columns[column].Visible)
                CurrentCell = Rows[row].Cells[column];
        }

        public void SelectNextCell(bool skipReadOnly = false)
        {
            if (CurrentCell == null) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColumnIndex;
            do
            {
                if (++c >= Columns.Count) { c = 0; r++; }
                if (r >= Rows.Count) return;
            }
            while (!Columns[c].Visible || !Rows[r].Visible || (skipReadOnly && Rows[r].Cells[c].ReadOnly));
            MoveTo(r, c);
        }

        public void SelectPrevCell()
        {
            if (CurrentCell == null) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColumnIndex;
            do
            {
                if (--c < 0) { c = Columns.Count - 1; r--; }
                if (r < 0) return;
            }
            while (!Columns[c].Visible || !Rows[r].Visible);
            MoveTo(r, c);
        }

        public void SelectNextRow()
        {
            if (CurrentCell == null) return;
            int r = CurrentCell.RowIndex;
            while (++r < Rows.Count && !Rows[r].Visible) { }
            MoveTo(r, CurrentCell.ColumnIndex);
        }

        public void SelectFirstWritableCellNextRow()
        {
            if (CurrentCell == null) return;
            int r = CurrentCell.RowIndex;
            while (++r < Rows.Count && !Rows[r].Visible) { }
            if (r >= Rows.Count) return;
            var cell = Rows[r].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible && !c.ReadOnly);
            if (cell != null) CurrentCell = cell;
        }

        #endregion

        #region Filter, clipboard, painting, export

        /// <summary>
        /// Applies the filter row's criteria; returns true when a row was hidden.
        /// </summary>
        public bool Filter()
        {
            bool filtered = _filterRow != null && _filterRow.Filter();
            _sumRow?.Refresh();
            return filtered;
        }

        public void Copy()
        {
            Clipboard = SelectedCells.Cast<DataGridViewCell>().OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex).ToList();
            var text = string.Join("\r\n", Clipboard.GroupBy(c => c.RowIndex).Select(g => string.Join("\t", g.Select(c => c.FormattedValue))));
            try { if (text.Length > 0) System.Windows.Forms.Clipboard.SetText(text); }
            catch (Exception) { } // no clipboard owner (e.g. a headless session): the grid's own copy stays
            Invalidate();
        }

        /// <summary>
        /// Gives each selected editable cell the copied value of its column (or the first copied
        /// value when its column was not copied).
        /// </summary>
        public void Paste()
        {
            if (Clipboard == null || Clipboard.Count == 0) return;
            foreach (DataGridViewCell cell in SelectedCells)
            {
                if (cell.ReadOnly || cell.OwningRow is PanDataGridFilterRow) continue;
                var source = Clipboard.FirstOrDefault(c => c.ColumnIndex == cell.ColumnIndex) ?? Clipboard[0];
                if (!ReferenceEquals(source, cell))
                    cell.Value = source.Value;
            }
        }

        public void ClearClipboard()
        {
            if (Clipboard == null) return;
            Clipboard = null;
            Invalidate();
        }

        /// <summary>
        /// Draws the helper lines chosen in Globals.Accessibility over a painted cell.
        /// </summary>
        public void PaintAuxiliaryLines(DataGridViewCell cell, Graphics graphics, Rectangle cellBounds)
        {
            var acc = Globals.Accessibility;
            if (acc == null || (!acc.AuxiliaryVLines && !acc.AuxiliaryHLines)) return;
            using (var pen = new Pen(acc.AuxiliaryLinesColor))
            {
                if (acc.AuxiliaryVLines)
                    graphics.DrawLine(pen, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom - 1);
                if (acc.AuxiliaryHLines)
                    graphics.DrawLine(pen, cellBounds.Left, cellBounds.Bottom - 1, cellBounds.Right - 1, cellBounds.Bottom - 1);
            }
        }

        public void ExportXls()
        {
            using (var form = new ExportDataGridForm(this))
                form.ShowDialog(FindForm());
        }

        /// <summary>
        /// Ends editing and clears the selection so a printout shows the plain grid.
        /// </summary>
        public void PreparePrinting()
        {
            ApplyChanges();
            ClearSelection();
            ClearClipboard();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!DisableRendering)
                base.OnPaint(e);
        }

        #endregion

        #region Views and user properties

        private const string DefaultView = "Properties";

        private UserControlProperties GetViewProperties(string ident, User user)
        {
            if (user == null || !UserPropertiesEnabled) return null;
            return user.GetUserProperty(ModuleName, this, ident);
        }

        private void WriteLayout(UserControlProperties props)
        {
            if (props == null) return;
            foreach (DataGridViewColumn c in Columns)
            {
                props["Column_" + c.Name + ".Visible"] = c.Visible;
                props["Column_" + c.Name + ".Width"] = c.Width;
                props["Column_" + c.Name + ".DisplayIndex"] = c.DisplayIndex;
            }
            props.Save();
        }

        private void ReadLayout(UserControlProperties props)
        {
            if (props == null) return;
            foreach (DataGridViewColumn c in Columns.Cast<DataGridViewColumn>().ToList())
            {
                c.Visible = props.GetBool("Column_" + c.Name + ".Visible", c.Visible);
                c.Width = Math.Max(c.MinimumWidth, props.GetInt("Column_" + c.Name + ".Width", c.Width));
            }
            foreach (DataGridViewColumn c in Columns.Cast<DataGridViewColumn>().OrderBy(c => props.GetInt("Column_" + c.Name + ".DisplayIndex", c.DisplayIndex)).ToList())
                c.DisplayIndex = Math.Min(Columns.Count - 1, props.GetInt("Column_" + c.Name + ".DisplayIndex", c.DisplayIndex));
        }

        public void LoadView(string name, User user)
        {
            ViewName = name;
            ActiveView = "View." + name;
            ReadLayout(GetViewProperties(ActiveView, user));
        }

        public void SaveView(string name, User user = null)
        {
            ViewName = name;
            ActiveView = "View." + name;
            WriteLayout(GetViewProperties(ActiveView, user ?? Globals.User));
        }

        public void LoadDefaultView(User user)
        {
            ViewName = null;
            ActiveView = DefaultView;
            ReadLayout(GetViewProperties(DefaultView, user));
        }

        public void SaveDefaultView()
        {
            ViewName = null;
            ActiveView = DefaultView;
            WriteLayout(GetViewProperties(DefaultView, Globals.User));
        }

        public void RemoveView(string name, User user)
        {
            var props = GetViewProperties("View." + name, user);
            props?.Property?.Delete();
            user?.ClearPropertyCache();
            if (ViewName == name) LoadDefaultView(user);
        }

        public void RenameView(string oldName, string newName)
        {
            var props = GetViewProperties("View." + oldName, Globals.User);
            if (props?.Property == null) return;
            props.Property.Ident = "View." + newName;
            props.Property.Save();
            Globals.User.ClearPropertyCache();
            if (ViewName == oldName) { ViewName = newName; ActiveView = "View." + newName; }
        }

        /// <summary>
        /// Stores the current layout into the active view.
        /// </summary>
        public void SynchronizeViews()
        {
            if (!string.IsNullOrEmpty(ViewName)) SaveView(ViewName);
            else SaveDefaultView();
        }

        public void SaveUserProperties(string module)
        {
            if (!UserPropertiesEnabled || Globals.User == null) return;
            ModuleName = ModuleName ?? module;
            UserProperties = Globals.User.GetUserProperty(module, this, DefaultView);
            WriteLayout(UserProperties);
        }

        public void LoadUserProperties(string module)
        {
            if (!UserPropertiesEnabled || Globals.User == null) return;
            ModuleName = ModuleName ?? module;
            UserProperties = Globals.User.GetUserProperty(module, this, DefaultView);
            ReadLayout(UserProperties);
        }

        #endregion

        #region IDataMapper

        /// <summary>
        /// Shows the list held in obj's PropertyName with the grid's PanColumns.
        /// </summary>
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            OwningObj = obj;
            if (string.IsNullOrEmpty(PropertyName) || obj == null) return;
            var list = ClassTools.Resolve(obj, PropertyName) as IEnumerable;
            if (PanColumns != null && Columns.Count == 0) SetColumns(PanColumns);
            DataManager = DataManager ?? (obj as PersistentObject)?.DataManager;
            _source = () => ClassTools.Resolve(OwningObj, PropertyName) as IEnumerable;
            LoadObjects(list);
        }

        public void Apply(IPersistent obj)
        {
            ApplyChanges();
        }

        #endregion
    }
}
