/*
 * Reuses the text column base, passing the grid, info, format string and the info's Multiline
 * flag, then installs a date-time cell template so every cell the column creates from the template
 * is of that type.
 */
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
    /// Text column whose cells open a date picker on double-click; multiline follows the info.
    /// </summary>
    public class PanDataGridViewDateTimeColumn : PanDataGridViewTextBoxColumn
    {
        public PanDataGridViewDateTimeColumn(PanDataGridView dgv, PanColumnInfo info, string format) : base(dgv, info, format, info.Multiline)
        {
            // Assigned after the base constructor has run, so this template replaces any template
            // the base set.
            CellTemplate = new PanDataGridViewDateTimeCell();
        }
    }
}
