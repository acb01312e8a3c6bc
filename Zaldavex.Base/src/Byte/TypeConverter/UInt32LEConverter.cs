/*
 * Converts a uint to and from four bytes, least significant byte first, the reverse order of
 * UInt32Converter; Consume advances Offset only on success.
 */
using System;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public class UInt32LEConverter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return 4;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            // Example: 0x12345678 produces { 0x78, 0x56, 0x34, 0x12 }.
            return new byte[] { (byte)((uint)obj & 0xFF), (byte)(((uint)obj >> 8) & 0xFF), (byte)(((uint)obj >> 16) & 0xFF), (byte)(((uint)obj >> 24) & 0xFF) };
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if (state.PartialLength >= 4)
            {
                // state[3] becomes the top byte, so bytes 0x78, 0x56, 0x34, 0x12 read back as
                // 0x12345678.
                obj = (uint)state[3] << 24 | (uint)state[2] << 16 | (uint)state[1] << 8 | state[0];
                state.Offset += 4;
            }
            else
            {
                // On failure obj and Offset stay as they were, and the frame records the offset
                // and property being read.
                state.Result = false;
                state.AddError("The available array is too small");
                state.AddFrame(obj, state.Offset, tangible.PropertyInfo);
            }
        }

        public override string ToString()
        {
            return "UInt32LEConverter";
        }
    }
}
