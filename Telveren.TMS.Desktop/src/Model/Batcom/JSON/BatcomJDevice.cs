/*
 * Keeps a flat copy of a battery device's readings, counters and settings that Newtonsoft.Json can
 * save to a file and read back, so the values can later be applied to a device again.
 * ReadFromBattery fills the object from battery.BatcomDevice, the serializer writes or reads every
 * property marked [JsonProperty], and WriteToBattery pushes the stored values back onto
 * battery.BatcomDevice. SendCommand and Write do nothing and IsInRange is always true, so the
 * object acts as a device that accepts every call and carries none of it out. A group of six
 * fields moves in either direction only when the device's parsed software version is 103 or
 * higher. Writing to a target that is not itself of this class also sends recognition commands,
 * and every write asks the user whether to take over the stored system time.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Desktop.Model.Batcom.JSON
{
    /// <summary>
    /// Opt-in mode makes Newtonsoft.Json handle only members marked [JsonProperty]. So IsInRange,
    /// IsInRangeFormatted and the read-only Manufacturer and TypeName getters declared here never
    /// reach the file; only their underscore twins do.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class BatcomJDevice : JDevice
    {
        /// <summary>
        /// This class's own members never read the socket; it is only handed to the base
        /// constructor.
        /// </summary>
        public BatcomJDevice(Core.ISocket socket) : base(socket)
        {
            // Starts as an empty list so the property is not null before ReadFromBattery or the
            // JSON fills it. KnownMeasures gets no such start value and stays null until it is
            // assigned.
            KnownEventLogs = new List<EventLog>();
        }
        [JsonProperty]
        public override string MacAddress { get; set; }
        /// <summary>
        /// Settable twin of Manufacturer. The override is read-only, so the value is stored and
        /// serialized here and the getter on the next line only returns it. ReadFromBattery fills
        /// it, but WriteToBattery never sends it to a device.
        /// </summary>
        [JsonProperty]
        public string _Manufacturer { get; set; }
        public override string Manufacturer => _Manufacturer;
        [JsonProperty]
        public string _TypeName { get; set; }
        public override string TypeName => _TypeName;
        [JsonProperty]
        public override string Status { get; set; }
        [JsonProperty]
        public override double NominalVoltage { get; set; }
        [JsonProperty]
        public override string ConnectionState { get; set; }
        [JsonProperty]
        public override int Channel { get; set; }
        [JsonProperty]
        public override string BeaconPayloadVersion { get; set; }
        [JsonProperty]
        public override string Identifier { get; set; }
        [JsonProperty]
        public override string Name { get; set; }
        [JsonProperty]
        public override double Voltage { get; set; }
        [JsonProperty]
        public override double ElectricCurrent { get; set; }
        [JsonProperty]
        public override double Temperature { get; set; }
        [JsonProperty]
        public override bool IsElectrolyteLevelGood { get; set; }
        [JsonProperty]
        public override bool IsElectrolyteLevelGoodLiveView { get; set; }
        [JsonProperty]
        public override int SOC { get; set; }
        [JsonProperty]
        public override double MiddleVoltage { get; set; }
        [JsonProperty]
        public override int CellsVoltage { get; set; }
        [JsonProperty]
        public override int Current { get; set; }
        [JsonProperty]
        public override int FullChargeCount { get; set; }
        [JsonProperty]
        public override int IntermediateChargeCount { get; set; }
        /// <summary>
        /// Newtonsoft.Json writes TimeSpan values as text in the constant format and parses them
        /// back from it. For example, one day and two hours becomes "1.02:00:00".
        /// </summary>
        [JsonProperty]
        public override TimeSpan LoadingTime { get; set; }
        [JsonProperty]
        public override double AddedAmpereHours { get; set; }
        [JsonProperty]
        public override TimeSpan UnloadingTime { get; set; }
        [JsonProperty]
        public override double RemovedAmpereHours { get; set; }
        [JsonProperty]
        public override int TotalDischargeCount { get; set; }
        [JsonProperty]
        public override TimeSpan TotalDischargeTime { get; set; }
        [JsonProperty]
        public override int BadElectrolyteLevelCount { get; set; }
        [JsonProperty]
        public override TimeSpan BadElectrolyteLevelTime { get; set; }
        [JsonProperty]
        public override int LowTemperatureCount { get; set; }
        [JsonProperty]
        public override TimeSpan LowTemperatureTime { get; set; }
        [JsonProperty]
        public override int HighTemperatureCount { get; set; }
        [JsonProperty]
        public override TimeSpan HighTemperatureTime { get; set; }
        [JsonProperty]
        public override bool IsNominalVoltageRecognitionEnabled { get; set; }
        [JsonProperty]
        public override int NominalCapacity { get; set; }
        [JsonProperty]
        public override string BatteryIdentifier { get; set; }
        [JsonProperty]
        public override string ManufacturerIdentifier { get; set; }
        [JsonProperty]
        public override string VehicleIdentifier { get; set; }
        /// <summary>
        /// DateTime values go into the file as ISO 8601 text under Newtonsoft.Json's default
        /// settings.
        /// </summary>
        [JsonProperty]
        public override DateTime ManufactureDateUTC { get; set; }
        /// <summary>
        /// Moves between device and snapshot only for software version 103 or above. Otherwise it
        /// keeps its previous value, which is DateTime.MinValue on a new object.
        /// </summary>
        [JsonProperty]
        public override DateTime InitialOperationDateUTC { get; set; }
        [JsonProperty]
        public override DateTime StartupDateUTC { get; set; }
        [JsonProperty]
        public override double GuaranteedCapacity { get; set; }
        [JsonProperty]
        public override string SoftwareVersion { get; set; }
        [JsonProperty]
        public override DateTime SystemDateTimeUTC { get; set; }
        [JsonProperty]
        public override bool LCDShowSelftest { get; set; }
        [JsonProperty]
        public override bool LCDShowCurrent { get; set; }
        [JsonProperty]
        public override bool LCDShowCellVoltage { get; set; }
        [JsonProperty]
        public override bool LCDShowVolatage { get; set; }
        [JsonProperty]
        public override bool LCDShowTemperature { get; set; }
        [JsonProperty]
        public override bool LCDShowSOC { get; set; }
        [JsonProperty]
        public override bool LCDShowTimeSinceLastCharge { get; set; }
        [JsonProperty]
        public override int LCDTemperatureMode { get; set; }
        /// <summary>
        /// Both this underscore set of sensor flags and the plain set below are filled from the
        /// source's plain flags in ReadFromBattery. WriteToBattery sends only the underscore set
        /// back, so a change made only to the plain set here is never written to a device.
        /// </summary>
        [JsonProperty]
        public override bool _IsCurrentSensorAvailable { get; set; }
        [JsonProperty]
        public override bool _IsCurrentSensorEnabled { get; set; }
        [JsonProperty]
        public override bool _IsTemperatureSensorEnabled { get; set; }
        [JsonProperty]
        public override bool _IsElectrolyteSensorEnabled { get; set; }
        [JsonProperty]
        public override bool _IsMiddleVoltageEnabled { get; set; }
        [JsonProperty]
        public override bool _IsCellRecognitionEnabled { get; set; }
        [JsonProperty]
        public override bool IsCurrentSensorAvailable { get; set; }
        [JsonProperty]
        public override bool IsCurrentSensorEnabled { get; set; }
        [JsonProperty]
        public override bool IsTemperatureSensorEnabled { get; set; }
        [JsonProperty]
        public override bool IsElectrolyteSensorEnabled { get; set; }
        [JsonProperty]
        public override bool IsMiddleVoltageEnabled { get; set; }
        [JsonProperty]
        public override bool IsCellRecognitionEnabled { get; set; }
        [JsonProperty]
        public override int LEDDisplayMode { get; set; }
        [JsonProperty]
        public override TimeSpan BadElectrolyteRecognitionInterval { get; set; }
        [JsonProperty]
        public override TimeSpan FullChargeRecognitionInterval { get; set; }
        [JsonProperty]
        public override double FullChargeRecognitionVoltage { get; set; }
        /// <summary>
        /// WriteToBattery passes this count with the DisableCellRecognition command when cell
        /// recognition is off.
        /// </summary>
        [JsonProperty]
        public override int _UpperCellCount { get; set; }
        [JsonProperty]
        public override int MaximumUpperCellCount { get; set; }
        [JsonProperty]
        public override int MinimumUpperCellCount { get; set; }
        [JsonProperty]
        public override TimeSpan BadMiddleVoltageRecognitionInterval { get; set; }
        [JsonProperty]
        public override double BadMiddleVoltageRecognitionVoltage { get; set; }
        [JsonProperty]
        public override bool UseAsRingStorage { get; set; }
        [JsonProperty]
        public override bool UseLogEvent { get; set; }
        [JsonProperty]
        public override bool UseLogData { get; set; }
        [JsonProperty]
        public override bool ContainChargerIdentifier { get; set; }
        [JsonProperty]
        public override int EventStorageSize { get; set; }
        [JsonProperty]
        public override TimeSpan DatalogInterval { get; set; }
        [JsonProperty]
        public override DateTime DatalogStartDateUTC { get; set; }
        [JsonProperty]
        public override TimeSpan DatalogStopDate { get; set; }
        [JsonProperty]
        public override TimeSpan Uptime { get; set; }
        [JsonProperty]
        public override double GuaranteedResidualCapacity { get; set; }
        [JsonProperty]
        public override int EventCount { get; set; }
        [JsonProperty]
        public override int Charger { get; set; }
        [JsonProperty]
        public override int ChargerProgram1 { get; set; }
        [JsonProperty]
        public override int ChargerProgram2 { get; set; }
        [JsonProperty]
        public override int CellConnectorLoadingCount { get; set; }
        [JsonProperty]
        public override int CellConnectorUnloadingCount { get; set; }
        [JsonProperty]
        public override double LoadFactor { get; set; }
        [JsonProperty]
        public override double LoadingRatedCurrent { get; set; }
        [JsonProperty]
        public override double UnLoadingRatedCurrent { get; set; }
        [JsonProperty]
        public override int CycleCount { get; set; }
        [JsonProperty]
        public override DateTime LastReadDateTime { get; set; }
        /// <summary>
        /// ReadFromBattery copies this from the device, but WriteToBattery does not write it back,
        /// so event logs only travel from the device into the file.
        /// </summary>
        [JsonProperty]
        public override List<EventLog> KnownEventLogs { get; set; }
        [JsonProperty]
        public override int PowerUpCount { get; set; }
        [JsonProperty]
        public override int RSSI { get; set; }
        [JsonProperty]
        public override byte PacketType { get; set; }
        /// <summary>
        /// Newtonsoft.Json writes a byte array as Base64 text and a null array as null.
        /// </summary>
        [JsonProperty]
        public override byte[] Address { get; set; }
        [JsonProperty]
        public override byte AddressType { get; set; }
        [JsonProperty]
        public override byte Bond { get; set; }
        [JsonProperty]
        public override int MeasureCount { get; set; }
        /// <summary>
        /// Not set in the constructor, so it is null until ReadFromBattery or the JSON supplies it.
        /// Like the event logs, it is never written back to a device.
        /// </summary>
        [JsonProperty]
        public override List<Measure> KnownMeasures { get; set; }
        [JsonProperty]
        public override double FirstQuarterLoadingTime { get; set; }
        [JsonProperty]
        public override double SecondQuarterLoadingTime { get; set; }
        [JsonProperty]
        public override double ThirdQuarterLoadingTime { get; set; }
        [JsonProperty]
        public override double FourthQuarterLoadingTime { get; set; }
        [JsonProperty]
        public override double OverFourthQuarterLoadingTime { get; set; }
        [JsonProperty]
        public override double FirstQuarterUnloadingTime { get; set; }
        [JsonProperty]
        public override double SecondQuarterUnloadingTime { get; set; }
        [JsonProperty]
        public override double ThirdQuarterUnloadingTime { get; set; }
        [JsonProperty]
        public override double FourthQuarterUnloadingTime { get; set; }
        [JsonProperty]
        public override double OverFourthQuarterUnloadingTime { get; set; }
        /// <summary>
        /// This field, the three after it, IsElectrolyteLevelGoodLiveView and
        /// InitialOperationDateUTC make up the group that both copy methods handle only when the
        /// parsed software version is 103 or higher.
        /// </summary>
        [JsonProperty]
        public override double ChargeDetectionVoltage { get; set; }
        [JsonProperty]
        public override int ChargeDetectionVoltageDelay { get; set; }
        [JsonProperty]
        public override int DeepDischargeThreshold { get; set; }
        [JsonProperty]
        public override bool LEDDeepDischargeThreshold { get; set; }
        [JsonProperty]
        public override double RestPeriodUnloading { get; set; }
        [JsonProperty]
        public override double RestPeriodLoading { get; set; }
        /// <summary>
        /// Reading RestPeriod returns the unloading value; setting it writes the same number to
        /// both halves. Example: loading 1.5 and unloading 2.0 read as 2.0, and assigning 3.0 makes
        /// both 3.0. RestPeriod is saved too, but first, so on loading the two separate values that
        /// follow it keep their own numbers.
        /// </summary>
        [JsonProperty(Order = -2)]
        public override double RestPeriod { get => RestPeriodUnloading; set { RestPeriodLoading = value; RestPeriodUnloading = value; } }

        /// <summary>
        /// Reported as true without any check, whatever the stored RSSI holds.
        /// </summary>
        public override bool IsInRange => true;

        /// <summary>
        /// Returns the translated "Importiert" label in place of a range text, looked up through
        /// the global translator on every read.
        /// </summary>
        public override string IsInRangeFormatted => Valtevel.Globals.Translator.Translate("Importiert");

        /// <summary>
        /// Ignores cmd and parameters, sends nothing, and returns a boxed int 0.
        /// </summary>
        public override object SendCommand(string cmd, params object[] parameters)
        {
            return 0;
        }

        /// <summary>
        /// The generic form returns default(T): null for reference types, and zero or false for
        /// value types.
        /// </summary>
        public override T SendCommand<T>(string cmd, params object[] parameters)
        {
            return default(T);
        }

        /// <summary>
        /// Discards the data; nothing is transmitted.
        /// </summary>
        public override void Write(byte[] data)
        {

        }

        /// <summary>
        /// Fills this snapshot from battery.BatcomDevice with plain property assignments. Both
        /// battery and battery.BatcomDevice must be non-null, or the first line throws
        /// NullReferenceException. The event log list, the measure list and the Address array are
        /// stored as the source's getters return them, with no copy made here.
        /// </summary>
        public void ReadFromBattery(Battery battery)
        {
            MacAddress = battery.BatcomDevice.MacAddress;
            // Manufacturer and TypeName are read-only here, so their values go into the settable
            // underscore twins.
            _Manufacturer = battery.BatcomDevice.Manufacturer;
            _TypeName = battery.BatcomDevice.TypeName;
            Status = battery.BatcomDevice.Status;
            NominalVoltage = battery.BatcomDevice.NominalVoltage;
            // This flag is read early here, but WriteToBattery writes it back late, after sending
            // the recognition commands.
            IsNominalVoltageRecognitionEnabled = battery.BatcomDevice.IsNominalVoltageRecognitionEnabled;
            ConnectionState = battery.BatcomDevice.ConnectionState;
            Channel = battery.BatcomDevice.Channel;
            BeaconPayloadVersion = battery.BatcomDevice.BeaconPayloadVersion;
            Identifier = battery.BatcomDevice.Identifier;
            Name = battery.BatcomDevice.Name;
            Voltage = battery.BatcomDevice.Voltage;
            ElectricCurrent = battery.BatcomDevice.ElectricCurrent;
            Temperature = battery.BatcomDevice.Temperature;
            IsElectrolyteLevelGood = battery.BatcomDevice.IsElectrolyteLevelGood;
            SOC = battery.BatcomDevice.SOC;
            MiddleVoltage = battery.BatcomDevice.MiddleVoltage;
            CellsVoltage = battery.BatcomDevice.CellsVoltage;
            Current = battery.BatcomDevice.Current;
            FullChargeCount = battery.BatcomDevice.FullChargeCount;
            IntermediateChargeCount = battery.BatcomDevice.IntermediateChargeCount;
            AddedAmpereHours = battery.BatcomDevice.AddedAmpereHours;
            LoadingTime = battery.BatcomDevice.LoadingTime;
            UnloadingTime = battery.BatcomDevice.UnloadingTime;
            RemovedAmpereHours = battery.BatcomDevice.RemovedAmpereHours;
            TotalDischargeCount = battery.BatcomDevice.TotalDischargeCount;
            TotalDischargeTime = battery.BatcomDevice.TotalDischargeTime;
            BadElectrolyteLevelCount = battery.BatcomDevice.BadElectrolyteLevelCount;
            BadElectrolyteLevelTime = battery.BatcomDevice.BadElectrolyteLevelTime;
            LowTemperatureCount = battery.BatcomDevice.LowTemperatureCount;
            LowTemperatureTime = battery.BatcomDevice.LowTemperatureTime;
            HighTemperatureCount = battery.BatcomDevice.HighTemperatureCount;
            HighTemperatureTime = battery.BatcomDevice.HighTemperatureTime;
            NominalCapacity = battery.BatcomDevice.NominalCapacity;
            BatteryIdentifier = battery.BatcomDevice.BatteryIdentifier;
            ManufacturerIdentifier = battery.BatcomDevice.ManufacturerIdentifier;
            VehicleIdentifier = battery.BatcomDevice.VehicleIdentifier;
            ManufactureDateUTC = battery.BatcomDevice.ManufactureDateUTC;
            StartupDateUTC = battery.BatcomDevice.StartupDateUTC;
            GuaranteedCapacity = battery.BatcomDevice.GuaranteedCapacity;
            SoftwareVersion = battery.BatcomDevice.SoftwareVersion;
            SystemDateTimeUTC = battery.BatcomDevice.SystemDateTimeUTC;
            LCDShowSelftest = battery.BatcomDevice.LCDShowSelftest;
            LCDShowCurrent = battery.BatcomDevice.LCDShowCurrent;
            LCDShowCellVoltage = battery.BatcomDevice.LCDShowCellVoltage;
            LCDShowVolatage = battery.BatcomDevice.LCDShowVolatage;
            LCDShowTemperature = battery.BatcomDevice.LCDShowTemperature;
            LCDShowSOC = battery.BatcomDevice.LCDShowSOC;
            LCDShowTimeSinceLastCharge = battery.BatcomDevice.LCDShowTimeSinceLastCharge;
            LCDTemperatureMode = battery.BatcomDevice.LCDTemperatureMode;
            // Both flag sets take the source's plain values. So right after this call, each
            // underscore flag equals its plain twin. For example, a source with
            // IsCurrentSensorEnabled true sets both _IsCurrentSensorEnabled and
            // IsCurrentSensorEnabled to true.
            _IsCurrentSensorAvailable = battery.BatcomDevice.IsCurrentSensorAvailable;
            _IsCurrentSensorEnabled = battery.BatcomDevice.IsCurrentSensorEnabled;
            _IsTemperatureSensorEnabled = battery.BatcomDevice.IsTemperatureSensorEnabled;
            _IsElectrolyteSensorEnabled = battery.BatcomDevice.IsElectrolyteSensorEnabled;
            _IsMiddleVoltageEnabled = battery.BatcomDevice.IsMiddleVoltageEnabled;
            _IsCellRecognitionEnabled = battery.BatcomDevice.IsCellRecognitionEnabled;
            IsCurrentSensorAvailable = battery.BatcomDevice.IsCurrentSensorAvailable;
            IsCurrentSensorEnabled = battery.BatcomDevice.IsCurrentSensorEnabled;
            IsTemperatureSensorEnabled = battery.BatcomDevice.IsTemperatureSensorEnabled;
            IsElectrolyteSensorEnabled = battery.BatcomDevice.IsElectrolyteSensorEnabled;
            IsMiddleVoltageEnabled = battery.BatcomDevice.IsMiddleVoltageEnabled;
            IsCellRecognitionEnabled = battery.BatcomDevice.IsCellRecognitionEnabled;
            LEDDisplayMode = battery.BatcomDevice.LEDDisplayMode;
            BadElectrolyteRecognitionInterval = battery.BatcomDevice.BadElectrolyteRecognitionInterval;
            FullChargeRecognitionInterval = battery.BatcomDevice.FullChargeRecognitionInterval;
            FullChargeRecognitionVoltage = battery.BatcomDevice.FullChargeRecognitionVoltage;
            // The upper cell count is read from the source's underscore property; there is no
            // plain one.
            _UpperCellCount = battery.BatcomDevice._UpperCellCount;
            MaximumUpperCellCount = battery.BatcomDevice.MaximumUpperCellCount;
            MinimumUpperCellCount = battery.BatcomDevice.MinimumUpperCellCount;
            BadMiddleVoltageRecognitionInterval = battery.BatcomDevice.BadMiddleVoltageRecognitionInterval;
            BadMiddleVoltageRecognitionVoltage = battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage;
            UseAsRingStorage = battery.BatcomDevice.UseAsRingStorage;
            UseLogEvent = battery.BatcomDevice.UseLogEvent;
            UseLogData = battery.BatcomDevice.UseLogData;
            ContainChargerIdentifier = battery.BatcomDevice.ContainChargerIdentifier;
            EventStorageSize = battery.BatcomDevice.EventStorageSize;
            DatalogInterval = battery.BatcomDevice.DatalogInterval;
            DatalogStartDateUTC = battery.BatcomDevice.DatalogStartDateUTC;
            DatalogStopDate = battery.BatcomDevice.DatalogStopDate;
            Uptime = battery.BatcomDevice.Uptime;
            GuaranteedResidualCapacity = battery.BatcomDevice.GuaranteedResidualCapacity;
            EventCount = battery.BatcomDevice.EventCount;
            Charger = battery.BatcomDevice.Charger;
            ChargerProgram1 = battery.BatcomDevice.ChargerProgram1;
            ChargerProgram2 = battery.BatcomDevice.ChargerProgram2;
            CellConnectorLoadingCount = battery.BatcomDevice.CellConnectorLoadingCount;
            CellConnectorUnloadingCount = battery.BatcomDevice.CellConnectorUnloadingCount;
            LoadFactor = battery.BatcomDevice.LoadFactor;
            LoadingRatedCurrent = battery.BatcomDevice.LoadingRatedCurrent;
            UnLoadingRatedCurrent = battery.BatcomDevice.UnLoadingRatedCurrent;
            CycleCount = battery.BatcomDevice.CycleCount;
            LastReadDateTime = battery.BatcomDevice.LastReadDateTime;
            // Rebinds the list instead of adding to it, so the empty list made by the constructor
            // is replaced.
            KnownEventLogs = battery.BatcomDevice.KnownEventLogs;
            PowerUpCount = battery.BatcomDevice.PowerUpCount;
            RSSI = battery.BatcomDevice.RSSI;
            PacketType = battery.BatcomDevice.PacketType;
            Address = battery.BatcomDevice.Address;
            AddressType = battery.BatcomDevice.AddressType;
            Bond = battery.BatcomDevice.Bond;
            // ServicesGuids and Serives are inherited members. They are read here, but
            // WriteToBattery does not write them.
            ServicesGuids = battery.BatcomDevice.ServicesGuids;
            Serives = battery.BatcomDevice.Serives;
            MeasureCount = battery.BatcomDevice.MeasureCount;
            KnownMeasures = battery.BatcomDevice.KnownMeasures;
            // Loading and unloading rest periods are copied separately, so differing values are
            // both kept.
            RestPeriodLoading = battery.BatcomDevice.RestPeriodLoading;
            RestPeriodUnloading = battery.BatcomDevice.RestPeriodUnloading;
            FirstQuarterLoadingTime = battery.BatcomDevice.FirstQuarterLoadingTime;
            SecondQuarterLoadingTime = battery.BatcomDevice.SecondQuarterLoadingTime;
            ThirdQuarterLoadingTime = battery.BatcomDevice.ThirdQuarterLoadingTime;
            FourthQuarterLoadingTime = battery.BatcomDevice.FourthQuarterLoadingTime;
            OverFourthQuarterLoadingTime = battery.BatcomDevice.OverFourthQuarterLoadingTime;
            FirstQuarterUnloadingTime = battery.BatcomDevice.FirstQuarterUnloadingTime;
            SecondQuarterUnloadingTime = battery.BatcomDevice.SecondQuarterUnloadingTime;
            ThirdQuarterUnloadingTime = battery.BatcomDevice.ThirdQuarterUnloadingTime;
            FourthQuarterUnloadingTime = battery.BatcomDevice.FourthQuarterUnloadingTime;
            OverFourthQuarterUnloadingTime = battery.BatcomDevice.OverFourthQuarterUnloadingTime;
            // These six are copied only when the source's parsed software version is 103 or above.
            // With a parsed version of 102 all six are skipped and keep their earlier values,
            // which are the type defaults on a freshly constructed snapshot.
            if (battery.BatcomDevice.SoftwareVersionParsed >= 103)
            {
                IsElectrolyteLevelGoodLiveView = battery.BatcomDevice.IsElectrolyteLevelGoodLiveView;
                ChargeDetectionVoltage = battery.BatcomDevice.ChargeDetectionVoltage;
                ChargeDetectionVoltageDelay = battery.BatcomDevice.ChargeDetectionVoltageDelay;
                DeepDischargeThreshold = battery.BatcomDevice.DeepDischargeThreshold;
                LEDDeepDischargeThreshold = battery.BatcomDevice.LEDDeepDischargeThreshold;
                InitialOperationDateUTC = battery.BatcomDevice.InitialOperationDateUTC;
            }
        }

        /// <summary>
        /// Applies the stored values to battery.BatcomDevice, which may be a live device or another
        /// object of this class. Manufacturer, TypeName, event logs, measures, MeasureCount and
        /// this object's plain sensor flags are not written. Partway through, it calls
        /// Valtevel.Globals.Ask to decide whether the system time is applied.
        /// </summary>
        public void WriteToBattery(Battery battery)
        {
            battery.BatcomDevice.MacAddress = MacAddress;
            battery.BatcomDevice.Status = Status;
            battery.BatcomDevice.NominalVoltage = NominalVoltage;
            battery.BatcomDevice.ConnectionState = ConnectionState;
            battery.BatcomDevice.Channel = Channel;
            battery.BatcomDevice.BeaconPayloadVersion = BeaconPayloadVersion;
            battery.BatcomDevice.Identifier = Identifier;
            battery.BatcomDevice.Name = Name;
            battery.BatcomDevice.Voltage = Voltage;
            battery.BatcomDevice.ElectricCurrent = ElectricCurrent;
            battery.BatcomDevice.Temperature = Temperature;
            battery.BatcomDevice.IsElectrolyteLevelGood = IsElectrolyteLevelGood;
            battery.BatcomDevice.SOC = SOC;
            battery.BatcomDevice.MiddleVoltage = MiddleVoltage;
            battery.BatcomDevice.CellsVoltage = CellsVoltage;
            battery.BatcomDevice.Current = Current;
            battery.BatcomDevice.FullChargeCount = FullChargeCount;
            battery.BatcomDevice.IntermediateChargeCount = IntermediateChargeCount;
            battery.BatcomDevice.AddedAmpereHours = AddedAmpereHours;
            battery.BatcomDevice.LoadingTime = LoadingTime;
            battery.BatcomDevice.UnloadingTime = UnloadingTime;
            battery.BatcomDevice.RemovedAmpereHours = RemovedAmpereHours;
            battery.BatcomDevice.TotalDischargeCount = TotalDischargeCount;
            battery.BatcomDevice.TotalDischargeTime = TotalDischargeTime;
            battery.BatcomDevice.BadElectrolyteLevelCount = BadElectrolyteLevelCount;
            battery.BatcomDevice.BadElectrolyteLevelTime = BadElectrolyteLevelTime;
            battery.BatcomDevice.LowTemperatureCount = LowTemperatureCount;
            battery.BatcomDevice.LowTemperatureTime = LowTemperatureTime;
            battery.BatcomDevice.HighTemperatureCount = HighTemperatureCount;
            battery.BatcomDevice.HighTemperatureTime = HighTemperatureTime;
            battery.BatcomDevice.NominalCapacity = NominalCapacity;
            battery.BatcomDevice.BatteryIdentifier = BatteryIdentifier;
            battery.BatcomDevice.ManufacturerIdentifier = ManufacturerIdentifier;
            battery.BatcomDevice.VehicleIdentifier = VehicleIdentifier;
            battery.BatcomDevice.ManufactureDateUTC = ManufactureDateUTC;
            battery.BatcomDevice.StartupDateUTC = StartupDateUTC;
            battery.BatcomDevice.GuaranteedCapacity = GuaranteedCapacity;
            // SoftwareVersion is written before the version check near the end, and that check
            // reads SoftwareVersionParsed from the target.
            battery.BatcomDevice.SoftwareVersion = SoftwareVersion;
            // The stored system time is applied only if the user answers yes. On no, the target
            // keeps its current SystemDateTimeUTC.
            if (Valtevel.Globals.Ask(Valtevel.Globals.Translator.Translate("Systemzeit"), Valtevel.Globals.Translator.Translate("Wollen Sie die Systemzeit aus der Datei übernehmen?"), "Yes", "No"))
                battery.BatcomDevice.SystemDateTimeUTC = SystemDateTimeUTC;
            battery.BatcomDevice.LCDShowSelftest = LCDShowSelftest;
            battery.BatcomDevice.LCDShowCurrent = LCDShowCurrent;
            battery.BatcomDevice.LCDShowCellVoltage = LCDShowCellVoltage;
            battery.BatcomDevice.LCDShowVolatage = LCDShowVolatage;
            battery.BatcomDevice.LCDShowTemperature = LCDShowTemperature;
            battery.BatcomDevice.LCDShowSOC = LCDShowSOC;
            battery.BatcomDevice.LCDShowTimeSinceLastCharge = LCDShowTimeSinceLastCharge;
            battery.BatcomDevice.LCDTemperatureMode = LCDTemperatureMode;
            // The target's plain sensor flags take this snapshot's underscore values, the reverse
            // of the mapping in ReadFromBattery.
            battery.BatcomDevice.IsCurrentSensorAvailable = _IsCurrentSensorAvailable;
            battery.BatcomDevice.IsCurrentSensorEnabled = _IsCurrentSensorEnabled;
            battery.BatcomDevice.IsTemperatureSensorEnabled = _IsTemperatureSensorEnabled;
            battery.BatcomDevice.IsElectrolyteSensorEnabled = _IsElectrolyteSensorEnabled;
            battery.BatcomDevice.IsMiddleVoltageEnabled = _IsMiddleVoltageEnabled;
            battery.BatcomDevice.IsCellRecognitionEnabled = _IsCellRecognitionEnabled;
            battery.BatcomDevice.LEDDisplayMode = LEDDisplayMode;
            battery.BatcomDevice.BadElectrolyteRecognitionInterval = BadElectrolyteRecognitionInterval;
            battery.BatcomDevice.FullChargeRecognitionInterval = FullChargeRecognitionInterval;
            battery.BatcomDevice.FullChargeRecognitionVoltage = FullChargeRecognitionVoltage;
            battery.BatcomDevice._UpperCellCount = _UpperCellCount;
            battery.BatcomDevice.MaximumUpperCellCount = MaximumUpperCellCount;
            battery.BatcomDevice.MinimumUpperCellCount = MinimumUpperCellCount;
            battery.BatcomDevice.BadMiddleVoltageRecognitionInterval = BadMiddleVoltageRecognitionInterval;
            battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage = BadMiddleVoltageRecognitionVoltage;
            battery.BatcomDevice.UseAsRingStorage = UseAsRingStorage;
            battery.BatcomDevice.UseLogEvent = UseLogEvent;
            battery.BatcomDevice.UseLogData = UseLogData;
            battery.BatcomDevice.ContainChargerIdentifier = ContainChargerIdentifier;
            battery.BatcomDevice.EventStorageSize = EventStorageSize;
            battery.BatcomDevice.DatalogInterval = DatalogInterval;
            battery.BatcomDevice.DatalogStartDateUTC = DatalogStartDateUTC;
            battery.BatcomDevice.DatalogStopDate = DatalogStopDate;
            battery.BatcomDevice.Uptime = Uptime;
            battery.BatcomDevice.GuaranteedResidualCapacity = GuaranteedResidualCapacity;
            battery.BatcomDevice.EventCount = EventCount;
            battery.BatcomDevice.Charger = Charger;
            battery.BatcomDevice.ChargerProgram1 = ChargerProgram1;
            battery.BatcomDevice.ChargerProgram2 = ChargerProgram2;
            battery.BatcomDevice.CellConnectorLoadingCount = CellConnectorLoadingCount;
            battery.BatcomDevice.CellConnectorUnloadingCount = CellConnectorUnloadingCount;
            battery.BatcomDevice.LoadFactor = LoadFactor;
            battery.BatcomDevice.LoadingRatedCurrent = LoadingRatedCurrent;
            battery.BatcomDevice.UnLoadingRatedCurrent = UnLoadingRatedCurrent;
            battery.BatcomDevice.CycleCount = CycleCount;
            battery.BatcomDevice.LastReadDateTime = LastReadDateTime;
            battery.BatcomDevice.PowerUpCount = PowerUpCount;
            battery.BatcomDevice.RSSI = RSSI;
            battery.BatcomDevice.PacketType = PacketType;
            battery.BatcomDevice.Address = Address;
            battery.BatcomDevice.AddressType = AddressType;
            battery.BatcomDevice.Bond = Bond;
            // The two rest periods are written separately, so differing loading and unloading
            // values both reach the target.
            battery.BatcomDevice.RestPeriodLoading = RestPeriodLoading;
            battery.BatcomDevice.RestPeriodUnloading = RestPeriodUnloading;
            // Compares the simple name of the runtime class, so only a target whose class is named
            // BatcomJDevice skips this block. Any other target is cast to Device, which throws
            // InvalidCastException if it is not one.
            if (battery.BatcomDevice.GetType().Name != "BatcomJDevice")
            {
                // Enabling cell recognition sends no argument, while disabling it sends
                // _UpperCellCount. For example, with 12 upper cells stored, the command is
                // DisableCellRecognition with 12.
                if (_IsCellRecognitionEnabled)
                    ((Device)battery.BatcomDevice).SendCommand("EnableCellRecognition");
                else
                    ((Device)battery.BatcomDevice).SendCommand("DisableCellRecognition", _UpperCellCount);
                // Both the enable and the disable command carry NominalVoltage, so the target
                // receives the stored voltage either way.
                if (IsNominalVoltageRecognitionEnabled)
                    ((Device)battery.BatcomDevice).SendCommand("EnableNominalVoltageRecognition", NominalVoltage);
                else
                    ((Device)battery.BatcomDevice).SendCommand("DisableNominalVoltageRecognition", NominalVoltage);
                // The target's underscore flags are set only in this block.
                // _IsCellRecognitionEnabled is not among them, because cell recognition is handled
                // by the command above.
                battery.BatcomDevice._IsCurrentSensorAvailable = _IsCurrentSensorAvailable;
                battery.BatcomDevice._IsCurrentSensorEnabled = _IsCurrentSensorEnabled;
                battery.BatcomDevice._IsTemperatureSensorEnabled = _IsTemperatureSensorEnabled;
                battery.BatcomDevice._IsElectrolyteSensorEnabled = _IsElectrolyteSensorEnabled;
                battery.BatcomDevice._IsMiddleVoltageEnabled = _IsMiddleVoltageEnabled;
            }
            // Assigned after the commands and for every target, snapshot or not. NominalVoltage is
            // therefore written twice, here and near the start of the method.
            battery.BatcomDevice.IsNominalVoltageRecognitionEnabled = IsNominalVoltageRecognitionEnabled;
            battery.BatcomDevice.NominalVoltage = NominalVoltage;
            battery.BatcomDevice.FirstQuarterLoadingTime = FirstQuarterLoadingTime;
            battery.BatcomDevice.SecondQuarterLoadingTime = SecondQuarterLoadingTime;
            battery.BatcomDevice.ThirdQuarterLoadingTime = ThirdQuarterLoadingTime;
            battery.BatcomDevice.FourthQuarterLoadingTime = FourthQuarterLoadingTime;
            battery.BatcomDevice.OverFourthQuarterLoadingTime = OverFourthQuarterLoadingTime;
            battery.BatcomDevice.FirstQuarterUnloadingTime = FirstQuarterUnloadingTime;
            battery.BatcomDevice.SecondQuarterUnloadingTime = SecondQuarterUnloadingTime;
            battery.BatcomDevice.ThirdQuarterUnloadingTime = ThirdQuarterUnloadingTime;
            battery.BatcomDevice.FourthQuarterUnloadingTime = FourthQuarterUnloadingTime;
            battery.BatcomDevice.OverFourthQuarterUnloadingTime = OverFourthQuarterUnloadingTime;
            // Uses the target's parsed version, checked after SoftwareVersion was overwritten from
            // this snapshot above.
            if (battery.BatcomDevice.SoftwareVersionParsed >= 103)
            {
                battery.BatcomDevice.ChargeDetectionVoltage = ChargeDetectionVoltage;
                battery.BatcomDevice.ChargeDetectionVoltageDelay = ChargeDetectionVoltageDelay;
                battery.BatcomDevice.DeepDischargeThreshold = DeepDischargeThreshold;
                battery.BatcomDevice.LEDDeepDischargeThreshold = LEDDeepDischargeThreshold;
                battery.BatcomDevice.IsElectrolyteLevelGoodLiveView = IsElectrolyteLevelGoodLiveView;
                battery.BatcomDevice.InitialOperationDateUTC = InitialOperationDateUTC;
            }
        }

        /// <summary>
        /// Joins type name and MAC address with a colon. Type "B1" with MAC "M1" gives "B1:M1", and
        /// a null part becomes empty text, for example ":M1".
        /// </summary>
        public override string ToString()
        {
            return this.TypeName + ":" + this.MacAddress;
        }
    }
}
