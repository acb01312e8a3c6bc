/*
 * Provides a settings form for one battery's monitoring device, covering sensors, LCD content,
 * charge and discharge detection, event logging and how device storage is split between data-log
 * records and event records. The Battery setter loads every control from the device, and
 * RefreshForm re-runs it to reload the form. Validators attached to the text boxes gate what the
 * user may enter; the storage properties turn the ratio slider into record counts. The constructor
 * must assign Battery before calling RefreshButtons, because that method and most properties read
 * Battery.BatcomDevice, which is null until the setter has run.
 */
using Valtevel.Core.Tools;
using System;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Controls;
using System.Drawing;
using Telveren.TMS.Core.Batcom;
using static Telveren.TMS.Desktop.License;
using Telveren.TMS.Desktop.Model.Batcom.JSON;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Core.Message;
using Newtonsoft.Json;
using System.Threading;
using System.Globalization;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class AdvancedSettings : PanForm {
        /// <summary>
        /// Designer-created controls; names such as labelX or panCheckBox carry no meaning beyond
        /// their position on the form.
        /// </summary>
        private Valtevel.Gui.Controls.PanCheckBox panCheckBox2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private Valtevel.Gui.Controls.PanDataPanel panDataPanel;
        private DevComponents.DotNetBar.LabelX labelX6;
        private Valtevel.Gui.Controls.PanCheckBox panCheckBox6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private Valtevel.Gui.Controls.PanCheckBox LCDShowTemperatureCheckBox;
        private DevComponents.DotNetBar.LabelX labelX4;
        private Valtevel.Gui.Controls.PanCheckBox panCheckBox4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private Valtevel.Gui.Controls.PanCheckBox panCheckBox3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private Valtevel.Gui.Controls.PanCheckBox LCDShowCurrentCheckBox;
        private DevComponents.DotNetBar.LabelX labelX7;
        private Valtevel.Gui.Controls.PanCheckBox LCDShowTimeSinceLastChargeCheckBox;
        private DevComponents.DotNetBar.ButtonItem saveButtonItem;
        private DevComponents.DotNetBar.LabelX labelX10;
        private Valtevel.Gui.Controls.PanCheckBox sensorsCurrentMeasureCheckBox;
        private DevComponents.DotNetBar.LabelX labelX14;
        private Valtevel.Gui.Controls.PanCheckBox sensorsMiddleVoltageMeasureCheckBox;
        private DevComponents.DotNetBar.LabelX labelX13;
        private Valtevel.Gui.Controls.PanCheckBox sensorsTemperatureMeasureCheckBox;
        private DevComponents.DotNetBar.LabelX labelX11;
        private Valtevel.Gui.Controls.PanCheckBox sensorsElectrolyteMeasureCheckBox;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX21;
        private ValidatingTextbox FullChargeTimeTextBox;
        private DevComponents.DotNetBar.LabelX labelX22;
        private ValidatingTextbox electrolyteDefectTimeTextBox;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX24;
        private Valtevel.Gui.Controls.Input.PanRadioButton LCDTemperatureModeRadioButton1;
        private Valtevel.Gui.Controls.Input.PanRadioButton LCDTemperatureModeRadioButton2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton3;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton7;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton6;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton5;
        private Valtevel.Gui.Controls.Input.PanRadioButton panRadioButton4;
        private DevComponents.DotNetBar.LabelX labelX26;
        private ValidatingTextbox voltagePerCellTextBox;
        private DevComponents.DotNetBar.LabelX labelX28;
        private Valtevel.Gui.Controls.PanCheckBox autoRecognitionCheckbox;
        private DevComponents.DotNetBar.LabelX labelX27;
        private Valtevel.Gui.Controls.Input.PanSlider cellSlider;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX29;
        private ValidatingTextbox voltageDifTextBox;
        private DevComponents.DotNetBar.LabelX labelX31;
        private ValidatingTextbox symmetryTimeTextBox;
        private DevComponents.DotNetBar.LabelX labelX38;
        private Valtevel.Gui.Controls.PanCheckBox useAsRingStorageCheckbox;
        private ValidatingTextbox recordTimeTextBox;
        private DevComponents.DotNetBar.LabelX labelX35;
        private ValidatingTextbox recordIntervalTextBox;
        private DevComponents.DotNetBar.LabelX labelX45;
        private DevComponents.DotNetBar.LabelX labelX44;
        private DevComponents.DotNetBar.LabelX labelX43;
        private DevComponents.DotNetBar.LabelX labelX42;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.LabelX labelX37;
        private ValidatingTextbox recordPeriodTextBox;
        private ValidatingTextbox recordDateTextBox;
        private ShadowPanel shadowPanel1;
        private TitlePanel sensorPanel;
        private TitlePanel eventPanel;
        private System.Windows.Forms.Panel panel7;
        private TitlePanel ledContentPanel;
        private System.Windows.Forms.Panel panel6;
        private TitlePanel ledStatePanel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private DevComponents.DotNetBar.ButtonItem exportButton;
        private DevComponents.DotNetBar.ButtonItem importButton;
        private DevComponents.DotNetBar.LabelX labelX8;
        private ValidatingTextbox restPeriodTextbox;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonItem deleteButton;
        private DevComponents.DotNetBar.ButtonItem printButton;
        private TitlePanel storageManagementPanel;
        private System.Windows.Forms.Panel panel9;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX51;
        private DevComponents.DotNetBar.MicroChart ratioChart;
        private Valtevel.Gui.Controls.Input.PanSlider ratioSlider;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX32;
        private System.Windows.Forms.Panel panel10;
        private Valtevel.Gui.Controls.Input.PanRadioButton chargerRecognitionEnabledRadioButton;
        private Valtevel.Gui.Controls.Input.PanRadioButton chargerRecognitionDisabledRadioButton;
        private DevComponents.DotNetBar.LabelX eventStoragePercentLabel;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.DotNetBar.LabelX labelX52;
        private DevComponents.DotNetBar.LabelX dataLoggerStoragePercentLabel;
        private DevComponents.DotNetBar.LabelX eventCountWithNameLabel;
        private DevComponents.DotNetBar.LabelX eventCountWithoutNameLabel;
        private DevComponents.DotNetBar.LabelX labelX48;
        private DevComponents.DotNetBar.LabelX dataLoggerCount;
        private DevComponents.DotNetBar.LabelX eventCount;
        private DevComponents.DotNetBar.LabelX labelX47;
        private DevComponents.DotNetBar.LabelX labelX49;
        private System.Windows.Forms.Panel panel3;
        private Valtevel.Gui.Controls.Input.PanRadioButton datalogStartTimeImmediateRadio;
        private Valtevel.Gui.Controls.Input.PanRadioButton datalogStartTimeDefinedRadio;
        private DevComponents.DotNetBar.LabelX labelX46;
        private DevComponents.DotNetBar.LabelX labelX56;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.LabelX labelX55;
        private DevComponents.DotNetBar.LabelX labelX50;
        private DevComponents.DotNetBar.LabelX labelX36;
        private System.Windows.Forms.Panel panel11;
        private Valtevel.Gui.Controls.Input.PanRadioButton recordPeriodMaxRadio;
        private Valtevel.Gui.Controls.Input.PanRadioButton recordPeriodDefinedRadio;
        private DevComponents.DotNetBar.LabelX dataLoggerStoragePercentLabel2;
        private DevComponents.DotNetBar.LabelX eventStoragePercentLabel2;
        private DevComponents.DotNetBar.LabelX labelX39;
        private ValidatingTextbox DeepDischargeThresholdTextBox;
        private DevComponents.DotNetBar.LabelX labelX34;
        private ValidatingTextbox chargeDetectionVoltageTextbox;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.LabelX labelX40;
        private DevComponents.DotNetBar.LabelX labelX57;
        private ValidatingTextbox chargeDetectionVoltageDelayTextbox;
        private System.Windows.Forms.Panel panel8;
        private Valtevel.Gui.Controls.Input.PanRadioButton deepDischargeIdentifierRadioButton2;
        private Valtevel.Gui.Controls.Input.PanRadioButton deepDischargeIdentifierRadioButton1;
        private DevComponents.DotNetBar.LabelX labelX59;
        private DevComponents.DotNetBar.LabelX labelX58;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts false; nothing in this class changes it.
        /// </summary>
        private bool ForceClose { get; set; } = false;

        /// <summary>
        /// Starts true; nothing in this class reads or changes it.
        /// </summary>
        public bool FirstChange { get; set; } = true;

        /// <summary>
        /// Builds the controls, registers each text box's range check, loads the battery, then
        /// sizes and shows panels by access level. Validators are registered before Battery is
        /// assigned, so the values the setter writes into the boxes are already subject to them.
        /// </summary>
        public AdvancedSettings(Battery battery) {
            InitializeComponent();
            // Captures the scroll panel's preferred size right after the designer layout, before
            // any panel is resized or hidden below.
            FormDefaultSize = this.shadowPanel1.PreferredSize;
            restPeriodTextbox.OnCheckInput += (asp, con) =>
            {
                // Rest period is a plain number accepted from 5 to 20 inclusive; double.Parse
                // throws on text that is not a number.
                double time = double.Parse(asp.Aspirant);
                asp.OK = (time >= 5 && time <= 20);
            };
            electrolyteDefectTimeTextBox.OnCheckInput += (asp, con) =>
            {
                // The text is parsed as operating days and hours; accepted from 3 seconds up to
                // and including 3 days.
                TimeSpan time = BatcomDevice.ParseFromOperatingDaysAndHours(asp.Aspirant);
                asp.OK = (time <= TimeSpan.FromDays(3) && time.TotalSeconds >= 3);
            };
            FullChargeTimeTextBox.OnCheckInput += (asp, con) =>
            {
                // Accepted from 5 seconds up to and including 5 hours, so "4:00:00" passes and
                // "6:00:00" fails.
                TimeSpan time = BatcomDevice.ParseFromOperatingHours(asp.Aspirant);
                asp.OK = (time <= TimeSpan.FromHours(5) && time.TotalSeconds >= 5);
            };
            voltagePerCellTextBox.OnCheckInput += (asp, con) =>
            {
                // Per-cell voltage accepted from 2.2 to 2.55 inclusive, e.g. 2.4 passes and 2.6
                // fails.
                double voltage = double.Parse(asp.Aspirant);
                asp.OK = (voltage >= 2.2 && voltage <= 2.55);
            };
            restPeriodTextbox.OnCheckInput += (asp, con) =>
            {
                double period = double.Parse(asp.Aspirant);
                asp.OK = (period >= 5 && period <= 20);
            };
            voltageDifTextBox.OnCheckInput += (asp, con) =>
            {
                double period = double.Parse(asp.Aspirant);
                // Whole range 1 to 999 inclusive; a value of 0 is rejected.
                asp.OK = (period >= 1 && period <= 999);
            };
            symmetryTimeTextBox.OnCheckInput += (asp, con) =>
            {
                // Only an upper bound applies: anything up to 23:59:59 passes, including zero.
                TimeSpan time = BatcomDevice.ParseFromOperatingHours(asp.Aspirant);
                asp.OK = (time <= new TimeSpan(23, 59, 59));
            };
            recordIntervalTextBox.OnCheckInput += (asp, con) =>
            {
                // Recording interval accepted from 1 to 255; MaxRecordPeriod multiplies this same
                // text by the record count.
                double period = double.Parse(asp.Aspirant);
                asp.OK = (period >= 1 && period <= 255);
            };
            // The period is checked only when a defined period is chosen and ring storage is off;
            // in every other case OK is forced to true. The entry is whole hours, e.g. "10"
            // becomes 10 h, and must not exceed 9999:59:59 or MaxRecordPeriod.
            recordPeriodTextBox.OnCheckInput += (asp, control) =>
            {
                Boolean result = true;
                if (recordPeriodDefinedRadio.Checked && !useAsRingStorageCheckbox.Checked)
                {
                    TimeSpan time = TimeSpan.FromHours(Convert.ToInt32(asp.Aspirant));
                    result = (time <= BatcomDevice.ParseFromOperatingHours("9999:59:59") && (time <= this.MaxRecordPeriod || useAsRingStorageCheckbox.Checked));
                }
                asp.OK = result;
            };
            // Shared by the start date and start time boxes, so editing either re-checks the
            // combined start moment.
            Telveren.TMS.Desktop.Controls.ValidatingTextbox.CheckTextDel textBoxCheckRecord = (asp, control) =>
            {
                // In the event case the result also depends on both boxes passing their own
                // coloring check, so one bad box marks the other invalid too.
                if (asp.IsEvent)
                {
                    asp.OK &= recordDateTextBox.DoColoring(null);
                    asp.OK &= recordTimeTextBox.DoColoring(null);
                }
                else
                {
                    // ParseExact needs the date exactly in day.month.four-digit-year form; the
                    // time box adds the offset within that day, and the start may not fall before
                    // BatcomProtocol.SaleDate.
                    DateTime recordBegin = DateTime.ParseExact(recordDateTextBox.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    recordBegin += BatcomDevice.ParseInDayTimestamp(recordTimeTextBox.Text);
                    asp.OK = (recordBegin >= BatcomProtocol.SaleDate);
                }
            };
            recordDateTextBox.OnCheckInput += textBoxCheckRecord;
            recordTimeTextBox.OnCheckInput += textBoxCheckRecord;
            // Runs the Battery setter, which fills every control from the device; RefreshButtons
            // below depends on this having happened.
            this.Battery = battery;
            Refresh();
            RefreshButtons();
            this.EventStorageSize = battery.BatcomDevice.EventStorageSize;
            // Snapshots of the device's charger-identifier flag and datalog start and stop as
            // loaded; StopDate is kept as a count of whole hours, truncated by the int cast.
            RecognitionWithName = Battery.BatcomDevice.ContainChargerIdentifier;
            StartDate = Battery.BatcomDevice.DatalogStartDateFormatted;
            StartTime = Battery.BatcomDevice.DatalogStartTimeFormatted;
            StopDate = ((int)Battery.BatcomDevice.DatalogStopDate.TotalHours).ToString();
            // Each title panel is made 20 pixels narrower than the scroll panel, e.g. 800 becomes
            // 780.
            this.sensorPanel.Width = this.shadowPanel1.Width - 20;
            this.ledStatePanel.Width = this.shadowPanel1.Width - 20;
            this.ledContentPanel.Width = this.shadowPanel1.Width - 20;
            this.eventPanel.Width = this.shadowPanel1.Width - 20;
            this.storageManagementPanel.Width = this.shadowPanel1.Width - 20;
            // A WinForms timer ticking once per second on the UI thread, handled by Timer_Tick.
            this.Timer = new System.Windows.Forms.Timer();
            this.Timer.Tick += new EventHandler(Timer_Tick);
            this.Timer.Interval = 1000;
            this.Timer.Start();

            // Deleting needs access level 40 or more; the event and storage panels need 30 or
            // more.
            deleteButton.Visible = (BatcomAccess.Level >= 40);

            eventPanel.Visible = (BatcomAccess.Level >= 30);
            storageManagementPanel.Visible = (BatcomAccess.Level >= 30);
            // Below level 30 the form gets a fixed height of 628 and the storage panel is moved up
            // to the freed position.
            if (BatcomAccess.Level < 30)
            {
                this.Height = 628;
                storageManagementPanel.Location= new Point ( 10,  545);
            }
            
            // Translation runs last so it covers every control as set up above.
            ControlTools.AutoTranslate(this);
        }
        
        /// <summary>
        /// Longest recording the data-log share can hold: interval seconds times record count. With
        /// an interval of 10 and 2867 records this gives 28670 s, about 7 h 58 min. Text that does
        /// not parse as an integer leaves the interval at 0 and the result at zero.
        /// </summary>
        public TimeSpan MaxRecordPeriod
        {
            get
            {
                Int32 eventSize = 0;
                try
                {
                    eventSize = Int32.Parse(recordIntervalTextBox.Text);
                }
                catch { }
                return TimeSpan.FromSeconds(eventSize * DataLogCount);
            }
        }

        /// <summary>
        /// The battery lives on panDataPanel.PersistentObject rather than in a field; setting it
        /// reloads every device-bound control, and RefreshForm re-runs the setter by assigning
        /// Battery to itself.
        /// </summary>
        public Battery Battery {
            get
            {
                return panDataPanel.PersistentObject as Battery;
            }
            set
            {
                panDataPanel.PersistentObject = value;
                // Devices whose runtime type name is not exactly "BatcomJDevice" are queried with
                // SendCommand and no arguments; BatcomJDevice values are read directly from its
                // members. A subclass has a different name and so takes the SendCommand path.
                cellSlider.Value = (value.BatcomDevice.GetType().Name != "BatcomJDevice") ? value.BatcomDevice.SendCommand<int>("GetUpperCellCount", new object[0]) : value.BatcomDevice._UpperCellCount;
                autoRecognitionCheckbox.Checked = (value.BatcomDevice.GetType().Name != "BatcomJDevice") ? value.BatcomDevice.SendCommand<bool>("IsCellRecognitionEnabled", new object[0]) : value.BatcomDevice.IsCellRecognitionEnabled;
                // The manual cell count slider is usable only while automatic recognition is off.
                cellSlider.Enabled = !(autoRecognitionCheckbox.Checked);

                // Without a current sensor the measure box is disabled and cleared; when one
                // exists, its checked state is left as it was.
                sensorsCurrentMeasureCheckBox.Enabled = value.BatcomDevice.IsCurrentSensorAvailable;
                if (!value.BatcomDevice.IsCurrentSensorAvailable){
                    sensorsCurrentMeasureCheckBox.Checked = false;
                }
                // The current and time-since-last-charge LCD options need the sensor to be both
                // available and enabled, and are ticked only when the device's LCD flag is also
                // set.
                LCDShowCurrentCheckBox.Enabled = value.BatcomDevice.IsCurrentSensorEnabled && value.BatcomDevice.IsCurrentSensorAvailable;
                LCDShowCurrentCheckBox.Checked = value.BatcomDevice.IsCurrentSensorEnabled && value.BatcomDevice.IsCurrentSensorAvailable && value.BatcomDevice.LCDShowCurrent;
                LCDShowTimeSinceLastChargeCheckBox.Enabled = value.BatcomDevice.IsCurrentSensorEnabled && value.BatcomDevice.IsCurrentSensorAvailable;
                LCDShowTimeSinceLastChargeCheckBox.Checked = value.BatcomDevice.IsCurrentSensorEnabled && value.BatcomDevice.IsCurrentSensorAvailable && value.BatcomDevice.LCDShowTimeSinceLastCharge;
                // Temperature display and its two mode buttons follow the temperature sensor's
                // enabled state; the box is ticked only if the LCD flag is also set.
                LCDShowTemperatureCheckBox.Enabled = value.BatcomDevice.IsTemperatureSensorEnabled;

                LCDTemperatureModeRadioButton1.Enabled = value.BatcomDevice.IsTemperatureSensorEnabled;
                LCDTemperatureModeRadioButton2.Enabled = value.BatcomDevice.IsTemperatureSensorEnabled;

                LCDShowTemperatureCheckBox.Checked = value.BatcomDevice.IsTemperatureSensorEnabled && value.BatcomDevice.LCDShowTemperature;
                // The start always loads as a defined date and time, never as an immediate start.
                datalogStartTimeDefinedRadio.Checked = true;
                this.recordDateTextBox.Text = value.BatcomDevice.DatalogStartDateFormatted;
                this.recordTimeTextBox.Text = value.BatcomDevice.DatalogStartTimeFormatted;
                // A stop value of uint.MaxValue seconds selects the maximum period; any other
                // value is shown in whole hours rounded down, e.g. 90000 s gives 25.
                if (value.BatcomDevice.DatalogStopDate == TimeSpan.FromSeconds(uint.MaxValue)) {
                    this.recordPeriodMaxRadio.Checked = true;
                }
                else
                {
                    this.recordPeriodDefinedRadio.Checked = true;
                    this.recordPeriodTextBox.Text = ((int)Math.Floor(value.BatcomDevice.DatalogStopDate.TotalHours)).ToString();
                }
                // Recomputed after the slider-dependent controls are loaded, so the ratio display
                // matches the device just read.
                RefreshRatio();

                // Ties the form to this device's disconnect and invalidation events.
                value.BatcomDevice.OnDisconnect += BatcomDevice_OnDisconnect;
                value.BatcomDevice.OnInvalidated += BatcomDevice_OnInvalidated;
            }
        }

        /// <summary>
        /// Write-only; enabling also ticks the box and disabling clears it, so the LCD option
        /// cannot stay ticked while unavailable.
        /// </summary>
        public Boolean CurrentEnabled
        {
            set
            {
                LCDShowCurrentCheckBox.Enabled = value;
                LCDShowCurrentCheckBox.Checked = value;
            }
        }

        public Boolean TimeSinceLastChargeEnabled
        {
            set
            {
                LCDShowTimeSinceLastChargeCheckBox.Enabled = value;
                LCDShowTimeSinceLastChargeCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Switches the temperature box and both mode buttons together, ticking or clearing the box
        /// with them.
        /// </summary>
        public Boolean TemperatureEnabled
        {
            set
            {
                LCDShowTemperatureCheckBox.Enabled = value;
                LCDTemperatureModeRadioButton1.Enabled = value;
                LCDTemperatureModeRadioButton2.Enabled = value;
                LCDShowTemperatureCheckBox.Checked = value;
            }
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Total device storage in bytes, which the slider splits between data-log and event
        /// records.
        /// </summary>
        public int StorageSize
        {
            get
            {
                return Battery.BatcomDevice.StorageSizeInBytes;
            }
        }

        /// <summary>
        /// The slider gives the event percentage, and the data log takes the rest, e.g. a slider at
        /// 30 leaves 70 percent here.
        /// </summary>
        public int DataLogPart
        {
            get
            {
                return 100 - ratioSlider.Value;
            }
        }

        public int EventLogPart
        {
            get
            {
                return ratioSlider.Value;
            }
        }

        /// <summary>
        /// Bytes per data-log record, taken from a freshly built Measure.
        /// </summary>
        public int DataLogSize
        {
            get
            {
                return new Measure().Size;
            }
        }

        /// <summary>
        /// Integer division truncates at each step: 65536 bytes at 70 percent gives 45875 bytes,
        /// and with 16-byte records 2867 records.
        /// </summary>
        public int DataLogCount
        {
            get
            {
                return StorageSize * DataLogPart / 100 / DataLogSize;
            }
        }

        /// <summary>
        /// The two event record sizes come from EventLog instances built with 16 and with 0.
        /// </summary>
        public int EventLogSizeWithName
        {
            get
            {
                return new EventLog( 16 ).Size;
            }
        }

        public int EventLogSizeWithoutName
        {
            get
            {
                return new EventLog( 0 ).Size;
            }
        }

        /// <summary>
        /// Same arithmetic as DataLogCount on the event share, e.g. 65536 bytes at 30 percent gives
        /// 19660 bytes divided by the record size.
        /// </summary>
        public int EventLogCountWithName
        {
            get
            {
                return StorageSize * EventLogPart / 100 / EventLogSizeWithName;
            }
        }

        public int EventLogCountWithoutName
        {
            get
            {
                return StorageSize * EventLogPart / 100 / EventLogSizeWithoutName;
            }
        }

        public Boolean IsEventLogWithName
        {
            get
            {
                return chargerRecognitionEnabledRadioButton.Checked;
            }
        }

        /// <summary>
        /// Picks the count for the record layout the charger-recognition radio buttons currently
        /// select.
        /// </summary>
        public int EventLogCount
        {
            get
            {
                return IsEventLogWithName ? EventLogCountWithName : EventLogCountWithoutName;
            }
        }

        public Boolean RecognitionWithName { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string StopDate { get; set; }

        /// <summary>
        /// Created and started in the constructor.
        /// </summary>
        public System.Windows.Forms.Timer Timer { get; set; }
        /// <summary>
        /// Preferred size of the scroll panel captured in the constructor.
        /// </summary>
        public Size FormDefaultSize { get; set; }

        /// <summary>
        /// Enables delete for every device type except exactly BatcomJDevice and sets up the
        /// charge-detection inputs. The current sensor's enabled state is read once here and
        /// captured by the validators, so a later change takes effect only when this method runs
        /// again.
        /// </summary>
        public void RefreshButtons()
        {
            deleteButton.Enabled = Battery.BatcomDevice.GetType() != typeof(BatcomJDevice);
            this.bar1.Refresh();
            bool isCurrentSensorAvailable = Battery.BatcomDevice.IsCurrentSensorEnabled;
            chargeDetectionVoltageTextbox.OnCheckInput += (asp, con) =>
            {
                // With the current sensor enabled the check leaves OK as the text box set it;
                // without it, voltage must lie from 2.1 to 2.3 inclusive.
                if (!isCurrentSensorAvailable)
                {
                    double voltage = double.Parse(asp.Aspirant);
                    asp.OK = (voltage >= 2.1 && voltage <= 2.3);
                }
            };
            chargeDetectionVoltageDelayTextbox.OnCheckInput += (asp, con) =>
            {
                if (!isCurrentSensorAvailable)
                {
                    // Delay accepted from 2 to 180 inclusive; Int32.Parse rejects decimals such as
                    // "2.5" by throwing.
                    Int32 delay = Int32.Parse(asp.Aspirant);
                    asp.OK = (delay >= 2 && delay <= 180);
                }
            };
            DeepDischargeThresholdTextBox.OnCheckInput += (asp, con) =>
            {
                if (!isCurrentSensorAvailable)
                {
                    // Threshold accepted from 15 to 40 inclusive, checked only when the current
                    // sensor is off.
                    Int32 time = Int32.Parse(asp.Aspirant);
                    asp.OK = (time >= 15 && time <= 40);
                }
            };
            // With the current sensor enabled, both charge-detection boxes are greyed out; the
            // deep discharge threshold box stays editable.
            chargeDetectionVoltageTextbox.Enabled = !isCurrentSensorAvailable;
            chargeDetectionVoltageDelayTextbox.Enabled = !isCurrentSensorAvailable;
        }

        /// <summary>
        /// Reloads all device-bound controls and buttons from the current battery. Loading is
        /// raised and drawing suspended around the reload, and both are reset in reverse order
        /// afterwards, so the two calls must stay paired.
        /// </summary>
        public void RefreshForm()
        {
            Valtevel.Globals.Loading = true;
            Valtevel.Extensions.ExtendedControlDrawing.SuspendDrawing(this);
            // Assigning the property to itself is what re-runs the setter's load logic.
            this.Battery = this.Battery;
            RefreshButtons();
            Valtevel.Extensions.ExtendedControlDrawing.ResumeDrawing(this);
            Valtevel.Globals.Loading = false;
        }

        /// <summary>
        /// Hands off to Save, which writes the form's settings.
        /// </summary>
        private void saveButtonItem_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
