/*
 * A text-box cell that behaves like a combo box: it stores a key, usually an IPersistent primary
 * key, in a private field and shows the resolved display text as the cell Value. Lookups use the
 * owning combo column's raw item list, while the PanComboBox editor is fed the column's possibly
 * filtered DataSource. InitializeEditingControl copies the current selection into the editor.
 * Typed text flows back through ParseFormattedValue and SetDisplayValue into Val, which updates
 * both key and text and marks the cell dirty. SelectedItem and DisplayValue are recomputed from
 * the stored key on every read.
 */
using Valtevel.Core.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Valtevel.Tools;
using System.Drawing;
using System.ComponentModel;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewComboBoxCell : DataGridViewTextBoxCell
    {
        public static Dictionary<DataGridViewColumn, object> LastSelections { get; set; } = new Dictionary<DataGridViewColumn, object>();

        /// <summary>
        /// Holds the stored key, while the base Value holds only the display text derived from it.
        /// </summary>
        private object _value { get; set; }

        /// <summary>
        /// Reads the column's raw, unfiltered list, so key lookups see every item even when the
        /// editor shows a dependency-filtered subset.
        /// </summary>
        public IEnumerable Items => PanColumn == null ? null : (IEnumerable)PanColumn._DataSource;

        public DataGridViewRow Row => DataGridView != null ? DataGridView.Rows[RowIndex] : null;

        public PanComboBoxColumnInfo PanColumnInfo => (PanComboBoxColumnInfo)PanColumn.Info;

        public PanComboBox EditingControl => (PanComboBox)DataGridView.EditingControl;

        public string DisplayMember => PanColumn.DisplayMember;

        public override System.Type EditType => typeof(PanComboBox);

        public object Val
        {
            get
            {
                // Until a key has been assigned, the displayed Value stands in for it; once _value
                // is set, that key wins even if Value differs.
                if(_value == null && Value != null)
                {
                    return Value;
                }
                else
                {
                    return _value;
                }
            }

            set
            {
                // The key must be stored before DisplayValue is read on the next line, because the
                // display text is derived from it. The dirty notification lets the grid commit the
                // change.
                _value = value;
                Value = DisplayValue;
                if (DataGridView != null)
                {
                    DataGridView.NotifyCurrentCellDirty(true);
                }
            }
        }
        PanDataGridViewComboBoxColumn _PanColumn = null;

        public PanDataGridViewComboBoxColumn PanColumn
        {
            get
            {
                // A cell not yet placed in a grid has a negative column index and uses the column
                // assigned through the setter. Otherwise the column is looked up by index and
                // cast, which throws if it is not a combo column.
                if (ColumnIndex < 0)
                {
                    return _PanColumn != null ? _PanColumn : null;
                }
                else
                {
                    return (PanDataGridViewComboBoxColumn)DataGridView.Columns[ColumnIndex];
                }
            }
            set
            {
                _PanColumn = value;
                
            }
        }


        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            var cbx = (PanComboBox)DataGridView.EditingControl;
            // Captured before any editor setup, so it reflects the cell's stored key rather than
            // whatever the shared editor last showed.
            var currentSelection = SelectedItem;
            string displayMemberProp = cbx.DisplayMember;

            bool hashDisplayMemberProp = !string.IsNullOrEmpty(displayMemberProp);
            PanColumn.Info.Init(this);
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            cbx = (PanComboBox)DataGridView.EditingControl;
            // Must be set before DataSource is read below, so that a dependent column filters its
            // items by this row's depending cell.
            PanColumn.ActiveRowIndex = rowIndex;

            // Handlers are removed here and attached again at the end, so the reused editor does
            // not accumulate handlers. ValueChanged also stays detached while the selection is set
            // below, so these programmatic changes do not fire the column's value-changed event.
            cbx.PreviewKeyDown -= PreviewKeyDown;
            if(PanColumnInfo?.HasEvent == true)
            {
                try { cbx.SelectedIndexChanged -= ValueChanged; } catch { }
            }
            cbx.Cell = this;
            cbx.DataSource = PanColumn.DataSource;
            cbx.Values = (IList)PanColumn.DataSource;
            if (cbx.IsNullable)
            {
                // For a nullable editor, the selection is assigned a second time if the first
                // assignment did not take. A null selection also clears the stored key.
                cbx.SelectedItem = currentSelection;
                if (cbx.SelectedItem != currentSelection)
                {
                    cbx.SelectedItem = currentSelection;
                    if (currentSelection == null)
                    {
                        Val = null;
                    }
                }
            }
            else
            {
                if (currentSelection == null)
                {
                    cbx.SelectedItem = cbx.SelectedItem;
                }
                else
                {
                    try
                    {
                        cbx.SelectedItem = currentSelection;
                    }
                    catch (Exception e)
                    {
                        // Wraps a failing assignment with a hint that the item's ToString may have
                        // thrown.
                        throw new Exception("Check if ToString() of the assigned object might cause a null reference exception", e);
                    }
                }
            }
            cbx.FilterMode = PanColumnInfo.FilterMode;

            // When no key matched, the initial text is compared against each item, in list order.
            // The item's display-member property is used when it exists, and ToString otherwise. A
            // null item reached before any match ends the search with null selected. Example: with
            // display member "Name", the text "Berlin" selects the first item whose Name resolves
            // to "Berlin".
            if (currentSelection == null && initialFormattedValue != null && PanColumn.DataSource != null)
            {
                foreach (var item in (IEnumerable)PanColumn.DataSource)
                {
                    if (hashDisplayMemberProp && ClassTools.HasProperty(item, displayMemberProp) && ClassTools.Resolve(item, displayMemberProp)?.ToString() == initialFormattedValue?.ToString())
                    {
                        ((PanComboBox)DataGridView.EditingControl).SelectedItem = item;
                        break;
                    }
                    else if (item == null)
                    {
                        ((PanComboBox)DataGridView.EditingControl).SelectedItem = item;
                        break;
                    }
                    else if (item.ToString() == initialFormattedValue.ToString())
                    {
                        ((PanComboBox)DataGridView.EditingControl).SelectedItem = item;
                        break;
                    }
                }
            }


            // The display member is applied after the selection, and only when the column defines
            // one.
            if (!string.IsNullOrEmpty(PanColumn.DisplayMember))
            {
                ((PanComboBox)DataGridView.EditingControl).DisplayMember = PanColumn.DisplayMember;
            }

            if (PanColumnInfo?.HasEvent == true)
            {
                try { cbx.SelectedIndexChanged += ValueChanged; } catch { }
            }
            cbx.PreviewKeyDown += PreviewKeyDown;
        }

        public void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Every key is marked as input, so the combo editor receives keys such as the arrow
            // keys instead of the grid treating them as navigation.
            e.IsInputKey = true;
        }

        public void ValueChanged(object sender, EventArgs e)
        {
            if (PanColumnInfo.HasEvent)
            {
                // SelectedItem still reflects the cell's stored key, while the editor already
                // holds the new choice, so the event receives the old and new items.
                var lastSelection = SelectedItem;
                var newSelection = EditingControl.SelectedItem;

                PanColumnInfo.TriggerValueChanged(lastSelection, newSelection);
            }
        }

        /// <summary>
        /// With a display member, the first item whose display value starts with the text wins; for
        /// example, typing "Ap" picks whichever of "Apfel" and "Apple" comes first. Empty text, or
        /// no matching item, sets the key to null. Without a display member, the raw text itself
        /// becomes the key. The method returns the display value, not the key.
        /// </summary>
        public object SetDisplayValue(string value)
        {
            object newVal = null;
            object newKey = null;
            if (!string.IsNullOrEmpty(value))
            {
                if (!string.IsNullOrEmpty(PanColumn.DisplayMember))
                {
                    foreach (var item in Items)
                    {
                        var prp = ClassTools.Resolve(item, PanColumn.DisplayMember);
                        // With a display member, the item's key is stored and the resolved display
                        // value is returned.
                        if (prp != null && prp.ToString().StartsWith(value))
                        {
                            newVal = prp;
                            newKey = item is IPersistent ? ((IPersistent)item).PrimaryKey : prp;
                            break;
                        }
                    }
                }
                else
                {
                    newVal = value;
                }
            }
            Val = newKey ?? newVal;
            return newVal;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Strings and null go through SetDisplayValue, which also changes the stored key as a
            // side effect. Any other type leaves the key alone and returns the current display
            // text.
            if (formattedValue is string)
            {
                return SetDisplayValue((string)formattedValue);
            }
            else if (formattedValue == null)
            {
                return SetDisplayValue(null);
            }
            return DisplayValue;
        }

        public string DisplayValue
        {
            get
            {
                // Derived from SelectedItem, so the text is null whenever the stored key matches
                // no IPersistent item.
                var selItem = SelectedItem;
                if (selItem != null)
                {
                    if (!string.IsNullOrEmpty(PanColumn.DisplayMember))
                    {
                        var obj = ClassTools.Resolve(selItem, PanColumn.DisplayMember);
                        return obj == null ? null : obj.ToString();
                    }
                    else
                    {
                        return selItem.ToString();
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public IPersistent SelectedItem
        {
            get
            {
                // A linear scan on every read that only considers IPersistent items. It returns
                // the first item whose primary key equals the stored key, and null when there are
                // no items or no match.
                IPersistent newVal = null;
                if (Items != null)
                {
                    foreach (var item in Items)
                    {
                        if(item is IPersistent)
                        {
                            // Keys are compared by value, so boxed keys of equal value match here.
                            if(object.Equals(((IPersistent)item).PrimaryKey, _value))
                            {
                                newVal = ((IPersistent)item);
                                break;
                            }
                        }
                    }
                }
                return newVal;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The grid's auxiliary lines are drawn over the normal cell paint, and only when the
            // grid is a PanDataGridView.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            (DataGridView as PanDataGridView)?.PaintAuxiliaryLines(this, graphics, cellBounds);
        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)=> base.OnKeyPress(e, rowIndex);
    }
}
