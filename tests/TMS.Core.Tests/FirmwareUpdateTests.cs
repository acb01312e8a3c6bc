using System;
using System.Collections.Generic;
using System.Linq;
using BatcomBattery;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Xunit;

namespace TMS.Core.Tests
{
    public class FirmwareUpdateTests
    {
        // An update file as the program accepts it (Battery.CheckUpdateFile): marker DE C0 AD DE,
        // whole 256-byte pages, then the image's CRC low byte first.
        static readonly byte[] Image = new byte[] { 0xDE, 0xC0, 0xAD, 0xDE }.Concat(Enumerable.Range(0, 508).Select(i => (byte)(i * 7))).ToArray();
        static readonly ushort Crc = BatcomBatterySocket.Crc16(Image);
        static readonly byte[] File = Image.Concat(new[] { (byte)Crc, (byte)(Crc >> 8) }).ToArray();

        static BatcomDevice Connect(BatcomBatterySocket battery)
        {
            var device = new BatcomDevice(battery);
            device.Connect();
            return device;
        }

        [Fact]
        public void FlashBoardSendsTheImageInBlocksUpToFullProgress()
        {
            var battery = new BatcomBatterySocket();
            var device = Connect(battery);
            var progress = new List<BootloaderUpdateProgressEventArgs>();
            ((BatcomProtocol)device.Protocol).BootloaderUpdateProgressChanged += (s, e) => progress.Add(e);

            device.SendCommand("FlashBoard", File);

            Assert.Equal(Image, battery.Image);
            var sent = progress.Last(p => p.MaxProgress.HasValue);
            Assert.Equal(Image.Length, sent.CurrentProgress);
            Assert.Equal(Image.Length, sent.MaxProgress);
            Assert.StartsWith("Sende Daten ", sent.State);
            Assert.Equal("Warte auf Reboot...", progress.Last().State);
        }

        [Fact]
        public void RefusedBlockEndsTheUpdateWithTheDevicesErrorCode()
        {
            var battery = new BatcomBatterySocket { RefuseBlock = 5 };
            var device = Connect(battery);

            var e = Assert.Throws<Exception>(() => device.SendCommand("FlashBoard", File));

            Assert.Equal("Fehler beim Update", e.Message);
            Assert.Equal("Error (Code: 0x31)", e.InnerException.Message);
            Assert.Null(battery.Image);
        }
    }
}
