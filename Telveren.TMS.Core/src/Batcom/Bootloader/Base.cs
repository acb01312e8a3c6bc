/*
 * Base for bootloader commands: the subclass constructor fixes the command byte, and the CMD
 * setter only compares an incoming value with it, throwing on a mismatch.
 */
using System;
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom.Bootloader
{
	public class Base : MessageObject
	{
		private byte _CMD { get; set; }
		[MsgPart] public byte CMD {
			get { return _CMD; }
			set {
				if (_CMD != value)
					throw new Exception(Config.Translator.Translate("Command did not match"));
			}
		}

		public Base(byte cmd)
		{
			_CMD = cmd;
		}
	}
}
