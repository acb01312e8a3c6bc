/*
 * Abstract base for a value wrapped in matching quotes. The opening quote is checked against
 * PossibleQuotes and copied to EndQuote after parsing. The inner object between the quotes is
 * supplied by a subclass through PrepareObject.
 */
using System.Collections.Generic;

namespace Zaldavex.Base.Objects
{
    public abstract class QuotedObject : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static QuotedObject()
        {
            ZaldavexType = CacheType(typeof(QuotedObject));
        }

        [ZaldavexString(ExpectDefined = "ChooseQuote", AfterParse = "SetEndQuote")]
        public string StartQuote { get; set; }

        /// <summary>
        /// PrepareObject serves as this field's Next hook, so the subclass chooses the concrete
        /// object instance to parse into.
        /// </summary>
        [ZaldavexString(Next = "PrepareObject")]
        public virtual ZaldavexObject ZaldavexObject { get; set; }

        [ZaldavexString(ExpectExact = true)]
        public string EndQuote { get; set; }

        /// <summary>
        /// Each instance gets its own list, so changing one object's quotes does not affect the
        /// others.
        /// </summary>
        public virtual List<string> PossibleQuotes { get; set; } = new List<string>() { "\"", "'" };

        public QuotedObject() : base(ZaldavexType)
        {
        }

        public virtual bool ChooseQuote(ZaldavexStringState state)
        {
            bool result = false;

            foreach (string quote in PossibleQuotes)
            {
                // StartsWith is ordinal and length-checked, so a quote longer than the remaining
                // text simply does not match.
                if (state.StartsWith(quote))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public virtual void SetEndQuote()
        {
            EndQuote = StartQuote;
        }

        public abstract bool PrepareObject(out ZaldavexObject output, ZaldavexStringState state);
    }
}
