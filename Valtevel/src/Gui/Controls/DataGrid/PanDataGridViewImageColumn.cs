/*
 * Configures an image column from its image column info: layout and alignment are copied from the
 * info, cells use the project's image cell, and sorting depends on the info's display name or sort
 * property. The info stays reachable through IPanDataGridViewColumn.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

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
    public class PanDataGridViewImageColumn : DataGridViewImageColumn, IPanDataGridViewColumn
    {
        public PanColumnInfo Info { get; private set; }

        public PanDataGridViewImageColumn(PanImageColumnInfo info)
        {
            Info = info;
            CellTemplate = new PanDataGridViewImageCell();
            // Fixed at construction; later changes to the info's size mode or alignment do not
            // reach the column.
            this.ImageLayout = info.SizeMode;
            this.DefaultCellStyle.Alignment = info.Alignment;
            // Sortable when a display name or sort property is set; the cast throws for info of
            // any other type.
            SortMode = (Info is PanImageColumnInfo && ((PanImageColumnInfo)Info).DisplayName != null) || ((PanImageColumnInfo)Info).SortProperty != null 
                ? DataGridViewColumnSortMode.Automatic
                : DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Forwards to the column's own Index, which stays -1 until the column is added to a grid.
        /// </summary>
        int IPanDataGridViewColumn.Index => Index;
    }
}
