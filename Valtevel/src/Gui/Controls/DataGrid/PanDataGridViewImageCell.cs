/*
 * Paints a standard image cell, then lets a PanDataGridView parent draw its auxiliary lines over
 * the cell bounds, as the check box cell does.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid {
	public class PanDataGridViewImageCell : DataGridViewImageCell {
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			// The cast yields null in a grid of another type, which then gets only the base
			// painting.
			PanDataGridView parent = DataGridView as PanDataGridView;
			if (parent != null)
				parent.PaintAuxiliaryLines(this, graphics, cellBounds);
		}
	}
}
