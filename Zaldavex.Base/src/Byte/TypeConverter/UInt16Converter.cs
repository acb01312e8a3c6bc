/*
 * Converts a 16-bit unsigned value to and from two bytes in big-endian order, high byte first.
 */
using System;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public class UInt16Converter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return 2;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            // Example: 0x1234 becomes { 0x12, 0x34 }.
            return new byte[] { (byte)(((UInt16)obj) >> 8 & 0xFF), (byte)(((UInt16)obj) & 0xFF) };
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if (state.PartialLength >= 2)
            {
                // Rebuilds the value in the same order, so bytes 0x12 and 0x34 give 0x1234. With
                // fewer than two bytes remaining, reading fails and Offset does not move.
                obj = (ushort)(state[0] << 8 | state[1]);
                state.Offset += 2;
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
            return "UInt16Converter";
        }
    }
}
