using DevComponents.DotNetBar.Charts.Style;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    partial class ReportForm
    {
        private void InitializeComponent()
        {
            DevComponents.DotNetBar.Charts.PieChart pieChart5 = new DevComponents.DotNetBar.Charts.PieChart();
            DevComponents.DotNetBar.Charts.PieSeries pieSeries6 = new DevComponents.DotNetBar.Charts.PieSeries();
            DevComponents.DotNetBar.Charts.PieSeriesPoint pieSeriesPoint19 = new DevComponents.DotNetBar.Charts.PieSeriesPoint();
            DevComponents.DotNetBar.Charts.PieSeriesPoint pieSeriesPoint20 = new DevComponents.DotNetBar.Charts.PieSeriesPoint();
            DevComponents.DotNetBar.Charts.PieSeriesPoint pieSeriesPoint21 = new DevComponents.DotNetBar.Charts.PieSeriesPoint();
            DevComponents.DotNetBar.Charts.Style.Background background21 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor19 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Background background22 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor20 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Background background23 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.BorderColor borderColor21 = new DevComponents.DotNetBar.Charts.Style.BorderColor();
            DevComponents.DotNetBar.Charts.Style.Thickness thickness41 = new DevComponents.DotNetBar.Charts.Style.Thickness();
            DevComponents.DotNetBar.Charts.Style.Padding padding41 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Padding padding42 = new DevComponents.DotNetBar.Charts.Style.Padding();
            DevComponents.DotNetBar.Charts.Style.Background background35 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background36 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background37 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background38 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background39 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background40 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background41 = new DevComponents.DotNetBar.Charts.Style.Background();
            DevComponents.DotNetBar.Charts.Style.Background background42 = new DevComponents.DotNetBar.Charts.Style.Background();
            bar1 = new DevComponents.DotNetBar.Bar();
            refreshButton = new DevComponents.DotNetBar.ButtonItem();
            printButton = new DevComponents.DotNetBar.ButtonItem();
            editStateLights = new DevComponents.DotNetBar.ButtonItem();
            excelExportButtonItem = new DevComponents.DotNetBar.ButtonItem();
            mainShadowPanel = new Desktop.Controls.ShadowPanel();
            totalDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            titlePanel8 = new Desktop.Controls.TitlePanel();
            estimatedResidualTimePanLabel = new PanLabel();
            lostCapacityPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            lostCapacityLabel = new PanLabel();
            residualCapacityLabel = new PanLabel();
            panLabel33 = new PanLabel();
            panLabel18 = new PanLabel();
            eventHelper3 = new Valtevel.Gui.Controls.TransparentPanel();
            thumbPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            chartControl5 = new DevComponents.DotNetBar.Charts.ChartControl();
            createdByDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            titlePanel2 = new Desktop.Controls.TitlePanel();
            panel9 = new System.Windows.Forms.Panel();
            employeeCityTextBox = new Valtevel.Gui.Controls.PanTextBox();
            employeeStreetTextBox = new Valtevel.Gui.Controls.PanTextBox();
            employeeTextBox = new Valtevel.Gui.Controls.PanTextBox();
            companyTextBox = new Valtevel.Gui.Controls.PanTextBox();
            customerDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            titlePanel1 = new Desktop.Controls.TitlePanel();
            panel8 = new System.Windows.Forms.Panel();
            cityTextBox = new Valtevel.Gui.Controls.PanTextBox();
            customerTextBox = new Valtevel.Gui.Controls.PanTextBox();
            departmentTextBox = new Valtevel.Gui.Controls.PanTextBox();
            streetTextBox = new Valtevel.Gui.Controls.PanTextBox();
            counterDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            counterDataTitlePanel = new Desktop.Controls.TitlePanel();
            dischargePanel = new PanPanel();
            amongChargePanel = new PanPanel();
            electrolyteLevelPanel = new PanPanel();
            lowTemperaturePanel = new PanPanel();
            highTemperaturePanel = new PanPanel();
            panPictureBox5 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox4 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox2 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox3 = new Valtevel.Gui.Controls.PanPictureBox();
            panPictureBox1 = new Valtevel.Gui.Controls.PanPictureBox();
            panLabel75 = new PanLabel();
            panLabel74 = new PanLabel();
            panLabel73 = new PanLabel();
            panLabel72 = new PanLabel();
            panLabel71 = new PanLabel();
            panLabel70 = new PanLabel();
            highTemperatureLabel = new PanLabel();
            panLabel67 = new PanLabel();
            lowTemperatureLabel = new PanLabel();
            highTemperatureTimeLabel = new PanLabel();
            panLabel62 = new PanLabel();
            highTemperatureCountLabel = new PanLabel();
            electrolyteLevelLabel = new PanLabel();
            panLabel63 = new PanLabel();
            panLabel57 = new PanLabel();
            lowTemperatureTimeLabel = new PanLabel();
            amongChargeLabel = new PanLabel();
            lowTemperatureCountLabel = new PanLabel();
            panLabel58 = new PanLabel();
            dischargeLabel = new PanLabel();
            badElectrolyteLevelTimeLabel = new PanLabel();
            panLabel52 = new PanLabel();
            badElectrolyteLevelCountLabel = new PanLabel();
            panLabel53 = new PanLabel();
            panLabel49 = new PanLabel();
            intermediateChargeCountLabel = new PanLabel();
            fullChargeCountLabel = new PanLabel();
            panLabel36 = new PanLabel();
            dischargeTimeLabel = new PanLabel();
            dischargeCountLabel = new PanLabel();
            profileDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            profileTitlePanel = new Desktop.Controls.TitlePanel();
            chartControl4 = new DevComponents.DotNetBar.Charts.ChartControl();
            usageDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            usageDataTitlePanel = new Desktop.Controls.TitlePanel();
            chartControl1 = new DevComponents.DotNetBar.Charts.ChartControl();
            eventHelper2 = new Valtevel.Gui.Controls.TransparentPanel();
            eventHelper1 = new Valtevel.Gui.Controls.TransparentPanel();
            sumUnLoadingAmpereHours = new PanLabel();
            sumLoadingAmpereHours = new PanLabel();
            unLoadingLabel = new PanLabel();
            loadingLabel = new PanLabel();
            capacityLabel = new PanLabel();
            sumUnLoadingTimeLabel = new PanLabel();
            sumLoadingTimeLabel = new PanLabel();
            avLFLabel = new PanLabel();
            chartControl3 = new DevComponents.DotNetBar.Charts.ChartControl();
            chartControl2 = new DevComponents.DotNetBar.Charts.ChartControl();
            batteryDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            titlePanel4 = new Desktop.Controls.TitlePanel();
            panel6 = new System.Windows.Forms.Panel();
            panLabel29 = new PanLabel();
            panLabel1 = new PanLabel();
            panLabel9 = new PanLabel();
            panLabel23 = new PanLabel();
            panLabel16 = new PanLabel();
            panLabel11 = new PanLabel();
            panLabel2 = new PanLabel();
            panLabel22 = new PanLabel();
            panLabel17 = new PanLabel();
            panLabel21 = new PanLabel();
            panLabel7 = new PanLabel();
            panLabel20 = new PanLabel();
            panLabel4 = new PanLabel();
            panLabel6 = new PanLabel();
            panLabel19 = new PanLabel();
            panLabel5 = new PanLabel();
            batcomDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            batcomDataTitlePanel = new Desktop.Controls.TitlePanel();
            panel4 = new System.Windows.Forms.Panel();
            CycleCountPanLabel = new PanLabel();
            panLabel32 = new PanLabel();
            panLabel10 = new PanLabel();
            countEventLabel = new PanLabel();
            panLabel13 = new PanLabel();
            panLabel24 = new PanLabel();
            panLabel15 = new PanLabel();
            panLabel27 = new PanLabel();
            panLabel14 = new PanLabel();
            panLabel8 = new PanLabel();
            panLabel26 = new PanLabel();
            panLabel25 = new PanLabel();
            titlePanel = new Valtevel.Gui.Controls.PanDataPanel();
            panel3 = new System.Windows.Forms.Panel();
            logoPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            panLabel31 = new PanLabel();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(bar1)).BeginInit();
            mainShadowPanel.SuspendLayout();
            totalDataPanel.SuspendLayout();
            titlePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lostCapacityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(thumbPictureBox)).BeginInit();
            createdByDataPanel.SuspendLayout();
            titlePanel2.SuspendLayout();
            panel9.SuspendLayout();
            customerDataPanel.SuspendLayout();
            titlePanel1.SuspendLayout();
            panel8.SuspendLayout();
            counterDataPanel.SuspendLayout();
            counterDataTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox1)).BeginInit();
            profileDataPanel.SuspendLayout();
            profileTitlePanel.SuspendLayout();
            usageDataPanel.SuspendLayout();
            usageDataTitlePanel.SuspendLayout();
            batteryDataPanel.SuspendLayout();
            titlePanel4.SuspendLayout();
            panel6.SuspendLayout();
            batcomDataPanel.SuspendLayout();
            batcomDataTitlePanel.SuspendLayout();
            panel4.SuspendLayout();
            titlePanel.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
            SuspendLayout();
            // 
            // bar1
            // 
            bar1.AntiAlias = true;
            bar1.Dock = System.Windows.Forms.DockStyle.Top;
            bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            bar1.IsMaximized = false;
            bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { refreshButton, printButton, editStateLights, excelExportButtonItem });
            bar1.Location = new System.Drawing.Point(0, 0);
            bar1.Name = "bar1";
            bar1.RoundCorners = false;
            bar1.Size = new System.Drawing.Size(887, 43);
            bar1.Stretch = true;
            bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            bar1.TabIndex = 0;
            bar1.TabStop = false;
            bar1.Text = "bar1";
            // 
            // refreshButton
            // 
            refreshButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.arrow_rotate_clockwise;
            refreshButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            refreshButton.Name = "refreshButton";
            refreshButton.Text = "Refresh";
            refreshButton.Click += new System.EventHandler(refreshButton_Click);
            // 
            // printButton
            // 
            printButton.Image = global::Telveren.TMS.Desktop.Properties.Resources.printer;
            printButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            printButton.Name = "printButton";
            printButton.Text = "Drucken";
            printButton.Click += new System.EventHandler(printButton_Click);
            // 
            // editStateLights
            // 
            editStateLights.Image = global::Telveren.TMS.Desktop.Properties.Resources.calculator;
            editStateLights.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            editStateLights.Name = "editStateLights";
            editStateLights.Text = "Schwellwerte bearbeiten";
            editStateLights.Click += new System.EventHandler(editStateLights_Click);
            // 
            // excelExportButtonItem
            // 
            excelExportButtonItem.Image = global::Telveren.TMS.Desktop.Properties.Resources.page_excel;
            excelExportButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            excelExportButtonItem.Name = "excelExportButtonItem";
            excelExportButtonItem.Text = "Excel Export";
            excelExportButtonItem.Click += new System.EventHandler(excelExportButtonItem_Click);
            // 
            // mainShadowPanel
            // 
            mainShadowPanel.AutoScroll = true;
            mainShadowPanel.AutoScrollMargin = new System.Drawing.Size(10, 20);
            mainShadowPanel.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            mainShadowPanel.Controls.Add(totalDataPanel);
            mainShadowPanel.Controls.Add(createdByDataPanel);
            mainShadowPanel.Controls.Add(customerDataPanel);
            mainShadowPanel.Controls.Add(counterDataPanel);
            mainShadowPanel.Controls.Add(profileDataPanel);
            mainShadowPanel.Controls.Add(usageDataPanel);
            mainShadowPanel.Controls.Add(batteryDataPanel);
            mainShadowPanel.Controls.Add(batcomDataPanel);
            mainShadowPanel.Controls.Add(titlePanel);
            mainShadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainShadowPanel.Location = new System.Drawing.Point(0, 43);
            mainShadowPanel.Name = "mainShadowPanel";
            mainShadowPanel.ShadowBottom = 5;
            mainShadowPanel.ShadowLeft = 2;
            mainShadowPanel.ShadowRight = 2;
            mainShadowPanel.ShadowTop = 1;
            mainShadowPanel.Size = new System.Drawing.Size(887, 668);
            mainShadowPanel.TabIndex = 159;
            // 
            // totalDataPanel
            // 
            totalDataPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            totalDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.SaveOnUpdate;
            totalDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            totalDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            totalDataPanel.Controls.Add(titlePanel8);
            totalDataPanel.DataManager = null;
            totalDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            totalDataPanel.ForceSave = false;
            totalDataPanel.Location = new System.Drawing.Point(10, 1183);
            totalDataPanel.Margin = new System.Windows.Forms.Padding(10);
            totalDataPanel.Name = "totalDataPanel";
            totalDataPanel.PersistentObject = null;
            totalDataPanel.ReadOnly = false;
            totalDataPanel.Size = new System.Drawing.Size(1221, 252);
            totalDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            totalDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            totalDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            totalDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            totalDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            totalDataPanel.Style.GradientAngle = 90;
            totalDataPanel.TabIndex = 203;
            totalDataPanel.Transparent = false;
            // 
            // titlePanel8
            // 
            titlePanel8.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            titlePanel8.Controls.Add(estimatedResidualTimePanLabel);
            titlePanel8.Controls.Add(lostCapacityPictureBox);
            titlePanel8.Controls.Add(lostCapacityLabel);
            titlePanel8.Controls.Add(residualCapacityLabel);
            titlePanel8.Controls.Add(panLabel33);
            titlePanel8.Controls.Add(panLabel18);
            titlePanel8.Controls.Add(eventHelper3);
            titlePanel8.Controls.Add(thumbPictureBox);
            titlePanel8.Controls.Add(chartControl5);
            titlePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            titlePanel8.Location = new System.Drawing.Point(0, 0);
            titlePanel8.Margin = new System.Windows.Forms.Padding(10);
            titlePanel8.Name = "titlePanel8";
            titlePanel8.Size = new System.Drawing.Size(1221, 252);
            titlePanel8.TabIndex = 168;
            titlePanel8.Title = "VERBLEIBENDE KAPAZITÄT: ";
            // 
            // estimatedResidualTimePanLabel
            // 
            estimatedResidualTimePanLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            estimatedResidualTimePanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            estimatedResidualTimePanLabel.FontBold = true;
            estimatedResidualTimePanLabel.Location = new System.Drawing.Point(19, 194);
            estimatedResidualTimePanLabel.Name = "estimatedResidualTimePanLabel";
            estimatedResidualTimePanLabel.PropertyDescription = null;
            estimatedResidualTimePanLabel.PropertyFormat = null;
            estimatedResidualTimePanLabel.PropertyName = null;
            estimatedResidualTimePanLabel.ReadOnly = false;
            estimatedResidualTimePanLabel.Size = new System.Drawing.Size(532, 36);
            estimatedResidualTimePanLabel.TabIndex = 166;
            estimatedResidualTimePanLabel.Text = "Voraussichtliche Restnutzung";
            estimatedResidualTimePanLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lostCapacityPictureBox
            // 
            lostCapacityPictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.greenCapacity;
            lostCapacityPictureBox.Location = new System.Drawing.Point(112, 85);
            lostCapacityPictureBox.MasterImage = null;
            lostCapacityPictureBox.Name = "lostCapacityPictureBox";
            lostCapacityPictureBox.OverlayImage = null;
            lostCapacityPictureBox.PosX = 0;
            lostCapacityPictureBox.PosY = 0;
            lostCapacityPictureBox.ShowOverlayImage = false;
            lostCapacityPictureBox.Size = new System.Drawing.Size(119, 94);
            lostCapacityPictureBox.TabIndex = 163;
            lostCapacityPictureBox.TabStop = false;
            lostCapacityPictureBox.ZoomFactor = 1D;
            lostCapacityPictureBox.ZoomStep = 0.5D;
            // 
            // lostCapacityLabel
            // 
            lostCapacityLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lostCapacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold);
            lostCapacityLabel.FontBold = true;
            lostCapacityLabel.Location = new System.Drawing.Point(17, 85);
            lostCapacityLabel.Name = "lostCapacityLabel";
            lostCapacityLabel.PropertyDescription = null;
            lostCapacityLabel.PropertyFormat = null;
            lostCapacityLabel.PropertyName = null;
            lostCapacityLabel.ReadOnly = false;
            lostCapacityLabel.Size = new System.Drawing.Size(87, 94);
            lostCapacityLabel.TabIndex = 165;
            lostCapacityLabel.Text = "DNT: 100%";
            lostCapacityLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // residualCapacityLabel
            // 
            residualCapacityLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            residualCapacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold);
            residualCapacityLabel.FontBold = true;
            residualCapacityLabel.Location = new System.Drawing.Point(309, 85);
            residualCapacityLabel.Name = "residualCapacityLabel";
            residualCapacityLabel.PropertyDescription = null;
            residualCapacityLabel.PropertyFormat = null;
            residualCapacityLabel.PropertyName = null;
            residualCapacityLabel.ReadOnly = false;
            residualCapacityLabel.Size = new System.Drawing.Size(87, 94);
            residualCapacityLabel.TabIndex = 164;
            residualCapacityLabel.Text = "DNT: 100%";
            residualCapacityLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panLabel33
            // 
            panLabel33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            panLabel33.Location = new System.Drawing.Point(309, 37);
            panLabel33.Name = "panLabel33";
            panLabel33.PropertyDescription = null;
            panLabel33.PropertyFormat = null;
            panLabel33.PropertyName = null;
            panLabel33.ReadOnly = false;
            panLabel33.Size = new System.Drawing.Size(252, 23);
            panLabel33.TabIndex = 160;
            panLabel33.Text = "Verbleibender Restkapazitätsinhalt nach ZVEI";
            // 
            // panLabel18
            // 
            panLabel18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            panLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            panLabel18.Location = new System.Drawing.Point(19, 37);
            panLabel18.Name = "panLabel18";
            panLabel18.PropertyDescription = null;
            panLabel18.PropertyFormat = null;
            panLabel18.PropertyName = null;
            panLabel18.ReadOnly = false;
            panLabel18.Size = new System.Drawing.Size(243, 23);
            panLabel18.TabIndex = 38;
            panLabel18.Text = "Verlorene Kapazität durch falsche Behandlung";
            // 
            // eventHelper3
            // 
            this.eventHelper3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eventHelper3.Location = new System.Drawing.Point(562, 29);
            this.eventHelper3.Name = "eventHelper3";
            this.eventHelper3.Size = new System.Drawing.Size(251, 223);
            this.eventHelper3.TabIndex = 34;
            this.eventHelper3.Click += new System.EventHandler(eventHelper3_Click);
            // 
            // thumbPictureBox
            // 
            thumbPictureBox.Image = global::Telveren.TMS.Desktop.Properties.Resources.greenThumb;
            thumbPictureBox.Location = new System.Drawing.Point(404, 85);
            thumbPictureBox.MasterImage = null;
            thumbPictureBox.Name = "thumbPictureBox";
            thumbPictureBox.OverlayImage = null;
            thumbPictureBox.PosX = 0;
            thumbPictureBox.PosY = 0;
            thumbPictureBox.ShowOverlayImage = false;
            thumbPictureBox.Size = new System.Drawing.Size(122, 94);
            thumbPictureBox.TabIndex = 30;
            thumbPictureBox.TabStop = false;
            thumbPictureBox.ZoomFactor = 1D;
            thumbPictureBox.ZoomStep = 0.5D;
            // 
            // chartControl5
            // 
            this.chartControl5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            pieSeries6.Name = "Series1";
            pieSeriesPoint19.ValueX = ((object)(0D));
            pieSeriesPoint19.ValueY = new object[] { ((object)(2D)) };
            pieSeriesPoint20.ValueX = ((object)(1D));
            pieSeriesPoint20.ValueY = new object[] { ((object)(25D)) };
            pieSeriesPoint21.ValueX = ((object)(2D));
            pieSeriesPoint21.ValueY = new object[] { ((object)(23D)) };
            pieSeries6.SeriesPoints.Add(pieSeriesPoint19);
            pieSeries6.SeriesPoints.Add(pieSeriesPoint20);
            pieSeries6.SeriesPoints.Add(pieSeriesPoint21);
            pieSeries6.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Donut;
            pieChart5.ChartSeries.Add(pieSeries6);
            background21.Color1 = System.Drawing.Color.White;
            pieChart5.ChartVisualStyle.Background = background21;
            borderColor19.Bottom = System.Drawing.Color.Black;
            borderColor19.Left = System.Drawing.Color.Black;
            borderColor19.Right = System.Drawing.Color.Black;
            borderColor19.Top = System.Drawing.Color.Black;
            pieChart5.ChartVisualStyle.BorderColor = borderColor19;
            background22.Color1 = System.Drawing.Color.White;
            pieChart5.ContainerVisualStyles.Default.Background = background22;
            borderColor20.Bottom = System.Drawing.Color.DimGray;
            borderColor20.Left = System.Drawing.Color.DimGray;
            borderColor20.Right = System.Drawing.Color.DimGray;
            borderColor20.Top = System.Drawing.Color.DimGray;
            pieChart5.ContainerVisualStyles.Default.BorderColor = borderColor20;
            pieChart5.ContainerVisualStyles.Default.DropShadow.Enabled = Tbool.False;
            pieChart5.Legend.Alignment = Alignment.Near;
            pieChart5.Legend.AlignVerticalItems = true;
            background23.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pieChart5.Legend.ChartLegendVisualStyles.Default.Background = background23;
            borderColor21.Bottom = System.Drawing.Color.Black;
            borderColor21.Left = System.Drawing.Color.Black;
            borderColor21.Right = System.Drawing.Color.Black;
            borderColor21.Top = System.Drawing.Color.Black;
            pieChart5.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor21;
            thickness41.Bottom = 1;
            thickness41.Left = 1;
            thickness41.Right = 1;
            thickness41.Top = 1;
            pieChart5.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness41;
            padding41.Bottom = 8;
            padding41.Left = 8;
            padding41.Right = 8;
            padding41.Top = 8;
            pieChart5.Legend.ChartLegendVisualStyles.Default.Margin = padding41;
            padding42.Bottom = 4;
            padding42.Left = 4;
            padding42.Right = 4;
            padding42.Top = 4;
            pieChart5.Legend.ChartLegendVisualStyles.Default.Padding = padding42;
            pieChart5.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            pieChart5.Legend.MaxHorizontalPct = 75D;
            pieChart5.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Outside;
            pieChart5.Legend.Visible = true;
            pieChart5.Name = "ChartXy1";
            pieChart5.SubSliceVisualLayout.SliceLabelDisplayMode = SliceLabelDisplayMode.Outside;
            this.chartControl5.ChartPanel.ChartContainers.Add(pieChart5);
            this.chartControl5.ChartPanel.Legend.Visible = false;
            this.chartControl5.ChartPanel.Name = "PrimaryPanel";
            background35.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl5.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background35;
            background36.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl5.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background36;
            background37.Color1 = System.Drawing.Color.White;
            this.chartControl5.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background37;
            background38.Color1 = System.Drawing.Color.White;
            this.chartControl5.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background38;
            background39.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl5.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background39;
            background40.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl5.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background40;
            background41.Color1 = System.Drawing.Color.White;
            this.chartControl5.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background41;
            background42.Color1 = System.Drawing.Color.White;
            this.chartControl5.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background42;
            this.chartControl5.ForeColor = System.Drawing.Color.Black;
            this.chartControl5.LicenseKey = "YOUR-CHART-LICENSE-KEY";
            this.chartControl5.Location = new System.Drawing.Point(562, 29);
            this.chartControl5.Name = "chartControl5";
            this.chartControl5.Size = new System.Drawing.Size(251, 223);
            this.chartControl5.TabIndex = 7;
            this.chartControl5.TabStop = false;
            this.chartControl5.Text = "chartControl5";
            // 
            // createdByDataPanel
            // 
            createdByDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.SaveOnUpdate;
            createdByDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            createdByDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            createdByDataPanel.Controls.Add(titlePanel2);
            createdByDataPanel.DataManager = null;
            createdByDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            createdByDataPanel.ForceSave = false;
            createdByDataPanel.Location = new System.Drawing.Point(438, 65);
            createdByDataPanel.Margin = new System.Windows.Forms.Padding(0);
            createdByDataPanel.Name = "createdByDataPanel";
            createdByDataPanel.PersistentObject = null;
            createdByDataPanel.ReadOnly = false;
            createdByDataPanel.Size = new System.Drawing.Size(401, 125);
            createdByDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            createdByDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            createdByDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            createdByDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            createdByDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            createdByDataPanel.Style.GradientAngle = 90;
            createdByDataPanel.TabIndex = 175;
            createdByDataPanel.Tag = "small";
            createdByDataPanel.Transparent = false;
            // 
            // titlePanel2
            // 
            titlePanel2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            titlePanel2.Controls.Add(panel9);
            titlePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            titlePanel2.Location = new System.Drawing.Point(0, 0);
            titlePanel2.Margin = new System.Windows.Forms.Padding(0);
            titlePanel2.Name = "titlePanel2";
            titlePanel2.Size = new System.Drawing.Size(401, 125);
            titlePanel2.TabIndex = 163;
            titlePanel2.Title = "ERSTELLT DURCH";
            // 
            // panel9
            // 
            panel9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel9.Controls.Add(employeeCityTextBox);
            panel9.Controls.Add(employeeStreetTextBox);
            panel9.Controls.Add(employeeTextBox);
            panel9.Controls.Add(companyTextBox);
            panel9.Location = new System.Drawing.Point(3, 28);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(360, 92);
            panel9.TabIndex = 157;
            // 
            // employeeCityTextBox
            // 
            employeeCityTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            employeeCityTextBox.BackColor = System.Drawing.Color.White;
            employeeCityTextBox.Border.Class = "TextBoxBorder";
            employeeCityTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            employeeCityTextBox.DisabledBackColor = System.Drawing.Color.White;
            employeeCityTextBox.EditingControlDataGridView = null;
            employeeCityTextBox.EditingControlFormattedValue = null;
            employeeCityTextBox.EditingControlRowIndex = 0;
            employeeCityTextBox.EditingControlValueChanged = false;
            employeeCityTextBox.EditingPanelCursor = null;
            employeeCityTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            employeeCityTextBox.ForeColor = System.Drawing.Color.Black;
            employeeCityTextBox.Location = new System.Drawing.Point(3, 66);
            employeeCityTextBox.MaxValue = null;
            employeeCityTextBox.MinValue = null;
            employeeCityTextBox.Name = "employeeCityTextBox";
            employeeCityTextBox.NullIfEmpty = false;
            employeeCityTextBox.NumberFormat = null;
            employeeCityTextBox.NumberUnit = null;
            employeeCityTextBox.Owner = createdByDataPanel;
            employeeCityTextBox.PropertyDescription = null;
            employeeCityTextBox.PropertyLabel = null;
            employeeCityTextBox.PropertyName = "Parent.City";
            employeeCityTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            employeeCityTextBox.Size = new System.Drawing.Size(354, 20);
            employeeCityTextBox.TabIndex = 31;
            // 
            // employeeStreetTextBox
            // 
            employeeStreetTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            employeeStreetTextBox.BackColor = System.Drawing.Color.White;
            employeeStreetTextBox.Border.Class = "TextBoxBorder";
            employeeStreetTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            employeeStreetTextBox.DisabledBackColor = System.Drawing.Color.White;
            employeeStreetTextBox.EditingControlDataGridView = null;
            employeeStreetTextBox.EditingControlFormattedValue = null;
            employeeStreetTextBox.EditingControlRowIndex = 0;
            employeeStreetTextBox.EditingControlValueChanged = false;
            employeeStreetTextBox.EditingPanelCursor = null;
            employeeStreetTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            employeeStreetTextBox.ForeColor = System.Drawing.Color.Black;
            employeeStreetTextBox.Location = new System.Drawing.Point(3, 45);
            employeeStreetTextBox.MaxValue = null;
            employeeStreetTextBox.MinValue = null;
            employeeStreetTextBox.Name = "employeeStreetTextBox";
            employeeStreetTextBox.NullIfEmpty = false;
            employeeStreetTextBox.NumberFormat = null;
            employeeStreetTextBox.NumberUnit = null;
            employeeStreetTextBox.Owner = createdByDataPanel;
            employeeStreetTextBox.PropertyDescription = null;
            employeeStreetTextBox.PropertyLabel = null;
            employeeStreetTextBox.PropertyName = "Parent.Street";
            employeeStreetTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            employeeStreetTextBox.Size = new System.Drawing.Size(354, 20);
            employeeStreetTextBox.TabIndex = 30;
            // 
            // employeeTextBox
            // 
            employeeTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            employeeTextBox.BackColor = System.Drawing.Color.White;
            employeeTextBox.Border.Class = "TextBoxBorder";
            employeeTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            employeeTextBox.DisabledBackColor = System.Drawing.Color.White;
            employeeTextBox.EditingControlDataGridView = null;
            employeeTextBox.EditingControlFormattedValue = null;
            employeeTextBox.EditingControlRowIndex = 0;
            employeeTextBox.EditingControlValueChanged = false;
            employeeTextBox.EditingPanelCursor = null;
            employeeTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            employeeTextBox.ForeColor = System.Drawing.Color.Black;
            employeeTextBox.Location = new System.Drawing.Point(3, 24);
            employeeTextBox.MaxValue = null;
            employeeTextBox.MinValue = null;
            employeeTextBox.Name = "employeeTextBox";
            employeeTextBox.NullIfEmpty = false;
            employeeTextBox.NumberFormat = null;
            employeeTextBox.NumberUnit = null;
            employeeTextBox.Owner = createdByDataPanel;
            employeeTextBox.PropertyDescription = null;
            employeeTextBox.PropertyLabel = null;
            employeeTextBox.PropertyName = "Parent.Department";
            employeeTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            employeeTextBox.Size = new System.Drawing.Size(354, 20);
            employeeTextBox.TabIndex = 29;
            // 
            // companyTextBox
            // 
            companyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            companyTextBox.BackColor = System.Drawing.Color.White;
            companyTextBox.Border.Class = "TextBoxBorder";
            companyTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            companyTextBox.DisabledBackColor = System.Drawing.Color.White;
            companyTextBox.EditingControlDataGridView = null;
            companyTextBox.EditingControlFormattedValue = null;
            companyTextBox.EditingControlRowIndex = 0;
            companyTextBox.EditingControlValueChanged = false;
            companyTextBox.EditingPanelCursor = null;
            companyTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            companyTextBox.ForeColor = System.Drawing.Color.Black;
            companyTextBox.Location = new System.Drawing.Point(3, 3);
            companyTextBox.MaxValue = null;
            companyTextBox.MinValue = null;
            companyTextBox.Name = "companyTextBox";
            companyTextBox.NullIfEmpty = false;
            companyTextBox.NumberFormat = null;
            companyTextBox.NumberUnit = null;
            companyTextBox.Owner = createdByDataPanel;
            companyTextBox.PropertyDescription = null;
            companyTextBox.PropertyLabel = null;
            companyTextBox.PropertyName = "Parent.Name";
            companyTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            companyTextBox.Size = new System.Drawing.Size(354, 20);
            companyTextBox.TabIndex = 28;
            // 
            // customerDataPanel
            // 
            customerDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.SaveOnUpdate;
            customerDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            customerDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            customerDataPanel.Controls.Add(titlePanel1);
            customerDataPanel.DataManager = null;
            customerDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            customerDataPanel.ForceSave = false;
            customerDataPanel.Location = new System.Drawing.Point(10, 65);
            customerDataPanel.Margin = new System.Windows.Forms.Padding(0);
            customerDataPanel.Name = "customerDataPanel";
            customerDataPanel.PersistentObject = null;
            customerDataPanel.ReadOnly = false;
            customerDataPanel.Size = new System.Drawing.Size(400, 125);
            customerDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            customerDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            customerDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            customerDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            customerDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            customerDataPanel.Style.GradientAngle = 90;
            customerDataPanel.TabIndex = 174;
            customerDataPanel.Tag = "small";
            customerDataPanel.Transparent = false;
            // 
            // titlePanel1
            // 
            titlePanel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            titlePanel1.Controls.Add(panel8);
            titlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            titlePanel1.Location = new System.Drawing.Point(0, 0);
            titlePanel1.Margin = new System.Windows.Forms.Padding(0);
            titlePanel1.Name = "titlePanel1";
            titlePanel1.Size = new System.Drawing.Size(400, 125);
            titlePanel1.TabIndex = 162;
            titlePanel1.Title = "KUNDE";
            // 
            // panel8
            // 
            panel8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel8.Controls.Add(cityTextBox);
            panel8.Controls.Add(customerTextBox);
            panel8.Controls.Add(departmentTextBox);
            panel8.Controls.Add(streetTextBox);
            panel8.Location = new System.Drawing.Point(3, 28);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(360, 92);
            panel8.TabIndex = 156;
            // 
            // cityTextBox
            // 
            cityTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cityTextBox.BackColor = System.Drawing.Color.White;
            cityTextBox.Border.Class = "TextBoxBorder";
            cityTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            cityTextBox.DisabledBackColor = System.Drawing.Color.White;
            cityTextBox.EditingControlDataGridView = null;
            cityTextBox.EditingControlFormattedValue = null;
            cityTextBox.EditingControlRowIndex = 0;
            cityTextBox.EditingControlValueChanged = false;
            cityTextBox.EditingPanelCursor = null;
            cityTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            cityTextBox.ForeColor = System.Drawing.Color.Black;
            cityTextBox.Location = new System.Drawing.Point(3, 66);
            cityTextBox.MaxValue = null;
            cityTextBox.MinValue = null;
            cityTextBox.Name = "cityTextBox";
            cityTextBox.NullIfEmpty = false;
            cityTextBox.NumberFormat = null;
            cityTextBox.NumberUnit = null;
            cityTextBox.Owner = customerDataPanel;
            cityTextBox.PropertyDescription = null;
            cityTextBox.PropertyLabel = null;
            cityTextBox.PropertyName = "City";
            cityTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            cityTextBox.Size = new System.Drawing.Size(354, 20);
            cityTextBox.TabIndex = 27;
            // 
            // customerTextBox
            // 
            customerTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            customerTextBox.BackColor = System.Drawing.Color.White;
            customerTextBox.Border.Class = "TextBoxBorder";
            customerTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            customerTextBox.DisabledBackColor = System.Drawing.Color.White;
            customerTextBox.EditingControlDataGridView = null;
            customerTextBox.EditingControlFormattedValue = null;
            customerTextBox.EditingControlRowIndex = 0;
            customerTextBox.EditingControlValueChanged = false;
            customerTextBox.EditingPanelCursor = null;
            customerTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            customerTextBox.ForeColor = System.Drawing.Color.Black;
            customerTextBox.Location = new System.Drawing.Point(3, 3);
            customerTextBox.MaxValue = null;
            customerTextBox.MinValue = null;
            customerTextBox.Name = "customerTextBox";
            customerTextBox.NullIfEmpty = false;
            customerTextBox.NumberFormat = null;
            customerTextBox.NumberUnit = null;
            customerTextBox.Owner = customerDataPanel;
            customerTextBox.PropertyDescription = null;
            customerTextBox.PropertyLabel = null;
            customerTextBox.PropertyName = "Name";
            customerTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.String;
            customerTextBox.Size = new System.Drawing.Size(354, 20);
            customerTextBox.TabIndex = 24;
            // 
            // departmentTextBox
            // 
            departmentTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            departmentTextBox.BackColor = System.Drawing.Color.White;
            departmentTextBox.Border.Class = "TextBoxBorder";
            departmentTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            departmentTextBox.DisabledBackColor = System.Drawing.Color.White;
            departmentTextBox.EditingControlDataGridView = null;
            departmentTextBox.EditingControlFormattedValue = null;
            departmentTextBox.EditingControlRowIndex = 0;
            departmentTextBox.EditingControlValueChanged = false;
            departmentTextBox.EditingPanelCursor = null;
            departmentTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
