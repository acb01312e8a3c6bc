/*
 * Lists every stored DataExport in the module tree, binds the selected export to a panel of
 * property-bound fields and a script editor, and offers ribbon commands to create, clone, delete,
 * save and preview exports. Selection drives the module: the DataExport property reads and writes
 * the tree's selected object, and a tree selection calls InitDataExport, which updates the buttons
 * and loads the panel and editor. The editor's script is not one of the bound fields, so both Save
 * and the editor's Execute copy it back onto the export first. InitTree rebuilds the tree from
 * DataManager, so a new or cloned export must be saved before RefreshModule runs or it will have
 * no node.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Core.Tools;
using Valtevel.Core.Tools.Parser;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Properties;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Valtevel.Modules
{
    /// <summary>
    /// A PanModule whose tree nodes are DataExportNode instances; the base class supplies the tree,
    /// ribbon, panel and the IsActiveModule flag used to gate selection and saving.
    /// </summary>
    public class DataExportModule : PanModule
    {
        private RibbonPanel ribbonPanel1;
        private RibbonTabItem ribbonTabItem1;
        private RibbonBar ribbonBar1;
        private ButtonItem refreshButtonItem;
        private RibbonPanel ribbonPanel2;
        private RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.ButtonItem addButtonItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem saveButtonItem;
        private PanDataPanel panDataPanel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private PanTextBox panTextBox1;
        private Gui.Controls.Input.PanButton chooseObjectButton;
        private PanTextBox panTextBox2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private PanTextBox panTextBox3;
        private PanTextBox panTextBox4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private PanTabControl panTabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private PanPanel panPanel1;
        private PanCodeEditor panCodeEditor;
        private DevComponents.DotNetBar.LabelX labelX4;
        private PanComboBox panComboBox;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private PanExpandablePanel panExpandablePanel1;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx outputTextBox;
        private PanCheckBox entityQueryCheckBox;
        private Gui.Controls.Input.PanButton classPropertiesButton;
        private ButtonItem deleteButtonItem;
        private ButtonItem cloneExportButtonItem;
        private PanComboBox ExportTypeComboBox;
        private DevComponents.DotNetBar.LabelX labelX5;
        /// <summary>
        /// Mirrors the tree selection. It is null when no export is selected.
        /// </summary>
        public DataExport DataExport
        {
            get { return ModuleNode.GetSelectedObject<DataExport>(); }
            set { ModuleNode.SelectObject(value); }
        }
        private IContainer components = null;
        /// <summary>
        /// Builds the controls without a tree and leaves the editor's language at its default.
        /// </summary>
        public DataExportModule() : base() => InitializeComponent();

        public DataExportModule(PanTree tree) : base(tree)
        {
            InitializeComponent();
            // Only this constructor sets the script language for the editor.
            panCodeEditor.ProgrammingLanguage = ProgrammingLanguage.PanMultiScript;
        }
        /// <summary>
        /// The base initialisation runs first, then the tree is filled with one node per stored
        /// export.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitTree();
        }
        public override void RefreshModule()
        {
            base.RefreshModule();
            InitTree();
        }
        /// <summary>
        /// Clears the nodes before adding, so repeated calls from Init and RefreshModule never
        /// duplicate entries. RefreshButtons runs last so the enabled state matches whatever
        /// selection remains after the rebuild.
        /// </summary>
        public void InitTree()
        {
            Nodes.Clear();
            foreach (var dataExport in DataManager.GetAll<DataExport>())
                Nodes.Add(new DataExportNode(dataExport));
            RefreshButtons();
        }
        /// <summary>
        /// Every command that acts on an export is enabled only when one is selected; add and
        /// refresh are never disabled here.
        /// </summary>
        public void RefreshButtons()
        {
            saveButtonItem.Enabled = DataExport != null;
            deleteButtonItem.Enabled = DataExport != null;
            chooseObjectButton.Enabled = DataExport != null;
            panCodeEditor.executeButtonItem.Enabled = DataExport != null;
            // The property browser needs a resolved Type, not just a selection.
            classPropertiesButton.Enabled = DataExport != null && DataExport.Type != null;
            panCodeEditor.Refresh();
        }
        /// <summary>
        /// Buttons are updated first, then the panel is rebound to the export so its fields reload,
        /// then the editor receives the export's script.
        /// </summary>
        public void InitDataExport()
        {
            RefreshButtons();
            panDataPanel.PersistentObject = DataExport;
            // With no selection the editor receives null.
            panCodeEditor.Code = DataExport?.Code;
        }
        public void Save()
        {
            // Saves only while this module is active and an export is selected. Globals.Loading is
            // held true across the writes.
            if (IsActiveModule && DataExport != null)
            {
                Globals.Loading = true;
                // The editor's script is not bound to the data panel, so it is copied onto the
                // export before the panel writes its own fields and the export is saved.
                DataExport.Code = panCodeEditor.Code;
                panDataPanel.Save(false);
                DataExport.Save();
                Globals.Loading = false;
            }
        }
        private void addButtonItem_Click(object sender, EventArgs e)
        {
            var name = Globals.GetString("Bezeichnung");
            if (!string.IsNullOrEmpty(name))
            {
                var dataExport = DataManager.Create<DataExport>(true);
                dataExport.Name = name;
                // Saved before the refresh, because InitTree reloads the list from DataManager. An
                // empty or cancelled name creates nothing.
                dataExport.Save();
                RefreshModule();
            }
        }
        /// <summary>
        /// Selection changes are ignored while another module is active, so the panel and editor
        /// keep their last export until this module handles a selection again.
        /// </summary>
        private void moduleTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (IsActiveModule)
                InitDataExport();
        }
        private void saveButtonItem_Click(object sender, EventArgs e) => Save();

        private void chooseObjectButton_Click(object sender, EventArgs e)
        {
            var form = new Gui.Forms.PanClassSelectForm();
            form.ClassExploreTree.MultiSelect = false;
            // Only types implementing IPersistent can be picked, and only one at a time.
            form.ClassExploreTree.Init(typeof(IPersistent));
            // Cancelling the dialog, or closing it without a type, leaves the export unchanged.
            // The button is enabled only with a selection, so DataExport is set here.
            if (form.ShowDialog() == DialogResult.OK && form.SelectedType != null)
            {
                var type = form.SelectedType;
                // Stores the assembly's simple name and the type's full name. InitObject then
                // reloads the bound fields so the text boxes show the new values.
                DataExport.Assembly = type.Assembly.GetName().Name;
                DataExport.Classname = type.FullName;
                panDataPanel.InitObject();
            }
        }
        /// <summary>
        /// Runs when the editor's execute command fires. Globals.Loading is raised even with no
        /// selection; in that case the output box keeps its previous text.
        /// </summary>
        private void panCodeEditor_Execute()
        {
            Globals.Loading = true;
            if (DataExport != null)
            {
                DataExport.Code = panCodeEditor.Code;
                // The editor text is copied into the export before rendering, so the preview
                // reflects unsaved edits. The copy stays on the object in memory without being
                // saved.
                outputTextBox.Text = DataExport.Render();
            }
            Globals.Loading = false;
        }
        private void refreshButtonItem_Click(object sender, EventArgs e) => RefreshModule();

        private void panCodeEditor_Save() => Save();

        /// <summary>
        /// The button is enabled only when DataExport.Type is not null, so the browser receives a
        /// resolved type. DisplayHandler is passed as the filter for the properties it lists.
        /// </summary>
        private void classPropertiesButton_Click(object sender, EventArgs e)
        {
            var info = Gui.Forms.PanClassBrowser.SelectProperty(DataExport.Type, new ClassExplorerTree.DisplayPropertyHandler(DisplayHandler));
            if (info != null)
                MessageBox.Show("TODO!");
        }
        /// <summary>
        /// Filters the property browser down to properties whose getter is public.
        /// </summary>
        public bool DisplayHandler(PropertyInfo info)
        {
            var display = false;
            // GetGetMethod() without arguments returns only a public getter, so for a property
            // declared as public int X { private get; set; } it returns null and the property is
            // hidden.
            display = info.CanRead && info.GetGetMethod() != null && info.GetGetMethod().IsPublic;
            return display;
        }

        private void DeleteButtonItem_Click(object sender, EventArgs e)
        {
            // The IsDeleted check means a second click on an already deleted export does not call
            // Delete again.
            if (!DataExport.IsDeleted)
                DataExport.Delete();
        }

        private void CloneExportButtonItem_Click(object sender, EventArgs e)
        {
            if (DataExport != null)
            {
                // The clone is built from the object in memory, so any field edits not yet saved
                // are carried into the copy.
                var clone = DataExport.Clone<DataExport>();
                // The copy gets a suffix so it can be told apart from its source, for example
                // "Orders" becomes "Orders (Kopie)".
                clone.Name = DataExport.Name + " (Kopie)";
                clone.Save();
                RefreshModule();
                // The tree is rebuilt first so the clone has a node; selecting it before the
                // refresh would find nothing to select.
                DataExport = clone;
            }
        }

        private void panCodeEditor_Load(object sender, EventArgs e)
        {
        }
        #region Control
        /// <summary>
        /// Disposes the designer container, which owns tabItem1, before the base class releases the
        /// inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with its five commands, the header fields bound to export properties
        /// through PropertyName, and the script tab with the editor and a collapsible output pane,
        /// then wires the tree, button and editor events. ribbonBar2, ribbonTabItem2 and
        /// ribbonPanel2 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExportModule));
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.addButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.cloneExportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.panDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            this.panTabControl1 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panCodeEditor = new Valtevel.Gui.Controls.PanCodeEditor();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panExpandablePanel1 = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.outputTextBox = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.ExportTypeComboBox = new Valtevel.Gui.Controls.PanComboBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.classPropertiesButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.entityQueryCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.panComboBox = new Valtevel.Gui.Controls.PanComboBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panTextBox3 = new Valtevel.Gui.Controls.PanTextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panTextBox4 = new Valtevel.Gui.Controls.PanTextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panTextBox2 = new Valtevel.Gui.Controls.PanTextBox();
            this.panTextBox1 = new Valtevel.Gui.Controls.PanTextBox();
            this.chooseObjectButton = new Valtevel.Gui.Controls.Input.PanButton();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.panDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).BeginInit();
            this.panTabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panExpandablePanel1.SuspendLayout();
            this.panPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Size = new System.Drawing.Size(234, 507);
            this.moduleTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.moduleTree_AfterNodeSelect);
            // 
            // moduleRibbonControl
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2});
            this.moduleRibbonControl.Size = new System.Drawing.Size(1085, 151);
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
            this.modulePanel.Controls.Add(this.panDataPanel);
            this.modulePanel.Location = new System.Drawing.Point(244, 176);
            this.modulePanel.Size = new System.Drawing.Size(841, 507);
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
            this.menuBar.Size = new System.Drawing.Size(1085, 25);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.Size = new System.Drawing.Size(10, 507);
            // 
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 683);
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(1085, 27);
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
            this.ribbonTabItem1.Text = "Daten-Export";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1085, 151);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(290, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(100, 148);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 1;
            this.ribbonBar2.Text = "Export";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.Visible = false;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem,
            this.addButtonItem,
            this.saveButtonItem,
            this.deleteButtonItem,
            this.cloneExportButtonItem});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(287, 148);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Daten";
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
            // addButtonItem
            // 
            this.addButtonItem.Image = global::Valtevel.Properties.Resources.Add_32x32;
            this.addButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addButtonItem.Name = "addButtonItem";
            this.addButtonItem.SubItemsExpandWidth = 14;
            this.addButtonItem.Text = "Neu";
            this.addButtonItem.Click += new System.EventHandler(this.addButtonItem_Click);
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.Enabled = false;
            this.saveButtonItem.Image = global::Valtevel.Properties.Resources.Save_32x32;
            this.saveButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveButtonItem.Name = "saveButtonItem";
            this.saveButtonItem.SubItemsExpandWidth = 14;
            this.saveButtonItem.Text = "Speichern";
            this.saveButtonItem.Click += new System.EventHandler(this.saveButtonItem_Click);
            // 
            // deleteButtonItem
            // 
            this.deleteButtonItem.Enabled = false;
            this.deleteButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.deleteButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.SubItemsExpandWidth = 14;
            this.deleteButtonItem.Text = "Löschen";
            this.deleteButtonItem.Click += new System.EventHandler(this.DeleteButtonItem_Click);
            // 
            // cloneExportButtonItem
            // 
            this.cloneExportButtonItem.Image = global::Valtevel.Properties.Resources.AddToPhotos_32x32;
            this.cloneExportButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.cloneExportButtonItem.Name = "cloneExportButtonItem";
            this.cloneExportButtonItem.SubItemsExpandWidth = 14;
            this.cloneExportButtonItem.Text = "Klonen";
            this.cloneExportButtonItem.Click += new System.EventHandler(this.CloneExportButtonItem_Click);
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "ribbonTabItem2";
            this.ribbonTabItem2.Visible = false;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(955, 126);
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
            // 
            // panDataPanel
            // 
            this.panDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panDataPanel.Controls.Add(this.panTabControl1);
            this.panDataPanel.Controls.Add(this.panPanel1);
            this.panDataPanel.DataManager = null;
            this.panDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel.ForceSave = false;
            this.panDataPanel.Location = new System.Drawing.Point(0, 0);
            this.panDataPanel.Name = "panDataPanel";
            this.panDataPanel.PersistentObject = null;
            this.panDataPanel.Size = new System.Drawing.Size(841, 507);
            this.panDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel.Style.GradientAngle = 90;
            this.panDataPanel.TabIndex = 0;
            this.panDataPanel.Transparent = false;
            // 
            // panTabControl1
            // 
            this.panTabControl1.BackColor = System.Drawing.Color.White;
            this.panTabControl1.CanReorderTabs = true;
            this.panTabControl1.Controls.Add(this.tabControlPanel1);
            this.panTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl1.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl1.ForeColor = System.Drawing.Color.Black;
            this.panTabControl1.Location = new System.Drawing.Point(0, 145);
            this.panTabControl1.Name = "panTabControl1";
            this.panTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl1.SelectedTabIndex = 0;
            this.panTabControl1.Size = new System.Drawing.Size(841, 362);
            this.panTabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.panTabControl1.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonHot")));
            this.panTabControl1.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonNormal")));
            this.panTabControl1.TabIndex = 16;
            this.panTabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl1.Tabs.Add(this.tabItem1);
            this.panTabControl1.TabStop = false;
            this.panTabControl1.TempTab = null;
            this.panTabControl1.Text = "panTabControl1";
            this.panTabControl1.UserPropertiesEnabled = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panCodeEditor);
            this.tabControlPanel1.Controls.Add(this.expandableSplitter1);
            this.tabControlPanel1.Controls.Add(this.panExpandablePanel1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(841, 324);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // panCodeEditor
            // 
            this.panCodeEditor.Code = "";
            this.panCodeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCodeEditor.Location = new System.Drawing.Point(0, 0);
            this.panCodeEditor.Name = "panCodeEditor";
            this.panCodeEditor.Size = new System.Drawing.Size(636, 324);
            this.panCodeEditor.TabIndex = 0;
            this.panCodeEditor.Execute += new Valtevel.Gui.Controls.PanCodeEditor.CodeEditorEvent(this.panCodeEditor_Execute);
            this.panCodeEditor.Save += new Valtevel.Gui.Controls.PanCodeEditor.CodeEditorEvent(this.panCodeEditor_Save);
            this.panCodeEditor.Load += new System.EventHandler(this.panCodeEditor_Load);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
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
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Location = new System.Drawing.Point(636, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(5, 324);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter1.TabIndex = 5;
            this.expandableSplitter1.TabStop = false;
            // 
            // panExpandablePanel1
            // 
            this.panExpandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panExpandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomToTop;
            this.panExpandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panExpandablePanel1.Controls.Add(this.outputTextBox);
            this.panExpandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panExpandablePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panExpandablePanel1.HideControlsWhenCollapsed = true;
            this.panExpandablePanel1.Location = new System.Drawing.Point(641, 0);
            this.panExpandablePanel1.Name = "panExpandablePanel1";
            this.panExpandablePanel1.Size = new System.Drawing.Size(200, 324);
            this.panExpandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panExpandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panExpandablePanel1.Style.GradientAngle = 90;
            this.panExpandablePanel1.TabIndex = 1;
            this.panExpandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panExpandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panExpandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panExpandablePanel1.TitleStyle.GradientAngle = 90;
            this.panExpandablePanel1.TitleText = "Ausgabe";
            this.panExpandablePanel1.Transparent = false;
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackgroundStyle.Class = "RichTextBoxBorder";
            this.outputTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.outputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputTextBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTextBox.Location = new System.Drawing.Point(0, 26);
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Consolas;}}" +
    "\r\n\\viewkind4\\uc1\\pard\\f0\\fs20\\par\r\n}\r\n";
            this.outputTextBox.Size = new System.Drawing.Size(200, 298);
            this.outputTextBox.TabIndex = 4;
            this.outputTextBox.WordWrap = false;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "Skript";
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.ExportTypeComboBox);
            this.panPanel1.Controls.Add(this.labelX5);
            this.panPanel1.Controls.Add(this.classPropertiesButton);
            this.panPanel1.Controls.Add(this.entityQueryCheckBox);
            this.panPanel1.Controls.Add(this.panComboBox);
            this.panPanel1.Controls.Add(this.labelX4);
            this.panPanel1.Controls.Add(this.panTextBox3);
            this.panPanel1.Controls.Add(this.labelX1);
            this.panPanel1.Controls.Add(this.panTextBox4);
            this.panPanel1.Controls.Add(this.labelX2);
            this.panPanel1.Controls.Add(this.labelX3);
            this.panPanel1.Controls.Add(this.panTextBox2);
            this.panPanel1.Controls.Add(this.panTextBox1);
            this.panPanel1.Controls.Add(this.chooseObjectButton);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel1.Location = new System.Drawing.Point(0, 0);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(841, 145);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 12;
            this.panPanel1.Transparent = false;
            // 
            // ExportTypeComboBox
            // 
            this.ExportTypeComboBox.Affects = null;
            this.ExportTypeComboBox.Cell = null;
            this.ExportTypeComboBox.DisplayMember = "Text";
            this.ExportTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ExportTypeComboBox.EditingControlDataGridView = null;
            this.ExportTypeComboBox.EditingControlFormattedValue = null;
            this.ExportTypeComboBox.EditingControlRowIndex = 0;
            this.ExportTypeComboBox.EditingControlValueChanged = false;
            this.ExportTypeComboBox.EditingPanelCursor = null;
            this.ExportTypeComboBox.ErrorColor = System.Drawing.Color.LightYellow;
            this.ExportTypeComboBox.ForeColor = System.Drawing.Color.Black;
            this.ExportTypeComboBox.FormattingEnabled = true;
            this.ExportTypeComboBox.IsNullable = false;
            this.ExportTypeComboBox.ItemHeight = 14;
            this.ExportTypeComboBox.Location = new System.Drawing.Point(87, 86);
            this.ExportTypeComboBox.LookupDataManager = null;
            this.ExportTypeComboBox.LookupFilter = null;
            this.ExportTypeComboBox.LookupOrderBy = null;
            this.ExportTypeComboBox.LookupProperty = null;
            this.ExportTypeComboBox.Name = "ExportTypeComboBox";
            this.ExportTypeComboBox.Owner = null;
            this.ExportTypeComboBox.PassiveScrolling = true;
            this.ExportTypeComboBox.PersistentObj = null;
            this.ExportTypeComboBox.PropertyDescription = null;
            this.ExportTypeComboBox.PropertyLabel = null;
            this.ExportTypeComboBox.PropertyName = "DataExportType";
            this.ExportTypeComboBox.SelectedObject = null;
            this.ExportTypeComboBox.Size = new System.Drawing.Size(457, 20);
            this.ExportTypeComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ExportTypeComboBox.TabIndex = 13;
            this.ExportTypeComboBox.UserInput = null;
            this.ExportTypeComboBox.Values = null;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(6, 85);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 20);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = "Ausgabeformat";
            // 
            // classPropertiesButton
            // 
            this.classPropertiesButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.classPropertiesButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.classPropertiesButton.Enabled = false;
            this.classPropertiesButton.Image = global::Valtevel.Properties.Resources.ArtTrack_16x16;
            this.classPropertiesButton.Location = new System.Drawing.Point(550, 34);
            this.classPropertiesButton.Name = "classPropertiesButton";
            this.classPropertiesButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.classPropertiesButton.Size = new System.Drawing.Size(24, 20);
            this.classPropertiesButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.classPropertiesButton.TabIndex = 11;
            this.classPropertiesButton.Tooltip = "Property-Browser";
            this.classPropertiesButton.Click += new System.EventHandler(this.classPropertiesButton_Click);
            // 
            // entityQueryCheckBox
            // 
            this.entityQueryCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.entityQueryCheckBox.Location = new System.Drawing.Point(550, 111);
            this.entityQueryCheckBox.Name = "entityQueryCheckBox";
            this.entityQueryCheckBox.Owner = this.panDataPanel;
            this.entityQueryCheckBox.PropertyDescription = null;
            this.entityQueryCheckBox.PropertyLabel = null;
            this.entityQueryCheckBox.PropertyName = "IsEntity";
            this.entityQueryCheckBox.Size = new System.Drawing.Size(100, 20);
            this.entityQueryCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.entityQueryCheckBox.TabIndex = 10;
            this.entityQueryCheckBox.Text = "Entity-Query?";
            this.entityQueryCheckBox.UserProperties = null;
            // 
            // panComboBox
            // 
            this.panComboBox.Affects = null;
            this.panComboBox.Cell = null;
            this.panComboBox.DisplayMember = "Text";
            this.panComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.panComboBox.EditingControlDataGridView = null;
            this.panComboBox.EditingControlFormattedValue = null;
            this.panComboBox.EditingControlRowIndex = 0;
            this.panComboBox.EditingControlValueChanged = false;
            this.panComboBox.EditingPanelCursor = null;
            this.panComboBox.ErrorColor = System.Drawing.Color.LightYellow;
            this.panComboBox.ForeColor = System.Drawing.Color.Black;
            this.panComboBox.FormattingEnabled = true;
            this.panComboBox.IsNullable = false;
            this.panComboBox.ItemHeight = 14;
            this.panComboBox.Location = new System.Drawing.Point(87, 60);
            this.panComboBox.LookupDataManager = null;
            this.panComboBox.LookupFilter = null;
            this.panComboBox.LookupOrderBy = null;
            this.panComboBox.LookupProperty = null;
            this.panComboBox.Name = "panComboBox";
            this.panComboBox.Owner = null;
            this.panComboBox.PassiveScrolling = true;
            this.panComboBox.PersistentObj = null;
            this.panComboBox.PropertyDescription = null;
            this.panComboBox.PropertyLabel = null;
            this.panComboBox.PropertyName = "CfgDatabase";
            this.panComboBox.SelectedObject = null;
            this.panComboBox.Size = new System.Drawing.Size(457, 20);
            this.panComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panComboBox.TabIndex = 9;
            this.panComboBox.UserInput = null;
            this.panComboBox.Values = null;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(6, 59);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 20);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "Data-Manager";
            // 
            // panTextBox3
            // 
            this.panTextBox3.BackColor = System.Drawing.Color.White;
            this.panTextBox3.Border.Class = "TextBoxBorder";
            this.panTextBox3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox3.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox3.EditingControlDataGridView = null;
            this.panTextBox3.EditingControlFormattedValue = null;
            this.panTextBox3.EditingControlRowIndex = 0;
            this.panTextBox3.EditingControlValueChanged = false;
            this.panTextBox3.EditingPanelCursor = null;
            this.panTextBox3.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox3.ForeColor = System.Drawing.Color.Black;
            this.panTextBox3.Location = new System.Drawing.Point(87, 34);
            this.panTextBox3.MaxValue = null;
            this.panTextBox3.MinValue = null;
            this.panTextBox3.Name = "panTextBox3";
            this.panTextBox3.NullIfEmpty = false;
            this.panTextBox3.NumberFormat = null;
            this.panTextBox3.NumberUnit = null;
            this.panTextBox3.Owner = this.panDataPanel;
            this.panTextBox3.PreventEnterBeep = true;
            this.panTextBox3.PropertyDescription = null;
            this.panTextBox3.PropertyLabel = null;
            this.panTextBox3.PropertyName = "Assembly";
            this.panTextBox3.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox3.Size = new System.Drawing.Size(149, 20);
            this.panTextBox3.TabIndex = 5;
            this.panTextBox3.WatermarkText = "Assembly";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(6, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 20);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Name";
            // 
            // panTextBox4
            // 
            this.panTextBox4.BackColor = System.Drawing.Color.White;
            this.panTextBox4.Border.Class = "TextBoxBorder";
            this.panTextBox4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox4.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox4.EditingControlDataGridView = null;
            this.panTextBox4.EditingControlFormattedValue = null;
            this.panTextBox4.EditingControlRowIndex = 0;
            this.panTextBox4.EditingControlValueChanged = false;
            this.panTextBox4.EditingPanelCursor = null;
            this.panTextBox4.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox4.ForeColor = System.Drawing.Color.Black;
            this.panTextBox4.Location = new System.Drawing.Point(87, 111);
            this.panTextBox4.MaxValue = null;
            this.panTextBox4.MinValue = null;
            this.panTextBox4.Name = "panTextBox4";
            this.panTextBox4.NullIfEmpty = false;
            this.panTextBox4.NumberFormat = null;
            this.panTextBox4.NumberUnit = null;
            this.panTextBox4.Owner = this.panDataPanel;
            this.panTextBox4.PreventEnterBeep = true;
            this.panTextBox4.PropertyDescription = null;
            this.panTextBox4.PropertyLabel = null;
            this.panTextBox4.PropertyName = "Filter";
            this.panTextBox4.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox4.Size = new System.Drawing.Size(457, 20);
            this.panTextBox4.TabIndex = 7;
            this.panTextBox4.WatermarkText = "SQL Filter";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(6, 33);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 20);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Objekt-Typ";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(6, 111);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 20);
            this.labelX3.TabIndex = 6;
            this.labelX3.Text = "Filter";
            // 
            // panTextBox2
            // 
            this.panTextBox2.BackColor = System.Drawing.Color.White;
            this.panTextBox2.Border.Class = "TextBoxBorder";
            this.panTextBox2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox2.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox2.EditingControlDataGridView = null;
            this.panTextBox2.EditingControlFormattedValue = null;
            this.panTextBox2.EditingControlRowIndex = 0;
            this.panTextBox2.EditingControlValueChanged = false;
            this.panTextBox2.EditingPanelCursor = null;
            this.panTextBox2.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox2.ForeColor = System.Drawing.Color.Black;
            this.panTextBox2.Location = new System.Drawing.Point(242, 34);
            this.panTextBox2.MaxValue = null;
            this.panTextBox2.MinValue = null;
            this.panTextBox2.Name = "panTextBox2";
            this.panTextBox2.NullIfEmpty = false;
            this.panTextBox2.NumberFormat = null;
            this.panTextBox2.NumberUnit = null;
            this.panTextBox2.Owner = this.panDataPanel;
            this.panTextBox2.PreventEnterBeep = true;
            this.panTextBox2.PropertyDescription = null;
            this.panTextBox2.PropertyLabel = null;
            this.panTextBox2.PropertyName = "Classname";
            this.panTextBox2.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox2.Size = new System.Drawing.Size(272, 20);
            this.panTextBox2.TabIndex = 3;
            this.panTextBox2.WatermarkText = "Typ";
            // 
            // panTextBox1
            // 
            this.panTextBox1.BackColor = System.Drawing.Color.White;
            this.panTextBox1.Border.Class = "TextBoxBorder";
            this.panTextBox1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox1.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox1.EditingControlDataGridView = null;
            this.panTextBox1.EditingControlFormattedValue = null;
            this.panTextBox1.EditingControlRowIndex = 0;
            this.panTextBox1.EditingControlValueChanged = false;
            this.panTextBox1.EditingPanelCursor = null;
            this.panTextBox1.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox1.ForeColor = System.Drawing.Color.Black;
            this.panTextBox1.Location = new System.Drawing.Point(87, 7);
            this.panTextBox1.MaxValue = null;
            this.panTextBox1.MinValue = null;
            this.panTextBox1.Name = "panTextBox1";
            this.panTextBox1.NullIfEmpty = false;
            this.panTextBox1.NumberFormat = null;
            this.panTextBox1.NumberUnit = null;
            this.panTextBox1.Owner = this.panDataPanel;
            this.panTextBox1.PreventEnterBeep = true;
            this.panTextBox1.PropertyDescription = null;
            this.panTextBox1.PropertyLabel = null;
            this.panTextBox1.PropertyName = "Name";
            this.panTextBox1.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox1.Size = new System.Drawing.Size(457, 20);
            this.panTextBox1.TabIndex = 1;
            // 
            // chooseObjectButton
            // 
            this.chooseObjectButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.chooseObjectButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.chooseObjectButton.Enabled = false;
            this.chooseObjectButton.Image = global::Valtevel.Properties.Resources.Search_16x16;
            this.chooseObjectButton.Location = new System.Drawing.Point(520, 34);
            this.chooseObjectButton.Name = "chooseObjectButton";
            this.chooseObjectButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.chooseObjectButton.Size = new System.Drawing.Size(24, 20);
            this.chooseObjectButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chooseObjectButton.TabIndex = 4;
            this.chooseObjectButton.Tooltip = "Klasse suchen";
            this.chooseObjectButton.Click += new System.EventHandler(this.chooseObjectButton_Click);
            // 
            // DataExportModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 710);
            this.Name = "DataExportModule";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "DataExportModule";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.panDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).EndInit();
            this.panTabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panExpandablePanel1.ResumeLayout(false);
            this.panPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Nodes
        /// <summary>
        /// Tree node for one export. DataExport casts the node's PersistentObject back to its
        /// concrete type.
        /// </summary>
        public class DataExportNode : PersistentObjectNode
        {
            /// <summary>
            /// The constructor accepts only a DataExport, so the cast matches the object the node
            /// was built with.
            /// </summary>
            public DataExport DataExport { get { return (DataExport)PersistentObject; } }
            public DataExportNode(DataExport data) : base(data)
            {
                // Every export node gets the same icon.
                Image = Resources.ImportExport_16x16;
            }
        }
        #endregion
    }
}
