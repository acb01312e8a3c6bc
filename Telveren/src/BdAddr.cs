/*
 * Holds a six-byte Bluetooth device address and converts it between byte arrays, 64-bit integers
 * and colon- or dash-separated hex text. Bytes are stored with index 5 as the byte printed first,
 * so the string constructor reverses what it parses and ToString walks the array from the end. The
 * ulong constructor puts the lowest byte at index 5 unless reverse is set. Equality, the ==
 * operators and the hash look only at the six bytes and ignore the public flag, which changes only
 * what AddressType reports.
 */
using System;
using System.Text;

namespace Telveren
{
    public class BdAddr
    {
        /// <summary>
        /// ToString prints index 5 first, and the address type is read from index 5. The byte-array
        /// constructor keeps the caller's array and GetBytes hands it back, so writes through
        /// either change this address and its hash.
        /// </summary>
        readonly Byte[] _BdAddr;
        /// <summary>
        /// Set only by the two-argument byte-array constructor. When true, AddressType reports
        /// PUBLIC whatever the bytes hold.
        /// </summary>
        Boolean _public;
        public enum ADDRESS_TYPE
        {
            PUBLIC = 0,
            STATIC,
            NON_RESOLVABLE,
            RESOLVABLE
        };
        /// <summary>
        /// Six zero bytes, not public.
        /// </summary>
        public BdAddr()
            : this(new Byte[6])
        {
        }

        /// <summary>
        /// Takes "0x"-prefixed hex or six hex fields. "11:22:33:44:55:66" is stored as 66..11 so it
        /// prints back unchanged. The public flag stays false.
        /// </summary>
        public BdAddr(String data)
        {
            _BdAddr = GetAddressBytes(data);
        }

        public BdAddr(Byte[] data)
            : this(data, false)
        {
        }

        public BdAddr(Byte[] data, bool isPublic)
        {
            if (6 != data.Length)
            {
                throw new FormatException(@"BD_ADDR size is six byte");
            }
            _BdAddr = data;
            _public = isPublic;
        }

        public BdAddr(ulong data)
            : this(data, false)
        {
        }

        /// <summary>
        /// Without reverse the lowest byte lands at index 5: 0x112233445566 prints as
        /// 66:55:44:33:22:11. With reverse it prints as 11:22:33:44:55:66. Bits above 48 are
        /// dropped.
        /// </summary>
        public BdAddr(ulong data, bool reverse)
        {
            _BdAddr = new Byte[6];

            for (int i=(_BdAddr.Length - 1); (0 <= i); --i)
            {
                _BdAddr[i] = (Byte)(data & 0xFF);
                data = data >> 8;
            }
            if (reverse)
            {
                Array.Reverse(_BdAddr);
            }
        }

        public byte[] GetBytes()
        {
            return _BdAddr;
        }

        /// <summary>
        /// Copies six bytes from index, so the result does not share the buffer. Returns null when
        /// fewer than six bytes remain.
        /// </summary>
        public static BdAddr GetBdAddr(ref byte[] data, int index)
        {
            BdAddr bdAddr = null;
            if ((6 + index) <= data.Length)
            {
                byte[] b = new byte[6];
                Array.Copy(data, index, b, 0, b.Length);
                bdAddr = new BdAddr(b);
            }

            return bdAddr;
        }

        public override string ToString()
        {
            return ToString(@":");
        }

        public string ToString(string seperator)
        {
            StringBuilder data = new StringBuilder();

            for (int i = (_BdAddr.Length - 1); (0 <= i); --i)
            {
                if ((_BdAddr.Length - 1) != i)
                {
                    data.Append(seperator);
                }
                // Lowercase, always two digits, so 0x0A prints as "0a".
                data.AppendFormat("{0:x02}", _BdAddr[i]);
            }

            return data.ToString();
        }

        public override bool Equals(Object obj)
        {
            if (null == obj)
            {
                return false;
            }
            BdAddr rhs = obj as BdAddr;
            if (null == (Object)rhs)
            {
                return false;
            }

            return BdAddr.ByteArrayCompare(_BdAddr, rhs.GetBytes());

        }

        public override int GetHashCode()
        {
            // FNV-1a over the six bytes, using the 32-bit offset basis and prime, then
            // shift-and-add steps spread the bits. Only the bytes feed in, which matches Equals.
            int hash = unchecked((int)2166136261);

            for (int i=0; (i < _BdAddr.Length); ++i)
            {
                hash = (hash ^ _BdAddr[i]) * 16777619;
            }

            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;
            return hash;
        }

        public static bool operator ==(BdAddr lhs, BdAddr rhs)
        {
            // The Object casts give reference comparison, since == on BdAddr here would call this
            // operator again without end. The same reference, or two nulls, counts as equal.
            if ((Object)lhs == (Object)rhs)
            {
                return true;
            }
            if ((null == (Object)lhs) ||
                (null == (Object)rhs))
            {
                return false;
            }
            return BdAddr.ByteArrayCompare(lhs.GetBytes(), rhs.GetBytes());
        }

        public static bool operator !=(BdAddr lhs, BdAddr rhs)
        {
            return !(lhs == rhs);
        }

        static bool ByteArrayCompare(byte[] array1, byte[] array2)
        {
            // Arrays of different lengths are unequal before any byte is checked.
            if (array1.Length != array2.Length)
            {
                return false;
            }

            for (int i=0; (i < array1.Length); ++i)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }

            return true;
        }

        private byte[] GetAddressBytes(string address)
        {
            byte[] bAddress = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            // Convert.ToUInt64 with base 16 accepts the 0x prefix itself.
            if (address.ToLower().StartsWith(@"0x"))
            {
                ulong u64Address = System.Convert.ToUInt64(address, 16);
                bAddress = GetAddressBytes(u64Address);
            }
            else
            {
                char[] delimiterChars = { ':', '-' };
                string[] words = address.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                // Any other field count leaves all six bytes at 0xFF. A field that is not hex
                // makes Convert.ToByte throw.
                if (6 == words.Length)
                {
                    for (int i = 0; 6 > i; i++)
                    {
                        bAddress[i] = System.Convert.ToByte(words[i], 16);
                    }
                }
            }
            // Reversing puts the first written byte at index 5, where ToString starts.
            Array.Reverse(bAddress);
            return bAddress;
        }

        private byte[] GetAddressBytes(ulong u64Address)
        {
            byte[] bAddress = new Byte[6];
            for (int i = 5; 0 <= i; --i)
            {
                bAddress[i] = (byte)(u64Address & 0xFF);
                u64Address = u64Address >> 8;
            }
            return bAddress;
        }

        private ADDRESS_TYPE getAddressType()
        {
            ADDRESS_TYPE addressType = ADDRESS_TYPE.PUBLIC;
            // The top two bits of the most significant byte give the random address type.
            if (_public)
            {
                addressType = ADDRESS_TYPE.PUBLIC;
            }
            else if (0xC0 == (_BdAddr[5] & 0xC0))
            {
                // Top bits 11, e.g. a first byte of 0xC1.
                addressType = ADDRESS_TYPE.STATIC;
            }
            else if (0x40 == (_BdAddr[5] & 0xC0))
            {
                // Top bits 01, e.g. 0x4A.
                addressType = ADDRESS_TYPE.RESOLVABLE;
            }
            else
            {
                // Both 00 and 10 land here, e.g. 0x80.
                addressType = ADDRESS_TYPE.NON_RESOLVABLE;
            }
            return addressType;
        }

        /// <summary>
        /// Computed on each read, so it follows later writes to the shared byte array.
        /// </summary>
        public ADDRESS_TYPE AddressType
        {
            get
            {
                return getAddressType();
            }
        }

    }
}
