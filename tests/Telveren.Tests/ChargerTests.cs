using System;
using System.Threading;
using BelatronCharger;
using Xunit;

// Mono can crash when test classes load the device assemblies on several threads at once, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
        public void SyncWaitsForTheStaticValuesToBecomeValid()
        {
            // "Valid" (static values at 90) turns positive only after a second, so the client polls them again until then
            Timer valid = null;
            synced(charger =>
            {
                charger.SetInt16(ChargerDevice.StaticValues, 90, 0);
                valid = new Timer(_ => charger.SetInt16(ChargerDevice.StaticValues, 90, 1), null, 1000, Timeout.Infinite);
            }, (client, charger) => Assert.Equal(Belatron.ErrorCause.NONE, client.GetErrorCause()));
            valid.Dispose();
        }

        [Fact]
        public void DisposeEndsAStartedClientWithoutStop()
        {
            new Belatron("/dev/null").Dispose(); // never started
            synced(charger => { }, (client, charger) =>
            {
                client.Dispose();
                Assert.Equal(Belatron.DeviceStates.STOPPED, client.DeviceState);
                int requests = charger.Requests.Count;
                Thread.Sleep(1500);
                Assert.Equal(requests, charger.Requests.Count);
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
