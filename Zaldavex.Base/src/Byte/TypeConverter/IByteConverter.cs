/*
 * Contract for converting a value to bytes, giving its byte length, and reading it back from a
 * state.
 */
using System;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public interface IByteConverter
    {
        int GetLength(object obj, ByteTangible tangible);
        byte[] Produce(object obj, ByteTangible tangible);
        void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible);
    }
}
