namespace Valtevel.Modules.Administration
{
    partial class DynamicPropertiesModule
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicPropertiesModule));
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.tableRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.saveTableButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.addPropertyButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.dataRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.createDynTableButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.toolsRibbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.recreateButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.dynPropertiesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.deleteDynTableButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panTabControl1 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.previewDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.filterTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.filterPreviewButtonX = new DevComponents.DotNetBar.ButtonX();
            this.dataTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynPropertiesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).BeginInit();
            this.panTabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).BeginInit();
            this.panPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Size = new System.Drawing.Size(234, 374);
            this.moduleTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.moduleTree_AfterNodeSelect);
            // 
            // moduleRibbonControl
            // 
            this.moduleRibbonControl.BackColor = System.Drawing.Color.White;
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.toolsRibbonTabItem});
            this.moduleRibbonControl.Size = new System.Drawing.Size(933, 151);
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
            this.modulePanel.Controls.Add(this.expandableSplitter1);
            this.modulePanel.Controls.Add(this.dynPropertiesDataGridView);
            this.modulePanel.Location = new System.Drawing.Point(244, 176);
            this.modulePanel.Size = new System.Drawing.Size(689, 374);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.Style.GradientAngle = 90;
            // 
            // menuBar
            // 
            this.menuBar.Size = new System.Drawing.Size(933, 25);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.Size = new System.Drawing.Size(10, 374);
            // 
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 550);
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(933, 27);
            this.moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.ribbonTabItem1.Text = "Dyn. Properties";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel1.Controls.Add(this.tableRibbonBar);
            this.ribbonPanel1.Controls.Add(this.dataRibbonBar);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(933, 151);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // tableRibbonBar
            // 
            this.tableRibbonBar.AutoOverflowEnabled = true;
            this.tableRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tableRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tableRibbonBar.ContainerControlProcessDialogKey = true;
            this.tableRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableRibbonBar.DragDropSupport = true;
            this.tableRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.saveTableButtonItem,
            this.addPropertyButtonItem});
            this.tableRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tableRibbonBar.Location = new System.Drawing.Point(216, 0);
            this.tableRibbonBar.Name = "tableRibbonBar";
            this.tableRibbonBar.Size = new System.Drawing.Size(243, 148);
            this.tableRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.tableRibbonBar.TabIndex = 1;
            this.tableRibbonBar.Text = "Tabelle";
            this.tableRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tableRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tableRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // saveTableButtonItem
            // 
            this.saveTableButtonItem.Enabled = false;
            this.saveTableButtonItem.Image = global::Valtevel.Properties.Resources.PlayCircleFilled_32x32;
            this.saveTableButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveTableButtonItem.Name = "saveTableButtonItem";
            this.saveTableButtonItem.SubItemsExpandWidth = 14;
            this.saveTableButtonItem.Text = "Erstellen";
            this.saveTableButtonItem.Click += new System.EventHandler(this.createTableButtonItem_Click);
            // 
            // addPropertyButtonItem
            // 
            this.addPropertyButtonItem.Enabled = false;
            this.addPropertyButtonItem.Image = global::Valtevel.Properties.Resources.AddCircle_32x32;
            this.addPropertyButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addPropertyButtonItem.Name = "addPropertyButtonItem";
            this.addPropertyButtonItem.RibbonWordWrap = false;
            this.addPropertyButtonItem.SubItemsExpandWidth = 14;
            this.addPropertyButtonItem.Text = "Neues Feld";
            this.addPropertyButtonItem.Click += new System.EventHandler(this.addPropertyButtonItem_Click);
            // 
            // dataRibbonBar
            // 
            this.dataRibbonBar.AutoOverflowEnabled = true;
            this.dataRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.ContainerControlProcessDialogKey = true;
            this.dataRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataRibbonBar.DragDropSupport = true;
            this.dataRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem,
            this.createDynTableButtonItem});
            this.dataRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dataRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.dataRibbonBar.Name = "dataRibbonBar";
            this.dataRibbonBar.Size = new System.Drawing.Size(213, 148);
            this.dataRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.dataRibbonBar.TabIndex = 0;
            this.dataRibbonBar.Text = "Daten";
            this.dataRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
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
            // createDynTableButtonItem
            // 
            this.createDynTableButtonItem.Image = global::Valtevel.Properties.Resources.PlaylistAdd_32x32;
            this.createDynTableButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.createDynTableButtonItem.Name = "createDynTableButtonItem";
            this.createDynTableButtonItem.SubItemsExpandWidth = 14;
            this.createDynTableButtonItem.Text = "Hinzufügen";
            this.createDynTableButtonItem.Click += new System.EventHandler(this.createDynTableButtonItem_Click);
            // 
            // toolsRibbonTabItem
            // 
            this.toolsRibbonTabItem.Name = "toolsRibbonTabItem";
            this.toolsRibbonTabItem.Panel = this.ribbonPanel2;
            this.toolsRibbonTabItem.Text = "Werkzeuge";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel2.Controls.Add(this.ribbonBar1);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(933, 126);
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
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
            this.recreateButtonItem});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(243, 123);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar1.TabIndex = 2;
            this.ribbonBar1.Text = "Tabelle";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // recreateButtonItem
            // 
            this.recreateButtonItem.Enabled = false;
            this.recreateButtonItem.Image = global::Valtevel.Properties.Resources.Warning_32x32;
            this.recreateButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.recreateButtonItem.Name = "recreateButtonItem";
            this.recreateButtonItem.SubItemsExpandWidth = 14;
            this.recreateButtonItem.Text = "Neu erstellen";
            this.recreateButtonItem.Click += new System.EventHandler(this.recreateButtonItem_Click);
            // 
            // dynPropertiesDataGridView
            // 
            this.dynPropertiesDataGridView.ActiveType = null;
            this.dynPropertiesDataGridView.ActiveView = null;
            this.dynPropertiesDataGridView.AllowBulkInput = false;
            this.dynPropertiesDataGridView.AllowUserToAddRows = false;
            this.dynPropertiesDataGridView.AllowUserToDeleteRows = false;
            this.dynPropertiesDataGridView.AllowUserToResizeRows = false;
            this.dynPropertiesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.CellEdit;
            this.dynPropertiesDataGridView.AutoShowExport = true;
            this.dynPropertiesDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dynPropertiesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dynPropertiesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dynPropertiesDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dynPropertiesDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.dynPropertiesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dynPropertiesDataGridView.Defaults")));
            this.dynPropertiesDataGridView.DisableRendering = false;
            this.dynPropertiesDataGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.dynPropertiesDataGridView.EnableHeadersVisualStyles = false;
            this.dynPropertiesDataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dynPropertiesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dynPropertiesDataGridView.Location = new System.Drawing.Point(0, 0);
            this.dynPropertiesDataGridView.ModuleName = null;
            this.dynPropertiesDataGridView.Name = "dynPropertiesDataGridView";
            this.dynPropertiesDataGridView.OwningObj = null;
            this.dynPropertiesDataGridView.PanColumns = null;
            this.dynPropertiesDataGridView.PersistentType = null;
            this.dynPropertiesDataGridView.PropertyDescription = null;
            this.dynPropertiesDataGridView.PropertyLabel = null;
            this.dynPropertiesDataGridView.PropertyName = null;
            this.dynPropertiesDataGridView.Size = new System.Drawing.Size(689, 148);
            this.dynPropertiesDataGridView.SumColumns = null;
            this.dynPropertiesDataGridView.TabIndex = 0;
            this.dynPropertiesDataGridView.UserProperties = null;
            this.dynPropertiesDataGridView.UserPropertiesEnabled = true;
            this.dynPropertiesDataGridView.ViewName = null;
            // 
            // deleteDynTableButtonItem
            // 
            this.deleteDynTableButtonItem.Enabled = false;
            this.deleteDynTableButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.deleteDynTableButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.deleteDynTableButtonItem.Name = "deleteDynTableButtonItem";
            this.deleteDynTableButtonItem.SubItemsExpandWidth = 14;
            this.deleteDynTableButtonItem.Text = "Löschen";
            // 
            // panTabControl1
            // 
            this.panTabControl1.BackColor = System.Drawing.Color.White;
            this.panTabControl1.CanReorderTabs = true;
            this.panTabControl1.Controls.Add(this.tabControlPanel1);
            this.panTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl1.ForeColor = System.Drawing.Color.Black;
            this.panTabControl1.Location = new System.Drawing.Point(0, 154);
            this.panTabControl1.MinimumSize = new System.Drawing.Size(0, 150);
            this.panTabControl1.Name = "panTabControl1";
            this.panTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl1.SelectedTabIndex = 0;
            this.panTabControl1.Size = new System.Drawing.Size(689, 220);
            this.panTabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010Backstage;
            this.panTabControl1.TabIndex = 1;
            this.panTabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl1.Tabs.Add(this.dataTabItem);
            this.panTabControl1.Text = "panTabControl1";
            this.panTabControl1.UserPropertiesEnabled = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.previewDataGridView);
            this.tabControlPanel1.Controls.Add(this.expandableSplitter2);
            this.tabControlPanel1.Controls.Add(this.panPanel1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(689, 193);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.dataTabItem;
            // 
            // previewDataGridView
            // 
            this.previewDataGridView.ActiveType = null;
            this.previewDataGridView.ActiveView = null;
            this.previewDataGridView.AllowBulkInput = false;
            this.previewDataGridView.AllowUserToAddRows = false;
            this.previewDataGridView.AllowUserToResizeRows = false;
            this.previewDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.previewDataGridView.AutoShowExport = true;
            this.previewDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.previewDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.previewDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.previewDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.previewDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("previewDataGridView.Defaults")));
            this.previewDataGridView.DisableRendering = false;
            this.previewDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewDataGridView.EnableHeadersVisualStyles = false;
            this.previewDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.previewDataGridView.Location = new System.Drawing.Point(1, 63);
            this.previewDataGridView.ModuleName = null;
            this.previewDataGridView.Name = "previewDataGridView";
            this.previewDataGridView.OwningObj = null;
            this.previewDataGridView.PanColumns = null;
            this.previewDataGridView.PersistentType = null;
            this.previewDataGridView.PropertyDescription = null;
            this.previewDataGridView.PropertyLabel = null;
            this.previewDataGridView.PropertyName = null;
            this.previewDataGridView.Size = new System.Drawing.Size(687, 129);
            this.previewDataGridView.SumColumns = null;
            this.previewDataGridView.TabIndex = 0;
            this.previewDataGridView.UserProperties = null;
            this.previewDataGridView.ViewName = null;
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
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
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(1, 60);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(687, 3);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter2.TabIndex = 5;
            this.expandableSplitter2.TabStop = false;
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panPanel1.Controls.Add(this.filterTextBoxX);
            this.panPanel1.Controls.Add(this.filterPreviewButtonX);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel1.Location = new System.Drawing.Point(1, 1);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(687, 59);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 1;
            this.panPanel1.Transparent = false;
            // 
            // filterTextBoxX
            // 
            this.filterTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBoxX.BackColor = System.Drawing.Color.White;
            this.filterTextBoxX.Border.Class = "TextBoxBorder";
            this.filterTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.filterTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.filterTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.filterTextBoxX.Location = new System.Drawing.Point(13, 11);
            this.filterTextBoxX.Multiline = true;
            this.filterTextBoxX.Name = "filterTextBoxX";
            this.filterTextBoxX.PreventEnterBeep = true;
            this.filterTextBoxX.Size = new System.Drawing.Size(563, 38);
            this.filterTextBoxX.TabIndex = 1;
            // 
            // filterPreviewButtonX
            // 
            this.filterPreviewButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.filterPreviewButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterPreviewButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.filterPreviewButtonX.Location = new System.Drawing.Point(582, 11);
            this.filterPreviewButtonX.Name = "filterPreviewButtonX";
            this.filterPreviewButtonX.Size = new System.Drawing.Size(94, 38);
            this.filterPreviewButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.filterPreviewButtonX.TabIndex = 0;
            this.filterPreviewButtonX.Text = "Filter";
            this.filterPreviewButtonX.Click += new System.EventHandler(this.filterPreviewButtonX_Click);
            // 
            // dataTabItem
            // 
            this.dataTabItem.AttachedControl = this.tabControlPanel1;
            this.dataTabItem.Name = "dataTabItem";
            this.dataTabItem.Text = "Daten";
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
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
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
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 148);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(689, 6);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2010;
            this.expandableSplitter1.TabIndex = 2;
            this.expandableSplitter1.TabStop = false;
            // 
            // DynamicPropertiesModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 577);
            this.Name = "DynamicPropertiesModule";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "DynamicPropertiesModule";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dynPropertiesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).EndInit();
            this.panTabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewDataGridView)).EndInit();
            this.panPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar dataRibbonBar;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem toolsRibbonTabItem;
        private DevComponents.DotNetBar.ButtonItem createDynTableButtonItem;
        private DevComponents.DotNetBar.RibbonBar tableRibbonBar;
        private DevComponents.DotNetBar.ButtonItem addPropertyButtonItem;
        private Gui.Controls.PanDataGridView dynPropertiesDataGridView;
        private DevComponents.DotNetBar.ButtonItem saveTableButtonItem;
        private DevComponents.DotNetBar.ButtonItem deleteDynTableButtonItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem recreateButtonItem;
        private Gui.Controls.PanTabControl panTabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem dataTabItem;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private Gui.Controls.PanDataGridView previewDataGridView;
        private Gui.Controls.PanPanel panPanel1;
        private DevComponents.DotNetBar.ButtonX filterPreviewButtonX;
        private DevComponents.DotNetBar.Controls.TextBoxX filterTextBoxX;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
    }
}
