namespace Valtevel.Gui.Controls
{
    partial class Explorer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.unkaputtBar = new DevComponents.DotNetBar.Bar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.addFileButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.openButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteFileButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.filesTree = new PanTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader7 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader8 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.explorePanel = new PanExpandablePanel();
            this.directoryTree = new PanTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.previewExpandablePanel = new PanExpandablePanel();
            this.panFilePreview = new PanFilePreview();
            ((System.ComponentModel.ISupportInitialize)(this.unkaputtBar)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesTree)).BeginInit();
            this.explorePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.directoryTree)).BeginInit();
            this.previewExpandablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // unkaputtBar
            // 
            this.unkaputtBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.unkaputtBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.unkaputtBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.unkaputtBar.IsMaximized = false;
            this.unkaputtBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem,
            this.addFileButtonItem,
            this.openButtonItem,
            this.deleteFileButtonItem});
            this.unkaputtBar.Location = new System.Drawing.Point(0, 0);
            this.unkaputtBar.Name = "unkaputtBar";
            this.unkaputtBar.RoundCorners = false;
            this.unkaputtBar.Size = new System.Drawing.Size(1129, 57);
            this.unkaputtBar.Stretch = true;
            this.unkaputtBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.unkaputtBar.TabIndex = 3;
            this.unkaputtBar.TabStop = false;
            this.unkaputtBar.Text = "bar1";
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
            this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // addFileButtonItem
            // 
            this.addFileButtonItem.Image = global::Valtevel.Properties.Resources.AddCircleOutline_32x32;
            this.addFileButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addFileButtonItem.Name = "addFileButtonItem";
            this.addFileButtonItem.Text = "Datei hinzufügen";
            this.addFileButtonItem.Tooltip = "Datei wählen und hinzufügen";
            this.addFileButtonItem.Click += new System.EventHandler(this.addFileButtonItem_Click);
            // 
            // openButtonItem
            // 
            this.openButtonItem.Enabled = false;
            this.openButtonItem.Image = global::Valtevel.Properties.Resources.OpenInNew_32x32;
            this.openButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.openButtonItem.Name = "openButtonItem";
            this.openButtonItem.Text = "Öffnen";
            this.openButtonItem.Tooltip = "Datei öffnen";
            this.openButtonItem.Click += new System.EventHandler(this.openButtonItem_Click);
            // 
            // deleteFileButtonItem
            // 
            this.deleteFileButtonItem.BeginGroup = true;
            this.deleteFileButtonItem.Enabled = false;
            this.deleteFileButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.deleteFileButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.deleteFileButtonItem.Name = "deleteFileButtonItem";
            this.deleteFileButtonItem.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.deleteFileButtonItem.Text = "Löschen";
            this.deleteFileButtonItem.Click += new System.EventHandler(this.deleteFileButtonItem_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.filesTree);
            this.panelEx1.Controls.Add(this.expandableSplitter2);
            this.panelEx1.Controls.Add(this.expandableSplitter1);
            this.panelEx1.Controls.Add(this.explorePanel);
            this.panelEx1.Controls.Add(this.previewExpandablePanel);
            this.panelEx1.Controls.Add(this.unkaputtBar);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1129, 536);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 6;
            this.panelEx1.Text = "panelEx1";
            // 
            // filesTree
            // 
            this.filesTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.filesTree.AutosizeNodes = false;
            this.filesTree.BackColor = System.Drawing.Color.White;
            this.filesTree.BackgroundStyle.Class = "TreeBorderKey";
            this.filesTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.filesTree.Columns.Add(this.columnHeader1);
            this.filesTree.Columns.Add(this.columnHeader5);
            this.filesTree.Columns.Add(this.columnHeader2);
            this.filesTree.Columns.Add(this.columnHeader3);
            this.filesTree.Columns.Add(this.columnHeader7);
            this.filesTree.Columns.Add(this.columnHeader8);
            this.filesTree.Columns.Add(this.columnHeader4);
            this.filesTree.Columns.Add(this.columnHeader6);
            this.filesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesTree.DragDropEnabled = false;
            this.filesTree.EmptyTreeBackgroundImage = null;
            this.filesTree.ExpandButtonSize = new System.Drawing.Size(0, 0);
            this.filesTree.ExpandWidth = 0;
            this.filesTree.FrozenColumnIndex = null;
            this.filesTree.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.filesTree.Loading = false;
            this.filesTree.Location = new System.Drawing.Point(243, 57);
            this.filesTree.MultiSelect = true;
            this.filesTree.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
            this.filesTree.Name = "filesTree";
            this.filesTree.NodesConnector = this.nodeConnector2;
            this.filesTree.NodeStyle = this.elementStyle2;
            this.filesTree.OwningObj = null;
            this.filesTree.PathSeparator = ";";
            this.filesTree.PropertyDescription = null;
            this.filesTree.PropertyLabel = null;
            this.filesTree.PropertyName = null;
            this.filesTree.PropertyNodeChildren = null;
            this.filesTree.PropertyNodeDisplayName = null;
            this.filesTree.ReadOnly = false;
            this.filesTree.Size = new System.Drawing.Size(591, 479);
            this.filesTree.Styles.Add(this.elementStyle2);
            this.filesTree.SystemDragDrop = false;
            this.filesTree.TabIndex = 2;
            this.filesTree.Text = "advTree1";
            this.filesTree.UserPropertiesEnabled = false;
            this.filesTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.filesTree_AfterNodeSelect);
            this.filesTree.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.filesTree_AfterNodeDeselect);
            this.filesTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.filesTree_NodeDoubleClick);
            this.filesTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.filesTree_DragDrop);
            this.filesTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.filesTree_DragEnter);
            this.filesTree.DragOver += new System.Windows.Forms.DragEventHandler(this.filesTree_DragOver);
            this.filesTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filesTree_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.ColumnName = "Filename";
            this.columnHeader1.DataFieldName = "Filename";
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width.Absolute = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Version";
            this.columnHeader5.Width.Absolute = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width.Absolute = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width.Absolute = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Text = "Created";
            this.columnHeader7.Width.Absolute = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Name = "columnHeader8";
            this.columnHeader8.Text = "Created by";
            this.columnHeader8.Width.Absolute = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "Modified";
            this.columnHeader4.Width.Absolute = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "Modified by";
            this.columnHeader6.Width.Absolute = 150;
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
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Location = new System.Drawing.Point(834, 57);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(6, 479);
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabIndex = 8;
            this.expandableSplitter2.TabStop = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(237, 57);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 479);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 7;
            this.expandableSplitter1.TabStop = false;
            // 
            // explorePanel
            // 
            this.explorePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.explorePanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.explorePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.explorePanel.Controls.Add(this.directoryTree);
            this.explorePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.explorePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorePanel.Location = new System.Drawing.Point(0, 57);
            this.explorePanel.Name = "explorePanel";
            this.explorePanel.Size = new System.Drawing.Size(237, 479);
            this.explorePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.explorePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.explorePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.explorePanel.Style.GradientAngle = 90;
            this.explorePanel.TabIndex = 5;
            this.explorePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.explorePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.explorePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.explorePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.explorePanel.TitleStyle.GradientAngle = 90;
            this.explorePanel.TitleText = "Verzeichnisse";
            this.explorePanel.Transparent = false;
            this.explorePanel.UserPropertiesEnabled = false;
            // 
            // directoryTree
            // 
            this.directoryTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.directoryTree.AutosizeNodes = false;
            this.directoryTree.BackColor = System.Drawing.Color.White;
            this.directoryTree.BackgroundStyle.Class = "TreeBorderKey";
            this.directoryTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.directoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryTree.EmptyTreeBackgroundImage = null;
            this.directoryTree.FrozenColumnIndex = null;
            this.directoryTree.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.directoryTree.Loading = false;
            this.directoryTree.Location = new System.Drawing.Point(0, 26);
            this.directoryTree.Name = "directoryTree";
            this.directoryTree.NodesConnector = this.nodeConnector1;
            this.directoryTree.NodeStyle = this.elementStyle1;
            this.directoryTree.OwningObj = null;
            this.directoryTree.PathSeparator = ";";
            this.directoryTree.PropertyDescription = null;
            this.directoryTree.PropertyLabel = null;
            this.directoryTree.PropertyName = null;
            this.directoryTree.PropertyNodeChildren = null;
            this.directoryTree.PropertyNodeDisplayName = null;
            this.directoryTree.ReadOnly = false;
            this.directoryTree.Size = new System.Drawing.Size(237, 453);
            this.directoryTree.Styles.Add(this.elementStyle1);
            this.directoryTree.SystemDragDrop = false;
            this.directoryTree.TabIndex = 1;
            this.directoryTree.Text = "advTree1";
            this.directoryTree.UserPropertiesEnabled = false;
            this.directoryTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.exploreTree_AfterNodeSelect);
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
            // previewExpandablePanel
            // 
            this.previewExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.previewExpandablePanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.previewExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.previewExpandablePanel.Controls.Add(this.panFilePreview);
            this.previewExpandablePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.previewExpandablePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.previewExpandablePanel.ExpandOnTitleClick = true;
            this.previewExpandablePanel.Location = new System.Drawing.Point(840, 57);
            this.previewExpandablePanel.Name = "previewExpandablePanel";
            this.previewExpandablePanel.Size = new System.Drawing.Size(289, 479);
            this.previewExpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.previewExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.previewExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.previewExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.previewExpandablePanel.Style.GradientAngle = 90;
            this.previewExpandablePanel.TabIndex = 4;
            this.previewExpandablePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.previewExpandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.previewExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.previewExpandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.previewExpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.previewExpandablePanel.TitleStyle.GradientAngle = 90;
            this.previewExpandablePanel.TitleText = "Vorschau";
            this.previewExpandablePanel.Transparent = false;
            this.previewExpandablePanel.UserPropertiesEnabled = false;
            this.previewExpandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.previewExpandablePanel_ExpandedChanged);
            // 
            // panFilePreview
            // 
            this.panFilePreview.ActivePreview = null;
            this.panFilePreview.AllowOpenNew = true;
            this.panFilePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panFilePreview.ErrorMessage = null;
            this.panFilePreview.File = null;
            this.panFilePreview.Last = null;
            this.panFilePreview.Location = new System.Drawing.Point(0, 26);
            this.panFilePreview.Name = "panFilePreview";
            this.panFilePreview.ShowIcon = false;
            this.panFilePreview.Size = new System.Drawing.Size(289, 453);
            this.panFilePreview.TabIndex = 1;
            this.panFilePreview.Transparent = false;
            // 
            // Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Explorer";
            this.Size = new System.Drawing.Size(1129, 536);
            ((System.ComponentModel.ISupportInitialize)(this.unkaputtBar)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filesTree)).EndInit();
            this.explorePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.directoryTree)).EndInit();
            this.previewExpandablePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanTree directoryTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private PanTree filesTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.Bar unkaputtBar;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.ColumnHeader columnHeader7;
        private DevComponents.AdvTree.ColumnHeader columnHeader8;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        private DevComponents.DotNetBar.ButtonItem deleteFileButtonItem;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private PanExpandablePanel previewExpandablePanel;
        private PanExpandablePanel explorePanel;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private PanFilePreview panFilePreview;
        private DevComponents.DotNetBar.ButtonItem openButtonItem;
        private DevComponents.DotNetBar.ButtonItem addFileButtonItem;
    }
}
