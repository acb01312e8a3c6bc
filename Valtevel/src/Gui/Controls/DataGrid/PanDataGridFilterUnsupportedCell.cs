/*
 * A gray placeholder cell for columns whose value type the filter row cannot filter. Its tooltip
 * says so, and it holds no filter logic. DefaultValue returns the current Value, so the cell
 * always counts as being at its default.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridFilterUnsupportedCell : DataGridViewTextBoxCell, IPanDataGridViewCell
    {
        protected PanDataGridView m_DataGrid;

        // Allows fast comparison with default values
        public object DefaultValue { get { return Value; } }

        public PanDataGridFilterUnsupportedCell()
        {
            this.Style.BackColor = System.Drawing.Color.LightGray;
            this.Style.Padding = new Padding(4, 2, 4, 2);
            this.ToolTipText = Globals.Translator.Translate("Value type not yet supported for filtering!");
        }

        public PanDataGridView DataGrid
        {
            get
            {
                return this.m_DataGrid;
            }

            set
            {
                this.m_DataGrid = value;
            }
        }
    }
}
