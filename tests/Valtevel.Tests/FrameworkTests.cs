using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using Valtevel.Modules;
using Valtevel.Modules.Administration;
using Valtevel.Modules.Data;
using Valtevel.Modules.FileSystem;
using Valtevel.Modules.Windows;
using Xunit;

// Globals holds one framework per process, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valtevel.Tests
{
    /// <summary>A host program's module, created by the framework from Module.Assembly and Module.ModuleForm.</summary>
    public class HostModule : PanModule
    {
        public HostModule(PanTree tree) : base(tree) { }
    }

    public class FrameworkTests
    {
        /// <summary>A SQLite database made from the schema that ships with Valtevel, plus the given rows.</summary>
        private static DataManager Database(string rows, [CallerFilePath] string here = null) {
            var schema = Path.Combine(Path.GetDirectoryName(here), "..", "..", "Valtevel", "schema", "valtevel.sqlite.sql");
            var db = new SQLiteDb(Path.GetTempFileName());
            foreach (var sql in (File.ReadAllText(schema) + rows).Split(';').Where(s => s.Trim().Length > 0))
                db.ExecuteStatement(sql);
            return new DataManager("Pan", db, Globals.Logger);
        }

        /// <summary>
        /// Starts the framework with one module (and any others), as a host program does, and runs check
        /// in the main window once AfterInit fired; the window is closed afterwards.
        /// </summary>
        private static void Start(DataManager dm, Type moduleType, Action<MainForm, PanModule> check, params Type[] others) {
            Exception failure = null;
            bool afterInit = false;
            Action onAfterInit = () => {
                afterInit = true;
                var form = (MainForm)Globals.ValtevelForm;
                try { check(form, form.GetModule(moduleType.Name)); }
                catch (Exception e) { failure = e; }
                form.BeginInvoke((Action)form.Close);
            };
            Globals.AfterInit += onAfterInit;
            Globals.User = null;
            var thread = new Thread(() => {
                try { Program.StartSingleApplication("Test", new Version(1, 0, 0), dm, others.Prepend(moduleType).Select(t => Module.Create(dm, t.Name, t)).ToList()); }
                catch (Exception e) { failure = failure ?? e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            bool closed = thread.Join(TimeSpan.FromSeconds(30));
            Globals.AfterInit -= onAfterInit;
            Assert.True(closed, "The main window did not close (a dialog is waiting?)");
            if (failure != null) throw failure;
            Assert.True(afterInit);
        }

        /// <summary>What a screen shows: the texts of its tree nodes and of its grids' cells.</summary>
        private static List<string> Texts(PanModule module) {
            var texts = new List<string>();
            void AddNodes(NodeCollection nodes) {
                foreach (Node node in nodes) { texts.Add(node.Text); AddNodes(node.Nodes); }
            }
            void AddControls(Control control) {
                if (control is DataGridView grid)
                    foreach (DataGridViewRow row in grid.Rows)
                        foreach (DataGridViewCell cell in row.Cells) texts.Add(Convert.ToString(cell.FormattedValue));
                if (control is AdvTree tree) AddNodes(tree.Nodes);
                foreach (Control child in control.Controls) AddControls(child);
            }
            AddNodes(module.ModuleNode.Nodes);
            AddControls(module.modulePanel);
            return texts;
        }

        [Fact]
        public void StartSingleApplication_RunsTheHostModuleInMainForm() {
            bool created = false;
            Action onCreated = () => created = Globals.ValtevelForm is MainForm && Globals.User != null;
            Globals.Created += onCreated;
            try {
                Start(Database(""), typeof(HostModule), (form, module) => {
                    Assert.IsType<HostModule>(module);
                    Assert.Contains(module.ModuleNode, form.ModuleTree.Nodes.Cast<Node>());
                    Assert.Equal("Test", form.Text);
                });
            } finally {
                Globals.Created -= onCreated;
            }
            Assert.True(created);
        }

        [Fact]
        public void StartSingleApplication_KeepsTheStoredUsersModuleWithoutAddingItTwice() {
            var rows = "INSERT INTO Users (Username) VALUES ('" + Environment.UserName.Replace("'", "''") + "');"
                + "INSERT INTO Modules (Id, Name, Assembly, ModuleForm, IsEnabled) VALUES (1, 'HostModule', 'Valtevel.Tests', 'Valtevel.Tests.HostModule', 1);"
                + "INSERT INTO UserModules (userId, ModuleId, Enabled, Sorting) VALUES (1, 1, 1, 0)";
            Start(Database(rows), typeof(HostModule), (form, module) => {
                Assert.True(Globals.User.IsPersistent);
                Assert.IsType<HostModule>(module);
                Assert.Single(form.ModuleTree.Nodes.Cast<Node>(), n => n is Gui.Controls.Modules.PanModuleNode);
            });
        }

        [Fact]
        public void AdminUpdate_AStepThatThrowsIsSavedAsAFailedUpdate() {
            // SQLite has no CreateTable, so step 1.2.22 throws; the version reached stays 1.2.21.
            var dm = Database("INSERT INTO Libraries (Title, MasterVersion, MajorVersion, MinorVersion, Updated) VALUES ('Pan', 1, 2, 21, 1)");
            Globals.DataManager = dm;
            var lib = new ValtevelLib { Library = dm.Get<Library>("Pan") };
            string shown = null, details = null;
            var answered = GuiTests.Answer<Gui.Forms.ErrorForm>(f => { shown = f.Error; details = f.ErrorInfo; f.Close(); });
            lib.Update();
            GuiTests.Check(answered);
            dm.ClearCache(typeof(Library));
            var saved = dm.Get<Library>("Pan");
            Assert.Equal(new[] { 1, 2, 21 }, new[] { saved.MasterVersion, saved.MajorVersion, saved.MinorVersion });
            Assert.False(saved.Updated);
            Assert.Equal("Update auf 1.2.21 fehlgeschlagen!", shown);
            Assert.Contains(new NotSupportedException().Message, details);
        }

        [Theory]
        [InlineData(typeof(LocksModule), "INSERT INTO ObjectLocks (LockDate, ObjDataManager, ObjType, ObjPk) VALUES (datetime('now'), 'Pan', 'Marker', '1')", "Marker")]
        [InlineData(typeof(LogViewer), "INSERT INTO LogEntries (Category, DateTime, Level, Message) VALUES ('Test', datetime('now', 'localtime'), 3, 'Marker')", "Marker")]
        [InlineData(typeof(DataExportModule), "INSERT INTO DataExports (Name, IsDeleted) VALUES ('Marker', 0)", "Marker")]
        [InlineData(typeof(DynamicPropertiesModule), "INSERT INTO DynTables (Classname, TableName, IsDeleted) VALUES ('Marker', 'Marker', 0)", "Marker")]
        [InlineData(typeof(FileManager), "INSERT INTO FS_Directories (Name) VALUES ('Marker')", "Marker")]
        [InlineData(typeof(DataExchangeModule), "INSERT INTO DEC_DataExchanges (Name, ObjectType) VALUES ('Marker', 'Valtevel.Core.Model.Language')", "Marker")]
        [InlineData(typeof(IndexConfigurationModule), "INSERT INTO searchjobs (Name) VALUES ('Marker')", "Marker")]
        [InlineData(typeof(SearchModule), "", null)]
        [InlineData(typeof(Dashboard), "", null)]
        [InlineData(typeof(ExplorerTools), "", null)]
        public void FrameworkScreen_OpensAndShowsItsRows(Type screen, string rows, string shown) {
            Start(Database(rows), screen, (form, module) => {
                form.SelectModule(screen.Name);
                Assert.Same(module, form.ActiveModule);
                module.RefreshModule();
                if (shown != null) Assert.Contains(Texts(module), text => text != null && text.Contains(shown));
            });
        }

        [Fact]
        public void DataExportModule_ASelectedExportCanBeDeleted() {
            Start(Database("INSERT INTO DataExports (Name, IsDeleted) VALUES ('Marker', 0)"), typeof(DataExportModule), (form, module) => {
                form.SelectModule(nameof(DataExportModule));
                var exports = (DataExportModule)module;
                exports.DataExport = exports.DataManager.GetAll<DataExport>().Single();
                var delete = (DevComponents.DotNetBar.ButtonItem)typeof(DataExportModule).GetField("deleteButtonItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(exports);
                Assert.True(delete.Enabled);
                delete.RaiseClick();
                Assert.True(exports.DataExport.IsDeleted);
            });
        }

        [Fact]
        public void SwitchingScreens_HidesThePreviousScreensRibbonPanels() {
            Start(Database(""), typeof(LogViewer), (form, module) => {
                var panels = module.RibbonTabItems.OfType<DevComponents.DotNetBar.RibbonTabItem>().Select(t => t.Panel).ToList();
                form.SelectModule(nameof(LogViewer));
                Assert.Contains(panels, p => p.Visible);
                form.SelectModule(nameof(SearchModule));
                Assert.DoesNotContain(panels, p => p.Visible);
            }, typeof(SearchModule));
        }
    }
}
