/*
 * Parses a fixed number of characters as one string field, taking the count from PredefinedLength.
 * It reports itself as a leaf.
 */
namespace Zaldavex.Base.Objects
{
    public class TextObject : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static TextObject()
        {
            ZaldavexType = CacheType(typeof(TextObject));
        }

        [ZaldavexString(CalcLength = "CalcTextLength")]
        public string Text { get; set; }

        /// <summary>
        /// The default length is 0, so unless PredefinedLength is set, the length hook asks for no
        /// characters.
        /// </summary>
        public TextObject() : this(0)
        {
        }

        public TextObject(int predefinedLength) : base(ZaldavexType)
        {
            PredefinedLength = predefinedLength;
        }

        public override bool IsLeaf
        {
            get
            {
                return true;
            }
        }

        public virtual int PredefinedLength { get; set; }

        public virtual int CalcTextLength(ZaldavexStringState state)
        {
            return PredefinedLength;
        }
    }
}
