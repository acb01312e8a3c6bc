using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BatcomBattery;
using Telveren.TMS.Desktop.Forms.Batcom;
using Telveren.TMS.Desktop.Handler.Batcom;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Modules;
using Valtevel;
using Xunit;
using TmsProgram = Telveren.TMS.Desktop.Program;

namespace TMS.Tests
{
    /// <summary>
    /// The program's Batcom functions behind the licence check, against the battery stand-in (BatcomBatterySocket).
    /// </summary>
    public class BatcomTests
    {
        // key:bytes of every value the protocol reads, so a full read of the battery gets answers.
        const string Keys = "1:4 2:2 3:4 4:2 5:4 6:2 7:4 8:2 9:4 10:2 11:2 12:4 13:4 14:4 15:4 18:4 19:4 20:4 21:3 22:1 23:4 24:4 25:4 28:4 " +
            "37:1 38:1 39:1 40:1 42:1 44:2 48:4 49:4 50:4 55:4 56:1 57:1 58:2 59:1 60:1 61:1 63:4 72:2 73:1 75:1 76:1 77:4 78:1 79:1 80:1 81:1 " +
            "82:1 83:4 84:4 85:1 86:1 94:1 99:4 100:2 101:2 102:4 103:4 104:4 105:4 106:4 107:4 108:4 109:4 110:4 111:4 112:4 113:2 114:2 " +
            "128:2 129:2 130:1 131:4 132:3 133:1 134:1 135:1 45:17 46:13 47:13 53:18 54:13 116:17 117:17";

        /// <summary>
        /// A battery with discharge/charge cycles, one deep discharge, one high temperature and two measures.
        /// </summary>
        internal static BatcomBatterySocket NewBattery()
        {
            var socket = new BatcomBatterySocket();
            foreach (var entry in Keys.Split(' ').Select(k => k.Split(':')))
                if (!socket.Values.ContainsKey(byte.Parse(entry[0])))
                    socket.Values[byte.Parse(entry[0])] = new byte[int.Parse(entry[1])];
            // settings inside the ranges the protocol accepts on writing
            socket.Values[63] = new byte[] { 60, 0, 0, 0 }; socket.Values[72] = new byte[] { 60, 0 };
            socket.Values[73] = new byte[] { 235 }; socket.Values[75] = new byte[] { 220 };
            socket.Values[133] = new byte[] { 10 }; socket.Values[134] = new byte[] { 20 }; socket.Values[82] = new byte[] { 10 };
            socket.Values[53] = System.Text.Encoding.ASCII.GetBytes("V1.03.0").Concat(new byte[11]).ToArray(); // software version
            uint start = (uint)(DateTime.UtcNow.AddDays(-2) - BatcomProtocol.ReferenceDate).TotalSeconds;
            // category, hours after start, SOC
            var events = new[] { (0x02, 0, 100), (0x06, 2, 20), (0x07, 3, 18), (0x03, 4, 15), (0x02, 12, 100), (0x08, 13, 80), (0x09, 14, 70), (0x03, 16, 40), (0x02, 20, 100) };
            foreach (var (category, hours, soc) in events)
                socket.EventLogs.Add(new EventLog { _CategoryId = (byte)category, _Date = start + (uint)hours * 3600, _SOC = (byte)soc, _Voltage = 4800, _StateOfSensors = 0x02 });
            socket.Measures.Add(new Measure { _Voltage_SOC_ElectrolyteLevel = 4850, _Sensors = 0x08 });
            socket.Measures.Add(new Measure { _Voltage_SOC_ElectrolyteLevel = 4790, _Sensors = 0x08 });
            return socket;
        }

        internal static Battery ConnectAndRead(Telveren.TMS.Core.ISocket socket, string identifier)
        {
            var device = new BatcomDevice(socket) { Identifier = identifier, Name = "Stapler " + identifier };
            Battery.ClearCache();
            var battery = Battery.Create(device);
            BatcomModule.Instance.ConnectAndRead(battery, background: true);
            return battery;
        }

        [Fact]
        public void ConnectAndRead_StoresTheBatteryItsLogsAndMeasures_AndTheModuleListsIt()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-01");

                Assert.True(battery.IsConnected);
                Assert.Equal(9, battery.BatcomDevice.KnownEventLogs.Count);
                var dm = TmsProgram.DataManager;
                Assert.Single(dm.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-01"));
                Assert.Equal(4, dm.GetAll<ChargingLog>().Count(l => l.Identifier == "00-0B-57-00-00-01"));
                Assert.Equal(2, dm.GetAll<BatteryMeasure>().Count(m => m.Identifier == "00-0B-57-00-00-01"));

                BatcomModule.Instance.RefreshModule();
                Assert.Contains(battery, BatcomModule.Instance.Batteries);
                Assert.Contains(BatcomModule.Instance.BatteryGridView.Rows.Cast<System.Windows.Forms.DataGridViewRow>(),
                    r => r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Any(c => Equals(c.Value, "00-0B-57-00-00-01")));

                // Read again: the battery stays one row and its logs are replaced, not added.
                BatcomModule.Instance.ConnectAndRead(battery, background: true);
                Assert.Single(dm.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-01"));
                Assert.Equal(2, dm.GetAll<BatteryMeasure>().Count(m => m.Identifier == "00-0B-57-00-00-01"));
            });
        }

        [Fact]
        public void ExportThenImport_TheArchiveComesBackIntoTmsDb_AlsoAsProgramArgument()
        {
            var path = Path.Combine(Path.GetTempPath(), "battery-test." + Constants.ExportExtension);
            File.Delete(path);
            // The archive carries the licence file beside the program; its content is not read here.
            File.WriteAllText(Globals.WorkingDirectory + "\\license", "licence file of this installation");
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-02");
                Assert.True(BatcomModule.Instance.Export(battery, path, false));
                Assert.True(File.Exists(path));

                var dm = TmsProgram.DataManager;
                foreach (var stored in dm.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-02"))
                    dm.Delete(stored);
                BatcomModule.Instance.Devices.Clear();

                var imported = BatcomModule.Instance.Import(path, false);
                Assert.True(imported.IsFileBased);
                Assert.Equal("Stapler 00-0B-57-00-00-02", imported.BatcomDevice.Name);
                Assert.Equal(battery.BatcomDevice.KnownEventLogs.Select(e => e.Date), imported.BatcomDevice.KnownEventLogs.Select(e => e.Date));
                Assert.Single(dm.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-02"));
            });
            // An archive given as argument is imported when the program starts.
            foreach (var stored in TmsProgram.DataManager.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-02"))
                TmsProgram.DataManager.Delete(stored);
            StartTests.StartBehindLicence(new[] { path }, form =>
                Assert.Single(TmsProgram.DataManager.GetAll<Battery>().Where(b => b.Identifier == "00-0B-57-00-00-02")));
        }

        [Fact]
        public void ImportOfAFileThatIsNoArchive_ShowsTheErrorDialog_AndStoresNothing()
        {
            var path = Path.Combine(Path.GetTempPath(), "no-archive." + Constants.ExportExtension);
            File.WriteAllText(path, "not a zip");
            var dialogs = StartTests.StartBehindLicence(new string[0], form =>
            {
                int before = TmsProgram.DataManager.GetAll<Battery>().Count;
                Assert.Null(BatcomModule.Instance.Import(path, false));
                Assert.Equal(before, TmsProgram.DataManager.GetAll<Battery>().Count);
            });
            Assert.Contains(dialogs, d => d.StartsWith("Error:"));
        }

        [Fact]
        public void ArchiveData_KeepsTheLoadingAndTheUnloadingRestPeriod()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                socket.Values[128] = new byte[] { 10, 0 }; // unloading rest period
                socket.Values[129] = new byte[] { 15, 0 }; // loading rest period
                var archive = new Telveren.TMS.Desktop.Model.Batcom.JSON.BatcomJDevice(new Telveren.TMS.Desktop.Model.Batcom.JSON.JsonSocket());
                archive.ReadFromBattery(ConnectAndRead(socket, "00-0B-57-00-00-15"));
                var copy = new Telveren.TMS.Desktop.Model.Batcom.JSON.BatcomJDevice(new Telveren.TMS.Desktop.Model.Batcom.JSON.JsonSocket()) { Json = archive.Json };
                Assert.Equal(15, copy.RestPeriodLoading);
                Assert.Equal(10, copy.RestPeriodUnloading);
            });
        }

        [Fact]
        public void HighTemperatureShare_IsTakenOfTheWholeUptime()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                socket.Values[1] = BitConverter.GetBytes(4u * 3600); // uptime 4 h, of which 1 h too hot
                var table = new HighTemperatureHandler(ConnectAndRead(socket, "00-0B-57-00-00-16")).GetDtTemperature1();
                Assert.Equal(new object[] { "75", "25" }, table.Rows[1].ItemArray);
            });
        }

        // An update file as Battery.CheckUpdateFile accepts it: marker, whole pages, then the image's CRC.
        static string UpdateFile()
        {
            var image = new byte[] { 0xDE, 0xC0, 0xAD, 0xDE }.Concat(Enumerable.Range(0, 508).Select(i => (byte)(i * 5))).ToArray();
            var crc = BatcomBatterySocket.Crc16(image);
            var path = Path.Combine(Path.GetTempPath(), "batcom-update.bin");
            File.WriteAllBytes(path, image.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray());
            return path;
        }

        [Fact]
        public void FirmwareUpdate_ProgressReachesFullImage_ARefusedBlockEndsWithTheUpdateError()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                var battery = ConnectAndRead(socket, "00-0B-57-00-00-03");
                var progress = new List<BootloaderUpdateProgressEventArgs>();
                ((BatcomProtocol)battery.BatcomDevice.Protocol).BootloaderUpdateProgressChanged += (s, e) => progress.Add(e);

                BatcomModule.Instance.Update(battery, UpdateFile());

                var sent = progress.Last(p => p.MaxProgress.HasValue);
                Assert.Equal(sent.MaxProgress, sent.CurrentProgress);
                Assert.NotNull(socket.Image);

                var refusing = NewBattery();
                refusing.RefuseBlock = 1;
                var other = ConnectAndRead(refusing, "00-0B-57-00-00-04");
                var e = Assert.Throws<Exception>(() => BatcomModule.Instance.Update(other, UpdateFile()));
                Assert.Equal("Fehler beim Update", e.Message);
                Assert.Null(refusing.Image);

                var bad = Path.Combine(Path.GetTempPath(), "batcom-update.txt");
                File.WriteAllText(bad, "no firmware");
                Assert.ThrowsAny<Exception>(() => BatcomModule.Instance.Update(other, bad));
            });
        }
            internal static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void Report_ShowsTheHandlersCounts_AndAChangedThresholdTurnsTheLightRed()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-05");
                ReportForm.useDeviceValues = false;
                var report = new ReportForm(battery);
                report.Show();
                report.Refresh();
                Assert.Equal(new DischargeHandler(battery).Logs.Count.ToString(), Field<Control>(report, "dischargeCountLabel").Text);
                Assert.Equal(new HighTemperatureHandler(battery).Logs.Count.ToString(), Field<Control>(report, "highTemperatureCountLabel").Text);
                Assert.Equal("1", Field<Control>(report, "dischargeCountLabel").Text);

                // The Ladezeiten chart shows through the panel over it that takes its clicks.
                var helper = Field<Control>(report, "eventHelper1");
                using (var bitmap = new Bitmap(helper.Width, helper.Height))
                {
                    helper.DrawToBitmap(bitmap, new Rectangle(Point.Empty, helper.Size));
                    Assert.True(Enumerable.Range(0, helper.Width * helper.Height).Select(i => bitmap.GetPixel(i % helper.Width, i / helper.Width)).Distinct().Count() > 2);
                }

                var light = Field<DevComponents.DotNetBar.PanelEx>(report, "dischargePanel").Style.BackColor1;
                Assert.Equal(Color.FromArgb(0, 255, 0), light.Color);
                var rules = TmsProgram.DataManager.GetAll<Telveren.TMS.Desktop.Model.RuleSet>().Where(r => r.Property.Id == 1).OrderBy(r => r.ColorWarnLevel.Id).ToList();
                try
                {
                    rules[0].MaxValue = -2; rules[1].MaxValue = -1;
                    rules.ForEach(r => TmsProgram.DataManager.Save(r));
                    report.SetStateLights();
                    Assert.Equal(Color.FromArgb(255, 0, 0), light.Color);
                }
                finally
                {
                    rules[1].MaxValue = 10; rules[0].MaxValue = 5;
                    rules.ForEach(r => TmsProgram.DataManager.Save(r));
                    report.Close();
                }
            });
        }

        [Fact]
        public void Report_ChargeFactorOfUnloadingAmpereHoursAlone_ShowsADash()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                socket.EventLogs.Where(e => e._CategoryId == 0x02).ToList().ForEach(e => e._AmpereHours = 50);
                var report = new ReportForm(ConnectAndRead(socket, "00-0B-57-00-00-17"));
                report.Show();
                Assert.EndsWith("= -", Field<Control>(report, "avLFLabel").Text);
                report.Close();
            });
        }

        [Fact]
        public void RuleSet_AutoCreatedForAPropertyWithRules_IsSaved()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var dm = TmsProgram.DataManager;
                // property 3 has green up to 10 and yellow up to 20; red up to 30 is added
                var created = dm.GetAll<Telveren.TMS.Desktop.Model.RuleSet>().First().GetOrCreateRuleset("3", "30", "False", "3", "2", true);
                try
                {
                    Assert.Equal(30, created.MaxValue);
                    Assert.Contains(dm.GetAll<Telveren.TMS.Desktop.Model.RuleSet>(), r => r.Id == created.Id && r.Property.Id == 3);
                }
                finally
                {
                    dm.Delete(created);
                }
            });
        }

        [Fact]
        public void EventTable_ListsTheHandlersLogsWithTheirClassification()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-06");
                var handler = new LoadingHandler(battery);
                var table = new EventTableForm("LADEEREIGNISSE") { Handler = handler };
                Assert.Equal(handler.Logs.Count, table.Data.Rows.Count);
                Assert.True(handler.Logs.Count > 0);
                Assert.Contains(table.Data.Rows[0].Cells.Cast<DataGridViewCell>(), c => Equals(c.Value, handler.Logs[0].LoadingState));
                // A grid given (the report's capacity table) is the one printed.
                var grid = new Valtevel.Gui.Controls.PanDataGridView();
                table.Data = grid;
                Assert.Same(table.PrintPanel, grid.Parent);
                table.Close();
            });
        }

        [Fact]
        public void Print_DrawsTheReportPages()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-07");
                var report = new ReportForm(battery);
                report.Show();
                report.Refresh();
                var papyrus = new Papyrus();
                papyrus.AddPage(Field<Panel>(report, "mainShadowPanel"), Papyrus.PrintScaleMode.FitToPage);
                papyrus.AddPage(new EventTableForm("ENTLADEN") { Handler = new DischargeHandler(battery) }.PrintPanel);
                // No printer here: the document's page handler draws each page onto a bitmap.
                var printPage = typeof(Papyrus).GetMethod("PrintDocument_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                int pages = 0;
                System.Drawing.Printing.PrintPageEventArgs page;
                do
                {
                    using (var bitmap = new Bitmap(827, 1169))
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        page = new System.Drawing.Printing.PrintPageEventArgs(graphics, new Rectangle(80, 20, 700, 1100), new Rectangle(0, 0, 827, 1169), new System.Drawing.Printing.PageSettings());
                        printPage.Invoke(papyrus, new object[] { papyrus.PrintDocument, page });
                        pages++;
                        // more colours on the page than its margin and the white paper: the controls were drawn
                        Assert.True(Enumerable.Range(0, 7000).Select(i => bitmap.GetPixel(80 + i % 70 * 10, 20 + i / 70 * 11).ToArgb()).Distinct().Count() > 2);
                    }
                } while (page.HasMorePages && pages < 20);
                Assert.True(pages >= 2);
                report.Close();
            });
        }

        [Fact]
        public void ExcelReport_IsWrittenIntoTheTemplate_WithTheBatterysValues()
        {
            var path = Path.Combine(Path.GetTempPath(), "batterie-test.xls");
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-08");
                File.Copy(Path.Combine(Globals.WorkingDirectory, "Docs", "Batterie-Auswertung.xls"), path, true);
                ReportForm.useDeviceValues = false;
                var doc = new Telveren.TMS.Desktop.Docs.BatteryReportXls(path, battery);
                doc.Generate();
                doc.Save();
                doc.Close();
            });
            using (var stream = File.OpenRead(path))
            {
                var book = new NPOI.HSSF.UserModel.HSSFWorkbook(stream);
                Assert.Equal(8, book.NumberOfSheets);
                var summary = book.GetSheetAt(0);
                Assert.Equal("9", summary.GetRow(17).GetCell(1).ToString());  // B18: events
                Assert.Equal("1", summary.GetRow(26).GetCell(1).ToString());  // B27: deep discharges
                Assert.True(book.GetSheetAt(1).LastRowNum >= 9);
            }
        }

        [Fact]
        public void Measurements_ShowTheBatterysLiveValues()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                socket.SetValue(18, new KeyValueMsg.Measurement { Value = 4850 });
                var battery = ConnectAndRead(socket, "00-0B-57-00-00-09");
                var measurements = new MeasurementsForm(battery);
                measurements.Show();
                var end = DateTime.Now.AddSeconds(20);
                while (!battery.Datalogs.Any() && DateTime.Now < end)
                    Application.DoEvents();
                measurements.RefreshLiveView();
                Assert.Equal(48.5, battery.Datalogs.Last().Voltage);
                Assert.Equal(48.5, Field<DevComponents.Instrumentation.GaugeControl>(measurements, "voltageGaugeControl").CircularScales[0].Pointers[0].Value);
                measurements.Close();
                battery.StopCollectingMeasurement();
            });
        }

        [Fact]
        public void AdvancedSettings_ExportedFileImportsBack_DeleteClearsTheMemory()
        {
            var path = Path.Combine(Path.GetTempPath(), "settings-test.bbd");
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                var battery = ConnectAndRead(socket, "00-0B-57-00-00-10");
                var window = new Telveren.TMS.Desktop.Forms.Batcom.AdvancedSettings(battery);
                window.Show();
                // Each visible section shows its rows whole, below the one before.
                var sections = Field<Panel>(window, "shadowPanel1").Controls.Cast<Control>().Where(c => c.Visible).OrderBy(c => c.Top).ToList();
                Assert.All(sections, c => Assert.True(c.Width >= c.Controls[0].PreferredSize.Width && c.Height >= c.Padding.Top + c.Controls[0].PreferredSize.Height));
                Assert.All(sections.Skip(1), c => Assert.True(c.Top >= sections[sections.IndexOf(c) - 1].Bottom));
                // The threshold boxes show the battery's values; Apply (what saving ends with) writes them back.
                var perCell = Field<Control>(window, "voltagePerCellTextBox");
                Assert.Equal(battery.BatcomDevice.FullChargeRecognitionVoltage.ToString(), perCell.Text);
                perCell.Text = "2.4";
                Field<Valtevel.Gui.Controls.PanCheckBox>(window, "sensorsTemperatureMeasureCheckBox").Checked = false;
                Field<Valtevel.Gui.Controls.PanDataPanel>(window, "panDataPanel").Apply();
                Assert.Equal(2.4, battery.BatcomDevice.FullChargeRecognitionVoltage);
                Assert.False(battery.BatcomDevice._IsTemperatureSensorEnabled);
                var settings = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
                settings.ReadFromBattery(battery);
                Assert.True(settings.WriteToFile(path, false, true));
                int mode = battery.BatcomDevice.LEDDisplayMode;
                battery.BatcomDevice.LEDDisplayMode = mode + 1;

                var read = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
                Assert.True(read.ReadFromFile(path, false, true));
                read.WriteToBattery(battery, 12);
                Assert.Equal(mode, battery.BatcomDevice.LEDDisplayMode);

                var delete = new DeleteForm(battery);
                delete.EventsCheckBox.Checked = true;
                delete.Delete();
                Assert.Empty(socket.EventLogs);
                Assert.Empty(battery.BatcomDevice.KnownEventLogs);
                Assert.Equal(2, socket.Measures.Count);
                window.Close();
            });
        }

        /// <summary>The dongle as the module sees it: finds the battery stand-in at once and, like BlueGigaAdapter, scans on until a battery connects.</summary>
        class ScanningAdapter : Telveren.TMS.Desktop.Hardware.BluetoothAdapter
        {
            public bool Ended;
            public ScanningAdapter() : base("BLED112") { ScanTime = 60000; }
            public override List<Telveren.TMS.Core.IDevice> SearchDevices()
            {
                Mre.Reset();
                EventHandler connected = (s, e) => Mre.Set();
                OnConnection += connected;
                DeviceMap.Clear();
                DeviceMap["00-0B-57-00-00-14"] = new BatcomDevice(NewBattery()) { Identifier = "00-0B-57-00-00-14", Name = "Stapler 14" };
                Mre.WaitOne(ScanTime);
                OnConnection -= connected;
                Ended = true;
                return Devices;
            }
        }

        [Fact]
        public void Search_ListsTheBatteriesFoundWhileItScans_ConnectingOneEndsTheScan()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var module = BatcomModule.Instance;
                var adapter = new ScanningAdapter();
                Telveren.TMS.Core.Config.BluetoothAdapter = adapter;
                try
                {
                    module.RefreshButtons();
                    Func<string, DevComponents.DotNetBar.ButtonItem> button = name => module.ActionBar.Items.Cast<DevComponents.DotNetBar.BaseItem>().OfType<DevComponents.DotNetBar.ButtonItem>().First(b => b.Name == name);
                    Action<string> click = name => button(name).RaiseClick();
                    click("search");
                    // no second scan while this one runs
                    Assert.False(button("search").Enabled);
                    var end = DateTime.Now.AddSeconds(30);
                    DataGridViewRow row;
                    // the row of the battery found (one stored by an earlier run is listed before the scan finds it)
                    while (((row = module.BatteryGridView.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(r.Cells[0].Value, "00-0B-57-00-00-14"))) == null
                        || !module.Devices.ContainsKey("00-0B-57-00-00-14")) && DateTime.Now < end)
                        Application.DoEvents();
                    Assert.False(adapter.Ended);
                    module.BatteryGridView.CurrentCell = row.Cells[0];
                    click("connect");
                    while (!button("search").Enabled && DateTime.Now < end)
                        Application.DoEvents();
                    Assert.True(adapter.Ended);
                    Assert.True(module.SelectedBattery.IsConnected);
                    Assert.Equal(9, module.SelectedBattery.BatcomDevice.KnownEventLogs.Count);
                }
                finally
                {
                    Telveren.TMS.Core.Config.BluetoothAdapter = null;
                }
            });
        }

        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// Fills a file dialog's name box with path and presses its OK button. A dialog opening an existing file is first sent to
        /// its folder: Mono's dialog refuses every name, with a message box, while it shows a folder that is gone (the last folder
        /// it remembers in ~/.mono, or a missing ~/Desktop).
        /// </summary>
        static bool AnswerFileDialog(Form dialog, string path)
        {
            var name = Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return false;
            foreach (var text in File.Exists(path) ? new[] { Path.GetDirectoryName(path), path } : new[] { path })
            {
                name.Text = text;
                ((Button)dialog.AcceptButton).PerformClick();
            }
            return true;
        }

        [Fact]
        public void AdvancedSettings_ImportedFile_IsExportedAgainAsItWas()
        {
            var imported = Path.Combine(Path.GetTempPath(), "settings-import.bbd");
            var exported = Path.Combine(Path.GetTempPath(), "settings-export.bbd");
            File.Delete(exported);
            var written = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = NewBattery();
                socket.Values[83] = BitConverter.GetBytes((uint)(DateTime.UtcNow.AddDays(1) - BatcomProtocol.ReferenceDate).TotalSeconds); // datalog start
                var battery = ConnectAndRead(socket, "00-0B-57-00-00-13");
                written.ReadFromBattery(battery);
                written.LCDShowCurrent = !written.LCDShowCurrent;
                written.FullChargeRecognitionVoltage = 2.45;
                Assert.True(written.WriteToFile(imported, false, true));
                var window = new Telveren.TMS.Desktop.Forms.Batcom.AdvancedSettings(battery);
                window.Show();
                try
                {
                    foreach (var (handler, path) in new[] { ("importButton_Click", imported), ("exportButton_Click", exported) })
                    {
                        StartTests.Answer = dialog => AnswerFileDialog(dialog, path);
                        window.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                    }
                }
                finally
                {
                    StartTests.Answer = null;
                    window.Close();
                }
            });
            var read = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
            Assert.True(read.ReadFromFile(exported, false, true));
            Assert.Equal(written.Json, read.Json);
        }

            /// <summary>
        /// The stand-in as a battery whose link drops when it restarts (the bootloader Reset frame), recording what is written.
        /// </summary>
        class RestartingBattery : Telveren.TMS.Core.ISocket
        {
            public readonly BatcomBatterySocket Battery = NewBattery();
            public readonly List<byte[]> Written = new List<byte[]>();
            public bool IsConnected => Battery.IsConnected;
            public event EventHandler<Telveren.TMS.Core.ReceiveEventArgs> OnReceive { add => Battery.OnReceive += value; remove => Battery.OnReceive -= value; }
            public event EventHandler<EventArgs> OnDisconnect { add => Battery.OnDisconnect += value; remove => Battery.OnDisconnect -= value; }
            public void Connect() => Battery.Connect();
            public void Disconnect() => Battery.Disconnect();
            public void Write(byte[] data)
            {
                Written.Add(data);
                Battery.Write(data);
                if (data.Length > 2 && data[0] == 0x38 && data[2] == 0x71)
                    Battery.Disconnect();
            }
        }

        [Fact]
        public void ServiceReset_RestartsTheBattery_AndReconnects()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var socket = new RestartingBattery();
                var battery = ConnectAndRead(socket, "00-0B-57-00-00-11");
                var service = new ServiceForm(battery);
                service.Show();
                typeof(ServiceForm).GetMethod("resetButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { null, EventArgs.Empty });
                Assert.Contains(socket.Written, w => w[0] == 0x38 && w[2] == 0x71);
                Assert.True(battery.IsConnected);
                service.Close();
            });
        }

        [Fact]
        public void ABatteryStoredInAnEarlierSession_OffersNoReportOrExport()
        {
            StartTests.RunMain();
            var stored = TmsProgram.DataManager.Create<Battery>(true);
            stored.Identifier = "00-0B-57-00-00-13";
            TmsProgram.DataManager.Save(stored);
            try
            {
                StartTests.StartBehindLicence(new string[0], form =>
                {
                    var module = BatcomModule.Instance;
                    module.RefreshModule();
                    module.BatteryGridView.CurrentCell = module.BatteryGridView.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[0].Value, stored.Identifier)).Cells[0];
                    Assert.All(new[] { "report", "export" },
                        name => Assert.False(module.ActionBar.Items.OfType<DevComponents.DotNetBar.ButtonItem>().Single(b => b.Name == name).Enabled));
                });
            }
            finally
            {
                TmsProgram.DataManager.Delete(stored);
            }
        }

            [Fact]
        public void ModuleButtons_OpenTheBatcomFormsWithTheSelectedBattery()
        {
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var battery = ConnectAndRead(NewBattery(), "00-0B-57-00-00-12");
                var module = BatcomModule.Instance;
                var grid = module.BatteryGridView;
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, "00-0B-57-00-00-12")));
                grid.CurrentCell = row.Cells[0];
                Assert.Same(battery, module.SelectedBattery);
                var opened = new List<Form>();
                foreach (var name in new[] { "report", "measurements", "info", "settings" })
                {
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    module.ActionBar.Items.Cast<DevComponents.DotNetBar.BaseItem>().OfType<DevComponents.DotNetBar.ButtonItem>().First(b => b.Name == name).RaiseClick();
                    opened.AddRange(Application.OpenForms.Cast<Form>().Except(before));
                }
                Assert.Equal(new[] { typeof(ReportForm), typeof(MeasurementsForm), typeof(InfoForm), typeof(Telveren.TMS.Desktop.Forms.Batcom.AdvancedSettings) }, opened.Select(f => f.GetType()));
                Assert.All(opened, f => Assert.Same(battery, f.GetType().GetProperty("Battery").GetValue(f)));
                battery.StopCollectingMeasurement();
                opened.ForEach(f => f.Close());
            });
        }
    }
}
