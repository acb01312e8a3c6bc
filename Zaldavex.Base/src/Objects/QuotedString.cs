/*
 * Parses a quoted string in three fields: the opening quote, the text up to the first matching
 * closing quote, and the closing quote. The closing quote is copied from the opening one once that
 * parses, and Value's length is found by searching for it. For "ab", StartQuote takes one
 * character and Value becomes ab.
 */
using System.Collections.Generic;

namespace Zaldavex.Base.Objects
{
    public class QuotedString : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;
        public static List<string> DefaultQuotes;

        static QuotedString()
        {
            DefaultQuotes = new List<string>() { "\"", "'" };
            ZaldavexType = CacheType(typeof(QuotedString));
        }

        public static bool Is(ZaldavexStringState state)
        {
            bool result = false;

            foreach (string quote in DefaultQuotes)
            {
                if (state.StartsWith(quote))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        [ZaldavexString(ExpectDefined = "ChooseQuote", CalcLength = "CalcLength", AfterParse = "SetEndQuote")]
        public string StartQuote { get; set; }

        [ZaldavexString(CalcLength = "CalcValueLength")]
        public string Value { get; set; }

        [ZaldavexString(ExpectExact = true)]
        public string EndQuote { get; set; }

        /// <summary>
        /// Points at the same list object as DefaultQuotes. Adding to it therefore changes
        /// DefaultQuotes, the static Is check, and every other instance still using the default.
        /// </summary>
        public virtual List<string> PossibleQuotes { get; set; } = DefaultQuotes;

        public QuotedString() : base(ZaldavexType)
        {
        }

        public virtual bool ChooseQuote(ZaldavexStringState state)
        {
            bool result = false;

            foreach (string quote in PossibleQuotes)
            {
                if (state.StartsWith(quote))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the length of the first quote in list order that matches, or 0 if none does. If
        /// a one-character quote is listed before a longer quote that begins with it, the shorter
        /// one wins.
        /// </summary>
        public virtual int CalcLength(ZaldavexStringState state)
        {
            int result = 0;

            foreach (string quote in PossibleQuotes)
            {
                if (state.StartsWith(quote))
                {
                    result = quote.Length;
                    break;
                }
            }

            return result;
        }

        public virtual void SetEndQuote()
        {
            EndQuote = StartQuote;
        }

        public virtual int CalcValueLength(ZaldavexStringState state)
        {
            // The result is relative to the offset just after the opening quote. No escaping is
            // handled, so the first matching quote ends the value. If no quote is found, the
            // result is -1 minus Offset, which is negative.
            return state.IndexOf(EndQuote);
        }
    }
}
