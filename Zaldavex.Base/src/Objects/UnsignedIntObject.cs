/*
 * Parses a run of decimal digits into the string field Number, requiring at least one digit. No
 * numeric conversion happens.
 */
using System;

namespace Zaldavex.Base.Objects
{
    public class UnsignedIntObject : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType;

        static UnsignedIntObject()
        {
            ZaldavexType = CacheType(typeof(UnsignedIntObject));
        }

        [ZaldavexString(ExpectDefined = "CheckIfIsUnsignedInt", CalcLength = "CalcLength")]
        public string Number { get; set; }

        public UnsignedIntObject() : base(ZaldavexType)
        {
        }

        /// <summary>
        /// Counts the leading digits, so "123ab" gives 3. char.IsDigit accepts any Unicode decimal
        /// digit, not only 0–9.
        /// </summary>
        public int CalcLength(ZaldavexStringState state)
        {
            int length = 0;

            while (length < state.PartialLength)
            {
                if (!Char.IsDigit(state[length]))
                {
                    break;
                }
                length++;
            }

            return length;
        }

        public bool CheckIfIsUnsignedInt(ZaldavexStringState state)
        {
            // The check fails when there are zero digits, so no number is expected at this
            // position.
            return CalcLength(state) > 0;
        }
    }
}
