using System.Drawing;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Controls;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    partial class AdvancedSettings
    {
        /// <summary>
        /// The controls the form's code uses: the tool bar, and in the shadow panel the sections
        /// sensors, LCD state, LCD content, events and storage management.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem("refreshButtonItem", "Aktualisieren");
            this.saveButtonItem = new DevComponents.DotNetBar.ButtonItem("saveButtonItem", "Schreiben");
            this.exportButton = new DevComponents.DotNetBar.ButtonItem("exportButton", "Exportieren");
            this.importButton = new DevComponents.DotNetBar.ButtonItem("importButton", "Importieren");
            this.deleteButton = new DevComponents.DotNetBar.ButtonItem("deleteButton", "Löschen");
            this.printButton = new DevComponents.DotNetBar.ButtonItem("printButton", "Drucken");
            this.panDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            this.shadowPanel1 = new ShadowPanel();
            this.sensorPanel = new TitlePanel();
            this.ledStatePanel = new TitlePanel();
            this.ledContentPanel = new TitlePanel();
            this.eventPanel = new TitlePanel();
            this.storageManagementPanel = new TitlePanel();
            this.sensorsCurrentMeasureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.sensorsElectrolyteMeasureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.sensorsTemperatureMeasureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.sensorsMiddleVoltageMeasureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.LCDShowCurrentCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.LCDShowTemperatureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.LCDShowTimeSinceLastChargeCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.LCDTemperatureModeRadioButton1 = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.LCDTemperatureModeRadioButton2 = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.autoRecognitionCheckbox = new Valtevel.Gui.Controls.PanCheckBox();
            this.cellSlider = new Valtevel.Gui.Controls.Input.PanSlider();
            this.FullChargeTimeTextBox = new ValidatingTextbox();
            this.electrolyteDefectTimeTextBox = new ValidatingTextbox();
            this.voltagePerCellTextBox = new ValidatingTextbox();
            this.voltageDifTextBox = new ValidatingTextbox();
            this.symmetryTimeTextBox = new ValidatingTextbox();
            this.restPeriodTextbox = new ValidatingTextbox();
            this.DeepDischargeThresholdTextBox = new ValidatingTextbox();
            this.chargeDetectionVoltageTextbox = new ValidatingTextbox();
            this.chargeDetectionVoltageDelayTextbox = new ValidatingTextbox();
            this.chargerRecognitionEnabledRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.chargerRecognitionDisabledRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.ratioSlider = new Valtevel.Gui.Controls.Input.PanSlider();
            this.ratioChart = new DevComponents.DotNetBar.MicroChart();
            this.eventStoragePercentLabel = new DevComponents.DotNetBar.LabelX();
            this.eventStoragePercentLabel2 = new DevComponents.DotNetBar.LabelX();
            this.dataLoggerStoragePercentLabel = new DevComponents.DotNetBar.LabelX();
            this.dataLoggerStoragePercentLabel2 = new DevComponents.DotNetBar.LabelX();
            this.eventCountWithNameLabel = new DevComponents.DotNetBar.LabelX();
            this.eventCountWithoutNameLabel = new DevComponents.DotNetBar.LabelX();
            this.eventCount = new DevComponents.DotNetBar.LabelX();
            this.dataLoggerCount = new DevComponents.DotNetBar.LabelX();
            this.datalogStartTimeImmediateRadio = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.datalogStartTimeDefinedRadio = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.recordDateTextBox = new ValidatingTextbox();
            this.recordTimeTextBox = new ValidatingTextbox();
            this.recordIntervalTextBox = new ValidatingTextbox();
            this.recordPeriodMaxRadio = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.recordPeriodDefinedRadio = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.recordPeriodTextBox = new ValidatingTextbox();
            this.useAsRingStorageCheckbox = new Valtevel.Gui.Controls.PanCheckBox();
            this.SuspendLayout();
            // bar1
            this.bar1.Dock = DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.refreshButtonItem, this.saveButtonItem, this.exportButton, this.importButton, this.deleteButton, this.printButton });
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            this.saveButtonItem.Click += new System.EventHandler(this.saveButtonItem_Click);
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // sections
            Section(this.sensorPanel, "SENSOREN", 0,
                Row("Strommessung", this.sensorsCurrentMeasureCheckBox), Row("Elektrolytmessung", this.sensorsElectrolyteMeasureCheckBox),
                Row("Temperaturmessung", this.sensorsTemperatureMeasureCheckBox), Row("Mittelspannungsmessung", this.sensorsMiddleVoltageMeasureCheckBox),
                Row("Zellenerkennung automatisch", this.autoRecognitionCheckbox), Row("Zellen", this.cellSlider));
            Section(this.ledStatePanel, "LCD-ANZEIGE", 1,
                Row("Strom anzeigen", this.LCDShowCurrentCheckBox), Row("Temperatur anzeigen", this.LCDShowTemperatureCheckBox),
                Row("Zeit seit letzter Ladung anzeigen", this.LCDShowTimeSinceLastChargeCheckBox),
                Row("Temperaturmodus", this.LCDTemperatureModeRadioButton1, this.LCDTemperatureModeRadioButton2));
            Section(this.ledContentPanel, "SCHWELLWERTE", 2,
                Row("Vollladezeit", this.FullChargeTimeTextBox), Row("Elektrolytdefekt-Zeit", this.electrolyteDefectTimeTextBox),
                Row("Spannung pro Zelle [V]", this.voltagePerCellTextBox), Row("Spannungsdifferenz [mV]", this.voltageDifTextBox),
                Row("Symmetriezeit", this.symmetryTimeTextBox), Row("Ruhezeit [min]", this.restPeriodTextbox),
                Row("Tiefentladeschwelle [%]", this.DeepDischargeThresholdTextBox), Row("Ladeerkennung Spannung [V]", this.chargeDetectionVoltageTextbox),
                Row("Ladeerkennung Verzögerung [s]", this.chargeDetectionVoltageDelayTextbox));
            Section(this.eventPanel, "EREIGNISSE", 3,
                Row("Ladegeräterkennung", this.chargerRecognitionEnabledRadioButton, this.chargerRecognitionDisabledRadioButton),
                Row("", this.eventCountWithNameLabel, this.eventCountWithoutNameLabel));
            Section(this.storageManagementPanel, "SPEICHERVERWALTUNG", 4,
                Row("Aufteilung", this.ratioSlider, this.ratioChart),
                Row("Ereignisse", this.eventStoragePercentLabel, this.eventStoragePercentLabel2, this.eventCount),
                Row("Datenlogger", this.dataLoggerStoragePercentLabel, this.dataLoggerStoragePercentLabel2, this.dataLoggerCount),
                Row("Start", this.datalogStartTimeImmediateRadio, this.datalogStartTimeDefinedRadio, this.recordDateTextBox, this.recordTimeTextBox),
                Row("Intervall [s]", this.recordIntervalTextBox),
                Row("Dauer [h]", this.recordPeriodMaxRadio, this.recordPeriodDefinedRadio, this.recordPeriodTextBox),
                Row("Ringspeicher", this.useAsRingStorageCheckbox));
            this.chargerRecognitionEnabledRadioButton.Text = "Ein";
            this.chargerRecognitionDisabledRadioButton.Text = "Aus";
            this.LCDTemperatureModeRadioButton1.Text = "°C";
            this.LCDTemperatureModeRadioButton2.Text = "°F";
            this.datalogStartTimeImmediateRadio.Text = "Sofort";
            this.datalogStartTimeDefinedRadio.Text = "Zeitpunkt";
            this.recordPeriodMaxRadio.Text = "Maximal";
            this.recordPeriodDefinedRadio.Text = "Festgelegt";
            this.FullChargeTimeTextBox.PropertyName = "BatcomDevice.FullChargeRecognitionIntervalFormatted";
            this.electrolyteDefectTimeTextBox.PropertyName = "BatcomDevice.BadElectrolyteRecognitionIntervalFormatted";
            this.voltagePerCellTextBox.PropertyName = "BatcomDevice.FullChargeRecognitionVoltage";
            this.voltageDifTextBox.PropertyName = "BatcomDevice.BadMiddleVoltageRecognitionVoltage";
            this.symmetryTimeTextBox.PropertyName = "BatcomDevice.BadMiddleVoltageRecognitionIntervalFormatted";
            this.restPeriodTextbox.PropertyName = "BatcomDevice.RestPeriod";
            this.DeepDischargeThresholdTextBox.PropertyName = "BatcomDevice.DeepDischargeThreshold";
            this.chargeDetectionVoltageTextbox.PropertyName = "BatcomDevice.ChargeDetectionVoltage";
            this.chargeDetectionVoltageDelayTextbox.PropertyName = "BatcomDevice.ChargeDetectionVoltageDelay";
            this.recordIntervalTextBox.PropertyName = "BatcomDevice.DatalogIntervalFormatted";
            // The data panel fills and writes the check boxes and LCD options; an unnamed one it would clear and disable.
            this.sensorsCurrentMeasureCheckBox.PropertyName = "BatcomDevice._IsCurrentSensorEnabled";
            this.sensorsElectrolyteMeasureCheckBox.PropertyName = "BatcomDevice._IsElectrolyteSensorEnabled";
            this.sensorsTemperatureMeasureCheckBox.PropertyName = "BatcomDevice._IsTemperatureSensorEnabled";
            this.sensorsMiddleVoltageMeasureCheckBox.PropertyName = "BatcomDevice._IsMiddleVoltageEnabled";
            this.autoRecognitionCheckbox.PropertyName = "BatcomDevice.IsCellRecognitionEnabled";
            this.LCDShowCurrentCheckBox.PropertyName = "BatcomDevice.LCDShowCurrent";
            this.LCDShowTemperatureCheckBox.PropertyName = "BatcomDevice.LCDShowTemperature";
            this.LCDShowTimeSinceLastChargeCheckBox.PropertyName = "BatcomDevice.LCDShowTimeSinceLastCharge";
            this.LCDTemperatureModeRadioButton1.PropertyName = this.LCDTemperatureModeRadioButton2.PropertyName = "BatcomDevice.LCDTemperatureMode";
            this.LCDTemperatureModeRadioButton1.Value = "0";
            this.LCDTemperatureModeRadioButton2.Value = "1";
            this.useAsRingStorageCheckbox.PropertyName = "BatcomDevice.UseAsRingStorage";
            this.cellSlider.Minimum = 1;
            this.cellSlider.Maximum = 48;
            this.ratioSlider.Minimum = 0;
            this.ratioSlider.Maximum = 100;
            this.autoRecognitionCheckbox.CheckedChanged += new System.EventHandler(this.autoRecognitionCheckbox_CheckedChanged);
            this.sensorsCurrentMeasureCheckBox.CheckedChanged += new System.EventHandler(this.sensorsCurrentMeasureCheckBox_CheckedChanged);
            this.sensorsElectrolyteMeasureCheckBox.CheckedChanged += new System.EventHandler(this.sensorsElectrolyteMeasureCheckBox_CheckedChanged);
            this.sensorsTemperatureMeasureCheckBox.CheckedChanged += new System.EventHandler(this.sensorsTemperatureMeasureCheckBox_CheckedChanged);
            this.sensorsMiddleVoltageMeasureCheckBox.CheckedChanged += new System.EventHandler(this.sensorsMiddleVoltageMeasureCheckBox_CheckedChanged);
            this.ratioSlider.ValueChanged += new System.EventHandler(this.ratioSlider_ValueChanged);
            this.chargerRecognitionEnabledRadioButton.CheckedChanged += new System.EventHandler(this.chargerRecognitionEnabledRadioButton_CheckedChanged);
            this.chargerRecognitionDisabledRadioButton.CheckedChanged += new System.EventHandler(this.chargerRecognitionDisabledRadioButton_CheckedChanged);
            this.datalogStartTimeDefinedRadio.CheckedChanged += new System.EventHandler(this.datalogStartTimeDefinedRadio_CheckedChanged);
            this.datalogStartTimeImmediateRadio.CheckedChanged += new System.EventHandler(this.datalogStartTimeImmediateRadio_CheckedChanged);
            this.recordPeriodDefinedRadio.CheckedChanged += new System.EventHandler(this.recordPeriodDefinedRadio_CheckedChanged);
            this.recordPeriodMaxRadio.CheckedChanged += new System.EventHandler(this.recordPeriodMaxRadio_CheckedChanged);
            this.recordIntervalTextBox.TextChanged += new System.EventHandler(this.recordIntervalTextBox_TextChanged);
            this.useAsRingStorageCheckbox.CheckedChanged += new System.EventHandler(this.useAsRingStorageCheckbox_CheckedChanged);
            // shadowPanel1
            this.shadowPanel1.AutoScroll = true;
            this.shadowPanel1.Dock = DockStyle.Fill;
            this.shadowPanel1.BackColor = Color.FromArgb(248, 248, 248);
            this.shadowPanel1.ShadowBottom = 5;
            this.shadowPanel1.ShadowLeft = 2;
            this.shadowPanel1.ShadowRight = 2;
            this.shadowPanel1.ShadowTop = 1;
            this.shadowPanel1.Size = new Size(760, 860);
            // The sections stack from the top (docked, so the last added lies topmost) and a hidden one leaves no gap.
            this.shadowPanel1.Controls.AddRange(new Control[] { this.storageManagementPanel, this.eventPanel, this.ledContentPanel, this.ledStatePanel, this.sensorPanel });
            // panDataPanel
            this.panDataPanel.Dock = DockStyle.Fill;
            this.panDataPanel.Controls.Add(this.shadowPanel1);
            // AdvancedSettings
            this.ClientSize = new Size(780, 900);
            this.Controls.Add(this.panDataPanel);
            this.Controls.Add(this.bar1);
            this.Name = "AdvancedSettings";
            this.Text = "Erweiterte Einstellungen";
            this.ResumeLayout(false);
        }

        private static Control[] Row(string label, params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            row.Controls.Add(new Label { Text = label, Width = 220, TextAlign = ContentAlignment.MiddleLeft });
            row.Controls.AddRange(controls);
            return new Control[] { row };
        }

        private void Section(TitlePanel panel, string title, int index, params Control[][] rows)
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            foreach (var row in rows)
                flow.Controls.AddRange(row);
            panel.Title = title;
            panel.Controls.Add(flow);
            panel.Dock = DockStyle.Top;
            panel.Height = panel.Padding.Top + flow.PreferredSize.Height + 10;
        }
    }
}
