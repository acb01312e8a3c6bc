/*
 * Holds one charging phase as a persistent record whose displayed values are read from its start
 * and end events, with Prev and Next linking it to neighbouring phases. Only Id and Identifier
 * carry column attributes; the events, neighbours and NominalCapacity are set from outside. An
 * EndEvent of null marks the phase as still running, and duration values then measure up to the
 * current clock. The Formatted and Duration properties turn the numbers into display strings.
 */
using Telveren.TMS.Core.Batcom;
using Valtevel.Core.Data;
using static Valtevel.Globals;
using Valtevel.Tools;
using System;

namespace Telveren.TMS.Desktop.Model.Batcom
{
    /// <summary>
    /// Informationen über eine Phase
    /// </summary>
    [DbTable(Name = nameof(ChargingLog))]
    public class ChargingLog : PersistentObject
    {
        /// <summary>
        /// Datenbank Eintrag
        /// </summary>
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }

        [DbColumn()]
        public string Identifier { get; set; }


        /// <summary>
        /// Startereignis
        /// </summary>
        public EventLog StartEvent { get; set; }

        /// <summary>
        /// Endereignis
        /// </summary>
        public EventLog EndEvent { get; set; }

        /// <summary>
        /// Vorherige Phase
        /// </summary>
        public ChargingLog Prev { get; set; }

        /// <summary>
        /// Nächste Phase
        /// </summary>
        public ChargingLog Next { get; set; }

        /// <summary>
        /// Startzeit
        /// </summary>
        public DateTime? StartTime => StartEvent?.Date;

        /// <summary>
        /// Start SOC
        /// </summary>
        public int? StartSOC => StartEvent?.SOC;
        /// <summary>
        /// A null StartSOC concatenates as an empty string, so without a start event this yields
        /// just "%"; the other unit strings below behave the same way.
        /// </summary>
        public string StartSOCFormatted => StartSOC + "%";

        /// <summary>
        /// Start Spannung
        /// </summary>
        public double? StartVoltage => StartEvent?.Voltage;
        public string StartVoltageFormatted => StartVoltage + " V";

        
        /// <summary>
        /// Endzeit
        /// </summary>
        public DateTime? EndTime => EndEvent?.Date;

        /// <summary>
        /// End SOC
        /// </summary>
        public int? EndSOC => EndEvent?.SOC;
        public string EndSOCFormatted => EndSOC + "%";

        /// <summary>
        /// End Spannung
        /// </summary>
        public double? EndVoltage => EndEvent?.Voltage;
        public string EndVoltageFormatted => EndVoltage + " V";

        /// <summary>
        /// Temperatur
        /// </summary>
        public double? Temperature => EndEvent?.Temperature;
        /// <summary>
        /// Shows the temperature only when an end event exists and reports its sensor as enabled,
        /// otherwise "---".
        /// </summary>
        public string TemperatureFormatted => EndEvent != null && EndEvent.IsTemperatureSensorEnabled ? Temperature.ToString() : "---";
        public string TemperatureFormattedUnit => EndEvent != null && EndEvent.IsTemperatureSensorEnabled ? Temperature + " °C" : "---";

        /// <summary>
        /// Gesamtzeit der Phase
        /// </summary>
        public TimeSpan TotalTime => EndEvent != null ? EndEvent.Date.Subtract(StartEvent.Date) : new TimeSpan(DateTime.Now.Subtract(StartEvent.Date).Days, DateTime.Now.Subtract(StartEvent.Date).Hours, DateTime.Now.Subtract(StartEvent.Date).Minutes, DateTime.Now.Subtract(StartEvent.Date).Seconds);

        /// <summary>
        /// Leerlaufzeit
        /// </summary>
        public TimeSpan? IdleTime => EndEvent?.IdleTime;

        /// <summary>
        /// Ladezeit ohne Leerlaufzeit
        /// </summary>
        public TimeSpan? WorkingTime => IdleTime == null ? TotalTime : TotalTime.Subtract(IdleTime.Value);
        public string WorkingTimeDuration => WorkingTime == null ? "" : DateTools.FormatToHours(WorkingTime.Value);
        public string IdleTimeDuration => IdleTime == null ? "" : DateTools.FormatToHours(IdleTime.Value);
        /// <summary>
        /// For an active phase TotalTime counts from StartEvent to now, truncated to whole seconds,
        /// so this text changes between reads; WorkingTime subtracts IdleTime from it when one is
        /// known.
        /// </summary>
        public string TotalTimeDuration => DateTools.FormatToHours(TotalTime);

        /// <summary>
        /// Amperestunden
        /// </summary>
        public double? AmpereHours => EndEvent?.AmpereHours;



        /// <summary>
        /// Nominalkapaziät
        /// </summary>
        public int NominalCapacity { get; set; } = 0;

        /// <summary>
        /// Ampere-hours per working hour divided by a fifth of NominalCapacity, taken with integer
        /// division: 100 Ah over 10 h at capacity 200 gives 10 / 40 = 0.25. A null AmpereHours
        /// makes the result null.
        /// </summary>
        public double? I5h => AmpereHours / WorkingTime.Value.TotalHours / (NominalCapacity / 5);
        public double? I5hRounded => I5h.HasValue ? Math.Round(I5h.Value, 2) : (double?)null;

        /// <summary>
        /// Ladefaktor
        /// </summary>
        public double? LF => (Prev == null || Prev.AmpereHours == 0) ? 0 : -(AmpereHours / Prev.AmpereHours);
        /// <summary>
        /// LF negates the ratio of this phase's ampere-hours to the previous phase's, so 55 after
        /// -50 gives 1.1; it is 0 without a previous phase or when that phase has 0 Ah.
        /// </summary>
        public double? LFRounded => LF.HasValue ? Math.Round(LF.Value, 2) : (double?)null;

        /// <summary>
        /// Tests Next, whereas State below tests EndEvent, though both return the same translated
        /// text.
        /// </summary>
        public string LoadingState => Next == null ? Translator.Translate("Die Phase ist aktiv") : "";

        public bool IsActive => EndEvent == null;

        /// <summary>
        /// An active phase is measured up to now; a missing start event makes the result null.
        /// </summary>
        public TimeSpan? TimeFrame => (IsActive ? DateTime.Now : EndTime) - StartTime;
        public string State => IsActive ? Translator.Translate("Die Phase ist aktiv") : "";
    }
}
