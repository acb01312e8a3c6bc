/*
 * Static helpers pack integers and floats into byte arrays and read them back in little-endian
 * order, lowest byte at the given index; they also format bytes as hex, compare byte ranges and
 * copy sub-arrays. Each writer has a matching reader, so a value written with XToBuffer at an
 * index comes back from BufferToX at the same index. Every numeric helper checks that its span
 * ends within the array before touching it and throws ArgumentOutOfRangeException otherwise, so a
 * writer that fails this check leaves the buffer unchanged. The byte arrays are passed by ref but
 * never reassigned, so writes land in the caller's array in place.
 */
using System;
using System.Text;

namespace Telveren
{
    /// <summary>
    /// This class contains tools for use with array buffering
    /// </summary>
    public class BufferUtilities
    {

        /// <summary>
        /// Writes value as two bytes, low byte first: 0x1234 puts 0x34 at index and 0x12 at index +
        /// 1. The check compares the end of the span, index + 2, against the length.
        /// </summary>
        public static void UInt16ToBuffer(ref byte[] data, int index, ushort value)
        {
            if (data.Length >= index + 2)
            {
                const byte shift_8 = 8;
                data[index] = (byte)(value & byte.MaxValue);
                data[index + 1] = (byte)((value >> shift_8) & byte.MaxValue);
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static ushort BufferToUInt16(ref byte[] data, int index)
        {
            ushort ret = 0;
            if (data.Length >= index + 2)
            {            
                const byte shift_8 = 8;
                // Inverse of UInt16ToBuffer: bytes 0x34, 0x12 give 0x34 + 0x1200 = 0x1234. The sum
                // is computed as an int and always fits in 16 bits, so the cast loses nothing.
                ret = (ushort)(data[index] + (data[index+1] << shift_8));
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }


        public static void UInt16AToBuffer(ref byte[] data, int index, ushort[] value)
        {

            // The whole span of two bytes per element is checked up front, so a too-short buffer
            // throws before any element is written; an empty value array writes nothing.
            if (data.Length >= index + (2 * value.Length))
            {
                const byte shift_8 = 8;
                for (int i = 0; i < value.Length; i++)
                {
                    // Element i occupies bytes index + 2i and index + 2i + 1, low byte first,
                    // which is the same layout as UInt16ToBuffer.
                    data[index + i*2] = (byte)(value[i] & byte.MaxValue);
                    data[index + i*2 + 1] = (byte)((value[i] >> shift_8) & byte.MaxValue);
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }

        }



        public static ushort[] BufferToUInt16A(ref byte[] data, int index)
        {
            // Integer division drops a trailing odd byte: with 7 bytes and index 2, count is 2, so
            // bytes 2 to 5 are read and byte 6 is ignored.
            int count = (data.Length - index) / 2;
            return BufferToUInt16A(ref data, index, count);
        }

        public static ushort[] BufferToUInt16A(ref byte[] data, int index, int count)
        {
            // A count of zero passes the range check and returns an empty array.
            ushort[] ret = new ushort[count];
            if (data.Length >= index + (2 * count))
            {
                const byte shift_8 = 8;
                for (int i = 0; i < count; i++)
                {
                    ret[i] = (ushort)(data[index + (2 * i)] + (data[index + (2 * i) + 1] << shift_8));
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
            return ret;
        }




        public static void Int16ToBuffer(ref byte[] data, int index, short value)
        {
            if (data.Length >= index + 2)
            {
                const byte shift_8 = 8;
                // Shifting a short promotes it to a sign-extended int, and masking with 0xFF keeps
                // only the wanted byte, so -2 (0xFFFE) is stored as 0xFE then 0xFF.
                data[index] = (byte)(value & byte.MaxValue);
                data[index + 1] = (byte)((value >> shift_8) & byte.MaxValue);
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static short BufferToInt16(ref byte[] data, int index)
        {

            short ret = 0;
            if (data.Length >= index + 2)
            {
                const byte shift_8 = 8;
                // The OR yields an int from 0 to 65535. In the default unchecked context the cast
                // keeps the low 16 bits as two's complement, so 0xFE, 0xFF gives 65534, which
                // becomes -2.
                ret = (short)( data[index] | (data[index+1] << shift_8));
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }


        

        public static void UInt32ToBuffer(ref byte[] data, int index, uint value)
        {
            if (data.Length >= index + 4)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                // 0x01020304 is stored as 0x04, 0x03, 0x02, 0x01.
                data[index] = (byte)(value & byte.MaxValue);
                data[index + 1] = (byte)((value >> shift_8) & byte.MaxValue);
                data[index + 2] = (byte)((value >> shift_16) & byte.MaxValue);
                data[index + 3] = (byte)((value >> shift_24) & byte.MaxValue);
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static void UInt64ToBuffer(ref byte[] data, int index, ulong value)
        {
            if (data.Length >= index + 8)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                const byte shift_32 = 32;
                const byte shift_40 = 40;
                const byte shift_48 = 48;
                const byte shift_56 = 56;
                // Same layout as UInt32ToBuffer, extended to eight bytes: byte k of the span holds
                // bits 8k to 8k + 7 of value.
                data[index] = (byte)(value & byte.MaxValue);
                data[index + 1] = (byte)((value >> shift_8) & byte.MaxValue);
                data[index + 2] = (byte)((value >> shift_16) & byte.MaxValue);
                data[index + 3] = (byte)((value >> shift_24) & byte.MaxValue);
                data[index + 4] = (byte)((value >> shift_32) & byte.MaxValue);
                data[index + 5] = (byte)((value >> shift_40) & byte.MaxValue);
                data[index + 6] = (byte)((value >> shift_48) & byte.MaxValue);
                data[index + 7] = (byte)((value >> shift_56) & byte.MaxValue);

            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static uint BufferToUInt32(ref byte[] data, int index)
        {
            uint ret = 0;
            if (data.Length >= index + 4)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                // Each byte is shifted as an int, so a top byte of 0x80 or more makes the sum
                // negative. The cast to UInt32 reinterprets those bits, so 0x00, 0x00, 0x00, 0x80
                // gives 2147483648.
                ret = (UInt32)(data[index]
                    + (data[index + 1] << shift_8)
                    + (data[index + 2] << shift_16)
                    + (data[index + 3] << shift_24));
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }


        public static UInt64 BufferToUInt64(ref byte[] data, int index)
        {
            UInt64 ret = 0;
            if (data.Length >= index + 8)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                const byte shift_32 = 32;
                const byte shift_40 = 40;
                const byte shift_48 = 48;
                const byte shift_56 = 56;

                ret = data[index];
                // Each byte is widened to UInt64 before shifting. An int shift uses only the low
                // five bits of its count, so shift_32 applied to an int would shift by zero and
                // corrupt the result.
                ret += ((UInt64)data[index + 1] << shift_8);
                ret += ((UInt64)data[index + 2] << shift_16);
                ret += ((UInt64)data[index + 3] << shift_24);
                ret += ((UInt64)data[index + 4] << shift_32);
                ret += ((UInt64)data[index + 5] << shift_40);
                ret += ((UInt64)data[index + 6] << shift_48);
                ret += ((UInt64)data[index + 7] << shift_56);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }





        public static void Int32ToBuffer(ref byte[] data, int index, Int32 value)
        {
            if (data.Length >= index + 4)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                // The right shifts are arithmetic, but the mask keeps one byte from each, so -1 is
                // stored as four 0xFF bytes.
                data[index] = (byte)(value & byte.MaxValue);
                data[index + 1] = (byte)((value >> shift_8) & byte.MaxValue);
                data[index + 2] = (byte)((value >> shift_16) & byte.MaxValue);
                data[index + 3] = (byte)((value >> shift_24) & byte.MaxValue);
            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static Int32 BufferToInt32(ref byte[] data, int index)
        {
            Int32 ret = 0;
            if (data.Length >= index + 4)
            {
                const byte shift_8 = 8;
                const byte shift_16 = 16;
                const byte shift_24 = 24;
                // The top byte shifted by 24 carries the sign. For 0xFF, 0xFF, 0xFF, 0xFF the sum
                // is 16777215 plus -16777216, which is -1.
                ret = data[index]
                    + (data[index + 1] << shift_8)
                    + (data[index + 2] << shift_16)
                    + (data[index + 3] << shift_24);
                    
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }



        public static void FloatToBuffer(ref byte[] data, int index, float value)
        {
            if (data.Length >= index + 4)
            {
                // BitConverter returns the bytes in machine order. Reversing them on big-endian
                // machines keeps the buffer little-endian, the same order the integer helpers use.
                byte[] floatBuffer = BitConverter.GetBytes(value);
                if (BitConverter.IsLittleEndian == false)
                {
                    Array.Reverse(floatBuffer);
                }
                Array.Copy(floatBuffer, 0, data, index, 4);

            }
            else
            {
                throw new ArgumentOutOfRangeException();

            }
        }


        public static float BufferToFloat(ref byte[] data, int index)
        {
            float ret = 0.0f;
            if (data.Length >= index + 4)
            {
                byte[] floatBuffer = new byte[4];
                // The bytes go into a scratch array, so the possible reversal does not alter the
                // caller's buffer.
                Array.Copy(data, index, floatBuffer, 0, 4);

                if (BitConverter.IsLittleEndian == false)
                {
                    Array.Reverse(floatBuffer);
                }
                ret = BitConverter.ToSingle(floatBuffer, 0);

            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return ret;
        }


        public static string ByteArrayToHexString(byte[] ba)
        {
            // Each byte becomes two lowercase hex digits with no separator, so { 0x0A, 0xFF }
            // gives "0aff" and an empty array gives an empty string.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }




        public static string ByteArrayToHexString(byte[] ba, int index, int count)
        {
            StringBuilder hex = new StringBuilder(count * 2);
            // Uses the same formatting for count bytes starting at index. There is no range check
            // before the loop, so a span past the end throws IndexOutOfRangeException from the
            // array access.
            for (int i = index; i < index + count; i++)
                hex.AppendFormat("{0:x2}", ba[i]);
            return hex.ToString();
        }


        /// <summary>
        /// True when length bytes starting at index1 in chunk1 match those starting at index2 in chunk2.
        /// Stops at the first difference. A length of zero or less is always true. A range past
        /// either end throws IndexOutOfRangeException unless a difference is found first.
        /// </summary>
        public static Boolean CompareByteChunk(byte[] chunk1, int index1, byte[] chunk2, int index2, int length)
        {
            Boolean ret = true;
            for (int i = 0; i < length; i++)
            {
                if (chunk1[index1 + i] != chunk2[index2 + i])
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }


        public static byte[] GetByteChunk(byte[] data, int index, int length)
        {
            // The check compares the end of the span against the length. On success the bytes are
            // copied into a new array of length bytes, so later writes to data do not change the
            // chunk. A length of zero returns an empty array.
            if (data.Length < index + length)
            {
                throw new ArgumentOutOfRangeException("unable to create chunk");
            }
            byte[] ret = new byte[length];
            Array.Copy(data, index, ret, 0, length);
            return ret;
        }

    }
}
