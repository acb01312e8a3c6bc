/*
 * Serves as a fallback translator that returns each key as its own text, filling in "${name}" and
 * "$n" placeholders in the Translate overloads that take parameters, and formats dates with fixed
 * day.month.year patterns. A shared Instance is exposed, and ClearCache does nothing because
 * nothing is cached.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Language
{
    public class DefaultTranslator : ITranslator
    {
        public static readonly ITranslator Instance = new DefaultTranslator();

        public string DateFormat => "dd.MM.yyyy";

        public string DateTimeFormat => "dd.MM.yyyy HH:mm";

        public string LanguageKey => "Default";

        public string Translate(string key) => key;
        public string TranslateC(string category, string key) => key;

        public string Translate(string key, Dictionary<string, object> parameters)
        {
            var res = key;
            // Each "${name}" placeholder is replaced by its parameter's text, or by "NULL" when
            // the value is null; for example "Hi ${n}" with n = 3 gives "Hi 3". Placeholders with
            // no matching parameter stay as they are.
            foreach (var param in parameters)
            {
                if (param.Value == null)
                    res = res.Replace("${" + param.Key + "}", "NULL");
                else
                    res = res.Replace("${" + param.Key + "}", param.Value.ToString());
            }
            return res;
        }

        public string Translate(string key, params object[] substitutions)
        {
            var res = key;
            int i = 1;
            // "$1" is replaced before "$10", so "$10" becomes the first value followed by "0".
            // Each item is converted with ToString.
            foreach (object substitution in substitutions)
            {
                // A null item gives a null replacement, which String.Replace treats as empty, so
                // its placeholder is removed.
                res = res.Replace("$" + i, substitution?.ToString());
                i++;
            }
            return res;
        }

        public string TranslateC(string category, object key) => Translate(key?.ToString());

        public string TranslateC(string category, object key, params object[] parameters) => Translate(key?.ToString());

        public string TranslateC(string category, object key, Dictionary<string, object> parameters) => Translate(key?.ToString(), parameters);

        /// <summary>
        /// A null date is shown as "-" here, while the other translators return an empty string.
        /// </summary>
        public string FormatDate(DateTime? date) => date == null ? "-" : date.Value.ToString("dd.MM.yyyy");

        public string FormatDateTime(DateTime? date) => date == null ? "-" : date.Value.ToString("dd.MM.yyyy HH:mm:ss");

        public string FormatCurrency(decimal? value) => (value ?? 0).ToString("#,##0.00 €");

        public void ClearCache() { }
    }
}
