/*
 * A text column that chooses cell alignment and number format from the type of the property its
 * column info maps, and gives new cells the project's text cell template. A grid-wide forced
 * alignment overrides every type default, and an explicit format string overrides the type's
 * format. Multi-line columns also wrap their text.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewTextBoxColumn : DataGridViewTextBoxColumn, IPanDataGridViewColumn
    {
        public bool MultiLine { get; set; }
        public PanColumnInfo Info { get; private set; }

        public PanDataGridViewTextBoxColumn(PanDataGridView dgv, PanColumnInfo info, string format, bool multiLine)
        {
            MultiLine = multiLine;
            // MultiLine must be assigned before Init, because Init reads it to choose top-left
            // alignment.
            Init(dgv, info, format);
            CellTemplate = new PanDataGridViewTextBoxCell();
            if (MultiLine)
            {
                DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
        }

        public void Init(PanDataGridView dgv, PanColumnInfo info, string format)
        {

            // Both checks throw before any column state changes.
            if (info == null)
            {
                throw new Exception("PanColumnInfo is NULL");
            }

            if (info.PropertyInfo == null)
            {
                throw new Exception("Column " + info.Title + " does not map a valid property!");
            }


            var type = info.PropertyInfo.PropertyType;
            var alignment = dgv.ForceCellAlignment;
            Info = info;

            // Applying the forced alignment first also covers types with no branch below; for
            // example, a single-line bool column keeps the forced or existing alignment.
            DefaultCellStyle.Alignment = alignment ?? DefaultCellStyle.Alignment;
            if (type == typeof(string))
            {
                if (MultiLine)
                {
                    DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.TopLeft;
                }
            }
            else
            if (type == typeof(DateTime))
            {
                DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.TopLeft;
            }
            else
            if (type == typeof(decimal) || type == typeof(decimal?))
            {
                DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.MiddleRight;
                // The format gives grouping and 2 to 6 decimals; for example, 1234.5 shows as
                // 1,234.50 and 0.1234567 shows as 0.123457 with comma grouping.
                DefaultCellStyle.Format = "#,##0.00####";
            }
            else
            if (type == typeof(int) || type == typeof(int?))
            {
                DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.MiddleRight;
                // Whole numbers without grouping; for example, 12345 stays 12345.
                DefaultCellStyle.Format = "0";
            }
            else
            if (type == typeof(double) || type == typeof(double?))
            {
                DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.MiddleRight;
                DefaultCellStyle.Format = "#,##0.00####";
            }
            else
            {
                if (MultiLine)
                {
                    DefaultCellStyle.Alignment = alignment ?? DataGridViewContentAlignment.TopLeft;
                }
            }

            if(format != null)
            {
                // A caller's format replaces the type default, for example giving DateTime columns
                // a format where the type branch sets none.
                DefaultCellStyle.Format = format;
            }
        }

        int IPanDataGridViewColumn.Index => Index;
    }
}
