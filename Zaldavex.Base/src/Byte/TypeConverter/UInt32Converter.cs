/*
 * Converts a uint to and from four bytes, most significant byte first; Consume reads from the
 * state and advances Offset by four only on success.
 */
using System;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public class UInt32Converter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return 4;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            // Example: 0x12345678 produces { 0x12, 0x34, 0x56, 0x78 }; obj must be a boxed uint.
            return new byte[] { (byte)(((uint)obj >> 24) & 0xFF), (byte)(((uint)obj >> 16) & 0xFF), (byte)(((uint)obj >> 8) & 0xFF), (byte)((uint)obj & 0xFF) };
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if (state.PartialLength >= 4)
            {
                // Casting each byte to uint keeps the shifted result unsigned, even when the top
                // byte is 0x80 or more.
                obj = (uint)state[0] << 24 | (uint)state[1] << 16 | (uint)state[2] << 8 | state[3];
                state.Offset += 4;
            }
            else
            {
                // On failure obj and Offset keep their values, and the frame records the offset
                // and property being read.
                state.Result = false;
                state.AddError("The available array is too small");
                state.AddFrame(obj, state.Offset, tangible.PropertyInfo);
            }
        }

        public override string ToString()
        {
            return "UInt32Converter";
        }
    }
}
