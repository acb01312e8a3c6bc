/*
 * Defines three BatcomBase messages with type bytes 0x31, 0x3e and 0x3f. HELO carries the device
 * type, the protocol version and a little-endian firmware version; the request carries one Who
 * byte, which defaults to 9; the response carries no payload.
 */
namespace Telveren.TMS.Core.Batcom
{
	public class HELO : BatcomBase
	{
		public HELO()
            :base(0x31, new Payload())
        {
        }

		public class Payload : Message.MessageObject
		{
			[Message.MsgPart] public byte DeviceType { get; set; }
			[Message.MsgPart] public byte ProtocolVersion { get; set; }
			[Message.MsgPart (IsLittleEndian = true)] public ushort FirmwareVersion { get; set; }
		}
	}

	public class HELORequest : BatcomBase
    {
		public HELORequest()
            :base (0x3e, new Payload())
        {
        }

        public class Payload : Message.MessageObject
		{
			[Message.MsgPart] public byte Who { get; set; }

			public Payload() : base()
			{
				Who = 9;
			}
		}
	}

	public class HELOResponse : BatcomBase
    {
		public HELOResponse()
            :base(0x3f, null)
        {
        }
	}
}
