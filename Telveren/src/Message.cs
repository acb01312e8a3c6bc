using System;
using System.Text;

namespace Telveren
{
    /// <summary>
    /// Class Message represents a message to be exchanged with the belatron  
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Default constructor, should not be called by uer
        /// </summary>
        private Message() : this(0, 0, 0, 0, new byte[0])
        {
        }

        /// <summary>
        /// Constructor, should not be called by user
        /// </summary>
        /// <param name="command"></param>
        /// <param name="id"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="payload"></param>
        private Message(UInt16 command, UInt16 id, UInt32 start, UInt32 end, byte[] payload)
        {
            _command = command;
            _id = id;
            _startAddr = start;
            _endAddr = end;
            _payload = payload;
        }

        /// <summary>
        /// Public constructor, used to create a message object
        /// </summary>
        /// <param name="command">The belatron command to be send / to be repacted</param>
        /// <param name="id">An id number to uniquely identify a Task</param>
        /// <param name="start">The starting address to be read, only used with read / write from / to flash</param>
        /// <param name="end">The end address to be read, only used with read / write from / to flash</param>
        /// <param name="payload">The message's payload</param>
        /// <returns>Newly generated message instance</returns>
        public static Message GetMessage(UInt16 command, UInt16 id, UInt32 start, UInt32 end, byte[] payload)
        {
            return new Message(command, id, start, end, payload);
        }

        /// <summary>
        /// Factory method, creates a message from a buffer
        /// </summary>
        /// <param name="data">The buffer containing the message to be read</param>
        /// <returns>Newly created message</returns>
        public static Message GetMessage(ref byte[] data)
        {
            return GetMessage(ref data, 0, data.Length);
        }

        /// <summary>
        /// Factory method, creates a message from a buffer
        /// </summary>
        /// <param name="data">The buffer containing the message to be read</param>
        /// <param name="index">The index at we'll read the message</param>
        /// <param name="length">The length of the message within the buffer</param>
        /// <returns>Newly created message, null if format wrong</returns>
        public static Message GetMessage(ref byte[] data, int index, int length)
        {
            Message msg = null;
            // Twelve bytes is the fixed header: command and id (2 bytes each) plus start and end
            // address (4 bytes each); anything shorter gives null.
            if (sizeof(UInt16) * 6 <= length)
            {
                msg = new Message();
                msg._command = BufferUtilities.BufferToUInt16(ref data, index);
                msg._id = BufferUtilities.BufferToUInt16(ref data, index + sizeof(UInt16));
                msg._startAddr = BufferUtilities.BufferToUInt32(ref data, index + (2 * sizeof(UInt16)));
                msg._endAddr = BufferUtilities.BufferToUInt32(ref data, index + (2 * sizeof(UInt16)) + sizeof(UInt32));
                // Everything after the header becomes payload, so a 20-byte message has an 8-byte
                // payload.
                msg._payload = new byte[length - ((2 * sizeof(UInt16)) + (2 * sizeof(UInt32)))];

                Array.Copy(data, index + ((2 * sizeof(UInt16)) + (2 * sizeof(UInt32))), msg._payload, 0, msg._payload.Length);
            }

            return msg;
        }

        /// <summary>
        /// Byte-array getter
        /// </summary>
        /// <returns>The message as byte array (ready to send)</returns>
        public byte[] GetBytes()
        {
            // GetBytes mirrors the parse layout: 12 header bytes followed by the payload, with no
            // padding; framing adds that.
            byte[] data = new byte[(2 * sizeof(UInt16)) + (2 * sizeof(UInt32)) + _payload.Length];

            BufferUtilities.UInt16ToBuffer(ref data, 0, _command);
            BufferUtilities.UInt16ToBuffer(ref data, sizeof(UInt16), _id);
            BufferUtilities.UInt32ToBuffer(ref data, (2 * sizeof(UInt16)), _startAddr);
            BufferUtilities.UInt32ToBuffer(ref data, (2 * sizeof(UInt16)) + sizeof(UInt32), _endAddr);
            Array.Copy(_payload, 0, data, (2 * sizeof(UInt16)) + (2 * sizeof(UInt32)), _payload.Length);

            return data;
        }

        /// <summary>
        /// ToString override, creates a human readble string of the message contens
        /// </summary>
        /// <returns>Human readable message</returns>
        public override string ToString()
        {
            StringBuilder _ret = new StringBuilder();
            _ret.AppendFormat("Command: {0}\n", _command);
            _ret.AppendFormat("Id:      {0}\n", _id);
            _ret.AppendFormat("Start:   {0}\n", _startAddr);
            _ret.AppendFormat("End:     {0}\n", _endAddr);
            _ret.AppendFormat("Payload: {0}\n", BufferUtilities.ByteArrayToHexString(_payload));
            return _ret.ToString();
        }

        /// <summary>
        /// Channel getter / setter
        /// </summary>
        public int Channel { get; set; }
        /// <summary>
        /// Command getter
        /// </summary>
        public UInt16 Command { get { return _command; } }
        /// <summary>
        /// Id getter / setter
        /// </summary>
        public UInt16 Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Start address getter
        /// </summary>
        public UInt32 StartAddress { get { return _startAddr; } }
        /// <summary>
        /// End address getter
        /// </summary>
        public UInt32 EndAddress { get { return _endAddr; } }
        /// <summary>
        /// Payload getter
        /// </summary>
        public byte[] Payload { get { return _payload; } }

        private UInt16 _command;
        private UInt16 _id;
        private UInt32 _startAddr;
        private UInt32 _endAddr;
        private byte[] _payload;
    }
}
