namespace Valtevel.Gui.Controls
{
    partial class PanFilePreview
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.panPanel = new Valtevel.Gui.Controls.PanPanel();
            this.noPreviewLabelX = new DevComponents.DotNetBar.LabelX();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.openNewPanButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panPanel.SuspendLayout();
            this.panPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPanel
            // 
            this.panPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panPanel.Controls.Add(this.noPreviewLabelX);
            this.panPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel.Location = new System.Drawing.Point(0, 0);
            this.panPanel.Name = "panPanel";
            this.panPanel.Size = new System.Drawing.Size(395, 304);
            this.panPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel.Style.GradientAngle = 90;
            this.panPanel.TabIndex = 0;
            this.panPanel.Text = "Dateivorschau";
            this.panPanel.Transparent = false;
            // 
            // noPreviewLabelX
            // 
            this.noPreviewLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.noPreviewLabelX.Location = new System.Drawing.Point(81, 179);
            this.noPreviewLabelX.Name = "noPreviewLabelX";
            this.noPreviewLabelX.Size = new System.Drawing.Size(232, 26);
            this.noPreviewLabelX.TabIndex = 1;
            this.noPreviewLabelX.Text = "Keine Datei ausgewählt";
            this.noPreviewLabelX.TextAlignment = System.Drawing.StringAlignment.Center;
            this.noPreviewLabelX.Visible = false;
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.openNewPanButton);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPanel1.Location = new System.Drawing.Point(0, 304);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(395, 29);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 6;
            this.panPanel1.Transparent = false;
            // 
            // openNewPanButton
            // 
            this.openNewPanButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.openNewPanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openNewPanButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.openNewPanButton.Image = global::Valtevel.Properties.Resources.OpenInNew_16x16;
            this.openNewPanButton.Location = new System.Drawing.Point(369, 3);
            this.openNewPanButton.Name = "openNewPanButton";
            this.openNewPanButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.openNewPanButton.Size = new System.Drawing.Size(23, 23);
            this.openNewPanButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.openNewPanButton.TabIndex = 0;
            this.openNewPanButton.Click += new System.EventHandler(this.openNewPanButton_Click);
            // 
            // PanFilePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panPanel);
            this.Controls.Add(this.panPanel1);
            this.Name = "PanFilePreview";
            this.Size = new System.Drawing.Size(395, 333);
            this.panPanel.ResumeLayout(false);
            this.panPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Valtevel.Gui.Controls.PanPanel panPanel;
        private DevComponents.DotNetBar.LabelX noPreviewLabelX;
        private Valtevel.Gui.Controls.PanPanel panPanel1;
        private Valtevel.Gui.Controls.Input.PanButton openNewPanButton;
    }
}
