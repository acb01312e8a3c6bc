/*
 * Models a monitored battery controller and keeps its live and recorded data in memory. Battery
 * wraps a BatcomDevice and turns its connection, range and RSSI readings into icons, warn levels
 * and a signal bar. It pages event logs and measures from the device into the device's Known
 * lists, either with a blocking wait form or as MultiTasker jobs, and it samples live values into
 * Datalogs on a repeating Chronos job. Its static cache and Instance property are shared by every
 * caller. BatteryDataLog holds one sampled snapshot, and BatteryEvent pairs an identifier with an
 * event log.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Hardware;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Model.Batcom.JSON;
using Telveren.TMS.Desktop.Properties;
using Valtevel.Core.Data;
using static Valtevel.Globals;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Tools.Tasker;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EventLog = Telveren.TMS.Core.Batcom.EventLog;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Model.Batcom
{
    #region 'Battery' table

    /// <summary>
    /// Persisted battery record that adds connection handling, log loading and periodic sampling on
    /// top of the BatcomDevice it wraps.
    /// </summary>
    [DbTable(Name = "BatcomBatteries")]
    public class Battery : PersistentObject
    {
        /// <summary>
        /// Points to the most recently constructed Battery, because the constructor overwrites it
        /// every time.
        /// </summary>
        public static Battery Instance { get; set; }

        /// <summary>
        /// Empties the identifier cache, so the next Create for a known device builds a new Battery
        /// instead of returning the cached one.
        /// </summary>
        public static void ClearCache()
        {
            smCache.Clear();
        }

        /// <summary>
        /// Maps device identifiers to Battery objects; only the BatcomDevice overload of Create
        /// reads or fills it.
        /// </summary>
        private static Dictionary<string, Battery> smCache = new Dictionary<string, Battery>();

        /// <summary>
        /// Returns the cached Battery for this identifier when there is one, so a device with a
        /// repeated identifier reuses the first object and its BatcomDevice is not replaced.
        /// </summary>
        public static Battery Create(BatcomDevice device)
        {
            if (!smCache.ContainsKey(device.Identifier))
            {
                var battery = Program.DataManager.Create<Battery>(true);
                battery.BatcomDevice = device;
                battery.Identifier = device.Identifier;
                smCache[device.Identifier] = battery;
            }

            return smCache[device.Identifier];
        }

        /// <summary>
        /// Overload resolution picks this overload for file-based devices; it bypasses the cache
        /// and returns a new Battery on every call.
        /// </summary>
        public static Battery Create(BatcomJDevice device)
        {
            var battery = Program.DataManager.Create<Battery>(true);
            battery.BatcomDevice = device;
            battery.Identifier = device.Identifier;
            return battery;
        }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }
        [DbColumn]
        public string Identifier { get; set; }
        /// <summary>
        /// Always resolves to the default customer instead of a stored value.
        /// </summary>
        public Customer Customer => Customer.DefaultCustomer;
        public List<string> Maps { get; set; }
        public int Pos { get; set; }

        /// <summary>
        /// Holds the subscribers of ReceivedNewLogs; the custom accessors combine and remove
        /// delegates on this property.
        /// </summary>
        private EventHandler _ReceivedNewLogs { get; set; }

        public event EventHandler ReceivedNewLogs
        {
            add { _ReceivedNewLogs = (EventHandler)Delegate.Combine(_ReceivedNewLogs, value); }
            remove { _ReceivedNewLogs = (EventHandler)Delegate.Remove(_ReceivedNewLogs, value); }
        }

        /// <summary>
        /// Holds the subscribers of StateChanged and is public, so code outside the class can
        /// invoke or replace them directly.
        /// </summary>
        public EventHandler _StateChanged { get; set; }

        public event EventHandler StateChanged
        {
            add { _StateChanged = (EventHandler)Delegate.Combine(_StateChanged, value); }
            remove { _StateChanged = (EventHandler)Delegate.Remove(_StateChanged, value); }
        }

        public BatcomDevice BatcomDevice { get; set; }


        /// <summary>
        /// Each of these log lists is rebuilt from KnownEventLogs on every read; restart events are
        /// kept with each filter and passed to LogTools along with the events of that kind.
        /// </summary>
        public List<ChargingLog> DischargeLogs => LogTools.GetLog(BatcomDevice.KnownEventLogs.Where(log => log.IsDischarge || log.IsRestart).ToList());
        public List<ChargingLog> HighTemperatureLogs => LogTools.GetLog(BatcomDevice.KnownEventLogs.Where(log => log.IsHighTemperature || log.IsRestart).ToList());
        public List<ChargingLog> LowTemperatureLogs => LogTools.GetLog(BatcomDevice.KnownEventLogs.Where(log => log.IsLowTemperature || log.IsRestart).ToList());
        public List<ChargingLog> BadElectrolyteLevelLogs => LogTools.GetLog(BatcomDevice.KnownEventLogs.Where(log => log.IsElectrolyteLevel || log.IsRestart).ToList());
        /// <summary>
        /// Groups start events of loading, unloading or restart into charging logs and keeps only
        /// those that end in an unloading event below 100 percent SOC.
        /// </summary>
        public List<ChargingLog> IntermediateLogs => LogTools.GetChargingLog(BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading || log.IsRestart) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC < 100).ToList();
        /// <summary>
        /// Same grouping as IntermediateLogs, but keeps only logs that end in an unloading event at
        /// exactly 100 percent SOC.
        /// </summary>
        public List<ChargingLog> FullChargeLogs => LogTools.GetChargingLog(BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading || log.IsRestart) && log.IsStartEvent).ToList()).Where(log => log.EndEvent.IsUnloading && log.EndSOC == 100).ToList();

        /// <summary>
        /// In-memory samples appended by LogData, in the order they were taken.
        /// </summary>
        public List<BatteryDataLog> Datalogs { get; set; }
        /// <summary>
        /// True when the wrapped device is a BatcomJDevice, which is how file-based data is told
        /// apart here.
        /// </summary>
        public bool IsFileBased => BatcomDevice is BatcomJDevice;
        public bool IsLoadingEvents { get; set; } = false;

        /// <summary>
        /// One-row bitmap created on first read of Reachability and redrawn in place on each later
        /// read.
        /// </summary>
        Bitmap _reachability = null;

        /// <summary>
        /// Delay in milliseconds between measurement samples; with the default, a new sample is
        /// taken every 5 seconds.
        /// </summary>
        public int MeasurementInterval { get; set; } = 5000;

        /// <summary>
        /// Every construction replaces the static Instance with the new object.
        /// </summary>
        public Battery()
        {
            Datalogs = new List<BatteryDataLog>();
            Instance = this;
        }

        public bool IsConnected => BatcomDevice.IsConnected;

        /// <summary>
        /// Connected and in range, or file-based, shows the connect icon; connected but out of
        /// range shows the alert icon; disconnected shows the disconnect icon.
        /// </summary>
        public Image StateImage
        {
            get
            {
                Image img = null;
                if (IsConnected)
                {
                    if (BatcomDevice.IsInRange || BatcomDevice.GetType() == typeof(BatcomJDevice))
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

                // File-based devices always show the import icon, whatever the connection state
                // chosen above.
                if (BatcomDevice.GetType() == typeof(BatcomJDevice))
                {
                    img = Resources.import_32x32;
                }
                return img;
            }
        }

        /// <summary>
        /// Connects the device and, if its clock differs from local time by more than five minutes,
        /// asks the user whether to set it.
        /// </summary>
        public void Connect()
        {
            Debug.WriteLine("# Battery Connect");
            // Raises the adapter's connection callback before the device connect call is made.
            BluetoothAdapter._OnConnection?.Invoke(this, EventArgs.Empty);
            BatcomDevice.Connect();
            BatcomDevice.ConnectionState = Translator.Translate("Verbunden");

            // Asks only when the device clock is more than five minutes behind or ahead of local
            // time; if the difference is exactly five minutes or less, the user is not asked.
            if ((DateTime.Now.Subtract(new TimeSpan(0, 5, 0)) > BatcomDevice.SystemDateTime || DateTime.Now.Add(new TimeSpan(0, 5, 0)) < BatcomDevice.SystemDateTime)
                && Valtevel.Globals.Ask(Translator.Translate("Uhrzeit setzen?"), Translator.Translate("Die Uhrzeit des Controllers weicht um mehr als 5 Minuten ab. Soll die Uhrzeit jetzt gesetzt werden?"), "Yes", "No"))
            {
                BatcomDevice.SystemDateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Disconnects the device and sets the shown connection state text to the translated "not
        /// connected" string.
        /// </summary>
        public void Disconnect()
        {
            BatcomDevice.Disconnect();
            BatcomDevice.ConnectionState = Translator.Translate("Nicht verbunden");
        }

        /// <summary>
        /// Checks that a firmware file begins with a fixed four-byte header and that its length
        /// minus two is a multiple of 256; for example, 258 bytes passes the length test and 300
        /// fails it.
        /// </summary>
        public static bool CheckUpdateFile(string file)
        {
            var retVal = true;
            var b = File.ReadAllBytes(file);
            // Files of four bytes or fewer are rejected outright, even if those four bytes match
            // the header.
            if (b.Length > 4)
            {
                retVal &= b[0] == 0xDE;
                retVal &= b[1] == 0xC0;
                retVal &= b[2] == 0xAD;
                retVal &= b[3] == 0xDE;
                retVal &= (b.Length - 2) % 256 == 0;
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        public void Update(string file) => Update(File.ReadAllBytes(file));
        /// <summary>
        /// Sends the raw bytes to the device in one FlashBoard command; this method does not call
        /// CheckUpdateFile on them.
        /// </summary>
        public void Update(byte[] filestream) => BatcomDevice.SendCommand("FlashBoard", filestream);

        #region Overrides

        /// <summary>
        /// Disconnected maps to Note and connected but out of range maps to Warning; only a
        /// connected, in-range device reports Normal.
        /// </summary>
        public override WarnLevel WarnLevel
        {
            get
            {
                var l = WarnLevel.Normal;
                if (!IsConnected)
                {
                    l = WarnLevel.Note;
                }
                else if (!BatcomDevice.IsInRange)
                {
                    l = WarnLevel.Warning;
                }

                return l;
            }
        }

        #endregion Overrides

        /// <summary>
        /// Takes one snapshot of the live device values into Datalogs and notifies subscribers; it
        /// does nothing while the device is disconnected.
        /// </summary>
        public void LogData()
        {
            if (IsConnected)
            {
                var dataLog = new BatteryDataLog();
                dataLog.Timestamp = DateTime.Now;
                dataLog.Voltage = BatcomDevice.Voltage;
                dataLog.ElectricCurrent = BatcomDevice.ElectricCurrent;
                dataLog.Temperature = BatcomDevice.Temperature;
                dataLog.IsElectrolyteLevelGood = BatcomDevice.IsElectrolyteLevelGoodLiveView;
                dataLog.SOC = BatcomDevice.SOC;
                dataLog.MiddleVoltage = BatcomDevice.MiddleVoltage;
                // Positions start at 1, so the third sample gets Position 3.
                dataLog.Position = Datalogs.Count + 1;
                dataLog.IsCurrentSensorAvailable = BatcomDevice.IsCurrentSensorAvailable;
                dataLog.IsCurrentSensorEnabled = BatcomDevice.IsCurrentSensorEnabled;
                dataLog.IsTemperatureSensorEnabled = BatcomDevice.IsTemperatureSensorEnabled;
                dataLog.IsElectrolyteSensorEnabled = BatcomDevice.IsElectrolyteSensorEnabled;
                dataLog.IsMiddleVoltageEnabled = BatcomDevice.IsMiddleVoltageEnabled;

                Datalogs.Add(dataLog);
                // Exceptions from subscribers are swallowed, so a failing handler cannot stop the
                // sampling loop that calls this method.
                try
                {
                    _ReceivedNewLogs?.Invoke(this, EventArgs.Empty);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Draws a 20-pixel signal bar from RSSI: pixels up to the scaled level are coloured from
        /// red toward green, pixels past it are white, and the whole bar is black when out of
        /// range.
        /// </summary>
        public Image Reachability
        {
            get
            {
                if (_reachability == null)
                {
                    _reachability = new Bitmap(20, 1);
                }

                // Maps RSSI to 0..20 with integer steps of 2 dBm, since 50 / 20 is 2; for example,
                // RSSI -60 gives (40) / 2 = 20 and -100 gives 0.
                int Reachability = (BatcomDevice.RSSI + 100) / (50 / _reachability.Width);
                for (int i = 0; i < _reachability.Width; i++)
                {
                    if (BatcomDevice.IsInRange)
                    {
                        // Below -100 dBm the level is negative, so only the first pixel is drawn,
                        // in pure red.
                        if (Reachability < 0 && i == 0)
                        {
                            _reachability.SetPixel(i, 0, Color.FromArgb(255, 0, 0));
                        }
                        else if (Reachability >= i)
                        {
                            // Red falls and green rises with the level and both are clamped to
                            // 0..255; at level 10, red and green are each 255 * 10 / 20 = 127.
                            _reachability.SetPixel(i, 0, Color.FromArgb(Math.Max(Math.Min((255 * (_reachability.Width - Reachability)) / _reachability.Width, 255), 0),
                                                                        Math.Max(Math.Min((255 * Reachability) / _reachability.Width, 255), 0),
                                                                        0));
                        }
                        else
                        {
                            _reachability.SetPixel(i, 0, Color.FromArgb(255, 255, 255));
                        }
                    }
                    else
                    {
                        // Out of range, every pixel is black whatever the RSSI.
                        _reachability.SetPixel(i, 0, Color.FromArgb(0, 0, 0));
                    }
                }

                return _reachability;
            }
        }

        /// <summary>
        /// Pages event logs from the device until KnownEventLogs reaches EventCount; the wait form
        /// is shown only in the foreground but is always closed and disposed.
        /// </summary>
        public void LoadEvents(bool background = false)
        {
            bool hasError_LoadEvents = false;
            this.IsLoadingEvents = true;

            var waitForm = new WaitForm(Translator.Translate("Lade Ereignisse"));
            if (!background)
            {
                waitForm.Show();
            }

            // A failed GetEvents call ends the inner loop and restarts this outer loop, which
            // reads EventCount again and resumes from the current known count.
            do
            {
                hasError_LoadEvents = false; // clear Flag for while-Loop

                var count = BatcomDevice.EventCount;

                // The known count serves as the offset of the next page, so each page is appended
                // after the logs already held; with a count of zero the loop body never runs, so
                // the percentage below never divides by zero.
                while (IsConnected && BatcomDevice.KnownEventLogs.Count < count)
                {
                    if (!background)
                    {
                        // Percentage of logs already loaded; for example, 30 of 120 known gives
                        // 25.
                        waitForm.SetProgress(100 * BatcomDevice.KnownEventLogs.Count / count, Translator.Translate("$1 von $2", BatcomDevice.KnownEventLogs.Count, count));
                    }
                    try
                    {
                        var eventList = BatcomDevice.SendCommand<List<EventLog>>("GetEvents", BatcomDevice.KnownEventLogs.Count);
                        BatcomDevice.KnownEventLogs.AddRange(eventList);
                    }
                    catch (Exception)
                    {
                        hasError_LoadEvents = true;
                    }

                    // Stops paging after an error so the outer loop can re-read EventCount before
                    // retrying.
                    if (hasError_LoadEvents)
                    {
                        break;
                    }
                }
            }
            while (hasError_LoadEvents);

            waitForm.Close();
            waitForm.Dispose();
            IsLoadingEvents = false;
        }

        /// <summary>
        /// Runs the event paging as a MultiTasker job in the general queue; IsLoadingEvents is
        /// cleared and StateChanged raised when the job finishes, even after an error.
        /// </summary>
        public void LoadEventsAsync()
        {
            IsLoadingEvents = true;
            MultiTasker.AddJob(job =>
            {
                bool changed = false;
                // The device's storage-changed event sets this flag, which breaks the page loop
                // and restarts it with a freshly read EventCount.
                var eventHandler = new Action<object, EventArgs>((o, e) => changed = true);
                BatcomDevice.EventLogsStorageChanged += eventHandler.Invoke;
                try
                {
                    job.State = Translator.Translate("Starte...");
                    do
                    {
                        changed = false;
                        job.MaxProgress = BatcomDevice.EventCount;
                        // A failed page is ignored and the same offset is asked again on the next
                        // pass, as long as the device stays connected.
                        while (IsConnected && BatcomDevice.KnownEventLogs.Count < job.MaxProgress.Value)
                        {
                            job.SetProgress(BatcomDevice.KnownEventLogs.Count, Translator.Translate("$1 von $2", BatcomDevice.KnownEventLogs.Count, job.MaxProgress.Value));
                            try
                            {
                                var eventList = BatcomDevice.SendCommand<List<EventLog>>("GetEvents", BatcomDevice.KnownEventLogs.Count);
                                BatcomDevice.KnownEventLogs.AddRange(eventList);
                            }
                            catch (Exception)
                            {
                            }

                            if (changed)
                            {
                                break;
                            }
                        }
                    } while (changed);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Unsubscribes first so later storage changes no longer touch this finished
                    // job's flag, then clears the loading state and notifies listeners.
                    BatcomDevice.EventLogsStorageChanged -= eventHandler.Invoke;
                    IsLoadingEvents = false;
                    _StateChanged?.Invoke(this, EventArgs.Empty);
                }
            }, Translator.Translate("Lade Events"), "general");
        }

        public bool IsLoadingMeasures => _IsLoadingMeasures;

        private bool _IsLoadingMeasures { get; set; }

        /// <summary>
        /// Loads measures behind a wait form: when the device reports more than are known it pages
        /// forward from the known count, otherwise it fetches only records newer than the last
        /// known measure.
        /// </summary>
        public void LoadMeasures()
        {
            bool hasError_LoadMeasures = false;
            var waitForm = new WaitForm(Translator.Translate("Lade Meßpunkte"));
            waitForm.Show();

            do
            {
                hasError_LoadMeasures = false;// clear Flags for while-Loop
                // Part1: Laden aller Messpunkte
                var count = BatcomDevice.MeasureCount;
                // Forward paging mirrors LoadEvents: an exception sets the flag, breaks the loop,
                // and the outer loop restarts with a fresh MeasureCount.
                if (BatcomDevice.KnownMeasures.Count < count)
                {
                    while (IsConnected && BatcomDevice.KnownMeasures.Count < count)
                    {
                        waitForm.SetProgress(100 * BatcomDevice.KnownMeasures.Count / count, Translator.Translate("$1 von $2", BatcomDevice.KnownMeasures.Count, count));

                        try
                        {
                            var measureList = BatcomDevice.SendCommand<List<Measure>>("GetMeasures", BatcomDevice.KnownMeasures.Count);
                            BatcomDevice.KnownMeasures.AddRange(measureList);
                        }
                        catch (Exception)
                        {
                            hasError_LoadMeasures = true;
                        }

                        if (hasError_LoadMeasures)
                        {
                            break;
                        }
                    }
                }
                // Part2: Load new Measures
                else if (BatcomDevice.KnownMeasures.Count > 0)
                {
                    // Reached only when some measures are known and the device reports no more
                    // than that; the progress shows a message with no percentage.
                    waitForm.SetProgress(null, Translator.Translate("Lade neue..."));
                    var newMeasure = new List<Measure>();

                    // The last known measure's Date is the stop marker when walking backwards
                    // through the device's records.
                    var lastMeasure = BatcomDevice.KnownMeasures.Last();
                    var requestCount = 10;
                    var requestStart = count;
                    var reached = false;
                    // Walks backwards in blocks of 10; for a count of 25 it requests 10 from 15,
                    // then 10 from 5, then the final 5 from 0.
                    do
                    {
                        // When fewer than 10 records remain before the start, the block shrinks to
                        // what is left and starts at 0, which also ends the loop.
                        if (requestStart < requestCount)
                        {
                            requestCount = requestStart;
                            requestStart = 0;
                        }
                        else
                        {
                            requestStart -= requestCount;
                        }

                        if (requestCount > 0)
                        {
                            var measures = BatcomDevice.SendCommand<List<Measure>>("GetMeasuresParameterized", requestCount, requestStart);
                            if (measures != null)
                            {
                                measures.Reverse();
                                foreach (var measure in measures)
                                {
                                    if (measure.Date == lastMeasure.Date)
                                    {
                                        reached = true;
                                        break;
                                    }
                                    newMeasure.Add(measure);
                                }
                            }
                        }
                    }
                    while (!reached && requestStart != 0);
                    // New records get positions that continue directly after the last known
                    // measure's position.
                    requestStart = lastMeasure.Position + 1;

                    // Sorts the collected records by date and keeps one per date, so overlapping
                    // blocks cannot add the same timestamp twice.
                    foreach (var m in newMeasure.OrderBy(m => m.Date).GroupBy(m => m.Date).Select(grp => grp.First()))
                    {
                        m.Position = requestStart;
                        BatcomDevice.KnownMeasures.Add(m);
                        requestStart++;
                    }
                }
            }
            while (hasError_LoadMeasures);

            waitForm.Close();
            waitForm.Dispose();
        }

        /// <summary>
        /// Background counterpart of the forward paging in LoadMeasures; it is skipped entirely for
        /// file-based devices.
        /// </summary>
        public void LoadMeasuresAsync()
        {
            // Only the forward paging runs here; there is no backward search for newer records as
            // in LoadMeasures.
            if (BatcomDevice.GetType() != typeof(BatcomJDevice))
            {
                _IsLoadingMeasures = true;
                MultiTasker.AddJob(job =>
                    {
                        bool changed = false;
                        var eventHandler = new Action<object, EventArgs>((o, e) => changed = true);
                        // A storage change on the device breaks the page loop so MeasureCount is
                        // read again before paging continues.
                        BatcomDevice.MeasuresStorageChanged += eventHandler.Invoke;
                        try
                        {
                            job.State = Translator.Translate("Starte...");
                            do
                            {
                                changed = false; //löschen des Flag
                                job.MaxProgress = BatcomDevice.MeasureCount; //..anz der Messn am BC
                                while (IsConnected && (BatcomDevice.KnownMeasures.Count < job.MaxProgress.Value))
                                {
                                    job.SetProgress(BatcomDevice.KnownMeasures.Count, Translator.Translate("$1 von $2", BatcomDevice.KnownMeasures.Count, job.MaxProgress.Value));
                                    try
                                    {
                                        var measureList = BatcomDevice.SendCommand<List<Measure>>("GetMeasures", BatcomDevice.KnownMeasures.Count);
                                        BatcomDevice.KnownMeasures.AddRange(measureList);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    if (changed)
                                    {
                                        break;
                                    }
                                }
                            }
                            while (changed);
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            BatcomDevice.MeasuresStorageChanged -= eventHandler.Invoke;
                            _IsLoadingMeasures = false;
                            _StateChanged?.Invoke(this, EventArgs.Empty);
                            // The measure list is replaced by a date-sorted copy after
                            // StateChanged has already been raised.
                            BatcomDevice.KnownMeasures = BatcomDevice.KnownMeasures.OrderBy(x => x.Date).ToList();
                        }
                    }, Translator.Translate("Lade BOR Aufzeichnungen"), "general");
            }
        }

        /// <summary>
        /// Stop request flag read by CollectMeasurement before it schedules the next run;
        /// _IsCollectingMeasurement is the running state shown to callers.
        /// </summary>
        private bool _ShouldCollectingMeasurement { get; set; }
        private bool _IsCollectingMeasurement { get; set; }

        public bool IsCollectingMeasurement => _IsCollectingMeasurement;

        /// <summary>
        /// Takes one sample and then reschedules itself on Chronos under the name
        /// CollectMeasurement, until sampling fails or a stop is requested.
        /// </summary>
        public void CollectMeasurement(TaskJob job)
        {
            bool hadError = false;
            try
            {
                LogData();
            }
            catch (Exception ex)
            {
                hadError = true;
                Debug.WriteLine(ex);
            }
            // An exception from LogData ends collection just as a stop request does, and listeners
            // are told the state changed.
            if (hadError || !_ShouldCollectingMeasurement)
            {
                _IsCollectingMeasurement = false;
                _StateChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Each run schedules exactly one successor MeasurementInterval milliseconds later,
                // so at most one pending run exists under this name.
                Chronos.AddJob(() => CollectMeasurement(null), MeasurementInterval, "CollectMeasurement");
            }
        }

        /// <summary>
        /// Does nothing while collection is already running, so repeated starts cannot create a
        /// second chain of jobs.
        /// </summary>
        public void StartCollectingMeasurement()
        {
            if (!_IsCollectingMeasurement)
            {
                _IsCollectingMeasurement = true;
                _ShouldCollectingMeasurement = true;
                _StateChanged?.Invoke(this, EventArgs.Empty);
                // The first sample is scheduled with no delay.
                Chronos.AddJob(() => CollectMeasurement(null), 0, "CollectMeasurement");
            }
        }

        /// <summary>
        /// Clears the running state and removes the pending Chronos job by name; a run that is
        /// already executing sees the cleared flag and does not reschedule.
        /// </summary>
        public void StopCollectingMeasurement()
        {
            if (_IsCollectingMeasurement)
            {
                _ShouldCollectingMeasurement = false;
                // Removing by name only affects a job that is still waiting, which is why the stop
                // flag above is cleared first.
                Chronos.RemoveJob("CollectMeasurement");
                _IsCollectingMeasurement = false;
            }
            Task.Delay(150);
        }
    }

    #endregion 'Battery' table

    #region 'BatteryDataLog' table

    /// <summary>
    /// One sampled set of live battery values; only Id and Timestamp are marked as database
    /// columns.
    /// </summary>
    [DbTable(Name = "BatteryDataLogs")]
    public class BatteryDataLog : PersistentObject
    {
        #region Constructor

        public BatteryDataLog()
        {
        }

        #endregion Constructor

        #region Properties

        #region PrimaryKey

        /// <summary>
        /// Generated primary key of the sample row.
        /// </summary>
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }

        [DbColumn]
        public DateTime Timestamp { get; set; }

        #endregion PrimaryKey

        // For result sets
        public bool IsCurrentSensorAvailable { get; set; }
        /// <summary>
        /// The sensor flags below are copied from the device at sampling time and decide whether
        /// each formatted value is shown or replaced by "---".
        /// </summary>
        public bool IsCurrentSensorEnabled { get; set; }
        public bool IsTemperatureSensorEnabled { get; set; }
        public bool IsElectrolyteSensorEnabled { get; set; }
        public bool IsMiddleVoltageEnabled { get; set; }
        public double Voltage { get; set; }

        public double ElectricCurrent { get; set; }
        public double Temperature { get; set; }

        public bool IsElectrolyteLevelGood { get; set; }
        public int SOC { get; set; }
        public double MiddleVoltage { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// Current is shown only when its sensor is both available and enabled; otherwise the text
        /// is "---".
        /// </summary>
        public string ElectricCurrentFormatted => IsCurrentSensorAvailable && IsCurrentSensorEnabled ? $"{ElectricCurrent}" : "---";
        public string TemperatureFormatted => IsTemperatureSensorEnabled ? $"{Temperature}" : "---";
        /// <summary>
        /// Translates "OK" or "Nicht OK" from the electrolyte reading, or returns "---" when that
        /// sensor is disabled.
        /// </summary>
        public string IsElectrolyteLevelGoodFormatted => IsElectrolyteSensorEnabled ? Core.Config.Translator.Translate(IsElectrolyteLevelGood ? "OK" : "Nicht OK") : "---";
        public string MiddleVoltageFormatted => IsMiddleVoltageEnabled ? $"{MiddleVoltage}" : "---";
        #endregion Properties
    }

    #endregion 'BatteryDataLog' table

    #region 'BatteryEvent' table

    /// <summary>
    /// Persisted battery event row keyed by a generated Id.
    /// </summary>
    [DbTable(Name = "BatteryEvents")]
    public class BatteryEvent : PersistentObject
    {
        #region Properties

        #region PrimaryKey

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }

        /// <summary>
        /// Identifier is stored as a column; the EventLog below is not marked as one.
        /// </summary>
        [DbColumn]
        public string Identifier { get; set; }

        /// <summary>
        /// Carries the event log in memory only, since it has no DbColumn attribute.
        /// </summary>
        public EventLog EventLog { get; set; }

        #endregion PrimaryKey
        #endregion Properties

        #region Constructor

        public BatteryEvent()
        {
        }

        #endregion Constructor
    }

    #endregion 'BatteryEvent' table
}
