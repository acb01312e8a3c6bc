using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Message;
using Xunit;

namespace TMS.Core.Tests
{
    public class MessageTests
    {
        [Fact]
        public void KeyValueMessagesAreBuiltAndParsed()
        {
            Assert.Equal(new byte[] { 0x32, 3, 1 }, KeyValueMsg.ReadRequest(1).ByteStream);
            Assert.Equal(new byte[] { 0x34, 5, 10, 0x2B, 0x00 }, KeyValueMsg.WriteRequest(10, new KeyValueMsg.UINT16ValueLE(43)).ByteStream);
            Assert.Equal(new byte[] { 0x3E, 3, 9 }, new HELORequest().ByteStream);

            var response = KeyValueMsg.ReadResponse(1, new KeyValueMsg.UINT32ValueLE());
            Assert.False(response.Parse(new byte[] { 0x33, 7, 2, 1, 0, 0, 0 }));
            Assert.False(response.Parse(new byte[] { 0x35, 7, 1, 1, 0, 0, 0 }));
            Assert.True(response.Parse(new byte[] { 0x33, 7, 1, 0x10, 0x0E, 0, 0 }));
            Assert.Equal(3600u, response.GetValue<KeyValueMsg.UINT32ValueLE>().Value);
        }

        [Fact]
        public void MalformedMessageRaisesMessageObjectExceptionAndKeepsTheOldValue()
        {
            var response = KeyValueMsg.ReadResponse(1, new KeyValueMsg.UINT32ValueLE(7));
            var e = Assert.Throws<MessageObjectException>(() => response.ByteStream = new byte[] { 0x33, 5, 1, 0x10, 0x0E });
            Assert.Contains("Data", e.Message);
            Assert.Equal(7u, response.GetValue<KeyValueMsg.UINT32ValueLE>().Value);
            Assert.False(response.Parse(new byte[] { 0x33, 5, 1, 0x10, 0x0E }));
        }

        [Fact]
        public void AdvertisementAndScanResponseAreParsedAndForeignOnesRejected()
        {
            var bytes = new byte[] { 0x02, 0x01, 0x06, 0x10, 0xFF, 0x1D, 0x04, 0x07, 0x12, 0x11, 0x03, 24, 0x10, 0x27, 0xE8, 0x03, 0x01, 0x05 };
            var adv = new BatcomAdvertisement();
            Assert.True(adv.Parse(bytes));
            Assert.Equal(new System.Version(1, 2), adv.PayloadVersion);
            Assert.Equal("Telveren", adv.OEM);
            Assert.True(adv.CurrentMeasurementAvailable);
            Assert.Equal(10000, adv.CellsVoltage);
            Assert.Equal(1000, adv.Current);
            Assert.True(adv.IsAssignedToChargingStation);

            bytes[7] = 0x08;
            Assert.False(new BatcomAdvertisement().Parse(bytes));
            bytes[7] = 0x07; bytes[5] = 0x4C;
            Assert.False(new BatcomAdvertisement().Parse(bytes));

            var scan = new BatcomScanResponse();
            Assert.True(scan.Parse(new byte[] { 0x03, 0x02, 0xFB, 0xFE, 4, 9, (byte)'B', (byte)'a', (byte)'t' }));
            Assert.Equal("Bat", System.Text.Encoding.ASCII.GetString(scan.Data));
            Assert.False(new BatcomScanResponse().Parse(new byte[] { 0x03, 0x02, 0xFB, 0xFE, 4, 8, 1, 2, 3 }));
            Assert.False(new BatcomScanResponse().Parse(new byte[] { 0x03, 0x03, 0xFB, 0xFE, 4, 9, 1, 2, 3 }));
        }
    }
}
