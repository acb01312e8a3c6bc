/*
 * Builds and parses a binary metadata block made of a 16-byte header followed by a run of
 * type-length-value records. The header holds an 8-byte signature, the payload length at offset 8
 * and the payload CRC32 at offset 12. Writing packs the records with TLV.GetByteStream and then
 * puts the header in front. Reading runs checkHeader to check the header and fill the length and
 * CRC properties, then hands the payload to TLV.GetTLVs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren
{
    public class Metadata
    {
        /// <summary>
        /// Only GetMetadata(byte[]) can create instances.
        /// </summary>
        private Metadata() { }

        private static readonly byte[] MD_SIGNATURE = new byte[] { 0x6D, 0x65, 0x74, 0x61, 0x64, 0x61, 0x74, 0x61 };

        public uint AttachmentLength { get; private set; }
        public uint AttachmentCrc32 { get; private set; }
        public List<TLV> TLVs { get; private set; } = new List<TLV>();

        public static byte[] GetMetadata(List<TLV> tlvs)
        {
            // A list that packs to zero bytes yields an empty array with no header.
            var metadataByteStream = new byte[] { };

            var tlvsByteStream = TLV.GetByteStream(tlvs);
            if (tlvsByteStream.Length == 0)
            {
                return metadataByteStream;
            }

            // The 16 bytes are the signature, the length and the CRC. For example, a 5-byte
            // payload gives a 21-byte block.
            metadataByteStream = new byte[16 + tlvsByteStream.Length];

            //Signature
            Array.Copy(MD_SIGNATURE, 0, metadataByteStream, 0, MD_SIGNATURE.Length);
            BufferUtilities.UInt32ToBuffer(ref metadataByteStream, 8, (UInt32)tlvsByteStream.Length);
            BufferUtilities.UInt32ToBuffer(ref metadataByteStream, 12, Crc32.Compute(tlvsByteStream, 0, tlvsByteStream.Length, UInt32.MaxValue));

            Array.Copy(tlvsByteStream, 0, metadataByteStream, 16, tlvsByteStream.Length);

            return metadataByteStream;
        }

        public static Metadata GetMetadata(byte[] data)
        {
            var metadata = new Metadata();
            // Null or too-short input returns null. Any header problem throws from checkHeader
            // instead of returning false.
            if (data != null && data.Length >= 16 && checkHeader(data, metadata))
            {
                metadata.TLVs = TLV.GetTLVs(BufferUtilities.GetByteChunk(data, 16, data.Length - 16));
            }
            else
            {
                metadata = null;
            }

            return metadata;
        }

        private static Boolean checkHeader(byte[] data, Metadata md)
        {
            if (!BufferUtilities.CompareByteChunk(data, 0, MD_SIGNATURE, 0, MD_SIGNATURE.Length))
            {
                throw new Exception("Invalid ESWB2 file header(SIGNATURE)");
            }

            md.AttachmentLength = BufferUtilities.BufferToUInt32(ref data, 8);
            md.AttachmentCrc32 = BufferUtilities.BufferToUInt32(ref data, 12);

            // Extra trailing bytes after the payload count as corruption.
            if (md.AttachmentLength != (UInt32)(data.Length - 16))
            {
                throw new Exception("Invalid ESWB2 file header(Length corrupt)");
            }

            // Uses the same all-ones seed as the writer, so both sides compute matching values.
            if (md.AttachmentCrc32 != Crc32.Compute(data, 16, data.Length - 16, 0xFFFFFFFF))
            {
                throw new Exception("Invalid ESWB2 file header(Invalid CRC32)");
            }

            return true;
        }

    }

    public class TLV
    {
        public Byte Type { get; private set; }
        public Byte Length { get; private set; }
        public Byte[] Value { get; private set; }

        public TLV(Byte type, Byte length, Byte[] value)
        {
            Type = type;
            Length = length;
            Value = value;
        }

        //Parses data array looking for TLV structures inside. Each TLV created is added to the tlvs collection
        public static List<TLV> GetTLVs(byte[] data)
        {
            var tlvs = new List<TLV>();

            // Input shorter than one 2-byte record header gives an empty list.
            if (data != null && data.Length >= 2)
            {
                var index = 0;
                do
                {
                    var type = data[index];
                    var length = data[index + 1];

                    // A record whose declared length runs past the end ends parsing. That record
                    // and anything after it are dropped.
                    if (data.Length >= index + 2 + length)
                    {
                        var value = new byte[length];
                        Array.Copy(data, index + 2, value, 0, length);

                        tlvs.Add(new TLV(type, length, value));

                        index += 2 + length;
                    }
                    else
                    {
                        index = data.Length;
                    }
                }
                while (index + 2 <= data.Length);
            }

            return tlvs;
        }

        public static byte[] GetByteStream(List<TLV> tlvs)
        {
            var byteStream = new List<byte>();
            // Records are written in list order, each as its type, its length and then its value
            // bytes.
            foreach (var tlv in tlvs)
            {
                byteStream.Add(tlv.Type);
                byteStream.Add(tlv.Length);
                byteStream.AddRange(tlv.Value);
            }

            return byteStream.ToArray();
        }
    }
}
