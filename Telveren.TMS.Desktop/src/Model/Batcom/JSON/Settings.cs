/*
 * Carries battery configuration between a battery device and a JSON file, with each opted-in
 * property serialized. ReadFromBattery copies the device's current values into this object, so the
 * object can be saved. WriteToBattery pushes the stored values back onto the device. On the way
 * back, the system time may be replaced or confirmed with the user first. For most device types, a
 * nominal-voltage recognition command is also sent before any property is assigned.
 */
using Telveren.TMS.Core.Devices;
using Newtonsoft.Json;
using Valtevel;
using System;
using System.Net.NetworkInformation;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Belatron;

namespace Telveren.TMS.Desktop.Model.Batcom.JSON
{
    /// <summary>
    /// With MemberSerialization.OptIn, only members marked [JsonProperty] are written to or read
    /// from JSON, so a new property needs the attribute to survive a round trip.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Settings : JsonObject
    {
        [JsonProperty]
        public double NominalVoltage { get; set; }

        [JsonProperty]
        public int NominalCapacity { get; set; }

        [JsonProperty]
        public string BatteryIdentifier { get; set; }

        [JsonProperty]
        public string ManufacturerIdentifier { get; set; }

        [JsonProperty]
        public string VehicleIdentifier { get; set; }

        [JsonProperty]
        public DateTime ManufactureDateUTC { get; set; }

        [JsonProperty]
        public string ManufactureTimeFormatted { get; set; }

        [JsonProperty]
        public DateTime StartupDateUTC { get; set; }

        [JsonProperty]
        public string StartupTimeFormatted { get; set; }

        [JsonProperty]
        public double GuaranteedCapacity { get; set; }

        [JsonProperty]
        public bool IsNominalVoltageRecognitionEnabled { get; set; }

        [JsonProperty]
        public string SoftwareVersion { get; set; }

        [JsonProperty]
        public string MacAddress { get; set; }

        [JsonProperty]
        public DateTime SystemDateTimeUTC { get; set; }

        [JsonProperty]
        public string SystemTimeFormatted { get; set; }

        [JsonProperty]
        public int CellConnectorLoadingCount { get; set; }

        [JsonProperty]
        public int CellConnectorUnloadingCount { get; set; }

        [JsonProperty]
        public double LoadFactor { get; set; }

        [JsonProperty]
        public bool UseSystemTime { get; set; }

        [JsonProperty]
        public DateTime InitialOperationDateUTC { get; set; }

        [JsonProperty]
        public double LoadingRatedCurrent { get; set; }

        [JsonProperty]
        public double UnLoadingRatedCurrent { get; set; }

        /// <summary>
        /// Takes every value from battery.BatcomDevice except UseSystemTime, which comes from the
        /// argument and decides later how WriteToBattery treats the clock.
        /// </summary>
        public void ReadFromBattery(Battery battery, double nominalVoltage,bool useSystemTime)
        {
            IsNominalVoltageRecognitionEnabled = battery.BatcomDevice.IsNominalVoltageRecognitionEnabled;
            NominalVoltage = battery.BatcomDevice.NominalVoltage;
            UseSystemTime = useSystemTime;
            NominalCapacity = battery.BatcomDevice.NominalCapacity;
            BatteryIdentifier = battery.BatcomDevice.BatteryIdentifier;
            ManufacturerIdentifier = battery.BatcomDevice.ManufacturerIdentifier;
            VehicleIdentifier = battery.BatcomDevice.VehicleIdentifier;
            ManufactureDateUTC = battery.BatcomDevice.ManufactureDateUTC;
            ManufactureTimeFormatted = battery.BatcomDevice.ManufactureTimeFormatted;
            StartupDateUTC = battery.BatcomDevice.StartupDateUTC;
            StartupTimeFormatted = battery.BatcomDevice.StartupTimeFormatted;
            GuaranteedCapacity = battery.BatcomDevice.GuaranteedCapacity;
            SoftwareVersion = battery.BatcomDevice.SoftwareVersion;
            MacAddress = battery.BatcomDevice.MacAddress;
            SystemDateTimeUTC = battery.BatcomDevice.SystemDateTimeUTC;
            SystemTimeFormatted = battery.BatcomDevice.SystemTimeFormatted;
            CellConnectorLoadingCount = battery.BatcomDevice.CellConnectorLoadingCount;
            CellConnectorUnloadingCount = battery.BatcomDevice.CellConnectorUnloadingCount;
            LoadFactor = battery.BatcomDevice.LoadFactor;
            InitialOperationDateUTC = battery.BatcomDevice.InitialOperationDateUTC;
            LoadingRatedCurrent = battery.BatcomDevice.LoadingRatedCurrent;
            UnLoadingRatedCurrent = battery.BatcomDevice.UnLoadingRatedCurrent;
        }

        /// <summary>
        /// Applies the stored values to battery.BatcomDevice. Time handling comes first, then the
        /// recognition command, then plain property assignments. SoftwareVersion, MacAddress and
        /// SystemTimeFormatted are read by ReadFromBattery but never written back here.
        /// </summary>
        public void WriteToBattery(Battery battery)
        {
            // With UseSystemTime set, the device clock is taken from this computer's current UTC
            // time, and the saved SystemDateTimeUTC is ignored.
            if(UseSystemTime)
            {
                battery.BatcomDevice.SystemDateTimeUTC = DateTime.UtcNow;
            }
            else
            {
                // Otherwise the user is asked whether to take the time from the file; if they
                // answer No, the device clock is left as it is.
                if (Globals.Ask(Globals.Translator.Translate("Systemzeit"), Globals.Translator.Translate("Wollen Sie die Systemzeit aus der Datei übernehmen?"), "Yes", "No"))
                {
                    battery.BatcomDevice.SystemDateTimeUTC = SystemDateTimeUTC;
                }
            }

            // The check compares the runtime type name exactly, so only a class named
            // BatcomJDevice skips the command; a subclass with another name still receives it.
            if (battery.BatcomDevice.GetType().Name != "BatcomJDevice")
            {
                if (IsNominalVoltageRecognitionEnabled)
                {
                    // The command carries the nominal voltage along with the enable flag, and it
                    // is sent before the matching properties are assigned below.
                    battery.BatcomDevice.SendCommand("EnableNominalVoltageRecognition", NominalVoltage);
                }
                else
                {
                    battery.BatcomDevice.SendCommand("DisableNominalVoltageRecognition", NominalVoltage);
                }
            }

            // The flag and voltage are also set as properties, for every device type, including
            // the BatcomJDevice that skipped the command.
            battery.BatcomDevice.IsNominalVoltageRecognitionEnabled = IsNominalVoltageRecognitionEnabled;
            battery.BatcomDevice.NominalVoltage = NominalVoltage;
            battery.BatcomDevice.NominalCapacity = NominalCapacity;

            battery.BatcomDevice.BatteryIdentifier = BatteryIdentifier;
            battery.BatcomDevice.ManufacturerIdentifier = ManufacturerIdentifier;
            battery.BatcomDevice.VehicleIdentifier = VehicleIdentifier;
            battery.BatcomDevice.ManufactureDateUTC = ManufactureDateUTC;
            battery.BatcomDevice.ManufactureTimeFormatted = ManufactureTimeFormatted;
            battery.BatcomDevice.StartupDateUTC = StartupDateUTC;
            battery.BatcomDevice.StartupTimeFormatted = StartupTimeFormatted;
            battery.BatcomDevice.GuaranteedCapacity = GuaranteedCapacity;
            battery.BatcomDevice.CellConnectorLoadingCount = CellConnectorLoadingCount;
            battery.BatcomDevice.CellConnectorUnloadingCount = CellConnectorUnloadingCount;
            battery.BatcomDevice.LoadFactor = LoadFactor;
            battery.BatcomDevice.InitialOperationDateUTC = InitialOperationDateUTC;
            battery.BatcomDevice.LoadingRatedCurrent = LoadingRatedCurrent;
            battery.BatcomDevice.UnLoadingRatedCurrent = UnLoadingRatedCurrent;
        }
    }
}
