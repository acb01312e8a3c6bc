/*
 * Modal dialog that lets the user choose a month from a combo box and a year from a numeric input,
 * and turns the pair into the first day of that month. GetMonth creates the form, shows it
 * modally, reads DateTime only when it closed with OK, then disposes it. The constructor fills the
 * combo with the shared Month instances and preselects the current month and year. The OK button
 * and the Return key close with OK only when a month is selected, and Cancel closes with Cancel.
 * The nested Month class supplies the twelve instances and shows their translated names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Valtevel.Gui.Forms.Input
{
    /// <summary>
    /// Dialog for picking a month and a year. The result is the first day of that month.
    /// </summary>
    public class MonthForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Designer-created controls. InitializeComponent builds them and places all of them on
        /// panelEx1.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX okbuttonX;
        private DevComponents.Editors.IntegerInput yearInput;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx monthComboBoxEx;
        private DevComponents.DotNetBar.ButtonX cancelButtonX;

        /// <summary>
        /// Static entry point. It returns null on cancel and otherwise a date whose time part is
        /// midnight.
        /// </summary>
        public static DateTime? GetMonth()
        {
            MonthForm dlg = new MonthForm();
            DateTime? month = null;

            // Cancel returns null. OK returns the first of the chosen month.
            if (dlg.ShowDialog() == DialogResult.OK) month = dlg.DateTime;

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            // This happens after DateTime has already been read.
            dlg.Dispose();
            return month;
        }

        private IContainer components = null;

        public MonthForm()
        {
            this.InitializeComponent();

            // The data source must be set before SelectedItem. Active returns one of the shared
            // static instances, so it matches an entry in the new list by reference.
            this.monthComboBoxEx.DataSource = Month.All;
            this.monthComboBoxEx.SelectedItem = Month.Active;
            // Starts at the current year.
            this.yearInput.Value = DateTime.Now.Year;
        }

        /// <summary>
        /// Reads the current control values each time it is called. GetMonth calls it only after an
        /// OK close.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                // This cast throws if nothing is selected.
                Month month = (Month)monthComboBoxEx.SelectedItem;
                // The day is always 1 and the time is midnight. For example, March with year 2020
                // gives 1 March 2020. A year outside 1 to 9999 makes the DateTime constructor
                // throw.
                return new DateTime(yearInput.Value, month.Number, 1);
            }
        }

        /// <summary>
        /// Closes the dialog so that GetMonth returns null.
        /// </summary>
        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// With no selection the click does nothing and the dialog stays open. This keeps the
        /// DateTime cast from meeting a null item through this path.
        /// </summary>
        private void okbuttonX_Click(object sender, EventArgs e)
        {
            if (monthComboBoxEx.SelectedItem == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void monthComboBoxEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Return with no month selected is ignored, so the DateTime getter cannot meet a null
            // item from this path.
            if (e.KeyCode == Keys.Return && monthComboBoxEx.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Month number paired with a German name. The twelve static fields are the only instances
        /// the dialog uses, and selection relies on reference equality between them.
        /// </summary>
        public class Month
        {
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

            /// <summary>
            /// DateTime.Now.Month is always between 1 and 12, so the loop always finds a match. The
            /// January fallback only covers a change to All.
            /// </summary>
            public static Month Active
            {
                get
                {
                    Month active = January;

                    // The loop stops at the first Number that matches the current month. With
                    // January through December in All, March returns the March instance.
                    foreach (Month i in Month.All) if (i.Number == DateTime.Now.Month)
                        {
                            active = i;
                            break;
                        }

                    return active;
                }
            }

            /// <summary>
            /// Builds a new list on each call but always holds the same shared instances, in
            /// calendar order.
            /// </summary>
            public static List<Month> All
            {
                get
                {
                    return new List<Month>()
                    {
                        January, February, March, April, May, June, July, August, September, October, November, December
                    };
                }
            }

            /// <summary>
            /// Passed directly as the month argument of the DateTime constructor, so it must be
            /// between 1 and 12.
            /// </summary>
            public int Number { get; set; }
            public string Name { get; set; }

            /// <summary>
            /// Takes the number and name as given, with no range check.
            /// </summary>
            public Month(int nr, string name)
            {
                this.Number = nr;
                this.Name = name;
            }

            public override string ToString()
            {
                // The combo box shows the translated name. Name itself stays the German key passed
                // to the translator.
                return Globals.Translator.Translate(Name);
            }
        }

        /// <summary>
        /// Builds and lays out the controls. Layout is suspended and the year input's BeginInit is
        /// called so that property changes apply together when layout resumes and EndInit is called
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            okbuttonX = new DevComponents.DotNetBar.ButtonX();
            yearInput = new DevComponents.Editors.IntegerInput();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            monthComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            panelEx1.SuspendLayout();
            ((ISupportInitialize)yearInput).BeginInit();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(cancelButtonX);
            panelEx1.Controls.Add(okbuttonX);
            panelEx1.Controls.Add(yearInput);
            panelEx1.Controls.Add(labelX1);
            panelEx1.Controls.Add(monthComboBoxEx);
            panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new System.Drawing.Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(448, 87);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            // 
            // cancelButtonX
            // 
            cancelButtonX.AccessibleRole = AccessibleRole.PushButton;
            cancelButtonX.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            cancelButtonX.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            cancelButtonX.Location = new System.Drawing.Point(345, 52);
            cancelButtonX.Name = "cancelButtonX";
            cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            cancelButtonX.Size = new System.Drawing.Size(88, 26);
            cancelButtonX.TabIndex = 5;
            cancelButtonX.Text = "Abbrechen";
            cancelButtonX.Click += new EventHandler(cancelButtonX_Click);
            // 
            // okbuttonX
            // 
            okbuttonX.AccessibleRole = AccessibleRole.PushButton;
            okbuttonX.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            okbuttonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            okbuttonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            okbuttonX.Location = new System.Drawing.Point(251, 52);
            okbuttonX.Name = "okbuttonX";
            okbuttonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            okbuttonX.Size = new System.Drawing.Size(88, 26);
            okbuttonX.TabIndex = 4;
            okbuttonX.Text = "OK";
            okbuttonX.Click += new EventHandler(okbuttonX_Click);
            // 
            // yearInput
            // 
            yearInput.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            // 
            // 
            // 
            yearInput.BackgroundStyle.Class = "DateTimeInputBackground";
            yearInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            yearInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            yearInput.Location = new System.Drawing.Point(345, 13);
            yearInput.Name = "yearInput";
            yearInput.ShowUpDown = true;
            yearInput.Size = new System.Drawing.Size(90, 20);
            yearInput.TabIndex = 3;
            // 
            // labelX1
            // 
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(12, 11);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(81, 21);
            labelX1.TabIndex = 1;
            labelX1.Text = "Monat / Jahr";
            // 
            // monthComboBoxEx
            // 
            monthComboBoxEx.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            monthComboBoxEx.DisplayMember = "Text";
            monthComboBoxEx.DrawMode = DrawMode.OwnerDrawFixed;
            monthComboBoxEx.ForeColor = System.Drawing.Color.Black;
            monthComboBoxEx.FormattingEnabled = true;
            monthComboBoxEx.ItemHeight = 14;
            monthComboBoxEx.Location = new System.Drawing.Point(99, 12);
            monthComboBoxEx.Name = "monthComboBoxEx";
            monthComboBoxEx.Size = new System.Drawing.Size(240, 20);
            monthComboBoxEx.TabIndex = 0;
            monthComboBoxEx.KeyDown += new KeyEventHandler(monthComboBoxEx_KeyDown);
            // 
            // MonthForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(448, 87);
            Controls.Add(panelEx1);
            DoubleBuffered = true;
            Name = "MonthForm";
            Text = "Monat";
            panelEx1.ResumeLayout(false);
            ((ISupportInitialize)yearInput).EndInit();
            ResumeLayout(false);
        }
    }
}
