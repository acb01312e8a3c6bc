/*
 * Turns a Word template into a filled document by working on its flat XML package. The template
 * XML is parsed into an XmlDoc. Word comments carrying @if/@end are woven into the text and
 * @comment notes are dropped. ${...} placeholders are then replaced from the Variables dictionary
 * of the wrapped WordDocument, and @foreach/@if ... @end blocks are expanded or removed.
 * Regenerate runs that pipeline again from the untouched template when the variables differ from
 * the last snapshot, writes the result to a temp .xml file, reloads it in Word and saves it under
 * the original filename; Show and SaveAsPdf call Regenerate first. Placeholder replacement shares
 * a cached text Index between calls through _lastRoot and _lastIndex, which is dropped whenever
 * the XML changes.
 */
using Microsoft.Office.Interop.Word;
using Valtevel.Tools.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Collections;

using Word = Microsoft.Office.Interop.Word;

namespace Valtevel.Tools.Office
{
    public partial class WordXmlDocument
    {
        /// <summary>
        /// Passed by reference for the optional COM parameters of Word's SaveAs; a ref argument
        /// needs a variable, so the missing-argument marker is held in a field.
        /// </summary>
        public static object Missing = System.Reflection.Missing.Value;

        /// <summary>
        /// Referenz auf das Dokument (kannn entweder korrupt sein oder nicht geöffnet)
        /// </summary>
        public WordDocument Document { get; set; }

        /// <summary>
        /// Quick Referenz auf die Variablen
        /// </summary>
        public Dictionary<string, List<object>> Variables => Document?.Variables;

        /// <summary>
        /// Quick Referenz auf die ResolveFunc
        /// </summary>
        public Func<object, string, object> ResolveFunc => Document?.ResolveFunc;

        /// <summary>
        /// Die tatsächliche XML Darstellung des Dokuments
        /// </summary>
        public XmlDoc Xml { get; set; }

        /// <summary>
        /// Unveränderte XML Darstellung der Vorlage
        /// </summary>
        private readonly string _templateXml;

        /// <summary>
        /// Parses the template once and keeps the raw string, so each later regeneration can start
        /// again from unsubstituted markers.
        /// </summary>
        public WordXmlDocument(WordDocument document)
        {
            this.Document = document;
            // A stored template string takes precedence; otherwise the flat OPC XML of the
            // document open in Word is used.
            _templateXml = document._TemplateXml ?? document.Document.WordOpenXML;
            this.Xml = new XmlDoc(_templateXml);
        }

        /// <summary>
        /// Opens the file through WordDocument, optionally in a given Word application, then
        /// continues like the other constructor.
        /// </summary>
        public WordXmlDocument(string filename, Word.Application app = null)
            : this(new WordDocument(filename, app))
        { }

        /// <summary>
        /// Substituiert die gesamte Xml anhand der Vorgaben
        /// </summary>
        public void SubstituteAllVariables()
        {
            // Diese Dinger repariert Word selbständig
            var proofErrs = Xml.Query("w\\:proofErr").ToList();
            foreach (var proofErr in proofErrs)
                proofErr.Unlink();

            // Order matters: conditions written in comments must become inline @if/@end text
            // before SubstituteStructures scans for them, and RemoveComments runs afterwards so
            // only the remaining @comment notes are handled.
            WeaveInConditions();
            RemoveComments();
            CreateCodeObject(Xml.Tag);
            // Variables are substituted on the whole tree before structures are expanded; inside
            // @foreach bodies they are substituted again per item, once the loop variable is
            // bound.
            SubstituteVariables(Xml.Tag);
            SubstituteStructures(Xml.Tag);
        }

        /// <summary>
        /// Speichert am Temp path das aktuelle XML als einzigartigen Namen
        /// </summary>
        public string SaveToTemp()
        {
            // Draws random 10-character names until one does not exist in the temp folder;
            // GetTempPath ends with a separator, so plain concatenation yields a full path.
            var path = Path.GetTempPath();
            string filename;
            do
            {
                filename = StringTools.RandomHash(10) + ".xml";
            } while (File.Exists(path + filename));
            path += filename;
            // The whole substituted package is written as text; Regenerate loads this file back
            // into Word.
            File.WriteAllText(path, Xml.ToString());
            return path;
        }

        /// <summary>
        /// Regeneriert all die Accessor Funktionalitäten anhand der neuen(?) Variablen
        /// </summary>
        public void Regenerate()
        {
            // Nothing happens unless automatic substitution is enabled, in which case Show and
            // SaveAsPdf use the document as it stands.
            if (Document.AutoSubstituteVariables)
            {
                // Runs on the first call, when no snapshot exists yet, or when variables exist and
                // differ from the snapshot in count, in keys, or in the list instance stored per
                // key; the != compares list references, so putting a new list under a key counts
                // as a change.
                if (Document._LastVariables == null || Variables.Count > 0 &&
                    (Variables.Count != Document._LastVariables.Count ||
                     Variables.Any(kvp => !Document._LastVariables.ContainsKey(kvp.Key) || Document._LastVariables[kvp.Key] != kvp.Value)))
                {
                    // After the first run the markers have been consumed, so the XML is rebuilt
                    // from the untouched template before substituting again.
                    if (Document._LastVariables != null)
                        Xml = new XmlDoc(_templateXml);
                    SubstituteAllVariables();
                    // Word is reopened from a file, so the regenerated XML is written to a temp
                    // file first.
                    var path = SaveToTemp();
                    // The open document is closed without saving, because the new content comes
                    // from the temp file and not from edits made in Word.
                    object dummy = WdSaveOptions.wdDoNotSaveChanges;
                    Document.Document.Close(ref dummy, ref WordDocument.missing, ref WordDocument.missing);
                    // The original filename is read before Load, which replaces the open document
                    // with the temp file; SaveAs then writes the result back under that name.
                    object filename = Document._Filename;
                    Document.Load(path);
                    (Document.Document as Word.Document).SaveAs(ref filename, WdSaveFormat.wdFormatDocumentDefault);
                    // A shallow copy: the dictionary is new but holds the same list instances,
                    // which is what the reference comparison above relies on.
                    Document._LastVariables = new Dictionary<string, List<object>>(Variables);
                }
            }
        }

        /// <summary>
        /// Zeigt das Dokument an
        /// </summary>
        public void Show()
        {
            // Regenerate first so the visible document reflects the current variables.
            Regenerate();
            Document.Application.Visible = true;
            Document.Document.Activate();
            Document.Application.ShowMe();
        }

        /// <summary>
        /// Speichert das Dokument als .pdf Datei
        /// </summary>
        /// <param name="filename">Ausgabedatei</param>
        /// <param name="autoClose">Ob das Dokument nach dem Schreiben geschlossen werden soll</param>
        public void SaveAsPdf(string filename, bool autoClose = false)
        {
            Regenerate();
            // Word receives a backslash path; an existing file at the target is deleted before
            // saving.
            object file = filename.Replace("/", "\\");
            object format = WdSaveFormat.wdFormatPDF;
            if (File.Exists(filename))
                File.Delete(filename);
            // Only file name and format are set; the remaining fourteen optional parameters get
            // Missing.
            Document.Document.SaveAs(ref file, ref format, ref Missing, ref Missing, ref Missing, ref Missing,
                                                 ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing,
                                                 ref Missing, ref Missing, ref Missing, ref Missing);

            // Closing is optional so callers can keep working with the document after the export.
            if (autoClose)
                Document.Close();
        }

        /// <summary>
        /// Registriert ein Variable an der Document
        /// Damit wird auch die Regenerationsmaschinerie getriggert
        /// </summary>
        public void RegisterVariable(string docVar, object obj, string defaultOnNull = "")
        {
            Document.RegisterVariable(docVar, obj, defaultOnNull);
        }

        /// <summary>
        /// Entfernt alle @comment Kommentare im Dokument, hat sonst keine Wirkung auf das Dokument
        /// </summary>
        public void RemoveComments()
        {
            // Iterates over a copy of the query result so comments can be detached while looping.
            foreach (var comment in Xml.Query("w\\:comment").ToList())
            {
                var text = comment.Text;
                var matches = RegexComment.Matches(text);
                // Only comments with exactly one @comment marker are removed; comments with none
                // or several stay untouched.
                if (matches.Count == 1)
                {
                    var commentId = comment["w:id"];
                    // The comment body, its range start and end anchors and its reference run
                    // share the same w:id and are found by it.
                    var commentRangeStart = Xml.Query("w\\:commentRangeStart").FirstOrDefault(t => t["w:id"] == commentId);
                    var commentRangeEnd = Xml.Query("w\\:commentRangeEnd").FirstOrDefault(t => t["w:id"] == commentId);
                    var commentReferenceRun = Xml.Query("w\\:commentReference").FirstOrDefault(t => t["w:id"] == commentId)?.ParentTag;
                    // All four parts are removed together or not at all, so no orphan anchor or
                    // reference is left behind.
                    if (commentRangeStart != null && commentRangeEnd != null && commentReferenceRun != null)
                    {
                        commentRangeStart.Unlink();
                        commentRangeEnd.Unlink();
                        commentReferenceRun.Unlink();
                        comment.Unlink();
                    }
                }
            }
        }

        /// <summary>
        /// Fügt die @if Statements anhand der Word Kommentare in das Dokument ein
        /// Danach sollte es wie ungewollt aussehen
        /// </summary>
        public void WeaveInConditions()
        {
            // Iterates over a copy so each qualifying comment can be detached during the loop.
            foreach (var comment in Xml.Query("w\\:comment").ToList())
            {
                var text = comment.Text;
                var matches = RegexCondition.Matches(text);
                var ends = RegexEnd.Matches(text);
                // A comment qualifies only with exactly one @if(...) and exactly one @end, the @if
                // first in its text: '@if(x > 1) ... @end' qualifies, '@end @if(x)' does not.
                if (matches.Count == 1 && ends.Count == 1 && matches[0].Index < ends[0].Index)
                {
                    // Only the two matched marker texts are carried over; any other words in the
                    // comment are discarded.
                    var full = matches[0].Value;
                    var endsVal = ends[0].Value;
                    var commentId = comment["w:id"];
                    var commentRangeStart = Xml.Query("w\\:commentRangeStart").FirstOrDefault(t => t["w:id"] == commentId);
                    var commentRangeEnd = Xml.Query("w\\:commentRangeEnd").FirstOrDefault(t => t["w:id"] == commentId);
                    var commentReferenceRun = Xml.Query("w\\:commentReference").FirstOrDefault(t => t["w:id"] == commentId)?.ParentTag;
                    if (commentRangeStart != null && commentRangeEnd != null && commentReferenceRun != null)
                    {
                        // A plain run holding the @if text, so the marker becomes part of the body
                        // text where SubstituteStructures will find it.
                        var runComment = new XmlTag
                        {
                            Name = "w:r",
                            IsSingle = false,
                            Tags = new List<XmlTag>{
                                new XmlTag
                                {
                                    Name = "w:t",
                                    IsSingle = false,
                                    XmlText = full
                                }
                            }
                        };
                        var runEnd = new XmlTag
                        {
                            Name = "w:r",
                            IsSingle = false,
                            Tags = new List<XmlTag>{
                                new XmlTag
                                {
                                    Name = "w:t",
                                    IsSingle = false,
                                    XmlText = endsVal
                                }
                            }
                        };
                        // The @if run goes right after the range start anchor and the @end run
                        // right after the range end anchor, so the commented range becomes the
                        // block body; the anchors are then removed.
                        commentRangeStart.ParentTag.Insert(commentRangeStart.Index + 1, runComment);
                        commentRangeStart.Unlink();
                        commentRangeEnd.ParentTag.Insert(commentRangeEnd.Index + 1, runEnd);
                        commentRangeEnd.Unlink();
                        // The reference run and the comment itself go last, leaving no comment in
                        // the output.
                        commentReferenceRun.Unlink();
                        comment.Unlink();
                    }
                }
            }
        }

        /// <summary>
        /// Ersetzt alle Variablen die innerhalb des angegebenen Root Elementes liegen
        /// mithilfe von Reflection
        /// </summary>
        public void SubstituteVariables(XmlTag root)
        {
            var start = 0;
            // Clearing _lastRoot forces SubstituteVariable to build a fresh Index for this root,
            // since the cache may belong to another tree or be stale.
            _lastRoot = null;
            // SubstituteVariable returns -1 once no placeholder is left after the given position,
            // 0 after a replacement, and otherwise the match position plus one.
            while (start != -1)
            {
                start = SubstituteVariable(root, start);
            }
        }

        /// <summary>
        /// Ersetzt alle @foreach und @if Blöcke innerhalb des angegebenen Root Elementes
        /// und regeneriert die neuen Kontext möglichkeiten dann auch entsprechend
        /// </summary>
        public void SubstituteStructures(XmlTag parent)
        {
            // Each pass expands one outermost structure and rebuilds the index, because the
            // expansion changes the tree; the loop ends when a pass finds no opening marker.
            var repeat = false;
            do
            {
                // Index presents the text of all runs below parent as one string whose match
                // positions can be mapped back to tags.
                var index = new Index(new List<XmlTag> { parent });

                var nesting = 0;
                Match start = null;
                Match last = null;
                var All = new List<Tuple<Match, int>>();
                // Openers count +1 and @end counts -1; RegexCondition uses balancing groups so
                // nested parentheses are matched, e.g. '@if((a) && (b))' captures '((a) && (b))'
                // as condition.
                All.AddRange(RegexForeach.Matches(index.Text).Cast<Match>().Select(m => new Tuple<Match, int>(m, 1)));
                All.AddRange(RegexCondition.Matches(index.Text).Cast<Match>().Select(m => new Tuple<Match, int>(m, 1)));
                All.AddRange(RegexEnd.Matches(index.Text).Cast<Match>().Select(m => new Tuple<Match, int>(m, -1)));
                repeat = false;
                // Walking the markers in text order finds the first opener and the @end closing
                // it: for '@if(a) @foreach(l as x) @end @end' nesting goes 1, 2, 1, 0, so the
                // second @end is chosen.
                foreach (var p in All.OrderBy(s => s.Item1.Index))
                {
                    if (p.Item2 > 0)
                    {
                        if (start == null) start = p.Item1;
                        nesting++;
                    }
                    else if (p.Item2 < 0)
                    {
                        nesting--;
                        if (nesting == 0)
                            last = p.Item1;
                        else if (nesting < 0)
                            throw new Exception("Structure object is terminated without start");
                    }

                    // Stops once the outermost block is closed; later blocks are handled in the
                    // next pass.
                    if (start != null && last != null)
                        break;
                }

                if (start != null)
                    if (last != null)
                    {
                        repeat = true;

                        // SplitAndMerge isolates each marker's text into its own tag, splitting
                        // runs where needed.
                        var startSplit = index.SplitAndMerge(start);
                        var endSplit = index.SplitAndMerge(last);

                        // The markers may lie in different runs, paragraphs or table cells; the
                        // block is cut at their closest common parent.
                        var split = XmlBase.FindCommonParent(startSplit, endSplit) as XmlTag;
                        var startSplitChild = startSplit;
                        var endSplitChild = endSplit;
                        // Each marker tag is lifted to the child of the common parent that
                        // contains it, e.g. from its text element up to its paragraph when the
                        // markers are in different paragraphs of one body.
                        if (startSplitChild != split)
                            while (startSplitChild.Parent != split)
                                startSplitChild = startSplitChild.ParentTag;
                        if (endSplitChild != split)
                            while (endSplitChild.Parent != split)
                                endSplitChild = endSplitChild.ParentTag;
                        // MakeStandAlone is applied to those children so the markers can be
                        // dropped as whole units.
                        index.MakeStandAlone(startSplitChild, startSplit);
                        index.MakeStandAlone(endSplitChild, endSplit);

                        List<XmlTag> before = new List<XmlTag>();
                        List<XmlTag> after = new List<XmlTag>();
                        List<XmlTag> inner = new List<XmlTag>();
                        List<XmlTag> end = new List<XmlTag>();

                        // Splits the parent's children into before the start child, between start
                        // and end child (the block body, kept in after), and past the end child
                        // (kept in end); the two marker children fall into no list and are
                        // dropped.
                        using (var enumerator = split.Tags.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                if (enumerator.Current == startSplitChild) break;
                                before.Add(enumerator.Current);
                            }
                            while (enumerator.MoveNext())
                            {
                                if (enumerator.Current == endSplitChild) break;
                                after.Add(enumerator.Current);
                            }
                            while (enumerator.MoveNext())
                            {
                                end.Add(enumerator.Current);
                            }
                        }

                        if (start.Value.StartsWith("@foreach", StringComparison.OrdinalIgnoreCase))
                        {
                            // The enumerable group is a name or a dotted path, e.g. 'Order.Lines'
                            // gives ['Order', 'Lines'].
                            var command = start.Groups["enumerable"].Value?.Trim().Split('.');

                            IEnumerable enumerable = null;
                            // A single name must be a registered variable; its first list element
                            // is used as the sequence.
                            if (command.Length == 1)
                            {
                                var variable = command[0];
                                if (Variables.ContainsKey(variable))
                                    enumerable = (IEnumerable)Variables[variable][0];
                                else
                                    throw new Exception($"Fehler beim Auflösen von {start}: Variable {variable}");
                            }
                            else if (command.Length >= 2)
                            {
                                // For a path, the first part names the variable and the rest is
                                // resolved on its value by ClassTools.Resolve; if the variable is
                                // not registered, ResolveUnknownFunc is asked with the path
                                // wrapped as '${...}'.
                                var obj = command[0];
                                var rest = StringTools.Join(command.Skip(1), ".");
                                if (Variables.TryGetValue(obj, out List<object> listValues))
                                    enumerable = (IEnumerable)ClassTools.Resolve(listValues[0], rest);
                                else if (ResolveUnknownFunc != null && ResolveUnknownFunc(this, "${" + start.Groups["enumerable"].Value + "}", out object result))
                                    enumerable = (IEnumerable)result;
                                else
                                    throw new Exception("Could not resolve variable \"" + obj + "\" at " + start.Groups["enumerable"].Value + " in document.");
                            }
                            else
                                throw new Exception($"Fehler beim Auflösen von {start}: wie konnte das denn passieren?");

                            // The instance name's current binding is saved so a name reused by
                            // nested loops gets its outer value back afterwards.
                            string innerVariableName = start.Groups["instance"].Value.Trim();
                            var existed = Variables.ContainsKey(innerVariableName);
                            var previousVariable = existed ? Variables[innerVariableName] : null;
                            var insertions = new List<XmlTag>();

                            // An empty sequence adds nothing to inner, so the block body
                            // disappears from the output.
                            foreach (var obj in enumerable)
                            {
                                // Bound as value plus empty default text, the same two-element
                                // shape that SubstituteVariable reads.
                                Variables[innerVariableName] = new List<object> { obj, "" };

                                // Each item gets fresh clones of the body, so the body itself
                                // stays unchanged for the next item.
                                insertions = after.Select(t => t.Clone() as XmlTag).ToList();
                                var temp = new XmlTag("parent", false);
                                temp.Tags = insertions;
                                // Variables run before nested structures so conditions and inner
                                // loops see item values, and again after for placeholders that
                                // nested expansions brought in.
                                SubstituteVariables(temp);
                                SubstituteStructures(temp);
                                SubstituteVariables(temp);

                                inner.AddRange(temp.Tags);
                            }

                            // Union returns distinct tags in their original order; the clones are
                            // new objects, so every copy is kept.
                            split.Tags = before.Union(inner).Union(end).ToList();

                            // If the expansion left the parent empty, it and any ancestors emptied
                            // by its removal are removed.
                            UnlinkIfEmpty(split);

                            // Restores or removes the loop variable so it does not carry over into
                            // text after the block.
                            if (existed)
                                Variables[innerVariableName] = previousVariable;
                            else
                                Variables.Remove(innerVariableName);
                        }
                        else if (start.Value.StartsWith("@if", StringComparison.OrdinalIgnoreCase))
                        {
                            // The condition includes its outer parentheses; when it evaluates to
                            // false inner stays empty and the body is dropped.
                            var condition = start.Groups["condition"].Value.Trim();
                            if (Evaluate(condition))
                                inner = after;
                            split.Tags = before.Union(inner).Union(end).ToList();
                            UnlinkIfEmpty(split);
                        }
                    }
                    else
                        throw new Exception("Structure object is started but not terminated (" + start.Value + ")");
            } while (repeat);
        }

        /// <summary>
        /// Entfernt die XmlTags rekursiv falls sie leer sind
        /// </summary>
        public void UnlinkIfEmpty(XmlTag tag)
        {
            // The parent is read before the tag is detached, so the check can continue upward.
            var parent = tag.ParentTag;

            var unlink = false;
            // A paragraph without runs, a cell without paragraph or table, and a row without cells
            // count as empty; removing a row's only cell leaves the row empty, so the recursion
            // removes the row as well.
            if (tag.Name == "w:p" && !tag.Tags.Any(t => t.Name == "w:r"))
            {
                tag.Unlink();
                unlink = true;
            }
            if (tag.Name == "w:tc" && !tag.Tags.Any(t => t.Name == "w:p" || t.Name == "w:tbl"))
            {
                tag.Unlink();
                unlink = true;
            }
            if (tag.Name == "w:tr" && !tag.Tags.Any(t => t.Name == "w:tc"))
            {
                tag.Unlink();
                unlink = true;
            }

            // The parent is checked only after a removal, since an unchanged tag cannot have
            // emptied it.
            if (unlink)
                UnlinkIfEmpty(parent);
        }

        /// <summary>
        /// Wertet eine Bedingung via dem Interpreter aus
        /// </summary>
        private bool Evaluate(string condition)
        {
            bool result = false;

            // Umwandeln der "abartigen Anführungszeichen"
            string _condition = condition.Replace('“', '"').Replace('”', '"').Replace('„', '"');
            try
            {
                // The expression is compiled with this document as context; any failure is
                // rethrown with the original condition text and the cause as inner exception.
                result = BoolExpression.Compile(_condition, this).Evalute();
            }
            catch (Exception e)
            {
                throw new Exception("Unable to evaluate '" + condition + "'!", e);
            }

            return result;
        }



        /// <summary>
        /// Regex für die Variable im Inline Code
        /// </summary>
        private static Regex RegexVar = new(@"\${((?'var'.*?)(?:\.+[a-z|A-Z|0-9]*)*)(?:\[([^\}]*)\])?}", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für @foreach Blöcke im Text
        /// </summary>
        private static Regex RegexForeach = new(@"@foreach\s*\((?'enumerable'.+?) as (?'instance'.+?)\)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für @if Blöcke im Text
        /// </summary>
        private static Regex RegexCondition = new(@"@if\s*(?'condition'\((?>\((?<c>)|[^()]+|\)(?<-c>))*(?(c)(?!))\))", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für @script Blöcke im Text
        /// </summary>
        private static Regex RegexScript = new(@"@script\s*(?'script'\{(?>\{(?<c>)|[^{}]+|\}(?<-c>))*(?(c)(?!))\})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für die Variable im @script Block
        /// </summary>
        private static Regex RegexClassVar = new(@"@var\s*\{(?'variable'(?>\{(?<c>)|[^{}]+|\}(?<-c>))*(?(c)(?!)))\}", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für @end Blöcke im Text
        /// </summary>
        private static Regex RegexEnd = new(@"@end", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Regex für @comment Blöcke im Text
        /// </summary>
        private static Regex RegexComment = new(@"@comment", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>
        /// Gibt den Regex für die Variable zurück
        /// </summary>
        public virtual Regex VariablesFinder => RegexVar;

        /// <summary>
        /// Gibt die Gruppe mit Variablennamen zurück
        /// </summary>
        public virtual Group GetGroup(Match match) => match.Groups["var"];

        /// <summary>
        /// Löst einen gefundenen Match einhand der Spezifikationen auf
        /// Falls das ganze Match dem Var Name entspricht, wird die alleinige Variable zurückgegeben
        /// Andernfalls entsprechend ein Evaluator aufgerufen werden, um die konkrete Eigenschaft
        /// in dem hierarchischem Objekt (nach einem '.') herauszufiltern
        /// </summary>
        /// <param name="match">Den Match auf einen Text</param>
        /// <param name="entry">Einen Eintrag auf eine Variable</param>
        public virtual object ResolveVariable(Match match, object entry)
        {
            object result = null;

            if (entry != null)
            {
                var varGroup = match.Groups["var"];
                // Group 1 holds the whole name inside ${...} without the bracketed format, and the
                // var group only its first part; '${Order}' therefore returns the entry itself.
                if (match.Groups[1].Value == varGroup.Value)
                    result = entry;
                else
                {
                    // For '${Order.Customer.Name}' removing 'Order.' leaves 'Customer.Name', which
                    // is resolved on the entry.
                    string prop = match.Groups[1].Value.Replace(varGroup.Value + ".", "");

                    try
                    {
                        // Without a ResolveFunc the result is null, so the caller falls back to
                        // the default text.
                        result = ResolveFunc?.Invoke(entry, prop);
                    }
                    catch (Exception ex)
                    {
                        // A failing lookup puts the exception message into the document instead of
                        // stopping the substitution.
                        result = ex.Message;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Cache shared by SubstituteVariables and SubstituteVariable: the Index is reused while
        /// the same root is searched and is set to null after every change to the tree.
        /// </summary>
        XmlTag _lastRoot { get; set; } = null;
        Index _lastIndex = null;
        /// <summary>
        /// Ersetzt die nächste Instanz einer Variablen im Inline Code
        /// anhand der Reflection der Variable selbst
        /// </summary>
        /// <param name="root">Root element im Xml Tree für die Suche nach Variablen</param>
        /// <param name="start">Start Stelle im String</param>
        public int SubstituteVariable(XmlTag root, int start)
        {
            var nextStart = -1;
            Index index = null;
            if (root == _lastRoot && _lastIndex != null)
                index = _lastIndex;
            else
            {
                _lastIndex = new Index(new List<XmlTag> { root });
                _lastRoot = root;
                index = _lastIndex;
            }

            // Matching starts at start; the lazy var group ends at the first dot, and group 2
            // holds an optional bracketed format, e.g. '${Logo[50%;30%]}' or '${Price[N2]}'.
            var matches = RegexVar.Match(index.Text, start);
            if (matches.Success)
            {
                // Positions refer to the current index text; after a skipped match the search
                // resumes one character further.
                nextStart = matches.Index;

                var varName = GetGroup(matches);
                // Lookup uses the upper-cased name, so entries must be stored under upper-case
                // keys to be found; value[0] is the object, value[1] the default text for a null
                // result.
                if (Variables.TryGetValue(varName.Value.ToUpper(), out List<object> value))
                {
                    var toString = ResolveVariable(matches, value[0]);

                    Image image = null;
                    // An Image result is embedded as a drawing instead of text.
                    if (toString != null && (image = toString as Image) != null)
                    {
                        var relationId = RegisterImage(image);
                        // A format of '50%;30%' limits width to 50% and height to 30% of the
                        // usable page; values are clamped to 0 through 100, and any other format
                        // keeps 100%.
                        var format = !string.IsNullOrEmpty(matches.Groups[2].Value) ? matches.Groups[2].Value : null;
                        decimal widthPercent = 100;
                        decimal heightPercent = 100;
                        if (format != null)
                        {
                            var split = format.Split(';');
                            if (split.Length == 2 && split.All(p => p.Trim().EndsWith("%")))
                            {
                                decimal widthValue;
                                if (decimal.TryParse(split[0].Trim().Substring(0, split[0].Trim().Length - 1), out widthValue))
                                    widthPercent = Math.Min(Math.Max(widthValue, 0), 100);
                                decimal heightValue;
                                if (decimal.TryParse(split[1].Trim().Substring(0, split[1].Trim().Length - 1), out heightValue))
                                    heightPercent = Math.Min(Math.Max(heightValue, 0), 100);
                            }
                        }

                        // Page size and margins come from the first section properties and are
                        // converted from twips to points.
                        var pageSize = Xml.Query("w\\:pgSz").First();
                        var pageMargin = Xml.Query("w\\:pgMar").First();
                        decimal pageHeight = WordUtil.TwipToPoint(decimal.Parse(pageSize["w:h"]));
                        decimal pageWidth = WordUtil.TwipToPoint(decimal.Parse(pageSize["w:w"]));
                        decimal pageTop = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:top"]));
                        decimal pageRight = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:right"]));
                        decimal pageBottom = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:bottom"]));
                        decimal pageLeft = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:left"]));
                        decimal pageHeader = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:header"]));
                        decimal pageFooter = WordUtil.TwipToPoint(decimal.Parse(pageMargin["w:footer"]));
                        // Usable width subtracts left and right margins; usable height also
                        // subtracts the header and footer distances.
                        decimal width2 = (pageWidth - (pageRight + pageLeft)) * widthPercent / 100;
                        decimal height2 = (pageHeight - (pageTop + pageBottom + pageHeader + pageFooter)) * heightPercent / 100;
                        int imageWidth = image.Width;
                        int imageHeight = image.Height;
                        // Picks the scale that fits both limits and never enlarges: a usable box
                        // of 450 x 600 and an image of 900 x 300 give ratios 0.5 and 2, so 0.5 and
                        // a size of 450 x 150 before conversion to EMU.
                        var ratio = Math.Min(width2 / imageWidth, height2 / imageHeight);
                        ratio = Math.Min(ratio, 1);
                        decimal width = Math.Round(WordUtil.PointToEmu(ratio * imageWidth), MidpointRounding.AwayFromZero);
                        decimal height = Math.Round(WordUtil.PointToEmu(ratio * imageHeight), MidpointRounding.AwayFromZero);
                        var replaceTag = new XmlTag();
                        // The drawing markup references the registered image by relationship id
                        // and uses the computed size for both extent and transform.
                        replaceTag.Parse(BufferedReader.Create(
                    $@"<w:drawing>
	<wp:inline distT=""0"" distB=""0"" distL=""0"" distR=""0"" wp14:anchorId=""1B6BDD57"" wp14:editId=""7791CDAD"">
		<wp:extent cx=""{width}"" cy=""{height}""/>
		<wp:effectExtent l=""0"" t=""0"" r=""0"" b=""7620""/>
		<wp:docPr id=""1"" name=""Grafik 1""/>
		<wp:cNvGraphicFramePr>
			<a:graphicFrameLocks xmlns:a=""http://schemas.openxmlformats.org/drawingml/2006/main"" noChangeAspect=""1""/>
		</wp:cNvGraphicFramePr>
        <a:graphic xmlns:a=""http://schemas.openxmlformats.org/drawingml/2006/main"">
		    <a:graphicData uri=""http://schemas.openxmlformats.org/drawingml/2006/picture"">
			    <pic:pic xmlns:pic=""http://schemas.openxmlformats.org/drawingml/2006/picture"">
				    <pic:nvPicPr><pic:cNvPr id=""0"" name=""Picture 1""/>
					    <pic:cNvPicPr>
						    <a:picLocks noChangeAspect=""1"" noChangeArrowheads=""1""/>
					    </pic:cNvPicPr>
				    </pic:nvPicPr>
				    <pic:blipFill>
					    <a:blip r:embed=""{relationId}"">
					        <a:extLst>
						        <a:ext uri=""{{28A0092B-C50C-407E-A947-70E740481C1C}}"">
							        <a14:useLocalDpi xmlns:a14=""http://schemas.microsoft.com/office/drawing/2010/main"" val=""0""/>
						        </a:ext>
					        </a:extLst>
					    </a:blip>
                        <a:srcRect/>
					    <a:stretch>
						    <a:fillRect/>
					    </a:stretch>
				    </pic:blipFill>
				    <pic:spPr bwMode=""auto"">
					    <a:xfrm>
						    <a:off x=""0"" y=""0""/>
						    <a:ext cx=""{width}"" cy=""{height}""/>
					    </a:xfrm>
                        <a:prstGeom prst=""rect"">
						    <a:avLst/>
					    </a:prstGeom>
					    <a:noFill/>
					    <a:ln>
						    <a:noFill/>
					    </a:ln>
				    </pic:spPr>
			    </pic:pic>
		    </a:graphicData>
		</a:graphic>
	</wp:inline>
</w:drawing>".Trim()));
                        // An image produced by resolving a property is disposed after encoding;
                        // the image stored in the variable itself is kept for later passes.
                        if (!ReferenceEquals(image, value[0]))
                            image.Dispose();
                        // The placeholder text is isolated into its own tag, whose content is
                        // replaced by the drawing.
                        var substitute = index.SplitAndMerge(matches);
                        substitute.Content = new List<XmlBase> { replaceTag };

                        Debug.WriteLine("Inserted Image: '" + matches.Value + "'");
                        // The search continues one past the match start in a rebuilt index.
                        nextStart++;
                        _lastIndex = null;
                    }
                    else
                    {
                        // Non-null values become text through ToString, called with the bracket
                        // content as argument when present, e.g. N2 for a number; a null result
                        // uses the default text from value[1].
                        var newValue = toString != null ? (string)ClassTools.InvokeMethod(toString, "ToString", !string.IsNullOrEmpty(matches.Groups[2].Value) ? new object[] { matches.Groups[2].Value } : new object[0]) : (string)value[1];
                        // Restarting from 0 after a change is needed because replaced text shifts
                        // positions; if the value equals the placeholder text, the search advances
                        // instead, so the loop cannot repeat endlessly.
                        if (matches.Value != newValue)
                        {
                            Replace(index, matches, newValue);
                            nextStart = 0;
                            _lastIndex = null;
                        }
                        else
                            nextStart++;

                        Debug.WriteLine("Replaced Var: '" + matches.Value + "' -> '" + newValue + "'");
                    }
                }
                else
                {
                    // Dynamic resolve
                    if (ResolveUnknownFunc != null && ResolveUnknownFunc(this, matches.Value, out object resolved))
                    {
                        // ResolveUnknownFunc received the full placeholder text; a null result
                        // becomes an empty string.
                        var newValue = resolved?.ToString() ?? "";
                        if (matches.Value != newValue)
                        {
                            Replace(index, matches, newValue);
                            nextStart = 0;
                            _lastIndex = null;
                        }
                        else
                            nextStart++;

                        Debug.WriteLine("Replaced Unknown: '" + matches.Value + "' -> '" + newValue + "'");
                    }
                    else
                    {
                        // Placeholders that cannot be resolved stay in the text and are stepped
                        // over.
                        nextStart++;
                    }
                }
            }

            return nextStart;
        }

        /// <summary>
        /// Writes newValue into the isolated placeholder text; each further line adds a break run
        /// and a new text run after the current run, so 'A\nB' becomes runs 'A', a w:br run and
        /// 'B'.
        /// </summary>
        public void Replace(Index i, Match match, string newValue)
        {
            var splitted = i.SplitAndMerge(match);
            // Ersetzt alle "\r\n", "\n", "\r" die man in der Textrepräsentierung vom VariablenWert so findet
            // mit echten Zeilenumbrüchen. 
            // Beide verbleibenden Elemente werden duch den Text ersetzt
            var split = newValue.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            bool first = true;
            foreach (var line in split)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    // Position of the current run inside its paragraph; the break run and the next
                    // text run are inserted right after it.
                    var index = splitted.ParentTag.Index;
                    // The break run is a copy of the run whose whole content is a single w:br
                    // element.
                    var newTag = splitted.Parent.Clone() as XmlTag;
                    newTag.Content = new List<XmlBase> { new XmlTag { IsSingle = true, Name = "w:br" } };

                    // The next text run copies the run with its properties and an emptied w:t,
                    // which receives the next line.
                    var repeat = splitted.Parent.Clone() as XmlTag;
                    var t = repeat.Query(@"w\:t").First();
                    t.XmlText = "";

                    splitted.ParentTag.ParentTag.Insert(index + 1, newTag);
                    splitted.ParentTag.ParentTag.Insert(index + 2, repeat);
                    // Later lines are written into this new text element, so each further break
                    // goes after the previously inserted run.
                    splitted = t;
                }

                splitted.XmlText = line;
            }
        }


        /// <summary>
        /// Takes the highest numeric suffix of all relationship ids plus one: rId1, rId7 and rId3
        /// give 8; ids whose rest is not a number are ignored, and with none at all the result is
        /// 1.
        /// </summary>
        public int NextRelationId
        {
            get
            {
                var nextRelationOverall = 0;
                foreach (var relation in Xml.Query("Relationship"))
                {
                    var relationNum = 0;
                    // Substring(3) strips the three-character 'rId' prefix before parsing.
                    if (int.TryParse(relation["Id"].Substring(3), out relationNum))
                    {
                        if (relationNum > nextRelationOverall)
                            nextRelationOverall = relationNum;
                    }
                }
                return nextRelationOverall + 1;
            }
        }

        public string RegisterImage(Image image)
        {
            // The image is stored as a new part of the flat package, with its relationship added
            // to the document relationships part.
            var package = Xml.Query(@"pkg\:package").First();
            var rels = Xml.Query(@"pkg\:part[pkg\:name=""/word/_rels/document.xml.rels""]").FirstOrDefault();
            var addr = NextRelationId;
            // Without a relationships part, one is created with the five listed relationships
            // numbered from addr, and addr moves six ahead: addr 1 gives them rId1 to rId5 and the
            // image rId7.
            if (rels == null)
            {
                rels = new XmlTag();
                rels.Parse(BufferedReader.Create($@"
<pkg:part pkg:name=""/word/_rels/document.xml.rels"" pkg:contentType=""application/vnd.openxmlformats-package.relationships+xml"" pkg:padding=""256"">
	<pkg:xmlData>
	<Relationships xmlns=""http://schemas.openxmlformats.org/package/2006/relationships"">
		<Relationship Id=""rId{addr + 2}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/webSettings"" Target=""webSettings.xml""/>
		<Relationship Id=""rId{addr + 1}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/settings"" Target=""settings.xml""/>
		<Relationship Id=""rId{addr}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles"" Target=""styles.xml""/>
		<Relationship Id=""rId{addr + 4}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme"" Target=""theme/theme1.xml""/>
		<Relationship Id=""rId{addr + 3}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/fontTable"" Target=""fontTable.xml""/>
	</Relationships>
	</pkg:xmlData>
</pkg:part>".Trim()));

                addr += 6;
                package.Add(rels);
            }

            var rel = new XmlTag();
            // Relationship id and media file name share one number, e.g. rId8 and
            // media/image8.png.
            rel.Parse(BufferedReader.Create($@"<Relationship Id=""rId{addr}"" Type=""http://schemas.openxmlformats.org/officeDocument/2006/relationships/image"" Target=""media/image{addr}.png""/>".Trim()));
            rels.Query("Relationships").First().Add(rel);

            var imageTag = new XmlTag();
            // The image is encoded as PNG base64 and split into lines of 76 characters inside
            // binaryData.
            imageTag.Parse(BufferedReader.Create(
$@"<pkg:part pkg:name=""/word/media/image{addr}.png"" pkg:contentType=""image/png"" pkg:compression=""store"">
            <pkg:binaryData>{string.Join(Environment.NewLine, SplitOnLength(ImageTools.ToBase64(image, System.Drawing.Imaging.ImageFormat.Png, false), 76))}</pkg:binaryData>
</pkg:part>".Trim()));
            package.Add(imageTag);

            // The returned id is what the drawing's r:embed attribute refers to.
            return string.Format("rId{0}", addr);
        }

        /// <summary>
        /// Yields consecutive chunks of length characters and a shorter last chunk: 200 characters
        /// with length 76 give 76, 76 and 48; an empty string yields nothing.
        /// </summary>
        private static IEnumerable<string> SplitOnLength(string input, int length)
        {
            int index = 0;
            while (index < input.Length)
            {
                if (index + length < input.Length)
                    yield return input.Substring(index, length);
                else
                    yield return input.Substring(index);
                index += length;
            }
        }

        public delegate bool ResolveUnknown(WordXmlDocument doc, string match, out object obj);

        /// <summary>
        /// Dynamische Auflösung für unbekannte Variablen + Wert (inne-er-halb des ${...})
        /// </summary>
        public ResolveUnknown ResolveUnknownFunc = null;
    }
}
