namespace Valtevel
{
	namespace Modules.Administration
	{
		partial class LogViewer
		{
            /// <summary> 
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary> 
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                if(disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Vom Windows Form-Designer generierter Code

			/// <summary>
			/// Erforderliche Methode für die Designerunterstützung.
			/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewer));
				System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
				this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
				this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
				this.dataRibbonBar = new DevComponents.DotNetBar.RibbonBar();
				this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
				this.clearButtonItem = new DevComponents.DotNetBar.ButtonItem();
				this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
				this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
				this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
				this.messageTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
				this.logbookDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
				this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
				this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
				this.searchLimitTextBox = new Valtevel.Gui.Controls.PanTextBox();
				this.userPanel = new System.Windows.Forms.Panel();
				this.userComboBox = new Gui.Controls.PanComboBox();
				this.labelX5 = new DevComponents.DotNetBar.LabelX();
				this.labelX4 = new DevComponents.DotNetBar.LabelX();
				this.logCategoryComboBox = new Gui.Controls.PanComboBox();
				this.useCurrentUserCheckBox = new Gui.Controls.PanCheckBox();
				this.logLevelsComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.labelX3 = new DevComponents.DotNetBar.LabelX();
				this.endDateTimeInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
				this.labelX2 = new DevComponents.DotNetBar.LabelX();
				this.labelX1 = new DevComponents.DotNetBar.LabelX();
				this.startDateTimeInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
				((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
				this.moduleRibbonControl.SuspendLayout();
				this.modulePanel.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
				this.ribbonPanel1.SuspendLayout();
				this.panelEx1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.logbookDataGridView)).BeginInit();
				this.expandablePanel1.SuspendLayout();
				this.userPanel.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.endDateTimeInput)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.startDateTimeInput)).BeginInit();
				this.SuspendLayout();
				// 
				// moduleTree
				// 
				this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
				this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.moduleTree.Size = new System.Drawing.Size(234, 447);
				// 
				// moduleRibbonControl
				// 
				this.moduleRibbonControl.BackColor = System.Drawing.Color.White;
				this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
				this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
				this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
					this.ribbonTabItem1,
					this.ribbonTabItem2});
				this.moduleRibbonControl.Size = new System.Drawing.Size(1096, 151);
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
				this.modulePanel.Controls.Add(this.logbookDataGridView);
				this.modulePanel.Controls.Add(this.expandablePanel1);
				this.modulePanel.Controls.Add(this.expandableSplitter1);
				this.modulePanel.Controls.Add(this.panelEx1);
				this.modulePanel.Location = new System.Drawing.Point(244, 176);
				this.modulePanel.Size = new System.Drawing.Size(852, 447);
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
				this.menuBar.Size = new System.Drawing.Size(1096, 25);
				// 
				// expandableSplitter
				// 
				this.expandableSplitter.Size = new System.Drawing.Size(10, 447);
				// 
				// moduleFooterPanelEx
				// 
				moduleFooterPanelEx.Location = new System.Drawing.Point(0, 623);
				moduleFooterPanelEx.Size = new System.Drawing.Size(1096, 32);
				moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
				moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				moduleFooterPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				moduleFooterPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
				moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				moduleFooterPanelEx.Style.GradientAngle = 90;
				// 
				// ribbonTabItem1
				// 
				this.ribbonTabItem1.Checked = true;
				this.ribbonTabItem1.Name = "ribbonTabItem1";
				this.ribbonTabItem1.Panel = this.ribbonPanel1;
				this.ribbonTabItem1.Text = "Logbuch";
				// 
				// ribbonPanel1
				// 
				this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.ribbonPanel1.Controls.Add(this.dataRibbonBar);
				this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
				this.ribbonPanel1.Name = "ribbonPanel1";
				this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
				this.ribbonPanel1.Size = new System.Drawing.Size(1096, 151);
				this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel1.TabIndex = 1;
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
					this.clearButtonItem});
				this.dataRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
				this.dataRibbonBar.Location = new System.Drawing.Point(3, 0);
				this.dataRibbonBar.Name = "dataRibbonBar";
				this.dataRibbonBar.Size = new System.Drawing.Size(139, 148);
				this.dataRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.dataRibbonBar.TabIndex = 0;
				this.dataRibbonBar.Text = "Daten";
				this.dataRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dataRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dataRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
				// 
				// refreshButtonItem
				// 
				this.refreshButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshButtonItem.Image")));
				this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
				this.refreshButtonItem.Name = "refreshButtonItem";
				this.refreshButtonItem.SubItemsExpandWidth = 14;
				this.refreshButtonItem.Text = "Akutalisieren";
				this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
				// 
				// clearButtonItem
				// 
				this.clearButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("clearButtonItem.Image")));
				this.clearButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
				this.clearButtonItem.Name = "clearButtonItem";
				this.clearButtonItem.SubItemsExpandWidth = 14;
				this.clearButtonItem.Text = "Löschen";
				this.clearButtonItem.Tooltip = "Löscht alle Einträge, die kein Fehler und  älter als 4 Wochen sind. ";
				this.clearButtonItem.Click += new System.EventHandler(this.clearButtonItem_Click);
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
				this.ribbonPanel2.Size = new System.Drawing.Size(1096, 126);
				this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.ribbonPanel2.TabIndex = 2;
				this.ribbonPanel2.Visible = false;
				// 
				// panelEx1
				// 
				this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
				this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.panelEx1.Controls.Add(this.messageTextBoxX);
				this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
				this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.panelEx1.Location = new System.Drawing.Point(0, 317);
				this.panelEx1.Name = "panelEx1";
				this.panelEx1.Size = new System.Drawing.Size(852, 130);
				this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
				this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.panelEx1.Style.GradientAngle = 90;
				this.panelEx1.TabIndex = 1;
				// 
				// messageTextBoxX
				// 
				this.messageTextBoxX.BackColor = System.Drawing.Color.White;
				this.messageTextBoxX.Border.Class = "TextBoxBorder";
				this.messageTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.messageTextBoxX.DisabledBackColor = System.Drawing.Color.White;
				this.messageTextBoxX.Dock = System.Windows.Forms.DockStyle.Fill;
				this.messageTextBoxX.ForeColor = System.Drawing.Color.Black;
				this.messageTextBoxX.Location = new System.Drawing.Point(0, 0);
				this.messageTextBoxX.Multiline = true;
				this.messageTextBoxX.Name = "messageTextBoxX";
				this.messageTextBoxX.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				this.messageTextBoxX.Size = new System.Drawing.Size(852, 130);
				this.messageTextBoxX.TabIndex = 0;
				// 
				// expandableSplitter1
				// 
				this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
				this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
				this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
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
				this.expandableSplitter1.Location = new System.Drawing.Point(0, 307);
				this.expandableSplitter1.Name = "expandableSplitter1";
				this.expandableSplitter1.Size = new System.Drawing.Size(852, 10);
				this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
				this.expandableSplitter1.TabIndex = 2;
				this.expandableSplitter1.TabStop = false;
				// 
				// logbookDataGridView
				// 
				this.logbookDataGridView.ActiveType = null;
				this.logbookDataGridView.ActiveView = null;
				this.logbookDataGridView.AllowBulkInput = false;
				this.logbookDataGridView.AllowUserToAddRows = false;
				this.logbookDataGridView.AllowUserToDeleteRows = false;
				this.logbookDataGridView.AllowUserToResizeRows = false;
				this.logbookDataGridView.Autosave = Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
				this.logbookDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
				this.logbookDataGridView.BackgroundColor = System.Drawing.Color.White;
				this.logbookDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.logbookDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
				this.logbookDataGridView.DataManager = null;
				dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
				dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
				dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
				dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
				dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
				dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
				this.logbookDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
				this.logbookDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("logbookDataGridView.Defaults")));
				this.logbookDataGridView.DisableRendering = false;
				this.logbookDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
				this.logbookDataGridView.EnableHeadersVisualStyles = false;
				this.logbookDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
				this.logbookDataGridView.Location = new System.Drawing.Point(0, 100);
				this.logbookDataGridView.ModuleName = null;
				this.logbookDataGridView.Name = "logbookDataGridView";
				this.logbookDataGridView.OwningObj = null;
				this.logbookDataGridView.PanColumns = null;
				this.logbookDataGridView.PersistentType = null;
				this.logbookDataGridView.PropertyDescription = null;
				this.logbookDataGridView.PropertyLabel = null;
				this.logbookDataGridView.PropertyName = null;
				this.logbookDataGridView.Size = new System.Drawing.Size(852, 207);
				this.logbookDataGridView.SumColumns = null;
				this.logbookDataGridView.TabIndex = 0;
				this.logbookDataGridView.UserProperties = null;
				this.logbookDataGridView.ViewName = null;
				this.logbookDataGridView.SelectionChanged += new System.EventHandler(this.logbookDataGridView_SelectionChanged);
				// 
				// expandablePanel1
				// 
				this.expandablePanel1.AutoScroll = true;
				this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
				this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.expandablePanel1.Controls.Add(this.panLabel1);
				this.expandablePanel1.Controls.Add(this.searchLimitTextBox);
				this.expandablePanel1.Controls.Add(this.userPanel);
				this.expandablePanel1.Controls.Add(this.labelX4);
				this.expandablePanel1.Controls.Add(this.logCategoryComboBox);
				this.expandablePanel1.Controls.Add(this.useCurrentUserCheckBox);
				this.expandablePanel1.Controls.Add(this.logLevelsComboBoxEx);
				this.expandablePanel1.Controls.Add(this.labelX3);
				this.expandablePanel1.Controls.Add(this.endDateTimeInput);
				this.expandablePanel1.Controls.Add(this.labelX2);
				this.expandablePanel1.Controls.Add(this.labelX1);
				this.expandablePanel1.Controls.Add(this.startDateTimeInput);
				this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
				this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
				this.expandablePanel1.Location = new System.Drawing.Point(0, 0);
				this.expandablePanel1.MinimumSize = new System.Drawing.Size(713, 100);
				this.expandablePanel1.Name = "expandablePanel1";
				this.expandablePanel1.Size = new System.Drawing.Size(852, 100);
				this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
				this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
				this.expandablePanel1.Style.GradientAngle = 90;
				this.expandablePanel1.TabIndex = 3;
				this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
				this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
				this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.expandablePanel1.TitleStyle.GradientAngle = 90;
				this.expandablePanel1.TitleText = "Filter";
				// 
				// panLabel1
				// 
				this.panLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
				this.panLabel1.BackColor = System.Drawing.Color.Transparent;
				this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.panLabel1.Location = new System.Drawing.Point(721, 37);
				this.panLabel1.Name = "panLabel1";
				this.panLabel1.PropertyDescription = null;
				this.panLabel1.PropertyFormat = null;
				this.panLabel1.PropertyName = null;
				this.panLabel1.ReadOnly = false;
				this.panLabel1.Size = new System.Drawing.Size(42, 23);
				this.panLabel1.TabIndex = 14;
				this.panLabel1.Text = "Limit";
				// 
				// searchLimitTextBox
				// 
				this.searchLimitTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
				this.searchLimitTextBox.BackColor = System.Drawing.Color.White;
				this.searchLimitTextBox.Border.Class = "TextBoxBorder";
				this.searchLimitTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.searchLimitTextBox.DisabledBackColor = System.Drawing.Color.White;
				this.searchLimitTextBox.EditingControlDataGridView = null;
				this.searchLimitTextBox.EditingControlFormattedValue = null;
				this.searchLimitTextBox.EditingControlRowIndex = 0;
				this.searchLimitTextBox.EditingControlValueChanged = false;
				this.searchLimitTextBox.EditingPanelCursor = null;
				this.searchLimitTextBox.ErrorColor = System.Drawing.Color.DarkRed;
				this.searchLimitTextBox.ForeColor = System.Drawing.Color.Black;
				this.searchLimitTextBox.Location = new System.Drawing.Point(766, 38);
				this.searchLimitTextBox.MaxValue = null;
				this.searchLimitTextBox.MinValue = null;
				this.searchLimitTextBox.Name = "searchLimitTextBox";
				this.searchLimitTextBox.NullIfEmpty = true;
				this.searchLimitTextBox.NumberFormat = null;
				this.searchLimitTextBox.NumberUnit = null;
				this.searchLimitTextBox.Owner = null;
				this.searchLimitTextBox.PreventEnterBeep = true;
				this.searchLimitTextBox.PropertyDescription = null;
				this.searchLimitTextBox.PropertyLabel = null;
				this.searchLimitTextBox.PropertyName = null;
				this.searchLimitTextBox.PropertyType = Gui.Controls.PanTextBox.DataType.Int;
				this.searchLimitTextBox.Size = new System.Drawing.Size(74, 20);
				this.searchLimitTextBox.TabIndex = 13;
				this.searchLimitTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchLimitTextBox_KeyDown);
				// 
				// userPanel
				// 
				this.userPanel.BackColor = System.Drawing.Color.Transparent;
				this.userPanel.Controls.Add(this.userComboBox);
				this.userPanel.Controls.Add(this.labelX5);
				this.userPanel.Location = new System.Drawing.Point(410, 63);
				this.userPanel.Name = "userPanel";
				this.userPanel.Size = new System.Drawing.Size(301, 31);
				this.userPanel.TabIndex = 12;
				// 
				// userComboBox
				// 
				this.userComboBox.Affects = null;
				this.userComboBox.Cell = null;
				this.userComboBox.DisplayMember = "Text";
				this.userComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.userComboBox.EditingControlDataGridView = null;
				this.userComboBox.EditingControlFormattedValue = null;
				this.userComboBox.EditingControlRowIndex = 0;
				this.userComboBox.EditingControlValueChanged = false;
				this.userComboBox.EditingPanelCursor = null;
				this.userComboBox.ErrorColor = System.Drawing.Color.LightYellow;
				this.userComboBox.ForeColor = System.Drawing.Color.Black;
				this.userComboBox.FormattingEnabled = true;
				this.userComboBox.IsNullable = false;
				this.userComboBox.ItemHeight = 14;
				this.userComboBox.Location = new System.Drawing.Point(80, 3);
				this.userComboBox.LookupDataManager = null;
				this.userComboBox.LookupFilter = null;
				this.userComboBox.LookupOrderBy = null;
				this.userComboBox.LookupProperty = null;
				this.userComboBox.Name = "userComboBox";
				this.userComboBox.Owner = null;
				this.userComboBox.PassiveScrolling = true;
				this.userComboBox.PersistentObj = null;
				this.userComboBox.PropertyDescription = null;
				this.userComboBox.PropertyLabel = null;
				this.userComboBox.PropertyName = null;
				this.userComboBox.ReadOnly = false;
				this.userComboBox.SelectedObject = null;
				this.userComboBox.Size = new System.Drawing.Size(212, 20);
				this.userComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.userComboBox.TabIndex = 10;
				this.userComboBox.UserInput = null;
				this.userComboBox.Values = null;
				this.userComboBox.SelectedIndexChanged += new System.EventHandler(this.userComboBox_SelectedIndexChanged);
				// 
				// labelX5
				// 
				this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelX5.Location = new System.Drawing.Point(3, 1);
				this.labelX5.Name = "labelX5";
				this.labelX5.Size = new System.Drawing.Size(75, 22);
				this.labelX5.TabIndex = 11;
				this.labelX5.Text = "Benutzer";
				// 
				// labelX4
				// 
				this.labelX4.BackColor = System.Drawing.Color.Transparent;
				this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelX4.Location = new System.Drawing.Point(170, 63);
				this.labelX4.Name = "labelX4";
				this.labelX4.Size = new System.Drawing.Size(75, 22);
				this.labelX4.TabIndex = 9;
				this.labelX4.Text = "Kategorie";
				// 
				// logCategoryComboBox
				// 
				this.logCategoryComboBox.Affects = null;
				this.logCategoryComboBox.Cell = null;
				this.logCategoryComboBox.DisplayMember = "Text";
				this.logCategoryComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.logCategoryComboBox.EditingControlDataGridView = null;
				this.logCategoryComboBox.EditingControlFormattedValue = null;
				this.logCategoryComboBox.EditingControlRowIndex = 0;
				this.logCategoryComboBox.EditingControlValueChanged = false;
				this.logCategoryComboBox.EditingPanelCursor = null;
				this.logCategoryComboBox.ErrorColor = System.Drawing.Color.LightYellow;
				this.logCategoryComboBox.ForeColor = System.Drawing.Color.Black;
				this.logCategoryComboBox.FormattingEnabled = true;
				this.logCategoryComboBox.IsNullable = false;
				this.logCategoryComboBox.ItemHeight = 14;
				this.logCategoryComboBox.Location = new System.Drawing.Point(251, 64);
				this.logCategoryComboBox.LookupDataManager = null;
				this.logCategoryComboBox.LookupFilter = null;
				this.logCategoryComboBox.LookupOrderBy = null;
				this.logCategoryComboBox.LookupProperty = null;
				this.logCategoryComboBox.Name = "logCategoryComboBox";
				this.logCategoryComboBox.Owner = null;
				this.logCategoryComboBox.PassiveScrolling = true;
				this.logCategoryComboBox.PersistentObj = null;
				this.logCategoryComboBox.PropertyDescription = null;
				this.logCategoryComboBox.PropertyLabel = null;
				this.logCategoryComboBox.PropertyName = null;
				this.logCategoryComboBox.ReadOnly = false;
				this.logCategoryComboBox.SelectedObject = null;
				this.logCategoryComboBox.Size = new System.Drawing.Size(140, 20);
				this.logCategoryComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.logCategoryComboBox.TabIndex = 8;
				this.logCategoryComboBox.UserInput = null;
				this.logCategoryComboBox.Values = null;
				this.logCategoryComboBox.SelectedValueChanged += new System.EventHandler(this.logCategoryComboBox_SelectedValueChanged);
				// 
				// useCurrentUserCheckBox
				// 
				this.useCurrentUserCheckBox.BackColor = System.Drawing.Color.Transparent;
				this.useCurrentUserCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.useCurrentUserCheckBox.Location = new System.Drawing.Point(410, 38);
				this.useCurrentUserCheckBox.Name = "useCurrentUserCheckBox";
				this.useCurrentUserCheckBox.Owner = null;
				this.useCurrentUserCheckBox.PropertyDescription = null;
				this.useCurrentUserCheckBox.PropertyLabel = null;
				this.useCurrentUserCheckBox.PropertyName = null;
				this.useCurrentUserCheckBox.Size = new System.Drawing.Size(149, 20);
				this.useCurrentUserCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.useCurrentUserCheckBox.TabIndex = 7;
				this.useCurrentUserCheckBox.Text = "Nur der aktuelle Benutzer";
				this.useCurrentUserCheckBox.UserProperties = null;
				this.useCurrentUserCheckBox.CheckedChanged += new System.EventHandler(this.useCurrentUserCheckBox_CheckedChanged);
				// 
				// logLevelsComboBoxEx
				// 
				this.logLevelsComboBoxEx.DisplayMember = "Text";
				this.logLevelsComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.logLevelsComboBoxEx.ForeColor = System.Drawing.Color.Black;
				this.logLevelsComboBoxEx.FormattingEnabled = true;
				this.logLevelsComboBoxEx.ItemHeight = 14;
				this.logLevelsComboBoxEx.Location = new System.Drawing.Point(251, 38);
				this.logLevelsComboBoxEx.Name = "logLevelsComboBoxEx";
				this.logLevelsComboBoxEx.Size = new System.Drawing.Size(140, 20);
				this.logLevelsComboBoxEx.TabIndex = 6;
				this.logLevelsComboBoxEx.SelectedIndexChanged += new System.EventHandler(this.logLevelsComboBoxEx_SelectedIndexChanged);
				// 
				// labelX3
				// 
				this.labelX3.BackColor = System.Drawing.Color.Transparent;
				this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelX3.Location = new System.Drawing.Point(170, 38);
				this.labelX3.Name = "labelX3";
				this.labelX3.Size = new System.Drawing.Size(75, 20);
				this.labelX3.TabIndex = 5;
				this.labelX3.Text = "Max. Level: ";
				// 
				// endDateTimeInput
				// 
				this.endDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
				this.endDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.endDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
				this.endDateTimeInput.ButtonDropDown.Visible = true;
				this.endDateTimeInput.IsPopupCalendarOpen = false;
				this.endDateTimeInput.Location = new System.Drawing.Point(48, 64);
				this.endDateTimeInput.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
				this.endDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.endDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
				this.endDateTimeInput.MonthCalendar.ClearButtonVisible = true;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
				this.endDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.endDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2015, 5, 1, 0, 0, 0, 0);
				this.endDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
				this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
				this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.endDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.endDateTimeInput.MonthCalendar.TodayButtonVisible = true;
				this.endDateTimeInput.Name = "endDateTimeInput";
				this.endDateTimeInput.Size = new System.Drawing.Size(106, 20);
				this.endDateTimeInput.TabIndex = 4;
				this.endDateTimeInput.ValueChanged += new System.EventHandler(this.endDateTimeInput_ValueChanged);
				// 
				// labelX2
				// 
				this.labelX2.BackColor = System.Drawing.Color.Transparent;
				this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelX2.Location = new System.Drawing.Point(6, 64);
				this.labelX2.Name = "labelX2";
				this.labelX2.Size = new System.Drawing.Size(36, 20);
				this.labelX2.TabIndex = 3;
				this.labelX2.Text = "Bis: ";
				// 
				// labelX1
				// 
				this.labelX1.BackColor = System.Drawing.Color.Transparent;
				this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelX1.Location = new System.Drawing.Point(6, 38);
				this.labelX1.Name = "labelX1";
				this.labelX1.Size = new System.Drawing.Size(36, 20);
				this.labelX1.TabIndex = 2;
				this.labelX1.Text = "Von: ";
				// 
				// startDateTimeInput
				// 
				this.startDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
				this.startDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.startDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
				this.startDateTimeInput.ButtonDropDown.Visible = true;
				this.startDateTimeInput.IsPopupCalendarOpen = false;
				this.startDateTimeInput.Location = new System.Drawing.Point(48, 38);
				this.startDateTimeInput.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
				this.startDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.startDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
				this.startDateTimeInput.MonthCalendar.ClearButtonVisible = true;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
				this.startDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.startDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2015, 5, 1, 0, 0, 0, 0);
				this.startDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
				this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
				this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.startDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.startDateTimeInput.MonthCalendar.TodayButtonVisible = true;
				this.startDateTimeInput.Name = "startDateTimeInput";
				this.startDateTimeInput.Size = new System.Drawing.Size(106, 20);
				this.startDateTimeInput.TabIndex = 1;
				this.startDateTimeInput.ValueChanged += new System.EventHandler(this.startDateTimeInput_ValueChanged);
				// 
				// LogViewer
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(1096, 655);
				this.ForeColor = System.Drawing.Color.Black;
				this.Name = "LogViewer";
				this.SelectedTab = this.ribbonTabItem1;
				this.Text = "LogViewer";
				((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
				this.moduleRibbonControl.ResumeLayout(false);
				this.moduleRibbonControl.PerformLayout();
				this.modulePanel.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
				this.ribbonPanel1.ResumeLayout(false);
				this.panelEx1.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.logbookDataGridView)).EndInit();
				this.expandablePanel1.ResumeLayout(false);
				this.userPanel.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.endDateTimeInput)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.startDateTimeInput)).EndInit();
				this.ResumeLayout(false);

			}

			#endregion

			private Gui.Controls.PanDataGridView logbookDataGridView;
			private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
			private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
			private DevComponents.DotNetBar.RibbonBar dataRibbonBar;
			private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
			private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
			private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
			private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
			private DevComponents.DotNetBar.PanelEx panelEx1;
			private DevComponents.DotNetBar.Controls.TextBoxX messageTextBoxX;
			private DevComponents.DotNetBar.ButtonItem clearButtonItem;
			private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
			private DevComponents.DotNetBar.LabelX labelX2;
			private DevComponents.DotNetBar.LabelX labelX1;
			private DevComponents.Editors.DateTimeAdv.DateTimeInput startDateTimeInput;
			private DevComponents.DotNetBar.LabelX labelX3;
			private DevComponents.DotNetBar.Controls.ComboBoxEx logLevelsComboBoxEx;
			private Gui.Controls.PanCheckBox useCurrentUserCheckBox;
			private DevComponents.DotNetBar.LabelX labelX4;
			private Gui.Controls.PanComboBox logCategoryComboBox;
			private DevComponents.DotNetBar.LabelX labelX5;
			private Gui.Controls.PanComboBox userComboBox;
			private System.Windows.Forms.Panel userPanel;
			private Gui.Controls.PanTextBox searchLimitTextBox;
			private Gui.Controls.Input.PanLabel panLabel1;
			private DevComponents.Editors.DateTimeAdv.DateTimeInput endDateTimeInput;
		}
	}
}
