namespace Valtevel.Modules.Data
{
    partial class DataExchangeModule
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar dataRibbonBar;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private Gui.Controls.PanDataGridView dataExchangesDataGridView;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.RibbonBar exchangeRibbonBar;
        private DevComponents.DotNetBar.ButtonItem newButtonItem;
        private DevComponents.DotNetBar.ExpandablePanel classExplorerPanel;
        private DevComponents.DotNetBar.PanelEx panelEx;
        private Gui.Controls.ClassExplorerTree classExplorerTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ExpandableSplitter explorerSplitter;
        private DevComponents.DotNetBar.ExpandableSplitter mainGridSplitter;
        private Gui.Controls.PanTabControl tabControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem previewTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem configureTabItem;
        private Gui.Controls.ClassExplorerTree propertiesExplorerTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar propertiesBar;
        private DevComponents.DotNetBar.ButtonItem addPropertyButtonItem;
        private DevComponents.DotNetBar.PanelEx typeBrowserPanelEx;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.Bar propertiesBar2;
        private DevComponents.DotNetBar.ButtonItem removePropertyButtonItem;
        private Gui.Controls.PanDataGridView propertiesDataGridView;
        private DevComponents.DotNetBar.ButtonItem upButtonItem;
        private DevComponents.DotNetBar.ButtonItem downButtonItem;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem refreshPreviewButtonItem;
        private Gui.Controls.PanDataGridView previewDataGridView;
        private DevComponents.DotNetBar.ButtonItem addEmptyFieldButtonItem;
        private DevComponents.DotNetBar.ButtonItem exportButtonItem;
        private DevComponents.DotNetBar.ButtonItem importButtonItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem exportTabItem;
        private DevComponents.DotNetBar.ButtonItem exportCsvButtonItem;
        private Gui.Controls.PanDataGridView interfacesDataGridView;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem deleteExportButtonItem;
        private DevComponents.DotNetBar.ButtonItem addExportButtonItem;
        private DevComponents.DotNetBar.ButtonItem csvImportButtonItem;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExchangeModule));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.exchangeRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.newButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.exportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.exportCsvButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.importButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.csvImportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.dataRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.dataExchangesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.classExplorerPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.classExplorerTree = new Valtevel.Gui.Controls.ClassExplorerTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.explorerSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.mainGridSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.tabControl = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.propertiesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.propertiesBar2 = new DevComponents.DotNetBar.Bar();
            this.removePropertyButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.upButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.downButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.addEmptyFieldButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.typeBrowserPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.propertiesExplorerTree = new Valtevel.Gui.Controls.ClassExplorerTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.propertiesBar = new DevComponents.DotNetBar.Bar();
            this.addPropertyButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.configureTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.interfacesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.addExportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteExportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.exportTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.previewDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.refreshPreviewButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.previewTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataExchangesDataGridView)).BeginInit();
            this.classExplorerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesBar2)).BeginInit();
            this.typeBrowserPanelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesExplorerTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesBar)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interfacesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            // 
            // 
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Size = new System.Drawing.Size(250, 432);
            // 
            // moduleRibbonControl
            // 
            // 
            // 
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2});
            this.moduleRibbonControl.Size = new System.Drawing.Size(1182, 151);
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
            this.modulePanel.Controls.Add(this.tabControl);
            this.modulePanel.Controls.Add(this.mainGridSplitter);
            this.modulePanel.Controls.Add(this.dataExchangesDataGridView);
            this.modulePanel.Controls.Add(this.explorerSplitter);
            this.modulePanel.Controls.Add(this.classExplorerPanel);
            this.modulePanel.Location = new System.Drawing.Point(260, 176);
            this.modulePanel.Size = new System.Drawing.Size(922, 432);
            // 
            // 
            // 
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.Style.GradientAngle = 90;
            // 
            // menuBar
            // 
            this.menuBar.Size = new System.Drawing.Size(1182, 25);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.Location = new System.Drawing.Point(250, 176);
            this.expandableSplitter.Size = new System.Drawing.Size(10, 432);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Datenaustausch";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonPanel1.Controls.Add(this.exchangeRibbonBar);
            this.ribbonPanel1.Controls.Add(this.dataRibbonBar);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1182, 148);
            // 
            // 
            // 
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // exchangeRibbonBar
            // 
            this.exchangeRibbonBar.AutoOverflowEnabled = true;
            this.exchangeRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.exchangeRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.exchangeRibbonBar.ContainerControlProcessDialogKey = true;
            this.exchangeRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.exchangeRibbonBar.DragDropSupport = true;
            this.exchangeRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newButtonItem,
            this.exportButtonItem,
            this.importButtonItem});
            this.exchangeRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.exchangeRibbonBar.Location = new System.Drawing.Point(182, 0);
            this.exchangeRibbonBar.Name = "exchangeRibbonBar";
            this.exchangeRibbonBar.Size = new System.Drawing.Size(294, 145);
            this.exchangeRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.exchangeRibbonBar.TabIndex = 1;
            this.exchangeRibbonBar.Text = "Datenaustausch";
            // 
            // 
            // 
            this.exchangeRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.exchangeRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.exchangeRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // newButtonItem
            // 
            this.newButtonItem.Enabled = false;
            this.newButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("newButtonItem.Image")));
            this.newButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.newButtonItem.Name = "newButtonItem";
            this.newButtonItem.SubItemsExpandWidth = 14;
            this.newButtonItem.Text = "Neu";
            this.newButtonItem.Click += new System.EventHandler(this.newButtonItem_Click);
            // 
            // exportButtonItem
            // 
            this.exportButtonItem.AutoExpandOnClick = true;
            this.exportButtonItem.Enabled = false;
            this.exportButtonItem.Image = global::Valtevel.Properties.Resources.ImportExport_32x32;
            this.exportButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.exportButtonItem.Name = "exportButtonItem";
            this.exportButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.exportCsvButtonItem});
            this.exportButtonItem.SubItemsExpandWidth = 14;
            this.exportButtonItem.Text = "Export";
            this.exportButtonItem.Click += new System.EventHandler(this.exportButtonItem_Click);
            // 
            // exportCsvButtonItem
            // 
            this.exportCsvButtonItem.Image = global::Valtevel.Properties.Resources.excel_16x16;
            this.exportCsvButtonItem.Name = "exportCsvButtonItem";
            this.exportCsvButtonItem.Text = "CSV-Datei";
            this.exportCsvButtonItem.Click += new System.EventHandler(this.exportCsvButtonItem_Click);
            // 
            // importButtonItem
            // 
            this.importButtonItem.AutoExpandOnClick = true;
            this.importButtonItem.Enabled = false;
            this.importButtonItem.Image = global::Valtevel.Properties.Resources.ImportExport_32x32;
            this.importButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.importButtonItem.Name = "importButtonItem";
            this.importButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.csvImportButtonItem});
            this.importButtonItem.SubItemsExpandWidth = 14;
            this.importButtonItem.Text = "Import";
            this.importButtonItem.Click += new System.EventHandler(this.importButtonItem_Click);
            // 
            // csvImportButtonItem
            // 
            this.csvImportButtonItem.Image = global::Valtevel.Properties.Resources.excel_16x16;
            this.csvImportButtonItem.Name = "csvImportButtonItem";
            this.csvImportButtonItem.Text = "CSV-Datei";
            this.csvImportButtonItem.Click += new System.EventHandler(this.csvImportButtonItem_Click);
            // 
            // dataRibbonBar
            // 
            this.dataRibbonBar.AutoOverflowEnabled = true;
            this.dataRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dataRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.ContainerControlProcessDialogKey = true;
            this.dataRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataRibbonBar.DragDropSupport = true;
            this.dataRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem});
            this.dataRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dataRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.dataRibbonBar.Name = "dataRibbonBar";
            this.dataRibbonBar.Size = new System.Drawing.Size(179, 145);
            this.dataRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.dataRibbonBar.TabIndex = 0;
            this.dataRibbonBar.Text = "Daten";
            // 
            // 
            // 
            this.dataRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dataRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshButtonItem.Image")));
            this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.SubItemsExpandWidth = 14;
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "ribbonTabItem2";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1182, 124);
            // 
            // 
            // 
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
            // 
            // dataExchangesDataGridView
            // 
            this.dataExchangesDataGridView.ActiveType = null;
            this.dataExchangesDataGridView.AllowBulkInput = false;
            this.dataExchangesDataGridView.AllowUserToAddRows = false;
            this.dataExchangesDataGridView.AllowUserToDeleteRows = false;
            this.dataExchangesDataGridView.AllowUserToOrderColumns = true;
            this.dataExchangesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.dataExchangesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataExchangesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataExchangesDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataExchangesDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataExchangesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataExchangesDataGridView.Defaults")));
            this.dataExchangesDataGridView.DisableRendering = false;
            this.dataExchangesDataGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataExchangesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataExchangesDataGridView.Location = new System.Drawing.Point(279, 0);
            this.dataExchangesDataGridView.Name = "dataExchangesDataGridView";
            this.dataExchangesDataGridView.OwningObj = null;
            this.dataExchangesDataGridView.PanColumns = null;
            this.dataExchangesDataGridView.PropertyDescription = null;
            this.dataExchangesDataGridView.PropertyLabel = null;
            this.dataExchangesDataGridView.PropertyName = null;
            this.dataExchangesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataExchangesDataGridView.ShowFilter = true;
            this.dataExchangesDataGridView.ShowRowColors = true;
            this.dataExchangesDataGridView.Size = new System.Drawing.Size(643, 185);
            this.dataExchangesDataGridView.TabIndex = 0;
            this.dataExchangesDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataExchangesDataGridView_CellEndEdit);
            this.dataExchangesDataGridView.SelectionChanged += new System.EventHandler(this.dataExchangesDataGridView_SelectionChanged);
            // 
            // classExplorerPanel
            // 
            // 
            // 
            // 
            this.classExplorerPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.classExplorerPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.classExplorerPanel.Controls.Add(this.classExplorerTree);
            this.classExplorerPanel.Controls.Add(this.panelEx);
            // 
            // 
            // 
            this.classExplorerPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.classExplorerPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.classExplorerPanel.ExpandButtonVisible = false;
            this.classExplorerPanel.Location = new System.Drawing.Point(0, 0);
            this.classExplorerPanel.Name = "classExplorerPanel";
            this.classExplorerPanel.Size = new System.Drawing.Size(269, 432);
            // 
            // 
            // 
            this.classExplorerPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.classExplorerPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.classExplorerPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.classExplorerPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.classExplorerPanel.Style.GradientAngle = 90;
            this.classExplorerPanel.TabIndex = 2;
            this.classExplorerPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.classExplorerPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.classExplorerPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.classExplorerPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.classExplorerPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.classExplorerPanel.TitleStyle.GradientAngle = 90;
            this.classExplorerPanel.TitleText = "Objekt-Explorer";
            // 
            // classExplorerTree
            // 
            this.classExplorerTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.classExplorerTree.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.classExplorerTree.BackgroundStyle.Class = "TreeBorderKey";
            this.classExplorerTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.classExplorerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classExplorerTree.DragDropEnabled = false;
            this.classExplorerTree.FrozenColumnIndex = null;
            this.classExplorerTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.classExplorerTree.Loading = false;
            this.classExplorerTree.Location = new System.Drawing.Point(0, 69);
            this.classExplorerTree.Name = "classExplorerTree";
            this.classExplorerTree.NodesConnector = this.nodeConnector1;
            this.classExplorerTree.NodeStyle = this.elementStyle1;
            this.classExplorerTree.OwningObj = null;
            this.classExplorerTree.PathSeparator = ";";
            this.classExplorerTree.PropertyDescription = null;
            this.classExplorerTree.PropertyLabel = null;
            this.classExplorerTree.PropertyName = null;
            this.classExplorerTree.PropertyNodeChildren = null;
            this.classExplorerTree.PropertyNodeDisplayName = null;
            this.classExplorerTree.ReadOnly = false;
            this.classExplorerTree.Size = new System.Drawing.Size(269, 363);
            this.classExplorerTree.Styles.Add(this.elementStyle1);
            this.classExplorerTree.SystemDragDrop = false;
            this.classExplorerTree.TabIndex = 2;
            this.classExplorerTree.Text = "classExplorerTree";
            this.classExplorerTree.UserPropertiesEnabled = false;
            this.classExplorerTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.classExplorerTree_AfterNodeSelect);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // panelEx
            // 
            // 
            // 
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            // 
            // 
            // 
            this.panelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx.Location = new System.Drawing.Point(0, 26);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(269, 43);
            // 
            // 
            // 
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 1;
            this.panelEx.Visible = false;
            // 
            // explorerSplitter
            // 
            this.explorerSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.explorerSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.explorerSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.explorerSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorerSplitter.ExpandableControl = this.classExplorerPanel;
            this.explorerSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.explorerSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.explorerSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.explorerSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.explorerSplitter.ForeColor = System.Drawing.Color.Black;
            this.explorerSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.explorerSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.explorerSplitter.GripLightColor = System.Drawing.Color.White;
            this.explorerSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.explorerSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.explorerSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.explorerSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.explorerSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.explorerSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.explorerSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.explorerSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.explorerSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.explorerSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.explorerSplitter.HotGripLightColor = System.Drawing.Color.White;
            this.explorerSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.explorerSplitter.Location = new System.Drawing.Point(269, 0);
            this.explorerSplitter.Name = "explorerSplitter";
            this.explorerSplitter.Size = new System.Drawing.Size(10, 432);
            this.explorerSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.explorerSplitter.TabIndex = 4;
            this.explorerSplitter.TabStop = false;
            // 
            // mainGridSplitter
            // 
            this.mainGridSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.mainGridSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.mainGridSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainGridSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.mainGridSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainGridSplitter.ExpandableControl = this.dataExchangesDataGridView;
            this.mainGridSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.mainGridSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainGridSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.mainGridSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.mainGridSplitter.ForeColor = System.Drawing.Color.Black;
            this.mainGridSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.mainGridSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.mainGridSplitter.GripLightColor = System.Drawing.Color.White;
            this.mainGridSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.mainGridSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.mainGridSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.mainGridSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.mainGridSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.mainGridSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.mainGridSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainGridSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.mainGridSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.mainGridSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.mainGridSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainGridSplitter.HotGripLightColor = System.Drawing.Color.White;
            this.mainGridSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.mainGridSplitter.Location = new System.Drawing.Point(279, 185);
            this.mainGridSplitter.Name = "mainGridSplitter";
            this.mainGridSplitter.Size = new System.Drawing.Size(643, 10);
            this.mainGridSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.mainGridSplitter.TabIndex = 5;
            this.mainGridSplitter.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.BackColor = System.Drawing.Color.Transparent;
            this.tabControl.CanReorderTabs = true;
            this.tabControl.Controls.Add(this.tabControlPanel2);
            this.tabControl.Controls.Add(this.tabControlPanel3);
            this.tabControl.Controls.Add(this.tabControlPanel1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ForeColor = System.Drawing.Color.Black;
            this.tabControl.Location = new System.Drawing.Point(279, 195);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(643, 237);
            this.tabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010;
            this.tabControl.TabIndex = 6;
            this.tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl.Tabs.Add(this.configureTabItem);
            this.tabControl.Tabs.Add(this.exportTabItem);
            this.tabControl.Tabs.Add(this.previewTabItem);
            this.tabControl.Text = "tabControl1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.propertiesDataGridView);
            this.tabControlPanel2.Controls.Add(this.propertiesBar2);
            this.tabControlPanel2.Controls.Add(this.expandableSplitter1);
            this.tabControlPanel2.Controls.Add(this.typeBrowserPanelEx);
            // 
            // 
            // 
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(643, 215);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.configureTabItem;
            // 
            // propertiesDataGridView
            // 
            this.propertiesDataGridView.ActiveType = null;
            this.propertiesDataGridView.AllowBulkInput = false;
            this.propertiesDataGridView.AllowUserToAddRows = false;
            this.propertiesDataGridView.AllowUserToDeleteRows = false;
            this.propertiesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.propertiesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertiesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.propertiesDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.propertiesDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.propertiesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("propertiesDataGridView.Defaults")));
            this.propertiesDataGridView.DisableRendering = false;
            this.propertiesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.propertiesDataGridView.Location = new System.Drawing.Point(209, 58);
            this.propertiesDataGridView.Name = "propertiesDataGridView";
            this.propertiesDataGridView.OwningObj = null;
            this.propertiesDataGridView.PanColumns = null;
            this.propertiesDataGridView.PropertyDescription = null;
            this.propertiesDataGridView.PropertyLabel = null;
            this.propertiesDataGridView.PropertyName = null;
            this.propertiesDataGridView.ShowFilter = true;
            this.propertiesDataGridView.ShowRowColors = true;
            this.propertiesDataGridView.Size = new System.Drawing.Size(433, 156);
            this.propertiesDataGridView.TabIndex = 5;
            this.propertiesDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.propertiesDataGridView_CellEndEdit);
            this.propertiesDataGridView.SelectionChanged += new System.EventHandler(this.propertiesDataGridView_SelectionChanged);
            // 
            // propertiesBar2
            // 
            this.propertiesBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertiesBar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.propertiesBar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.propertiesBar2.IsMaximized = false;
            this.propertiesBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.removePropertyButtonItem,
            this.upButtonItem,
            this.downButtonItem,
            this.addEmptyFieldButtonItem});
            this.propertiesBar2.Location = new System.Drawing.Point(209, 1);
            this.propertiesBar2.Name = "propertiesBar2";
            this.propertiesBar2.RoundCorners = false;
            this.propertiesBar2.Size = new System.Drawing.Size(433, 57);
            this.propertiesBar2.Stretch = true;
            this.propertiesBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.propertiesBar2.TabIndex = 4;
            this.propertiesBar2.TabStop = false;
            this.propertiesBar2.Text = "bar1";
            // 
            // removePropertyButtonItem
            // 
            this.removePropertyButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.removePropertyButtonItem.Enabled = false;
            this.removePropertyButtonItem.Image = global::Valtevel.Properties.Resources.Remove_32x32;
            this.removePropertyButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.removePropertyButtonItem.Name = "removePropertyButtonItem";
            this.removePropertyButtonItem.Text = "Löschen";
            this.removePropertyButtonItem.Click += new System.EventHandler(this.removePropertyButtonItem_Click);
            // 
            // upButtonItem
            // 
            this.upButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.upButtonItem.Enabled = false;
            this.upButtonItem.Image = global::Valtevel.Properties.Resources.ArrowUpward_32x32;
            this.upButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.upButtonItem.Name = "upButtonItem";
            this.upButtonItem.Text = "Aufwärts";
            this.upButtonItem.Click += new System.EventHandler(this.upButtonItem_Click);
            // 
            // downButtonItem
            // 
            this.downButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.downButtonItem.Enabled = false;
            this.downButtonItem.Image = global::Valtevel.Properties.Resources.ArrowDownward_32x32;
            this.downButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.downButtonItem.Name = "downButtonItem";
            this.downButtonItem.Text = "Abwärts";
            this.downButtonItem.Click += new System.EventHandler(this.downButtonItem_Click);
            // 
            // addEmptyFieldButtonItem
            // 
            this.addEmptyFieldButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.addEmptyFieldButtonItem.Enabled = false;
            this.addEmptyFieldButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_32x32;
            this.addEmptyFieldButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addEmptyFieldButtonItem.Name = "addEmptyFieldButtonItem";
            this.addEmptyFieldButtonItem.Text = "Leerfeld";
            this.addEmptyFieldButtonItem.Click += new System.EventHandler(this.addEmptyFieldButtonItem_Click);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.typeBrowserPanelEx;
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
            this.expandableSplitter1.Location = new System.Drawing.Point(201, 1);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(8, 213);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter1.TabIndex = 3;
            this.expandableSplitter1.TabStop = false;
            // 
            // typeBrowserPanelEx
            // 
            // 
            // 
            // 
            this.typeBrowserPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.typeBrowserPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.typeBrowserPanelEx.Controls.Add(this.propertiesExplorerTree);
            this.typeBrowserPanelEx.Controls.Add(this.propertiesBar);
            // 
            // 
            // 
            this.typeBrowserPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.typeBrowserPanelEx.Dock = System.Windows.Forms.DockStyle.Left;
            this.typeBrowserPanelEx.Location = new System.Drawing.Point(1, 1);
            this.typeBrowserPanelEx.Name = "typeBrowserPanelEx";
            this.typeBrowserPanelEx.Size = new System.Drawing.Size(200, 213);
            // 
            // 
            // 
            this.typeBrowserPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.typeBrowserPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.typeBrowserPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.typeBrowserPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.typeBrowserPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.typeBrowserPanelEx.Style.GradientAngle = 90;
            this.typeBrowserPanelEx.TabIndex = 2;
            // 
            // propertiesExplorerTree
            // 
            this.propertiesExplorerTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.propertiesExplorerTree.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.propertiesExplorerTree.BackgroundStyle.Class = "TreeBorderKey";
            this.propertiesExplorerTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.propertiesExplorerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesExplorerTree.DragDropEnabled = false;
            this.propertiesExplorerTree.FrozenColumnIndex = null;
            this.propertiesExplorerTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.propertiesExplorerTree.Loading = false;
            this.propertiesExplorerTree.Location = new System.Drawing.Point(0, 41);
            this.propertiesExplorerTree.Name = "propertiesExplorerTree";
            this.propertiesExplorerTree.NodesConnector = this.nodeConnector2;
            this.propertiesExplorerTree.NodeStyle = this.elementStyle2;
            this.propertiesExplorerTree.OwningObj = null;
            this.propertiesExplorerTree.PathSeparator = ";";
            this.propertiesExplorerTree.PropertyDescription = null;
            this.propertiesExplorerTree.PropertyLabel = null;
            this.propertiesExplorerTree.PropertyName = null;
            this.propertiesExplorerTree.PropertyNodeChildren = null;
            this.propertiesExplorerTree.PropertyNodeDisplayName = null;
            this.propertiesExplorerTree.ReadOnly = false;
            this.propertiesExplorerTree.Size = new System.Drawing.Size(200, 172);
            this.propertiesExplorerTree.Styles.Add(this.elementStyle2);
            this.propertiesExplorerTree.SystemDragDrop = false;
            this.propertiesExplorerTree.TabIndex = 0;
            this.propertiesExplorerTree.Text = "n";
            this.propertiesExplorerTree.UserPropertiesEnabled = false;
            this.propertiesExplorerTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.propertiesExplorerTree_NodeDoubleClick);
            this.propertiesExplorerTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.typeExplorerTree_AfterNodeSelect);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // propertiesBar
            // 
            this.propertiesBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertiesBar.DockSide = DevComponents.DotNetBar.eDockSide.Left;
            this.propertiesBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.propertiesBar.IsMaximized = false;
            this.propertiesBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addPropertyButtonItem});
            this.propertiesBar.Location = new System.Drawing.Point(0, 0);
            this.propertiesBar.Name = "propertiesBar";
            this.propertiesBar.RoundCorners = false;
            this.propertiesBar.Size = new System.Drawing.Size(200, 41);
            this.propertiesBar.Stretch = true;
            this.propertiesBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.propertiesBar.TabIndex = 1;
            this.propertiesBar.TabStop = false;
            this.propertiesBar.Text = "bar1";
            // 
            // addPropertyButtonItem
            // 
            this.addPropertyButtonItem.Enabled = false;
            this.addPropertyButtonItem.Image = global::Valtevel.Properties.Resources.Add_32x32;
            this.addPropertyButtonItem.Name = "addPropertyButtonItem";
            this.addPropertyButtonItem.Text = "Hinzufügen";
            this.addPropertyButtonItem.Click += new System.EventHandler(this.addPropertyButtonItem_Click);
            // 
            // configureTabItem
            // 
            this.configureTabItem.AttachedControl = this.tabControlPanel2;
            this.configureTabItem.Name = "configureTabItem";
            this.configureTabItem.Text = "Konfigurieren";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.interfacesDataGridView);
            this.tabControlPanel3.Controls.Add(this.bar2);
            // 
            // 
            // 
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(643, 215);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.exportTabItem;
            // 
            // interfacesDataGridView
            // 
            this.interfacesDataGridView.ActiveType = null;
            this.interfacesDataGridView.AllowBulkInput = false;
            this.interfacesDataGridView.AllowUserToAddRows = false;
            this.interfacesDataGridView.AllowUserToDeleteRows = false;
            this.interfacesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.interfacesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.interfacesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.interfacesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.interfacesDataGridView.DataManager = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.interfacesDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.interfacesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("interfacesDataGridView.Defaults")));
            this.interfacesDataGridView.DisableRendering = false;
            this.interfacesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfacesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.interfacesDataGridView.Location = new System.Drawing.Point(1, 42);
            this.interfacesDataGridView.Name = "interfacesDataGridView";
            this.interfacesDataGridView.OwningObj = null;
            this.interfacesDataGridView.PanColumns = null;
            this.interfacesDataGridView.PropertyDescription = null;
            this.interfacesDataGridView.PropertyLabel = null;
            this.interfacesDataGridView.PropertyName = null;
            this.interfacesDataGridView.ShowFilter = true;
            this.interfacesDataGridView.ShowRowColors = true;
            this.interfacesDataGridView.Size = new System.Drawing.Size(641, 172);
            this.interfacesDataGridView.TabIndex = 0;
            // 
            // bar2
            // 
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar2.IsMaximized = false;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addExportButtonItem,
            this.deleteExportButtonItem});
            this.bar2.Location = new System.Drawing.Point(1, 1);
            this.bar2.Name = "bar2";
            this.bar2.RoundCorners = false;
            this.bar2.Size = new System.Drawing.Size(641, 41);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.bar2.TabIndex = 2;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // addExportButtonItem
            // 
            this.addExportButtonItem.Name = "addExportButtonItem";
            this.addExportButtonItem.Text = "buttonItem1";
            // 
            // deleteExportButtonItem
            // 
            this.deleteExportButtonItem.Enabled = false;
            this.deleteExportButtonItem.Image = global::Valtevel.Properties.Resources.Remove_32x32;
            this.deleteExportButtonItem.Name = "deleteExportButtonItem";
            this.deleteExportButtonItem.Text = "Delete";
            // 
            // exportTabItem
            // 
            this.exportTabItem.AttachedControl = this.tabControlPanel3;
            this.exportTabItem.Name = "exportTabItem";
            this.exportTabItem.Text = "Schnittstellen";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.previewDataGridView);
            this.tabControlPanel1.Controls.Add(this.bar1);
            // 
            // 
            // 
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(643, 215);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.previewTabItem;
            // 
            // previewDataGridView
            // 
            this.previewDataGridView.ActiveType = null;
            this.previewDataGridView.AllowBulkInput = false;
            this.previewDataGridView.AllowUserToAddRows = false;
            this.previewDataGridView.AllowUserToDeleteRows = false;
            this.previewDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.previewDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.previewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.previewDataGridView.DataManager = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.previewDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.previewDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("previewDataGridView.Defaults")));
            this.previewDataGridView.DisableRendering = false;
            this.previewDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.previewDataGridView.Location = new System.Drawing.Point(1, 42);
            this.previewDataGridView.Name = "previewDataGridView";
            this.previewDataGridView.OwningObj = null;
            this.previewDataGridView.PanColumns = null;
            this.previewDataGridView.PropertyDescription = null;
            this.previewDataGridView.PropertyLabel = null;
            this.previewDataGridView.PropertyName = null;
            this.previewDataGridView.ShowFilter = true;
            this.previewDataGridView.ShowRowColors = true;
            this.previewDataGridView.Size = new System.Drawing.Size(641, 172);
            this.previewDataGridView.TabIndex = 1;
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshPreviewButtonItem});
            this.bar1.Location = new System.Drawing.Point(1, 1);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(641, 41);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // refreshPreviewButtonItem
            // 
            this.refreshPreviewButtonItem.Enabled = false;
            this.refreshPreviewButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
            this.refreshPreviewButtonItem.Name = "refreshPreviewButtonItem";
            this.refreshPreviewButtonItem.Text = "Aktualisieren";
            this.refreshPreviewButtonItem.Click += new System.EventHandler(this.refreshPreviewButtonItem_Click);
            // 
            // previewTabItem
            // 
            this.previewTabItem.AttachedControl = this.tabControlPanel1;
            this.previewTabItem.Name = "previewTabItem";
            this.previewTabItem.Text = "Vorschau";
            // 
            // DataExchangeModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 608);
            this.Name = "DataExchangeModule";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "Datenaustausch";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataExchangesDataGridView)).EndInit();
            this.classExplorerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesBar2)).EndInit();
            this.typeBrowserPanelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertiesExplorerTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesBar)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interfacesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
