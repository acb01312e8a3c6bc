/*
 * Shows a handler's charging logs in a grid, with the handler's charts above it, and prints or
 * exports them. Setting Handler fills and formats the grid, adds the handler's chart control to
 * the top panel, and shows the threshold button only for advanced Batcom access when thresholds
 * exist. Printing detaches the print panel, sizes it so every grid row fits without scrollbars,
 * passes it to Papyrus, then docks it back. The global Loading flag is set during refresh and
 * printing and cleared afterwards.
 */
using Valtevel.Core.Tools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Telveren.TMS.Desktop.Handler.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom {
    public partial class EventTableForm : PanForm {
        public static bool UsePrintPreview { get; set; } = false;
        private Handler.Batcom.AbstractHandler _Handler;

		public EventTableForm(string title) {
			InitializeComponent();
            ControlTools.AutoTranslate(this);
            this.Text = title;
            titleLabelX.Text = title;
            // Grid settings are loaded under the form name plus the title, for example
            // "EventTableForm.Log" for the title "Log".
            this.eventDataGridView.LoadUserProperties(this.Name + "." + title);
            this.StartPosition = FormStartPosition.CenterParent;
            topPanelEx.Invalidate();
            Data.Invalidate();

            // No handler exists yet, so this checks only the access level; the Handler setter also
            // requires at least one threshold.
            editStateLights.Visible = License.BatcomAccess.Level >= Valtevel.Core.Data.AccessLevelCategory.Advanced;
            topPanelEx.Visible = false;
            this.Width = 1295;
            Refresh();
        }

        public Panel PrintPanel {
            get { return printPanel; }
        }

        public Handler.Batcom.AbstractHandler Handler{
			get { return _Handler; }
			set {
				_Handler = value;
                // The value must not be null, because its Battery, Logs and Thresholds are read at
                // once.
                eventDataGridView.SetData<ChargingLog>(value.Battery.DataManager, value.Logs, value.FillDataGrid());
                ControlTools.FormatDataGridView(eventDataGridView);
                topPanelEx.Controls.Add(value.GenerateCharts());
                editStateLights.Visible = License.BatcomAccess.Level >= Valtevel.Core.Data.AccessLevelCategory.Advanced && value.Thresholds.Count > 0;
                // The top panel stays hidden unless GenerateCharts supplied a control for it.
                topPanelEx.Visible = (topPanelEx.Controls.Count > 0);
            }
		}

        public Valtevel.Gui.Controls.PanDataGridView Data {
            get { return this.eventDataGridView; }
            set {
                // The grid given takes the place (and background) of the form's own one in the print panel.
                value.Dock = this.eventDataGridView.Dock;
                value.BackgroundColor = this.eventDataGridView.BackgroundColor;
                printPanel.Controls.Add(value);
                // Taking the old grid's child index keeps the docking order, so the new
                // Fill-docked grid still fills the space left by the top panel and title label.
                printPanel.Controls.SetChildIndex(value, printPanel.Controls.GetChildIndex(this.eventDataGridView));
                printPanel.Controls.Remove(this.eventDataGridView);
                this.eventDataGridView = value;
            }
        }

        public override void Refresh() {
            Valtevel.Globals.Loading = true;
            base.Refresh();
            // Handler is null until it is assigned, including during the constructor's own call to
            // Refresh.
            this.Handler?.Refresh();
            topPanelEx.Invalidate();
            Valtevel.Globals.Loading = false;
        }

        /// <summary>
        /// Builds the column mapping for a RuleSet list: property name, maximum value, unit and
        /// warn level, each with its German header.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<Telveren.TMS.Desktop.Model.RuleSet, Dictionary<object, PanColumnInfo>>> getRuleSetListMappingExpression() {
            return ((l) => new Dictionary<object, PanColumnInfo>() {
                            { l.Property.GermanName, new PanTranslationColumnInfo("Eigenschaft", false) },
                            { l.MaxValue, new PanDoubleColumnInfo("Maximaler Wert", true) },
                            { l.Property.Unit, new PanTextBoxColumnInfo("Einheit", false) },
                            { l.ColorWarnLevel.ColorWarnLevel, new PanTextBoxColumnInfo("Warnlevel", false) }
                            });
        }

        private void refreshDataGridButton_Click(object sender, EventArgs e) {
            ((Form)this).Refresh();
        }

		private void EventTableForm_FormClosed(object sender, FormClosedEventArgs e) {
            try{
                // If Handler was never set, this throws, and the empty catch keeps the form
                // closing.
                eventDataGridView.SaveUserProperties(this.Name + "." + this.Handler.Name);
            }
            catch { }
        }

		private void editStateLights_Click(object sender, EventArgs e) {
			EditCfgPropertiesForm form = new EditCfgPropertiesForm(Handler.Thresholds);
            form.ShowDialog();
            // Refreshes the form after the dialog closes, once the thresholds may have been
            // edited.
            Refresh();
        }

        private void excelExportButtonItem_Click(object sender, EventArgs e)
        {
            eventDataGridView.ExportXls();

        }

        private void printButton_Click(object sender, EventArgs e) {
            Print();
        }

        public void PreparePrinting() {
            viewPanelEx.Controls.Remove(printPanel);
            printPanel.Dock = DockStyle.None;
            // The height is the grid's preferred height plus the chart panel and the title, so
            // every row is laid out. The width matches the form width set in the constructor.
            printPanel.Height = eventDataGridView.PreferredSize.Height + topPanelEx.Height + titleLabelX.Height;
            printPanel.Width = 1295;
            eventDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            titleLabelX.Visible = true;
        }

        public void FinishPrinting() {
            printPanel.Dock = DockStyle.Fill;
            eventDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            viewPanelEx.Controls.Add(printPanel);
            titleLabelX.Visible = false;
        }

        public void Print(string printer = null) {
            Valtevel.Globals.Loading = true;
            PreparePrinting();
            try {
                Papyrus papyrus = new Papyrus(this.printPanel);
                papyrus.ScaleMode = Papyrus.PrintScaleMode.FitWidth;
                papyrus.AddPage(this.printPanel, Papyrus.PrintScaleMode.Default);
                // A null printer uses the Print overload that takes no printer name.
                if (printer == null) {
                    papyrus.Print();
                } else {
                    papyrus.Print(printer);
                }
            } catch { }
            // Errors from printing are swallowed above, so the panel is always restored and the
            // flag cleared after PreparePrinting succeeds.
            FinishPrinting();
            Valtevel.Globals.Loading = false;
        }
    }
}
