using System.Text;

namespace Telveren
{
    /// <summary>
    /// One charging characteristic of the device: its German name as UTF-16 up to the first zero.
    /// Index is the position in the device's list.
    /// </summary>
    public class ChargingCharacteristic
    {
        public ushort Index { get; set; }
        public string NameDE { get; set; }

        public static ChargingCharacteristic GetChargingCharacteristic(byte[] data)
        {
            return new ChargingCharacteristic { NameDE = Encoding.Unicode.GetString(data, 0, data.Length & ~1).Split('\0')[0] };
        }
    }
}
