/*
 * Sets up the report form's charts, usage panel and labels, and wires their click handlers.
 */
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm
    {
        private void InitializeComponentPart3()
        {
            // 
            // chartControl4
            // 
            ChartXy chartXy1 = new ChartXy();
            chartXy1.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisX.Title.Name = null;
            chartXy1.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy1.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy1.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy1.AxisY.Title.Name = null;
            chartXy1.BarShadingEnabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartXy1.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.NearestSeries;
            Background background13 = new Background();
            background13.Color1 = System.Drawing.Color.White;
            chartXy1.ChartCrosshair.CrosshairVisualStyle.Background = background13;
            chartXy1.ChartCrosshair.HighlightPoints = true;
            chartXy1.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLabels = true;
            chartXy1.ChartCrosshair.ShowValueXLine = true;
            chartXy1.ChartCrosshair.ShowValueYLabels = true;
            chartXy1.ChartCrosshair.ShowValueYLine = true;
            ChartSeries chartSeries1 = new ChartSeries();
            chartSeries1.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartSeries1.EmptyValues = null;
            chartSeries1.Name = "Series1";
            SeriesPoint seriesPoint1 = new SeriesPoint();
            seriesPoint1.ValueX = 0D;
            seriesPoint1.ValueY = new object[] { 2D };
            SeriesPoint seriesPoint2 = new SeriesPoint();
            seriesPoint2.ValueX = 1D;
            seriesPoint2.ValueY = new object[] { 25D };
            SeriesPoint seriesPoint3 = new SeriesPoint();
            seriesPoint3.ValueX = 2D;
            seriesPoint3.ValueY = new object[] { 23D };
            chartSeries1.SeriesPoints.Add(seriesPoint1);
            chartSeries1.SeriesPoints.Add(seriesPoint2);
            chartSeries1.SeriesPoints.Add(seriesPoint3);
            chartSeries1.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Line;
            chartXy1.ChartSeries.Add(chartSeries1);
            Background background14 = new Background();
            background14.Color1 = System.Drawing.Color.Yellow;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background14;
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy1.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
            Background background15 = new Background();
            background15.Color1 = System.Drawing.Color.White;
            chartXy1.ChartVisualStyle.Background = background15;
            BorderColor borderColor13 = new BorderColor();
            borderColor13.Bottom = System.Drawing.Color.Black;
            borderColor13.Left = System.Drawing.Color.Black;
            borderColor13.Right = System.Drawing.Color.Black;
            borderColor13.Top = System.Drawing.Color.Black;
            chartXy1.ChartVisualStyle.BorderColor = borderColor13;
            Background background16 = new Background();
            background16.Color1 = System.Drawing.Color.White;
            chartXy1.ContainerVisualStyles.Default.Background = background16;
            BorderColor borderColor14 = new BorderColor();
            borderColor14.Bottom = System.Drawing.Color.DimGray;
            borderColor14.Left = System.Drawing.Color.DimGray;
            borderColor14.Right = System.Drawing.Color.DimGray;
            borderColor14.Top = System.Drawing.Color.DimGray;
            chartXy1.ContainerVisualStyles.Default.BorderColor = borderColor14;
            chartXy1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.False;
            chartXy1.EnablePanning = false;
            chartXy1.HScrollBarVisible = false;
            chartXy1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.NotSet;
            chartXy1.Legend.AlignVerticalItems = true;
            Background background18 = new Background();
            background18.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy1.Legend.ChartLegendVisualStyles.Default.Background = background18;
            BorderColor borderColor16 = new BorderColor();
            borderColor16.Bottom = System.Drawing.Color.Black;
            borderColor16.Left = System.Drawing.Color.Black;
            borderColor16.Right = System.Drawing.Color.Black;
            borderColor16.Top = System.Drawing.Color.Black;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor16;
            Thickness thickness15 = new Thickness();
            thickness15.Bottom = 1;
            thickness15.Left = 1;
            thickness15.Right = 1;
            thickness15.Top = 1;
            chartXy1.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness15;
            Padding padding7 = new Padding();
            padding7.Bottom = 8;
            padding7.Left = 8;
            padding7.Right = 8;
            padding7.Top = 8;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Margin = padding7;
            Padding padding8 = new Padding();
            padding8.Bottom = 4;
            padding8.Left = 4;
            padding8.Right = 4;
            padding8.Top = 4;
            chartXy1.Legend.ChartLegendVisualStyles.Default.Padding = padding8;
            chartXy1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy1.Legend.MaxHorizontalPct = 75D;
            chartXy1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Outside;
            chartXy1.Legend.Visible = true;
            chartXy1.Name = "ChartXy1";
            chartXy1.VScrollBarVisible = false;
            this.chartControl4.ChartPanel.ChartContainers.Add(chartXy1);
            this.chartControl4.ChartPanel.EnablePanning = false;
            this.chartControl4.ChartPanel.HScrollBarVisible = false;
            this.chartControl4.ChartPanel.Legend.Visible = false;
            this.chartControl4.ChartPanel.Name = "PrimaryPanel";
            this.chartControl4.ChartPanel.VScrollBarVisible = false;
            this.chartControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            Background background17 = new Background();
            background17.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl4.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background17;
            Background background19 = new Background();
            background19.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl4.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background19;
            Background background20 = new Background();
            background20.Color1 = System.Drawing.Color.White;
            this.chartControl4.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background20;
            Background background21 = new Background();
            background21.Color1 = System.Drawing.Color.White;
            this.chartControl4.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background21;
            Background background22 = new Background();
            background22.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl4.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background22;
            Background background23 = new Background();
            background23.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl4.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background23;
            Background background24 = new Background();
            background24.Color1 = System.Drawing.Color.White;
            this.chartControl4.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background24;
            Background background25 = new Background();
            background25.Color1 = System.Drawing.Color.White;
            this.chartControl4.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background25;
            this.chartControl4.ForeColor = System.Drawing.Color.Black;
            this.chartControl4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartControl4.Location = new System.Drawing.Point(3, 34);
            this.chartControl4.Name = "chartControl4";
            this.chartControl4.Size = new System.Drawing.Size(1215, 200);
            this.chartControl4.TabIndex = 5;
            this.chartControl4.TabStop = false;
            this.chartControl4.Text = "chartControl4";
            this.chartControl4.Click += new System.EventHandler(this.chartControl4_Click);

            // 
            // usageDataPanel
            // 
            this.usageDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.usageDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.Undo;
            this.usageDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.usageDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.usageDataPanel.Controls.Add(this.usageDataTitlePanel);
            this.usageDataPanel.DataManager = null;
            this.usageDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.usageDataPanel.ForceSave = false;
            this.usageDataPanel.Location = new System.Drawing.Point(10, 417);
            this.usageDataPanel.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.usageDataPanel.Name = "usageDataPanel";
            this.usageDataPanel.PersistentObject = null;
            this.usageDataPanel.ReadOnly = false;
            this.usageDataPanel.Size = new System.Drawing.Size(1221, 283);
            this.usageDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.usageDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.usageDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.usageDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.usageDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.usageDataPanel.Style.GradientAngle = 90;
            this.usageDataPanel.TabIndex = 183;
            this.usageDataPanel.Transparent = false;
            // 
            // usageDataTitlePanel
            // 
            this.usageDataTitlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.usageDataTitlePanel.Controls.Add(this.chartControl1);
            this.usageDataTitlePanel.Controls.Add(this.eventHelper2);
            this.usageDataTitlePanel.Controls.Add(this.eventHelper1);
            this.usageDataTitlePanel.Controls.Add(this.sumUnLoadingAmpereHours);
            this.usageDataTitlePanel.Controls.Add(this.sumLoadingAmpereHours);
            this.usageDataTitlePanel.Controls.Add(this.unLoadingLabel);
            this.usageDataTitlePanel.Controls.Add(this.loadingLabel);
            this.usageDataTitlePanel.Controls.Add(this.capacityLabel);
            this.usageDataTitlePanel.Controls.Add(this.sumUnLoadingTimeLabel);
            this.usageDataTitlePanel.Controls.Add(this.sumLoadingTimeLabel);
            this.usageDataTitlePanel.Controls.Add(this.avLFLabel);
            this.usageDataTitlePanel.Controls.Add(this.chartControl3);
            this.usageDataTitlePanel.Controls.Add(this.chartControl2);
            this.usageDataTitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usageDataTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.usageDataTitlePanel.Margin = new System.Windows.Forms.Padding(10);
            this.usageDataTitlePanel.Name = "usageDataTitlePanel";
            this.usageDataTitlePanel.Size = new System.Drawing.Size(1221, 283);
            this.usageDataTitlePanel.TabIndex = 166;
            this.usageDataTitlePanel.Title = "NUTZUNGSDATEN";
            // 
            // chartControl1
            // 
            this.chartControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            
            ChartXy chartXy2 = new ChartXy();
            chartXy2.AxisX.DateTimeUnits = DevComponents.DotNetBar.Charts.DateTimeUnits.Days;
            chartXy2.AxisX.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisX.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisX.Title.Name = null;
            chartXy2.AxisY.AxisAlignment = DevComponents.DotNetBar.Charts.AxisAlignment.Far;
            chartXy2.AxisY.MajorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.Gainsboro;
            chartXy2.AxisY.MinorGridLines.GridLinesVisualStyle.LineColor = System.Drawing.Color.WhiteSmoke;
            chartXy2.AxisY.Title.Name = null;
            chartXy2.BarShadingEnabled = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartXy2.ChartCrosshair.CrosshairLabelMode = DevComponents.DotNetBar.Charts.CrosshairLabelMode.NearestSeries;
            Background background26 = new Background();
            background26.Color1 = System.Drawing.Color.White;
            chartXy2.ChartCrosshair.CrosshairVisualStyle.Background = background26;
            chartXy2.ChartCrosshair.HighlightPoints = true;
            chartXy2.ChartCrosshair.ShowCrosshairLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLabels = true;
            chartXy2.ChartCrosshair.ShowValueXLine = true;
            chartXy2.ChartCrosshair.ShowValueYLabels = true;
            chartXy2.ChartCrosshair.ShowValueYLine = true;
            ChartSeries chartSeries2 = new ChartSeries();
            chartSeries2.CrosshairHighlightPoints = DevComponents.DotNetBar.Charts.Style.Tbool.True;
            chartSeries2.EmptyValues = null;
            chartSeries2.Name = "Series1";
            SeriesPoint seriesPoint4 = new SeriesPoint();
            seriesPoint4.ValueX = 0D;
            seriesPoint4.ValueY = new object[] { 2D };
            SeriesPoint seriesPoint5 = new SeriesPoint();
            seriesPoint5.ValueX = 1D;
            seriesPoint5.ValueY = new object[] { 25D };
            SeriesPoint seriesPoint6 = new SeriesPoint();
            seriesPoint6.ValueX = 2D;
            seriesPoint6.ValueY = new object[] { 23D };
            chartSeries2.SeriesPoints.Add(seriesPoint4);
            chartSeries2.SeriesPoints.Add(seriesPoint5);
            chartSeries2.SeriesPoints.Add(seriesPoint6);
            chartSeries2.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Line;
            chartXy2.ChartSeries.Add(chartSeries2);
            Background background27 = new Background();
            background27.Color1 = System.Drawing.Color.Yellow;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Background = background27;
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Size = new System.Drawing.Size(15, 15);
            chartXy2.ChartSeriesVisualStyle.MarkerHighlightVisualStyle.Type = DevComponents.DotNetBar.Charts.PointMarkerType.Ellipse;
            Background background28 = new Background();
            background28.Color1 = System.Drawing.Color.White;
            chartXy2.ChartVisualStyle.Background = background28;
            BorderColor borderColor17 = new BorderColor();
            borderColor17.Bottom = System.Drawing.Color.Black;
            borderColor17.Left = System.Drawing.Color.Black;
            borderColor17.Right = System.Drawing.Color.Black;
            borderColor17.Top = System.Drawing.Color.Black;
            chartXy2.ChartVisualStyle.BorderColor = borderColor17;
            Background background29 = new Background();
            background29.Color1 = System.Drawing.Color.White;
            chartXy2.ContainerVisualStyles.Default.Background = background29;
            BorderColor borderColor18 = new BorderColor();
            borderColor18.Bottom = System.Drawing.Color.DimGray;
            borderColor18.Left = System.Drawing.Color.DimGray;
            borderColor18.Right = System.Drawing.Color.DimGray;
            borderColor18.Top = System.Drawing.Color.DimGray;
            chartXy2.ContainerVisualStyles.Default.BorderColor = borderColor18;
            chartXy2.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.False;
            chartXy2.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.NotSet;
            chartXy2.Legend.AlignVerticalItems = true;
            Background background30 = new Background();
            background30.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartXy2.Legend.ChartLegendVisualStyles.Default.Background = background30;
            BorderColor borderColor19 = new BorderColor();
            borderColor19.Bottom = System.Drawing.Color.Black;
            borderColor19.Left = System.Drawing.Color.Black;
            borderColor19.Right = System.Drawing.Color.Black;
            borderColor19.Top = System.Drawing.Color.Black;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor19;
            Thickness thickness16 = new Thickness();
            thickness16.Bottom = 1;
            thickness16.Left = 1;
            thickness16.Right = 1;
            thickness16.Top = 1;
            chartXy2.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness16;
            Padding padding9 = new Padding();
            padding9.Bottom = 8;
            padding9.Left = 8;
            padding9.Right = 8;
            padding9.Top = 8;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Margin = padding9;
            Padding padding10 = new Padding();
            padding10.Bottom = 4;
            padding10.Left = 4;
            padding10.Right = 4;
            padding10.Top = 4;
            chartXy2.Legend.ChartLegendVisualStyles.Default.Padding = padding10;
            chartXy2.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartXy2.Legend.MaxHorizontalPct = 75D;
            chartXy2.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Outside;
            chartXy2.Legend.Visible = true;
            chartXy2.Name = "ChartXy1";
            this.chartControl1.ChartPanel.ChartContainers.Add(chartXy2);
            this.chartControl1.ChartPanel.Legend.Visible = false;
            this.chartControl1.ChartPanel.Name = "PrimaryPanel";
            Background background31 = new Background();
            background31.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background31;
            Background background32 = new Background();
            background32.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background32;
            Background background33 = new Background();
            background33.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background33;
            Background background34 = new Background();
            background34.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background34;
            Background background35 = new Background();
            background35.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background35;
            Background background36 = new Background();
            background36.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background36;
            Background background37 = new Background();
            background37.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background37;
            Background background38 = new Background();
            background38.Color1 = System.Drawing.Color.White;
            this.chartControl1.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background38;
            this.chartControl1.ForeColor = System.Drawing.Color.Black;
            this.chartControl1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartControl1.Location = new System.Drawing.Point(6, 75);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(313, 200);
            this.chartControl1.TabIndex = 1;
            this.chartControl1.TabStop = false;
            this.chartControl1.Text = "chartControl1";
            // 
            // eventHelper2
            // 
            this.eventHelper2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eventHelper2.Location = new System.Drawing.Point(579, 75);
            this.eventHelper2.Name = "eventHelper2";
            this.eventHelper2.Size = new System.Drawing.Size(233, 200);
            this.eventHelper2.TabIndex = 162;
            this.eventHelper2.Click += new System.EventHandler(this.eventHelper2_Click);
            // 
            // eventHelper1
            // 
            this.eventHelper1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eventHelper1.Location = new System.Drawing.Point(325, 75);
            this.eventHelper1.Name = "eventHelper1";
            this.eventHelper1.Size = new System.Drawing.Size(233, 200);
            this.eventHelper1.TabIndex = 161;
            this.eventHelper1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventHelper1_MouseClick);
            // 
            // sumUnLoadingAmpereHours
            // 
            this.sumUnLoadingAmpereHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sumUnLoadingAmpereHours.Location = new System.Drawing.Point(724, 23);
            this.sumUnLoadingAmpereHours.Name = "sumUnLoadingAmpereHours";
            this.sumUnLoadingAmpereHours.PropertyDescription = null;
            this.sumUnLoadingAmpereHours.PropertyFormat = null;
            this.sumUnLoadingAmpereHours.PropertyName = null;
            this.sumUnLoadingAmpereHours.ReadOnly = false;
            this.sumUnLoadingAmpereHours.Size = new System.Drawing.Size(75, 23);
            this.sumUnLoadingAmpereHours.TabIndex = 160;
            this.sumUnLoadingAmpereHours.Text = "∑";
            this.sumUnLoadingAmpereHours.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // sumLoadingAmpereHours
            // 
            this.sumLoadingAmpereHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sumLoadingAmpereHours.Location = new System.Drawing.Point(460, 23);
            this.sumLoadingAmpereHours.Name = "sumLoadingAmpereHours";
            this.sumLoadingAmpereHours.PropertyDescription = null;
            this.sumLoadingAmpereHours.PropertyFormat = null;
            this.sumLoadingAmpereHours.PropertyName = null;
            this.sumLoadingAmpereHours.ReadOnly = false;
            this.sumLoadingAmpereHours.Size = new System.Drawing.Size(75, 23);
            this.sumLoadingAmpereHours.TabIndex = 160;
            this.sumLoadingAmpereHours.Text = "∑";
            this.sumLoadingAmpereHours.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // unLoadingLabel
            // 
            this.unLoadingLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.unLoadingLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.unLoadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unLoadingLabel.Location = new System.Drawing.Point(600, 47);
            this.unLoadingLabel.Name = "unLoadingLabel";
            this.unLoadingLabel.PropertyDescription = null;
            this.unLoadingLabel.PropertyFormat = null;
            this.unLoadingLabel.PropertyName = null;
            this.unLoadingLabel.ReadOnly = false;
            this.unLoadingLabel.Size = new System.Drawing.Size(200, 23);
            this.unLoadingLabel.TabIndex = 26;
            this.unLoadingLabel.Text = "Entladezeiten";
            this.unLoadingLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.unLoadingLabel.Click += new System.EventHandler(this.unLoadingLabel_Click);
            // 
            // loadingLabel
            // 
            this.loadingLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.loadingLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.Location = new System.Drawing.Point(340, 47);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.PropertyDescription = null;
            this.loadingLabel.PropertyFormat = null;
            this.loadingLabel.PropertyName = null;
            this.loadingLabel.ReadOnly = false;
            this.loadingLabel.Size = new System.Drawing.Size(200, 23);
            this.loadingLabel.TabIndex = 26;
            this.loadingLabel.Text = "Ladezeiten";
            this.loadingLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.loadingLabel.Click += new System.EventHandler(this.loadingLabel_Click);
            // 
            // capacityLabel
            // 
            this.capacityLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.capacityLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.capacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capacityLabel.Location = new System.Drawing.Point(19, 48);
            this.capacityLabel.Name = "capacityLabel";
            this.capacityLabel.PropertyDescription = null;
            this.capacityLabel.PropertyFormat = null;
            this.capacityLabel.PropertyName = null;
            this.capacityLabel.ReadOnly = false;
            this.capacityLabel.Size = new System.Drawing.Size(300, 23);
            this.capacityLabel.TabIndex = 26;
            this.capacityLabel.Text = "Kapazitäten";
            this.capacityLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.capacityLabel.Click += new System.EventHandler(this.capacityLabel_Click);
            // 
            // sumUnLoadingTimeLabel
            // 
            this.sumUnLoadingTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sumUnLoadingTimeLabel.Location = new System.Drawing.Point(599, 23);
            this.sumUnLoadingTimeLabel.Name = "sumUnLoadingTimeLabel";
            this.sumUnLoadingTimeLabel.PropertyDescription = null;
            this.sumUnLoadingTimeLabel.PropertyFormat = null;
            this.sumUnLoadingTimeLabel.PropertyName = null;
            this.sumUnLoadingTimeLabel.ReadOnly = false;
            this.sumUnLoadingTimeLabel.Size = new System.Drawing.Size(75, 23);
            this.sumUnLoadingTimeLabel.TabIndex = 8;
            this.sumUnLoadingTimeLabel.Text = "∑";
            this.sumUnLoadingTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // sumLoadingTimeLabel
            // 
            this.sumLoadingTimeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sumLoadingTimeLabel.Location = new System.Drawing.Point(340, 23);
            this.sumLoadingTimeLabel.Name = "sumLoadingTimeLabel";
            this.sumLoadingTimeLabel.PropertyDescription = null;
            this.sumLoadingTimeLabel.PropertyFormat = null;
            this.sumLoadingTimeLabel.PropertyName = null;
            this.sumLoadingTimeLabel.ReadOnly = false;
            this.sumLoadingTimeLabel.Size = new System.Drawing.Size(75, 23);
            this.sumLoadingTimeLabel.TabIndex = 8;
            this.sumLoadingTimeLabel.Text = "∑";
            this.sumLoadingTimeLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // avLFLabel
            // 
            this.avLFLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.avLFLabel.Location = new System.Drawing.Point(74, 23);
            this.avLFLabel.Name = "avLFLabel";
            this.avLFLabel.PropertyDescription = null;
            this.avLFLabel.PropertyFormat = null;
            this.avLFLabel.PropertyName = null;
            this.avLFLabel.ReadOnly = false;
            this.avLFLabel.Size = new System.Drawing.Size(197, 23);
            this.avLFLabel.TabIndex = 7;
            this.avLFLabel.Text = "Ø LF";
            this.avLFLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // chartControl3
            // 
            this.chartControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            
            PieChart chartPie1 = new PieChart();
            PieSeries pieSeries1 = new PieSeries();
            pieSeries1.Name = "Series1";
            PieSeriesPoint pieSeriesPoint4 = new PieSeriesPoint();
            pieSeriesPoint4.ValueX = 0D;
            pieSeriesPoint4.ValueY = new object[] { 2D };
            PieSeriesPoint pieSeriesPoint5 = new PieSeriesPoint();
            pieSeriesPoint5.ValueX = 1D;
            pieSeriesPoint5.ValueY = new object[] { 25D };
            PieSeriesPoint pieSeriesPoint6 = new PieSeriesPoint();
            pieSeriesPoint6.ValueX = 2D;
            pieSeriesPoint6.ValueY = new object[] { 23D };
            pieSeries1.SeriesPoints.Add(pieSeriesPoint4);
            pieSeries1.SeriesPoints.Add(pieSeriesPoint5);
            pieSeries1.SeriesPoints.Add(pieSeriesPoint6);
            pieSeries1.SeriesType = DevComponents.DotNetBar.Charts.SeriesType.Pie;
            chartPie1.ChartSeries.Add(pieSeries1);
            Background background39 = new Background();
            background39.Color1 = System.Drawing.Color.White;
            chartPie1.ChartVisualStyle.Background = background39;
            BorderColor borderColor20 = new BorderColor();
            borderColor20.Bottom = System.Drawing.Color.Black;
            borderColor20.Left = System.Drawing.Color.Black;
            borderColor20.Right = System.Drawing.Color.Black;
            borderColor20.Top = System.Drawing.Color.Black;
            chartPie1.ChartVisualStyle.BorderColor = borderColor20;
            Background background40 = new Background();
            background40.Color1 = System.Drawing.Color.White;
            chartPie1.ContainerVisualStyles.Default.Background = background40;
            BorderColor borderColor21 = new BorderColor();
            borderColor21.Bottom = System.Drawing.Color.DimGray;
            borderColor21.Left = System.Drawing.Color.DimGray;
            borderColor21.Right = System.Drawing.Color.DimGray;
            borderColor21.Top = System.Drawing.Color.DimGray;
            chartPie1.ContainerVisualStyles.Default.BorderColor = borderColor21;
            chartPie1.ContainerVisualStyles.Default.DropShadow.Enabled = DevComponents.DotNetBar.Charts.Style.Tbool.False;
            chartPie1.Legend.Alignment = DevComponents.DotNetBar.Charts.Style.Alignment.NotSet;
            chartPie1.Legend.AlignVerticalItems = true;
            Background background42 = new Background();
            background42.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            chartPie1.Legend.ChartLegendVisualStyles.Default.Background = background42;
            BorderColor borderColor25 = new BorderColor();
            borderColor25.Bottom = System.Drawing.Color.Black;
            borderColor25.Left = System.Drawing.Color.Black;
            borderColor25.Right = System.Drawing.Color.Black;
            borderColor25.Top = System.Drawing.Color.Black;
            chartPie1.Legend.ChartLegendVisualStyles.Default.BorderColor = borderColor25;
            Thickness thickness17 = new Thickness();
            thickness17.Bottom = 1;
            thickness17.Left = 1;
            thickness17.Right = 1;
            thickness17.Top = 1;
            chartPie1.Legend.ChartLegendVisualStyles.Default.BorderThickness = thickness17;
            Padding padding11 = new Padding();
            padding11.Bottom = 8;
            padding11.Left = 8;
            padding11.Right = 8;
            padding11.Top = 8;
            chartPie1.Legend.ChartLegendVisualStyles.Default.Margin = padding11;
            Padding padding12 = new Padding();
            padding12.Bottom = 4;
            padding12.Left = 4;
            padding12.Right = 4;
            padding12.Top = 4;
            chartPie1.Legend.ChartLegendVisualStyles.Default.Padding = padding12;
            chartPie1.Legend.Direction = DevComponents.DotNetBar.Charts.Direction.LeftToRight;
            chartPie1.Legend.MaxHorizontalPct = 75D;
            chartPie1.Legend.Placement = DevComponents.DotNetBar.Charts.Placement.Outside;
            chartPie1.Legend.Visible = true;
            chartPie1.Name = "ChartXy1";
            chartPie1.SubSliceVisualLayout.SliceLabelDisplayMode = DevComponents.DotNetBar.Charts.Style.SliceLabelDisplayMode.ValuesAboveLabels;
            this.chartControl3.ChartPanel.ChartContainers.Add(chartPie1);
            this.chartControl3.ChartPanel.Legend.Visible = false;
            this.chartControl3.ChartPanel.Name = "PrimaryPanel";
            Background background41 = new Background();
            background41.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl3.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ArrowBackground = background41;
            Background background43 = new Background();
            background43.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl3.DefaultVisualStyles.HScrollBarVisualStyles.MouseOver.ThumbBackground = background43;
            Background background44 = new Background();
            background44.Color1 = System.Drawing.Color.White;
            this.chartControl3.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background44;
            Background background45 = new Background();
            background45.Color1 = System.Drawing.Color.White;
            this.chartControl3.DefaultVisualStyles.HScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background45;
            Background background46 = new Background();
            background46.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl3.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ArrowBackground = background46;
            Background background47 = new Background();
            background47.Color1 = System.Drawing.Color.AliceBlue;
            this.chartControl3.DefaultVisualStyles.VScrollBarVisualStyles.MouseOver.ThumbBackground = background47;
            Background background48 = new Background();
            background48.Color1 = System.Drawing.Color.White;
            this.chartControl3.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ArrowBackground = background48;
            Background background49 = new Background();
            background49.Color1 = System.Drawing.Color.White;
            this.chartControl3.DefaultVisualStyles.VScrollBarVisualStyles.SelectedMouseOver.ThumbBackground = background49;
            this.chartControl3.ForeColor = System.Drawing.Color.Black;
            this.chartControl3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartControl3.Location = new System.Drawing.Point(579, 75);
            this.chartControl3.Name = "chartControl3";
            this.chartControl3.Size = new System.Drawing.Size(233, 200);
            this.chartControl3.TabIndex = 6;
            this.chartControl3.TabStop = false;
            this.chartControl3.Text = "chartControl3";
            // 
            // chartControl2
            // 
            this.chartControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        }
    }
}
