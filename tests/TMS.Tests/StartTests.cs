using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Telveren.TMS.Desktop;
using Telveren.TMS.Desktop.Modules;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Xunit;
using TmsProgram = Telveren.TMS.Desktop.Program;

namespace TMS.Tests
{
    /// <summary>
    /// The program's start as users start it (Main), and behind the licence check (Program.Start, what Main does after it).
    /// </summary>
    public class StartTests
    {
        /// <summary>A test's answer to a modal dialog it expects: true when it answered (then the dialog is not closed).</summary>
        internal static Func<Form, bool> Answer;

        /// <summary>
        /// Runs action on an STA thread while every modal dialog that opens is recorded (title and texts) and, unless Answer
        /// answers it, closed.
        /// </summary>
        internal static List<string> RunClosingDialogs(Action action, int seconds = 60)
        {
            var dialogs = new List<string>();
            Exception failure = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { failure = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var end = DateTime.Now.AddSeconds(seconds);
            while (!thread.Join(200) && DateTime.Now < end)
            {
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch { continue; }
                foreach (var form in forms.Where(f => f.Modal && f.Visible))
                {
                    form.Invoke((Action)(() =>
                    {
                        dialogs.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Where(c => c is Label || c is TextBox).Select(c => c.Text)));
                        if (Answer?.Invoke(form) != true)
                            form.Close();
                    }));
                }
            }
            Assert.True(thread.Join(0), "still running; dialogs: " + string.Join(" | ", dialogs));
            if (failure != null) throw failure;
            return dialogs;
        }

        internal static List<string> RunMain(params string[] args)
        {
            var main = typeof(TmsProgram).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return RunClosingDialogs(() => main.Invoke(null, new object[] { args }));
        }

        private static void SetLanguageKey(string value)
        {
            TmsProgram.Db.ExecuteStatement("DELETE FROM Config WHERE `key` = 'languageKey'");
            if (value != null)
                TmsProgram.Db.ExecuteStatement("INSERT INTO Config (`key`, `value`) VALUES ('languageKey', '" + value + "')");
        }

        [Fact]
        public void Start_WithoutLicence_OpensDatabasesSetsLanguageWarnsAndEnds()
        {
            TmsProgram.Db.ExecuteStatement("DROP TABLE IF EXISTS Scheduler");
            var dialogs = RunMain();
            Assert.NotNull(TmsProgram.DataManager);
            Assert.NotNull(TmsProgram.AdminDataManager);
            Assert.Equal("Scheduler", TmsProgram.Db.GetValueByQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='Scheduler'"));
            Assert.IsType<DbTranslator>(Globals.Translator);
            Assert.Single(dialogs);
            Assert.Contains("Die Lizenz konnte nicht gelesen werden", dialogs[0]);
            Assert.Null(Application.OpenForms.OfType<MainForm>().FirstOrDefault());
        }

        [Fact]
        public void Start_StoredLanguageKey_PicksThatLanguage_BadKeyFallsBackWithWarning()
        {
            try
            {
                SetLanguageKey("1");
                var dialogs = RunMain();
                Assert.Equal(1, ((DbTranslator)Globals.Translator).Language.Id);
                Assert.DoesNotContain(dialogs, d => d.Contains("Language Settings"));

                SetLanguageKey("kein");
                dialogs = RunMain();
                Assert.Equal(2, ((DbTranslator)Globals.Translator).Language.Id);
                Assert.Contains(dialogs, d => d.Contains("Language Settings set to Default"));
            }
            finally
            {
                SetLanguageKey(null);
            }
        }

        /// <summary>
        /// Goes on from where Main goes on behind the licence: the licence's flags set here, then Program.Start.
        /// check runs once Program's Init is done; the window is closed after it.
        /// </summary>
        internal static List<string> StartBehindLicence(string[] args, Action<MainForm> check, bool developer = true)
        {
            RunMain();
            var licence = License.Instance;
            licence.IsLoaded = licence.HasBatcom = licence.HasBelatron = licence.IsTranslator = true;
            licence.IsDeveloper = developer;
            TmsProgram.Args = args;
            Exception failure = null;
            bool checkedAfterInit = false;
            Action afterInit = () =>
            {
                var form = (MainForm)Globals.ValtevelForm;
                try { check(form); checkedAfterInit = true; } catch (Exception e) { failure = e; }
                form.BeginInvoke((Action)form.Close);
            };
            // Added once Program's Created and Init handlers are in place, so it runs after Init.
            Action created = () => Globals.AfterInit += afterInit;
            Globals.Created += created;
            try
            {
                var dialogs = RunClosingDialogs(() => TmsProgram.Start(null));
                if (failure != null) throw failure;
                Assert.True(checkedAfterInit, "Init did not finish; dialogs: " + string.Join(" | ", dialogs));
                return dialogs;
            }
            finally
            {
                Globals.Created -= created;
                Globals.AfterInit -= afterInit;
                Globals.Created -= TmsProgram.Created;
                Globals.AfterInit -= TmsProgram.Init;
                licence.IsLoaded = licence.HasBatcom = licence.HasBelatron = licence.IsTranslator = licence.IsDeveloper = false;
            }
        }

        [Fact]
        public void Start_BehindLicence_MainWindowHoldsTheLicensedModules()
        {
            var user = Globals.User;
            // A fresh tms.db as the build makes it from data/tms.sql: no stored user, so the start creates and saves one.
            var db = typeof(TmsProgram).GetField("db", BindingFlags.NonPublic | BindingFlags.Static);
            var shared = TmsProgram.Db;
            var file = Path.GetTempFileName();
            db.SetValue(null, new SQLiteDb(file));
            TmsProgram.Db.ExecuteStatement(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Telveren.TMS.Desktop/data/tms.sql")));
            TmsProgram.Db.ExecuteStatement("INSERT INTO BatcomBatteries (Identifier) VALUES ('00-0B-57-00-00-10')");
            try
            {
                var dialogs = StartBehindLicence(new string[0], form =>
                {
                    var modules = form.Modules.Values.ToList();
                    Assert.Equal(new[] { typeof(BatcomModule), typeof(BelatronModule), typeof(PacketInspectionModule), typeof(LanguageManagement) },
                        modules.Select(m => m.GetType()));
                    Assert.All(modules, m => Assert.Contains(m.ModuleNode, form.ModuleTree.Nodes.Cast<Node>()));
                    Assert.Same(TmsProgram.AdminDataManager, form.GetModule("Sprachen").DataManager);
                    // Created ran: the user of the window, stored in Users (where "Benutzer wechseln" looks), footer and icon.
                    Assert.NotSame(user, Globals.User);
                    Assert.Equal(Globals.User.Username, TmsProgram.DataManager.Get<Valtevel.Core.Model.User>(Globals.User.Id)?.Username);
                    Assert.True(form.ShowFooter);
                    // Init ran: no start-module preference selects the first module, which lists the stored battery.
                    Assert.Same(modules[0].ModuleNode, form.ModuleTree.SelectedNode);
                    Assert.Contains(BatcomModule.Instance.BatteryGridView.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[0].Value, "00-0B-57-00-00-10"));
                    form.ModuleTree.SelectedNode = modules[1].ModuleNode;
                });
                // No error form (title "Error") at the start nor at the module click.
                Assert.DoesNotContain(dialogs, d => d.StartsWith("Error:"));
            }
            finally
            {
                db.SetValue(null, shared);
                RunMain();
                File.Delete(file);
            }
        }

        /// <summary>
        /// "Benutzer wechseln" answered with a stored user closes the main window and makes it again for that user, with its
        /// modules; closing that window ends the start.
        /// </summary>
        [Fact]
        public void Start_BehindLicence_ChangeUser_MakesTheWindowAgainForTheChosenUser()
        {
            TmsProgram.Db.ExecuteStatement("INSERT INTO Users (username) VALUES ('Prüfer')");
            var windows = new Dictionary<MainForm, string>();
            bool changed = false;
            Answer = dialog =>
            {
                if (!(dialog is Valtevel.Gui.Forms.Input.StringInputForm input))
                    return false;
                input.Value = "Prüfer";
                input.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                StartBehindLicence(new string[0], form =>
                {
                    windows[form] = Globals.User.Username;
                    // Instead of StartBehindLicence's close of the first window the user picks "Benutzer wechseln".
                    form.FormClosing += (s, e) =>
                    {
                        if (changed)
                            return;
                        changed = e.Cancel = true;
                        form.BeginInvoke((Action)(() => typeof(MainForm).GetMethod("changeUserButtonItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty })));
                    };
                });
                Assert.Equal(2, windows.Count);
                Assert.NotEqual("Prüfer", windows.Values.First());
                Assert.Equal("Prüfer", windows.Values.Last());
                Assert.Equal(4, windows.Keys.Last().Modules.Count);
                Assert.All(windows.Keys.Last().Modules.Keys, um => Assert.Equal("Prüfer", um.User.Username));
            }
            finally
            {
                Answer = null;
                TmsProgram.Db.ExecuteStatement("DELETE FROM UserModules WHERE userId IN (SELECT id FROM Users WHERE username = 'Prüfer')");
                TmsProgram.Db.ExecuteStatement("DELETE FROM Users WHERE username = 'Prüfer'");
            }
        }

        [Fact]
        public void Start_BehindLicence_StartModulePreference_AndWithoutDeveloperNoInspector()
        {
            try
            {
                StartBehindLicence(new string[0], form => Globals.User.SetProperty("User", "Behaviour", "StartModule", "BELATRON"));
                var userModules = TmsProgram.Db.GetValueByQuery("SELECT COUNT(*) FROM UserModules");
                StartBehindLicence(new string[0], form =>
                {
                    Assert.DoesNotContain(form.Modules.Values, m => m is PacketInspectionModule);
                    Assert.Same(BelatronModule.Instance.ModuleNode, form.ModuleTree.SelectedNode);
                }, developer: false);
                // The second start found the user's rows of the first.
                Assert.Equal(userModules, TmsProgram.Db.GetValueByQuery("SELECT COUNT(*) FROM UserModules"));
            }
            finally
            {
                TmsProgram.Db.ExecuteStatement("DELETE FROM CfgProperties WHERE ident = 'StartModule'");
            }
        }
    }
}
