namespace Valtevel.Gui.Forms
{
    partial class PanClassSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanClassSelectForm));
            this.topPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.classExplorerTree = new Valtevel.Gui.Controls.ClassExplorerTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.topPanelEx.SuspendLayout();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).BeginInit();
            this.SuspendLayout();
            // topPanelEx
            this.topPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.topPanelEx.Controls.Add(this.labelX1);
            this.topPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanelEx.Location = new System.Drawing.Point(0, 0);
            this.topPanelEx.Name = "topPanelEx";
            this.topPanelEx.Size = new System.Drawing.Size(694, 35);
            this.topPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.topPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.topPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.topPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.topPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.topPanelEx.Style.GradientAngle = 90;
            this.topPanelEx.TabIndex = 0;
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.PaddingBottom = 10;
            this.labelX1.PaddingLeft = 10;
            this.labelX1.PaddingRight = 10;
            this.labelX1.PaddingTop = 10;
            this.labelX1.Size = new System.Drawing.Size(694, 35);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Please select classes";
            // panelEx
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            // okButtonX
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_32x32;
            this.okButtonX.Location = new System.Drawing.Point(602, 11);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Size = new System.Drawing.Size(80, 48);
            this.okButtonX.TabIndex = 0;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // classExplorerTree
            this.classExplorerTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.classExplorerTree.AutosizeNodes = false;
            this.classExplorerTree.BackColor = System.Drawing.SystemColors.Window;
            this.classExplorerTree.BackgroundStyle.Class = "TreeBorderKey";
            this.classExplorerTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.classExplorerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classExplorerTree.FrozenColumnIndex = null;
            this.classExplorerTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.classExplorerTree.Loading = false;
            this.classExplorerTree.Location = new System.Drawing.Point(0, 35);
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
            this.classExplorerTree.Size = new System.Drawing.Size(694, 341);
            this.classExplorerTree.Styles.Add(this.elementStyle1);
            this.classExplorerTree.SystemDragDrop = false;
            this.classExplorerTree.TabIndex = 2;
            this.classExplorerTree.Text = "classExplorerTree1";
            this.classExplorerTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.classExplorerTree_NodeDoubleClick);
            // nodeConnector1
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // elementStyle1
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // PanClassSelectForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 448);
            this.Controls.Add(this.classExplorerTree);
            this.Controls.Add(this.panelEx);
            this.Controls.Add(this.topPanelEx);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PanClassSelectForm";
            this.Text = "Class Selection Form";
            this.topPanelEx.ResumeLayout(false);
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classExplorerTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx topPanelEx;
        private DevComponents.DotNetBar.PanelEx panelEx;
        private Valtevel.Gui.Controls.ClassExplorerTree classExplorerTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX okButtonX;
    }
}
