using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telveren.Tests")]
[assembly: InternalsVisibleTo("Telveren.TMS.Core")]

namespace Telveren
{
    /// <summary>
    /// CRC-32 as the charger's hardware unit computes it: polynomial 0x04C11DB7, no reflection and
    /// no final XOR, fed with little-endian 32-bit words. A last partial word is filled with 0xFF,
    /// the same fill the frames (ProtocolLayer) and uploads (FileTaskData) use.
    /// </summary>
    public static class Crc32
    {
        public static UInt32 Compute(byte[] buffer, int index, int length, UInt32 seed)
        {
            UInt32 crc = seed;
            for (int i = 0; i < length; i += 4)
            {
                UInt32 word = 0;
                for (int b = 3; b >= 0; b--)
                    word = (word << 8) | (i + b < length ? buffer[index + i + b] : (byte)0xFF);
                crc ^= word;
                for (int bit = 0; bit < 32; bit++)
                    crc = (0 != (crc & 0x80000000)) ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
            }
            return crc;
        }
    }
}
