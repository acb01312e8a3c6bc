/*
 * Base class for battery analysis handlers. The constructor takes a Battery, turns its device's
 * known loading and unloading start events into charging-log intervals longer than ten minutes,
 * and sorts them by the kind of event that ends each one. It also sets up ChartPanel, the docked
 * container for all charts. Subclasses supply the grid mapping in FillDataGrid and the charts in
 * GenerateCharts, and build the charts from the group-panel and pie-chart helpers here. Refresh
 * empties ChartPanel, rebuilds it through GenerateCharts, then reloads the battery's events.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Valtevel;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Valtevel.Core.Model;
using DevComponents.DotNetBar.Charts;
using System.Data;
using DevComponents.DotNetBar.Charts.Style;
using Valtevel.Gui.Controls.Input;
using Telveren.TMS.Desktop.Model;

namespace Telveren.TMS.Desktop.Handler.Batcom
{
    public abstract class AbstractHandler
    {
        public List<ChargingLog> Logs { get; set; }
        public List<BatteryEvent> BatEvents { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check.
        /// </summary>
        public List<CfgProperty> Thresholds { get; set; } = new List<CfgProperty>();

        public Battery Battery { get; set; }
        /// <summary>
        /// Sorts BatEvents by EventLog.Date again on every read and returns the earliest event, or
        /// null when the list is empty. BatEvents must be assigned before this is read, because the
        /// constructor leaves it unset.
        /// </summary>
        public BatteryEvent FirstBatEvent { get { return BatEvents.OrderBy(x => x.EventLog.Date).ToList().FirstOrDefault(); } }

        public List<ChargingLog> unloadingLogs { get; set; } = null;
        public List<ChargingLog> loadingLogs { get; set; } = null;

        public PanDataPanel ChartPanel { get; set; } = new PanDataPanel();

        /// <summary>
        /// Default size for sub-panels. Passed to createGroupPanel as 450 by 285, the inner panel
        /// becomes 450 by 239.
        /// </summary>
        public Size SubPanelSize { get; set; } = new Size(450, 285);
        /// <summary>
        /// Vertical space that createGroupPanel reserves above its inner panel for the outer
        /// panel's title text.
        /// </summary>
        public int SubPanelHeaderPadding { get; set; } = 46;

        /// <summary>
        /// Uses the runtime type, so every subclass reports its own class name without overriding
        /// this.
        /// </summary>
        public string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public AbstractHandler(Battery battery)
        {
            this.Battery = battery;

            // Keeps intervals whose end event is a loading event and that last strictly longer
            // than ten minutes. An interval of exactly 10:00 is dropped, and one of 10:01 is kept.
            unloadingLogs = LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs
                .Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList())
                .Where(log => log.EndEvent.IsLoading && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();

            // Built from the same start events as unloadingLogs but keeps the intervals that end
            // in an unloading event, with the same strict ten-minute minimum.
            loadingLogs = LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs
                .Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList())
                .Where(log => log.EndEvent.IsUnloading && log.TotalTime > new TimeSpan(0, 10, 0)).ToList();

            #region ChartPanel

            // Docked at the top with grow-and-shrink auto-sizing, so the panel's size follows the
            // group panels that AddGroupPanel adds to it.
            ChartPanel.AutoSave = AutoSaveMode.Manual;
            ChartPanel.AutoSize = true;
            ChartPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ChartPanel.CanvasColor = System.Drawing.SystemColors.Control;
            ChartPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ChartPanel.DataManager = null;
            ChartPanel.DisabledBackColor = System.Drawing.Color.Empty;
            ChartPanel.ForceSave = false;
            ChartPanel.Location = new System.Drawing.Point(0, 0);
            ChartPanel.Name = "AbstractHandlerDataPanel";
            ChartPanel.PersistentObject = null;
            ChartPanel.ReadOnly = false;
            ChartPanel.Height = 200;
            ChartPanel.Dock = DockStyle.Top;
            ChartPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            ChartPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            ChartPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            ChartPanel.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            ChartPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            ChartPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            ChartPanel.Style.GradientAngle = 90;
            ChartPanel.TabIndex = 7;
            ChartPanel.Transparent = false;
            ChartPanel.UserPropertiesEnabled = false;

            #endregion
        }

        /// <summary>
        /// Clears ChartPanel before GenerateCharts runs, because AddGroupPanel only appends;
        /// without the clear, each refresh would pile a new set of group panels next to the old
        /// ones.
        /// </summary>
        public void Refresh()
        {
            ChartPanel.Controls.Clear();
            GenerateCharts();
            // Runs after the charts are rebuilt, so the charts drawn here use the data that was
            // loaded before this call.
            Battery.LoadEvents(false);
        }

        /// <summary>
        /// Subclasses return an expression that maps one ChargingLog to a grid row. Each dictionary
        /// key is the cell value, and each PanColumnInfo describes the column that shows it.
        /// </summary>
        public abstract Expression<Func<ChargingLog, Dictionary<object, PanColumnInfo>>> FillDataGrid();

        /// <summary>
        /// creates a Control that displays the analyze for this handler
        /// </summary>
        public abstract Control GenerateCharts();

        /// <summary>
        /// Default row mapping for a RuleSet: property name, maximum value, unit and warn level, in
        /// that column order. Subclasses can override it to change the columns.
        /// </summary>
        public virtual Expression<Func<RuleSet, Dictionary<object, PanColumnInfo>>> getRuleSetListMappingExpression()
        {
            return (RuleSet l) => new Dictionary<object, PanColumnInfo>
                {
                    { l.Property.GermanName, new PanTranslationColumnInfo("Eigenschaft", false)},
                    { l.MaxValue, new PanDoubleColumnInfo("Maximaler Wert", true)},
                    { l.Property.Unit, new PanTextBoxColumnInfo("Einheit", false) },
                    { l.ColorWarnLevel.ColorWarnLevel, new PanTextBoxColumnInfo("Warnlevel", false)}
                };
        }

        /// <summary>
        /// Builds a gray outer panel of width by height with bold white title text. Inside it sits
        /// an inner panel docked to the bottom and shortened by SubPanelHeaderPadding, which leaves
        /// room for the title. Only the outer panel is returned, so callers reach the inner panel
        /// through its Controls.
        /// </summary>
        public Valtevel.Gui.Controls.PanPanel createGroupPanel(int width, int height)
        {
            // panDataPanel1
            Valtevel.Gui.Controls.PanPanel panDataPanel = new Valtevel.Gui.Controls.PanPanel();

            panDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            panDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            panDataPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            panDataPanel.Location = new System.Drawing.Point(2, SubPanelHeaderPadding);
            panDataPanel.Name = "GroupChartPanel1";

            // With SubPanelHeaderPadding at 46 and a height of 285, the inner panel gets a height
            // of 239.
            panDataPanel.Size = new Size(width, height - SubPanelHeaderPadding);


            panDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            panDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panDataPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panDataPanel.Style.GradientAngle = 90;

            panDataPanel.Text = "";

            panDataPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);



            // panDataPanel1
            Valtevel.Gui.Controls.PanPanel panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            panPanel1.AutoSize = true;
            panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panPanel1.Controls.Add(panDataPanel);
            panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            panPanel1.Location = new System.Drawing.Point(3, 4);
            panPanel1.Name = "panDataPanel1";
            panPanel1.Size = new System.Drawing.Size(width, height);
            panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panPanel1.Style.BackColor1.Color = System.Drawing.Color.Gray;
            panPanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panPanel1.Style.GradientAngle = 90;
            panPanel1.TabIndex = 0;
            // Placeholder title until the caller sets Text.
            panPanel1.Text = "N/A";
            panPanel1.Transparent = false;
            panPanel1.UserPropertiesEnabled = false;
            panPanel1.Style.ForeColor.Color = System.Drawing.Color.White;
            panPanel1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            return panPanel1;
        }

        /// <summary>
        /// adds a new ChartGroupPanel to the ChartPanel
        /// </summary>
        public Telveren.TMS.Desktop.Controls.ChartGroupPanel AddGroupPanel(string title, string subtitle)
        {
            // The title is the translated title, then a colon and a line break, then the subtitle
            // untranslated. The panel is docked left inside ChartPanel, so several group panels
            // sit side by side.
            Telveren.TMS.Desktop.Controls.ChartGroupPanel chartGroupPanel = new Telveren.TMS.Desktop.Controls.ChartGroupPanel();

            // create title
            chartGroupPanel.Title = Globals.Translator.Translate(title) + ":\n";
            chartGroupPanel.Title += subtitle;

            chartGroupPanel.Dock = DockStyle.Left;

            // add chartGroupPanel to ChartPanel
            ChartPanel.Controls.Add(chartGroupPanel);

            return chartGroupPanel;
        }

        /// <summary>
        /// generates a "PieChart"
        /// </summary>
        public ChartControl GenChart(DataTable dataTable, int width, int height, Color[] color, string titel, string format = "h")
        {
            // Builds a pie chart with one slice per column of dataTable. Row 0 gives the slice
            // value, shown with the format suffix, which defaults to "h". An optional row 1 gives
            // a percentage for the legend. The result is not added to any parent; the caller has
            // to place it.
            Valtevel.Gui.Controls.Input.PanLabel panLabel;
            // The control is 50 pixels shorter than the requested height. For example, 285 becomes
            // 235.
            ChartControl chartControl = new ChartControl
            {
                Size = new System.Drawing.Size(width, height - 50),
                BackColor = Color.White,
                Dock = DockStyle.Left,
                ForeColor = Color.Black,
                TabStop = false
            };

            int titleHeight = 30;             //height of the Title

            height = height - 50;               //50 = offset

            #region Chart
            // The legend sits outside the pie, centered, and may take up to 75 percent of the
            // width.
            PieChart pieChart = new PieChart
            {
                IsExploded = false,
                AutoSizeMode = DevComponents.DotNetBar.Charts.AutoSizeMode.Container,
                MinOuterRadius = 0,
                Legend = new ChartLegend
                {
                    ShowPieRingsInLegend = false,
                    Placement = Placement.Outside,
                    Alignment = Alignment.MiddleCenter,
                    Direction = Direction.LeftToRight,
                    AlignVerticalItems = true,
                    MaxHorizontalPct = 75
                }
            };

            ChartLegendVisualStyle chartLegendVisualStyle = ((ChartLegendVisualStyle)(pieChart.Legend.ChartLegendVisualStyles.Default));
            // Alpha 200 gives the legend a partly transparent white background over the chart.
            chartLegendVisualStyle.Background = new Background(Color.FromArgb(200, 255, 255, 255));
            chartLegendVisualStyle.BorderColor = new BorderColor(Color.Black);
            chartLegendVisualStyle.BorderThickness = new Thickness(1);

            pieChart.ChartVisualStyle.Background = new Background(Color.White);
            pieChart.ChartVisualStyle.BorderThickness = new Thickness(0);
            pieChart.ContainerVisualStyles.Default.Background = new Background(Color.White);
            pieChart.ContainerVisualStyles.Default.DropShadow.Enabled = Tbool.False;

            pieChart.SubSliceVisualLayout.SliceLabelDisplayMode = SliceLabelDisplayMode.Outside;
            #endregion
            #region Data
            // With a null table, no series is created, so the chart stays empty and the palette
            // step below is skipped.
            if (dataTable != null)
            {

                
                int j = 0;
                // A non-null table needs at least one row, since every column reads Rows[0].
                foreach (DataColumn column in dataTable.Columns)
                {
                    j++;
                    PieSeries pieSeries;
                    // Only one series exists: the first column creates it and every later column
                    // adds its slice to it. The generated name is then overwritten by titel.
                    if (pieChart.ChartSeries.Count == 0)
                    {
                        pieSeries = new PieSeries
                        {
                            Name = "Series" + j
                        };
                        pieChart.ChartSeries.Add(pieSeries);
                    }
                    else
                    {
                        pieSeries = pieChart.ChartSeries[0];
                    }
                    pieSeries.Name = titel; //title of the diagram

                    double value = 0;
                    // If parsing fails, value becomes 0, so that slice and its label show 0.
                    // Rounding to two decimals turns 3.14159 into 3.14, which with the default
                    // format gives the slice label "3.14h".
                    double.TryParse(dataTable.Rows[0][column.ColumnName].ToString(), out value);
                    value = Math.Round(value, 2);

                    PieSeriesPoint dataPoint = new PieSeriesPoint
                    {
                        Name = "dataPoint" + j,
                        ValueX = j,
                        OuterSliceLabel = value.ToString() + format,
                        ValueY = new object[] { value }, //value
                        LegendText = column.ColumnName + " : " + value.ToString() + format
                    };
                    // When a second row exists, only the legend text switches to that row's
                    // rounded value with a percent sign, such as "ColumnName : 42.5%". The slice
                    // label keeps the row 0 value and format.
                    if (dataTable.Rows.Count > 1)
                    {
                        value = 0;
                        double.TryParse(dataTable.Rows[1][column.ColumnName].ToString(), out value);
                        value = Math.Round(value, 2);
                        dataPoint.LegendText = column.ColumnName + " : " + value.ToString() + "%";
                    }
                    pieSeries.SeriesPoints.Add(dataPoint);
                }
                
            }
            #endregion

            #region CLICK_EVENT

            // Clicking the chart hides or shows the legend each time.
            chartControl.Click += delegate (object o, EventArgs ev)
            {
                pieChart.Legend.Visible = !pieChart.Legend.Visible;
            };

            #region Label
            // Title label, 200 by 30 pixels.
            panLabel = new Valtevel.Gui.Controls.Input.PanLabel
            {
                Text = titel,
                Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                Size = new Size(200, titleHeight),
                TextAlignment = StringAlignment.Center,
                TextLineAlignment = StringAlignment.Center
            };

            // Centers the label horizontally. With a width of 450: 225 - 100 = 125. Top comes out
            // at 30 - 25 = 5.
            panLabel.Left = (width / 2) - (panLabel.Width / 2);
            panLabel.Top = panLabel.Height - 25;

            chartControl.Controls.Add(panLabel);
            panLabel.BackColor = Color.Transparent;

            #endregion

            #endregion
            #region Colors

            // Six default colors are used when the caller passes none.
            if (color == null)
            {
                color = new[]{
                    Color.FromArgb(255, 192, 80, 77),   //red
                    Color.Gray,                         //grey
                    Color.DarkRed,                      //dark red
                    Color.DarkOrange,                   //dark orange
                    Color.DarkGreen,                    //dark green
                    Color.DarkOliveGreen                //dark olive-green
                    };
            }

            // A series exists only when dataTable was non-null and had at least one column;
            // otherwise ChartSeries[0] would not exist.
            if (pieChart.ChartSeries.Count > 0)
            {
                pieChart.ChartSeries[0].CustomPalette = color;
                pieChart.ChartSeries[0].PaletteGroup = PaletteGroup.Office;
            }
            chartControl.ChartPanel.ChartContainers.Add(pieChart);

            #endregion


            //add some space around the diagram (20%)
            pieChart.OuterRadius -= ((pieChart.OuterRadius / 100) * 20);


            // The returned control holds the pie container and the title label.
            return chartControl;
        }
    }
}
