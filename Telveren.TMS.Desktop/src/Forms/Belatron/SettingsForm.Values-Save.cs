/*
 * Moves a charger's settings between the device object behind Charger and the controls of this
 * settings form, and handles printing, import, export and the advanced-settings dialog.
 * RefreshValues fills the lists, limits and selections from Charger.BelatronDevice, and
 * ShowSession puts one charging session into one of the three program panels. Save runs the
 * opposite way: it validates the inputs, copies control values back onto the device and its
 * session objects, calls SavePersonalities, and then refreshes the form. Several settings use the
 * same encoding in both directions, so a change to one side has to be matched on the other.
 */
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Model.Belatron;
using Telveren.TMS.Desktop.Model.Belatron.JSON;
using Telveren.TMS.Desktop.Properties;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using static Valtevel.Globals;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Forms;
using Valtevel.Tools.Tasker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public partial class SettingsForm : PanForm
    {
        /// <summary>
        /// Rebuilds every control from Charger.BelatronDevice, the LoadingPrograms and the
        /// DCOutputModes; the form's Load handler calls it. Most scaled values are divided by 1000
        /// here and multiplied by 1000 again in Save.
        /// </summary>
        public void RefreshValues()
        {
            // The lists are emptied first, so running this again replaces their items instead of
            // adding a second copy.
            cbLoadingProgram1.Items.Clear();
            cbLoadingProgram2.Items.Clear();
            cbLoadingProgram3.Items.Clear();
            dcOutputModeComboBox.Items.Clear();

            if (LoadingPrograms != null)
            {
                foreach (ChargingCharacteristic c in LoadingPrograms)
                {
                    cbLoadingProgram1.Items.Add(c);
                    cbLoadingProgram2.Items.Add(c);
                    cbLoadingProgram3.Items.Add(c);
                }
            }
            // Each program combo shows the NameDE member of its ChargingCharacteristic items, but
            // the selected object itself is what Save reads back.
            cbLoadingProgram1.DisplayMember = "NameDE";
            cbLoadingProgram2.DisplayMember = "NameDE";
            cbLoadingProgram3.DisplayMember = "NameDE";

            foreach (BelatronSettings.DCOutputMode mode in DCOutputModes)
            {
                dcOutputModeComboBox.Items.Add(mode);
            }
            dcOutputModeComboBox.DisplayMember = "Description";



            AmpelTestRadioButton.Checked = Charger.BelatronDevice.LightActiveAfterDisconnect;
            ButtonModeStop.Checked = Charger.BelatronDevice.ButtonModeOnlyStop;
            // The two button-mode radio buttons are set as opposites from the one device flag, and
            // Save reads only ButtonModeStop.
            ButtonModeStartStop.Checked = !ButtonModeStop.Checked;

            // The delay, stored in minutes, is shown as a time of day on today's date, and Save
            // turns it back into Hour*60+Minute; for example, 90 shows as 01:30 and is saved as
            // 90.
            chargingStartDelayTimePicker.Value = DateTime.Now.Date.AddMinutes(Charger.BelatronDevice.ChargingStartDelay);

            openPilotContactInactiveRadioButton.Checked = Charger.BelatronDevice.ChargingStartOnOpenPilotContact;
            openPilotContactActiveRadioButton.Checked = !openPilotContactInactiveRadioButton.Checked;

            // The display settings can be edited only if the device reports a connected display or
            // the license is a developer one, and Save writes them only while this panel is
            // enabled.
            displayPanel.Enabled = License.Instance.IsDeveloper || Charger.BelatronDevice.DisplayConnected;


            // In WinForms, Items cannot be changed while a DataSource is bound, so the binding is
            // removed before the list is cleared and a new list is bound.
            displayLanguageComboBox.DataSource = null;
            displayLanguageComboBox.Items.Clear();
            var languages = Charger.BelatronDevice.Languages;

            var list = new List<ComboBoxItem<LanguageEntry>>();
            foreach (LanguageEntry l in languages)
            {
                // Each language is shown by the native name of the culture built from its Alpha2
                // code, and a code that the culture system does not know throws out of this
                // method.
                System.Globalization.CultureInfo cInfo = new System.Globalization.CultureInfo(l.Alpha2, false);
                list.Add(new ComboBoxItem<LanguageEntry>(cInfo.NativeName, l));
            }

            displayLanguageComboBox.DisplayMember = "DisplayName";
            displayLanguageComboBox.ValueMember = "Value";
            displayLanguageComboBox.DataSource = list;

            // The entry is selected by its Index matching DisplayLanguage, while Save stores the
            // combo's SelectedIndex, meaning its position in the list.
            displayLanguageComboBox.SelectedValue = languages.Where(l => l.Index == Charger.BelatronDevice.DisplayLanguage).FirstOrDefault();

            try
            {
                // The stored mode is used directly as a list position, so an index that is out of
                // range throws and is ignored, and the mode combo is left with no selection.
                this.dcOutputModeComboBox.SelectedIndex = Charger.BelatronDevice.OutputVoltageMode;
            }
            catch { }

            chargerTextbox.Text = Charger.BelatronDevice.DeviceName;
            // The sessions are shown where Save reads them back: MODE2/MODE3 the hardware-coded ones
            // in the three panels, the other modes the default session in the first.
            bool hwCoded = dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE2 || dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE3;
            // Panel 1 shows hardware-coded session 1 for MODE2/MODE3 and the default session for
            // every other mode, each with its own rule for choosing a program.
            ShowSession(hwCoded ? ChargingSessionHWCoded1 : ChargingSessionDefault, hwCoded ? (Func<ChargingCharacteristic, bool>)IsHWCoded1Characteristic : IsDefaultCharacteristic, cbLoadingProgram1, p1voltage, p1current, p1capacity, p1CellCount);
            ShowSession(ChargingSessionHWCoded2, IsHWCoded2Characteristic, cbLoadingProgram2, p2voltage, p2current, p2capacity, p2CellCount);
            ShowSession(ChargingSessionHWCoded3, IsHWCoded3Characteristic, cbLoadingProgram3, p3voltage, p3current, p3capacity, p3CellCount);

            // A null hs, meaning no known hardware number, makes both comparisons false, so both
            // labels get the "*".
            var hs = BelatronSettings.HardwareSetting.GetByHardwareNumber(Charger.BelatronDevice.HardwareNumber);
            // The unit is added to the label's existing text, with a "*" in front of it when the
            // form's nominal value differs from the one listed for the hardware.
            this.deviceNominalCurrentDataPanLabel.Text += (this.NominalCurrent == hs?.NominalCurrent ? "" : "*") + " A";
            this.deviceNominalVoltageDataPanLabel.Text += (this.NominalVoltage == hs?.NominalVoltage ? "" : "*") + " V";

            var temp_unit = Charger.BelatronDevice.DisplayTemperatureUnit;
            // The device's unit index is used only if it is within the combo's item count;
            // otherwise the current selection is kept.
            if (this.displayTempUnitComboBox.Items.Count > temp_unit)
            {
                this.displayTempUnitComboBox.SelectedIndex = temp_unit;
            }

            // The cross-section collection is bound as key/value pairs showing their Key, and the
            // pair whose Value equals the device's CableCrossSection is selected; Save unboxes the
            // selected pair and writes its Value.
            this.crossSectionPanComboBox.DataSource = new BindingSource(BelatronSettings.CrossSections, null);
            this.crossSectionPanComboBox.DisplayMember = "Key";
            this.crossSectionPanComboBox.SelectedItem = BelatronSettings.CrossSections.Where(kvp => kvp.Value == Charger.BelatronDevice.CableCrossSection).FirstOrDefault();


            // Any nonzero stored value counts as active, and the threshold control and its unit
            // are visible only in that case.
            fullDetectionOnChargingStartActiveRadioButton.Checked = (Charger.BelatronDevice.FullDetectionOnChargingStart == 0 ? false : true);
            fullDetectionThresholdUpDown.Visible = fullDetectionOnChargingStartActiveRadioButton.Checked;
            fullDetectionThresholdUnit.Visible = fullDetectionOnChargingStartActiveRadioButton.Checked;

            // The limits and the value are stored in thousandths and shown in whole units; for
            // example, a stored 12500 shows as 12.5. A stored value of 1000 or less shows the
            // control's maximum instead.
            fullDetectionThresholdUpDown.SetMinMax(Convert.ToDecimal(Charger.BelatronDevice.FullDetectionThresholdMin) / 1000,
                Convert.ToDecimal(Charger.BelatronDevice.FullDetectionThresholdMax) / 1000,
                (Charger.BelatronDevice.FullDetectionThreshold > 1000 ? (Convert.ToDecimal(Charger.BelatronDevice.FullDetectionThreshold) / 1000) : fullDetectionThresholdUpDown.Maximum)
                );
            fullDetectionThresholdUpDown.ActivateValue = fullDetectionThresholdUpDown.Value;


            // The cable-length limits are taken from the device divided by 10, and the length
            // itself from CableLenghtInM.
            cableLengthValidatingUpDown.SetMinMax(Charger.BelatronDevice.ChargingCableLengthMin / 10, Charger.BelatronDevice.ChargingCableLengthMax / 10);
            cableLengthValidatingUpDown.Value = Convert.ToDecimal(Charger.BelatronDevice.CableLenghtInM);

            // Only the range is set here; the timeout value is assigned further down, once this
            // range applies.
            displayTimeoutUpDown.SetMinMax(0, Convert.ToDecimal(Charger.BelatronDevice.DisplaySleepmodeMax));


            // The deep-discharge start is active only when the stored threshold is at least 1000
            // and below 1600, and Save writes 1600 when it is inactive.
            ladestartTiefentladungActiveRadioButton.Checked = (Charger.BelatronDevice.LadestartTiefentladungSchwellwert >= 1000 &&
                Charger.BelatronDevice.LadestartTiefentladungSchwellwert < 1600);
            ladestartTiefentladungInactiveRadioButton.Checked = !ladestartTiefentladungActiveRadioButton.Checked;

            // The threshold is shown in thousandths, so 1250 appears as 1.25; a stored value of
            // 1000 or less shows the control's minimum instead.
            ladestartTiefentladungNumericUpDownEx1.SetMinMax(Convert.ToDecimal(Charger.BelatronDevice.LadestartTiefentladungSchwellwertMin) / 1000,
                Convert.ToDecimal(Charger.BelatronDevice.LadestartTiefentladungSchwellwertMax) / 1000,
                (Charger.BelatronDevice.LadestartTiefentladungSchwellwert > 1000 ? (Convert.ToDecimal(Charger.BelatronDevice.LadestartTiefentladungSchwellwert) / 1000) : ladestartTiefentladungNumericUpDownEx1.Minimum)
                );

            // Capacity entry for all three panels is capped at 5000.
            this.p1capacity.Maximum = 5000;
            this.p2capacity.Maximum = 5000;
            this.p3capacity.Maximum = 5000;

            // The cell-count fields and the manual-loading and parallel-mode panels are shown only
            // under a developer license, but Save still writes the cell counts from the controls.
            p1CellCountLabel.Visible = License.Instance.IsDeveloper;
            p2CellCountLabel.Visible = License.Instance.IsDeveloper;
            p3CellCountLabel.Visible = License.Instance.IsDeveloper;
            p1CellCount.Visible = License.Instance.IsDeveloper;
            p2CellCount.Visible = License.Instance.IsDeveloper;
            p3CellCount.Visible = License.Instance.IsDeveloper;
            ManualLoadingPanel.Visible = License.Instance.IsDeveloper;
            ParralelModusPanel.Visible = License.Instance.IsDeveloper;

            displayBrightnessUpDown.SetMinMax(5, 100);

            // Both relay combos are bound to their mode lists, and the mode whose Value matches
            // the device setting is selected; Save casts the selection back to the mode type.
            RelaisModes1ComboBox.DataSource = BelatronSettings.Relais1Mode.Modes;
            RelaisModes1ComboBox.DisplayMember = "Name";
            RelaisModes2ComboBox.DataSource = BelatronSettings.Relais2Mode.Modes;
            RelaisModes2ComboBox.DisplayMember = "Name";

            RelaisModes1ComboBox.SelectedItem = BelatronSettings.Relais1Mode.Modes.Where(m => m.Value == Charger.BelatronDevice.Relais1Mode).FirstOrDefault();
            RelaisModes2ComboBox.SelectedItem = BelatronSettings.Relais2Mode.Modes.Where(m => m.Value == Charger.BelatronDevice.Relais2Mode).FirstOrDefault();

            // Each delay control gets the device's minimum, maximum and current value in one call.
            relais1DelayUpDown.SetMinMax(Charger.BelatronDevice.Relais1DelayMin, Charger.BelatronDevice.Relais1DelayMax, Charger.BelatronDevice.Relais1Delay);
            relais2DelayUpDown.SetMinMax(Charger.BelatronDevice.Relais2DelayMin, Charger.BelatronDevice.Relais2DelayMax, Charger.BelatronDevice.Relais2Delay);

            // A sleep mode of 0 means the display never sleeps; any positive value selects the
            // timeout option and is shown in the up-down.
            inactiveAfterRadioButton.Checked = Charger.BelatronDevice.DisplaySleepmode > 0;
            displayTimeoutUpDown.Value = Convert.ToDecimal(Charger.BelatronDevice.DisplaySleepmode);
            displayBrightnessUpDown.Value = Convert.ToDecimal(Charger.BelatronDevice.DisplayBrightness);

        }


        /// <summary>
        /// Shows one charging session in one panel: the first program for which isChosen returns
        /// true is selected, and the voltage, current, capacity and cell count are copied in. A
        /// null session returns at once and leaves the panel's controls as they were.
        /// </summary>
        private void ShowSession(ChargingSession session, Func<ChargingCharacteristic, bool> isChosen, Valtevel.Gui.Controls.PanComboBox program, ValidatingNumericUpDown voltage, ValidatingNumericUpDown current, ValidatingNumericUpDown capacity, ValidatingNumericUpDown cells)
        {
            if (session == null)
                return;
            // With no LoadingPrograms or no matching program, the selection becomes null.
            program.SelectedItem = LoadingPrograms?.FirstOrDefault(isChosen);
            voltage.Value = session.NominalVoltage;
            current.Value = session.NominalCurrent;
            capacity.Value = session.Capacity;
            cells.Value = session.NumberOfCells;
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            Papyrus Papyrus = new Papyrus(this.shadowPanel1);
            Papyrus.PrintPreview();
        }

        /// <summary>
        /// Opens the advanced settings as a modal dialog centered on this form, and disposes of it
        /// after it closes because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void advancedSettingsButtonItem_Click(object sender, EventArgs e)
        {
            // The global Loading flag is raised only while the dialog is being built and is
            // cleared before it is shown.
            Valtevel.Globals.Loading = true;
            var af = new AdvancedSettingsForm(Charger);
            af.StartPosition = FormStartPosition.CenterParent;
            Valtevel.Globals.Loading = false;
            af.ShowDialog();
            af.Dispose();
        }

        /// <summary>
        /// Fills the form from the device when it first loads.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            RefreshValues();
        }

        private void saveButtonItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Reads a settings file, starting from a default name made of "settings." and the export
        /// extension. Only if the read succeeds are the settings written to the charger, the form
        /// refreshed and a confirmation shown.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            Model.Belatron.JSON.Settings settings = new Model.Belatron.JSON.Settings();

            if (
                settings.ReadFromFile("settings." + Constants.BelatronExportExtension, true, false)
               )
            {
                // Loading is raised while the imported values are written to the charger and the
                // form is refreshed, and it is cleared before the message is shown.
                Valtevel.Globals.Loading = true;
                settings.WriteToCharger(Charger);
                RefreshForm();
                Valtevel.Globals.Loading = false;
                Valtevel.Gui.Forms.MessageForm.Show(Valtevel.Globals.Translator.Translate("Importiert!"));
            }

        }

        /// <summary>
        /// Saves the current form values to the charger without a dialog, reads the full settings
        /// back from the charger and writes them to a file; nothing is exported if the save fails.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            Model.Belatron.JSON.Settings settings = new Model.Belatron.JSON.Settings();


            // Exporting first with Save(true) means the file holds what the form shows, not
            // settings that were loaded before, and no "Gespeichert!" message is shown.
            if (Save(true))
            {
                Valtevel.Globals.Loading = true;
                settings.ReadFromCharger(Charger);
                Valtevel.Globals.Loading = false;

                // The file name is the translated word "Einstellung", then the device name and the
                // date in yyyy-MM-dd form, joined by underscores, and then the export extension.
                string filename = Valtevel.Globals.Translator.Translate("Einstellung") + "_" + this.Charger.BelatronDevice.DeviceName + "_" + DateTime.Now.ToString("yyyy-MM-dd") + "." + Constants.BelatronExportExtension;
                if (
                  settings.WriteToFile(filename, true, false)
                       )
                {
                    Valtevel.Gui.Forms.MessageForm.Show(Valtevel.Globals.Translator.Translate("Exportiert!"));
                }
            }
        }

        /// <summary>
        /// Save the configuration to the charger
        /// </summary>
        /// <returns>True on success</returns>
        private bool Save(bool noDialog = false)
        {
            // The result starts as success and is cleared by a failed validation or by any
            // exception in the copy-and-save block.
            bool saveSucessfull = true;

            // Every ValidatingTextbox and ValidatingNumericUpDown on the form must pass before
            // anything is written; otherwise an error dialog is shown and false is returned.
            if (ValidatingTextbox.CheckAllInputs(this) && ValidatingNumericUpDown.CheckAllInputs(this))
            {
                try
                {
                    // The mode is stored as its position in the DC output mode list, the same
                    // position RefreshValues selects.
                    Charger.BelatronDevice.OutputVoltageMode = (short)dcOutputModeComboBox.SelectedIndex;

                    Charger.BelatronDevice.LightActiveAfterDisconnect = AmpelTestRadioButton.Checked;
                    // This unboxes the selected key/value pair; with no selection it throws, which
                    // the catch turns into a failed save.
                    Charger.BelatronDevice.CableCrossSection = ((KeyValuePair<string, ushort>)crossSectionPanComboBox.SelectedItem).Value;

                    Charger.BelatronDevice.CableLenghtInM = Convert.ToDouble(cableLengthValidatingUpDown.Value);

                    Charger.BelatronDevice.ButtonModeOnlyStop = ButtonModeStop.Checked;
                    // This is the reverse of the time-of-day encoding used in RefreshValues; 01:30
                    // is saved as 90 minutes.
                    Charger.BelatronDevice.ChargingStartDelay = (short)(chargingStartDelayTimePicker.Value.Hour * 60 + chargingStartDelayTimePicker.Value.Minute);

                    Charger.BelatronDevice.ChargingStartOnOpenPilotContact = openPilotContactInactiveRadioButton.Checked;

                    // MODE0/MODE1 write only the default session from panel 1, and MODE2/MODE3
                    // write each hardware-coded session whose panel is visible. For any other
                    // selection, no session is written.
                    if (dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE0 ||
                        dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE1)
                    {
                        if (p1voltage.ValidateLimits() && p1current.ValidateLimits() && p1capacity.ValidateLimits())
                        {
                            ChargingSessionDefault.NominalVoltage = (ushort)p1voltage.Value;
                            ChargingSessionDefault.NominalCurrent = (ushort)p1current.Value;
                            ChargingSessionDefault.Capacity = (ushort)p1capacity.Value;
                            ChargingSessionDefault.NumberOfCells = (ushort)p1CellCount.Value;
                            // The program id comes from the selected characteristic's Index; with
                            // no program selected, this line throws and the save fails.
                            ChargingSessionDefault.ChargingCharacteristicId = ((ChargingCharacteristic)cbLoadingProgram1.SelectedItem).Index;

                            Charger.BelatronDevice.ChargingSessionDefault = ChargingSessionDefault;
                        }
                        else
                        {
                            // A panel value outside its limits aborts the save. Fields assigned
                            // before this point stay on the device object, SavePersonalities is
                            // not reached, and no error dialog is shown.
                            throw new Exception("Bitte überprüfen Sie ihre Eingaben!");
                        }
                    }
                    else if (dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE2 ||
                         dcOutputModeComboBox.SelectedItem == BelatronSettings.DCOutputMode.MODE3)
                    {
                        // Panels that are hidden leave their hardware-coded sessions untouched.
                        if (dcModePanel1.Visible)
                        {
                            if (p1voltage.ValidateLimits() && p1current.ValidateLimits() && p1capacity.ValidateLimits())
                            {
                                ChargingSessionHWCoded1.NominalVoltage = (ushort)p1voltage.Value;
                                ChargingSessionHWCoded1.NominalCurrent = (ushort)p1current.Value;
                                ChargingSessionHWCoded1.Capacity = (ushort)p1capacity.Value;
                                ChargingSessionHWCoded1.NumberOfCells = (ushort)p1CellCount.Value;
                                ChargingSessionHWCoded1.ChargingCharacteristicId = ((ChargingCharacteristic)cbLoadingProgram1.SelectedItem).Index;

                                Charger.BelatronDevice.ChargingSessionHWCoded1 = ChargingSessionHWCoded1;
                            }
                            else
                            {
                                throw new Exception("Bitte überprüfen Sie ihre Eingaben!");
                            }
                        }

                        if (dcOutputModePanel2.Visible)
                        {
                            if (p2voltage.ValidateLimits() && p2current.ValidateLimits() && p2capacity.ValidateLimits())
                            {
                                ChargingSessionHWCoded2.NominalVoltage = (ushort)p2voltage.Value;
                                ChargingSessionHWCoded2.NominalCurrent = (ushort)p2current.Value;
                                ChargingSessionHWCoded2.Capacity = (ushort)p2capacity.Value;
                                ChargingSessionHWCoded2.NumberOfCells = (ushort)p2CellCount.Value;
                                ChargingSessionHWCoded2.ChargingCharacteristicId = ((ChargingCharacteristic)cbLoadingProgram2.SelectedItem).Index;

                                Charger.BelatronDevice.ChargingSessionHWCoded2 = ChargingSessionHWCoded2;
                            }
                            else
                            {
                                throw new Exception("Bitte überprüfen Sie ihre Eingaben!");
                            }
                        }

                        if (dcOutputModePanel3.Visible)
                        {
                            if (p3voltage.ValidateLimits() && p3current.ValidateLimits() && p3capacity.ValidateLimits())
                            {
                                ChargingSessionHWCoded3.NominalVoltage = (ushort)p3voltage.Value;
                                ChargingSessionHWCoded3.NominalCurrent = (ushort)p3current.Value;
                                ChargingSessionHWCoded3.Capacity = (ushort)p3capacity.Value;
                                ChargingSessionHWCoded3.NumberOfCells = (ushort)p3CellCount.Value;
                                ChargingSessionHWCoded3.ChargingCharacteristicId = ((ChargingCharacteristic)cbLoadingProgram3.SelectedItem).Index;

                                Charger.BelatronDevice.ChargingSessionHWCoded3 = ChargingSessionHWCoded3;
                            }
                            else
                            {
                                throw new Exception("Bitte überprüfen Sie ihre Eingaben!");
                            }
                        }
                    }

                    // Only one of the two deep-discharge radio buttons is checked, so either the
                    // scaled value (1.25 becomes 1250) or the 1600 below is written.
                    if (ladestartTiefentladungActiveRadioButton.Checked)
                    {
                        Charger.BelatronDevice.LadestartTiefentladungSchwellwert = (ushort)(ladestartTiefentladungNumericUpDownEx1.Value * 1000);
                    }
                    if (displayPanel.Enabled)
                    {
                        Charger.BelatronDevice.DisplayBrightness = Convert.ToInt16(displayBrightnessUpDown.Value);
                        // Unless the timeout option is checked, 0 is written, which RefreshValues
                        // reads as "never sleeps".
                        Charger.BelatronDevice.DisplaySleepmode = inactiveAfterRadioButton.Checked ? Convert.ToInt16(displayTimeoutUpDown.Value) : (short)0;

                        if (displayLanguageComboBox.SelectedItem != null)
                        {
                            // The list position is stored as the language number.
                            Charger.BelatronDevice.DisplayLanguage = Convert.ToUInt16(displayLanguageComboBox.SelectedIndex);
                        }

                        Charger.BelatronDevice.DisplayTemperatureUnit = (short)displayTempUnitComboBox.SelectedIndex;
                    }

                    Charger.BelatronDevice.FullDetectionOnChargingStart = (fullDetectionOnChargingStartActiveRadioButton.Checked ? (ushort)1 : (ushort)0);
                    // The threshold is written in thousandths, so 12.5 becomes 12500, even when
                    // full detection is inactive.
                    Charger.BelatronDevice.FullDetectionThreshold = (ushort)(fullDetectionThresholdUpDown.Value * 1000);

                    Charger.BelatronDevice.DeviceName = chargerTextbox.Text;

                    if (ladestartTiefentladungInactiveRadioButton.Checked)
                    {
                        // 1600 is outside the 1000–1599 range that RefreshValues treats as active,
                        // so it reads back as inactive.
                        Charger.BelatronDevice.LadestartTiefentladungSchwellwert = 1600;
                    }
                    Charger.BelatronDevice.Relais1Mode = ((BelatronSettings.Relais1Mode)RelaisModes1ComboBox.SelectedItem).Value;
                    Charger.BelatronDevice.Relais2Mode = ((BelatronSettings.Relais2Mode)RelaisModes2ComboBox.SelectedItem).Value;
                    Charger.BelatronDevice.Relais1Delay = (ushort)relais1DelayUpDown.Value;
                    Charger.BelatronDevice.Relais2Delay = (ushort)relais2DelayUpDown.Value;

                    // The values are saved to the device only after every assignment above has
                    // succeeded.
                    Charger.BelatronDevice.SavePersonalities();

                    // The form is reloaded from the device after saving.
                    RefreshForm();

                }
                catch (Exception)
                {
                    // Any exception, including a failed limit check or a missing selection, ends
                    // the save quietly with false.
                    saveSucessfull = false;
                }

            }
            else
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError(Valtevel.Globals.Translator.Translate("Bitte überprüfen Sie ihre Eingaben!"));
                saveSucessfull = false;
            }

            // The confirmation is shown only for a successful save without noDialog, so the export
            // path does not show it.
            if (saveSucessfull && !noDialog)
            {
                Valtevel.Gui.Forms.MessageForm.Show(Valtevel.Globals.Translator.Translate("Gespeichert!"));
            }

            return saveSucessfull;
        }
    }
}
