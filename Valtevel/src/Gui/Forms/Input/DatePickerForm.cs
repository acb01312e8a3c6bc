/*
 * Shows a modal calendar dialog for picking one date or a set of dates and hands the choice back
 * to the caller. The static GetDate and GetDates helpers each build a new form, switch the
 * calendar to single or multiple selection, set the prompt text, run ShowDialog, read the
 * selection only when the result is OK, and then dispose the form. The result is OK from the OK
 * button, or from a click or double click on a calendar item when the matching choose flag is on.
 * The static AutoChoose flags are copied into each new form's instance flags by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Valtevel.Gui.Forms.Input
{
    /// <summary>
    /// Datepicker dialog.
    /// </summary>
    public class DatePickerForm : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private Controls.PanMonthCalendar calendarControl;
        public DevComponents.DotNetBar.ButtonX cancelButtonX;
        public DevComponents.DotNetBar.ButtonX okButtonX;
        private DevComponents.DotNetBar.LabelX infoLabelX;

        /// <summary>
        /// Default for ChooseOnClick on forms created later; forms already constructed keep the
        /// value they copied.
        /// </summary>
        public static bool AutoChooseOnClick { get; set; }
        public static bool AutoChooseOnDoubleClick { get; set; }

        public static List<DateTime> GetDates()
        {
            return GetDates("Bitte wählen Sie den Zeitraum:");
        }

        /// <summary>
        /// Returns an empty list, not null, when the dialog ends without OK.
        /// </summary>
        public static List<DateTime> GetDates(string title)
        {
            DatePickerForm dlg = new DatePickerForm();
            List<DateTime> dates = new List<DateTime>();

            dlg.calendarControl.MultiSelect = true;
            dlg.infoLabelX.Text = title;

            if (dlg.ShowDialog() == DialogResult.OK) dates = dlg.calendarControl.SelectedDates;

            dlg.Dispose();
            return dates;
        }

        public static DateTime? GetDate()
        {
            return GetDate("Bitte wählen Sie ein Datum:");
        }

        public static DateTime? GetDate(DateTime? selectedDate)
        {
            return GetDate("Bitte wählen Sie ein Datum:", selectedDate);
        }

        public static DateTime? GetDate(string title)
        {
            return GetDate(title, null);
        }

        /// <summary>
        /// Returns null when the dialog ends without OK; a null value leaves the calendar's initial
        /// selection as it is.
        /// </summary>
        public static DateTime? GetDate(string title, DateTime? value)
        {
            DatePickerForm dlg = new DatePickerForm();
            DateTime? date = null;

            dlg.calendarControl.MultiSelect = false;
            dlg.infoLabelX.Text = title;

            if (value != null)
            {
                // Preselects the given date before the dialog opens, so it is also the result if
                // the user confirms at once.
                dlg.calendarControl.SelectedDate = value.Value;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                date = dlg.calendarControl.SelectedDate;
            }

            dlg.Dispose();
            return date;
        }

        /// <summary>
        /// Get or set if the value should be automatically choosen when left clicking on an item in the calendar.
        /// </summary>
        public bool ChooseOnClick { get; set; }

        /// <summary>
        /// Get or set if the value should be automatically choosen when double clicking on an item in the calendar.
        /// </summary>
        public bool ChooseOnDoubleClick { get; set; }

        /// <summary>
        /// Select a date
        /// </summary>
        public DatePickerForm()
        {
            // Must come first: the designer code creates the calendar and sets DisplayMonth to
            // DateTime(0), which the later assignment replaces with the current month.
            this.InitializeComponent();

            this.ChooseOnClick = AutoChooseOnClick;
            this.ChooseOnDoubleClick = AutoChooseOnDoubleClick;

            // Set today's month
            this.calendarControl.DisplayMonth = DateTime.Now;
        }

        /// <summary>
        /// On ok button click
        /// </summary>
        private void okButtonX_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On cancel button click
        /// </summary>
        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so WinForms reports Cancel from ShowDialog and
            // the static helpers return no selection.
            Close();
        }

        /// <summary>
        /// When the user double clicks the calender
        /// </summary>
        private void calendarControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// When the user clicks the calender
        /// </summary>
        private void calendarControl_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// When the user clicks an item in the calender
        /// </summary>
        private void calendarControl_ItemClick(object sender, EventArgs e)
        {
            // Ends the dialog with OK on a single item click, so the caller reads whatever the
            // calendar has selected at that moment.
            if (this.ChooseOnClick)
            {
                // Close the form
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// When the user double clicks an item in the calender
        /// </summary>
        private void calendarControl_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.ChooseOnDoubleClick)
            {
                // Close the form
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Releases the components container when disposing managed resources, then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Builds the panel holding the label, calendar and two buttons, loads the calendar's
        /// initial SelectedDates from the form's resources, and wires the item, mouse and button
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatePickerForm));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.infoLabelX = new DevComponents.DotNetBar.LabelX();
            this.calendarControl = new Valtevel.Gui.Controls.PanMonthCalendar();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.infoLabelX);
            this.panelEx2.Controls.Add(this.calendarControl);
            this.panelEx2.Controls.Add(this.cancelButtonX);
            this.panelEx2.Controls.Add(this.okButtonX);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(221, 243);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // 
            // infoLabelX
            // 
            this.infoLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.infoLabelX.Location = new System.Drawing.Point(12, 12);
            this.infoLabelX.Name = "infoLabelX";
            this.infoLabelX.Size = new System.Drawing.Size(194, 23);
            this.infoLabelX.TabIndex = 6;
            this.infoLabelX.Text = "Bitte wählen Sie ein Datum:";
            // 
            // calendarControl
            // 
            this.calendarControl.AutoSize = true;
            this.calendarControl.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.calendarControl.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.calendarControl.BackgroundStyle.BorderBottomWidth = 1;
            this.calendarControl.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.calendarControl.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.calendarControl.BackgroundStyle.BorderLeftWidth = 1;
            this.calendarControl.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.calendarControl.BackgroundStyle.BorderRightWidth = 1;
            this.calendarControl.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.calendarControl.BackgroundStyle.BorderTopWidth = 1;
            this.calendarControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.calendarControl.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.calendarControl.ContainerControlProcessDialogKey = true;
            this.calendarControl.DisplayMonth = new System.DateTime(0L);
            this.calendarControl.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.calendarControl.Location = new System.Drawing.Point(12, 41);
            this.calendarControl.Name = "calendarControl";
            this.calendarControl.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.calendarControl.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.calendarControl.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.calendarControl.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.calendarControl.SelectedDates = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("calendarControl.SelectedDates")));
            this.calendarControl.ShowWeekNumbers = true;
            this.calendarControl.Size = new System.Drawing.Size(194, 161);
            this.calendarControl.TabIndex = 0;
            this.calendarControl.Text = "panMonthCalendar1";
            this.calendarControl.TodayButtonVisible = true;
            this.calendarControl.ItemClick += new System.EventHandler(this.calendarControl_ItemClick);
            this.calendarControl.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.calendarControl_ItemDoubleClick);
            this.calendarControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.calendarControl_MouseClick);
            this.calendarControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.calendarControl_MouseDoubleClick);
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            this.cancelButtonX.Location = new System.Drawing.Point(106, 208);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new System.Drawing.Size(100, 24);
            this.cancelButtonX.TabIndex = 5;
            this.cancelButtonX.Text = "Abbrechen";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new System.Drawing.Point(12, 208);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new System.Drawing.Size(88, 24);
            this.okButtonX.TabIndex = 4;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // DatePickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 243);
            this.Controls.Add(this.panelEx2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(237, 282);
            this.Name = "DatePickerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datum";
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
