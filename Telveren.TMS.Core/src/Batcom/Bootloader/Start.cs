/*
 * Bootloader command 0x51 with no fields after the command byte.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Start : Base
	{
		public Start() : base(0x51)
		{
		}
	}
}
