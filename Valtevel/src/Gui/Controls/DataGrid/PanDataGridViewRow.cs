using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Valtevel.Core;
using Valtevel.Core.Data;
using System.Drawing;
using System.ComponentModel;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.DataGrid
{
    /// <summary>
    /// A grid row bound to a PersistentObject. Refresh copies property values into the cells.
    /// RefreshLayout, run before every paint unless the row is highlighted, sets colors, read-only
    /// state and bold fonts from the object's warn level, its display colors and the column infos.
    /// References collects persistent objects reached through dotted column paths, and IsDirty
    /// checks them. Rows can be taken from a static concurrent pool that FillCache tops up in
    /// batches of 100 and Create drains. Refresh switches off the grid's multi-edit while it writes
    /// cells, then runs RefreshLayout and RefreshEdit.
    /// </summary>
    public class PanDataGridViewRow : DataGridViewRow
    {
        /// <summary>
        /// Holds one bold font per grid font and is shared by every row. Without it, RefreshLayout
        /// would create a new Font on each paint of a bold row.
        /// </summary>
        public static Dictionary<Font, Font> BoldFonts = new Dictionary<Font, Font>();
        
        /// <summary>
        /// The size check happens only once per call, so the cache can overshoot by up to 99 rows.
        /// For example, with CacheSize 250 and 240 cached rows, one call leaves 340.
        /// </summary>
        public static void FillCache()
        {
            if (_RowCache.Count < Globals.Config.CacheSize)
            {
                // Adds a batch of 100 rows to the cache.
                for (int i = 0; i < 100; ++i)
                {
                    _RowCache.Add(new PanDataGridViewRow());
                }
            }
        }

        /// <summary>
        /// TryTake removes the row from the bag, so no two callers receive the same pooled row.
        /// Pooled rows come from the parameterless constructor, and only PersistentObject is set
        /// here.
        /// </summary>
        public static PanDataGridViewRow Create(PersistentObject obj)
        {
            if (_RowCache.TryTake(out var row))
            {
                row.PersistentObject = obj;
                return row;
            }
            else
                return new PanDataGridViewRow(obj);
        }

        /// <summary>
        /// Represents the actual PersistentObject that's accessed by this PanDataGridRow object.
        /// </summary>
        [Browsable(false)]
    	public PersistentObject PersistentObject { get; set; }

        /// <summary>
        /// The owning PanDataGridView.
        /// </summary>
        [Browsable(false)]
        public PanDataGridView PanDataGridView { get; set; }

        /// <summary>
        /// When true, Paint and PaintHeader skip drawing this row entirely.
        /// </summary>
        [Browsable(false)]
        public bool DisableRendering { get; set; } = false;

        [Browsable(false)]
        public bool ForceCreate { get; set; } = false;

        /// <summary>
        /// Whether this row is highlighted or not.  If it is highlighted it will be yellow and will not be refreshed
        /// </summary>
        [Browsable(false)]
        private bool _IsHighlighted { get; set; } = false;

        /// <summary>
        /// For WinForms Designer
        /// </summary>
        public PanDataGridViewRow()
        {
            this.PersistentObject = null;
            this.DisableRendering = false;
        }

        /// <summary>
        /// Constructor that initializes the PanDataGridViewRow with the corresponding PersistentObject.
        /// </summary>
        public PanDataGridViewRow(PersistentObject obj)
        {
            this.PersistentObject = obj;
            this.DisableRendering = false;
        }

        /// <summary>
        /// Gets the PanColumnInfo from a given index and cell
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        public PanColumnInfo GetPanColumnInfo(int index, DataGridViewCell cell)
        {
        	// Returns the index-th PanColumnInfo in PanColumns.Values enumeration order, found by
        	// a linear walk, or null when index is past the end. For example, index 2 gives the
        	// third value. RefreshLayout passes a running cell counter, so the match holds only
        	// while PanColumns enumerates in the same order as the row's cells.
        	PanDataGridView pandatagridview = (PanDataGridView)this.DataGridView;
            PanColumnInfo ret = null;
            int i = 0;
            foreach (PanColumnInfo info in pandatagridview.PanColumns.Values)
            {
                if (i == index)
                {
                    ret = info;
                    break;
                }

                ++i;
            }

            return ret;
        }


        /// <summary>
        /// The individual highlightness of this row.
        /// </summary>
        public bool IsHighlighted
        {
            get
            {
            	return _IsHighlighted;
            }
            // Setting true paints every cell yellow. Setting false changes no colors here.
            // PaintCells then resumes RefreshLayout, which replaces the yellow on the next paint
            // when row colors are shown.
            set
            {
            	_IsHighlighted = value;
                foreach (DataGridViewCell cell in this.Cells)
                {
                    if (value)
                        cell.Style.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Refreshes the editable cell property of the cells, checkes the warn level of row, as well as modifying all colors according to the warn level.
        /// </summary>
        public void RefreshLayout()
        {
            // A read-only object locks every cell. This method never unlocks cells, so later
            // editability depends on other code resetting ReadOnly.
            if (this.PersistentObject != null && this.PersistentObject.ReadOnly) //If entire row is readonly
                foreach (DataGridViewCell cell in this.Cells)
                    cell.ReadOnly = true;

            // All recoloring below applies only in a PanDataGridView that shows row colors and has
            // warn colors enabled. Otherwise only the read-only step above runs.
            if (this.DataGridView is PanDataGridView && ((PanDataGridView)this.DataGridView).ShowRowColors && !PanDataGridView.Config.DisableWarnColors)
            {
                int j = 0;
                DataGridView grid = this.DataGridView;
                PanDataGridView panGrid = (grid as PanDataGridView);
                // Custom color delegates take precedence over warn levels and per-object colors. A
                // missing delegate falls back to white background or black text.
                if (panGrid.CustomRowBackColor != null || panGrid.CustomRowForeColor != null)
                {
                    var backColor = panGrid.CustomRowBackColor?.Invoke(this) ?? Color.White;
                    var foreColor = panGrid.CustomRowForeColor?.Invoke(this) ?? Color.Black;
                    foreach (DataGridViewCell cell in Cells)
                    {
                        if (backColor != cell.Style.BackColor || foreColor != cell.Style.ForeColor)
                        {
                            cell.Style.BackColor = backColor;
                            cell.Style.ForeColor = foreColor;
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewCell cell in Cells)
                    {
                        // Cells held in the grid's clipboard keep their current style. j is still
                        // advanced so that later cells stay aligned with their column info.
                        if (PanDataGridView?.Clipboard != null && PanDataGridView.Clipboard.Contains(cell))
                        {
                            ++j;
                            continue;
                        }
                    
                        Color cellBackColor = Color.White;
                        Color cellForeColor = Color.Black;
                        if (this.PersistentObject != null)
                        {
                            // Read-only cells use the warn level's disabled colors, and editable
                            // cells use its enabled colors.
                            if (cell.ReadOnly)
                            {
                                //Prevent editing.
                                cellBackColor = ((PersistentObject)this.PersistentObject).WarnLevel.BackColorDisabled;
                                cellForeColor = ((PersistentObject)this.PersistentObject).WarnLevel.ForeColorDisabled;
                            }
                            else
                            {
                                cellBackColor = this.PersistentObject.WarnLevel.BackColorEnabled;
                                cellForeColor = this.PersistentObject.WarnLevel.ForeColorEnabled;
                            }

                            // Override only if warn level is okay.
                            if (!cell.ReadOnly && PersistentObject.WarnLevel == WarnLevel.Okay && PersistentObject.DisplayColorEnabled != null)
                                cellBackColor = PersistentObject.DisplayColorEnabled.Value;
                            if (cell.ReadOnly && PersistentObject.WarnLevel == WarnLevel.Okay && PersistentObject.DisplayColorDisabled != null)
                                cellBackColor = PersistentObject.DisplayColorDisabled.Value;
                        
                            var info = GetPanColumnInfo(j, cell);

                            // For an editable column bound to a dotted property path, the object
                            // resolved from the first part that SplitLast('.') returns must exist.
                            // If it resolves to null, the cell is locked.
                            if (!cell.ReadOnly && info != null && info.Editable && info.Property != null && info.Property.Contains("."))
                            {
                                if (info is PanTextBoxColumnInfo)
                                {
                                    object v = ClassTools.Resolve(this.PersistentObject, info.Property.SplitLast('.')[0]);
                                    if (v == null)
                                        cell.ReadOnly = true;
                                }
                                else
                                {
                                    object v = ClassTools.Resolve(this.PersistentObject, info.Property.SplitLast('.')[0]);
                                    if (v == null)
                                        cell.ReadOnly = true;
                                }
                            }
                        }
                        else
                        {
                            
                            // For a row without an object, only columns marked non-editable
                            // change: they get Okay's disabled background and are locked, and any
                            // exception from setting ReadOnly is swallowed.
                            PanColumnInfo info = GetPanColumnInfo(j, cell);
                            if (info != null && !info.Editable)
                            {
                                cellBackColor = WarnLevel.Okay.BackColorDisabled;
                                try
                                {
                                    cell.ReadOnly = true;
                                }
                                catch { }
                            }
                        }

                        // A per-column color from the object overrides the background and is
                        // written immediately. The comparison below then sees the background as
                        // already equal and rewrites the style only if the fore color differs.
                        if(this.PersistentObject?.IndividualCellColors == true)
                        {
                            var cellColor = this.PersistentObject.GetCellColor(cell.OwningColumn.Name);
                            cellBackColor = cellColor ?? cellBackColor;
                            cell.Style.BackColor = cellBackColor;
                        }

                        // Styles are written only when a color actually differs.
                        // SelectionForeColor is reset to black only in that case.
                        if (cellBackColor != cell.Style.BackColor || cellForeColor != cell.Style.ForeColor)
                        {
                            cell.Style.BackColor = cellBackColor;
                            cell.Style.ForeColor = cellForeColor;
                            cell.Style.SelectionForeColor = Color.Black;
                        }

                        // Bold rows use the shared cached bold font. When FontBold is not true,
                        // the font is left as it is.
                        if(this.PersistentObject?.FontBold == true)
                        {
                            if (BoldFonts.ContainsKey(DataGridView.Font) == false)
                                BoldFonts[DataGridView.Font] = new Font(DataGridView.Font, FontStyle.Bold);

                            cell.Style.Font = BoldFonts[DataGridView.Font];
                        }

                        ++j;
                    }
                }
            }
        }

        /// <summary>
        /// Overrides the PaintCells method. Calls generic function, and if warn levels are defined, sets backcolors appropriately.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="rowBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="rowState"></param>
        /// <param name="isFirstDisplayedRow"></param>
        /// <param name="isLastVisibleRow"></param>
        /// <param name="paintParts"></param>
        protected override void PaintCells(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow, DataGridViewPaintParts paintParts)
        {
            // Layout is refreshed before every cell paint, so colors follow the object's current
            // state. Highlighted rows skip this so their yellow is not overwritten.
            if (!IsHighlighted)
                this.RefreshLayout();
            
            base.PaintCells(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow, paintParts);
        }
        
        /// <summary>
        /// A wrapper property defined by PanDataGridViewRow to get the PropertiesMap howver, instead of the mutable PersistentType definition.
        /// </summary>
        public Dictionary<string, PropertyInfo> Columns
        {
            get
            {
            	// The cast requires the row to be in a PanDataGridView.
            	return ((PanDataGridView)this.DataGridView).PropertiesMap;
            }
        }

        /// <summary>
        /// Wrapper property to set all cells individually to bold or not bold.
        /// </summary>
        public bool Bold
        {
            set
            {
                // Each assignment of true creates a new bold Font and does not use the BoldFonts
                // cache. Assigning false restores the grid's own font.
                Font newFont = value ? new Font(DataGridView.Font, FontStyle.Bold) : DataGridView.Font;
                foreach (DataGridViewCell cell in Cells)
                {
                    if (cell.Style != null)
                        cell.Style.Font = newFont;
                }
            }
        }

        /// <summary>
        /// Returns whether the underlying PersistentObject of this row is dirty or not, as well as whether the references of this PersistentObject are dirty.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // False when there is no object. Otherwise true if the object is dirty or any
                // object from References is dirty, and References is rebuilt on every read.
                bool b = false;
                if (this.PersistentObject != null)
                {
                    if (this.PersistentObject.IsDirty)
                        b = true;
                    else
                    {
                        foreach (IPersistent i in References)
                        {
                            if (i.IsDirty)
                            {
                                b = true;
                                break;
                            }
                        }
                    }
                }

                return b;
            }
        }

        /// <summary>
        /// Returns all references to PersistentObject that is being worked on.
        /// </summary>
        public List<IPersistent> References
        {
            get
            {
                // Only editable columns count, and only when their property is neither a DB column
                // nor a DB reference of the object's type and their DataPropertyName contains a
                // dot. For example, a column bound to a dotted path adds the object resolved from
                // the first part SplitLast('.') returns, if that object is IPersistent. Each
                // object is added once.
                List<IPersistent> refs = new List<IPersistent>();
                if (this.PersistentObject != null)
                {
                    foreach (KeyValuePair<string, PropertyInfo> kvp in this.Columns)
                    {
                        string colName = kvp.Key;

                        // Cells are looked up by the PropertiesMap key, so every key must name a
                        // column of the grid.
                        if (!this.Cells[colName].ReadOnly)
                        {
                            PersistentObject persObj = this.PersistentObject;
                            PersistentType pt = PersistentObject.Types[persObj.GetType()];

                            PropertyInfo property = kvp.Value;

                            if (property != null
                            && !pt.GetDbColumns(persObj.GetType(), this.PersistentObject.DataManager).ContainsKey(property)
                            && !pt.DbReferences.ContainsKey(property))
                            {
                                DataGridViewCell cell = this.Cells[colName];
                                DataGridViewColumn col = this.DataGridView.Columns[cell.ColumnIndex];
                                string datapropname = col.DataPropertyName;
                                if (datapropname.Contains('.'))
                                {
                                    object val = ClassTools.Resolve(this.PersistentObject, datapropname.SplitLast('.')[0]);

                                    if (val != null && val is IPersistent)
                                    {
                                        if (!refs.Contains((IPersistent)val))
                                            refs.Add((IPersistent)val);
                                    }
                                }
                            }
                        }
                    }
                }

                return refs;
            }
        }

        /// <summary>
        /// Refreshes the row's values to the one in the PersistentObject.
        /// </summary>
        /// <param name="columns">The columns with the appropriate PropertyInfo value.</param>
        public void Refresh(Dictionary<string, PropertyInfo> columns)
        {
            if (this.PersistentObject != null)
            {
                // The multi-edit flag is saved only when PanDataGridView is assigned, and it is
                // restored after RefreshEdit. Without an assigned grid, neither step runs.
                bool oldmultiedit = true;
                PanDataGridView dataGrid = this.PanDataGridView;
                if (dataGrid != null)
                {
                    oldmultiedit = dataGrid.AllowMultiEdit;
                    dataGrid.AllowMultiEdit = false;                     // Temporarily disable for refresh
                }

                //Check each individual cells for a datatype, and refresh accordingly.

                //For ComboBoxColumns, do not override the displaymember. Otherwise the bindings would be broken.
                foreach (KeyValuePair<string, PropertyInfo> kvp in columns)
                {
                    // Any exception while refreshing one column skips just that column, and the
                    // remaining columns and the layout refresh still run.
                    try
                    {
                        string colName = kvp.Key;
                        PropertyInfo property = kvp.Value;
                        PersistentObject persObj = this.PersistentObject;
                        Type persObjType = persObj.GetType();
                        PersistentType pt = Valtevel.Core.Data.PersistentObject.Types[persObjType];
                        DataGridViewCell cell = this.Cells[colName];
                        object originalCellValue = cell.Value;
                        string originalCellValueString = originalCellValue?.ToString();
                        object value = null;
                        string str = null;
                        // Column and cell lookups need the row to be in a grid. A detached row
                        // fails each column inside the try.
                        DataGridViewColumn col = this.DataGridView.Columns[cell.ColumnIndex];
                        string datapropname = col.DataPropertyName;
                        
                        if (property != null)
                        {
                            // A plain DB column bound without a dotted path is copied straight
                            // into the cell, without comparing it to the old value.
                            if (pt.GetDbColumns(persObjType, this.PersistentObject.DataManager).ContainsKey(property) && !datapropname.Contains("."))
                            {
                                cell.Value = property.GetValue(this.PersistentObject, null);
                            }
                            else if (pt.GetDbReferences(persObjType, this.PersistentObject.DataManager).ContainsKey(property))
                            {
                                IPersistent reference = (IPersistent)property.GetValue(this.PersistentObject, null);
                                if(cell is DataGridViewComboBoxCell combobox)
                                {
                                    if (!string.IsNullOrEmpty(combobox.DisplayMember))
                                    {
                                        object val = reference == null ? null : ClassTools.Resolve(reference, combobox.DisplayMember);
                                        if (originalCellValue != val)
                                            combobox.Value = val;
                                    }
                                    else
                                    {
                                        if (originalCellValue != reference)
                                            combobox.Value = reference;
                                    }
                                }
                                else if(cell is PanDataGridViewComboBoxCell comboboxEx)
                                {
                                    if (!string.IsNullOrEmpty(comboboxEx.DisplayMember))
                                    {
                                        object val = reference == null ? null : ClassTools.Resolve(reference, comboboxEx.DisplayMember);
                                        if (originalCellValue != val)
                                        {
                                            // The extended combo cell also keeps the reference's
                                            // primary key in Val alongside the displayed value.
                                            comboboxEx.Value = val;
                                            if (reference is IPersistent persistentRef)
                                                comboboxEx.Val = persistentRef.PrimaryKey;
                                        }
                                    }
                                    else
                                    {
                                        if (originalCellValue != reference)
                                        {
                                            comboboxEx.Value = reference;
                                            comboboxEx.Val = reference?.PrimaryKey;
                                        }
                                    }
                                }
                                else
                                {
                                    // Comparing the string forms writes the cell only when the
                                    // shown text changes. A null reference clears the cell.
                                    str = reference == null ? null : reference.ToString();
                                    if (originalCellValueString != str)
                                        cell.Value = str;
                                }
                            }
                            else
                            {
                                // This branch covers non-DB properties and DB columns bound
                                // through a dotted path. An extended combo resolves the whole path
                                // to an IPersistent, and a non-persistent result throws and skips
                                // the column. Val and Value are always rewritten here.
                                if (cell is PanDataGridViewComboBoxCell combobox)
                                {
                                    if (!string.IsNullOrEmpty(combobox.DisplayMember))
                                    {
                                        IPersistent reference = (IPersistent)ClassTools.Resolve(this.PersistentObject, datapropname);
                                        object val = reference == null ? null : ClassTools.Resolve(reference, combobox.DisplayMember);

                                        if (reference != null)
                                            combobox.Val = reference.PrimaryKey;
                                        else
                                            combobox.Val = null;

                                        combobox.Value = val;
                                    }
                                    else
                                    {
                                        IPersistent reference = (IPersistent)ClassTools.Resolve(this.PersistentObject, datapropname);

                                        if (reference != null)
                                        {
                                            combobox.Val = reference.PrimaryKey;
                                            // Editability follows the column info only when a
                                            // reference exists. A null reference leaves ReadOnly
                                            // unchanged.
                                            combobox.ReadOnly = !combobox.PanColumnInfo.Editable;
                                        }
                                        else
                                            combobox.Val = null;

                                        combobox.Value = reference?.ToString();
                                    }
                                }
                                else if (datapropname.Contains('.'))
                                {
                                    // Other dotted paths are resolved on the object, and the
                                    // result is written when it is a different object reference.
                                    value = ClassTools.Resolve(this.PersistentObject, datapropname);
                                    
                                    if (originalCellValue != value)
                                        cell.Value = value;
                                }
                                else
                                {   //Otherwise the property is a constructed property of the object
                                    value = property.GetValue(this.PersistentObject, null);

                                    if (originalCellValue != value)     // Only bother setting if the value is different.
                                        cell.Value = value;
                                }
                            }
                        }
                    }
                    catch { continue; }
                }

                // Should be called after refresh
                this.RefreshLayout();

                if (dataGrid != null)
                {
                    // RefreshEdit reloads the current cell's editing control from its refreshed
                    // value before multi-edit is restored.
                    dataGrid.RefreshEdit();
                    dataGrid.AllowMultiEdit = oldmultiedit;
                }
            }
        }

        /// <summary>
        /// Overrides the default visible property.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        
        /// <summary>
        /// Overrides the paint method, if the DisableRendering is set to false.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="rowBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="rowState"></param>
        /// <param name="isFirstDisplayedRow"></param>
        /// <param name="isLastVisibleRow"></param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            // Rendering is skipped while DisableRendering is true.
            if(this.DisableRendering == false)
                base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
        }

        /// <summary>
        /// Overrides the paint method for the header, if the DisableRendering is set to false.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="rowBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="rowState"></param>
        /// <param name="isFirstDisplayedRow"></param>
        /// <param name="isLastVisibleRow"></param>
        /// <param name="paintParts"></param>
        protected override void PaintHeader(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow, DataGridViewPaintParts paintParts)
        {
            // Header drawing follows the same DisableRendering switch as Paint.
            if(this.DisableRendering == false)
                base.PaintHeader(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow, paintParts);
        }

        // Should be static since it's a global bundle.
        public static ConcurrentBag<PanDataGridViewRow> _RowCache = new ConcurrentBag<PanDataGridViewRow>();
    }
}
