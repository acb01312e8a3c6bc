namespace Valtevel {
	partial class MainForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
			this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
			this.panViewRibbonBar = new DevComponents.DotNetBar.RibbonBar();
			this.editDesignButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.resetViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.showNavigationCheckBoxItem = new DevComponents.DotNetBar.CheckBoxItem();
			this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.databaseRibbonBar = new DevComponents.DotNetBar.RibbonBar();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
			this.propertiesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
			this.chooseOrganisationButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.changeUserButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
			this.winExplorerButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.mainDataRibbonBar = new DevComponents.DotNetBar.RibbonBar();
			this.refreshAllButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.homeRibbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
			this.systemRibbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
			this.aboutButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.systemTimer = new System.Windows.Forms.Timer(this.components);
			this.menuBar = new DevComponents.DotNetBar.Bar();
			this.fileButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.closeButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.propertiesButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.setupDbButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.defaultViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.showModulesButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.navigationSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
			this.modulePanel = new DevComponents.DotNetBar.PanelEx();
			this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
			this.footerPanelEx = new DevComponents.DotNetBar.PanelEx();
			this.searchPictureBox = new System.Windows.Forms.PictureBox();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
			this.navigationPanel = new Valtevel.Gui.Controls.PanExpandablePanel();
			this.moduleTree = new Valtevel.Gui.Controls.PanTree();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.panTextBox1 = new Valtevel.Gui.Controls.PanTextBox();
			this.searchTextBox = new Valtevel.Gui.Controls.PanSearchTextBox();
			this.ribbonControl.SuspendLayout();
			this.ribbonPanel2.SuspendLayout();
			this.ribbonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.navigationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl
			// 
			this.ribbonControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ribbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonControl.CanCustomize = false;
			this.ribbonControl.Controls.Add(this.ribbonPanel2);
			this.ribbonControl.Controls.Add(this.ribbonPanel1);
			this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonControl.ForeColor = System.Drawing.Color.Black;
			this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.homeRibbonTabItem,
			this.systemRibbonTabItem,
			this.aboutButtonItem});
			this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
			this.ribbonControl.Location = new System.Drawing.Point(0, 27);
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.Size = new System.Drawing.Size(836, 151);
			this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
			this.ribbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
			this.ribbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
			this.ribbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
			this.ribbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
			this.ribbonControl.SystemText.QatDialogAddButton = "&Add >>";
			this.ribbonControl.SystemText.QatDialogCancelButton = "Cancel";
			this.ribbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
			this.ribbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
			this.ribbonControl.SystemText.QatDialogOkButton = "OK";
			this.ribbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
			this.ribbonControl.SystemText.QatDialogRemoveButton = "&Remove";
			this.ribbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
			this.ribbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
			this.ribbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
			this.ribbonControl.TabGroupHeight = 14;
			this.ribbonControl.TabIndex = 0;
			this.ribbonControl.UseCustomizeDialog = false;
			// 
			// ribbonPanel2
			// 
			this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonPanel2.Controls.Add(this.panViewRibbonBar);
			this.ribbonPanel2.Controls.Add(this.databaseRibbonBar);
			this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel2.Location = new System.Drawing.Point(0, 27);
			this.ribbonPanel2.Name = "ribbonPanel2";
			this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
			this.ribbonPanel2.Size = new System.Drawing.Size(836, 124);
			this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.TabIndex = 2;
			// 
			// panViewRibbonBar
			// 
			this.panViewRibbonBar.AutoOverflowEnabled = true;
			this.panViewRibbonBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.panViewRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panViewRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panViewRibbonBar.ContainerControlProcessDialogKey = true;
			this.panViewRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.panViewRibbonBar.DragDropSupport = true;
			this.panViewRibbonBar.ForeColor = System.Drawing.Color.Black;
			this.panViewRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.editDesignButtonItem,
			this.resetViewButtonItem,
			this.showNavigationCheckBoxItem,
			this.buttonItem2});
			this.panViewRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.panViewRibbonBar.Location = new System.Drawing.Point(77, 0);
			this.panViewRibbonBar.Name = "panViewRibbonBar";
			this.panViewRibbonBar.Size = new System.Drawing.Size(376, 122);
			this.panViewRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panViewRibbonBar.TabIndex = 1;
			this.panViewRibbonBar.Text = "Anzeige";
			this.panViewRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panViewRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panViewRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// editDesignButtonItem
			// 
			this.editDesignButtonItem.Image = global::Valtevel.Properties.Resources.PanTool_32x32;
			this.editDesignButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.editDesignButtonItem.Name = "editDesignButtonItem";
			this.editDesignButtonItem.SubItemsExpandWidth = 14;
			this.editDesignButtonItem.Text = "Design anpassen";
			this.editDesignButtonItem.Click += new System.EventHandler(this.editDesignButtonItem_Click);
			// 
			// resetViewButtonItem
			// 
			this.resetViewButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_32x32;
			this.resetViewButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.resetViewButtonItem.Name = "resetViewButtonItem";
			this.resetViewButtonItem.SubItemsExpandWidth = 14;
			this.resetViewButtonItem.Text = "Standardansicht";
			this.resetViewButtonItem.Click += new System.EventHandler(this.resetViewButtonItem_Click);
			// 
			// showNavigationCheckBoxItem
			// 
			this.showNavigationCheckBoxItem.Checked = true;
			this.showNavigationCheckBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showNavigationCheckBoxItem.Name = "showNavigationCheckBoxItem";
			this.showNavigationCheckBoxItem.Text = "Zeige Module";
			this.showNavigationCheckBoxItem.Click += new System.EventHandler(this.showNavigationCheckBoxItem_Click);
			// 
			// buttonItem2
			// 
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.SubItemsExpandWidth = 14;
			this.buttonItem2.Text = "buttonItem2";
			// 
			// databaseRibbonBar
			// 
			this.databaseRibbonBar.AutoOverflowEnabled = true;
			this.databaseRibbonBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.databaseRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.databaseRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.databaseRibbonBar.ContainerControlProcessDialogKey = true;
			this.databaseRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.databaseRibbonBar.DragDropSupport = true;
			this.databaseRibbonBar.ForeColor = System.Drawing.Color.Black;
			this.databaseRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItem1});
			this.databaseRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.databaseRibbonBar.Location = new System.Drawing.Point(3, 0);
			this.databaseRibbonBar.Name = "databaseRibbonBar";
			this.databaseRibbonBar.Size = new System.Drawing.Size(74, 122);
			this.databaseRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.databaseRibbonBar.TabIndex = 0;
			this.databaseRibbonBar.Text = "Datenbank";
			this.databaseRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.databaseRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.databaseRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// buttonItem1
			// 
			this.buttonItem1.Image = global::Valtevel.Properties.Resources.PlayCircleOutline_32x32;
			this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.SubItemsExpandWidth = 14;
			this.buttonItem1.Text = "Verbinden";
			this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
			// 
			// ribbonPanel1
			// 
			this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonPanel1.Controls.Add(this.propertiesRibbonBar);
			this.ribbonPanel1.Controls.Add(this.ribbonBar4);
			this.ribbonPanel1.Controls.Add(this.mainDataRibbonBar);
			this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel1.Location = new System.Drawing.Point(0, 27);
			this.ribbonPanel1.Name = "ribbonPanel1";
			this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
			this.ribbonPanel1.Size = new System.Drawing.Size(836, 124);
			this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel1.TabIndex = 1;
			this.ribbonPanel1.Visible = false;
			// 
			// propertiesRibbonBar
			// 
			this.propertiesRibbonBar.AutoOverflowEnabled = true;
			this.propertiesRibbonBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.propertiesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.propertiesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.propertiesRibbonBar.ContainerControlProcessDialogKey = true;
			this.propertiesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.propertiesRibbonBar.DragDropSupport = true;
			this.propertiesRibbonBar.ForeColor = System.Drawing.Color.Black;
			this.propertiesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chooseOrganisationButtonItem,
			this.changeUserButtonItem});
			this.propertiesRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.propertiesRibbonBar.Location = new System.Drawing.Point(165, 0);
			this.propertiesRibbonBar.Name = "propertiesRibbonBar";
			this.propertiesRibbonBar.Size = new System.Drawing.Size(216, 122);
			this.propertiesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.propertiesRibbonBar.TabIndex = 4;
			this.propertiesRibbonBar.Text = "Einstellungen";
			this.propertiesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.propertiesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.propertiesRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// chooseOrganisationButtonItem
			// 
			this.chooseOrganisationButtonItem.Image = global::Valtevel.Properties.Resources.Person_32x32;
			this.chooseOrganisationButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.chooseOrganisationButtonItem.Name = "chooseOrganisationButtonItem";
			this.chooseOrganisationButtonItem.RibbonWordWrap = false;
			this.chooseOrganisationButtonItem.SubItemsExpandWidth = 14;
			this.chooseOrganisationButtonItem.Text = "Mandanten wählen";
			this.chooseOrganisationButtonItem.Click += new System.EventHandler(this.chooseOrganisationButtonItem_Click);
			// 
			// changeUserButtonItem
			// 
			this.changeUserButtonItem.Image = global::Valtevel.Properties.Resources.PersonPin_32x32;
			this.changeUserButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.changeUserButtonItem.Name = "changeUserButtonItem";
			this.changeUserButtonItem.RibbonWordWrap = false;
			this.changeUserButtonItem.SubItemsExpandWidth = 14;
			this.changeUserButtonItem.Text = "Benutzer wechseln";
			this.changeUserButtonItem.Click += new System.EventHandler(this.changeUserButtonItem_Click);
			// 
			// ribbonBar4
			// 
			this.ribbonBar4.AutoOverflowEnabled = true;
			this.ribbonBar4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.ContainerControlProcessDialogKey = true;
			this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar4.DragDropSupport = true;
			this.ribbonBar4.ForeColor = System.Drawing.Color.Black;
			this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.winExplorerButtonItem});
			this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar4.Location = new System.Drawing.Point(103, 0);
			this.ribbonBar4.Name = "ribbonBar4";
			this.ribbonBar4.Size = new System.Drawing.Size(62, 122);
			this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar4.TabIndex = 3;
			this.ribbonBar4.Text = "Programme";
			this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// winExplorerButtonItem
			// 
			this.winExplorerButtonItem.Image = global::Valtevel.Properties.Resources.Folder_32x32;
			this.winExplorerButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.winExplorerButtonItem.Name = "winExplorerButtonItem";
			this.winExplorerButtonItem.SubItemsExpandWidth = 14;
			this.winExplorerButtonItem.Text = "Explorer";
			this.winExplorerButtonItem.Click += new System.EventHandler(this.winExplorerButtonItem_Click);
			// 
			// mainDataRibbonBar
			// 
			this.mainDataRibbonBar.AutoOverflowEnabled = true;
			this.mainDataRibbonBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.mainDataRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.mainDataRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.mainDataRibbonBar.ContainerControlProcessDialogKey = true;
			this.mainDataRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.mainDataRibbonBar.DragDropSupport = true;
			this.mainDataRibbonBar.ForeColor = System.Drawing.Color.Black;
			this.mainDataRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.refreshAllButtonItem});
			this.mainDataRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.mainDataRibbonBar.Location = new System.Drawing.Point(3, 0);
			this.mainDataRibbonBar.Name = "mainDataRibbonBar";
			this.mainDataRibbonBar.Size = new System.Drawing.Size(100, 122);
			this.mainDataRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.mainDataRibbonBar.TabIndex = 2;
			this.mainDataRibbonBar.Text = "Daten";
			this.mainDataRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.mainDataRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.mainDataRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// refreshAllButtonItem
			// 
			this.refreshAllButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
			this.refreshAllButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.refreshAllButtonItem.Name = "refreshAllButtonItem";
			this.refreshAllButtonItem.SubItemsExpandWidth = 14;
			this.refreshAllButtonItem.Text = "Aktualisieren";
			this.refreshAllButtonItem.Click += new System.EventHandler(this.refreshAllButtonItem_Click);
			// 
			// homeRibbonTabItem
			// 
			this.homeRibbonTabItem.Name = "homeRibbonTabItem";
			this.homeRibbonTabItem.Panel = this.ribbonPanel1;
			this.homeRibbonTabItem.Text = "Start";
			// 
			// systemRibbonTabItem
			// 
			this.systemRibbonTabItem.Checked = true;
			this.systemRibbonTabItem.Name = "systemRibbonTabItem";
			this.systemRibbonTabItem.Panel = this.ribbonPanel2;
			this.systemRibbonTabItem.Text = "Einstellungen";
			// 
			// aboutButtonItem
			// 
			this.aboutButtonItem.Name = "aboutButtonItem";
			this.aboutButtonItem.Text = "?";
			this.aboutButtonItem.Visible = false;
			this.aboutButtonItem.Click += new System.EventHandler(this.aboutButtonItem_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "report_16x16.png");
			this.imageList.Images.SetKeyName(1, "sub_folder_16x16.png");
			this.imageList.Images.SetKeyName(2, "user_16x16.png");
			// 
			// systemTimer
			// 
			this.systemTimer.Interval = 60000;
			this.systemTimer.Tick += new System.EventHandler(this.systemTimer_Tick);
			// 
			// menuBar
			// 
			this.menuBar.AccessibleDescription = "DotNetBar Bar (menuBar)";
			this.menuBar.AccessibleName = "DotNetBar Bar";
			this.menuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
			this.menuBar.CanReorderTabs = false;
			this.menuBar.CanUndock = false;
			this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.menuBar.IsMaximized = false;
			this.menuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.fileButtonItem,
			this.propertiesButtonItem});
			this.menuBar.Location = new System.Drawing.Point(0, 0);
			this.menuBar.MenuBar = true;
			this.menuBar.Name = "menuBar";
			this.menuBar.PaddingBottom = 0;
			this.menuBar.PaddingLeft = 5;
			this.menuBar.PaddingRight = 5;
			this.menuBar.PaddingTop = 3;
			this.menuBar.RoundCorners = false;
			this.menuBar.Size = new System.Drawing.Size(836, 27);
			this.menuBar.Stretch = true;
			this.menuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.menuBar.TabIndex = 0;
			this.menuBar.TabStop = false;
			this.menuBar.Text = "bar1";
			this.menuBar.Visible = false;
			// 
			// fileButtonItem
			// 
			this.fileButtonItem.AutoCollapseOnClick = false;
			this.fileButtonItem.AutoExpandOnClick = true;
			this.fileButtonItem.Name = "fileButtonItem";
			this.fileButtonItem.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
			this.fileButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.closeButtonItem});
			this.fileButtonItem.Text = "Start";
			// 
			// closeButtonItem
			// 
			this.closeButtonItem.Image = global::Valtevel.Properties.Resources.PersonPin_16x16;
			this.closeButtonItem.Name = "closeButtonItem";
			this.closeButtonItem.Text = "Beenden";
			this.closeButtonItem.Click += new System.EventHandler(this.closeButtonItem_Click);
			// 
			// propertiesButtonItem
			// 
			this.propertiesButtonItem.Name = "propertiesButtonItem";
			this.propertiesButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.setupDbButtonItem,
			this.defaultViewButtonItem,
			this.showModulesButtonItem});
			this.propertiesButtonItem.Text = "Einstellungen";
			// 
			// setupDbButtonItem
			// 
			this.setupDbButtonItem.Name = "setupDbButtonItem";
			this.setupDbButtonItem.Text = "Datenbankverbindung";
			this.setupDbButtonItem.Click += new System.EventHandler(this.setupDbButtonItem_Click);
			// 
			// defaultViewButtonItem
			// 
			this.defaultViewButtonItem.Name = "defaultViewButtonItem";
			this.defaultViewButtonItem.Text = "Standardansicht wiederherstellen";
			this.defaultViewButtonItem.Click += new System.EventHandler(this.defaultViewButtonItem_Click);
			// 
			// showModulesButtonItem
			// 
			this.showModulesButtonItem.Checked = true;
			this.showModulesButtonItem.Name = "showModulesButtonItem";
			this.showModulesButtonItem.Text = "Module anzeigen";
			this.showModulesButtonItem.Click += new System.EventHandler(this.showModulesButtonItem_Click);
			// 
			// navigationSplitter
			// 
			this.navigationSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.navigationSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.navigationSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.navigationSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.navigationSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.navigationSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.navigationSplitter.ExpandLineColor = System.Drawing.Color.Black;
			this.navigationSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.navigationSplitter.ForeColor = System.Drawing.Color.Black;
			this.navigationSplitter.GripDarkColor = System.Drawing.Color.Black;
			this.navigationSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.navigationSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.navigationSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.navigationSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199)))));
			this.navigationSplitter.HotBackColor2 = System.Drawing.Color.Empty;
			this.navigationSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.navigationSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
			this.navigationSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.navigationSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.navigationSplitter.HotExpandLineColor = System.Drawing.Color.Black;
			this.navigationSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.navigationSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.navigationSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.navigationSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this.navigationSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.navigationSplitter.Location = new System.Drawing.Point(200, 178);
			this.navigationSplitter.Name = "navigationSplitter";
			this.navigationSplitter.Size = new System.Drawing.Size(6, 304);
			this.navigationSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.navigationSplitter.TabIndex = 9;
			this.navigationSplitter.TabStop = false;
			// 
			// modulePanel
			// 
			this.modulePanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.modulePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.modulePanel.DisabledBackColor = System.Drawing.Color.Empty;
			this.modulePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modulePanel.Location = new System.Drawing.Point(206, 178);
			this.modulePanel.Name = "modulePanel";
			this.modulePanel.Size = new System.Drawing.Size(630, 304);
			this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.modulePanel.TabIndex = 2;
			// 
			// styleManager1
			// 
			this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.OfficeMobile2014;
			this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199))))));
			// 
			// footerPanelEx
			// 
			this.footerPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
			this.footerPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.footerPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
			this.footerPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanelEx.Location = new System.Drawing.Point(0, 482);
			this.footerPanelEx.Name = "footerPanelEx";
			this.footerPanelEx.Size = new System.Drawing.Size(836, 33);
			this.footerPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.footerPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.footerPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.footerPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.footerPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.footerPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.footerPanelEx.TabIndex = 2;
			// 
			// searchPictureBox
			// 
			this.searchPictureBox.ForeColor = System.Drawing.Color.Black;
			this.searchPictureBox.Image = global::Valtevel.Properties.Resources.Search_16x16;
			this.searchPictureBox.Location = new System.Drawing.Point(12, 5);
			this.searchPictureBox.Name = "searchPictureBox";
			this.searchPictureBox.Size = new System.Drawing.Size(18, 20);
			this.searchPictureBox.TabIndex = 1;
			this.searchPictureBox.TabStop = false;
			this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.panPanel1);
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 26);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(200, 278);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 1;
			this.panelEx1.Text = "panelEx1";
			// 
			// panPanel1
			// 
			this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panPanel1.Location = new System.Drawing.Point(0, 0);
			this.panPanel1.Name = "panPanel1";
			this.panPanel1.Size = new System.Drawing.Size(200, 30);
			this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panPanel1.Style.GradientAngle = 90;
			this.panPanel1.TabIndex = 4;
			this.panPanel1.Transparent = false;
			// 
			// navigationPanel
			// 
			this.navigationPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.navigationPanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
			this.navigationPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.navigationPanel.Controls.Add(this.moduleTree);
			this.navigationPanel.DisabledBackColor = System.Drawing.Color.Empty;
			this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.navigationPanel.ExpandOnTitleClick = true;
			this.navigationPanel.Location = new System.Drawing.Point(0, 178);
			this.navigationPanel.Name = "navigationPanel";
			this.navigationPanel.Size = new System.Drawing.Size(200, 304);
			this.navigationPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.navigationPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.navigationPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.navigationPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.navigationPanel.Style.GradientAngle = 90;
			this.navigationPanel.TabIndex = 0;
			this.navigationPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.navigationPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.navigationPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			this.navigationPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.navigationPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.navigationPanel.TitleStyle.GradientAngle = 90;
			this.navigationPanel.TitleText = "Module";
			this.navigationPanel.Transparent = false;
			this.navigationPanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.navigationPanel_ExpandedChanging);
			this.navigationPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.navigationPanel_ExpandedChanged);
			// 
			// moduleTree
			// 
			this.moduleTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.moduleTree.AutosizeNodes = false;
			this.moduleTree.BackColor = System.Drawing.Color.White;
			this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
			this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.moduleTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moduleTree.EmptyTreeBackgroundImage = null;
			this.moduleTree.ForeColor = System.Drawing.Color.Black;
			this.moduleTree.FrozenColumnIndex = null;
			this.moduleTree.ImageList = this.imageList;
			this.moduleTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.moduleTree.Loading = false;
			this.moduleTree.Location = new System.Drawing.Point(0, 26);
			this.moduleTree.Name = "moduleTree";
			this.moduleTree.NodesConnector = this.nodeConnector1;
			this.moduleTree.NodeStyle = this.elementStyle1;
			this.moduleTree.OwningObj = null;
			this.moduleTree.PathSeparator = ";";
			this.moduleTree.PropertyDescription = null;
			this.moduleTree.PropertyLabel = null;
			this.moduleTree.PropertyName = null;
			this.moduleTree.PropertyNodeChildren = null;
			this.moduleTree.PropertyNodeDisplayName = null;
			this.moduleTree.ReadOnly = false;
			this.moduleTree.Size = new System.Drawing.Size(200, 278);
			this.moduleTree.Styles.Add(this.elementStyle1);
			this.moduleTree.SystemDragDrop = false;
			this.moduleTree.TabIndex = 9;
			this.moduleTree.Text = "advTree1";
			this.moduleTree.UserPropertiesEnabled = false;
			this.moduleTree.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.moduleTree_BeforeNodeSelect);
			this.moduleTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.moduleTree_AfterNodeSelect);
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
			// 
			// elementStyle1
			// 
			this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.Color.Black;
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
			this.panTextBox1.Location = new System.Drawing.Point(143, 1);
			this.panTextBox1.MaxValue = null;
			this.panTextBox1.MinValue = null;
			this.panTextBox1.Name = "panTextBox1";
			this.panTextBox1.NullIfEmpty = false;
			this.panTextBox1.NumberFormat = null;
			this.panTextBox1.NumberUnit = null;
			this.panTextBox1.Owner = null;
			this.panTextBox1.PreventEnterBeep = true;
			this.panTextBox1.PropertyDescription = null;
			this.panTextBox1.PropertyLabel = null;
			this.panTextBox1.PropertyName = null;
			this.panTextBox1.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
			this.panTextBox1.Size = new System.Drawing.Size(100, 23);
			this.panTextBox1.TabIndex = 0;
			// 
			// searchTextBox
			// 
			this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.searchTextBox.AssemblyName = null;
			this.searchTextBox.BackColor = System.Drawing.Color.White;
			this.searchTextBox.Border.Class = "TextBoxBorder";
			this.searchTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.searchTextBox.DisabledBackColor = System.Drawing.Color.White;
			this.searchTextBox.EditingControlDataGridView = null;
			this.searchTextBox.EditingControlFormattedValue = null;
			this.searchTextBox.EditingControlRowIndex = 0;
			this.searchTextBox.EditingControlValueChanged = false;
			this.searchTextBox.EditingPanelCursor = null;
			this.searchTextBox.ErrorColor = System.Drawing.Color.DarkRed;
			this.searchTextBox.ForeColor = System.Drawing.Color.Black;
			this.searchTextBox.Location = new System.Drawing.Point(36, 5);
			this.searchTextBox.MaxValue = null;
			this.searchTextBox.MinValue = null;
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.NullIfEmpty = false;
			this.searchTextBox.NumberFormat = null;
			this.searchTextBox.NumberUnit = null;
			this.searchTextBox.ObjectType = null;
			this.searchTextBox.Owner = null;
			this.searchTextBox.PreventEnterBeep = true;
			this.searchTextBox.PropertyDescription = null;
			this.searchTextBox.PropertyLabel = null;
			this.searchTextBox.PropertyName = null;
			this.searchTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
			this.searchTextBox.SearchOnEnter = false;
			this.searchTextBox.ShowSuggestions = true;
			this.searchTextBox.Size = new System.Drawing.Size(158, 20);
			this.searchTextBox.TabIndex = 2;
			this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyDown);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(836, 515);
			this.Controls.Add(this.modulePanel);
			this.Controls.Add(this.navigationSplitter);
			this.Controls.Add(this.navigationPanel);
			this.Controls.Add(this.footerPanelEx);
			this.Controls.Add(this.ribbonControl);
			this.Controls.Add(this.menuBar);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "Valtevel";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ribbonControl.ResumeLayout(false);
			this.ribbonControl.PerformLayout();
			this.ribbonPanel2.ResumeLayout(false);
			this.ribbonPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.navigationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
		private DevComponents.DotNetBar.RibbonTabItem homeRibbonTabItem;
		private DevComponents.DotNetBar.PanelEx modulePanel;
		private System.Windows.Forms.ImageList imageList;
		private DevComponents.DotNetBar.RibbonBar ribbonBar4;
		private DevComponents.DotNetBar.RibbonBar mainDataRibbonBar;
		private DevComponents.DotNetBar.ButtonItem winExplorerButtonItem;
		private DevComponents.DotNetBar.ButtonItem refreshAllButtonItem;
		private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
		private DevComponents.DotNetBar.RibbonTabItem systemRibbonTabItem;
		private DevComponents.DotNetBar.RibbonBar databaseRibbonBar;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private DevComponents.DotNetBar.RibbonBar propertiesRibbonBar;
		private DevComponents.DotNetBar.ButtonItem chooseOrganisationButtonItem;
		private DevComponents.DotNetBar.ButtonItem changeUserButtonItem;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		public DevComponents.DotNetBar.RibbonControl ribbonControl;
		private DevComponents.DotNetBar.RibbonBar panViewRibbonBar;
		private Valtevel.Gui.Controls.PanExpandablePanel navigationPanel;
		private System.Windows.Forms.Timer systemTimer;
		private DevComponents.DotNetBar.ButtonItem fileButtonItem;
		public DevComponents.DotNetBar.Bar menuBar;
		private DevComponents.DotNetBar.ExpandableSplitter navigationSplitter;
		private DevComponents.DotNetBar.ButtonItem closeButtonItem;
		private DevComponents.DotNetBar.ButtonItem propertiesButtonItem;
		private DevComponents.DotNetBar.ButtonItem setupDbButtonItem;
		private DevComponents.DotNetBar.ButtonItem defaultViewButtonItem;
		private DevComponents.DotNetBar.ButtonItem showModulesButtonItem;
		private DevComponents.DotNetBar.StyleManager styleManager1;
		private DevComponents.DotNetBar.ButtonItem editDesignButtonItem;
		private DevComponents.DotNetBar.ButtonItem resetViewButtonItem;
		private DevComponents.DotNetBar.CheckBoxItem showNavigationCheckBoxItem;
		private DevComponents.DotNetBar.PanelEx footerPanelEx;
		private Valtevel.Gui.Controls.PanTextBox panTextBox1;
		private Valtevel.Gui.Controls.PanPanel panPanel1;
		private System.Windows.Forms.PictureBox searchPictureBox;
		public Valtevel.Gui.Controls.PanTree moduleTree;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private Valtevel.Gui.Controls.PanSearchTextBox searchTextBox;
		private DevComponents.DotNetBar.ButtonItem aboutButtonItem;
		private DevComponents.DotNetBar.ButtonItem buttonItem2;
	}
}
