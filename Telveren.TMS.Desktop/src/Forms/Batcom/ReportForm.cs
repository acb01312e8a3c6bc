/*
 * Shows a report for one battery. The form binds the battery to a stack of data panels, fills five
 * charts and a set of counter labels, and switches figures and tools on or off according to
 * license flags. The constructor creates the controls, sizes every section to the main shadow
 * panel, applies license rules and the user's logo, then calls Refresh. Refresh binds the battery
 * again through the Battery property, which loads its events first, clears all chart series, runs
 * SetCharges and then SetStateLights, and binds both address panels to the battery's customer.
 * While open, the form listens to the battery's StateChanged event, and it unsubscribes when it
 * closes.
 */
using Valtevel.Core.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valtevel;
using Valtevel.Gui.Forms;
using Telveren.TMS.Desktop.Model;
using Valtevel.Gui;
using Telveren.TMS.Desktop.Model.Batcom;
using DevComponents.DotNetBar.Charts;
using DevComponents.DotNetBar.Charts.Style;
using DevComponents.DotNetBar.Charts.Theme;
using DevComponents.DotNetBar.Charts.CustomSeries;
using Valtevel.Core.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts.Drawing;
using System.Drawing.Drawing2D;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : PanForm
    {
        /// <summary>
        /// Settable by callers; it has no initializer, so it stays null until something assigns it.
        /// </summary>
        public List<BatteryEvent> BatEvents { get; set; }

        /// <summary>
        /// Static, so a single value is shared by every ReportForm instance and outlives any one
        /// form; it is set to 0 once per process, not per form.
        /// </summary>
        private static int pageIndex = 0;

        /// <summary>
        /// The battery passed to the constructor. Each Refresh assigns it to the Battery property
        /// again, so this field is what the bound panels are reset from.
        /// </summary>
        private Battery _Battery = null;

        /// <summary>
        /// Initialized inline, so it is an empty list, never null, as soon as the form exists.
        /// </summary>
        private List<Bitmap> Pages { get; set; } = new List<Bitmap>();

        /// <summary>
        /// The inline 835 x 1858 only lasts until the constructor replaces it with the main panel's
        /// preferred size plus 30 pixels of width.
        /// </summary>
        public Size FormDefaultSize = new Size(835, 1858);

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor uses these controls right after InitializeComponent, so that call has to
        /// create each one before anything else touches it.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar1;

        private DevComponents.DotNetBar.ButtonItem refreshButton;

        private DevComponents.DotNetBar.ButtonItem printButton;

        private DevComponents.DotNetBar.ButtonItem excelExportButtonItem;

        private DevComponents.DotNetBar.ButtonItem editStateLights;

        private Controls.ShadowPanel mainShadowPanel;

        private Valtevel.Gui.Controls.PanDataPanel titlePanel;

        private System.Windows.Forms.Panel panel3;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel31;

        private System.Windows.Forms.Label label1;

        private Valtevel.Gui.Controls.PanDataPanel counterDataPanel;

        private Controls.TitlePanel counterDataTitlePanel;

        private Valtevel.Gui.Controls.PanPanel highTemperaturePanel;

        private Valtevel.Gui.Controls.PanPanel lowTemperaturePanel;

        private Valtevel.Gui.Controls.PanPanel electrolyteLevelPanel;

        private Valtevel.Gui.Controls.PanPanel amongChargePanel;

        private Valtevel.Gui.Controls.PanPanel dischargePanel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel75;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel74;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel73;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel72;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel71;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel70;

        private Valtevel.Gui.Controls.Input.PanLabel highTemperatureLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel67;

        private Valtevel.Gui.Controls.Input.PanLabel lowTemperatureLabel;

        private Valtevel.Gui.Controls.Input.PanLabel highTemperatureTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel62;

        private Valtevel.Gui.Controls.Input.PanLabel highTemperatureCountLabel;

        private Valtevel.Gui.Controls.Input.PanLabel electrolyteLevelLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel63;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel57;

        private Valtevel.Gui.Controls.Input.PanLabel lowTemperatureTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel amongChargeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel lowTemperatureCountLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel58;

        private Valtevel.Gui.Controls.Input.PanLabel dischargeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel badElectrolyteLevelTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel52;

        private Valtevel.Gui.Controls.Input.PanLabel badElectrolyteLevelCountLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel53;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel49;

        private Valtevel.Gui.Controls.Input.PanLabel intermediateChargeCountLabel;

        private Valtevel.Gui.Controls.Input.PanLabel fullChargeCountLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel36;

        private Valtevel.Gui.Controls.Input.PanLabel dischargeTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel dischargeCountLabel;

        private Valtevel.Gui.Controls.PanDataPanel profileDataPanel;

        private Controls.TitlePanel profileTitlePanel;

        private DevComponents.DotNetBar.Charts.ChartControl chartControl4;

        private Valtevel.Gui.Controls.PanDataPanel usageDataPanel;

        private Controls.TitlePanel usageDataTitlePanel;

        private Valtevel.Gui.Controls.Input.PanLabel unLoadingLabel;

        private Valtevel.Gui.Controls.Input.PanLabel loadingLabel;

        private Valtevel.Gui.Controls.Input.PanLabel capacityLabel;

        private Valtevel.Gui.Controls.Input.PanLabel sumUnLoadingTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel sumLoadingTimeLabel;

        private Valtevel.Gui.Controls.Input.PanLabel avLFLabel;

        private DevComponents.DotNetBar.Charts.ChartControl chartControl3;

        /// <summary>
        /// chartControl2, chartControl3 and chartControl5 are the hosts whose first container is
        /// cast to PieChart below, and they are the three the constructor disables.
        /// </summary>
        private DevComponents.DotNetBar.Charts.ChartControl chartControl2;

        private DevComponents.DotNetBar.Charts.ChartControl chartControl1;

        private Valtevel.Gui.Controls.PanDataPanel batteryDataPanel;

        private Controls.TitlePanel titlePanel4;

        private System.Windows.Forms.Panel panel6;

        private Valtevel.Gui.Controls.Input.PanLabel CycleCountPanLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel29;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel10;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel9;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel23;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel16;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel11;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel2;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel22;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel17;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel21;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel7;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel20;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel4;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel6;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel19;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel5;

        private Valtevel.Gui.Controls.PanDataPanel batcomDataPanel;

        private Controls.TitlePanel batcomDataTitlePanel;

        private System.Windows.Forms.Panel panel4;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel32;

        private Valtevel.Gui.Controls.Input.PanLabel countEventLabel;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel13;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel24;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel15;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel27;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel14;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel8;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel26;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel25;

        private Valtevel.Gui.Controls.PanDataPanel createdByDataPanel;

        private Controls.TitlePanel titlePanel2;

        private System.Windows.Forms.Panel panel9;

        private Valtevel.Gui.Controls.PanTextBox employeeCityTextBox;

        private Valtevel.Gui.Controls.PanTextBox employeeStreetTextBox;

        private Valtevel.Gui.Controls.PanTextBox employeeTextBox;

        private Valtevel.Gui.Controls.PanTextBox companyTextBox;

        private Valtevel.Gui.Controls.PanDataPanel customerDataPanel;

        private Controls.TitlePanel titlePanel1;

        private System.Windows.Forms.Panel panel8;

        private Valtevel.Gui.Controls.PanTextBox cityTextBox;

        private Valtevel.Gui.Controls.PanTextBox customerTextBox;

        private Valtevel.Gui.Controls.PanTextBox departmentTextBox;

        private Valtevel.Gui.Controls.PanTextBox streetTextBox;

        private Valtevel.Gui.Controls.PanDataPanel totalDataPanel;

        private Controls.TitlePanel titlePanel8;

        private Valtevel.Gui.Controls.PanPictureBox thumbPictureBox;

        private DevComponents.DotNetBar.Charts.ChartControl chartControl5;

        private Valtevel.Gui.Controls.Input.PanLabel sumUnLoadingAmpereHours;

        private Valtevel.Gui.Controls.Input.PanLabel sumLoadingAmpereHours;

        private Valtevel.Gui.Controls.TransparentPanel eventHelper1;

        private Valtevel.Gui.Controls.TransparentPanel eventHelper2;

        private Valtevel.Gui.Controls.TransparentPanel eventHelper3;

        private Valtevel.Gui.Controls.PanPictureBox panPictureBox5;

        private Valtevel.Gui.Controls.PanPictureBox panPictureBox4;

        private Valtevel.Gui.Controls.PanPictureBox panPictureBox2;

        private Valtevel.Gui.Controls.PanPictureBox panPictureBox3;

        private Valtevel.Gui.Controls.PanPictureBox panPictureBox1;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel33;

        private Valtevel.Gui.Controls.Input.PanLabel panLabel18;

        private Valtevel.Gui.Controls.Input.PanLabel lostCapacityLabel;

        private Valtevel.Gui.Controls.Input.PanLabel residualCapacityLabel;

        private Valtevel.Gui.Controls.PanPictureBox lostCapacityPictureBox;

        private Valtevel.Gui.Controls.Input.PanLabel estimatedResidualTimePanLabel;

        private Valtevel.Gui.Controls.PanPictureBox logoPictureBox;

        /// <summary>
        /// A fixed 926 x 1340, unlike FormDefaultSize, which follows the panel's measured size.
        /// </summary>
        private Size PrintingSize { get; set; } = new Size(926, 1340);

        public ReportForm(Battery battery)
            : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the controls it translates must already
            // exist.
            ControlTools.AutoTranslate(this);

            // Read after the controls are created and translated, so it measures the finished
            // panel rather than the inline default.
            FormDefaultSize = mainShadowPanel.PreferredSize;
            // Works because FormDefaultSize is a field. Through a property, the Size struct would
            // come back as a copy and this line would not compile.
            FormDefaultSize.Width += 30;
            mainShadowPanel.BackColor = Color.FromArgb(248, 248, 248);

            _Battery = battery;

            // A battery that is still loading events opens with Refresh disabled. This line also
            // dereferences _Battery, so a null battery fails here.
            refreshButton.Enabled = !_Battery.IsLoadingEvents;

            this.Resize += OnResize;

            // Disables the three pie-chart hosts (see Chart2, Chart3, Chart5) and leaves
            // chartControl1 and chartControl4 enabled.
            chartControl2.Enabled = false;
            chartControl3.Enabled = false;
            chartControl5.Enabled = false;

            _Battery.StateChanged += StateChanged;

            // Removing the handler on close stops the battery from holding a reference to this
            // form and from calling StateChanged after the form is gone.
            FormClosed += (o, e) =>
            {
                _Battery.StateChanged -= StateChanged;
            };

            // Each section gets the main panel's width minus 20 pixels; for example, an 835-pixel
            // panel gives 815-pixel sections.
            titlePanel.Width = mainShadowPanel.Width - 20;
            // Called directly so the resize layout applies once at startup instead of waiting for
            // the first Resize event. It runs after titlePanel is sized but before the other
            // sections are.
            OnResize(this, EventArgs.Empty);

            batcomDataPanel.Width = mainShadowPanel.Width - 20;

            batteryDataPanel.Width = mainShadowPanel.Width - 20;
            usageDataPanel.Width = mainShadowPanel.Width - 20;
            profileDataPanel.Width = mainShadowPanel.Width - 20;
            counterDataPanel.Width = mainShadowPanel.Width - 20;
            counterDataPanel.Width = mainShadowPanel.Width - 20;
            totalDataPanel.Width = mainShadowPanel.Width - 20;

            // All nine event-derived labels depend on the same ShowEventsTable flag, so one
            // license switch toggles all of them together.
            SetAccessRights(this.countEventLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.capacityLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.loadingLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.unLoadingLabel, License.BatcomAccess.ShowEventsTable);

            SetAccessRights(this.dischargeLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.amongChargeLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.electrolyteLevelLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.lowTemperatureLabel, License.BatcomAccess.ShowEventsTable);
            SetAccessRights(this.highTemperatureLabel, License.BatcomAccess.ShowEventsTable);

            excelExportButtonItem.Visible = License.BatcomAccess.ExcelExport;

            // The stored path is loaded only when it is non-empty and the file exists, so a
            // missing or moved logo leaves logoPictureBox as it was.
            var logoPath = Globals.User.GetOrCreateProperty("User", "Layout", "Logo", null, true);
            if (!String.IsNullOrEmpty(logoPath.Value) && System.IO.File.Exists(logoPath.Value))
                logoPictureBox.Image = Image.FromFile(logoPath.Value);

            // Needs level 40 or higher, while AdvancedPrinting needs only 30; a level-35 license
            // therefore gets advanced printing but not this button.
            editStateLights.Visible = License.BatcomAccess.Level >= 40;

            batcomDataTitlePanel.Title = License.Instance.BatcomName + "-" + Globals.Translator.Translate("Daten");

            // This first Refresh performs the initial binding, so LoadEvents(false) is already
            // called during construction.
            Refresh();
        }

        /// <summary>
        /// Enabled follows the flag. The font is rebuilt because a Font cannot be changed in place;
        /// family and size carry over, and the flag switches only the Strikeout bit of the style.
        /// </summary>
        public void SetAccessRights(Valtevel.Gui.Controls.Input.PanLabel label, bool hasAccess)
        {
            label.Enabled = hasAccess;
            label.Font = new Font(label.Font.FontFamily, label.Font.Size, hasAccess ? label.Font.Style | FontStyle.Strikeout : label.Font.Style & ~FontStyle.Strikeout);
        }

        #region ***** IMPORTANT *****

        /// <summary>
        /// The battery is stored only as titlePanel.PersistentObject. The getter casts whatever is
        /// there, so null reads back as null and an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        public Battery Battery
        {
            get
            {
                return (Battery)titlePanel.PersistentObject;
            }
            set
            {
                // Events are loaded before any panel receives the object. A null value skips
                // loading and sets every panel's object to null.
                if (value != null)
                {
                    value.LoadEvents(false);
                }
                // customerDataPanel and createdByDataPanel are not bound here; Refresh binds them
                // to the battery's Customer instead.
                this.titlePanel.PersistentObject = value;
                this.batcomDataPanel.PersistentObject = value;

                this.batteryDataPanel.PersistentObject = value;
                this.usageDataPanel.PersistentObject = value;
                this.profileDataPanel.PersistentObject = value;
                this.counterDataPanel.PersistentObject = value;

                this.totalDataPanel.PersistentObject = value;
            }
        }

        /// <summary>
        /// Each log list is read through the Battery property, so it reflects whichever battery is
        /// currently bound; with none bound, these getters throw NullReferenceException.
        /// </summary>
        public List<ChargingLog> DischargeLogs
        {
            get
            {
                return this.Battery.DischargeLogs;
            }
        }
        public List<ChargingLog> HighTemperatureLogs
        {
            get
            {
                return this.Battery.HighTemperatureLogs;
            }
        }
        public List<ChargingLog> LowTemperatureLogs
        {
            get
            {
                return this.Battery.LowTemperatureLogs;
            }
        }
        public List<ChargingLog> BadElectrolyteLevelLogs
        {
            get
            {
                return this.Battery.BadElectrolyteLevelLogs;
            }
        }
        public List<ChargingLog> IntermediateLogs
        {
            get
            {
                return this.Battery.IntermediateLogs;
            }
        }
        public List<ChargingLog> FullChargeLogs
        {
            get
            {
                return this.Battery.FullChargeLogs;
            }
        }

        /// <summary>
        /// Each chart accessor casts the first container of its control's ChartPanel. If a designer
        /// change puts a different container type first, the cast throws InvalidCastException.
        /// </summary>
        public ChartXy Chart
        {
            get
            {
                return (ChartXy)chartControl1.ChartPanel.ChartContainers[0];
            }
        }

        public PieChart Chart2
        {
            get
            {
                return (PieChart)chartControl2.ChartPanel.ChartContainers[0];
            }
        }

        public PieChart Chart3
        {
            get
            {
                return (PieChart)chartControl3.ChartPanel.ChartContainers[0];
            }
        }

        public ChartXy Chart4
        {
            get
            {
                return (ChartXy)chartControl4.ChartPanel.ChartContainers[0];
            }
        }

        public PieChart Chart5
        {
            get
            {
                return (PieChart)chartControl5.ChartPanel.ChartContainers[0];
            }
        }

        /// <summary>
        /// Evaluated on every read against level 30, so it always uses the license level current at
        /// the time of the call.
        /// </summary>
        public bool AdvancedPrinting { get { return License.BatcomAccess.Level >= 30; } }

        #endregion
        #region ***** METHOD *****

        /// <summary>
        /// Takes the same path as the constructor's last step.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        public override void Refresh()
        {
            // The flag stays set for the whole rebuild and is cleared just before base.Refresh
            // repaints.
            Globals.Loading = true;

            // Assigning the same battery still runs the setter, so every refresh reloads events
            // and rebinds all seven panels.
            Battery = _Battery;

            // Series are cleared on all five charts before SetCharges runs, so anything it adds
            // goes onto empty charts.
            Chart.ChartSeries.Clear();
            Chart2.ChartSeries.Clear();
            Chart3.ChartSeries.Clear();
            Chart4.ChartSeries.Clear();
            Chart5.ChartSeries.Clear();

            // SetCharges runs before SetStateLights, and both run after the battery is bound
            // through the property above.
            SetCharges();
            SetStateLights();

            // Battery here is the getter, so it reads back the object just bound to titlePanel.
            // Both address panels get the same Customer instance.
            this.customerDataPanel.PersistentObject = Battery.Customer;
            this.createdByDataPanel.PersistentObject = Battery.Customer;

            Globals.Loading = false;
            // Control.Refresh invalidates the form and its children and repaints them immediately,
            // so the new data shows without waiting for the next paint cycle.
            base.Refresh();
        }

        #endregion
    }
}
