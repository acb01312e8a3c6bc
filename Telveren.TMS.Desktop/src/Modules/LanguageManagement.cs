using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valtevel;
using Valtevel.Core.Language;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using static Valtevel.Globals;

namespace Telveren.TMS.Desktop.Modules
{
    /// <summary>
    /// Language management (translator licence): the languages of admin.db and their translations; an edited
    /// value is saved to the Translations table, so DbTranslator returns it.
    /// </summary>
    public class LanguageManagement : PanModule
    {
        public static LanguageManagement Instance { get; private set; }

        public ComboBox LanguageBox { get; } = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        public DataGridView TranslationGrid { get; } = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public Language SelectedLanguage => LanguageBox.SelectedItem as Language;

        public LanguageManagement() : base() { }

        public LanguageManagement(PanTree tree) : base(tree)
        {
            Instance = this;
            TranslationGrid.Columns.Add("Category", Translator.Translate("Kategorie"));
            TranslationGrid.Columns.Add("Shortname", Translator.Translate("Schlüssel"));
            TranslationGrid.Columns.Add("Value", Translator.Translate("Übersetzung"));
            TranslationGrid.Columns[0].ReadOnly = TranslationGrid.Columns[1].ReadOnly = true;
            LanguageBox.SelectedIndexChanged += (o, e) => ShowTranslations();
            TranslationGrid.CellEndEdit += (o, e) =>
            {
                var row = TranslationGrid.Rows[e.RowIndex];
                SaveTranslation((Translation)row.Tag, Convert.ToString(row.Cells[2].Value));
            };
            modulePanel.Controls.Add(TranslationGrid);
            modulePanel.Controls.Add(LanguageBox);
        }

        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        public override void RefreshModule()
        {
            base.RefreshModule();
            var selected = SelectedLanguage?.Id;
            LanguageBox.Items.Clear();
            foreach (var language in DataManager.GetWhere<Language>("1 = 1").OrderBy(l => l.Id))
                LanguageBox.Items.Add(language);
            LanguageBox.SelectedItem = LanguageBox.Items.Cast<Language>().FirstOrDefault(l => l.Id == selected)
                ?? LanguageBox.Items.Cast<Language>().FirstOrDefault();
        }

        private void ShowTranslations()
        {
            TranslationGrid.Rows.Clear();
            var language = SelectedLanguage;
            if (language == null)
                return;
            var translations = DataManager.GetWhere<Translation>("languageId = " + language.Id + " AND (isDeleted IS NULL OR isDeleted = 0)");
            foreach (var t in translations.OrderBy(t => t.Category).ThenBy(t => t.Shortname))
            {
                int row = TranslationGrid.Rows.Add(t.Category, t.Shortname, t.Value);
                TranslationGrid.Rows[row].Tag = t;
            }
        }

        /// <summary>
        /// Saves the value and empties the cache of the running translator, which reads it again from admin.db.
        /// </summary>
        public void SaveTranslation(Translation translation, string value)
        {
            translation.Value = value ?? "";
            translation.IsNew = false;
            translation.Save();
            (Translator as DbTranslator)?.ClearCache();
        }
    }
}
