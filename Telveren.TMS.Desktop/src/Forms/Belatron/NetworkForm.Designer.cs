namespace Telveren.TMS.Desktop.Forms.Belatron
{
	partial class NetworkForm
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
			this.shadowPanel2 = new Telveren.TMS.Desktop.Controls.ShadowPanel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.exportButton = new DevComponents.DotNetBar.ButtonItem();
			this.printButton = new DevComponents.DotNetBar.ButtonItem();
			this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.saveButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.titlePanel5 = new Telveren.TMS.Desktop.Controls.TitlePanel();
			this.ethernetPanel = new System.Windows.Forms.Panel();
			this.dhcpPanel = new System.Windows.Forms.Panel();
			this.dnsTextBox = new DevComponents.Editors.IpAddressInput();
			this.gatewayTextBox = new DevComponents.Editors.IpAddressInput();
			this.subnetTextBox = new DevComponents.Editors.IpAddressInput();
			this.ipTextBox = new DevComponents.Editors.IpAddressInput();
			this.hostnameTextBox = new System.Windows.Forms.MaskedTextBox();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panRadioButton5 = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.panRadioButton6 = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.dhcpActiveRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.panRadioButton8 = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ethernetActiveRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.radiobutton2 = new Valtevel.Gui.Controls.Input.PanRadioButton();
			this.labelX18 = new DevComponents.DotNetBar.LabelX();
			this.shadowPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.titlePanel5.SuspendLayout();
			this.ethernetPanel.SuspendLayout();
			this.dhcpPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dnsTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gatewayTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subnetTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTextBox)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// shadowPanel2
			// 
			this.shadowPanel2.AutoScroll = true;
			this.shadowPanel2.AutoScrollMargin = new System.Drawing.Size(10, 20);
			this.shadowPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.shadowPanel2.Controls.Add(this.bar1);
			this.shadowPanel2.Controls.Add(this.titlePanel5);
			this.shadowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shadowPanel2.Location = new System.Drawing.Point(0, 0);
			this.shadowPanel2.Name = "shadowPanel2";
			this.shadowPanel2.ShadowBottom = 5;
			this.shadowPanel2.ShadowLeft = 2;
			this.shadowPanel2.ShadowRight = 2;
			this.shadowPanel2.ShadowTop = 1;
			this.shadowPanel2.Size = new System.Drawing.Size(395, 402);
			this.shadowPanel2.TabIndex = 53;
			// 
			// bar1
			// 
			this.bar1.AntiAlias = true;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
			this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bar1.IsMaximized = false;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.exportButton,
            this.printButton,
            this.refreshButtonItem,
            this.saveButtonItem});
			this.bar1.Location = new System.Drawing.Point(0, 0);
			this.bar1.Name = "bar1";
			this.bar1.RoundCorners = false;
			this.bar1.Size = new System.Drawing.Size(395, 43);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.bar1.TabIndex = 59;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// exportButton
			// 
			this.exportButton.Image = global::Telveren.TMS.Desktop.SmallIcons.disk;
			this.exportButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.exportButton.Name = "exportButton";
			this.exportButton.Text = "Speichern";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// printButton
			// 
			this.printButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.printer;
			this.printButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.printButton.Name = "printButton";
			this.printButton.Text = "Drucken";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// refreshButtonItem
			// 
			this.refreshButtonItem.Image = global::Telveren.TMS.Desktop.Properties.Resources.arrow_down;
			this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.refreshButtonItem.Name = "refreshButtonItem";
			this.refreshButtonItem.Text = "Lesen";
			// 
			// saveButtonItem
			// 
			this.saveButtonItem.Image = global::Telveren.TMS.Desktop.Properties.Resources.arrow_up;
			this.saveButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.saveButtonItem.Name = "saveButtonItem";
			this.saveButtonItem.Text = "Schreiben";
			// 
			// titlePanel5
			// 
			this.titlePanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.titlePanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.titlePanel5.Controls.Add(this.ethernetPanel);
			this.titlePanel5.Controls.Add(this.panel4);
			this.titlePanel5.Controls.Add(this.labelX18);
			this.titlePanel5.Location = new System.Drawing.Point(10, 56);
			this.titlePanel5.Margin = new System.Windows.Forms.Padding(10);
			this.titlePanel5.Name = "titlePanel5";
			this.titlePanel5.Size = new System.Drawing.Size(375, 326);
			this.titlePanel5.TabIndex = 58;
			this.titlePanel5.Title = "BEAGLEBONE NETZWERK";
			// 
			// ethernetPanel
			// 
			this.ethernetPanel.Controls.Add(this.dhcpPanel);
			this.ethernetPanel.Controls.Add(this.panel3);
			this.ethernetPanel.Controls.Add(this.labelX8);
			this.ethernetPanel.Location = new System.Drawing.Point(12, 62);
			this.ethernetPanel.Name = "ethernetPanel";
			this.ethernetPanel.Size = new System.Drawing.Size(350, 254);
			this.ethernetPanel.TabIndex = 46;
			// 
			// dhcpPanel
			// 
			this.dhcpPanel.Controls.Add(this.dnsTextBox);
			this.dhcpPanel.Controls.Add(this.gatewayTextBox);
			this.dhcpPanel.Controls.Add(this.subnetTextBox);
			this.dhcpPanel.Controls.Add(this.ipTextBox);
			this.dhcpPanel.Controls.Add(this.hostnameTextBox);
			this.dhcpPanel.Controls.Add(this.labelX6);
			this.dhcpPanel.Controls.Add(this.labelX4);
			this.dhcpPanel.Controls.Add(this.labelX1);
			this.dhcpPanel.Controls.Add(this.labelX3);
			this.dhcpPanel.Controls.Add(this.labelX2);
			this.dhcpPanel.Location = new System.Drawing.Point(3, 42);
			this.dhcpPanel.Name = "dhcpPanel";
			this.dhcpPanel.Size = new System.Drawing.Size(339, 199);
			this.dhcpPanel.TabIndex = 56;
			// 
			// dnsTextBox
			// 
			this.dnsTextBox.AutoOverwrite = true;
			// 
			// 
			// 
			this.dnsTextBox.BackgroundStyle.Class = "DateTimeInputBackground";
			this.dnsTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.dnsTextBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.dnsTextBox.ButtonFreeText.Visible = true;
			this.dnsTextBox.Location = new System.Drawing.Point(151, 112);
			this.dnsTextBox.Name = "dnsTextBox";
			this.dnsTextBox.Size = new System.Drawing.Size(150, 20);
			this.dnsTextBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.dnsTextBox.TabIndex = 71;
			// 
			// gatewayTextBox
			// 
			this.gatewayTextBox.AutoOverwrite = true;
			// 
			// 
			// 
			this.gatewayTextBox.BackgroundStyle.Class = "DateTimeInputBackground";
			this.gatewayTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.gatewayTextBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.gatewayTextBox.ButtonFreeText.Visible = true;
			this.gatewayTextBox.Location = new System.Drawing.Point(151, 61);
			this.gatewayTextBox.Name = "gatewayTextBox";
			this.gatewayTextBox.Size = new System.Drawing.Size(150, 20);
			this.gatewayTextBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.gatewayTextBox.TabIndex = 70;
			// 
			// subnetTextBox
			// 
			this.subnetTextBox.AutoOverwrite = true;
			// 
			// 
			// 
			this.subnetTextBox.BackgroundStyle.Class = "DateTimeInputBackground";
			this.subnetTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.subnetTextBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.subnetTextBox.ButtonFreeText.Visible = true;
			this.subnetTextBox.Location = new System.Drawing.Point(151, 35);
			this.subnetTextBox.Name = "subnetTextBox";
			this.subnetTextBox.Size = new System.Drawing.Size(150, 20);
			this.subnetTextBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.subnetTextBox.TabIndex = 69;
			// 
			// ipTextBox
			// 
			this.ipTextBox.AutoOverwrite = true;
			// 
			// 
			// 
			this.ipTextBox.BackgroundStyle.Class = "DateTimeInputBackground";
			this.ipTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.ipTextBox.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.ipTextBox.ButtonFreeText.Visible = true;
			this.ipTextBox.Location = new System.Drawing.Point(151, 9);
			this.ipTextBox.Name = "ipTextBox";
			this.ipTextBox.Size = new System.Drawing.Size(150, 20);
			this.ipTextBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.ipTextBox.TabIndex = 68;
			// 
			// hostnameTextBox
			// 
			this.hostnameTextBox.AsciiOnly = true;
			this.hostnameTextBox.Location = new System.Drawing.Point(152, 164);
			this.hostnameTextBox.Name = "hostnameTextBox";
			this.hostnameTextBox.Size = new System.Drawing.Size(149, 20);
			this.hostnameTextBox.TabIndex = 67;
			// 
			// labelX6
			// 
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Location = new System.Drawing.Point(20, 163);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(218, 20);
			this.labelX6.TabIndex = 66;
			this.labelX6.Text = "Hostname";
			// 
			// labelX4
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(20, 112);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(218, 20);
			this.labelX4.TabIndex = 62;
			this.labelX4.Text = "DNS-Server";
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(20, 8);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(218, 20);
			this.labelX1.TabIndex = 60;
			this.labelX1.Text = "IP-Adresse";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(19, 60);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(218, 20);
			this.labelX3.TabIndex = 58;
			this.labelX3.Text = "Standardgateway";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(19, 34);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(218, 20);
			this.labelX2.TabIndex = 56;
			this.labelX2.Text = "Subnetzmaske";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.labelX7);
			this.panel3.Controls.Add(this.dhcpActiveRadioButton);
			this.panel3.Controls.Add(this.panRadioButton8);
			this.panel3.Location = new System.Drawing.Point(156, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(148, 20);
			this.panel3.TabIndex = 51;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panRadioButton5);
			this.panel5.Controls.Add(this.panRadioButton6);
			this.panel5.Location = new System.Drawing.Point(5, 26);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(148, 20);
			this.panel5.TabIndex = 41;
			// 
			// panRadioButton5
			// 
			this.panRadioButton5.Assembly = null;
			this.panRadioButton5.AutoSize = true;
			this.panRadioButton5.Checked = true;
			this.panRadioButton5.Enabled = false;
			this.panRadioButton5.IsNullable = false;
			this.panRadioButton5.Location = new System.Drawing.Point(1, 3);
			this.panRadioButton5.Name = "panRadioButton5";
			this.panRadioButton5.Owner = null;
			this.panRadioButton5.PersistentObject = null;
			this.panRadioButton5.PropertyDescription = null;
			this.panRadioButton5.PropertyLabel = null;
			this.panRadioButton5.PropertyName = null;
			this.panRadioButton5.ReadOnly = false;
			this.panRadioButton5.Size = new System.Drawing.Size(49, 17);
			this.panRadioButton5.StaticType = null;
			this.panRadioButton5.TabIndex = 3;
			this.panRadioButton5.TabStop = true;
			this.panRadioButton5.Text = "Aktiv";
			this.panRadioButton5.UseVisualStyleBackColor = true;
			this.panRadioButton5.Value = null;
			// 
			// panRadioButton6
			// 
			this.panRadioButton6.Assembly = null;
			this.panRadioButton6.AutoSize = true;
			this.panRadioButton6.Enabled = false;
			this.panRadioButton6.IsNullable = false;
			this.panRadioButton6.Location = new System.Drawing.Point(92, 3);
			this.panRadioButton6.Name = "panRadioButton6";
			this.panRadioButton6.Owner = null;
			this.panRadioButton6.PersistentObject = null;
			this.panRadioButton6.PropertyDescription = null;
			this.panRadioButton6.PropertyLabel = null;
			this.panRadioButton6.PropertyName = null;
			this.panRadioButton6.ReadOnly = false;
			this.panRadioButton6.Size = new System.Drawing.Size(57, 17);
			this.panRadioButton6.StaticType = null;
			this.panRadioButton6.TabIndex = 4;
			this.panRadioButton6.Text = "Inaktiv";
			this.panRadioButton6.UseVisualStyleBackColor = true;
			this.panRadioButton6.Value = null;
			// 
			// labelX7
			// 
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Location = new System.Drawing.Point(-214, 26);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(218, 20);
			this.labelX7.TabIndex = 40;
			this.labelX7.Text = "Ethernet";
			// 
			// dhcpActiveRadioButton
			// 
			this.dhcpActiveRadioButton.Assembly = null;
			this.dhcpActiveRadioButton.AutoSize = true;
			this.dhcpActiveRadioButton.IsNullable = false;
			this.dhcpActiveRadioButton.Location = new System.Drawing.Point(1, 3);
			this.dhcpActiveRadioButton.Name = "dhcpActiveRadioButton";
			this.dhcpActiveRadioButton.Owner = null;
			this.dhcpActiveRadioButton.PersistentObject = null;
			this.dhcpActiveRadioButton.PropertyDescription = null;
			this.dhcpActiveRadioButton.PropertyLabel = null;
			this.dhcpActiveRadioButton.PropertyName = null;
			this.dhcpActiveRadioButton.ReadOnly = false;
			this.dhcpActiveRadioButton.Size = new System.Drawing.Size(49, 17);
			this.dhcpActiveRadioButton.StaticType = null;
			this.dhcpActiveRadioButton.TabIndex = 3;
			this.dhcpActiveRadioButton.Text = "Aktiv";
			this.dhcpActiveRadioButton.UseVisualStyleBackColor = true;
			this.dhcpActiveRadioButton.Value = null;
			this.dhcpActiveRadioButton.CheckedChanged += new System.EventHandler(this.dhcpActiveRadioButton_CheckedChanged);
			// 
			// panRadioButton8
			// 
			this.panRadioButton8.Assembly = null;
			this.panRadioButton8.AutoSize = true;
			this.panRadioButton8.Checked = true;
			this.panRadioButton8.IsNullable = false;
			this.panRadioButton8.Location = new System.Drawing.Point(92, 3);
			this.panRadioButton8.Name = "panRadioButton8";
			this.panRadioButton8.Owner = null;
			this.panRadioButton8.PersistentObject = null;
			this.panRadioButton8.PropertyDescription = null;
			this.panRadioButton8.PropertyLabel = null;
			this.panRadioButton8.PropertyName = null;
			this.panRadioButton8.ReadOnly = false;
			this.panRadioButton8.Size = new System.Drawing.Size(57, 17);
			this.panRadioButton8.StaticType = null;
			this.panRadioButton8.TabIndex = 4;
			this.panRadioButton8.TabStop = true;
			this.panRadioButton8.Text = "Inaktiv";
			this.panRadioButton8.UseVisualStyleBackColor = true;
			this.panRadioButton8.Value = null;
			// 
			// labelX8
			// 
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(23, 16);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(218, 20);
			this.labelX8.TabIndex = 50;
			this.labelX8.Text = "DHCP";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.ethernetActiveRadioButton);
			this.panel4.Controls.Add(this.radiobutton2);
			this.panel4.Location = new System.Drawing.Point(169, 37);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 20);
			this.panel4.TabIndex = 27;
			// 
			// ethernetActiveRadioButton
			// 
			this.ethernetActiveRadioButton.Assembly = null;
			this.ethernetActiveRadioButton.AutoSize = true;
			this.ethernetActiveRadioButton.Checked = true;
			this.ethernetActiveRadioButton.IsNullable = false;
			this.ethernetActiveRadioButton.Location = new System.Drawing.Point(1, 3);
			this.ethernetActiveRadioButton.Name = "ethernetActiveRadioButton";
			this.ethernetActiveRadioButton.Owner = null;
			this.ethernetActiveRadioButton.PersistentObject = null;
			this.ethernetActiveRadioButton.PropertyDescription = null;
			this.ethernetActiveRadioButton.PropertyLabel = null;
			this.ethernetActiveRadioButton.PropertyName = null;
			this.ethernetActiveRadioButton.ReadOnly = false;
			this.ethernetActiveRadioButton.Size = new System.Drawing.Size(49, 17);
			this.ethernetActiveRadioButton.StaticType = null;
			this.ethernetActiveRadioButton.TabIndex = 3;
			this.ethernetActiveRadioButton.TabStop = true;
			this.ethernetActiveRadioButton.Text = "Aktiv";
			this.ethernetActiveRadioButton.UseVisualStyleBackColor = true;
			this.ethernetActiveRadioButton.Value = null;
			this.ethernetActiveRadioButton.CheckedChanged += new System.EventHandler(this.ethernetActiveRadioButton_CheckedChanged);
			// 
			// radiobutton2
			// 
			this.radiobutton2.Assembly = null;
			this.radiobutton2.AutoSize = true;
			this.radiobutton2.IsNullable = false;
			this.radiobutton2.Location = new System.Drawing.Point(92, 3);
			this.radiobutton2.Name = "radiobutton2";
			this.radiobutton2.Owner = null;
			this.radiobutton2.PersistentObject = null;
			this.radiobutton2.PropertyDescription = null;
			this.radiobutton2.PropertyLabel = null;
			this.radiobutton2.PropertyName = null;
			this.radiobutton2.ReadOnly = false;
			this.radiobutton2.Size = new System.Drawing.Size(57, 17);
			this.radiobutton2.StaticType = null;
			this.radiobutton2.TabIndex = 4;
			this.radiobutton2.Text = "Inaktiv";
			this.radiobutton2.UseVisualStyleBackColor = true;
			this.radiobutton2.Value = null;
			// 
			// labelX18
			// 
			this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX18.Location = new System.Drawing.Point(35, 37);
			this.labelX18.Name = "labelX18";
			this.labelX18.Size = new System.Drawing.Size(218, 20);
			this.labelX18.TabIndex = 16;
			this.labelX18.Text = "Ethernet";
			// 
			// NetworkForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(395, 402);
			this.Controls.Add(this.shadowPanel2);
			this.Name = "NetworkForm";
			this.Text = "BeagleBone Netzwerk Konfiguration";
			this.Load += new System.EventHandler(this.NetworkForm_Load);
			this.shadowPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.titlePanel5.ResumeLayout(false);
			this.ethernetPanel.ResumeLayout(false);
			this.dhcpPanel.ResumeLayout(false);
			this.dhcpPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dnsTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gatewayTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subnetTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ipTextBox)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion

        private Controls.ShadowPanel shadowPanel2;
        private Controls.TitlePanel titlePanel5;
        private DevComponents.DotNetBar.LabelX labelX18;
        private System.Windows.Forms.Panel panel4;
        private Valtevel.Gui.Controls.Input.PanRadioButton ethernetActiveRadioButton;
        private Valtevel.Gui.Controls.Input.PanRadioButton radiobutton2;
        private System.Windows.Forms.Panel ethernetPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton5;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private Valtevel.Gui.Controls.Input.PanRadioButton dhcpActiveRadioButton;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton8;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.Panel dhcpPanel;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IpAddressInput ipTextBox;
        private System.Windows.Forms.MaskedTextBox hostnameTextBox;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem exportButton;
        private DevComponents.DotNetBar.ButtonItem printButton;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.ButtonItem saveButtonItem;
        private DevComponents.Editors.IpAddressInput dnsTextBox;
        private DevComponents.Editors.IpAddressInput gatewayTextBox;
        private DevComponents.Editors.IpAddressInput subnetTextBox;
    }
}
