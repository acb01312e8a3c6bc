using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Month calendar of the date dialogs: single or multiple (range) selection, ItemClick when a
    /// day is chosen, ItemDoubleClick on a double click. The style objects are kept for the
    /// designer code; the calendar draws in the system style.
    /// </summary>
    public class PanMonthCalendar : MonthCalendar
    {
        public event EventHandler ItemClick;
        public event MouseEventHandler ItemDoubleClick;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();

        public bool ContainerControlProcessDialogKey { get; set; }

        public PanMonthCalendar()
        {
            MaxSelectionCount = 1;
        }

        public bool MultiSelect
        {
            get { return MaxSelectionCount > 1; }
            set { MaxSelectionCount = value ? 366 : 1; }
        }

        public DateTime SelectedDate
        {
            get { return SelectionStart.Date; }
            set { SetDate(Clamp(value)); }
        }

        /// <summary>
        /// Every day of the selected range.
        /// </summary>
        public List<DateTime> SelectedDates
        {
            get
            {
                var dates = new List<DateTime>();
                for (var d = SelectionStart.Date; d <= SelectionEnd.Date; d = d.AddDays(1))
                    dates.Add(d);
                return dates;
            }
            set
            {
                if (value == null || value.Count == 0) return;
                value.Sort();
                SelectionRange = new SelectionRange(Clamp(value[0]), Clamp(value[value.Count - 1]));
            }
        }

        /// <summary>
        /// The month shown; DateTime.MinValue (the designer's value) leaves the display as it is.
        /// </summary>
        public DateTime DisplayMonth
        {
            get { return new DateTime(SelectionStart.Year, SelectionStart.Month, 1); }
            set
            {
                if (value <= MinDate || value >= MaxDate) return;
                var range = SelectionRange;
                SetDate(value);
                SelectionRange = range;
            }
        }

        public new DayOfWeek FirstDayOfWeek
        {
            get { return base.FirstDayOfWeek == Day.Default ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek : (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7); }
            set { base.FirstDayOfWeek = (Day)(((int)value + 6) % 7); }
        }

        public bool TodayButtonVisible
        {
            get { return ShowToday; }
            set { ShowToday = value; }
        }

        private DateTime Clamp(DateTime d) => d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;

        protected override void OnDateSelected(DateRangeEventArgs e)
        {
            base.OnDateSelected(e);
            ItemClick?.Invoke(this, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (HitTest(e.Location).HitArea == HitArea.Date)
                ItemDoubleClick?.Invoke(this, e);
        }
    }
}
