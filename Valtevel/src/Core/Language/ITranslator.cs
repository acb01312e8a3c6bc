/*
 * Translation contract. Translate looks up text by key, and TranslateC by a category plus an
 * object key. Each has a plain form, a form taking named parameters in a dictionary, and a form
 * taking positional substitutions. It also exposes the language key and date formats, formats
 * dates, date-times and currency, and offers ClearCache.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Language
{
	public interface ITranslator
	{
		#region Properties
		string LanguageKey { get; }

		string DateFormat { get; }

		string DateTimeFormat { get; }

		#endregion

		#region Methods

		string Translate(string key);

		string Translate(string key,Dictionary<string,object> parameters);

		string Translate(string key, params object[] substitutions);

		string TranslateC(string category,object key);

		string TranslateC(string category,object key, Dictionary<string, object> parameters);

		string TranslateC(string category, object key, params object[] substitutions);

		string FormatDate(DateTime? date);

		string FormatDateTime(DateTime? date);

        /// <summary>
        /// Format a currency value (e.g. Decimal) to a human readable string
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>say 123,456.2 CHF</returns>
        string FormatCurrency(decimal? value); 

        void ClearCache();

		#endregion
	}
}
