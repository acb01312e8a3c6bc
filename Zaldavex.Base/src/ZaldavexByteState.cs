/*
 * Wraps a byte buffer with a movable start Offset. The indexer, SubArray and CopyTo all count
 * positions from Offset, but Length still covers the whole buffer. Concat builds one new array
 * from several.
 */
using System;

namespace Zaldavex.Base
{
    public class ZaldavexByteState : State
    {
        public byte[] Bytes;
        public int Offset = 0;

        /// <summary>
        /// Works in two passes: it sums the lengths to size the result, then block-copies each
        /// array at a running offset. For example, {1,2} and {3} give {1,2,3}.
        /// </summary>
        public static byte[] Concat(byte[][] values)
        {
            int i = 0;
            int length = 0;
            int offset = 0;
            while(i < values.Length)
            {
                length += values[i].Length;
                ++i;
            }

            byte[] result = new byte[length];
            
            i = 0;
            while(i < values.Length)
            {
                length = values[i].Length;
                Buffer.BlockCopy(values[i], 0, result, offset, length);
                ++i;
                offset += length;
            }

            return result;
        }

        /// <summary>
        /// Length ignores Offset, while PartialLength counts only the bytes from Offset onward. For
        /// example, a 10-byte buffer at Offset 4 has a PartialLength of 6.
        /// </summary>
        public int Length { get { return this.Bytes.Length; } }
        public int PartialLength { get { return this.Bytes.Length - this.Offset; } }

        /// <summary>
        /// Index 0 maps to Bytes[Offset].
        /// </summary>
        public byte this[int index]
        {
            get { return this.Bytes[index + this.Offset]; }
            set { this.Bytes[index + this.Offset] = value; }
        }

        public byte[] SubArray(int startIndex)
        {
            // Copies from startIndex, counted past Offset, through to the end of the buffer.
            int length = this.PartialLength - startIndex;
            byte[] data = new byte[length];
            Buffer.BlockCopy(this.Bytes, this.Offset + startIndex, data, 0, length);
            return data;
        }

        public byte[] SubArray(int startIndex, int length)
        {
            byte[] data = new byte[length];
            Buffer.BlockCopy(this.Bytes, this.Offset + startIndex, data, 0, length);
            return data;
        }

        public void CopyTo(byte[] target)
        {
            // Copies target.Length bytes starting at Offset, so the target must not be longer than
            // PartialLength.
            Buffer.BlockCopy(this.Bytes, this.Offset, target, 0, target.Length);
        }
    }
}
