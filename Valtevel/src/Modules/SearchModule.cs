/*
 * Runs a full-text search over stored objects and shows the hits. Search asks SearchEngine for
 * keys, times the call, fills the type filter list and then calls ExecuteSearch, which filters
 * ResultKeys by the selected types and binds them to the result grid. Selecting a hit fills the
 * object grid with its root object. Selecting in that grid fills the reference grid with the
 * object the hit was found in. The text box can also deliver results through OnSearched, which
 * skips the timing and suggestion steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using System.Windows.Forms;
using Valtevel.Core.Search;
using Valtevel.Tools;
using PanTabControl = Valtevel.Gui.Controls.PanTabControl;

namespace Valtevel.Modules
{
    public class SearchModule : PanModule
    {
        private PanPanel panPanel2;
        private PictureBox searchPictureBox;
        private PanLabel resultLabel;
        private PanLabel panLabel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private PanLabel suggestionLabel;
        private PanLabel askLabel;
        private PanLabel searchTimeLabel;
        private PanLabel panLabel1;
        private PanListView typeListView;
        private ColumnHeader columnHeader1;
        private PanSearchTextBox searchTextBox;
        private PanTabControl panTabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private PanDataGridView referenceObjectDataGridView;
        private PanDataGridView objectDataGridView;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private PanDataGridView searchDataGridView;

        public string SearchString
        {
            get { return searchTextBox.Text; }
            set { searchTextBox.Text = value; }
        }

        public SearchEngine SearchEngine { get; set; } = new SearchEngine();

        /// <summary>
        /// Kept only as label text, so the getter parses whatever the setter or the designer ("0")
        /// last wrote.
        /// </summary>
        public int Results
        {
            get { return int.Parse(resultLabel.Text); }
            set { resultLabel.Text = value.ToString(); }
        }

        /// <summary>
        /// Seconds, written and parsed with the current culture; Search stores 1500 ms as 1.5.
        /// </summary>
        public double SearchTime
        {
            get { return double.Parse(searchTimeLabel.Text); }
            set { searchTimeLabel.Text = value.ToString(); }
        }

        /// <summary>
        /// Null hides both the suggestion and its prompt label; while hidden, the getter returns
        /// null instead of stale text.
        /// </summary>
        public string Suggestion
        {
            get
            {
                return suggestionLabel.Visible ? suggestionLabel.Text : null;
            }
            set
            {
                if (value == null)
                {
                    suggestionLabel.Visible = false;
                    askLabel.Visible = false;
                }
                else
                {
                    suggestionLabel.Text = value;
                    suggestionLabel.Visible = true;
                    askLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Rebuilt from the current selection on every read; an empty list means ExecuteSearch
        /// applies no type filter.
        /// </summary>
        public List<string> Types
        {
            get
            {
                var types = new List<string>();
                foreach (ListViewItem item in typeListView.SelectedItems)
                {
                    types.Add(item.Text);
                }
                return types;
            }
        }

        /// <summary>
        /// The selected row of the result grid, or null when nothing is selected.
        /// </summary>
        public SearchKey SearchKey
        {
            get { return searchDataGridView.GetSelectedObject<SearchKey>(); }
        }

        /// <summary>
        /// Unfiltered hits of the last search; ExecuteSearch reads it, so it has to be assigned
        /// before any filtering runs.
        /// </summary>
        public List<SearchKey> ResultKeys { get; set; }

        private IContainer components = null;

        public SearchModule(PanTree tree) : base(tree)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Globals.Loading stays true until the grids are rebuilt. The suggestion is cleared first,
        /// so it only shows after a search that found nothing. InitTypes clears the type list and
        /// its selection, so the following ExecuteSearch shows all hits unfiltered.
        /// </summary>
        public void Search(string searchString, SearchEngine searchEngine)
        {
            Globals.Loading = true;
            SearchString = searchString;
            SearchEngine = searchEngine;
            Suggestion = null;
            var watch = new Stopwatch();
            watch.Start();
            ResultKeys = SearchEngine.Search(SearchString);
            if (ResultKeys.Count == 0)
            {
                // The equivalent-key lookup runs inside the timed span, so a search with no hits
                // reports a longer time.
                Suggestion = SearchEngine.GetEquivalentKeys(SearchString).FirstOrDefault();
            }
            watch.Stop();
            SearchTime = watch.ElapsedMilliseconds / 1000.0;
            InitTypes();

            ExecuteSearch();
            Globals.Loading = false;
        }

        public void ExecuteSearch()
        {
            var newResult = ResultKeys;
            if (Types.Count > 0)
            {
                // Keeps keys whose root entry type is selected; with "Customer" selected, hits
                // found inside a referenced "Address" of a customer remain.
                newResult =  newResult.Where(key => Types.Contains(key.RootEntry.ObjectType)).ToList();
            }
            searchDataGridView.SetData(DataManager, newResult, s => new Dictionary<object, PanColumnInfo>
            {
                {s.Ident, new PanTextBoxColumnInfo("Ident")},
                {s.Weight, new PanTextBoxColumnInfo("Weight")},
                {s.PropertyName, new PanTextBoxColumnInfo("Found in")},
                {s.EquivalenceClass, new PanTextBoxColumnInfo("EquivalenceClass")},
            });
            // Counts the rows bound after filtering, not ResultKeys, so the label follows the type
            // filter.
            Results = searchDataGridView.Objects.Count;
        }

        public void InitObject()
        {
            // The reference grid is not set here; it follows from objectDataGridView's
            // SelectionChanged.
            GenericInit(objectDataGridView, SearchKey?.PersistentRootObject);
        }

        public void InitReferenceObject()
        {
            // Only a hit found in a referenced object (Entry differs from RootEntry) shows the
            // second grid; a hit in the root object hides it.
            GenericInit(referenceObjectDataGridView, SearchKey == null || SearchKey.Entry == SearchKey.RootEntry ? null : SearchKey.PersistentObject);
        }

        /// <summary>
        /// Shows one object as a single-row grid with a column per database column and reference,
        /// then selects every cell whose text contains any space-separated word of SearchString,
        /// ignoring case. A null object or no selected hit hides the grid instead.
        /// </summary>
        private void GenericInit(PanDataGridView dataGrid, IPersistent persistentObject)
        {
            if (SearchKey != null && persistentObject != null)
            {
                var props = new List<PropertyInfo>();
                var colInfos = new Dictionary<string, PanColumnInfo>();
                dataGrid.Show();
                props.AddRange(persistentObject.PersistentType.GetDbColumns(persistentObject.GetType(), persistentObject.DataManager).Keys);
                props.AddRange(persistentObject.PersistentType.DbReferences.Keys);
                // The list is typed as List<T> for the object's runtime type, because SetData is
                // invoked generically with that same type.
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(persistentObject.GetType()));
                list.Add(persistentObject);
                foreach (var info in props)
                {
                    // Bool properties get checkbox columns, all others text columns; a property
                    // name appearing twice makes Add throw.
                    colInfos.Add(info.Name, info.PropertyType != typeof(bool) ? new PanTextBoxColumnInfo(info.Name) : new PanCheckBoxColumnInfo(info.Name));
                }
                ClassTools.GenericInvoke(dataGrid, "SetData", new[] { typeof(DataManager), typeof(IEnumerable), typeof(Dictionary<string, PanColumnInfo>) }, persistentObject.GetType(), persistentObject.DataManager, list, colInfos);
                // Clears the default selection so that only matching cells end up selected; these
                // selection changes raise objectDataGridView's handler.
                dataGrid.ClearSelection();
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // An empty SearchString yields one empty word, which every non-null cell
                        // contains, so all such cells get selected.
                        foreach (var value in SearchString.Split(' '))
                        {
                            try
                            {
                                // Exceptions from reading or converting a cell value are
                                // swallowed, and that cell stays unselected.
                                if (cell.Value != null && cell.Value.ToString().ToLower().Contains(value.ToLower()))
                                {
                                    cell.Selected = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                dataGrid.Hide();
            }
        }

        public void InitTypes()
        {
            typeListView.Items.Clear();
            // Offers every distinct type in the searchentries table, not only types present in the
            // current hits.
            foreach (DataRow row in DataManager.Db.Query("SELECT DISTINCT objectType FROM searchentries").Rows)
            {
                typeListView.Items.Add(row[0].ToString());
            }
        }

        private void searchPictureBox_Click(object sender, EventArgs e)
        {
            Search(SearchString, SearchEngine);
        }

        private void searchDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InitObject();
        }

        private void suggestionLabel_Click(object sender, EventArgs e)
        {
            // Searching with the suggestion also writes it into the text box through SearchString.
            Search(Suggestion, SearchEngine);
        }

        private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Search(SearchString, SearchEngine);
            }
        }

        private void typeDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ExecuteSearch();
        }

        private void typeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExecuteSearch();
        }

        private void objectDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InitReferenceObject();
        }

        private void searchTextBox_OnSearched(object sender, IList results)
        {
            // The cast requires the text box to deliver a List<SearchKey>; time and suggestion
            // labels keep their previous values.
            var newResults = (List<SearchKey>)results;
            ResultKeys = newResults;
            InitTypes();
            ExecuteSearch();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the filter panel, the toolbar row, the result grid, a splitter and the object tab
        /// top to bottom, and wires the click, selection and OnSearched handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(SearchModule));
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            panPanel2 = new PanPanel();
            searchTextBox = new PanSearchTextBox();
            searchTimeLabel = new PanLabel();
            panLabel1 = new PanLabel();
            suggestionLabel = new PanLabel();
            askLabel = new PanLabel();
            searchPictureBox = new PictureBox();
            resultLabel = new PanLabel();
            panLabel3 = new PanLabel();
            expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            typeListView = new PanListView();
            columnHeader1 = new ColumnHeader();
            tabItem1 = new DevComponents.DotNetBar.TabItem(components);
            searchDataGridView = new PanDataGridView();
            panTabControl1 = new PanTabControl();
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            referenceObjectDataGridView = new PanDataGridView();
            objectDataGridView = new PanDataGridView();
            tabItem2 = new DevComponents.DotNetBar.TabItem(components);
            expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            ((ISupportInitialize)moduleTree).BeginInit();
            modulePanel.SuspendLayout();
            ((ISupportInitialize)menuBar).BeginInit();
            panPanel2.SuspendLayout();
            ((ISupportInitialize)searchPictureBox).BeginInit();
            expandablePanel1.SuspendLayout();
            ((ISupportInitialize)searchDataGridView).BeginInit();
            ((ISupportInitialize)panTabControl1).BeginInit();
            panTabControl1.SuspendLayout();
            tabControlPanel1.SuspendLayout();
            ((ISupportInitialize)referenceObjectDataGridView).BeginInit();
            ((ISupportInitialize)objectDataGridView).BeginInit();
            SuspendLayout();
            // moduleTree
            moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            moduleTree.Location = new Point(0, 182);
            moduleTree.Margin = new Padding(2);
            moduleTree.Size = new Size(234, 365);
            // moduleRibbonControl
            moduleRibbonControl.BackColor = Color.White;
            moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            moduleRibbonControl.Location = new Point(0, 31);
            moduleRibbonControl.Margin = new Padding(2);
            moduleRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            moduleRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            moduleRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            moduleRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            moduleRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            moduleRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            moduleRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            moduleRibbonControl.SystemText.QatDialogOkButton = "OK";
            moduleRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            moduleRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            moduleRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            // modulePanel
            modulePanel.Controls.Add(panTabControl1);
            modulePanel.Controls.Add(expandableSplitter1);
            modulePanel.Controls.Add(searchDataGridView);
            modulePanel.Controls.Add(panPanel2);
            modulePanel.Controls.Add(expandablePanel1);
            modulePanel.Location = new Point(244, 182);
            modulePanel.Margin = new Padding(4);
            modulePanel.Size = new Size(714, 365);
            modulePanel.Style.Alignment = StringAlignment.Center;
            modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            modulePanel.Style.GradientAngle = 90;
            // menuBar
            menuBar.Margin = new Padding(4);
            menuBar.MinimumSize = new Size(0, 31);
            menuBar.Size = new Size(958, 31);
            // expandableSplitter
            expandableSplitter.BackColor = Color.White;
            expandableSplitter.BackColor2 = Color.FromArgb(204, 204, 204);
            expandableSplitter.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.ExpandFillColor = Color.FromArgb(204, 204, 204);
            expandableSplitter.ExpandFillColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.GripLightColor = Color.FromArgb(241, 241, 241);
            expandableSplitter.GripLightColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.HotBackColor = Color.FromArgb(1, 115, 199);
            expandableSplitter.HotBackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.HotExpandFillColor = Color.FromArgb(204, 204, 204);
            expandableSplitter.HotExpandFillColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.HotGripDarkColor = Color.FromArgb(204, 204, 204);
            expandableSplitter.HotGripDarkColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.HotGripLightColor = Color.FromArgb(241, 241, 241);
            expandableSplitter.HotGripLightColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)62;
            expandableSplitter.Location = new Point(234, 182);
            expandableSplitter.Margin = new Padding(2);
            expandableSplitter.Size = new Size(10, 365);
            // moduleFooterPanelEx
            moduleFooterPanelEx.Location = new Point(0, 547);
            moduleFooterPanelEx.Margin = new Padding(2);
            moduleFooterPanelEx.Style.Alignment = StringAlignment.Center;
            moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            moduleFooterPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            moduleFooterPanelEx.Style.GradientAngle = 90;
            // panPanel2
            panPanel2.CanvasColor = SystemColors.Control;
            panPanel2.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            panPanel2.Controls.Add(searchTextBox);
            panPanel2.Controls.Add(searchTimeLabel);
            panPanel2.Controls.Add(panLabel1);
            panPanel2.Controls.Add(suggestionLabel);
            panPanel2.Controls.Add(askLabel);
            panPanel2.Controls.Add(searchPictureBox);
            panPanel2.Controls.Add(resultLabel);
            panPanel2.Controls.Add(panLabel3);
            panPanel2.DisabledBackColor = Color.Empty;
            panPanel2.Dock = DockStyle.Top;
            panPanel2.Location = new Point(0, 26);
            panPanel2.Name = "panPanel2";
            panPanel2.Size = new Size(714, 26);
            panPanel2.Style.Alignment = StringAlignment.Center;
            panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panPanel2.Style.GradientAngle = 90;
            panPanel2.TabIndex = 73;
            panPanel2.Transparent = false;
            panPanel2.UserPropertiesEnabled = false;
            // searchTextBox
            searchTextBox.BackColor = Color.White;
            searchTextBox.Border.Class = "TextBoxBorder";
            searchTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            searchTextBox.DisabledBackColor = Color.White;
            searchTextBox.EditingControlDataGridView = null;
            searchTextBox.EditingControlFormattedValue = null;
            searchTextBox.EditingControlRowIndex = 0;
            searchTextBox.EditingControlValueChanged = false;
            searchTextBox.EditingPanelCursor = null;
            searchTextBox.ForeColor = Color.Black;
            searchTextBox.Location = new Point(30, 3);
            searchTextBox.MaxValue = null;
            searchTextBox.MinValue = null;
            searchTextBox.Name = "searchTextBox";
            searchTextBox.NullIfEmpty = false;
            searchTextBox.NumberFormat = null;
            searchTextBox.ObjectType = null;
            searchTextBox.Owner = null;
            searchTextBox.PreventEnterBeep = true;
            searchTextBox.PropertyDescription = null;
            searchTextBox.PropertyLabel = null;
            searchTextBox.PropertyName = null;
            searchTextBox.PropertyType = PanTextBox.DataType.Text;
            searchTextBox.SearchOnEnter = true;
            searchTextBox.ShowSuggestions = true;
            searchTextBox.Size = new Size(149, 20);
            searchTextBox.TabIndex = 10;
            searchTextBox.OnSearched += new PanSearchTextBox.SearchHandler(searchTextBox_OnSearched);
            // searchTimeLabel
            searchTimeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            searchTimeLabel.AutoSize = true;
            searchTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            searchTimeLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            searchTimeLabel.ForeColor = Color.Black;
            searchTimeLabel.Location = new Point(650, 4);
            searchTimeLabel.Name = "searchTimeLabel";
            searchTimeLabel.PropertyDescription = null;
            searchTimeLabel.PropertyName = null;
            searchTimeLabel.ReadOnly = false;
            searchTimeLabel.Size = new Size(13, 15);
            searchTimeLabel.TabIndex = 9;
            searchTimeLabel.Text = "0";
            // panLabel1
            panLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel1.ForeColor = Color.Black;
            panLabel1.Location = new Point(634, 3);
            panLabel1.Name = "panLabel1";
            panLabel1.PropertyDescription = null;
            panLabel1.PropertyName = null;
            panLabel1.ReadOnly = false;
            panLabel1.Size = new Size(15, 17);
            panLabel1.TabIndex = 8;
            panLabel1.Text = "in";
            // suggestionLabel
            suggestionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            suggestionLabel.Cursor = Cursors.Hand;
            suggestionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
            suggestionLabel.ForeColor = Color.Black;
            suggestionLabel.Location = new Point(290, 3);
            suggestionLabel.Name = "suggestionLabel";
            suggestionLabel.PropertyDescription = null;
            suggestionLabel.PropertyName = null;
            suggestionLabel.ReadOnly = false;
            suggestionLabel.Size = new Size(105, 17);
            suggestionLabel.TabIndex = 7;
            suggestionLabel.Text = "#SuggestionString";
            suggestionLabel.Visible = false;
            suggestionLabel.Click += new EventHandler(suggestionLabel_Click);
            // askLabel
            askLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            askLabel.ForeColor = Color.Black;
            askLabel.Location = new Point(210, 3);
            askLabel.Name = "askLabel";
            askLabel.PropertyDescription = null;
            askLabel.PropertyName = null;
            askLabel.ReadOnly = false;
            askLabel.Size = new Size(63, 17);
            askLabel.TabIndex = 6;
            askLabel.Text = "Meinten Sie";
            askLabel.Visible = false;
            // searchPictureBox
            searchPictureBox.ForeColor = Color.Black;
            searchPictureBox.Image = Valtevel.Properties.Resources.Search_16x16;
            searchPictureBox.Location = new Point(6, 3);
            searchPictureBox.Name = "searchPictureBox";
            searchPictureBox.Size = new Size(18, 20);
            searchPictureBox.TabIndex = 5;
            searchPictureBox.TabStop = false;
            searchPictureBox.Click += new EventHandler(searchPictureBox_Click);
            // resultLabel
            resultLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            resultLabel.AutoSize = true;
            resultLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resultLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            resultLabel.ForeColor = Color.Black;
            resultLabel.Location = new Point(606, 4);
            resultLabel.Name = "resultLabel";
            resultLabel.PropertyDescription = null;
            resultLabel.PropertyName = null;
            resultLabel.ReadOnly = false;
            resultLabel.Size = new Size(13, 15);
            resultLabel.TabIndex = 3;
            resultLabel.Text = "0";
            // panLabel3
            panLabel3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel3.ForeColor = Color.Black;
            panLabel3.Location = new Point(513, 3);
            panLabel3.Name = "panLabel3";
            panLabel3.PropertyDescription = null;
            panLabel3.PropertyName = null;
            panLabel3.ReadOnly = false;
            panLabel3.Size = new Size(94, 17);
            panLabel3.TabIndex = 2;
            panLabel3.Text = "Einträge gefunden";
            // expandablePanel1
            expandablePanel1.CanvasColor = SystemColors.Control;
            expandablePanel1.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            expandablePanel1.Controls.Add(typeListView);
            expandablePanel1.DisabledBackColor = Color.Empty;
            expandablePanel1.Dock = DockStyle.Top;
            expandablePanel1.Expanded = false;
            expandablePanel1.ExpandedBounds = new Rectangle(0, 0, 952, 268);
            expandablePanel1.HideControlsWhenCollapsed = true;
            expandablePanel1.Location = new Point(0, 0);
            expandablePanel1.Name = "expandablePanel1";
            expandablePanel1.Size = new Size(714, 26);
            expandablePanel1.Style.Alignment = StringAlignment.Center;
            expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandablePanel1.Style.GradientAngle = 90;
            expandablePanel1.TabIndex = 72;
            expandablePanel1.TitleStyle.Alignment = StringAlignment.Center;
            expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel1.TitleStyle.Border = (DevComponents.DotNetBar.eBorderType)7;
            expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandablePanel1.TitleStyle.GradientAngle = 90;
            expandablePanel1.TitleText = "Suchfilter";
            // typeListView
            typeListView.BackColor = Color.White;
            typeListView.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            typeListView.DisplayMember = null;
            typeListView.ForeColor = Color.Black;
            typeListView.IsNullable = false;
            typeListView.Location = new Point(6, 36);
            typeListView.LookupFilter = null;
            typeListView.LookupOrderBy = null;
            typeListView.Name = "typeListView";
            typeListView.PropertyDescription = null;
            typeListView.PropertyLabel = null;
            typeListView.PropertyName = null;
            typeListView.ReadOnly = false;
            typeListView.Size = new Size(232, 166);
            typeListView.TabIndex = 10;
            typeListView.UseCompatibleStateImageBehavior = false;
            typeListView.Values = null;
            typeListView.View = View.Details;
            typeListView.SelectedIndexChanged += new EventHandler(typeListView_SelectedIndexChanged);
            // columnHeader1
            columnHeader1.Text = "Typ";
            columnHeader1.Width = 227;
            // tabItem1
            tabItem1.Name = "tabItem1";
            tabItem1.Text = "tabItem1";
            // searchDataGridView
            searchDataGridView.ActiveType = null;
            searchDataGridView.AllowBulkInput = false;
            searchDataGridView.AllowUserToAddRows = false;
            searchDataGridView.AllowUserToDeleteRows = false;
            searchDataGridView.AllowUserToResizeRows = false;
            searchDataGridView.Autosave = PanDataGridView.AutosaveMode.Disabled;
            searchDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            searchDataGridView.BorderStyle = BorderStyle.None;
            searchDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            searchDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            searchDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            searchDataGridView.Defaults = (Dictionary<string, object>)resources.GetObject("searchDataGridView.Defaults");
            searchDataGridView.DisableRendering = false;
            searchDataGridView.Dock = DockStyle.Top;
            searchDataGridView.EnableHeadersVisualStyles = false;
            searchDataGridView.GridColor = Color.FromArgb(170, 170, 170);
            searchDataGridView.Location = new Point(0, 52);
            searchDataGridView.Margin = new Padding(2);
            searchDataGridView.Name = "searchDataGridView";
            searchDataGridView.OwningObj = null;
            searchDataGridView.PanColumns = null;
            searchDataGridView.PropertyDescription = null;
            searchDataGridView.PropertyLabel = null;
            searchDataGridView.PropertyName = null;
            searchDataGridView.RowHeadersVisible = false;
            searchDataGridView.RowTemplate.Height = 24;
            searchDataGridView.ShowRowColors = true;
            searchDataGridView.Size = new Size(714, 128);
            searchDataGridView.TabIndex = 110;
            searchDataGridView.SelectionChanged += new EventHandler(searchDataGridView_SelectionChanged);
            // panTabControl1
            panTabControl1.BackColor = Color.FromArgb(255, 255, 255);
            panTabControl1.CanReorderTabs = true;
            panTabControl1.Controls.Add(tabControlPanel1);
            panTabControl1.Dock = DockStyle.Fill;
            panTabControl1.ForeColor = Color.Black;
            panTabControl1.Location = new Point(0, 186);
            panTabControl1.Name = "panTabControl1";
            panTabControl1.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            panTabControl1.SelectedTabIndex = 0;
            panTabControl1.Size = new Size(714, 179);
            panTabControl1.Style = (DevComponents.DotNetBar.eTabStripStyle)11;
            panTabControl1.TabIndex = 112;
            panTabControl1.TabLayoutType = (DevComponents.DotNetBar.eTabLayoutType)1;
            panTabControl1.Tabs.Add(tabItem2);
            panTabControl1.Text = "panTabControl1";
            // tabControlPanel1
            tabControlPanel1.Controls.Add(referenceObjectDataGridView);
            tabControlPanel1.Controls.Add(objectDataGridView);
            tabControlPanel1.DisabledBackColor = Color.Empty;
            tabControlPanel1.Dock = DockStyle.Fill;
            tabControlPanel1.Location = new Point(0, 27);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new Padding(1);
            tabControlPanel1.Size = new Size(714, 152);
            tabControlPanel1.Style.BackColor1.Color = Color.White;
            tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(211, 211, 211);
            tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 1;
            tabControlPanel1.TabItem = tabItem2;
            // referenceObjectDataGridView
            referenceObjectDataGridView.ActiveType = null;
            referenceObjectDataGridView.AllowBulkInput = false;
            referenceObjectDataGridView.AllowUserToAddRows = false;
            referenceObjectDataGridView.AllowUserToDeleteRows = false;
            referenceObjectDataGridView.AllowUserToResizeRows = false;
            referenceObjectDataGridView.Autosave = PanDataGridView.AutosaveMode.Disabled;
            referenceObjectDataGridView.BorderStyle = BorderStyle.None;
            referenceObjectDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            referenceObjectDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            referenceObjectDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            referenceObjectDataGridView.Defaults = (Dictionary<string, object>)resources.GetObject("referenceObjectDataGridView.Defaults");
            referenceObjectDataGridView.DisableRendering = false;
            referenceObjectDataGridView.Dock = DockStyle.Fill;
            referenceObjectDataGridView.EnableHeadersVisualStyles = false;
            referenceObjectDataGridView.GridColor = Color.FromArgb(170, 170, 170);
            referenceObjectDataGridView.Location = new Point(1, 116);
            referenceObjectDataGridView.Name = "referenceObjectDataGridView";
            referenceObjectDataGridView.OwningObj = null;
            referenceObjectDataGridView.PanColumns = null;
            referenceObjectDataGridView.PropertyDescription = null;
            referenceObjectDataGridView.PropertyLabel = null;
            referenceObjectDataGridView.PropertyName = null;
            referenceObjectDataGridView.RowHeadersVisible = false;
            referenceObjectDataGridView.ShowRowColors = true;
            referenceObjectDataGridView.Size = new Size(712, 35);
            referenceObjectDataGridView.TabIndex = 1;
            // objectDataGridView
            objectDataGridView.ActiveType = null;
            objectDataGridView.AllowBulkInput = false;
            objectDataGridView.AllowUserToAddRows = false;
            objectDataGridView.AllowUserToDeleteRows = false;
            objectDataGridView.AllowUserToResizeRows = false;
            objectDataGridView.Autosave = PanDataGridView.AutosaveMode.Disabled;
            objectDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            objectDataGridView.BackgroundColor = Color.FromArgb(255, 255, 255);
            objectDataGridView.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            objectDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            objectDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            objectDataGridView.DataManager = null;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            objectDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            objectDataGridView.Defaults = (Dictionary<string, object>)resources.GetObject("objectDataGridView.Defaults");
            objectDataGridView.DisableRendering = false;
            objectDataGridView.Dock = DockStyle.Top;
            objectDataGridView.EnableHeadersVisualStyles = false;
            objectDataGridView.GridColor = Color.FromArgb(170, 170, 170);
            objectDataGridView.Location = new Point(1, 1);
            objectDataGridView.Name = "objectDataGridView";
            objectDataGridView.OwningObj = null;
            objectDataGridView.PanColumns = null;
            objectDataGridView.PropertyDescription = null;
            objectDataGridView.PropertyLabel = null;
            objectDataGridView.PropertyName = null;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            objectDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            objectDataGridView.RowHeadersVisible = false;
            objectDataGridView.ShowRowColors = true;
            objectDataGridView.Size = new Size(712, 115);
            objectDataGridView.TabIndex = 0;
            objectDataGridView.SelectionChanged += new EventHandler(objectDataGridView_SelectionChanged);
            // tabItem2
            tabItem2.AttachedControl = tabControlPanel1;
            tabItem2.Name = "tabItem2";
            tabItem2.Text = "Objektansicht";
            // expandableSplitter1
            expandableSplitter1.BackColor = Color.FromArgb(242, 242, 242);
            expandableSplitter1.BackColor2 = Color.FromArgb(170, 170, 170);
            expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandableSplitter1.Dock = DockStyle.Top;
            expandableSplitter1.ExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.ExpandLineColor = Color.Black;
            expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.ForeColor = Color.Black;
            expandableSplitter1.GripDarkColor = Color.Black;
            expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.GripLightColor = Color.White;
            expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            expandableSplitter1.HotBackColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotBackColor2 = Color.Empty;
            expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            expandableSplitter1.HotExpandFillColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotExpandLineColor = Color.Black;
            expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.HotGripDarkColor = Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotGripLightColor = Color.White;
            expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            expandableSplitter1.Location = new Point(0, 180);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new Size(714, 6);
            expandableSplitter1.Style = (DevComponents.DotNetBar.eSplitterStyle)2;
            expandableSplitter1.TabIndex = 111;
            expandableSplitter1.TabStop = false;
            // SearchModule
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(958, 574);
            ForeColor = Color.Black;
            Margin = new Padding(4);
            Name = "SearchModule";
            Text = "SearchModule";
            ((ISupportInitialize)moduleTree).EndInit();
            modulePanel.ResumeLayout(false);
            ((ISupportInitialize)menuBar).EndInit();
            panPanel2.ResumeLayout(false);
            panPanel2.PerformLayout();
            ((ISupportInitialize)searchPictureBox).EndInit();
            expandablePanel1.ResumeLayout(false);
            ((ISupportInitialize)searchDataGridView).EndInit();
            ((ISupportInitialize)panTabControl1).EndInit();
            panTabControl1.ResumeLayout(false);
            tabControlPanel1.ResumeLayout(false);
            ((ISupportInitialize)referenceObjectDataGridView).EndInit();
            ((ISupportInitialize)objectDataGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
