using System;

namespace Telveren
{
    /// <summary>
    /// Firmware version as a static value: four UInt16 (major, minor, patch, build) and the build
    /// time as UInt32 Unix seconds, 12 bytes.
    /// </summary>
    public class VersionInfo
    {
        private const int DATA_LENGTH = 12;

        public VersionInfo() { }

        internal VersionInfo(ref byte[] data, int index)
        {
            if (data.Length < index + DATA_LENGTH)
            {
                throw new IndexOutOfRangeException("");
            }
            Major = BufferUtilities.BufferToUInt16(ref data, index);
            Minor = BufferUtilities.BufferToUInt16(ref data, index + 2);
            Patch = BufferUtilities.BufferToUInt16(ref data, index + 4);
            Build = BufferUtilities.BufferToUInt16(ref data, index + 6);
            BuildTime = BufferUtilities.BufferToUInt32(ref data, index + 8);
        }

        public ushort Major { get; set; }
        public ushort Minor { get; set; }
        public ushort Patch { get; set; }
        public ushort Build { get; set; }
        public uint BuildTime { get; set; }

        public override string ToString()
        {
            return string.Format("V{0}.{1:D2}.{2}.{3} ({4:yyyy-MM-dd HH:mm})", Major, Minor, Patch, Build, new DateTime(1970, 1, 1).AddSeconds(BuildTime));
        }
    }
}
