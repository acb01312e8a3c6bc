namespace Valtevel.Gui.Controls
{
	partial class PanN2MControl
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fromPanel = new PanDataPanel();
			this.fromTree = new PanTree();
			this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
			this.fromLabelX = new DevComponents.DotNetBar.LabelX();
			this.myPanel = new PanDataPanel();
			this.myTree = new PanTree();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.myLabelX = new DevComponents.DotNetBar.LabelX();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.fromPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fromTree)).BeginInit();
			this.myPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myTree)).BeginInit();
			this.SuspendLayout();
			// 
			// fromPanel
			// 
			this.fromPanel.AutoSave = AutoSaveMode.AutoSave;
			this.fromPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.fromPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.fromPanel.Controls.Add(this.fromTree);
			this.fromPanel.Controls.Add(this.fromLabelX);
			this.fromPanel.DataManager = null;
			this.fromPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fromPanel.Location = new System.Drawing.Point(256, 0);
			this.fromPanel.Name = "fromPanel";
			this.fromPanel.Padding = new System.Windows.Forms.Padding(10);
			this.fromPanel.PersistentObject = null;
			this.fromPanel.Size = new System.Drawing.Size(427, 519);
			this.fromPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.fromPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.fromPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.fromPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.fromPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.fromPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.fromPanel.Style.GradientAngle = 90;
			this.fromPanel.TabIndex = 2;
			this.fromPanel.Transparent = false;
			this.fromPanel.UserPropertiesEnabled = true;
			// 
			// fromTree
			// 
			this.fromTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.fromTree.AllowDrop = true;
			this.fromTree.BackColor = System.Drawing.Color.White;
			this.fromTree.BackgroundStyle.Class = "TreeBorderKey";
			this.fromTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fromTree.ExpandWidth = 0;
			this.fromTree.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
			this.fromTree.Loading = false;
			this.fromTree.Location = new System.Drawing.Point(10, 63);
			this.fromTree.Name = "fromTree";
			this.fromTree.NodesConnector = this.nodeConnector2;
			this.fromTree.NodeStyle = this.elementStyle2;
			this.fromTree.OwningObj = null;
			this.fromTree.PathSeparator = ";";
			this.fromTree.PropertyLabel = null;
			this.fromTree.PropertyName = null;
			this.fromTree.PropertyNodeChildren = null;
			this.fromTree.PropertyNodeDisplayName = null;
			this.fromTree.ReadOnly = false;
			this.fromTree.Size = new System.Drawing.Size(407, 446);
			this.fromTree.Styles.Add(this.elementStyle2);
			this.fromTree.SystemDragDrop = true;
			this.fromTree.TabIndex = 1;
			this.fromTree.Text = "advTree1";
			this.fromTree.UserPropertiesEnabled = false;
			this.fromTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.fromTree_NodeDoubleClick);
			this.fromTree.DragOver += new System.Windows.Forms.DragEventHandler(this.fromTree_DragOver);
			this.fromTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.fromTree_DragDrop);
			// 
			// nodeConnector2
			// 
			this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle2
			// 
			this.elementStyle2.Name = "elementStyle2";
			this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// fromLabelX
			// 
			this.fromLabelX.Dock = System.Windows.Forms.DockStyle.Top;
			this.fromLabelX.Location = new System.Drawing.Point(10, 10);
			this.fromLabelX.Name = "fromLabelX";
			this.fromLabelX.Size = new System.Drawing.Size(407, 53);
			this.fromLabelX.TabIndex = 3;
			this.fromLabelX.Text = "Auswahl";
			this.fromLabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.fromLabelX.WordWrap = true;
			// 
			// myPanel
			// 
			this.myPanel.AutoSave = AutoSaveMode.AutoSave;
			this.myPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.myPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.myPanel.Controls.Add(this.myTree);
			this.myPanel.Controls.Add(this.myLabelX);
			this.myPanel.DataManager = null;
			this.myPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.myPanel.Location = new System.Drawing.Point(0, 0);
			this.myPanel.Name = "myPanel";
			this.myPanel.Padding = new System.Windows.Forms.Padding(10);
			this.myPanel.PersistentObject = null;
			this.myPanel.Size = new System.Drawing.Size(253, 519);
			this.myPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.myPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.myPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.myPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.myPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.myPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.myPanel.Style.GradientAngle = 90;
			this.myPanel.TabIndex = 0;
			this.myPanel.Transparent = false;
			this.myPanel.UserPropertiesEnabled = true;
			// 
			// myTree
			// 
			this.myTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.myTree.AllowDrop = true;
			this.myTree.BackColor = System.Drawing.Color.White;
			this.myTree.BackgroundStyle.Class = "TreeBorderKey";
			this.myTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myTree.ExpandWidth = 0;
			this.myTree.Indent = 0;
			this.myTree.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
			this.myTree.Loading = false;
			this.myTree.Location = new System.Drawing.Point(10, 63);
			this.myTree.Name = "myTree";
			this.myTree.NodesConnector = this.nodeConnector1;
			this.myTree.NodeStyle = this.elementStyle1;
			this.myTree.OwningObj = null;
			this.myTree.PathSeparator = ";";
			this.myTree.PropertyLabel = null;
			this.myTree.PropertyName = null;
			this.myTree.PropertyNodeChildren = null;
			this.myTree.PropertyNodeDisplayName = null;
			this.myTree.ReadOnly = false;
			this.myTree.Size = new System.Drawing.Size(233, 446);
			this.myTree.Styles.Add(this.elementStyle1);
			this.myTree.SystemDragDrop = true;
			this.myTree.TabIndex = 0;
			this.myTree.Text = "advTree1";
			this.myTree.UserPropertiesEnabled = false;
			this.myTree.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.myTree_NodeDoubleClick);
			this.myTree.DragOver += new System.Windows.Forms.DragEventHandler(this.myTree_DragOver);
			this.myTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.myTree_DragDrop);
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			// 
			// myLabelX
			// 
			this.myLabelX.Dock = System.Windows.Forms.DockStyle.Top;
			this.myLabelX.Location = new System.Drawing.Point(10, 10);
			this.myLabelX.Name = "myLabelX";
			this.myLabelX.Size = new System.Drawing.Size(233, 53);
			this.myLabelX.TabIndex = 0;
			this.myLabelX.Text = "Ziehen Sie die gewünschten Elemente hier herein";
			this.myLabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.myLabelX.WordWrap = true;
			// 
			// expandableSplitter1
			// 
			this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(240, 241, 242);
			this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(167, 173, 182);
			this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(167, 173, 182);
			this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(205, 208, 213);
			this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
			this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
			this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(167, 173, 182);
			this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(167, 173, 182);
			this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(205, 208, 213);
			this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.Location = new System.Drawing.Point(253, 0);
			this.expandableSplitter1.Name = "expandableSplitter1";
			this.expandableSplitter1.Size = new System.Drawing.Size(3, 519);
			this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.expandableSplitter1.TabIndex = 1;
			this.expandableSplitter1.TabStop = false;
			// 
			// PanN2MControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fromPanel);
			this.Controls.Add(this.expandableSplitter1);
			this.Controls.Add(this.myPanel);
			this.Name = "PanN2MControl";
			this.Size = new System.Drawing.Size(683, 519);
			this.fromPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fromTree)).EndInit();
			this.myPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.myTree)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private PanTree myTree;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private PanTree fromTree;
		private DevComponents.AdvTree.NodeConnector nodeConnector2;
		private DevComponents.DotNetBar.ElementStyle elementStyle2;
		public DevComponents.DotNetBar.LabelX myLabelX;
		public DevComponents.DotNetBar.LabelX fromLabelX;
		public PanDataPanel myPanel;
		public PanDataPanel fromPanel;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
	}
}
