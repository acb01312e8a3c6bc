/*
 * Parses one whitespace character that is not a line break. The static Is overloads test a
 * character or a state position and back the ExpectDefined check.
 */
namespace Zaldavex.Base.Objects
{
    public class Space : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static Space()
        {
            ZaldavexType = CacheType(typeof(Space));
        }

        public static bool Is(char value)
        {
            // Excludes '\r' and '\n' so that a run of spaces stops at a line end; tab and space
            // both pass.
            return !(value == '\n' || value == '\r') && char.IsWhiteSpace(value);
        }

        public static bool Is(ZaldavexStringState state)
        {
            return state.PartialLength > 0 && Is(state[0]);
        }

        public static bool Is(ZaldavexStringState state, int position)
        {
            return state.PartialLength > position && Is(state[position]);
        }

        [ZaldavexString(ExpectDefined = "CheckIfIsSpace")]
        public char Content { get; set; }

        public Space() : base(ZaldavexType)
        {
        }

        public bool CheckIfIsSpace(ZaldavexStringState state)
        {
            return Is(state);
        }
    }
}
