using System;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Model.Belatron;
using Valtevel;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    /// <summary>
    /// The charger's advanced settings (battery temperature monitoring and its limits, remote charging
    /// start, hidden display views): each shown with the charger's limits; Save writes them to the charger,
    /// has it store them and reads them back.
    /// </summary>
    public class AdvancedSettingsForm : PanForm
    {
        public Charger Charger { get; }

        private readonly CheckBox temperatureMonitoringCheckBox = new CheckBox { AutoSize = true };
        private readonly NumericUpDown cutInUpDown = new NumericUpDown { DecimalPlaces = 2, Minimum = -100, Maximum = 100 };
        private readonly NumericUpDown cutOutUpDown = new NumericUpDown { DecimalPlaces = 2, Minimum = -100, Maximum = 100 };
        private readonly NumericUpDown i50CutInUpDown = new NumericUpDown();
        private readonly NumericUpDown i50CutOutUpDown = new NumericUpDown();
        private readonly NumericUpDown remoteStartUpDown = new NumericUpDown();
        private readonly NumericUpDown suppressMaskUpDown = new NumericUpDown();

        public AdvancedSettingsForm(Charger charger)
        {
            Charger = charger;
            Text = Globals.Translator.Translate("Erweiterte Einstellungen");
            Size = new System.Drawing.Size(420, 330);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            AddRow(table, "Batterietemperaturüberwachung", temperatureMonitoringCheckBox);
            AddRow(table, "Einschalttemperatur (°C)", cutInUpDown);
            AddRow(table, "Abschalttemperatur (°C)", cutOutUpDown);
            AddRow(table, "I50 Einschalttemperatur", i50CutInUpDown);
            AddRow(table, "I50 Abschalttemperatur", i50CutOutUpDown);
            AddRow(table, "Fernstart-Modus", remoteStartUpDown);
            AddRow(table, "Ausgeblendete Anzeigen", suppressMaskUpDown);
            var save = new Button { Text = Globals.Translator.Translate("Speichern"), AutoSize = true };
            save.Click += (o, e) => Save();
            table.Controls.Add(save, 1, table.RowCount);
            Controls.Add(table);
            RefreshValues();
        }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            table.Controls.Add(new Label { Text = Globals.Translator.Translate(label), AutoSize = true }, 0, table.RowCount);
            table.Controls.Add(control, 1, table.RowCount);
            table.RowCount++;
        }

        public void RefreshValues()
        {
            var device = Charger.BelatronDevice;
            temperatureMonitoringCheckBox.Checked = device.BatteryTemperatureMonitoring;
            cutInUpDown.Value = (decimal)device.BatteryCutInTemperature;
            cutOutUpDown.Value = (decimal)device.BatteryCutOutTemperature;
            SetRange(i50CutInUpDown, device.BatteryI50CutinTemperatureMin, device.BatteryI50CutinTemperatureMax, device.BatteryI50CutinTemperature);
            SetRange(i50CutOutUpDown, device.BatteryI50CutoutTemperatureMin, device.BatteryI50CutoutTemperatureMax, device.BatteryI50CutoutTemperature);
            SetRange(remoteStartUpDown, device.RemoteChargingStartModeMin, device.RemoteChargingStartModeMax, device.RemoteChargingStartMode);
            SetRange(suppressMaskUpDown, device.DisplayViewSuppressMaskMin, device.DisplayViewSuppressMaskMax, device.DisplayViewSuppressMask);
        }

        private static void SetRange(NumericUpDown upDown, decimal min, decimal max, decimal value)
        {
            upDown.Minimum = min;
            upDown.Maximum = Math.Max(min, max);
            upDown.Value = Math.Min(Math.Max(value, upDown.Minimum), upDown.Maximum);
        }

        public void Save()
        {
            var device = Charger.BelatronDevice;
            device.BatteryTemperatureMonitoring = temperatureMonitoringCheckBox.Checked;
            device.BatteryCutInTemperature = (float)cutInUpDown.Value;
            device.BatteryCutOutTemperature = (float)cutOutUpDown.Value;
            device.BatteryI50CutinTemperature = (short)i50CutInUpDown.Value;
            device.BatteryI50CutoutTemperature = (short)i50CutOutUpDown.Value;
            device.RemoteChargingStartMode = (ushort)remoteStartUpDown.Value;
            device.DisplayViewSuppressMask = (ushort)suppressMaskUpDown.Value;
            device.SavePersonalities();
            RefreshValues();
        }
    }
}
