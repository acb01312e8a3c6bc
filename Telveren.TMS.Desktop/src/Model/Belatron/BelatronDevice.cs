/*
 * Presents one charger as a bindable object whose properties read from and write to the device on
 * every access, rather than holding copies. Connect must run first, because it connects the socket
 * and, for a USB socket, builds the Protocol that the base type's SendCommand calls use. Plain
 * settings map one-to-one onto named get and set commands. Live readings are looked up by name in
 * a fresh LatestMeasuredValues list, counters in StatisticValues, and limits in personality value
 * metadata. Statistics and log lists first send an update command, then fetch the result.
 */
using System.Collections.Generic;
using System.Linq;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Hardware.FTDI;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    /// <summary>
    /// A charger as the program sees it: each member goes through BelatronUSBProtocol to the Belatron client
    /// on the charger's USB serial port. Settings are personality elements, live values come from the
    /// latest measured values, counters from the statistic values.
    /// </summary>
    public class BelatronDevice : Device
    {
        /// <summary>
        /// The socket is only handed to the base type here. Nothing is connected and no protocol is
        /// created until Connect is called.
        /// </summary>
        public BelatronDevice(ISocket socket) : base(socket)
        {
        }

        /// <summary>Connects the socket; a USB socket's Belatron client is then driven by the protocol.</summary>
        public override void Connect()
        {
            // The socket is connected before the protocol is built, so the protocol is created
            // over a socket that has already been opened.
            Socket.Connect();
            // Only a USB socket gets a protocol here. For any other socket type, Protocol is not
            // assigned by this method.
            if (Socket is USBSocket usbSocket)
            {
                // The new protocol wraps the socket's own Belatron client, so each later
                // SendCommand on this device goes to that client.
                Protocol = new BelatronUSBProtocol(usbSocket.Belatron);
            }
        }

        /// <summary>
        /// Stays null until a caller assigns Identifier. While it is null, the getter falls back to
        /// HardwareInterface.
        /// </summary>
        private string _identifier;
        /// <summary>Until it is set, a charger is known by its port.</summary>
        public virtual string Identifier { get { return _identifier ?? HardwareInterface; } set { _identifier = value; } }
        /// <summary>
        /// These auto-properties are plain local state. Unlike the command-backed properties
        /// further down, setting them sends nothing to the charger.
        /// </summary>
        public virtual string MacAddress { get; set; }
        public virtual string Name { get; set; }
        public virtual string Manufacturer { get; set; }
        public virtual string TypeName { get; set; }
        public virtual string HardwareId { get; set; }
        public virtual string Status { get; set; }
        public virtual string HardwareInterface { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so callers can enumerate it before anything
        /// fills it.
        /// </summary>
        public virtual List<MeasuredValue> KnownMeasures { get; set; } = new List<MeasuredValue>();
        public virtual List<double> CurrentSlaves { get; set; } = new List<double>();
        public virtual List<double> VoltageSlaves { get; set; } = new List<double>();
        public virtual int LoadingBits { get; set; }
        public virtual uint LoadingBitsLastLoading { get; set; }

        /// <summary>Progress of the charger's file transfers (downloads of logs, uploads of firmware).</summary>
        public event global::Telveren.Belatron.FileUploadProgressEventHandler UploadEvent
        {
            // The handler is passed on as a command argument and this class keeps no handler list.
            // Both adding and removing are therefore handled behind the protocol.
            add { SendCommand("AddUploadEventHandler", value); }
            remove { SendCommand("RemoveUploadEventHandler", value); }
        }

        /// <summary>
        /// Each call fetches the whole latest-values list again through LatestMeasuredValues. It
        /// returns null when that list is null or no entry has the name, and the first entry wins
        /// if a name appears twice.
        /// </summary>
        public virtual object GetLatestMeasuredValueByName(string name)
        {
            return LatestMeasuredValues?.FirstOrDefault(v => v.Name == name)?.Value;
        }

        /// <summary>
        /// Sends a single command and returns its bool result. The individual setters below push
        /// their values on assignment, independent of this call.
        /// </summary>
        public virtual bool SavePersonalities()
        {
            return SendCommand<bool>("SavePersonalities");
        }

        private double Measured(string name)
        {
            return System.Convert.ToDouble(GetLatestMeasuredValueByName(name) ?? 0);
        }

        /// <summary>
        /// Goes through StatisticValues, so every call runs the full update-then-get sequence. A
        /// missing name yields a boxed 0.
        /// </summary>
        private object Statistic(string name)
        {
            return StatisticValues?.FirstOrDefault(v => v.Name == name)?.Value ?? 0;
        }

        /// <summary>
        /// Each call sends a fresh request for one personality value's metadata. The min/max
        /// properties below read MinValue or MaxValue straight off the returned object.
        /// </summary>
        private PersonalityValue Limit(string name)
        {
            return SendCommand<PersonalityValue>("GetPersonalityValueByName", name);
        }

        /// <summary>Starts a transfer on the charger and takes its result when it has ended.</summary>
        private T Download<T>(string update, string get)
        {
            SendCommand(update);
            return SendCommand<T>(get);
        }

        /// <summary>
        /// Every getter in this block sends its get command on each read, and every setter sends
        /// its set command on assignment. Reading a property twice therefore means two requests.
        /// </summary>
        public virtual string SerialNumber { get { return SendCommand<string>("GetSerialNumber"); } set { SendCommand("SetSerialNumber", value); } }
        public virtual string HardwareNumber { get { return SendCommand<string>("GetHardwareNumber"); } set { SendCommand("SetHardwareNumber", value); } }
        /// <summary>
        /// Uses the untyped SendCommand with an "as" cast, so a result of any other type comes back
        /// as null. Assignments are discarded by the empty setter.
        /// </summary>
        public virtual VersionInfo SoftwareVersion { get { return SendCommand("GetSoftwareVersionPrimFW") as VersionInfo; } set { } }
        public virtual bool DisplayConnected { get { return SendCommand<bool>("GetDisplayConnected"); } set { } }
        public virtual short DisplayBrightness { get { return SendCommand<short>("GetDisplayBrightness"); } set { SendCommand("SetDisplayBrightness", value); } }
        public virtual short DisplaySleepmode { get { return SendCommand<short>("GetDisplaySleepmode"); } set { SendCommand("SetDisplaySleepmode", value); } }
        public virtual short DisplayTemperatureUnit { get { return SendCommand<short>("GetDisplayTemperatureUnit"); } set { SendCommand("SetDisplayTemperatureUnit", value); } }
        public virtual ushort DisplayLanguage { get { return SendCommand<ushort>("GetDisplayLanguage"); } set { SendCommand("SetDisplayLanguage", value); } }
        public virtual string DeviceName { get { return SendCommand<string>("GetDeviceName"); } set { SendCommand("SetDeviceName", value); } }
        public virtual short ChargingStartDelay { get { return SendCommand<short>("GetChargingStartDelay"); } set { SendCommand("SetChargingStartDelay", value); } }
        public virtual bool ChargingStartOnOpenPilotContact { get { return SendCommand<bool>("GetChargingStartOnOpenPilotContact"); } set { SendCommand("SetChargingStartOnOpenPilotContact", value); } }
        public virtual bool BatteryTemperatureMonitoring { get { return SendCommand<bool>("GetBatteryTemperatureMonitoring"); } set { SendCommand("SetBatteryTemperatureMonitoring", value); } }
        public virtual float BatteryCutInTemperature { get { return SendCommand<float>("GetBatteryCutInTemperature"); } set { SendCommand("SetBatteryCutInTemperature", value); } }
        public virtual float BatteryCutOutTemperature { get { return SendCommand<float>("GetBatteryCutOutTemperature"); } set { SendCommand("SetBatteryCutOutTemperature", value); } }
        public virtual short OutputVoltageMode { get { return SendCommand<short>("GetOutputVoltageMode"); } set { SendCommand("SetOutputVoltageMode", value); } }
        public virtual ushort LadestartTiefentladungSchwellwert { get { return SendCommand<ushort>("GetLadestartTiefentladungSchwellwert"); } set { SendCommand("SetLadestartTiefentladungSchwellwert", value); } }
        public virtual ushort NominalVoltage { get { return SendCommand<ushort>("GetNominalVoltage"); } set { SendCommand("SetNominalVoltage", value); } }
        public virtual ushort NominalCurrent { get { return SendCommand<ushort>("GetNominalCurrent"); } set { SendCommand("SetNominalCurrent", value); } }
        public virtual ushort Channel { get { return SendCommand<ushort>("GetChannel"); } set { SendCommand("SetChannel", value); } }
        /// <summary>
        /// The value arrives as a DateTime from the charger. DeviceTimeOffsetParsed further down
        /// converts it to local time.
        /// </summary>
        public virtual System.DateTime DeviceTime { get { return SendCommand<System.DateTime>("GetDeviceTime"); } set { SendCommand("SetDeviceTime", value); } }
        public virtual bool AquamaticState { get { return SendCommand<bool>("GetAquamaticState"); } set { SendCommand("SetAquamaticState", value); } }
        public virtual bool EUWState { get { return SendCommand<bool>("GetEUWState"); } set { SendCommand("SetEUWState", value); } }
        public virtual ushort CableCrossSection { get { return SendCommand<ushort>("GetCableCrossSection"); } set { SendCommand("SetCableCrossSection", value); } }
        public virtual ushort CableLenght { get { return SendCommand<ushort>("GetCableLenght"); } set { SendCommand("SetCableLenght", value); } }
        public virtual int FullChargeCount { get { return SendCommand<int>("GetFullChargeCount"); } set { SendCommand("SetFullChargeCount", value); } }
        public virtual int IntermediateChargeCount { get { return SendCommand<int>("GetIntermediateChargeCount"); } set { SendCommand("SetIntermediateChargeCount", value); } }
        public virtual double AddedAmpereHours { get { return SendCommand<double>("GetAddedAmpereHours"); } set { SendCommand("SetAddedAmpereHours", value); } }
        public virtual double RemovedAmpereHours { get { return SendCommand<double>("GetRemovedAmpereHours"); } set { SendCommand("SetRemovedAmpereHours", value); } }
        public virtual bool IsMasterAdjusted { get { return SendCommand<bool>("GetIsMasterAdjusted"); } set { SendCommand("SetIsMasterAdjusted", value); } }
        public virtual bool ButtonModeStartStop { get { return SendCommand<bool>("GetButtonModeStartStop"); } set { SendCommand("SetButtonModeStartStop", value); } }
        public virtual bool ButtonModeOnlyStop { get { return SendCommand<bool>("GetButtonModeOnlyStop"); } set { SendCommand("SetButtonModeOnlyStop", value); } }
        public virtual bool LightActiveAfterDisconnect { get { return SendCommand<bool>("GetLightActiveAfterDisconnect"); } set { SendCommand("SetLightActiveAfterDisconnect", value); } }
        public virtual ChargingSession ChargingSessionDefault { get { return SendCommand<ChargingSession>("GetChargingSessionDefault"); } set { SendCommand("SetChargingSessionDefault", value); } }
        public virtual ChargingSession ChargingSessionHWCoded1 { get { return SendCommand<ChargingSession>("GetChargingSessionHWCoded1"); } set { SendCommand("SetChargingSessionHWCoded1", value); } }
        public virtual ChargingSession ChargingSessionHWCoded2 { get { return SendCommand<ChargingSession>("GetChargingSessionHWCoded2"); } set { SendCommand("SetChargingSessionHWCoded2", value); } }
        public virtual ChargingSession ChargingSessionHWCoded3 { get { return SendCommand<ChargingSession>("GetChargingSessionHWCoded3"); } set { SendCommand("SetChargingSessionHWCoded3", value); } }
        public virtual ushort FullDetectionThreshold { get { return SendCommand<ushort>("GetFullDetectionThreshold"); } set { SendCommand("SetFullDetectionThreshold", value); } }
        public virtual ushort FullDetectionOnChargingStart { get { return SendCommand<ushort>("GetFullDetectionOnChargingStart"); } set { SendCommand("SetFullDetectionOnChargingStart", value); } }
        public virtual ushort DisplayViewSuppressMask { get { return SendCommand<ushort>("GetDisplayViewSuppressMask"); } set { SendCommand("SetDisplayViewSuppressMask", value); } }
        public virtual ushort Relais1Mode { get { return SendCommand<ushort>("GetRelais1Mode"); } set { SendCommand("SetRelais1Mode", value); } }
        public virtual ushort Relais1Delay { get { return SendCommand<ushort>("GetRelais1Delay"); } set { SendCommand("SetRelais1Delay", value); } }
        public virtual ushort Relais2Mode { get { return SendCommand<ushort>("GetRelais2Mode"); } set { SendCommand("SetRelais2Mode", value); } }
        public virtual ushort Relais2Delay { get { return SendCommand<ushort>("GetRelais2Delay"); } set { SendCommand("SetRelais2Delay", value); } }
        public virtual ushort RemoteChargingStartMode { get { return SendCommand<ushort>("GetRemoteChargingStartMode"); } set { SendCommand("SetRemoteChargingStartMode", value); } }
        /// <summary>
        /// On set, a null value becomes 0 and is cast to ushort, which wraps outside 0 to 65535 in
        /// an unchecked context. For example, 70000 becomes 4464 and -1 becomes 65535. The getter
        /// returns whatever nullable int the command yields.
        /// </summary>
        public virtual int? FanSpeedPfcRpm { get { return SendCommand<int?>("GetFanSpeedPfcRpm"); } set { SendCommand("SetFanSpeedPfcRpm", (ushort)value.GetValueOrDefault()); } }
        public virtual int? FanSpeedLlcRpm { get { return SendCommand<int?>("GetFanSpeedLlcRpm"); } set { SendCommand("SetFanSpeedLlcRpm", (ushort)value.GetValueOrDefault()); } }
        /// <summary>
        /// The command names differ from the property name here (GetOffsetValue and
        /// SetOffsetValue).
        /// </summary>
        public virtual short Offset { get { return SendCommand<short>("GetOffsetValue"); } set { SendCommand("SetOffsetValue", value); } }
        public virtual short GainValue { get { return SendCommand<short>("GetGainValue"); } set { SendCommand("SetGainValue", value); } }
        public virtual short BatteryI50CutinTemperature { get { return SendCommand<short>("GetBatteryI50CutinTemperature"); } set { SendCommand("SetBatteryI50CutinTemperature", value); } }
        public virtual short BatteryI50CutoutTemperature { get { return SendCommand<short>("GetBatteryI50CutoutTemperature"); } set { SendCommand("SetBatteryI50CutoutTemperature", value); } }
        public virtual bool PilotContact { get { return SendCommand<bool>("GetPilotContact"); } set { } }
        public virtual ushort NominalCapacity { get { return SendCommand<ushort>("GetNominalCapacity"); } set { } }
        /// <summary>
        /// Fetches DeviceTime again on each read. ToLocalTime treats a DateTime of Unspecified kind
        /// as UTC and leaves one of Local kind unchanged.
        /// </summary>
        public virtual System.DateTime DeviceTimeOffsetParsed { get { return DeviceTime.ToLocalTime(); } set { } }
        /// <summary>
        /// Each counter read downloads the whole statistics list. Convert.ToUInt16 turns a missing
        /// counter's 0 into 0, but throws OverflowException for a value above 65535 or below zero.
        /// </summary>
        public virtual ushort StartedLoadingsCount { get { return System.Convert.ToUInt16(Statistic("CountStartedCharges")); } set { } }
        public virtual ushort FinishedLoadingsCount { get { return System.Convert.ToUInt16(Statistic("CountFinishedCharges")); } set { } }
        public virtual ushort SafetyShutdownsCount { get { return System.Convert.ToUInt16(Statistic("CountSafetyShutdown")); } set { } }
        public virtual ushort ForceSwitchesCount { get { return System.Convert.ToUInt16(Statistic("CountForcedSwitchings")); } set { } }
        public virtual ushort EUWErrorCount { get { return System.Convert.ToUInt16(Statistic("CountEUWError")); } set { } }
        public virtual ushort IUErrorCount { get { return System.Convert.ToUInt16(Statistic("CountIUError")); } set { } }
        /// <summary>
        /// Converted with ToUInt32, so values up to 4294967295 fit. A negative value throws.
        /// </summary>
        public virtual uint OperatingSeconds { get { return System.Convert.ToUInt32(Statistic("CountOperatingSeconds")); } set { } }
        public virtual uint ChargingSeconds { get { return System.Convert.ToUInt32(Statistic("CountChargingSeconds")); } set { } }
        /// <summary>
        /// CableLenght is stored in tenths of a metre, so 25 reads as 2.5 m. The setter multiplies
        /// by 10 and uses Math.Round's default to-even midpoint rule, so 0.25 m gives 2.5 and then
        /// 2, while 2.54 m gives 25. The setter writes through CableLenght, which sends the
        /// command.
        /// </summary>
        public virtual double CableLenghtInM { get { return CableLenght / 10.0; } set { CableLenght = (ushort)System.Math.Round(value * 10); } }
        /// <summary>
        /// Each live reading below fetches the complete latest-values list and picks one entry by
        /// its exact name. It yields 0.0 when the entry is absent.
        /// </summary>
        public virtual double VoltageL1L2 { get { return Measured("Spannung L1-L2"); } set { } }
        public virtual double VoltageL2L3 { get { return Measured("Spannung L2-L3"); } set { } }
        public virtual double VoltageL3L1 { get { return Measured("Spannung L3-L1"); } set { } }
        public virtual double Frequency { get { return Measured("Netzfrequenz"); } set { } }
        public virtual double OutputVoltage { get { return Measured("Ausgangsspannung"); } set { } }
        public virtual double OutputCurrent { get { return Measured("Ausgangsstrom"); } set { } }
        public virtual double TemperatureLLCprimary { get { return Measured("Temperatursensor(LLC(pri))"); } set { } }
        public virtual double LoadedCapacity { get { return Measured("EingeladeneKapazitaet"); } set { } }
        public virtual double RemainingLoadingTime { get { return Measured("Restladezeit"); } set { } }
        public virtual double SOC { get { return Measured("SOC"); } set { } }
        public virtual double BatteryTemperature { get { return Measured("batterietemperatur_in_c"); } set { } }
        public virtual double EOCVoltageCell { get { return Measured("ladeschlussspannung_zelle"); } set { } }
        public virtual double EOCCurrent { get { return Measured("ladeschlussstrom"); } set { } }
        public virtual double EOCLoadedCapacity { get { return Measured("ladeschluss_eingeladene_ah"); } set { } }
        /// <summary>
        /// Current and Voltage look up the same names as OutputCurrent and OutputVoltage, so each
        /// pair always reports the same reading.
        /// </summary>
        public virtual double Current { get { return Measured("Ausgangsstrom"); } set { } }
        public virtual double Voltage { get { return Measured("Ausgangsspannung"); } set { } }
        public virtual double Capacity { get { return Measured("nennkapazitaet_in_ah"); } set { } }
        public virtual double CellCount { get { return Measured("zellenzahl"); } set { } }
        /// <summary>
        /// These return the raw value rather than going through Measured. An absent entry gives
        /// null instead of 0, and the value is not converted to double.
        /// </summary>
        public virtual object VoltageZK { get { return GetLatestMeasuredValueByName("Spannung(ZK)"); } set { } }
        public virtual object CurrentZK { get { return GetLatestMeasuredValueByName("Strom(ZK)"); } set { } }
        public virtual object PowerZK { get { return GetLatestMeasuredValueByName("Leistung(ZK)"); } set { } }
        /// <summary>
        /// Measured yields a double. Convert.ToUInt32 rounds it to the nearest integer, with halves
        /// going to even, and throws for negative values.
        /// </summary>
        public virtual uint UtcTime { get { return System.Convert.ToUInt32(Measured("utc_time")); } set { } }
        /// <summary>
        /// The up_time seconds are added to 1970-01-01, giving an Unspecified-kind DateTime. For
        /// example, 90061 s gives 1970-01-02 01:01:01.
        /// </summary>
        public virtual System.DateTime UpTime { get { return new System.DateTime(1970, 1, 1).AddSeconds(Measured("up_time")); } set { } }
        /// <summary>
        /// Whole hours come from TotalHours, and the rest is formatted as ":mm:ss", so hours can
        /// exceed 24. For example, 90061 s gives 25 plus ":01:01", which is "25:01:01". UpTime is
        /// read twice, which means two separate fetches.
        /// </summary>
        public virtual string UpTimeFormatted { get { return ((int)(UpTime - new System.DateTime(1970, 1, 1)).TotalHours) + (UpTime - new System.DateTime(1970, 1, 1)).ToString(@"\:mm\:ss"); } set { } }
        /// <summary>
        /// Yields null when SoftwareVersion is null, for example when the command result was not a
        /// VersionInfo.
        /// </summary>
        public virtual string SoftwareVersionFormatted { get { return SoftwareVersion?.ToString(); } set { } }
        /// <summary>
        /// These list properties send a single get command per read. There is no preceding update
        /// step, unlike the Download-based lists below.
        /// </summary>
        public virtual List<MeasuredValue> StaticValues { get { return SendCommand<List<MeasuredValue>>("GetStaticValues"); } set { } }
        public virtual List<MeasuredValue> LatestMeasuredValues { get { return SendCommand<List<MeasuredValue>>("GetLatestMeasuredValues"); } set { } }
        public virtual List<MeasuredValue> InternalMeasuredValues { get { return SendCommand<List<MeasuredValue>>("GetInternalMeasuredValues"); } set { } }
        /// <summary>
        /// Sends UpdateStatisticValues and then GetStatisticValues on every read. All of the
        /// counter properties above go through this path.
        /// </summary>
        public virtual List<MeasuredValue> StatisticValues { get { return Download<List<MeasuredValue>>("UpdateStatisticValues", "GetStatisticValues"); } set { } }
        /// <summary>
        /// Each log list sends its own update command before the matching get, so reading the
        /// property starts a fresh transfer from the charger every time.
        /// </summary>
        public virtual List<EventLogEntry> EventLogEntries { get { return Download<List<EventLogEntry>>("UpdateDataEntriesEvents", "GetEventsEntries"); } set { } }
        public virtual List<EndOfChargeEntry> EndOfChargeEntries { get { return Download<List<EndOfChargeEntry>>("UpdateDataEntriesEndOfCharge", "GetEndOfChargeEntries"); } set { } }
        public virtual List<ChargingCharacteristic> ChargingCharacteristics { get { return Download<List<ChargingCharacteristic>>("UpdateDataEntriesChargingCharacteristics", "GetChargingCharacteristics"); } set { } }
        public virtual List<LanguageEntry> Languages { get { return Download<List<LanguageEntry>>("UpdateLanguageEntries", "GetLanguageEntries"); } set { } }
        /// <summary>
        /// Reading this downloads the language entries again and maps each entry to its ToString
        /// text. It yields null when Languages is null.
        /// </summary>
        public virtual List<string> LanguagesGeneric { get { return Languages?.Select(l => l.ToString()).ToList(); } set { } }
        public virtual List<CalibrationChannel> CalibrationChannels { get { return SendCommand<List<CalibrationChannel>>("GetCalibrationChannels"); } set { } }
        public virtual List<PersonalityValue> PersonalityValuesInformations { get { return SendCommand<List<PersonalityValue>>("GetPersonalityValueInformations"); } set { } }
        public virtual bool SetSerialNumberResult { get { return SendCommand<bool>("GetSerialNumberResult"); } set { } }
        /// <summary>
        /// These return MinValue and MaxValue as raw objects, without any type conversion.
        /// </summary>
        public virtual object FullDetectionThresholdMin { get { return Limit("FullDetectionThreshold").MinValue; } set { } }
        public virtual object FullDetectionThresholdMax { get { return Limit("FullDetectionThreshold").MaxValue; } set { } }
        public virtual object LadestartTiefentladungSchwellwertMin { get { return Limit("LadestartTiefentladungSchwellwert").MinValue; } set { } }
        public virtual object LadestartTiefentladungSchwellwertMax { get { return Limit("LadestartTiefentladungSchwellwert").MaxValue; } set { } }
        /// <summary>
        /// Convert.ToUInt16 returns 0 for a null MinValue or MaxValue, and throws OverflowException
        /// for a value outside 0 to 65535.
        /// </summary>
        public virtual ushort ChargingCableLengthMin { get { return System.Convert.ToUInt16(Limit("ChargingCableLength").MinValue); } set { } }
        public virtual ushort ChargingCableLengthMax { get { return System.Convert.ToUInt16(Limit("ChargingCableLength").MaxValue); } set { } }
        /// <summary>
        /// The lookup names contain hyphens ("Cut-in", "Cut-out") and do not match the property
        /// names. The key must match the charger's element name exactly.
        /// </summary>
        public virtual short BatteryI50CutinTemperatureMin { get { return System.Convert.ToInt16(Limit("BatteryI50Cut-inTemperature").MinValue); } set { } }
        public virtual short BatteryI50CutinTemperatureMax { get { return System.Convert.ToInt16(Limit("BatteryI50Cut-inTemperature").MaxValue); } set { } }
        public virtual short BatteryI50CutoutTemperatureMin { get { return System.Convert.ToInt16(Limit("BatteryI50Cut-outTemperature").MinValue); } set { } }
        public virtual short BatteryI50CutoutTemperatureMax { get { return System.Convert.ToInt16(Limit("BatteryI50Cut-outTemperature").MaxValue); } set { } }
        /// <summary>
        /// Same pattern as above: one metadata request per read, converted to ushort.
        /// </summary>
        public virtual ushort DisplayViewSuppressMaskMin { get { return System.Convert.ToUInt16(Limit("DisplayViewSuppressMask").MinValue); } set { } }
        public virtual ushort DisplayViewSuppressMaskMax { get { return System.Convert.ToUInt16(Limit("DisplayViewSuppressMask").MaxValue); } set { } }
        public virtual ushort Relais1ModeMin { get { return System.Convert.ToUInt16(Limit("Relais1Mode").MinValue); } set { } }
        public virtual ushort Relais1ModeMax { get { return System.Convert.ToUInt16(Limit("Relais1Mode").MaxValue); } set { } }
        public virtual ushort Relais1DelayMin { get { return System.Convert.ToUInt16(Limit("Relais1Delay").MinValue); } set { } }
        public virtual ushort Relais1DelayMax { get { return System.Convert.ToUInt16(Limit("Relais1Delay").MaxValue); } set { } }
        public virtual ushort Relais2ModeMin { get { return System.Convert.ToUInt16(Limit("Relais2Mode").MinValue); } set { } }
        public virtual ushort Relais2ModeMax { get { return System.Convert.ToUInt16(Limit("Relais2Mode").MaxValue); } set { } }
        public virtual ushort Relais2DelayMin { get { return System.Convert.ToUInt16(Limit("Relais2Delay").MinValue); } set { } }
        public virtual ushort Relais2DelayMax { get { return System.Convert.ToUInt16(Limit("Relais2Delay").MaxValue); } set { } }
        public virtual ushort RemoteChargingStartModeMin { get { return System.Convert.ToUInt16(Limit("RemoteChargingStartMode").MinValue); } set { } }
        public virtual ushort RemoteChargingStartModeMax { get { return System.Convert.ToUInt16(Limit("RemoteChargingStartMode").MaxValue); } set { } }
        /// <summary>
        /// Only the maximum is exposed for DisplaySleepmode. It is converted with ToInt16, matching
        /// the short type of DisplaySleepmode.
        /// </summary>
        public virtual short DisplaySleepmodeMax { get { return System.Convert.ToInt16(Limit("DisplaySleepmode").MaxValue); } set { } }
    }
}
