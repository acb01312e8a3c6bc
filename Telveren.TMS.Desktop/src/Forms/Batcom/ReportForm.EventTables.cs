/*
 * Handles clicks on two report labels that each open an EventTableForm dialog, passing it the
 * clicked label's text. The event-count label fills the dialog's grid directly from the battery
 * device's known event logs. The loading label instead gives the dialog a LoadingHandler built
 * from the same Battery and fills no grid itself.
 */
using Valtevel.Core.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Forms;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Handler.Batcom;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : PanForm
    {
        /// <summary>
        /// Builds the event table in order: wrap each event log, bind the wrapped rows to the grid,
        /// format the grid, then show the dialog.
        /// </summary>
        private void countEventLabel_Click(object sender, EventArgs e)
        {
            var f = new EventTableForm(countEventLabel.Text);
            var grid = f.Data;
            var dm = Battery.DataManager;
            // Select is lazy, so nothing is created here; the ToList call in SetData runs it once,
            // creating one BatteryEvent per known event log.
            var list = Battery.BatcomDevice.KnownEventLogs.Select(eventLog =>
            {
                var b = Battery.DataManager.Create<BatteryEvent>(true);
                // The wrapper only carries the log; every grid column reads its value through
                // ev.EventLog.
                b.EventLog = eventLog;
                return b;
            });
            // Each entry pairs an event-log property with the column info for its German header;
            // the date column uses the pattern dd.MM.yyyy HH:mm:ss.
            grid.SetData(dm, list.ToList(), ev => new Dictionary<object, PanColumnInfo>
            {
                {ev.EventLog.Position, new PanTextBoxColumnInfo("Nummer")},
                {ev.EventLog.CategoryName, new PanTextBoxColumnInfo("Kategorie")},
                {ev.EventLog.IsStartEventFormatted, new PanTextBoxColumnInfo("Typ")},
                {ev.EventLog.Date, new PanDateTimeColumnInfo("Datum", "dd.MM.yyyy HH:mm:ss")},
                {ev.EventLog.Voltage, new PanTextBoxColumnInfo("Spannung [V]")},
                {ev.EventLog.ElectricCurrentFormatted, new PanTextBoxColumnInfo("Strom [A]")},
                {ev.EventLog.TemperatureFormatted, new PanTextBoxColumnInfo("Temperatur [°C]")},
                {ev.EventLog.SOC, new PanTextBoxColumnInfo("Ladezustand [%]")},
                {ev.EventLog.AmpereHoursFormatted, new PanTextBoxColumnInfo("Ampere Stunden [Ah]")},
                {ev.EventLog.RecuperatedEnergyFormatted, new PanTextBoxColumnInfo("Rekuperierte Energie [Ah]")},
                {ev.EventLog.IdleTimeDuration, new PanTextBoxColumnInfo("Ruhezeit")},
                {ev.EventLog.MaxTemperatureFormatted, new PanTextBoxColumnInfo("Max. Temperatur [°C]")},
                {ev.EventLog.MinTemperatureFormatted, new PanTextBoxColumnInfo("Min. Temperatur [°C]")},
                {ev.EventLog.ChargingCircuitVoltage, new PanTextBoxColumnInfo("Ladeschlussspannung [V]")},
                {ev.EventLog.ChargingCircuitCurrentFormatted, new PanTextBoxColumnInfo("Ladeschlussstrom [A]")},
                {ev.EventLog.MiddleVoltageFormatted, new PanTextBoxColumnInfo("Mittelspannung [V]")},
                {ev.EventLog.IsCurrentSensorEnabledFormatted, new PanTextBoxColumnInfo("Stromsensor")},
                {ev.EventLog.IsTemperatureSensorEnabledFormatted, new PanTextBoxColumnInfo("Temperatursensor")},
                {ev.EventLog.IsElectrolyteSensorEnabledFormatted, new PanTextBoxColumnInfo("Electrolytesensor")},
                {ev.EventLog.IsMiddleVoltageEnabledFormatted, new PanTextBoxColumnInfo("Mittelspannungssensor")},
            });
            // Runs after SetData, so it applies to the columns that binding has just added.
            ControlTools.FormatDataGridView(f.Data);
            // Modal: the handler returns only after the dialog closes.
            f.ShowDialog();
        }

        private void loadingLabel_Click(object sender, EventArgs e)
        {
            var f = new EventTableForm(loadingLabel.Text);
            // Sets no grid data here; the dialog gets the Battery through this handler instead.
            f.Handler = new LoadingHandler(Battery);
            f.ShowDialog();
        }
    }
}
