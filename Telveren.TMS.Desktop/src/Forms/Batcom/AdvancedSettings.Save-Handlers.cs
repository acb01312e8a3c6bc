/*
 * Handles saving, exporting, importing and the live display for the advanced device settings form.
 * Save validates the inputs and pushes cell recognition, log flags and datalog start and stop
 * times to Battery.BatcomDevice. It then applies the data panel, reloads the form and stores the
 * written values in EventStorageSize, RecognitionWithName, StartDate, StartTime and StopDate.
 * IsDirty compares the controls against those stored values, and export and closing use it to
 * offer a Save first. Most change handlers feed RefreshRatio, which redraws the storage-split
 * chart and labels and sets the date and period boxes.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Batcom.JSON;
using Newtonsoft.Json;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class AdvancedSettings : PanForm
    {
        #region Methods


        /// <summary>
        /// Returns true only when every ValidatingTextbox input passes; otherwise it warns and
        /// sends nothing to the device. Before validation it can offer ring storage. That happens
        /// when ring storage is off, a defined period is chosen and the parsed hours exceed
        /// MaxRecordPeriod; for example, 500 hours against a 400-hour maximum triggers the
        /// question.
        /// </summary>
        public bool Save()
        {
            bool success = true;
            int periodHours;
            // The && chain asks only when every earlier condition holds. A non-numeric period
            // skips the question and is left for validation to reject.
            if (!useAsRingStorageCheckbox.Checked && int.TryParse(recordPeriodTextBox.Text, out periodHours) && MaxRecordPeriod < TimeSpan.FromHours(periodHours) && recordPeriodDefinedRadio.Checked &&
                Globals.Ask(Globals.Translator.Translate("Zuwenig Speicher!"),
                Globals.Translator.Translate("Der Speicher reicht für diese Konfiguration nicht aus. Möchten Sie den Ringspeicher aktivieren?")))
            {
                useAsRingStorageCheckbox.Checked = true;
                // Recolours the period box to match the new ring-storage setting before
                // CheckAllInputs runs.
                recordPeriodTextBox.DoColoring();
            }
            if (ValidatingTextbox.CheckAllInputs(this))
            {
                Globals.Loading = true;

                if (autoRecognitionCheckbox.Checked)
                {
                    // A device whose runtime type name is BatcomJDevice gets no recognition
                    // commands, only the local flag. Otherwise the upper cell count is read back
                    // from the device after recognition is enabled.
                    if (Battery.BatcomDevice.GetType().Name != "BatcomJDevice")
                    {
                        Battery.BatcomDevice.SendCommand("EnableCellRecognition");
                        Battery.BatcomDevice._UpperCellCount = (int)Battery.BatcomDevice.SendCommand("GetUpperCellCount");
                    }
                    Battery.BatcomDevice.IsCellRecognitionEnabled = true;
                    
                }
                else
                {
                    if(Battery.BatcomDevice.GetType().Name != "BatcomJDevice")
                        Battery.BatcomDevice.SendCommand("DisableCellRecognition", int.Parse(cellSlider.Text));
                    Battery.BatcomDevice.IsCellRecognitionEnabled = false;
                    Battery.BatcomDevice._UpperCellCount = int.Parse(cellSlider.Text);
                }
                // A slider value of 100 turns data logging off and 0 turns event logging off; any
                // value in between keeps both on.
                Battery.BatcomDevice.UseLogData = ratioSlider.Value != 100;
                Battery.BatcomDevice.UseLogEvent = ratioSlider.Value != 0;

                if (datalogStartTimeDefinedRadio.Checked)
                {
                    // The date text must match dd.MM.yyyy exactly or ParseExact throws. The parsed
                    // time of day is then added to midnight of that date.
                    DateTime date = DateTime.ParseExact(recordDateTextBox.Text, "dd.MM.yyyy", CultureInfo.CurrentCulture);
                    TimeSpan time = BatcomDevice.ParseInDayTimestamp(recordTimeTextBox.Text);
                    Battery.BatcomDevice.DatalogStartDate = date + time;
                }
                else
                {
                    Battery.BatcomDevice.DatalogStartDate = DateTime.Now;
                }


                if (recordPeriodDefinedRadio.Checked)
                {
                    // DatalogStopDate holds a duration, not a point in time; for example, the text
                    // "48" becomes 48 hours.
                    Battery.BatcomDevice.DatalogStopDate = TimeSpan.FromHours(int.Parse(recordPeriodTextBox.Text));
                }
                else
                {
                    // uint.MaxValue seconds is 1193046 whole hours, the literal IsDirty expects
                    // when the maximum period is chosen.
                    Battery.BatcomDevice.DatalogStopDate = TimeSpan.FromSeconds(uint.MaxValue);
                }

                // Apply, reload, then read back: the stored values come from the device after the
                // save, so IsDirty compares against what was actually written.
                panDataPanel.Apply();
                RefreshForm();

                Globals.Loading = false;
                // After a save, the start-time choice returns to the defined option.
                datalogStartTimeDefinedRadio.Checked = true;

                EventStorageSize = Battery.BatcomDevice.EventStorageSize;
                RecognitionWithName = Battery.BatcomDevice.ContainChargerIdentifier;
                StartDate = Battery.BatcomDevice.DatalogStartDateFormatted;
                StartTime = Battery.BatcomDevice.DatalogStartTimeFormatted;
                // Stored as whole-hour text in the same form as recordPeriodTextBox, so IsDirty
                // can compare the two strings directly.
                StopDate = ((int)Battery.BatcomDevice.DatalogStopDate.TotalHours).ToString();

                MessageForm.Show(Globals.Translator.Translate("Gespeichert!"));
            }
            else
            {
                Globals.Warn(Globals.Translator.Translate("Bitte überprüfen Sie ihre Eingaben!"));
                success = false;
            }
            return success;
        }


        private void autoRecognitionCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The manual cell count can only be edited while auto recognition is off.
            cellSlider.Enabled = !autoRecognitionCheckbox.Checked;
        }


        /// <summary>
        /// Event storage share from the last save or load. While it is null,
        /// ratioSlider_ValueChanged shows no warning.
        /// </summary>
        public int? EventStorageSize { get; set; }


        private void ratioSlider_ValueChanged(object sender, EventArgs e)
        {
            // Moving the slider away from the stored size warns that memory will be cleared.
            // Declining snaps the slider back to the device's EventStorageSize. Accepting clears
            // FirstChange, so later moves go unasked.
            if (EventStorageSize != null && EventStorageSize != ratioSlider.Value && FirstChange)
            {
                if (!Globals.Ask(Globals.Translator.Translate("Warnung!"),
                    Globals.Translator.Translate("Eine Veränderung des Speicherbereichs hat das Löschen des Speichers zufolge. Sind Sie sicher?")))
                {
                    ratioSlider.Value = Battery.BatcomDevice.EventStorageSize;
                }
                else
                {
                    FirstChange = false;
                }
            }
            // Runs in every case, including after the slider was snapped back.
            RefreshRatio();
        }


        /// <summary>
        /// This handler and the ones after it only call RefreshRatio, so the chart, labels and box
        /// states follow each change of these controls.
        /// </summary>
        private void datalogCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void eventCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void chargerRecognitionDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void chargerRecognitionEnabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void datalogStartTimeDefinedRadio_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void datalogStartTimeImmediateRadio_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void recordPeriodDefinedRadio_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void recordPeriodMaxRadio_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void recordIntervalTextBox_TextChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void useAsRingStorageCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshRatio();
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
            // While immediate start is selected, the shown date and time stay current, in the same
            // formats Save parses.
            if (datalogStartTimeImmediateRadio.Checked)
            {
                recordDateTextBox.Text = DateTime.Now.ToString("dd.MM.yyyy");
                recordTimeTextBox.Text = DateTime.Now.ToString("HH:mm:ss");
            }
        }


        /// <summary>
        /// The chart lists are rebuilt from scratch each time. Segments are added in the order
        /// event (blue), inactive (black), data (red), and any empty segment is skipped, so
        /// colours, tooltips and points stay aligned by index. For example, EventLogPart 30 and
        /// DataLogPart 50 give 30 blue, 20 black and 50 red.
        /// </summary>
        public void RefreshRatio()
        {
            ratioChart.HundredPctChartStyle.BarColors.Clear();
            ratioChart.DataPointTooltips = new List<string>();
            ratioChart.DataPoints = new List<double>();
            if (EventLogPart > 0)
            {
                ratioChart.HundredPctChartStyle.BarColors.Add(Color.Blue);
                ratioChart.DataPointTooltips.Add(Globals.Translator.Translate("max. $1 Einträge", EventLogCount));
                ratioChart.DataPoints.Add(EventLogPart);
            }
            // The inactive share is whatever remains of 100 after both parts; if both parts add up
            // to 100 it is left out.
            if (100 - (DataLogPart + EventLogPart) > 0)
            {
                ratioChart.HundredPctChartStyle.BarColors.Add(Color.Black);
                ratioChart.DataPointTooltips.Add(Globals.Translator.Translate("Inaktiv"));
                ratioChart.DataPoints.Add(100 - (DataLogPart + EventLogPart));
            }
            if (DataLogPart > 0)
            {
                ratioChart.HundredPctChartStyle.BarColors.Add(Color.Red);
                ratioChart.DataPointTooltips.Add(Globals.Translator.Translate("max. $1 Einträge", DataLogCount));
                ratioChart.DataPoints.Add(DataLogPart);
            }

            eventStoragePercentLabel.Text = EventLogPart + "%";
            eventStoragePercentLabel2.Text = EventLogPart + "%";
            dataLoggerStoragePercentLabel.Text = DataLogPart + "%";
            dataLoggerStoragePercentLabel2.Text = DataLogPart + "%";
            eventCountWithNameLabel.Text = Globals.Translator.Translate("(max. $1 Ereignisse)", EventLogCountWithName);
            eventCountWithoutNameLabel.Text = Globals.Translator.Translate("(max. $1 Ereignisse)", EventLogCountWithoutName);
            eventCount.Text = Globals.Translator.Translate("(entspricht $1 Ereignisaufzeichnungen)", EventLogCount);
            dataLoggerCount.Text = Globals.Translator.Translate("(entspricht $1 Meßpunkte)", DataLogCount);

            recordDateTextBox.Enabled = datalogStartTimeDefinedRadio.Checked;
            recordTimeTextBox.Enabled = datalogStartTimeDefinedRadio.Checked;
            recordPeriodTextBox.Enabled = recordPeriodDefinedRadio.Checked;

            if (datalogStartTimeImmediateRadio.Checked)
            {
                recordDateTextBox.Text = DateTime.Now.ToString("dd.MM.yyyy");
                recordTimeTextBox.Text = DateTime.Now.ToString("HH:mm:ss");
            }

            // With the maximum period chosen, ring storage shows the placeholder "unendlich".
            // Without ring storage it shows the floored hours of MaxRecordPeriod, so 99.7 hours
            // becomes 99.
            if (recordPeriodMaxRadio.Checked)
            {
                if (useAsRingStorageCheckbox.Checked)
                {
                    recordPeriodTextBox.Text = "unendlich";
                }
                else
                {
                    recordPeriodTextBox.Text = ((int)Math.Floor(MaxRecordPeriod.TotalHours)).ToString();
                }
            }
            else
            {
                // Switching back to a defined period replaces the placeholder with the maximum
                // hours, so the box holds a number that Save can parse.
                if (recordPeriodTextBox.Text == "unendlich")
                {
                    recordPeriodTextBox.Text = ((int)Math.Floor(MaxRecordPeriod.TotalHours)).ToString();
                }
            }
            recordPeriodTextBox.DoColoring();
        }


        /// <summary>
        /// The non-short-circuit | evaluates every comparison. The result is true if any validating
        /// box is dirty or the slider, start date, start time, charger recognition or period
        /// differs from the stored values. With the maximum period chosen, it is dirty unless
        /// StopDate is "1193046".
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return
                    ValidatingTextbox.CheckIfIsDirty(this) |
                    EventStorageSize.Value != ratioSlider.Value |
                    StartDate != recordDateTextBox.Text |
                    StartTime != recordTimeTextBox.Text |
                    chargerRecognitionEnabledRadioButton.Checked != RecognitionWithName |
                    (recordPeriodDefinedRadio.Checked ?
                        StopDate != recordPeriodTextBox.Text : StopDate != "1193046")
                ;
            }
        }


        private void exportButton_Click(object sender, EventArgs e)
        {
            // Export goes ahead when nothing is unsaved, or when the user agrees and Save
            // succeeds. Declining, or a failed save, ends it without writing a file.
            bool write = false;
            if (IsDirty)
            {
                if (Globals.Ask(Globals.Translator.Translate("Änderungen nicht geschrieben!"),
                    Globals.Translator.Translate("Änderungen müssen geschrieben werden bevor Sie gespeichert werden können. Möchten Sie die Änderungen schreiben?")))
                {
                    write = Save();
                }
            }
            else
            {
                write = true;
            }
            if (write)
            {
                Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings advancedSettings = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
                Globals.Loading = true;
                advancedSettings.ReadFromBattery(Battery);
                Globals.Loading = false;
                // The success message appears only when WriteToFile returns true.
                if (advancedSettings.WriteToFile("advancedSettings.zip", true, true))
                {
                    MessageForm.Show(Globals.Translator.Translate("Exportiert!"));
                }
            }
        }


        private void importButton_Click(object sender, EventArgs e)
        {
            Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings advancedSettings = new Telveren.TMS.Desktop.Model.Batcom.JSON.AdvancedSettings();
            // The file's settings are written to the battery along with the current slider cell
            // count. The slider then takes the imported _UpperCellCount before the form reloads.
            if (advancedSettings.ReadFromFile("advancedSettings.zip", true, true))
            {
                Globals.Loading = true;
                advancedSettings.WriteToBattery(Battery, int.Parse(cellSlider.Text));
                cellSlider.Value = advancedSettings._UpperCellCount;
                RefreshForm();
                Globals.Loading = false;
                MessageForm.Show(Globals.Translator.Translate("Importiert!"));
            }
        }


        private void deleteButton_Click(object sender, EventArgs e)
        {
            Globals.Loading = true;
            // ShowDialog blocks, so Loading stays set for as long as the delete dialog is open.
            DeleteForm deleteForm = new DeleteForm(Battery);
            deleteForm.ShowDialog();
            Globals.Loading = false;
        }


        private void printButton_Click(object sender, EventArgs e)
        {
            // Builds a print preview from the contents of shadowPanel1.
            Papyrus papyrus = new Papyrus(shadowPanel1);
            papyrus.PrintPreview();
        }

        private void sensorsCurrentMeasureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox sets both CurrentEnabled and TimeSinceLastChargeEnabled. The casts
            // assume sender is a PanCheckBox.
            CurrentEnabled = ((Valtevel.Gui.Controls.PanCheckBox)sender).Checked;
            TimeSinceLastChargeEnabled = ((Valtevel.Gui.Controls.PanCheckBox)sender).Checked;
        }

        private void sensorsElectrolyteMeasureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void sensorsTemperatureMeasureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TemperatureEnabled = ((Valtevel.Gui.Controls.PanCheckBox)sender).Checked;
        }

        private void sensorsMiddleVoltageMeasureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The base handler runs first. When the battery is disconnected or ForceClose is set,
        /// there is no dirty check. If the user agrees to write the changes and Save fails, closing
        /// is cancelled; if the user declines, the form closes and the changes are dropped.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!ForceClose && Battery.IsConnected)
            {
                if (IsDirty)
                {
                    if (Globals.Ask(Globals.Translator.Translate("Änderungen nicht geschrieben!"),
                        Globals.Translator.Translate("Einige Änderungen wurden nicht geschrieben. Möchten Sie die Änderungen schreiben?")))
                    {
                        e.Cancel = !Save();
                    }
                }
            }
        }


        private void BatcomDevice_OnInvalidated(object sender, EventArgs e)
        {
            RefreshForm();
        }


        private void BatcomDevice_OnDisconnect(object sender, EventArgs e)
        {
            // Setting ForceClose before Close makes OnFormClosing skip the unsaved-changes
            // question. BeginInvoke moves the Close onto the UI thread when the event arrives from
            // another thread.
            ForceClose = true;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Close()));
            }
            else
            {
                Close();
            }
        }


        #endregion


        #region Builder


        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
