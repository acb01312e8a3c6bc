/*
 * Reads and writes a single character: one character in, one out, with the offset advancing by
 * one.
 */
using System;

namespace Zaldavex.Base.String.Tangibles
{
    public class CharConverter : StringTangible
    {

        public override int GetLength(object obj)
        {
            return 1;
        }

        public override string Produce(object obj)
        {
            return obj.ToString();
        }

        public override void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj)
        {
            if (state.PartialLength > 0)
            {
                obj = state[0];
                state.Offset++;
            }
            else
            {
                // Fails only at the end of input. Offset is not moved, and the frame records the
                // property being parsed.
                state.Result = false;
                state.AddError("The available string length is zero");
                state.AddFrame(obj, state.Offset, PropertyInfo);
            }
        }
    }
}
