/*
 * Edits a CfgSchedule through the designer's controls. Setting the CfgSchedule property runs Init,
 * which copies the schedule's weekdays, hour, minute, monthly flag and month day into the
 * controls. Every change handler then calls Apply, which writes all control values back, has the
 * schedule recompute its next date and refreshes the labels. m_Initialized keeps Apply idle while
 * Init is filling the controls, whose change events would otherwise write back half-loaded values.
 */
using System;
using System.Windows.Forms;
using Valtevel.Core.Model;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls {
    public partial class Schedule : UserControl {
        private CfgSchedule m_Schedule = null;
        /// <summary>
        /// False while Init runs, so Apply ignores the change events raised as the controls are
        /// filled; set true only at the end of Init.
        /// </summary>
        private bool m_Initialized = false;

        public Schedule() {
            InitializeComponent();
        }

        public CfgSchedule CfgSchedule {
            get { return m_Schedule; }
            set {
                m_Schedule = value;
                // A null value is stored without calling Init, so the controls keep showing the
                // previous schedule.
                if (value != null) {
                    Init();
                }
            }
        }

        public void Init() {
            m_Initialized = false;
            mondayCheckBoxX.Checked = m_Schedule.IsMonday;
            tuesdayCheckBoxX.Checked = m_Schedule.IsTuesday;
            wednesdayCheckBoxX.Checked = m_Schedule.IsWednesday;
            thursdayCheckBoxX.Checked = m_Schedule.IsThursday;
            fridayCheckBoxX.Checked = m_Schedule.IsFriday;
            saturdayCheckBoxX.Checked = m_Schedule.IsSaturday;
            sundayCheckBoxX.Checked = m_Schedule.IsSunday;
            hourInput.Value = m_Schedule.Hour;
            minuteInput.Value = m_Schedule.Minute;
            monthlyCheckBoxX.Checked = m_Schedule.Monthly;

            // Items are boxed ints 1 to 31, which lets Apply cast SelectedItem back to int; a
            // MonthDay outside that range matches no item and leaves nothing selected.
            monthIntervalComboBoxEx.Items.Clear();
            for (int i = 1; i <= 31; i++) {
                monthIntervalComboBoxEx.Items.Add(i);
            }

            monthIntervalComboBoxEx.SelectedItem = m_Schedule.MonthDay;

            RefreshView();

            m_Initialized = true;
        }

        public void RefreshView() {
            nextRunLabelX.Text = (!m_Schedule.NextDate.HasValue) ? "<i>not set</i>" : Globals.Translator.FormatDateTime(m_Schedule.NextDate);
            lastRunLabelX.Text = (!m_Schedule.LastDate.HasValue) ? "<i>not set</i>" : Globals.Translator.FormatDateTime(m_Schedule.LastDate);
            // Weekday boxes and the month-day choice are enabled exclusively: monthly checked
            // disables the days panel and enables the combo.
            daysGroupPanel.Enabled = !monthlyCheckBoxX.Checked;
            monthIntervalComboBoxEx.Enabled = monthlyCheckBoxX.Checked;
        }

        public void Apply() {
            if (m_Initialized) {
                m_Schedule.IsMonday = mondayCheckBoxX.Checked;
                m_Schedule.IsTuesday = tuesdayCheckBoxX.Checked;
                m_Schedule.IsWednesday = wednesdayCheckBoxX.Checked;
                m_Schedule.IsThursday = thursdayCheckBoxX.Checked;
                m_Schedule.IsFriday = fridayCheckBoxX.Checked;
                m_Schedule.IsSaturday = saturdayCheckBoxX.Checked;
                m_Schedule.IsSunday = sundayCheckBoxX.Checked;
                
                m_Schedule.Hour = hourInput.Value;
                m_Schedule.Minute = minuteInput.Value;

                m_Schedule.Monthly = monthlyCheckBoxX.Checked;
                // No selection is written as day 1.
                m_Schedule.MonthDay = (monthIntervalComboBoxEx.SelectedItem == null) ? 1 : (int)monthIntervalComboBoxEx.SelectedItem;

                // Recomputes NextDate from the fields just written, before RefreshView shows it.
                m_Schedule.CalcNext(false);

                RefreshView();
            }
        }

        private void minuteIntegerInput_ValueChanged(object sender, EventArgs e) {
            // MaxValue is 60, so 60 is reachable, e.g. 55 plus the increment of 5; 60 % 60 wraps
            // it to 0.
            if (minuteInput.Value >= 60) {
                minuteInput.Value = minuteInput.Value % 60;
            }
            Apply();
        }

        private void hourInput_ValueChanged(object sender, EventArgs e) {
            // MaxValue is 24, so 24 can be entered; it wraps to 0.
            if (hourInput.Value >= 24) {
                hourInput.Value = hourInput.Value % 24;
            }
            Apply();
        }

        private void dayCheckBoxX_CheckedChanged(object sender, EventArgs e) {
            Apply();
        }

        private void monthlyCheckBoxX_CheckedChanged(object sender, EventArgs e) {
            Apply();
        }

        private void monthIntervalComboBoxEx_SelectedIndexChanged(object sender, EventArgs e) {
            Apply();
        }
    }
}
