using System;
using System.Linq;
using System.Threading;
using BelatronCharger;
using Xunit;

namespace Telveren.Tests
{
    /// <summary>The Belatron client against the charger stand-in, over a socat pty pair.</summary>
    public class ChargerTests
    {
        /// <summary>Starts the charger on one end and the client on the other, waits for SYNC, runs the test.</summary>
        static void synced(Action<ChargerDevice> preload, Action<Belatron, ChargerDevice> test)
        {
            using (var pty = new PtyPair())
            using (var charger = new ChargerDevice(pty.B))
            {
                preload(charger);
                charger.Start();
                var client = new Belatron(pty.A);
                try
                {
                    client.Start();
                    for (int i = 0; i < 100 && Belatron.DeviceStates.SYNC != client.DeviceState; i++)
                        Thread.Sleep(100);
                    Assert.Equal(Belatron.DeviceStates.SYNC, client.DeviceState);
                    test(client, charger);
                }
                finally
                {
                    client.Stop();
                }
            }
        }

        [Fact]
        public void ClientSyncsWithTheChargerAndReadsAValueAndTheEventLog()
        {
            synced(charger =>
            {
                charger.SetFloat(ChargerDevice.MeasuredValues, 24, 53.25f); // Ausgangsspannung
                charger.EventLog.Add(new EventLogEntry { Id = "0102", Class = EventLogEntry.Classification.Warning, State = true, Timestamp = 1700000000, Description = "Temperatur" });
            }, (client, charger) =>
            {
                Assert.Equal(Belatron.RemotePartner.BELATRON, client.GetRemotePartner());
                Assert.Equal("10189802", client.GetHardwareConfiguration().PartNumber);
                Assert.Equal(53.25f, client.getLatestMeasuredValues().Single(v => "Ausgangsspannung" == v.Name).getAsFloat());

                client.StartUpdataDataEntries(Belatron.DataType.EVENTS);
                Assert.True(client.GetDownloadResult());
                EventLogEntry entry = client.GetEventLogEntries().Single();
                Assert.Equal(new object[] { "0102", EventLogEntry.Classification.Warning, true, 1700000000u, "Temperatur" },
                    new object[] { entry.Id, entry.Class, entry.State, entry.Timestamp, entry.Description });
            });
        }

        [Fact]
        public void APersonalityValueWrittenIsReadBackClampedToItsLimits()
        {
            synced(charger => charger.NetworkModule = true, (client, charger) =>
            {
                Assert.Equal(Belatron.RemotePartner.BELAKOM, client.GetRemotePartner());
                client.SetPersonalityElement(1, (short)55);
                Assert.True(client.PersonalityElementSetResult(client.Personality.GetPersonalityValueByIndex(1)));
                Assert.Equal(55, client.GetPersonalityElementInt16(1));
                client.SetPersonalityElement(1, (short)120); // DisplayBrightness: 0..100
                client.GetCommandResult();
                Assert.Equal(100, client.GetPersonalityElementInt16(1));
            });
        }

        [Fact]
        public void AnUploadIsAcceptedOnlyWhenTheChargersCrcMatches()
        {
            // a charging characteristic container: 16-byte head (body length at 8, body CRC at 12), 300-byte body
            byte[] blob = new byte[16 + 300];
            for (int i = 16; i < blob.Length; i++)
                blob[i] = (byte)i;
            BufferUtilities.UInt32ToBuffer(ref blob, 8, 300);
            BufferUtilities.UInt32ToBuffer(ref blob, 12, Crc32.Compute(blob, 16, 300, 0xFFFFFFFF));
            foreach (bool lineFault in new[] { false, true })
                synced(charger => charger.CorruptWrites = lineFault, (client, charger) =>
                {
                    Assert.True(client.StartFileUpload(Belatron.FileType.CHARGING_CHARACTERISTIC, blob));
                    Assert.Equal(!lineFault, client.GetUploadResult());
                    if (lineFault)
                        Assert.Equal(Belatron.ErrorCause.CRC32_CHECK_FAILED, client.GetErrorCause());
                    else
                        Assert.Equal(blob, charger.Uploaded[ChargerDevice.ChargingCharacteristicsFile]);
                });
        }
    }
}
