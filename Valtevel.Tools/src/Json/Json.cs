/*
 * Models JSON text as a tree of nodes that keep their whitespace and punctuation next to their
 * values, so Build can write the parsed layout back out, while numbers are rewritten from their
 * decimal value. Each node reads itself from a BufferedReader with Parse, writes itself with
 * Build, and lists colored TextRanges in the same order as Build, moving one shared position
 * forward. Minify and Beautify rewrite the whitespace values of a node and its children, then
 * return the built text. JsonLateSet stands in for an array slot or key that does not exist yet;
 * assigning through it creates the missing containers and attaches them to their parents. The
 * JsonProperty attribute hands out increasing ids from a static counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Valtevel.Tools.Json
{
	#region JsonArray

	/// <summary>
	/// Array node whose Parts list keeps values, commas and whitespace in source order, with
	/// separate whitespace slots outside and just inside the brackets.
	/// </summary>
	public class JsonArray : JsonBase, IEnumerable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace1 { get; set; } = new JsonWhiteSpace();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Syntax.FixedChar Start { get; set; } = SquareBracketsStartFC;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpaceIn1 { get; set; } = new JsonWhiteSpace();
		/// <summary>
		/// An element index counts only the non-whitespace JsonBase entries (see BaseElements), so
		/// index 1 in Parts [1, ws, ',', ws, 2, ws] is the value 2 at Parts position 4.
		/// </summary>
		public List<Syntax.ISymbol> Parts { get; set; } = new List<Syntax.ISymbol>();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpaceIn2 { get; set; } = new JsonWhiteSpace();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Syntax.FixedChar End { get; set; } = SquareBracketsEndFC;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace2 { get; set; } = new JsonWhiteSpace();

		public JsonArray() : base()
		{
		}

		public JsonArray(BufferedReader sr) : this()
		{
			this.Parse(sr);
		}

		/// <summary>
		/// Converts each item with ToJsonBase and puts the shared comma between items; no
		/// whitespace parts are added, so Build writes the elements with no spaces.
		/// </summary>
		public JsonArray(IEnumerable ienum) : this()
		{
			bool first = true;
			foreach (var item in ienum)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					Parts.Add(CommaFC);
				}
				Parts.Add(ToJsonBase(item));
			}
		}

		/// <summary>
		/// Emits ranges in the same order as Build, so each range's position matches the built
		/// text; commas and other non-JsonBase parts are built to a string to get their text and
		/// length.
		/// </summary>
		public override List<Syntax.TextRange> CreateTextRanges(ref int pos)
		{
			List<Syntax.TextRange> result = new List<Syntax.TextRange>();

			result.AddRange(this.WhiteSpace1.CreateTextRanges(ref pos));
			result.Add(new Syntax.TextRange(ref pos, this.Start.ToString()));
			result.AddRange(this.WhiteSpaceIn1.CreateTextRanges(ref pos));

			foreach (Syntax.ISymbol part in this.Parts)
			{
				if (part is JsonBase jb)
				{
					result.AddRange(jb.CreateTextRanges(ref pos));
				}
				else
				{
					using (StringWriter sw = new StringWriter())
					{
						part.Build(sw);
						result.Add(new Syntax.TextRange(ref pos, sw.ToString()));
					}
				}
			}

			result.AddRange(this.WhiteSpaceIn2.CreateTextRanges(ref pos));
			result.Add(new Syntax.TextRange(ref pos, this.End.ToString()));
			result.AddRange(this.WhiteSpace2.CreateTextRanges(ref pos));

			return result;
		}

		public override void Build(TextWriter sw)
		{
			this.WhiteSpace1.Build(sw);
			this.Start.Build(sw);
			this.WhiteSpaceIn1.Build(sw);
			foreach (Syntax.ISymbol part in this.Parts)
			{
				part.Build(sw);
			}
			this.WhiteSpaceIn2.Build(sw);
			this.End.Build(sw);
			this.WhiteSpace2.Build(sw);
		}

		/// <summary>
		/// After each element, a JsonWhiteSpace part takes the run of whitespace that follows it.
		/// Parsing "[1 , 2]" gives Parts [1, " ", ',', " ", 2, ""]. An empty array is found by
		/// peeking the closing bracket right after the inner whitespace.
		/// </summary>
		public override void Parse(BufferedReader sr)
		{
			this.WhiteSpace1.Parse(sr);
			this.Start.Parse(sr);
			this.WhiteSpaceIn1.Parse(sr);
			if (sr.ExpectPeek() != SquareBracketsEndChar)
			{
				Parts.Add(ParseNextType(sr));
				Parts.Add(new JsonWhiteSpace(sr));
				while (sr.ExpectPeek() == CommaChar)
				{
					Parts.Add(CommaFC);
					// The shared comma instance is added rather than parsed, so the comma
					// character has to be skipped by hand before the next whitespace is read.
					sr.Position++;

					Parts.Add(new JsonWhiteSpace(sr));
					Parts.Add(ParseNextType(sr));
					Parts.Add(new JsonWhiteSpace(sr));
				}
			}
			this.WhiteSpaceIn2.Parse(sr);
			this.End.Parse(sr);
			this.WhiteSpace2.Parse(sr);
		}

		/// <summary>
		/// Walks Parts from the end. Trailing whitespace is passed over; a comma or other fixed
		/// symbol there means no comma is needed, and a value means one is. Example: [1] becomes
		/// [1, ',', ws, x], while an empty array gets just [ws, x].
		/// </summary>
		public void Append(JsonBase jsonBase)
		{
			bool addNeedComma = false;
			foreach (Syntax.ISymbol part in Parts.Reverse<Syntax.ISymbol>())
			{
				if (part is Syntax.FixedString || part is Syntax.FixedChar)
				{
					addNeedComma = false;
					break;
				}

				if (!(part is Syntax.FixedString) && !(part is JsonWhiteSpace) && !(part is Syntax.FixedChar))
				{
					addNeedComma = true;
					break;
				}
			}
			if (addNeedComma)
			{
				Parts.Add(JsonBase.CommaFC);
			}
			Parts.Add(new JsonWhiteSpace());
			Parts.Add(jsonBase);
		}

		/// <summary>
		/// ElementAtOrDefault gives null past the end, and also for a negative index. Only the slot
		/// right after the last element yields a JsonLateSet keyed New, so assigning to it appends;
		/// any other missing index throws.
		/// </summary>
		public override JsonBase this[int index]
		{
			get
			{
				var r = BaseElements.ElementAtOrDefault(index);
				if (r == null)
				{
					if (index == this.Length)
					{
						r = new JsonLateSet(this, JsonArray.New);
					}
					else
					{
						throw new IndexOutOfRangeException();
					}
				}
				return r;
			}
			// An existing element is swapped in place at its own Parts position, so the commas and
			// whitespace around it are kept; otherwise the value goes through Append. A null value
			// is stored as a JsonNull.
			set
			{
				var be = BaseElements;
				if (index < 0)
					throw new IndexOutOfRangeException();
				if (index > Length + 1)
					throw new IndexOutOfRangeException();

				var e = be.ElementAtOrDefault(index);

				if (e != null)
				{
					int i = 0;
					// The element is found by reference because its Parts position differs from
					// its element index once commas and whitespace are counted.
					foreach (Syntax.ISymbol p in Parts)
					{
						if (ReferenceEquals(p, e))
							break;
						i++;
					}
					Parts[i] = value ?? new JsonNull();
				}
				else
				{
					this.Append(value ?? new JsonNull());
				}
			}
		}

		/// <summary>
		/// Removes the element with one comma: the nearest comma before it, or for the first
		/// element the comma after it. For [a, b, c], removing b drops the comma between a and b; a
		/// lone element leaves no comma to drop. Whitespace parts stay. It only acts when the
		/// element returned by the indexer reports Exists.
		/// </summary>
		public void RemoveAt(int at)
		{
			JsonBase elem = this[at];
			if (elem.Exists)
			{
				int commaPos = -1;
				int elemPos = -1;
				int i = 0;
				foreach (Syntax.ISymbol p in Parts)
				{
					if (p is Syntax.FixedChar fc && fc.Value == CommaChar)
					{
						commaPos = i;
						if (elemPos != -1)
							break;
					}
					if (p is JsonBase j && j == elem)
					{
						elemPos = i;
						if (commaPos != -1)
							break;
					}
					i++;
				}
				if (commaPos != -1)
				{
					Parts.RemoveAt(commaPos);
					// Removing a comma that sits before the element shifts the element one place
					// left in Parts.
					if (commaPos < elemPos)
						elemPos--;
				}
				Parts.RemoveAt(elemPos);
			}
		}

		public override JsonBase this[Key key]
		{
			get
			{
				return key.Get(this);
			}
			set
			{
				key.Set(this, value);
			}
		}

		public override JsonBase this[Key key, int offset]
		{
			get
			{
				return key.Get(this, offset);
			}
			set
			{
				key.Set(this, value, offset);
			}
		}

		/// <summary>
		/// Symbolic positions that are worked out from the array's current length on every call,
		/// with offset added. On a 3-element array, Last with offset -1 is index 1 and New is index
		/// 3, where the getter gives a placeholder and the setter appends.
		/// </summary>
		public abstract class Key
		{
			public abstract JsonBase Get(JsonArray array, int offset = 0);
			public abstract void Set(JsonArray array, JsonBase value, int offset = 0);

			public class FirstKey : Key
			{
				public override JsonBase Get(JsonArray array, int offset = 0)
				{
					return array[offset];
				}

				public override void Set(JsonArray array, JsonBase value, int offset = 0)
				{
					array[offset] = value;
				}

				public override string ToString()
				{
					return "First";
				}
			}

			public class LastKey : Key
			{
				public override JsonBase Get(JsonArray array, int offset = 0)
				{
					return array[array.Length - 1 + offset];
				}

				public override void Set(JsonArray array, JsonBase value, int offset = 0)
				{
					array[array.Length - 1 + offset] = value;
				}

				public override string ToString()
				{
					return "Last";
				}
			}

			public class NewKey : Key
			{
				public override JsonBase Get(JsonArray array, int offset = 0)
				{
					return array[array.Length + offset];
				}

				public override void Set(JsonArray array, JsonBase value, int offset = 0)
				{
					array[array.Length + offset] = value;
				}

				public override string ToString()
				{
					return "New";
				}
			}
		}

		/// <summary>
		/// Shared key instances used with the Key indexers, for example array[JsonArray.Last].
		/// </summary>
		public static Key First = new Key.FirstKey();
		public static Key Last = new Key.LastKey();
		public static Key New = new Key.NewKey();

		protected override void Clean()
		{
			Parts.Clear();
		}

		/// <summary>
		/// Counted by enumerating Parts on each call, so the cost grows with the array's size.
		/// </summary>
		public override int Length { get { return BaseElements.Count(); } }

		public override bool Exists
		{
			get
			{
				return true;
			}
		}

		public IEnumerable<JsonBase> BaseElements
		{
			get
			{
				// Leaves out whitespace parts; this is the element view that indexing, Length,
				// equality and hashing all use.
				return Parts.OfType<JsonBase>().Where(p => !(p is JsonWhiteSpace));
			}
		}

		public IEnumerable<object> Elements
		{
			get
			{
				// Builds a new list of the underlying values at the time of the call, so later
				// changes to the array do not show in it.
				return BaseElements.Select(p => p.Underlying).ToList();
			}
		}

		public override object Underlying
		{
			get { return Elements; }
		}

		public override IEnumerator GetEnumerator()
		{
			return BaseElements.GetEnumerator();
		}

		/// <summary>
		/// Compares element by element in order, with Equals on each pair; whitespace and layout
		/// are ignored, so "[1,2]" equals "[ 1 , 2 ]".
		/// </summary>
		public override bool Equals(object obj)
		{
			bool equals = true;
			var a = obj as JsonArray;
			if (a != null)
			{
				if (a.BaseElements.Count() != BaseElements.Count())
				{
					equals = false;
				}
				else
				{
					foreach (var i in a.BaseElements.Zip(BaseElements, (m, o) => new { me = m, other = o }))
					{
						if (!i.me.Equals(i.other))
						{
							equals = false;
							break;
						}
					}
				}
			}
			else
			{
				equals = false;
			}

			return equals;
		}

		/// <summary>
		/// Clears every whitespace part, minifies each nested value in place, then returns the
		/// built text.
		/// </summary>
		public override string Minify()
		{
			WhiteSpace1.Value = "";
			WhiteSpaceIn1.Value = "";
			foreach (JsonBase part in Parts.OfType<JsonBase>())
			{
				if (part is JsonWhiteSpace jws)
				{
					jws.Value = "";
				}
				else
				{
					part.Minify();
				}
			}
			WhiteSpaceIn2.Value = "";
			WhiteSpace2.Value = "";
			return this.Build();
		}

		/// <summary>
		/// nextOne marks the whitespace that follows a comma; it gets a newline plus tab+1 tabs,
		/// and whitespace right after a value is cleared. Parsed "[1,2]" at tab 0 becomes "[",
		/// newline, tab, "1,", newline, tab, "2", newline, "]". Nested values are beautified one
		/// level deeper.
		/// </summary>
		public override string Beautify(int tab = 0)
		{
			WhiteSpace1.Value = "";
			WhiteSpaceIn1.Value = Environment.NewLine + new string('\t', tab + 1);
			bool nextOne = false;
			foreach (Syntax.ISymbol part in this.Parts)
			{
				if (part is Syntax.FixedString || part is Syntax.FixedChar)
				{
					nextOne = true;
				}
				else if (part is JsonWhiteSpace jws)
				{
					if (nextOne)
					{
						jws.Value = Environment.NewLine + new string('\t', tab + 1);
					}
					else
					{
						jws.Value = "";
					}
					nextOne = false;
				}
				else if (part is JsonBase jb)
				{
					jb.Beautify(tab + 1);
				}
			}
			WhiteSpaceIn2.Value = Environment.NewLine + new string('\t', tab);
			WhiteSpace2.Value = "";
			return this.Build();
		}

		/// <summary>
		/// Multiplying by 7 before each add makes the hash depend on element order, matching the
		/// ordered comparison in Equals.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 29;
			foreach (var item in this.BaseElements)
			{
				hash *= 7;
				hash += item.GetHashCode();
			}
			return hash;
		}
	}

	#endregion
	#region JsonBase

	/// <summary>
	/// String node whose QuotedValue stores the escaped text; Value unescapes on read and escapes
	/// on write.
	/// </summary>
	public class JsonString : JsonBase
	{
		public string Value
		{
			get
			{
				return this.QuotedValue.Value;
			}
			set
			{
				this.QuotedValue.Value = value;
			}
		}

		public override object Underlying
		{
			get { return this.QuotedValue.Value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonQuotedString QuotedValue { get; set; } = new JsonQuotedString();

		public JsonString() : base()
		{
		}

		public JsonString(string value) : this()
		{
			this.Value = value;
		}

		public JsonString(BufferedReader sr) : this()
		{
			this.Parse(sr);
		}

		public override void Build(TextWriter sw)
		{
			this.QuotedValue.Build(sw);
		}

		public override void Parse(BufferedReader sr)
		{
			this.QuotedValue.Parse(sr);
		}

		public override bool Exists
		{
			get
			{
				return true;
			}
		}

		public override bool Equals(object obj)
		{
			return (obj is JsonString str ? str.Value == this.Value : false);
		}

		public override string ToString()
		{
			return this.Value;
		}

		public override bool TryGet(out string val)
		{
			val = this.Value;
			return true;
		}

		/// <summary>
		/// TryParse without a culture argument uses the current culture, so the same text can parse
		/// differently on different machines.
		/// </summary>
		public override bool TryGet(out DateTimeOffset val)
		{
			return DateTimeOffset.TryParse(this.Value, out val);
		}
		public override bool TryGet(out DateTime val)
		{
			return DateTime.TryParse(this.Value, out val);
		}

		public override Syntax.PhpSerializeBase CreatePhpSerializeObject()
		{
			return new Syntax.PhpSerializeString(this.Value);
		}

		public override int GetHashCode()
		{
			return 17 + this.Value.GetHashCode();
		}

		/// <summary>
		/// The range uses the quoted, escaped text, so its length matches what Build writes, quotes
		/// included.
		/// </summary>
		public override List<Syntax.TextRange> CreateTextRanges(ref int pos)
		{
			return new List<Syntax.TextRange>() {
				new Syntax.TextRange(ref pos, this.QuotedValue.Quoted) {
					Color = Syntax.TextRange.Text
				}
			};
		}
	}

	public class JsonNumber : JsonBase
	{
		/// <summary>
		/// Anything other than whitespace, ']', '}' or ',' counts as part of the number token;
		/// decimal.Parse in Parse then rejects any token that is not a valid number.
		/// </summary>
		public static bool IsNumberChar(char c)
		{
			return !char.IsWhiteSpace(c) && c != SquareBracketsEndChar && c != CurlyBracketsEndChar && c != CommaChar;
		}

		public static Func<char, BufferedReader, bool> Til
		{
			get
			{
				return (c, br) => IsNumberChar(c);
			}
		}

		public decimal Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				this._Number = value;
			}
		}

		public override object Underlying
		{
			get { return this.Number; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Number = 0;

		public JsonNumber() : base()
		{
		}

		public JsonNumber(object value) : this()
		{
			this.Number = Convert.ToDecimal(value);
		}

		public JsonNumber(BufferedReader sr) : this()
		{
			this.Parse(sr);
		}

		public override void Build(TextWriter sw)
		{
			sw.Write(this.Number.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// An exponent needs NumberStyles.Float, while the default style for decimal.Parse does not
		/// accept one; "1.5e3" is read as 1500. Values beyond the decimal range make decimal.Parse
		/// throw.
		/// </summary>
		public override void Parse(BufferedReader sr)
		{
			var raw = sr.ExpectReadUntil(Til);
			if (raw.IndexOf("e", StringComparison.OrdinalIgnoreCase) == -1)
			{
				this.Number = decimal.Parse(raw, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				this.Number = decimal.Parse(raw, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		public override bool Exists
		{
			get
			{
				return true;
			}
		}

		public override bool Equals(object obj)
		{
			return (obj is JsonNumber num ? num.Number == this.Number : false);
		}

		public override string ToString()
		{
			return this.Number.ToString();
		}

		/// <summary>
		/// The explicit decimal conversion drops the fraction toward zero, so 2.9 gives 2; a value
		/// out of the int range makes the cast throw instead of returning false.
		/// </summary>
		public override bool TryGet(out int val)
		{
			val = (int)this.Number;
			return true;
		}

		public override bool TryGet(out uint val)
		{
			val = (uint)this.Number;
			return true;
		}

		public override bool TryGet(out long val)
		{
			val = (long)this.Number;
			return true;
		}

		public override bool TryGet(out ulong val)
		{
			val = (ulong)this.Number;
			return true;
		}

		public override bool TryGet(out double val)
		{
			val = (double)this.Number;
			return true;
		}

		public override bool TryGet(out decimal val)
		{
			val = this.Number;
			return true;
		}

		/// <summary>
		/// Example: 42.0 gives an int 42, while 2.5 and 3000000000 stay decimals.
		/// </summary>
		public override Syntax.PhpSerializeBase CreatePhpSerializeObject()
		{
			// Whole numbers within the int range become integers. Others are kept as decimals.
			return (this.Number % decimal.One == decimal.Zero && this.Number >= int.MinValue && this.Number <= int.MaxValue ?
				(Syntax.PhpSerializeBase)new Syntax.PhpSerializeInt((int)this.Number) :
				(Syntax.PhpSerializeBase)new Syntax.PhpSerializeDecimal(this.Number));
		}

		public override int GetHashCode()
		{
			return 23 + this.Number.GetHashCode();
		}

		public override List<Syntax.TextRange> CreateTextRanges(ref int pos)
		{
			return new List<Syntax.TextRange>() {
				new Syntax.TextRange(ref pos, this.ToString()) };
		}
	}

	/// <summary>
	/// Holds one run of whitespace exactly as read; an empty Value means none. It is a JsonBase so
	/// it can sit in Parts, and BaseElements filters it out.
	/// </summary>
	public class JsonWhiteSpace : JsonBase
	{
		public string Value { get; set; } = "";

		public JsonWhiteSpace() : base()
		{
		}

		public JsonWhiteSpace(BufferedReader sr) : this()
		{
			this.Parse(sr);
		}

		public override object Underlying
		{
			get { return this.Value; }
		}

		public override void Build(TextWriter sw)
		{
			sw.Write(this.Value);
		}

		public override void Parse(BufferedReader sr)
		{
			this.Value = sr.ReadUntil(Til);
		}

		/// <summary>
		/// Reads while the character is whitespace, so the run stops at the first other character.
		/// </summary>
		public static Func<char, BufferedReader, bool> Til = (c, br) => Char.IsWhiteSpace(c);

		public override List<Syntax.TextRange> CreateTextRanges(ref int pos)
		{
			return new List<Syntax.TextRange>() {
				new Syntax.TextRange(ref pos, this.ToString()) };
		}
	}

	/// <summary>
	/// Quoted string delimited by the JSON quote character, where EscapedValue is the text between
	/// the quotes as it is written.
	/// </summary>
	public class JsonQuotedString : Syntax.QuotedString
	{
		public JsonQuotedString() : base(QuoteFC)
		{
		}

		public string Value
		{
			get
			{
				return JsonStringEscaper.Unescape(this.EscapedValue);
			}
			set
			{
				this.EscapedValue = JsonStringEscaper.Escape(value);
			}
		}

		/// <summary>
		/// Built text including the quotes, used where the exact output text is needed, as in text
		/// ranges.
		/// </summary>
		public string Quoted
		{
			get
			{
				using (StringWriter sw = new StringWriter())
				{
					this.Build(sw);
					return sw.ToString();
				}
			}
		}
	}

	/// <summary>
	/// One key:value pair with whitespace slots around the key, around the colon and after the
	/// value. JsonValue stays null until it is parsed or set, and Build, Minify, Beautify and
	/// GetHashCode all read it.
	/// </summary>
	public class JsonNode : JsonBase
	{
		public string Key
		{
			get
			{
				return this.JsonKey.Value;
			}
			set
			{
				this.JsonKey.Value = value;
			}
		}

		public JsonBase JsonValue { get; set; }

		public override object Underlying
		{
			get { return this.JsonValue?.Underlying; }
		}

		public override bool Equals(object obj)
		{
			var a = obj as JsonNode;
			// Values are compared by content with Equals, so two separately parsed nodes with
			// equal contents are equal.
			return a != null && this.Key == a.Key && object.Equals(this.JsonValue, a.JsonValue);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace1 { get; set; } = new JsonWhiteSpace();
		public JsonQuotedString JsonKey { get; set; } = new JsonQuotedString();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace2 { get; set; } = new JsonWhiteSpace();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Syntax.FixedChar Colon { get; set; } = ColonFC;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace3 { get; set; } = new JsonWhiteSpace();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace4 { get; set; } = new JsonWhiteSpace();

		public JsonNode() : base()
		{
		}

		public JsonNode(string key) : this()
		{
			this.Key = key;
		}

		public JsonNode(BufferedReader sr) : this()
		{
			this.Parse(sr);
		}

		public override void Build(TextWriter sw)
		{
			this.WhiteSpace1.Build(sw);
			this.JsonKey.Build(sw);
			this.WhiteSpace2.Build(sw);
			this.Colon.Build(sw);
			this.WhiteSpace3.Build(sw);
			this.JsonValue.Build(sw);
			this.WhiteSpace4.Build(sw);
		}

		/// <summary>
		/// Steps follow the text order: whitespace, quoted key, whitespace, colon, whitespace,
		/// value, trailing whitespace. Each step continues from where the reader was left.
		/// </summary>
		public override void Parse(BufferedReader sr)
		{
			this.WhiteSpace1.Parse(sr);
			this.JsonKey.Parse(sr);
			this.WhiteSpace2.Parse(sr);
			this.Colon.Parse(sr);
			this.WhiteSpace3.Parse(sr);
			this.JsonValue = ParseNextType(sr);
			this.WhiteSpace4.Parse(sr);
		}

		public override string Minify()
		{
			WhiteSpace1.Value = "";
			WhiteSpace2.Value = "";
			WhiteSpace3.Value = "";
			WhiteSpace4.Value = "";
			JsonValue.Minify();
			return this.Build();
		}

		/// <summary>
		/// Leaves a single space after the colon and beautifies the value at the same tab level as
		/// the node.
		/// </summary>
		public override string Beautify(int tab = 0)
		{
			WhiteSpace1.Value = "";
			WhiteSpace2.Value = "";
			WhiteSpace3.Value = " ";
			WhiteSpace4.Value = "";
			JsonValue.Beautify(tab);
			return this.Build();
		}

		public override int GetHashCode()
		{
			int hash = 31;
			hash *= 7;
			hash += this.Key.GetHashCode();
			hash *= 7;
			hash += this.JsonValue.GetHashCode();
			return hash;
		}

		public override List<Syntax.TextRange> CreateTextRanges(ref int pos)
		{
			List<Syntax.TextRange> result = new List<Syntax.TextRange>();

			result.AddRange(this.WhiteSpace1.CreateTextRanges(ref pos));
			result.Add(new Syntax.TextRange(ref pos, this.JsonKey.Quoted) { Color = Syntax.TextRange.Attribute });
			result.AddRange(this.WhiteSpace2.CreateTextRanges(ref pos));
			result.Add(new Syntax.TextRange(ref pos, this.Colon.ToString()));
			result.AddRange(this.WhiteSpace3.CreateTextRanges(ref pos));
			result.AddRange(this.JsonValue.CreateTextRanges(ref pos));
			result.AddRange(this.WhiteSpace4.CreateTextRanges(ref pos));

			return result;
		}
	}

	/// <summary>
	/// Placeholder for a slot or key that does not exist yet. Reading through its indexers returns
	/// further placeholders; assigning creates the needed JsonObject or JsonArray and writes it
	/// into the parent through SetBase. Example: arr[JsonArray.New]["b"] = x makes an object
	/// holding b and appends it to arr.
	/// </summary>
	public class JsonLateSet : JsonBase
	{
		public JsonLateSet(JsonBase jsonObject)
		{
			this.JsonBase = jsonObject;
		}

		public JsonLateSet(JsonBase jsonObject, string key) : this(jsonObject)
		{
			this.ObjectKey = key;
		}

		public JsonLateSet(JsonBase jsonObject, int offset) : this(jsonObject)
		{
			this.ArrayOffset = offset;
		}

		public JsonLateSet(JsonBase jsonObject, JsonArray.Key key) : this(jsonObject)
		{
			this.ArrayKey = key;
		}

		public JsonLateSet(JsonBase jsonObject, JsonArray.Key key, int offset) : this(jsonObject, key)
		{
			this.ArrayOffset = offset;
		}

		public JsonBase JsonBase { get; set; }
		public string ObjectKey { get; set; } = null;
		public JsonArray.Key ArrayKey { get; set; } = null;
		public int ArrayOffset { get; set; }
		/// <summary>
		/// Cached element index of the container after SetBase. A New or Last key is worked out
		/// from the current length, so after an append, New would point past the element just
		/// added; this cache keeps GetBase on the right one.
		/// </summary>
		private int? _ArrayIndex = null;

		public override object Underlying
		{
			get { return null; }
		}

		public override void Build(TextWriter sw)
		{
			throw new InvalidOperationException();
		}

		public override void Parse(BufferedReader sr)
		{
			throw new InvalidOperationException();
		}

		public override string Minify()
		{
			return null;
		}

		public override string Beautify(int tab = 0)
		{
			return null;
		}

		/// <summary>
		/// Writes the container into the parent, then for arrays finds its index among the parent's
		/// elements by reference and caches it.
		/// </summary>
		private void SetBase(JsonBase baseObj)
		{
			if (ObjectKey != null)
			{
				this.JsonBase[ObjectKey] = baseObj;
			}
			else
			{
				if (ArrayKey != null)
				{
					this.JsonBase[ArrayKey, ArrayOffset] = baseObj;
				}
				else
				{
					this.JsonBase[ArrayOffset] = baseObj;
				}
				int i = 0;
				// The parent may itself be a placeholder; its GetBase gives the real array once
				// that array has been attached.
				foreach (var v in (this.JsonBase as JsonArray ?? (this.JsonBase as JsonLateSet).GetBase() as JsonArray).BaseElements)
				{
					if (baseObj == v)
					{
						this._ArrayIndex = i;
						break;
					}
					i++;
				}
			}
		}

		/// <summary>
		/// Resolves the current target: by key for objects, else by the cached index when there is
		/// one, else by the array key or plain offset. A missing target comes back as another
		/// placeholder from the parent's indexer.
		/// </summary>
		private JsonBase GetBase()
		{
			JsonBase result;
			if (ObjectKey != null)
			{
				result = this.JsonBase[ObjectKey];
			}
			else
			{
				if (_ArrayIndex != null && (this.JsonBase as JsonArray ?? (this.JsonBase as JsonLateSet).GetBase() as JsonArray) != null)
				{
					result = (this.JsonBase as JsonArray ?? (this.JsonBase as JsonLateSet).GetBase() as JsonArray)[_ArrayIndex.Value];
				}
				else if (ArrayKey != null)
				{
					result = this.JsonBase[ArrayKey, ArrayOffset];
				}
				else
				{
					result = this.JsonBase[ArrayOffset];
				}
			}
			return result;
		}

		public override JsonBase this[string key]
		{
			get
			{
				return new JsonLateSet(this, key);
			}
			// Reuses the target if it is already a JsonObject, otherwise makes a new one, which
			// replaces any value of another type. It is attached only when resolving again does
			// not give back that same container.
			set
			{
				JsonObject baseObj = GetBase() as JsonObject ?? new JsonObject();
				baseObj[key] = value;
				if (GetBase() != baseObj)
				{
					SetBase(baseObj);
				}
			}
		}

		public override JsonBase this[int index]
		{
			get
			{
				return new JsonLateSet(this, index);
			}
			// Same pattern as the string setter, with a JsonArray as the container.
			set
			{
				JsonArray baseObj = GetBase() as JsonArray ?? new JsonArray();
				baseObj[index] = value;
				if (GetBase() != baseObj)
				{
					SetBase(baseObj);
				}
			}
		}

		public override JsonBase this[JsonArray.Key key]
		{
			get
			{
				return new JsonLateSet(this, key);
			}
			set
			{
				JsonArray baseObj = GetBase() as JsonArray ?? new JsonArray();
				baseObj[key] = value;
				if (GetBase() != baseObj)
				{
					SetBase(baseObj);
				}
			}
		}

		public override JsonBase this[JsonArray.Key key, int offset]
		{
			get
			{
				return new JsonLateSet(this, key, offset);
			}
			set
			{
				JsonArray baseObj = GetBase() as JsonArray ?? new JsonArray();
				baseObj[key, offset] = value;
				if (GetBase() != baseObj)
				{
					SetBase(baseObj);
				}
			}
		}

		/// <summary>
		/// Wraps the key in quotes for display only; the key is not escaped.
		/// </summary>
		public string FormatObjectKey
		{
			get
			{
				return ObjectKey != null ?
					"\"" + ObjectKey + "\"" :
					null;
			}
		}
		/// <summary>
		/// Example: Last with offset -1 shows "Last-1" and offset 2 shows "Last+2"; with no key,
		/// the plain offset is shown.
		/// </summary>
		public string FormatArray
		{
			get
			{
				return ArrayKey != null ?
					ArrayKey.ToString() + (ArrayOffset != 0 ? ArrayOffset.ToString("+0;-#") : "") :
					ArrayOffset.ToString();
			}
		}

		/// <summary>
		/// Placeholders nested in placeholders print recursively, for example "Helper: Helper:
		/// JsonArray[New][b]".
		/// </summary>
		public override string ToString()
		{
			return $"Helper: {(this.JsonBase is JsonLateSet ? this.JsonBase.ToString() : this.JsonBase.GetType().Name)}[{ObjectKey ?? FormatArray}]";
		}
	}

	#endregion
	#region JsonProperty

	/// <summary>
	/// Each construction takes the next value of a static counter that starts at 1, so ids follow
	/// the order in which attribute instances are created.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
	public class JsonProperty : Attribute
	{
		public int Id { get; set; }

		static int NextId = 1;

		public JsonProperty() : base()
		{
			this.Id = NextId;
			NextId++;
		}
	}

	#endregion
}
