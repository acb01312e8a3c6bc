namespace Valtevel.Gui.Forms.Input {
    partial class DateIntervalInputForm {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateIntervalInputForm));
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
            this.titleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.endDateTimeInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.startDateTimeInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.panPanel1.SuspendLayout();
            this.panPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTimeInput)).BeginInit();
            this.SuspendLayout();
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.okButtonX);
            this.panPanel1.Controls.Add(this.cancelButtonX);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPanel1.Location = new System.Drawing.Point(0, 107);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(497, 40);
            // 
            // 
            // 
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new System.Drawing.Point(311, 8);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new System.Drawing.Size(88, 26);
            this.okButtonX.TabIndex = 9;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            this.cancelButtonX.Location = new System.Drawing.Point(405, 8);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new System.Drawing.Size(82, 26);
            this.cancelButtonX.TabIndex = 10;
            this.cancelButtonX.Text = "Abbruch";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // panPanel2
            // 
            this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel2.Controls.Add(this.titleLabel);
            this.panPanel2.Controls.Add(this.endDateTimeInput);
            this.panPanel2.Controls.Add(this.panLabel1);
            this.panPanel2.Controls.Add(this.startDateTimeInput);
            this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel2.Location = new System.Drawing.Point(0, 0);
            this.panPanel2.Name = "panPanel2";
            this.panPanel2.Size = new System.Drawing.Size(497, 107);
            // 
            // 
            // 
            this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel2.Style.GradientAngle = 90;
            this.panPanel2.TabIndex = 4;
            this.panPanel2.Transparent = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.titleLabel.Location = new System.Drawing.Point(12, 22);
            this.titleLabel.Name = "titleLabel";
            // 
            // 
            // 
            this.titleLabel.PropertyDescription = null;
            // 
            // 
            // 
            this.titleLabel.PropertyFormat = null;
            // 
            // 
            // 
            this.titleLabel.PropertyName = null;
            this.titleLabel.ReadOnly = false;
            this.titleLabel.Size = new System.Drawing.Size(26, 15);
            this.titleLabel.TabIndex = 14;
            this.titleLabel.Text = "#title";
            // 
            // endDateTimeInput
            // 
            // 
            // 
            // 
            this.endDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.endDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.endDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.endDateTimeInput.ButtonDropDown.Visible = true;
            this.endDateTimeInput.IsPopupCalendarOpen = false;
            this.endDateTimeInput.Location = new System.Drawing.Point(261, 51);
            // 
            // 
            // 
            this.endDateTimeInput.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.endDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.endDateTimeInput.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.endDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.endDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.endDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.endDateTimeInput.Name = "endDateTimeInput";
            this.endDateTimeInput.Size = new System.Drawing.Size(216, 20);
            this.endDateTimeInput.TabIndex = 13;
            // 
            // panLabel1
            // 
            // 
            // 
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(234, 48);
            this.panLabel1.Name = "panLabel1";
            // 
            // 
            // 
            this.panLabel1.PropertyDescription = null;
            // 
            // 
            // 
            this.panLabel1.PropertyFormat = null;
            // 
            // 
            // 
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(21, 23);
            this.panLabel1.TabIndex = 12;
            this.panLabel1.Text = "bis";
            // 
            // startDateTimeInput
            // 
            // 
            // 
            // 
            this.startDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.startDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.startDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.startDateTimeInput.ButtonDropDown.Visible = true;
            this.startDateTimeInput.IsPopupCalendarOpen = false;
            this.startDateTimeInput.Location = new System.Drawing.Point(12, 51);
            // 
            // 
            // 
            this.startDateTimeInput.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.startDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.startDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.startDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.startDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.startDateTimeInput.Name = "startDateTimeInput";
            this.startDateTimeInput.Size = new System.Drawing.Size(216, 20);
            this.startDateTimeInput.TabIndex = 11;
            // 
            // DateIntervalInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 147);
            this.Controls.Add(this.panPanel2);
            this.Controls.Add(this.panPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DateIntervalInputForm";
            this.Text = "Intervall bestimmen";
            this.panPanel1.ResumeLayout(false);
            this.panPanel2.ResumeLayout(false);
            this.panPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDateTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateTimeInput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.PanPanel panPanel1;
        private DevComponents.DotNetBar.ButtonX okButtonX;
        private DevComponents.DotNetBar.ButtonX cancelButtonX;
        private Controls.PanPanel panPanel2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput endDateTimeInput;
        private Controls.Input.PanLabel panLabel1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput startDateTimeInput;
        private Controls.Input.PanLabel titleLabel;
    }
}
