/*
 * Contract for a grid column exposing its column info and its index.
 */
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.DataGrid
{
    public interface IPanDataGridViewColumn
    {
        PanColumnInfo Info { get; }

        int Index { get; }
    }
}
