namespace Telveren.TMS.Desktop.Forms.Belatron
{
    partial class SelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectForm));
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
            this.listBox = new DevComponents.DotNetBar.ListBoxAdv();
            this.titleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panPanel1.SuspendLayout();
            this.panPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPanel1
            // 
            // 
            // 
            // 
            this.panPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.okButtonX);
            this.panPanel1.Controls.Add(this.cancelButtonX);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPanel1.Location = new System.Drawing.Point(0, 313);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(401, 40);
            // 
            // 
            // 
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButtonX.Image = ((System.Drawing.Image)(resources.GetObject("okButtonX.Image")));
            this.okButtonX.Location = new System.Drawing.Point(219, 7);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Size = new System.Drawing.Size(88, 26);
            this.okButtonX.TabIndex = 11;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButtonX.Image = ((System.Drawing.Image)(resources.GetObject("cancelButtonX.Image")));
            this.cancelButtonX.Location = new System.Drawing.Point(313, 7);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Size = new System.Drawing.Size(82, 26);
            this.cancelButtonX.TabIndex = 12;
            this.cancelButtonX.Text = "Abbruch";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // panPanel2
            // 
            // 
            // 
            // 
            this.panPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel2.Controls.Add(this.listBox);
            this.panPanel2.Controls.Add(this.titleLabel);
            this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel2.Location = new System.Drawing.Point(0, 0);
            this.panPanel2.Name = "panPanel2";
            this.panPanel2.Size = new System.Drawing.Size(401, 313);
            // 
            // 
            // 
            this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel2.Style.GradientAngle = 90;
            this.panPanel2.TabIndex = 4;
            this.panPanel2.Transparent = false;
            // 
            // listBox
            // 
            this.listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox.AutoScroll = true;
            // 
            // 
            // 
            this.listBox.BackgroundStyle.Class = "ListBoxAdv";
            this.listBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listBox.ContainerControlProcessDialogKey = true;
            this.listBox.DragDropSupport = true;
            this.listBox.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.listBox.Location = new System.Drawing.Point(3, 34);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(392, 273);
            this.listBox.TabIndex = 16;
            this.listBox.Text = "listBox";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.titleLabel.Location = new System.Drawing.Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.PropertyDescription = null;
            this.titleLabel.PropertyFormat = null;
            this.titleLabel.PropertyName = null;
            this.titleLabel.ReadOnly = false;
            this.titleLabel.Size = new System.Drawing.Size(26, 15);
            this.titleLabel.TabIndex = 15;
            this.titleLabel.Text = "#title";
            // 
            // SelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 353);
            this.Controls.Add(this.panPanel2);
            this.Controls.Add(this.panPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auswahl";
            this.panPanel1.ResumeLayout(false);
            this.panPanel2.ResumeLayout(false);
            this.panPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Valtevel.Gui.Controls.PanPanel panPanel1;
        private Valtevel.Gui.Controls.PanPanel panPanel2;
        private DevComponents.DotNetBar.ButtonX okButtonX;
        private DevComponents.DotNetBar.ButtonX cancelButtonX;
        private Valtevel.Gui.Controls.Input.PanLabel titleLabel;
        private DevComponents.DotNetBar.ListBoxAdv listBox;
    }
}
