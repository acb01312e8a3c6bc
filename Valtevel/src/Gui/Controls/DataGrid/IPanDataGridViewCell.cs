/*
 * Contract for a grid cell that knows its owning grid and a default value.
 */
using System.Windows.Forms;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls.DataGrid
{
    public interface IPanDataGridViewCell
    {
        PanDataGridView DataGrid { get; set; }

        object DefaultValue { get; }
    }
}
