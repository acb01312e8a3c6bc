using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Valtevel.Tools.Syntax;

namespace Valtevel.Tools.HTML
{
	/// <summary>
	/// Base of every part of a parsed HTML document. Each part keeps the text it was read from, so
	/// Build writes the document back unchanged.
	/// </summary>
	public abstract class HTMLBase : ISymbol
	{
		public const char SpaceChar = ' ';
		public const char TabChar = '\t';
		public const char LineFeedChar = '\n';
		public const char CarriageReturnChar = '\r';
		public const char FormFeedChar = '\f';
		public const char SolidusChar = '/';
		public const char TagStartChar = '<';
		public const char TagEndChar = '>';
		public const char EqualsChar = '=';
		public const char UpperStartChar = 'A';
		public const char UpperEndChar = 'Z';
		public const char NullChar = '\0';
		public const char ReplacementChar = '\uFFFD';
		public const char SpecialTagChar = '!';

		public static readonly FixedChar TagStart = new FixedChar(TagStartChar);
		public static readonly FixedChar TagEnd = new FixedChar(TagEndChar);
		public static readonly FixedChar Solidus = new FixedChar(SolidusChar);
		public static readonly FixedString EndTagStart = new FixedString("</");
		public static readonly FixedString CommentStart = new FixedString("<!--");
		public static readonly FixedString CommentEnd = new FixedString("-->");
		public static readonly FixedString CDStart = new FixedString("<![CDATA[");
		public static readonly FixedString CDEnd = new FixedString("]]>");

		public static Color Text = TextRange.Text;
		public static Color Tag = Color.FromArgb(128, 0, 0);
		public static Color AttributeName = TextRange.Attribute;
		public static Color AttributeValue = TextRange.Keyword;
		public static Color Comment = TextRange.Comment;
		public static Color CData = Color.FromArgb(128, 128, 128);

		public static bool IsWhiteSpaceChar(char c) => c == SpaceChar || c == TabChar || c == LineFeedChar || c == CarriageReturnChar || c == FormFeedChar;

		public abstract void Build(TextWriter sw);

		public abstract void Parse(BufferedReader sr);

		public abstract List<TextRange> CreateTextRanges(ref int pos);

		public abstract List<ElementIndex> CreateElementPositions(ref int a);

		/// <summary>
		/// An attribute of the element; null when it has none of that name.
		/// </summary>
		public virtual string this[string name]
		{
			get => null;
			set => throw new InvalidOperationException($"{GetType().Name} has no attributes");
		}

		public virtual IEnumerable<HTMLTag> Tags => Enumerable.Empty<HTMLTag>();

		public override string ToString()
		{
			using (StringWriter sw = new StringWriter())
			{
				Build(sw);
				return sw.ToString();
			}
		}
	}

	/// <summary>
	/// Where a part of the document stands in its text.
	/// </summary>
	public class ElementIndex
	{
		public int Position { get; }
		public int Length { get; }
		public HTMLBase Element { get; }

		public ElementIndex(int position, int length, HTMLBase element)
		{
			Position = position;
			Length = length;
			Element = element;
		}
	}

	/// <summary>
	/// Text between tags, kept as written.
	/// </summary>
	public class HTMLText : HTMLBase
	{
		public string Value { get; set; }

		public HTMLText()
		{
		}

		public HTMLText(string value)
		{
			Value = value;
		}

		public static HTMLText Create(string value) => new HTMLText(value);

		public bool IsWhiteSpace => Value == null || Value.All(IsWhiteSpaceChar);

		public override void Build(TextWriter sw) => sw.Write(Value);

		public override void Parse(BufferedReader sr) => Value = sr.ReadUntil((c, br) => c != TagStartChar);

		public override List<TextRange> CreateTextRanges(ref int pos) => new List<TextRange>() { new TextRange(ref pos, Value ?? "") };

		public override List<ElementIndex> CreateElementPositions(ref int a)
		{
			var result = new List<ElementIndex>() { new ElementIndex(a, Value?.Length ?? 0, this) };
			a += Value?.Length ?? 0;
			return result;
		}
	}

	/// <summary>
	/// A run of whitespace inside a tag; it may be empty.
	/// </summary>
	public class HTMLWhiteSpace : HTMLBase
	{
		public string Value { get; set; } = "";

		public HTMLWhiteSpace()
		{
		}

		public HTMLWhiteSpace(string value)
		{
			Value = value;
		}

		public override void Build(TextWriter sw) => sw.Write(Value);

		public override void Parse(BufferedReader sr) => Value = sr.ReadUntil((c, br) => IsWhiteSpaceChar(c));

		public override List<TextRange> CreateTextRanges(ref int pos) => new List<TextRange>() { new TextRange(ref pos, Value) };

		public override List<ElementIndex> CreateElementPositions(ref int a)
		{
			var result = new List<ElementIndex>() { new ElementIndex(a, Value.Length, this) };
			a += Value.Length;
			return result;
		}
	}

	/// <summary>
	/// One attribute: name, and optionally '=' and a value in double, single or no quotes.
	/// </summary>
	public class HTMLAttribute : HTMLBase
	{
		public string Name { get; set; }
		public HTMLWhiteSpace WS1 { get; set; } = new HTMLWhiteSpace();
		public bool HasValue { get; set; }
		public HTMLWhiteSpace WS2 { get; set; } = new HTMLWhiteSpace();
		public char Quote { get; set; } = '"';
		public string Value { get; set; }

		public HTMLAttribute()
		{
		}

		public HTMLAttribute(string name, string value)
		{
			Name = name;
			Value = value;
			HasValue = value != null;
		}

		private static bool IsNameChar(char c) => !IsWhiteSpaceChar(c) && c != SolidusChar && c != TagEndChar && c != EqualsChar && c != TagStartChar;

		public override void Build(TextWriter sw)
		{
			sw.Write(Name);
			if (HasValue)
			{
				WS1.Build(sw);
				sw.Write(EqualsChar);
				WS2.Build(sw);
				if (Quote != NullChar)
					sw.Write(Quote);
				sw.Write(Value);
				if (Quote != NullChar)
					sw.Write(Quote);
			}
		}

		public override void Parse(BufferedReader sr)
		{
			Name = sr.ExpectReadUntil((c, br) => IsNameChar(c));
			if (Name.Length == 0)
				throw new ParseException(sr, "Attribute name can not be empty");
			long pos = sr.Position;
			WS1.Parse(sr);
			if (sr.ExpectPeek() != EqualsChar)
			{
				// No value: the whitespace belongs to the list.
				sr.Position = pos;
				WS1.Value = "";
				HasValue = false;
				return;
			}
			HasValue = true;
			sr.ExpectRead(EqualsChar);
			WS2.Parse(sr);
			char q = sr.ExpectPeek();
			if (q == '"' || q == '\'')
			{
				Quote = sr.ExpectRead();
				Value = sr.ExpectReadUntil(q);
			}
			else
			{
				Quote = NullChar;
				Value = sr.ExpectReadUntil((c, br) => !IsWhiteSpaceChar(c) && c != TagEndChar);
			}
		}

		public override List<TextRange> CreateTextRanges(ref int pos)
		{
			var result = new List<TextRange>() { new TextRange(ref pos, Name) { Color = AttributeName } };
			if (HasValue)
			{
				result.AddRange(WS1.CreateTextRanges(ref pos));
				result.Add(new TextRange(ref pos, EqualsChar));
				result.AddRange(WS2.CreateTextRanges(ref pos));
				string quote = Quote == NullChar ? "" : Quote.ToString();
				result.Add(new TextRange(ref pos, quote + Value + quote) { Color = AttributeValue });
			}
			return result;
		}

		public override List<ElementIndex> CreateElementPositions(ref int a)
		{
			int length = ToString().Length;
			var result = new List<ElementIndex>() { new ElementIndex(a, length, this) };
			a += length;
			return result;
		}
	}

	/// <summary>
	/// The attributes of a start tag with the whitespace between them.
	/// </summary>
	public class HTMLAttributeList : HTMLBase
	{
		public List<HTMLBase> Elements { get; } = new List<HTMLBase>();

		public IEnumerable<HTMLAttribute> Attributes => Elements.OfType<HTMLAttribute>();

		public override string this[string name]
		{
			get => Attributes.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))?.Value;
			set
			{
				HTMLAttribute attribute = Attributes.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
				if (value == null)
				{
					if (attribute != null)
					{
						int i = Elements.IndexOf(attribute);
						Elements.RemoveAt(i);
						if (i > 0 && Elements[i - 1] is HTMLWhiteSpace)
							Elements.RemoveAt(i - 1);
					}
				}
				else if (attribute != null)
				{
					attribute.Value = value;
					attribute.HasValue = true;
					if (attribute.Quote == NullChar || value.IndexOf(attribute.Quote) != -1)
						attribute.Quote = value.IndexOf('"') == -1 ? '"' : '\'';
				}
				else
				{
					Elements.Add(new HTMLWhiteSpace(SpaceChar.ToString()));
					Elements.Add(new HTMLAttribute(name, value) { Quote = value.IndexOf('"') == -1 ? '"' : '\'' });
				}
			}
		}

		public override void Build(TextWriter sw)
		{
			foreach (HTMLBase e in Elements)
				e.Build(sw);
		}

		public override void Parse(BufferedReader sr)
		{
			Elements.Clear();
			while (true)
			{
				HTMLWhiteSpace ws = new HTMLWhiteSpace();
				ws.Parse(sr);
				char c = sr.ExpectPeek();
				if (c == TagEndChar || (c == SolidusChar && sr.ExpectPeek(1) == TagEndChar))
				{
					if (ws.Value.Length > 0)
						Elements.Add(ws);
					break;
				}
				if (ws.Value.Length == 0 && Elements.Count > 0)
					throw new ParseException(sr, "Attributes must be separated by whitespace");
				Elements.Add(ws);
				HTMLAttribute attribute = new HTMLAttribute();
				attribute.Parse(sr);
				Elements.Add(attribute);
			}
		}

		public override List<TextRange> CreateTextRanges(ref int pos)
		{
			var result = new List<TextRange>();
			foreach (HTMLBase e in Elements)
				result.AddRange(e.CreateTextRanges(ref pos));
			return result;
		}

		public override List<ElementIndex> CreateElementPositions(ref int a)
		{
			var result = new List<ElementIndex>();
			foreach (HTMLBase e in Elements)
				result.AddRange(e.CreateElementPositions(ref a));
			return result;
		}
	}

	/// <summary>
	/// A parsed HTML document: its top-level parts in order.
	/// </summary>
	public class HTMLDoc
	{
		public List<HTMLBase> Full { get; private set; } = new List<HTMLBase>();

		public HTMLDoc()
		{
		}

		public HTMLDoc(string html) : this() => Parse(html);

		public void Parse(string html) => Parse(BufferedReader.Create(html ?? ""));

		public void Parse(BufferedReader sr)
		{
			Full = HTMLTag.TryParse(sr)._ParseList;
		}

		public IEnumerable<HTMLTag> Tags => Full.OfType<HTMLTag>();

		public IEnumerable<HTMLTag> All => Tags.SelectMany(t => new[] { t }.Concat(t.All));

		public IEnumerable<HTMLTag> Query(HTMLQuery q) => All.Query(q);

		public void Build(TextWriter sw)
		{
			foreach (HTMLBase part in Full)
				part.Build(sw);
		}

		public override string ToString()
		{
			using (StringWriter sw = new StringWriter())
			{
				Build(sw);
				return sw.ToString();
			}
		}
	}

	/// <summary>
	/// A simple CSS selector: compound selectors (tag, #id, .class, [attr], [attr=value])
	/// separated by whitespace for descendants. A backslash escapes the next character, e.g.
	/// "w\:t" for the tag name "w:t".
	/// </summary>
	public class HTMLQuery
	{
		public class Compound
		{
			public string Name;
			public List<string> Ids = new List<string>();
			public List<string> Classes = new List<string>();
			public List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();

			public bool Matches(HTMLTag tag)
			{
				return (Name == null || Name == "*" || string.Equals(tag.Name, Name, StringComparison.OrdinalIgnoreCase))
					&& Ids.All(id => tag.Id == id)
					&& Classes.All(tag.HasClass)
					&& Attributes.All(a => a.Value == null ? tag[a.Key] != null : tag[a.Key] == a.Value);
			}
		}

		public List<Compound> Parts { get; } = new List<Compound>();

		public string Selector { get; }

		public HTMLQuery(string selector)
		{
			Selector = selector;
			Compound current = null;
			int i = 0;
			string ReadIdent(string stops)
			{
				StringBuilder sb = new StringBuilder();
				while (i < selector.Length && stops.IndexOf(selector[i]) == -1 && !char.IsWhiteSpace(selector[i]))
				{
					if (selector[i] == '\\' && i + 1 < selector.Length)
						i++;
					sb.Append(selector[i++]);
				}
				return sb.ToString();
			}
			while (i < selector.Length)
			{
				char c = selector[i];
				if (char.IsWhiteSpace(c))
				{
					current = null;
					i++;
					continue;
				}
				if (current == null)
				{
					current = new Compound();
					Parts.Add(current);
				}
				if (c == '#')
				{
					i++;
					current.Ids.Add(ReadIdent("#.["));
				}
				else if (c == '.')
				{
					i++;
					current.Classes.Add(ReadIdent("#.["));
				}
				else if (c == '[')
				{
					int end = selector.IndexOf(']', i);
					if (end == -1)
						throw new FormatException($"Missing ] in {selector}");
					string[] kv = selector.Substring(i + 1, end - i - 1).Split(new[] { '=' }, 2);
					current.Attributes.Add(new KeyValuePair<string, string>(kv[0].Trim(), kv.Length > 1 ? kv[1].Trim().Trim('"', '\'') : null));
					i = end + 1;
				}
				else
				{
					current.Name = ReadIdent("#.[");
				}
			}
		}

		/// <summary>
		/// True when the tag matches the last compound and its ancestors, in order, the others.
		/// </summary>
		public bool Matches(HTMLTag tag)
		{
			if (Parts.Count == 0 || !Parts[Parts.Count - 1].Matches(tag))
				return false;
			int p = Parts.Count - 2;
			for (HTMLTag parent = tag.ParentTag; parent != null && p >= 0; parent = parent.ParentTag)
			{
				if (Parts[p].Matches(parent))
					p--;
			}
			return p < 0;
		}

		public static implicit operator HTMLQuery(string selector) => new HTMLQuery(selector);

		public override string ToString() => Selector;
	}

	public static class HTMLQueryTools
	{
		public static IEnumerable<HTMLTag> Query(this IEnumerable<HTMLTag> tags, HTMLQuery q) => tags.Where(q.Matches);
	}
}
