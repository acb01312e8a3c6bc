using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Desktop.Forms.Belatron;
using Telveren.TMS.Desktop.Hardware.FTDI;
using Telveren.TMS.Desktop.Model.Batcom.JSON;
using Telveren.TMS.Desktop.Model.Belatron;
using Telveren.TMS.Desktop.Model.Belatron.JSON;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Modules
{
    /// <summary>
    /// The Belatron module: the chargers known in tms.db, the ones found on USB (or opened on a known
    /// port) and the imported ones, and the actions on the selected charger (connect and read, report,
    /// statistics, measurements, settings, firmware upload, export, import).
    /// </summary>
    public class BelatronModule : PanModule
    {
        public static BelatronModule Instance { get; private set; }

        /// <summary>
        /// Chargers with a device (found, connected or imported) by Identifier.
        /// </summary>
        public Dictionary<string, Charger> Devices { get; } = new Dictionary<string, Charger>();

        internal USBAdapter Adapter { get; } = new USBAdapter();

        /// <summary>How long Connect waits for the charger to sync, in ms.</summary>
        public int SyncTimeout { get; set; } = 10000;

        public PanDataGridView ChargerGridView { get; private set; }
        public RibbonBar ActionBar { get; private set; }
        private readonly ActionButtons buttons = new ActionButtons();

        private string filter = "Belatron-Dateien (*." + Constants.BelatronExportExtension + ")|*." + Constants.BelatronExportExtension + "|Alle Dateien(*.*)|*.*";

        public BelatronModule() : base()
        {
            Instance = this;
        }

        public BelatronModule(PanTree tree) : base(tree)
        {
            Instance = this;
            ChargerGridView = new PanDataGridView { Dock = DockStyle.Fill };
            ChargerGridView.SelectionChanged += (s, e) => RefreshButtons();
            ActionBar = new RibbonBar { Dock = DockStyle.Top, Height = 60 };
            AddButton("search", "Suchen", () => Search());
            AddButton("connect", "Verbinden", () => ConnectAndRead(SelectedCharger));
            AddButton("disconnect", "Trennen", () => SelectedCharger.Disconnect());
            AddButton("report", "Bericht", () => new ReportForm(SelectedCharger).Show());
            AddButton("statistics", "Statistik", () => new StatForm(SelectedCharger).ShowDialog());
            AddButton("measurements", "Messwerte", () => new MeasurementsForm(SelectedCharger).Show());
            AddButton("settings", "Einstellungen", () => new SettingsForm(SelectedCharger).Show());
            AddButton("update", "Firmware-Update", () => Update(SelectedCharger, null));
            AddButton("export", "Exportieren", () => Export(SelectedCharger, null, true));
            AddButton("import", "Importieren", () => Import(null, true));
            modulePanel.Controls.Add(ChargerGridView);
            modulePanel.Controls.Add(ActionBar);
            Adapter.DeviceMap.PropertyChanged += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)RefreshModule); };
        }

        private void AddButton(string name, string text, Action action)
        {
            buttons.Add(ActionBar, name, text, action, RefreshModule);
        }

        public Charger SelectedCharger => ChargerGridView?.GetSelectedObject() as Charger;

        public override DataManager DataManager => base.DataManager ?? Program.DataManager;

        /// <summary>
        /// The chargers of tms.db, each with its device when one is known this session (found by the
        /// adapter or listed in Devices); a stored charger without one gets an empty file device.
        /// </summary>
        public List<Charger> Chargers
        {
            get
            {
                foreach (BelatronDevice device in Adapter.Devices.OfType<BelatronDevice>())
                    if (!Devices.ContainsKey(device.Identifier))
                        Devices[device.Identifier] = Charger.Create(device);
                var list = new List<Charger>();
                foreach (var stored in DataManager.GetAll<Charger>())
                {
                    if (Devices.TryGetValue(stored.Identifier ?? "", out var known))
                    {
                        known.Id = stored.Id;
                        known.IsPersistent = true;
                        list.Add(known);
                    }
                    else
                    {
                        stored.BelatronDevice = new BelatronJDevice(new JsonSocket()) { Identifier = stored.Identifier, Name = stored.Identifier };
                        list.Add(stored);
                    }
                }
                list.AddRange(Devices.Values.Where(c => !list.Contains(c)));
                return list;
            }
        }

        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        /// <summary>
        /// When the main window closes: disconnects the connected chargers as "Trennen" does, so their clients' threads end.
        /// </summary>
        public override void DeInit()
        {
            base.DeInit();
            foreach (var charger in Devices.Values.Where(c => c.IsConnected))
                charger.Disconnect();
        }

        public override void RefreshModule()
        {
            base.RefreshModule();
            if (ChargerGridView == null)
                return;
            var selected = SelectedCharger;
            ChargerGridView.SetData<Charger>(DataManager, Chargers, c => new Dictionary<object, PanColumnInfo>()
            {
                { c.Identifier, new PanTextBoxColumnInfo("Kennung") },
                { c.BelatronDevice.Name, new PanTextBoxColumnInfo("Name") },
                { c.BelatronDevice.HardwareInterface, new PanTextBoxColumnInfo("Anschluss") },
                { c.IsConnected, new PanTextBoxColumnInfo("Verbunden") },
            });
            if (selected != null)
                ChargerGridView.SelectObject(selected);
            RefreshButtons();
        }

        public void RefreshButtons()
        {
            if (ActionBar == null)
                return;
            var charger = SelectedCharger;
            bool live = charger != null && !(charger.BelatronDevice is BelatronJDevice);
            bool connected = live && charger.IsConnected;
            // A stored charger with no device this session (not in Devices) holds only its identifier: nothing to show.
            foreach (var name in new[] { "report", "statistics", "export", "settings" })
                buttons[name].Enabled = charger != null && (connected || !live && Devices.ContainsValue(charger));
            foreach (var name in new[] { "measurements", "update", "disconnect" })
                buttons[name].Enabled = connected;
            buttons["connect"].Enabled = live && !charger.IsConnected;
        }

        /// <summary>
        /// Starts looking for chargers on USB; the chargers found are listed as they come.
        /// </summary>
        public void Search()
        {
            Adapter.StartScan();
        }

        /// <summary>
        /// A charger on a known serial port, reached as the adapter reaches the ones it finds.
        /// </summary>
        public Charger Open(string portName)
        {
            var device = new BelatronDevice(new USBSocket(portName)) { Name = "Battery charger NG", HardwareInterface = portName, IsInRange = true };
            var charger = Charger.Create(device);
            Devices[charger.Identifier] = charger;
            return charger;
        }

        /// <summary>
        /// Connects, waits until the charger is synced, reads its values and logs and stores it.
        /// </summary>
        public void ConnectAndRead(Charger charger)
        {
            if (!charger.IsConnected)
                charger.Connect();
            for (int waited = 0; !charger.IsConnected && waited < SyncTimeout; waited += 100)
                Thread.Sleep(100);
            if (!charger.IsConnected)
                throw new Exception(Globals.Translator.Translate("Das Ladegerät antwortet nicht."));
            charger.EventLogEntries = null;
            charger.EndOfChargeEntries = null;
            var archive = new BelatronJDevice(new JsonSocket());
            archive.ReadFromCharger(charger);
            Store(charger);
            RefreshModule();
        }

        /// <summary>
        /// Stores the charger (one row per identifier) and replaces its end-of-charge records.
        /// </summary>
        public void Store(Charger charger)
        {
            Devices[charger.Identifier] = charger;
            var stored = DataManager.GetAll<Charger>().FirstOrDefault(c => c.Identifier == charger.Identifier);
            if (stored != null)
            {
                charger.Id = stored.Id;
                charger.IsPersistent = true;
            }
            DataManager.Save(charger);
            foreach (var old in DataManager.GetAll<ChargerEvent>().Where(e => e.Identifier == charger.Identifier))
                DataManager.Delete(old);
            foreach (var log in charger.EndOfChargeEntries)
            {
                var chargerEvent = DataManager.Create<ChargerEvent>(true);
                chargerEvent.Identifier = charger.Identifier;
                chargerEvent.EventLog = log;
                DataManager.Save(chargerEvent);
            }
        }

        /// <summary>
        /// Reads a charger archive (asks for it when askUser or no path) and stores its charger.
        /// </summary>
        public Charger Import(string path, bool askUser)
        {
            path = AskPath(path, askUser, false);
            if (path == null)
                return null;
            var device = new BelatronJDevice(new JsonSocket());
            using (var zip = new ZipFile(path))
            {
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                var entry = zip.GetEntry("data") ?? throw new Exception(Globals.Translator.Translate("Die ausgewählte Datei ist ungültig."));
                using (var reader = new StreamReader(zip.GetInputStream(entry)))
                    Newtonsoft.Json.JsonConvert.PopulateObject(reader.ReadToEnd(), device);
            }
            var charger = Charger.Create(device);
            Store(charger);
            RefreshModule();
            return charger;
        }

        /// <summary>
        /// Writes the charger's archive (its values, settings and logs as read from it).
        /// </summary>
        public bool Export(Charger charger, string path, bool askUser)
        {
            path = AskPath(path ?? charger.Identifier + "." + Constants.BelatronExportExtension, askUser, true);
            if (path == null)
                return false;
            var device = new BelatronJDevice(new JsonSocket());
            device.ReadFromCharger(charger);
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(device, Newtonsoft.Json.Formatting.Indented);
            using (var zip = ZipFile.Create(path))
            {
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                zip.BeginUpdate();
                zip.Add(new StringDataSource(json), "data");
                zip.CommitUpdate();
            }
            return true;
        }

        /// <summary>
        /// Uploads a firmware image (asks for it without a file) and tells the user the outcome. The charger's
        /// client refuses an image whose metadata names other hardware or whose checksum is wrong; true when the
        /// upload ran and the charger's CRC matched.
        /// </summary>
        public bool Update(Charger charger, string file)
        {
            if (file == null)
            {
                using (var dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                    file = dialog.FileName;
                }
            }
            var belatron = ((BelatronUSBProtocol)charger.BelatronDevice.Protocol).Belatron;
            bool uploaded = false;
            try
            {
                charger.Update(file);
                // Refused for other hardware, no transfer started: the client stays in SYNC. A firmware image the
                // charger took (CRC matched) ends in UPGRADE: the charger starts it.
                uploaded = belatron.DeviceState != global::Telveren.Belatron.DeviceStates.SYNC
                    && (belatron.GetUploadResult() || belatron.DeviceState == global::Telveren.Belatron.DeviceStates.UPGRADE);
            }
            catch (InvalidOperationException)
            {
                // the client refuses a file that is no firmware container or whose checksum is wrong
            }
            if (uploaded)
                MessageForm.Show(Globals.Translator.Translate("Die Firmware wurde übertragen."));
            else
                WarnForm.Show(Globals.Translator.Translate("Die Firmware wurde nicht übertragen: Die Datei passt nicht zu diesem Ladegerät oder ist kein gültiges Firmware-Abbild."));
            return uploaded;
        }

        private string AskPath(string path, bool askUser, bool save)
        {
            if (path != null && !askUser)
                return path;
            using (FileDialog dialog = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.FileName = path != null ? Path.GetFileName(path) : "";
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private class StringDataSource : IStaticDataSource
        {
            private readonly string text;
            public StringDataSource(string text) { this.text = text; }
            public Stream GetSource() => new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text));
        }
    }
}
