using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Valtevel.Tools.Syntax;

namespace Valtevel.Tools.Json
{
	/// <summary>
	/// Base of every JSON element. An element keeps the whitespace it was read with, so that
	/// Build writes the document back as it was read.
	/// </summary>
	public abstract class JsonBase : ISymbol, IEnumerable
	{
		public const char CommaChar = ',';
		public const char ColonChar = ':';
		public const char QuoteChar = '"';
		public const char SquareBracketsStartChar = '[';
		public const char SquareBracketsEndChar = ']';
		public const char CurlyBracketsStartChar = '{';
		public const char CurlyBracketsEndChar = '}';

		public static readonly FixedChar CommaFC = new FixedChar(CommaChar);
		public static readonly FixedChar ColonFC = new FixedChar(ColonChar);
		public static readonly FixedChar QuoteFC = new FixedChar(QuoteChar);
		public static readonly FixedChar SquareBracketsStartFC = new FixedChar(SquareBracketsStartChar);
		public static readonly FixedChar SquareBracketsEndFC = new FixedChar(SquareBracketsEndChar);
		public static readonly FixedChar CurlyBracketsStartFC = new FixedChar(CurlyBracketsStartChar);
		public static readonly FixedChar CurlyBracketsEndFC = new FixedChar(CurlyBracketsEndChar);

		public abstract object Underlying { get; }

		public abstract void Build(TextWriter sw);

		public string Build()
		{
			using (StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
			{
				Build(sw);
				return sw.ToString();
			}
		}

		public abstract void Parse(BufferedReader sr);

		/// <summary>
		/// The element as JSON text; setting it reads the text in place of the current content.
		/// </summary>
		public string JsonString
		{
			get => Build();
			set
			{
				Clean();
				BufferedReader sr = BufferedReader.Create(value);
				Parse(sr);
				ExpectEnd(sr);
			}
		}

		public virtual List<TextRange> CreateTextRanges(ref int pos) => new List<TextRange>() { new TextRange(ref pos, Build()) };

		public virtual string Beautify(int tab = 0) => Build();

		public virtual string Minify() => Build();

		protected virtual void Clean()
		{
		}

		/// <summary>
		/// False for a placeholder of a value that is not in the document.
		/// </summary>
		public virtual bool Exists => false;

		public virtual int Length => 0;

		public virtual IEnumerable<string> SubKeys => Enumerable.Empty<string>();

		public virtual IEnumerator GetEnumerator() => Enumerable.Empty<JsonBase>().GetEnumerator();

		public virtual JsonObject CreateObject(string key) => throw new InvalidOperationException($"{GetType().Name} has no keys");

		public virtual PhpSerializeBase CreatePhpSerializeObject() => throw new NotSupportedException($"{GetType().Name} can not be serialized for PHP");

		public JsonObject AsJsonObject() => this as JsonObject;

		#region TryGet

		public virtual bool TryGet(out int val) { val = default; return false; }
		public virtual bool TryGet(out uint val) { val = default; return false; }
		public virtual bool TryGet(out long val) { val = default; return false; }
		public virtual bool TryGet(out ulong val) { val = default; return false; }
		public virtual bool TryGet(out double val) { val = default; return false; }
		public virtual bool TryGet(out decimal val) { val = default; return false; }
		public virtual bool TryGet(out string val) { val = default; return false; }
		public virtual bool TryGet(out DateTime val) { val = default; return false; }
		public virtual bool TryGet(out DateTimeOffset val) { val = default; return false; }

		#endregion

		#region Indexers

		/// <summary>
		/// Reading a key of an element that has none gives a placeholder whose Exists is false.
		/// </summary>
		public virtual JsonBase this[string key]
		{
			get => new JsonLateSet(this, key);
			set => throw new InvalidOperationException($"{GetType().Name} has no keys");
		}

		public virtual JsonBase this[int index]
		{
			get => new JsonLateSet(this, index);
			set => throw new InvalidOperationException($"{GetType().Name} has no elements");
		}

		public virtual JsonBase this[JsonArray.Key key]
		{
			get => new JsonLateSet(this, key);
			set => throw new InvalidOperationException($"{GetType().Name} has no elements");
		}

		public virtual JsonBase this[JsonArray.Key key, int offset]
		{
			get => new JsonLateSet(this, key, offset);
			set => throw new InvalidOperationException($"{GetType().Name} has no elements");
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Reads the value that starts at the reader's position, chosen by its first character.
		/// </summary>
		public static JsonBase ParseNextType(BufferedReader sr)
		{
			char c = sr.ExpectPeek();
			switch (c)
			{
				case CurlyBracketsStartChar:
					return new JsonObject(sr);
				case SquareBracketsStartChar:
					return new JsonArray(sr);
				case QuoteChar:
					return new JsonString(sr);
				case 't':
				case 'f':
					return new JsonBool(sr);
				case 'n':
					return new JsonNull(sr);
				default:
					if (c == '-' || char.IsDigit(c))
					{
						return new JsonNumber(sr);
					}
					throw new ParseException(sr, $"Unexpected character '{c}'");
			}
		}

		/// <summary>
		/// Reads a whole document: one value, whitespace around it, nothing after it.
		/// </summary>
		public static JsonBase ParseFromString(string json)
		{
			BufferedReader sr = BufferedReader.Create(json ?? "");
			JsonWhiteSpace leading = new JsonWhiteSpace(sr);
			JsonBase result = ParseNextType(sr);
			ExpectEnd(sr);
			if (leading.Value.Length > 0)
			{
				// Kept so that Build gives the text back as read.
				if (result is JsonObject jo)
					jo.WhiteSpace1.Value = leading.Value + jo.WhiteSpace1.Value;
				else if (result is JsonArray ja)
					ja.WhiteSpace1.Value = leading.Value + ja.WhiteSpace1.Value;
			}
			return result;
		}

		public static JsonBase ParseFromResponse(HttpWebResponse response)
		{
			Encoding encoding = string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
			{
				return ParseFromString(reader.ReadToEnd());
			}
		}

		internal static void ExpectEnd(BufferedReader sr)
		{
			sr.ReadUntil(JsonWhiteSpace.Til);
			if (sr.Peek() != -1)
			{
				throw new ParseException(sr, $"Unexpected '{(char)sr.Peek()}' after the end of the document");
			}
		}

		/// <summary>
		/// Wraps a .NET value: JsonBase as is, dictionaries as objects, other enumerables as arrays.
		/// </summary>
		public static JsonBase ToJsonBase(object value)
		{
			switch (value)
			{
				case null:
					return new JsonNull();
				case JsonBase jb:
					return jb;
				case bool b:
					return new JsonBool(b);
				case string s:
					return new JsonString(s);
				case DateTime dt:
					return (JsonBase)dt;
				case IDictionary dict:
					return new JsonObject(dict);
				case IEnumerable ienum:
					return new JsonArray(ienum);
				default:
					return ClassTools.IsNumber(value) ? new JsonNumber(value) : (JsonBase)new JsonString(value.ToString());
			}
		}

		#endregion

		#region Conversions

		public static implicit operator JsonBase(string value) => value == null ? (JsonBase)new JsonNull() : new JsonString(value);

		public static implicit operator JsonBase(DateTime value) => new JsonString(value.ToString("o", CultureInfo.InvariantCulture));

		/// <summary>
		/// The text of a string; a number or bool as written; null for null and missing values.
		/// </summary>
		public static explicit operator string(JsonBase value)
		{
			if (value == null || !value.Exists || value is JsonNull)
				return null;
			return value.TryGet(out string s) ? s : value.Build().Trim();
		}

		public static explicit operator DateTime(JsonBase value)
		{
			if (value != null && value.TryGet(out DateTime dt))
				return dt;
			throw new InvalidCastException($"{value?.Build()} is no date");
		}

		#endregion

		public override string ToString() => Build();
	}

	public class JsonNull : JsonBase
	{
		public const string Text = "null";

		public JsonNull()
		{
		}

		public JsonNull(BufferedReader sr) : this() => Parse(sr);

		public override object Underlying => null;

		public override bool Exists => true;

		public override void Build(TextWriter sw) => sw.Write(Text);

		public override void Parse(BufferedReader sr) => sr.ExpectRead(Text);

		public override bool Equals(object obj) => obj is JsonNull;

		public override int GetHashCode() => 0;

		public override List<TextRange> CreateTextRanges(ref int pos) => new List<TextRange>() { new TextRange(ref pos, Text) { Color = TextRange.Keyword } };
	}

	public class JsonBool : JsonBase
	{
		public bool Value { get; set; }

		public string StrValue => Value ? "true" : "false";

		public JsonBool()
		{
		}

		public JsonBool(bool value) : this() => Value = value;

		public JsonBool(BufferedReader sr) : this() => Parse(sr);

		public override object Underlying => Value;

		public override bool Exists => true;

		public override void Build(TextWriter sw) => sw.Write(StrValue);

		public override void Parse(BufferedReader sr)
		{
			Value = sr.ExpectPeek() == 't';
			sr.ExpectRead(StrValue);
		}

		public override bool Equals(object obj) => obj is JsonBool b && b.Value == Value;

		public override int GetHashCode() => Value ? 1 : 2;

		public override List<TextRange> CreateTextRanges(ref int pos) => new List<TextRange>() { new TextRange(ref pos, StrValue) { Color = TextRange.Keyword } };
	}

	/// <summary>
	/// The "$type" text of a serialized object: full type name and assembly name.
	/// </summary>
	public class CSharpType
	{
		public Type Type { get; }

		public string TypeString { get; }

		public CSharpType(Type type)
		{
			Type = type;
			TypeString = type.FullName + ", " + type.Assembly.GetName().Name;
		}

		public CSharpType(string typeString)
		{
			TypeString = typeString;
			Type = Type.GetType(typeString);
			if (Type == null)
			{
				string name = typeString.Split(',')[0].Trim();
				Type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
					?? throw new TypeLoadException($"Unknown type {typeString}");
			}
		}

		public override string ToString() => TypeString;
	}

	/// <summary>
	/// Escapes text for a JSON string literal and back.
	/// </summary>
	public static class JsonStringEscaper
	{
		public static string Escape(string value)
		{
			if (value == null)
				return "";
			StringBuilder sb = new StringBuilder(value.Length + 8);
			foreach (char c in value)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		public static string Unescape(string value)
		{
			if (value == null || value.IndexOf('\\') == -1)
				return value;
			StringBuilder sb = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (c != '\\' || i + 1 >= value.Length)
				{
					sb.Append(c);
					continue;
				}
				char e = value[++i];
				switch (e)
				{
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'u':
						if (i + 4 < value.Length && int.TryParse(value.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
						{
							sb.Append((char)code);
							i += 4;
						}
						else
						{
							sb.Append("\\u");
						}
						break;
					default: sb.Append(e); break;
				}
			}
			return sb.ToString();
		}
	}
}
