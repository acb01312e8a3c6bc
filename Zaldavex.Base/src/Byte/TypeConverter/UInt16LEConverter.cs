/*
 * Converts a ushort to and from two bytes, low byte first; Consume reads from the state and moves
 * its Offset past the value only on success.
 */
using System;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public class UInt16LEConverter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return 2;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            // Example: 0x1234 produces { 0x34, 0x12 }; obj must be a boxed ushort, since unboxing
            // any other type throws InvalidCastException.
            return new byte[] { (byte)((ushort)obj & 0xFF), (byte)(((ushort)obj >> 8) & 0xFF) };
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if(state.PartialLength >= 2)
            {
                // Example: state bytes 0x34, 0x12 yield 0x1234, the inverse of Produce.
                obj = (ushort)(state[1] << 8 | state[0]);
                state.Offset += 2;
            }
            else
            {
                // Too few bytes leaves obj and Offset unchanged and records the failure instead.
                state.Result = false;
                state.AddError("The available array is too small");
                state.AddFrame(obj, state.Offset, tangible.PropertyInfo);
            }
        }

        public override string ToString()
        {
            return "UInt16LEConverter";
        }
    }
}
