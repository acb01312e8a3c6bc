namespace Valtevel.Gui.Forms.Internal
{
    partial class AboutForm
    {
        private Valtevel.Gui.Controls.PanPanel panPanel1;
        public System.Windows.Forms.PictureBox companyPictureBox;
        private Valtevel.Gui.Controls.Input.PanLabel nameLabel;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel2;
        private Valtevel.Gui.Controls.Input.PanLabel versionLabel;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private Valtevel.Gui.Controls.PanPanel panPanel2;
        private Valtevel.Gui.Controls.Input.PanButton panButton1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
            this.companyPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.versionLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panButton1 = new Valtevel.Gui.Controls.Input.PanButton();
            this.panPanel1.SuspendLayout();
            this.panPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.companyPictureBox);
            this.panPanel1.Controls.Add(this.nameLabel);
            this.panPanel1.Controls.Add(this.panLabel2);
            this.panPanel1.Controls.Add(this.versionLabel);
            this.panPanel1.Controls.Add(this.panLabel1);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel1.Location = new System.Drawing.Point(0, 0);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(382, 231);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            this.panPanel1.UserPropertiesEnabled = false;
            // 
            // panPanel2
            // 
            this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel2.Controls.Add(this.panButton1);
            this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPanel2.Location = new System.Drawing.Point(0, 231);
            this.panPanel2.Name = "panPanel2";
            this.panPanel2.Size = new System.Drawing.Size(382, 35);
            this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel2.Style.GradientAngle = 90;
            this.panPanel2.TabIndex = 4;
            this.panPanel2.Transparent = false;
            this.panPanel2.UserPropertiesEnabled = false;
            // 
            // companyPictureBox
            // 
            this.companyPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("companyPictureBox.BackgroundImage")));
            this.companyPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.companyPictureBox.Location = new System.Drawing.Point(89, 113);
            this.companyPictureBox.Name = "companyPictureBox";
            this.companyPictureBox.Size = new System.Drawing.Size(196, 87);
            this.companyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.companyPictureBox.TabIndex = 14;
            this.companyPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nameLabel.Location = new System.Drawing.Point(126, 41);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.PropertyDescription = null;
            this.nameLabel.PropertyFormat = null;
            this.nameLabel.PropertyName = null;
            this.nameLabel.ReadOnly = false;
            this.nameLabel.Size = new System.Drawing.Size(244, 23);
            this.nameLabel.TabIndex = 13;
            this.nameLabel.Text = "#";
            // 
            // panLabel2
            // 
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(12, 41);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(71, 23);
            this.panLabel2.TabIndex = 12;
            this.panLabel2.Text = "Anwendung";
            // 
            // versionLabel
            // 
            this.versionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.versionLabel.Location = new System.Drawing.Point(126, 12);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.PropertyDescription = null;
            this.versionLabel.PropertyFormat = null;
            this.versionLabel.PropertyName = null;
            this.versionLabel.ReadOnly = false;
            this.versionLabel.Size = new System.Drawing.Size(244, 23);
            this.versionLabel.TabIndex = 11;
            this.versionLabel.Text = "#";
            // 
            // panLabel1
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(12, 12);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(41, 23);
            this.panLabel1.TabIndex = 10;
            this.panLabel1.Text = "Version";
            // 
            // panButton1
            // 
            this.panButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.panButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.panButton1.Location = new System.Drawing.Point(295, 6);
            this.panButton1.Name = "panButton1";
            this.panButton1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.panButton1.Size = new System.Drawing.Size(75, 23);
            this.panButton1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panButton1.TabIndex = 0;
            this.panButton1.Text = "Schließen";
            this.panButton1.Click += new System.EventHandler(this.panButton1_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 266);
            this.Controls.Add(this.panPanel1);
            this.Controls.Add(this.panPanel2);
            this.DoubleBuffered = true;
            this.Name = "AboutForm";
            this.Text = "AboutForm";
            this.panPanel1.ResumeLayout(false);
            this.panPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
