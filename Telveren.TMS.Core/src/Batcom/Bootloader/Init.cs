/*
 * Bootloader command 0x31 followed by a little-endian 32-bit length and a 16-bit CRC.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Init : Base
	{
		[MsgPart (IsLittleEndian = true)] public uint Length { get; set; }
		[MsgPart (IsLittleEndian = true)] public ushort CRC { get; set; }

		public Init() : base(0x31)
		{
		}
	}
}
