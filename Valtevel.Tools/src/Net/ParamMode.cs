/*
 * Three shared instances select how HttpRequest encodes a body: UseDataArray sends raw bytes, and
 * otherwise HttpRequest checks by reference for Default.
 */
using System;
using System.IO;

namespace Valtevel.Tools.Net
{
	public class ParamMode
	{
		public bool UseDataArray { get; set; }

		public string Name { get; set; }

		public int Id { get; set; }

		public ParamMode(bool useBytes, string name)
		{
			UseDataArray = useBytes;
			Name = name;
		}

		public override string ToString() => Name;

		public static ParamMode Default = new ParamMode(false, "Default");
		public static ParamMode Json = new ParamMode(false, "JSON");
		public static ParamMode ByteStream = new ParamMode(true, "Byte-Stream");
	}
}
