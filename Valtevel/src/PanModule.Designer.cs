namespace Valtevel
{
    partial class PanModule
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.moduleRibbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.menuBar = new DevComponents.DotNetBar.Bar();
            this.modulePanel = new DevComponents.DotNetBar.PanelEx();
            this.cheatPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.moduleTree = new Valtevel.Gui.Controls.PanTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.moduleFooterPanelEx = new DevComponents.DotNetBar.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.cheatPanelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleRibbonControl
            // 
            this.moduleRibbonControl.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.moduleRibbonControl.ForeColor = System.Drawing.Color.Black;
            this.moduleRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.moduleRibbonControl.Location = new System.Drawing.Point(0, 25);
            this.moduleRibbonControl.Name = "moduleRibbonControl";
            this.moduleRibbonControl.Size = new System.Drawing.Size(958, 151);
            this.moduleRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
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
            this.moduleRibbonControl.TabGroupHeight = 14;
            this.moduleRibbonControl.TabIndex = 0;
            this.moduleRibbonControl.Text = "ribbonControl";
            // 
            // menuBar
            // 
            this.menuBar.AccessibleDescription = "DotNetBar Bar (menuBar)";
            this.menuBar.AccessibleName = "DotNetBar Bar";
            this.menuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.menuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuBar.IsMaximized = false;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.MenuBar = true;
            this.menuBar.MinimumSize = new System.Drawing.Size(0, 25);
            this.menuBar.Name = "menuBar";
            this.menuBar.RoundCorners = false;
            this.menuBar.Size = new System.Drawing.Size(958, 25);
            this.menuBar.Stretch = true;
            this.menuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.menuBar.TabIndex = 0;
            this.menuBar.TabStop = false;
            this.menuBar.Text = "bar1";
            // 
            // modulePanel
            // 
            this.modulePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.modulePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.modulePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.modulePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modulePanel.Location = new System.Drawing.Point(240, 176);
            this.modulePanel.Name = "modulePanel";
            this.modulePanel.Size = new System.Drawing.Size(718, 336);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.TabIndex = 3;
            // 
            // cheatPanelEx
            // 
            this.cheatPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.cheatPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cheatPanelEx.Controls.Add(this.modulePanel);
            this.cheatPanelEx.Controls.Add(this.expandableSplitter);
            this.cheatPanelEx.Controls.Add(this.moduleTree);
            this.cheatPanelEx.Controls.Add(this.moduleFooterPanelEx);
            this.cheatPanelEx.Controls.Add(this.moduleRibbonControl);
            this.cheatPanelEx.Controls.Add(this.menuBar);
            this.cheatPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.cheatPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cheatPanelEx.Location = new System.Drawing.Point(0, 0);
            this.cheatPanelEx.Name = "cheatPanelEx";
            this.cheatPanelEx.Size = new System.Drawing.Size(958, 544);
            // 
            // 
            // 
            this.cheatPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.cheatPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.cheatPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.cheatPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.cheatPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.cheatPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.cheatPanelEx.TabIndex = 23;
            this.cheatPanelEx.Text = "panelEx1";
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.expandableSplitter.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter.HotBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter.Location = new System.Drawing.Point(234, 176);
            this.expandableSplitter.Name = "expandableSplitter";
            this.expandableSplitter.Size = new System.Drawing.Size(6, 336);
            this.expandableSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter.TabIndex = 25;
            this.expandableSplitter.TabStop = false;
            this.expandableSplitter.Visible = false;
            // 
            // moduleTree
            // 
            this.moduleTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.moduleTree.AutosizeNodes = false;
            this.moduleTree.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.moduleTree.ForeColor = System.Drawing.Color.Black;
            this.moduleTree.FrozenColumnIndex = null;
            this.moduleTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.moduleTree.Loading = false;
            this.moduleTree.Location = new System.Drawing.Point(0, 176);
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
            this.moduleTree.Size = new System.Drawing.Size(234, 336);
            this.moduleTree.Styles.Add(this.elementStyle1);
            this.moduleTree.SystemDragDrop = false;
            this.moduleTree.TabIndex = 1;
            this.moduleTree.Text = "advTree1";
            this.moduleTree.UserPropertiesEnabled = false;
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
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.moduleFooterPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.moduleFooterPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.moduleFooterPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 512);
            this.moduleFooterPanelEx.Name = "moduleFooterPanelEx";
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(958, 32);
            this.moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.moduleFooterPanelEx.TabIndex = 0;
            // 
            // PanModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 544);
            this.Controls.Add(this.cheatPanelEx);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "PanModule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Panule";
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.cheatPanelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        public Valtevel.Gui.Controls.PanTree moduleTree;
        public DevComponents.DotNetBar.RibbonControl moduleRibbonControl;
        public DevComponents.DotNetBar.PanelEx modulePanel;
        public DevComponents.DotNetBar.Bar menuBar;
        private DevComponents.DotNetBar.PanelEx cheatPanelEx;
        public DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
        public DevComponents.DotNetBar.PanelEx moduleFooterPanelEx;
    }
}
