using System;

namespace Telveren
{
    /// <summary>
    /// Time zone personality value: three Int16 (offset hours, offset minutes, DST active), 6 bytes.
    /// </summary>
    public class TimeZoneInfo
    {
        private const int DATA_LENGTH = 6;

        public TimeZoneInfo(short timeZoneOffsetHours, short timeZoneOffsetMinutes, short dstActive)
        {
            TimeZoneOffsetHours = timeZoneOffsetHours;
            TimeZoneOffsetMinutes = timeZoneOffsetMinutes;
            DSTActive = dstActive;
        }

        public short TimeZoneOffsetHours { get; set; }
        public short TimeZoneOffsetMinutes { get; set; }
        public short DSTActive { get; set; }

        public byte[] GetData()
        {
            byte[] data = new byte[DATA_LENGTH];
            BufferUtilities.Int16ToBuffer(ref data, 0, TimeZoneOffsetHours);
            BufferUtilities.Int16ToBuffer(ref data, 2, TimeZoneOffsetMinutes);
            BufferUtilities.Int16ToBuffer(ref data, 4, DSTActive);
            return data;
        }

        public static TimeZoneInfo GetTimeZoneInfo(byte[] data)
        {
            if (DATA_LENGTH > data.Length)
                throw new FormatException("TimeZoneInfo: byte array to small");
            return new TimeZoneInfo(BufferUtilities.BufferToInt16(ref data, 0), BufferUtilities.BufferToInt16(ref data, 2), BufferUtilities.BufferToInt16(ref data, 4));
        }
    }
}
