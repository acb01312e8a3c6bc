/*
 * Decodes a scan reply made of a fixed four-byte service prefix, a length byte, a type byte fixed
 * at 9 and a data block sized from that length.
 */
using Telveren.TMS.Core.Message;
using static Telveren.TMS.Core.Config;
using System;
using System.Linq;

namespace Telveren.TMS.Core.Batcom
{
	public class BatcomScanResponse : MessageObject
	{
		[MsgPart] public byte[] Service
		{
			get
			{
				return new byte[] { 0x03, 0x02, 0xfb, 0xfe };
			}

			set
			{
				if (!Service.SequenceEqual(value))
					throw new Exception(Translator.Translate("Unexpected service"));
			}
		}

		[MsgPart] public byte Length { get; set; }

		[MsgPart] public byte Type
		{
			get
			{
				return 9;
			}

			set
			{
				if (Type != value)
					throw new Exception(Translator.Translate("Unexpected type"));
			}
		}

		[MsgPart(CalcSizeMeth = nameof(GetDataLength))] public byte[] Data { get; set; }

		public override bool Parse(byte[] array)
		{
			bool done = false;

			// A frame that does not have the service prefix at position 0 returns false and leaves
			// every field untouched.
			if (SearchBytes(array, Service) == 0)
			{
				done = base.Parse(array);
			}

			return done;
		}

		/// <summary>
		/// Data takes Length minus one bytes: a Length of 10 gives 9 data bytes, and a Length of 0
		/// gives -1.
		/// </summary>
		public int GetDataLength(byte[] array)
		{
			return (Length) - 1;
		}
	}
}
