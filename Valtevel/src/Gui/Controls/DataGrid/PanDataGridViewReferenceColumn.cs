/*
 * Combo box column that keeps its info and an extra cell source. Assigning a non-null source while
 * the column is in a grid makes each selected reference cell rebuild its combo box. Sorting is
 * always automatic.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Input;
using System.Drawing.Text;
using Valtevel.Gui.Controls;
using Valtevel.Tools;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls.DataGrid;

namespace Valtevel.Gui.Controls.DataGrid
{
    /// <summary>
    /// Combo box column whose cell source refreshes the selected reference cells when assigned.
    /// </summary>
    public class PanDataGridViewReferenceColumn : DataGridViewComboBoxColumn, IPanDataGridViewColumn
    {
        /// <summary>
        /// Written first in the setter, so anything the refresh reads through CellSource already
        /// gets the new value.
        /// </summary>
        private object _CellSource { get; set; }

        public PanColumnInfo Info { get; private set; }

        public PanDataGridViewReferenceColumn(PanColumnInfo info)
        {
            Info = info;
            CellTemplate = new PanDataGridViewReferenceCell();
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        public object CellSource
        {
            get
            {
                return _CellSource;
            }
            set
            {
                _CellSource = value;
                // A null source is stored but the selected cells are not refreshed.
                if(value != null && DataGridView != null)
                {
                    // Includes selected reference cells of any column, not only this one; other
                    // selected cell types are skipped.
                    foreach(var cell in DataGridView.SelectedCells.OfType<PanDataGridViewReferenceCell>())
                    {
                        cell.InitComboBox();
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to the column's own Index, which stays -1 until the column is added to a grid.
        /// </summary>
        int IPanDataGridViewColumn.Index => Index;
    }
}
