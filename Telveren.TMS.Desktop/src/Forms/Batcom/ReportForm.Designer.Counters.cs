/*
 * Configures the report form's address text boxes, the counter panel with five coloured battery
 * indicators and their captions, and begins the usage-profile chart panel.
 */
using System;
using System.Drawing;
using Telveren.TMS.Desktop.Properties;
using DevComponents.DotNetBar;
using Valtevel.Gui.Forms;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Printing;
using Valtevel.Gui.Controls;
using System.Windows.Forms;
using DevComponents.DotNetBar.Schedule;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : Valtevel.Gui.Forms.PanForm
    {
        /// <summary>
        /// Assigns properties to controls that must already be constructed, nests them into panels,
        /// and wires click handlers on five caption labels.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // departmentTextBox
            // 

            this.departmentTextBox.ForeColor = System.Drawing.Color.Black;
            this.departmentTextBox.Location = new System.Drawing.Point(3, 24);
            this.departmentTextBox.MaxValue = null;
            this.departmentTextBox.MinValue = null;
            this.departmentTextBox.Name = "departmentTextBox";
            this.departmentTextBox.NullIfEmpty = false;
            this.departmentTextBox.NumberFormat = null;
            this.departmentTextBox.NumberUnit = null;
            this.departmentTextBox.Owner = this.customerDataPanel;
            this.departmentTextBox.PropertyDescription = null;
            this.departmentTextBox.PropertyLabel = null;
            this.departmentTextBox.PropertyName = "Department";
            this.departmentTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.departmentTextBox.Size = new System.Drawing.Size(354, 20);
            this.departmentTextBox.TabIndex = 25;
            // 
            // streetTextBox
            // 

            this.streetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.streetTextBox.BackColor = System.Drawing.Color.White;


            // 
            // 
            // 

            this.streetTextBox.Border.Class = "TextBoxBorder";
            this.streetTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.streetTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.streetTextBox.EditingControlDataGridView = null;
            this.streetTextBox.EditingControlFormattedValue = null;
            this.streetTextBox.EditingControlRowIndex = 0;
            this.streetTextBox.EditingControlValueChanged = false;
            this.streetTextBox.EditingPanelCursor = null;
           
            this.streetTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.streetTextBox.ForeColor = System.Drawing.Color.Black;
            this.streetTextBox.Location = new System.Drawing.Point(3, 45);
            this.streetTextBox.MaxValue = null;
            this.streetTextBox.MinValue = null;
            this.streetTextBox.Name = "streetTextBox";
            this.streetTextBox.NullIfEmpty = false;
            this.streetTextBox.NumberFormat = null;
            this.streetTextBox.NumberUnit = null;
            this.streetTextBox.Owner = this.customerDataPanel;
            this.streetTextBox.PropertyDescription = null;
            this.streetTextBox.PropertyLabel = null;
            this.streetTextBox.PropertyName = "Street";
            this.streetTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.streetTextBox.Size = new System.Drawing.Size(354, 20);
            this.streetTextBox.TabIndex = 26;
            // 
            // counterDataPanel
            // 
            this.counterDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));




            this.counterDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.Single;
            // 
            // 
            // 
            this.counterDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.counterDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.counterDataPanel.Controls.Add(this.counterDataTitlePanel);
            this.counterDataPanel.DataManager = null;
            this.counterDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.counterDataPanel.ForceSave = false;
            this.counterDataPanel.Location = new System.Drawing.Point(10, 972);
            this.counterDataPanel.Margin = new System.Windows.Forms.Padding(10);
            this.counterDataPanel.Name = "counterDataPanel";
            this.counterDataPanel.PersistentObject = null;
            this.counterDataPanel.ReadOnly = false;
            this.counterDataPanel.Size = new System.Drawing.Size(1221, 197);
            // 
            // 
            // 
            this.counterDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.counterDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.counterDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.counterDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.counterDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.counterDataPanel.Style.GradientAngle = 90;

            this.counterDataPanel.TabIndex = 191;
            this.counterDataPanel.Transparent = false;
            // 
            // counterDataTitlePanel
            // 
            this.counterDataTitlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.counterDataTitlePanel.Controls.Add(this.dischargePanel);
            this.counterDataTitlePanel.Controls.Add(this.amongChargePanel);
            this.counterDataTitlePanel.Controls.Add(this.electrolyteLevelPanel);
            this.counterDataTitlePanel.Controls.Add(this.lowTemperaturePanel);
            this.counterDataTitlePanel.Controls.Add(this.highTemperaturePanel);   
            this.counterDataTitlePanel.Controls.Add(this.panPictureBox5);
            this.counterDataTitlePanel.Controls.Add(this.panPictureBox4);
            this.counterDataTitlePanel.Controls.Add(this.panPictureBox2);
            this.counterDataTitlePanel.Controls.Add(this.panPictureBox3);
            this.counterDataTitlePanel.Controls.Add(this.panPictureBox1);
            this.counterDataTitlePanel.Controls.Add(this.panLabel75);
            this.counterDataTitlePanel.Controls.Add(this.panLabel74);
            this.counterDataTitlePanel.Controls.Add(this.panLabel73);
            this.counterDataTitlePanel.Controls.Add(this.panLabel72);
            this.counterDataTitlePanel.Controls.Add(this.panLabel71);
            this.counterDataTitlePanel.Controls.Add(this.panLabel70);
            this.counterDataTitlePanel.Controls.Add(this.highTemperatureLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel67);
            this.counterDataTitlePanel.Controls.Add(this.lowTemperatureLabel);
            this.counterDataTitlePanel.Controls.Add(this.highTemperatureTimeLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel62);
            this.counterDataTitlePanel.Controls.Add(this.highTemperatureCountLabel);
            this.counterDataTitlePanel.Controls.Add(this.electrolyteLevelLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel63);
            this.counterDataTitlePanel.Controls.Add(this.panLabel57);
            this.counterDataTitlePanel.Controls.Add(this.lowTemperatureTimeLabel);
            this.counterDataTitlePanel.Controls.Add(this.amongChargeLabel);
            this.counterDataTitlePanel.Controls.Add(this.lowTemperatureCountLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel58);
            this.counterDataTitlePanel.Controls.Add(this.dischargeLabel);
            this.counterDataTitlePanel.Controls.Add(this.badElectrolyteLevelTimeLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel52);
            this.counterDataTitlePanel.Controls.Add(this.badElectrolyteLevelCountLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel53);
            this.counterDataTitlePanel.Controls.Add(this.panLabel49);
            this.counterDataTitlePanel.Controls.Add(this.intermediateChargeCountLabel);
            this.counterDataTitlePanel.Controls.Add(this.fullChargeCountLabel);
            this.counterDataTitlePanel.Controls.Add(this.panLabel36);
            this.counterDataTitlePanel.Controls.Add(this.dischargeTimeLabel);
            this.counterDataTitlePanel.Controls.Add(this.dischargeCountLabel);
            this.counterDataTitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.counterDataTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.counterDataTitlePanel.Margin = new System.Windows.Forms.Padding(10);
            this.counterDataTitlePanel.Name = "counterDataTitlePanel";
            this.counterDataTitlePanel.Size = new System.Drawing.Size(1221, 197);
            this.counterDataTitlePanel.TabIndex = 168;
            this.counterDataTitlePanel.Title = "ZÄHLER UND ZEITEN (GESAMT): ";
            // 
            // dischargePanel
            // 
            // 
            // 
            // 
            this.dischargePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.dischargePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dischargePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.dischargePanel.Location = new System.Drawing.Point(17, 103);
            this.dischargePanel.Name = "dischargePanel";
            this.dischargePanel.Size = new System.Drawing.Size(45, 78);
            // 
            // 
            // 
            this.dischargePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.dischargePanel.Style.BackColor1.Color = System.Drawing.Color.Lime;
            this.dischargePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.dischargePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dischargePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.dischargePanel.Style.GradientAngle = 90;
            this.dischargePanel.TabIndex = 26;
            this.dischargePanel.Transparent = false;
            // 
            // amongChargePanel
            // 
            // 
            // 
            // 
            this.amongChargePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.amongChargePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.amongChargePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.amongChargePanel.Location = new System.Drawing.Point(177, 103);
            this.amongChargePanel.Name = "amongChargePanel";
            this.amongChargePanel.Size = new System.Drawing.Size(45, 78);
            // 
            // 
            // 
            this.amongChargePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.amongChargePanel.Style.BackColor1.Color = System.Drawing.Color.Yellow;
            this.amongChargePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.amongChargePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.amongChargePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.amongChargePanel.Style.GradientAngle = 90;
            this.amongChargePanel.TabIndex = 30;
            this.amongChargePanel.Transparent = false;
            // 
            // electrolyteLevelPanel
            // 
            // 
            // 
            // 
            this.electrolyteLevelPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.electrolyteLevelPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.electrolyteLevelPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.electrolyteLevelPanel.Location = new System.Drawing.Point(337, 103);
            this.electrolyteLevelPanel.Name = "electrolyteLevelPanel";
            this.electrolyteLevelPanel.Size = new System.Drawing.Size(45, 78);
            // 
            // 
            // 
            this.electrolyteLevelPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.electrolyteLevelPanel.Style.BackColor1.Color = System.Drawing.Color.Lime;
            this.electrolyteLevelPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.electrolyteLevelPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.electrolyteLevelPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.electrolyteLevelPanel.Style.GradientAngle = 90;
            this.electrolyteLevelPanel.TabIndex = 34;
            this.electrolyteLevelPanel.Transparent = false;
            // 
            // lowTemperaturePanel
            // 
            // 
            // 
            // 
            this.lowTemperaturePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.lowTemperaturePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lowTemperaturePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.lowTemperaturePanel.Location = new System.Drawing.Point(497, 103);
            this.lowTemperaturePanel.Name = "lowTemperaturePanel";
            this.lowTemperaturePanel.Size = new System.Drawing.Size(45, 78);
            // 
            // 
            // 
            this.lowTemperaturePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.lowTemperaturePanel.Style.BackColor1.Color = System.Drawing.Color.Yellow;
            this.lowTemperaturePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lowTemperaturePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.lowTemperaturePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.lowTemperaturePanel.Style.GradientAngle = 90;
            this.lowTemperaturePanel.TabIndex = 34;
            this.lowTemperaturePanel.Transparent = false;
            // 
            // highTemperaturePanel
            // 
            // 
            // 
            // 
            this.highTemperaturePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.highTemperaturePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.highTemperaturePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.highTemperaturePanel.Location = new System.Drawing.Point(657, 103);
            this.highTemperaturePanel.Name = "highTemperaturePanel";
            this.highTemperaturePanel.Size = new System.Drawing.Size(45, 78);
            // 
            // 
            // 
            this.highTemperaturePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.highTemperaturePanel.Style.BackColor1.Color = System.Drawing.Color.Red;
            this.highTemperaturePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.highTemperaturePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.highTemperaturePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.highTemperaturePanel.Style.GradientAngle = 90;
            this.highTemperaturePanel.TabIndex = 34;
            this.highTemperaturePanel.Transparent = false;
            // 
            // panPictureBox5
            // 
            this.panPictureBox5.Image = global::Telveren.TMS.Desktop.Properties.Resources.battery;
            this.panPictureBox5.Location = new System.Drawing.Point(651, 92);
            this.panPictureBox5.MasterImage = null;
            this.panPictureBox5.Name = "panPictureBox5";
            this.panPictureBox5.OverlayImage = null;
            this.panPictureBox5.PosX = 0;
            this.panPictureBox5.PosY = 0;
            this.panPictureBox5.ShowOverlayImage = false;
            this.panPictureBox5.Size = new System.Drawing.Size(57, 94);
            this.panPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox5.TabIndex = 232;
            this.panPictureBox5.TabStop = false;
            this.panPictureBox5.ZoomFactor = 1D;
            this.panPictureBox5.ZoomStep = 0.5D;
            // 
            // panPictureBox4
            // 
            this.panPictureBox4.Image = global::Telveren.TMS.Desktop.Properties.Resources.battery;
            this.panPictureBox4.Location = new System.Drawing.Point(491, 92);
            this.panPictureBox4.MasterImage = null;
            this.panPictureBox4.Name = "panPictureBox4";
            this.panPictureBox4.OverlayImage = null;
            this.panPictureBox4.PosX = 0;
            this.panPictureBox4.PosY = 0;
            this.panPictureBox4.ShowOverlayImage = false;
            this.panPictureBox4.Size = new System.Drawing.Size(57, 94);
            this.panPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox4.TabIndex = 232;
            this.panPictureBox4.TabStop = false;
            this.panPictureBox4.ZoomFactor = 1D;
            this.panPictureBox4.ZoomStep = 0.5D;
            // 
            // panPictureBox2
            // 
            this.panPictureBox2.Image = global::Telveren.TMS.Desktop.Properties.Resources.battery;
            this.panPictureBox2.Location = new System.Drawing.Point(171, 92);
            this.panPictureBox2.MasterImage = null;
            this.panPictureBox2.Name = "panPictureBox2";
            this.panPictureBox2.OverlayImage = null;
            this.panPictureBox2.PosX = 0;
            this.panPictureBox2.PosY = 0;
            this.panPictureBox2.ShowOverlayImage = false;
            this.panPictureBox2.Size = new System.Drawing.Size(57, 94);
            this.panPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox2.TabIndex = 232;
            this.panPictureBox2.TabStop = false;
            this.panPictureBox2.ZoomFactor = 1D;
            this.panPictureBox2.ZoomStep = 0.5D;
            // 
            // panPictureBox3
            // 
            this.panPictureBox3.Image = global::Telveren.TMS.Desktop.Properties.Resources.battery;
            this.panPictureBox3.Location = new System.Drawing.Point(331, 92);
            this.panPictureBox3.MasterImage = null;
            this.panPictureBox3.Name = "panPictureBox3";
            this.panPictureBox3.OverlayImage = null;
            this.panPictureBox3.PosX = 0;
            this.panPictureBox3.PosY = 0;
            this.panPictureBox3.ShowOverlayImage = false;
            this.panPictureBox3.Size = new System.Drawing.Size(57, 94);
            this.panPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox3.TabIndex = 232;
            this.panPictureBox3.TabStop = false;
            this.panPictureBox3.ZoomFactor = 1D;
            this.panPictureBox3.ZoomStep = 0.5D;
            // 
            // panPictureBox1
            // 
            this.panPictureBox1.Image = global::Telveren.TMS.Desktop.Properties.Resources.battery;
            this.panPictureBox1.Location = new System.Drawing.Point(11, 92);
            this.panPictureBox1.MasterImage = null;
            this.panPictureBox1.Name = "panPictureBox1";
            this.panPictureBox1.OverlayImage = null;
            this.panPictureBox1.PosX = 0;
            this.panPictureBox1.PosY = 0;
            this.panPictureBox1.ShowOverlayImage = false;
            this.panPictureBox1.Size = new System.Drawing.Size(57, 94);
            this.panPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox1.TabIndex = 231;
            this.panPictureBox1.TabStop = false;
            this.panPictureBox1.ZoomFactor = 1D;
            this.panPictureBox1.ZoomStep = 0.5D;
            // 
            // panLabel75
            // 
            // 
            // 
            // 
            this.panLabel75.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel75.Location = new System.Drawing.Point(714, 134);
            this.panLabel75.Name = "panLabel75";
            this.panLabel75.PropertyDescription = null;
            this.panLabel75.PropertyFormat = null;
            this.panLabel75.PropertyName = null;
            this.panLabel75.ReadOnly = false;
            this.panLabel75.Size = new System.Drawing.Size(85, 23);
            this.panLabel75.TabIndex = 23;
            this.panLabel75.Text = "Dauer (h)";
            this.panLabel75.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panLabel74
            // 
            // 
            // 
            // 
            this.panLabel74.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel74.Location = new System.Drawing.Point(651, 51);
            this.panLabel74.Name = "panLabel74";
            this.panLabel74.PropertyDescription = null;
            this.panLabel74.PropertyFormat = null;
            this.panLabel74.PropertyName = null;
            this.panLabel74.ReadOnly = false;
            this.panLabel74.Size = new System.Drawing.Size(85, 23);
            this.panLabel74.TabIndex = 22;
            this.panLabel74.Text = "DNT: > 55°C";
            // 
            // panLabel73
            // 
            // 
            // 
            // 
            this.panLabel73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel73.Location = new System.Drawing.Point(491, 51);
            this.panLabel73.Name = "panLabel73";
            this.panLabel73.PropertyDescription = null;
            this.panLabel73.PropertyFormat = null;
            this.panLabel73.PropertyName = null;
            this.panLabel73.ReadOnly = false;
            this.panLabel73.Size = new System.Drawing.Size(85, 23);
            this.panLabel73.TabIndex = 22;
            this.panLabel73.Text = "DNT: < 15°C  ";
            // 
            // panLabel72
            // 
            // 
            // 
            // 
            this.panLabel72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel72.Location = new System.Drawing.Point(331, 51);
            this.panLabel72.Name = "panLabel72";
            this.panLabel72.PropertyDescription = null;
            this.panLabel72.PropertyFormat = null;
            this.panLabel72.PropertyName = "";
            this.panLabel72.ReadOnly = false;
            this.panLabel72.Size = new System.Drawing.Size(85, 23);
            this.panLabel72.TabIndex = 22;
            this.panLabel72.Text = "zu niedrig";
            // 
            // panLabel71
            // 
            // 
            // 
            // 
            this.panLabel71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel71.Location = new System.Drawing.Point(171, 51);
            this.panLabel71.Name = "panLabel71";
            this.panLabel71.PropertyDescription = null;
            this.panLabel71.PropertyFormat = null;
            this.panLabel71.PropertyName = "";
            this.panLabel71.ReadOnly = false;
            this.panLabel71.Size = new System.Drawing.Size(135, 23);
            this.panLabel71.TabIndex = 22;
            this.panLabel71.Text = "> 10 Min. Ladung < 100%";
            // 
            // panLabel70
            // 
            // 
            // 
            // 
            this.panLabel70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel70.Location = new System.Drawing.Point(11, 51);
            this.panLabel70.Name = "panLabel70";
            this.panLabel70.PropertyDescription = null;
            this.panLabel70.PropertyFormat = null;
            this.panLabel70.PropertyName = "";
            this.panLabel70.ReadOnly = false;
            this.panLabel70.Size = new System.Drawing.Size(138, 23);
            this.panLabel70.TabIndex = 21;
            this.panLabel70.Text = "Entladetiefe > 80%";
            // 
            // highTemperatureLabel
            // 
            // 
            // 
            // 
            this.highTemperatureLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highTemperatureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.highTemperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highTemperatureLabel.Location = new System.Drawing.Point(651, 31);
            this.highTemperatureLabel.Name = "highTemperatureLabel";
            this.highTemperatureLabel.PropertyDescription = null;
            this.highTemperatureLabel.PropertyFormat = null;
            this.highTemperatureLabel.PropertyName = null;
            this.highTemperatureLabel.ReadOnly = false;
            this.highTemperatureLabel.Size = new System.Drawing.Size(108, 23);
            this.highTemperatureLabel.TabIndex = 25;
            this.highTemperatureLabel.Text = "Temperatur ↑";
            this.highTemperatureLabel.Click += new System.EventHandler(this.highTemperatureLabel_Click);
            // 
            // panLabel67
            // 
            // 
            // 
            // 
            this.panLabel67.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel67.Location = new System.Drawing.Point(714, 76);
            this.panLabel67.Name = "panLabel67";
            this.panLabel67.PropertyDescription = null;
            this.panLabel67.PropertyFormat = null;
            this.panLabel67.PropertyName = null;
            this.panLabel67.ReadOnly = false;
            this.panLabel67.Size = new System.Drawing.Size(85, 23);
            this.panLabel67.TabIndex = 24;
            this.panLabel67.Text = "Anzahl (Stück)";
            this.panLabel67.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lowTemperatureLabel
            // 
            // 
            // 
            // 
            this.lowTemperatureLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lowTemperatureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lowTemperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lowTemperatureLabel.Location = new System.Drawing.Point(491, 31);
            this.lowTemperatureLabel.Name = "lowTemperatureLabel";
            this.lowTemperatureLabel.PropertyDescription = null;
            this.lowTemperatureLabel.PropertyFormat = null;
            this.lowTemperatureLabel.PropertyName = null;
            this.lowTemperatureLabel.ReadOnly = false;
            this.lowTemperatureLabel.Size = new System.Drawing.Size(108, 23);
            this.lowTemperatureLabel.TabIndex = 21;
            this.lowTemperatureLabel.Text = "Temperatur ↓";
            this.lowTemperatureLabel.Click += new System.EventHandler(this.lowTemperatureLabel_Click);
            // 
            // highTemperatureTimeLabel
            // 
            // 
            // 
            // 
            this.highTemperatureTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highTemperatureTimeLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.highTemperatureTimeLabel.Location = new System.Drawing.Point(714, 163);
            this.highTemperatureTimeLabel.Name = "highTemperatureTimeLabel";
            this.highTemperatureTimeLabel.PropertyDescription = null;
            this.highTemperatureTimeLabel.PropertyFormat = null;
            this.highTemperatureTimeLabel.PropertyName = null;
            this.highTemperatureTimeLabel.ReadOnly = false;
            this.highTemperatureTimeLabel.Size = new System.Drawing.Size(85, 23);
            this.highTemperatureTimeLabel.TabIndex = 23;
            this.highTemperatureTimeLabel.Text = "Dauer (h)";
            this.highTemperatureTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.highTemperatureTimeLabel.WordWrap = true;
            // 
            // panLabel62
            // 
            // 
            // 
            // 
            this.panLabel62.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel62.Location = new System.Drawing.Point(554, 134);
            this.panLabel62.Name = "panLabel62";
            this.panLabel62.PropertyDescription = null;
            this.panLabel62.PropertyFormat = null;
            this.panLabel62.PropertyName = null;
            this.panLabel62.ReadOnly = false;
            this.panLabel62.Size = new System.Drawing.Size(85, 23);
            this.panLabel62.TabIndex = 22;
            this.panLabel62.Text = "Dauer (h)";
            this.panLabel62.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // highTemperatureCountLabel
            // 
            // 
            // 
            // 
            this.highTemperatureCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highTemperatureCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.highTemperatureCountLabel.Location = new System.Drawing.Point(714, 105);
            this.highTemperatureCountLabel.Name = "highTemperatureCountLabel";
            this.highTemperatureCountLabel.PropertyDescription = null;
            this.highTemperatureCountLabel.PropertyFormat = null;
            this.highTemperatureCountLabel.PropertyName = null;
            this.highTemperatureCountLabel.ReadOnly = false;
            this.highTemperatureCountLabel.Size = new System.Drawing.Size(85, 23);
            this.highTemperatureCountLabel.TabIndex = 22;
            this.highTemperatureCountLabel.Text = "Anzahl (Stück)";
            this.highTemperatureCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.highTemperatureCountLabel.WordWrap = true;
            // 
            // electrolyteLevelLabel
            // 
            // 
            // 
            // 
            this.electrolyteLevelLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.electrolyteLevelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.electrolyteLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.electrolyteLevelLabel.Location = new System.Drawing.Point(331, 31);
            this.electrolyteLevelLabel.Name = "electrolyteLevelLabel";
            this.electrolyteLevelLabel.PropertyDescription = null;
            this.electrolyteLevelLabel.PropertyFormat = null;
            this.electrolyteLevelLabel.PropertyName = null;
            this.electrolyteLevelLabel.ReadOnly = false;
            this.electrolyteLevelLabel.Size = new System.Drawing.Size(108, 23);
            this.electrolyteLevelLabel.TabIndex = 16;
            this.electrolyteLevelLabel.Text = "Elektrolytstand ↓";
            this.electrolyteLevelLabel.Click += new System.EventHandler(this.electrolyteLevelLabel_Click);
            // 
            // panLabel63
            // 
            // 
            // 
            // 
            this.panLabel63.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel63.Location = new System.Drawing.Point(554, 76);
            this.panLabel63.Name = "panLabel63";
            this.panLabel63.PropertyDescription = null;
            this.panLabel63.PropertyFormat = null;
            this.panLabel63.PropertyName = null;
            this.panLabel63.ReadOnly = false;
            this.panLabel63.Size = new System.Drawing.Size(85, 23);
            this.panLabel63.TabIndex = 20;
            this.panLabel63.Text = "Anzahl (Stück)";
            this.panLabel63.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panLabel57
            // 
            // 
            // 
            // 
            this.panLabel57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel57.Location = new System.Drawing.Point(394, 134);
            this.panLabel57.Name = "panLabel57";
            this.panLabel57.PropertyDescription = null;
            this.panLabel57.PropertyFormat = null;
            this.panLabel57.PropertyName = null;
            this.panLabel57.ReadOnly = false;
            this.panLabel57.Size = new System.Drawing.Size(85, 23);
            this.panLabel57.TabIndex = 17;
            this.panLabel57.Text = "Dauer (h)";
            this.panLabel57.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lowTemperatureTimeLabel
            // 
            // 
            // 
            // 
            this.lowTemperatureTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lowTemperatureTimeLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.lowTemperatureTimeLabel.Location = new System.Drawing.Point(554, 163);
            this.lowTemperatureTimeLabel.Name = "lowTemperatureTimeLabel";
            this.lowTemperatureTimeLabel.PropertyDescription = null;
            this.lowTemperatureTimeLabel.PropertyFormat = null;
            this.lowTemperatureTimeLabel.PropertyName = null;
            this.lowTemperatureTimeLabel.ReadOnly = false;
            this.lowTemperatureTimeLabel.Size = new System.Drawing.Size(85, 23);
            this.lowTemperatureTimeLabel.TabIndex = 19;
            this.lowTemperatureTimeLabel.Text = "Dauer (h)";
            this.lowTemperatureTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lowTemperatureTimeLabel.WordWrap = true;
            // 
            // amongChargeLabel
            // 
            // 
            // 
            // 
            this.amongChargeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amongChargeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.amongChargeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amongChargeLabel.Location = new System.Drawing.Point(171, 31);
            this.amongChargeLabel.Name = "amongChargeLabel";
            this.amongChargeLabel.PropertyDescription = null;
            this.amongChargeLabel.PropertyFormat = null;
            this.amongChargeLabel.PropertyName = null;
            this.amongChargeLabel.ReadOnly = false;
            this.amongChargeLabel.Size = new System.Drawing.Size(100, 23);
            this.amongChargeLabel.TabIndex = 11;
            this.amongChargeLabel.Text = "Zwisch. Ladung";
            this.amongChargeLabel.Click += new System.EventHandler(this.amongChargeLabel_Click);
            // 
            // lowTemperatureCountLabel
            // 
            // 
            // 
            // 
            this.lowTemperatureCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lowTemperatureCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.lowTemperatureCountLabel.Location = new System.Drawing.Point(554, 105);
            this.lowTemperatureCountLabel.Name = "lowTemperatureCountLabel";
            this.lowTemperatureCountLabel.PropertyDescription = null;
            this.lowTemperatureCountLabel.PropertyFormat = null;
            this.lowTemperatureCountLabel.PropertyName = null;
            this.lowTemperatureCountLabel.ReadOnly = false;
            this.lowTemperatureCountLabel.Size = new System.Drawing.Size(85, 23);
            this.lowTemperatureCountLabel.TabIndex = 18;
            this.lowTemperatureCountLabel.Text = "Anzahl (Stück)";
            this.lowTemperatureCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lowTemperatureCountLabel.WordWrap = true;
            // 
            // panLabel58
            // 
            // 
            // 
            // 
            this.panLabel58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel58.Location = new System.Drawing.Point(394, 76);
            this.panLabel58.Name = "panLabel58";
            this.panLabel58.PropertyDescription = null;
            this.panLabel58.PropertyFormat = null;
            this.panLabel58.PropertyName = null;
            this.panLabel58.ReadOnly = false;
            this.panLabel58.Size = new System.Drawing.Size(85, 23);
            this.panLabel58.TabIndex = 15;
            this.panLabel58.Text = "Anzahl (Stück)";
            this.panLabel58.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dischargeLabel
            // 
            // 
            // 
            // 
            this.dischargeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dischargeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dischargeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dischargeLabel.Location = new System.Drawing.Point(11, 31);
            this.dischargeLabel.Name = "dischargeLabel";
            this.dischargeLabel.PropertyDescription = null;
            this.dischargeLabel.PropertyFormat = null;
            this.dischargeLabel.PropertyName = null;
            this.dischargeLabel.ReadOnly = false;
            this.dischargeLabel.Size = new System.Drawing.Size(100, 23);
            this.dischargeLabel.TabIndex = 7;
            this.dischargeLabel.Text = "Tiefentladung";
            this.dischargeLabel.Click += new System.EventHandler(this.dischargeLabel_Click);
            // 
            // badElectrolyteLevelTimeLabel
            // 
            // 
            // 
            // 
            this.badElectrolyteLevelTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.badElectrolyteLevelTimeLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.badElectrolyteLevelTimeLabel.Location = new System.Drawing.Point(394, 163);
            this.badElectrolyteLevelTimeLabel.Name = "badElectrolyteLevelTimeLabel";
            this.badElectrolyteLevelTimeLabel.PropertyDescription = null;
            this.badElectrolyteLevelTimeLabel.PropertyFormat = null;
            this.badElectrolyteLevelTimeLabel.PropertyName = null;
            this.badElectrolyteLevelTimeLabel.ReadOnly = false;
            this.badElectrolyteLevelTimeLabel.Size = new System.Drawing.Size(85, 23);
            this.badElectrolyteLevelTimeLabel.TabIndex = 14;
            this.badElectrolyteLevelTimeLabel.Text = "Dauer (h)";
            this.badElectrolyteLevelTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.badElectrolyteLevelTimeLabel.WordWrap = true;
            // 
            // panLabel52
            // 
            // 
            // 
            // 
            this.panLabel52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel52.Location = new System.Drawing.Point(234, 134);
            this.panLabel52.Name = "panLabel52";
            this.panLabel52.PropertyDescription = null;
            this.panLabel52.PropertyFormat = null;
            this.panLabel52.PropertyName = null;
            this.panLabel52.ReadOnly = false;
            this.panLabel52.Size = new System.Drawing.Size(85, 23);
            this.panLabel52.TabIndex = 12;
            this.panLabel52.Text = "Teilladungen";
            this.panLabel52.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // badElectrolyteLevelCountLabel
            // 
            // 
            // 
            // 
            this.badElectrolyteLevelCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.badElectrolyteLevelCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.badElectrolyteLevelCountLabel.Location = new System.Drawing.Point(394, 105);
            this.badElectrolyteLevelCountLabel.Name = "badElectrolyteLevelCountLabel";
            this.badElectrolyteLevelCountLabel.PropertyDescription = null;
            this.badElectrolyteLevelCountLabel.PropertyFormat = null;
            this.badElectrolyteLevelCountLabel.PropertyName = null;
            this.badElectrolyteLevelCountLabel.ReadOnly = false;
            this.badElectrolyteLevelCountLabel.Size = new System.Drawing.Size(85, 23);
            this.badElectrolyteLevelCountLabel.TabIndex = 13;
            this.badElectrolyteLevelCountLabel.Text = "Anzahl (Stück)";
            this.badElectrolyteLevelCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.badElectrolyteLevelCountLabel.WordWrap = true;
            // 
            // panLabel53
            // 
            // 
            // 
            // 
            this.panLabel53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel53.Location = new System.Drawing.Point(234, 76);
            this.panLabel53.Name = "panLabel53";
            this.panLabel53.PropertyDescription = null;
            this.panLabel53.PropertyFormat = null;
            this.panLabel53.PropertyName = null;
            this.panLabel53.ReadOnly = false;
            this.panLabel53.Size = new System.Drawing.Size(85, 23);
            this.panLabel53.TabIndex = 10;
            this.panLabel53.Text = "Vollladungen";
            this.panLabel53.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panLabel49
            // 
            // 
            // 
            // 
            this.panLabel49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel49.Location = new System.Drawing.Point(74, 134);
            this.panLabel49.Name = "panLabel49";
            this.panLabel49.PropertyDescription = null;
            this.panLabel49.PropertyFormat = null;
            this.panLabel49.PropertyName = null;
            this.panLabel49.ReadOnly = false;
            this.panLabel49.Size = new System.Drawing.Size(85, 23);
            this.panLabel49.TabIndex = 7;
            this.panLabel49.Text = "Dauer (h)";
            this.panLabel49.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // intermediateChargeCountLabel
            // 
            // 
            // 
            // 
            this.intermediateChargeCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intermediateChargeCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.intermediateChargeCountLabel.Location = new System.Drawing.Point(234, 163);
            this.intermediateChargeCountLabel.Name = "intermediateChargeCountLabel";
            this.intermediateChargeCountLabel.PropertyDescription = null;
            this.intermediateChargeCountLabel.PropertyFormat = null;
            this.intermediateChargeCountLabel.PropertyName = null;
            this.intermediateChargeCountLabel.ReadOnly = false;
            this.intermediateChargeCountLabel.Size = new System.Drawing.Size(85, 23);
            this.intermediateChargeCountLabel.TabIndex = 9;
            this.intermediateChargeCountLabel.Text = "Teilladungen";
            this.intermediateChargeCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.intermediateChargeCountLabel.WordWrap = true;
            // 
            // fullChargeCountLabel
            // 
            // 
            // 
            // 
            this.fullChargeCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fullChargeCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.fullChargeCountLabel.Location = new System.Drawing.Point(234, 105);
            this.fullChargeCountLabel.Name = "fullChargeCountLabel";
            this.fullChargeCountLabel.PropertyDescription = null;
            this.fullChargeCountLabel.PropertyFormat = null;
            this.fullChargeCountLabel.PropertyName = null;
            this.fullChargeCountLabel.ReadOnly = false;
            this.fullChargeCountLabel.Size = new System.Drawing.Size(85, 23);
            this.fullChargeCountLabel.TabIndex = 8;
            this.fullChargeCountLabel.Text = "Vollladungen";
            this.fullChargeCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.fullChargeCountLabel.WordWrap = true;
            // 
            // panLabel36
            // 
            // 
            // 
            // 
            this.panLabel36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel36.Location = new System.Drawing.Point(74, 76);
            this.panLabel36.Name = "panLabel36";
            this.panLabel36.PropertyDescription = null;
            this.panLabel36.PropertyFormat = null;
            this.panLabel36.PropertyName = null;
            this.panLabel36.ReadOnly = false;
            this.panLabel36.Size = new System.Drawing.Size(85, 23);
            this.panLabel36.TabIndex = 6;
            this.panLabel36.Text = "Anzahl (Stück)";
            this.panLabel36.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dischargeTimeLabel
            // 
            // 
            // 
            // 
            this.dischargeTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dischargeTimeLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.dischargeTimeLabel.Location = new System.Drawing.Point(74, 163);
            this.dischargeTimeLabel.Name = "dischargeTimeLabel";
            this.dischargeTimeLabel.PropertyDescription = null;
            this.dischargeTimeLabel.PropertyFormat = null;
            this.dischargeTimeLabel.PropertyName = null;
            this.dischargeTimeLabel.ReadOnly = false;
            this.dischargeTimeLabel.Size = new System.Drawing.Size(85, 23);
            this.dischargeTimeLabel.TabIndex = 5;
            this.dischargeTimeLabel.Text = "Dauer (h)";
            this.dischargeTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.dischargeTimeLabel.WordWrap = true;
            // 
            // dischargeCountLabel
            // 
            // 
            // 
            // 
            this.dischargeCountLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dischargeCountLabel.BorderType = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.dischargeCountLabel.Location = new System.Drawing.Point(74, 105);
            this.dischargeCountLabel.Name = "dischargeCountLabel";
            this.dischargeCountLabel.PropertyDescription = null;
            this.dischargeCountLabel.PropertyFormat = null;
            this.dischargeCountLabel.PropertyName = null;
            this.dischargeCountLabel.ReadOnly = false;
            this.dischargeCountLabel.Size = new System.Drawing.Size(85, 23);
            this.dischargeCountLabel.TabIndex = 1;
            this.dischargeCountLabel.Text = "Anzahl(Stück)";
            this.dischargeCountLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.dischargeCountLabel.WordWrap = true;
            // 
            // profileDataPanel
            // 
            this.profileDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
  

            this.profileDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.Single;
            // 
            // 
            // 
            this.profileDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.profileDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.profileDataPanel.Controls.Add(this.profileTitlePanel);
            this.profileDataPanel.DataManager = null;
            this.profileDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.profileDataPanel.ForceSave = false;
            this.profileDataPanel.Location = new System.Drawing.Point(10, 714);
            this.profileDataPanel.Margin = new System.Windows.Forms.Padding(10);
            this.profileDataPanel.Name = "profileDataPanel";
            this.profileDataPanel.PersistentObject = null;
            this.profileDataPanel.ReadOnly = false;
            this.profileDataPanel.Size = new System.Drawing.Size(1221, 244);
            // 
            // 
            // 
            this.profileDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.profileDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.profileDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.profileDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.profileDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.profileDataPanel.Style.GradientAngle = 90;

            this.profileDataPanel.TabIndex = 187;
            this.profileDataPanel.Transparent = false;
            // 
            // profileTitlePanel
            // 
            this.profileTitlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.profileTitlePanel.Controls.Add(this.chartControl4);
            this.profileTitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.profileTitlePanel.Margin = new System.Windows.Forms.Padding(10);
            this.profileTitlePanel.Name = "profileTitlePanel";
            this.profileTitlePanel.Size = new System.Drawing.Size(1221, 244);
            this.profileTitlePanel.TabIndex = 167;
            this.profileTitlePanel.Title = "NUTZUNGSPROFIL";


            // 
            // chartControl4
            //
            this.chartControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chartControl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        }
    }
}
