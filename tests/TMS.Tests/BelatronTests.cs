using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelatronCharger;
using Telveren;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Desktop.Forms.Belatron;
using Telveren.TMS.Desktop.Model.Belatron;
using Telveren.TMS.Desktop.Model.Belatron.JSON;
using Telveren.TMS.Desktop.Modules;
using EventLogEntry = Telveren.EventLogEntry;
using Xunit;
using TmsProgram = Telveren.TMS.Desktop.Program;

namespace TMS.Tests
{
    /// <summary>
    /// Belatron chargers behind the licence check: the module of the main window reaches the charger stand-in
    /// (on one end of a pty pair) through Charger, BelatronDevice, BelatronUSBProtocol and the Belatron client.
    /// </summary>
    public class BelatronTests
    {
        /// <summary>Starts the program behind the licence, opens the charger stand-in's port in the module and runs test; the dialogs shown.</summary>
        static List<string> WithCharger(Action<ChargerDevice> preload, Action<BelatronModule, Charger, ChargerDevice> test)
        {
            using (var pty = new Pty())
            using (var device = new ChargerDevice(pty.B))
            {
                device.SetFloat(ChargerDevice.MeasuredValues, 24, 53.25f); // Ausgangsspannung
                device.SetUInt16(ChargerDevice.StatisticValues, 8, 120); // CountStartedCharges
                device.SetUInt16(ChargerDevice.StatisticValues, 10, 100); // CountFinishedCharges
                device.EventLog.Add(new EventLogEntry { Id = "0301", Class = EventLogEntry.Classification.Error, State = true, Timestamp = 1700000000, Description = "Übertemperatur" });
                device.EndOfChargeStats.Add(new EndOfChargeEntry { StartTimestamp = 1700000000, EndTimestamp = 1700007200, ChargeTimeSeconds = 7200, SOC = 95, ChargedAmpereHour = 80 });
                preload(device);
                device.Start();
                return StartTests.StartBehindLicence(new string[0], form =>
                {
                    var module = BelatronModule.Instance;
                    var charger = module.Open(pty.A);
                    try
                    {
                        module.ConnectAndRead(charger);
                        test(module, charger, device);
                    }
                    finally
                    {
                        charger.Disconnect();
                    }
                });
            }
        }

        [Fact]
        public void ConnectAndRead_SyncsReadsTheChargersValuesAndLogsAndStoresThem_DeInitDisconnectsIt()
        {
            WithCharger(d => { }, (module, charger, device) =>
            {
                Assert.True(charger.IsConnected);
                Assert.Equal(53.25, charger.BelatronDevice.OutputVoltage, 2);
                Assert.Equal(20, charger.BelatronDevice.StartedLoadingsCount - charger.BelatronDevice.FinishedLoadingsCount);
                Assert.Equal("Übertemperatur", charger.ErrorLog.Single().Description);
                Assert.Equal("Übertemperatur", ChargerErrorLog.List["0301"]);
                Assert.Equal(TimeSpan.FromHours(2), charger.EndOfChargeEntries.Single().LoadingTime);
                Assert.Contains(TmsProgram.DataManager.GetAll<Charger>(), c => c.Identifier == charger.Identifier);
                Assert.Contains(charger, module.Chargers);
                var belatron = ((BelatronUSBProtocol)charger.BelatronDevice.Protocol).Belatron;
                module.DeInit(); // as when the main window closes
                Assert.False(charger.IsConnected);
                Assert.Equal(Belatron.DeviceStates.STOPPED, belatron.DeviceState); // set once its receive threads have ended
            });
        }

        [Fact]
        public void APersonalityValueWrittenIsReadBackFromTheCharger_OutOfItsLimitsItIsClamped()
        {
            WithCharger(d => { }, (module, charger, device) =>
            {
                charger.BelatronDevice.DisplayBrightness = 55;
                Assert.True(charger.BelatronDevice.SavePersonalities());
                Assert.Equal(55, charger.BelatronDevice.DisplayBrightness);
                Assert.Equal(55, BitConverter.ToInt16(device.Personality[1], 0));
                charger.BelatronDevice.DisplayBrightness = 120; // limits 0..100
                Assert.Equal(100, charger.BelatronDevice.DisplayBrightness);
            });
        }

        [Fact]
        public void ExportThenImport_GivesTheChargersArchive_AlsoAsTheProgramsArgument()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + Telveren.TMS.Desktop.Constants.BelatronExportExtension);
            try
            {
                WithCharger(d => { }, (module, charger, device) =>
                {
                    charger.BelatronDevice.DeviceName = "Halle 3";
                    Assert.True(module.Export(charger, path, false));
                    var imported = module.Import(path, false);
                    Assert.IsType<BelatronJDevice>(imported.BelatronDevice);
                    Assert.Equal("Halle 3", imported.Identifier);
                    Assert.Equal(53.25, imported.BelatronDevice.OutputVoltage, 2);
                    Assert.Equal("0301", imported.EventLogEntries.Single().Id);
                    Assert.Equal(95, imported.EndOfChargeEntries.Single().SOC);
                });
                StartTests.StartBehindLicence(new[] { path }, form =>
                    Assert.Contains(BelatronModule.Instance.Chargers, c => c.BelatronDevice is BelatronJDevice && c.Identifier == "Halle 3"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>A firmware container (16-byte head, body) followed by a metadata block naming the hardware it is for.</summary>
        static byte[] Firmware(short hardwareId, out byte[] container)
        {
            container = new byte[16 + 300];
            for (int i = 16; i < container.Length; i++)
                container[i] = (byte)i;
            BufferUtilities.UInt32ToBuffer(ref container, 8, 300);
            BufferUtilities.UInt32ToBuffer(ref container, 12, Crc32.Compute(container, 16, 300, 0xFFFFFFFF));
            return container.Concat(Metadata.GetMetadata(new List<TLV> { new TLV(1, 2, BitConverter.GetBytes(hardwareId)) })).ToArray();
        }

        [Fact]
        public void FirmwareUpload_AnImageForThisHardwareIsUploadedAndChecked_OneForOtherHardwareOrWithABadChecksumIsRefused_TheUserIsTold()
        {
            string file = Path.GetTempFileName();
            try
            {
                var dialogs = WithCharger(d => { }, (module, charger, device) =>
                {
                    short id = ((BelatronUSBProtocol)charger.BelatronDevice.Protocol).Belatron.GetHardwareConfiguration().Id;
                    File.WriteAllBytes(file, Firmware((short)(id + 1), out byte[] container));
                    Assert.False(module.Update(charger, file));
                    var image = Firmware(id, out container);
                    image[20] ^= 1; // no longer matches the container's checksum
                    File.WriteAllBytes(file, image);
                    Assert.False(module.Update(charger, file));
                    Assert.False(device.Uploaded.ContainsKey(ChargerDevice.FirmwareImage));

                    File.WriteAllBytes(file, Firmware(id, out container));
                    Assert.True(module.Update(charger, file));
                    Assert.Equal(container, device.Uploaded[ChargerDevice.FirmwareImage]);
                });
                Assert.Equal(2, dialogs.Count(d => d.Contains("Die Firmware wurde nicht übertragen: Die Datei passt nicht zu diesem Ladegerät oder ist kein gültiges Firmware-Abbild.")));
                Assert.Single(dialogs, d => d.Contains("Die Firmware wurde übertragen."));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReportAndStatistics_ShowTheChargersCountsAndLogs_ExcelReportHoldsThem()
        {
            string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                WithCharger(d => { }, (module, charger, device) =>
                {
                    using (var report = new ReportForm(charger))
                    {
                        report.Show();
                        Assert.Equal(2, report.Chart0.ChartSeries.Count); // usable and average charged Ah
                        var errorBars = report.Chart6.ChartSeries.Single().SeriesPoints;
                        Assert.Contains(errorBars, p => "Übertemperatur".Equals(p.ValueX));
                    }
                    using (var stats = new StatForm(charger))
                        Assert.Equal(120, stats.StatCounter.LoadingCount);

                    var excel = new ChargerReportXls(xls, charger);
                    excel.Generate();
                    excel.Save();
                    var read = new Valtevel.Tools.Excel.ExcelFile(xls);
                    read.ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)read.Sheets[2];
                    Assert.Equal("0301", Convert.ToString(read.ActiveSheet.Range["B2"].Value2));
                });
            }
            finally
            {
                File.Delete(xls);
            }
        }

        [Fact]
        public void EveryScreenOpensFromTheModuleWithTheSelectedCharger()
        {
            WithCharger(d => { }, (module, charger, device) =>
            {
                module.SelectModule();
                module.RefreshModule();
                module.ChargerGridView.SelectObject(charger);
                Assert.Same(charger, module.SelectedCharger);
                foreach (var name in new[] { "report", "statistics", "measurements", "settings" })
                    module.ActionBar.Items.OfType<DevComponents.DotNetBar.ButtonItem>().Single(b => b.Name == name).RaiseClick();
                var forms = Application.OpenForms.OfType<Form>().ToList();
                try
                {
                    Assert.Same(charger, forms.OfType<ReportForm>().Single().Charger);
                    Assert.Same(charger, forms.OfType<SettingsForm>().Single().Charger);
                    Assert.Single(forms.OfType<MeasurementsForm>());
                }
                finally
                {
                    foreach (var form in forms.Where(f => f is ReportForm || f is SettingsForm || f is MeasurementsForm))
                        form.Close();
                }
            });
        }

        [Fact]
        public void AChargerStoredInAnEarlierSession_OffersNoScreenOfItsValues()
        {
            StartTests.RunMain();
            var stored = TmsProgram.DataManager.Create<Charger>(true);
            stored.Identifier = "Halle 7";
            TmsProgram.DataManager.Save(stored);
            try
            {
                StartTests.StartBehindLicence(new string[0], form =>
                {
                    var module = BelatronModule.Instance;
                    module.RefreshModule();
                    module.ChargerGridView.SelectObject(module.Chargers.Single(c => c.Identifier == "Halle 7"));
                    Assert.All(new[] { "report", "statistics", "settings", "export" },
                        name => Assert.False(module.ActionBar.Items.OfType<DevComponents.DotNetBar.ButtonItem>().Single(b => b.Name == name).Enabled));
                });
            }
            finally
            {
                TmsProgram.DataManager.Delete(stored);
            }
        }

        [Fact]
        public void Measurements_CollectTheChargersLiveValues_TheSocGaugeShowsTheChargersSoc()
        {
            WithCharger(d => d.SetFloat(ChargerDevice.MeasuredValues, 88, 58f), (module, charger, device) =>
            {
                using (var form = new MeasurementsForm(charger))
                {
                    form.Show();
                    BatcomTests.Field<Valtevel.Gui.Controls.PanTabControl>(form, "panTabControl").SelectedTabIndex = 2; // Live Ansicht
                    var soc = (DevComponents.Instrumentation.NumericIndicator)BatcomTests.Field<DevComponents.Instrumentation.GaugeControl>(form, "socGaugeControl").GaugeItems[0];
                    for (int i = 0; i < 100 && (charger.Datalogs.Count == 0 || soc.Value != 58); i++) // the next sample comes after the interval
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.Equal(53.25, charger.Datalogs.First().OutputVoltage, 2);
                    Assert.Equal(58, soc.Value, 2);
                }
            });
        }

        [Fact]
        public void Settings_ShowThePersonality_ExportedSettingsImportedAreWrittenToTheCharger()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + Telveren.TMS.Desktop.Constants.BelatronExportExtension);
            try
            {
                WithCharger(d => { }, (module, charger, device) =>
                {
                    charger.BelatronDevice.DisplayBrightness = 70;
                    using (var form = new SettingsForm(charger))
                    {
                        form.Show();
                        var upDown = BatcomTests.Field<NumericUpDown>(form, "displayBrightnessUpDown");
                        Assert.Equal(70, upDown.Value);
                    }
                    var settings = new Settings();
                    settings.ReadFromCharger(charger);
                    settings.DisplayBrightness = 40;
                    Assert.True(settings.WriteToFile(path, false, false));
                    var imported = new Settings();
                    Assert.True(imported.ReadFromFile(path, false, false));
                    int saves = device.PersonalitySaves;
                    imported.WriteToCharger(charger);
                    Assert.Equal(40, BitConverter.ToInt16(device.Personality[1], 0));
                    Assert.Equal(saves + 1, device.PersonalitySaves);
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AScanStartedAgainRightAfterItWasStopped_PollsInOneLoop_TheOldLoopEnds()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Debug.Listeners.Add(listener);
            var adapter = new Telveren.TMS.Desktop.Hardware.FTDI.USBAdapter();
            try
            {
                // Each poll fails here (Mono has no WMI), writes the error and waits 5 s.
                Task.Run(() => { adapter.StartScan(); adapter.StopScan(); adapter.StartScan(); }).Wait();
                Thread.Sleep(7500);
                adapter.StopScan();
            }
            finally
            {
                Debug.Listeners.Remove(listener);
            }
            // one poll per start, then one more by the new loop alone after 5 s
            Assert.Equal(3, log.ToString().Split('\n').Count(l => l.Contains("not implemented")));
        }

        /// <summary>Two linked pseudo-terminals (socat): what is written to A is read from B and back.</summary>
        sealed class Pty : IDisposable
        {
            readonly string dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            readonly Process socat;
            public string A => Path.Combine(dir, "a");
            public string B => Path.Combine(dir, "b");

            public Pty()
            {
                Directory.CreateDirectory(dir);
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,rawer,link={A} pty,rawer,link={B}") { UseShellExecute = false });
                for (int i = 0; i < 100 && Directory.GetFileSystemEntries(dir).Length < 2; i++)
                    Thread.Sleep(50);
            }

            public void Dispose()
            {
                socat.Kill();
                socat.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
