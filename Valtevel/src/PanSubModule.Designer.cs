namespace Valtevel {
    partial class PanSubModule {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Valtevel.Gui.Controls.PanPanel modulePanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.modulePanel = new Valtevel.Gui.Controls.PanPanel();
            this.SuspendLayout();
            // 
            // modulePanel
            // 
            this.modulePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.modulePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.modulePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.modulePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modulePanel.Location = new System.Drawing.Point(0, 0);
            this.modulePanel.Name = "modulePanel";
            this.modulePanel.Size = new System.Drawing.Size(765, 466);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.Style.GradientAngle = 90;
            this.modulePanel.TabIndex = 0;
            this.modulePanel.Transparent = false;
            this.modulePanel.UserPropertiesEnabled = true;
            // 
            // PanSubModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 466);
            this.Controls.Add(this.modulePanel);
            this.Name = "PanSubModule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PanTabModule";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
