/*
 * Parses a run of zero or more non-line-break whitespace characters as one string field.
 */
namespace Zaldavex.Base.Objects
{
    public class SpaceList : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static SpaceList()
        {
            ZaldavexType = CacheType(typeof(SpaceList));
        }

        [ZaldavexString(CalcLength = "CalcSpaceLength")]
        public string Content { get; set; }

        public SpaceList() : base(ZaldavexType)
        {
        }

        public int CalcSpaceLength(ZaldavexStringState state)
        {
            int i = 0;

            // Counts the leading characters that pass Space.Is. For "  \tx" the result is 3,
            // stopping at x; input that starts with a non-space gives 0, an empty run.
            for (; i < state.PartialLength; i++)
            {
                if (!Space.Is(state[i]))
                {
                    break;
                }
            }

            return i;
        }
    }
}
