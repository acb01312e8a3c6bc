/*
 * A text cell that adds keyboard behaviour to grid editing: cursor-key cell navigation, Tab
 * skipping read-only cells, and multi-cell copy, paste and delete. It also supports bulk input,
 * which mirrors the edited text into every other selected text cell. The grid reuses one editing
 * TextBox, so the handlers are tracked in static fields. Each cell that starts editing detaches
 * the previous cell's handlers and attaches its own, so only the cell being edited reacts to keys.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Valtevel.Extensions;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls.DataGrid;
using System.Drawing;
using System.Linq;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public static bool NavigateWithCursors { get; set; } = false;

        public Color? PreColor { get; set; } = Color.White;

        public bool IsHighlighted { get; set; } = false;

        /// <summary>
        /// Set from the grid's editing control each time a text cell starts editing.
        /// </summary>
        public static TextBox EditingControl { get; set; } // Dirty fix. Obviously since we only need one at any time

        /// <summary>
        /// Records which cell's handlers are attached to the shared editor, so they can be removed
        /// when the next edit starts.
        /// </summary>
        public static PanDataGridViewTextBoxCell LastTextBoxCell { get; set; }

        public PanDataGridViewTextBoxCell()
        {
        }

        /// <summary>
        /// Resolved through the owning row when that is a PanDataGridViewRow, otherwise from
        /// DataGridView; null when the cell is in neither.
        /// </summary>
        public PanDataGridView PanDataGridView => PanDataGridViewRow?.PanDataGridView ?? DataGridView as PanDataGridView;

        // dgvRow of cell, can be null if cell isn't in a row
        public PanDataGridViewRow PanDataGridViewRow => OwningRow as PanDataGridViewRow;
        public bool CursorNavigationEnabled => PanDataGridView?.NavigateWithCursors ?? false;


        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call comes first so that the grid's editing control is set up before it is
            // read below. Removing the previous cell's handlers first stops each edit from adding
            // another set that would act on old cells.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (LastTextBoxCell != null && EditingControl != null)
            {
                EditingControl.KeyDown -= LastTextBoxCell.TextBoxKeyDown;
                EditingControl.KeyUp -= LastTextBoxCell.TextBoxKeyUp;
                EditingControl.PreviewKeyDown -= LastTextBoxCell.PreviewKeyDown;
            }
            EditingControl = (TextBox)DataGridView.EditingControl;
            EditingControl.KeyDown += TextBoxKeyDown;
            EditingControl.KeyUp += TextBoxKeyUp;
            EditingControl.PreviewKeyDown += PreviewKeyDown;
            LastTextBoxCell = this;

        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            // Tab is redirected to the grid's SelectNextCell(true) only when the grid enables it;
            // other keys keep the default handling.
            if (PanDataGridView.TabSkipsReadonlyCells && e.KeyCode == Keys.Tab)
            {
                PanDataGridView.SelectNextCell(true);
            }
            else
            {
                base.OnKeyDown(e, rowIndex);
            }
            return;
        }

        public void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys pressed with Ctrl are marked as input for the text box, so shortcuts such as
            // Ctrl+C reach TextBoxKeyDown instead of the grid.
            if (e.Control && e.KeyCode != Keys.Control)
            {
                e.IsInputKey = true;
            }
        }

        public void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A cell that is no longer in a grid detaches itself from the shared editor and
                // ignores the key.
                if (DataGridView == null && EditingControl != null)
                {
                    EditingControl.KeyDown -= TextBoxKeyDown;
                    return;
                }
                // Left and Right move between cells only when cursor navigation is on. This is
                // checked separately from the multi-edit handling below, so one key press can do
                // both.
                if (CursorNavigationEnabled && e.KeyCode == Keys.Left)
                {
                    PanDataGridView.SelectPrevCell();
                }
                else
                if (CursorNavigationEnabled && e.KeyCode == Keys.Right)
                {
                    PanDataGridView.SelectNextCell();
                }
                if (PanDataGridView?.AllowMultiEdit == true)
                {
                    // Copy is Ctrl+C or Ctrl+Insert and paste is Ctrl+V or Shift+Insert. After a
                    // paste, the editor text is reset from the cell value so that the pasted value
                    // shows.
                    if ((e.Control && e.KeyCode == Keys.C) || (e.Control && e.KeyCode == Keys.Insert))
                    {
                        PanDataGridView.Copy();
                        e.Handled = true;
                    }
                    else
                    if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
                    {
                        PanDataGridView.Paste();
                        EditingControl.Text = Value?.ToString();
                        e.Handled = true;
                    }
                    else
                    if (e.KeyCode == Keys.Delete)
                    {
                        // Delete clears the selected cells in this cell's column only; selected
                        // cells in other columns are kept.
                        foreach (DataGridViewCell cell in PanDataGridView.SelectedCells)
                        {
                            if (cell.OwningColumn == OwningColumn)
                            {
                                cell.Value = null;
                            }
                        }
                    }
                    else
                    if (e.KeyCode == Keys.Escape || e.KeyCode.IsAlphanumeric())
                    {
                        // Escape or any alphanumeric key clears the grid's clipboard state.
                        PanDataGridView.ClearClipboard();
                    }
                }
            }
            catch { }
        }

        public void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                // Shift+Up, Shift+Down and the Shift key alone are skipped, so extending the
                // selection does not copy text.
                if (e.KeyData != (Keys.Shift | Keys.Down) &&
                    e.KeyData != (Keys.Shift | Keys.Up) &&
                    e.KeyCode != Keys.ShiftKey)
                {
                    if (PanDataGridView != null && PanDataGridView.AllowBulkInput)
                    {
                        // Example: with three text cells selected, typing "5" in the current one
                        // sets the other two to "5" each time a key is released.
                        if (PanDataGridView.SelectedCells.OfType<PanDataGridViewTextBoxCell>().Count() > 1)
                        {
                            // The current cell is taken as the edited cell; its edited text is
                            // copied to the other selected text cells.
                            var editingCell = (PanDataGridViewTextBoxCell)PanDataGridView.CurrentCell;
                            foreach (var cell in PanDataGridView.SelectedCells.OfType<PanDataGridViewTextBoxCell>().Where((c) => c != editingCell).ToList())
                            {
                                cell.Value = editingCell.EditedFormattedValue;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            (DataGridView as PanDataGridView)?.PaintAuxiliaryLines(this, graphics, cellBounds);
        }
    }
}
