/*
 * Modal dialog that asks for a start and end date under a title supplied by the caller. GetValue
 * presets both pickers and returns the chosen pair as a DateInterval only when OK closes the
 * dialog, otherwise null.
 */
#region Using

using System;
using System.Windows.Forms;
using Valtevel.Core.Tools;
using Valtevel.Tools;

#endregion

namespace Valtevel.Gui.Forms.Input
{
    public partial class DateIntervalInputForm : PanForm
    {
        public DateIntervalInputForm(String title)
        {
            InitializeComponent();

            Title = title;
            // These defaults apply only when the form is built directly; GetValue overwrites both
            // values before showing it.
            startDateTimeInput.Value = new DateTime(1900, 1, 1);
            endDateTimeInput.Value = DateTime.Now;
        }

        public static DateInterval GetValue(String title, DateTime? start = null, DateTime? end = null)
        {
            DateInterval ret = null;

            using (var f = new DateIntervalInputForm(title))
            {
                f.startDateTimeInput.Value = start ?? DateTools.FirstDateOfMonth(DateTime.Today);
                f.endDateTimeInput.Value = end ?? DateTime.Today;

                // Interval is read inside the using block, before the form and its pickers are
                // disposed.
                if (f.ShowDialog() == DialogResult.OK)
                    ret = f.Interval;
            }

            return ret;
        }

        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButtonX_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Properties

        /// <summary>
        /// Built anew from the pickers' current values on each read.
        /// </summary>
        public DateInterval Interval => new DateInterval(startDateTimeInput.Value, endDateTimeInput.Value);

        public String Title
        {
            get => titleLabel.Text;
            set => titleLabel.Text = value;
        }

        #endregion
    }
}
