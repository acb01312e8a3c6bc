using System;
using System.Text;

namespace Telveren
{
    /// <summary>
    /// One event log entry: UInt16 code, byte class, byte state, UInt32 Unix timestamp, then the
    /// description as UTF-16 up to the first zero.
    /// </summary>
    public class EventLogEntry
    {
        public enum Classification { Error, Warning, Info, Debug, Undefined }

        /// <summary>Id of an erased entry (code 0xFFFF): no more entries.</summary>
        public const string INVALID = "FFFF";

        public string Id { get; set; }
        public Classification Class { get; set; }
        public bool State { get; set; }
        public uint Timestamp { get; set; }
        public string Description { get; set; }

        public static EventLogEntry GetEventLogEntry(byte[] data)
        {
            if (8 > data.Length)
                throw new FormatException("EventLogEntry: byte array to small");
            EventLogEntry entry = new EventLogEntry();
            entry.Id = BufferUtilities.BufferToUInt16(ref data, 0).ToString("X4");
            entry.Class = data[2] < (byte)Classification.Undefined ? (Classification)data[2] : Classification.Undefined;
            entry.State = 0 != data[3];
            entry.Timestamp = BufferUtilities.BufferToUInt32(ref data, 4);
            entry.Description = Encoding.Unicode.GetString(data, 8, (data.Length - 8) & ~1).Split('\0')[0];
            return entry;
        }
    }
}
