namespace Valtevel.Gui.Controls
{
    partial class PanImageControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panDataPanel1 = new PanDataPanel();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.imageControl = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panTitleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.isDefaultLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.isDefault2Label = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panDataPanel1.SuspendLayout();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageControl)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDataPanel1
            // 
            this.panDataPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panDataPanel1.Controls.Add(this.imagePanel);
            this.panDataPanel1.Controls.Add(this.panel1);
            this.panDataPanel1.DataManager = null;
            this.panDataPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel1.ForceSave = false;
            this.panDataPanel1.Location = new System.Drawing.Point(0, 0);
            this.panDataPanel1.Name = "panDataPanel1";
            this.panDataPanel1.PersistentObject = null;
            this.panDataPanel1.Size = new System.Drawing.Size(194, 200);
            // 
            // 
            // 
            this.panDataPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel1.Style.GradientAngle = 90;
            this.panDataPanel1.TabIndex = 5;
            this.panDataPanel1.Text = "panDataPanel1";
            this.panDataPanel1.Transparent = false;
            // 
            // imagePanel
            // 
            this.imagePanel.Controls.Add(this.imageControl);
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePanel.Location = new System.Drawing.Point(0, 27);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.imagePanel.Size = new System.Drawing.Size(194, 173);
            this.imagePanel.TabIndex = 6;
            this.imagePanel.Click += new System.EventHandler(this.imagePanel_Click);
            // 
            // imageControl
            // 
            this.imageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageControl.Location = new System.Drawing.Point(10, 0);
            this.imageControl.Name = "imageControl";
            this.imageControl.Size = new System.Drawing.Size(174, 163);
            this.imageControl.TabIndex = 2;
            this.imageControl.TabStop = false;
            this.imageControl.Click += new System.EventHandler(this.imageControl_Click);
            this.imageControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.imageControl_DragDrop);
            this.imageControl.DragOver += new System.Windows.Forms.DragEventHandler(this.imageControl_DragOver);
            this.imageControl.DoubleClick += new System.EventHandler(this.imageControl_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panTitleLabel);
            this.panel1.Controls.Add(this.isDefault2Label);
            this.panel1.Controls.Add(this.isDefaultLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 27);
            this.panel1.TabIndex = 3;
            // 
            // panTitleLabel
            // 
            // 
            // 
            // 
            this.panTitleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitleLabel.Location = new System.Drawing.Point(22, 0);
            this.panTitleLabel.Name = "panTitleLabel";
            this.panTitleLabel.PropertyDescription = null;
            this.panTitleLabel.PropertyFormat = null;
            this.panTitleLabel.PropertyName = null;
            this.panTitleLabel.ReadOnly = false;
            this.panTitleLabel.Size = new System.Drawing.Size(150, 27);
            this.panTitleLabel.TabIndex = 3;
            this.panTitleLabel.Text = "Title";
            this.panTitleLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.panTitleLabel.Click += new System.EventHandler(this.panTitleLabel_Click);
            // 
            // isDefaultLabel
            // 
            // 
            // 
            // 
            this.isDefaultLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.isDefaultLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.isDefaultLabel.Image = global::Valtevel.Properties.Resources.SelectAll_16x16;
            this.isDefaultLabel.Location = new System.Drawing.Point(172, 0);
            this.isDefaultLabel.Name = "isDefaultLabel";
            this.isDefaultLabel.PropertyDescription = null;
            this.isDefaultLabel.PropertyFormat = null;
            this.isDefaultLabel.PropertyName = null;
            this.isDefaultLabel.ReadOnly = false;
            this.isDefaultLabel.Size = new System.Drawing.Size(22, 27);
            this.isDefaultLabel.TabIndex = 4;
            this.isDefaultLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // isDefault2Label
            // 
            // 
            // 
            // 
            this.isDefault2Label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.isDefault2Label.Dock = System.Windows.Forms.DockStyle.Left;
            this.isDefault2Label.Image = global::Valtevel.Properties.Resources.SelectAll_16x16;
            this.isDefault2Label.Location = new System.Drawing.Point(0, 0);
            this.isDefault2Label.Name = "isDefault2Label";
            this.isDefault2Label.PropertyDescription = null;
            this.isDefault2Label.PropertyFormat = null;
            this.isDefault2Label.PropertyName = null;
            this.isDefault2Label.ReadOnly = false;
            this.isDefault2Label.Size = new System.Drawing.Size(22, 27);
            this.isDefault2Label.TabIndex = 5;
            this.isDefault2Label.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // PanImageControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panDataPanel1);
            this.Name = "PanImageControl";
            this.Size = new System.Drawing.Size(194, 200);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.imageControl_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.imageControl_DragOver);
            this.panDataPanel1.ResumeLayout(false);
            this.imagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageControl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public delegate void ImageEventHandler(PanImageControl imageControl);
        public delegate void ImageChangedEventHandler();
        public delegate Valtevel.Core.Model.FileSystem.File NewFileEventHandler(System.IO.FileInfo fileInfo);
        public delegate void ExternDragDropHandler(object sender, System.Windows.Forms.DragEventArgs e);
        private System.Windows.Forms.PictureBox imageControl;
        private Valtevel.Gui.Controls.Input.PanLabel panTitleLabel;
        private PanDataPanel panDataPanel1;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.Panel panel1;
        private Valtevel.Gui.Controls.Input.PanLabel isDefaultLabel;
        private Valtevel.Gui.Controls.Input.PanLabel isDefault2Label;
    }
}
