/*
 * Supplies a fallback translator that returns keys untranslated, filling in only their
 * placeholders, and formats dates, times and amounts with fixed day-first and euro patterns. Named
 * placeholders take the form ${name} and numbered ones $1, $2 and so on. The overloads that take a
 * category ignore it and defer to the key-only versions.
 */
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core.Language
{
    public class DefaultTranslator : ITranslator
    {

        /// <summary>
        /// Shared instance; the class holds no state, so one object can serve every caller.
        /// </summary>
        public static readonly ITranslator Instance = new DefaultTranslator();
        
        public string DateFormat
        {
            get
            {
                return "dd.MM.yyyy";
            }
        }

        public string DateTimeFormat
        {
            get
            {
                return "dd.MM.yyyy HH:mm";
            }
        }

        public string Translate(String key)
        {
            return key;
        }

        public string Translate(String category, String key)
        {
            return key;
        }

        /// <summary>
        /// Replaces each ${name} in the key with the matching value's ToString(), or with NULL when
        /// the value is null. For example, "${count} items" with count = 3 gives "3 items".
        /// Placeholders that have no dictionary entry stay as written.
        /// </summary>
        public string Translate(String key, Dictionary<string, dynamic> parameters)
        {
            String ret = key;

            foreach (string paramKey in parameters.Keys) {
                if (parameters.ContainsKey(paramKey)) {
                    if (parameters[paramKey] == null) {
                        ret = ret.Replace("${" + paramKey + "}", "NULL");
                    } else {
                        ret = ret.Replace("${" + paramKey + "}",parameters[paramKey].ToString());
                    }                    
                } else {
                    ret = ret.Replace("${" + paramKey + "}", "Missing parameter '" + paramKey + "'");
                }
            }
            return ret;

        }

        /// <summary>
        /// Numbering starts at $1, so "Value $1 of $2" with (5, 10) gives "Value 5 of 10".
        /// </summary>
        public string Translate(String key, params object[] substitutions)
        {
            String ret = key;
            int i = 1;
            // Each substitution is inserted using its string form; a null value is inserted as
            // an empty string.
            foreach (object replacement in substitutions) {               
                ret = ret.Replace("$" + i, Convert.ToString(replacement));
                i++;
            }
            return ret;

        }

        public string Translate(string category, string key, Dictionary<string, dynamic> parameters)
        {
            return Translate(key, parameters);
        }

        public string FormatDate(DateTime? date)
        {
            if (!date.HasValue)
                return "-";
            return date.Value.ToString("dd.MM.yyyy");
        }

        public string FormatDateTime(DateTime? date)
        {
            if (!date.HasValue)
                return "-";
            return date.Value.ToString("dd.MM.yyyy HH:mm:ss");
        }

        public string FormatCurrency(Decimal? value)
        {
            // A null amount is shown as zero, and the group and decimal separators come from the
            // current culture.
            return (value ?? 0).ToString("#,##0.00 €");
        }
    }
}
