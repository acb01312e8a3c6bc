/*
 * Models one charging phase as a start event and an optional end event, linked to neighbouring
 * phases through Prev and Next. A phase without an EndEvent counts as active, and its times are
 * measured against the current clock. The formatted properties turn the nullable values into
 * display strings.
 */
using static Telveren.Belatron;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Core.Devices;
using Valtevel.Core.Data;
using Valtevel;
using Valtevel.Tools;
using System;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    [DbTable(Name = "ChargingLog")]
    public class ChargingLog: PersistentObject
    {
        #region Primary
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public Int32 Id { get; set; }
        #endregion

        #region Columns

        [DbColumn()]
        public string Identifier { get; set; }

        public EventLog StartEvent { get; set; }

        public EventLog EndEvent { get; set; }

        public ChargingLog Prev { get; set; }

        public ChargingLog Next { get; set; }


        public DateTime? StartTime => StartEvent?.Date;

        public Int32? StartSOC => StartEvent?.SOC;

        /// <summary>
        /// When StartEvent is null, the null SOC concatenates as empty, giving just "%"; the
        /// voltage and end variants behave the same way.
        /// </summary>
        public string StartSOCFormatted => StartSOC + "%";

        public double? StartVoltage => StartEvent?.Voltage;

        public string StartVoltageFormatted => StartVoltage + " V";


        public DateTime? EndTime => EndEvent?.Date;
        
        public Int32? EndSOC => EndEvent?.SOC;

        public string EndSOCFormatted => EndSOC + "%";
        public double? EndVoltage => EndEvent?.Voltage;

        public string EndVoltageFormatted => EndVoltage + " V";

        public double? Temperature => EndEvent?.Temperature;

        /// <summary>
        /// Temperature comes from the end event only, so an active phase shows "---".
        /// </summary>
        public String TemperatureFormatted => EndEvent != null ? Temperature.ToString() : "---";
        public String TemperatureFormattedUnit => EndEvent != null ? Temperature + " °C" : "---";






        /// <summary>
        /// For an active phase, the elapsed time up to now is rebuilt from days, hours, minutes and
        /// seconds, which drops fractions of a second. StartEvent must be non-null in both
        /// branches.
        /// </summary>
        public TimeSpan TotalTime => EndEvent != null ? EndEvent.Date.Subtract(StartEvent.Date) : new TimeSpan(DateTime.Now.Subtract(StartEvent.Date).Days,DateTime.Now.Subtract(StartEvent.Date).Hours, DateTime.Now.Subtract(StartEvent.Date).Minutes, DateTime.Now.Subtract(StartEvent.Date).Seconds);

        public string TotalTimeDuration => DateTools.FormatToHours(TotalTime);

        public int NominalCapacity { get; set; }

        /// <summary>
        /// Depends on Next being null, whereas State and IsActive depend on EndEvent being null, so
        /// the two can disagree.
        /// </summary>
        public string LoadingState => Next == null ? Globals.Translator.Translate("Die Phase ist aktiv") : "";

        public bool IsActive => EndEvent == null;

        /// <summary>
        /// Null whenever StartEvent is null, since the nullable subtraction then gives null.
        /// </summary>
        public TimeSpan? TimeFrame => IsActive? DateTime.Now - this.StartTime : this.EndTime - this.StartTime;


        public string State => IsActive ? Globals.Translator.Translate("Die Phase ist aktiv") : "";

        #endregion

    }
}
