/*
 * Edits search indexing jobs and starts index runs for the job selected in the jobs grid.
 * RefreshModule loads the jobs grid. A change of job selection reloads the class grid, the
 * class-settings grid and the algorithm panel. A change of class selection reloads the property
 * grid, and a change of class-setting selection rebinds the database assignment control. The
 * toggle buttons set AllowIndexing on settings, save each one and rebuild the affected grid. Index
 * empties the index tables and queues a Tasker task that loads each enabled class's type and
 * passes it to Indexer. The algorithm tab evaluates the edited algorithm text through PanCompiler
 * against a test string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Core.Search;
using Valtevel.Core;
using System.Windows.Forms;
using System.Drawing;
using Valtevel.Tools;
using Valtevel.Tools.Tasker;
using System.Reflection;
using DevComponents.AdvTree;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Input;
using System.Linq.Expressions;
using Valtevel.Core.Model;

namespace Valtevel.Modules
{
    /// <summary>
    /// Module for editing search indexing jobs. The job grid drives everything else: its selected
    /// job feeds the class, property, database and equivalence-algorithm views.
    /// </summary>
    public class IndexConfigurationModule : PanModule
    {
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem startIndexingButtonItem;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.ButtonItem clearIndexesButtonItem;
        private DevComponents.DotNetBar.TabItem searchTabItem;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private Valtevel.Gui.Controls.PanTabControl panTabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        /// <summary>
        /// Its selected row is the job that the SearchJob property returns, and every other view
        /// and button reads that property.
        /// </summary>
        private Valtevel.Gui.Controls.PanDataGridView jobsDataGridView;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem resetSettingsButton;
        /// <summary>
        /// Bound to the shared Tasker in Init, so indexing runs queued by Index show up in the
        /// module footer.
        /// </summary>
        private Gui.Controls.Tasker.PanTaskControl panTaskControl;
        private Gui.Controls.PanTabControl panTabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private Gui.Controls.PanPanel panPanel1;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private Gui.Controls.PanDataGridView propertiesDataGridView;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem allowPropertyIndexingButtonItem;
        private DevComponents.DotNetBar.ButtonItem deactivatePropertyIndexingButtonItem;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem addClassButtonItem;
        private DevComponents.DotNetBar.ButtonItem removeClassButtonItem;
        private DevComponents.DotNetBar.ButtonItem allowClassIndexingButtonItem;
        private DevComponents.DotNetBar.ButtonItem deactivateClassIndexingButtonItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem5;
        /// <summary>
        /// Lists the class settings of the selected job, and its first selected row feeds the
        /// property grid.
        /// </summary>
        private Gui.Controls.PanDataGridView classesDataGridView;
        /// <summary>
        /// Assigns databases to the class setting selected in classSettingsDataGridView, and
        /// InitDatabaseReferencing initialises it on each selection change.
        /// </summary>
        private Gui.Controls.PanN2MControl panN2MControl;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
        private Gui.Controls.PanPanel panPanel2;
        /// <summary>
        /// Shows the same ClassSettings collection as classesDataGridView on the data manager tab.
        /// It only drives panN2MControl, and its Autosave is disabled in the designer.
        /// </summary>
        private Gui.Controls.PanDataGridView classSettingsDataGridView;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        /// <summary>
        /// Holds the selected job's SearchEquivalenceAlgorithm as PersistentObject, and
        /// algorithmTextBox is bound to it through Owner and PropertyName.
        /// </summary>
        private Gui.Controls.PanDataPanel equivalenceAlgorithmDataPanel;
        private DevComponents.DotNetBar.Bar bar4;
        private DevComponents.DotNetBar.ButtonItem saveEquivalenceAlgorithmButtonItem;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private Gui.Controls.PanPanel panPanel3;
        private DevComponents.DotNetBar.ButtonItem compileButtonItem;
        private Gui.Controls.PanTextBox errorTextBox;
        private Gui.Controls.PanPanel panPanel4;
        private Gui.Controls.PanTextBox evaluatedStringTextBox;
        private Gui.Controls.PanPanel panPanel5;
        private Gui.Controls.PanTextBox testStringTextBox;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter5;
        /// <summary>
        /// Supplies the code passed to PanCompiler.Eval by the test box and the compile button,
        /// whether or not that text has been saved.
        /// </summary>
        private Gui.Controls.PanTextBox algorithmTextBox;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter4;
        private DevComponents.DotNetBar.ButtonItem addAlgorithmButtonItem;


        /// <summary>
        /// The grid is read again on every access, so the value follows the current selection
        /// rather than a cached job.
        /// </summary>
        public SearchJob SearchJob
        {
            // Null when no job row is selected. Most actions and button states depend on this.
            get { return jobsDataGridView.GetSelectedObject<SearchJob>(); }
        }

        /// <summary>
        /// Holds every selected row of the classes grid, and the enable and disable class buttons
        /// act on all of them.
        /// </summary>
        public List<SearchClassSetting> SelectedClasses
        {
            get { return classesDataGridView.GetSelectedObjects<SearchClassSetting>(); }
        }

        public SearchClassSetting SelectedClass
        {
            // This is the first of the selected rows, or null when none is selected. Single-item
            // actions act on it even when several rows are selected.
            get { return SelectedClasses.FirstOrDefault(); }
        }


        /// <summary>
        /// RefreshButtons uses its Count to enable the property buttons, and the property toggle
        /// handlers loop over it.
        /// </summary>
        public List<SearchPropertySetting> SelectedProperties
        {
            get { return propertiesDataGridView.GetSelectedObjects<SearchPropertySetting>(); }
        }

        /// <summary>
        /// Comes from the class-settings grid, not the classes grid, so it can differ from
        /// SelectedClass.
        /// </summary>
        public SearchClassSetting SelectedClassSetting
        {
            get { return classSettingsDataGridView.GetSelectedObject<SearchClassSetting>(); }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The tree is handed to the PanModule base, and the grids stay empty until RefreshModule
        /// calls InitJobs.
        /// </summary>
        public IndexConfigurationModule(Gui.Controls.PanTree tree) : base(tree)
        {
            InitializeComponent();
        }

        #region Init
        /// <summary>
        /// Binds every stored SearchJob to the jobs grid and sets the defaults that a new job row
        /// takes.
        /// </summary>
        public void InitJobs()
        {
            // Row defaults for new jobs. DateTime.Now is taken when InitJobs runs, not when the
            // row is added.
            jobsDataGridView.Defaults["CreatedBy"] = Globals.User;
            jobsDataGridView.Defaults["CreateDate"] = DateTime.Now;
            // The algorithm combo column offers every stored SearchEquivalenceAlgorithm and shows
            // each by its Name.
            jobsDataGridView.SetData(DataManager, DataManager.GetAll<SearchJob>()
                ,
                s => new Dictionary<object, Gui.Controls.PanColumnInfo>()
                {
                    {s.Name, new Gui.Controls.PanTextBoxColumnInfo("Name", true)},
                    {s.NextExecution, new Gui.Controls.PanTextBoxColumnInfo("Nächste Ausführung", "dd.MM.yyyy HH:mm", true)},
                    {s.Interval, new Gui.Controls.PanTextBoxColumnInfo("Intervall in Minuten", true)},
                    {s.CreatedBy, new Gui.Controls.PanTextBoxColumnInfo("Erstellt von", false)},
                    {s.CreateDate, new Gui.Controls.PanTextBoxColumnInfo("Erstelldatum", "dd.MM.yyyy HH:mm", false)},
                    {s.EquivalenceAlgorithm,new Gui.Controls.PanComboBoxColumnInfo("Äquivalenz-Algorithmus", DataManager.GetAll<SearchEquivalenceAlgorithm>(), "Name", true)},
                    {s.IsIncremental, new Gui.Controls.PanCheckBoxColumnInfo("Inkrementell", true)},
                });
        }

        /// <summary>
        /// Runs when the job selection changes and after each class add, remove or toggle, so the
        /// grid reflects the saved settings.
        /// </summary>
        public void InitClasses()
        {
            // With no job selected the grid is emptied, so no classes from a previous job remain
            // visible.
            if (SearchJob != null)
            {
                // Each row is a SearchClassSetting of the job, and the assembly, class and table
                // columns read through its SearchClass.
                classesDataGridView.SetData(DataManager, SearchJob.ClassSettings,
                s => new Dictionary<object, Gui.Controls.PanColumnInfo>()
                {
                    {s.AllowIndexing, new Gui.Controls.PanCheckBoxColumnInfo("AllowIndexing", true)},
                    {s.SearchClass.AssemblyName, new Gui.Controls.PanTextBoxColumnInfo("Assembly")},
                    {s.SearchClass.Name, new Gui.Controls.PanTextBoxColumnInfo("Class")},
                    {s.SearchClass.SqlTableName,new Gui.Controls.PanTextBoxColumnInfo("Table")},
                });
            }
            else
            {
                classesDataGridView.Clear();
            }
        }

        

        

        /// <summary>
        /// Runs when the class selection changes and after the property toggle buttons. It uses the
        /// PropertySettings of the first selected class only.
        /// </summary>
        public void InitProperties()
        {
            // With no class selected the property grid is emptied.
            if (SelectedClass != null)
            {
                propertiesDataGridView.SetData(DataManager, SelectedClass.PropertySettings,
                s => new Dictionary<object, Gui.Controls.PanColumnInfo>()
                {
                    {s.SearchProperty.IsPrimaryKey, new Gui.Controls.PanCheckBoxColumnInfo("PK")},
                    {s.AllowIndexing, new Gui.Controls.PanCheckBoxColumnInfo("AllowIndexing", true)},
                    {s.SearchProperty.Name, new Gui.Controls.PanTextBoxColumnInfo("Name")},
                    {s.SearchProperty.PanType,new Gui.Controls.PanTextBoxColumnInfo("Pan-Type")},
                    {s.SearchProperty.SqlType, new Gui.Controls.PanTextBoxColumnInfo("SQL-Type")},
                    {s.SearchProperty.RefField, new Gui.Controls.PanTextBoxColumnInfo("Ref-Field")},
                    {s.SearchProperty.RefType, new Gui.Controls.PanTextBoxColumnInfo("Ref-Type")},
                });
            }
            else
            {
                propertiesDataGridView.Clear();
            }
        }

        /// <summary>
        /// Fills the data manager tab from the same ClassSettings collection as InitClasses,
        /// without the AllowIndexing column.
        /// </summary>
        public void InitClassSettings()
        {
            if (SearchJob != null)
            {
                classSettingsDataGridView.SetData(DataManager, SearchJob.ClassSettings,
                s => new Dictionary<object, Gui.Controls.PanColumnInfo>()
                {
                    {s.SearchClass.AssemblyName, new Gui.Controls.PanTextBoxColumnInfo("Assembly")},
                    {s.SearchClass.Name, new Gui.Controls.PanTextBoxColumnInfo("Class")},
                    {s.SearchClass.SqlTableName,new Gui.Controls.PanTextBoxColumnInfo("Table")},
                });
            }
            else
            {
                classSettingsDataGridView.Clear();
            }
        }

        /// <summary>
        /// Called whenever the class-settings selection changes, and both a job and a class setting
        /// must be selected to enable the control.
        /// </summary>
        public void InitDatabaseReferencing()
        {
            if (SearchJob != null && SelectedClassSetting != null)
            {
                panN2MControl.Enabled = true;
                // Only databases with isEnabled = 1 are offered for assignment.
                panN2MControl.Init(SelectedClassSetting, SelectedClassSetting.Databases, DataManager.GetWhere<CfgDatabase>("isEnabled = 1"));
            }
            else
            {
                // With no job or no class setting selected, the assignment control stays disabled,
                // not cleared.
                panN2MControl.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Truncates the entry and key tables, then drops the cached SearchEntry and SearchKey
        /// objects. Without the cache clear, the DataManager could keep serving rows that no longer
        /// exist.
        /// </summary>
        public void ClearIndexes()
        {
            // The loading flag is raised while the tables are truncated and the caches dropped.
            Globals.Loading = true;
            // Runs raw statements through DataManager.Db and empties the entry table before the
            // key table. Every job's index rows are removed, not only the selected job's.
            DataManager.Db.ExecuteStatement("TRUNCATE TABLE searchentries");
            DataManager.Db.ExecuteStatement("TRUNCATE TABLE searchkeys");
            DataManager.ClearCache(typeof(SearchEntry));
            DataManager.ClearCache(typeof(SearchKey));
            Globals.Loading = false;
        }

        /// <summary>
        /// Empties both index tables first, so every run starts from nothing. The work is then
        /// queued on the shared Tasker under the title "Indizierung". This method returns once the
        /// task is added, so Globals.Loading is only set around the clear and the queueing, not the
        /// indexing itself.
        /// </summary>
        public void Index()
        {
            // The job is copied to a local, so the queued task keeps working on this job even if
            // the grid selection changes before or while it runs.
            SearchJob searchJob = SearchJob;
            // With no job selected, nothing is cleared or queued.
            if (searchJob == null)
                return;
            Globals.Loading = true;
            ClearIndexes();
            // The lambda runs later under the Tasker, and its job argument carries the progress
            // shown by panTaskControl.
            Tasker.Instance.Add((job) =>
            {
                // The progress maximum is the number of class settings with AllowIndexing set.
                // Each step is labelled with the class being indexed.
                job.MaxProgress = searchJob.ClassSettings.Where(cs => cs.AllowIndexing).Count();
                foreach (SearchClassSetting cs in searchJob.ClassSettings.Where(cs => cs.AllowIndexing))
                {
                    // Progress is advanced before the class is indexed. With three enabled classes
                    // the steps go 1, 2, 3 of 3, and each label names the class being worked on at
                    // that moment.
                    job.SetProgress(job.CurrentProgress + 1, "Indiziere " + cs.SearchClass.Name);
                    // The type is resolved at run time from the stored assembly name and type
                    // name, so both must still match a loadable assembly. The indexer reads the
                    // rows of every data manager assigned to the class setting itself.
                    Indexer.Index(Assembly.Load(cs.SearchClass.AssemblyName).GetType(cs.SearchClass.TypeName), searchJob);
                }
            }, "Indizierung");
            Globals.Loading = false;
        }

        /// <summary>
        /// Sets up the base module first, then attaches the footer task control.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // The footer task control shows the same Tasker instance that Index adds its work to.
            panTaskControl.Tasker = Tasker.Instance;
        }

        /// <summary>
        /// Only the job grid is reloaded here. The class, property and algorithm views follow
        /// through jobsDataGridView_SelectionChanged.
        /// </summary>
        public override void RefreshModule()
        {
            base.RefreshModule();
            InitJobs();
            RefreshButtons();
        }

        /// <summary>
        /// Called after each selection change and on refresh, so button states follow SearchJob,
        /// SelectedClass and SelectedProperties.
        /// </summary>
        public void RefreshButtons()
        {
            // The class buttons need a job. Enabling or disabling a class needs a selected class.
            // The property buttons need at least one selected property.
            addClassButtonItem.Enabled = SearchJob != null;
            // Removal only checks for a job, and removeClassButtonItem_Click returns early when no
            // class is selected.
            removeClassButtonItem.Enabled = SearchJob != null;
            allowClassIndexingButtonItem.Enabled = SelectedClass != null;
            deactivateClassIndexingButtonItem.Enabled = SelectedClass != null;
            allowPropertyIndexingButtonItem.Enabled = SelectedProperties.Count > 0;
            deactivatePropertyIndexingButtonItem.Enabled = SelectedProperties.Count > 0;

            // The algorithm buttons only need a job. They do not check that the job has an
            // algorithm.
            addAlgorithmButtonItem.Enabled = SearchJob != null;
            saveEquivalenceAlgorithmButtonItem.Enabled = SearchJob != null;
            compileButtonItem.Enabled = SearchJob != null;
        }


        #region Compiling
        /// <summary>
        /// The box is cleared before the new text is shown. Errors are shown dark red, success dark
        /// green.
        /// </summary>
        private void CompileLog(string text, bool isError)
        {
            // The box is emptied before the colour changes, so no earlier message remains under
            // the new colour.
            errorTextBox.Clear();
            errorTextBox.ForeColor = isError ? Color.DarkRed : Color.DarkGreen;
            errorTextBox.Text = text;
        }
        #endregion
        #region UI-Events
        private void startIndexingButtonItem_Click(object sender, EventArgs e)
        {
            // Index returns at once when no job is selected.
            Index();
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            // Reloads the job list and button states, and the child views follow from the
            // selection events.
            RefreshModule();
        }

        private void clearIndexesButtonItem_Click(object sender, EventArgs e)
        {
            // No job check is made, so this empties the index tables whether or not a job is
            // selected.
            ClearIndexes();
        }

        /// <summary>
        /// Without a selected job the class grids are emptied and the algorithm panel is unbound,
        /// so no data from the previous job stays visible.
        /// </summary>
        private void jobsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // The class and class-settings grids are reloaded for the new job. The algorithm panel
            // is rebound to the job's algorithm, or null when there is no job.
            InitClasses();
            InitClassSettings();
            // The algorithm panel shows the job's current EquivalenceAlgorithm, which can be null
            // when the job has none.
            equivalenceAlgorithmDataPanel.PersistentObject = SearchJob != null ? SearchJob.EquivalenceAlgorithm : null;
            RefreshButtons();
        }

        /// <summary>
        /// Only the property grid depends on the class grid. The class-settings grid and the
        /// database control follow their own selections.
        /// </summary>
        private void classesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InitProperties();
            RefreshButtons();
        }

        /// <summary>
        /// Adds a class setting to the selected job for each class type chosen in
        /// PanClassSelectForm.
        /// </summary>
        private void addClassButtonItem_Click(object sender, EventArgs e)
        {
            // Only tree nodes that are TypeNode are taken; other selected nodes are ignored.
            PanClassSelectForm f = new PanClassSelectForm();
            // A cancelled dialog adds and saves nothing.
            if (f.ShowDialog() == DialogResult.OK)
            {
                foreach (Node n in f.ClassExploreTree.SelectedNodes)
                {
                    if (n is Gui.Controls.Tree.TypeNode)
                    {
                        Gui.Controls.Tree.TypeNode typeNode = (Gui.Controls.Tree.TypeNode)n;
                        // The lookup uses the assembly's short name and the Type, and null means
                        // the class is not stored yet.
                        SearchClass sc = SearchClass.GetClass(typeNode.Type.Assembly.GetName().Name, typeNode.Type);
                        // A new SearchClass and its setting are saved here. An existing class only
                        // gets a new setting for this job. The job is saved once after the loop.
                        if (sc == null)
                        {
                            sc = SearchClass.Create(typeNode.Type, SearchJob);
                            SearchClassSetting scs = SearchClassSetting.Create(sc, SearchJob);
                            sc.Save();
                            scs.Save();
                        }
                        else
                        {
                            SearchClassSetting scs = SearchClassSetting.Create(sc, SearchJob);
                        }
                    }
                }
                // The job is saved even when no TypeNode was selected, before the class grid is
                // rebuilt.
                SearchJob.Save();
                InitClasses();
            }
        }

        private void removeClassButtonItem_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when no class row is selected.
            if (SelectedClass == null)
                return;

            // The job's class setting is deleted before the SearchClass it points to.
            // SelectedClass is read from the grid on each access.
            SelectedClass.Delete();

            SelectedClass.SearchClass.Delete();

            InitClasses();
        }

        /// <summary>
        /// Every selected property setting is switched on and saved one at a time, then the grid is
        /// rebuilt from the first selected class.
        /// </summary>
        private void allowIndexingButtonItem_Click(object sender, EventArgs e)
        {
            foreach (SearchPropertySetting prop in SelectedProperties)
            {
                prop.AllowIndexing = true;
                prop.Save();
            }
            InitProperties();
        }

        /// <summary>
        /// Same as the enable handler, but with AllowIndexing set to false.
        /// </summary>
        private void deactivateIndexingButtonItem_Click(object sender, EventArgs e)
        {
            foreach (SearchPropertySetting prop in SelectedProperties)
            {
                prop.AllowIndexing = false;
                prop.Save();
            }
            InitProperties();
        }

        /// <summary>
        /// The property selection only affects the enabled state of the property buttons.
        /// </summary>
        private void propertiesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// Each selected class setting is saved on its own, and Index later queues only settings
        /// with AllowIndexing set.
        /// </summary>
        private void allowClassIndexingButtonItem_Click(object sender, EventArgs e)
        {
            foreach (SearchClassSetting c in SelectedClasses)
            {
                c.AllowIndexing = true;
                c.Save();
            }
            InitClasses();
        }

        /// <summary>
        /// Disabled classes are left out of both the progress count and the loop in Index.
        /// </summary>
        private void deactivateClassIndexingButtonItem_Click(object sender, EventArgs e)
        {
            foreach (SearchClassSetting c in SelectedClasses)
            {
                c.AllowIndexing = false;
                c.Save();
            }
            InitClasses();
        }

        /// <summary>
        /// Turns indexing off for every class and property setting of the job and saves each one.
        /// It then rebuilds the module from the job list.
        /// </summary>
        private void resetSettingsButton_Click(object sender, EventArgs e)
        {
            // With no job selected, no setting is touched.
            if (SearchJob == null)
                return;

            // Class settings and their property settings are turned off together, so a class
            // enabled later starts with none of its properties allowed.
            foreach (SearchClassSetting c in SearchJob.ClassSettings)
            {
                c.AllowIndexing = false;
                c.Save();
                foreach (SearchPropertySetting p in c.PropertySettings)
                {
                    p.AllowIndexing = false;
                    p.Save();
                }
            }
            // Rebuilds the job grid and the button states after the bulk change.
            RefreshModule();
        }
        #endregion

        /// <summary>
        /// Only the database assignment control depends on this grid.
        /// </summary>
        private void classSettingsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InitDatabaseReferencing();
        }

        /// <summary>
        /// Writes the panel's bound controls, including algorithmTextBox, to the algorithm
        /// currently shown.
        /// </summary>
        private void saveEquivalenceAlgorithmButtonItem_Click(object sender, EventArgs e)
        {
            // The panel's AutoSave is disabled, so algorithm text is only stored by this button or
            // by adding an algorithm.
            equivalenceAlgorithmDataPanel.Save(false);
        }

        /// <summary>
        /// The algorithm's Name is passed along with the code, so the method inside the text must
        /// carry that name for Eval to find it.
        /// </summary>
        private void testStringTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on every keystroke in the test box. It takes the current, possibly
                // unsaved, algorithm text. Any exception, including one from having no job or no
                // algorithm selected, is shown in the error box and leaves the last result in
                // place. A result that is not a string is shown as empty.
                evaluatedStringTextBox.Text = PanCompiler.Eval(SearchJob.EquivalenceAlgorithm.Name, algorithmTextBox.Text, testStringTextBox.Text) as string;
            }
            catch (Exception ex)
            {
                // The error text replaces any earlier success message in the same box.
                CompileLog(ex.Message, true);
            }
        }

        /// <summary>
        /// Uses the same Eval call as the test box, so a missing job or algorithm is reported as an
        /// error text.
        /// </summary>
        private void compileButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Compiling means evaluating once against the test string. Success only means Eval
                // did not throw; the result is discarded.
                PanCompiler.Eval(SearchJob.EquivalenceAlgorithm.Name, algorithmTextBox.Text, testStringTextBox.Text);
                // Shown in dark green through CompileLog.
                CompileLog("Kompilieren erfolgreich", false);
            }
            catch (Exception ex)
            {
                CompileLog(ex.Message, true);
            }
        }

        /// <summary>
        /// Creates a named algorithm, links it to the selected job and fills in a starter method.
        /// </summary>
        private void addAlgorithmButtonItem_Click(object sender, EventArgs e)
        {
            // Nothing happens if the input is cancelled or empty.
            string name = StringInputForm.GetValue("Geben Sie den Namen des Algorithmus ein.");
            if (!string.IsNullOrEmpty(name))
            {
                // The algorithm is created without code and saved before the job refers to it.
                SearchEquivalenceAlgorithm s = SearchEquivalenceAlgorithm.Create(name, null);
                s.Save();
                // The job's previous algorithm is replaced by the new one.
                SearchJob.EquivalenceAlgorithm = s;
                SearchJob.Save();
                // Refreshed so the algorithm combo column shows the new algorithm for this job.
                jobsDataGridView.RefreshData();
                // algorithmTextBox is bound to the panel's "Algorithm" property, so the next Save
                // writes this template. The template is a method named after the algorithm that
                // returns the word unchanged.
                algorithmTextBox.Text = "public string " + name + "(string word) {\r\n\r\n\r\n    return word;\r\n}";
                // The same save call as the save button, so the starter method is stored for the
                // algorithm the panel is bound to.
                equivalenceAlgorithmDataPanel.Save(false);
            }
            
        }

        /// <summary>
        /// Fires when any cell of the jobs grid changes, not only the algorithm column.
        /// </summary>
        private void jobsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the edit first, then rebinds the algorithm panel, so picking another
            // algorithm in the combo column shows that algorithm straight away.
            jobsDataGridView.ApplyChanges();
            equivalenceAlgorithmDataPanel.PersistentObject = SearchJob != null ? SearchJob.EquivalenceAlgorithm : null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tab items created with the container in InitializeComponent.
            // They are only disposed when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the rest of the module.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexConfigurationModule));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.startIndexingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.clearIndexesButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.resetSettingsButton = new DevComponents.DotNetBar.ButtonItem();
            this.searchTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panTabControl1 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panTabControl2 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.propertiesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.allowPropertyIndexingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deactivatePropertyIndexingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.classesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.addClassButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.removeClassButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.allowClassIndexingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deactivateClassIndexingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.equivalenceAlgorithmDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            this.panPanel3 = new Valtevel.Gui.Controls.PanPanel();
            this.panPanel4 = new Valtevel.Gui.Controls.PanPanel();
            this.evaluatedStringTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.panPanel5 = new Valtevel.Gui.Controls.PanPanel();
            this.testStringTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.expandableSplitter5 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.algorithmTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.expandableSplitter4 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.errorTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.addAlgorithmButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveEquivalenceAlgorithmButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.compileButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
            this.classSettingsDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panN2MControl = new Valtevel.Gui.Controls.PanN2MControl();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.jobsDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.panTaskControl = new Valtevel.Gui.Controls.Tasker.PanTaskControl();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.moduleFooterPanelEx.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).BeginInit();
            this.panTabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl2)).BeginInit();
            this.panTabControl2.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.tabControlPanel4.SuspendLayout();
            this.equivalenceAlgorithmDataPanel.SuspendLayout();
            this.panPanel3.SuspendLayout();
            this.panPanel4.SuspendLayout();
            this.panPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            this.panPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classSettingsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Location = new System.Drawing.Point(0, 182);
            this.moduleTree.Margin = new System.Windows.Forms.Padding(2);
            this.moduleTree.Size = new System.Drawing.Size(234, 387);
            // 
            // moduleRibbonControl
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1});
            this.moduleRibbonControl.Location = new System.Drawing.Point(0, 31);
            this.moduleRibbonControl.Margin = new System.Windows.Forms.Padding(4);
            this.moduleRibbonControl.Size = new System.Drawing.Size(1087, 151);
            this.moduleRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.moduleRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.moduleRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.moduleRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.moduleRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.moduleRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.moduleRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.moduleRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.moduleRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.moduleRibbonControl.SystemText.QatDialogOkButton = "OK";
            this.moduleRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.moduleRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.moduleRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.moduleRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.moduleRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            // 
            // modulePanel
            // 
            this.modulePanel.Controls.Add(this.panTabControl1);
            this.modulePanel.Location = new System.Drawing.Point(244, 182);
            this.modulePanel.Margin = new System.Windows.Forms.Padding(4);
            this.modulePanel.Size = new System.Drawing.Size(843, 387);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.Style.GradientAngle = 90;
            // 
            // menuBar
            // 
            this.menuBar.Margin = new System.Windows.Forms.Padding(4);
            this.menuBar.MinimumSize = new System.Drawing.Size(0, 31);
            this.menuBar.Size = new System.Drawing.Size(1087, 31);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.BackColor = System.Drawing.Color.White;
            this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter.Location = new System.Drawing.Point(234, 182);
            this.expandableSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.expandableSplitter.Size = new System.Drawing.Size(10, 387);
            // 
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.Controls.Add(this.panTaskControl);
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 569);
            this.moduleFooterPanelEx.Margin = new System.Windows.Forms.Padding(4);
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(1087, 27);
            this.moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.moduleFooterPanelEx.Style.GradientAngle = 90;
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Indizierung";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.ribbonPanel1.Size = new System.Drawing.Size(1087, 151);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.ForeColor = System.Drawing.Color.Black;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem,
            this.startIndexingButtonItem,
            this.clearIndexesButtonItem,
            this.resetSettingsButton});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(284, 149);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Indizierung";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
            this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.SubItemsExpandWidth = 14;
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // startIndexingButtonItem
            // 
            this.startIndexingButtonItem.Image = global::Valtevel.Properties.Resources.data_32x32;
            this.startIndexingButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.startIndexingButtonItem.Name = "startIndexingButtonItem";
            this.startIndexingButtonItem.SubItemsExpandWidth = 14;
            this.startIndexingButtonItem.Text = "Indizierung starten";
            this.startIndexingButtonItem.Click += new System.EventHandler(this.startIndexingButtonItem_Click);
            // 
            // clearIndexesButtonItem
            // 
            this.clearIndexesButtonItem.Image = global::Valtevel.Properties.Resources.Remove_32x32;
            this.clearIndexesButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.clearIndexesButtonItem.Name = "clearIndexesButtonItem";
            this.clearIndexesButtonItem.SubItemsExpandWidth = 14;
            this.clearIndexesButtonItem.Text = "Indizierung löschen";
            this.clearIndexesButtonItem.Click += new System.EventHandler(this.clearIndexesButtonItem_Click);
            // 
            // resetSettingsButton
            // 
            this.resetSettingsButton.Image = global::Valtevel.Properties.Resources.ArrowBack_32x32;
            this.resetSettingsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.resetSettingsButton.Name = "resetSettingsButton";
            this.resetSettingsButton.SubItemsExpandWidth = 14;
            this.resetSettingsButton.Text = "Einstellungen zurücksetzen";
            this.resetSettingsButton.Click += new System.EventHandler(this.resetSettingsButton_Click);
            // 
            // searchTabItem
            // 
            this.searchTabItem.Name = "searchTabItem";
            this.searchTabItem.Text = "Suche";
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "Indizierung";
            // 
            // panTabControl1
            // 
            this.panTabControl1.AllowItemPopout = true;
            this.panTabControl1.BackColor = System.Drawing.Color.White;
            this.panTabControl1.CanReorderTabs = true;
            this.panTabControl1.CfgHeight = 0;
            this.panTabControl1.CfgWidth = 0;
            this.panTabControl1.Controls.Add(this.tabControlPanel1);
            this.panTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl1.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl1.ForeColor = System.Drawing.Color.Black;
            this.panTabControl1.Location = new System.Drawing.Point(0, 0);
            this.panTabControl1.Name = "panTabControl1";
            this.panTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl1.SelectedTabIndex = 0;
            this.panTabControl1.Size = new System.Drawing.Size(843, 387);
            this.panTabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.panTabControl1.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonHot")));
            this.panTabControl1.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonNormal")));
            this.panTabControl1.TabIndex = 0;
            this.panTabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl1.Tabs.Add(this.tabItem2);
            this.panTabControl1.TabStop = false;
            this.panTabControl1.TempTab = null;
            this.panTabControl1.Text = "panTabControl1";
            this.panTabControl1.UserPropertiesEnabled = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panTabControl2);
            this.tabControlPanel1.Controls.Add(this.expandableSplitter1);
            this.tabControlPanel1.Controls.Add(this.jobsDataGridView);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(843, 349);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem2;
            // 
            // panTabControl2
            // 
            this.panTabControl2.AllowItemPopout = true;
            this.panTabControl2.BackColor = System.Drawing.Color.White;
            this.panTabControl2.CanReorderTabs = true;
            this.panTabControl2.CfgHeight = 0;
            this.panTabControl2.CfgWidth = 0;
            this.panTabControl2.Controls.Add(this.tabControlPanel2);
            this.panTabControl2.Controls.Add(this.tabControlPanel4);
            this.panTabControl2.Controls.Add(this.tabControlPanel3);
            this.panTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl2.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl2.ForeColor = System.Drawing.Color.Black;
            this.panTabControl2.Location = new System.Drawing.Point(0, 164);
            this.panTabControl2.Name = "panTabControl2";
            this.panTabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl2.SelectedTabIndex = 0;
            this.panTabControl2.Size = new System.Drawing.Size(843, 185);
            this.panTabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.panTabControl2.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl2.TabCloseButtonHot")));
            this.panTabControl2.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl2.TabCloseButtonNormal")));
            this.panTabControl2.TabIndex = 59;
            this.panTabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl2.Tabs.Add(this.tabItem4);
            this.panTabControl2.Tabs.Add(this.tabItem5);
            this.panTabControl2.Tabs.Add(this.tabItem6);
            this.panTabControl2.TabStop = false;
            this.panTabControl2.TempTab = null;
            this.panTabControl2.Text = "panTabControl2";
            this.panTabControl2.UserPropertiesEnabled = true;
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.propertiesDataGridView);
            this.tabControlPanel2.Controls.Add(this.bar3);
            this.tabControlPanel2.Controls.Add(this.expandableSplitter2);
            this.tabControlPanel2.Controls.Add(this.panPanel1);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Size = new System.Drawing.Size(843, 147);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 1;
            this.tabControlPanel2.TabItem = this.tabItem4;
            // 
            // propertiesDataGridView
            // 
            this.propertiesDataGridView.ActiveType = null;
            this.propertiesDataGridView.ActiveView = null;
            this.propertiesDataGridView.AllowBulkInput = false;
            this.propertiesDataGridView.AllowUserToAddRows = false;
            this.propertiesDataGridView.AllowUserToDeleteRows = false;
            this.propertiesDataGridView.AllowUserToResizeRows = false;
            this.propertiesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.CellEdit;
            this.propertiesDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.propertiesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.propertiesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.propertiesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propertiesDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.propertiesDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.propertiesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("propertiesDataGridView.Defaults")));
            this.propertiesDataGridView.DisableRendering = false;
            this.propertiesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesDataGridView.EnableHeadersVisualStyles = false;
            this.propertiesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.propertiesDataGridView.Location = new System.Drawing.Point(378, 25);
            this.propertiesDataGridView.ModuleName = null;
            this.propertiesDataGridView.Name = "propertiesDataGridView";
            this.propertiesDataGridView.OwningObj = null;
            this.propertiesDataGridView.PanColumns = null;
            this.propertiesDataGridView.PersistentType = null;
            this.propertiesDataGridView.PropertyDescription = null;
            this.propertiesDataGridView.PropertyLabel = null;
            this.propertiesDataGridView.PropertyName = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.propertiesDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.propertiesDataGridView.RowHeadersVisible = false;
            this.propertiesDataGridView.Size = new System.Drawing.Size(465, 122);
            this.propertiesDataGridView.SumColumns = null;
            this.propertiesDataGridView.TabIndex = 65;
            this.propertiesDataGridView.UserProperties = null;
            this.propertiesDataGridView.UserPropertiesEnabled = true;
            this.propertiesDataGridView.ViewName = null;
            this.propertiesDataGridView.SelectionChanged += new System.EventHandler(this.propertiesDataGridView_SelectionChanged);
            // 
            // bar3
            // 
            this.bar3.AntiAlias = true;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar3.IsMaximized = false;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.allowPropertyIndexingButtonItem,
            this.deactivatePropertyIndexingButtonItem});
            this.bar3.Location = new System.Drawing.Point(378, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(465, 25);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar3.TabIndex = 60;
            this.bar3.TabStop = false;
            this.bar3.Text = "bar3";
            // 
            // allowPropertyIndexingButtonItem
            // 
            this.allowPropertyIndexingButtonItem.Image = global::Valtevel.Properties.Resources.data_16x16;
            this.allowPropertyIndexingButtonItem.Name = "allowPropertyIndexingButtonItem";
            this.allowPropertyIndexingButtonItem.Text = "buttonItem3";
            this.allowPropertyIndexingButtonItem.Tooltip = "Indizieren aktivieren";
            this.allowPropertyIndexingButtonItem.Click += new System.EventHandler(this.allowIndexingButtonItem_Click);
            // 
            // deactivatePropertyIndexingButtonItem
            // 
            this.deactivatePropertyIndexingButtonItem.Image = global::Valtevel.Properties.Resources.Cancel_16x16;
            this.deactivatePropertyIndexingButtonItem.Name = "deactivatePropertyIndexingButtonItem";
            this.deactivatePropertyIndexingButtonItem.Text = "buttonItem3";
            this.deactivatePropertyIndexingButtonItem.Tooltip = "Indizierung deaktivieren";
            this.deactivatePropertyIndexingButtonItem.Click += new System.EventHandler(this.deactivateIndexingButtonItem_Click);
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(372, 0);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(6, 147);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 59;
            this.expandableSplitter2.TabStop = false;
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.classesDataGridView);
            this.panPanel1.Controls.Add(this.bar2);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panPanel1.Location = new System.Drawing.Point(0, 0);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(372, 147);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Text = "panPanel1";
            this.panPanel1.Transparent = false;
            // 
            // classesDataGridView
            // 
            this.classesDataGridView.ActiveType = null;
            this.classesDataGridView.ActiveView = null;
            this.classesDataGridView.AllowBulkInput = false;
            this.classesDataGridView.AllowUserToAddRows = false;
            this.classesDataGridView.AllowUserToDeleteRows = false;
            this.classesDataGridView.AllowUserToResizeRows = false;
            this.classesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.CellEdit;
            this.classesDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.classesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.classesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.classesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.classesDataGridView.DataManager = null;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.classesDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.classesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("classesDataGridView.Defaults")));
            this.classesDataGridView.DisableRendering = false;
            this.classesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classesDataGridView.EnableHeadersVisualStyles = false;
            this.classesDataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.classesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.classesDataGridView.Location = new System.Drawing.Point(0, 25);
            this.classesDataGridView.ModuleName = null;
            this.classesDataGridView.Name = "classesDataGridView";
            this.classesDataGridView.OwningObj = null;
            this.classesDataGridView.PanColumns = null;
            this.classesDataGridView.PersistentType = null;
            this.classesDataGridView.PropertyDescription = null;
            this.classesDataGridView.PropertyLabel = null;
            this.classesDataGridView.PropertyName = null;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.classesDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.classesDataGridView.RowHeadersVisible = false;
            this.classesDataGridView.Size = new System.Drawing.Size(372, 122);
            this.classesDataGridView.SumColumns = null;
            this.classesDataGridView.TabIndex = 61;
            this.classesDataGridView.UserProperties = null;
            this.classesDataGridView.UserPropertiesEnabled = true;
            this.classesDataGridView.ViewName = null;
            this.classesDataGridView.SelectionChanged += new System.EventHandler(this.classesDataGridView_SelectionChanged);
            // 
            // bar2
            // 
            this.bar2.AntiAlias = true;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Left;
            this.bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar2.IsMaximized = false;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addClassButtonItem,
            this.removeClassButtonItem,
            this.allowClassIndexingButtonItem,
            this.deactivateClassIndexingButtonItem});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(372, 25);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 56;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // addClassButtonItem
            // 
            this.addClassButtonItem.Image = global::Valtevel.Properties.Resources.Add_16x16;
            this.addClassButtonItem.Name = "addClassButtonItem";
            this.addClassButtonItem.Text = "buttonItem3";
            this.addClassButtonItem.Click += new System.EventHandler(this.addClassButtonItem_Click);
            // 
            // removeClassButtonItem
            // 
            this.removeClassButtonItem.Image = global::Valtevel.Properties.Resources.Remove_16x16;
            this.removeClassButtonItem.Name = "removeClassButtonItem";
            this.removeClassButtonItem.Text = "buttonItem4";
            this.removeClassButtonItem.Click += new System.EventHandler(this.removeClassButtonItem_Click);
            // 
            // allowClassIndexingButtonItem
            // 
            this.allowClassIndexingButtonItem.Image = global::Valtevel.Properties.Resources.data_16x16;
            this.allowClassIndexingButtonItem.Name = "allowClassIndexingButtonItem";
            this.allowClassIndexingButtonItem.Text = "buttonItem3";
            this.allowClassIndexingButtonItem.Click += new System.EventHandler(this.allowClassIndexingButtonItem_Click);
            // 
            // deactivateClassIndexingButtonItem
            // 
            this.deactivateClassIndexingButtonItem.Image = global::Valtevel.Properties.Resources.Cancel_16x16;
            this.deactivateClassIndexingButtonItem.Name = "deactivateClassIndexingButtonItem";
            this.deactivateClassIndexingButtonItem.Text = "buttonItem4";
            this.deactivateClassIndexingButtonItem.Click += new System.EventHandler(this.deactivateClassIndexingButtonItem_Click);
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel2;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "Zuordnung";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.equivalenceAlgorithmDataPanel);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(843, 147);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 22;
            this.tabControlPanel4.TabItem = this.tabItem6;
            // 
            // equivalenceAlgorithmDataPanel
            // 
            this.equivalenceAlgorithmDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.Disabled;
            this.equivalenceAlgorithmDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.equivalenceAlgorithmDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.equivalenceAlgorithmDataPanel.Controls.Add(this.panPanel3);
            this.equivalenceAlgorithmDataPanel.Controls.Add(this.bar4);
            this.equivalenceAlgorithmDataPanel.DataManager = null;
            this.equivalenceAlgorithmDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.equivalenceAlgorithmDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.equivalenceAlgorithmDataPanel.ForceSave = false;
            this.equivalenceAlgorithmDataPanel.Location = new System.Drawing.Point(1, 1);
            this.equivalenceAlgorithmDataPanel.Name = "equivalenceAlgorithmDataPanel";
            this.equivalenceAlgorithmDataPanel.PersistentObject = null;
            this.equivalenceAlgorithmDataPanel.Size = new System.Drawing.Size(841, 145);
            this.equivalenceAlgorithmDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.equivalenceAlgorithmDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.equivalenceAlgorithmDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.equivalenceAlgorithmDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.equivalenceAlgorithmDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.equivalenceAlgorithmDataPanel.Style.GradientAngle = 90;
            this.equivalenceAlgorithmDataPanel.TabIndex = 0;
            this.equivalenceAlgorithmDataPanel.Transparent = false;
            // 
            // panPanel3
            // 
            this.panPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel3.Controls.Add(this.panPanel4);
            this.panPanel3.Controls.Add(this.expandableSplitter4);
            this.panPanel3.Controls.Add(this.errorTextBox);
            this.panPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel3.Location = new System.Drawing.Point(0, 25);
            this.panPanel3.Name = "panPanel3";
            this.panPanel3.Size = new System.Drawing.Size(841, 120);
            this.panPanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel3.Style.GradientAngle = 90;
            this.panPanel3.TabIndex = 3;
            this.panPanel3.Transparent = false;
            // 
            // panPanel4
            // 
            this.panPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel4.Controls.Add(this.evaluatedStringTextBox);
            this.panPanel4.Controls.Add(this.panPanel5);
            this.panPanel4.Controls.Add(this.expandableSplitter5);
            this.panPanel4.Controls.Add(this.algorithmTextBox);
            this.panPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel4.Location = new System.Drawing.Point(0, 0);
            this.panPanel4.Name = "panPanel4";
            this.panPanel4.Size = new System.Drawing.Size(841, 86);
            this.panPanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel4.Style.GradientAngle = 90;
            this.panPanel4.TabIndex = 26;
            this.panPanel4.Text = "panPanel4";
            this.panPanel4.Transparent = false;
            // 
            // evaluatedStringTextBox
            // 
            this.evaluatedStringTextBox.BackColor = System.Drawing.Color.White;
            this.evaluatedStringTextBox.Border.Class = "TextBoxBorder";
            this.evaluatedStringTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.evaluatedStringTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.evaluatedStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluatedStringTextBox.EditingControlDataGridView = null;
            this.evaluatedStringTextBox.EditingControlFormattedValue = null;
            this.evaluatedStringTextBox.EditingControlRowIndex = 0;
            this.evaluatedStringTextBox.EditingControlValueChanged = false;
            this.evaluatedStringTextBox.EditingPanelCursor = null;
            this.evaluatedStringTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.evaluatedStringTextBox.ForeColor = System.Drawing.Color.Black;
            this.evaluatedStringTextBox.Location = new System.Drawing.Point(529, 21);
            this.evaluatedStringTextBox.MaxValue = null;
            this.evaluatedStringTextBox.MinValue = null;
            this.evaluatedStringTextBox.Multiline = true;
            this.evaluatedStringTextBox.Name = "evaluatedStringTextBox";
            this.evaluatedStringTextBox.NullIfEmpty = false;
            this.evaluatedStringTextBox.NumberFormat = null;
            this.evaluatedStringTextBox.NumberUnit = null;
            this.evaluatedStringTextBox.Owner = null;
            this.evaluatedStringTextBox.PreventEnterBeep = true;
            this.evaluatedStringTextBox.PropertyDescription = null;
            this.evaluatedStringTextBox.PropertyLabel = null;
            this.evaluatedStringTextBox.PropertyName = null;
            this.evaluatedStringTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.evaluatedStringTextBox.ReadOnly = true;
            this.evaluatedStringTextBox.Size = new System.Drawing.Size(312, 65);
            this.evaluatedStringTextBox.TabIndex = 32;
            // 
            // panPanel5
            // 
            this.panPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel5.Controls.Add(this.testStringTextBox);
            this.panPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel5.Location = new System.Drawing.Point(529, 0);
            this.panPanel5.Name = "panPanel5";
            this.panPanel5.Size = new System.Drawing.Size(312, 21);
            this.panPanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel5.Style.GradientAngle = 90;
            this.panPanel5.TabIndex = 24;
            this.panPanel5.Text = "panPanel5";
            this.panPanel5.Transparent = false;
            // 
            // testStringTextBox
            // 
            this.testStringTextBox.BackColor = System.Drawing.Color.White;
            this.testStringTextBox.Border.Class = "TextBoxBorder";
            this.testStringTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.testStringTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.testStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testStringTextBox.EditingControlDataGridView = null;
            this.testStringTextBox.EditingControlFormattedValue = null;
            this.testStringTextBox.EditingControlRowIndex = 0;
            this.testStringTextBox.EditingControlValueChanged = false;
            this.testStringTextBox.EditingPanelCursor = null;
            this.testStringTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.testStringTextBox.ForeColor = System.Drawing.Color.Black;
            this.testStringTextBox.Location = new System.Drawing.Point(0, 0);
            this.testStringTextBox.MaxValue = null;
            this.testStringTextBox.MinValue = null;
            this.testStringTextBox.Name = "testStringTextBox";
            this.testStringTextBox.NullIfEmpty = false;
            this.testStringTextBox.NumberFormat = null;
            this.testStringTextBox.NumberUnit = null;
            this.testStringTextBox.Owner = null;
            this.testStringTextBox.PreventEnterBeep = true;
            this.testStringTextBox.PropertyDescription = null;
            this.testStringTextBox.PropertyLabel = null;
            this.testStringTextBox.PropertyName = null;
            this.testStringTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.testStringTextBox.Size = new System.Drawing.Size(312, 20);
            this.testStringTextBox.TabIndex = 15;
            this.testStringTextBox.TextChanged += new System.EventHandler(this.testStringTextBox_TextChanged);
            // 
            // expandableSplitter5
            // 
            this.expandableSplitter5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter5.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter5.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter5.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter5.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter5.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter5.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter5.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter5.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter5.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter5.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter5.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter5.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter5.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter5.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter5.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter5.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter5.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter5.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter5.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter5.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter5.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter5.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter5.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter5.Location = new System.Drawing.Point(523, 0);
            this.expandableSplitter5.Name = "expandableSplitter5";
            this.expandableSplitter5.Size = new System.Drawing.Size(6, 86);
            this.expandableSplitter5.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter5.TabIndex = 7;
            this.expandableSplitter5.TabStop = false;
            // 
            // algorithmTextBox
            // 
            this.algorithmTextBox.AcceptsTab = true;
            this.algorithmTextBox.BackColor = System.Drawing.Color.White;
            this.algorithmTextBox.Border.Class = "TextBoxBorder";
            this.algorithmTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.algorithmTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.algorithmTextBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.algorithmTextBox.EditingControlDataGridView = null;
            this.algorithmTextBox.EditingControlFormattedValue = null;
            this.algorithmTextBox.EditingControlRowIndex = 0;
            this.algorithmTextBox.EditingControlValueChanged = false;
            this.algorithmTextBox.EditingPanelCursor = null;
            this.algorithmTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.algorithmTextBox.ForeColor = System.Drawing.Color.Black;
            this.algorithmTextBox.Location = new System.Drawing.Point(0, 0);
            this.algorithmTextBox.MaxValue = null;
            this.algorithmTextBox.MinValue = null;
            this.algorithmTextBox.Multiline = true;
            this.algorithmTextBox.Name = "algorithmTextBox";
            this.algorithmTextBox.NullIfEmpty = false;
            this.algorithmTextBox.NumberFormat = null;
            this.algorithmTextBox.NumberUnit = null;
            this.algorithmTextBox.Owner = this.equivalenceAlgorithmDataPanel;
            this.algorithmTextBox.PreventEnterBeep = true;
            this.algorithmTextBox.PropertyDescription = null;
            this.algorithmTextBox.PropertyLabel = null;
            this.algorithmTextBox.PropertyName = "Algorithm";
            this.algorithmTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.algorithmTextBox.Size = new System.Drawing.Size(523, 86);
            this.algorithmTextBox.TabIndex = 6;
            // 
            // expandableSplitter4
            // 
            this.expandableSplitter4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter4.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter4.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter4.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter4.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter4.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter4.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter4.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter4.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter4.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter4.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter4.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter4.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter4.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter4.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter4.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter4.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter4.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter4.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter4.Location = new System.Drawing.Point(0, 86);
            this.expandableSplitter4.Name = "expandableSplitter4";
            this.expandableSplitter4.Size = new System.Drawing.Size(841, 6);
            this.expandableSplitter4.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter4.TabIndex = 22;
            this.expandableSplitter4.TabStop = false;
            // 
            // errorTextBox
            // 
            this.errorTextBox.BackColor = System.Drawing.Color.White;
            this.errorTextBox.Border.Class = "TextBoxBorder";
            this.errorTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.errorTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.errorTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.errorTextBox.EditingControlDataGridView = null;
            this.errorTextBox.EditingControlFormattedValue = null;
            this.errorTextBox.EditingControlRowIndex = 0;
            this.errorTextBox.EditingControlValueChanged = false;
            this.errorTextBox.EditingPanelCursor = null;
            this.errorTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.errorTextBox.ForeColor = System.Drawing.Color.Black;
            this.errorTextBox.Location = new System.Drawing.Point(0, 92);
            this.errorTextBox.MaxValue = null;
            this.errorTextBox.MinValue = null;
            this.errorTextBox.Multiline = true;
            this.errorTextBox.Name = "errorTextBox";
            this.errorTextBox.NullIfEmpty = false;
            this.errorTextBox.NumberFormat = null;
            this.errorTextBox.NumberUnit = null;
            this.errorTextBox.Owner = null;
            this.errorTextBox.PreventEnterBeep = true;
            this.errorTextBox.PropertyDescription = null;
            this.errorTextBox.PropertyLabel = null;
            this.errorTextBox.PropertyName = null;
            this.errorTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.errorTextBox.ReadOnly = true;
            this.errorTextBox.Size = new System.Drawing.Size(841, 28);
            this.errorTextBox.TabIndex = 4;
            // 
            // bar4
            // 
            this.bar4.AntiAlias = true;
            this.bar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar4.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar4.IsMaximized = false;
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addAlgorithmButtonItem,
            this.saveEquivalenceAlgorithmButtonItem,
            this.compileButtonItem});
            this.bar4.Location = new System.Drawing.Point(0, 0);
            this.bar4.Name = "bar4";
            this.bar4.Size = new System.Drawing.Size(841, 25);
            this.bar4.Stretch = true;
            this.bar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar4.TabIndex = 0;
            this.bar4.TabStop = false;
            this.bar4.Text = "bar4";
            // 
            // addAlgorithmButtonItem
            // 
            this.addAlgorithmButtonItem.Image = global::Valtevel.Properties.Resources.Add_16x16;
            this.addAlgorithmButtonItem.Name = "addAlgorithmButtonItem";
            this.addAlgorithmButtonItem.Text = "buttonItem3";
            this.addAlgorithmButtonItem.Click += new System.EventHandler(this.addAlgorithmButtonItem_Click);
            // 
            // saveEquivalenceAlgorithmButtonItem
            // 
            this.saveEquivalenceAlgorithmButtonItem.Image = global::Valtevel.Properties.Resources.Save_16x16;
            this.saveEquivalenceAlgorithmButtonItem.Name = "saveEquivalenceAlgorithmButtonItem";
            this.saveEquivalenceAlgorithmButtonItem.Text = "buttonItem3";
            this.saveEquivalenceAlgorithmButtonItem.Click += new System.EventHandler(this.saveEquivalenceAlgorithmButtonItem_Click);
            // 
            // compileButtonItem
            // 
            this.compileButtonItem.Image = global::Valtevel.Properties.Resources.PlayArrow_16x16;
            this.compileButtonItem.Name = "compileButtonItem";
            this.compileButtonItem.Text = "buttonItem3";
            this.compileButtonItem.Click += new System.EventHandler(this.compileButtonItem_Click);
            // 
            // tabItem6
            // 
            this.tabItem6.AttachedControl = this.tabControlPanel4;
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "Äquivalenz-Algorithmus";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.panPanel2);
            this.tabControlPanel3.Controls.Add(this.expandableSplitter3);
            this.tabControlPanel3.Controls.Add(this.panN2MControl);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(843, 147);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 5;
            this.tabControlPanel3.TabItem = this.tabItem5;
            // 
            // panPanel2
            // 
            this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel2.Controls.Add(this.classSettingsDataGridView);
            this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel2.Location = new System.Drawing.Point(1, 1);
            this.panPanel2.Name = "panPanel2";
            this.panPanel2.Size = new System.Drawing.Size(336, 145);
            this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel2.Style.GradientAngle = 90;
            this.panPanel2.TabIndex = 2;
            this.panPanel2.Text = "panPanel2";
            this.panPanel2.Transparent = false;
            this.panPanel2.UserPropertiesEnabled = true;
            // 
            // classSettingsDataGridView
            // 
            this.classSettingsDataGridView.ActiveType = null;
            this.classSettingsDataGridView.ActiveView = null;
            this.classSettingsDataGridView.AllowBulkInput = false;
            this.classSettingsDataGridView.AllowUserToAddRows = false;
            this.classSettingsDataGridView.AllowUserToDeleteRows = false;
            this.classSettingsDataGridView.AllowUserToResizeRows = false;
            this.classSettingsDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.classSettingsDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.classSettingsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.classSettingsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.classSettingsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.classSettingsDataGridView.DataManager = null;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.classSettingsDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.classSettingsDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("classSettingsDataGridView.Defaults")));
            this.classSettingsDataGridView.DisableRendering = false;
            this.classSettingsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classSettingsDataGridView.EnableHeadersVisualStyles = false;
            this.classSettingsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.classSettingsDataGridView.Location = new System.Drawing.Point(0, 0);
            this.classSettingsDataGridView.ModuleName = null;
            this.classSettingsDataGridView.Name = "classSettingsDataGridView";
            this.classSettingsDataGridView.OwningObj = null;
            this.classSettingsDataGridView.PanColumns = null;
            this.classSettingsDataGridView.PersistentType = null;
            this.classSettingsDataGridView.PropertyDescription = null;
            this.classSettingsDataGridView.PropertyLabel = null;
            this.classSettingsDataGridView.PropertyName = null;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.classSettingsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.classSettingsDataGridView.RowHeadersVisible = false;
            this.classSettingsDataGridView.Size = new System.Drawing.Size(336, 145);
            this.classSettingsDataGridView.SumColumns = null;
            this.classSettingsDataGridView.TabIndex = 3;
            this.classSettingsDataGridView.UserProperties = null;
            this.classSettingsDataGridView.UserPropertiesEnabled = true;
            this.classSettingsDataGridView.ViewName = null;
            this.classSettingsDataGridView.SelectionChanged += new System.EventHandler(this.classSettingsDataGridView_SelectionChanged);
            // 
            // expandableSplitter3
            // 
            this.expandableSplitter3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter3.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter3.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter3.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter3.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter3.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter3.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter3.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter3.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter3.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter3.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter3.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter3.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter3.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter3.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter3.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter3.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter3.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter3.Location = new System.Drawing.Point(337, 1);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new System.Drawing.Size(6, 145);
            this.expandableSplitter3.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter3.TabIndex = 1;
            this.expandableSplitter3.TabStop = false;
            // 
            // panN2MControl
            // 
            this.panN2MControl.Autosave = true;
            this.panN2MControl.BackColor = System.Drawing.Color.White;
            this.panN2MControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panN2MControl.ForeColor = System.Drawing.Color.Black;
            this.panN2MControl.FromText = "Datenbanken";
            this.panN2MControl.Location = new System.Drawing.Point(343, 1);
            this.panN2MControl.Margin = new System.Windows.Forms.Padding(4);
            this.panN2MControl.MyList = null;
            this.panN2MControl.MyText = "Ziehen Sie die gewünschten Elemente hier herein";
            this.panN2MControl.Name = "panN2MControl";
            this.panN2MControl.PersistenObject = null;
            this.panN2MControl.SaveDepth = 3;
            this.panN2MControl.Size = new System.Drawing.Size(499, 145);
            this.panN2MControl.TabIndex = 0;
            this.panN2MControl.ToList = null;
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel3;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "Data Manager";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 158);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(843, 6);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 25;
            this.expandableSplitter1.TabStop = false;
            // 
            // jobsDataGridView
            // 
            this.jobsDataGridView.ActiveType = null;
            this.jobsDataGridView.ActiveView = null;
            this.jobsDataGridView.AllowBulkInput = false;
            this.jobsDataGridView.AllowUserToResizeRows = false;
            this.jobsDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.RowEdit;
            this.jobsDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.jobsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jobsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.jobsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobsDataGridView.DataManager = null;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jobsDataGridView.DefaultCellStyle = dataGridViewCellStyle11;
            this.jobsDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("jobsDataGridView.Defaults")));
            this.jobsDataGridView.DisableRendering = false;
            this.jobsDataGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.jobsDataGridView.EnableHeadersVisualStyles = false;
            this.jobsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.jobsDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jobsDataGridView.ModuleName = null;
            this.jobsDataGridView.Name = "jobsDataGridView";
            this.jobsDataGridView.OwningObj = null;
            this.jobsDataGridView.PanColumns = null;
            this.jobsDataGridView.PersistentType = null;
            this.jobsDataGridView.PropertyDescription = null;
            this.jobsDataGridView.PropertyLabel = null;
            this.jobsDataGridView.PropertyName = null;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jobsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.jobsDataGridView.RowHeadersVisible = false;
            this.jobsDataGridView.Size = new System.Drawing.Size(843, 158);
            this.jobsDataGridView.SumColumns = null;
            this.jobsDataGridView.TabIndex = 24;
            this.jobsDataGridView.UserProperties = null;
            this.jobsDataGridView.UserPropertiesEnabled = true;
            this.jobsDataGridView.ViewName = null;
            this.jobsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.jobsDataGridView_CellValueChanged);
            this.jobsDataGridView.SelectionChanged += new System.EventHandler(this.jobsDataGridView_SelectionChanged);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel1;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "Indizierung";
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Datenbankzuordnung";
            // 
            // bar1
            // 
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(0, 24);
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = global::Valtevel.Properties.Resources.Add_16x16;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Add";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = global::Valtevel.Properties.Resources.Remove_16x16;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Delete";
            // 
            // panTaskControl
            // 
            this.panTaskControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panTaskControl.ForeColor = System.Drawing.Color.Black;
            this.panTaskControl.Location = new System.Drawing.Point(484, 0);
            this.panTaskControl.Name = "panTaskControl";
            this.panTaskControl.ShowState = false;
            this.panTaskControl.Size = new System.Drawing.Size(603, 27);
            this.panTaskControl.TabIndex = 0;
            this.panTaskControl.Tasker = null;
            // 
            // IndexConfigurationModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 596);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IndexConfigurationModule";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "Indizierungseinstellungen";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.moduleFooterPanelEx.ResumeLayout(false);
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).EndInit();
            this.panTabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl2)).EndInit();
            this.panTabControl2.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.tabControlPanel4.ResumeLayout(false);
            this.equivalenceAlgorithmDataPanel.ResumeLayout(false);
            this.panPanel3.ResumeLayout(false);
            this.panPanel4.ResumeLayout(false);
            this.panPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.panPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classSettingsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion        
    }
}
