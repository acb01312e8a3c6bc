/*
 * Builds an HTML table string: one header row of column names, then one row per DataRow with each
 * value written through its string form. Optional inline borders are added to the table, headers
 * and rows. A table with no rows still gets the header row.
 */
using System.Data;

namespace Valtevel.Tools
{
    public class HtmlTools
    {
        public static string ToHtml(DataTable table, bool showBorders = false)
        {
            string ret = "<table style='width: 100%; " + (showBorders ? "border: 1px solid black;'" : "'") + ">";
            ret += "<tr>";
            foreach (DataColumn dc in table.Columns)
            {
                ret += "<th " + (showBorders ? "style = 'border: 1px solid black;'" : "") + ">" + dc.ColumnName + "</th>";
            }
            ret += "</tr>";
            foreach (DataRow dr in table.Rows)
            {
                ret += "<tr " + (showBorders ? "style = 'border: 1px solid black;'" : "") + ">";
                foreach (object o in dr.ItemArray)
                {
                    // Cell values are inserted as they are, with no escaping.
                    ret += $"<th {(showBorders ? "style = 'border: 1px solid black;'" : "")}>{o}</th>";
                }
                ret += "</tr>";
            }
            ret += "</table>";
            return ret;
        }
    }
}
