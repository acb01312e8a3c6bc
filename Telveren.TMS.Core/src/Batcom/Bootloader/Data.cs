/*
 * Bootloader command 0x41 followed by a raw payload byte array.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Data : Base
	{
		[MsgPart] public byte[] Payload { get; set; }

		public Data()
			: base(0x41)
		{
		}
	}
}
