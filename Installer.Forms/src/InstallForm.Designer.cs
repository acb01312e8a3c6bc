namespace Installer.Forms
{
    partial class InstallForm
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
			this.components = new System.ComponentModel.Container();
			this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
			this.panel1 = new DevComponents.DotNetBar.PanelEx();
			this.openExtensionWithProgramCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.openExtensionWithProgramLabel = new System.Windows.Forms.Label();
			this.updateCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.updateLabel = new System.Windows.Forms.Label();
			this.logoPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
			this.shortCutCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.createShortcutLabel = new System.Windows.Forms.Label();
			this.progressLabel = new System.Windows.Forms.Label();
			this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
			this.autoStartCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.label2 = new System.Windows.Forms.Label();
			this.selectPathButtonItem = new DevComponents.DotNetBar.ButtonX();
			this.installPathTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.installButton = new DevComponents.DotNetBar.ButtonX();
			this.cancelButton = new DevComponents.DotNetBar.ButtonX();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// styleManager
			// 
			this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
			this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199))))));
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.openExtensionWithProgramCheckBox);
			this.panel1.Controls.Add(this.openExtensionWithProgramLabel);
			this.panel1.Controls.Add(this.updateCheckBox);
			this.panel1.Controls.Add(this.updateLabel);
			this.panel1.Controls.Add(this.logoPictureBox);
			this.panel1.Controls.Add(this.shortCutCheckBox);
			this.panel1.Controls.Add(this.createShortcutLabel);
			this.panel1.Controls.Add(this.progressLabel);
			this.panel1.Controls.Add(this.progressBar);
			this.panel1.Controls.Add(this.autoStartCheckBox);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.selectPathButtonItem);
			this.panel1.Controls.Add(this.installPathTextBox);
			this.panel1.Controls.Add(this.label1);
			this.panel1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(650, 266);
			this.panel1.TabIndex = 0;
			// 
			// openExtensionWithProgramCheckBox
			// 
			// 
			// 
			// 
			this.openExtensionWithProgramCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.openExtensionWithProgramCheckBox.Checked = true;
			this.openExtensionWithProgramCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.openExtensionWithProgramCheckBox.CheckValue = "Y";
			this.openExtensionWithProgramCheckBox.Location = new System.Drawing.Point(295, 178);
			this.openExtensionWithProgramCheckBox.Name = "openExtensionWithProgramCheckBox";
			this.openExtensionWithProgramCheckBox.Size = new System.Drawing.Size(23, 23);
			this.openExtensionWithProgramCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.openExtensionWithProgramCheckBox.TabIndex = 19;
			// 
			// openExtensionWithProgramLabel
			// 
			this.openExtensionWithProgramLabel.AutoSize = true;
			this.openExtensionWithProgramLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.openExtensionWithProgramLabel.Location = new System.Drawing.Point(12, 180);
			this.openExtensionWithProgramLabel.Name = "openExtensionWithProgramLabel";
			this.openExtensionWithProgramLabel.Size = new System.Drawing.Size(230, 16);
			this.openExtensionWithProgramLabel.TabIndex = 18;
			this.openExtensionWithProgramLabel.Text = ".bbd und .bbn Dateien mit TMS öffnen";
			// 
			// updateCheckBox
			// 
			// 
			// 
			// 
			this.updateCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.updateCheckBox.Checked = true;
			this.updateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.updateCheckBox.CheckValue = "Y";
			this.updateCheckBox.Location = new System.Drawing.Point(398, 128);
			this.updateCheckBox.Name = "updateCheckBox";
			this.updateCheckBox.Size = new System.Drawing.Size(23, 23);
			this.updateCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.updateCheckBox.TabIndex = 17;
			// 
			// updateLabel
			// 
			this.updateLabel.AutoSize = true;
			this.updateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.updateLabel.Location = new System.Drawing.Point(324, 130);
			this.updateLabel.Name = "updateLabel";
			this.updateLabel.Size = new System.Drawing.Size(53, 16);
			this.updateLabel.TabIndex = 16;
			this.updateLabel.Text = "Update";
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Location = new System.Drawing.Point(17, 12);
			this.logoPictureBox.MasterImage = null;
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.OverlayImage = null;
			this.logoPictureBox.PosX = 0;
			this.logoPictureBox.PosY = 0;
			this.logoPictureBox.ShowOverlayImage = false;
			this.logoPictureBox.Size = new System.Drawing.Size(611, 80);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.logoPictureBox.TabIndex = 15;
			this.logoPictureBox.TabStop = false;
			this.logoPictureBox.ZoomFactor = 1D;
			this.logoPictureBox.ZoomStep = 0.5D;
			// 
			// shortCutCheckBox
			// 
			// 
			// 
			// 
			this.shortCutCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.shortCutCheckBox.Checked = true;
			this.shortCutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.shortCutCheckBox.CheckValue = "Y";
			this.shortCutCheckBox.Location = new System.Drawing.Point(295, 153);
			this.shortCutCheckBox.Name = "shortCutCheckBox";
			this.shortCutCheckBox.Size = new System.Drawing.Size(23, 23);
			this.shortCutCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.shortCutCheckBox.TabIndex = 14;
			// 
			// createShortcutLabel
			// 
			this.createShortcutLabel.AutoSize = true;
			this.createShortcutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.createShortcutLabel.Location = new System.Drawing.Point(12, 155);
			this.createShortcutLabel.Name = "createShortcutLabel";
			this.createShortcutLabel.Size = new System.Drawing.Size(242, 16);
			this.createShortcutLabel.TabIndex = 13;
			this.createShortcutLabel.Text = "Verknüpfung auf dem Desktop erstellen";
			// 
			// progressLabel
			// 
			this.progressLabel.AutoEllipsis = true;
			this.progressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.progressLabel.Location = new System.Drawing.Point(12, 233);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(616, 16);
			this.progressLabel.TabIndex = 12;
			// 
			// progressBar
			// 
			// 
			// 
			// 
			this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.progressBar.Location = new System.Drawing.Point(15, 207);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(613, 23);
			this.progressBar.TabIndex = 11;
			this.progressBar.Text = "progressBarX1";
			// 
			// autoStartCheckBox
			// 
			// 
			// 
			// 
			this.autoStartCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.autoStartCheckBox.Checked = true;
			this.autoStartCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoStartCheckBox.CheckValue = "Y";
			this.autoStartCheckBox.Location = new System.Drawing.Point(295, 128);
			this.autoStartCheckBox.Name = "autoStartCheckBox";
			this.autoStartCheckBox.Size = new System.Drawing.Size(23, 23);
			this.autoStartCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.autoStartCheckBox.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label2.Location = new System.Drawing.Point(12, 130);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(249, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "Starten der Software nach der Installation";
			// 
			// selectPathButtonItem
			// 
			this.selectPathButtonItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.selectPathButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.selectPathButtonItem.Location = new System.Drawing.Point(601, 99);
			this.selectPathButtonItem.Name = "selectPathButtonItem";
			this.selectPathButtonItem.Size = new System.Drawing.Size(27, 19);
			this.selectPathButtonItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.selectPathButtonItem.TabIndex = 2;
			this.selectPathButtonItem.Text = "...";
			this.selectPathButtonItem.Click += new System.EventHandler(this.selectPathButtonItem_Click);
			// 
			// installPathTextBox
			// 
			this.installPathTextBox.Location = new System.Drawing.Point(295, 98);
			this.installPathTextBox.Name = "installPathTextBox";
			this.installPathTextBox.Size = new System.Drawing.Size(300, 20);
			this.installPathTextBox.TabIndex = 1;
			this.installPathTextBox.TextChanged += new System.EventHandler(this.installPathTextBox_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label1.Location = new System.Drawing.Point(12, 99);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Installationspfad";
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx1.Controls.Add(this.installButton);
			this.panelEx1.Controls.Add(this.cancelButton);
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Location = new System.Drawing.Point(0, 266);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(650, 32);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 7;
			// 
			// installButton
			// 
			this.installButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.installButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.installButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.installButton.Location = new System.Drawing.Point(481, 6);
			this.installButton.Name = "installButton";
			this.installButton.Size = new System.Drawing.Size(75, 20);
			this.installButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.installButton.TabIndex = 1;
			this.installButton.Text = "Installieren";
			this.installButton.Click += new System.EventHandler(this.installButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.cancelButton.Location = new System.Drawing.Point(562, 6);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 20);
			this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Abbrechen";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// InstallForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 298);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelEx1);
			this.DoubleBuffered = true;
			this.Name = "InstallForm";
			this.Text = "Traction Monitor Software - Installation";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		private DevComponents.DotNetBar.StyleManager styleManager;
		private DevComponents.DotNetBar.PanelEx panel1;
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.ButtonX selectPathButtonItem;
		private System.Windows.Forms.TextBox installPathTextBox;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX installButton;
		private DevComponents.DotNetBar.ButtonX cancelButton;
		private DevComponents.DotNetBar.Controls.CheckBoxX autoStartCheckBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label progressLabel;
		private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
		private DevComponents.DotNetBar.Controls.CheckBoxX shortCutCheckBox;
		private System.Windows.Forms.Label createShortcutLabel;
		private Valtevel.Gui.Controls.PanPictureBox logoPictureBox;
		private DevComponents.DotNetBar.Controls.CheckBoxX updateCheckBox;
		private System.Windows.Forms.Label updateLabel;
		private DevComponents.DotNetBar.Controls.CheckBoxX openExtensionWithProgramCheckBox;
		private System.Windows.Forms.Label openExtensionWithProgramLabel;
	}
}
