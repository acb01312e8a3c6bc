using System;
using System.Text;

namespace Telveren
{
    /// <summary>
    /// This class implements the serial number class ... :-)
    /// </summary>
    public class SerialNumber
    {
        internal SerialNumber(ref byte[] data, int index)
        {
            // Eight bytes starting at index must be available.
            if (data.Length < index + MSG_LENGTH)
            {
                throw new IndexOutOfRangeException("");
            }

            initialiseData(data, index);
        }
        /// <summary>
        /// Set serial number from string
        /// </summary>
        /// <param name="serialNumber"></param>
        internal SerialNumber(string serialNumber)
        {
            // The string must be exactly 12 digits: the first three give the factory number and
            // the last nine give the number. For example, "012345678901" gives factory 12 and
            // number 345678901. The date is always 0 here.
            if (12 != serialNumber.Length)
            {
                throw new FormatException("serial number must have 12 digits");
            }

            int pos = 1;
            foreach( char c in serialNumber )
            {
                // pos is 1-based in the error message.
                if( !Char.IsDigit(c) )
                    throw new FormatException(string.Format("invalid digit in serial number at pos {0}, \"{1}\"", pos, c ));
                ++pos;
            }

            _factoryNum = UInt16.Parse(serialNumber.Substring(0, 3));
            _dateOfProgramming = 0;
            _serialNumber = UInt32.Parse(serialNumber.Substring(3));
        }

        internal SerialNumber(ushort factory, uint dateOfProg, uint serialNumber )
        {
            _factoryNum = factory;
            _dateOfProgramming = dateOfProg;
            _serialNumber = serialNumber;
        }

        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            // Build the serial number with "factory code" and "number"
            ret.AppendFormat( "{0}", _factoryNum.ToString("D3") );
            ret.AppendFormat( "{0}", _serialNumber.ToString("D9") );

            return ret.ToString();
        }

        internal byte[] GetAsByteStream()
        {
            byte[] data = new byte[MSG_LENGTH];         // allocate memory for 64bit number

            // In word 0, bits 0 to 9 hold the factory number and bits 10 to 15 hold the low six
            // date bits. Factory numbers above 1023 lose their high bits.
            UInt16 temp = (UInt16)(( _factoryNum & 0x03FF ) + (UInt16)((_dateOfProgramming & 0x3F) << 10));
            BufferUtilities.UInt16ToBuffer( ref data, 0, temp );

            // Word 1 carries date bits 6 to 21. Higher date bits are dropped.
            temp = (UInt16)((_dateOfProgramming >> 6) & (UInt16.MaxValue));
            BufferUtilities.UInt16ToBuffer( ref data, 2, temp );

            // Bytes 4 to 7 hold the 32-bit number.
            BufferUtilities.UInt32ToBuffer( ref data, 4, _serialNumber );

            return data;

        }
        /// <summary>
        /// Take the data from the buffer and convert it to the class variables
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        void initialiseData( byte[] data, int index )
        {
            UInt16 temp = BufferUtilities.BufferToUInt16( ref data, index );
            _factoryNum = (ushort)(temp & 0x3FF);
            // This is the inverse of GetAsByteStream: word 1 shifted left by six, plus the top six
            // bits of word 0.
            _dateOfProgramming = (uint)((BufferUtilities.BufferToUInt16( ref data, index + 2 ) << 6) + ((temp >> 10) & 0x3F));
            _serialNumber = BufferUtilities.BufferToUInt32( ref data, index + 4 );
        }

        // getter for ushort _factoryNum
        public ushort FactoryNumber {
            get { return _factoryNum; }
        }
        // getter for uint _dateOfProgramming
        public uint DateOfProgramming {
            get { return _dateOfProgramming; }
        }
        // getter for uint _serialNumber
        public uint Number {
            get { return _serialNumber; }
        }

        ushort _factoryNum;
        uint _dateOfProgramming;
        uint _serialNumber;

        static readonly int MSG_LENGTH = 8; ///< the total message length is 8 byte
    }
}
