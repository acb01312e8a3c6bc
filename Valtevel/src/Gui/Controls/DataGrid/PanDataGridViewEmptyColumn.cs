/*
 * Wraps a plain text column so grid code can reach its column info and index through
 * IPanDataGridViewColumn, adding no cell behaviour of its own.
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
using Valtevel.Core.Data;
using Valtevel.Gui.Controls.DataGrid;

namespace Valtevel.Gui.Controls.DataGrid
{
    /// <summary>
    /// Column that holds only its info and uses the standard text cell.
    /// </summary>
    public class PanDataGridViewEmptyColumn : DataGridViewTextBoxColumn, IPanDataGridViewColumn
    {
        public PanColumnInfo Info { get; private set; }

        public PanDataGridViewEmptyColumn(PanColumnInfo info)
        {
            this.Info = info;
        }

        /// <summary>
        /// Forwards to the column's own Index, which stays -1 until the column is added to a grid.
        /// </summary>
        int IPanDataGridViewColumn.Index => Index;
    }
}
