namespace Valtevel.Gui.Forms
{
    partial class PanClassBrowser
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanClassBrowser));
            this.topPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.closeButtonX = new DevComponents.DotNetBar.ButtonX();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.classExplorerTree = new Valtevel.Gui.Controls.ClassExplorerTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.searchTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.topPanelEx.SuspendLayout();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanelEx
            // 
            this.topPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.topPanelEx.Controls.Add(this.searchTextBoxX);
            this.topPanelEx.Controls.Add(this.labelX1);
            this.topPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanelEx.Location = new System.Drawing.Point(0, 0);
            this.topPanelEx.Name = "topPanelEx";
            this.topPanelEx.Size = new System.Drawing.Size(694, 72);
            this.topPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.topPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.topPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.topPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.topPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.topPanelEx.Style.GradientAngle = 90;
            this.topPanelEx.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.PaddingBottom = 10;
            this.labelX1.PaddingLeft = 10;
            this.labelX1.PaddingRight = 10;
            this.labelX1.PaddingTop = 10;
            this.labelX1.Size = new System.Drawing.Size(694, 35);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Bitte wählen Sie das gewünschte Feld:";
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx.Controls.Add(this.closeButtonX);
            this.panelEx.Controls.Add(this.okButtonX);
            this.panelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx.Location = new System.Drawing.Point(0, 376);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(694, 72);
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 1;
            // 
            // closeButtonX
            // 
            this.closeButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.closeButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.closeButtonX.Image = Valtevel.Properties.Resources.Close_32x32;
            this.closeButtonX.Location = new System.Drawing.Point(556, 12);
            this.closeButtonX.Name = "closeButtonX";
            this.closeButtonX.Size = new System.Drawing.Size(126, 48);
            this.closeButtonX.TabIndex = 1;
            this.closeButtonX.Text = "Abbrechen";
            this.closeButtonX.Click += new System.EventHandler(this.closeButtonX_Click);
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButtonX.Image = Valtevel.Properties.Resources.Check_32x32;
            this.okButtonX.Location = new System.Drawing.Point(451, 12);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Size = new System.Drawing.Size(99, 48);
            this.okButtonX.TabIndex = 0;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // classExplorerTree
            // 
            this.classExplorerTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.classExplorerTree.AutosizeNodes = false;
            this.classExplorerTree.BackColor = System.Drawing.Color.White;
            this.classExplorerTree.BackgroundStyle.Class = "TreeBorderKey";
            this.classExplorerTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.classExplorerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classExplorerTree.FrozenColumnIndex = null;
            this.classExplorerTree.LicenseKey = "YOUR-LICENSE-KEY";
            this.classExplorerTree.Loading = false;
            this.classExplorerTree.Location = new System.Drawing.Point(0, 72);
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
            this.classExplorerTree.Size = new System.Drawing.Size(694, 304);
            this.classExplorerTree.Styles.Add(this.elementStyle1);
            this.classExplorerTree.SystemDragDrop = false;
            this.classExplorerTree.TabIndex = 2;
            this.classExplorerTree.Text = "classExplorerTree1";
            this.classExplorerTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.classExplorerTree_AfterNodeSelect);
            this.classExplorerTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.classExplorerTree_NodeDoubleClick);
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
            // searchTextBoxX
            // 
            this.searchTextBoxX.BackColor = System.Drawing.Color.White;
            this.searchTextBoxX.Border.Class = "TextBoxBorder";
            this.searchTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.searchTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.searchTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.searchTextBoxX.Location = new System.Drawing.Point(12, 41);
            this.searchTextBoxX.Name = "searchTextBoxX";
            this.searchTextBoxX.PreventEnterBeep = true;
            this.searchTextBoxX.Size = new System.Drawing.Size(670, 20);
            this.searchTextBoxX.TabIndex = 1;
            this.searchTextBoxX.WatermarkText = "Schnellsuche";
            this.searchTextBoxX.TextChanged += new System.EventHandler(this.searchTextBoxX_TextChanged);
            // 
            // PanClassBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 448);
            this.Controls.Add(this.classExplorerTree);
            this.Controls.Add(this.panelEx);
            this.Controls.Add(this.topPanelEx);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PanClassBrowser";
            this.Text = "Class-Browser";
            this.topPanelEx.ResumeLayout(false);
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx topPanelEx;
        private DevComponents.DotNetBar.PanelEx panelEx;
        private Valtevel.Gui.Controls.ClassExplorerTree classExplorerTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX okButtonX;
        private DevComponents.DotNetBar.ButtonX closeButtonX;
        private DevComponents.DotNetBar.Controls.TextBoxX searchTextBoxX;
    }
}
