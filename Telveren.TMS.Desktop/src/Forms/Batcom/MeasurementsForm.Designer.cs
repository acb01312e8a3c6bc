namespace Telveren.TMS.Desktop.Forms.Batcom
{
    partial class MeasurementsForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor1 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor2 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator1 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor3 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor4 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator2 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor5 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor6 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator3 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale1 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer1 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection1 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor7 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor8 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator4 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale2 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer2 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection2 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor9 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor10 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator5 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale3 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer3 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection3 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor11 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor12 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator6 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale4 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer4 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection4 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor13 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor14 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator7 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeCircularScale gaugeCircularScale5 = new DevComponents.Instrumentation.GaugeCircularScale();
            DevComponents.Instrumentation.GaugePointer gaugePointer5 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection5 = new DevComponents.Instrumentation.GaugeSection();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor15 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor16 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.NumericIndicator numericIndicator8 = new DevComponents.Instrumentation.NumericIndicator();
            DevComponents.Instrumentation.GaugeText gaugeText1 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeText gaugeText2 = new DevComponents.Instrumentation.GaugeText();
            DevComponents.Instrumentation.GaugeImage gaugeImage1 = new DevComponents.Instrumentation.GaugeImage();
            DevComponents.Instrumentation.GaugeImage gaugeImage2 = new DevComponents.Instrumentation.GaugeImage();
            DevComponents.DotNetBar.Charts.ChartXy chartXy1 = new DevComponents.DotNetBar.Charts.ChartXy();
            DevComponents.DotNetBar.Charts.Style.Background background1 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background2 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background3 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor1 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness1 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding1 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background4 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor2 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Background background5 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor3 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness2 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding2 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding3 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.ChartTitle chartTitle1 = new DevComponents.DotNetBar.Charts.ChartTitle();
            DevComponents.DotNetBar.Charts.Style.Padding padding4 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background6 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background7 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background8 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background9 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background10 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background11 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background12 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background13 = new DevComponents.DotNetBar.Charts.Style.Background();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.stopButton = new DevComponents.DotNetBar.ButtonItem();
            this.playButton = new DevComponents.DotNetBar.ButtonItem();
            this.deleteLogButton = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.autoScrollCheckBox = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.intervalTextBox = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panTabControl = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panDataPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.middleVoltagePictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.lowSocPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.electrolytPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.TemperaturePictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            this.panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panPictureBox4 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panPictureBox3 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panPictureBox2 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panPictureBox1 = new Valtevel.Gui.Controls.PanPictureBox();
            this.RemainingCapacityLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.CurrentCycleTimeLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.OperatingTimeLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.temperaturePanLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.remainingCapacityGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.cycleGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.operatingHoursGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.middleVoltageGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.voltageGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.temperatureGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.socGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.currentGaugeControl = new DevComponents.Instrumentation.GaugeControl();
            this.liveTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.chartControl1 = new DevComponents.DotNetBar.Charts.ChartControl();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.showCurrentCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.showTemperatureCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.showMiddleVoltageCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.showVoltageCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.showSOCCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.expandVerticallyButton = new DevComponents.DotNetBar.ButtonItem();
            this.subtractVerticallyButton = new DevComponents.DotNetBar.ButtonItem();
            this.expandHorizontallyButton = new DevComponents.DotNetBar.ButtonItem();
            this.subtractHorizontallyButton = new DevComponents.DotNetBar.ButtonItem();
            this.resetZoomButton = new DevComponents.DotNetBar.ButtonItem();
            this.printChartButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.graphicsTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.logDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.tableTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl)).BeginInit();
            this.panTabControl.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.panDataPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.middleVoltagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowSocPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.electrolytPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TemperaturePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingCapacityGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cycleGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatingHoursGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleVoltageGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltageGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.socGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentGaugeControl)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.panPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stopButton,
            this.playButton,
            this.deleteLogButton,
            this.labelItem3,
            this.autoScrollCheckBox,
            this.labelItem2,
            this.intervalTextBox,
            this.labelItem1,
            this.buttonItem1});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(974, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // stopButton
            // 
            this.stopButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.stop;
            this.stopButton.Name = "stopButton";
            this.stopButton.Text = "buttonItem1";
            this.stopButton.Tooltip = "Aufzeichnung stoppen";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // playButton
            // 
            this.playButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.control_play;
            this.playButton.Name = "playButton";
            this.playButton.Tooltip = "Aufzeichnung starten";
            this.playButton.Visible = false;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // deleteLogButton
            // 
            this.deleteLogButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.script_delete;
            this.deleteLogButton.Name = "deleteLogButton";
            this.deleteLogButton.Text = "buttonItem1";
            this.deleteLogButton.Tooltip = "Aufzeichnungen löschen";
            this.deleteLogButton.Click += new System.EventHandler(this.deleteLogButton_click);
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Width = 20;
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.Checked = true;
            this.autoScrollCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollCheckBox.Name = "autoScrollCheckBox";
            this.autoScrollCheckBox.Text = "Automatisch mitscrollen";
            this.autoScrollCheckBox.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.autoScrollCheckBox_CheckedChanged);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Width = 20;
            // 
            // intervalTextBox
            // 
            this.intervalTextBox.Name = "intervalTextBox";
            this.intervalTextBox.TextBoxWidth = 22;
            this.intervalTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.intervalTextBox.TextChanged += new System.EventHandler(this.intervalTextBox_TextChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Messintervall [Sek]";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = global::Telveren.TMS.Desktop.Properties.Resources.printer;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Drucken";
            this.buttonItem1.Tooltip = "Drucken";
            this.buttonItem1.Visible = false;
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // panTabControl
            // 
            this.panTabControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.panTabControl.CanReorderTabs = true;
            this.panTabControl.Controls.Add(this.tabControlPanel1);
            this.panTabControl.Controls.Add(this.tabControlPanel3);
            this.panTabControl.Controls.Add(this.tabControlPanel2);
            this.panTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl.ForeColor = System.Drawing.Color.Black;
            this.panTabControl.Location = new System.Drawing.Point(0, 27);
            this.panTabControl.Name = "panTabControl";
            this.panTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl.SelectedTabIndex = 0;
            this.panTabControl.Size = new System.Drawing.Size(974, 624);
            this.panTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.StyleManagerControlled;
            this.panTabControl.TabIndex = 1;
            this.panTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl.Tabs.Add(this.tableTabItem);
            this.panTabControl.Tabs.Add(this.graphicsTabItem);
            this.panTabControl.Tabs.Add(this.liveTabItem);
            this.panTabControl.Text = "panTabControl1";
            this.panTabControl.UserPropertiesEnabled = true;
            this.panTabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.panTabControl_SelectedTabChanged);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.panDataPanel1);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(974, 597);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 9;
            this.tabControlPanel3.TabItem = this.liveTabItem;
            // 
            // panDataPanel1
            // 
            this.panDataPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDataPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panDataPanel1.Controls.Add(this.middleVoltagePictureBox);
            this.panDataPanel1.Controls.Add(this.lowSocPictureBox);
            this.panDataPanel1.Controls.Add(this.electrolytPictureBox);
            this.panDataPanel1.Controls.Add(this.TemperaturePictureBox);
            this.panDataPanel1.Controls.Add(this.panLabel4);
            this.panDataPanel1.Controls.Add(this.panPictureBox4);
            this.panDataPanel1.Controls.Add(this.panPictureBox3);
            this.panDataPanel1.Controls.Add(this.panPictureBox2);
            this.panDataPanel1.Controls.Add(this.panPictureBox1);
            this.panDataPanel1.Controls.Add(this.RemainingCapacityLabel);
            this.panDataPanel1.Controls.Add(this.CurrentCycleTimeLabel);
            this.panDataPanel1.Controls.Add(this.OperatingTimeLabel);
            this.panDataPanel1.Controls.Add(this.temperaturePanLabel);
            this.panDataPanel1.Controls.Add(this.panLabel3);
            this.panDataPanel1.Controls.Add(this.panLabel2);
            this.panDataPanel1.Controls.Add(this.panLabel1);
            this.panDataPanel1.Controls.Add(this.remainingCapacityGaugeControl);
            this.panDataPanel1.Controls.Add(this.cycleGaugeControl);
            this.panDataPanel1.Controls.Add(this.operatingHoursGaugeControl);
            this.panDataPanel1.Controls.Add(this.middleVoltageGaugeControl);
            this.panDataPanel1.Controls.Add(this.voltageGaugeControl);
            this.panDataPanel1.Controls.Add(this.temperatureGaugeControl);
            this.panDataPanel1.Controls.Add(this.socGaugeControl);
            this.panDataPanel1.Controls.Add(this.currentGaugeControl);
            this.panDataPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel1.Location = new System.Drawing.Point(1, 1);
            this.panDataPanel1.Name = "panDataPanel1";
            this.panDataPanel1.Size = new System.Drawing.Size(972, 595);
            this.panDataPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel1.Style.GradientAngle = 90;
            this.panDataPanel1.TabIndex = 0;
            this.panDataPanel1.Transparent = false;
            // 
            // middleVoltagePictureBox
            // 
            this.middleVoltagePictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.middle_voltage_inactive;
            this.middleVoltagePictureBox.Location = new System.Drawing.Point(704, 520);
            this.middleVoltagePictureBox.MasterImage = null;
            this.middleVoltagePictureBox.Name = "middleVoltagePictureBox";
            this.middleVoltagePictureBox.OverlayImage = null;
            this.middleVoltagePictureBox.PosX = 0;
            this.middleVoltagePictureBox.PosY = 0;
            this.middleVoltagePictureBox.ShowOverlayImage = false;
            this.middleVoltagePictureBox.Size = new System.Drawing.Size(55, 55);
            this.middleVoltagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.middleVoltagePictureBox.TabIndex = 17;
            this.middleVoltagePictureBox.TabStop = false;
            this.middleVoltagePictureBox.ZoomFactor = 0D;
            this.middleVoltagePictureBox.ZoomStep = 0.5D;
            // 
            // lowSocPictureBox
            // 
            this.lowSocPictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.SOClow;
            this.lowSocPictureBox.Location = new System.Drawing.Point(899, 520);
            this.lowSocPictureBox.MasterImage = null;
            this.lowSocPictureBox.Name = "lowSocPictureBox";
            this.lowSocPictureBox.OverlayImage = null;
            this.lowSocPictureBox.PosX = 0;
            this.lowSocPictureBox.PosY = 0;
            this.lowSocPictureBox.ShowOverlayImage = false;
            this.lowSocPictureBox.Size = new System.Drawing.Size(55, 55);
            this.lowSocPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lowSocPictureBox.TabIndex = 17;
            this.lowSocPictureBox.TabStop = false;
            this.lowSocPictureBox.ZoomFactor = 0D;
            this.lowSocPictureBox.ZoomStep = 0.5D;
            // 
            // electrolytPictureBox
            // 
            this.electrolytPictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.Electrolyte;
            this.electrolytPictureBox.Location = new System.Drawing.Point(835, 520);
            this.electrolytPictureBox.MasterImage = null;
            this.electrolytPictureBox.Name = "electrolytPictureBox";
            this.electrolytPictureBox.OverlayImage = null;
            this.electrolytPictureBox.PosX = 0;
            this.electrolytPictureBox.PosY = 0;
            this.electrolytPictureBox.ShowOverlayImage = false;
            this.electrolytPictureBox.Size = new System.Drawing.Size(55, 55);
            this.electrolytPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.electrolytPictureBox.TabIndex = 17;
            this.electrolytPictureBox.TabStop = false;
            this.electrolytPictureBox.ZoomFactor = 0D;
            this.electrolytPictureBox.ZoomStep = 0.5D;
            // 
            // TemperaturePictureBox
            // 
            this.TemperaturePictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.temperature_inactive;
            this.TemperaturePictureBox.Location = new System.Drawing.Point(768, 520);
            this.TemperaturePictureBox.MasterImage = null;
            this.TemperaturePictureBox.Name = "TemperaturePictureBox";
            this.TemperaturePictureBox.OverlayImage = null;
            this.TemperaturePictureBox.PosX = 0;
            this.TemperaturePictureBox.PosY = 0;
            this.TemperaturePictureBox.ShowOverlayImage = false;
            this.TemperaturePictureBox.Size = new System.Drawing.Size(55, 55);
            this.TemperaturePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TemperaturePictureBox.TabIndex = 16;
            this.TemperaturePictureBox.TabStop = false;
            this.TemperaturePictureBox.ZoomFactor = 0D;
            this.TemperaturePictureBox.ZoomStep = 0.5D;
            // 
            // panLabel4
            // 
            this.panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel4.ForeColor = System.Drawing.Color.Gray;
            this.panLabel4.Location = new System.Drawing.Point(468, 380);
            this.panLabel4.Name = "panLabel4";
            this.panLabel4.PropertyDescription = null;
            this.panLabel4.PropertyFormat = null;
            this.panLabel4.PropertyName = null;
            this.panLabel4.ReadOnly = false;
            this.panLabel4.SingleLineColor = System.Drawing.Color.Black;
            this.panLabel4.Size = new System.Drawing.Size(46, 39);
            this.panLabel4.TabIndex = 8;
            this.panLabel4.Text = "[A]";
            this.panLabel4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panPictureBox4
            // 
            this.panPictureBox4.Image = global::Telveren.TMS.Desktop.Properties.Resources.Temperature;
            this.panPictureBox4.Location = new System.Drawing.Point(11, 443);
            this.panPictureBox4.MasterImage = null;
            this.panPictureBox4.Name = "panPictureBox4";
            this.panPictureBox4.OverlayImage = null;
            this.panPictureBox4.PosX = 0;
            this.panPictureBox4.PosY = 0;
            this.panPictureBox4.ShowOverlayImage = false;
            this.panPictureBox4.Size = new System.Drawing.Size(21, 61);
            this.panPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox4.TabIndex = 15;
            this.panPictureBox4.TabStop = false;
            this.panPictureBox4.ZoomFactor = 1D;
            this.panPictureBox4.ZoomStep = 0.5D;
            // 
            // panPictureBox3
            // 
            this.panPictureBox3.Image = global::Telveren.TMS.Desktop.Properties.Resources.BatterySOC;
            this.panPictureBox3.Location = new System.Drawing.Point(11, 3);
            this.panPictureBox3.MasterImage = null;
            this.panPictureBox3.Name = "panPictureBox3";
            this.panPictureBox3.OverlayImage = null;
            this.panPictureBox3.PosX = 0;
            this.panPictureBox3.PosY = 0;
            this.panPictureBox3.ShowOverlayImage = false;
            this.panPictureBox3.Size = new System.Drawing.Size(50, 30);
            this.panPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox3.TabIndex = 14;
            this.panPictureBox3.TabStop = false;
            this.panPictureBox3.ZoomFactor = 1D;
            this.panPictureBox3.ZoomStep = 0.5D;
            // 
            // panPictureBox2
            // 
            this.panPictureBox2.Image = global::Telveren.TMS.Desktop.Properties.Resources.BatteryVoltage;
            this.panPictureBox2.Location = new System.Drawing.Point(676, 6);
            this.panPictureBox2.MasterImage = null;
            this.panPictureBox2.Name = "panPictureBox2";
            this.panPictureBox2.OverlayImage = null;
            this.panPictureBox2.PosX = 0;
            this.panPictureBox2.PosY = 0;
            this.panPictureBox2.ShowOverlayImage = false;
            this.panPictureBox2.Size = new System.Drawing.Size(65, 50);
            this.panPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox2.TabIndex = 13;
            this.panPictureBox2.TabStop = false;
            this.panPictureBox2.ZoomFactor = 1D;
            this.panPictureBox2.ZoomStep = 0.5D;
            // 
            // panPictureBox1
            // 
            this.panPictureBox1.Image = global::Telveren.TMS.Desktop.Properties.Resources.BatteryMiddleVoltage;
            this.panPictureBox1.Location = new System.Drawing.Point(677, 438);
            this.panPictureBox1.MasterImage = null;
            this.panPictureBox1.Name = "panPictureBox1";
            this.panPictureBox1.OverlayImage = null;
            this.panPictureBox1.PosX = 0;
            this.panPictureBox1.PosY = 0;
            this.panPictureBox1.ShowOverlayImage = false;
            this.panPictureBox1.Size = new System.Drawing.Size(68, 68);
            this.panPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panPictureBox1.TabIndex = 12;
            this.panPictureBox1.TabStop = false;
            this.panPictureBox1.ZoomFactor = 1D;
            this.panPictureBox1.ZoomStep = 0.5D;
            // 
            // RemainingCapacityLabel
            // 
            this.RemainingCapacityLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.RemainingCapacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemainingCapacityLabel.ForeColor = System.Drawing.Color.Gray;
            this.RemainingCapacityLabel.Location = new System.Drawing.Point(431, 563);
            this.RemainingCapacityLabel.Name = "RemainingCapacityLabel";
            this.RemainingCapacityLabel.PropertyDescription = null;
            this.RemainingCapacityLabel.PropertyFormat = null;
            this.RemainingCapacityLabel.PropertyName = null;
            this.RemainingCapacityLabel.ReadOnly = false;
            this.RemainingCapacityLabel.Size = new System.Drawing.Size(268, 23);
            this.RemainingCapacityLabel.TabIndex = 10;
            this.RemainingCapacityLabel.Text = "Verbleibende garantierte Kapazität";
            // 
            // CurrentCycleTimeLabel
            // 
            this.CurrentCycleTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CurrentCycleTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentCycleTimeLabel.ForeColor = System.Drawing.Color.Gray;
            this.CurrentCycleTimeLabel.Location = new System.Drawing.Point(221, 563);
            this.CurrentCycleTimeLabel.Name = "CurrentCycleTimeLabel";
            this.CurrentCycleTimeLabel.PropertyDescription = null;
            this.CurrentCycleTimeLabel.PropertyFormat = null;
            this.CurrentCycleTimeLabel.PropertyName = null;
            this.CurrentCycleTimeLabel.ReadOnly = false;
            this.CurrentCycleTimeLabel.Size = new System.Drawing.Size(168, 23);
            this.CurrentCycleTimeLabel.TabIndex = 11;
            this.CurrentCycleTimeLabel.Text = "Zeit aktueller Zyklus";
            // 
            // OperatingTimeLabel
            // 
            this.OperatingTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OperatingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OperatingTimeLabel.ForeColor = System.Drawing.Color.Gray;
            this.OperatingTimeLabel.Location = new System.Drawing.Point(11, 563);
            this.OperatingTimeLabel.Name = "OperatingTimeLabel";
            this.OperatingTimeLabel.PropertyDescription = null;
            this.OperatingTimeLabel.PropertyFormat = null;
            this.OperatingTimeLabel.PropertyName = null;
            this.OperatingTimeLabel.ReadOnly = false;
            this.OperatingTimeLabel.Size = new System.Drawing.Size(133, 23);
            this.OperatingTimeLabel.TabIndex = 9;
            this.OperatingTimeLabel.Text = "Betriebsstunden";
            // 
            // temperaturePanLabel
            // 
            this.temperaturePanLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.temperaturePanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperaturePanLabel.ForeColor = System.Drawing.Color.Gray;
            this.temperaturePanLabel.Location = new System.Drawing.Point(218, 457);
            this.temperaturePanLabel.Name = "temperaturePanLabel";
            this.temperaturePanLabel.PaddingBottom = 15;
            this.temperaturePanLabel.PropertyDescription = null;
            this.temperaturePanLabel.PropertyFormat = null;
            this.temperaturePanLabel.PropertyName = "";
            this.temperaturePanLabel.ReadOnly = false;
            this.temperaturePanLabel.SingleLineColor = System.Drawing.Color.Black;
            this.temperaturePanLabel.Size = new System.Drawing.Size(36, 36);
            this.temperaturePanLabel.TabIndex = 8;
            this.temperaturePanLabel.Text = "[°C]";
            // 
            // panLabel3
            // 
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel3.ForeColor = System.Drawing.Color.Gray;
            this.panLabel3.Location = new System.Drawing.Point(923, 454);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PaddingBottom = 15;
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.SingleLineColor = System.Drawing.Color.Black;
            this.panLabel3.Size = new System.Drawing.Size(32, 35);
            this.panLabel3.TabIndex = 7;
            this.panLabel3.Text = "[V]";
            // 
            // panLabel2
            // 
            this.panLabel2.BackColor = System.Drawing.Color.Transparent;
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel2.ForeColor = System.Drawing.Color.Gray;
            this.panLabel2.Location = new System.Drawing.Point(930, 6);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.SingleLineColor = System.Drawing.Color.Black;
            this.panLabel2.Size = new System.Drawing.Size(25, 30);
            this.panLabel2.TabIndex = 6;
            this.panLabel2.Text = "[V]";
            // 
            // panLabel1
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panLabel1.ForeColor = System.Drawing.Color.Gray;
            this.panLabel1.Location = new System.Drawing.Point(221, 3);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.SingleLineColor = System.Drawing.Color.Black;
            this.panLabel1.Size = new System.Drawing.Size(32, 30);
            this.panLabel1.TabIndex = 5;
            this.panLabel1.Text = "[%]";
            // 
            // remainingCapacityGaugeControl
            // 
            gradientFillColor1.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor1.Color2 = System.Drawing.Color.DarkGray;
            this.remainingCapacityGaugeControl.Frame.BackColor = gradientFillColor1;
            gradientFillColor2.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor2.BorderWidth = 1;
            gradientFillColor2.Color1 = System.Drawing.Color.White;
            gradientFillColor2.Color2 = System.Drawing.Color.DimGray;
            this.remainingCapacityGaugeControl.Frame.FrameColor = gradientFillColor2;
            numericIndicator1.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator1.BackColor.BorderWidth = 3;
            numericIndicator1.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator1.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator1.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator1.DigitColor = System.Drawing.Color.Black;
            numericIndicator1.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator1.FormatString = "0";
            numericIndicator1.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator1.Location")));
            numericIndicator1.MaxValue = 100000D;
            numericIndicator1.Name = "NumericIndicator1";
            numericIndicator1.NumberOfDigits = 10;
            numericIndicator1.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator1.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            this.remainingCapacityGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator1});
            this.remainingCapacityGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.remainingCapacityGaugeControl.Location = new System.Drawing.Point(431, 510);
            this.remainingCapacityGaugeControl.Name = "remainingCapacityGaugeControl";
            this.remainingCapacityGaugeControl.Size = new System.Drawing.Size(204, 56);
            this.remainingCapacityGaugeControl.TabIndex = 3;
            this.remainingCapacityGaugeControl.Text = "gaugeControl3";
            // 
            // cycleGaugeControl
            // 
            gradientFillColor3.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor3.Color2 = System.Drawing.Color.DarkGray;
            this.cycleGaugeControl.Frame.BackColor = gradientFillColor3;
            gradientFillColor4.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor4.BorderWidth = 1;
            gradientFillColor4.Color1 = System.Drawing.Color.White;
            gradientFillColor4.Color2 = System.Drawing.Color.DimGray;
            this.cycleGaugeControl.Frame.FrameColor = gradientFillColor4;
            numericIndicator2.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator2.BackColor.BorderWidth = 3;
            numericIndicator2.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator2.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator2.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator2.DigitColor = System.Drawing.Color.Black;
            numericIndicator2.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator2.FormatString = "0.00";
            numericIndicator2.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator2.Location")));
            numericIndicator2.Name = "NumericIndicator1";
            numericIndicator2.NumberOfDigits = 10;
            numericIndicator2.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator2.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            this.cycleGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator2});
            this.cycleGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.cycleGaugeControl.Location = new System.Drawing.Point(221, 510);
            this.cycleGaugeControl.Name = "cycleGaugeControl";
            this.cycleGaugeControl.Size = new System.Drawing.Size(204, 56);
            this.cycleGaugeControl.TabIndex = 3;
            this.cycleGaugeControl.Text = "gaugeControl2";
            // 
            // operatingHoursGaugeControl
            // 
            gradientFillColor5.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor5.Color2 = System.Drawing.Color.DarkGray;
            this.operatingHoursGaugeControl.Frame.BackColor = gradientFillColor5;
            gradientFillColor6.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor6.BorderWidth = 1;
            gradientFillColor6.Color1 = System.Drawing.Color.White;
            gradientFillColor6.Color2 = System.Drawing.Color.DimGray;
            this.operatingHoursGaugeControl.Frame.FrameColor = gradientFillColor6;
            numericIndicator3.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator3.BackColor.BorderWidth = 3;
            numericIndicator3.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator3.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator3.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator3.DigitColor = System.Drawing.Color.Black;
            numericIndicator3.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator3.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator3.Location")));
            numericIndicator3.Name = "NumericIndicator1";
            numericIndicator3.NumberOfDigits = 12;
            numericIndicator3.Size = new System.Drawing.SizeF(0.9915966F, 0.7563025F);
            numericIndicator3.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            this.operatingHoursGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator3});
            this.operatingHoursGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.operatingHoursGaugeControl.Location = new System.Drawing.Point(11, 510);
            this.operatingHoursGaugeControl.Name = "operatingHoursGaugeControl";
            this.operatingHoursGaugeControl.Size = new System.Drawing.Size(204, 56);
            this.operatingHoursGaugeControl.TabIndex = 2;
            this.operatingHoursGaugeControl.Text = "gaugeControl1";
            // 
            // middleVoltageGaugeControl
            // 
            gaugeCircularScale1.MaxPin.Name = "MaxPin";
            gaugeCircularScale1.MinPin.Name = "MinPin";
            gaugeCircularScale1.Name = "Scale1";
            gaugePointer1.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.CapFillColor.BorderWidth = 1;
            gaugePointer1.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderWidth = 1;
            gaugePointer1.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer1.Length = 0.358F;
            gaugePointer1.Name = "Pointer1";
            gaugePointer1.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale1.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer1});
            gaugeSection1.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection1.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection1.Name = "Section1";
            gaugeCircularScale1.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection1});
            this.middleVoltageGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale1});
            gradientFillColor7.Color1 = System.Drawing.Color.White;
            gradientFillColor7.Color2 = System.Drawing.Color.White;
            this.middleVoltageGaugeControl.Frame.BackColor = gradientFillColor7;
            gradientFillColor8.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor8.BorderWidth = 1;
            gradientFillColor8.Color1 = System.Drawing.Color.White;
            gradientFillColor8.Color2 = System.Drawing.Color.Gray;
            this.middleVoltageGaugeControl.Frame.FrameColor = gradientFillColor8;
            this.middleVoltageGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator4.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator4.BackColor.BorderWidth = 3;
            numericIndicator4.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator4.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator4.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator4.DigitColor = System.Drawing.Color.Black;
            numericIndicator4.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator4.FormatString = "0.00";
            numericIndicator4.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator4.Location")));
            numericIndicator4.Name = "NumericIndicator1";
            numericIndicator4.NumberOfDigits = 5;
            numericIndicator4.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator4.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator4.Value = 0D;
            this.middleVoltageGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator4});
            this.middleVoltageGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.middleVoltageGaugeControl.Location = new System.Drawing.Point(724, 249);
            this.middleVoltageGaugeControl.Name = "middleVoltageGaugeControl";
            this.middleVoltageGaugeControl.Size = new System.Drawing.Size(237, 240);
            this.middleVoltageGaugeControl.TabIndex = 4;
            this.middleVoltageGaugeControl.Text = "gaugeControl5";
            // 
            // voltageGaugeControl
            // 
            gaugeCircularScale2.MaxPin.Name = "MaxPin";
            gaugeCircularScale2.MinPin.Name = "MinPin";
            gaugeCircularScale2.Name = "Scale1";
            gaugePointer2.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.CapFillColor.BorderWidth = 1;
            gaugePointer2.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer2.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderWidth = 1;
            gaugePointer2.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer2.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer2.Length = 0.358F;
            gaugePointer2.Name = "Pointer1";
            gaugePointer2.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale2.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer2});
            gaugeSection2.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection2.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection2.Name = "Section1";
            gaugeCircularScale2.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection2});
            this.voltageGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale2});
            gradientFillColor9.Color1 = System.Drawing.Color.White;
            gradientFillColor9.Color2 = System.Drawing.Color.White;
            this.voltageGaugeControl.Frame.BackColor = gradientFillColor9;
            gradientFillColor10.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor10.BorderWidth = 1;
            gradientFillColor10.Color1 = System.Drawing.Color.White;
            gradientFillColor10.Color2 = System.Drawing.Color.Gray;
            this.voltageGaugeControl.Frame.FrameColor = gradientFillColor10;
            this.voltageGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator5.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator5.BackColor.BorderWidth = 3;
            numericIndicator5.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator5.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator5.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator5.DigitColor = System.Drawing.Color.Black;
            numericIndicator5.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator5.FormatString = "0.00";
            numericIndicator5.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator5.Location")));
            numericIndicator5.MaxValue = 999D;
            numericIndicator5.Name = "NumericIndicator1";
            numericIndicator5.NumberOfDecimals = 1;
            numericIndicator5.NumberOfDigits = 5;
            numericIndicator5.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator5.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator5.Value = 0D;
            this.voltageGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator5});
            this.voltageGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.voltageGaugeControl.Location = new System.Drawing.Point(724, 3);
            this.voltageGaugeControl.Name = "voltageGaugeControl";
            this.voltageGaugeControl.Size = new System.Drawing.Size(237, 240);
            this.voltageGaugeControl.TabIndex = 4;
            this.voltageGaugeControl.Text = "gaugeControl4";
            // 
            // temperatureGaugeControl
            // 
            gaugeCircularScale3.MaxPin.Name = "MaxPin";
            gaugeCircularScale3.MinPin.Name = "MinPin";
            gaugeCircularScale3.Name = "Scale1";
            gaugePointer3.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.CapFillColor.BorderWidth = 1;
            gaugePointer3.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer3.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderWidth = 1;
            gaugePointer3.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer3.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer3.Length = 0.358F;
            gaugePointer3.Name = "Pointer1";
            gaugePointer3.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale3.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer3});
            gaugeSection3.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection3.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection3.Name = "Section1";
            gaugeCircularScale3.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection3});
            this.temperatureGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale3});
            gradientFillColor11.Color1 = System.Drawing.Color.White;
            gradientFillColor11.Color2 = System.Drawing.Color.White;
            this.temperatureGaugeControl.Frame.BackColor = gradientFillColor11;
            gradientFillColor12.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor12.BorderWidth = 1;
            gradientFillColor12.Color1 = System.Drawing.Color.White;
            gradientFillColor12.Color2 = System.Drawing.Color.Gray;
            this.temperatureGaugeControl.Frame.FrameColor = gradientFillColor12;
            this.temperatureGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator6.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator6.BackColor.BorderWidth = 3;
            numericIndicator6.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator6.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator6.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator6.DigitColor = System.Drawing.Color.Black;
            numericIndicator6.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator6.FormatString = "0.00";
            numericIndicator6.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator6.Location")));
            numericIndicator6.Name = "NumericIndicator1";
            numericIndicator6.NumberOfDecimals = 1;
            numericIndicator6.NumberOfDigits = 5;
            numericIndicator6.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator6.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator6.Value = 0D;
            this.temperatureGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator6});
            this.temperatureGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.temperatureGaugeControl.Location = new System.Drawing.Point(19, 249);
            this.temperatureGaugeControl.Name = "temperatureGaugeControl";
            this.temperatureGaugeControl.Size = new System.Drawing.Size(237, 240);
            this.temperatureGaugeControl.TabIndex = 4;
            this.temperatureGaugeControl.Text = "gaugeControl3";
            // 
            // socGaugeControl
            // 
            gaugeCircularScale4.MaxPin.Name = "MaxPin";
            gaugeCircularScale4.MinPin.Name = "MinPin";
            gaugeCircularScale4.Name = "Scale1";
            gaugePointer4.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.CapFillColor.BorderWidth = 1;
            gaugePointer4.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer4.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderWidth = 1;
            gaugePointer4.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer4.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer4.Length = 0.358F;
            gaugePointer4.Name = "Pointer1";
            gaugePointer4.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale4.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer4});
            gaugeSection4.FillColor.Color1 = System.Drawing.Color.Red;
            gaugeSection4.FillColor.Color2 = System.Drawing.Color.Green;
            gaugeSection4.Name = "Section1";
            gaugeCircularScale4.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection4});
            this.socGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale4});
            gradientFillColor13.Color1 = System.Drawing.Color.White;
            gradientFillColor13.Color2 = System.Drawing.Color.White;
            this.socGaugeControl.Frame.BackColor = gradientFillColor13;
            gradientFillColor14.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor14.BorderWidth = 1;
            gradientFillColor14.Color1 = System.Drawing.Color.White;
            gradientFillColor14.Color2 = System.Drawing.Color.Gray;
            this.socGaugeControl.Frame.FrameColor = gradientFillColor14;
            this.socGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator7.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator7.BackColor.BorderWidth = 3;
            numericIndicator7.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator7.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator7.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator7.DigitColor = System.Drawing.Color.Black;
            numericIndicator7.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator7.FormatString = "0";
            numericIndicator7.Location = ((System.Drawing.PointF)(resources.GetObject("numericIndicator7.Location")));
            numericIndicator7.Name = "NumericIndicator1";
            numericIndicator7.NumberOfDecimals = 0;
            numericIndicator7.NumberOfDigits = 3;
            numericIndicator7.Size = new System.Drawing.SizeF(0.4F, 0.15F);
            numericIndicator7.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator7.Value = 0D;
            this.socGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator7});
            this.socGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.socGaugeControl.Location = new System.Drawing.Point(19, 3);
            this.socGaugeControl.Name = "socGaugeControl";
            this.socGaugeControl.Size = new System.Drawing.Size(237, 240);
            this.socGaugeControl.TabIndex = 3;
            this.socGaugeControl.Text = "gaugeControl1";
            // 
            // currentGaugeControl
            // 
            gaugeCircularScale5.MaxPin.Name = "MaxPin";
            gaugeCircularScale5.MinPin.Name = "MinPin";
            gaugeCircularScale5.MinValue = -50D;
            gaugeCircularScale5.Name = "Scale1";
            gaugePointer5.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer5.CapFillColor.BorderWidth = 1;
            gaugePointer5.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer5.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer5.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer5.FillColor.BorderWidth = 1;
            gaugePointer5.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer5.FillColor.Color2 = System.Drawing.Color.Red;
            gaugePointer5.Length = 0.358F;
            gaugePointer5.Name = "Pointer1";
            gaugePointer5.Style = DevComponents.Instrumentation.PointerStyle.Needle;
            gaugeCircularScale5.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer5});
            gaugeSection5.FillColor.Color1 = System.Drawing.Color.Green;
            gaugeSection5.FillColor.Color2 = System.Drawing.Color.Red;
            gaugeSection5.Name = "Section1";
            gaugeCircularScale5.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection5});
            this.currentGaugeControl.CircularScales.AddRange(new DevComponents.Instrumentation.GaugeCircularScale[] {
            gaugeCircularScale5});
            gradientFillColor15.Color1 = System.Drawing.Color.White;
            gradientFillColor15.Color2 = System.Drawing.Color.White;
            this.currentGaugeControl.Frame.BackColor = gradientFillColor15;
            gradientFillColor16.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor16.BorderWidth = 1;
            gradientFillColor16.Color1 = System.Drawing.Color.White;
            gradientFillColor16.Color2 = System.Drawing.Color.Gray;
            this.currentGaugeControl.Frame.FrameColor = gradientFillColor16;
            this.currentGaugeControl.Frame.Style = DevComponents.Instrumentation.GaugeFrameStyle.Circular;
            numericIndicator8.BackColor.BorderColor = System.Drawing.Color.Gray;
            numericIndicator8.BackColor.BorderWidth = 3;
            numericIndicator8.BackColor.Color1 = System.Drawing.Color.Transparent;
            numericIndicator8.DecimalColor = System.Drawing.Color.Lime;
            numericIndicator8.DecimalDimColor = System.Drawing.Color.FromArgb(0, 94, 0);
            numericIndicator8.DigitColor = System.Drawing.Color.Black;
            numericIndicator8.DigitDimColor = System.Drawing.Color.Transparent;
            numericIndicator8.FormatString = "0";
            numericIndicator8.MaxValue = 1000D;
            numericIndicator8.MinValue = -1000D;
            numericIndicator8.Name = "NumericIndicator1";
            numericIndicator8.NumberOfDigits = 4;
            numericIndicator8.Size = new System.Drawing.SizeF(0.3F, 0.08F);
            numericIndicator8.Style = DevComponents.Instrumentation.NumericIndicatorStyle.Digital16Segment;
            numericIndicator8.Value = 0D;
            gaugeText1.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            gaugeText1.Location = ((System.Drawing.PointF)(resources.GetObject("gaugeText1.Location")));
            gaugeText1.Name = "chargeLabel";
            gaugeText1.Size = new System.Drawing.SizeF(0.4F, 0.4F);
            gaugeText1.Text = "Laden";
            gaugeText2.BackColor.BorderColor = System.Drawing.Color.Black;
            gaugeText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            gaugeText2.Location = ((System.Drawing.PointF)(resources.GetObject("gaugeText2.Location")));
            gaugeText2.Name = "dischargeLabel";
            gaugeText2.Size = new System.Drawing.SizeF(0.4F, 0.4F);
            gaugeText2.Text = "Entladen";
            gaugeImage1.AutoFit = true;
            gaugeImage1.Image = global::Telveren.TMS.Desktop.Properties.Resources.chargeGaugeImage;
            gaugeImage1.Location = ((System.Drawing.PointF)(resources.GetObject("gaugeImage1.Location")));
            gaugeImage1.Name = "chargeGaugeImage";
            gaugeImage1.Size = new System.Drawing.SizeF(0.1F, 0.15F);
            gaugeImage2.AutoFit = true;
            gaugeImage2.Image = global::Telveren.TMS.Desktop.Properties.Resources.dischargeGaugeImage;
            gaugeImage2.Location = ((System.Drawing.PointF)(resources.GetObject("gaugeImage2.Location")));
            gaugeImage2.Name = "dischargeGaugeImage";
            gaugeImage2.Size = new System.Drawing.SizeF(0.1F, 0.15F);
            this.currentGaugeControl.GaugeItems.AddRange(new DevComponents.Instrumentation.GaugeItem[] {
            numericIndicator8,
            gaugeText1,
            gaugeText2,
            gaugeImage1,
            gaugeImage2});
            this.currentGaugeControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.currentGaugeControl.Location = new System.Drawing.Point(184, 3);
            this.currentGaugeControl.Name = "currentGaugeControl";
            this.currentGaugeControl.Size = new System.Drawing.Size(610, 460);
            this.currentGaugeControl.TabIndex = 2;
            this.currentGaugeControl.Text = "Strom";
            // 
            // liveTabItem
            // 
            this.liveTabItem.AttachedControl = this.tabControlPanel3;
            this.liveTabItem.Name = "liveTabItem";
            this.liveTabItem.Text = "Live Ansicht";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.tabControlPanel4);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(974, 597);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.graphicsTabItem;
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.chartControl1);
            this.tabControlPanel4.Controls.Add(this.panPanel1);
            this.tabControlPanel4.Controls.Add(this.bar2);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(1, 1);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(972, 595);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 9;
            // 
            // chartControl1
            // 
            this.chartControl1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.NearestSeries;
            background1.Color1 = System.Drawing.Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = background1;
            chartXy1.ChartCrosshair.HighlightPoints = true;
            chartXy1.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLine = true;
            chartXy1.ChartCrosshair.ShowValueYLabels = true;
            chartXy1.ChartCrosshair.ShowValueYLine = true;
            background2.Color1 = System.Drawing.Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background2;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
            background3.Color1 = System.Drawing.Color.White;
            chartXy1.ChartVisualStyle.Background = background3;
            borderColor1.Bottom = System.Drawing.Color.Black;
            borderColor1.Left = System.Drawing.Color.Black;
            borderColor1.Right = System.Drawing.Color.Black;
            borderColor1.Top = System.Drawing.Color.Black;
            chartXy1.ChartVisualStyle.BorderColor = borderColor1;
            thickness1.Bottom = 1;
            thickness1.Left = 1;
            thickness1.Right = 1;
            thickness1.Top = 1;
            chartXy1.ChartVisualStyle.BorderThickness = thickness1;
            padding1.Bottom = 6;
            padding1.Left = 6;
            padding1.Right = 6;
            padding1.Top = 6;
            chartXy1.ChartVisualStyle.Padding = padding1;
            background4.Color1 = System.Drawing.Color.White;
            chartXy1.ContainerVisualStyles.Default.Background = background4;
            borderColor2.Bottom = System.Drawing.Color.DimGray;
            borderColor2.Left = System.Drawing.Color.DimGray;
            borderColor2.Right = System.Drawing.Color.DimGray;
            borderColor2.Top = System.Drawing.Color.DimGray;
            chartXy1.ContainerVisualStyles.Default.BorderColor = borderColor2;
            chartXy1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartXy1.HScrollBar.ScrollBarVisualStyles.Default.ThumbColor = System.Drawing.Color.Transparent;
            chartXy1.HScrollBarHeight = 14;
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.TopLeft;
            chartXy1.Legend.AlignVerticalItems = true;
            background5.Color1 = System.Drawing.Color.FromArgb(200, 255, 255, 255);
            chartXy1.Legend.ChartLegendVisualStyles.Default.Background = background5;
            borderColor3.Bottom = System.Drawing.Color.Black;
            borderColor3.Left = System.Drawing.Color.Black;
            borderColor3.Right = System.Drawing.Color.Black;
            borderColor3.Top = System.Drawing.Color.Black;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor3;
            thickness2.Bottom = 1;
            thickness2.Left = 1;
            thickness2.Right = 1;
            thickness2.Top = 1;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness2;
            padding2.Bottom = 8;
            padding2.Left = 8;
            padding2.Right = 8;
            padding2.Top = 8;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Margin = padding2;
            padding3.Bottom = 4;
            padding3.Left = 4;
            padding3.Right = 4;
            padding3.Top = 4;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Padding = padding3;
            chartXy1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Inside;
            chartXy1.Legend.ShowCheckBoxes = true;
            chartXy1.Legend.Visible = false;
            chartXy1.Name = "Chart";
            chartTitle1.ChartTitleVisualStyle.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.MiddleCenter;
            chartTitle1.ChartTitleVisualStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            padding4.Bottom = 8;
            padding4.Left = 8;
            padding4.Right = 8;
            padding4.Top = 8;
            chartTitle1.ChartTitleVisualStyle.Padding = padding4;
            chartTitle1.ChartTitleVisualStyle.TextColor = System.Drawing.Color.Navy;
            chartTitle1.Name = "Title1";
            chartTitle1.Text = "Messwerte";
            chartTitle1.XyAlignment = DevComponents.DotNetBar.Charts.XyAlignment.Top;
            chartXy1.Titles.Add(chartTitle1);
            chartXy1.VScrollBar.ScrollBarVisualStyles.Default.ThumbColor = System.Drawing.Color.Transparent;
            chartXy1.VScrollBarWidth = 14;
            this.chartControl1.ChartPanel.ChartContainers.Add(chartXy1);
            this.chartControl1.ChartPanel.Legend.Visible = false;
            this.chartControl1.ChartPanel.Name = "PrimaryPanel";
            background6.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background6;
            background7.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background7;
            background8.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background8;
            background9.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background9;
            background10.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background10;
            background11.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background11;
            background12.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background12;
            background13.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background13;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.ForeColor = System.Drawing.Color.Black;
            this.chartControl1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.chartControl1.Location = new System.Drawing.Point(1, 53);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(970, 541);
            this.chartControl1.TabIndex = 1;
            this.chartControl1.Text = "chartControl1";
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.showCurrentCheckBox);
            this.panPanel1.Controls.Add(this.showTemperatureCheckBox);
            this.panPanel1.Controls.Add(this.showMiddleVoltageCheckBox);
            this.panPanel1.Controls.Add(this.showVoltageCheckBox);
            this.panPanel1.Controls.Add(this.showSOCCheckBox);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel1.Location = new System.Drawing.Point(1, 28);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.panPanel1.Size = new System.Drawing.Size(970, 25);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 2;
            this.panPanel1.Transparent = false;
            // 
            // showCurrentCheckBox
            // 
            this.showCurrentCheckBox.AutoSize = true;
            this.showCurrentCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showCurrentCheckBox.Checked = true;
            this.showCurrentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showCurrentCheckBox.CheckValue = "Y";
            this.showCurrentCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showCurrentCheckBox.Location = new System.Drawing.Point(413, 5);
            this.showCurrentCheckBox.Name = "showCurrentCheckBox";
            this.showCurrentCheckBox.Owner = null;
            this.showCurrentCheckBox.PropertyDescription = null;
            this.showCurrentCheckBox.PropertyLabel = null;
            this.showCurrentCheckBox.PropertyName = null;
            this.showCurrentCheckBox.Size = new System.Drawing.Size(68, 15);
            this.showCurrentCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.showCurrentCheckBox.TabIndex = 4;
            this.showCurrentCheckBox.Text = "Strom [A]";
            this.showCurrentCheckBox.UserProperties = null;
            this.showCurrentCheckBox.CheckedChanged += new System.EventHandler(this.showCurrentCheckBox_CheckedChanged);
            // 
            // showTemperatureCheckBox
            // 
            this.showTemperatureCheckBox.AutoSize = true;
            this.showTemperatureCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showTemperatureCheckBox.Checked = true;
            this.showTemperatureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showTemperatureCheckBox.CheckValue = "Y";
            this.showTemperatureCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showTemperatureCheckBox.Location = new System.Drawing.Point(312, 5);
            this.showTemperatureCheckBox.Name = "showTemperatureCheckBox";
            this.showTemperatureCheckBox.Owner = null;
            this.showTemperatureCheckBox.PropertyDescription = null;
            this.showTemperatureCheckBox.PropertyLabel = null;
            this.showTemperatureCheckBox.PropertyName = null;
            this.showTemperatureCheckBox.Size = new System.Drawing.Size(101, 15);
            this.showTemperatureCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.showTemperatureCheckBox.TabIndex = 3;
            this.showTemperatureCheckBox.Text = "Temperatur [°C]";
            this.showTemperatureCheckBox.UserProperties = null;
            this.showTemperatureCheckBox.CheckedChanged += new System.EventHandler(this.showTemperatureCheckBox_CheckedChanged);
            // 
            // showMiddleVoltageCheckBox
            // 
            this.showMiddleVoltageCheckBox.AutoSize = true;
            this.showMiddleVoltageCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showMiddleVoltageCheckBox.Checked = true;
            this.showMiddleVoltageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showMiddleVoltageCheckBox.CheckValue = "Y";
            this.showMiddleVoltageCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showMiddleVoltageCheckBox.Location = new System.Drawing.Point(198, 5);
            this.showMiddleVoltageCheckBox.Name = "showMiddleVoltageCheckBox";
            this.showMiddleVoltageCheckBox.Owner = null;
            this.showMiddleVoltageCheckBox.PropertyDescription = null;
            this.showMiddleVoltageCheckBox.PropertyLabel = null;
            this.showMiddleVoltageCheckBox.PropertyName = null;
            this.showMiddleVoltageCheckBox.Size = new System.Drawing.Size(114, 15);
            this.showMiddleVoltageCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.showMiddleVoltageCheckBox.TabIndex = 2;
            this.showMiddleVoltageCheckBox.Text = "Mittelspannung [V]";
            this.showMiddleVoltageCheckBox.UserProperties = null;
            this.showMiddleVoltageCheckBox.CheckedChanged += new System.EventHandler(this.showMiddleVoltageCheckBox_CheckedChanged);
            // 
            // showVoltageCheckBox
            // 
            this.showVoltageCheckBox.AutoSize = true;
            this.showVoltageCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showVoltageCheckBox.Checked = true;
            this.showVoltageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showVoltageCheckBox.CheckValue = "Y";
            this.showVoltageCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showVoltageCheckBox.Location = new System.Drawing.Point(109, 5);
            this.showVoltageCheckBox.Name = "showVoltageCheckBox";
            this.showVoltageCheckBox.Owner = null;
            this.showVoltageCheckBox.PropertyDescription = null;
            this.showVoltageCheckBox.PropertyLabel = null;
            this.showVoltageCheckBox.PropertyName = null;
            this.showVoltageCheckBox.Size = new System.Drawing.Size(89, 15);
            this.showVoltageCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.showVoltageCheckBox.TabIndex = 1;
            this.showVoltageCheckBox.Text = "Spannung [V]";
            this.showVoltageCheckBox.UserProperties = null;
            this.showVoltageCheckBox.CheckedChanged += new System.EventHandler(this.showVoltageCheckBox_CheckedChanged);
            // 
            // showSOCCheckBox
            // 
            this.showSOCCheckBox.AutoSize = true;
            this.showSOCCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showSOCCheckBox.Checked = true;
            this.showSOCCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSOCCheckBox.CheckValue = "Y";
            this.showSOCCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showSOCCheckBox.Location = new System.Drawing.Point(5, 5);
            this.showSOCCheckBox.Name = "showSOCCheckBox";
            this.showSOCCheckBox.Owner = null;
            this.showSOCCheckBox.PropertyDescription = null;
            this.showSOCCheckBox.PropertyLabel = null;
            this.showSOCCheckBox.PropertyName = null;
            this.showSOCCheckBox.Size = new System.Drawing.Size(104, 15);
            this.showSOCCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.showSOCCheckBox.TabIndex = 0;
            this.showSOCCheckBox.Text = "Ladezustand [%]";
            this.showSOCCheckBox.UserProperties = null;
            this.showSOCCheckBox.CheckedChanged += new System.EventHandler(this.showSOCCheckBox_CheckedChanged);
            // 
            // bar2
            // 
            this.bar2.AntiAlias = true;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar2.IsMaximized = false;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.expandVerticallyButton,
            this.subtractVerticallyButton,
            this.expandHorizontallyButton,
            this.subtractHorizontallyButton,
            this.resetZoomButton,
            this.printChartButtonItem});
            this.bar2.Location = new System.Drawing.Point(1, 1);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(970, 27);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // expandVerticallyButton
            // 
            this.expandVerticallyButton.Name = "expandVerticallyButton";
            this.expandVerticallyButton.Text = "V+";
            this.expandVerticallyButton.Click += new System.EventHandler(this.expandVerticallyButton_Click);
            // 
            // subtractVerticallyButton
            // 
            this.subtractVerticallyButton.Name = "subtractVerticallyButton";
            this.subtractVerticallyButton.Text = "V-";
            this.subtractVerticallyButton.Click += new System.EventHandler(this.subtractVerticallyButton_Click);
            // 
            // expandHorizontallyButton
            // 
            this.expandHorizontallyButton.Name = "expandHorizontallyButton";
            this.expandHorizontallyButton.Text = "H+";
            this.expandHorizontallyButton.Click += new System.EventHandler(this.expandHorizontallyButton_Click);
            // 
            // subtractHorizontallyButton
            // 
            this.subtractHorizontallyButton.Name = "subtractHorizontallyButton";
            this.subtractHorizontallyButton.Text = "H-";
            this.subtractHorizontallyButton.Click += new System.EventHandler(this.subtractHorizontallyButton_Click);
            // 
            // resetZoomButton
            // 
            this.resetZoomButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.arrow_out;
            this.resetZoomButton.Name = "resetZoomButton";
            this.resetZoomButton.Text = "buttonItem2";
            this.resetZoomButton.Click += new System.EventHandler(this.resetZoomButton_Click);
            // 
            // printChartButtonItem
            // 
            this.printChartButtonItem.Image = global::Telveren.TMS.Desktop.Properties.Resources.printer;
            this.printChartButtonItem.Name = "printChartButtonItem";
            this.printChartButtonItem.Text = "buttonItem2";
            this.printChartButtonItem.Click += new System.EventHandler(this.printChartButtonItem_Click);
            // 
            // graphicsTabItem
            // 
            this.graphicsTabItem.AttachedControl = this.tabControlPanel2;
            this.graphicsTabItem.Name = "graphicsTabItem";
            this.graphicsTabItem.Text = "Grafik";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.logDataGridView);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(974, 597);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(204, 204, 204);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tableTabItem;
            // 
            // logDataGridView
            // 
            this.logDataGridView.ActiveType = null;
            this.logDataGridView.ActiveView = null;
            this.logDataGridView.AllowBulkInput = false;
            this.logDataGridView.AllowUserToAddRows = false;
            this.logDataGridView.AllowUserToDeleteRows = false;
            this.logDataGridView.AllowUserToResizeRows = false;
            this.logDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.None;
            this.logDataGridView.AutoShowExport = true;
            this.logDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.logDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.logDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.logDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logDataGridView.DataManager = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.logDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.logDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("logDataGridView.Defaults")));
            this.logDataGridView.DisableRendering = false;
            this.logDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logDataGridView.EnableHeadersVisualStyles = false;
            this.logDataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.logDataGridView.FontSize = 8.25F;
            this.logDataGridView.GridColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.logDataGridView.Location = new System.Drawing.Point(1, 1);
            this.logDataGridView.ModuleName = null;
            this.logDataGridView.Name = "logDataGridView";
            this.logDataGridView.OwningObj = null;
            this.logDataGridView.PanColumns = null;
            this.logDataGridView.PersistentType = null;
            this.logDataGridView.PropertyDescription = null;
            this.logDataGridView.PropertyLabel = null;
            this.logDataGridView.PropertyName = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.logDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.logDataGridView.RowHeadersVisible = false;
            this.logDataGridView.ShowFilter = false;
            this.logDataGridView.Size = new System.Drawing.Size(972, 595);
            this.logDataGridView.SumColumns = null;
            this.logDataGridView.TabIndex = 1;
            this.logDataGridView.UserProperties = null;
            this.logDataGridView.UserPropertiesEnabled = true;
            // 
            // tableTabItem
            // 
            this.tableTabItem.AttachedControl = this.tabControlPanel1;
            this.tableTabItem.Name = "tableTabItem";
            this.tableTabItem.Text = "Tabellarische Daten";
            // 
            // MeasurementsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 651);
            this.Controls.Add(this.panTabControl);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MeasurementsForm";
            this.Text = "Messwerte";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MeasurementsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl)).EndInit();
            this.panTabControl.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.panDataPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.middleVoltagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowSocPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.electrolytPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TemperaturePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remainingCapacityGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cycleGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatingHoursGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleVoltageGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltageGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.socGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentGaugeControl)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.panPanel1.ResumeLayout(false);
            this.panPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.CheckBoxItem autoScrollCheckBox;
        private Valtevel.Gui.Controls.PanTabControl panTabControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tableTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem graphicsTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem liveTabItem;
        private Valtevel.Gui.Controls.PanDataGridView logDataGridView;
        private DevComponents.DotNetBar.ButtonItem stopButton;
        private DevComponents.DotNetBar.ButtonItem playButton;
        private DevComponents.DotNetBar.ButtonItem deleteLogButton;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.Charts.ChartControl chartControl1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem expandVerticallyButton;
        private DevComponents.DotNetBar.ButtonItem subtractVerticallyButton;
        private DevComponents.DotNetBar.ButtonItem expandHorizontallyButton;
        private DevComponents.DotNetBar.ButtonItem subtractHorizontallyButton;
        private Valtevel.Gui.Controls.PanPanel panDataPanel1;
        private DevComponents.Instrumentation.GaugeControl currentGaugeControl;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem resetZoomButton;
        private DevComponents.DotNetBar.ButtonItem printChartButtonItem;
        private Valtevel.Gui.Controls.PanPanel panPanel1;
        private Valtevel.Gui.Controls.PanCheckBox showSOCCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showCurrentCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showTemperatureCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showMiddleVoltageCheckBox;
        private Valtevel.Gui.Controls.PanCheckBox showVoltageCheckBox;
        private DevComponents.Instrumentation.GaugeControl middleVoltageGaugeControl;
        private DevComponents.Instrumentation.GaugeControl temperatureGaugeControl;
        private DevComponents.Instrumentation.GaugeControl socGaugeControl;
        private DevComponents.Instrumentation.GaugeControl voltageGaugeControl;
        private DevComponents.Instrumentation.GaugeControl remainingCapacityGaugeControl;
        private DevComponents.Instrumentation.GaugeControl cycleGaugeControl;
        private DevComponents.Instrumentation.GaugeControl operatingHoursGaugeControl;
        private Valtevel.Gui.Controls.Input.PanLabel temperaturePanLabel;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel3;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel2;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private Valtevel.Gui.Controls.Input.PanLabel RemainingCapacityLabel;
        private Valtevel.Gui.Controls.Input.PanLabel CurrentCycleTimeLabel;
        private Valtevel.Gui.Controls.Input.PanLabel OperatingTimeLabel;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox4;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox3;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox2;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem intervalTextBox;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel4;
        private Valtevel.Gui.Controls.PanPictureBox middleVoltagePictureBox;
        private Valtevel.Gui.Controls.PanPictureBox lowSocPictureBox;
        private Valtevel.Gui.Controls.PanPictureBox electrolytPictureBox;
        private Valtevel.Gui.Controls.PanPictureBox TemperaturePictureBox;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem2;
    }
}
