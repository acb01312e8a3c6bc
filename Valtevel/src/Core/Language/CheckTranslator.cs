/*
 * Implements the translator interface with placeholder output: every translation is the key
 * wrapped as "### key ### ", and only the positional overload fills in values. Dates use fixed
 * day.month.year patterns, and currency uses a fixed euro pattern whose separators come from the
 * current culture.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Language
{
    public class CheckTranslator : ITranslator
    {
        public string LanguageKey => "Check";

        public string DateFormat => "dd.MM.yyyy";

        public string DateTimeFormat => "dd.MM.yyyy HH:mm:ss";

        public string FormatCurrency(decimal? value)
        {
            // A null value gives an empty string rather than a formatted zero.
            if (!value.HasValue) return "";
            return value.Value.ToString("#,##0.00 €");
        }
        public string FormatDate(DateTime? date)
        {
            if (!date.HasValue) return "";
            return date.Value.ToString(DateFormat);
        }
        public string FormatDateTime(DateTime? date)
        {
            if (!date.HasValue) return "";
            return date.Value.ToString(DateTimeFormat);
        }

        public string Translate(string key)
        {
            return "### " + key + " ###";
        }

        public string Translate(string key, Dictionary<string, object> parameters)
        {
            return "### " + key + " ###";
        }

        public string Translate(string key, params object[] substitutions)
        {
            // Substitutions replace "$1", "$2", … inside the key text itself, so "Hi $1" with
            // "Bob" gives "### Hi Bob ###".
            string res = "### " + key + " ###";
            int i = 1;
            foreach (object substitution in substitutions)
            {
                // A null substitution is skipped, but the counter still advances, so later values
                // keep their positions.
                if (res != null && substitution != null)
                {
                    res = res.Replace("$" + i, substitution.ToString());
                }
                i++;
            }
            return res;
        }

        public string TranslateC(string category, object key)
        {
            return "### " + key + " ###";
        }

        public string TranslateC(string category, object key, Dictionary<string, object> parameters)
        {
            return "### " + key + " ###";
        }

        public string TranslateC(string category, object key, params object[] parameters)
        {
            return "### " + key + " ###";
        }

        public void ClearCache()
        {

        }
    }
}
