using System.Linq;
using System.Windows.Forms;
using BatcomBattery;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Core.Message;
using Telveren.TMS.Desktop.Modules;
using Valtevel;
using Valtevel.Core.Language;
using Valtevel.Core.Model;
using Xunit;
using TmsProgram = Telveren.TMS.Desktop.Program;

namespace TMS.Tests
{
    /// <summary>
    /// The packet inspector (developer) and the language management (translator) as the main window opens them.
    /// </summary>
    public class ModuleTests
    {
        [Fact]
        public void PacketInspector_ShowsThePacketsExchangedWithTheBattery()
        {
            lock (MessageLog.Sync) MessageLog.Logs.Clear();
            var battery = new BatcomBatterySocket();
            battery.SetValue(1, new KeyValueMsg.UINT32ValueLE(3600));
            var device = new BatcomDevice(battery);
            device.Connect();
            device.SendCommand("GetUptime");
            StartTests.StartBehindLicence(new string[0], form =>
            {
                var module = form.Modules.Values.OfType<PacketInspectionModule>().Single();
                // Selecting the module lists the packets; the first row is selected and its parts show.
                form.ModuleTree.SelectedNode = module.ModuleNode;
                Assert.NotEmpty(module.PartTree.Nodes);
                var names = module.PacketGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToList();
                Assert.NotEmpty(names);
                Assert.Contains(names, n => n.StartsWith("GetUptime"));
                module.PacketGrid.CurrentCell = module.PacketGrid.Rows[names.FindIndex(n => n.StartsWith("GetUptime"))].Cells[0];
                Assert.StartsWith("Request", module.PartTree.Nodes[0].Text);
            });
        }

        [Fact]
        public void LanguageManagement_EditedTranslation_IsSavedAndReturnedByDbTranslator()
        {
            TmsProgram.LanguageDb.ExecuteStatement("INSERT OR REPLACE INTO Translations (languageId, category, shortname, value, isNew, isDeleted) VALUES (1, 'default', 'Testtext', 'Testtext', 1, 0)");
            try
            {
                StartTests.StartBehindLicence(new string[0], form =>
                {
                    var module = form.Modules.Values.OfType<LanguageManagement>().Single();
                    form.ModuleTree.SelectedNode = module.ModuleNode;
                    module.LanguageBox.SelectedItem = module.LanguageBox.Items.Cast<Language>().Single(l => l.Id == 1);
                    var row = module.TranslationGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Testtext");
                    module.TranslationGrid.CurrentCell = row.Cells[2];
                    module.TranslationGrid.BeginEdit(false);
                    module.TranslationGrid.EditingControl.Text = "Test text";
                    module.TranslationGrid.EndEdit();
                });
                Assert.Equal("Test text", TmsProgram.LanguageDb.GetValueByQuery("SELECT value FROM Translations WHERE languageId = 1 AND shortname = 'Testtext'"));
                Assert.Equal("Test text", new DbTranslator(TmsProgram.AdminDataManager.Get<Language>(1)).Translate("Testtext"));
            }
            finally
            {
                TmsProgram.LanguageDb.ExecuteStatement("DELETE FROM Translations WHERE shortname = 'Testtext'");
            }
        }
    }
}
