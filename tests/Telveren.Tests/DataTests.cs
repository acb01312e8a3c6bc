using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Telveren.Tests
{
    public class DataTests
    {
        [Fact]
        public void MetadataIsReadBackAndABadCrcIsRefused()
        {
            byte[] blob = Metadata.GetMetadata(new List<TLV> { new TLV(1, 4, new byte[] { 1, 0, 2, 0 }), new TLV(2, 1, new byte[] { 7 }) });
            Metadata md = Metadata.GetMetadata(blob);
            Assert.Equal(new byte[] { 1, 0, 2, 0 }, md.TLVs.Single(t => 1 == t.Type).Value);
            Assert.Equal(new byte[] { 7 }, md.TLVs.Single(t => 2 == t.Type).Value);
            blob[blob.Length - 1] ^= 1;
            Assert.Contains("CRC32", Assert.Throws<Exception>(() => Metadata.GetMetadata(blob)).Message);
        }

        [Fact]
        public void UploadBlobNeedsItsLengthAndCrc()
        {
            byte[] blob = new byte[16 + 6 + 3];
            BufferUtilities.UInt32ToBuffer(ref blob, 8, 6);
            BufferUtilities.UInt32ToBuffer(ref blob, 12, Crc32.Compute(blob, 16, 6, 0xFFFFFFFF));
            Assert.True(DataValidator.VerifyFirmwareBlob(blob));
            blob[20] = 1;
            Assert.False(DataValidator.VerifyChargingCharacteristicBlob(blob));
            BufferUtilities.UInt32ToBuffer(ref blob, 8, 10);
            Assert.False(DataValidator.VerifyFirmwareBlob(blob));
        }

        [Fact]
        public void PersonalityAndStaticValuesReadBackWhatWasWritten()
        {
            ChargingSession cs = ChargingSession.GetChargingSession(new ChargingSession(24, 500, 2, 48, 80, 3).GetData());
            Assert.Equal(new ushort[] { 24, 500, 2, 48, 80, 3 }, new[] { cs.NumberOfCells, cs.Capacity, cs.Mode, cs.NominalVoltage, cs.NominalCurrent, cs.ChargingCharacteristicId });

            TimeZoneInfo tz = TimeZoneInfo.GetTimeZoneInfo(new TimeZoneInfo(-5, 30, 1).GetData());
            Assert.Equal(new short[] { -5, 30, 1 }, new[] { tz.TimeZoneOffsetHours, tz.TimeZoneOffsetMinutes, tz.DSTActive });

            // static values (version 1): "Secondary(FW)" at 32, as Belatron's patch handler reads it
            StaticValues sv = new StaticValues();
            sv.DataUpdate(new byte[] { 1, 0, 46, 0 });
            byte[] data = new byte[96];
            BufferUtilities.UInt16AToBuffer(ref data, 32, new ushort[] { 1, 0, 3, 17 });
            BufferUtilities.UInt32ToBuffer(ref data, 40, 1553852359);
            sv.DataUpdate(data);
            VersionInfo v = sv.getMeasuredValueByName("Secondary(FW)").getAsVersionInfo();
            Assert.Equal(new object[] { (ushort)1, (ushort)0, (ushort)3, (ushort)17, 1553852359u }, new object[] { v.Major, v.Minor, v.Patch, v.Build, v.BuildTime });
        }

        [Fact]
        public void MeasuredValuesAskedForBeforeTheFirstDataAreListedWhenItComes()
        {
            // latest measured values (version 1), asked for before the charger's first full reply
            LatestMeasuredValues mv = new LatestMeasuredValues();
            mv.DataUpdate(new byte[] { 1, 0, 86, 0 });
            Assert.Empty(mv.getMeasuredValuesList());
            byte[] data = new byte[176]; // the last value, "ERR_STAT_packed12" at 172, ends the block
            BufferUtilities.FloatToBuffer(ref data, 24, 53.25f);
            BufferUtilities.UInt32ToBuffer(ref data, 172, 7);
            mv.DataUpdate(data);
            Assert.Equal(53.25f, mv.getMeasuredValueByName("Ausgangsspannung").getAsFloat());
            Assert.Equal(7u, mv.getMeasuredValueByName("ERR_STAT_packed12").getAsUInt32());
        }
    }
}
