using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    /// <summary>
    /// One chart of a ChartGroupPanel: one bar a column of the table (its value from the
    /// first row, one colour a column), under a title with its unit.
    /// </summary>
    public class ChartPanel : Panel
    {
        public string Title { get; set; }
        public string Unit { get; set; }
        public DataTable Data { get; set; }
        public Color[] Colors { get; set; }

        public ChartPanel(string title, string unit, DataTable data, Color[] colors = null)
        {
            Title = title;
            Unit = unit;
            Data = data;
            Colors = colors ?? new[] { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };
            this.DoubleBuffered = true;
            this.Dock = DockStyle.Left;
            this.Width = 300;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.DrawString(Title + (string.IsNullOrEmpty(Unit) ? "" : " [" + Unit + "]"), Font, Brushes.Black, 4, 4);
            if (Data == null || Data.Rows.Count == 0 || Data.Columns.Count == 0)
                return;
            double max = 0;
            for (int c = 0; c < Data.Columns.Count; c++)
                max = Math.Max(max, ToDouble(Data.Rows[0][c]));
            if (max <= 0)
                max = 1;
            int top = 24, bottom = Height - 20;
            float slot = (float)(Width - 8) / Data.Columns.Count;
            for (int c = 0; c < Data.Columns.Count; c++)
            {
                float h = (float)(ToDouble(Data.Rows[0][c]) / max * (bottom - top));
                using (var brush = new SolidBrush(Colors[c % Colors.Length]))
                    g.FillRectangle(brush, 4 + c * slot, bottom - h, Math.Max(1, slot - 4), h);
                g.DrawString(Data.Columns[c].ColumnName, Font, Brushes.Black, 4 + c * slot, bottom + 2);
            }
        }

        private static double ToDouble(object o)
        {
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }
    }
}
