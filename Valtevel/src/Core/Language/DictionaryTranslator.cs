/*
 * Translates keys through an in-memory Translations dictionary and falls back to the key itself
 * when no entry exists. Date formats are settable properties, and the TranslateC overloads turn a
 * null key into a null result.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Language
{
    public class DictionaryTranslator : ITranslator
    {
        public DictionaryTranslator(string languageKey)
        {
            LanguageKey = languageKey;
        }

        public string LanguageKey { get; set; } = "";

        public Dictionary<string, string> Translations { get; private set; } = new Dictionary<string, string>();

        public string DateFormat { get; set; } = "dd.MM.yyyy";

        public string DateTimeFormat { get; set; } = "dd.MM.yyyy HH:mm:ss";

        public string FormatDate(DateTime? date)
        {
            return date == null ? "" : date.Value.ToString(this.DateFormat);
        }

        public string FormatDateTime(DateTime? date)
        {
            return date == null ? "" : date.Value.ToString(this.DateTimeFormat);
        }

        public string Translate(string key)
        {
            // A key missing from Translations is returned unchanged, so untranslated text still
            // shows its key; a null key makes ContainsKey throw, which is why the TranslateC
            // overloads check for null before calling here.
            return Translations.ContainsKey(key) ? Translations[key] : key;
        }

        public string Translate(string key, Dictionary<string, object> parameters)
        {
            return key;
        }

        public string Translate(string key, params object[] substitutions)
        {
            // "$1", "$2"... are replaced by the substitutions in the translated text.
            var res = Translate(key);
            for (int i = 0; i < substitutions.Length; i++)
                if (substitutions[i] != null) res = res.Replace("$" + (i + 1), substitutions[i].ToString());
            return res;
        }

        // The dictionary has no categories: the category is not used.
        public string TranslateC(string category, object key) => key == null ? null : Translate(key.ToString());

        public string TranslateC(string category, object key, params object[] substitutions) => key == null ? null : Translate(key.ToString(), substitutions);

        public string TranslateC(string category, object key, Dictionary<string, object> parameters) => key == null ? null : Translate(key.ToString(), parameters);

        public string FormatCurrency(decimal? value) => (value ?? 0).ToString("#,##0.00 €");

        public void ClearCache()
        {
            
        }
    }
}
