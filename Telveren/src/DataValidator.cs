using System;

namespace Telveren
{
    /// <summary>
    /// Checks a blob before upload. A blob is a 16-byte header (body length at offset 8, CRC32 of
    /// the body at offset 12) followed by the body and, optionally, by Metadata.
    /// </summary>
    internal static class DataValidator
    {
        internal static bool VerifyFirmwareBlob(byte[] blob)
        {
            return verifyContainer(blob);
        }

        internal static bool VerifyChargingCharacteristicBlob(byte[] blob)
        {
            return verifyContainer(blob);
        }

        private static bool verifyContainer(byte[] blob)
        {
            if (null == blob || 16 > blob.Length)
                return false;
            UInt32 length = BufferUtilities.BufferToUInt32(ref blob, 8);
            return 16 + (long)length <= blob.Length
                && BufferUtilities.BufferToUInt32(ref blob, 12) == Crc32.Compute(blob, 16, (int)length, 0xFFFFFFFF);
        }
    }
}
