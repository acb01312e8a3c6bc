/*
 * Snapshots Batcom device settings and counters as JSON and stores them in password-protected zip
 * archives. AdvancedSettings and Offset each copy a fixed set of values between a Battery's
 * BatcomDevice and their own properties. The shared JsonObject base turns those properties into
 * indented JSON through its Json property, and moves that text to and from disk with Zipper. To
 * move device values into a file, ReadFromBattery must run before WriteToFile. To restore them,
 * ReadFromFile must run before WriteToBattery. Only members marked [JsonProperty] pass through a
 * file, because each class uses opt-in serialization.
 */
using Telveren.TMS.Core.Devices;
using Valtevel;
using Valtevel.Gui.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Model.Batcom.JSON
{
    /// <summary>
    /// With opt-in serialization, only members carrying [JsonProperty] are written and read. A
    /// property added without the attribute is silently left out of every file.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AdvancedSettings : JsonObject
    {
        [JsonProperty]
        public bool SensorsCurrentAvailable { get; set; }
        [JsonProperty]
        public bool SensorsCurrentMeasure { get; set; }
        [JsonProperty]
        public bool SensorsElectrolyteMeasure { get; set; }
        [JsonProperty]
        public bool SensorsTemperatureMeasure { get; set; }
        [JsonProperty]
        public bool SensorsMiddleVoltageMeasure { get; set; }

        [JsonProperty]
        public int LEDDisplayMode { get; set; }
        [JsonProperty]
        public bool LCDShowSelftest { get; set; }
        [JsonProperty]
        public bool LCDShowCurrent { get; set; }
        [JsonProperty]
        public bool LCDShowCellVoltage { get; set; }
        [JsonProperty]
        public bool LCDShowVoltage { get; set; }
        [JsonProperty]
        public bool LCDShowTemperature { get; set; }
        [JsonProperty]
        public bool LCDShowSOC { get; set; }
        [JsonProperty]
        public bool LCDShowTimeSinceLastCharge { get; set; }
        [JsonProperty]
        public int LCDTemperatureMode { get; set; }

        [JsonProperty]
        public double FullChargeRecognitionVoltage { get; set; }
        [JsonProperty]
        public double BadMiddleVoltageRecognitionVoltage { get; set; }
        /// <summary>
        /// Besides being copied to the device property, this count is the argument of the
        /// DisableCellRecognition command in WriteToBattery.
        /// </summary>
        [JsonProperty]
        public int _UpperCellCount { get; set; }

        
        [JsonProperty]
        public int EventStorageSize { get; set; }
        
        [JsonProperty]
        public bool UseLogData { get; set; }
        
        [JsonProperty]
        public bool UseAsRingStorage { get; set; }
        
        [JsonProperty]
        public bool UseLogEvent { get; set; }
        
        [JsonProperty]
        public bool ContainChargerIdentifier { get; set; }
        
        /// <summary>
        /// Json.NET writes TimeSpan values as strings in constant format, so 90 minutes is stored
        /// as "01:30:00".
        /// </summary>
        [JsonProperty]
        public TimeSpan BadElectrolyteRecognitionInterval { get; set; }
        
        [JsonProperty]
        public TimeSpan FullChargeRecognitionInterval { get; set; }
        
        [JsonProperty]
        public TimeSpan BadMiddleVoltageRecognitionInterval { get; set; }
        
        [JsonProperty]
        public TimeSpan DatalogInterval { get; set; }
        
        [JsonProperty]
        public DateTime DatalogStartDateUTC { get; set; }
        
        /// <summary>
        /// This text is stored next to DatalogStartDateUTC, but neither value is derived from the
        /// other here. Both are copied as they are.
        /// </summary>
        [JsonProperty]
        public string DatalogStartTimeFormatted { get; set; }
        
        /// <summary>
        /// Despite its name, this is a TimeSpan, and it is copied unchanged in both directions.
        /// </summary>
        [JsonProperty]
        public TimeSpan DatalogStopDate { get; set; }

        [JsonProperty]
        public bool IsCellRecognitionEnabled { get; set; }


        /// <summary>
        /// Copies all thirty serialized values from battery.BatcomDevice, so a following save
        /// reflects the device's current property values. No command is sent. A null battery or
        /// BatcomDevice throws NullReferenceException on the first line.
        /// </summary>
        public void ReadFromBattery(Battery battery)
        {
            SensorsCurrentAvailable = battery.BatcomDevice.IsCurrentSensorAvailable;
            SensorsCurrentMeasure = battery.BatcomDevice.IsCurrentSensorEnabled;
            SensorsElectrolyteMeasure = battery.BatcomDevice.IsElectrolyteSensorEnabled;
            SensorsTemperatureMeasure = battery.BatcomDevice.IsTemperatureSensorEnabled;
            SensorsMiddleVoltageMeasure = battery.BatcomDevice.IsMiddleVoltageEnabled;
            LEDDisplayMode = battery.BatcomDevice.LEDDisplayMode;
            LCDShowSelftest = battery.BatcomDevice.LCDShowSelftest;
            LCDShowCurrent = battery.BatcomDevice.LCDShowCurrent;
            LCDShowCellVoltage = battery.BatcomDevice.LCDShowCellVoltage;
            LCDShowTemperature = battery.BatcomDevice.LCDShowTemperature;
            LCDShowSOC = battery.BatcomDevice.LCDShowSOC;
            LCDShowTimeSinceLastCharge = battery.BatcomDevice.LCDShowTimeSinceLastCharge;
            LCDShowVoltage = battery.BatcomDevice.LCDShowVolatage;
            LCDTemperatureMode = battery.BatcomDevice.LCDTemperatureMode;
            FullChargeRecognitionVoltage = battery.BatcomDevice.FullChargeRecognitionVoltage;
            BadMiddleVoltageRecognitionVoltage = battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage;
            _UpperCellCount = battery.BatcomDevice._UpperCellCount;

            EventStorageSize = battery.BatcomDevice.EventStorageSize;
            UseLogData = battery.BatcomDevice.UseLogData;
            UseAsRingStorage = battery.BatcomDevice.UseAsRingStorage;
            UseLogEvent = battery.BatcomDevice.UseLogEvent;
            ContainChargerIdentifier = battery.BatcomDevice.ContainChargerIdentifier;
            BadElectrolyteRecognitionInterval = battery.BatcomDevice.BadElectrolyteRecognitionInterval;
            FullChargeRecognitionInterval = battery.BatcomDevice.FullChargeRecognitionInterval;
            BadMiddleVoltageRecognitionInterval = battery.BatcomDevice.BadMiddleVoltageRecognitionInterval;
            DatalogInterval = battery.BatcomDevice.DatalogInterval;
            DatalogStartDateUTC = battery.BatcomDevice.DatalogStartDateUTC;
            DatalogStartTimeFormatted = battery.BatcomDevice.DatalogStartTimeFormatted;
            DatalogStopDate = battery.BatcomDevice.DatalogStopDate;
            IsCellRecognitionEnabled = battery.BatcomDevice.IsCellRecognitionEnabled;
        }

        /// <summary>
        /// Pushes the stored values back in two stages. First, all thirty public properties are set
        /// for every device type. Then, only for device types other than BatcomJDevice, the
        /// underscore-prefixed sensor members are set and a cell-recognition command is sent.
        /// </summary>
        public void WriteToBattery(Battery battery, int cellSlider)
        {
            battery.BatcomDevice.IsCurrentSensorAvailable = SensorsCurrentAvailable;
            battery.BatcomDevice.IsCurrentSensorEnabled = SensorsCurrentMeasure;
            battery.BatcomDevice.IsElectrolyteSensorEnabled = SensorsElectrolyteMeasure;
            battery.BatcomDevice.IsTemperatureSensorEnabled = SensorsTemperatureMeasure;
            battery.BatcomDevice.IsMiddleVoltageEnabled = SensorsMiddleVoltageMeasure;
            battery.BatcomDevice.LEDDisplayMode = LEDDisplayMode;
            battery.BatcomDevice.LCDShowSelftest = LCDShowSelftest;
            battery.BatcomDevice.LCDShowCurrent = LCDShowCurrent;
            battery.BatcomDevice.LCDShowCellVoltage = LCDShowCellVoltage;
            battery.BatcomDevice.LCDShowTemperature = LCDShowTemperature;
            battery.BatcomDevice.LCDShowSOC = LCDShowSOC;
            battery.BatcomDevice.LCDShowTimeSinceLastCharge = LCDShowTimeSinceLastCharge;
            battery.BatcomDevice.LCDShowVolatage = LCDShowVoltage;
            battery.BatcomDevice.LCDTemperatureMode = LCDTemperatureMode;
            battery.BatcomDevice.BadElectrolyteRecognitionInterval = BadElectrolyteRecognitionInterval;
            battery.BatcomDevice.FullChargeRecognitionInterval = FullChargeRecognitionInterval;

            battery.BatcomDevice.FullChargeRecognitionVoltage = FullChargeRecognitionVoltage;
            battery.BatcomDevice.BadMiddleVoltageRecognitionVoltage = BadMiddleVoltageRecognitionVoltage;
            battery.BatcomDevice.EventStorageSize = EventStorageSize;
            battery.BatcomDevice.UseLogData = UseLogData;
            battery.BatcomDevice.UseAsRingStorage = UseAsRingStorage;
            battery.BatcomDevice.UseLogEvent = UseLogEvent;
            battery.BatcomDevice.ContainChargerIdentifier = ContainChargerIdentifier;
            battery.BatcomDevice.BadMiddleVoltageRecognitionInterval = BadMiddleVoltageRecognitionInterval;
            battery.BatcomDevice.DatalogInterval = DatalogInterval;
            battery.BatcomDevice.DatalogStartDateUTC = DatalogStartDateUTC;
            battery.BatcomDevice.DatalogStartTimeFormatted = DatalogStartTimeFormatted;
            battery.BatcomDevice.DatalogStopDate = DatalogStopDate;
            battery.BatcomDevice.IsCellRecognitionEnabled = IsCellRecognitionEnabled;
            // This is assigned before the branch below, so the device property already holds the
            // count that DisableCellRecognition receives.
            battery.BatcomDevice._UpperCellCount = _UpperCellCount;
            
            // The test compares the runtime type's simple name as a string. A subclass of
            // BatcomJDevice with a different name therefore still enters this block.
            if (battery.BatcomDevice.GetType().Name != "BatcomJDevice")
            {
                // These underscore members receive the same five sensor flags as the properties
                // set above, so both sets are written for these device types.
                battery.BatcomDevice._IsCurrentSensorAvailable = SensorsCurrentAvailable;
                battery.BatcomDevice._IsCurrentSensorEnabled = SensorsCurrentMeasure;
                battery.BatcomDevice._IsElectrolyteSensorEnabled = SensorsElectrolyteMeasure;
                battery.BatcomDevice._IsTemperatureSensorEnabled = SensorsTemperatureMeasure;
                battery.BatcomDevice._IsMiddleVoltageEnabled = SensorsMiddleVoltageMeasure;

                // Enabling sends the command with no argument, while disabling passes the stored
                // count. For example, a count of 12 gives SendCommand("DisableCellRecognition",
                // 12). The cast throws InvalidCastException if the runtime type does not derive
                // from Device.
                if (IsCellRecognitionEnabled)
                {
                    ((Device)battery.BatcomDevice).SendCommand("EnableCellRecognition");
                }
                else
                {
                    ((Device)battery.BatcomDevice).SendCommand("DisableCellRecognition", _UpperCellCount);
                }
            }

        }
    }

    /// <summary>
    /// Base of the snapshots. Json covers the opted-in properties of the runtime subclass, and the
    /// two file methods wrap that text in a password-protected zip.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JsonObject
    {
        /// <summary>
        /// Returns true when a path was given or chosen and its archive was read into this object.
        /// It returns false when the dialog is cancelled, or when extraction or parsing fails after
        /// the error is shown. The batcom flag only decides whether .bbd or .bbn leads the dialog
        /// filter; the file's extension itself is never checked.
        /// </summary>
        public bool ReadFromFile(string pathToFile = null, bool askUser = false, bool batcom = true)
        {
            // A dialog appears when no path is given or askUser is set. With a path and askUser
            // false, the file is opened directly.
            if (pathToFile == null || askUser)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (pathToFile != null)
                    {
                        // The path is split at the last backslash to seed the dialog. For
                        // C:\data\dev.bbd, InitialDirectory becomes C:\data\ and FileName becomes
                        // dev.bbd. With no backslash, pos is -1 and Substring(0) keeps the whole
                        // string as the file name.
                        int pos = pathToFile.LastIndexOf('\\');
                        if (pos != -1)
                        {
                            openFileDialog.InitialDirectory = pathToFile.Substring(0, pos + 1);
                        }
                        openFileDialog.FileName = pathToFile.Substring(pos + 1);
                    }
                    else
                    {
                        openFileDialog.FileName = "";
                    }
                    string others = "Archiv-Dateien (*.zip)|*.zip|Text-Dateien (*.txt)|*.txt |Alle Dateien(*.*)|*.*";
                    // Filter entries alternate label and pattern, separated by "|". The first pair
                    // is preselected, so batcom chooses which extension the dialog shows first.
                    openFileDialog.Filter = (batcom ? "BBD-Dateien (*.bbd)|*.bbd|" : "BBN-Dateien (*.bbn)|*.bbn|") + others;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathToFile = openFileDialog.FileName;
                    }
                    else
                    {
                        // A null path skips the read below and makes the method return false.
                        pathToFile = null;
                    }
                }
            }
            if (pathToFile != null)
            {
                using (FileStream fileStream = new FileStream(pathToFile, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // Decompresses the archive into memory with License.DataFile and the
                            // password. The resulting text is JSON for this object's opted-in
                            // properties.
                            Zipper.Extract(fileStream, memoryStream, License.DataFile, "ZIP_PASSWORD_PLACEHOLDER");
                            // Extraction leaves the stream at its end. Without rewinding,
                            // ReadToEnd would return an empty string.
                            memoryStream.Position = 0;
                            StreamReader streamReader = new StreamReader(memoryStream);
                            // The Json setter calls PopulateObject, which sets only the properties
                            // present in the text. Properties missing from the file keep their
                            // current values.
                            Json = streamReader.ReadToEnd();
                        }
                    }
                    catch
                    {
                        // Any exception from extraction or from parsing in the Json setter ends
                        // here. The user sees one generic message and the caller gets false.
                        ErrorForm.ShowError(Globals.Translator.Translate("Die ausgewählte Datei ist ungültig."));
                        return false;
                    }
                }
            }
            return pathToFile != null;
        }

        /// <summary>
        /// Chooses a path by the same rules as ReadFromFile, then zips the current Json text with
        /// the same password. It returns false only when the dialog is cancelled. FileMode.Create
        /// overwrites an existing file at that path.
        /// </summary>
        public bool WriteToFile(string pathToFile = null, bool askUser = false, bool batcom = true)
        {
            if (pathToFile == null || askUser)
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    if (pathToFile != null)
                    {
                        int pos = pathToFile.LastIndexOf('\\');
                        if (pos != -1)
                        {
                            saveFileDialog.InitialDirectory = pathToFile.Substring(0, pos + 1);
                        }
                        saveFileDialog.FileName = pathToFile.Substring(pos + 1);
                    }
                    else
                    {
                        saveFileDialog.FileName = "";
                    }
                    string others = "Archiv-Dateien (*.zip)|*.zip|Text-Dateien (*.txt)|*.txt |Alle Dateien(*.*)|*.*";
                    saveFileDialog.Filter = (batcom ? "BBD-Dateien (*.bbd)|*.bbd|" : "BBN-Dateien (*.bbn)|*.bbn|") + others;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathToFile = saveFileDialog.FileName;
                    }
                    else
                    {
                        pathToFile = null;
                    }
                }
            }

            if (pathToFile != null)
            {
                using (FileStream fileStream = new FileStream(pathToFile, FileMode.Create))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // The writer buffers its output. Flush moves all of Json into memoryStream
                        // before it is rewound and zipped, so none of the text is lost.
                        StreamWriter streamWriter = new StreamWriter(memoryStream);
                        streamWriter.Write(Json);
                        streamWriter.Flush();
                        // The stream is rewound so Zipper reads the JSON from its first byte
                        // instead of from the end.
                        memoryStream.Position = 0;
                        Zipper.Zip(memoryStream, fileStream, "ZIP_PASSWORD_PLACEHOLDER");
                    }
                }
            }
            return pathToFile != null;
        }

        /// <summary>
        /// Serializes the runtime object, so a subclass's [JsonProperty] members are included. Json
        /// itself has no [JsonProperty], which under opt-in keeps the getter from serializing
        /// itself recursively. The setter merges into this instance rather than building a new one.
        /// </summary>
        public string Json
        {
            get { return JsonConvert.SerializeObject(this, Formatting.Indented); }
            set { JsonConvert.PopulateObject(value, this); }
        }
    }

    /// <summary>
    /// Holds the device's counters, accumulated times and ampere-hour totals, each copied one to
    /// one with BatcomDevice by the two methods below.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Offset : JsonObject
    {
        [JsonProperty]
        public int FullChargeCount { get; set; }
        [JsonProperty]
        public int IntermediateChargeCount { get; set; }
        [JsonProperty]
        public TimeSpan LoadingTime { get; set; }
        [JsonProperty]
        public double AddedAmpereHours { get; set; }
        [JsonProperty]
        public TimeSpan UnloadingTime { get; set; }
        [JsonProperty]
        public double RemovedAmpereHours { get; set; }
        [JsonProperty]
        public int TotalDischargeCount { get; set; }
        [JsonProperty]
        public TimeSpan TotalDischargeTime { get; set; }
        [JsonProperty]
        public int BadElectrolyteLevelCount { get; set; }
        [JsonProperty]
        public TimeSpan BadElectrolyteLevelTime { get; set; }
        [JsonProperty]
        public int LowTemperatureCount { get; set; }
        [JsonProperty]
        public TimeSpan LowTemperatureTime { get; set; }
        [JsonProperty]
        public int HighTemperatureCount { get; set; }
        [JsonProperty]
        public TimeSpan HighTemperatureTime { get; set; }

        /// <summary>
        /// Copies each of the fourteen counters from the device. Like
        /// AdvancedSettings.ReadFromBattery, it sends no command.
        /// </summary>
        public void ReadFromBattery(Battery battery)
        {
            FullChargeCount = battery.BatcomDevice.FullChargeCount;
            IntermediateChargeCount = battery.BatcomDevice.IntermediateChargeCount;
            LoadingTime = battery.BatcomDevice.LoadingTime;
            AddedAmpereHours = battery.BatcomDevice.AddedAmpereHours;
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
        }

        /// <summary>
        /// Writes all fourteen values back through the device setters. Unlike
        /// AdvancedSettings.WriteToBattery, it has no type check and sends no command.
        /// </summary>
        public void WriteToBattery(Battery battery)
        {
            battery.BatcomDevice.FullChargeCount = FullChargeCount;
            battery.BatcomDevice.IntermediateChargeCount = IntermediateChargeCount;
            battery.BatcomDevice.LoadingTime = LoadingTime;
            battery.BatcomDevice.AddedAmpereHours = AddedAmpereHours;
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

        }
    }
}
