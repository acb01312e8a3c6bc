/*
 * The report form's state-light and export logic. Clicking a warning label opens a modal event
 * table for the current Battery, filled by a battery-specific handler or, for capacity, by an
 * explicit column mapping. SetStateLights colours panels and picks images from rule-set groups by
 * their list position, and the rule-set editor calls it again when it closes. The Excel export
 * copies a language-specific template to a user-chosen path, then fills, saves and shows it. It
 * sets Globals.Loading around the work and restores the saved translators at the end.
 */
using Valtevel.Core.Tools;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Controls;
using Telveren.TMS.Desktop.Docs;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using DevComponents.DotNetBar.Charts;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Extensions;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CoreTranslator = Telveren.TMS.Core.Language.CoreTranslator;
using Config = Telveren.TMS.Core.Config;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    public partial class ReportForm : PanForm
    {
        private void unLoadingLabel_Click(object sender, EventArgs e)
        {
            // Each warning label opens a modal event table titled with the label's own text; the
            // handler class decides which events of Battery it lists.
            EventTableForm form = new EventTableForm(unLoadingLabel.Text);
            form.Handler = new Handler.Batcom.Unloadinghandler(Battery);
            form.ShowDialog();
        }
        private void electrolyteLevelLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(electrolyteLevelLabel.Text);
            form.Handler = new Handler.Batcom.ElectrolytLevelHandler(Battery);
            form.ShowDialog();
        }
        private void highTemperatureLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(highTemperatureLabel.Text);
            form.Handler = new Handler.Batcom.HighTemperatureHandler(Battery);
            form.ShowDialog();
        }
        private void lowTemperatureLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(lowTemperatureLabel.Text);
            form.Handler = new Handler.Batcom.LowTemperatureHandler(Battery);
            form.ShowDialog();
        }
        private void capacityLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(capacityLabel.Text);
            // Only start events of loading or unloading logs go to GetChargingLog. Each dictionary
            // key is a member of a charging-log entry, mapped to the column that shows it, with
            // date columns using a day-first, 24-hour format.
            form.Data.SetData(Battery.DataManager, LogTools.GetChargingLog(Battery.BatcomDevice.KnownEventLogs.Where(log => (log.IsUnloading || log.IsLoading) && log.IsStartEvent).ToList()),
                l => new Dictionary<object, PanColumnInfo>
                {
                    { l.StartTime, new PanDateTimeColumnInfo("Startdatum", "dd.MM.yyyy HH:mm:ss") },
                    { l.StartSOC, new PanTextBoxColumnInfo("Start-SOC [%]") },
                    { l.EndTime, new PanDateTimeColumnInfo("Enddatum", "dd.MM.yyyy HH:mm:ss") },
                    { l.EndSOC, new PanTextBoxColumnInfo("End-SOC [%]") },
                    { l.AmpereHours, new PanTextBoxColumnInfo("[Ah]") },
                    { l.WorkingTimeDuration, new PanTextBoxColumnInfo("Entladezeit") },
                    { l.IdleTimeDuration, new PanTextBoxColumnInfo("Ruhezeit") },
                    { l.TotalTimeDuration, new PanTextBoxColumnInfo("Betriebszeit") },
                    { l.State, new PanTextBoxColumnInfo ("Bemerkung") }
                });
            ControlTools.FormatDataGridView(form.Data);
            form.ShowDialog();
        }

        private void dischargeLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(dischargeLabel.Text);
            form.Handler = new Handler.Batcom.DischargeHandler(Battery);
            form.ShowDialog();
        }
        private void amongChargeLabel_Click(object sender, EventArgs e)
        {
            EventTableForm form = new EventTableForm(amongChargeLabel.Text);
            form.Handler = new Handler.Batcom.AmongChargeHandler(Battery);
            form.ShowDialog();
        }
        public void SetStateLights()
        {
            // Groups are read by position, not by id, so this needs at least seven groups in a
            // fixed order. Positions 0–4 are the five panels, 5 is the thumb image and 6 is the
            // lost-capacity image.
            var ruleSetList = Program.DataManager.GetAll<RuleSetGroup>();

            dischargePanel.Style.BackColor1.Color = ruleSetList[0].GroupWarnLevel.RGBColor;
            amongChargePanel.Style.BackColor1.Color = ruleSetList[1].GroupWarnLevel.RGBColor;
            electrolyteLevelPanel.Style.BackColor1.Color = ruleSetList[2].GroupWarnLevel.RGBColor;
            lowTemperaturePanel.Style.BackColor1.Color = ruleSetList[3].GroupWarnLevel.RGBColor;
            highTemperaturePanel.Style.BackColor1.Color = ruleSetList[4].GroupWarnLevel.RGBColor;

            // Only pure green and pure yellow pick their images; any other colour falls to red.
            // Color's == also compares the name and known-colour state, so a named Color.Lime
            // would not match FromArgb(0, 255, 0).
            if (ruleSetList[5].GroupWarnLevel.RGBColor == Color.FromArgb(0, 255, 0))
            {
                thumbPictureBox.Image = Properties.Resources.greenThumb;
            }
            else if (ruleSetList[5].GroupWarnLevel.RGBColor == Color.FromArgb(255, 255, 0))
            {
                thumbPictureBox.Image = Properties.Resources.yellowThumb;
            }
            else
            {
                thumbPictureBox.Image = Properties.Resources.redThumb;
            }

            if (ruleSetList[6].GroupWarnLevel.RGBColor == Color.FromArgb(0, 255, 0))
            {
                lostCapacityPictureBox.Image = Properties.Resources.greenCapacity;
            }
            else if (ruleSetList[6].GroupWarnLevel.RGBColor == Color.FromArgb(255, 255, 0))
            {
                lostCapacityPictureBox.Image = Properties.Resources.yellowCapacity;
            }
            else
            {
                lostCapacityPictureBox.Image = Properties.Resources.redCapacity;
            }


        }

        private void excelExportButtonItem_Click(object sender, EventArgs e)
        {
            // The current translators are saved here because the template fallback below may swap
            // them for the default language. They are put back at the end of the method.
            var langPan = Globals.Translator;
            var langCore = Config.Translator;
            try
            {
                // The default name is built from the battery identifier and today's date, for
                // example ...\Docs\Report_<id>_2024-01-31.xls, under the desktop Batcom default
                // folder.
                string path = FileTools.GetDefaultPath(DefaultFolder.DesktopBatcom, false) + @"\Docs\Report_" + Battery.BatcomDevice.BatteryIdentifier + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xls";
                if (path != null)
                {

                    bool savePath = true;

                    if (savePath)
                    {
                        // Let user browse a save filename
                        using (SaveFileDialog sfd = new SaveFileDialog())
                        {
                            // The default path is split at its last backslash. The directory goes
                            // to InitialDirectory and the rest becomes the suggested file name;
                            // with no backslash, pos + 1 is 0 and the whole string is the name.
                            int pos = path.LastIndexOf('\\');

                            if (pos != -1)
                            {
                                sfd.InitialDirectory = path.Substring(0, pos + 1);
                            }

                            sfd.FileName = path.Substring(pos + 1);
                            sfd.Filter = Globals.Translator.Translate("EXCEL") + "|*.xls;*.xlsx|" + Globals.Translator.Translate("Alle Dateien") + "|*.*";
                            sfd.DefaultExt = "xlsx";

                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                path = sfd.FileName;
                            }
                            else
                            {
                                // A cancelled dialog sets path to null, which skips the copy and
                                // generation below.
                                path = null;
                            }
                        }
                    }

                    if (path != null)
                    {
                        try
                        {
                            // The template matching the current language key, upper-cased, is
                            // preferred. Copy overwrites an existing report at the chosen path.
                            var source = Globals.WorkingDirectory + @"\Docs\Batterie-Auswertung_" + Globals.Translator.LanguageKey.ToUpper() + ".xls";
                            if (System.IO.File.Exists(source))
                            {
                                System.IO.File.Copy(source, path, true);
                            }
                            else
                            {
                                System.IO.File.Copy(Globals.WorkingDirectory + @"\Docs\Batterie-Auswertung.xls", path, true);
                                // When only the generic template exists, the translators switch to
                                // the default language so the generated text matches that
                                // template.
                                Globals.Translator = new DbTranslator(Program.DefaultLanguage);
                                Config.Translator = new CoreTranslator(Globals.Translator);
                            }

                        }
                        catch (Exception ex)
                        {
                            // A copy failure is recognised as "file in use" by matching the German
                            // system message text. The user is then asked to close Excel and the
                            // export stops; any other error is rethrown.
                            if (ex.Message.IndexOf("Der Prozess kann nicht auf die Datei") != -1)
                            {
                                ErrorForm.ShowError(Globals.Translator.Translate("Bitte alle Instanzen zum Excel-Dokument schließen"));
                                return;
                            }
                            else
                            {
                                throw (ex);
                            }
                        }




                        // The document works on the copied template at the chosen path. Generate
                        // must run before Save, and Show opens the saved file.
                        BatteryReportXls doc = new BatteryReportXls(path, Battery);

                        Globals.Loading = true;
                        doc.Generate();
                        doc.Save();
                        doc.Show();
                    }
                }
            }
            catch (COMException ex)
            {
                // A COM failure whose message contains this class identifier is reported as Excel
                // not being installed; other COM errors are rethrown. The finally block clears
                // Globals.Loading on every path out of the try.
                if (ex.Message.IndexOf("{00024500-0000-0000-C000-000000000046}") != -1)
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("Excel konnte nicht gefunden werden. Bitte stellen Sie sicher, dass Excel installiert ist."), ex);
                }
                else
                {
                    throw (ex);
                }
            }
            finally
            {
                Globals.Loading = false;
            }

            Globals.Translator = langPan;
            Config.Translator = langCore;
        }
        public Expression<Func<RuleSet, Dictionary<object, PanColumnInfo>>> getRuleSetListMappingExpression()
        {
            // The mapping is returned as an expression tree rather than a compiled delegate, so
            // SetData receives the member accesses that bind each RuleSet property to a column.
            // Only "Maximaler Wert" is passed true.
            return l =>
                new Dictionary<object, PanColumnInfo>
                {
                    { l.Property.GermanName, new PanTranslationColumnInfo("Eigenschaft", false) },
                    { l.MaxValue, new PanDoubleColumnInfo("Maximaler Wert", true) },
                    { l.Property.Unit, new PanTextBoxColumnInfo("Einheit", false) },
                    { l.ColorWarnLevel.ColorWarnLevel, new PanTextBoxColumnInfo("Warnlevel", false) }
                };
        }

        private void editStateLights_Click(object sender, EventArgs e)
        {
            RulesetForm form = new RulesetForm();
            // Only rule sets whose property id is below 12 are offered for editing.
            form.RuleSetList = Program.DataManager.GetAll<RuleSet>().Where(x => x.Property.Id < 12).ToList();
            form.Data.SetData(Program.DataManager, form.RuleSetList, getRuleSetListMappingExpression());
            form.Refresh();
            form.StartPosition = FormStartPosition.CenterParent;
            // Once the editor closes, the lights are recalculated from the stored groups so the
            // edits show at once. Loading is set for the length of that refresh.
            form.FormClosed += new FormClosedEventHandler((o, ev) =>
            {
                Globals.Loading = true;
                SetStateLights();
                Globals.Loading = false;
            });
            form.ShowDialog();
        }

        private void RemoveClickEvent(PanLabel label)
        {
            // Control keeps its Click handlers in its protected Events list under a private static
            // key named EventClick. Both are reached through reflection.
            FieldInfo f1 = typeof(Control).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic);
            object obj = f1.GetValue(label);
            PropertyInfo pi = label.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            EventHandlerList list = (EventHandlerList)pi.GetValue(label, null);
            // list[obj] returns the combined delegate for the key, so removing it takes off every
            // Click handler on the label at once.
            list.RemoveHandler(obj, list[obj]);
        }
        private void OnResize(object sender, EventArgs e)
        {
            // Both panels split the shadow panel's width minus 57. Floor for the left and ceiling
            // for the right keep the sum exact: width 1000 gives 943, so 471 and 472, with the
            // right panel starting 20 px after the left one ends.
            customerDataPanel.Width = (int)Math.Floor((mainShadowPanel.Width - 57) / 2.0);
            createdByDataPanel.Location = new Point(customerDataPanel.Location.X + customerDataPanel.Width + 20, createdByDataPanel.Location.Y);
            createdByDataPanel.Width = (int)Math.Ceiling((mainShadowPanel.Width - 57) / 2.0);
        }
        void StateChanged(object sender, EventArgs e)
        {
            Action action = new Action(() =>
            {
                // Refresh stays disabled while the battery is still loading events.
                refreshButton.Enabled = !_Battery.IsLoadingEvents;
            });
            // The event may be raised off the UI thread, so the update is marshalled with a
            // blocking Invoke. On the UI thread it runs directly.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void eventHelper1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a chart helper toggles the legend of its chart. This one reacts to
            // MouseClick, while the other three use Click.
            Chart2.Legend.Visible = !Chart2.Legend.Visible;
        }

        private void eventHelper2_Click(object sender, EventArgs e)
        {
            Chart3.Legend.Visible = !Chart3.Legend.Visible;
        }

        private void eventHelper3_Click(object sender, EventArgs e)
        {
            Chart5.Legend.Visible = !Chart5.Legend.Visible;
        }

        private void chartControl4_Click(object sender, EventArgs e)
        {
            Chart4.Legend.Visible = !Chart4.Legend.Visible;
        }
    }
}
