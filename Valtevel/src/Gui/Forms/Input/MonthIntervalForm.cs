/*
 * A modal dialog lets the user pick a start month and year and an end month and year, then turns
 * them into a date interval. GetIntertval shows the form, reads StartDate and EndDate only when it
 * closes with OK, and disposes it afterwards. The constructor fills both month boxes from
 * Month.All and preselects the current month and year. StartDate is the first instant of the start
 * month, and EndDate is the last millisecond of the end month.
 */
using Valtevel.Gui;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Core.Tools;
using Valtevel.Tools;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Forms.Input
{
	public class MonthIntervalForm : Office2007Form
    {

		#region Windows Forms Designer generated code

		/// <summary>
		/// Holds the twelve fixed month instances. ToString passes the name through
		/// Globals.Translator, so the combo boxes show translated text.
		/// </summary>
		public class Month
		{
			public static Month Active
			{
				get
				{
					// January is only a fallback. DateTime.Now.Month is always 1 to 12 and every
					// number appears in All, so a match is always found.
					Month active = January;

					foreach (Month month in All)
					{
						if (month.Number == DateTime.Now.Month)
						{
							active = month;
							break;
						}
					}
					return active;
				}
			}
			public static List<Month> All
			{
				get
				{
					// Builds a new list on every access, so the two combo boxes get separate lists
					// that hold the same static Month objects.
					return new List<Month>() { January, February, March, April, May, June, July, August, September, October, November, December };
				}
			}
			public static Month January = new Month(1, "Januar");
			public static Month February = new Month(2, "Februar");
			public static Month March = new Month(3, "März");
			public static Month April = new Month(4, "April");
			public static Month May = new Month(5, "Mai");
			public static Month June = new Month(6, "Juni");
			public static Month July = new Month(7, "Juli");
			public static Month August = new Month(8, "August");
			public static Month September = new Month(9, "September");
			public static Month October = new Month(10, "Oktober");
			public static Month November = new Month(11, "November");
			public static Month December = new Month(12, "Dezember");
			public int Number { get; set; }
			public string Name { get; set; }
			public Month(int nr, string name)
            {
                Number = nr;
                Name = name;
            }
            public override string ToString()
            {
                return Globals.Translator.Translate(Name);
            }
        }
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX okbuttonX;
		private DevComponents.Editors.IntegerInput startYearInput;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx startMonthComboBoxEx;
        private DevComponents.DotNetBar.ButtonX cancelButtonX;
        private DevComponents.Editors.IntegerInput endYearIntegerInput;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx endMonthComboBoxEx;

        /// <summary>
        /// Returns null when the dialog ends with any result other than OK. The dates are read
        /// before Dispose because they come from the live controls.
        /// </summary>
        public static DateInterval GetIntertval()
        {
            MonthIntervalForm form = new MonthIntervalForm();
            DateInterval interval = null;
            if (form.ShowDialog() == DialogResult.OK)
            {
                interval = new DateInterval(form.StartDate, form.EndDate);
            }
            form.Dispose();
            return interval;
        }

		private System.ComponentModel.IContainer components = null;

		public MonthIntervalForm()
		{
			InitializeComponent();

            // DataSource must be set before SelectedItem. Active returns one of the same static
            // instances held in the list, so the selection matches by reference.
            startMonthComboBoxEx.DataSource = Month.All;
			startMonthComboBoxEx.SelectedItem = Month.Active;

            endMonthComboBoxEx.DataSource = Month.All;
            endMonthComboBoxEx.SelectedItem = Month.Active;

            // Both years start at the current year. A year outside 1 to 9999 would make the
            // DateTime constructors in StartDate and EndDate throw.
            startYearInput.Value = DateTime.Now.Year;
            endYearIntegerInput.Value = DateTime.Now.Year;
        }

        public DateTime StartDate
        {
            get
            {
                Month month = (Month)startMonthComboBoxEx.SelectedItem;
                // Example: March with 2024 gives 2024-03-01 00:00:00.000.
                return new DateTime(startYearInput.Value, month.Number, 1);
            }
        }

        public DateTime EndDate
        {
            get
            {
                Month month = (Month)endMonthComboBoxEx.SelectedItem;
                DateTime date = new DateTime(endYearIntegerInput.Value, month.Number, 1);

                // Example: February 2024 first becomes 2024-02-01. Adding a month gives
                // 2024-03-01, and subtracting 1 ms gives 2024-02-29 23:59:59.999, so the whole end
                // month is covered, leap days included.
                date = date.AddMonths(1).AddMilliseconds(-1);

                return date;
            }
        }

        /// <summary>
        /// Handles the cancelButton click event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event parameters</param>
        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult already ends ShowDialog, which lets
            // GetIntertval see the result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles the okbutton click event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event parameters</param>
        private void okbuttonX_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the KeyDown event, to accept the dialog with return key
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event parameters</param>
		private void monthComboBoxEx_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// This handler is wired only to the start month box, so Return in the end month box or
			// in the year inputs does not accept the dialog.
			if (e.KeyCode == Keys.Return && startMonthComboBoxEx.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the components of this form
        /// </summary>
        /// <param name="disposing">Specifies if all components should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call. The base class disposes the
            // child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for the Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthIntervalForm));
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.endYearIntegerInput = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.endMonthComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.okbuttonX = new DevComponents.DotNetBar.ButtonX();
            this.startYearInput = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.startMonthComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endYearIntegerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startYearInput)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.endYearIntegerInput);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.endMonthComboBoxEx);
            this.panelEx1.Controls.Add(this.cancelButtonX);
            this.panelEx1.Controls.Add(this.okbuttonX);
            this.panelEx1.Controls.Add(this.startYearInput);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.startMonthComboBoxEx);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(448, 119);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // endYearIntegerInput
            // 
            this.endYearIntegerInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.endYearIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.endYearIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.endYearIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.endYearIntegerInput.Location = new System.Drawing.Point(345, 41);
            this.endYearIntegerInput.Name = "endYearIntegerInput";
            this.endYearIntegerInput.ShowUpDown = true;
            this.endYearIntegerInput.Size = new System.Drawing.Size(90, 20);
            this.endYearIntegerInput.TabIndex = 8;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 41);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(81, 20);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "Bis";
            // 
            // endMonthComboBoxEx
            // 
            this.endMonthComboBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.endMonthComboBoxEx.DisplayMember = "Text";
            this.endMonthComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.endMonthComboBoxEx.ForeColor = System.Drawing.Color.Black;
            this.endMonthComboBoxEx.FormattingEnabled = true;
            this.endMonthComboBoxEx.ItemHeight = 14;
            this.endMonthComboBoxEx.Location = new System.Drawing.Point(99, 41);
            this.endMonthComboBoxEx.Name = "endMonthComboBoxEx";
            this.endMonthComboBoxEx.Size = new System.Drawing.Size(240, 20);
            this.endMonthComboBoxEx.TabIndex = 6;
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Cancel_16x16;
            this.cancelButtonX.Location = new System.Drawing.Point(345, 84);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new System.Drawing.Size(90, 23);
            this.cancelButtonX.TabIndex = 5;
            this.cancelButtonX.Text = "Abbrechen";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // okbuttonX
            // 
            this.okbuttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okbuttonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okbuttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.okbuttonX.Image = global::Valtevel.Properties.Resources.Check_16x16;
            this.okbuttonX.Location = new System.Drawing.Point(12, 84);
            this.okbuttonX.Name = "okbuttonX";
            this.okbuttonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okbuttonX.Size = new System.Drawing.Size(75, 23);
            this.okbuttonX.TabIndex = 4;
            this.okbuttonX.Text = "OK";
            this.okbuttonX.Click += new System.EventHandler(this.okbuttonX_Click);
            // 
            // startYearInput
            // 
            this.startYearInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.startYearInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.startYearInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.startYearInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.startYearInput.Location = new System.Drawing.Point(345, 13);
            this.startYearInput.Name = "startYearInput";
            this.startYearInput.ShowUpDown = true;
            this.startYearInput.Size = new System.Drawing.Size(90, 20);
            this.startYearInput.TabIndex = 3;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(81, 20);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Von";
            // 
            // startMonthComboBoxEx
            // 
            this.startMonthComboBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startMonthComboBoxEx.DisplayMember = "Text";
            this.startMonthComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.startMonthComboBoxEx.ForeColor = System.Drawing.Color.Black;
            this.startMonthComboBoxEx.FormattingEnabled = true;
            this.startMonthComboBoxEx.ItemHeight = 14;
            this.startMonthComboBoxEx.Location = new System.Drawing.Point(99, 13);
            this.startMonthComboBoxEx.Name = "startMonthComboBoxEx";
            this.startMonthComboBoxEx.Size = new System.Drawing.Size(240, 20);
            this.startMonthComboBoxEx.TabIndex = 0;
            this.startMonthComboBoxEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthComboBoxEx_KeyDown);
            // 
            // MonthIntervalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 119);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MonthIntervalForm";
            this.Text = "Monat";
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.endYearIntegerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startYearInput)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
