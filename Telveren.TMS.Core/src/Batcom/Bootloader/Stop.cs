/*
 * Bootloader command 0x61 with no fields after the command byte.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Stop : Base
	{
		public Stop() : base(0x61)
		{
		}
	}
}
