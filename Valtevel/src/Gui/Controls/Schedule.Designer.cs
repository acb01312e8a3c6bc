using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace Valtevel.Gui.Controls {
    partial class Schedule {
        #region Vom Komponenten-Designer generierter Code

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.monthGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.monthlyCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.monthIntervalComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.minuteInput = new DevComponents.Editors.IntegerInput();
            this.hourInput = new DevComponents.Editors.IntegerInput();
            this.lastRunLabelX = new DevComponents.DotNetBar.LabelX();
            this.nextRunLabelX = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.daysGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sundayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.saturdayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.fridayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.thursdayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wednesdayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tuesdayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.mondayCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minuteInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).BeginInit();
            this.daysGroupPanel.SuspendLayout();
            this.monthGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.monthGroupPanel);
            this.panelEx1.Controls.Add(this.minuteInput);
            this.panelEx1.Controls.Add(this.hourInput);
            this.panelEx1.Controls.Add(this.lastRunLabelX);
            this.panelEx1.Controls.Add(this.nextRunLabelX);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.daysGroupPanel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(960, 220);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // monthGroupPanel
            // 
            this.monthGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.monthGroupPanel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.monthGroupPanel.Style.BackColorGradientAngle = 90;
            this.monthGroupPanel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.monthGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.monthGroupPanel.Style.BorderBottomWidth = 1;
            this.monthGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.monthGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.monthGroupPanel.Style.BorderLeftWidth = 1;
            this.monthGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.monthGroupPanel.Style.BorderRightWidth = 1;
            this.monthGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.monthGroupPanel.Style.BorderTopWidth = 1;
            this.monthGroupPanel.Style.CornerDiameter = 4;
            this.monthGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.monthGroupPanel.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.monthGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.monthGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.monthGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.monthGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.monthGroupPanel.Controls.Add(this.monthIntervalComboBoxEx);
            this.monthGroupPanel.Controls.Add(this.monthlyCheckBoxX);
            this.monthGroupPanel.Location = new System.Drawing.Point(12, 7);
            this.monthGroupPanel.Name = "monthGroupPanel";
            this.monthGroupPanel.Size = new System.Drawing.Size(936, 52);
            this.monthGroupPanel.TabIndex = 11;
            this.monthGroupPanel.Text = "Monate";
            // 
            // monthlyCheckBoxX
            // 
            this.monthlyCheckBoxX.Location = new System.Drawing.Point(5, 2);
            this.monthlyCheckBoxX.Name = "monthlyCheckBoxX";
            this.monthlyCheckBoxX.Size = new System.Drawing.Size(152, 23);
            this.monthlyCheckBoxX.TabIndex = 0;
            this.monthlyCheckBoxX.Text = "monatlicher Versand zum";
            this.monthlyCheckBoxX.CheckedChanged += new System.EventHandler(this.monthlyCheckBoxX_CheckedChanged);
            // 
            // monthIntervalComboBoxEx
            // 
            this.monthIntervalComboBoxEx.DisplayMember = "Text";
            this.monthIntervalComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.monthIntervalComboBoxEx.Enabled = false;
            this.monthIntervalComboBoxEx.FormattingEnabled = true;
            this.monthIntervalComboBoxEx.ItemHeight = 14;
            this.monthIntervalComboBoxEx.Location = new System.Drawing.Point(163, 5);
            this.monthIntervalComboBoxEx.Name = "monthIntervalComboBoxEx";
            this.monthIntervalComboBoxEx.Size = new System.Drawing.Size(65, 20);
            this.monthIntervalComboBoxEx.TabIndex = 1;
            this.monthIntervalComboBoxEx.SelectedIndexChanged += new System.EventHandler(this.monthIntervalComboBoxEx_SelectedIndexChanged);
            // 
            // minuteInput
            // 
            this.minuteInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.minuteInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.minuteInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.minuteInput.DisplayFormat = "00";
            this.minuteInput.Increment = 5;
            this.minuteInput.Location = new System.Drawing.Point(167, 160);
            this.minuteInput.MaxValue = 60;
            this.minuteInput.MinValue = 0;
            this.minuteInput.Name = "minuteInput";
            this.minuteInput.ShowUpDown = true;
            this.minuteInput.Size = new System.Drawing.Size(60, 20);
            this.minuteInput.TabIndex = 10;
            this.minuteInput.ValueChanged += new System.EventHandler(this.minuteIntegerInput_ValueChanged);
            // 
            // hourInput
            // 
            this.hourInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.hourInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.hourInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.hourInput.DisplayFormat = "00";
            this.hourInput.Location = new System.Drawing.Point(101, 160);
            this.hourInput.MaxValue = 24;
            this.hourInput.MinValue = 0;
            this.hourInput.Name = "hourInput";
            this.hourInput.ShowUpDown = true;
            this.hourInput.Size = new System.Drawing.Size(60, 20);
            this.hourInput.TabIndex = 9;
            this.hourInput.ValueChanged += new System.EventHandler(this.hourInput_ValueChanged);
            // 
            // lastRunLabelX
            // 
            this.lastRunLabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lastRunLabelX.Location = new System.Drawing.Point(458, 189);
            this.lastRunLabelX.Name = "lastRunLabelX";
            this.lastRunLabelX.Size = new System.Drawing.Size(119, 23);
            this.lastRunLabelX.TabIndex = 6;
            this.lastRunLabelX.Text = "<i>not set</i>";
            // 
            // nextRunLabelX
            // 
            this.nextRunLabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nextRunLabelX.Location = new System.Drawing.Point(458, 160);
            this.nextRunLabelX.Name = "nextRunLabelX";
            this.nextRunLabelX.Size = new System.Drawing.Size(119, 23);
            this.nextRunLabelX.TabIndex = 5;
            this.nextRunLabelX.Text = "<i>not set</i>";
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(348, 189);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(104, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "Letzter Bericht: ";
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(348, 160);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(104, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Nächster Bericht: ";
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX1.Location = new System.Drawing.Point(12, 160);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(83, 20);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Uhrzeit: ";
            // 
            // daysGroupPanel
            // 
            this.daysGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.daysGroupPanel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.daysGroupPanel.Style.BackColorGradientAngle = 90;
            this.daysGroupPanel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.daysGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.daysGroupPanel.Style.BorderBottomWidth = 1;
            this.daysGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.daysGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.daysGroupPanel.Style.BorderLeftWidth = 1;
            this.daysGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.daysGroupPanel.Style.BorderRightWidth = 1;
            this.daysGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.daysGroupPanel.Style.BorderTopWidth = 1;
            this.daysGroupPanel.Style.CornerDiameter = 4;
            this.daysGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.daysGroupPanel.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.daysGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.daysGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.daysGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.daysGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.daysGroupPanel.Controls.Add(this.sundayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.saturdayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.fridayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.thursdayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.wednesdayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.tuesdayCheckBoxX);
            this.daysGroupPanel.Controls.Add(this.mondayCheckBoxX);
            this.daysGroupPanel.Location = new System.Drawing.Point(12, 65);
            this.daysGroupPanel.Name = "daysGroupPanel";
            this.daysGroupPanel.Size = new System.Drawing.Size(936, 86);
            this.daysGroupPanel.TabIndex = 0;
            this.daysGroupPanel.Text = "Tage";
            // 
            // sundayCheckBoxX
            // 
            this.sundayCheckBoxX.Location = new System.Drawing.Point(113, 32);
            this.sundayCheckBoxX.Name = "sundayCheckBoxX";
            this.sundayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.sundayCheckBoxX.TabIndex = 6;
            this.sundayCheckBoxX.Text = "Sonntag";
            this.sundayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // saturdayCheckBoxX
            // 
            this.saturdayCheckBoxX.Location = new System.Drawing.Point(3, 32);
            this.saturdayCheckBoxX.Name = "saturdayCheckBoxX";
            this.saturdayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.saturdayCheckBoxX.TabIndex = 5;
            this.saturdayCheckBoxX.Text = "Samstag";
            this.saturdayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // fridayCheckBoxX
            // 
            this.fridayCheckBoxX.Location = new System.Drawing.Point(443, 3);
            this.fridayCheckBoxX.Name = "fridayCheckBoxX";
            this.fridayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.fridayCheckBoxX.TabIndex = 4;
            this.fridayCheckBoxX.Text = "Freitag";
            this.fridayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // thursdayCheckBoxX
            // 
            this.thursdayCheckBoxX.Location = new System.Drawing.Point(333, 3);
            this.thursdayCheckBoxX.Name = "thursdayCheckBoxX";
            this.thursdayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.thursdayCheckBoxX.TabIndex = 3;
            this.thursdayCheckBoxX.Text = "Donnerstag";
            this.thursdayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // wednesdayCheckBoxX
            // 
            this.wednesdayCheckBoxX.Location = new System.Drawing.Point(223, 3);
            this.wednesdayCheckBoxX.Name = "wednesdayCheckBoxX";
            this.wednesdayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.wednesdayCheckBoxX.TabIndex = 2;
            this.wednesdayCheckBoxX.Text = "Mittwoch";
            this.wednesdayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // tuesdayCheckBoxX
            // 
            this.tuesdayCheckBoxX.Location = new System.Drawing.Point(113, 3);
            this.tuesdayCheckBoxX.Name = "tuesdayCheckBoxX";
            this.tuesdayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.tuesdayCheckBoxX.TabIndex = 1;
            this.tuesdayCheckBoxX.Text = "Dienstag";
            this.tuesdayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // mondayCheckBoxX
            // 
            this.mondayCheckBoxX.Location = new System.Drawing.Point(3, 3);
            this.mondayCheckBoxX.Name = "mondayCheckBoxX";
            this.mondayCheckBoxX.Size = new System.Drawing.Size(104, 23);
            this.mondayCheckBoxX.TabIndex = 0;
            this.mondayCheckBoxX.Text = "Montag";
            this.mondayCheckBoxX.CheckedChanged += new System.EventHandler(this.dayCheckBoxX_CheckedChanged);
            // 
            // Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Schedule";
            this.Size = new System.Drawing.Size(960, 220);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minuteInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).EndInit();
            this.daysGroupPanel.ResumeLayout(false);
            this.monthGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private GroupPanel daysGroupPanel;
        private CheckBoxX fridayCheckBoxX;
        private CheckBoxX thursdayCheckBoxX;
        private CheckBoxX wednesdayCheckBoxX;
        private CheckBoxX tuesdayCheckBoxX;
        private CheckBoxX mondayCheckBoxX;
        private CheckBoxX sundayCheckBoxX;
        private CheckBoxX saturdayCheckBoxX;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX lastRunLabelX;
        private LabelX nextRunLabelX;
        private LabelX labelX3;
        private IntegerInput minuteInput;
        private IntegerInput hourInput;
        private GroupPanel monthGroupPanel;
        private CheckBoxX monthlyCheckBoxX;
        private ComboBoxEx monthIntervalComboBoxEx;
    }
}
