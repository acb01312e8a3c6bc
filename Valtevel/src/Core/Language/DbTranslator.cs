/*
 * Adapts a Model.Language entity to ITranslator: each text lookup goes to the entity's Resolve or
 * ResolveParams, with the category "default" when none is given, and the date formats, Set and
 * ClearCache also come from the entity. GetByIso2 loads the entity by its ISO code through the
 * data manager before a translator is built around it.
 */
using Valtevel.Core.Model;
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Language
{
    public class DbTranslator : ITranslator
    {
        public static DbTranslator GetByIso2(string iso2)
        {
            // The code is compared in lower case on both sides, and each single quote is doubled
            // so the value stays inside the quoted SQL literal; for example "De" gives the
            // condition LOWER(iso2) = 'de'.
            var language = Globals.DataManager.GetEntityWhere<Model.Language>("LOWER(iso2) = '" + iso2.ToLower().Replace("'", "''") + "'");
            return new DbTranslator(language);
        }

        public string LanguageKey => Language.Iso2;

        public Model.Language Language { get; set; }

        public string DateFormat => Language.DateFormat;

        public string DateTimeFormat => Language.DateTimeFormat;

        public DbTranslator(Model.Language language)
        {
            this.Language = language;
        }

        public string Translate(string key)
        {
            return this.Language.Resolve("default", key, null);
        }

        public string Translate(string key, Dictionary<string, object> parameters)
        {
            return this.Language.Resolve("default", key, parameters);

        }

        public string Translate(string key, params object[] substitutions)
        {
            return this.Language.ResolveParams("default", key, substitutions);
        }

        public string TranslateC(string category, object key)
        {
            return Language.Resolve(category, key?.ToString(), null);
        }

        public string TranslateC(string category, object key, params object[] parameters)
        {
            return Language.ResolveParams(category, key?.ToString(), parameters);
        }

        public string TranslateC(string category, object key, Dictionary<string, object> parameters)
        {
            return Language.Resolve(category, key?.ToString(), parameters);
        }

        public string FormatDate(DateTime? date)
        {
            // A null date yields an empty string, while DefaultTranslator returns "-" for it.
            return date == null ? "" : date.Value.ToString(this.Language.DateFormat);
        }

        public string FormatDateTime(DateTime? date)
        {
            return date == null ? "" : date.Value.ToString(this.Language.DateTimeFormat);
        }

        public void Set(string category, string key, string value) => Language.Set(category, key, value);

        /// <summary>
        /// A null amount is shown as zero; the pattern groups thousands and keeps two decimals, so
        /// 1234.5 gives "1,234.50 €" under an English culture, with separators taken from the
        /// current culture.
        /// </summary>
        public string FormatCurrency(decimal? value) => (value ?? 0).ToString("#,##0.00 €");

        public void ClearCache() => Language.ClearCache();
    }
}
