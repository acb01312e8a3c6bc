/*
 * Exports the charger report to an Excel file and also holds a panel-shifting routine and form
 * disposal. The export asks for a save path, copies an Excel template there and lets
 * ChargerReportXls generate, save and show the workbook. The template matches the current language
 * when one exists; otherwise a default template is used and both translators switch to the default
 * language. The translators captured at the start are restored after the try block.
 */
using Valtevel.Core.Language;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using Telveren.TMS.Desktop.Model.Belatron;
using Telveren.TMS.Core.Language;
using Telveren.TMS.Desktop.Docs;
using System.IO;
using System.Diagnostics;
using Valtevel;
using Valtevel.Core;
using Telveren.TMS.Core;
using System.Drawing;
using DevComponents.DotNetBar.Charts.ExtendedOptions;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Controls;
using Telveren.TMS.Desktop.Controls;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public partial class ReportForm : PanForm
    {
        private void excelExportButtonItem_Click(object sender, EventArgs e)
        {
            // Kept so that a switch to the default language during export can be undone at the
            // end.
            var panTranslator = Globals.Translator;
            var tmsTranslator = Config.Translator;

            try
            {

                // Suggested path is the application data Docs folder plus the charger identifier
                // and today's date, for example Report_<id>_<yyyy-MM-dd>.xls.
                var templatePath = FileTools.GetDefaultPath(DefaultFolder.ApplicationData) + @"\Docs\Report_" + Charger.Identifier + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xls";
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    //Set inital dir
                    int i = templatePath.LastIndexOf('\\');
                    // With no backslash, i is -1, so no initial directory is set and the whole
                    // path becomes the file name.
                    if (i != -1)
                        sfd.InitialDirectory = templatePath.Substring(0, i + 1);

                    sfd.FileName = templatePath.Substring(i + 1);
                    sfd.Filter = Globals.Translator.Translate("EXCEL") + "|*.xls;*.xlsx|" + Globals.Translator.Translate("Alle Dateien") + "|*.*";
                    sfd.DefaultExt = "xlsx";

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        templatePath = sfd.FileName;
                        // The template name uses the upper-cased language key of the current
                        // translator.
                        string templateRootPath = Globals.WorkingDirectory + "\\Docs\\" + @"Batterie-Auswertung_" + Globals.Translator.LanguageKey.ToUpper() + ".xls";
                        if (File.Exists(templateRootPath))
                        {
                            // Overwrite is true, so a file already at the chosen path is replaced
                            // by the template.
                            System.IO.File.Copy(templateRootPath, templatePath, true);
                        }
                        else
                        {
                            // Fallback template; switching the translators makes the generated
                            // text use the default language.
                            System.IO.File.Copy(Globals.WorkingDirectory + "\\Docs\\" + @"Batterie-Auswertung.xls", templatePath, true);
                            //Switch to default language
                            Globals.Translator = new DbTranslator(Program.DefaultLanguage);
                            Config.Translator = new CoreTranslator(Globals.Translator);
                        }

                        var excelPackage = new ChargerReportXls(templatePath, Charger);
                        // Cleared in the finally block, so it is reset even when generation fails.
                        Globals.Loading = true;

                        //Generate + Save File
                        excelPackage.Generate();
                        excelPackage.Save();
                        excelPackage.Show();
                    }
                }

            }
            catch (Exception ex)
            {
                // Matches the text of a file-in-use error and asks the user to close the open
                // workbook; every other error gets the Excel-not-installed message along with the
                // exception.
                if (ex.Message.IndexOf(@"Der Prozess kann nicht auf die Datei") != -1)
                    ErrorForm.ShowError(Globals.Translator.Translate("Bitte alle Instanzen zum Excel-Dokument schließen"));
                else
                    ErrorForm.ShowError(Globals.Translator.Translate("Excel konnte nicht gefunden werden. Bitte stellen Sie sicher, dass Excel installiert ist."), ex);
            }
            finally
            {
                Globals.Loading = false;
            }

            // Runs after the try block and undoes any fallback language switch.
            Globals.Translator = panTranslator;
            Config.Translator = tmsTranslator;
        }

        private void ReportForm_Load(object sender, EventArgs e)
        {
        }

        private void PanelBounceTest()
        {

            Dictionary<PanDataPanel, TitlePanel> panelDict = new Dictionary<PanDataPanel, TitlePanel>();
            panelDict.Add(usageDataPanel, usageDataTitlePanel);
            panelDict.Add(profileDataPanel, profileTitlePanel);
            panelDict.Add(counterDataPanel, counterDataTitlePanel);
            panelDict.Add(totalDataPanel, errorPanel);

            usageDataPanel.Visible = false;

            // For each pair whose title panel is hidden, that data panel and every panel after it
            // move up by its height. If profileTitlePanel is hidden, index 1 gives a range of 3:
            // profile, counter and total panels.
            foreach (var panel in panelDict)
            {
                if (!panel.Value.Visible)
                {
                    foreach (var currentPanel in panelDict.Keys.ToList().GetRange(panelDict.Keys.ToList().IndexOf(panel.Key), panelDict.Count - panelDict.Keys.ToList().IndexOf(panel.Key)))
                    {
                        currentPanel.Location = new Point(currentPanel.Location.X, currentPanel.Location.Y - panel.Key.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
