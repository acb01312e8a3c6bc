/*
 * A combo-box grid cell whose Value holds a primary key and whose editor lists the records that
 * key can point to. When editing starts or the cell is entered, InitComboBox binds the grid's
 * editing combo to the owning column's CellSource, keeps the record matching the current key
 * selected, and sets the display member and context menu. Painting draws the normal cell, then
 * lets a PanDataGridView host add its auxiliary lines. LastSelections is one static dictionary
 * shared by every cell of this type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Core.Data;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewReferenceCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Static, so one dictionary keyed by column serves all cells and grids.
        /// </summary>
        public static Dictionary<DataGridViewColumn,object> LastSelections { get; set; }

        static PanDataGridViewReferenceCell()
        {
            LastSelections = new Dictionary<DataGridViewColumn, object>();
        }

        public PanDataGridViewReferenceColumn PanColumn
        {
            // A cell not yet placed in a grid (ColumnIndex < 0) returns the field set through the
            // setter. Otherwise the grid column is cast, which throws if it is not a
            // PanDataGridViewReferenceColumn.
            get => ColumnIndex < 0 ? _PanColumn ?? null : (PanDataGridViewReferenceColumn) DataGridView.Columns[ColumnIndex];
            set { _PanColumn = value; }
        }
        private PanDataGridViewReferenceColumn _PanColumn = null;



        public PanDataGridViewReferenceCell()
        {
            // Hides the drop-down button, with the setting limited to the current cell.
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            DisplayStyleForCurrentCellOnly = true;
        }


        /// <summary>
        /// Finds the record whose PrimaryKey equals Value by scanning Items in order; the first
        /// match wins.
        /// </summary>
        public IPersistent SelectedItem
        {
            get
            {
                IPersistent response = null;
                foreach (var item in Items)
                {
                    // Compares with object.Equals, so boxed keys match by value; returns null when
                    // no item matches or the list is empty.
                    if (item is IPersistent && object.Equals(((IPersistent) item).PrimaryKey, Value))
                    {
                        response = (IPersistent) item;
                        break;
                    }
                }
                return response;
            }
        }

        public void InitComboBox()
        {
            var combo = DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
            if (combo != null && PanColumn.CellSource != null)
            {
                // Read before rebinding because assigning DataSource resets the combo's selection.
                // It is null if no item matched.
                object lastValue = SelectedItem;

                combo.DataSource = PanColumn.CellSource;
                combo.SelectedItem = lastValue;

                if (!String.IsNullOrEmpty(PanColumn.DisplayMember))
                {
                    combo.DisplayMember = PanColumn.DisplayMember;
                }
            }

            // Set whenever a combo editor exists, even if the binding above was skipped for a null
            // CellSource.
            var admComboBoxEditingControl = DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
            if (admComboBoxEditingControl != null)
            {
                admComboBoxEditingControl.ContextMenu = PanColumn.Info.ContextMenu;

            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {


            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // Runs after the base call so the base setup does not override the binding.
            InitComboBox();
        }
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {

            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }


        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            base.OnEnter(rowIndex, throughMouseClick);

            // Re-binds on entry too; with no editing control yet, nothing is bound.
            InitComboBox();

        }


        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
        }


        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Lines are drawn after the base paint so they sit on top; for other grid types only
            // the base paint happens.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            (DataGridView as PanDataGridView)?.PaintAuxiliaryLines(
                this
                ,graphics
                ,cellBounds
            );
        }
    }
}
