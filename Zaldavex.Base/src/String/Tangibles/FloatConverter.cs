/*
 * Reads a float by finding the longest prefix of number-like characters that parses, and writes it
 * with ToString, whose length is also what GetLength reports.
 */
using System;

namespace Zaldavex.Base.String.Tangibles
{
    public class FloatConverter : StringTangible
    {

        public override int GetLength(object obj)
        {
            return obj.ToString().Length;
        }

        public override string Produce(object obj)
        {
            return obj.ToString();
        }

        public override void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj)
        {
            int i = 0;
            // Scans a run of characters that may belong to a number: digits, e, E, '.', ',', '+'
            // and '-'.
            for (; i < state.PartialLength; i++)
            {
                if (!Char.IsDigit(state[i]) && state[i] != 'e' && state[i] != 'E' && state[i] != '.' && state[i] != ',' && state[i] != '+' && state[i] != '-')
                {
                    break;
                }
            }

            float value;

            bool success = false;

            // Tries the run from longest to shortest and keeps the first prefix that parses. For
            // "12+3", both "12+3" and "12+" fail, but "12" succeeds and 2 characters are consumed.
            // Parsing uses the current culture, so the roles of ',' and '.' depend on it.
            for(int j = i; j >= 1; j--)
            {
                if(Single.TryParse(state.Substring(0, j), out value))
                {
                    success = true;
                    obj = value;
                    state.Offset += j;
                    break;
                }
            }
            

            if(!success)
            {
                state.Result = false;
                state.AddError("The available string length is zero");
                state.AddFrame(obj, state.Offset, PropertyInfo);
            }
        }
    }
}
