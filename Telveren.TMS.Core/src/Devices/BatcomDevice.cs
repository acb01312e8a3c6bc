/*
 * Wraps a battery-monitoring device reached over an ISocket and exposes most of its readings and
 * settings as properties. Each property getter or setter sends a named command through SendCommand
 * and casts or converts the reply. The constructor connects a BatcomProtocol to the socket so that
 * incoming data reaches it. Connect must run before anything else: it retries the base connect
 * until a HELO arrives, exchanges a HELO request and response, and then caches the sensor-enable
 * flags that the display properties read instead of querying the device. Time values come in
 * layers: a raw UTC or TimeSpan property talks to the device, a local-time wrapper converts
 * through BatcomProtocol, and string wrappers format or parse with the static helpers at the
 * bottom. Deleting events or measures, or changing storage-related settings, empties
 * KnownEventLogs or KnownMeasures and raises a storage-changed event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telveren.TMS.Core.Batcom;
using System.Diagnostics;
using EventLog = Telveren.TMS.Core.Batcom.EventLog;

namespace Telveren.TMS.Core.Devices
{
    /// <summary>
    /// Reading any device-backed property performs a fresh command exchange every time, with no
    /// caching. A getter that uses another device-backed property, such as a version gate or a
    /// Formatted wrapper, therefore costs extra exchanges per read.
    /// </summary>
    public class BatcomDevice : Device
    {
        public static int Seed = 0;
        /// <summary>
        /// OEM type codes for which CurrentMeasurementProbe reports true. The constructor creates
        /// it empty, so the probe flag stays false until callers add codes.
        /// </summary>
        public List<int> CurrentMeasurementProbeOemTypes;
        public virtual int MinVersion { get; set; }

        public BatcomDevice(ISocket socket) : base(socket)
        {
            // The lists are created here so that PowerUpCount and the SideEffect cleared methods
            // can use them without null checks.
            KnownEventLogs = new List<EventLog>();
            KnownMeasures = new List<Measure>();
            CurrentMeasurementProbeOemTypes = new List<int>();
            // The protocol keeps the socket as its Superior. The subscription on the next line
            // routes every chunk the socket receives into the protocol's ReceiveData, and that is
            // how incoming data reaches the protocol, including the HELO events that Connect waits
            // on.
            Protocol = new BatcomProtocol() { Superior = socket };
            // Protocol is held as its base type, so the handler casts it back to BatcomProtocol on
            // each receive.
            socket.OnReceive += (obj, args) => ((BatcomProtocol)Protocol).ReceiveData(obj, args);
        }

        /// <summary>
        /// Live readings use the non-generic SendCommand and unbox the reply with a direct cast.
        /// The boxed reply must therefore be exactly a double (or bool or int below); a boxed value
        /// of another type throws InvalidCastException. The setters are empty, so assigning has no
        /// effect.
        /// </summary>
        public virtual double Voltage { get { return (double)SendCommand("GetVoltage"); } set { } }
        public virtual double ElectricCurrent { get { return (double)SendCommand("GetElectricCurrent"); } set { } }
        public virtual double Temperature { get { return (double)SendCommand("GetTemperature"); } set { } }
        public virtual bool IsElectrolyteLevelGood { get { return (bool)SendCommand("IsElectrolyteLevelGood"); } set { } }
        /// <summary>
        /// Checks the version first, which is one GetSoftwareVersion exchange. Firmware below 103
        /// gets false without the live-view command being sent.
        /// </summary>
        public virtual bool IsElectrolyteLevelGoodLiveView { get { return SoftwareVersionParsed >= 103 ? (bool)SendCommand("GetIsElectrolyteLevelGoodLiveView") : false; } set { } }
        public virtual int SOC { get { return (int)SendCommand("GetSOC"); } set { } }
        public virtual double MiddleVoltage { get { return (double)SendCommand("GetMiddleVoltage"); } set { } }

        /// <summary>
        /// Counters and statistics use the generic SendCommand&lt;T&gt;, and each setter writes the
        /// value straight back to the device. Reading and then writing the same property is two
        /// separate exchanges.
        /// </summary>
        public virtual int FullChargeCount { get { return SendCommand<int>("GetFullChargeCount"); } set { SendCommand("SetFullChargeCount", value); } }
        public virtual int IntermediateChargeCount { get { return SendCommand<int>("GetIntermediateChargeCount"); } set { SendCommand("SetIntermediateChargeCount", value); } }
        public virtual TimeSpan LoadingTime { get { return SendCommand<TimeSpan>("GetLoadingTime"); } set { SendCommand("SetLoadingTime", value); } }
        /// <summary>
        /// Reads LoadingTime and renders it as total hours, so 2 days 3 h 4 min 5 s shows as
        /// 51:04:05. Assigning a string parses it back in the same layout and sends SetLoadingTime
        /// through the TimeSpan setter.
        /// </summary>
        public virtual string LoadingTimeFormatted { get { return FormatToOperatingHours(LoadingTime); } set { LoadingTime = ParseFromOperatingHours(value); } }
        public virtual double AddedAmpereHours { get { return SendCommand<double>("GetAddedAmpereHours"); } set { SendCommand("SetAddedAmpereHours", value); } }
        public virtual TimeSpan UnloadingTime { get { return SendCommand<TimeSpan>("GetUnloadingTime"); } set { SendCommand("SetUnloadingTime", value); } }
        public virtual string UnloadingTimeFormatted { get { return FormatToOperatingHours(UnloadingTime); } set { UnloadingTime = ParseFromOperatingHours(value); } }
        public virtual double RemovedAmpereHours { get { return SendCommand<double>("GetRemovedAmpereHours"); } set { SendCommand("SetRemovedAmpereHours", value); } }

        public virtual int TotalDischargeCount { get { return SendCommand<int>("GetTotalDischargeCount"); } set { SendCommand("SetTotalDischargeCount", value); } }

        public virtual TimeSpan TotalDischargeTime { get { return SendCommand<TimeSpan>("GetTotalDischargeTime"); } set { SendCommand("SetTotalDischargeTime", value); } }
        /// <summary>
        /// Hours rounded to two decimals, for example 90 minutes gives 1.5. There is no setter.
        /// </summary>
        public virtual double TotalDischargeTimeHours { get { return Math.Round(TotalDischargeTime.TotalHours, 2); } }
        public virtual string TotalDischargeTimeFormatted { get { return FormatToOperatingHours(TotalDischargeTime); } set { TotalDischargeTime = ParseFromOperatingHours(value); } }

        public virtual int BadElectrolyteLevelCount { get { return SendCommand<int>("GetBadElectrolyteLevelCount"); } set { SendCommand("SetBadElectrolyteLevelCount", value); } }

        public virtual TimeSpan BadElectrolyteLevelTime { get { return SendCommand<TimeSpan>("GetBadElectrolyteLevelTime"); } set { SendCommand("SetBadElectrolyteLevelTime", value); } }
        public virtual double BadElectrolyteLevelTimeHours { get { return Math.Round(BadElectrolyteLevelTime.TotalHours, 2); } }
        public virtual string BadElectrolyteLevelTimeFormatted { get { return FormatToOperatingHours(BadElectrolyteLevelTime); } set { BadElectrolyteLevelTime = ParseFromOperatingHours(value); } }

        public virtual int LowTemperatureCount { get { return SendCommand<int>("GetLowTemperatureCount"); } set { SendCommand("SetLowTemperatureCount", value); } }


        public virtual TimeSpan LowTemperatureTime { get { return SendCommand<TimeSpan>("GetLowTemperatureTime"); } set { SendCommand("SetLowTemperatureTime", value); } }
        public virtual double LowTemperatureTimeHours { get { return Math.Round(LowTemperatureTime.TotalHours, 2); } }
        public virtual string LowTemperatureTimeFormatted { get { return FormatToOperatingHours(LowTemperatureTime); } set { LowTemperatureTime = ParseFromOperatingHours(value); } }

        public virtual int HighTemperatureCount { get { return SendCommand<int>("GetHighTemperatureCount"); } set { SendCommand("SetHighTemperatureCount", value); } }

        public virtual TimeSpan HighTemperatureTime { get { return SendCommand<TimeSpan>("GetHighTemperatureTime"); } set { SendCommand("SetHighTemperatureTime", value); } }
        public virtual double HighTemperatureTimeHours { get { return Math.Round(HighTemperatureTime.TotalHours, 2); } }
        public virtual string HighTemperatureTimeFormatted { get { return FormatToOperatingHours(HighTemperatureTime); } set { HighTemperatureTime = ParseFromOperatingHours(value); } }

        /// <summary>
        /// The setter is empty, so nominal voltage recognition cannot be switched from here.
        /// NominalVoltageFormatted reads this flag.
        /// </summary>
        public virtual bool IsNominalVoltageRecognitionEnabled { get { return SendCommand<bool>("IsNominalVoltageRecognitionEnabled"); } set { } }

        public virtual int NominalCapacity { get { return SendCommand<int>("GetNominalCapacity"); } set { SendCommand("SetNominalCapacity", value); } }

        /// <summary>
        /// The identifiers travel as strings in both directions; whatever string is assigned is
        /// passed to the command unchanged.
        /// </summary>
        public virtual string BatteryIdentifier { get { return SendCommand<string>("GetBatteryIdentifier"); } set { SendCommand("SetBatteryIdentifier", value); } }
        public virtual string ManufacturerIdentifier { get { return SendCommand<string>("GetManufacturerIdentifier"); } set { SendCommand("SetManufacturerIdentifier", value); } }
        public virtual string VehicleIdentifier { get { return SendCommand<string>("GetVehicleIdentifier"); } set { SendCommand("SetVehicleIdentifier", value); } }
        public virtual DateTime ManufactureDateUTC { get { return SendCommand<DateTime>("GetManufactureDate"); } set { SendCommand("SetManufactureDate", value); } }
        /// <summary>
        /// Local-time view of the UTC property. Reading converts the device value with
        /// GetLocalFromUTC, and writing converts back with GetUTCFromLocal before the UTC setter
        /// sends the command.
        /// </summary>
        public DateTime ManufactureDate { get { return BatcomProtocol.GetLocalFromUTC(ManufactureDateUTC); } set { this.ManufactureDateUTC = BatcomProtocol.GetUTCFromLocal(value); } }
        /// <summary>
        /// Setting the date string keeps the current time of day: it parses dd.MM.yyyy with the
        /// current culture and adds ManufactureDate.TimeOfDay. That read hits the device once more
        /// before the write.
        /// </summary>
        public virtual string ManufactureDateFormatted { get { return ManufactureDate.ToString("dd.MM.yyyy"); } set { ManufactureDate = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.CurrentCulture) + ManufactureDate.TimeOfDay; } }
        /// <summary>
        /// Setting the time replaces only the time of day. For example, "7:30" goes through
        /// ParseInDayTimestamp as 7 min 30 s, so 00:07:30 is added to the current date.
        /// </summary>
        public virtual string ManufactureTimeFormatted { get { return ManufactureDate.ToString("HH:mm:ss"); } set { ManufactureDate = ManufactureDate.Date + ParseInDayTimestamp(value); } }

        public virtual DateTime InitialOperationDateUTC
        {
            get {
                // Starts as MinValue, so on firmware below 103, where no command is sent, the
                // fallback below always applies.
                DateTime date = DateTime.MinValue;
                if (SoftwareVersionParsed >= 103)
                {
                    date = SendCommand<DateTime>("GetInitialOperationDateTime");
                }
                // Any date before 2 Jan 2005, including MinValue or an unset device date, is
                // replaced by the current UTC time. Callers of this getter therefore never receive
                // a pre-2005 value.
                if (date < new DateTime(2005, 1, 2))
                {
                    date = DateTime.UtcNow;
                }
                return date;
            }
            set {
                // On firmware below 103 the assignment is dropped without any exchange or error.
                if (SoftwareVersionParsed >= 103)
                {
                    SendCommand("SetInitialOperationDateTime", value);
                }
            }
        }

        public DateTime InitialOperationDate { get { return BatcomProtocol.GetLocalFromUTC(InitialOperationDateUTC); } set { this.InitialOperationDateUTC = BatcomProtocol.GetUTCFromLocal(value); } }
        public virtual string InitialOperationDateFormatted { get { return InitialOperationDate.ToString("dd.MM.yyyy"); } set { InitialOperationDate = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.CurrentCulture) + InitialOperationDate.TimeOfDay; } }
        public virtual string InitialOperationTimeFormatted { get { return InitialOperationDate.ToString("HH:mm:ss"); } set { InitialOperationDate = InitialOperationDate.Date + ParseInDayTimestamp(value); } }

        /// <summary>
        /// Same three-layer pattern as the manufacture date: UTC on the device, a local wrapper,
        /// then date and time strings that each preserve the other half.
        /// </summary>
        public virtual DateTime StartupDateUTC { get { return SendCommand<DateTime>("GetStartupDate"); } set { SendCommand("SetStartupDate", value); } }
        public DateTime StartupDate { get { return BatcomProtocol.GetLocalFromUTC(StartupDateUTC); } set { this.StartupDateUTC = BatcomProtocol.GetUTCFromLocal(value); } }
        public virtual string StartupDateFormatted { get { return StartupDate.ToString("dd.MM.yyyy"); } set { StartupDate = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.CurrentCulture) + StartupDate.TimeOfDay; } }
        public virtual string StartupTimeFormatted { get { return StartupDate.ToString("HH:mm:ss"); } set { StartupDate = StartupDate.Date + ParseInDayTimestamp(value); } }

        public virtual double GuaranteedCapacity
        {
            get
            {
                return SendCommand<double>("GetGuaranteedCapacity");
            }
            set
            {
                // Reads the current value first, one extra exchange. A new value is sent only
                // while the device reports exactly zero, so once it is nonzero, further
                // assignments are ignored.
                if (GuaranteedCapacity == 0)
                    SendCommand("SetGuaranteedCapacity", value);
            }
        }
        public virtual string SoftwareVersion { get { return SendCommand<string>("GetSoftwareVersion"); } set { } }
        public virtual int SoftwareVersionParsed
        {
            get
            {
                // Takes the first six characters and strips "V" and ".", so "V01.03" becomes
                // "0103" and parses to 103, the threshold used by the version-gated members. The
                // string must have at least six characters, or Substring throws. What remains must
                // be an integer, or Convert throws.
                return Convert.ToInt32(this.SoftwareVersion.Substring(0, 6).Replace("V", "").Replace(".", ""));
            }
            set
            {
            }
        }

        /// <summary>
        /// The system clock follows the same UTC, local, date-string and time-string layering as
        /// the other dates, with no pre-2005 fallback.
        /// </summary>
        public virtual DateTime SystemDateTimeUTC { get { return SendCommand<DateTime>("GetSystemDateTime"); } set { SendCommand("SetSystemDateTime", value); } }
        public DateTime SystemDateTime { get { return BatcomProtocol.GetLocalFromUTC(SystemDateTimeUTC); } set { SystemDateTimeUTC = BatcomProtocol.GetUTCFromLocal(value); } }
        public virtual string SystemDateFormatted { get { return SystemDateTime.ToString("dd.MM.yyyy"); } set { SystemDateTime = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.CurrentCulture) + SystemDateTime.TimeOfDay; } }
        public virtual string SystemTimeFormatted { get { return SystemDateTime.ToString("HH:mm:ss"); } set { SystemDateTime = SystemDateTime.Date + ParseInDayTimestamp(value); } }
        
        public virtual bool LCDShowSelftest { get { return SendCommand<bool>("GetLCDShowSelftest"); } set { SendCommand("SetLCDShowSelftest", value); } }
        public virtual bool LCDShowCurrent { get { return SendCommand<bool>("GetLCDShowCurrent"); } set { SendCommand("SetLCDShowCurrent", value); } }
        public virtual bool LCDShowCellVoltage { get { return SendCommand<bool>("GetLCDShowCellVolatage"); } set { SendCommand("SetLCDShowCellVolatage", value); } }
        public virtual bool LCDShowVolatage { get { return SendCommand<bool>("GetLCDShowVolatage"); } set { SendCommand("SetLCDShowVolatage", value); } }
        public virtual bool LCDShowTemperature { get { return SendCommand<bool>("GetLCDShowTemperature"); } set { SendCommand("SetLCDShowTemperature", value); } }
        public virtual bool LCDShowSOC { get { return SendCommand<bool>("GetLCDShowSOC"); } set { SendCommand("SetLCDShowSOC", value); } }
        public virtual bool LCDShowTimeSinceLastCharge { get { return SendCommand<bool>("GetLCDShowTimeSinceLastCharge"); } set { SendCommand("SetLCDShowTimeSinceLastCharge", value); } }
        /// <summary>
        /// Mode 0 is shown as °C and any other value as °F. The bracketed unit text goes through
        /// the translator.
        /// </summary>
        public virtual int LCDTemperatureMode { get { return SendCommand<int>("GetLCDTemperatureMode"); } set { SendCommand("SetLCDTemperatureMode", value); } }
        public virtual string LCDTemperatureModeFormatted { get { return Config.Translator.Translate("[" + (this.LCDTemperatureMode == 0?"°C":"°F") + "]"); } }

        /// <summary>
        /// The underscore properties query the device directly. The same names without the
        /// underscore are cached fields, filled in Connect and read by the Formatted display
        /// properties.
        /// </summary>
        public virtual bool _IsCurrentSensorAvailable { get { return SendCommand<bool>("IsCurrentSensorAvailable"); } set { } }
        /// <summary>
        /// After sending the new setting, the setter reads it back from the device into the cached
        /// IsCurrentSensorEnabled. The cache then holds what the device reports, not the value
        /// assigned, at the cost of a second exchange. The three setters below work the same way.
        /// </summary>
        public virtual bool _IsCurrentSensorEnabled { get { return SendCommand<bool>("GetSensorsCurrentMeasure"); } set { SendCommand("SetSensorsCurrentMeasure", value); IsCurrentSensorEnabled = _IsCurrentSensorEnabled; } }
        public virtual bool _IsTemperatureSensorEnabled { get { return SendCommand<bool>("GetSensorsTemperatureMeasure"); } set { SendCommand("SetSensorsTemperatureMeasure", value); IsTemperatureSensorEnabled = _IsTemperatureSensorEnabled; } }
        public virtual bool _IsElectrolyteSensorEnabled { get { return SendCommand<bool>("GetSensorsElectrolyteMeasure"); } set { SendCommand("SetSensorsElectrolyteMeasure", value); IsElectrolyteSensorEnabled = _IsElectrolyteSensorEnabled; } }
        public virtual bool _IsMiddleVoltageEnabled { get { return SendCommand<bool>("GetSensorsMiddleVoltageMeasure"); } set { SendCommand("SetSensorsMiddleVoltageMeasure", value); IsMiddleVoltageEnabled = _IsMiddleVoltageEnabled; } }

        public virtual int LEDDisplayMode { get { return SendCommand<int>("GetLEDDisplayMode"); } set { SendCommand("SetLEDDisplayMode", value); } }

        public virtual TimeSpan BadElectrolyteRecognitionInterval { get { return SendCommand<TimeSpan>("GetBadElectrolyteRecognitionInterval"); } set { SendCommand("EnableBadElectrolyteRecognitionInterval", value); } }
        /// <summary>
        /// Shown as dd:hh:mm:ss from the Days, Hours, Minutes and Seconds components, so 1 day 2 h
        /// 3 min 4 s gives 01:02:03:04. Assigning parses the same layout and rejects hours above
        /// 23.
        /// </summary>
        public virtual string BadElectrolyteRecognitionIntervalFormatted { get { return FormatToOperatingDaysAndHours(BadElectrolyteRecognitionInterval); } set { BadElectrolyteRecognitionInterval = ParseFromOperatingDaysAndHours(value); } }

        public virtual TimeSpan FullChargeRecognitionInterval { get { return SendCommand<TimeSpan>("GetFullChargeRecognitionInterval"); } set { SendCommand("SetFullChargeRecognitionInterval", value); } }
        public virtual string FullChargeRecognitionIntervalFormatted { get { return FormatToOperatingHours(FullChargeRecognitionInterval); } set { FullChargeRecognitionInterval = ParseFromOperatingHours(value); } }

        public virtual double FullChargeRecognitionVoltage { get { return SendCommand<double>("GetFullChargeRecognitionVoltage"); } set { SendCommand("SetFullChargeRecognitionVoltage", value); } }

        /// <summary>
        /// Cached value filled from GetUpperCellCount during Connect. Within this class it is
        /// assigned nowhere else.
        /// </summary>
        public virtual int _UpperCellCount { get; set; }
        /// <summary>
        /// Derived from the device cell count with integer division. 12 cells gives 12/2+1 = 7, and
        /// 13 cells also gives 7 because 13/2 is 6.
        /// </summary>
        public virtual int MaximumUpperCellCount { get { return SendCommand<int>("GetCellCount")/2+1;}  set { }}
        /// <summary>
        /// Same halving minus one: 12 cells gives 5, so the allowed upper-cell range for 12 cells
        /// is 5 to 7. Each bound costs its own GetCellCount exchange.
        /// </summary>
        public virtual int MinimumUpperCellCount { get { return SendCommand<int>("GetCellCount")/2-1; } set { } }

        public virtual TimeSpan BadMiddleVoltageRecognitionInterval { get { return SendCommand<TimeSpan>("GetBadMiddleVoltageRecognitionInterval"); } set { SendCommand("SetBadMiddleVoltageRecognitionInterval", value); } }
        public virtual string BadMiddleVoltageRecognitionIntervalFormatted { get { return FormatToOperatingHours(BadMiddleVoltageRecognitionInterval); } set { BadMiddleVoltageRecognitionInterval = ParseFromOperatingHours(value); } }

        public virtual double BadMiddleVoltageRecognitionVoltage { get { return SendCommand<double>("GetBadMiddleVoltageRecognitionVoltage"); } set { SendCommand("SetBadMiddleVoltageRecognitionVoltage", value); } }

        /// <summary>
        /// The loading and unloading quarter times are plain doubles passed through unchanged, with
        /// no TimeSpan conversion or formatting.
        /// </summary>
        public virtual double FirstQuarterLoadingTime { get { return SendCommand<double>("GetFirstQuarterLoadingTime"); } set { SendCommand("SetFirstQuarterLoadingTime", value); } }
        public virtual double SecondQuarterLoadingTime { get { return SendCommand<double>("GetSecondQuarterLoadingTime"); } set { SendCommand("SetSecondQuarterLoadingTime", value); } }
        public virtual double ThirdQuarterLoadingTime { get { return SendCommand<double>("GetThirdQuarterLoadingTime"); } set { SendCommand("SetThirdQuarterLoadingTime", value); } }
        public virtual double FourthQuarterLoadingTime { get { return SendCommand<double>("GetFourthQuarterLoadingTime"); } set { SendCommand("SetFourthQuarterLoadingTime", value); } }
        public virtual double OverFourthQuarterLoadingTime { get { return SendCommand<double>("GetOverFourthQuarterLoadingTime"); } set { SendCommand("SetOverFourthQuarterLoadingTime", value); } }

        public virtual double FirstQuarterUnloadingTime { get { return SendCommand<double>("GetFirstQuarterUnloadingTime"); } set { SendCommand("SetFirstQuarterUnloadingTime", value); } }
        public virtual double SecondQuarterUnloadingTime { get { return SendCommand<double>("GetSecondQuarterUnloadingTime"); } set { SendCommand("SetSecondQuarterUnloadingTime", value); } }
        public virtual double ThirdQuarterUnloadingTime { get { return SendCommand<double>("GetThirdQuarterUnloadingTime"); } set { SendCommand("SetThirdQuarterUnloadingTime", value); } }
        public virtual double FourthQuarterUnloadingTime { get { return SendCommand<double>("GetFourthQuarterUnloadingTime"); } set { SendCommand("SetFourthQuarterUnloadingTime", value); } }
        public virtual double OverFourthQuarterUnloadingTime { get { return SendCommand<double>("GetOverFourthQuarterUnloadingTime"); } set { SendCommand("SetOverFourthQuarterUnloadingTime", value); } }

        /// <summary>
        /// The device stores the mode as an integer in which 0 means ring storage. The setter maps
        /// true to 0 and false to 1, and any nonzero reading counts as false.
        /// </summary>
        public virtual bool UseAsRingStorage { get { return SendCommand<int>("GetDatalogStorageMode") == 0; } set { SendCommand("SetDatalogStorageMode", value ? 0 : 1); } }
        public virtual bool UseLogEvent { get { return SendCommand<bool>("GetLogEvents"); } set { SendCommand("SetLogEvents", value); } }
        public virtual bool UseLogData { get { return SendCommand<bool>("GetLogData"); } set { SendCommand("SetLogData", value); } }
        /// <summary>
        /// After the setting changes, the local event log list is emptied and
        /// EventLogsStorageChanged is raised, so records read earlier are discarded locally.
        /// </summary>
        public virtual bool ContainChargerIdentifier { get { return SendCommand<bool>("GetIsEventLogContainingChargerIdentifier"); } set { SendCommand("SetIsEventLogContainingChargerIdentifier", value); SideEffectEventLogsCleared(); } }
        /// <summary>
        /// Resizing storage discards both local lists and raises both storage-changed events,
        /// events first and then measures.
        /// </summary>
        public virtual int EventStorageSize { get { return SendCommand<int>("GetEventStorageSize"); } set { SendCommand("SetEventStorageSize", value); SideEffectEventLogsCleared(); SideEffectMeasuresCleared(); } }
        public virtual TimeSpan DatalogInterval { get { return SendCommand<TimeSpan>("GetDatalogInterval"); } set { SendCommand("SetDatalogInterval", value); } }
        /// <summary>
        /// Expressed as whole seconds: a 2-minute interval shows as "120", and assigning "90" sends
        /// 90 s. int.Parse throws on text such as "1.5" or an empty string.
        /// </summary>
        public virtual string DatalogIntervalFormatted { get { return DatalogInterval.TotalSeconds.ToString(); } set { DatalogInterval = TimeSpan.FromSeconds(int.Parse(value)); } }
        public virtual DateTime DatalogStartDateUTC {
            get
            {
                // The same pre-2005 fallback as InitialOperationDateUTC applies, so an unset start
                // date reads as the current UTC time.
                DateTime date = SendCommand<DateTime>("GetDatalogStartDate");
                if (date < new DateTime(2005, 1, 2))
                {
                    date = DateTime.UtcNow;
                }
                return date;
            }
            set { SendCommand("SetDatalogStartDate", value); }
        }
        public DateTime DatalogStartDate { get { return BatcomProtocol.GetLocalFromUTC(DatalogStartDateUTC); } set { this.DatalogStartDateUTC = BatcomProtocol.GetUTCFromLocal(value); } }
        public virtual string DatalogStartDateFormatted { get { return DatalogStartDate.ToString("dd.MM.yyyy"); } set { DatalogStartDate = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.CurrentCulture) + DatalogStartDate.TimeOfDay; } }
        public virtual string DatalogStartTimeFormatted { get { return DatalogStartDate.ToString("HH:mm:ss"); } set { DatalogStartDate = DatalogStartDate.Date + ParseInDayTimestamp(value); } }
        /// <summary>
        /// Held as a TimeSpan rather than a DateTime, so it is formatted and parsed in the
        /// operating-hours layout like the other durations.
        /// </summary>
        public virtual TimeSpan DatalogStopDate { get { return SendCommand<TimeSpan>("GetDatalogStopDate"); } set { SendCommand("SetDatalogStopDate", value); } }
        public virtual string DatalogStopDateFormatted { get { return FormatToOperatingHours(DatalogStopDate); } set { DatalogStopDate = ParseFromOperatingHours(value); } }

        public virtual string NominalVoltageFormatted
        {
            get
            {
                // With automatic recognition, the translated template receives NominalVoltage as
                // its $1 argument; otherwise the number is shown with a V suffix. NominalVoltage
                // is a locally stored property, but the recognition flag is fetched from the
                // device on every read.
                return IsNominalVoltageRecognitionEnabled ? Config.Translator.Translate("Automatische Erkennung $1 V", this.NominalVoltage) : this.NominalVoltage.ToString() + " V";
            }
        }

        public virtual string NominalCapacityFormatted { get { return this.NominalCapacity.ToString() + " Ah"; } }

        public virtual string GuaranteedCapacityFormatted { get { return this.GuaranteedCapacity.ToString() + " Ah"; } }

        /// <summary>
        /// Device uptime with an empty setter. UptimeFormatted renders it in total hours, so it can
        /// exceed 24.
        /// </summary>
        public virtual TimeSpan Uptime { get { return SendCommand<TimeSpan>("GetUptime"); } set { } }
        public string UptimeFormatted { get { return FormatToOperatingHours(Uptime); } }

        public virtual double GuaranteedResidualCapacity { get { return SendCommand<double>("GetGuaranteedResidualCapacity"); } set { } }
        public virtual string GuaranteedResidualCapacityFormatted { get { return this.GuaranteedResidualCapacity.ToString() + " Ah"; } }

        /// <summary>
        /// Both counts come from the device on each read and are independent of the sizes of
        /// KnownEventLogs and KnownMeasures.
        /// </summary>
        public virtual int EventCount { get { return SendCommand<int>("GetEventCount"); } set { } }
        public virtual int MeasureCount { get { return SendCommand<int>("GetMeasureCount"); } set { } }

        public virtual int Charger { get { return SendCommand<int>("GetCharger"); } set { SendCommand("SetCharger", value); } }
        public virtual int ChargerProgram1 { get { return SendCommand<int>("GetChargerProgram1"); } set { SendCommand("SetChargerProgram1", value); } }
        public virtual int ChargerProgram2 { get { return SendCommand<int>("GetChargerProgram2"); } set { SendCommand("SetChargerProgram2", value); } }
        public virtual int CellConnectorLoadingCount { get { return SendCommand<int>("GetCellConnectorLoadingCount"); } set { SendCommand("SetCellConnectorLoadingCount", value); } }
        public virtual int CellConnectorUnloadingCount { get { return SendCommand<int>("GetCellConnectorUnloadingCount"); } set { SendCommand("SetCellConnectorUnloadingCount", value); } }

        public virtual double LoadFactor { get { return SendCommand<double>("GetLoadFactor"); } set { SendCommand("SetLoadFactor", value); } }
        public virtual double LoadingRatedCurrent { get { return SendCommand<double>("GetLoadingRatedCurrent"); } set { SendCommand("SetLoadingRatedCurrent", value); } }
        public virtual double UnLoadingRatedCurrent { get { return SendCommand<double>("GetUnloadingRatedCurrent"); } set { SendCommand("SetUnloadingRatedCurrent", value); } }
        public virtual double RestPeriodUnloading { get { return SendCommand<double>("GetRestPeriodUnloading"); } set { SendCommand("SetRestPeriodUnloading", value); } }
        public virtual double RestPeriodLoading { get { return SendCommand<double>("GetRestPeriodLoading"); } set { SendCommand("SetRestPeriodLoading", value); } }
        /// <summary>
        /// Reading returns the unloading value only. Writing sends the same value to both unloading
        /// and loading, as two commands.
        /// </summary>
        public virtual double RestPeriod { get { return RestPeriodUnloading; } set { RestPeriodUnloading = value; RestPeriodLoading = value; } }

        /// <summary>
        /// Sum of two device counters, so each read costs two exchanges. The setter does nothing.
        /// </summary>
        public virtual int CycleCount { get { return FullChargeCount + IntermediateChargeCount; } set { } }
        /// <summary>
        /// Returns the local clock at the moment of reading, not a stored time, so
        /// LastReadDateFormatted and LastReadTimeFormatted each show the time they were evaluated.
        /// </summary>
        public virtual DateTime LastReadDateTime { get { return DateTime.Now; } set { } }

        public virtual bool _IsCellRecognitionEnabled { get { return SendCommand<bool>("IsCellRecognitionEnabled"); } set { } }
		
        /// <summary>
        /// Counted from the locally held KnownEventLogs, not from the device. It is zero until
        /// entries are added to that list, and it returns to zero after SideEffectEventLogsCleared.
        /// </summary>
        public virtual int PowerUpCount { get { return KnownEventLogs.Where(l => l.IsPowerUp).Count(); } set { } }
        /// <summary>
        /// Each version-gated member runs SoftwareVersionParsed, one GetSoftwareVersion exchange,
        /// before its own command. Below 103, getters return 0 or false and setters send nothing.
        /// </summary>
        public virtual double ChargeDetectionVoltage { get { return SoftwareVersionParsed >= 103 ? SendCommand<double>("GetChargeDetectionVoltage") : 0; } set { if (SoftwareVersionParsed >= 103) { SendCommand("SetChargeDetectionVoltage", value); } } }
        public virtual int ChargeDetectionVoltageDelay { get { return SoftwareVersionParsed >= 103 ? SendCommand<int>("GetChargeDetectionVoltageDelay") : 0; } set { if (SoftwareVersionParsed >= 103) { SendCommand("SetChargeDetectionVoltageDelay", value); } } }
        public virtual int DeepDischargeThreshold { get { return SoftwareVersionParsed >= 103 ? SendCommand<int>("GetDeepDischargeThreshold") : 0; } set { if (SoftwareVersionParsed >= 103) { SendCommand("SetDeepDischargeThreshold", value); } } }
        public virtual bool LEDDeepDischargeThreshold { get { return SoftwareVersionParsed >= 103 ? SendCommand<bool>("GetLEDDeepDischargeThreshold") : false; } set { if (SoftwareVersionParsed >= 103) { SendCommand("SetLEDDeepDischargeThreshold", value); } } }
        /// <summary>
        /// Only the command is sent. Local lists and cached sensor flags are left unchanged by this
        /// method.
        /// </summary>
        public virtual void DoFactoryReset() { SendCommand<object>("DoFactoryReset"); }

        /// <summary>
        /// The device deletion runs first. The local list is cleared and listeners are notified
        /// only after SendCommand returns, so if the command throws, the cached list stays as it
        /// was.
        /// </summary>
        public virtual void DeleteEvents() { SendCommand("DeleteAllEvents"); SideEffectEventLogsCleared(); }
        /// <summary>
        /// The null check covers the case of no subscribers. Handlers run synchronously on the
        /// calling thread before this method returns.
        /// </summary>
        public virtual void SideEffectEventLogsCleared() { KnownEventLogs.Clear();  if (_EventLogsStorageChanged != null) _EventLogsStorageChanged(this, EventArgs.Empty); }
        /// <summary>
        /// The backing delegate is a public property, so outside code can assign or invoke it
        /// directly as well as through the event accessors below.
        /// </summary>
        public EventHandler _EventLogsStorageChanged { get; set; }
        public event EventHandler EventLogsStorageChanged
        {
            add { _EventLogsStorageChanged += value; }
            remove { _EventLogsStorageChanged -= value; }
        }

        /// <summary>
        /// Same order as DeleteEvents: the device command first, then the local measure list is
        /// cleared and MeasuresStorageChanged is raised.
        /// </summary>
        public virtual void DeleteMeasures() { SendCommand("DeleteAllMeasures"); SideEffectMeasuresCleared(); }
        public virtual void SideEffectMeasuresCleared() { KnownMeasures.Clear();  if (_MeasuresStorageChanged != null) _MeasuresStorageChanged(this, EventArgs.Empty); }
        public EventHandler _MeasuresStorageChanged { get; set; }
        public event EventHandler MeasuresStorageChanged
        {
            add { _MeasuresStorageChanged += value; }
            remove { _MeasuresStorageChanged -= value; }
        }

        public virtual void ResetStatisticsCounters() { SendCommand("ResetStatisticsCounters"); }
        public virtual void ResetGuaranteedCapacity() { SendCommand("ResetGuaranteedCapacity"); }

        /// <summary>
        /// Only notifies subscribers. It does not clear any cached field or list itself.
        /// </summary>
        public void Invalidate()
        {
            if (this.InvalidatedHandler != null) this.InvalidatedHandler(this, EventArgs.Empty);
        }
        EventHandler InvalidatedHandler { get; set; }
        public event EventHandler OnInvalidated
        {
            add { this.InvalidatedHandler += value; }
            remove { this.InvalidatedHandler -= value; }
        }
        
        
		#region Attributes
        /// <summary>
        /// Both Manufacturer and TypeName are looked up from OemTypImpVers, which is a plain
        /// settable property that no code in this class assigns.
        /// </summary>
        public virtual string Manufacturer { get { return BatcomProtocol.GetManufacturer(this.OemTypImpVers); } }
        public virtual string TypeName { get { return BatcomProtocol.GetTypeName(this.OemTypImpVers); } }
        public int OemTypImpVers { get; set; }
        public virtual string MacAddress { get; set; }
        public virtual string Status { get; set; }
        public virtual double NominalVoltage { get; set; }
        public virtual string ConnectionState { get; set; }
        public virtual int Channel { get; set; }
        public virtual string BeaconPayloadVersion { get; set; }
        public virtual string Identifier { get; set; }
        public virtual string Name { get; set; }
        /// <summary>
        /// The Offset values are stored fields only. This class neither sends them to the device
        /// nor adds them to the device counters above.
        /// </summary>
        public int OffsetCycleCount { get; set; }
        public int OffsetInterCycleCount { get; set; }
        public String OffsetChargedTime { get; set; }
        public Decimal OffsetChargedCapacity { get; set; }
        public String OffsetDischargedTime { get; set; }
        public Decimal OffsetDischargedCapacity { get; set; }
        public int OffsetTotalDischargeCount { get; set; }
        public String OffsetTotalDischargeTime { get; set; }
        public int OffsetLowElectrolyteLevelCount { get; set; }
        public String OffsetLowElectrolyteLevelTime { get; set; }
        public int OffsetLowTemperatureCount { get; set; }
        public String OffsetLowTemperatureTime { get; set; }
        public int OffsetHighTemperatureCount { get; set; }
        public String OffsetHighTemperatureTime { get; set; }
        public virtual int CellsVoltage { get; set; }
        public virtual int Current { get; set; }
        /// <summary>
        /// True when OemTypImpVers appears in CurrentMeasurementProbeOemTypes. The setter is empty.
        /// </summary>
        public bool CurrentMeasurementProbe { get { return this.CurrentMeasurementProbeOemTypes.Contains(this.OemTypImpVers); } set { } }
        public virtual bool IsCurrentSensorAvailable { get; set; }
        public virtual bool IsCurrentSensorEnabled { get; set; }
        public virtual bool IsTemperatureSensorEnabled { get; set; }
        public virtual bool IsElectrolyteSensorEnabled { get; set; }
        public virtual bool IsMiddleVoltageEnabled { get; set; }
        public virtual bool IsCellRecognitionEnabled { get; set; }
        public virtual string LastReadDateFormatted { get { return LastReadDateTime.ToString("dd.MM.yyyy"); } }
        public virtual string LastReadTimeFormatted { get { return LastReadDateTime.ToString("HH:mm:ss"); } }
        public virtual string VoltageFormatted { get { return this.Voltage.ToString(); } }
        public virtual string VoltageFormattedUnit { get { return this.Voltage.ToString() + " V"; } }
        /// <summary>
        /// Checks the cached IsCurrentSensorEnabled, so a disabled sensor shows "---" without a
        /// device query. When the sensor is enabled, each read fetches the current again.
        /// </summary>
        public virtual string ElectricCurrentFormatted { get { return IsCurrentSensorEnabled ? this.ElectricCurrent.ToString() : "---"; } }
        public virtual string ElectricCurrentFormattedUnit { get { return IsCurrentSensorEnabled ? this.ElectricCurrent.ToString() + " A" : "---"; } }
        public virtual string TemperatureFormatted { get { return IsTemperatureSensorEnabled ? this.Temperature.ToString() : "---"; } }
        public virtual string TemperatureFormattedUnit { get { return IsTemperatureSensorEnabled ? this.Temperature.ToString() + " °C" : "---"; } }
        public virtual string SOCFormatted { get { return this.SOC.ToString() + "%"; } }
        public virtual string IsElectrolyteLevelGoodFormatted
        {
            get
            {
                // Gives one of three results: "---" when the cached electrolyte flag is off, with
                // no query; otherwise a translated good or not-good text based on one
                // IsElectrolyteLevelGood exchange.
                return IsElectrolyteSensorEnabled ? (IsElectrolyteLevelGood ? Config.Translator.Translate("OK") : Config.Translator.Translate("Nicht OK")) : "---";
            }
        }
        public virtual string MiddleVoltageFormatted { get { return IsMiddleVoltageEnabled ? MiddleVoltage.ToString() : "---"; } }
        public virtual string MiddleVoltageFormattedUnit { get { return IsMiddleVoltageEnabled ? MiddleVoltage.ToString() + " V" : "---"; } }
        public virtual string AddedAmpereHoursFormattedUnit { get { return this.AddedAmpereHours.ToString() + " Ah"; } }
        public virtual List<EventLog> KnownEventLogs { get; set; }
        public virtual List<Measure> KnownMeasures { get; set; }
        /// <summary>
        /// A fixed constant returned by this class, not read from the device.
        /// </summary>
        public virtual int StorageSizeInBytes { get { return 129008; } }
        #endregion

        #region ConnectionMethods
        
        public override void Connect()
        {
            try
            {
                Debug.WriteLine("# Batcom Device Connect");
                // Signalled by the shared handler below. The same event object serves first the
                // initial HELO and then, after Reset, the HELO response.
                var mre = new ManualResetEvent(false);
                Action<object, EventArgs> onHeloResponseReceived = (object o, EventArgs e) => { Debug.WriteLine("[" + DateTime.Now.ToString("hh.mm.ss.ffffff") + "] Connected"); mre.Set(); };
                BatcomProtocol protocol = (BatcomProtocol)this.Protocol;
                // Subscribed before base.Connect, so a HELO arriving right after the link opens is
                // not missed.
                protocol.HELO.OnReceive += new EventHandler(onHeloResponseReceived);
                {
                    bool success = false;
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();
                    // Each attempt calls base.Connect and waits up to 10 s for a HELO; a failure
                    // or timeout logs the message and sleeps 750 ms. A new attempt starts only
                    // while less than 15 s have elapsed, so an attempt starting at 14.9 s can
                    // still wait its full 10 s, and the loop can run well past 15 s.
                    while (stopwatch.ElapsedMilliseconds < 15000)
                    {
                        try
                        {
                            base.Connect();
                            // WaitOne blocks the calling thread. The exception thrown on timeout
                            // is caught just below and leads to another attempt.
                            if (!mre.WaitOne(10000))
                            {
                                throw new Exception(Config.Translator.Translate("Device timed out"));
                            }
                            success = true;
                            break;
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                            // A blocking wait on Task.Delay, so Connect holds its thread for the
                            // whole retry period.
                            Task.Delay(750).Wait();
                        }
                        Debug.WriteLine("### Connection Attempt @ " + stopwatch.ElapsedMilliseconds);
                    }
                    // Reached when the 15 s budget has run out without any HELO being received.
                    if (!success)
                    {
                        throw new Exception(Config.Translator.Translate("Device timed out"));
                    }
                    stopwatch.Stop();
                }
                // The event must be reset before reuse; otherwise the WaitOne below would return
                // at once from the earlier Set.
                mre.Reset();
                // Removing with a new delegate instance works because delegate equality compares
                // target and method, and both instances wrap the same lambda object.
                protocol.HELO.OnReceive -= new EventHandler(onHeloResponseReceived);
                protocol.HELOResponse.OnReceive += new EventHandler(onHeloResponseReceived);
                // Sends the HELO request bytes directly through the socket, then waits up to 5 s
                // for the response handler to fire.
                this.Socket.Write(protocol.HELORequest.ByteStream);
                if (!mre.WaitOne(5000))
                {
                    throw new Exception(Config.Translator.Translate("Device timed out"));
                }
                protocol.HELOResponse.OnReceive -= new EventHandler(onHeloResponseReceived);

                // After the handshake, the device-side sensor and cell-recognition flags are
                // copied into the cached fields used by the display properties. Each line is one
                // command exchange.
                this.IsCurrentSensorAvailable = this._IsCurrentSensorAvailable;
                this.IsCurrentSensorEnabled = this._IsCurrentSensorEnabled;
                this.IsTemperatureSensorEnabled = this._IsTemperatureSensorEnabled;
                this.IsElectrolyteSensorEnabled = this._IsElectrolyteSensorEnabled;
                this.IsMiddleVoltageEnabled = this._IsMiddleVoltageEnabled;
                this._UpperCellCount = this.SendCommand<int>("GetUpperCellCount");
                this.IsCellRecognitionEnabled = this._IsCellRecognitionEnabled;
            }
            catch (Exception e)
            {
                // Any failure in the handshake or the flag reads disconnects the base link before
                // the exception propagates, so Connect does not return with a half-set-up
                // connection.
                base.Disconnect();
                throw e;
            }
        }

        public static bool IsBatcomDevice(IDevice device)
        {
            return true;
        }
		#endregion

        #region FormattingMethods 
        public static string FormatToOperatingDaysAndHours(TimeSpan span)
        {
            // Each field is zero-padded to at least two digits. Days above 99 print with more
            // digits, because 00 sets only a minimum width.
            return string.Format("{0:00}:{1:00}:{2:00}:{3:00}", span.Days, span.Hours, span.Minutes, span.Seconds);
        }
        public static string FormatToOperatingHours(TimeSpan span)
        {
            // Hours are the floored TotalHours, so they go past 23 and past two digits for long
            // spans, for example 125 h 5 min gives 125:05:00. Minutes and seconds are the
            // components within the hour.
            return string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(span.TotalHours), span.Minutes, span.Seconds);
        }
        public static string FormatToOperatingMinutes(TimeSpan span)
        {
            // Minutes are likewise the floored TotalMinutes, so 1 h 2 min 3 s gives 62:03.
            return string.Format("{0:00}:{1:00}", Math.Floor(span.TotalMinutes), span.Seconds);
        }
        #endregion

        #region ParsingMethods
        public static TimeSpan ParseFromOperatingHours(string text)
        {
            // Fields are filled from the right: the last part becomes seconds. So "5" means 5 s,
            // "3:05" means 3 min 5 s and "12:03:05" means 12 h 3 min 5 s, and missing leading
            // fields stay 0.
            var timeStringArray = text.Split(new char[] { ':' });
            int[] timeIntArray = new int[3];
            for (int i = 0; i < timeStringArray.Count(); i++)
            {
                // For two parts, i=0 writes index 1 (minutes) and i=1 writes index 0 (seconds).
                // int.Parse throws FormatException on an empty or non-numeric part.
                timeIntArray[timeStringArray.Count() - 1 - i] = int.Parse(timeStringArray[i]);
            }
            // Hours are not range-checked, so "100:00:00" is accepted as 100 h. Minutes or seconds
            // above 59 are rejected with a translated message.
            if (timeIntArray[1] > 59) throw new Exception(Config.Translator.Translate("Minuten können nicht größer 59 sein"));
            if (timeIntArray[0] > 59) throw new Exception(Config.Translator.Translate("Sekunden können nicht größer 59 sein"));
            // The TimeSpan(hours, minutes, seconds) constructor accepts hours above 23 and rolls
            // them into days, which FormatToOperatingHours then shows again as total hours.
            return new TimeSpan(timeIntArray[2], timeIntArray[1], timeIntArray[0]);
        }
        public static TimeSpan ParseFromOperatingDaysAndHours(string text)
        {
            // Same right-aligned filling with four slots: "1:02:03:04" gives 1 day 2 h 3 min 4 s,
            // and "02:03:04" gives 0 days.
            var timeStringArray = text.Split(new char[] { ':' });
            int[] timeIntArray = new int[4];
            for (int i = 0; i < timeStringArray.Count(); i++)
            {
                timeIntArray[timeStringArray.Count() - 1 - i] = int.Parse(timeStringArray[i]);
            }
            if (timeIntArray[2] > 23) throw new Exception(Config.Translator.Translate("Stunden können nicht größer 23 sein"));
            if (timeIntArray[1] > 59) throw new Exception(Config.Translator.Translate("Minuten können nicht größer 59 sein"));
            if (timeIntArray[0] > 59) throw new Exception(Config.Translator.Translate("Sekunden können nicht größer 59 sein"));
            return new TimeSpan(timeIntArray[3], timeIntArray[2], timeIntArray[1], timeIntArray[0]);
        }
        public static TimeSpan ParseInDayTimestamp(string text)
        {
            // Same right alignment as ParseFromOperatingHours, but hours above 23 are also
            // rejected. For non-negative input, the result therefore stays below one day when
            // added to a date.
            var timeStringArray = text.Split(new char[] { ':' });
            int[] timeIntArray = new int[3];
            for (int i = 0; i < timeStringArray.Count(); i++)
            {
                timeIntArray[timeStringArray.Count() - 1 - i] = int.Parse(timeStringArray[i]);
            }
            if (timeIntArray[2] > 23) throw new Exception(Config.Translator.Translate("Stunden können nicht größer 23 sein"));
            if (timeIntArray[1] > 59) throw new Exception(Config.Translator.Translate("Minuten können nicht größer 59 sein"));
            if (timeIntArray[0] > 59) throw new Exception(Config.Translator.Translate("Sekunden können nicht größer 59 sein"));
            return new TimeSpan(timeIntArray[2], timeIntArray[1], timeIntArray[0]);
        }
        #endregion

        #region BaseMemberOverrides
        public virtual int RSSI { get; set; }
        public virtual byte PacketType { get; set; }
        public virtual byte[] Address { get; set; }
        public virtual byte AddressType { get; set; }
        public virtual byte Bond { get; set; }
        public virtual List<byte[]> ServicesGuids { get; set; }
        public virtual List<Guid> Serives { get; set; }
        #endregion

        /// <summary>
        /// Sends the restart command only. Cached flags, lists and the connection state kept by
        /// this class are left as they are.
        /// </summary>
        public void Restart()
        {
            SendCommand("Restart");
        }

        public override string ToString()
        {
            // Combines TypeName, looked up from OemTypImpVers, with the locally stored MacAddress.
            // No device command is sent.
            return this.TypeName + ":" + this.MacAddress;
        }
    }
}
