/*
 * Parses one line break, either "\n" or "\r\n", as a string field. The static Is overloads test
 * for a break at the start of a string or state, or at a given position, and back the field's
 * ExpectDefined check.
 */
namespace Zaldavex.Base.Objects
{
    public class NewLine : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static NewLine()
        {
            ZaldavexType = CacheType(typeof(NewLine));
        }

        public static bool Is(ZaldavexStringState state)
        {
            // && binds tighter than ||, so this reads as (at least one char and it is '\n') or (at
            // least two chars and they are "\r\n"). A lone '\r' is not a break.
            return state.PartialLength > 0 && state[0] == '\n' || (state.PartialLength > 1 && (state[0] == '\r' && state[1] == '\n'));
        }

        public static bool Is(ZaldavexStringState state, int position)
        {
            // Position is relative to the state's offset, and each character index is
            // bounds-checked before it is read.
            return state.PartialLength > position && (state[position] == '\n' || (state.PartialLength > position + 1 && state[position] == '\r' && state[position + 1] == '\n'));
        }

        public static bool Is(string state)
        {
            return state.Length > 0 && state[0] == '\n' || (state.Length > 1 && (state[0] == '\r' && state[1] == '\n'));
        }

        public static bool Is(string state, int position)
        {
            return state.Length > position && (state[position] == '\n' || (state.Length > position + 1 && state[position] == '\r' && state[position + 1] == '\n'));
        }

        public NewLine() : base(ZaldavexType)
        {
            
        }

        [ZaldavexString(ExpectDefined = "CheckIsIsNewLine", CalcLength = "CalcLength")]
        public string Content { get; set; }

        public bool CheckIsIsNewLine(ZaldavexStringState state)
        {
            return Is(state);
        }

        public int CalcLength(ZaldavexStringState state)
        {
            // Assumes the check already found a break here. A '\r' means "\r\n", which gives 2;
            // otherwise it is "\n", which gives 1.
            return state[0] == '\r' ? 2 : 1;
        }
    }
}
