using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core.Language
{
    /// <summary>
    /// Interface for a Translator
    /// </summary>
    public interface ITranslator
    {
        /// <summary>
        /// Gets the date format.
        /// </summary>
        /// <value>The date format.</value>
        string DateFormat { get; }

        /// <summary>
        /// Gets the date time format.
        /// </summary>
        /// <value>The date time format.</value>
        string DateTimeFormat { get; }

        /// <summary>
        /// Translates the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>System.String.</returns>
        string Translate(string key);

        /// <summary>
        /// A Dictionary passed as the only extra argument binds to this overload, not to the params
        /// substitutions overload.
        /// </summary>
        string Translate(string key, Dictionary<string, object> parameters);
        /// <summary>
        /// Two string arguments bind here as category and key. They are not a key plus one
        /// substitution, because C# prefers this overload to the params form. To substitute a
        /// single string, call the params overload with an explicit object array.
        /// </summary>
        string Translate(string category, string key);
        string Translate(string category, string key, Dictionary<string, object> parameters);

        /// <summary>
        /// Translates the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="substitutions">The substitutions.</param>
        /// <returns>System.String.</returns>
        string Translate(string key, params object[] substitutions);

        /// <summary>
        /// Formats a date in the chosen date format
        /// </summary>
        /// <param name="date">The date</param>
        /// <returns id=FormattedDate>The date</returns>
        string FormatDate(DateTime? date);

        /// <summary>
        /// Formats a date time in the chosen format
        /// </summary>
        /// <param name="date">The date</param>
        /// <returns id=FormattedDate>The date</returns>
        string FormatDateTime(DateTime? date);

        /// <summary>
        /// Formats a currency value in the correct currency and localisation
        /// </summary>
        /// <param name="value">The value to format</param>
        /// <returns id=FormattedCurrency>The formatted Value</returns>
        string FormatCurrency(decimal? value);
    }
}
