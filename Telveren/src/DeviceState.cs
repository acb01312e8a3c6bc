namespace Telveren
{
    /// <summary>
    /// Charging state of the device as its "ladebits_aktuell" bit field.
    /// </summary>
    public class DeviceState
    {
        public uint Ladebits { get; private set; }

        public static DeviceState GetDeviceState(uint ladebits)
        {
            return new DeviceState { Ladebits = ladebits };
        }
    }
}
