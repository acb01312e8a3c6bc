using Newtonsoft.Json;

namespace Telveren.TMS.Desktop.Model.Belatron.JSON
{
    /// <summary>
    /// A charger's settings (its personality) as a settings file: ReadFromCharger takes them from the charger,
    /// WriteToCharger writes them to it and has the charger save them. ReadFromFile/WriteToFile (with batcom
    /// false) are the settings file's.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Settings : Telveren.TMS.Desktop.Model.Batcom.JSON.JsonObject
    {
        [JsonProperty]
        public short OutputVoltageMode { get; set; }

        [JsonProperty]
        public bool LightActiveAfterDisconnect { get; set; }

        [JsonProperty]
        public ushort CableCrossSection { get; set; }

        [JsonProperty]
        public ushort CableLenght { get; set; }

        [JsonProperty]
        public bool ButtonModeOnlyStop { get; set; }

        [JsonProperty]
        public short ChargingStartDelay { get; set; }

        [JsonProperty]
        public bool ChargingStartOnOpenPilotContact { get; set; }

        [JsonProperty]
        public ChargingSession ChargingSessionDefault { get; set; }

        [JsonProperty]
        public ChargingSession ChargingSessionHWCoded1 { get; set; }

        [JsonProperty]
        public ChargingSession ChargingSessionHWCoded2 { get; set; }

        [JsonProperty]
        public ChargingSession ChargingSessionHWCoded3 { get; set; }

        [JsonProperty]
        public ushort LadestartTiefentladungSchwellwert { get; set; }

        [JsonProperty]
        public short DisplayBrightness { get; set; }

        [JsonProperty]
        public short DisplaySleepmode { get; set; }

        [JsonProperty]
        public ushort DisplayLanguage { get; set; }

        [JsonProperty]
        public short DisplayTemperatureUnit { get; set; }

        [JsonProperty]
        public ushort FullDetectionOnChargingStart { get; set; }

        [JsonProperty]
        public ushort FullDetectionThreshold { get; set; }

        [JsonProperty]
        public string DeviceName { get; set; }

        [JsonProperty]
        public ushort Relais1Mode { get; set; }

        [JsonProperty]
        public ushort Relais1Delay { get; set; }

        [JsonProperty]
        public ushort Relais2Mode { get; set; }

        [JsonProperty]
        public ushort Relais2Delay { get; set; }

        [JsonProperty]
        public ushort RemoteChargingStartMode { get; set; }

        [JsonProperty]
        public bool BatteryTemperatureMonitoring { get; set; }

        [JsonProperty]
        public float BatteryCutInTemperature { get; set; }

        [JsonProperty]
        public float BatteryCutOutTemperature { get; set; }

        [JsonProperty]
        public ushort DisplayViewSuppressMask { get; set; }

        public void ReadFromCharger(Charger charger)
        {
            var device = charger.BelatronDevice;
            OutputVoltageMode = device.OutputVoltageMode;
            LightActiveAfterDisconnect = device.LightActiveAfterDisconnect;
            CableCrossSection = device.CableCrossSection;
            CableLenght = device.CableLenght;
            ButtonModeOnlyStop = device.ButtonModeOnlyStop;
            ChargingStartDelay = device.ChargingStartDelay;
            ChargingStartOnOpenPilotContact = device.ChargingStartOnOpenPilotContact;
            ChargingSessionDefault = device.ChargingSessionDefault;
            ChargingSessionHWCoded1 = device.ChargingSessionHWCoded1;
            ChargingSessionHWCoded2 = device.ChargingSessionHWCoded2;
            ChargingSessionHWCoded3 = device.ChargingSessionHWCoded3;
            LadestartTiefentladungSchwellwert = device.LadestartTiefentladungSchwellwert;
            DisplayBrightness = device.DisplayBrightness;
            DisplaySleepmode = device.DisplaySleepmode;
            DisplayLanguage = device.DisplayLanguage;
            DisplayTemperatureUnit = device.DisplayTemperatureUnit;
            FullDetectionOnChargingStart = device.FullDetectionOnChargingStart;
            FullDetectionThreshold = device.FullDetectionThreshold;
            DeviceName = device.DeviceName;
            Relais1Mode = device.Relais1Mode;
            Relais1Delay = device.Relais1Delay;
            Relais2Mode = device.Relais2Mode;
            Relais2Delay = device.Relais2Delay;
            RemoteChargingStartMode = device.RemoteChargingStartMode;
            BatteryTemperatureMonitoring = device.BatteryTemperatureMonitoring;
            BatteryCutInTemperature = device.BatteryCutInTemperature;
            BatteryCutOutTemperature = device.BatteryCutOutTemperature;
            DisplayViewSuppressMask = device.DisplayViewSuppressMask;
        }

        public void WriteToCharger(Charger charger)
        {
            var device = charger.BelatronDevice;
            device.OutputVoltageMode = OutputVoltageMode;
            device.LightActiveAfterDisconnect = LightActiveAfterDisconnect;
            device.CableCrossSection = CableCrossSection;
            device.CableLenght = CableLenght;
            device.ButtonModeOnlyStop = ButtonModeOnlyStop;
            device.ChargingStartDelay = ChargingStartDelay;
            device.ChargingStartOnOpenPilotContact = ChargingStartOnOpenPilotContact;
            device.ChargingSessionDefault = ChargingSessionDefault;
            device.ChargingSessionHWCoded1 = ChargingSessionHWCoded1;
            device.ChargingSessionHWCoded2 = ChargingSessionHWCoded2;
            device.ChargingSessionHWCoded3 = ChargingSessionHWCoded3;
            device.LadestartTiefentladungSchwellwert = LadestartTiefentladungSchwellwert;
            device.DisplayBrightness = DisplayBrightness;
            device.DisplaySleepmode = DisplaySleepmode;
            device.DisplayLanguage = DisplayLanguage;
            device.DisplayTemperatureUnit = DisplayTemperatureUnit;
            device.FullDetectionOnChargingStart = FullDetectionOnChargingStart;
            device.FullDetectionThreshold = FullDetectionThreshold;
            device.DeviceName = DeviceName;
            device.Relais1Mode = Relais1Mode;
            device.Relais1Delay = Relais1Delay;
            device.Relais2Mode = Relais2Mode;
            device.Relais2Delay = Relais2Delay;
            device.RemoteChargingStartMode = RemoteChargingStartMode;
            device.BatteryTemperatureMonitoring = BatteryTemperatureMonitoring;
            device.BatteryCutInTemperature = BatteryCutInTemperature;
            device.BatteryCutOutTemperature = BatteryCutOutTemperature;
            device.DisplayViewSuppressMask = DisplayViewSuppressMask;
            device.SavePersonalities();
        }
    }
}
