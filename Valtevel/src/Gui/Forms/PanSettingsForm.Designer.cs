namespace Valtevel.Gui.Forms
{
    partial class PanSettingsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Valtevel.Gui.Forms.PanSettingsForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.saveButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.cancelButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panTabControl = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.auxiliaryLineHPanCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.panLabel7 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.auxiliaryLineColorpanColorPicker = new Valtevel.Gui.Controls.PanColorPicker();
            this.auxiliaryLineVPanCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.auxiliaryLinePanPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.panPictureBox10 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panLabel6 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel5 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.cultureDateExampleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.cultureNumberExampleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.cultureComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panPictureBox4 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panPictureBox3 = new Valtevel.Gui.Controls.PanPictureBox();
            this.colorBlindPanCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.panPictureBox1 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panFontBox1 = new Valtevel.Gui.Controls.Input.PanFontBox();
            this.vfsPanTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panPictureBox2 = new Valtevel.Gui.Controls.PanPictureBox();
            this.editVFSPathPanButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.generalTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl)).BeginInit();
            this.panTabControl.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auxiliaryLinePanPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.saveButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 397);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 59);
            this.panel1.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.HoverImage = Valtevel.Properties.Resources.Check_32x32;
            this.saveButton.Image = Valtevel.Properties.Resources.Check_White_32x32;
            this.saveButton.Location = new System.Drawing.Point(322, 10);
            this.saveButton.Margin = new System.Windows.Forms.Padding(10);
            this.saveButton.Name = "saveButton";
            this.saveButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.saveButton.Size = new System.Drawing.Size(111, 39);
            this.saveButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Speichern";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.cancelButton.Image = Valtevel.Properties.Resources.Clear_32x32;
            this.cancelButton.Location = new System.Drawing.Point(453, 10);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButton.Size = new System.Drawing.Size(111, 39);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "Abbrechen";
            // 
            // panTabControl
            // 
            this.panTabControl.AllowItemPopout = true;
            this.panTabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panTabControl.CanReorderTabs = true;
            this.panTabControl.CfgHeight = 0;
            this.panTabControl.CfgWidth = 0;
            this.panTabControl.Controls.Add(this.tabControlPanel1);
            this.panTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl.ForeColor = System.Drawing.Color.Black;
            this.panTabControl.Location = new System.Drawing.Point(0, 0);
            this.panTabControl.Name = "panTabControl";
            this.panTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl.SelectedTabIndex = 0;
            this.panTabControl.Size = new System.Drawing.Size(570, 397);
            this.panTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.panTabControl.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl.TabCloseButtonHot")));
            this.panTabControl.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl.TabCloseButtonNormal")));
            this.panTabControl.TabIndex = 0;
            this.panTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl.Tabs.Add(this.generalTabItem);
            this.panTabControl.TabStop = false;
            this.panTabControl.TempTab = null;
            this.panTabControl.Text = "panTabControl1";
            this.panTabControl.UserPropertiesEnabled = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panel2);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(570, 359);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.generalTabItem;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.auxiliaryLineHPanCheckBox);
            this.panel2.Controls.Add(this.panLabel7);
            this.panel2.Controls.Add(this.auxiliaryLineColorpanColorPicker);
            this.panel2.Controls.Add(this.auxiliaryLineVPanCheckBox);
            this.panel2.Controls.Add(this.auxiliaryLinePanPictureBox);
            this.panel2.Controls.Add(this.panPictureBox10);
            this.panel2.Controls.Add(this.panLabel6);
            this.panel2.Controls.Add(this.panLabel5);
            this.panel2.Controls.Add(this.cultureDateExampleLabel);
            this.panel2.Controls.Add(this.cultureNumberExampleLabel);
            this.panel2.Controls.Add(this.panLabel4);
            this.panel2.Controls.Add(this.panLabel3);
            this.panel2.Controls.Add(this.cultureComboBoxEx);
            this.panel2.Controls.Add(this.panPictureBox4);
            this.panel2.Controls.Add(this.panPictureBox3);
            this.panel2.Controls.Add(this.colorBlindPanCheckBox);
            this.panel2.Controls.Add(this.panPictureBox1);
            this.panel2.Controls.Add(this.panFontBox1);
            this.panel2.Controls.Add(this.vfsPanTextBox);
            this.panel2.Controls.Add(this.panLabel2);
            this.panel2.Controls.Add(this.panLabel1);
            this.panel2.Controls.Add(this.panPictureBox2);
            this.panel2.Controls.Add(this.editVFSPathPanButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(570, 359);
            this.panel2.TabIndex = 15;
            // 
            // auxiliaryLineHPanCheckBox
            // 
            this.auxiliaryLineHPanCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.auxiliaryLineHPanCheckBox.FilterOnFalse = null;
            this.auxiliaryLineHPanCheckBox.FilterOnTrue = null;
            this.auxiliaryLineHPanCheckBox.HelpText = null;
            this.auxiliaryLineHPanCheckBox.Location = new System.Drawing.Point(62, 307);
            this.auxiliaryLineHPanCheckBox.Name = "auxiliaryLineHPanCheckBox";
            this.auxiliaryLineHPanCheckBox.Owner = null;
            this.auxiliaryLineHPanCheckBox.PropertyDescription = null;
            this.auxiliaryLineHPanCheckBox.PropertyLabel = null;
            this.auxiliaryLineHPanCheckBox.PropertyName = null;
            this.auxiliaryLineHPanCheckBox.Size = new System.Drawing.Size(128, 20);
            this.auxiliaryLineHPanCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.auxiliaryLineHPanCheckBox.TabIndex = 31;
            this.auxiliaryLineHPanCheckBox.Text = "Hilfslinien Horizontal";
            this.auxiliaryLineHPanCheckBox.UserProperties = null;
            this.auxiliaryLineHPanCheckBox.CheckedChanged += new System.EventHandler(this.auxiliaryLineHPanCheckBox_CheckedChanged);
            // 
            // panLabel7
            // 
            this.panLabel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel7.Location = new System.Drawing.Point(213, 279);
            this.panLabel7.Name = "panLabel7";
            this.panLabel7.PropertyDescription = null;
            this.panLabel7.PropertyFormat = null;
            this.panLabel7.PropertyName = null;
            this.panLabel7.ReadOnly = false;
            this.panLabel7.Size = new System.Drawing.Size(48, 20);
            this.panLabel7.TabIndex = 30;
            this.panLabel7.Text = "Farbe:";
            // 
            // auxiliaryLineColorpanColorPicker
            // 
            this.auxiliaryLineColorpanColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.auxiliaryLineColorpanColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.auxiliaryLineColorpanColorPicker.Image = ((System.Drawing.Image)(resources.GetObject("auxiliaryLineColorpanColorPicker.Image")));
            this.auxiliaryLineColorpanColorPicker.Location = new System.Drawing.Point(267, 279);
            this.auxiliaryLineColorpanColorPicker.Name = "auxiliaryLineColorpanColorPicker";
            this.auxiliaryLineColorpanColorPicker.Owner = null;
            this.auxiliaryLineColorpanColorPicker.PersistentObject = null;
            this.auxiliaryLineColorpanColorPicker.PropertyDescription = null;
            this.auxiliaryLineColorpanColorPicker.PropertyLabel = null;
            this.auxiliaryLineColorpanColorPicker.PropertyName = null;
            this.auxiliaryLineColorpanColorPicker.ReadOnly = false;
            this.auxiliaryLineColorpanColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.auxiliaryLineColorpanColorPicker.Size = new System.Drawing.Size(37, 20);
            this.auxiliaryLineColorpanColorPicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.auxiliaryLineColorpanColorPicker.TabIndex = 29;
            this.auxiliaryLineColorpanColorPicker.SelectedColorChanged += new System.EventHandler(this.auxiliaryLineColorpanColorPicker_SelectedColorChanged);
            // 
            // auxiliaryLineVPanCheckBox
            // 
            this.auxiliaryLineVPanCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.auxiliaryLineVPanCheckBox.FilterOnFalse = null;
            this.auxiliaryLineVPanCheckBox.FilterOnTrue = null;
            this.auxiliaryLineVPanCheckBox.HelpText = null;
            this.auxiliaryLineVPanCheckBox.Location = new System.Drawing.Point(62, 279);
            this.auxiliaryLineVPanCheckBox.Name = "auxiliaryLineVPanCheckBox";
            this.auxiliaryLineVPanCheckBox.Owner = null;
            this.auxiliaryLineVPanCheckBox.PropertyDescription = null;
            this.auxiliaryLineVPanCheckBox.PropertyLabel = null;
            this.auxiliaryLineVPanCheckBox.PropertyName = null;
            this.auxiliaryLineVPanCheckBox.Size = new System.Drawing.Size(145, 20);
            this.auxiliaryLineVPanCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.auxiliaryLineVPanCheckBox.TabIndex = 28;
            this.auxiliaryLineVPanCheckBox.Text = "Hilfslinien Vertikal";
            this.auxiliaryLineVPanCheckBox.UserProperties = null;
            this.auxiliaryLineVPanCheckBox.CheckedChanged += new System.EventHandler(this.auxiliaryLineVPanCheckBox_CheckedChanged);
            // 
            // auxiliaryLinePanPictureBox
            // 
            this.auxiliaryLinePanPictureBox.AllowDrop = true;
            this.auxiliaryLinePanPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.auxiliaryLinePanPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.auxiliaryLinePanPictureBox.Image = global::Valtevel.Properties.Resources.AuxiliaryLines;
            this.auxiliaryLinePanPictureBox.IsDirty = false;
            this.auxiliaryLinePanPictureBox.Location = new System.Drawing.Point(322, 279);
            this.auxiliaryLinePanPictureBox.MasterImage = null;
            this.auxiliaryLinePanPictureBox.Name = "auxiliaryLinePanPictureBox";
            this.auxiliaryLinePanPictureBox.OverlayImage = null;
            this.auxiliaryLinePanPictureBox.PosX = 0;
            this.auxiliaryLinePanPictureBox.PosY = 0;
            this.auxiliaryLinePanPictureBox.PropertyDescription = null;
            this.auxiliaryLinePanPictureBox.PropertyName = null;
            this.auxiliaryLinePanPictureBox.ReadOnly = true;
            this.auxiliaryLinePanPictureBox.ShowOverlayImage = false;
            this.auxiliaryLinePanPictureBox.Size = new System.Drawing.Size(220, 48);
            this.auxiliaryLinePanPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.auxiliaryLinePanPictureBox.TabIndex = 26;
            this.auxiliaryLinePanPictureBox.TabStop = false;
            this.auxiliaryLinePanPictureBox.ZoomFactor = 1D;
            this.auxiliaryLinePanPictureBox.ZoomStep = 0.5D;
            // 
            // panPictureBox10
            // 
            this.panPictureBox10.AllowDrop = true;
            this.panPictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.panPictureBox10.Cursor = System.Windows.Forms.Cursors.Default;
            this.panPictureBox10.Image = global::Valtevel.Properties.Resources.BorderInside_32x32;
            this.panPictureBox10.IsDirty = false;
            this.panPictureBox10.Location = new System.Drawing.Point(8, 279);
            this.panPictureBox10.MasterImage = null;
            this.panPictureBox10.Name = "panPictureBox10";
            this.panPictureBox10.OverlayImage = null;
            this.panPictureBox10.PosX = 0;
            this.panPictureBox10.PosY = 0;
            this.panPictureBox10.PropertyDescription = null;
            this.panPictureBox10.PropertyName = null;
            this.panPictureBox10.ReadOnly = true;
            this.panPictureBox10.ShowOverlayImage = false;
            this.panPictureBox10.Size = new System.Drawing.Size(48, 48);
            this.panPictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panPictureBox10.TabIndex = 25;
            this.panPictureBox10.TabStop = false;
            this.panPictureBox10.ZoomFactor = 1D;
            this.panPictureBox10.ZoomStep = 0.5D;
            // 
            // panLabel6
            // 
            this.panLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panLabel6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel6.Location = new System.Drawing.Point(133, 253);
            this.panLabel6.Name = "panLabel6";
            this.panLabel6.PropertyDescription = null;
            this.panLabel6.PropertyFormat = null;
            this.panLabel6.PropertyName = null;
            this.panLabel6.ReadOnly = false;
            this.panLabel6.Size = new System.Drawing.Size(434, 20);
            this.panLabel6.TabIndex = 24;
            this.panLabel6.Text = "Die Änderungen an den Spracheinstellungen werden erst nach einem Neustart aktiv";
            // 
            // panLabel5
            // 
            this.panLabel5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel5.FontBold = true;
            this.panLabel5.Location = new System.Drawing.Point(62, 253);
            this.panLabel5.Name = "panLabel5";
            this.panLabel5.PropertyDescription = null;
            this.panLabel5.PropertyFormat = null;
            this.panLabel5.PropertyName = null;
            this.panLabel5.ReadOnly = false;
            this.panLabel5.Size = new System.Drawing.Size(47, 20);
            this.panLabel5.TabIndex = 23;
            this.panLabel5.Text = "Hinweis:";
            // 
            // cultureDateExampleLabel
            // 
            this.cultureDateExampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cultureDateExampleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cultureDateExampleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cultureDateExampleLabel.Location = new System.Drawing.Point(133, 227);
            this.cultureDateExampleLabel.Name = "cultureDateExampleLabel";
            this.cultureDateExampleLabel.PropertyDescription = null;
            this.cultureDateExampleLabel.PropertyFormat = null;
            this.cultureDateExampleLabel.PropertyName = null;
            this.cultureDateExampleLabel.ReadOnly = false;
            this.cultureDateExampleLabel.Size = new System.Drawing.Size(425, 20);
            this.cultureDateExampleLabel.TabIndex = 22;
            // 
            // cultureNumberExampleLabel
            // 
            this.cultureNumberExampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cultureNumberExampleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cultureNumberExampleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cultureNumberExampleLabel.Location = new System.Drawing.Point(133, 201);
            this.cultureNumberExampleLabel.Name = "cultureNumberExampleLabel";
            this.cultureNumberExampleLabel.PropertyDescription = null;
            this.cultureNumberExampleLabel.PropertyFormat = null;
            this.cultureNumberExampleLabel.PropertyName = null;
            this.cultureNumberExampleLabel.ReadOnly = false;
            this.cultureNumberExampleLabel.Size = new System.Drawing.Size(425, 20);
            this.cultureNumberExampleLabel.TabIndex = 21;
            // 
            // panLabel4
            // 
            this.panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel4.Location = new System.Drawing.Point(62, 200);
            this.panLabel4.Name = "panLabel4";
            this.panLabel4.PropertyDescription = null;
            this.panLabel4.PropertyFormat = null;
            this.panLabel4.PropertyName = null;
            this.panLabel4.ReadOnly = false;
            this.panLabel4.Size = new System.Drawing.Size(64, 20);
            this.panLabel4.TabIndex = 20;
            this.panLabel4.Text = "Schema:";
            // 
            // panLabel3
            // 
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Location = new System.Drawing.Point(62, 172);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.Size = new System.Drawing.Size(64, 23);
            this.panLabel3.TabIndex = 19;
            this.panLabel3.Text = "Sprache";
            // 
            // cultureComboBoxEx
            // 
            this.cultureComboBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cultureComboBoxEx.DisplayMember = "Text";
            this.cultureComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cultureComboBoxEx.ForeColor = System.Drawing.Color.Black;
            this.cultureComboBoxEx.FormattingEnabled = true;
            this.cultureComboBoxEx.ItemHeight = 14;
            this.cultureComboBoxEx.Location = new System.Drawing.Point(133, 175);
            this.cultureComboBoxEx.Name = "cultureComboBoxEx";
            this.cultureComboBoxEx.Size = new System.Drawing.Size(425, 20);
            this.cultureComboBoxEx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cultureComboBoxEx.TabIndex = 18;
            this.cultureComboBoxEx.SelectedValueChanged += new System.EventHandler(this.cultureComboBoxEx_SelectedValueChanged);
            // 
            // panPictureBox4
            // 
            this.panPictureBox4.AllowDrop = true;
            this.panPictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.panPictureBox4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panPictureBox4.Image = global::Valtevel.Properties.Resources.Language_32x32;
            this.panPictureBox4.IsDirty = false;
            this.panPictureBox4.Location = new System.Drawing.Point(8, 172);
            this.panPictureBox4.MasterImage = null;
            this.panPictureBox4.Name = "panPictureBox4";
            this.panPictureBox4.OverlayImage = null;
            this.panPictureBox4.PosX = 0;
            this.panPictureBox4.PosY = 0;
            this.panPictureBox4.PropertyDescription = null;
            this.panPictureBox4.PropertyName = null;
            this.panPictureBox4.ReadOnly = true;
            this.panPictureBox4.ShowOverlayImage = false;
            this.panPictureBox4.Size = new System.Drawing.Size(48, 48);
            this.panPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panPictureBox4.TabIndex = 17;
            this.panPictureBox4.TabStop = false;
            this.panPictureBox4.ZoomFactor = 1D;
            this.panPictureBox4.ZoomStep = 0.5D;
            // 
            // panPictureBox3
            // 
            this.panPictureBox3.AllowDrop = true;
            this.panPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.panPictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panPictureBox3.Image = global::Valtevel.Properties.Resources.ColorLens_32x32;
            this.panPictureBox3.IsDirty = false;
            this.panPictureBox3.Location = new System.Drawing.Point(8, 118);
            this.panPictureBox3.MasterImage = null;
            this.panPictureBox3.Name = "panPictureBox3";
            this.panPictureBox3.OverlayImage = null;
            this.panPictureBox3.PosX = 0;
            this.panPictureBox3.PosY = 0;
            this.panPictureBox3.PropertyDescription = null;
            this.panPictureBox3.PropertyName = null;
            this.panPictureBox3.ReadOnly = true;
            this.panPictureBox3.ShowOverlayImage = false;
            this.panPictureBox3.Size = new System.Drawing.Size(48, 48);
            this.panPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panPictureBox3.TabIndex = 16;
            this.panPictureBox3.TabStop = false;
            this.panPictureBox3.ZoomFactor = 1D;
            this.panPictureBox3.ZoomStep = 0.5D;
            // 
            // colorBlindPanCheckBox
            // 
            this.colorBlindPanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorBlindPanCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colorBlindPanCheckBox.FilterOnFalse = null;
            this.colorBlindPanCheckBox.FilterOnTrue = null;
            this.colorBlindPanCheckBox.HelpText = null;
            this.colorBlindPanCheckBox.Location = new System.Drawing.Point(62, 130);
            this.colorBlindPanCheckBox.Name = "colorBlindPanCheckBox";
            this.colorBlindPanCheckBox.Owner = null;
            this.colorBlindPanCheckBox.PropertyDescription = null;
            this.colorBlindPanCheckBox.PropertyLabel = null;
            this.colorBlindPanCheckBox.PropertyName = null;
            this.colorBlindPanCheckBox.Size = new System.Drawing.Size(500, 23);
            this.colorBlindPanCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorBlindPanCheckBox.TabIndex = 15;
            this.colorBlindPanCheckBox.Text = "Modus für Personen mit Farbschwäche";
            this.colorBlindPanCheckBox.UserProperties = null;
            // 
            // panPictureBox1
            // 
            this.panPictureBox1.AllowDrop = true;
            this.panPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.panPictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panPictureBox1.Image = global::Valtevel.Properties.Resources.Storage_32x32;
            this.panPictureBox1.IsDirty = false;
            this.panPictureBox1.Location = new System.Drawing.Point(8, 8);
            this.panPictureBox1.MasterImage = null;
            this.panPictureBox1.Name = "panPictureBox1";
            this.panPictureBox1.OverlayImage = null;
            this.panPictureBox1.PosX = 0;
            this.panPictureBox1.PosY = 0;
            this.panPictureBox1.PropertyDescription = null;
            this.panPictureBox1.PropertyName = null;
            this.panPictureBox1.ReadOnly = true;
            this.panPictureBox1.ShowOverlayImage = false;
            this.panPictureBox1.Size = new System.Drawing.Size(48, 48);
            this.panPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panPictureBox1.TabIndex = 9;
            this.panPictureBox1.TabStop = false;
            this.panPictureBox1.ZoomFactor = 1D;
            this.panPictureBox1.ZoomStep = 0.5D;
            // 
            // panFontBox1
            // 
            this.panFontBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFontBox1.BackColor = System.Drawing.Color.Transparent;
            this.panFontBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panFontBox1.Location = new System.Drawing.Point(118, 64);
            this.panFontBox1.Name = "panFontBox1";
            this.panFontBox1.PropertyDescription = null;
            this.panFontBox1.PropertyName = null;
            this.panFontBox1.ReadOnly = false;
            this.panFontBox1.RepresentationStr = null;
            this.panFontBox1.Size = new System.Drawing.Size(444, 48);
            this.panFontBox1.TabIndex = 14;
            this.panFontBox1.ValueFont = null;
            // 
            // vfsPanTextBox
            // 
            this.vfsPanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vfsPanTextBox.BackColor = System.Drawing.Color.White;
            this.vfsPanTextBox.Border.Class = "TextBoxBorder";
            this.vfsPanTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.vfsPanTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.vfsPanTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.vfsPanTextBox.EditingControlDataGridView = null;
            this.vfsPanTextBox.EditingControlFormattedValue = null;
            this.vfsPanTextBox.EditingControlRowIndex = 0;
            this.vfsPanTextBox.EditingControlValueChanged = false;
            this.vfsPanTextBox.EditingPanelCursor = null;
            this.vfsPanTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.vfsPanTextBox.ForeColor = System.Drawing.Color.Black;
            this.vfsPanTextBox.Location = new System.Drawing.Point(62, 38);
            this.vfsPanTextBox.MaxValue = null;
            this.vfsPanTextBox.MinValue = null;
            this.vfsPanTextBox.Name = "vfsPanTextBox";
            this.vfsPanTextBox.NullIfEmpty = false;
            this.vfsPanTextBox.NumberFormat = null;
            this.vfsPanTextBox.NumberUnit = null;
            this.vfsPanTextBox.Owner = null;
            this.vfsPanTextBox.PreventEnterBeep = true;
            this.vfsPanTextBox.PropertyDescription = null;
            this.vfsPanTextBox.PropertyLabel = null;
            this.vfsPanTextBox.PropertyName = null;
            this.vfsPanTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.vfsPanTextBox.ReadOnly = true;
            this.vfsPanTextBox.Size = new System.Drawing.Size(474, 20);
            this.vfsPanTextBox.TabIndex = 7;
            this.vfsPanTextBox.TabStop = false;
            // 
            // panLabel2
            // 
            this.panLabel2.AutoSize = true;
            this.panLabel2.BackColor = System.Drawing.Color.Transparent;
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(62, 64);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(47, 15);
            this.panLabel2.TabIndex = 13;
            this.panLabel2.Text = "Schriftart";
            // 
            // panLabel1
            // 
            this.panLabel1.AutoSize = true;
            this.panLabel1.BackColor = System.Drawing.Color.Transparent;
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(62, 8);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(162, 15);
            this.panLabel1.TabIndex = 8;
            this.panLabel1.Text = "Pfad des virtuellen Dateisystems";
            // 
            // panPictureBox2
            // 
            this.panPictureBox2.AllowDrop = true;
            this.panPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.panPictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panPictureBox2.Image = global::Valtevel.Properties.Resources.TextFields_32x32;
            this.panPictureBox2.IsDirty = false;
            this.panPictureBox2.Location = new System.Drawing.Point(8, 62);
            this.panPictureBox2.MasterImage = null;
            this.panPictureBox2.Name = "panPictureBox2";
            this.panPictureBox2.OverlayImage = null;
            this.panPictureBox2.PosX = 0;
            this.panPictureBox2.PosY = 0;
            this.panPictureBox2.PropertyDescription = null;
            this.panPictureBox2.PropertyName = null;
            this.panPictureBox2.ReadOnly = true;
            this.panPictureBox2.ShowOverlayImage = false;
            this.panPictureBox2.Size = new System.Drawing.Size(48, 48);
            this.panPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panPictureBox2.TabIndex = 12;
            this.panPictureBox2.TabStop = false;
            this.panPictureBox2.ZoomFactor = 1D;
            this.panPictureBox2.ZoomStep = 0.5D;
            // 
            // editVFSPathPanButton
            // 
            this.editVFSPathPanButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.editVFSPathPanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editVFSPathPanButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.editVFSPathPanButton.Image = global::Valtevel.Properties.Resources.Edit_16x16;
            this.editVFSPathPanButton.Location = new System.Drawing.Point(542, 38);
            this.editVFSPathPanButton.Name = "editVFSPathPanButton";
            this.editVFSPathPanButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.editVFSPathPanButton.Size = new System.Drawing.Size(20, 20);
            this.editVFSPathPanButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.editVFSPathPanButton.TabIndex = 10;
            this.editVFSPathPanButton.Click += new System.EventHandler(this.editVFSPathPanButton_Click);
            // 
            // generalTabItem
            // 
            this.generalTabItem.AttachedControl = this.tabControlPanel1;
            this.generalTabItem.Image = global::Valtevel.Properties.Resources.AllOut_16x16;
            this.generalTabItem.Name = "generalTabItem";
            this.generalTabItem.Text = "Allgemein";
            // 
            // PanSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 456);
            this.Controls.Add(this.panTabControl);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(320, 320);
            this.Name = "PanSettingsForm";
            this.Text = "Einstellungen";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl)).EndInit();
            this.panTabControl.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auxiliaryLinePanPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Controls.PanTabControl panTabControl;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.TabItem generalTabItem;
        public System.Windows.Forms.Panel panel1;
        public Controls.Input.PanButton saveButton;
        public Controls.Input.PanButton cancelButton;
        public Controls.Input.PanFontBox panFontBox1;
        public System.Windows.Forms.Panel panel2;
        public Controls.PanPictureBox panPictureBox1;
        public Controls.Input.PanLabel panLabel1;
        public Controls.PanTextBox vfsPanTextBox;
        public Controls.Input.PanButton editVFSPathPanButton;
        public Controls.Input.PanLabel panLabel2;
        public Controls.PanPictureBox panPictureBox2;
        public Controls.PanPictureBox panPictureBox3;
        public Controls.PanCheckBox colorBlindPanCheckBox;
        public Controls.Input.PanLabel panLabel3;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cultureComboBoxEx;
        public Controls.PanPictureBox panPictureBox4;
        public Controls.Input.PanLabel cultureNumberExampleLabel;
        public Controls.Input.PanLabel panLabel4;
        public Controls.Input.PanLabel cultureDateExampleLabel;
        public Controls.Input.PanLabel panLabel6;
        public Controls.Input.PanLabel panLabel5;
        public Controls.PanPictureBox panPictureBox10;
        public Controls.PanPictureBox panPictureBox6;
        public Controls.PanCheckBox auxiliaryLinePanCheckBox;
        public Controls.Input.PanLabel panLabel7;
        public Controls.PanColorPicker auxiliaryLineColorpanColorPicker;
        private Controls.PanPictureBox auxiliaryLinePanPictureBox;
        private Controls.PanCheckBox auxiliaryLineVPanCheckBox;
        private Controls.PanCheckBox auxiliaryLineHPanCheckBox;
    }
}
