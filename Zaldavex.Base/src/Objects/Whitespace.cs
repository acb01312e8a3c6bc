/*
 * Parses one whitespace character of any kind, line breaks included, and marks itself as a leaf.
 * The static Is overloads test a character or a state position.
 */
namespace Zaldavex.Base.Objects
{
    public class Whitespace : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static Whitespace()
        {
            ZaldavexType = CacheType(typeof(Whitespace));
        }

        /// <summary>
        /// Unlike Space.Is, this accepts '\r' and '\n', since it uses char.IsWhiteSpace unchanged.
        /// </summary>
        public static bool Is(char value)
        {
            return char.IsWhiteSpace(value);
        }

        public static bool Is(ZaldavexStringState state)
        {
            return state.PartialLength > 0 && Is(state[0]);
        }

        /// <summary>
        /// Position is relative to the state's offset and is bounds-checked before the character is
        /// read.
        /// </summary>
        public static bool Is(ZaldavexStringState state, int position)
        {
            return state.PartialLength > position && Is(state[position]);
        }

        [ZaldavexString(ExpectDefined = "CheckWhitespace")]
        public char Content { get; set; }

        public Whitespace() : base(ZaldavexType)
        {
        }

        /// <summary>
        /// True only when at least one character remains and it is whitespace.
        /// </summary>
        public bool CheckWhitespace(ZaldavexStringState state)
        {
            bool result = false;

            if(Is(state))
            {
                result = true;
            }

            return result;
        }

        public override bool IsLeaf
        {
            get
            {
                return true;
            }
        }
    }
}
