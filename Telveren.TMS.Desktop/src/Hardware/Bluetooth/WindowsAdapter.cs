using System;
using System.Collections.Generic;
using Telveren.TMS.Core;

namespace Telveren.TMS.Desktop.Hardware.Bluetooth
{
    /// <summary>
    /// The PC's own Bluetooth (Windows 10 from build 17134, listed by BluetoothAdapter only there).
    /// Its scan needs the WinRT Bluetooth LE API (WindowsSocket), which this build does not have.
    /// </summary>
    public class WindowsAdapter : BluetoothAdapter
    {
        public WindowsAdapter(string name) : base(name)
        {
        }

        public override List<IDevice> SearchDevices()
        {
            throw new PlatformNotSupportedException("Windows Bluetooth LE (WinRT)");
        }
    }
}
