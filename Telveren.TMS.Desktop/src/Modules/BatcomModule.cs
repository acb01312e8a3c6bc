using DevComponents.DotNetBar;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Forms.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Model.Batcom.JSON;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Modules
{
    /// <summary>
    /// The Batcom module: the batteries known in tms.db, the ones found by a scan and the imported
    /// ones, and the actions on the selected battery (connect and read, report, event table,
    /// measurements, info, advanced settings, service, firmware update, export, import).
    /// </summary>
    public class BatcomModule : PanModule
    {
        public static BatcomModule Instance { get; private set; }

        /// <summary>
        /// Batteries with a device (found, connected or imported) by Identifier.
        /// </summary>
        public Dictionary<string, Battery> Devices { get; } = new Dictionary<string, Battery>();

        public PanDataGridView BatteryGridView { get; private set; }
        public RibbonBar ActionBar { get; private set; }
        private readonly ActionButtons buttons = new ActionButtons();
        private bool searching;

        public BatcomModule() : base()
        {
            Instance = this;
        }

        public BatcomModule(PanTree tree) : base(tree)
        {
            Instance = this;
            InitializeModule();
        }

        private void InitializeModule()
        {
            BatteryGridView = new PanDataGridView { Dock = DockStyle.Fill };
            BatteryGridView.SelectionChanged += (s, e) => RefreshButtons();
            ActionBar = new RibbonBar { Dock = DockStyle.Top, Height = 60 };
            AddButton("search", "Suchen", () => Search());
            AddButton("connect", "Verbinden", () => ConnectAndRead(SelectedBattery));
            AddButton("disconnect", "Trennen", () => SelectedBattery.Disconnect());
            AddButton("report", "Bericht", () => new ReportForm(SelectedBattery).Show());
            AddButton("measurements", "Messwerte", () => new MeasurementsForm(SelectedBattery).Show());
            AddButton("info", "Info", () => new InfoForm(SelectedBattery).Show());
            AddButton("settings", "Erweiterte Einstellungen", () => new Forms.Batcom.AdvancedSettings(SelectedBattery).Show());
            AddButton("service", "Service", () => new ServiceForm(SelectedBattery).ShowDialog());
            AddButton("update", "Firmware-Update", () => Update(SelectedBattery, null));
            AddButton("export", "Exportieren", () => Export(SelectedBattery, null, true));
            AddButton("import", "Importieren", () => Import(null, true));
            modulePanel.Controls.Add(BatteryGridView);
            modulePanel.Controls.Add(ActionBar);
        }

        private void AddButton(string name, string text, Action action)
        {
            buttons.Add(ActionBar, name, text, action, RefreshModule);
        }

        public Battery SelectedBattery => BatteryGridView?.GetSelectedObject() as Battery;

        /// <summary>
        /// The batteries of tms.db, each with its device when one is known this session; a stored
        /// battery without one gets an empty file device under its identifier.
        /// </summary>
        public List<Battery> Batteries
        {
            get
            {
                var list = new List<Battery>();
                foreach (var stored in DataManager.GetAll<Battery>())
                {
                    if (Devices.TryGetValue(stored.Identifier ?? "", out var known))
                    {
                        known.Id = stored.Id;
                        known.IsPersistent = true;
                        list.Add(known);
                    }
                    else
                    {
                        stored.BatcomDevice = new BatcomJDevice(new JsonSocket()) { Identifier = stored.Identifier, Name = stored.Identifier };
                        list.Add(stored);
                    }
                }
                list.AddRange(Devices.Values.Where(b => !list.Contains(b)));
                return list;
            }
        }

        public override DataManager DataManager => base.DataManager ?? Program.DataManager;

        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        public override void RefreshModule()
        {
            base.RefreshModule();
            if (BatteryGridView == null)
                return;
            var selected = SelectedBattery;
            BatteryGridView.SetData<Battery>(DataManager, Batteries, b => new Dictionary<object, PanColumnInfo>()
            {
                { b.Identifier, new PanTextBoxColumnInfo("Kennung") },
                { b.BatcomDevice.Name, new PanTextBoxColumnInfo("Name") },
                { b.BatcomDevice.ConnectionState, new PanTextBoxColumnInfo("Status") },
                { b.BatcomDevice.KnownEventLogs.Count, new PanTextBoxColumnInfo("Ereignisse") },
            });
            // The battery selected before stays selected.
            var row = BatteryGridView.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => selected != null && Equals(r.Cells[0].Value, selected.Identifier));
            if (row != null)
                BatteryGridView.CurrentCell = row.Cells[0];
            RefreshButtons();
        }

        public void RefreshButtons()
        {
            if (ActionBar == null)
                return;
            var battery = SelectedBattery;
            bool connected = battery != null && !battery.IsFileBased && battery.IsConnected;
            // A stored battery with no device this session (not in Devices) holds only its identifier: nothing to show.
            foreach (var name in new[] { "report", "export" })
                buttons[name].Enabled = battery != null && Devices.ContainsValue(battery);
            foreach (var name in new[] { "measurements", "info", "settings", "service", "update", "disconnect" })
                buttons[name].Enabled = connected;
            buttons["connect"].Enabled = battery != null && !battery.IsFileBased && !battery.IsConnected;
            buttons["search"].Enabled = Config.BluetoothAdapter != null && !searching;
        }

        /// <summary>
        /// Scans with the selected adapter in the background; every battery found is listed as it comes,
        /// and connecting one ends the scan.
        /// </summary>
        public void Search()
        {
            var adapter = Config.BluetoothAdapter;
            if (adapter.DeviceMap == null)
            {
                adapter.DeviceMap = new NotifyDictionary<string, IDevice>();
                adapter.DeviceMap.PropertyChanged += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)(() => ListFound(adapter))); };
            }
            searching = true;
            Task.Run(() => Config.SearchDevices()).ContinueWith(t => BeginInvoke((Action)(() =>
            {
                searching = false;
                if (t.IsFaulted)
                    ErrorForm.ShowError(t.Exception.InnerException);
                ListFound(adapter);
            })));
        }

        private void ListFound(IAdapter adapter)
        {
            foreach (var device in adapter.Devices.OfType<BatcomDevice>())
                Devices[device.Identifier] = Battery.Create(device);
            RefreshModule();
        }

        /// <summary>
        /// Connects (handshake, clock), reads events and measures and stores the battery.
        /// </summary>
        public void ConnectAndRead(Battery battery, bool background = false)
        {
            if (!battery.IsConnected)
                battery.Connect();
            battery.LoadEvents(background);
            battery.LoadMeasures();
            Store(battery);
            RefreshModule();
        }

        /// <summary>
        /// Stores the battery (one row per identifier) and replaces its charging logs and measures.
        /// </summary>
        public void Store(Battery battery)
        {
            Devices[battery.Identifier] = battery;
            var stored = DataManager.GetAll<Battery>().FirstOrDefault(b => b.Identifier == battery.Identifier);
            if (stored != null)
            {
                battery.Id = stored.Id;
                battery.IsPersistent = true;
            }
            DataManager.Save(battery);
            foreach (var log in DataManager.GetAll<ChargingLog>().Where(l => l.Identifier == battery.Identifier))
                DataManager.Delete(log);
            foreach (var measure in DataManager.GetAll<BatteryMeasure>().Where(m => m.Identifier == battery.Identifier))
                DataManager.Delete(measure);
            var events = battery.BatcomDevice.KnownEventLogs ?? new List<EventLog>();
            foreach (var log in LogTools.GetChargingLog(events.Where(l => (l.IsUnloading || l.IsLoading || l.IsRestart) && l.IsStartEvent).ToList()))
            {
                log.Identifier = battery.Identifier;
                DataManager.Save(log);
            }
            foreach (var m in battery.BatcomDevice.KnownMeasures ?? new List<Measure>())
            {
                var measure = DataManager.Create<BatteryMeasure>(true);
                measure.Identifier = battery.Identifier;
                measure.Measure = m;
                DataManager.Save(measure);
            }
        }

        /// <summary>
        /// Reads an archive (asks for it when askUser or no path) and stores its battery.
        /// </summary>
        public Battery Import(string path, bool askUser)
        {
            var device = new BatcomJDevice(new JsonSocket());
            if (!device.ReadFromFile(path, askUser))
                return null;
            var battery = Battery.Create(device);
            Store(battery);
            RefreshModule();
            return battery;
        }

        public bool Export(Battery battery, string path, bool askUser)
        {
            var device = new BatcomJDevice(new JsonSocket());
            device.ReadFromBattery(battery);
            return device.WriteToFile(path, askUser);
        }

        /// <summary>
        /// Flashes an update file (asks for it without a path) after checking its header.
        /// </summary>
        public void Update(Battery battery, string file)
        {
            if (file == null)
            {
                using (var dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    file = dialog.FileName;
                }
            }
            if (!Battery.CheckUpdateFile(file))
                throw new Exception(Globals.Translator.Translate("Die ausgewählte Datei ist ungültig."));
            battery.Update(file);
        }
    }
}
