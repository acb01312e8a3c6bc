/*
 * Maps a single byte to exactly one byte of binary data. Reading takes the byte at the current
 * offset and advances by one, or records an error and a frame when no byte remains.
 */
namespace Zaldavex.Base.Byte.TypeConverter
{
    public class ByteConverter : IByteConverter
    {

        public int GetLength(object obj, ByteTangible tangible)
        {
            return 1;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            return new byte[] { (byte)obj };
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if(state.PartialLength > 0)
            {
                obj = state[0];
                state.Offset++;
            }
            else
            {
                // Offset stays where it was on failure, so a caller such as FallbackConverter can
                // rewind and retry from the same position.
                state.Result = false;
                state.AddError("The available array is too small");
                state.AddFrame(obj, state.Offset, tangible.PropertyInfo);
            }
        }

        public override string ToString()
        {
            return "ByteConverter";
        }
    }
}
