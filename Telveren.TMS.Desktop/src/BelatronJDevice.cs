/*
 * Keeps a full snapshot of a charger's settings, counters, measurements and logs as
 * Json.NET-serializable properties on top of the JsonDevice base, and moves that snapshot to and
 * from a Charger. ReadFromCharger fills this object from the Charger's BelatronDevice (event log
 * entries come from the Charger itself), and WriteToCharger pushes the values back the other way.
 * Lists are assigned by reference, so after either copy both sides hold the same list instances.
 * IsConnected is fixed to true. Connect and the measured-value lookup defer to the base class, and
 * both SendCommand overloads return a value locally.
 */
using Telveren.TMS.Core;
using Newtonsoft.Json;namespace Telveren.TMS.Desktop.Model.Belatron.JSON
{
    /// <summary>
    /// Every member below overrides a JsonDevice member and carries a name-less [JsonProperty], so
    /// Json.NET writes each one under its own C# name. Apart from the two copy methods and the two
    /// SendCommand overloads, the class only restates base members, which makes it a flat data
    /// carrier whose contents are set by ReadFromCharger, by deserialization or by direct
    /// assignment.
    /// </summary>
    public class BelatronJDevice : JsonDevice
    {
        /// <summary>
        /// The socket goes straight to JsonDevice, and the class adds no field of its own to use
        /// it. This is the only public constructor. If Json.NET creates the type, it must use this
        /// constructor, and a socket value missing from the JSON arrives as null.
        /// </summary>
        public BelatronJDevice(ISocket socket) : base(socket)
        {
        }

        /// <summary>
        /// ReadFromCharger fills this from the device's DeviceName rather than from any identifier
        /// on the device. After a read, Identifier and DeviceName therefore hold the same string.
        /// </summary>
        [JsonProperty]
        public override string Identifier { get; set; }

        [JsonProperty]
        public override string MacAddress { get; set; }

        [JsonProperty]
        public override string Name { get; set; }

        /// <summary>
        /// Expression-bodied with no setter, so it reports true whatever the socket's state.
        /// Json.NET always writes true for it, and deserialization has nothing to assign it to.
        /// </summary>
        [JsonProperty]
        public override bool IsConnected => true;

        [JsonProperty]
        public override string Manufacturer { get; set; }

        [JsonProperty]
        public override string TypeName { get; set; }

        [JsonProperty]
        public override string HardwareId { get; set; }

        [JsonProperty]
        public override string SerialNumber { get; set; }

        [JsonProperty]
        public override string HardwareNumber { get; set; }

        /// <summary>
        /// Neither copy method converts this value. It is passed across as-is, while the formatted
        /// string form lives separately in SoftwareVersionFormatted.
        /// </summary>
        [JsonProperty]
        public override VersionInfo SoftwareVersion { get; set; }

        [JsonProperty]
        public override bool DisplayConnected { get; set; }

        [JsonProperty]
        public override short DisplayBrightness { get; set; }

        [JsonProperty]
        public override short DisplaySleepmode { get; set; }

        [JsonProperty]
        public override short DisplayTemperatureUnit { get; set; }

        [JsonProperty]
        public override ushort DisplayLanguage { get; set; }

        [JsonProperty]
        public override string DeviceName { get; set; }

        [JsonProperty]
        public override short ChargingStartDelay { get; set; }

        [JsonProperty]
        public override bool ChargingStartOnOpenPilotContact { get; set; }

        [JsonProperty]
        public override bool BatteryTemperatureMonitoring { get; set; }

        [JsonProperty]
        public override float BatteryCutInTemperature { get; set; }

        [JsonProperty]
        public override float BatteryCutOutTemperature { get; set; }

        /// <summary>
        /// The copy methods assign this and the other short or ushort settings directly, so no
        /// range or unit check happens in this class.
        /// </summary>
        [JsonProperty]
        public override short OutputVoltageMode { get; set; }

        [JsonProperty]
        public override ushort LadestartTiefentladungSchwellwert { get; set; }

        [JsonProperty]
        public override ushort NominalVoltage { get; set; }

        [JsonProperty]
        public override ushort NominalCurrent { get; set; }

        /// <summary>
        /// Nullable, so a fan reading that is absent on the device stays null through both copy
        /// methods and serializes as a JSON null rather than zero.
        /// </summary>
        [JsonProperty]
        public override int? FanSpeedPfcRpm { get; set; }

        [JsonProperty]
        public override int? FanSpeedLlcRpm { get; set; }

        [JsonProperty]
        public override ushort Channel { get; set; }

        [JsonProperty]
        public override short Offset { get; set; }

        [JsonProperty]
        public override short GainValue { get; set; }

        /// <summary>
        /// DeviceTime is copied in both directions. DeviceTimeOffsetParsed below is only copied in
        /// by ReadFromCharger and is never written back.
        /// </summary>
        [JsonProperty]
        public override System.DateTime DeviceTime { get; set; }

        /// <summary>
        /// Filled only by ReadFromCharger or deserialization. WriteToCharger does not send it, so
        /// the charger keeps its own value.
        /// </summary>
        [JsonProperty]
        public override System.DateTime DeviceTimeOffsetParsed { get; set; }

        [JsonProperty]
        public override bool AquamaticState { get; set; }

        [JsonProperty]
        public override bool EUWState { get; set; }

        [JsonProperty]
        public override bool PilotContact { get; set; }

        [JsonProperty]
        public override ushort StartedLoadingsCount { get; set; }

        [JsonProperty]
        public override ushort FinishedLoadingsCount { get; set; }

        [JsonProperty]
        public override ushort SafetyShutdownsCount { get; set; }

        [JsonProperty]
        public override ushort ForceSwitchesCount { get; set; }

        [JsonProperty]
        public override ushort EUWErrorCount { get; set; }

        [JsonProperty]
        public override ushort IUErrorCount { get; set; }

        [JsonProperty]
        public override uint OperatingSeconds { get; set; }

        [JsonProperty]
        public override uint ChargingSeconds { get; set; }

        [JsonProperty]
        public override ushort CableCrossSection { get; set; }

        /// <summary>
        /// CableLenght and CableLenghtInM are copied as two independent values with no conversion
        /// here. They agree only if the source object already kept them consistent.
        /// </summary>
        [JsonProperty]
        public override ushort CableLenght { get; set; }

        [JsonProperty]
        public override double CableLenghtInM { get; set; }

        [JsonProperty]
        public override int FullChargeCount { get; set; }

        [JsonProperty]
        public override int IntermediateChargeCount { get; set; }

        [JsonProperty]
        public override double AddedAmpereHours { get; set; }

        [JsonProperty]
        public override double RemovedAmpereHours { get; set; }

        [JsonProperty]
        public override double VoltageL1L2 { get; set; }

        [JsonProperty]
        public override double VoltageL2L3 { get; set; }

        [JsonProperty]
        public override double VoltageL3L1 { get; set; }

        [JsonProperty]
        public override double Frequency { get; set; }

        [JsonProperty]
        public override double OutputVoltage { get; set; }

        [JsonProperty]
        public override double OutputCurrent { get; set; }

        /// <summary>
        /// Typed as object, so whatever CLR type the device holds passes through the copy methods
        /// unchanged. After a Json.NET round trip with default settings, though, a JSON integer
        /// comes back as long and a fraction as double. For example, an int 12 stored here returns
        /// as long 12.
        /// </summary>
        [JsonProperty]
        public override object VoltageZK { get; set; }

        [JsonProperty]
        public override object CurrentZK { get; set; }

        [JsonProperty]
        public override object PowerZK { get; set; }

        [JsonProperty]
        public override double TemperatureLLCprimary { get; set; }

        [JsonProperty]
        public override double LoadedCapacity { get; set; }

        [JsonProperty]
        public override double RemainingLoadingTime { get; set; }

        /// <summary>
        /// UtcTime, UpTime and UpTimeFormatted are three separate values. Nothing in this class
        /// derives one from another, so each reflects only what the source held when it was copied.
        /// </summary>
        [JsonProperty]
        public override uint UtcTime { get; set; }

        [JsonProperty]
        public override System.DateTime UpTime { get; set; }

        [JsonProperty]
        public override int LoadingBits { get; set; }

        [JsonProperty]
        public override double SOC { get; set; }

        [JsonProperty]
        public override uint LoadingBitsLastLoading { get; set; }

        [JsonProperty]
        public override double EOCVoltageCell { get; set; }

        [JsonProperty]
        public override double EOCCurrent { get; set; }

        [JsonProperty]
        public override double EOCLoadedCapacity { get; set; }

        [JsonProperty]
        public override double Current { get; set; }

        [JsonProperty]
        public override double Voltage { get; set; }

        [JsonProperty]
        public override double Capacity { get; set; }

        [JsonProperty]
        public override bool IsMasterAdjusted { get; set; }

        [JsonProperty]
        public override bool ButtonModeStartStop { get; set; }

        [JsonProperty]
        public override bool ButtonModeOnlyStop { get; set; }

        [JsonProperty]
        public override bool LightActiveAfterDisconnect { get; set; }

        /// <summary>
        /// The list properties from here down are shared by reference with the charger's device
        /// after ReadFromCharger or WriteToCharger. Adding to or clearing a list on one side is
        /// visible on the other until a new list is assigned.
        /// </summary>
        [JsonProperty]
        public override System.Collections.Generic.List<MeasuredValue> KnownMeasures { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<MeasuredValue> StaticValues { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<MeasuredValue> LatestMeasuredValues { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<MeasuredValue> InternalMeasuredValues { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<EndOfChargeEntry> EndOfChargeEntries { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<ChargingCharacteristic> ChargingCharacteristics { get; set; }

        /// <summary>
        /// The only list whose source differs by direction. ReadFromCharger takes it from the
        /// Charger object, while WriteToCharger stores it on the Charger's BelatronDevice.
        /// </summary>
        [JsonProperty]
        public override System.Collections.Generic.List<EventLogEntry> EventLogEntries { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<MeasuredValue> StatisticValues { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<string> LanguagesGeneric { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<CalibrationChannel> CalibrationChannels { get; set; }

        /// <summary>
        /// The four charging sessions are each assigned individually in both copy methods, in the
        /// same order, and are never merged or compared.
        /// </summary>
        [JsonProperty]
        public override ChargingSession ChargingSessionDefault { get; set; }

        [JsonProperty]
        public override ChargingSession ChargingSessionHWCoded1 { get; set; }

        [JsonProperty]
        public override ChargingSession ChargingSessionHWCoded2 { get; set; }

        [JsonProperty]
        public override ChargingSession ChargingSessionHWCoded3 { get; set; }

        /// <summary>
        /// Only ReadFromCharger sets this. WriteToCharger sends LanguagesGeneric back but not this
        /// list, so changes made here stay on this object.
        /// </summary>
        [JsonProperty]
        public override System.Collections.Generic.List<LanguageEntry> Languages { get; set; }

        /// <summary>
        /// Copied in as text by ReadFromCharger and not written back. It is not recomputed from
        /// UpTime.
        /// </summary>
        [JsonProperty]
        public override string UpTimeFormatted { get; set; }

        /// <summary>
        /// Copied both ways like any other flag, so it carries whatever result the source last held
        /// rather than one produced by this object.
        /// </summary>
        [JsonProperty]
        public override bool SetSerialNumberResult { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<double> CurrentSlaves { get; set; }

        [JsonProperty]
        public override System.Collections.Generic.List<double> VoltageSlaves { get; set; }
        /// <summary>
        /// Starts false from the initializer. Neither copy method touches it, so it changes only by
        /// direct assignment or when deserialized JSON contains it.
        /// </summary>
        [JsonProperty]
        public override bool IsInRange { get; set; } = false;
        /// <summary>
        /// Like IsInRange, left alone by both copy methods. It keeps its default DateTime until
        /// something else sets it.
        /// </summary>
        [JsonProperty]
        public override System.DateTime LastMessageTimestamp { get; set; }
        /// <summary>
        /// Copied in from the device but not written back, so the charger keeps its own formatted
        /// version text.
        /// </summary>
        [JsonProperty]
        public override string SoftwareVersionFormatted { get; set; }
        [JsonProperty]
        public override System.Collections.Generic.List<PersonalityValue> PersonalityValuesInformations { get; set; }
        /// <summary>
        /// These object-typed bounds, for the full-detection threshold and the Ladestart threshold,
        /// are copied in by ReadFromCharger only. They are subject to the same Json.NET type change
        /// on a round trip as VoltageZK, whereas FullDetectionThreshold itself is a ushort.
        /// </summary>
        [JsonProperty]
        public override object FullDetectionThresholdMin { get; set; }
        [JsonProperty]
        public override object FullDetectionThresholdMax { get; set; }
        [JsonProperty]
        public override object LadestartTiefentladungSchwellwertMin { get; set; }
        [JsonProperty]
        public override object LadestartTiefentladungSchwellwertMax { get; set; }
        /// <summary>
        /// The Min and Max pairs travel in both directions as plain numbers. Neither copy method
        /// checks a value against its own Min or Max.
        /// </summary>
        [JsonProperty]
        public override ushort ChargingCableLengthMin { get; set; }
        [JsonProperty]
        public override ushort ChargingCableLengthMax { get; set; }
        [JsonProperty]
        public override short DisplaySleepmodeMax { get; set; }
        [JsonProperty]
        public override ushort FullDetectionThreshold { get; set; }
        [JsonProperty]
        public override ushort FullDetectionOnChargingStart { get; set; }
        [JsonProperty]
        public override ushort NominalCapacity { get; set; }
        [JsonProperty]
        public override double CellCount { get; set; }
        /// <summary>
        /// Each I50 temperature has a value, a minimum and a maximum, all short. The six are copied
        /// one by one in both directions in the same order.
        /// </summary>
        [JsonProperty]
        public override short BatteryI50CutinTemperature { get; set; }
        [JsonProperty]
        public override short BatteryI50CutinTemperatureMin { get; set; }
        [JsonProperty]
        public override short BatteryI50CutinTemperatureMax { get; set; }
        [JsonProperty]
        public override short BatteryI50CutoutTemperature { get; set; }
        [JsonProperty]
        public override short BatteryI50CutoutTemperatureMin { get; set; }
        [JsonProperty]
        public override short BatteryI50CutoutTemperatureMax { get; set; }

        /// <summary>
        /// DisplayViewSuppressMask and its bounds are passed as raw ushort values. No bit is set,
        /// cleared or checked in this class.
        /// </summary>
        [JsonProperty]
        public override ushort DisplayViewSuppressMask { get; set; }

        [JsonProperty]
        public override ushort DisplayViewSuppressMaskMin { get; set; }

        [JsonProperty]
        public override ushort DisplayViewSuppressMaskMax { get; set; }

        /// <summary>
        /// Each relay has a mode and a delay, each with a minimum and maximum. That is twelve
        /// values for the two relays, copied one by one in both directions.
        /// </summary>
        [JsonProperty]
        public override ushort Relais1Mode { get; set; }

        [JsonProperty]
        public override ushort Relais1ModeMin { get; set; }

        [JsonProperty]
        public override ushort Relais1ModeMax { get; set; }

        [JsonProperty]
        public override ushort Relais1Delay { get; set; }

        [JsonProperty]
        public override ushort Relais1DelayMin { get; set; }

        [JsonProperty]
        public override ushort Relais1DelayMax { get; set; }

        [JsonProperty]
        public override ushort Relais2Mode { get; set; }

        [JsonProperty]
        public override ushort Relais2ModeMin { get; set; }

        [JsonProperty]
        public override ushort Relais2ModeMax { get; set; }

        [JsonProperty]
        public override ushort Relais2Delay { get; set; }

        [JsonProperty]
        public override ushort Relais2DelayMin { get; set; }

        [JsonProperty]
        public override ushort Relais2DelayMax { get; set; }

        /// <summary>
        /// The last value-and-bounds triple, copied at the end of both ReadFromCharger and
        /// WriteToCharger.
        /// </summary>
        [JsonProperty]
        public override ushort RemoteChargingStartMode { get; set; }

        [JsonProperty]
        public override ushort RemoteChargingStartModeMin { get; set; }

        [JsonProperty]
        public override ushort RemoteChargingStartModeMax { get; set; }



        /// <summary>
        /// Overridden only to call the base, so connecting behaves exactly as in JsonDevice.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
        }

        /// <summary>
        /// Defers entirely to the base lookup. Nothing here reads this class's own
        /// LatestMeasuredValues directly.
        /// </summary>
        public override object GetLatestMeasuredValueByName(string name)
        {
            return base.GetLatestMeasuredValueByName(name);
        }

        /// <summary>
        /// Overwrites this object's properties with the charger's current values, one plain
        /// assignment per property with no conversion or validation. Lists are taken by reference
        /// rather than cloned. IsInRange and LastMessageTimestamp are not touched, and IsConnected
        /// cannot be set. A null charger throws at the first line before anything changes.
        /// </summary>
        public void ReadFromCharger(Charger charger)
        {
            // Read from the Charger itself, unlike every later line, which reads its
            // BelatronDevice. If BelatronDevice is null, the next line throws after this
            // assignment has already replaced EventLogEntries.
            EventLogEntries = charger.EventLogEntries;
            KnownMeasures = charger.BelatronDevice.KnownMeasures;
            StaticValues = charger.BelatronDevice.StaticValues;
            LatestMeasuredValues = charger.BelatronDevice.LatestMeasuredValues;
            InternalMeasuredValues = charger.BelatronDevice.InternalMeasuredValues;
            EndOfChargeEntries = charger.BelatronDevice.EndOfChargeEntries;
            ChargingCharacteristics = charger.BelatronDevice.ChargingCharacteristics;
            StatisticValues = charger.BelatronDevice.StatisticValues;
            LanguagesGeneric = charger.BelatronDevice.LanguagesGeneric;
            Identifier = charger.BelatronDevice.DeviceName;
            MacAddress = charger.BelatronDevice.MacAddress;
            Name = charger.BelatronDevice.Name;
            Manufacturer = charger.BelatronDevice.Manufacturer;
            TypeName = charger.BelatronDevice.TypeName;
            HardwareId = charger.BelatronDevice.HardwareId;
            SerialNumber = charger.BelatronDevice.SerialNumber;
            HardwareNumber = charger.BelatronDevice.HardwareNumber;
            SoftwareVersion = charger.BelatronDevice.SoftwareVersion;
            DisplayConnected = charger.BelatronDevice.DisplayConnected;
            DisplayBrightness = charger.BelatronDevice.DisplayBrightness;
            DisplaySleepmode = charger.BelatronDevice.DisplaySleepmode;
            DisplayTemperatureUnit = charger.BelatronDevice.DisplayTemperatureUnit;
            DisplayLanguage = charger.BelatronDevice.DisplayLanguage;
            DeviceName = charger.BelatronDevice.DeviceName;
            ChargingStartDelay = charger.BelatronDevice.ChargingStartDelay;
            ChargingStartOnOpenPilotContact = charger.BelatronDevice.ChargingStartOnOpenPilotContact;
            BatteryTemperatureMonitoring = charger.BelatronDevice.BatteryTemperatureMonitoring;
            BatteryCutInTemperature = charger.BelatronDevice.BatteryCutInTemperature;
            BatteryCutOutTemperature = charger.BelatronDevice.BatteryCutOutTemperature;
            OutputVoltage = charger.BelatronDevice.OutputVoltage;
            LadestartTiefentladungSchwellwert = charger.BelatronDevice.LadestartTiefentladungSchwellwert;
            NominalVoltage = charger.BelatronDevice.NominalVoltage;
            NominalCurrent = charger.BelatronDevice.NominalCurrent;
            FanSpeedLlcRpm = charger.BelatronDevice.FanSpeedLlcRpm;
            FanSpeedPfcRpm = charger.BelatronDevice.FanSpeedPfcRpm;
            Channel = charger.BelatronDevice.Channel;
            Offset = charger.BelatronDevice.Offset;
            GainValue = charger.BelatronDevice.GainValue;
            DeviceTime = charger.BelatronDevice.DeviceTime;
            DeviceTimeOffsetParsed = charger.BelatronDevice.DeviceTimeOffsetParsed;
            AquamaticState = charger.BelatronDevice.AquamaticState;
            EUWState = charger.BelatronDevice.EUWState;
            PilotContact = charger.BelatronDevice.PilotContact;
            StartedLoadingsCount = charger.BelatronDevice.StartedLoadingsCount;
            FinishedLoadingsCount = charger.BelatronDevice.FinishedLoadingsCount;
            SafetyShutdownsCount = charger.BelatronDevice.SafetyShutdownsCount;
            ForceSwitchesCount = charger.BelatronDevice.ForceSwitchesCount;
            EUWErrorCount = charger.BelatronDevice.EUWErrorCount;
            IUErrorCount = charger.BelatronDevice.IUErrorCount;
            OperatingSeconds = charger.BelatronDevice.OperatingSeconds;
            ChargingSeconds = charger.BelatronDevice.ChargingSeconds;
            CableCrossSection = charger.BelatronDevice.CableCrossSection;
            CableLenght = charger.BelatronDevice.CableLenght;
            CableLenghtInM = charger.BelatronDevice.CableLenghtInM;
            FullChargeCount = charger.BelatronDevice.FullChargeCount;
            IntermediateChargeCount = charger.BelatronDevice.IntermediateChargeCount;
            AddedAmpereHours = charger.BelatronDevice.AddedAmpereHours;
            RemovedAmpereHours = charger.BelatronDevice.RemovedAmpereHours;
            VoltageL1L2 = charger.BelatronDevice.VoltageL1L2;
            VoltageL2L3 = charger.BelatronDevice.VoltageL2L3;
            VoltageL3L1 = charger.BelatronDevice.VoltageL3L1;
            Frequency = charger.BelatronDevice.Frequency;
            OutputVoltage = charger.BelatronDevice.OutputVoltage;
            OutputCurrent = charger.BelatronDevice.OutputCurrent;
            VoltageZK = charger.BelatronDevice.VoltageZK;
            CurrentZK = charger.BelatronDevice.CurrentZK;
            PowerZK = charger.BelatronDevice.PowerZK;
            TemperatureLLCprimary = charger.BelatronDevice.TemperatureLLCprimary;
            LoadedCapacity = charger.BelatronDevice.LoadedCapacity;
            RemainingLoadingTime = charger.BelatronDevice.RemainingLoadingTime;
            UtcTime = charger.BelatronDevice.UtcTime;
            UpTime = charger.BelatronDevice.UpTime;
            LoadingBits = charger.BelatronDevice.LoadingBits;
            SOC = charger.BelatronDevice.SOC;
            // BatteryTemperature is not declared in this class. It lands on the member inherited
            // from the base type and is still carried both ways.
            BatteryTemperature = charger.BelatronDevice.BatteryTemperature;
            LoadingBitsLastLoading = charger.BelatronDevice.LoadingBitsLastLoading;
            EOCVoltageCell = charger.BelatronDevice.EOCVoltageCell;
            EOCCurrent = charger.BelatronDevice.EOCCurrent;
            EOCLoadedCapacity = charger.BelatronDevice.EOCLoadedCapacity;
            Current = charger.BelatronDevice.Current;
            Voltage = charger.BelatronDevice.Voltage;
            Capacity = charger.BelatronDevice.Capacity;
            IsMasterAdjusted = charger.BelatronDevice.IsMasterAdjusted;
            ButtonModeStartStop = charger.BelatronDevice.ButtonModeStartStop;
            ButtonModeOnlyStop = charger.BelatronDevice.ButtonModeOnlyStop;
            LightActiveAfterDisconnect = charger.BelatronDevice.LightActiveAfterDisconnect;
            CalibrationChannels = charger.BelatronDevice.CalibrationChannels;
            ChargingSessionDefault = charger.BelatronDevice.ChargingSessionDefault;
            ChargingSessionHWCoded1 = charger.BelatronDevice.ChargingSessionHWCoded1;
            ChargingSessionHWCoded2 = charger.BelatronDevice.ChargingSessionHWCoded2;
            ChargingSessionHWCoded3 = charger.BelatronDevice.ChargingSessionHWCoded3;
            Languages = charger.BelatronDevice.Languages;
            SetSerialNumberResult = charger.BelatronDevice.SetSerialNumberResult;
            CurrentSlaves = charger.BelatronDevice.CurrentSlaves;
            VoltageSlaves = charger.BelatronDevice.VoltageSlaves;
            SoftwareVersionFormatted = charger.BelatronDevice.SoftwareVersionFormatted;
            PersonalityValuesInformations = charger.BelatronDevice.PersonalityValuesInformations;
            // These four object-typed bounds appear only in this method. WriteToCharger has no
            // matching lines for them.
            FullDetectionThresholdMin = charger.BelatronDevice.FullDetectionThresholdMin;
            FullDetectionThresholdMax = charger.BelatronDevice.FullDetectionThresholdMax;
            LadestartTiefentladungSchwellwertMin = charger.BelatronDevice.LadestartTiefentladungSchwellwertMin;
            LadestartTiefentladungSchwellwertMax = charger.BelatronDevice.LadestartTiefentladungSchwellwertMax;
            ChargingCableLengthMax = charger.BelatronDevice.ChargingCableLengthMax;
            ChargingCableLengthMin = charger.BelatronDevice.ChargingCableLengthMin;
            DisplaySleepmodeMax = charger.BelatronDevice.DisplaySleepmodeMax;
            FullDetectionOnChargingStart = charger.BelatronDevice.FullDetectionOnChargingStart;
            FullDetectionThreshold = charger.BelatronDevice.FullDetectionThreshold;
            UpTimeFormatted = charger.BelatronDevice.UpTimeFormatted;
            NominalCapacity = charger.BelatronDevice.NominalCapacity;
            CellCount = charger.BelatronDevice.CellCount;
            OutputVoltageMode = charger.BelatronDevice.OutputVoltageMode;
            BatteryI50CutinTemperature = charger.BelatronDevice.BatteryI50CutinTemperature;
            BatteryI50CutinTemperatureMin = charger.BelatronDevice.BatteryI50CutinTemperatureMin;
            BatteryI50CutinTemperatureMax = charger.BelatronDevice.BatteryI50CutinTemperatureMax;
            BatteryI50CutoutTemperature = charger.BelatronDevice.BatteryI50CutoutTemperature;
            BatteryI50CutoutTemperatureMin = charger.BelatronDevice.BatteryI50CutoutTemperatureMin;
            BatteryI50CutoutTemperatureMax = charger.BelatronDevice.BatteryI50CutoutTemperatureMax;
            
            // The display mask, relay and remote-start groups keep the same order here as in
            // WriteToCharger, which makes a missing or extra pair easy to spot.
            DisplayViewSuppressMask = charger.BelatronDevice.DisplayViewSuppressMask;
            DisplayViewSuppressMaskMin = charger.BelatronDevice.DisplayViewSuppressMaskMin;
            DisplayViewSuppressMaskMax = charger.BelatronDevice.DisplayViewSuppressMaskMax;
            Relais1Mode = charger.BelatronDevice.Relais1Mode;
            Relais1ModeMin = charger.BelatronDevice.Relais1ModeMin;
            Relais1ModeMax = charger.BelatronDevice.Relais1ModeMax;
            Relais1Delay = charger.BelatronDevice.Relais1Delay;
            Relais1DelayMin = charger.BelatronDevice.Relais1DelayMin;
            Relais1DelayMax = charger.BelatronDevice.Relais1DelayMax;
            Relais2Mode = charger.BelatronDevice.Relais2Mode;
            Relais2ModeMin = charger.BelatronDevice.Relais2ModeMin;
            Relais2ModeMax = charger.BelatronDevice.Relais2ModeMax;
            Relais2Delay = charger.BelatronDevice.Relais2Delay;
            Relais2DelayMin = charger.BelatronDevice.Relais2DelayMin;
            Relais2DelayMax = charger.BelatronDevice.Relais2DelayMax;
            RemoteChargingStartMode = charger.BelatronDevice.RemoteChargingStartMode;
            RemoteChargingStartModeMin = charger.BelatronDevice.RemoteChargingStartModeMin;
            RemoteChargingStartModeMax = charger.BelatronDevice.RemoteChargingStartModeMax;
        }

        /// <summary>
        /// Copies this object's values onto the charger's BelatronDevice, mostly in the reverse
        /// direction of ReadFromCharger. It omits DeviceTimeOffsetParsed, Languages,
        /// UpTimeFormatted, SoftwareVersionFormatted, the four object-typed threshold bounds,
        /// IsInRange and LastMessageTimestamp, so the charger keeps its own values for those. A
        /// null charger or BelatronDevice throws at the first line before anything is written.
        /// </summary>
        public void WriteToCharger(Charger charger)
        {
            // Stored on BelatronDevice, whereas ReadFromCharger takes this list from the Charger
            // object itself.
            charger.BelatronDevice.EventLogEntries = EventLogEntries;
            charger.BelatronDevice.DeviceName = Identifier;
            charger.BelatronDevice.MacAddress = MacAddress;
            charger.BelatronDevice.Name = Name;
            charger.BelatronDevice.Manufacturer = Manufacturer;
            charger.BelatronDevice.TypeName = TypeName;
            charger.BelatronDevice.HardwareId = HardwareId;
            charger.BelatronDevice.SoftwareVersion = SoftwareVersion;
            charger.BelatronDevice.SerialNumber = SerialNumber;
            charger.BelatronDevice.HardwareNumber = HardwareNumber;
            charger.BelatronDevice.DisplayConnected = DisplayConnected;
            charger.BelatronDevice.DisplayBrightness = DisplayBrightness;
            charger.BelatronDevice.DisplaySleepmode = DisplaySleepmode;
            charger.BelatronDevice.DisplayTemperatureUnit = DisplayTemperatureUnit;
            charger.BelatronDevice.DisplayLanguage = DisplayLanguage;
            charger.BelatronDevice.DeviceName = DeviceName;
            charger.BelatronDevice.ChargingStartDelay = ChargingStartDelay;
            charger.BelatronDevice.ChargingStartOnOpenPilotContact = ChargingStartOnOpenPilotContact;
            charger.BelatronDevice.BatteryTemperatureMonitoring = BatteryTemperatureMonitoring;
            charger.BelatronDevice.BatteryCutInTemperature = BatteryCutInTemperature;
            charger.BelatronDevice.BatteryCutOutTemperature = BatteryCutOutTemperature;
            charger.BelatronDevice.OutputVoltage = OutputVoltage;
            charger.BelatronDevice.LadestartTiefentladungSchwellwert = LadestartTiefentladungSchwellwert;
            charger.BelatronDevice.NominalVoltage = NominalVoltage;
            charger.BelatronDevice.NominalCurrent = NominalCurrent;
            charger.BelatronDevice.FanSpeedLlcRpm = FanSpeedLlcRpm;
            charger.BelatronDevice.FanSpeedPfcRpm = FanSpeedPfcRpm;
            charger.BelatronDevice.Channel = Channel;
            charger.BelatronDevice.Offset = Offset;
            charger.BelatronDevice.GainValue = GainValue;
            charger.BelatronDevice.DeviceTime = DeviceTime;
            charger.BelatronDevice.AquamaticState = AquamaticState;
            charger.BelatronDevice.EUWState = EUWState;
            charger.BelatronDevice.PilotContact = PilotContact;
            charger.BelatronDevice.StartedLoadingsCount = StartedLoadingsCount;
            charger.BelatronDevice.FinishedLoadingsCount = FinishedLoadingsCount;
            charger.BelatronDevice.SafetyShutdownsCount = SafetyShutdownsCount;
            charger.BelatronDevice.ForceSwitchesCount = ForceSwitchesCount;
            charger.BelatronDevice.EUWErrorCount = EUWErrorCount;
            charger.BelatronDevice.IUErrorCount = IUErrorCount;
            charger.BelatronDevice.OperatingSeconds = OperatingSeconds;
            charger.BelatronDevice.ChargingSeconds = ChargingSeconds;
            charger.BelatronDevice.CableCrossSection = CableCrossSection;
            charger.BelatronDevice.CableLenght = CableLenght;
            charger.BelatronDevice.CableLenghtInM = CableLenghtInM;
            charger.BelatronDevice.FullChargeCount = FullChargeCount;
            charger.BelatronDevice.IntermediateChargeCount = IntermediateChargeCount;
            charger.BelatronDevice.AddedAmpereHours = AddedAmpereHours;
            charger.BelatronDevice.RemovedAmpereHours = RemovedAmpereHours;
            charger.BelatronDevice.VoltageL1L2 = VoltageL1L2;
            charger.BelatronDevice.VoltageL2L3 = VoltageL2L3;
            charger.BelatronDevice.VoltageL3L1 = VoltageL3L1;
            charger.BelatronDevice.Frequency = Frequency;
            charger.BelatronDevice.OutputVoltage = OutputVoltage;
            charger.BelatronDevice.OutputCurrent = OutputCurrent;
            charger.BelatronDevice.VoltageZK = VoltageZK;
            charger.BelatronDevice.CurrentZK = CurrentZK;
            charger.BelatronDevice.PowerZK = PowerZK;
            charger.BelatronDevice.TemperatureLLCprimary = TemperatureLLCprimary;
            charger.BelatronDevice.LoadedCapacity = LoadedCapacity;
            charger.BelatronDevice.RemainingLoadingTime = RemainingLoadingTime;
            charger.BelatronDevice.UtcTime = UtcTime;
            charger.BelatronDevice.UpTime = UpTime;
            charger.BelatronDevice.LoadingBits = LoadingBits;
            charger.BelatronDevice.SOC = SOC;
            // Reads the inherited BatteryTemperature, the one copied value without an override in
            // this class.
            charger.BelatronDevice.BatteryTemperature = BatteryTemperature;
            charger.BelatronDevice.LoadingBitsLastLoading = LoadingBitsLastLoading;
            charger.BelatronDevice.EOCVoltageCell = EOCVoltageCell;
            charger.BelatronDevice.EOCCurrent = EOCCurrent;
            charger.BelatronDevice.EOCLoadedCapacity = EOCLoadedCapacity;
            charger.BelatronDevice.Current = Current;
            charger.BelatronDevice.Voltage = Voltage;
            charger.BelatronDevice.Capacity = Capacity;
            charger.BelatronDevice.IsMasterAdjusted = IsMasterAdjusted;
            charger.BelatronDevice.ButtonModeStartStop = ButtonModeStartStop;
            charger.BelatronDevice.ButtonModeOnlyStop = ButtonModeOnlyStop;
            charger.BelatronDevice.LightActiveAfterDisconnect = LightActiveAfterDisconnect;
            // From here the lists are handed over by reference, so the device and this object
            // share the same list instances afterwards.
            charger.BelatronDevice.KnownMeasures = KnownMeasures;
            charger.BelatronDevice.StaticValues = StaticValues;
            charger.BelatronDevice.LatestMeasuredValues = LatestMeasuredValues;
            charger.BelatronDevice.InternalMeasuredValues = InternalMeasuredValues;
            charger.BelatronDevice.EndOfChargeEntries = EndOfChargeEntries;
            charger.BelatronDevice.ChargingCharacteristics = ChargingCharacteristics;
            charger.BelatronDevice.StatisticValues = StatisticValues;
            charger.BelatronDevice.LanguagesGeneric = LanguagesGeneric;
            charger.BelatronDevice.CalibrationChannels = CalibrationChannels;
            charger.BelatronDevice.ChargingSessionDefault = ChargingSessionDefault;
            charger.BelatronDevice.ChargingSessionHWCoded1 = ChargingSessionHWCoded1;
            charger.BelatronDevice.ChargingSessionHWCoded2 = ChargingSessionHWCoded2;
            charger.BelatronDevice.ChargingSessionHWCoded3 = ChargingSessionHWCoded3;
            charger.BelatronDevice.SetSerialNumberResult = SetSerialNumberResult;
            charger.BelatronDevice.CurrentSlaves = CurrentSlaves;
            charger.BelatronDevice.VoltageSlaves = VoltageSlaves;
            charger.BelatronDevice.PersonalityValuesInformations = PersonalityValuesInformations;
            // Only the ushort threshold values are written here. Their object-typed Min and Max
            // counterparts are not sent back.
            charger.BelatronDevice.FullDetectionOnChargingStart = FullDetectionOnChargingStart;
            charger.BelatronDevice.FullDetectionThreshold = FullDetectionThreshold;
            charger.BelatronDevice.DisplaySleepmodeMax = DisplaySleepmodeMax;
            charger.BelatronDevice.ChargingCableLengthMax = ChargingCableLengthMax;
            charger.BelatronDevice.ChargingCableLengthMin = ChargingCableLengthMin;
            charger.BelatronDevice.NominalCapacity = NominalCapacity;
            charger.BelatronDevice.CellCount = CellCount;
            charger.BelatronDevice.OutputVoltageMode = OutputVoltageMode;
            charger.BelatronDevice.BatteryI50CutinTemperature = BatteryI50CutinTemperature;
            charger.BelatronDevice.BatteryI50CutinTemperatureMin = BatteryI50CutinTemperatureMin;
            charger.BelatronDevice.BatteryI50CutinTemperatureMax = BatteryI50CutinTemperatureMax;
            charger.BelatronDevice.BatteryI50CutoutTemperature = BatteryI50CutoutTemperature;
            charger.BelatronDevice.BatteryI50CutoutTemperatureMin = BatteryI50CutoutTemperatureMin;
            charger.BelatronDevice.BatteryI50CutoutTemperatureMax = BatteryI50CutoutTemperatureMax;
            charger.BelatronDevice.DisplayViewSuppressMask = DisplayViewSuppressMask;
            charger.BelatronDevice.DisplayViewSuppressMaskMin = DisplayViewSuppressMaskMin;
            charger.BelatronDevice.DisplayViewSuppressMaskMax = DisplayViewSuppressMaskMax;
            charger.BelatronDevice.Relais1Mode = Relais1Mode;
            charger.BelatronDevice.Relais1ModeMin = Relais1ModeMin;
            charger.BelatronDevice.Relais1ModeMax = Relais1ModeMax;
            charger.BelatronDevice.Relais1Delay = Relais1Delay;
            charger.BelatronDevice.Relais1DelayMin = Relais1DelayMin;
            charger.BelatronDevice.Relais1DelayMax = Relais1DelayMax;
            charger.BelatronDevice.Relais2Mode = Relais2Mode;
            charger.BelatronDevice.Relais2ModeMin = Relais2ModeMin;
            charger.BelatronDevice.Relais2ModeMax = Relais2ModeMax;
            charger.BelatronDevice.Relais2Delay = Relais2Delay;
            charger.BelatronDevice.Relais2DelayMin = Relais2DelayMin;
            charger.BelatronDevice.Relais2DelayMax = Relais2DelayMax;
            charger.BelatronDevice.RemoteChargingStartMode = RemoteChargingStartMode;
            charger.BelatronDevice.RemoteChargingStartModeMin = RemoteChargingStartModeMin;
            charger.BelatronDevice.RemoteChargingStartModeMax = RemoteChargingStartModeMax;
        }


        /// <summary>
        /// Returns a boxed integer zero for any command. Neither cmd nor parameters is read, and
        /// nothing is sent through the socket by this overload.
        /// </summary>
        public override object SendCommand(string cmd, params object[] parameters)
        {
            return 0;
        }

        /// <summary>
        /// Returns default(T) for any command: null for reference types, and zero or false for
        /// value types. The command and its parameters are not used.
        /// </summary>
        public override T SendCommand<T>(string cmd, params object[] parameters)
        {
            return default(T);
        }
    }
}
