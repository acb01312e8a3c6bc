/*
 * Reads a string whose length comes from the field's CalcLength hook and writes it unchanged,
 * treating null as empty.
 */
namespace Zaldavex.Base.String.Tangibles
{
    public class StringConverter : StringTangible
    {

        public override int GetLength(object obj)
        {
            return obj != null ? ((string)obj).Length : 0;
        }

        public override string Produce(object obj)
        {
            return obj != null ? (string)obj : "";
        }

        public override void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj)
        {
            int length = CalcLength(parent, state);

            // Accepts lengths from 0 up to the remaining count. With 5 characters left, 5 takes
            // them all, while 6 or -1 fails with the matching message and leaves Offset unchanged.
            if (state.PartialLength >= length && length >= 0)
            {
                obj = state.String.Substring(state.Offset, length);
                state.Offset += length;
            }
            else
            {
                state.Result = false;
                state.AddError(length < 0 ? "The calculated string length is less than zero" : "The calculated string length is higher than the available string length");
                state.AddFrame(obj, state.Offset, PropertyInfo);
            }
        }
    }
}
