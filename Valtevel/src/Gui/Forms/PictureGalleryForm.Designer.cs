using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;

namespace Valtevel.Gui.Forms
{
    partial class PictureGalleryForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureGalleryForm));
            this.toolPanel = new Valtevel.Gui.Controls.PanPanel();
            this.changeSizeButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.selectImageButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.nextImageButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.previousImageButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.pictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            // 
            // 
            // 
            this.toolPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.toolPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.toolPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.toolPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.toolPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.toolPanel.Style.GradientAngle = 90;
            this.toolPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.toolPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.toolPanel.Controls.Add(this.changeSizeButton);
            this.toolPanel.Controls.Add(this.selectImageButton);
            this.toolPanel.Controls.Add(this.nextImageButton);
            this.toolPanel.Controls.Add(this.previousImageButton);
            this.toolPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolPanel.Location = new System.Drawing.Point(0, 436);
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.Size = new System.Drawing.Size(669, 42);
            this.toolPanel.TabIndex = 1;
            this.toolPanel.Transparent = false;
            // 
            // changeSizeButton
            // 
            this.changeSizeButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.changeSizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.changeSizeButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.changeSizeButton.Image = global::Valtevel.Properties.Resources.ImageAspectRatio_16x16;
            this.changeSizeButton.Location = new System.Drawing.Point(625, 3);
            this.changeSizeButton.Name = "changeSizeButton";
            this.changeSizeButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.changeSizeButton.Size = new System.Drawing.Size(41, 36);
            this.changeSizeButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.changeSizeButton.TabIndex = 3;
            this.changeSizeButton.TabStop = false;
            this.changeSizeButton.Tooltip = "Größe anpassen";
            this.changeSizeButton.Click += new System.EventHandler(this.changeSizeButton_Click);
            // 
            // selectImageButton
            // 
            this.selectImageButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.selectImageButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.selectImageButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.selectImageButton.Image = global::Valtevel.Properties.Resources.Image_16x16;
            this.selectImageButton.Location = new System.Drawing.Point(310, 3);
            this.selectImageButton.Name = "selectImageButton";
            this.selectImageButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.selectImageButton.Size = new System.Drawing.Size(41, 36);
            this.selectImageButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.selectImageButton.TabIndex = 2;
            this.selectImageButton.TabStop = false;
            this.selectImageButton.Tooltip = "Bild auswählen";
            this.selectImageButton.Click += new System.EventHandler(this.selectImageButton_Click);
            // 
            // nextImageButton
            // 
            this.nextImageButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.nextImageButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nextImageButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.nextImageButton.Image = global::Valtevel.Properties.Resources.ArrowForward_16x16;
            this.nextImageButton.Location = new System.Drawing.Point(366, 3);
            this.nextImageButton.Name = "nextImageButton";
            this.nextImageButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.nextImageButton.Size = new System.Drawing.Size(41, 36);
            this.nextImageButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.nextImageButton.TabIndex = 1;
            this.nextImageButton.TabStop = false;
            this.nextImageButton.Tooltip = "Nächstes Bild";
            this.nextImageButton.Click += new System.EventHandler(this.nextImageButton_Click);
            // 
            // previousImageButton
            // 
            this.previousImageButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.previousImageButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.previousImageButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.previousImageButton.Image = global::Valtevel.Properties.Resources.ArrowBack_16x16;
            this.previousImageButton.Location = new System.Drawing.Point(253, 3);
            this.previousImageButton.Name = "previousImageButton";
            this.previousImageButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.previousImageButton.Size = new System.Drawing.Size(41, 36);
            this.previousImageButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.previousImageButton.TabIndex = 0;
            this.previousImageButton.TabStop = false;
            this.previousImageButton.Tooltip = "Vorheriges Bild";
            this.previousImageButton.Click += new System.EventHandler(this.previousImageButton_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.AllowDrop = true;
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.CanMaximize = false;
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.IsDirty = false;
            this.pictureBox.IsZoomPossible = true;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.MasterImage = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.OverlayImage = null;
            this.pictureBox.PosX = 0;
            this.pictureBox.PosY = 0;
            this.pictureBox.PropertyDescription = null;
            this.pictureBox.PropertyName = null;
            this.pictureBox.ReadOnly = true;
            this.pictureBox.ShowOverlayImage = false;
            this.pictureBox.Size = new System.Drawing.Size(669, 436);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.pictureBox.ZoomFactor = 1D;
            this.pictureBox.ZoomStep = 0.5D;
            // 
            // PictureGalleryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 478);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.toolPanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PictureGalleryForm";
            this.Text = "Galerie";
            this.toolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PanPanel toolPanel;
        private PanButton previousImageButton;
        private PanPictureBox pictureBox;
        private PanButton selectImageButton;
        private PanButton nextImageButton;
        private PanButton changeSizeButton;
    }
}
