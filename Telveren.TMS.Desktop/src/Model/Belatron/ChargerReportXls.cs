using System.Linq;
using Valtevel.Tools;
using Valtevel.Tools.Excel;
using static Valtevel.Globals;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    /// <summary>
    /// The charger report as a workbook: sheet 1 the charger and its counters, sheet 2 the event log,
    /// sheet 3 the end-of-charge records. Sheets the file lacks are added.
    /// </summary>
    public class ChargerReportXls : ExcelFile
    {
        public Charger Charger { get; }

        public ChargerReportXls(string filename, Charger charger) : base(filename)
        {
            Charger = charger;
        }

        public void Generate()
        {
            while (Sheets.Count < 3)
            {
                Sheets.Add();
            }
            var device = Charger.BelatronDevice;

            ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[1];
            var rows = new object[,]
            {
                { Translator.Translate("Kunde"), Charger.Customer?.Name },
                { Translator.Translate("Ladegerät"), device.DeviceName },
                { Translator.Translate("Seriennummer"), device.SerialNumber },
                { Translator.Translate("Hardwarenummer"), device.HardwareNumber },
                { Translator.Translate("Softwareversion"), device.SoftwareVersionFormatted },
                { Translator.Translate("Nennspannung"), device.NominalVoltage },
                { Translator.Translate("Nennstrom"), device.NominalCurrent },
                { Translator.Translate("Gestartete Ladungen"), device.StartedLoadingsCount },
                { Translator.Translate("Beendete Ladungen"), device.FinishedLoadingsCount },
                { Translator.Translate("Sicherheitsabschaltungen"), device.SafetyShutdownsCount },
                { Translator.Translate("Zwangsumschaltungen"), device.ForceSwitchesCount },
                { Translator.Translate("IU-Fehler"), device.IUErrorCount },
                { Translator.Translate("EUW-Fehler"), device.EUWErrorCount },
                { Translator.Translate("Ereignisse"), Charger.EventLogEntries.Count },
                { Translator.Translate("Fehler"), Charger.ErrorLog.Count },
            };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                SetValue("A" + (i + 1), rows[i, 0]);
                SetValue("B" + (i + 1), rows[i, 1]);
            }

            ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[2];
            WriteRow(1, "Nr", "Id", "Klasse", "Status", "Datum", "Beschreibung");
            int row = 2;
            foreach (var entry in Charger.EventLogEntries)
            {
                WriteRow(row, row - 1, entry.Id, entry.Class.ToString(), entry.State ? Translator.Translate("Aktiv") : Translator.Translate("Inaktiv"),
                    DateTools.FromUnixtime(entry.Timestamp).ToString("dd.MM.yyyy HH:mm:ss"), Translator.Translate(entry.Description));
                row++;
            }

            ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[3];
            WriteRow(1, "Nr", "Ladebeginn", "Ladeende", "Ladezeit", "Ladeprogramm", "SOC", "Eingeladene Ah", "Temperatur", "Fehler");
            row = 2;
            foreach (var log in Charger.EndOfChargeEntries.OrderBy(l => l.Position))
            {
                WriteRow(row, log.Position + 1, log.LoadingStart.ToString("dd.MM.yyyy HH:mm:ss"), log.LoadingEnd.ToString("dd.MM.yyyy HH:mm:ss"),
                    log.LoadingTimeFormatted, log.LoadingProgramName, log.SOC, log.LoadedCapacity, log.Temperature, log.Error);
                row++;
            }

            ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[1];
        }

        private void WriteRow(int row, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                SetValue(((char)('A' + i)).ToString() + row, row == 1 ? Translator.Translate((string)values[i]) : values[i]);
            }
        }
    }
}
