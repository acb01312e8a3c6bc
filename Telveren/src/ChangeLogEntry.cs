using System.Linq;

namespace Telveren
{
    /// <summary>
    /// One change log entry as the device sends it. An empty or erased (all 0xFF) entry is invalid.
    /// </summary>
    public class ChangeLogEntry
    {
        public byte[] Data { get; private set; }
        public bool IsValid { get { return 0 < Data.Length && Data.Any(b => 0xFF != b); } }

        public static ChangeLogEntry GetChangeLogEntry(byte[] data)
        {
            return new ChangeLogEntry { Data = data };
        }
    }
}
