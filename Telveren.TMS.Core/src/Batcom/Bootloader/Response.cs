/*
 * Bootloader reply holding a command byte and a result byte, neither of which is checked.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Response : MessageObject
	{
		[MsgPart] public byte CMD { get; set; }
		[MsgPart] public byte Result { get; set; }
	}
}
