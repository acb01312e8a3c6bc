/*
 * Parses HTML from a BufferedReader into a tree of start tags, end tags, text, comments and CDATA
 * sections, writes the tree back out, and maps it to coloured text ranges and element offsets.
 * HTMLTag.TryParse scans the text and hands each recognised construct to that type's Parse.
 * HTMLTag.Parse calls TryParse again for the children, passing itself as parent. When an end tag
 * closes an ancestor rather than the current tag, the inner tag is left unclosed and its content
 * is lifted up into the parent's list. Build, CreateTextRanges and CreateElementPositions all walk
 * the parts in the same order: start tag, children, end tag. Because of this, offsets computed by
 * the last two line up with the text that Build writes.
 */
using Valtevel.Tools.Syntax;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Valtevel.Tools.HTML
{
    /// <summary>
    /// An element with its start tag (inherited), its child nodes and its optional end tag; it is
    /// also the entry point of the recursive parser.
    /// </summary>
    public class HTMLTag : HTMLStartTag
    {

        /// <summary>
        /// Child nodes in document order; null for self-closing and void tags and for a tag whose
        /// content was lifted into its parent during parsing.
        /// </summary>
        public List<HTMLBase> Full;

        /// <summary>
        /// Null when no matching end tag was found, for example at end of input or when an outer
        /// end tag closed this tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public HTMLEndTag End;

        /// <summary>
        /// Set by TryParse to the enclosing tag; it stays null for top-level nodes and for tags
        /// built in code.
        /// </summary>
        public HTMLBase Parent;

        /// <summary>
        /// Scans until end of input or until an end tag that closes parent or one of its ancestors.
        /// It collects text runs and parsed nodes in order into the result. A construct that fails
        /// to parse is rolled back to just past its tag start character, so those characters stay
        /// in the pending text run. With parent null, no end tag can match, so every end tag is
        /// kept as a stray node.
        /// </summary>
        public static HTMLParseResult TryParse(BufferedReader sr, HTMLTag parent = null)
        {
            HTMLParseResult result = new HTMLParseResult();
            result.MarkStart(sr);
            // Start and End in result bound the current text run; each recognised construct cuts
            // the run at the tag start character.
            while (sr.TryRead(out var c))
            {
                if (c == HTMLBase.TagStartChar)
                {
                    if (sr.TryPeek(out var c2))
                    {
                        // Steps back so the reader sits on the tag start character again; each
                        // construct's Parse expects to read it itself.
                        sr.Position--;

                        // This is tested first, and IsAllowed rejects the solidus and the special
                        // tag character, so end tags, comments and CDATA fall through to the later
                        // checks.
                        if (HTMLTagName.IsAllowed(c2))
                        {
                            // Recovery point just after the tag start character, used if the tag
                            // turns out to be malformed.
                            long pos = sr.Position + 1;
                            HTMLTag tag = new HTMLTag();
                            tag.Parent = parent;
                            try
                            {
                                // The text run ends before the tag, but it is only emitted after
                                // the tag parses, so a failed tag leaves the run open and becomes
                                // part of the text.
                                result.MarkEnd(sr);
                                tag.Parse(sr);
                                // Called after Parse has moved the reader, yet it adds the text
                                // before the tag, which keeps document order.
                                result.MakeTextObject(sr);

                                result._ParseList.Add(tag);
                                // A non-null _Result means an end tag inside the child closed an
                                // ancestor rather than the child. The child's nodes become
                                // siblings after it, the end tag is passed up, and this level
                                // stops scanning.
                                if (tag._Result != null)
                                {
                                    result._ParseList.AddRange(tag._Result._ParseList);
                                    result._ParsedEnd = tag._Result._ParsedEnd;
                                    tag._Result = null;
                                    break;
                                }
                            }
                            catch //Wrong data
                            {
                                // The tag start character will be read again as ordinary text, and
                                // scanning resumes with the character after it.
                                sr.Position = pos;
                            }
                        }
                        else if (sr.StartsWith((string)HTMLBase.EndTagStart, StringComparison.Ordinal))
                        {
                            // End tag branch; its recovery point is also just past the tag start
                            // character.
                            long pos = sr.Position + 1;
                            HTMLEndTag endtag = new HTMLEndTag();
                            try
                            {
                                result.MarkEnd(sr);
                                endtag.Parse(sr);
                                result.MakeTextObject(sr);
                                // Match walks up from parent through ancestors, so an end tag for
                                // any open ancestor ends this level. For example, in
                                // <div><p>x</div>, the </div> met inside p stops p's scan.
                                if (parent?.Match(endtag) ?? false)
                                {
                                    result._ParsedEnd = endtag;
                                    break;
                                }
                                else
                                {
                                    // No open tag carries this name, so it is kept as a stray node
                                    // and drawn struck through.
                                    endtag.MissingStartTag = true;
                                    result._ParseList.Add(endtag);
                                }
                            }
                            catch //Wrong data
                            {
                                sr.Position = pos;
                            }
                        }
                        else if (sr.StartsWith((string)HTMLBase.CommentStart, StringComparison.Ordinal))
                        {
                            // Comment branch; the comment text up to its terminator becomes one
                            // HTMLComment node.
                            long pos = sr.Position + 1;
                            HTMLComment comment = new HTMLComment();
                            try
                            {
                                result.MarkEnd(sr);
                                comment.Parse(sr);
                                result.MakeTextObject(sr);
                                result._ParseList.Add(comment);
                            }
                            catch //Wrong data
                            {
                                sr.Position = pos;
                            }
                        }
                        else if (sr.StartsWith((string)HTMLBase.CDStart, StringComparison.Ordinal))
                        {
                            // CDATA branch, handled the same way as comments.
                            long pos = sr.Position + 1;
                            HTMLCData cdata = new HTMLCData();
                            try
                            {
                                result.MarkEnd(sr);
                                cdata.Parse(sr);
                                result.MakeTextObject(sr);
                                result._ParseList.Add(cdata);
                            }
                            catch //Wrong data
                            {
                                sr.Position = pos;
                            }
                        }
                        else
                        {
                            // No construct starts here, so the tag start character is skipped and
                            // stays part of the text run.
                            sr.Position++;
                        }
                    }
                }
            }
            // Flushes any trailing text up to where scanning stopped; when a break happened right
            // after a parsed node, the run is empty and nothing is added.
            result.MarkEnd(sr);
            result.MakeTextObject(sr);
            return result;
        }

        /// <summary>
        /// Output of one TryParse level: the nodes in order, the end tag that stopped it (if any),
        /// and the bounds of the current text run.
        /// </summary>
        public class HTMLParseResult
        {
            /// <summary>
            /// Text, tags, stray end tags, comments and CDATA in the order they appeared, including
            /// content lifted from unclosed children.
            /// </summary>
            public List<HTMLBase> _ParseList = new List<HTMLBase>();
            /// <summary>
            /// Null when scanning reached end of input; otherwise the end tag that closed this
            /// level or one of its ancestors.
            /// </summary>
            public HTMLEndTag _ParsedEnd;
            /// <summary>
            /// Absolute reader positions; Start is the beginning of the pending text run and End
            /// its end.
            /// </summary>
            public long Start = -1, End = -1;
            public void MakeTextObject(BufferedReader sr)
            {
                // Length of the pending run; zero or less means there is no text to emit.
                int len = (int)(End - Start);
                if (len > 0)
                {
                    // The reader may already be past the run, so the start is given as an offset
                    // from the current position. For example, Start 10, End 14 and Position 20
                    // take 4 characters at offset -10.
                    int start = (int)(Start - sr.Position);
                    _ParseList.Add(HTMLText.Create(sr.Substring(start, len)));
                }
                // The next text run begins wherever the reader now stands, just after the node
                // that was parsed.
                Start = sr.Position;
            }

            public void MarkStart(BufferedReader br)
            {
                Start = br.Position;
            }

            public void MarkEnd(BufferedReader br)
            {
                End = br.Position;
            }

            /// <summary>
            /// True when nothing has been read since the last MarkStart or MakeTextObject.
            /// </summary>
            public bool IsEmpty(BufferedReader br)
            {
                return Start == br.Position;
            }
        }

        /// <summary>
        /// Elements that never take content or an end tag; Parse skips reading children for them
        /// whatever their case, because the comparer ignores case.
        /// </summary>
        public static HashSet<string> VoidElements = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "area",
            "base",
            "br",
            "col",
            "command",
            "embed",
            "hr",
            "img",
            "input",
            "keygen",
            "link",
            "meta",
            "param",
            "source",
            "track",
            "wbr",
            "command",
            "keygen",
            "source"
            };

        /// <summary>
        /// The setter also renames the end tag so both tags stay in step.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                if (End != null)
                    End.Name = value;
            }
        }

        public HTMLTag ParentTag
        {
            get
            {
                return Parent as HTMLTag;
            }
        }

        /// <summary>
        /// All descendant tags in depth-first pre-order, without this tag itself; text and other
        /// node kinds are skipped, but their tag children are not.
        /// </summary>
        public IEnumerable<HTMLTag> All
        {
            get
            {
                foreach (var t in Tags)
                {
                    yield return t;
                    foreach (var tc in t.All)
                    {
                        yield return tc;
                    }
                }
            }
        }

        /// <summary>
        /// Only direct children that are HTMLTag, or an empty sequence when Full is null.
        /// </summary>
        public override IEnumerable<HTMLTag> Tags
        {
            get
            {
                return Full?.OfType<HTMLTag>() ?? Enumerable.Empty<HTMLTag>();
            }
        }

        /// <summary>
        /// Children without whitespace-only text nodes; returns null rather than an empty list when
        /// Full is null.
        /// </summary>
        public List<HTMLBase> Content
        {
            get
            {
                return Full?.Where(e => !(e is HTMLText t && t.IsWhiteSpace)).ToList();
            }
        }

        /// <summary>
        /// The getter joins each child's string form, giving an empty string when there are no
        /// children.
        /// </summary>
        public string ContentText
        {
            get
            {
                return string.Concat(Full?.Select(c => c.ToString()) ?? Enumerable.Empty<string>());
            }
            // Replaces all children with one text node, or with none when value is null; Full must
            // already exist.
            set
            {
                Full.Clear();
                if (value!=null)
                    Full.Add(new HTMLText(value));
            }

        }

        /// <summary>
        /// Elements whose content is read as raw text up to their own end tag instead of being
        /// parsed as markup; the comparison works because tag names are stored lowercased.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTextOnly
        {
            get
            {
                return Name == "script" || Name == "style" || Name == "title" || Name == "textarea";
            }
        }

        public HTMLTag()
        {

        }

        /// <summary>
        /// A non-single tag gets an empty child list and a matching end tag. Name is set before End
        /// exists, so the Name override has nothing to rename yet.
        /// </summary>
        public HTMLTag(string name, bool isSingle = false)
        {
            this.Name = name;
            this.IsSingle = isSingle;
            if (!isSingle)
            {
                Full = new List<HTMLBase>();
                End = new HTMLEndTag(name);
            }
        }

        /// <summary>
        /// Writes the start tag, then the children and the end tag only when Full is set, matching
        /// the shape Parse produces.
        /// </summary>
        public override void Build(TextWriter sw)
        {
            base.Build(sw);
            if (Full != null)
            {
                foreach (var f in Full)
                {
                    f.Build(sw);
                }
                End?.Build(sw);
            }
        }

        /// <summary>
        /// After the start tag, reads children unless the tag is self-closing or void. Raw-text
        /// elements become a single text node. Other elements recurse through TryParse and either
        /// keep what was found or hand it up to the caller.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            base.Parse(sr);
            if ((!IsSingle) && (!VoidElements.Contains(Name)))
            {
                // For raw-text elements, each candidate end-tag prefix is tried in turn; text is
                // gathered until one parses as a full end tag.
                if (IsTextOnly)
                {
                    long pos = sr.Position;
                    bool end = false;
                    string text = "";
                    do
                    {
                        // text carries what was read in earlier failed attempts, so the final
                        // content is everything between the start tag and the accepted end tag.
                        string code = text + sr.ExpectReadUntil("</" + Name);
                        // Rewinds to the start of the end-tag prefix that was just read so the end
                        // tag can parse it from its first character.
                        sr.Position -= ("</" + Name).Length;
                        pos = sr.Position;
                        try
                        {
                            var endTag = new HTMLEndTag();
                            endTag.Parse(sr);
                            End = endTag;
                            Full = new List<HTMLBase> { HTMLText.Create(code) };
                            end = true;
                        }
                        catch
                        {
                            // The prefix was not a complete end tag. Resume just after its tag
                            // start character and keep that character in the collected text, which
                            // the read consumed but the rewind did not restore.
                            sr.Position = pos + 1;
                            text = code + HTMLBase.TagStartChar;
                        }
                    } while (!end);
                }
                else
                {
                    // Recurse with this tag as parent so that end tags can be matched against it
                    // and its ancestors.
                    var result = TryParse(sr, this);
                    // End of input was reached with no end tag, so the tag stays unclosed and owns
                    // everything read.
                    if (result._ParsedEnd == null)
                    {
                        Full = result._ParseList;
                    }
                    else
                    {
                        // The end tag belongs to this tag, so it takes the end tag and the
                        // children.
                        if (result._ParsedEnd?.Name == Name)
                        {
                            End = result._ParsedEnd;
                            Full = result._ParseList;
                        }
                        else
                        {
                            // The end tag belongs to an ancestor. Full stays unset, and the
                            // caller's TryParse lifts these nodes into its own list and passes the
                            // end tag on.
                            _Result = result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the end tag names this tag or any tag above it in the ParentTag chain.
        /// </summary>
        private bool Match(HTMLEndTag endTag)
        {
            if (Name == endTag.Name)
                return true;

            return ParentTag?.Match(endTag) == true;
        }

        /// <summary>
        /// Creates a child with the given name and appends it to Full; throws if this tag has no
        /// child list, as for self-closing tags.
        /// </summary>
        public HTMLTag Add(string name, bool isSingle = false)
        {
            return Add(new HTMLTag(name, isSingle));
        }

        /// <summary>
        /// Appends to Full and returns the same tag so calls can be chained.
        /// </summary>
        public HTMLTag Add(HTMLTag tag)
        {
            Full.Add(tag);
            return tag;
        }

        public HTMLText AddText(string value)
        {
            var text = new HTMLText(value);
            Full.Add(text);
            return text;
        }

        /// <summary>
        /// Set only by Parse when an inner end tag closes an ancestor; the calling TryParse reads
        /// it and clears it.
        /// </summary>
        private HTMLParseResult _Result;

        /// <summary>
        /// Runs the query over descendants only; this tag itself is not a candidate.
        /// </summary>
        public IEnumerable<HTMLTag> Query(HTMLQuery q)
        {
            return All.Query(q);
        }

        /// <summary>
        /// Ranges are produced in Build order, and pos is threaded through every part so that
        /// ranges follow one another.
        /// </summary>
        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            List<TextRange> result = new List<TextRange>();
            result.AddRange(base.CreateTextRanges(ref pos));
            // A normal element that ended without its end tag has its start tag underlined.
            if (End == null && !IsSingle && !VoidElements.Contains(Name))
            {
                foreach(TextRange tr in result)
                {
                    tr.Style |= FontStyle.Underline;
                }
            }
            if (Full != null)
            {
                foreach (var f in Full)
                {
                    result.AddRange(f.CreateTextRanges(ref pos));
                }
                if (End != null)
                {
                    result.AddRange(End.CreateTextRanges(ref pos));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the start tag's entries, then the entries of each child and of the end tag,
        /// advancing a through all of them.
        /// </summary>
        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            result.AddRange(base.CreateElementPositions(ref a));
            if (Full != null)
            {
                foreach (var f in Full)
                {
                    result.AddRange(f.CreateElementPositions(ref a));
                }
                if (End != null)
                {
                    result.AddRange(End?.CreateElementPositions(ref a));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// A start tag made of the opening character, the name, the attributes, an optional
    /// self-closing solidus and the closing character; it is written and parsed in that order.
    /// </summary>
    public class HTMLStartTag : HTMLBase
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar B1 = TagStart;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public HTMLTagName TagName = new HTMLTagName();

        public HTMLAttributeList Attr = new HTMLAttributeList();

        /// <summary>
        /// Null unless the tag ends with a solidus; IsSingle reads and sets this field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar SingleTagMarker;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar B2 = TagEnd;

        public virtual string Name
        {
            get
            {
                return TagName.Name;
            }
            set
            {
                TagName.Name = value;
            }
        }

        /// <summary>
        /// True exactly when the marker is the shared Solidus instance; setting false removes the
        /// marker.
        /// </summary>
        public bool IsSingle
        {
            get
            {
                return Solidus == SingleTagMarker;
            }
            set
            {
                SingleTagMarker = value ? Solidus : null;
            }
        }

        public override string this[string name]
        {
            get
            {
                return Attr[name];
            }
            set
            {
                Attr[name] = value;
            }
        }

        /// <summary>
        /// The class attribute split on space, form feed, line feed and tab with empty pieces
        /// dropped; null when Class is null.
        /// </summary>
        public string[] Classes
        {
            get
            {
                return Class?.Split(new char[] { HTMLBase.SpaceChar, HTMLBase.FormFeedChar, HTMLBase.LineFeedChar, HTMLBase.TabChar }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Whole-token, case-sensitive match against Classes; false when there is no class
        /// attribute.
        /// </summary>
        public bool HasClass(string val)
        {
            return Classes?.Contains(val) ?? false;
        }

        /// <summary>
        /// Id and the properties that follow are shortcuts to the attribute indexer, using the
        /// lowercase attribute name.
        /// </summary>
        public string Id
        {
            get
            {
                return this["id"];
            }
            set
            {
                this["id"] = value;
            }
        }

        public string Class
        {
            get
            {
                return this["class"];
            }
            set
            {
                this["class"] = value;
            }
        }

        public string Style
        {
            get
            {
                return this["style"];
            }
            set
            {
                this["style"] = value;
            }
        }


        public string Href
        {
            get
            {
                return this["href"];
            }
            set
            {
                this["href"] = value;
            }
        }

        public string Title
        {
            get
            {
                return this["title"];
            }
            set
            {
                this["title"] = value;
            }
        }

        public string Type
        {
            get
            {
                return this["type"];
            }
            set
            {
                this["type"] = value;
            }
        }

        public string Src
        {
            get
            {
                return this["src"];
            }
            set
            {
                this["src"] = value;
            }
        }

        public string Alt
        {
            get
            {
                return this["alt"];
            }
            set
            {
                this["alt"] = value;
            }
        }

        /// <summary>
        /// Writes the parts in the order Parse reads them, so a parsed tag is written back in the
        /// same layout.
        /// </summary>
        public override void Build(TextWriter sw)
        {
            B1.Build(sw);
            TagName.Build(sw);
            Attr.Build(sw);
            SingleTagMarker?.Build(sw);
            B2.Build(sw);
        }

        /// <summary>
        /// Each part throws on bad input; TryParse catches that and treats the text as plain
        /// characters.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            B1.Parse(sr);
            TagName.Parse(sr);
            Attr.Parse(sr);
            // A solidus after the attributes is read as the self-closing marker before the closing
            // character.
            if (sr.ExpectPeek() == HTMLBase.SolidusChar)
            {
                SingleTagMarker = Solidus;
                SingleTagMarker.Parse(sr);
            }
            B2.Parse(sr);
        }

        /// <summary>
        /// Punctuation gets the Text colour; the name and attributes colour themselves.
        /// </summary>
        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            List<TextRange> result = new List<TextRange>();
            result.Add(new TextRange(ref pos, B1.Value) { Color = Text });
            result.AddRange(TagName.CreateTextRanges(ref pos));
            result.AddRange(Attr.CreateTextRanges(ref pos));
            if (SingleTagMarker != null)
            {
                result.Add(new TextRange(ref pos, SingleTagMarker.Value) { Color = Text });
            }
            result.Add(new TextRange(ref pos, B2.Value) { Color = Text });
            return result;
        }

        /// <summary>
        /// Adds entries for the non-whitespace attributes and one entry spanning the whole start
        /// tag. For &lt;br/&gt; with no attribute elements: p=0, a becomes 1, then 3 after the
        /// name, 4 after the solidus and 5 after the closing character, giving the entry (0, 5).
        /// </summary>
        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            int l = 0;
            int p = a;
            if (B1 != null)
                a += 1;
            List<ElementIndex> eis = TagName.CreateElementPositions(ref a);
            // Whitespace between attributes still moves a, but it gets no entry of its own.
            foreach (HTMLBase i in Attr.Elements)
            {
                if (i is HTMLWhiteSpace)
                {
                    List<ElementIndex> eiws = i.CreateElementPositions(ref a);
                }
                else
                {
                    result.AddRange(i.CreateElementPositions(ref a));
                }
            }
            if (SingleTagMarker != null)
            {
                a += 1;
            }
            if (B2 != null)
            {
                a += 1;
            }
            // Length of the whole start tag, from its first character to the current offset.
            l = a - p;
            result.Add(new ElementIndex(p, l, this));
            return result;
        }
    }

    /// <summary>
    /// An end tag made of the opening character, the solidus, the name, optional whitespace and the
    /// closing character, parsed and written in that order.
    /// </summary>
    public class HTMLEndTag : HTMLBase
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar B1 = TagStart;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar Close = Solidus;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public HTMLTagName TagName = new HTMLTagName();

        /// <summary>
        /// Whitespace allowed between the name and the closing character; it is kept so that Build
        /// writes it back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public HTMLWhiteSpace WS = new HTMLWhiteSpace();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedChar B2 = TagEnd;

        public string Name
        {
            get
            {
                return TagName.Name;
            }
            set
            {
                TagName.Name = value;
            }
        }

        /// <summary>
        /// Set by TryParse for an end tag that matches no open tag; CreateTextRanges then draws it
        /// struck through.
        /// </summary>
        public bool MissingStartTag = false;

        public HTMLEndTag()
        {
        }
        public HTMLEndTag(string name) : this()
        {
            this.Name = name;
        }

        public override void Build(TextWriter sw)
        {
            B1.Build(sw);
            Close.Build(sw);
            TagName.Build(sw);
            WS.Build(sw);
            B2.Build(sw);
        }

        /// <summary>
        /// Any part that fails throws, which makes TryParse treat the text as ordinary characters.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            B1.Parse(sr);
            Close.Parse(sr);
            TagName.Parse(sr);
            WS.Parse(sr);
            B2.Parse(sr);
        }

        /// <summary>
        /// Ranges for each part in Build order, all struck through when the end tag has no start
        /// tag.
        /// </summary>
        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            List<TextRange> result = new List<TextRange>();
            result.Add(new TextRange(ref pos, B1.Value) { Color = Text });
            result.Add(new TextRange(ref pos, Close.Value) { Color = Text });
            result.AddRange(TagName.CreateTextRanges(ref pos));
            result.AddRange(WS.CreateTextRanges(ref pos));
            result.Add(new TextRange(ref pos, B2.Value) { Color = Text });
            if (MissingStartTag)
            {
                foreach(TextRange tr in result)
                {
                    tr.Style |= FontStyle.Strikeout;
                }
            }
            return result;
        }

        /// <summary>
        /// One entry for the whole end tag. For example, with &lt;/div&gt; and whitespace that adds
        /// no length, l = 2 + 3 + 1 = 6.
        /// </summary>
        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            int p = a;
            int l = 0;
            // Counts the opening character and the solidus.
            l += 2;
            a += 2;
            foreach (var e in TagName.CreateElementPositions(ref a))
            {
                l += e.Length;
            }
            foreach (var e in WS.CreateElementPositions(ref a))
            {
                l += e.Length;
            }
            l += 1;
            a += 1;
            result.Add(new ElementIndex(p, l, this));
            return result;
        }
    }

    /// <summary>
    /// A tag name, stored lowercased, with null characters replaced.
    /// </summary>
    public class HTMLTagName : HTMLBase
    {
        /// <summary>
        /// Accepts name characters and stops at whitespace, the solidus or the closing character;
        /// Parse reads the run it accepts.
        /// </summary>
        public static Func<char, BufferedReader, bool> Til = (c,br) => c != TabChar && c != LineFeedChar && c != FormFeedChar && c != SpaceChar && c != SolidusChar && c != TagEndChar;

        private string _Name;
        public string Name
        {
            get
            {
                return _Name;
            }
            // Rejects empty names and names containing whitespace, the solidus or the closing
            // character. Null characters become ReplacementChar, and characters in the upper-case
            // range are shifted down by 32 to lowercase.
            set
            {
                // Cleared first, so after a rejected value Name is empty or holds the characters
                // accepted before the bad one.
                _Name = "";
                if (string.IsNullOrEmpty(value))
                {
                    throw new Exception("Can not be empty");
                }
                foreach (char c in value)
                {
                    if (c == TabChar || c == LineFeedChar || c == FormFeedChar || c == SpaceChar || c == SolidusChar || c == TagEndChar)
                    {
                        throw new Exception($"The character '{c}' is not allowed in tag names ");
                    }
                    else if (c == NullChar)
                    {
                        _Name += ReplacementChar;
                    }
                    else if (c >= UpperStartChar && c <= UpperEndChar)
                    {
                        _Name += (char)(c + 32);
                    }
                    else
                    {
                        _Name += c;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the character after a tag start character can begin a start tag; unlike
        /// Til, it also rejects the tag start character and the special tag character.
        /// </summary>
        public static bool IsAllowed(char c)
        {
            return c != TabChar && c != LineFeedChar && c != FormFeedChar && c != SpaceChar && c != SolidusChar && c != TagStartChar && c != TagEndChar && c != SpecialTagChar;
        }

        public override void Build(TextWriter sw)
        {
            sw.Write(Name);
        }

        /// <summary>
        /// Applies the same lowercasing and null replacement as the setter. Delimiters are already
        /// excluded by Til, so no character can be rejected here.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            char[] ca = sr.ExpectReadUntil(Til).ToCharArray();
            // An empty name, as in </>, throws, so TryParse falls back to treating the characters
            // as text.
            if (ca.Length == 0)
            {
                throw new ParseException(sr, "Name can not be empty");
            }
            for (int i = 0; i < ca.Length; i++)
            {
                if (ca[i] >= UpperStartChar && ca[i] <= UpperEndChar)
                {
                    ca[i] = (char)(ca[i] + 32);
                }
                else if (ca[i] == NullChar)
                {
                    ca[i] = ReplacementChar;
                }
            }
            _Name = new string(ca);
        }

        /// <summary>
        /// The name as one range in the Tag colour.
        /// </summary>
        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            return new List<TextRange>() { new TextRange(ref pos, Name) { Color = Tag } };
        }

        /// <summary>
        /// One entry the length of the name, with a moved past it.
        /// </summary>
        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            result.Add(new ElementIndex(a, Name.Length, this));
            a += Name.Length;
            return result;
        }
    }

    /// <summary>
    /// A comment made of the start marker, the raw text and the end marker.
    /// </summary>
    public class HTMLComment : HTMLBase
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedString B1 = HTMLBase.CommentStart;

        public string Value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedString B2 = HTMLBase.CommentEnd;

        public override void Build(TextWriter sw)
        {
            B1.Build(sw);
            sw.Write(Value);
            B2.Build(sw);
        }

        /// <summary>
        /// The end marker is not parsed separately; the read up to it also moves the reader past
        /// it, and Value holds only the text between the markers.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            B1.Parse(sr);
            Value = sr.ExpectReadUntil((string)B2);
        }

        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            List<TextRange> result = new List<TextRange>();
            result.Add(new TextRange(ref pos, B1.Value) { Color = HTMLBase.Comment });
            result.Add(new TextRange(ref pos, Value) { Color = HTMLBase.Comment });
            result.Add(new TextRange(ref pos, B2.Value) { Color = HTMLBase.Comment });
            return result;
        }

        /// <summary>
        /// One entry covering both markers and the text, with a moved past all of it.
        /// </summary>
        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            int l = 0;
            l += B1.Value.Length;
            l += Value.Length;
            l += B2.Value.Length;
            result.Add(new ElementIndex(a, l, this));
            a += l;
            return result;
        }
    }


    /// <summary>
    /// A CDATA section handled like a comment: start marker, raw text and end marker.
    /// </summary>
    public class HTMLCData : HTMLBase
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedString B1 = HTMLBase.CDStart;

        public string Value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FixedString B2 = HTMLBase.CDEnd;

        public override void Build(TextWriter sw)
        {
            B1.Build(sw);
            sw.Write(Value);
            B2.Build(sw);
        }

        /// <summary>
        /// As with comments, the read up to the end marker consumes it, and Value holds only the
        /// section's inner text.
        /// </summary>
        public override void Parse(BufferedReader sr)
        {
            B1.Parse(sr);
            Value = sr.ExpectReadUntil((string)B2);
        }

        public override List<TextRange> CreateTextRanges(ref int pos)
        {
            List<TextRange> result = new List<TextRange>();
            result.Add(new TextRange(ref pos, B1.Value) { Color = HTMLBase.CData });
            result.Add(new TextRange(ref pos, Value) { Color = HTMLBase.CData });
            result.Add(new TextRange(ref pos, B2.Value) { Color = HTMLBase.CData });
            return result;
        }

        public override List<ElementIndex> CreateElementPositions(ref int a)
        {
            List<ElementIndex> result = new List<ElementIndex>();
            int l = 0;
            l += B1.Value.Length;
            l += Value.Length;
            l += B2.Value.Length;
            result.Add(new ElementIndex(a, l, this));
            a += l;
            return result;
        }
    }
}
