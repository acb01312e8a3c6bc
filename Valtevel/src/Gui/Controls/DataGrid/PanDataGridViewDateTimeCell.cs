/*
 * A text cell for dates: double-clicking an editable cell opens a date picker seeded with the
 * cell's text parsed as a date. A confirmed pick is written back as day.month.year text. After
 * normal painting, the cell also draws the grid's auxiliary lines.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Valtevel.Extensions;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls.DataGrid;
using System.Drawing;
using Valtevel.Gui.Forms.Input;
using Valtevel.Core.Data;

namespace Valtevel.Gui.Controls.DataGrid
{
        public class PanDataGridViewDateTimeCell : DataGridViewTextBoxCell
    {
        protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (!ReadOnly)
            {
                DateTime? date = null;
                if (Value != null)
                {
                    // Text that cannot be parsed is ignored, and the picker then opens with no
                    // preset date.
                    try { date = DateTime.Parse(Value.ToString()); } catch { }
                    
                }
                date = DatePickerForm.GetDate("Bitte geben Sie ein Datum ein:", date);
                // A cancelled picker returns null and leaves the value unchanged. RefreshEdit
                // makes an active editor show the new text.
                if (date != null)
                {
                    Value = date.Value.ToString("dd.MM.yyyy");
                    DataGridView.RefreshEdit();
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            (DataGridView as PanDataGridView)?.PaintAuxiliaryLines(this, graphics, cellBounds);
        }
    }
}
