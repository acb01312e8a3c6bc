/*
 * Reads and writes a byte array whose length is fixed by the array already held in the property.
 * The reported length, the output and the number of bytes read all come from that array, and
 * nothing is allocated while reading.
 */
namespace Zaldavex.Base.Byte.TypeConverter
{
    public class ByteArrayPredefinedConverter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return obj != null ? ((byte[])obj).Length : 0;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            return obj != null ? (byte[])obj : new byte[0];
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            // The target must already be a byte[], and its Length decides how many bytes are
            // taken. For example, a 4-byte array with only 3 bytes left fails.
            byte[] array = (byte[])obj;

            if (state.PartialLength >= array.Length)
            {
                state.CopyTo(array);
                state.Offset += array.Length;
            }
            else
            {
                state.Result = false;
                state.AddError("The available array is too small");
                state.AddFrame(obj, state.Offset, tangible.PropertyInfo);
            }
        }

        public override string ToString()
        {
            return "ByteArrayPredefinedConverter";
        }
    }
}
