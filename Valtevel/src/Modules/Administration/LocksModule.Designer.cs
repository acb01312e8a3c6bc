namespace Valtevel.Modules.Administration {
    partial class LocksModule {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocksModule));
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.releaseLockButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.locksPanDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locksPanDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            // 
            // 
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Size = new System.Drawing.Size(234, 247);
            this.moduleTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.ModuleTree_AfterNodeSelect);
            // 
            // moduleRibbonControl
            // 
            this.moduleRibbonControl.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2});
            this.moduleRibbonControl.Size = new System.Drawing.Size(800, 151);
            // 
            // moduleRibbonControl.SystemText
            // 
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
            this.modulePanel.Controls.Add(this.locksPanDataGridView);
            this.modulePanel.Location = new System.Drawing.Point(240, 176);
            this.modulePanel.Size = new System.Drawing.Size(560, 247);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            // 
            // menuBar
            // 
            this.menuBar.Size = new System.Drawing.Size(800, 25);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.Size = new System.Drawing.Size(6, 247);
            // 
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 423);
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(800, 27);
            this.moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Sperren";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(800, 151);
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
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem,
            this.releaseLockButtonItem});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(237, 148);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Daten";
            // 
            // 
            // 
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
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
            // releaseLockButtonItem
            // 
            this.releaseLockButtonItem.Enabled = false;
            this.releaseLockButtonItem.Image = global::Valtevel.Properties.Resources.LockOpen_32x32;
            this.releaseLockButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.releaseLockButtonItem.Name = "releaseLockButtonItem";
            this.releaseLockButtonItem.RibbonWordWrap = false;
            this.releaseLockButtonItem.SubItemsExpandWidth = 14;
            this.releaseLockButtonItem.Text = "Sperre aufheben";
            this.releaseLockButtonItem.Click += new System.EventHandler(this.releaseLockButtonItem_Click);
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
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(800, 126);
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
            // locksPanDataGridView
            // 
            this.locksPanDataGridView.ActiveType = null;
            this.locksPanDataGridView.ActiveView = null;
            this.locksPanDataGridView.AllowBulkInput = false;
            this.locksPanDataGridView.AllowUserToAddRows = false;
            this.locksPanDataGridView.AllowUserToDeleteRows = false;
            this.locksPanDataGridView.AllowUserToResizeRows = false;
            this.locksPanDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.locksPanDataGridView.AutoShowExport = true;
            this.locksPanDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.locksPanDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.locksPanDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.locksPanDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.locksPanDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.locksPanDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("locksPanDataGridView.Defaults")));
            this.locksPanDataGridView.DisableRendering = false;
            this.locksPanDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locksPanDataGridView.EnableHeadersVisualStyles = false;
            this.locksPanDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.locksPanDataGridView.Location = new System.Drawing.Point(0, 0);
            this.locksPanDataGridView.ModuleName = null;
            this.locksPanDataGridView.Name = "locksPanDataGridView";
            this.locksPanDataGridView.OwningObj = null;
            this.locksPanDataGridView.PanColumns = null;
            this.locksPanDataGridView.PersistentType = null;
            this.locksPanDataGridView.PropertyDescription = null;
            this.locksPanDataGridView.PropertyLabel = null;
            this.locksPanDataGridView.PropertyName = null;
            this.locksPanDataGridView.RowHeadersVisible = false;
            this.locksPanDataGridView.Size = new System.Drawing.Size(560, 247);
            this.locksPanDataGridView.SumColumns = null;
            this.locksPanDataGridView.TabIndex = 0;
            this.locksPanDataGridView.UserProperties = null;
            this.locksPanDataGridView.UserPropertiesEnabled = true;
            this.locksPanDataGridView.ViewName = null;
            this.locksPanDataGridView.SelectedObjectChanged += new Valtevel.Gui.Controls.PanDataGridView.DataEventHandler(this.locksPanDataGridView_SelectedObjectChanged);
            // 
            // LocksModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LocksModule";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "Sperren";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.locksPanDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private Gui.Controls.PanDataGridView locksPanDataGridView;
        private DevComponents.DotNetBar.ButtonItem releaseLockButtonItem;
    }
}
