/*
 * Provides two text helpers: a character trie that condenses a set of strings into prefix/value
 * pairs, and TextRange, a styled span of text with static routines to check, re-place and merge
 * lists of spans. TrieNode.Insert builds the trie, and BuildUp walks it recursively, prefixing
 * each child's pairs with that child's character. The TextRange routines walk lists in order, skip
 * zero-length spans through Next, and return new lists built from the input objects and split
 * copies of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Valtevel.Tools.Syntax {
    public class SyntaxTools {
        
        /// <summary>
        /// A node is empty, a leaf holding its whole unsplit suffix in Remainder, or an inner node
        /// with one child per next character in Tree. IsEnd marks that an inserted value ends
        /// exactly here and can sit alongside either form.
        /// </summary>
        public class TrieNode {
            public string Remainder { get; set; } = null;
            public Dictionary<char, TrieNode> Tree { get; set; } = null;
            public bool IsEnd { get; set; } = false;
            public void Insert(string value) {
                if(value.Length == 0) IsEnd = true; // value is Empty
                else {     
                    if(Tree != null) { // Not a leaf
                        char c = value[0];
                        TrieNode node = null;
                        bool found = Tree.TryGetValue(c, out node);
                        if(!found) {
                            node = new TrieNode();
                            Tree[c] = node;
                        }
                        node.Insert(value.Substring(1));
                    } else if(Remainder != null) { // Is a leaf
                        if(Remainder != value) { // Need to split leaf up
                            Tree = new Dictionary<char, TrieNode>();
                            TrieNode node = new TrieNode();
                            Tree[value[0]] = node;
                            node.Insert(value.Substring(1));
                            char c = Remainder[0]; 
                            bool found = Tree.TryGetValue(c, out node);
                            if(!found) {
                                node = new TrieNode();
                                Tree[c] = node;
                            }
                            node.Insert(Remainder.Substring(1));
                            Remainder = null;
                        } else { // Already exists
                            //no changes needed
                            //text already handled

                        }
                    } else {
                        Remainder = value;
                    }
                    
                }
            }
            /// <summary>
            /// Item1 of each pair is a prefix and Item2 the full text below this node; a leaf gives
            /// its first character and its Remainder.
            /// </summary>
            public List<Tuple<string, string>> BuildUp() {
                List<Tuple<string, string>> result = new List<Tuple<string, string>>();
                if(Tree != null) { // Is node
                    foreach(KeyValuePair<char, TrieNode> kv in Tree) {
                        foreach(Tuple<string, string> val in kv.Value.BuildUp()) {
                            result.Add(new Tuple<string, string>(kv.Key.ToString() + val.Item1, kv.Key.ToString() + val.Item2));
                        }
                    }
                } else if(Remainder != null) {
                    result.Add(new Tuple<string, string>(Remainder[0].ToString(), Remainder));
                }
                // A value ending here adds an empty pair; otherwise the pair added last loses the
                // final character of Item1, again at every non-ending level above. Item1 is never
                // empty at that point, since each entry has a child character prepended or comes
                // from a non-empty Remainder. Example: "for" and "foreach" yield
                // ("fore","foreach") and ("","for").
                if(IsEnd) {
                    result.Add(new Tuple<string, string>("", ""));
                } else {
                    Tuple<string, string> last = result.LastOrDefault();
                    if(last != null)
                        result[result.Count - 1] = new Tuple<string, string>(last.Item1.Substring(0, last.Item1.Length - 1), last.Item2);
                }
                return result;
            }
            public override string ToString() {
                return (IsEnd ? "E" : "N") + ": " + (Remainder ?? Tree?.Count.ToString() ?? "#Empty#");
            }
        }
        public static List<Tuple<string, string>> LongestPrefixTrie(IEnumerable<string> values) {
            TrieNode root = new TrieNode();
            // Null entries are skipped, an empty string marks the root as an end, and a duplicate
            // changes nothing.
            foreach(string val in values.Where(v => v != null))
                root.Insert(val);
            List<Tuple<string, string>> result = root.BuildUp();
            return result;
        }

    }
    [DebuggerDisplay("{Index}:{Length} F:{Color} B:{BackColor} TS:{Style}")]
    public class TextRange {
        public static System.Drawing.Color Default = System.Drawing.Color.FromArgb(000, 000, 000); //Black
        public static System.Drawing.Color Text = System.Drawing.Color.FromArgb(163, 21, 21); //DarkRed
        public static System.Drawing.Color Keyword = System.Drawing.Color.FromArgb(000, 000, 255); //Blue
        public static System.Drawing.Color Attribute = System.Drawing.Color.FromArgb(43, 145, 175); //Grayish Blue
        public static System.Drawing.Color Comment = System.Drawing.Color.FromArgb(000, 128, 000); //Green
        public static System.Drawing.Color Error = System.Drawing.Color.FromArgb(255, 000, 000); //Red
        /// <summary>
        /// Throws unless the ranges tile text contiguously from 0, each Index equal to the previous
        /// range's end: (0,3),(3,2) passes, (0,3),(4,1) throws, and an empty list passes.
        /// </summary>
        public static void Check(List<TextRange> ranges) {
            int current = 0;
            foreach(TextRange range in ranges) {
                if(current != range.Index)
                    throw new Exception();
                current = range.Index + range.Length;
            }
        }
        /// <summary>
        /// Lays the target spans, in order and by length only, onto the positions covered by the
        /// source spans. A target span is split where a source span ends, and gaps between source
        /// spans are jumped. Target objects that fit are reused with their Index overwritten. Stops
        /// when either list runs out. Example: source (0,3),(10,4) with target (0,5),(5,2) gives
        /// (0,3),(10,2),(12,2).
        /// </summary>
        public static List<TextRange> Reposition(List<TextRange> source, List<TextRange> target) {
            List<TextRange> result = new List<TextRange>();
            int currentIndex = 0;    
            int currentLength = 0;
            int tLength = 0;
            TextRange curSegment = null;
            TextRange tSegment = null;
            List<TextRange>.Enumerator esource = source.GetEnumerator();
            List<TextRange>.Enumerator etarget = target.GetEnumerator();
            try {
                if(currentLength == 0) {
                    curSegment = Next(ref esource);
                    currentIndex = curSegment?.Index ?? currentIndex;
                    currentLength = curSegment?.Length ?? 0;
                }
                if(tLength == 0) {
                    tSegment = Next(ref etarget);
                    tLength = tSegment?.Length ?? 0;
                }
                while(curSegment != null && tSegment != null) {
                    if(currentLength >= tLength) {
                        tSegment.Index = currentIndex;
                        result.Add(tSegment);
                        currentIndex += tLength;
                        currentLength -= tLength;
                        tLength = 0;
                    } else  {
                        var split = tSegment.Split(currentLength);
                        split.Item1.Index = currentIndex;
                        currentIndex += split.Item1.Length;
                        result.Add(split.Item1);
                        tSegment = split.Item2;
                        tSegment.Index = currentIndex;
                        tLength -= currentLength;
                        currentLength = 0;
                    }
                    if(currentLength == 0) {
                        curSegment = Next(ref esource);
                        currentIndex = curSegment?.Index ?? currentIndex;
                        currentLength = curSegment?.Length ?? 0;
                    }
                    if(tLength == 0) {
                        tSegment = Next(ref etarget);
                        tLength = tSegment?.Length ?? 0;
                    }
                }
            } finally {
                esource.Dispose();
                etarget.Dispose();
            }
            return result;
        }
        
        /// <summary>
        /// List enumerators are structs, so they are passed by ref to advance the caller's copy;
        /// zero-length ranges are skipped, and null marks the end.
        /// </summary>
        public static TextRange Next(ref List<TextRange>.Enumerator enumerator) {
            TextRange curSegment = null;
            do {
                curSegment = enumerator.MoveNext() ? enumerator.Current : null;
            } while(curSegment != null && curSegment.Length == 0);
            return curSegment;
        }
        /// <summary>
        /// Walks both lists in Index order, and merge ranges replace whatever part of the source
        /// ranges they cover; uncovered source parts are kept, cut to fit. Example: source (0,10)
        /// with merge (3,2) gives (0,3),(3,2),(5,5).
        /// </summary>
        public static List<TextRange> Replace(List<TextRange> source, List<TextRange> merge){
            List<TextRange> result = new List<TextRange>();
            TextRange cur, nxt;
            List<TextRange>.Enumerator esource = source.GetEnumerator();
            List<TextRange>.Enumerator emerge = merge.GetEnumerator();
            try {
                cur = Next(ref esource);
                nxt = Next(ref emerge);
                while(cur != null || nxt != null) {
                    if(cur != null && nxt != null) {
                        if(cur.Index + cur.Length <= nxt.Index) {
                            result.Add(cur);
                            cur = Next(ref esource);
                        } else if(nxt.Index + nxt.Length <= cur.Index) {
                            result.Add(nxt);
                            nxt = Next(ref emerge);
                        } else if(cur.Index < nxt.Index) {
                            // The source range starts first and overlaps, so its part before the
                            // merge range is emitted and its tail is compared again.
                            var split = cur.Split(nxt.Index - cur.Index);
                            result.Add(split.Item1);
                            cur = split.Item2;
                        } else if(nxt.Index < cur.Index) {
                            // The merge range starts first: a source range ending inside it is
                            // dropped, otherwise its covered head is cut off and the merge range
                            // emitted.
                            if(cur.Index + cur.Length < nxt.Index + nxt.Length) {
                                cur = Next(ref esource);
                            } else {
                                cur = cur.Split(nxt.Index + nxt.Length - cur.Index).Item2;
                                result.Add(nxt);
                                nxt = Next(ref emerge);
                            }
                        } else if(nxt.Index == cur.Index) {
                            // Same start, so the merge range wins: a longer source range keeps
                            // only its tail, and a shorter one is dropped.
                            if(nxt.Length == cur.Length) {
                                result.Add(nxt);
                                nxt = Next(ref emerge);
                                cur = Next(ref esource);
                            } else if(nxt.Length < cur.Length) {
                                cur = cur.Split(nxt.Length).Item2;
                                result.Add(nxt);
                                nxt = Next(ref emerge);
                            } else {
                                cur = Next(ref esource);
                            }
                        }
                    } else if(cur != null) {
                        result.Add(cur);
                        cur = Next(ref esource);
                    } else {
                        result.Add(nxt);
                        nxt = Next(ref emerge);
                    }
                }
            } finally {
                esource.Dispose();
                emerge.Dispose();
            }
            return result;
        }
        /// <summary>
        /// The offset is relative to Index; the first copy covers split characters and the second
        /// the rest, both keeping the styling but not RIndex or the hash fields.
        /// </summary>
        private Tuple<TextRange, TextRange> Split(int split) {
            return new Tuple<TextRange, TextRange>(new TextRange(Index, split){ Style = this.Style, BackColor = this.BackColor, Color = this.Color }, new TextRange(Index + split, Length - split){ Style = this.Style, BackColor = this.BackColor, Color = this.Color });
        }

        public int Index { get; set; }
        public int Length { get; set; }
        public int RIndex { get; set; }
        public System.Drawing.FontStyle Style { get; set; } = System.Drawing.FontStyle.Regular;
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.White;
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Black;
        public TextRange(int index, int length) {
            Index = index;
            Length = length;
        }
        /// <summary>
        /// Advances the caller's running position by the length, so consecutive calls give
        /// contiguous ranges: from index 0, "var" gives (0,3) and leaves index at 3, and a
        /// following char gives (3,1).
        /// </summary>
        public TextRange(ref int index, string text) : this(index, text.Length) {
            index += Length;
        }
        public TextRange(ref int index, char text) : this(index, 1) {
            index += Length;
        }
        public TextRange Copy(int index, int length) {
            return new TextRange(index, length) { Style = this.Style, BackColor = this.BackColor, Color = this.Color  };
        }
        /// <summary>
        /// Ranges match when either Index or RIndex agree, together with Length and all three
        /// styling values.
        /// </summary>
        public override bool Equals(object obj) {
            var range = obj as TextRange;
            return range != null &&
                   (range.Index == Index || range.RIndex == RIndex) &&
                   range.Length == Length &&
                   range.Style == Style &&
                   range.BackColor == BackColor &&
                   range.Color == Color;
        }
        /// <summary>
        /// Combines only Length and styling, so ranges at different positions with the same look
        /// get the same value.
        /// </summary>
        public int OwnHashCode { get {
            int hash = 17;
            hash = hash * 23 + Length.GetHashCode();    
            hash = hash * 23 + Style.GetHashCode(); 
            hash = hash * 23 + BackColor.GetHashCode(); 
            hash = hash * 23 + Color.GetHashCode(); 
            return hash;
        } }
        public int CalcedHash { get; set; }
        
        public int OwnHash { get; set; }
        /// <summary>
        /// Returns the stored CalcedHash rather than computing one, so the result depends on what
        /// callers assign to it.
        /// </summary>
        public override int GetHashCode() {  
            return CalcedHash; 
        }
    }
}
