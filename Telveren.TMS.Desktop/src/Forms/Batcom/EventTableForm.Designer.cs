namespace Telveren.TMS.Desktop.Forms.Batcom {
    partial class EventTableForm {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventTableForm));
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.eventDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.refreshDataGridButton = new DevComponents.DotNetBar.ButtonItem();
            this.eventCountLabel = new DevComponents.DotNetBar.LabelItem();
            this.printButton = new DevComponents.DotNetBar.ButtonItem();
            this.editStateLights = new DevComponents.DotNetBar.ButtonItem();
            this.excelExportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.topPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.viewPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.printPanel = new DevComponents.DotNetBar.PanelEx();
            this.titleLabelX = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.viewPanelEx.SuspendLayout();
            this.printPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventDataGridView
            // 
            this.eventDataGridView.ActiveType = null;
            this.eventDataGridView.AllowBulkInput = false;
            this.eventDataGridView.AllowUserToAddRows = false;
            this.eventDataGridView.AllowUserToDeleteRows = false;
            this.eventDataGridView.AllowUserToResizeRows = false;
            this.eventDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.None;
            this.eventDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.eventDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            columnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.Color.Black;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventDataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.eventDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventDataGridView.DataManager = null;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.eventDataGridView.DefaultCellStyle = cellStyle;
            this.eventDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("eventDataGridView.Defaults")));
            this.eventDataGridView.DisableRendering = false;
            this.eventDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventDataGridView.EnableHeadersVisualStyles = false;
            this.eventDataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.eventDataGridView.FontSize = 8.25F;
            this.eventDataGridView.GridColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.eventDataGridView.Location = new System.Drawing.Point(0, 346);
            this.eventDataGridView.Name = "eventDataGridView";
            this.eventDataGridView.OwningObj = null;
            this.eventDataGridView.PanColumns = null;
            this.eventDataGridView.PropertyDescription = null;
            this.eventDataGridView.PropertyLabel = null;
            this.eventDataGridView.PropertyName = null;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.Black;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventDataGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.eventDataGridView.RowHeadersVisible = false;
            this.eventDataGridView.ShowRowColors = true;
            this.eventDataGridView.Size = new System.Drawing.Size(599, 240);
            this.eventDataGridView.SumColumns = null;
            this.eventDataGridView.TabIndex = 6;
            this.eventDataGridView.UserProperties = null;
            this.eventDataGridView.UserPropertiesEnabled = true;
            // 
            // bar3
            // 
            this.bar3.AntiAlias = true;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar3.IsMaximized = false;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshDataGridButton,
            this.eventCountLabel,
            this.printButton,
            this.editStateLights,
            this.excelExportButtonItem});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.RoundCorners = false;
            this.bar3.Size = new System.Drawing.Size(599, 43);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar3.TabIndex = 5;
            this.bar3.TabStop = false;
            this.bar3.Text = "bar3";
            // 
            // refreshDataGridButton
            // 
            this.refreshDataGridButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.arrow_rotate_clockwise;
            this.refreshDataGridButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshDataGridButton.Name = "refreshDataGridButton";
            this.refreshDataGridButton.Text = "Refresh";
            this.refreshDataGridButton.Click += new System.EventHandler(this.refreshDataGridButton_Click);
            // 
            // eventCountLabel
            // 
            this.eventCountLabel.Name = "eventCountLabel";
            // 
            // printButton
            // 
            this.printButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.printer;
            this.printButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.printButton.Name = "printButton";
            this.printButton.Text = "Drucken";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // editStateLights
            // 
            this.editStateLights.Image = global::Telveren.TMS.Desktop.Properties.Resources.calculator;
            this.editStateLights.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.editStateLights.Name = "editStateLights";
            this.editStateLights.Text = "Schwellwerte bearbeiten";
            this.editStateLights.Visible = false;
            this.editStateLights.Click += new System.EventHandler(this.editStateLights_Click);
            // 
            // excelExportButtonItem
            // 
            this.excelExportButtonItem.Image = global::Telveren.TMS.Desktop.Properties.Resources.page_excel;
            this.excelExportButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.excelExportButtonItem.Name = "excelExportButtonItem";
            this.excelExportButtonItem.Text = "Excel Export";
            this.excelExportButtonItem.Click += new System.EventHandler(this.excelExportButtonItem_Click);
            // 
            // topPanelEx
            // 
            this.topPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.topPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanelEx.Location = new System.Drawing.Point(0, 35);
            this.topPanelEx.Name = "topPanelEx";
            this.topPanelEx.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.topPanelEx.Size = new System.Drawing.Size(599, 311);
            this.topPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.topPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.topPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.topPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.topPanelEx.Style.GradientAngle = 90;
            this.topPanelEx.TabIndex = 7;
            // 
            // viewPanelEx
            // 
            this.viewPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewPanelEx.Controls.Add(this.printPanel);
            this.viewPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.viewPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanelEx.Location = new System.Drawing.Point(0, 43);
            this.viewPanelEx.Name = "viewPanelEx";
            this.viewPanelEx.Size = new System.Drawing.Size(599, 586);
            this.viewPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.viewPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.viewPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.viewPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.viewPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewPanelEx.Style.GradientAngle = 90;
            this.viewPanelEx.TabIndex = 11;
            this.viewPanelEx.Text = "Drucke Ereignisse...";
            // 
            // printPanel
            // 
            this.printPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.printPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.printPanel.Controls.Add(this.eventDataGridView);
            this.printPanel.Controls.Add(this.topPanelEx);
            this.printPanel.Controls.Add(this.titleLabelX);
            this.printPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.printPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPanel.Location = new System.Drawing.Point(0, 0);
            this.printPanel.Name = "printPanel";
            this.printPanel.Size = new System.Drawing.Size(599, 586);
            this.printPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.printPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.printPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.printPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.printPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.printPanel.Style.GradientAngle = 90;
            this.printPanel.TabIndex = 11;
            this.printPanel.Text = "panelEx1";
            // 
            // titleLabelX
            // 
            this.titleLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.titleLabelX.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabelX.Location = new System.Drawing.Point(0, 0);
            this.titleLabelX.Name = "titleLabelX";
            this.titleLabelX.Size = new System.Drawing.Size(599, 35);
            this.titleLabelX.TabIndex = 11;
            this.titleLabelX.Text = "Ereignisse";
            this.titleLabelX.TextAlignment = System.Drawing.StringAlignment.Center;
            this.titleLabelX.Visible = false;
            // 
            // EventTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 629);
            this.Controls.Add(this.viewPanelEx);
            this.Controls.Add(this.bar3);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EventTableForm";
            this.Text = "Ereignisse";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EventTableForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.eventDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.viewPanelEx.ResumeLayout(false);
            this.printPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Valtevel.Gui.Controls.PanDataGridView eventDataGridView;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem refreshDataGridButton;
        private DevComponents.DotNetBar.LabelItem eventCountLabel;
        private DevComponents.DotNetBar.PanelEx topPanelEx;
        private DevComponents.DotNetBar.ButtonItem editStateLights;
        private DevComponents.DotNetBar.ButtonItem excelExportButtonItem;
        private DevComponents.DotNetBar.ButtonItem printButton;
        private DevComponents.DotNetBar.PanelEx viewPanelEx;
        private DevComponents.DotNetBar.PanelEx printPanel;
        private DevComponents.DotNetBar.LabelX titleLabelX;
    }
}
