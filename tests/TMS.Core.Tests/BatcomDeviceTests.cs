using System.Collections.Generic;
using BatcomBattery;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Xunit;

// Mono can crash when test classes load the device assemblies on several threads at once, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TMS.Core.Tests
{
    public class BatcomDeviceTests
    {
        [Fact]
        public void ConnectsReadsSettingsAndEventsAndWritesBack()
        {
            var battery = new BatcomBatterySocket();
            battery.SetValue(1, new KeyValueMsg.UINT32ValueLE(3600));
            battery.SetValue(10, new KeyValueMsg.UINT16ValueLE(42));
            battery.Values[78] = new byte[] { 0x04 };
            for (int i = 0; i < 12; i++)
                battery.EventLogs.Add(new EventLog { _CategoryId = (byte)i, _SOC = (byte)(50 + i), _Voltage = 4800, _StateOfSensors = 0x02 });
            battery.Measures.Add(new Measure { _Voltage_SOC_ElectrolyteLevel = 4850, _Sensors = 0x08 });

            var device = new BatcomDevice(battery);
            device.Connect();
            Assert.True(device.IsConnected);
            Assert.True(device.IsCurrentSensorEnabled);
            Assert.False(device.IsElectrolyteSensorEnabled);
            Assert.Equal(3600, ((System.TimeSpan)device.SendCommand("GetUptime")).TotalSeconds);
            Assert.Equal(42, device.FullChargeCount);

            device.FullChargeCount = 43;
            Assert.Equal(43, device.FullChargeCount);
            Assert.Equal(new byte[] { 43, 0 }, battery.Values[10]);

            var events = device.SendCommand<List<EventLog>>("GetEventsParameterized", 3, 8);
            Assert.Equal(new[] { 9, 10, 11 }, events.ConvertAll(e => e.Position));
            Assert.Equal(new[] { 58, 59, 60 }, events.ConvertAll(e => (int)e._SOC));
            device.KnownEventLogs.AddRange(device.SendCommand<List<EventLog>>("GetEvents", 0));
            Assert.Equal(8, device.KnownEventLogs.Count);
            Assert.False(events[0].IsTemperatureSensorEnabled);
            Assert.True(events[0].IsCurrentSensorEnabled);

            var measure = device.SendCommand<List<Measure>>("GetMeasures", 0)[0];
            Assert.Equal(48.5, measure.Voltage);
            Assert.False(measure.IsMiddleVoltageEnabled);
            Assert.True(measure.IsElectrolyteSensorEnabled);

            device.SendCommand("DeleteAllEvents");
            Assert.Equal(0, device.SendCommand<int>("GetEventCount"));
        }

        [Fact]
        public void ReadsOverSeveralFramesStopAtTheLimit()
        {
            // 24 entries come in several frames (8 events or 20 measures a frame); a limit of 22 ends inside the last
            var battery = new BatcomBatterySocket();
            for (int i = 0; i < 24; i++)
            {
                battery.EventLogs.Add(new EventLog { _CategoryId = 1, _Voltage = 4800 });
                battery.Measures.Add(new Measure { _Voltage_SOC_ElectrolyteLevel = 4850 });
            }
            var device = new BatcomDevice(battery);
            device.Connect();

            Assert.Equal(22, device.SendCommand<List<EventLog>>("GetEventsParameterized", 22, 0).Count);
            Assert.Equal(22, device.SendCommand<List<Measure>>("GetMeasuresParameterized", 22, 0).Count);
        }

        [Fact]
        public void ChargeDetectionVoltageIsWrittenAsGiven()
        {
            var battery = new BatcomBatterySocket();
            battery.Values[75] = new byte[] { 220 };
            var device = new BatcomDevice(battery);
            device.Connect();

            device.SendCommand("SetChargeDetectionVoltage", 2.3);
            Assert.Equal(new byte[] { 230 }, battery.Values[75]);
            Assert.Equal(2.3, device.SendCommand<double>("GetChargeDetectionVoltage"));
        }
    }
}
