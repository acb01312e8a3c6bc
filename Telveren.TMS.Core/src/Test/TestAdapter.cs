/*
 * Test adapter: each SearchDevices call replaces Devices with a new list holding one BatcomDevice
 * over a TestSocket. DeviceMap is an explicit interface member backed by a field that starts null.
 */
using System.Collections.Generic;

namespace Telveren.TMS.Core.Test
{
    public class TestAdapter : IAdapter
    {
        private NotifyDictionary<string, IDevice> deviceMap;

        public List<IDevice> Devices { get; set; }
        NotifyDictionary<string, IDevice> IAdapter.DeviceMap { get => deviceMap; set => deviceMap = value; }

        public List<IDevice> SearchDevices()
        {
            Devices = new List<IDevice>();
            Devices.Add(new Devices.BatcomDevice(new TestSocket()));
            return Devices;
        }
    }
}
