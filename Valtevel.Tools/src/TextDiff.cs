/*
 * Compares two arrays of text lines, sorts the lines into unchanged, moved, new, deleted and
 * inline-changed, and orders them into one list that can be rendered as side-by-side HTML rows.
 * The line diff first flags lines whose hashed identity appears on only one side. It then cuts the
 * remaining lines into blocks of unclassified lines and keeps taking the longest common run
 * between any original block and any patch block, found by the diagonal scan in LCSubIntArray and
 * rechecked by Validate. Each run is marked unchanged or moved, which splits its blocks, until no
 * run is left; what remains becomes new or deleted. A final walk over both linked line lists pairs
 * leftover new and deleted lines as equal or as inline changes, using the character-level GetDiff,
 * and records each line's distance to the nearest change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;

namespace Valtevel.Tools
{
    public class TextDiff
    {
        /// <summary>
        /// Finde den LCS von x und y
        /// Complexity: O(n^2)
        ///
        /// x,y ... zu vergleichende Zeichenketten
        /// maxLength .... länge des größten Substrings
        /// maxXPos,maxYPos ..... Startposition des größten Substrings
        ///</summary>
        public static void LCSubStr(string x, string y, out int maxLength, out int maxXPos, out int maxYPos)
        {
            // lastPoint indexes x and otherPoint indexes y; both always advance together, so their
            // difference fixes which diagonal of the comparison grid is being scanned.
            int lastPoint = 0;
            int otherPoint = 0;
            int lenX = x.Length;
            int lenY = y.Length;
            int sameInSequence = 0;

            // These edges shrink to len - maxLength once a match is found, because a run starting
            // further right cannot be longer than the best one already found.
            int rightEdgeInString_x = lenX;
            int rightEdgeInString_y = lenY;

            //Max. Array größe für die beiden loops
            int maxLoop = Math.Max(x.Length, y.Length);

            // runner is a swap temporary. prevLastPoint/prevOtherPoint keep the start of the
            // diagonal just scanned, and run counts diagonals so the next start can alternate
            // between the two sides.
            int runner = 0;

            int prevOtherPoint = 0;
            int prevLastPoint = 0;
            int run = 1;

            // With an empty x or y the inner loop never runs, so all three outputs stay 0.
            maxLength = 0;
            maxXPos = 0;
            maxYPos = 0;

            // The scan stops once a diagonal start reaches the longer length, so every diagonal
            // offset up to that length is visited once.
            while (lastPoint < maxLoop && otherPoint < maxLoop)
            {
                while (lastPoint < rightEdgeInString_x && otherPoint < rightEdgeInString_y)
                {
                    if (x[lastPoint] == y[otherPoint])
                    {
                        lastPoint++;
                        otherPoint++;

                        // The first matched pair counts as 1; the extension loop below checks
                        // against the real lengths, not the shrunken edges, so a run may continue
                        // to the very end.
                        sameInSequence = 1;
                        while (lastPoint < lenX && otherPoint < lenY && x[lastPoint] == y[otherPoint])
                        {
                            sameInSequence++;
                            lastPoint++;
                            otherPoint++;
                        }

                        //höchsten wert gefunden
                        if (maxLength < sameInSequence)
                        {
                            // Example: x="abc", y="zab". Diagonal (0,0) finds nothing; diagonal
                            // (0,1) matches "ab" and ends at lastPoint=2, otherPoint=3, giving
                            // maxLength=2, maxXPos=0, maxYPos=1.
                            maxLength = sameInSequence;
                            maxXPos = lastPoint - maxLength;
                            maxYPos = otherPoint - maxLength;
                        }

                        rightEdgeInString_x = lenX - maxLength;
                        rightEdgeInString_y = lenY - maxLength;
                        // Stepping back cancels the increment below, so the scan resumes at the
                        // first mismatching pair; that pair is unequal or lies beyond an edge, so
                        // it is passed over on the next step.
                        lastPoint--;
                        otherPoint--;
                    }
                    lastPoint++;
                    otherPoint++;
                }

                // Next diagonal start: the previous start's coordinates are swapped, and on odd
                // runs the y side gains one. Starts go (0,0), (0,1), (1,0), (0,2), (2,0), (0,3),
                // so offsets 0, +1, -1, +2, -2 are visited in turn.
                runner = prevLastPoint;
                lastPoint = prevLastPoint = prevOtherPoint;
                otherPoint = prevOtherPoint = runner + ((run & 1) == 0 ? 0 : 1);
                run++;
            }
        }

        /// <summary>
        /// Finde den LCS von x und y
        /// Complexity: O(n^2)
        ///
        /// x,y ... zu vergleichende Zeichenketten
        /// maxLength .... länge des größten Substrings
        /// maxXPos,maxYPos ..... Startposition des größten Substrings
        ///</summary>
        public static void LCSubIntArray(int[] x, int[] y, out int maxLength, out int maxXPos, out int maxYPos)
        {
            // Same diagonal scan as LCSubStr, applied to int arrays; in this file it compares
            // blocks of per-line hash values.
            int lastPoint = 0;
            int otherPoint = 0;
            int lenX = x.Length;
            int lenY = y.Length;
            int sameInSequence = 0;

            int rightEdgeInString_x = lenX;
            int rightEdgeInString_y = lenY;

            //Max. Array größe für die beiden loops
            int maxLoop = Math.Max(x.Length, y.Length);

            int runner = 0;

            int prevOtherPoint = 0;
            int prevLastPoint = 0;
            int run = 1;

            maxLength = 0;
            maxXPos = 0;
            maxYPos = 0;

            while (lastPoint < maxLoop && otherPoint < maxLoop)
            {
                while (lastPoint < rightEdgeInString_x && otherPoint < rightEdgeInString_y)
                {
                    if (x[lastPoint] == y[otherPoint])
                    {
                        lastPoint++;
                        otherPoint++;

                        sameInSequence = 1;
                        while (lastPoint < lenX && otherPoint < lenY && x[lastPoint] == y[otherPoint])
                        {
                            sameInSequence++;
                            lastPoint++;
                            otherPoint++;
                        }

                        //höchsten wert gefunden
                        if (maxLength < sameInSequence)
                        {
                            // maxXPos belongs to the first array. The line-level GetDiff passes
                            // the patch block first, so there maxXPos is the patch offset and
                            // maxYPos the original offset.
                            maxLength = sameInSequence;
                            maxXPos = lastPoint - maxLength;
                            maxYPos = otherPoint - maxLength;
                        }

                        rightEdgeInString_x = lenX - maxLength;
                        rightEdgeInString_y = lenY - maxLength;
                        lastPoint--;
                        otherPoint--;
                    }
                    lastPoint++;
                    otherPoint++;
                }

                runner = prevLastPoint;
                lastPoint = prevLastPoint = prevOtherPoint;
                otherPoint = prevOtherPoint = runner + ((run & 1) == 0 ? 0 : 1);
                run++;
            }
        }

        /// <summary>
        /// One line of either input, linked to its neighbours on the same side, carrying its
        /// classification flags, its counterpart on the other side and its position in the output.
        /// </summary>
        public class LineData
        {
            /// <summary>
            /// Builds a full-width row spanning the three columns that GenerateHTML lays out; text
            /// is placed into the cell as given.
            /// </summary>
            public static string GenerateSeperator(string text)
            {
                return "<tr><td class='line splitter' colspan='3'>" + text + "</td></tr>";
            }

            public LineData(bool isOriginal, string raw, string ident)
            {
                this.IsOriginal = isOriginal;
                this.Raw = raw;
                this.Ident = ident;
                // Short is only a hash of Ident. Equal hashes do not prove equal text, which is
                // why Validate compares the Ident strings again.
                this.Short = ident.GetHashCode();
            }

            public bool IsOriginal { get; set; }
            public string Raw { get; set; }
            public string Ident { get; set; }
            public int Short { get; set; }
            /// <summary>
            /// Number is the 0-based index in this line's own input array, set by the line-level
            /// GetDiff; ResultNumber is the index in the final output list.
            /// </summary>
            public int Number { get; set; }

            public int ResultNumber { get; set; }

            public bool IsNew { get; set; }
            public bool IsDeleted { get; set; }

            /// <summary>
            /// MarkUnchanged sets the counterpart on both lines. The pairing pass at the end of
            /// GetDiff sets it only on the patch line.
            /// </summary>
            public bool IsUnchanged { get { return this.UnchangedCounterpart != null; } }
            public LineData UnchangedCounterpart { get; set; }

            /// <summary>
            /// Set only on a patch line whose text was accepted as an inline change against the
            /// original line.
            /// </summary>
            public LineData ChangedCounterpart { get; set; }

            public bool IsMoved { get { return this.MovedCounterpart != null; } }
            public LineData MovedCounterpart { get; set; }

            /// <summary>
            /// Any classification ends a block: CalcShortBlock and the parameterless MarkNew and
            /// MarkDeleted stop at the first line for which this is true.
            /// </summary>
            public bool IsClarified { get { return this.IsNew || this.IsDeleted || this.IsUnchanged || this.IsMoved || IsInlineChange; } }

            public LineData Next { get; set; }
            public LineData Prev { get; set; }
            /// <summary>
            /// Distance in output rows to the nearest line that is not unchanged; int.MaxValue when
            /// no change exists in either direction.
            /// </summary>
            public int Surrounding { get; set; }

            /// <summary>
            /// Debug text: O or P for the side, then one letter for each of deleted, new, unchanged
            /// and moved, then the ident.
            /// </summary>
            public override string ToString() { return (IsOriginal ? "O-" : "P-") + (IsDeleted ? "D" : " ") + (IsNew ? "N" : " ") + (IsUnchanged ? "U" : " ") + (IsMoved ? "M" : " ") + " " + Ident; }

            /// <summary>
            /// Hashes of this line and of the unclassified lines after it, up to the first
            /// classified line. It is set only on a block's head line and cleared once the block is
            /// used up.
            /// </summary>
            public int[] ShortBlock { get; set; }

            public void CalcShortBlock()
            {
                // An existing array is kept, so callers that shrink a block set ShortBlock
                // themselves with Take or null.
                if (ShortBlock == null)
                {
                    List<int> shorts = new List<int>();
                    LineData current = this;
                    while (current != null)
                    {
                        if (!current.IsClarified)
                            shorts.Add(current.Short);
                        else
                            break;

                        current = current.Next;
                    }

                    ShortBlock = shorts.ToArray();
                }
            }

            /// <summary>
            /// Walks both lists to their offsets and compares length lines by Ident to find the
            /// longest run of truly equal lines. Example with length 4 and results equal, equal,
            /// differ, equal: the mismatch at i=2 records a run of 2 at posMe+0, the last run of 1
            /// loses, and length comes back as 2.
            /// </summary>
            public void Validate(ref int posMe, LineData other, ref int posOther, ref int length)
            {
                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < posOther; i++)
                {
                    other = other.Next;
                }

                int maxeq = 0;
                int fitPos = 0;
                int fitPosOther = 0;

                int curEq = 0;
                int curPos = 0;
                for (int i = 0; i < length; i++)
                {
                    if (me.Ident == other.Ident)
                    {
                        curEq++;
                    }
                    else
                    {
                        if (maxeq < curEq)
                        {
                            maxeq = curEq;
                            fitPos = posMe + curPos;
                            fitPosOther = posOther + curPos;
                        }

                        curPos = i;
                        curEq = 0;
                    }

                    me = me.Next;
                    other = other.Next;
                }

                // The run still open after the last line has no mismatch to close it, so it is
                // checked here.
                if (maxeq < curEq)
                {
                    maxeq = curEq;
                    fitPos = posMe;
                    fitPosOther = posOther;
                }

                // If no line in the range matched, length comes back 0, and the caller's eq >
                // maxeq test rejects the result.
                length = maxeq;
                posMe = fitPos;
                posOther = fitPosOther;

            }

            /// <summary>
            /// Returns true if any line in the range starting posMe lines after this one satisfies
            /// simpleFunc; with length 0 it returns false.
            /// </summary>
            public bool CheckIfSimple(Func<string, bool> simpleFunc, int posMe, int length)
            {
                bool isSimple = false;

                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < length; i++)
                {
                    if (simpleFunc(me.Ident))
                    {
                        isSimple = true;
                        break;
                    }
                    me = me.Next;
                }

                return isSimple;

            }

            public List<LineData> MarkUnchanged(int posMe, LineData other, int posOther, int length)
            {
                List<LineData> results = new List<LineData>();

                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < posOther; i++)
                {
                    other = other.Next;
                }

                for (int i = 0; i < length; i++)
                {
                    me.UnchangedCounterpart = other;
                    me = me.Next;
                    other = other.Next;
                }

                // With posMe=0 nothing remains before the range, so the head's block is cleared
                // and the head is not returned.
                if (posMe != 0)
                {
                    ShortBlock = ShortBlock.Take(posMe).ToArray();
                    results.Add(this);
                }
                else
                {
                    ShortBlock = null;
                }

                // me now points just past the marked range; it heads a new block only if it exists
                // and is still unclassified.
                if (me != null && !me.IsClarified)
                {
                    me.CalcShortBlock();
                    results.Add(me);
                }

                return results;
            }

            /// <summary>
            /// Same walk and block split as MarkUnchanged, but it links MovedCounterpart, so both
            /// lines count as moved rather than unchanged.
            /// </summary>
            public List<LineData> MarkMoved(int posMe, LineData other, int posOther, int length)
            {
                List<LineData> results = new List<LineData>();

                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < posOther; i++)
                {
                    other = other.Next;
                }

                for (int i = 0; i < length; i++)
                {
                    me.MovedCounterpart = other;
                    me = me.Next;
                    other = other.Next;
                }

                if (posMe != 0)
                {
                    ShortBlock = ShortBlock.Take(posMe).ToArray();
                    results.Add(this);
                }
                else
                {
                    ShortBlock = null;
                }

                if (me != null && !me.IsClarified)
                {
                    me.CalcShortBlock();
                    results.Add(me);
                }

                return results;
            }

            /// <summary>
            /// Marks this line and the following lines as new, stopping at the first classified
            /// line or the end of the list.
            /// </summary>
            public void MarkNew()
            {
                LineData me = this;
                while (me != null && !me.IsClarified)
                {
                    me.IsNew = true;
                    me = me.Next;
                }
            }
            /// <summary>
            /// Same walk and block split as MarkUnchanged, but the range is flagged new and gets no
            /// counterpart.
            /// </summary>
            public List<LineData> MarkNew(int posMe, int length)
            {
                List<LineData> results = new List<LineData>();

                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < length; i++)
                {
                    me.IsNew = true;
                    me = me.Next;
                }

                if (posMe != 0)
                {
                    ShortBlock = ShortBlock.Take(posMe).ToArray();
                    results.Add(this);
                }
                else
                {
                    ShortBlock = null;
                }

                if (me != null && !me.IsClarified)
                {
                    me.CalcShortBlock();
                    results.Add(me);
                }

                return results;
            }

            /// <summary>
            /// Marks this line and the following lines as deleted, stopping at the first classified
            /// line or the end of the list.
            /// </summary>
            public void MarkDeleted()
            {
                LineData me = this;
                while (me != null && !me.IsClarified)
                {
                    me.IsDeleted = true;
                    me = me.Next;
                }
            }
            /// <summary>
            /// Same walk and block split as MarkUnchanged, but the range is flagged deleted and
            /// gets no counterpart.
            /// </summary>
            public List<LineData> MarkDeleted(int posMe, int length)
            {
                List<LineData> results = new List<LineData>();

                LineData me = this;
                for (int i = 0; i < posMe; i++)
                {
                    me = me.Next;
                }

                for (int i = 0; i < length; i++)
                {
                    me.IsDeleted = true;
                    me = me.Next;
                }

                if (posMe != 0)
                {
                    ShortBlock = ShortBlock.Take(posMe).ToArray();
                    results.Add(this);
                }
                else
                {
                    ShortBlock = null;
                }

                if (me != null && !me.IsClarified)
                {
                    me.CalcShortBlock();
                    results.Add(me);
                }

                return results;
            }

            /// <summary>
            /// pos is an index on the other side. The match counts as moved when it would sit at or
            /// before the counterpart of the nearest unchanged line above this one, or at or after
            /// the counterpart of the nearest unchanged line below it.
            /// </summary>
            public bool CheckIfMoved(int pos)
            {
                bool movedOverUnchanged = false;

                LineData current = Prev;
                while (current != null)
                {
                    if (current.IsUnchanged)
                    {
                        // Only the nearest unchanged neighbour in each direction is checked; the
                        // break stops at it whatever the result.
                        if (current.UnchangedCounterpart.Number >= pos)
                            movedOverUnchanged = true;

                        break;
                    }
                    current = current.Prev;
                }

                if (!movedOverUnchanged)
                {
                    current = Next;
                    while (current != null)
                    {
                        if (current.IsUnchanged)
                        {
                            if (current.UnchangedCounterpart.Number <= pos)
                                movedOverUnchanged = true;
                            break;
                        }
                        current = current.Next;
                    }
                }

                return movedOverUnchanged;
            }

            /// <summary>
            /// Decides the arrow direction in GenerateHTML; a line without a counterpart compares
            /// against 0, so it counts as moved up.
            /// </summary>
            public bool MovedUp { get { return this.ResultNumber >= (Other?.ResultNumber ?? 0); } }

            /// <summary>
            /// One piece of a string in the character-level diff, linked to its neighbouring pieces
            /// of the same string.
            /// </summary>
            public class PartData
            {
                public int Start { get; set; }
                /// <summary>
                /// Start is the piece's offset in its own string. OtherStart is set only on matched
                /// pieces and holds the offset of the match in the other string.
                /// </summary>
                public int OtherStart { get; set; }
                public string Content { get; set; }
                public int Length { get { return Content.Length; } }

                public bool IsNew { get; set; }
                public bool IsDeleted { get; set; }
                /// <summary>
                /// A piece counts as unchanged only while neither flag is set, so pieces are
                /// unchanged until GetDiff flags them.
                /// </summary>
                public bool IsUnchanged { get { return !IsNew && !IsDeleted; } }

                public PartData Next { get; set; }
                public PartData Prev { get; set; }

                /// <summary>
                /// Walks Prev links back to the head of the chain; this is linear in the number of
                /// pieces before this one.
                /// </summary>
                public PartData First
                {
                    get
                    {
                        PartData current = this;
                        while (current.Prev != null)
                        {
                            current = current.Prev;
                        }

                        return current;
                    }
                }

                /// <summary>
                /// Rebuilds the whole string by joining the Content of every piece from First
                /// onward.
                /// </summary>
                public string FullString
                {
                    get
                    {
                        string result = "";
                        PartData current = First;
                        while (current != null)
                        {
                            result += current.Content;
                            current = current.Next;
                        }

                        return result;
                    }
                }

                public override string ToString() { return (IsNew ? "N" : " ") + (IsDeleted ? "D" : " ") + " " + this.Content; }
            }

            /// <summary>
            /// null means no inline change; CheckInlineChange overwrites it on every call, also
            /// with null.
            /// </summary>
            public List<PartData> InlineDescription { get; set; }
            public bool IsInlineChange { get { return InlineDescription != null; } }

            /// <summary>
            /// Counterpart lookup in fixed priority: unchanged, then moved, then changed.
            /// </summary>
            public LineData Other { get { return UnchangedCounterpart ?? MovedCounterpart ?? ChangedCounterpart; } }

            public int OtherNumber { get { return Other?.Number ?? 0; } }

            /// <summary>
            /// Both formatted numbers are 1-based: a line with Number 0 shows "1".
            /// </summary>
            public string LineNumberOriginalFormatted { get { return LineNumberOriginal.ToString(); } }
            public string LineNumberPatchFormatted { get { return ((IsOriginal ? OtherNumber : Number) + 1).ToString(); } }

            /// <summary>
            /// Takes the line's own Number on its own side and the counterpart's Number on the
            /// other side; with no counterpart OtherNumber is 0, so the result is 1.
            /// </summary>
            public int LineNumberOriginal { get { return (IsOriginal ? Number : OtherNumber) + 1; } }
            public int LineNumberPatch { get { return (IsOriginal ? OtherNumber : Number) + 1; } }

            /// <summary>
            /// Renders one table row: original number cell, patch number cell and code cell.
            /// maxLineCountLength sets the number input width at 8 px per digit.
            /// </summary>
            public string GenerateHTML(int maxLineCountLength)
            {
                string origNumber = "";
                string patchNumber = "";
                string tooltip = "";
                string status = "";
                string text = "";

                if (this.IsMoved)
                {
                    // Is Moved Block
                    origNumber = IsOriginal ? this.LineNumberOriginalFormatted : new string(MovedUp ? '↑' : '↓', this.LineNumberPatchFormatted.Length);
                    patchNumber = !IsOriginal ? this.LineNumberPatchFormatted : new string(MovedUp ? '↑' : '↓', this.LineNumberOriginalFormatted.Length);
                    tooltip = IsOriginal ? "Verschoben zur Zeile " + this.LineNumberPatchFormatted : "Verschoben von Zeile " + this.LineNumberOriginalFormatted;
                    status = IsOriginal ? "movDeleted" : "movAdded";
                    text = WebUtility.HtmlEncode(this.Raw);
                }
                else if (this.IsInlineChange)
                {
                    // Is Inline Change Block
                    origNumber = this.LineNumberOriginalFormatted;
                    patchNumber = this.LineNumberPatchFormatted;
                    status = "inlineChange";
                    // The tooltip reports the lengths of the two Ident strings, which may differ
                    // from the Raw text when an identFunc is used.
                    tooltip = "Verändert (Länge Original: " + this.Other.Ident.Length + ", Länge Patch: " + this.Ident.Length + ")";

                    // Each piece becomes a span whose class and title name its state; piece text
                    // is HTML-encoded, while the span markup is not.
                    foreach (PartData part in this.InlineDescription)
                    {
                        string partType = part.IsNew ? "added" : part.IsDeleted ? "deleted" : "unmodified";
                        string partName = part.IsNew ? "Hinzugefügt" : part.IsDeleted ? "Gelöscht" : "Unverändert";

                        text += "<span title='" + partName + "' class='part " + partType + "'>" + WebUtility.HtmlEncode(part.Content) + "</span>";
                    }
                }
                else
                {
                    // Is New Or Deleted Block
                    origNumber = (IsUnchanged || IsDeleted) ? this.LineNumberOriginalFormatted : new string('+', this.LineNumberPatchFormatted.Length);
                    patchNumber = (IsUnchanged || IsNew) ? this.LineNumberPatchFormatted : new string('-', this.LineNumberOriginalFormatted.Length);
                    // Non-unchanged lines take their status from the side they come from, not from
                    // the IsNew or IsDeleted flags.
                    status = IsUnchanged ? "unmodified" : IsOriginal ? "deleted" : "added";
                    tooltip = IsNew ? "Hinzugefügt" : IsDeleted ? "Gelöscht" : "Unverändert";
                    text = WebUtility.HtmlEncode(this.Raw);
                }

                // The status class is repeated on every cell, and the number cells also carry
                // original or patch, so styling can tell the columns apart.
                return "<tr title='" + tooltip + "'><td class='lineNumber line " + status + " original'><input type='text' style='width: "+(maxLineCountLength*8)+ "px;' value='" + origNumber + "' disabled/></td><td class='lineNumber line " + status + " patch'><input type='text' style='width: " + (maxLineCountLength * 8) + "px;' value='" + patchNumber + "' disabled/></td><td class='code line " + status + "'>" + text + "</td></tr>";
            }

            /// <summary>
            /// Stores the character-level diff of this line against other as a side effect. This
            /// line's text goes first, so its unmatched pieces come back flagged new and the other
            /// line's unmatched pieces flagged deleted.
            /// </summary>
            public bool CheckInlineChange(LineData other, Tasker.TaskJob job)
            {
                this.InlineDescription = TextDiff.GetDiff(this.Ident, other.Ident, job);
                return this.IsInlineChange;
            }
        }

        /// <summary>
        /// Character-level diff of two strings, returning the pieces in display order, or null when
        /// either string has 200 or more characters, when nothing matches, or when the changes
        /// outweigh the shared text.
        /// </summary>
        public static List<LineData.PartData> GetDiff(string oLine, string pLine, Tasker.TaskJob job = null)
        {
            // meParts and otherParts are work queues of unresolved pieces, used in pairs: each
            // step compares the two heads.
            List<LineData.PartData> meParts = new List<LineData.PartData> { new LineData.PartData() { Content = oLine, Start = 0 } };
            List<LineData.PartData> otherParts = new List<LineData.PartData> { new LineData.PartData() { Content = pLine, Start = 0 } };

            // These lists collect the matched pieces of each string; they also serve as entry
            // points to the linked piece chains.
            List<LineData.PartData> meUnchangeSegment = new List<LineData.PartData>();
            List<LineData.PartData> otherUnchangeSegment = new List<LineData.PartData>();

            List<LineData.PartData> results = null;

            if (oLine.Length < 200 && pLine.Length < 200)
            {
                results = new List<LineData.PartData>();

                // Runs until either queue is empty; with no job the loop always continues.
                while (meParts.Count != 0 && otherParts.Count != 0 && (job?.ShouldRun ?? true))
                {
                    int mePos, otherPos, length;
                    LCSubStr(meParts[0].Content, otherParts[0].Content, out length, out mePos, out otherPos);

                    // A match is accepted when it is non-empty and touches the start or end of
                    // either string, or when it is longer than 3. It must also leave the earlier
                    // matches in the same order on both sides. Example: "int a = 1;" against "int
                    // a = 2;" first accepts "int a = " at 0; then ";" (length 1) is accepted
                    // because it reaches the end.
                    if ((length > 0 && (meParts[0].Start == 0 || otherParts[0].Start == 0 || meParts[0].Start + mePos + length >= oLine.Length || otherParts[0].Start + otherPos + length >= pLine.Length)
                         || length > 3)
                        && meUnchangeSegment.Count(p => p.Start < meParts[0].Start + mePos) == meUnchangeSegment.Count(p => p.OtherStart < otherParts[0].Start + otherPos))
                    {
                        // The head piece is split into before, match and after pieces, which are
                        // spliced between the head's old neighbours so the chain keeps covering
                        // the whole string.
                        LineData.PartData prev = meParts[0].Prev;
                        LineData.PartData otherPrev = otherParts[0].Prev;
                        LineData.PartData next = meParts[0].Next;
                        LineData.PartData otherNext = otherParts[0].Next;

                        if (mePos > 0)
                        {
                            LineData.PartData meBefore = new LineData.PartData() { Content = meParts[0].Content.Substring(0, mePos), Start = meParts[0].Start, Prev = prev };
                            if (prev != null)
                                prev.Next = meBefore;
                            prev = meBefore;

                            // Unmatched remainders go to the back of the queue, to be searched
                            // again later.
                            meParts.Add(meBefore);
                        }

                        LineData.PartData meMatch = new LineData.PartData() { Content = meParts[0].Content.Substring(mePos, length), Start = meParts[0].Start + mePos, OtherStart = otherParts[0].Start + otherPos, Prev = prev };
                        if (prev != null)
                            prev.Next = meMatch;
                        prev = meMatch;
                        meUnchangeSegment.Add(meMatch);

                        if (mePos + length < meParts[0].Content.Length)
                        {
                            LineData.PartData mePost = new LineData.PartData() { Content = meParts[0].Content.Substring(mePos + length), Start = meParts[0].Start + mePos + length, Prev = prev };
                            if (prev != null)
                                prev.Next = mePost;
                            prev = mePost;

                            meParts.Add(mePost);
                        }

                        prev.Next = next;
                        if (next != null)
                            next.Prev = prev;

                        if (otherPos > 0)
                        {
                            LineData.PartData otherBefore = new LineData.PartData() { Content = otherParts[0].Content.Substring(0, otherPos), Start = otherParts[0].Start, Prev = otherPrev };
                            if (otherPrev != null)
                                otherPrev.Next = otherBefore;
                            otherPrev = otherBefore;

                            otherParts.Add(otherBefore);
                        }

                        // Both matched pieces carry the same Start and OtherStart, so the order
                        // test above can count earlier matches on either side.
                        LineData.PartData otherMatch = new LineData.PartData() { Content = otherParts[0].Content.Substring(otherPos, length), Start = meParts[0].Start + mePos, OtherStart = otherParts[0].Start + otherPos, Prev = otherPrev };
                        if (otherPrev != null)
                            otherPrev.Next = otherMatch;
                        otherPrev = otherMatch;
                        otherUnchangeSegment.Add(otherMatch);

                        if (otherPos + length < otherParts[0].Content.Length)
                        {
                            LineData.PartData otherPost = new LineData.PartData() { Content = otherParts[0].Content.Substring(otherPos + length), Start = otherParts[0].Start + otherPos + length, Prev = otherMatch };
                            if (otherPrev != null)
                                otherPrev.Next = otherPost;
                            otherPrev = otherPost;

                            otherParts.Add(otherPost);
                        }

                        otherPrev.Next = otherNext;
                        if (otherNext != null)
                            otherNext.Prev = otherPrev;

                        // The split heads are done; their pieces now live in the chains and the
                        // queues.
                        meParts.RemoveAt(0);
                        otherParts.RemoveAt(0);
                    }
                    else if ((meParts[0].Content == "" || otherParts[0].Content == "")
                             && (otherUnchangeSegment.Count == 0 && meUnchangeSegment.Count == 0))
                    {
                        LineData.PartData prev = meParts[0];
                        LineData.PartData otherPrev = otherParts[0];

                        LineData.PartData meBefore = new LineData.PartData() { Content = "", Next = prev };
                        if (prev != null)
                            prev.Prev = meBefore;

                        meUnchangeSegment.Add(meBefore);

                        meBefore = new LineData.PartData() { Content = "", Next = otherPrev };
                        if (otherPrev != null)
                            otherPrev.Prev = meBefore;
                        otherUnchangeSegment.Add(meBefore);
                    }
                    else
                    {
                        // Heads with no acceptable match are dropped from the queues but stay in
                        // the chains as unmatched pieces.
                        meParts.RemoveAt(0);
                        otherParts.RemoveAt(0);
                    }
                }


                // Every piece not recorded as matched is flagged: new on the first string, deleted
                // on the second. List.Contains compares references here.
                if (meUnchangeSegment.Count > 0 && otherUnchangeSegment.Count > 0)
                {
                    LineData.PartData mePos = meUnchangeSegment[0].First;
                    LineData.PartData otherPos = otherUnchangeSegment[0].First;

                    while (mePos != null && (job?.ShouldRun ?? true))
                    {

                        mePos.IsNew = !meUnchangeSegment.Contains(mePos);
                        mePos = mePos.Next;
                    }

                    while (otherPos != null && (job?.ShouldRun ?? true))
                    {
                        otherPos.IsDeleted = !otherUnchangeSegment.Contains(otherPos);
                        otherPos = otherPos.Next;
                    }

                    mePos = meUnchangeSegment[0].First;
                    otherPos = otherUnchangeSegment[0].First;

                    // Merges the chains into display order: pieces only in the second string, then
                    // pieces only in the first, then the shared run, which is emitted once from
                    // the first string while both chains advance.
                    while (mePos != null && otherPos != null && (job?.ShouldRun ?? true))
                    {
                        while (otherPos != null && !otherPos.IsUnchanged && (job?.ShouldRun ?? true))
                        {
                            results.Add(otherPos);
                            otherPos = otherPos.Next;
                        }
                        while (mePos != null && !mePos.IsUnchanged && (job?.ShouldRun ?? true))
                        {
                            results.Add(mePos);
                            mePos = mePos.Next;
                        }

                        while (mePos != null && mePos.IsUnchanged && otherPos != null && otherPos.IsUnchanged && (job?.ShouldRun ?? true))
                        {
                            results.Add(mePos);
                            mePos = mePos.Next;
                            otherPos = otherPos.Next;
                        }
                    }

                    // Whatever remains of either chain once the other has ended is appended as it
                    // is.
                    while (otherPos != null && (job?.ShouldRun ?? true))
                    {
                        results.Add(otherPos);
                        otherPos = otherPos.Next;
                    }

                    while (mePos != null && (job?.ShouldRun ?? true))
                    {
                        results.Add(mePos);
                        mePos = mePos.Next;
                    }


                    // Counts non-whitespace characters. Example: 5 shared gives pureLength 6, and
                    // 13 changed exceeds 12 and 3, so the result is discarded and the line is not
                    // treated as an inline change.
                    int pureLength = results.Where(p => p.IsUnchanged).Sum(p => p.Content.Where(c => !Char.IsWhiteSpace(c)).Count()) + 1;
                    int diffLength = results.Where(p => !p.IsUnchanged).Sum(p => p.Content.Where(c => !Char.IsWhiteSpace(c)).Count());

                    if (pureLength * 2 < diffLength && diffLength > 3)
                    {
                        results = null;
                    }
                }
                else
                {
                    results = null;
                }
            }

            return results;
        }

        /// <summary>
        /// Time limit in milliseconds for one line-level diff; it is static, so it applies to every
        /// call.
        /// </summary>
        public static long MaxTime { get; set; } = 30000;
        public static List<LineData> GetDiff(string[] oLines, string[] pLines, Func<string, string> identFunc = null, Tasker.TaskJob job = null)
        {
            // Lines are compared by the text identFunc returns, while Raw keeps the input line for
            // display; the default compares the lines as they are.
            identFunc = identFunc ?? ((s) => s);
            job = job ?? new Tasker.TaskJob();

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Lines keep their input order; Number, Next and Prev are filled in below.
            List<LineData> meLines = oLines.Select((s) => new LineData(true, s, identFunc(s))).ToList();
            List<LineData> otherLines = pLines.Select((s) => new LineData(false, s, identFunc(s))).ToList();

            HashSet<int> oSet = new HashSet<int>();
            HashSet<int> pSet = new HashSet<int>();

            LineData lastEntity = null;
            int lineNr = 0;

            // Each side becomes a doubly linked list with 0-based Number, which the block and Mark
            // methods walk.
            foreach (LineData line in meLines)
            {
                oSet.Add(line.Short);

                if (lastEntity != null)
                {
                    line.Prev = lastEntity;
                    lastEntity.Next = line;
                }

                lastEntity = line;
                line.Number = lineNr++;
            }

            lastEntity = null;
            lineNr = 0;
            foreach (LineData line in otherLines)
            {
                pSet.Add(line.Short);

                if (lastEntity != null)
                {
                    line.Prev = lastEntity;
                    lastEntity.Next = line;
                }

                lastEntity = line;
                line.Number = lineNr++;
            }

            // Hashes found on only one side cannot match anything, so those lines are flagged
            // before any block search.
            HashSet<int> removedSet = new HashSet<int>(oSet);
            removedSet.ExceptWith(pSet);

            HashSet<int> addedSet = new HashSet<int>(pSet);
            addedSet.ExceptWith(oSet);

            List<LineData> pdata = new List<LineData>();
            List<LineData> odata = new List<LineData>();

            foreach (LineData line in meLines)
            {
                line.IsDeleted = removedSet.Contains(line.Short);
            }

            foreach (LineData line in otherLines)
            {
                line.IsNew = addedSet.Contains(line.Short);
            }

            // Each run of unflagged lines becomes a block headed by its first line. Example:
            // original lines A, B (deleted), C, D give heads A with ShortBlock [hA] and C with
            // [hC, hD].
            bool newBlock = true;
            foreach (LineData line in meLines)
            {
                if (line.IsDeleted)
                    newBlock = true;
                else if (newBlock)
                {
                    newBlock = false;
                    odata.Add(line);
                    line.CalcShortBlock();
                }
            }

            newBlock = true;
            foreach (LineData line in otherLines)
            {
                if (line.IsNew)
                    newBlock = true;
                else if (newBlock)
                {
                    newBlock = false;
                    pdata.Add(line);
                    line.CalcShortBlock();
                }
            }

            // Each pass marks the single longest common run found across all block pairs, then
            // rebuilds the affected blocks.
            while ((pdata.Count != 0 || odata.Count != 0)
                 && job.ShouldRun)
            {
                int maxeq = 0;
                int maxPos = 0;
                int maxPosOther = 0;
                LineData maxLine = null;
                LineData maxOtherLine = null;

                int eq = 0;
                int pos = 0;
                int posOther = 0;
                foreach (LineData line in odata)
                {
                    // A block no longer than the best run so far cannot produce a longer one, so
                    // it is skipped.
                    if (line.ShortBlock.Length <= maxeq) continue;

                    foreach (LineData otherLine in pdata)
                    {
                        if (otherLine.ShortBlock.Length <= maxeq) continue;

                        eq = 0;
                        pos = 0;
                        posOther = 0;

                        // A quick shared-hash test; LCSubIntArray runs only when the two blocks
                        // have at least one hash in common.
                        HashSet<int> tSet = new HashSet<int>(line.ShortBlock);
                        tSet.IntersectWith(otherLine.ShortBlock);

                        if (tSet.Any()) //quick Check if LCS is probablay worth the effort
                        {
                            // The patch block goes first, so pos is the offset in the patch block
                            // and posOther the offset in the original block.
                            LCSubIntArray(otherLine.ShortBlock, line.ShortBlock, out eq, out pos, out posOther);
                            if (eq > maxeq)
                            {
                                // Hash runs are rechecked by Ident text, since Validate may
                                // shorten or drop a run that holds hash collisions.
                                otherLine.Validate(ref pos, line, ref posOther, ref eq);
                                if (eq > maxeq)
                                {
                                    maxeq = eq;
                                    maxPos = pos;
                                    maxPosOther = posOther;

                                    maxLine = otherLine;
                                    maxOtherLine = line;
                                }
                            }
                        }

                        // Exceeding MaxTime throws a plain Exception instead of returning a
                        // partial result.
                        if (sw.ElapsedMilliseconds > MaxTime) throw new Exception("Maximum time exceeded");
                        if (!job.ShouldRun) break;
                    }

                    if (!job.ShouldRun) break;
                }

                // maxLine is the patch block head and maxOtherLine the original block head; each
                // gets the match's position on the other side.
                if (maxLine != null && maxOtherLine != null)
                {
                    if (maxLine.CheckIfMoved(maxOtherLine.Number + maxPosOther) || maxOtherLine.CheckIfMoved(maxLine.Number + maxPos))
                    {
                        // A crossing run that holds a line of at most one non-space character is
                        // shown as new plus deleted instead of as a move.
                        if (maxLine.CheckIfSimple((s) => s.Trim().Length <= 1, maxPos, maxeq))
                        {
                            pdata.Remove(maxLine);
                            pdata.AddRange(maxLine.MarkNew(maxPos, maxeq));

                            odata.Remove(maxOtherLine);
                            odata.AddRange(maxOtherLine.MarkDeleted(maxPosOther, maxeq));
                        }
                        else
                        {
                            pdata.Remove(maxLine);
                            pdata.AddRange(maxLine.MarkMoved(maxPos, maxOtherLine, maxPosOther, maxeq));

                            odata.Remove(maxOtherLine);
                            odata.AddRange(maxOtherLine.MarkMoved(maxPosOther, maxLine, maxPos, maxeq));
                        }
                    }
                    else
                    {
                        // A run that crosses no unchanged line stays unchanged on both sides, and
                        // the rest of each block is queued again.
                        pdata.Remove(maxLine);
                        pdata.AddRange(maxLine.MarkUnchanged(maxPos, maxOtherLine, maxPosOther, maxeq));

                        odata.Remove(maxOtherLine);
                        odata.AddRange(maxOtherLine.MarkUnchanged(maxPosOther, maxLine, maxPos, maxeq));
                    }

                }
                else
                {
                    // With no common run left, every remaining block is flagged deleted or new,
                    // and clearing both lists ends the loop.
                    foreach (LineData line in odata)
                        line.MarkDeleted();
                    odata.Clear();

                    foreach (LineData line in pdata)
                        line.MarkNew();
                    pdata.Clear();
                }

                if (sw.ElapsedMilliseconds > MaxTime) throw new Exception("Maximum time exceeded");
                if (!job.ShouldRun) break;
            }


            // Walks both lists together, gathers each stretch of non-unchanged lines and merges it
            // into one output list.
            List<LineData> results = new List<LineData>();
            LineData me = meLines.FirstOrDefault();
            LineData other = otherLines.FirstOrDefault();

            List<LineData> curMeResults = new List<LineData>();
            List<LineData> curOtherResults = new List<LineData>();

            // Sortiere geänderte Blöcke
            while ((me != null || other != null) && job.ShouldRun)
            {
                curMeResults.Clear();
                curOtherResults.Clear();

                while (me != null && !me.IsUnchanged)
                {
                    curMeResults.Add(me);
                    me = me.Next;
                }

                while (other != null && !other.IsUnchanged)
                {
                    curOtherResults.Add(other);
                    other = other.Next;
                }

                // Repeats until a pass finds no pair; each pair found cuts the front of both lists
                // down to just after the pair.
                while (curMeResults.Count != 0 && curOtherResults.Count != 0)
                {
                    bool wasLastChange = false;

                    int maxSize = Math.Max(curMeResults.Count, curOtherResults.Count);
                    // The outer loop runs over the longer list, and the inner index j never passes
                    // i, so pairs at or below the diagonal are tried first. Example: 3 patch lines
                    // against 2 original lines try (0,0), (1,0), (1,1), (2,0), (2,1).
                    if (curOtherResults.Count > curMeResults.Count)
                    {

                        for (int i = 0; i < curOtherResults.Count && !wasLastChange; i++)
                        {
                            LineData old = curOtherResults[i];

                            for (int j = 0; j <= Math.Min(i, curMeResults.Count - 1) && !wasLastChange; j++)
                            {
                                LineData mod = curMeResults[j];
                                // Only a patch line flagged new and an original line flagged
                                // deleted can pair; lines marked moved remain for the leftover
                                // step below.
                                if (old.IsNew && mod.IsDeleted)
                                {
                                    // Equal Ident text turns the pair into an unchanged line; only
                                    // the patch line gets the counterpart.
                                    if (old.Ident == mod.Ident)
                                    {
                                        old.IsNew = false;
                                        mod.IsDeleted = false;

                                        old.UnchangedCounterpart = mod;
                                        
                                        // Lines before the pair are emitted, original first, then
                                        // the patch line; the paired original line is not emitted,
                                        // since the patch line stands for both.
                                        results.AddRange(curMeResults.Take(j));
                                        results.AddRange(curOtherResults.Take(i));
                                        results.Add(old);

                                        curMeResults.RemoveRange(0, j + 1);
                                        curOtherResults.RemoveRange(0, i + 1);

                                        wasLastChange = true;
                                    }
                                    else if(old.CheckInlineChange(mod, job))
                                    {
                                        old.ChangedCounterpart = mod;

                                        results.AddRange(curMeResults.Take(j));
                                        results.AddRange(curOtherResults.Take(i));
                                        results.Add(old);

                                        curMeResults.RemoveRange(0, j + 1);
                                        curOtherResults.RemoveRange(0, i + 1);

                                        wasLastChange = true;
                                    }
                                }

                                if (sw.ElapsedMilliseconds > MaxTime) throw new Exception("Maximum time exceeded");
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < curMeResults.Count && !wasLastChange; i++)
                        {
                            LineData mod = curMeResults[i];

                            for (int j = 0; j <= Math.Min(i, curOtherResults.Count - 1) && !wasLastChange; j++)
                            {
                                LineData old = curOtherResults[j];
                                // Same pairing with the original list as the longer one, so i
                                // indexes original lines and j patch lines.
                                if (old.IsNew && mod.IsDeleted)
                                {
                                    if (old.Ident == mod.Ident)
                                    {
                                        old.IsNew = false;
                                        mod.IsDeleted = false;

                                        old.UnchangedCounterpart = mod;

                                        results.AddRange(curMeResults.Take(i));
                                        results.AddRange(curOtherResults.Take(j));
                                        results.Add(old);

                                        curMeResults.RemoveRange(0, i + 1);
                                        curOtherResults.RemoveRange(0, j + 1);

                                        wasLastChange = true;
                                    }
                                    else if (old.CheckInlineChange(mod, job))
                                    {
                                        old.ChangedCounterpart = mod;

                                        results.AddRange(curMeResults.Take(i));
                                        results.AddRange(curOtherResults.Take(j));
                                        results.Add(old);

                                        curMeResults.RemoveRange(0, i + 1);
                                        curOtherResults.RemoveRange(0, j + 1);

                                        wasLastChange = true;
                                    }
                                }

                                if (sw.ElapsedMilliseconds > MaxTime) throw new Exception("Maximum time exceeded");
                            }
                        }
                    }

                    // No pair in a full pass means no pair is left to find.
                    if (!wasLastChange)
                        break;
                }

                // Unpaired lines are appended, all original lines first and then all patch lines.
                if (curMeResults.Count != 0)
                    results.AddRange(curMeResults);

                if (curOtherResults.Count != 0)
                    results.AddRange(curOtherResults);

                // Unchanged lines are emitted once, from the patch side, while the original list
                // advances in step.
                while (other != null && other.IsUnchanged && me != null && me.IsUnchanged)
                {
                    results.Add(other);
                    other = other.Next;
                    me = me.Next;
                }

                if (sw.ElapsedMilliseconds > MaxTime) throw new Exception("Maximum time exceeded");
            }



            // Backward pass: the distance grows with each unchanged line after a change. Example:
            // U U C U gives 2, 1, 0 and int.MaxValue.
            int distanceToChange = int.MaxValue;
            results.Reverse();

            foreach (LineData line in results)
            {
                if (line.IsUnchanged)
                    distanceToChange = distanceToChange == int.MaxValue ? distanceToChange : distanceToChange + 1;
                else
                    distanceToChange = 0;

                line.Surrounding = distanceToChange;
            }

            // Forward pass; taking the minimum of both passes turns that example into 2, 1, 0, 1.
            distanceToChange = int.MaxValue;
            results.Reverse();

            int resultNumber = 0;
            foreach (LineData line in results)
            {
                if (line.IsUnchanged)
                    distanceToChange = distanceToChange == int.MaxValue ? distanceToChange : distanceToChange + 1;
                else
                    distanceToChange = 0;

                line.Surrounding = Math.Min(distanceToChange, line.Surrounding);
                // ResultNumber is the output index; MovedUp compares it between the two lines of a
                // moved pair.
                line.ResultNumber = resultNumber++;
            }

            sw.Stop();

            return results;
        }
    }
}
