using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Valtevel.Tools.Syntax;

namespace Valtevel.Tools.Xml
{
	/// <summary>
	/// A node of an editable XML tree. Nodes keep the text they were read from (whitespace,
	/// attribute quoting), so Build writes an unchanged document back as it was read.
	/// </summary>
	public abstract class XmlBase : ISymbol
	{
		public XmlTag Parent { get; set; }

		public XmlTag ParentTag => Parent;

		/// <summary>
		/// The position in the parent's Content; -1 without a parent.
		/// </summary>
		public int Index => Parent?.Content.IndexOf(this) ?? -1;

		public abstract void Build(TextWriter sw);

		public abstract void Parse(BufferedReader sr);

		public void Unlink()
		{
			Parent?.Content.Remove(this);
			Parent = null;
		}

		/// <summary>
		/// A deep copy without a parent.
		/// </summary>
		public virtual XmlBase Clone()
		{
			XmlBase clone = (XmlBase)Activator.CreateInstance(GetType());
			clone.Parse(BufferedReader.Create(ToString()));
			return clone;
		}

		public IEnumerable<XmlTag> Ancestors
		{
			get
			{
				for (XmlTag p = Parent; p != null; p = p.Parent)
					yield return p;
			}
		}

		/// <summary>
		/// The nearest node that holds both nodes (a node holds itself).
		/// </summary>
		public static XmlBase FindCommonParent(XmlBase a, XmlBase b)
		{
			HashSet<XmlBase> chain = new HashSet<XmlBase>(new[] { a }.Concat(a.Ancestors));
			if (chain.Contains(b))
				return b;
			return b.Ancestors.FirstOrDefault(chain.Contains);
		}

		public override string ToString()
		{
			using (StringWriter sw = new StringWriter())
			{
				Build(sw);
				return sw.ToString();
			}
		}

		internal static string Escape(string value, bool attribute)
		{
			if (value == null)
				return null;
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '"': sb.Append(attribute ? "&quot;" : "\""); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		internal static string Unescape(string value)
		{
			if (value == null || value.IndexOf('&') == -1)
				return value;
			StringBuilder sb = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++)
			{
				int end;
				if (value[i] == '&' && (end = value.IndexOf(';', i)) != -1)
				{
					string entity = value.Substring(i + 1, end - i - 1);
					string replacement = null;
					switch (entity)
					{
						case "amp": replacement = "&"; break;
						case "lt": replacement = "<"; break;
						case "gt": replacement = ">"; break;
						case "quot": replacement = "\""; break;
						case "apos": replacement = "'"; break;
						default:
							if (entity.StartsWith("#x") && int.TryParse(entity.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out int hex))
								replacement = char.ConvertFromUtf32(hex);
							else if (entity.StartsWith("#") && int.TryParse(entity.Substring(1), out int dec))
								replacement = char.ConvertFromUtf32(dec);
							break;
					}
					if (replacement != null)
					{
						sb.Append(replacement);
						i = end;
						continue;
					}
				}
				sb.Append(value[i]);
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Character data between tags. Raw is the text as written; Value is the text it stands for.
	/// </summary>
	public class XmlString : XmlBase
	{
		public string Raw { get; set; } = "";

		public string Value
		{
			get => Unescape(Raw);
			set => Raw = Escape(value, false);
		}

		public XmlString()
		{
		}

		public XmlString(string value)
		{
			Value = value;
		}

		public override void Build(TextWriter sw) => sw.Write(Raw);

		public override void Parse(BufferedReader sr) => Raw = sr.ReadUntil((c, br) => c != '<');
	}

	/// <summary>
	/// Markup kept as written: the declaration, processing instructions, comments, CDATA and DOCTYPE.
	/// </summary>
	public class XmlSpecial : XmlBase
	{
		public string Raw { get; set; } = "";

		public override void Build(TextWriter sw) => sw.Write(Raw);

		public override void Parse(BufferedReader sr)
		{
			string end = sr.StartsWith("<?") ? "?>" : sr.StartsWith("<!--") ? "-->" : sr.StartsWith("<![CDATA[") ? "]]>" : ">";
			if (!sr.StartsWith("<?") && !sr.StartsWith("<!"))
				throw new ParseException(sr, "No special markup");
			Raw = sr.ExpectReadUntil(end) + end;
		}
	}

	public class XmlAttribute
	{
		public string Space { get; set; } = " ";
		public string Name { get; set; }
		public char Quote { get; set; } = '"';
		public string Raw { get; set; }

		public string Value
		{
			get => XmlBase.Unescape(Raw);
			set => Raw = XmlBase.Escape(value, true).Replace("'", Quote == '\'' ? "&apos;" : "'");
		}
	}

	/// <summary>
	/// An element with its attributes and content.
	/// </summary>
	public class XmlTag : XmlBase
	{
		public string Name { get; set; }

		public bool IsSingle { get; set; }

		public List<XmlAttribute> Attributes { get; } = new List<XmlAttribute>();

		/// <summary>
		/// Whitespace after the last attribute, before the end of the start tag.
		/// </summary>
		public string TrailingSpace { get; set; } = "";

		private List<XmlBase> _Content = new List<XmlBase>();

		/// <summary>
		/// All child nodes in order. Setting it makes this tag the parent of each.
		/// </summary>
		public List<XmlBase> Content
		{
			get => _Content;
			set
			{
				_Content = value ?? new List<XmlBase>();
				foreach (XmlBase child in _Content)
					child.Parent = this;
			}
		}

		/// <summary>
		/// The child elements. Setting it replaces the whole content with these elements.
		/// </summary>
		public List<XmlTag> Tags
		{
			get => Content.OfType<XmlTag>().ToList();
			set => Content = value?.Cast<XmlBase>().ToList();
		}

		public IEnumerable<XmlTag> All => Content.OfType<XmlTag>().SelectMany(t => new[] { t }.Concat(t.All));

		/// <summary>
		/// The text of all descendants.
		/// </summary>
		public string Text => string.Concat(Content.Select(c => c is XmlTag t ? t.Text : c is XmlString s ? s.Value : ""));

		/// <summary>
		/// Replaces the content with one piece of text.
		/// </summary>
		public string XmlText
		{
			get => Text;
			set => Content = new List<XmlBase> { new XmlString(value) };
		}

		public XmlTag()
		{
		}

		public XmlTag(string name, bool isSingle = false) : this()
		{
			Name = name;
			IsSingle = isSingle;
		}

		public string this[string name]
		{
			get => Attributes.FirstOrDefault(a => a.Name == name)?.Value;
			set
			{
				XmlAttribute attribute = Attributes.FirstOrDefault(a => a.Name == name);
				if (value == null)
				{
					if (attribute != null)
						Attributes.Remove(attribute);
				}
				else
				{
					if (attribute == null)
						Attributes.Add(attribute = new XmlAttribute { Name = name });
					attribute.Value = value;
				}
			}
		}

		public XmlBase Add(XmlBase child)
		{
			child.Unlink();
			IsSingle = false;
			Content.Add(child);
			child.Parent = this;
			return child;
		}

		public XmlBase Insert(int index, XmlBase child)
		{
			child.Unlink();
			IsSingle = false;
			Content.Insert(Math.Min(Math.Max(index, 0), Content.Count), child);
			child.Parent = this;
			return child;
		}

		public IEnumerable<XmlTag> Query(XmlQuery q) => All.Query(q);

		public override void Build(TextWriter sw)
		{
			sw.Write('<');
			sw.Write(Name);
			foreach (XmlAttribute a in Attributes)
			{
				sw.Write(a.Space);
				sw.Write(a.Name);
				sw.Write('=');
				sw.Write(a.Quote);
				sw.Write(a.Raw);
				sw.Write(a.Quote);
			}
			sw.Write(TrailingSpace);
			if (IsSingle && Content.Count == 0)
			{
				sw.Write("/>");
				return;
			}
			sw.Write('>');
			foreach (XmlBase child in Content)
				child.Build(sw);
			sw.Write("</");
			sw.Write(Name);
			sw.Write('>');
		}

		private static bool IsNameChar(char c) => !char.IsWhiteSpace(c) && c != '/' && c != '>' && c != '=' && c != '<';

		public override void Parse(BufferedReader sr)
		{
			Attributes.Clear();
			Content = new List<XmlBase>();
			sr.ExpectRead('<');
			Name = sr.ExpectReadUntil((c, br) => IsNameChar(c));
			if (Name.Length == 0)
				throw new ParseException(sr, "Tag name can not be empty");
			while (true)
			{
				string space = sr.ExpectReadUntil((c, br) => char.IsWhiteSpace(c));
				char c0 = sr.ExpectPeek();
				if (c0 == '/' || c0 == '>')
				{
					TrailingSpace = space;
					break;
				}
				if (space.Length == 0)
					throw new ParseException(sr, "Attributes must be separated by whitespace");
				XmlAttribute a = new XmlAttribute { Space = space };
				a.Name = sr.ExpectReadUntil((c, br) => IsNameChar(c));
				if (a.Name.Length == 0)
					throw new ParseException(sr, $"Unexpected '{sr.ExpectPeek()}' in tag {Name}");
				sr.ExpectRead('=');
				a.Quote = sr.ExpectRead();
				if (a.Quote != '"' && a.Quote != '\'')
					throw new ParseException(sr, "Attribute values must be quoted");
				a.Raw = sr.ExpectReadUntil(a.Quote);
				Attributes.Add(a);
			}
			if (sr.ExpectRead() == '/')
			{
				sr.ExpectRead('>');
				IsSingle = true;
				return;
			}
			IsSingle = false;
			ParseContent(sr, this, Name);
		}

		/// <summary>
		/// Reads child nodes into parent until the end tag of name; with no name, until the end
		/// of the text.
		/// </summary>
		internal static void ParseContent(BufferedReader sr, XmlTag parent, string name)
		{
			while (true)
			{
				if (name == null && sr.Peek() == -1)
					return;
				char c = sr.ExpectPeek();
				XmlBase child;
				if (c != '<')
				{
					child = new XmlString();
				}
				else if (sr.StartsWith("</"))
				{
					if (name == null)
						throw new ParseException(sr, "End tag without start tag");
					sr.ExpectRead("</");
					string endName = sr.ExpectReadUntil((ch, br) => IsNameChar(ch));
					if (endName != name)
						throw new ParseException(sr, $"End tag </{endName}> does not close <{name}>");
					sr.ExpectReadUntil((ch, br) => char.IsWhiteSpace(ch));
					sr.ExpectRead('>');
					return;
				}
				else if (sr.StartsWith("<?") || sr.StartsWith("<!"))
				{
					child = new XmlSpecial();
				}
				else
				{
					child = new XmlTag();
				}
				child.Parse(sr);
				parent.Content.Add(child);
				child.Parent = parent;
			}
		}
	}

	/// <summary>
	/// A whole XML document: declaration, root element and whatever stands around them.
	/// </summary>
	public class XmlDoc
	{
		private readonly XmlTag _Holder = new XmlTag();

		public List<XmlBase> Content => _Holder.Content;

		/// <summary>
		/// The root element.
		/// </summary>
		public XmlTag Tag => Content.OfType<XmlTag>().FirstOrDefault();

		public XmlDoc(string xml)
		{
			BufferedReader sr = BufferedReader.Create(xml ?? "");
			XmlTag.ParseContent(sr, _Holder, null);
			if (Tag == null)
				throw new ParseException(sr, "The document has no root element");
			foreach (XmlBase part in Content)
				part.Parent = null;
		}

		public IEnumerable<XmlTag> Query(XmlQuery q) => Content.OfType<XmlTag>().SelectMany(t => new[] { t }.Concat(t.All)).Query(q);

		public void Build(TextWriter sw)
		{
			foreach (XmlBase part in Content)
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
	/// A simple selector: element names, optionally with [attribute] or [attribute="value"],
	/// separated by whitespace for descendants. A backslash escapes the next character, so
	/// "w\:t" is the element w:t.
	/// </summary>
	public class XmlQuery
	{
		private readonly List<Tuple<string, List<Tuple<string, string>>>> _Parts = new List<Tuple<string, List<Tuple<string, string>>>>();

		public string Selector { get; }

		public XmlQuery(string selector)
		{
			Selector = selector;
			int i = 0;
			while (i < selector.Length)
			{
				if (char.IsWhiteSpace(selector[i]))
				{
					i++;
					continue;
				}
				StringBuilder name = new StringBuilder();
				var attributes = new List<Tuple<string, string>>();
				while (i < selector.Length && !char.IsWhiteSpace(selector[i]))
				{
					if (selector[i] == '\\' && i + 1 < selector.Length)
					{
						name.Append(selector[i + 1]);
						i += 2;
					}
					else if (selector[i] == '[')
					{
						int end = selector.IndexOf(']', i);
						if (end == -1)
							throw new FormatException($"Missing ] in {selector}");
						string[] kv = selector.Substring(i + 1, end - i - 1).Replace("\\", "").Split(new[] { '=' }, 2);
						attributes.Add(Tuple.Create(kv[0].Trim(), kv.Length > 1 ? kv[1].Trim().Trim('"', '\'') : null));
						i = end + 1;
					}
					else
					{
						name.Append(selector[i++]);
					}
				}
				_Parts.Add(Tuple.Create(name.ToString(), attributes));
			}
		}

		private static bool MatchesPart(Tuple<string, List<Tuple<string, string>>> part, XmlTag tag)
		{
			return (part.Item1.Length == 0 || part.Item1 == "*" || part.Item1 == tag.Name)
				&& part.Item2.All(a => a.Item2 == null ? tag[a.Item1] != null : tag[a.Item1] == a.Item2);
		}

		public bool Matches(XmlTag tag)
		{
			if (_Parts.Count == 0 || !MatchesPart(_Parts[_Parts.Count - 1], tag))
				return false;
			int p = _Parts.Count - 2;
			foreach (XmlTag ancestor in tag.Ancestors)
			{
				if (p < 0)
					break;
				if (MatchesPart(_Parts[p], ancestor))
					p--;
			}
			return p < 0;
		}

		public static implicit operator XmlQuery(string selector) => new XmlQuery(selector);

		public override string ToString() => Selector;
	}

	public static class XmlTools
	{
		public static IEnumerable<XmlTag> Query(this IEnumerable<XmlTag> tags, XmlQuery q) => tags.Where(q.Matches);

		/// <summary>
		/// A valid element name made from the text: characters a name can not hold become '_',
		/// and a name that would start with a digit, '-' or '.' gets a leading '_'.
		/// </summary>
		public static string ToTag(this string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text ?? "")
				sb.Append(char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.' ? c : '_');
			if (sb.Length == 0 || char.IsDigit(sb[0]) || sb[0] == '-' || sb[0] == '.')
				sb.Insert(0, '_');
			return sb.ToString();
		}
	}

	/// <summary>
	/// An XML file read through System.Xml.
	/// </summary>
	public class Xml
	{
		public System.Xml.XmlDocument Document { get; } = new System.Xml.XmlDocument();

		public System.Xml.XmlElement Root => Document.DocumentElement;

		/// <summary>
		/// The value as escaped element text (numbers and dates culture-invariant).
		/// </summary>
		public static string ToXml(object value) => value == null ? "" : XmlBase.Escape(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), false);

		public Xml(string path, Encoding encoding)
		{
			using (StreamReader reader = new StreamReader(path, encoding))
			{
				Document.Load(reader);
			}
		}
	}
}
