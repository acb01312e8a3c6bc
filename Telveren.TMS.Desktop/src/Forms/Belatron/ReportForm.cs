/*
 * Builds a report view for one charger: device counters, charge statistics and six charts drawn
 * from the charger's end-of-charge list and event log. The constructor stores the charger, sizes
 * the panels, applies license rules to the drill-down labels and buttons, then calls Refresh.
 * Refresh binds the charger to the data panels through the Charger property, clears every chart
 * and calls SetCharges. SetCharges runs the chart builders in turn and fills the counter labels
 * and the dated section titles. Globals.Loading stays true while the panels are bound and is reset
 * before the event count is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts.Style;
using DevComponents.DotNetBar.Charts;
using Charts = DevComponents.DotNetBar.Charts;
using Valtevel;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using Valtevel.Tools;
using Telveren.TMS.Desktop.Model.Belatron;
using Telveren.TMS.Core.Belatron;
using System.IO;
using System.Drawing.Printing;
using Rectangle = System.Drawing.Rectangle;
using Newtonsoft.Json;
using static Telveren.TMS.Desktop.Model.Belatron.ChargerErrorLog;
using static Telveren.TMS.Desktop.Model.Belatron.ChargerInfoLog;
using System.Runtime.CompilerServices;
using Telveren.TMS.Desktop.Controls;
using ControlTools = Valtevel.Core.Tools.ControlTools;

namespace Telveren.TMS.Desktop.Forms.Belatron {
  public partial class ReportForm : PanForm {
    /// <summary>
    /// Designer controls; chartControl1 backs Chart0, while chartControl2 to chartControl6 back
    /// Chart2 to Chart6, so those indexes match their control names.
    /// </summary>
    private Bar bar1;
    private ButtonItem refreshButton;
    private ButtonItem printButton;
    private ButtonItem excelExportButtonItem;
    private ButtonItem editStateLights;
    private ShadowPanel mainShadowPanel;
    private PanDataPanel titlePanel;
    private System.Windows.Forms.Panel panel3;
    private PanLabel panLabel31;
    private System.Windows.Forms.Label label1;
    private PanDataPanel counterDataPanel;
    private TitlePanel counterDataTitlePanel;
    private PanPanel highTemperaturePanel;
    private PanLabel panLabel74;
    private PanLabel panLabel73;
    private PanLabel panLabel72;
    private PanLabel panLabel70;
    private PanLabel uewErrorLabel;
    private PanLabel panLabel67;
    private PanLabel iuErrorLabel;
    private PanLabel euwErrorCountLabel;
    private PanLabel shutdownLabel;
    private PanLabel panLabel63;
    private PanLabel IUErrorCountLabel;
    private PanLabel panLabel58;
    private PanLabel switchLabel;
    private PanLabel shutdownCountLabel;
    private PanLabel panLabel36;
    private PanLabel switchesCountLabel;
    private PanDataPanel profileDataPanel;
    private TitlePanel profileTitlePanel;
    private ChartControl chartControl4;
    private PanDataPanel usageDataPanel;
    private TitlePanel usageDataTitlePanel;
    private PanLabel loadingLabel;
    private PanLabel capacityLabel;
    private PanLabel sumLoadingTimeLabel;
    private PanLabel avLFLabel;
    private ChartControl chartControl2;
    private ChartControl chartControl1;
    private PanDataPanel belatronDataPanel;
    private TitlePanel belatronDataTitlePanel;
    private PanDataPanel createdByDataPanel;
    private TitlePanel titlePanel2;
    private System.Windows.Forms.Panel panel9;
    private PanTextBox employeeCityTextBox;
    private PanTextBox employeeStreetTextBox;
    private PanTextBox employeeTextBox;
    private PanTextBox companyTextBox;
    private PanDataPanel customerDataPanel;
    private TitlePanel titlePanel1;
    private System.Windows.Forms.Panel panel8;
    private PanTextBox cityTextBox;
    private PanTextBox customerTextBox;
    private PanTextBox departmentTextBox;
    private PanTextBox streetTextBox;
    private PanDataPanel totalDataPanel;
    private TitlePanel errorPanel;
    private ChartControl chartControl5;
    private PanLabel sumLoadingAmpereHours;
    private TransparentPanel eventHelper1;
    private TransparentPanel eventHelper3;
    private PanPictureBox panPictureBox5;
    private PanPictureBox panPictureBox4;
    private PanPictureBox panPictureBox3;
    private PanPictureBox panPictureBox1;
    private PanPictureBox logoPictureBox;
    private PanLabel usageProfileLabel;
    private ChartControl chartControl3;
    private PanLabel panLabel16;
    private ChartControl chartControl6;
    private System.Windows.Forms.Panel panel1;
    private PanLabel panLabel12;
    private PanLabel panLabel11;
    private PanLabel panLabel24;
    private PanLabel panLabel6;
    private PanLabel panLabel13;
    private PanLabel CycleCountPanLabel;
    private PanLabel panLabel2;
    private PanLabel panLabel5;
    private PanLabel panLabel3;
    private PanLabel countEventLabel;
    private PanLabel eventCountLabel;
    private PanLabel panLabel1;
    private PanLabel panLabel10;
    private PanLabel panLabel9;
    private PanLabel panLabel8;
    private PanLabel panLabel27;
    private PanLabel panLabel26;
    private PanLabel panLabel15;
    private ButtonItem statsButtonItem;
    private PanPanel panPanel3;
    private PanPanel panPanel2;
    private PanPanel panPanel1;
    private PanPanel amongChargePanel;
    private PanPictureBox panPictureBox2;
    private PanLabel panLabel71;
    private PanLabel amongChargeLabel;
    private PanLabel panLabel52;
    private PanLabel panLabel53;
    private PanLabel intermediateChargeCountLabel;
    private PanLabel fullChargeCountLabel;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The getter reads the charger back from titlePanel, and the setter hands the same object to
    /// six data panels. The customer and created-by panels are bound to Charger.Customer in Refresh
    /// instead.
    /// </summary>
    public Charger Charger {
      get => (Charger)this.titlePanel.PersistentObject;
      set {
        this.titlePanel.PersistentObject = value;
        this.belatronDataPanel.PersistentObject = value;
        this.usageDataPanel.PersistentObject = value;
        this.profileDataPanel.PersistentObject = value;
        this.counterDataPanel.PersistentObject = value;
        this.totalDataPanel.PersistentObject = value;
      }
    }

    /// <summary>
    /// Holds the charger passed to the constructor. Refresh copies it into Charger on every call,
    /// so each refresh rebinds all panels to this same object.
    /// </summary>
    private Charger _Charger = null;

    /// <summary>
    /// Both lists are read through Charger, which comes from titlePanel, so they depend on Charger
    /// having been assigned; Refresh does this before any chart builder runs.
    /// </summary>
    public List<EventLogEntry> EventLogEntries => Charger.EventLogEntries;
    public List<EventLog> EndOfChargeEntries => Charger.EndOfChargeEntries;

    /// <summary>
    /// Each accessor casts the first container of its chart control. Chart2 and Chart5 are pie
    /// charts and the others are XY charts, so a designer change to a container type would make
    /// these casts throw.
    /// </summary>
    public ChartXy Chart0 => (ChartXy)this.chartControl1.ChartPanel.ChartContainers[0];
    public PieChart Chart2 => (PieChart)this.chartControl2.ChartPanel.ChartContainers[0];
    public ChartXy Chart3 => (ChartXy)this.chartControl3.ChartPanel.ChartContainers[0];
    public ChartXy Chart4 => (ChartXy)this.chartControl4.ChartPanel.ChartContainers[0];
    public PieChart Chart5 => (PieChart)this.chartControl5.ChartPanel.ChartContainers[0];
    public ChartXy Chart6 => (ChartXy)this.chartControl6.ChartPanel.ChartContainers[0];

    /// <summary>
    /// True at Belatron access level 30 or above.
    /// </summary>
    public bool AdvancedPrinting => License.BelatronAccess.Level >= 30;

    public ReportForm(Charger charger)
      : base() {
      InitializeComponent();
      ControlTools.AutoTranslate(this);

      // FormDefaultSize is a field of struct type, so the Width += 30 on the next line changes the
      // stored value in place; this constructor value replaces the 835x1858 initializer.
      this.FormDefaultSize = this.mainShadowPanel.PreferredSize;
      this.FormDefaultSize.Width += 30;
      this.mainShadowPanel.BackColor = Color.FromArgb(248, 248, 248);

      this._Charger = charger;
      // The handler is subscribed first and then invoked once directly below, so the initial
      // layout matches what a real resize would produce.
      this.Resize += OnResize;

      this.chartControl2.Enabled = false;
      this.chartControl3.Enabled = true;

      this.chartControl5.Enabled = false;

      // Every section panel is made 20 px narrower than the shadow panel; titlePanel is sized
      // before the OnResize call and the rest after it.
      this.titlePanel.Width = this.mainShadowPanel.Width - 20;
      this.OnResize(this, EventArgs.Empty);
      this.belatronDataPanel.Width = this.mainShadowPanel.Width - 20;
      this.usageDataPanel.Width = this.mainShadowPanel.Width - 20;
      this.profileDataPanel.Width = this.mainShadowPanel.Width - 20;
      this.counterDataPanel.Width = this.mainShadowPanel.Width - 20;
      this.counterDataPanel.Width = this.mainShadowPanel.Width - 20;
      this.totalDataPanel.Width = this.mainShadowPanel.Width - 20;

      // Each drill-down label is enabled and underlined only when the license allows the events
      // table; otherwise it is disabled and shown without underline.
      this.SetAccessRights(this.countEventLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.capacityLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.loadingLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.usageProfileLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.switchLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.amongChargeLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.shutdownLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.iuErrorLabel, License.BatcomAccess.ShowEventsTable);
      this.SetAccessRights(this.uewErrorLabel, License.BatcomAccess.ShowEventsTable);

      // The Excel export button appears only when the license allows Excel export.
      this.excelExportButtonItem.Visible = License.BatcomAccess.ExcelExport;

      this.Chart2.Legend.Alignment = Alignment.MiddleLeft;
      this.Chart5.Legend.Alignment = Alignment.MiddleLeft;

      // The logo path comes from a per-user layout property. An empty path or a missing file
      // leaves the designer image in place.
      string logo = Globals.User.GetOrCreateProperty("User", "Layout", "Logo").Value;
      if(!string.IsNullOrEmpty(logo) && File.Exists(logo)) {
        logoPictureBox.Image = Image.FromFile(logo);
      }

      // The state-lights editor is offered only at Batcom access level 40 or above.
      editStateLights.Visible = License.BatcomAccess.Level >= 40;
      // Filling the report here means the form already shows data when it first opens.
      Refresh();
    }

    private Size PrintingSize { get; set; } = new Size(926, 1340);

    /// <summary>
    /// A list of page bitmaps, initialized empty.
    /// </summary>
    private List<Bitmap> Pages { get; set; } = new List<Bitmap>();

    public Size FormDefaultSize = new Size(835, 1858);

    /// <summary>
    /// Static, so the value is shared by every ReportForm instance, not kept per form.
    /// </summary>
    private static int pageIndex = 0;

    /// <summary>
    /// Rebinds the charger, clears all six charts and rebuilds them through SetCharges. The
    /// builders that do not clear their own chart, such as SetChargesUsageProfile, rely on the
    /// clearing done here to avoid duplicate series.
    /// </summary>
    public override void Refresh() {
      Globals.Loading = true;
      this.Charger = this._Charger;
      List<EventLogEntry> _EventLogEntries = this.Charger.EventLogEntries;
      this.Chart0.ChartSeries.Clear();
      this.Chart2.ChartSeries.Clear();
      this.Chart3.ChartSeries.Clear();
      this.Chart4.ChartSeries.Clear();
      this.Chart5.ChartSeries.Clear();
      this.Chart6.ChartSeries.Clear();

      this.SetCharges();

      this.customerDataPanel.PersistentObject = this.Charger.Customer;
      this.createdByDataPanel.PersistentObject = this.Charger.Customer;

      Globals.Loading = false;

      // Written after Loading is reset, from the same list the charts used.
      this.eventCountLabel.Text = this.EventLogEntries.Count().ToString();

      // Called last so the form repaints with the newly bound data.
      base.Refresh();
    }

    /// <summary>
    /// Uses bit operations so only the Underline flag changes and other style bits are kept. For
    /// example, Bold becomes Bold|Underline with access, and Bold|Underline becomes Bold without
    /// it.
    /// </summary>
    public void SetAccessRights(PanLabel label, bool hasAccess) {
      label.Enabled = hasAccess;
      label.Font = new Font(label.Font.FontFamily, label.Font.Size, hasAccess ? label.Font.Style | FontStyle.Underline : label.Font.Style & ~FontStyle.Underline);
    }

    /// <summary>
    /// Runs the six chart builders, then fills the device counters and the section titles.
    /// </summary>
    public void SetCharges() {
      this.SetChargesCapactiyChart();
      this.SetChargesLoadingTimeChart();

      this.SetChargesUsageStatisticProfile();
      this.SetChargesUsageProfile();

      this.SetChargesErrorPieChart();
      this.SetChargesErrorBarChart();

      this.switchesCountLabel.Text = this.Charger.BelatronDevice.ForceSwitchesCount.ToString();
      this.shutdownCountLabel.Text = this.Charger.BelatronDevice.SafetyShutdownsCount.ToString();

      this.IUErrorCountLabel.Text = this.Charger.BelatronDevice.IUErrorCount.ToString();
      this.euwErrorCountLabel.Text = this.Charger.BelatronDevice.EUWErrorCount.ToString();

      this.fullChargeCountLabel.Text = this.Charger.BelatronDevice.FinishedLoadingsCount.ToString();
      // Interrupted charges are derived as started minus finished loadings; for example, 120
      // started and 100 finished shows 20.
      this.intermediateChargeCountLabel.Text = (this.Charger.BelatronDevice.StartedLoadingsCount - this.Charger.BelatronDevice.FinishedLoadingsCount).ToString();

      // The usage sections are dated from the earliest charge end. With no end-of-charge entries
      // this is null, and the $1 in each title is replaced with an empty string.
      DateTime? usageFrom = this.EndOfChargeEntries.OrderBy(eoc => eoc.LoadingEnd).FirstOrDefault()?.LoadingEnd;
      this.usageDataTitlePanel.Title = Globals.Translator.Translate("NUTZUNGSDATEN $1", !usageFrom.HasValue ? "" : Globals.Translator.Translate("AB: $1", usageFrom.Value.ToString("dd.MM.yyyy HH:mm:ss")));
      this.profileTitlePanel.Title = Globals.Translator.Translate("NUTZUNGSPROFIL $1", !usageFrom.HasValue ? "" : Globals.Translator.Translate("AB: $1", usageFrom.Value.ToString("dd.MM.yyyy HH:mm:ss")));

      // Timestamps are Unix seconds. When any event exists, its earliest time replaces usageFrom
      // for the error title; with no events, that title falls back to the earliest charge end.
      uint? errorsFrom = this.EventLogEntries.OrderBy(ele => ele.Timestamp).FirstOrDefault()?.Timestamp;
      if(errorsFrom.HasValue) {
        usageFrom = DateTools.FromUnixtime(errorsFrom.Value);
      }
      this.errorPanel.Title = Globals.Translator.Translate("AUFGETRETENE STÖRUNGEN $1", !usageFrom.HasValue ? "" : Globals.Translator.Translate("AB: $1", usageFrom.Value.ToString("dd.MM.yyyy HH:mm:ss")));
    }

    /// <summary>
    /// Compares the usable capacity with the average capacity loaded per charge.
    /// </summary>
    public void SetChargesCapactiyChart() {
      this.Chart0.ChartSeries.Clear();

      // Gives 0 for an empty list to avoid dividing by zero. Otherwise the value is the sum
      // divided by the count and rounded to a whole number: 200, 210 and 215 Ah give 625 / 3,
      // which is 208.
      double avgLoadedCapacity = this.EndOfChargeEntries.Count == 0 ? 0 : Math.Round(this.EndOfChargeEntries.Sum(e => e.LoadedCapacity) / this.EndOfChargeEntries.Count, 0);
      this.avLFLabel.Text = Globals.Translator.Translate("Ø eingeladene Kapazität $1", avgLoadedCapacity);

      // Usable capacity is 80 % of nominal capacity, so 500 Ah nominal gives 400.
      double usableAh = Math.Round(this.Charger.BelatronDevice.NominalCapacity * 0.8);

      this.CreateValueSeries(this.Chart0, Globals.Translator.Translate("Nutzbare Ah"), usableAh);
      this.CreateValueSeries(this.Chart0, Globals.Translator.Translate("Ø geladene Ah"), avgLoadedCapacity);
    }

    /// <summary>
    /// Splits the device's total uptime into charging time and idle time for the pie chart.
    /// </summary>
    public void SetChargesLoadingTimeChart() {
      this.Chart2.ChartSeries.Clear();

      TimeSpan sumLoadingTime = new TimeSpan(this.EndOfChargeEntries.Sum(e => e.LoadingTime.Ticks));
      // UpTime is a DateTime whose offset from 1970-01-01 is taken as the total uptime. For
      // example, 1970-01-11 00:00 gives 240 h; with 60 h of charging, the idle time is 180 h.
      TimeSpan idlingTime = TimeSpan.FromTicks((this.Charger.BelatronDevice.UpTime - new DateTime(1970, 1, 1)).Ticks) - sumLoadingTime;
      double totalHours = Math.Max(1, sumLoadingTime.TotalHours);


      this.sumLoadingTimeLabel.Text = Globals.Translator.Translate("∑ $1 h", Math.Round(sumLoadingTime.TotalHours, 2));
      this.sumLoadingAmpereHours.Text = Globals.Translator.Translate("∑ $1 Ah", Math.Round(this.EndOfChargeEntries.Sum(e => e.LoadedCapacity), 0));

      // Each slice is labelled with its share of the total, rounded to one decimal place, and with
      // its hours. In the example above, idle time is 75.0% / 180 h and charging time is 25.0% /
      // 60 h.
      CreateValuePieSeries2(this.Chart2, Globals.Translator.Translate("Ruhezeit"), Math.Round(idlingTime.TotalHours / (sumLoadingTime.TotalHours + idlingTime.TotalHours) * 100, 1) + "%", Math.Round(idlingTime.TotalHours, 2), Math.Round(idlingTime.TotalHours, 2) + " h");
      CreateValuePieSeries2(this.Chart2, Globals.Translator.Translate("Ladezeit"), Math.Round(sumLoadingTime.TotalHours / (sumLoadingTime.TotalHours + idlingTime.TotalHours) * 100, 1) + "%", Math.Round(sumLoadingTime.TotalHours, 2), Math.Round(sumLoadingTime.TotalHours, 2) + " h");


      // Takes the first color from Chart0's palette plus gray, which ties this pie to the capacity
      // chart's colors.
      this.PieChartColor(this.Chart2, new Color[] { this.Chart0.GetPaletteColor(0), Color.Gray });

      this.Chart2.Legend.Alignment = Alignment.MiddleLeft;
    }

    /// <summary>
    /// Sorts each charge into one of six duration buckets and shows the count of each as a bar.
    /// </summary>
    public void SetChargesUsageStatisticProfile() {
      this.Chart3.ChartSeries.Clear();

      var usageProfile = new Dictionary<string, int>();
      var usageProfileTime = new Dictionary<string, int>();

      // Labels are built from the threshold constants by explicit string conversion, from longest
      // (index 0) to shortest (index 5). The comparisons below use the IntValue of the same
      // constants.
      var classifications = new List<string>() { ">" + (string)Constants.ThresholdUsageProfileLevel6 + "h", (string)Constants.ThresholdUsageProfileLevel5 + "-" + (string)Constants.ThresholdUsageProfileLevel6 + "h", (string)Constants.ThresholdUsageProfileLevel4 + "-" + (string)Constants.ThresholdUsageProfileLevel5 + "h", (string)Constants.ThresholdUsageProfileLevel3 + "-" + (string)Constants.ThresholdUsageProfileLevel4 + "h", (string)Constants.ThresholdUsageProfileLevel2 + "-" + (string)Constants.ThresholdUsageProfileLevel3 + "h", "<" + (string)Constants.ThresholdUsageProfileLevel2 + "h" };

      usageProfile.Add(classifications[0], 0);
      usageProfile.Add(classifications[1], 0);
      usageProfile.Add(classifications[2], 0);
      usageProfile.Add(classifications[3], 0);
      usageProfile.Add(classifications[4], 0);
      usageProfile.Add(classifications[5], 0);

      // The comparisons are strict, so a charge lasting exactly a threshold value falls into the
      // next lower bucket. For example, exactly Level5 hours counts in the Level4-Level5 bucket.
      foreach(EventLog e in this.EndOfChargeEntries) {
        if(e.LoadingTime.TotalHours > Constants.ThresholdUsageProfileLevel6.IntValue) {
          usageProfile[classifications[0]]++;
        } else if(e.LoadingTime.TotalHours > Constants.ThresholdUsageProfileLevel5.IntValue) {
          usageProfile[classifications[1]]++;
        } else if(e.LoadingTime.TotalHours > Constants.ThresholdUsageProfileLevel4.IntValue) {
          usageProfile[classifications[2]]++;
        } else if(e.LoadingTime.TotalHours > Constants.ThresholdUsageProfileLevel3.IntValue) {
          usageProfile[classifications[3]]++;
        } else if(e.LoadingTime.TotalHours > Constants.ThresholdUsageProfileLevel2.IntValue) {
          usageProfile[classifications[4]]++;
        } else {
          usageProfile[classifications[5]]++;
        }
      }

      // Reverse flips the insertion order so the bars run from the shortest bucket to the longest,
      // with one series per bucket.
      foreach(KeyValuePair<string, int> classification in usageProfile.Reverse()) {
        CreateValueSeries(this.Chart3, classification.Key, classification.Value, SeriesType.Bar);
      }
    }

    /// <summary>
    /// Plots the state of charge at the end of each charge as one line series. It does not clear
    /// Chart4 itself and depends on Refresh having done so.
    /// </summary>
    public void SetChargesUsageProfile() {
      ChartSeries series = new ChartSeries() {
        ChartLineAreaDisplayMode = ChartLineAreaDisplayMode.WithMarkers,
        CrosshairHighlightPoints = Charts.Style.Tbool.True,
        EmptyValues = null,
        Name = Globals.Translator.Translate("Ladezustand")
      };

      foreach(EventLog e in this.EndOfChargeEntries) {
        series.SeriesPoints.Add(new SeriesPoint(e.LoadingEnd, e.SOC));
      }

      series.SeriesType = SeriesType.Line;
      this.Chart4.ChartSeries.Add(series);
      // The chart is stretched to the form's current width.
      this.chartControl4.Width = this.Width;

      this.Chart4.AxisX.UseAutoMinGridInterval = false;
      this.Chart4.AxisX.MinGridInterval = 0;
      this.Chart4.AxisX.MinorGridLines.Visible = false;
      this.Chart4.AxisX.MinorTickmarks.Visible = false;

      // A minimum grid step of 5 on the Y axis keeps the state-of-charge scale coarse; minor lines
      // and ticks are hidden on both axes.
      this.Chart4.AxisY.UseAutoMinGridInterval = false;
      this.Chart4.AxisY.MinGridInterval = 5;
      this.Chart4.AxisY.MinorGridLines.Visible = false;
      this.Chart4.AxisY.MinorTickmarks.Visible = false;
    }

    /// <summary>
    /// Compares the error-log count with the total event count as two pie slices. With no events,
    /// nothing is added and Chart5 stays as Refresh cleared it.
    /// </summary>
    public void SetChargesErrorPieChart() {
      if(EventLogEntries.Any()) {
        int eventsCount = this.EventLogEntries.Count;
        int errorLog = Charger.ErrorLog.Count;
        int warnLog = Charger.WarnLog.Count;
        int infoLog = Charger.InfoLog.Count;
        int debugLog = Charger.DebugLog.Count;
        int undefLog = Charger.UndefLog.Count;

        this.Chart5.ChartSeries.Clear();

        this.CreateValuePieSeries(this.Chart5, "", errorLog.ToString(), errorLog, Globals.Translator.Translate("Fehler"));
        this.CreateValuePieSeries(this.Chart5, "", eventsCount.ToString(), eventsCount, Globals.Translator.Translate("Aufgetretene Events"));
      }
    }

    /// <summary>
    /// Draws one bar for each known error id, with the number of events carrying that id. Ids that
    /// never occurred still get a bar with the value 0.
    /// </summary>
    public void SetChargesErrorBarChart() {
      this.Chart6.ChartSeries.Clear();


      if(this.EventLogEntries.Any()) {

        var s = new ChartSeries();

        s.SeriesType = SeriesType.Bar;
        s.ChartLineAreaDisplayMode = ChartLineAreaDisplayMode.WithMarkers;
        s.CrosshairHighlightPoints = Charts.Style.Tbool.True;
        s.EmptyValues = null;
        s.Name = Globals.Translator.Translate("Fehler");

        foreach(string id in ChargerErrorLog.List.Keys) {
          int res = EventLogEntries.Count(e => e.Id == id);
          // The bar's X value is the label stored for the id in ChargerErrorLog.List, not the raw
          // id.
          s.SeriesPoints.Add(new SeriesPoint(ChargerErrorLog.List[id], res));

        }
        this.Chart6.ChartSeries.Add(s);
      }

      #region ChartAxis
      // The axis settings are applied even when there are no events and no series was added.
      this.Chart6.AxisX.UseAutoMinGridInterval = false;
      this.Chart6.AxisX.MinGridInterval = 0;
      this.Chart6.AxisX.MinorGridLines.Visible = false;
      this.Chart6.AxisX.MinorTickmarks.Visible = false;
      #endregion

    }
  }
}
