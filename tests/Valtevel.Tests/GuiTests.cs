using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Core.Logging;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Input;
using Valtevel.Gui.Forms.Internal;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Valtevel.Tests
{
    [DbTable(Name = "GuiItems", Cachable = true)]
    public class GuiItem : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public int Amount { get; set; }
    }

    public class GuiTests
    {
        static GuiTests()
        {
            Globals.Translator = Globals.Translator ?? new DictionaryTranslator("EN");
            Globals.Logger = Globals.Logger ?? new MemLogger("test", 0);
        }

        /// <summary>
        /// The framework's SQLite schema plus a GuiItems table with alpha (3) and beta (7), a user,
        /// both set as Globals.
        /// </summary>
        private static DataManager Database()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Valtevel", "schema", "valtevel.sqlite.sql"))) dir = Path.GetDirectoryName(dir);
            var db = new SQLiteDb(Path.GetTempFileName());
            var sql = File.ReadAllText(Path.Combine(dir, "Valtevel", "schema", "valtevel.sqlite.sql"))
                + ";CREATE TABLE GuiItems (id INTEGER PRIMARY KEY AUTOINCREMENT, name VARCHAR(50), amount INT)";
            foreach (var statement in sql.Split(';').Where(s => s.Trim().Length > 0))
                db.ExecuteStatement(statement);
            var dm = new DataManager("Pan", db, Globals.Logger);
            Globals.DataManager = dm;
            foreach (var (name, amount) in new[] { ("alpha", 3), ("beta", 7) })
            {
                var item = dm.Create<GuiItem>();
                item.Name = name;
                item.Amount = amount;
                item.Save();
            }
            var user = dm.Create<User>();
            user.Username = "gui";
            user.Save();
            Globals.User = user;
            return dm;
        }

        /// <summary>A grid of all GuiItems (Name, Amount editable) on a shown form.</summary>
        private static PanDataGridView Grid(DataManager dm, Form host)
        {
            var grid = new PanDataGridView { Name = "itemsGrid", ModuleName = "GuiTest", Dock = DockStyle.Fill };
            host.Controls.Add(grid);
            host.Show();
            grid.SetData(dm, dm.GetAll<GuiItem>(), i => new Dictionary<object, PanColumnInfo>
            {
                { i.Name, new PanTextBoxColumnInfo("Name", true) },
                { i.Amount, new PanTextBoxColumnInfo("Amount", true) },
            });
            return grid;
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Once a visible form of type TForm (matching when) is open, answer acts on it as a user
        /// would. Should answer fail, the form is closed so the test does not hang; Check stops
        /// waiting and throws the failure.
        /// </summary>
        internal static Answered Answer<TForm>(Action<TForm> answer, Func<TForm, bool> when = null) where TForm : Form
        {
            var answered = new Answered();
            answered.Timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && (when == null || when(f)));
                if (form == null) return;
                answered.Timer.Stop();
                answered.Count++;
                try { answer(form); }
                catch (Exception ex) { answered.Failure = ex; form.Close(); }
            };
            answered.Timer.Start();
            return answered;
        }

        internal class Answered
        {
            public Timer Timer = new Timer { Interval = 100 };
            public Exception Failure;
            public int Count;
        }

        internal static void Check(Answered answered)
        {
            answered.Timer.Dispose();
            if (answered.Failure != null) throw answered.Failure;
        }

        private static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        [Fact]
        public void Grid_ShowsEntitiesEditsSavesAndFilters()
        {
            var dm = Database();
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                Assert.Equal(new object[] { "alpha", "beta" }, grid.DataRows.Select(r => r.Cells["Name"].Value));

                grid.DataRows.Single(r => "beta".Equals(r.Cells["Name"].Value)).Cells["Amount"].Value = "12";
                grid.Save();
                dm.ClearCache(typeof(GuiItem));
                Assert.Equal(12, dm.GetWhere<GuiItem>("name = 'beta'").Single().Amount);

                grid.ShowFilter = true;
                grid.Rows[0].Cells["Name"].Value = "al";
                Assert.True(grid.Filter());
                Assert.Equal(new object[] { "alpha" }, grid.VisibleRows.Select(r => r.Cells["Name"].Value));
            }
        }

        [Fact]
        public void Grid_FilterWithPercentMatchesAnyRunOfCharacters()
        {
            var dm = Database();
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                grid.ShowFilter = true;
                grid.Rows[0].Cells["Name"].Value = "%ta";
                grid.Filter();
                Assert.Equal(new object[] { "beta" }, grid.VisibleRows.Select(r => r.Cells["Name"].Value));
            }
        }

        [Fact]
        public void Grid_CellEditAutosaveWritesAtOnceAndTypesTheValue()
        {
            var dm = Database();
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                grid.Autosave = PanDataGridView.AutosaveMode.CellEdit;
                var alpha = grid.DataRows.First();
                alpha.Cells["Amount"].Value = "5";
                alpha.Cells["Name"].Value = "gamma";
                dm.ClearCache(typeof(GuiItem));
                var stored = dm.Get<GuiItem>(((GuiItem)alpha.PersistentObject).Id);
                Assert.Equal(("gamma", 5), (stored.Name, stored.Amount));
            }
        }

        [Fact]
        public void InputDialogs_ReturnWhatWasEntered()
        {
            var answered = Answer<StringInputForm>(f => { Field<TextBox>(f, "inputTextBoxX").Text = "Hallo"; Click(f, "okButtonX"); });
            Assert.Equal("Hallo", StringInputForm.GetValue("Name?", "vorher"));
            Check(answered);

            answered = Answer<TextInputForm>(f => { Field<TextBox>(f, "panTextBox").Text = "eins\r\nzwei"; Click(f, "okButtonX"); });
            Assert.Equal("eins\r\nzwei", TextInputForm.GetValue("Notiz"));
            Check(answered);

            answered = Answer<TimeSpanInputForm>(f => { Field<TextBox>(f, "inputTextBoxX").Text = "01:30"; Click(f, "okButtonX"); });
            Assert.Equal(TimeSpan.FromMinutes(90), TimeSpanInputForm.GetValue("Dauer", null, @"hh\:mm"));
            Check(answered);

            answered = Answer<DateIntervalInputForm>(f =>
            {
                Field<DateTimePicker>(f, "startDateTimeInput").Value = new DateTime(2024, 1, 2);
                Field<DateTimePicker>(f, "endDateTimeInput").Value = new DateTime(2024, 1, 9);
                Click(f, "okButtonX");
            });
            var interval = DateIntervalInputForm.GetValue("Zeitraum");
            Check(answered);
            Assert.Equal((new DateTime(2024, 1, 2), new DateTime(2024, 1, 9)), (interval.Start.Date, interval.End.Date));

            answered = Answer<DatePickerForm>(f => { Field<PanMonthCalendar>(f, "calendarControl").SelectedDate = new DateTime(2024, 3, 5); Click(f, "okButtonX"); });
            Assert.Equal(new DateTime(2024, 3, 5), DatePickerForm.GetDate("Datum"));
            Check(answered);
        }

        [Fact]
        public void StringInput_CancelGivesNullOnlyWhenAskedForElseEmpty()
        {
            var answered = Answer<StringInputForm>(f => Click(f, "cancelButtonX"));
            Assert.Null(StringInputForm.GetValue("Name?", "vorher", nullOnCancel: true));
            Check(answered);

            answered = Answer<StringInputForm>(f => Click(f, "cancelButtonX"));
            Assert.Equal("", StringInputForm.GetValue("Name?", "vorher"));
            Check(answered);
        }

        [Fact]
        public void ErrorForm_ShowsTheErrorAndHidesItWhenChosen()
        {
            string shown = null;
            var answered = Answer<ErrorForm>(f =>
            {
                shown = f.Error;
                Field<CheckBox>(f, "hideThisErrorCheckBoxX").Checked = true;
                Click(f, "okButtonX");
            });
            ErrorForm.ShowError("Druckerfehler", new InvalidOperationException("kein Papier"));
            Check(answered);
            Assert.Equal("Druckerfehler", shown);

            answered = Answer<ErrorForm>(f => f.Close());
            ErrorForm.ShowError("Druckerfehler", new InvalidOperationException("kein Papier"));
            Check(answered);
            ErrorForm.IgnoredExceptions.Remove("Druckerfehler");
            Assert.Equal(0, answered.Count);
        }

        [Fact]
        public void ExportDialog_WritesTheVisibleRowsAsCsv()
        {
            var dm = Database();
            var file = Path.Combine(Path.GetTempPath(), "guiexport" + Guid.NewGuid().ToString("N"));
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                grid.ShowFilter = true;
                grid.Rows[0].Cells["Name"].Value = "be";
                grid.Filter();

                var confirmed = Answer<Form>(f => f.Close(), f => f.Modal && f.GetType() == typeof(Form)); // "exported" notice
                var answered = Answer<ExportDataGridForm>(f =>
                {
                    Field<RadioButton>(f, "exportVisibleRadioButton").Checked = true;
                    Field<RadioButton>(f, "fileRadioButton").Checked = true;
                    Field<TextBox>(f, "fileTextBox").Text = file + ".[fileEnding]";
                    Field<TextBox>(f, "csvSeparatorTextBox").Text = ";";
                    Field<CheckBox>(f, "csvShowHeaderCheckBox").Checked = true;
                    Field<PanTabControl>(f, "panTabControl1").SelectedTab = Field<DevComponents.DotNetBar.TabItem>(f, "csvTabItem");
                    Click(f, "exportButton");
                });
                grid.ExportXls();
                Check(answered);
                Check(confirmed);
            }
            var lines = File.ReadAllLines(file + ".csv").Select(l => l.Replace("\"", "")).ToArray();
            Assert.Equal(new[] { "Name;Amount", "beta;7" }, lines);
        }

        [Fact]
        public void ExportCsv_KeepsValuesUnderTheirHeadersWithAHiddenColumn()
        {
            var dm = Database();
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                grid.Columns["Name"].Visible = false;
                var csv = ExportDataGridForm.CreateCsv(grid, grid.DataRows.ToList(), ";", "\"", true);
                Assert.Equal(new[] { "|Amount", "|3", "|7" }, csv.Content.Select(r => string.Join("|", r)));
            }
        }

        [Fact]
        public void FilePreview_ShowsATextFilesContent()
        {
            var file = Path.Combine(Path.GetTempPath(), "preview" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Zeile eins");
            using (var preview = new PanFilePreview())
            {
                preview.ShowFile(file);
                Assert.Equal("Zeile eins", preview.ActivePreview.Text);
            }
            File.Delete(file);
        }

        [Fact]
        public void FolderExplorer_PutsANewFolderAndAddedFilesInsideTheChosenFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), "explorer" + Guid.NewGuid().ToString("N"));
            var folder = Path.Combine(root, "a");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(Path.GetTempPath(), "added" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "x");
            using (var explorer = new FolderExplorer())
            {
                var answered = Answer<StringInputForm>(f => { Field<TextBox>(f, "inputTextBoxX").Text = "neu"; Click(f, "okButtonX"); });
                explorer.CreateFolder(folder);
                Check(answered);
                explorer.AddFiles(new List<string> { file }, folder);
            }
            Assert.True(Directory.Exists(Path.Combine(folder, "neu")));
            Assert.True(File.Exists(Path.Combine(folder, Path.GetFileName(file))));
            Directory.Delete(root, true);
            File.Delete(file);
        }

        [Fact]
        public void JsonExplorer_IsDirtyOnlyAfterAnEdit()
        {
            var node = new Valtevel.Tools.Json.JsonObject("{\"a\": {\"b\": 1}}").BaseElements.First();
            using (var explorer = new JsonExplorer { PropertyName = "Node.JsonValue" })
            {
                explorer.Init(null, new JsonExplorer.JsonNodePO(node));
                Assert.False(explorer.IsDirty);
                explorer.Root["b"] = "zwei";
                Assert.True(explorer.IsDirty);
            }
        }

        [Fact]
        public void ColumnEditor_HidesAColumnAndKeepsItInTheView()
        {
            var dm = Database();
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                grid.LoadDefaultView(Globals.User);
                ((DataGridContextMenu)grid.ContextMenuStrip).ShowColumnEditor();
                var editor = ((DataGridContextMenu)grid.ContextMenuStrip).SelectionForm;
                var columns = Field<PanTree>(editor, "columnsTree");
                var amount = columns.Nodes.Cast<Node>().Single(n => n.Text == "Amount");
                typeof(AdvTree).GetMethod("ToggleCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(columns, new object[] { amount });
                Assert.False(grid.Columns["Amount"].Visible);
                editor.Close();
                Application.DoEvents();
            }
            using (var host = new Form())
            {
                var grid = Grid(dm, host);
                Assert.True(grid.Columns["Amount"].Visible);
                grid.LoadDefaultView(Globals.User);
                Assert.False(grid.Columns["Amount"].Visible);
                Assert.True(grid.Columns["Name"].Visible);
            }
        }

        [Fact]
        public void RatingStar_LoadingTheNextRecordLeavesThePreviousOneAlone()
        {
            var dm = Database();
            var items = dm.GetAll<GuiItem>().OrderBy(i => i.Name).ToList();
            items[0].Amount = 2;
            items[1].Amount = 4;
            var owner = new PanDataPanel { AutoSave = AutoSaveMode.AutoSave };
            using (var stars = new Valtevel.Gui.Controls.Input.PanRatingStar { PropertyName = "Amount" })
            {
                stars.Init(owner, items[0]);
                stars.Init(owner, items[1]);
                Assert.Equal((2, 4, 4), (items[0].Amount, items[1].Amount, stars.Rating));
            }
        }
    }
}
