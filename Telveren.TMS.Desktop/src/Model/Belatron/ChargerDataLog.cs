/*
 * Models one measurement sample taken from a charger, stored with a generated Id and a Timestamp.
 * The remaining properties hold the electrical readings copied in by Charger.LogData, plus a few
 * values derived and formatted for display.
 */
using Valtevel.Core.Data;
using Valtevel;
using Valtevel.Tools;
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    [DbTable(Name = "ChargerDataLog")]
    public class ChargerDataLog : PersistentObject
    {
        #region Primary
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public Int32 Id { get; set; }
        #endregion Primary

        #region Columns

        [DbColumn()]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Position is assigned by Charger.LogData as a one-based index within its Datalogs list.
        /// </summary>
        public Int32 Position { get; set; }

        public double ElectricCurrent { get; set; }

        public double Temperature { get; set; }

        public double MiddleCurrent { get; set; }

        public double CapacityLoaded { get; set; }

        public double SOC { get; set; }

        public double VoltageMaster { get; set; }

        /// <summary>
        /// Average per-cell voltage: 48.0 V over 24 cells gives 2.0 V. Because both values are
        /// doubles, a CellCount of 0 yields Infinity, or NaN when the voltage is also 0, rather
        /// than an exception.
        /// </summary>
        public double CellVoltage => VoltageMaster / CellCount;

        public double OutputVoltage { get; set; }

        public double NominalVoltage { get; set; }

        public double EOCCellVoltage { get; set; }

        public double VoltageL1L2 { get; set; }

        public double VoltageL2L3 { get; set; }

        public double VoltageL3L1 { get; set; }

        public double CurrentMaster { get; set; }

        public double CellCount { get; set; }

        public Int64 UTCTime { get; set; }

        /// <summary>
        /// Passes the raw UTCTime value, which Charger.LogData copies from the device's UtcTime,
        /// through DateTools.FromUnixtime.
        /// </summary>
        public DateTime UTCTimeFormatted => DateTools.FromUnixtime(UTCTime);

        public List<Double> VoltageSlave { get; set; }

        public List<Double> CurrentSlave { get; set; }

        public bool IsMasterAdjusted { get; set; }

        public string IsMasterAdjustedFormatted => IsMasterAdjusted ? Globals.Translator.Translate("Ja") : Globals.Translator.Translate("Nein");

        public string TimestampFormatted => Timestamp.ToString("dd.MM.yyy HH:mm:ss");
        #endregion Columns
    }
}
