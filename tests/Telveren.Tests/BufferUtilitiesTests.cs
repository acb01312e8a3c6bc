using System;
using Telveren;
using Xunit;

namespace Telveren.Tests
{
    public class BufferUtilitiesTests
    {
        [Fact]
        public void ValuesArePackedLittleEndianAndReadBack()
        {
            byte[] data = new byte[18];
            BufferUtilities.UInt16ToBuffer(ref data, 0, 0x1234);
            BufferUtilities.UInt32ToBuffer(ref data, 2, 0xA1B2C3D4);
            BufferUtilities.Int16ToBuffer(ref data, 6, -2);
            BufferUtilities.FloatToBuffer(ref data, 8, 12.5f);
            BufferUtilities.Int32ToBuffer(ref data, 12, -100000);
            Assert.Equal("3412d4c3b2a1feff", BufferUtilities.ByteArrayToHexString(data, 0, 8));
            Assert.Equal(0x1234, BufferUtilities.BufferToUInt16(ref data, 0));
            Assert.Equal(0xA1B2C3D4, BufferUtilities.BufferToUInt32(ref data, 2));
            Assert.Equal(-2, BufferUtilities.BufferToInt16(ref data, 6));
            Assert.Equal(12.5f, BufferUtilities.BufferToFloat(ref data, 8));
            Assert.Equal(-100000, BufferUtilities.BufferToInt32(ref data, 12));
        }

        [Fact]
        public void ShortBufferIsRefusedAndLeftUntouched()
        {
            byte[] data = new byte[3];
            Assert.Throws<ArgumentOutOfRangeException>(() => BufferUtilities.UInt16AToBuffer(ref data, 0, new ushort[] { 1, 2 }));
            Assert.Equal(new byte[3], data);
            Assert.Throws<ArgumentOutOfRangeException>(() => BufferUtilities.BufferToUInt32(ref data, 0));
        }
    }
}
