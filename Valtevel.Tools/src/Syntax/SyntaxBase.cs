using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Valtevel.Tools.Syntax
{
	/// <summary>
	/// A piece of a parsed document that can write itself back.
	/// </summary>
	public interface ISymbol
	{
		void Build(TextWriter sw);
	}

	/// <summary>
	/// Raised when a reader meets text that does not fit the expected syntax. Position is the
	/// reader's position when the error was found.
	/// </summary>
	public class ParseException : Exception
	{
		public long Position { get; }

		public ParseException(BufferedReader reader, string message) : base($"{message} (position {reader?.Position ?? 0})")
		{
			Position = reader?.Position ?? 0;
		}
	}

	/// <summary>
	/// A single fixed character, e.g. a bracket or a comma.
	/// </summary>
	public class FixedChar : ISymbol
	{
		public char Value { get; }

		public FixedChar(char value)
		{
			Value = value;
		}

		public void Build(TextWriter sw) => sw.Write(Value);

		public void Parse(BufferedReader sr) => sr.ExpectRead(Value);

		public override string ToString() => Value.ToString();
	}

	/// <summary>
	/// A fixed run of characters, e.g. the start of a comment.
	/// </summary>
	public class FixedString : ISymbol
	{
		public string Value { get; }

		public FixedString(string value)
		{
			Value = value;
		}

		public void Build(TextWriter sw) => sw.Write(Value);

		public void Parse(BufferedReader sr) => sr.ExpectRead(Value);

		public override string ToString() => Value;

		public static explicit operator string(FixedString fs) => fs?.Value;
	}

	/// <summary>
	/// Text between two quote characters. EscapedValue is the text as written between the
	/// quotes; a quote preceded by a backslash belongs to the text.
	/// </summary>
	public class QuotedString : ISymbol
	{
		public static readonly FixedChar QuoteFC = new FixedChar('"');

		public FixedChar Quote { get; }

		public string EscapedValue { get; set; } = "";

		public QuotedString(FixedChar quote)
		{
			Quote = quote;
		}

		public QuotedString(char quote) : this(new FixedChar(quote))
		{
		}

		public void Build(TextWriter sw)
		{
			Quote.Build(sw);
			sw.Write(EscapedValue);
			Quote.Build(sw);
		}

		public void Parse(BufferedReader sr)
		{
			Quote.Parse(sr);
			StringBuilder sb = new StringBuilder();
			char c = sr.ExpectRead();
			while (c != Quote.Value)
			{
				sb.Append(c);
				if (c == '\\')
				{
					sb.Append(sr.ExpectRead());
				}
				c = sr.ExpectRead();
			}
			EscapedValue = sb.ToString();
		}

		public override string ToString() => EscapedValue;
	}

	/// <summary>
	/// Values in PHP's serialize() format: s:len:"text"; i:n; d:n; a:count:{key value ...}
	/// </summary>
	public abstract class PhpSerializeBase : ISymbol
	{
		public abstract void Build(TextWriter sw);

		public override string ToString()
		{
			using (StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
			{
				Build(sw);
				return sw.ToString();
			}
		}

		public static explicit operator string(PhpSerializeBase value) => value?.ToString();
	}

	public class PhpSerializeString : PhpSerializeBase
	{
		public string Value { get; set; }

		public PhpSerializeString(string value)
		{
			Value = value;
		}

		public override void Build(TextWriter sw)
		{
			if (Value == null)
			{
				sw.Write("N;");
			}
			else
			{
				// PHP counts the length in bytes.
				sw.Write($"s:{Encoding.UTF8.GetByteCount(Value)}:\"{Value}\";");
			}
		}
	}

	public class PhpSerializeInt : PhpSerializeBase
	{
		public int Value { get; set; }

		public PhpSerializeInt(int value)
		{
			Value = value;
		}

		public override void Build(TextWriter sw) => sw.Write("i:" + Value.ToString(CultureInfo.InvariantCulture) + ";");
	}

	public class PhpSerializeDecimal : PhpSerializeBase
	{
		public decimal Value { get; set; }

		public PhpSerializeDecimal(decimal value)
		{
			Value = value;
		}

		public override void Build(TextWriter sw) => sw.Write("d:" + Value.ToString(CultureInfo.InvariantCulture) + ";");
	}

	/// <summary>
	/// A PHP array: the elements are added as key, value, key, value...
	/// </summary>
	public class PhpSerializeHashTable : PhpSerializeBase
	{
		public List<PhpSerializeBase> Elements { get; } = new List<PhpSerializeBase>();

		public void AddElement(PhpSerializeBase element) => Elements.Add(element);

		public override void Build(TextWriter sw)
		{
			sw.Write($"a:{Elements.Count / 2}:{{");
			foreach (PhpSerializeBase element in Elements)
			{
				element.Build(sw);
			}
			sw.Write("}");
		}
	}
}
