/*
 * Wraps another converter. Lengths and output pass straight through, and reading gets one retry
 * with a substitute value from the tangible's Fallback hook when the first attempt fails.
 */
namespace Zaldavex.Base.Byte.TypeConverter
{
    public class FallbackConverter : IByteConverter
    {
        private IByteConverter Converter;

        public FallbackConverter(IByteConverter converter)
        {
            Converter = converter;
        }

        public int GetLength(object obj, ByteTangible tangible)
        {
            return Converter.GetLength(obj, tangible);
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            return Converter.Produce(obj, tangible);
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            int beforeOffSet = state.Offset;

            Converter.Consume(state, parent, ref obj, tangible);

            // The retry starts from the remembered offset with Result reset. Errors from the first
            // attempt stay in the state's Errors list, and the second attempt's outcome is final.
            if (!state.Result)
            {
                state.Result = true;
                state.Offset = beforeOffSet;
                obj = tangible.Fallback(parent, state);
                Converter.Consume(state, parent, ref obj, tangible);
            }
        }
    }
}
