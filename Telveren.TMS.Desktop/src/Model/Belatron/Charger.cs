/*
 * Wraps a BelatronDevice as a persistent charger record and exposes its data in the shapes the
 * desktop views use. Charging programs, event log entries and end-of-charge entries are fetched
 * from the device on first access and then cached in fields. A self-rescheduling Chronos job takes
 * periodic measurement samples into Datalogs. Each sample raises ReceivedNewLogs, and StateChanged
 * reports when collection starts or ends. Static Create methods build chargers through the data
 * manager, and one of them reuses instances by device identifier.
 */
using static Telveren.Belatron;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Model.Belatron.JSON;
using Telveren.TMS.Desktop.Properties;
using Newtonsoft.Json;
using Valtevel.Core.Data;
using static Valtevel.Globals;
using Valtevel.Tools;
using Valtevel.Tools.Tasker;
using System;
using System.Collections.Generic;
using Debug = System.Diagnostics.Debug;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Telveren.TMS.Desktop.Model.Batcom.JSON;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    [DbTable(Name = "BelatronCharger")]
    public class Charger : PersistentObject
    {
        /// <summary>
        /// Keyed by the device Identifier; entries live until ClearCache is called.
        /// </summary>
        private static Dictionary<string, Charger> smCache = new Dictionary<string, Charger>();
        /// <summary>
        /// Set by every constructor call, so it refers to the most recently constructed charger,
        /// not to a chosen one.
        /// </summary>
        public static Charger Instance { get; set; }

        public BelatronDevice BelatronDevice { get; set; }

        public static void ClearCache()
        {
            smCache.Clear();
        }

        /// <summary>
        /// If the identifier is already cached, the cached charger is returned unchanged, even when
        /// a different device object with the same identifier is passed in.
        /// </summary>
        public static Charger Create(BelatronDevice belatronDevice)
        {
            if (!smCache.ContainsKey(belatronDevice.Identifier))
            {
                var charger = Program.DataManager.Create<Charger>(true);
                charger.BelatronDevice = belatronDevice;
                charger.Identifier = belatronDevice.Identifier;
                smCache[belatronDevice.Identifier] = charger;
            }
            return smCache[belatronDevice.Identifier];
        }

        /// <summary>
        /// Always builds a new charger and never reads or fills smCache, so repeated calls give
        /// separate instances.
        /// </summary>
        public static Charger Create(BelatronJDevice device)
        {
            var charger = Program.DataManager.Create<Charger>(true);
            charger.BelatronDevice = (BelatronDevice) device;
            charger.Identifier = device.Identifier;
            return charger;
        }

        #region Primary
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false, CastValue = true)]
        public Int32 Id { get; set; }
        #endregion

        #region Properties

        [DbColumn()]
        public string Identifier { get; set; }

        public Customer Customer => Customer.DefaultCustomer;

        public int MeasurementInterval { get; set; } = 5000;

        public List<ChargerDataLog> Datalogs { get; set; }

        public bool UseSystemTime { get; set; }

        private List<ChargingCharacteristic> _loadingPrograms = null;

        private List<EventLogEntry> _eventLogEntries = null;

        private List<EventLog> _endOfChargeEntries = null;
        #endregion

        #region Constructors

        public Charger() : base()
        {
            Datalogs = new List<ChargerDataLog>();
            Instance = this;
        }

        /// <summary>
        /// Fetched from the device once and then reused; later changes on the device are not seen
        /// by this property.
        /// </summary>
        public List<ChargingCharacteristic> LoadingPrograms
        {
            get
            {
                if (_loadingPrograms == null)
                {
                    _loadingPrograms = BelatronDevice.ChargingCharacteristics;
                }
                return _loadingPrograms;
            }
        }

        /// <summary>
        /// Returns null when no program's Index equals the default session's
        /// ChargingCharacteristicId.
        /// </summary>
        public ChargingCharacteristic LoadingProgram => LoadingPrograms.Where(lp => lp.Index == BelatronDevice.ChargingSessionDefault.ChargingCharacteristicId).FirstOrDefault();

        public string LoadingProgramFormatted => LoadingProgram.NameDE;

        /// <summary>
        /// On first read, the device's entries are downloaded and handed to ChargerErrorLog and
        /// ChargerInfoLog. Assigning null through the setter makes the next read download them
        /// again.
        /// </summary>
        public List<EventLogEntry> EventLogEntries
        {
            get
            {
                if (_eventLogEntries == null)
                {
                    // The progress handler is attached only for the duration of this one fetch, so
                    // download progress is written to debug output for this read alone.
                    BelatronDevice.UploadEvent += BelatronDevice_UploadEvent;
                    _eventLogEntries = BelatronDevice.EventLogEntries;
                    BelatronDevice.UploadEvent -= BelatronDevice_UploadEvent;
                    ChargerErrorLog.Add(_eventLogEntries);
                    ChargerInfoLog.Add(_eventLogEntries);
                }
                return _eventLogEntries;
            }
            set { _eventLogEntries = value; }
        }

        /// <summary>
        /// Converts each device end-of-charge record into an EventLog once and caches the list.
        /// Position is the zero-based index, so the third record gets Position 2.
        /// </summary>
        public List<EventLog> EndOfChargeEntries
        {
            get
            {
                if (_endOfChargeEntries == null)
                {
                    _endOfChargeEntries = new List<EventLog>();
                    foreach (var anEndOfChargeEntry in BelatronDevice.EndOfChargeEntries)
                    {
                        EventLog item = new EventLog();
                        item.LoadingStart = DateTools.FromUnixtime(anEndOfChargeEntry.StartTimestamp);
                        item.LoadingEnd = DateTools.FromUnixtime(anEndOfChargeEntry.EndTimestamp);
                        item.LoadingTime = TimeSpan.FromSeconds(anEndOfChargeEntry.ChargeTimeSeconds);
                        item.LoadingTimeFormatted = item.LoadingTime.ToString();
                        item.LoadingProgramName = anEndOfChargeEntry.ChargingCharacteristic.ToString();
                        item.LoadingProgramNameCharacteristicsId = anEndOfChargeEntry.ChargingCharacteristic;
                        item.SOC = (int)anEndOfChargeEntry.SOC;
                        item.Current = anEndOfChargeEntry.ChargingEndCurrent; ;
                        item.Voltage = anEndOfChargeEntry.ChargingVoltage;
                        item.CellVoltage = anEndOfChargeEntry.CellsVoltage;
                        item.LoadedCapacity = anEndOfChargeEntry.ChargedAmpereHour;
                        item.Temperature = anEndOfChargeEntry.BatteryTemperature;
                        item.Error = anEndOfChargeEntry.ErrorsOccured;
                        // A BatcomID of 0 is shown as an empty string instead of "0".
                        item.MacAddress = anEndOfChargeEntry.BatcomID != 0 ? anEndOfChargeEntry.BatcomID.ToString() : "";
                        item.Position = _endOfChargeEntries.Count;
                        _endOfChargeEntries.Add(item);
                    }


                }
                return _endOfChargeEntries;

            }
            set
            {
                 _endOfChargeEntries = value;
            }
        }

        private void BelatronDevice_UploadEvent(object sender, FileUploadProgressArgs e)
        {
            Debug.WriteLine("EventLog Download Progress: " + e.bytesDone);

        }

        /// <summary>
        /// ErrorLog and the related class filters below each build a fresh list from
        /// EventLogEntries on every access, which triggers the download if nothing is cached yet.
        /// </summary>
        public List<EventLogEntry> ErrorLog => this.EventLogEntries.Where(log => log.Class == EventLogEntry.Classification.Error).ToList();

        public List<EventLogEntry> WarnLog => this.EventLogEntries.Where(log => log.Class == EventLogEntry.Classification.Warning).ToList();

        public List<EventLogEntry> InfoLog => this.EventLogEntries.Where(log => log.Class == EventLogEntry.Classification.Info).ToList();

        public List<EventLogEntry> DebugLog => this.EventLogEntries.Where(log => log.Class == EventLogEntry.Classification.Debug).ToList();

        public List<EventLogEntry> UndefLog => this.EventLogEntries.Where(log => log.Class == EventLogEntry.Classification.Undefined).ToList();

        public int Pos { get; set; }

        #endregion

        #region Service Methods

        public void RunStressTestSerialNumber()
        {
            BelatronDevice.SendCommand("RunStressTestSerialNumber");
        }

        public void RunStressTestComTask()
        {
            BelatronDevice.SendCommand("RunStressTestComTask");
        }

        /// <summary>
        /// Shows connect when connected and in range, alert when connected but out of range, and
        /// disconnect otherwise. A BelatronJDevice always ends with the import image, because the
        /// last check overrides the earlier choice.
        /// </summary>
        public Image StateImage
        {
            get
            {
                Image img = null;
                if (IsConnected)
                {
                    if (BelatronDevice.IsInRange || BelatronDevice.GetType() == typeof(BelatronJDevice))
                    {
                        
                        img = Resources.connect;
                    }
                    else
                    {
                        img = Resources.alert_16x16;
                    }
                }
                else
                {
                   
                    img = Resources.disconnect;
                }

                if(BelatronDevice.GetType() == typeof(BelatronJDevice))
                {
                    img = Resources.import_32x32;
                }

                return img;
            }
        }

        public bool IsConnected => BelatronDevice.IsConnected;

        public void Connect()
        {
            Debug.WriteLine("# Charger Connect");
            BelatronDevice.Connect();
        }

        public void Disconnect()
        {
            BelatronDevice.Disconnect();
        }

        /// <summary>
        /// Holds the combined handlers behind StateChanged; it is public, so outside code can also
        /// read or replace it directly.
        /// </summary>
        public EventHandler _StateChanged {get;set;}

        public event EventHandler StateChanged
        {
            add
            {
                _StateChanged = (EventHandler) Delegate.Combine(_StateChanged, value);
            }
            remove
            {
                _StateChanged = (EventHandler)Delegate.Remove(_StateChanged, value);
            }
        }


        /// <summary>
        /// Does nothing while disconnected. Position is one-based: the first sample gets 1 when
        /// Datalogs is empty.
        /// </summary>
        public void LogData()
        {
            if(this.IsConnected)
            {
                ChargerDataLog data = new ChargerDataLog();
                data.Position = Datalogs.Count + 1;
                data.Timestamp = DateTime.Now;
                // ElectricCurrent and MiddleCurrent both take OutputCurrent, and VoltageMaster and
                // OutputVoltage both take OutputVoltage.
                data.ElectricCurrent = BelatronDevice.OutputCurrent; ;
                data.MiddleCurrent = BelatronDevice.OutputCurrent; ;
                data.CapacityLoaded = BelatronDevice.LoadedCapacity;
                data.SOC = BelatronDevice.SOC;
                data.VoltageMaster = BelatronDevice.OutputVoltage;
                data.Temperature = BelatronDevice.BatteryTemperature;
                data.IsMasterAdjusted = BelatronDevice.IsMasterAdjusted;
                data.EOCCellVoltage = BelatronDevice.EOCVoltageCell;
                data.NominalVoltage = BelatronDevice.NominalVoltage;
                data.VoltageL1L2 = BelatronDevice.VoltageL1L2;
                data.VoltageL2L3 = BelatronDevice.VoltageL2L3;
                data.VoltageL3L1 = BelatronDevice.VoltageL3L1;
                data.OutputVoltage = BelatronDevice.OutputVoltage;
                data.CellCount = BelatronDevice.CellCount;
                data.UTCTime = BelatronDevice.UtcTime;



                Datalogs.Add(data);

                try
                {
                    // Exceptions thrown by ReceivedNewLogs subscribers are swallowed, so a failing
                    // view cannot end the measurement loop.
                    this._ReceivedNewLogs?.Invoke(this, EventArgs.Empty);
                }
                catch
                {

                }
            }
        }

        private EventHandler _ReceivedNewLogs { get; set; }

        public event EventHandler ReceivedNewLogs
        {
            add
            {
                _ReceivedNewLogs = (EventHandler)Delegate.Combine(_ReceivedNewLogs, value);
            }
            remove
            {
                _ReceivedNewLogs = (EventHandler)Delegate.Remove(_ReceivedNewLogs, value);
            }
        }
        private bool _ShouldCollectingMeasurement { get; set; }

        private bool _IsCollectingMeasurement { get; set; }

        public bool IsCollectingMeasurement => _IsCollectingMeasurement;

        /// <summary>
        /// Takes one sample, then queues itself again under the name "CollectMeasurement" with
        /// MeasurementInterval (5000 by default). The loop ends after an exception in LogData or
        /// once StopCollectingMeasurement has cleared the flag. In either case, StateChanged is
        /// raised on the way out.
        /// </summary>
        public void CollectMeasurement(TaskJob job)
        {
            var hasException = false;
            try
            {
                LogData();
            }
            catch (Exception e)
            {
                hasException = true;
                Debug.WriteLine(e);
            }

            if (hasException || !_ShouldCollectingMeasurement)
            {
                _IsCollectingMeasurement = false;
                _StateChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            else
            {
                Chronos.AddJob(() => CollectMeasurement(null), this.MeasurementInterval, "CollectMeasurement");
            }
        }

        /// <summary>
        /// Calling this again while collecting does nothing, so only one loop runs. The first
        /// sample is queued with interval 0.
        /// </summary>
        public void StartCollectingMeasurement()
        {
            if (!_IsCollectingMeasurement)
            {
                _IsCollectingMeasurement = true;
                _ShouldCollectingMeasurement = true;
                _StateChanged?.Invoke(this, EventArgs.Empty);
                Chronos.AddJob(() => CollectMeasurement(null), 0, "CollectMeasurement");
            }
        }

        /// <summary>
        /// Removes the queued job and clears both flags. A sample already running sees the cleared
        /// flag and does not reschedule. This method itself does not raise StateChanged.
        /// </summary>
        public void StopCollectingMeasurement()
        {
            if(_IsCollectingMeasurement)
            {
                _ShouldCollectingMeasurement = false;
                Chronos.RemoveJob("CollectMeasurement");
                _IsCollectingMeasurement = false;
            }
            Task.Delay(150);

        }

        /// <summary>
        /// Reads the whole file into memory and sends it through the byte-array overload as one
        /// UpdateFirmware command.
        /// </summary>
        public void Update(string fileName)
        {
            Update(File.ReadAllBytes(fileName));
        }

        public void Update(byte[] file)
        {
            BelatronDevice.SendCommand("UpdateFirmware", file);
        }
        #endregion
    }
}
