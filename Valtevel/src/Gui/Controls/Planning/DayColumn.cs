/*
 * Grid column for one calendar day, headed by the date and a short day name, with wrapping cells
 * that are tinted on weekend days.
 */
using Valtevel.Tools;
using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Planning
{
    public class DayColumn : DataGridViewTextBoxColumn
    {
        public DateTime Day { get; set; }

        public DayColumn(DateTime day)
        {
            Day = day;

            // The header is the date as day.month.year, a dash, then the first two characters of
            // the name that DateTools.GetDayName returns.
            HeaderText = day.ToString("dd.MM.yyyy") + " - " + DateTools.GetDayName(day).Substring(0, 2);
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            if (DateTools.IsWeekendDay(day))
            {
                DefaultCellStyle.BackColor = System.Drawing.Color.FloralWhite;
            }
        }
    }
}
