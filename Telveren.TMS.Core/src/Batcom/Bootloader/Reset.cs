/*
 * Bootloader command 0x71 followed by a little-endian 16-bit password that defaults to 0x2A42.
 */
using System;
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Reset : Base
	{
		[MsgPart (IsLittleEndian = true)]
		public UInt16 Password { get; set; } = 0x2A42;

		public Reset() : base (0x71)
		{
		}
	}
}
