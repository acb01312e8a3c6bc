/*
 * Parses a run of zero or more whitespace characters, line breaks included, as one string field,
 * and can count the tabs in what it read.
 */
namespace Zaldavex.Base.Objects
{
    public class WhitespaceList : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;
        /// <summary>
        /// Static, so it is shared by every instance and only grows. Each length calculation adds
        /// the '\n' characters it scans, and nothing in this class resets it.
        /// </summary>
        public static int NewLineCount;

        static WhitespaceList()
        {
            ZaldavexType = CacheType(typeof(WhitespaceList));
        }

        [ZaldavexString(CalcLength = "WhitespaceLength")]
        public string Content { get; set; }

        public WhitespaceList() : base(ZaldavexType)
        {
        }

        public int WhitespaceLength(ZaldavexStringState state)
        {
            int i = 0;

            // For "\n\t a" the loop returns 3 and adds 1 to NewLineCount. The '\n' test runs
            // first, but '\n' is whitespace anyway, so only line breaks inside the run are
            // counted.
            for (; i < state.PartialLength; i++)
            {
                if(state[i] == '\n')
                {
                    NewLineCount++;
                }

                if (!Whitespace.Is(state[i]))
                {
                    break;
                }
            }

            return i;
        }

        public int GetTabCount()
        {
            int count = 0;

            string content = Content;

            // Content must already be set; a parsed "\t\t " gives 2.
            for (int i = 0; i < content.Length; i++)
            {
                char chr = content[i];
                if (chr == '\t')
                {
                    count++;
                }
            }

            return count;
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
