/*
 * Builds an eight-sheet Excel report for one battery from its device's event logs and saves it
 * into the workbook opened by the ExcelFile base. Generate shows a wait form, computes a few
 * running totals from start events, then fills each sheet in turn by switching ActiveSheet,
 * because SetValue, SetData, GetColumn, AutoFit and AutoFilter all act on whichever sheet is
 * currently active. Sheet 1 is a summary column, sheet 2 a raw dump of all event logs, sheets 3
 * and 4 pair start events with later end events into one row each, and sheets 5 to 8 list phases
 * that LogTools.GetLog builds from filtered events. Column formatting runs before and after the
 * data is written, and the wait form is closed in a finally block whether or not the export
 * throws.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Model.Batcom;
using static Valtevel.Globals;
using Valtevel.Gui.Forms;
using Valtevel.Tools.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Desktop.Docs
{
    public partial class BatteryReportXls : ExcelFile
    {
        /// <summary>
        /// Keeps the battery whose device, customer and log collections Generate reads; the
        /// workbook itself is opened by the ExcelFile base from the given file name.
        /// </summary>
        public BatteryReportXls(string filename, Battery battery) : base(filename)
        {
            Battery = battery;
        }

        #region methods

        /// <summary>
        /// Writes every sheet and saves the workbook. The workbook needs at least eight sheets,
        /// since Sheets is indexed 1 to 8, and Battery, its BatcomDevice, Customer and
        /// Customer.Parent must be non-null. Any exception propagates to the caller after the wait
        /// form is closed.
        /// </summary>
        public void Generate()
        {
            WaitForm waitForm = new WaitForm(Translator.Translate("Erstelle Excel Export..."));
            // Reused for sheets 5 to 8; each of those sections overwrites it with the phases of a
            // different event filter.
            List<ChargingLog> log = null;

            waitForm.Show();

            // Progress runs from 0 to 90 in steps of 10 as the sections finish, so a new section
            // needs its own step in this sequence.
            waitForm.SetProgress(0, Translator.Translate("Erstelle Tabellen..."));

            try
            {
                // create filtered eventlog lists
                List<BatteryEvent> loadUnloadEventLogs = Battery.BatcomDevice.KnownEventLogs
                        .Where(e => (e.IsLoading || e.IsUnloading) && e.IsStartEvent)
                        .Select(eventLog => CreateBatteryEvent(eventLog)).ToList();

                // Row 1 of the data sheets is left for headers; each sheet section below resets
                // row for its own layout.
                int row = 2;
                double addedAmpereHours = 0;
                double removedAmpereHours = 0;

                TimeSpan ts = new TimeSpan();
                TimeSpan removalDuration = new TimeSpan();
                // Holds the date of the start event that owns the currently open row on sheets 3
                // and 4, so end events can compute elapsed time against it.
                DateTime lastTime = new DateTime();
                TimeSpan lastDuration = new TimeSpan();
                // lastRemoved and lastUsed end up as the values of the last matching events in
                // list order and are written to B23 and B26 of the summary.
                double lastRemoved = 0;
                double lastUsed = 0;
                bool ongoingProcess = false;

                // Calculate data
                BatteryEvent firstEvent = loadUnloadEventLogs.OrderBy(b => b.EventLog.Date).FirstOrDefault();
                // Sorted by date rather than taken in list order; stays null when there are no
                // loading or unloading start events.
                DateTime? firstLoggedEvent = firstEvent?.EventLog.Date;

                BatteryEvent last = null;
                // Walks the start events in KnownEventLogs order, not date order, and uses last to
                // measure the gap to the previous start event of either kind.
                foreach (BatteryEvent eventLog in loadUnloadEventLogs)
                {
                    // Example: a loading start with 4.2 Ah, then an unloading start with -7.5 Ah,
                    // then a loading start with -3.0 Ah leaves lastUsed at -3.0 (signed) and
                    // lastRemoved at 7.5 (absolute value).
                    if (eventLog.EventLog.IsLoading)
                    {
                        removedAmpereHours += Math.Abs(eventLog.EventLog.AmpereHours);
                        if (last != null)
                        {
                            // Adds the time since the previous start event, whatever its kind.
                            // Example: previous event at 08:00 and this loading start at 10:30
                            // adds 2 h 30 min.
                            removalDuration += eventLog.EventLog.Date - last.EventLog.Date;
                        }
                        lastUsed = eventLog.EventLog.AmpereHours;
                    }
                    else
                    {
                        addedAmpereHours += Math.Abs(eventLog.EventLog.AmpereHours);
                        if (last != null)
                        {
                            // Same gap measurement for unloading start events, collected
                            // separately from the loading gaps.
                            ts += eventLog.EventLog.Date - last.EventLog.Date;
                        }
                        lastRemoved = Math.Abs(eventLog.EventLog.AmpereHours);
                    }
                    last = eventLog;
                }

                // First formatting pass: on sheets 2 to 8 columns A to Z get Excel's text format
                // "@" and left alignment before data is written, so dates and numbers written as
                // strings stay as text; sheet 1 only formats its value column B.
                for (int i = 1; i <= 8; ++i)
                {
                    ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[i];
                    if (i >= 2)
                    {
                        GetColumn("A:Z").NumberFormat = "@";
                        GetColumn("A:Z").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    }
                    else
                    {
                        GetColumn("B").NumberFormat = "@";
                    }
                }
                waitForm.SetProgress(10, Translator.Translate("Erstelle Tabellen..."));

                #region first sheet

                // The summary sheet fills B1 to B34 with one value per row; both branches write
                // the same rows so the layout is identical.
                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[1];
                // When useDeviceValues is false, counts and durations come from the battery's own
                // log collections and B10 shows the last read time; otherwise the counters stored
                // on the device are used and B10 shows the device's system time.
                if (!useDeviceValues)
                {
                    SetValue("B1", Battery.Customer.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B2", Battery.Customer.Parent.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B3", Battery.BatcomDevice.NominalVoltageFormatted).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B4", Battery.BatcomDevice.NominalCapacity).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B5", Battery.BatcomDevice.BatteryIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B6", Battery.BatcomDevice.ManufacturerIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B7", Battery.BatcomDevice.VehicleIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B8", Battery.BatcomDevice.ManufactureDate.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B9", Battery.BatcomDevice.StartupDate.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B10", Battery.BatcomDevice.LastReadDateTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B11", Battery.BatcomDevice.SOC).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B12", Battery.BatcomDevice.CycleCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B13", Battery.BatcomDevice.GuaranteedCapacity).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Residual capacity is derived here rather than read. Example:
                    // GuaranteedCapacity 1000 and RemovedAmpereHours 350 give 650.
                    SetValue("B14", (Battery.BatcomDevice.GuaranteedCapacity - Battery.BatcomDevice.RemovedAmpereHours)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B15", Battery.BatcomDevice.SoftwareVersion).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B16", Battery.BatcomDevice.MacAddress).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B17", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.Uptime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B18", Battery.BatcomDevice.EventCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B19", Battery.FullChargeLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B20", Battery.IntermediateLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B21", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.LoadingTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B22", Battery.BatcomDevice.AddedAmpereHours).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    // Taken from the pre-pass loop over start events, not from the device
                    // counters.
                    SetValue("B23", lastRemoved).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B24", Battery.BatcomDevice.UnloadingTimeFormatted).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B25", Battery.BatcomDevice.RemovedAmpereHours).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    SetValue("B26", lastUsed).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    SetValue("B27", Battery.DischargeLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Total discharge time is the sum of all TimeFrame ticks turned back into a
                    // TimeSpan. Example: 1 h 30 min plus 45 min gives 2 h 15 min; an empty list
                    // gives zero. Every log needs a TimeFrame, because .Value on a null Nullable
                    // throws InvalidOperationException.
                    SetValue("B28", BatcomDevice.FormatToOperatingHours(new TimeSpan(Battery.DischargeLogs.Sum(l => l.TimeFrame.Value.Ticks)))).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B29", Battery.BadElectrolyteLevelLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Same tick summing as B28, applied to the bad electrolyte level logs; rows 32
                    // and 34 repeat it for low and high temperature logs.
                    SetValue("B30", BatcomDevice.FormatToOperatingHours(new TimeSpan(Battery.BadElectrolyteLevelLogs.Sum(l => l.TimeFrame.Value.Ticks)))).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B31", Battery.LowTemperatureLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B32", BatcomDevice.FormatToOperatingHours(new TimeSpan(Battery.LowTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)))).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B33", Battery.HighTemperatureLogs.Count).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B34", BatcomDevice.FormatToOperatingHours(new TimeSpan(Battery.HighTemperatureLogs.Sum(l => l.TimeFrame.Value.Ticks)))).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                }
                else
                {
                    SetValue("B1", Battery.Customer.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B2", Battery.Customer.Parent.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B3", Battery.BatcomDevice.NominalVoltageFormatted).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B4", Battery.BatcomDevice.NominalCapacity).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B5", Battery.BatcomDevice.BatteryIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B6", Battery.BatcomDevice.ManufacturerIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B7", Battery.BatcomDevice.VehicleIdentifier).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B8", Battery.BatcomDevice.ManufactureDate.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B9", Battery.BatcomDevice.StartupDate.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Device branch: reports the device's system time instead of the last read
                    // time used in the other branch.
                    SetValue("B10", Battery.BatcomDevice.SystemDateTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B11", Battery.BatcomDevice.SOC).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B12", Battery.BatcomDevice.CycleCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B13", Battery.BatcomDevice.GuaranteedCapacity).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Device branch: uses the stored residual capacity instead of subtracting
                    // removed ampere hours from the guaranteed capacity.
                    SetValue("B14", Battery.BatcomDevice.GuaranteedResidualCapacity).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B15", Battery.BatcomDevice.SoftwareVersion).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B16", Battery.BatcomDevice.MacAddress).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B17", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.Uptime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B18", Battery.BatcomDevice.EventCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Device branch: counts and durations below are taken from device counters
                    // rather than from counting or summing the battery's log lists.
                    SetValue("B19", Battery.BatcomDevice.FullChargeCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B20", Battery.BatcomDevice.IntermediateChargeCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B21", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.LoadingTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B22", Battery.BatcomDevice.AddedAmpereHours).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    SetValue("B23", lastRemoved).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B24", Battery.BatcomDevice.UnloadingTimeFormatted).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B25", Battery.BatcomDevice.RemovedAmpereHours).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    SetValue("B26", lastUsed).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                    SetValue("B27", Battery.BatcomDevice.TotalDischargeCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B28", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.TotalDischargeTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B29", Battery.BatcomDevice.BadElectrolyteLevelCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B30", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.BadElectrolyteLevelTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B31", Battery.BatcomDevice.LowTemperatureCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B32", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.LowTemperatureTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B33", Battery.BatcomDevice.HighTemperatureCount).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B34", BatcomDevice.FormatToOperatingHours(Battery.BatcomDevice.HighTemperatureTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                }
                #endregion first sheet

                waitForm.SetProgress(20, Translator.Translate("Erstelle Tabellen..."));
                #region second sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[2];

                // Set battery names
                foreach (EventLog ev in Battery.BatcomDevice.KnownEventLogs)
                {
                    // SetData below reads a BatteryName column, so each event log gets the device
                    // name first. This changes the shared event log objects themselves, so the
                    // name stays set after the export.
                    ev.BatteryName = Battery.BatcomDevice.Name;
                }

                // Dumps all known event logs starting at A1; each XlsColumnInfo pairs an EventLog
                // property name with its header text, and Voltage also gets a two-decimal number
                // format.
                SetData("A", 1, Battery.BatcomDevice.KnownEventLogs, new List<XlsColumnInfo>()
                {
                    new XlsColumnInfo("BatteryName", "Batteriekennung"),
                    new XlsColumnInfo("Position", "Nummer"),
                    new XlsColumnInfo("CategoryName", "Id"),
                    new XlsColumnInfo("DateStr", "Datum/Zeit"),
                    new XlsColumnInfo("Voltage", "Batteriespannung [V]", "#,##0.00"),
                    new XlsColumnInfo("Current", "Batteriestrom [A]"),
                    new XlsColumnInfo("Temperature", "Batterietemperatur [°C]"),
                    new XlsColumnInfo("SOC", "Ladestatus [%]"),
                    new XlsColumnInfo("AmpereHours", "Amperestunden [Ah]"),
                    new XlsColumnInfo("FormattedIdleTime", "Ruhezeit [hh:mm:ss]"),
                    new XlsColumnInfo("ChargerIdentifier", "Ladegeraet"),
                    new XlsColumnInfo("RecuperatedEnergy", "Rekuperierte Energie [Ah]"),
                    new XlsColumnInfo("MaxTemperature", "Max. Temperatur [°C]"),
                    new XlsColumnInfo("MinTemperature", "Min. Temperatur [°C]"),
                    new XlsColumnInfo("ChargingCircuitVoltage", "Schlusspannung [V]"),
                    new XlsColumnInfo("ChargingCircuitCurrent", "Schlusstrom [A]"),
                    new XlsColumnInfo("MiddleVoltage", "Mittelspannung [V]")
                }, false, false);

                // Sheet 2 is autofitted here because the final loop only autofits and filters
                // sheets 3 to 8.
                AutoFit();
                #endregion second sheet

                waitForm.SetProgress(30,Translator.Translate( "Erstelle Tabellen..."));
                #region third sheet

                // Charging sheet: each loading start event opens a row, and the unloading or
                // restart events after it complete that row.
                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[3];

                row = 2;
                foreach (EventLog eventLog in Battery.BatcomDevice.KnownEventLogs)
                {
                    // Fills A, B, C and K, records the start time, and advances row so the open
                    // row is always row - 1.
                    if (eventLog.IsLoading && eventLog.IsStartEvent)
                    {
                        SetValue("A" + row, Battery.BatcomDevice.Name);
                        SetValue("B" + row, eventLog.Date.ToString());
                        SetValue("C" + row, eventLog.SOC);
                        SetValue("K" + row, eventLog.ChargerIdentifier);

                        lastTime = eventLog.Date;
                        lastDuration = eventLog.IdleTime;

                        // A new start clears the flag; only a following end event sets it again.
                        ongoingProcess = false;
                        row++;
                    }
                    else if ((eventLog.IsUnloading || eventLog.IsRestart) && row > 2)
                    {
                        SetValue("D" + (row - 1), eventLog.Date.ToString());
                        SetValue("E" + (row - 1), eventLog.AmpereHours);
                        SetValue("F" + (row - 1), eventLog.SOC);
                        SetValue("G" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.Date.Subtract(lastTime) - eventLog.IdleTime));
                        SetValue("H" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.IdleTime));
                        SetValue("I" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.Date.Subtract(lastTime)));
                        SetValue("L" + (row - 1), eventLog.MaxTemperature);
                        SetValue("M" + (row - 1), eventLog.MinTemperature);
                        SetValue("N" + (row - 1), eventLog.ChargingCircuitVoltage);
                        SetValue("O" + (row - 1), eventLog.ChargingCircuitCurrent);
                        SetValue("P" + (row - 1), eventLog.MiddleVoltage);
                        ongoingProcess = true;
                    }
                }

                // Not found
                if (!ongoingProcess)
                {
                    // Reached when the last start event has no end event after it. With no
                    // matching events at all row is still 2, so the note lands in J1.
                    SetValue("J" + (row - 1), Translator.Translate("Die Phase ist weiterhin aktiv"));
                }
                #endregion third sheet

                waitForm.SetProgress(40, Translator.Translate("Erstelle Tabellen..."));
                #region fourth sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[4];

                // This sheet's data starts at row 3, so row == 3 below means no unloading row has
                // been opened yet.
                row = 3;

                // lastTime is not reset and still holds the last charging start from sheet 3; the
                // row == 3 branch keeps that stale value from being used.
                lastDuration = new TimeSpan();
                foreach (EventLog eventLog in Battery.BatcomDevice.KnownEventLogs)
                {
                    // Any unloading event opens a row here; unlike sheet 3 there is no
                    // IsStartEvent check.
                    if (eventLog.IsUnloading)
                    {
                        lastTime = eventLog.Date;
                        lastDuration = eventLog.IdleTime;

                        SetValue("A" + row, Battery.BatcomDevice.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("B" + row, eventLog.Date.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("C" + row, eventLog.SOC).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                        row++;
                    }
                    else if (eventLog.IsLoading || eventLog.IsRestart)
                    {
                        // Completes the open row; if no unloading row exists yet, row - 1 is 2 and
                        // the values go into row 2.
                        SetValue("D" + (row - 1), eventLog.Date.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("E" + (row - 1), eventLog.AmpereHours).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("F" + (row - 1), eventLog.SOC).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

                        // Without a preceding unloading event no elapsed time can be computed, so
                        // column J gets a note instead of G and I.
                        if (row == 3)
                        {
                            SetValue("J" + (row - 1), Translator.Translate("Kein Startzeitpunkt gefunden")).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        }
                        else
                        {
                            SetValue("G" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.Date.Subtract(lastTime) - eventLog.IdleTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                            SetValue("I" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.Date.Subtract(lastTime))).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        }

                        SetValue("H" + (row - 1), BatcomDevice.FormatToOperatingHours(eventLog.IdleTime)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("K" + (row - 1), eventLog.RecuperatedEnergy).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("L" + (row - 1), eventLog.MaxTemperature).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("M" + (row - 1), eventLog.MinTemperature).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("N" + (row - 1), eventLog.ChargingCircuitVoltage).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("O" + (row - 1), eventLog.ChargingCircuitCurrent).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetValue("P" + (row - 1), eventLog.MiddleVoltage).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    }
                }
                #endregion fourth sheet

                waitForm.SetProgress(50, Translator.Translate("Erstelle Tabellen..."));
                #region firth sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[5];

                // Discharge phases: restart events stay in the filtered list alongside discharge
                // events, and each ChargingLog returned by LogTools.GetLog becomes one row
                // starting at row 2.
                log = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(eventLog => eventLog.IsDischarge || eventLog.IsRestart).ToList());
                row = 2;
                foreach (ChargingLog phaseLog in log)
                {
                    SetValue("A" + row, Battery.BatcomDevice.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B" + row, phaseLog.StartTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("C" + row, phaseLog.StartVoltage.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("D" + row, phaseLog.StartSOC.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("E" + row, phaseLog.EndTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("F" + row, phaseLog.EndVoltage.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("G" + row, phaseLog.EndSOC.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("H" + row, phaseLog.TotalTimeDuration).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Active phases get a translated note; finished ones get an empty string so
                    // the column stays blank.
                    SetValue("I" + row, phaseLog.IsActive ? Translator.Translate("Die Phase ist weiterhin aktiv") : "");
                    row++;
                }

                #endregion firth sheet

                waitForm.SetProgress(60, Translator.Translate("Erstelle Tabellen..."));
                #region sixth sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[6];

                // Electrolyte level phases, with the same restart filter and row handling as sheet
                // 5 but only start, end, duration and the active note.
                log = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(eventLog => eventLog.IsElectrolyteLevel || eventLog.IsRestart).ToList());
                row = 2;
                foreach (ChargingLog phaseLog in log)
                {
                    SetValue("A" + row, Battery.BatcomDevice.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B" + row, phaseLog.StartTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("C" + row, phaseLog.EndTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("D" + row, phaseLog.TotalTimeDuration).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("E" + row, phaseLog.IsActive ? Translator.Translate("Die Phase ist weiterhin aktiv") : "");
                    row++;
                }

                #endregion sixth sheet

                waitForm.SetProgress(70, Translator.Translate("Erstelle Tabellen..."));
                #region seventh sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[7];

                // Low temperature phases, laid out exactly like sheet 6.
                log = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(eventLog => eventLog.IsLowTemperature || eventLog.IsRestart).ToList());
                row = 2;
                foreach (ChargingLog phaseLog in log)
                {
                    SetValue("A" + row, Battery.BatcomDevice.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B" + row, phaseLog.StartTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("C" + row, phaseLog.EndTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("D" + row, phaseLog.TotalTimeDuration).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("E" + row, phaseLog.IsActive ? Translator.Translate("Die Phase ist weiterhin aktiv") : "");
                    row++;
                }

                #endregion seventh sheet

                waitForm.SetProgress(80, Translator.Translate("Erstelle Tabellen..."));
                #region eigth sheet

                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[8];

                // High temperature phases, laid out exactly like sheets 6 and 7.
                log = LogTools.GetLog(Battery.BatcomDevice.KnownEventLogs.Where(eventLog => eventLog.IsHighTemperature || eventLog.IsRestart).ToList());
                row = 2;

                foreach (ChargingLog phaseLog in log)
                {
                    SetValue("A" + row, Battery.BatcomDevice.Name).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("B" + row, phaseLog.StartTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("C" + row, phaseLog.EndTime.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("D" + row, phaseLog.TotalTimeDuration).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetValue("E" + row, phaseLog.IsActive ? Translator.Translate("Die Phase ist weiterhin aktiv") : "");
                    row++;
                }

                #endregion eigth sheet

                waitForm.SetProgress(90, Translator.Translate("Erstelle Tabellen..."));
                // Second formatting pass with the same rules as the first, applied again now that
                // all cells have been written, so every written cell ends up text-formatted and
                // left-aligned.
                for (int i = 1; i <= 8; ++i)
                {
                    ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[i];
                    if (i >= 2)
                    {
                        GetColumn("A:Z").NumberFormat = "@";
                        GetColumn("A:Z").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    }
                    else
                    {
                        GetColumn("B").NumberFormat = "@";
                    }
                }

                // Sheets 3 to 8 get an AutoFilter and column widths fitted; sheet 1 is left as it
                // is, and sheet 2 was already autofitted.
                for (int i = 1; i <= 8; ++i)
                {
                    ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[i];
                    if (i > 2)
                    {
                        AutoFilter();
                        AutoFit();
                    }
                }

                // Makes the summary sheet active before saving so the workbook is saved with sheet
                // 1 selected.
                ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)Sheets[1];
                // Turns off Excel's prompts so Save does not stop on a dialog.
                Application.DisplayAlerts = false;
                Workbook.Save();
            }
            finally
            {
                // Runs on success and on error, so the wait form never stays open after Generate
                // returns or throws.
                waitForm.Close();
            }
        }

        /// <summary>
        /// Wraps an event log in a new BatteryEvent created through the battery's DataManager;
        /// Generate uses it only for the start-event list in its first pass.
        /// </summary>
        private BatteryEvent CreateBatteryEvent(EventLog eventLog)
        {
            BatteryEvent batteryEvent = Battery.DataManager.Create<BatteryEvent>(true);
            batteryEvent.EventLog = eventLog;
            return batteryEvent;
        }
        #endregion methods
    }
}
