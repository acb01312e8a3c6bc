/*
 * Wraps a Word document driven through Office COM interop. It loads a file into a Word
 * application, fills `${key.path}` placeholders from registered objects, expands table rows
 * between `@foreach(...)` and `@end` marker rows, and then saves, prints or exports the result.
 * Application, Variables and Tables must be non-null before Load and the substitution calls,
 * because the code dereferences them directly. Substitution runs in place through Word
 * Find/Replace, or, when the static NewSubstitution flag is set, through WordXmlDocument, whose
 * temporary file is then reloaded. A process-exit handler quits the static WordApplication without
 * saving when it has no documents or is hidden.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using _Word = Microsoft.Office.Interop.Word;

namespace Valtevel.Tools.Office
{
    public partial class WordDocument : IDisposable
    {
        public static bool KeepAlive { get; set; } = false;

        /// <summary>
        /// Runs once per AppDomain before the type is first used, so the exit handler is registered
        /// a single time no matter how many documents are created.
        /// </summary>
        static WordDocument()
        {
            AppDomain.CurrentDomain.ProcessExit += WordDestruction;
        }

        private static void WordDestruction(object sender, EventArgs e)
        {
            object saveOption = _Word.WdSaveOptions.wdDoNotSaveChanges;
            try
            {
                // Quits only when Word has no open documents or is not visible, so a visible Word
                // window that still shows documents is left running. Any exception from the COM
                // calls is swallowed so that process exit carries on.
                if (WordApplication != null && (WordApplication.Documents.Count == 0 || !WordApplication.Visible))
                {
                    WordApplication.Quit(ref saveOption, ref missing, ref missing);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The exit handler looks only at this static instance, while every instance method here
        /// works through the per-instance Application property.
        /// </summary>
        public static _Word.Application WordApplication { get; set; }
        public _Word.Application Application { get; set; }
        public _Word.Document Document { get; set; }

        /// <summary>
        /// Each entry maps a key to a two-element list: index 0 is the source object and index 1 is
        /// the default string used when resolution yields null (see RegisterVariable).
        /// </summary>
        public Dictionary<string, List<Object>> Variables { get; set; }
        public Dictionary<string, List<Object>> Tables { get; set; }

        /// <summary>
        /// When true, Show, Print, SaveToFS and SaveAsPdf each call SubstituteAllVariables(false)
        /// before they act. SaveAsHTML does not.
        /// </summary>
        public bool AutoSubstituteVariables { get; set; }

        public bool AutoCloseApp { get; set; }

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                // Word collections are 1-based, hence i + 1. Each paragraph is prefixed with "
                // \r\n ", so two paragraphs "A\r" and "B\r" give " \r\n A\r \r\n B\r".
                for (int i = 0; i < Document.Paragraphs.Count; ++i)
                {
                    sb.Append(" \r\n " + Document.Paragraphs[i + 1].Range.Text.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// When subscribed to Word's DocumentBeforeSave, raises OnSave with this wrapper as both
        /// sender and document. It does not check which document Word is saving and leaves SaveAsUI
        /// and Cancel unchanged.
        /// </summary>
        private void Application_DocumentBeforeSave(_Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            this.OnSave?.Invoke(this, this);
        }

        /// <summary>
        /// Gets or Sets whether the warning "SaveAs?" is shown in very first step or not.
        /// <remarks>This changes Microsoft Registry Key "AlertIfNotDefault"</remarks>
        /// </summary>
        public static bool? AlertIfNotDefault
        {
            get
            {
                bool? value = null;

                try
                {
                    // The CurVer value gives the installed Word version. For example,
                    // "Word.Application.16" splits to "16", which becomes "16.0" and selects the
                    // per-user Office 16.0 Word Options key.
                    RegistryTree wordAppVersion = new RegistryTree(@"\Word.Application\CurVer", RegistryTree.RegistryScope.HKEY_CLASSES_ROOT);
                    string wordver = wordAppVersion.ReadString(null);

                    if (wordver != null)
                    {
                        wordver = wordver.Split('.').Last() + ".0";
                        RegistryTree wordOptions = new RegistryTree(@"\Microsoft\Office\" + wordver + @"\Word\Options", RegistryTree.RegistryScope.HKEY_CURRENT_USER, "SOFTWARE");

                        value = Convert.ToBoolean(wordOptions.Read("AlertIfNotDefault"));
                    }
                }
                catch { }

                // Stays null when the version lookup or the read fails, because every exception is
                // swallowed.
                return value;
            }
            set
            {
                try
                {
                    RegistryTree wordAppVersion = new RegistryTree(@"\Word.Application\CurVer", RegistryTree.RegistryScope.HKEY_CLASSES_ROOT);
                    string wordver = wordAppVersion.ReadString(null);

                    RegistryTree wordOptions = null;

                    // Writes only when a version was found. Any failure is swallowed, so the
                    // setter can do nothing without any sign to the caller.
                    if (wordver != null)
                    {
                        wordver = wordver.Split('.').Last() + ".0";
                        wordOptions = new RegistryTree(@"\Microsoft\Office\" + wordver + @"\Word\Options", RegistryTree.RegistryScope.HKEY_CURRENT_USER, "SOFTWARE");
                    }

                    if (wordOptions != null)
                    {
                        wordOptions = new RegistryTree(@"\Microsoft\Office\" + wordver + @"\Word\Options", RegistryTree.RegistryScope.HKEY_CURRENT_USER, "SOFTWARE");

                        wordOptions.Write("AlertIfNotDefault", value, RegistryValueKind.DWord);
                    }
                }
                catch { }
            }
        }

        private bool? _preAlertIfNotDefault = null;
        private bool _IsClosed;

        /// <summary>
        /// Passed by ref for optional COM parameters so that Word applies its own defaults for
        /// them.
        /// </summary>
        public static object missing = System.Reflection.Missing.Value;
        public static object EndOfDoc = "\\endofdoc";
        public delegate void WordDocumentHandler(object sender, WordDocument doc);
        public event WordDocumentHandler OnSave;

        /// <summary>
        /// Set by Load and used by Save in NewSubstitution mode. After an XML substitution,
        /// Load(tmp) replaces it with the temporary file path, so a later Save writes to that path.
        /// </summary>
        public string _Filename { get; set; }

        public void Load(object filename)
        {
            if (filename == null)
            {
                throw new Exception(string.Format("WordDocumet.Load({0}): no filename specified!", filename));
            }

            // Recorded before the application checks, so a Load that throws afterwards still
            // leaves _Filename changed.
            _Filename = filename.ToString();

            if (Application == null)
            {
                throw new Exception(string.Format("WordDocumet.Load({0}): WordDocumet.Application is NULL!", filename));
            }

            if (Application.Documents == null)
            {
                throw new Exception(string.Format("WordDocumet.Load({0}): WordDocumet.Application.Documents is NULL!", filename));
            }

            try
            {
                // If Word already has a document with exactly this full path (case-sensitive
                // string comparison), the application window is activated. Errors while
                // enumerating are ignored, and the file is opened in the next step either way.
                foreach (_Word.Document doc in Application.Documents)
                {
                    string fname = doc.FullName;
                    if (fname == (string)filename)
                    {
                        Application.Activate();
                    }
                }
            }
            catch { }

            // Every optional open parameter is left to Word's default. Only the file name is
            // supplied.
            Document = Application.Documents.OpenNoRepairDialog(ref filename,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing);

            if (Document == null)
            {
                throw new Exception(string.Format(
                    "WordDocumet.Load({0}): Document cannot be loaded! Try to create a 'Desktop' directory inside of 'C:\\Windows\\SysWOW64\\config\\systemprofile' and don't ask, why!", filename));
            }

            Document.Activate();
        }

        public void Save()
        {
            // In XML-substitution mode the document is saved under _Filename in Word's default
            // format. Otherwise Documents.Save is called, which acts on all documents open in this
            // Word instance; its first argument (true) is Word's NoPrompt flag.
            if (NewSubstitution)
            {
                Document.SaveAs(_Filename, WdSaveFormat.wdFormatDocumentDefault);
            }
            else
            { 
                object doNotSaveChanges = true;
                object originalFormat = _Word.WdOriginalFormat.wdWordDocument;
                Application.Documents.Save(ref doNotSaveChanges, ref originalFormat);
            }
        }

        /// <summary>
        /// Switches the placeholder character class used by both substitution methods, and makes
        /// SubstituteVariables skip its trailing "$key^p" cleanup.
        /// </summary>
        public bool TestMode { get; set; }

        /// <summary>
        /// Static, so one setting chooses the substitution path (XML reload or in-place
        /// Find/Replace) and the Save behaviour for every instance.
        /// </summary>
        public static bool NewSubstitution { get; set; } = false;
        public static bool AutoSubstituteVars { get; set; } = true;

        /// <summary>
        /// Shows the Microsoft Word Document Window
        /// </summary>
        public void Show()
        {
            // Substitution runs before Word is made visible, so the user never sees the raw
            // placeholders.
            if (AutoSubstituteVariables)
            {
                SubstituteAllVariables(false);
            }

            Application.Visible = true;
            Document.Activate();

            Application.ShowMe();
        }

        /// <summary>
        /// Closes the Microsoft Word Document Window
        /// </summary>
        public void Dispose() => Close();

        /// <summary>
        /// Prints out the Document on the specified printer
        /// </summary>
        /// <param name="printer">name of the printer to print on</param>
        public void Print(string printer)
        {
            // Forwards with autoClose false, leaving Word running after the job is sent.
            Print(printer, false);
        }

        /// <summary>
        /// Prints out the Document on the specified printer
        /// </summary>
        /// <param name="printer">name of the printer to print on</param>
        public void Print(string printer, bool autoClose)
        {
            if (AutoSubstituteVariables)
            {
                SubstituteAllVariables(false);
            }

            object oStartPage = "1";
            object oEndPage = "";
            object oRange = WdPrintOutRange.wdPrintAllDocument;
            object oItem = WdPrintOutItem.wdPrintDocumentContent;
            object oPages = WdPrintOutPages.wdPrintAllPages;
            object oFalse = false;
            object oTrue = true;
            object oInBg = false;

            // The active printer is an application-wide Word setting, so the previous one is saved
            // here and restored once PrintOut returns.
            var oDefaultPrinterName = Application.ActivePrinter;
            Application.ActivePrinter = printer;

            // Arguments are matched by position, not by variable name. Background is false, so the
            // call waits for Word to finish spooling before the printer is switched back; "1"
            // fills the Copies slot, and collation is on.
            Document.PrintOut(ref oFalse, ref oInBg, ref oRange, ref missing,
                    ref missing, ref missing, ref oItem, ref oStartPage,
                    ref oEndPage, ref oPages, ref oFalse, ref oTrue, ref missing,
                    ref oFalse, ref missing, ref missing, ref missing, ref missing);

            Application.ActivePrinter = oDefaultPrinterName;

            if (autoClose)
            {
                // Quits the whole Word application without saving changes, unlike SaveToFS and
                // SaveAsPdf, which call Close.
                Application.Quit(ref oFalse, ref missing, ref missing);
            }
        }

        /// <summary>
        /// Save Document to filesystem
        /// </summary>
        /// <param name="filename">full path and filename</param>
        /// <param name="autoClose">if true, Close()</param>
        public void SaveToFS(string filename, bool autoClose = false)
        {
            if (AutoSubstituteVariables)
            {
                SubstituteAllVariables(false);
            }

            // An existing file at the target path is removed first, so SaveAs always writes a new
            // file there.
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            Document.SaveAs(filename, WdSaveFormat.wdFormatDocumentDefault);

            if (autoClose)
            {
                Close();
            }
        }

        /// <summary>
        /// Save Dokument as PDF
        /// </summary>
        /// <param name="filename">full path and filename</param>
        /// <param name="autoClose">if true, close the Word Application after saving</param>
        public void SaveAsPdf(string filename, bool autoClose = false)
        {
            if (AutoSubstituteVariables)
            {
                SubstituteAllVariables(false);
            }

            // Forward slashes become backslashes before both the existence check and the save. For
            // example, "C:/out/a.pdf" becomes "C:\out\a.pdf".
            object value = filename.Replace("/", @"\");
            object fileFormat = WdSaveFormat.wdFormatPDF;

            if (File.Exists((string)value))
            {
                File.Delete((string)value);
            }

            Document.SaveAs(ref value, ref fileFormat, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing);

            if (autoClose)
            {
                Close();
            }
        }

        public void RemoveBlankPages()
        {
            var paragraphs = Document.Paragraphs;
            // Walks backwards so that deleting a paragraph does not shift the indexes of
            // paragraphs not yet visited.
            for (int i = paragraphs.Count; i >= 1; i--)
            {
                Paragraph p = paragraphs[i];
                // A paragraph counts as blank when its text, paragraph mark included, trims to
                // empty. It is deleted through the application Selection, which therefore moves.
                if (p.Range.Text.Trim() == string.Empty)
                {
                    p.Range.Select();

                    Application.Selection.Delete(ref missing);
                }
            }
        }

        public void SaveAsHTML(string filename, bool autoClose = false)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            // Uses Word's filtered HTML format. No automatic substitution runs here.
            Document.SaveAs(filename, WdSaveFormat.wdFormatFilteredHTML);

            if (autoClose)
            {
                Close();
            }
        }

        /// <summary>
        /// Replaces text in Document
        /// </summary>
        /// <param name="search">Text to search</param>
        /// <param name="replace">Text to replace</param>
        /// <param name="defaultValue">if replace is null, use this</param>
        public void Replace(string search, string replace, string defaultValue = "")
        {
            // Collapses the selection first, so a previous non-empty selection does not limit the
            // Find scope to that selection.
            Application.Selection.Collapse(ref missing);
            var find = Application.Selection.Find;
            Replace(search, replace, find, defaultValue);
        }

        /// <summary>
        /// Replaces text in Document
        /// </summary>
        /// <param name="search">Text to search</param>
        /// <param name="replace">Text to replace</param>
        /// <param name="finder">Word Find object</param>
        /// <param name="defaultValue">if replace is null, use this</param>
        /// <param name="depth">Do not join tmpLines to big</param>
        public void Replace(string search, string replace, _Word.Find finder, string defaultValue = "", int depth = 0)
        {
            try
            {
                var tmpLine = new StringBuilder();
                // Counts full 200-character blocks in the replacement after occurrences of the
                // search text are removed from it. The count is done only at depth 0, so the
                // recursive calls below never split again.
                for (int i = 0; i < replace?.Replace(search, "").Length / 200 && depth == 0; i++)
                {
                    tmpLine.Append("[temp" + i + "]");
                }

                // This keeps every single Replacement.Text short enough for Word's 255-character
                // limit. The placeholder is first replaced by a chain of markers, and each marker
                // is then replaced by one slice. For example, a 450-character value yields
                // "[temp0][temp1][temp2]", and the markers receive characters 0–199, 200–399 and
                // 400–449.
                if (tmpLine.Length > 0)
                {
                    // Occurrences of the search text are removed from the value, so filling in the
                    // chunks cannot bring the placeholder back into the document.
                    replace = replace.Replace(search, "");
                    tmpLine.Append("[temp" + (replace.Replace(search, "").Length / 200) + "]");

                    Replace(search, tmpLine.ToString(), finder, "", depth: 1);
                    for (int i = 0; i < replace.Replace(search, "").Length / 200 + 1; i++)
                    {
                        if (i != replace.Replace(search, "").Length / 200)
                        {
                            Replace("[temp" + i + "]", replace.Substring(i * 200, 200), finder, "", 1);
                        }
                        else
                        {
                            // The last marker takes the remainder. At an exact multiple of 200,
                            // for example 400 characters, that remainder is empty and the marker
                            // is simply removed.
                            Replace("[temp" + i + "]", replace.Substring(i * 200), finder, "", 1);
                        }
                    }
                }
                else
                {
                    finder.ClearFormatting();
                    finder.Text = search;
                    finder.Replacement.ClearFormatting();
                    // A null replacement falls back to defaultValue, which is empty by default, so
                    // the placeholder is deleted.
                    finder.Replacement.Text = replace ?? defaultValue;

                    object regEx, replaceTrans;
                    object matchCase, matchWholeWord, matchAllWordForms;
                    object forward, format, matchKashida, matchDiacritics;
                    object matchAlefHamza, matchControl;
                    object replaceOption;

                    replaceOption = _Word.WdReplace.wdReplaceAll;

                    matchCase = missing;
                    matchWholeWord = missing;
                    matchAllWordForms = missing;
                    forward = missing;
                    format = missing;
                    matchKashida = missing;
                    matchDiacritics = missing;
                    matchAlefHamza = missing;
                    matchControl = missing;
                    regEx = missing;
                    replaceTrans = missing;

                    // Every Execute slot except Replace is Missing, so the local variable names do
                    // not matter. Find text and replacement come from the finder's properties set
                    // above, and the other options keep the Find object's current settings.
                    finder.Execute(ref missing, ref matchCase,
                        ref matchWholeWord, ref matchAllWordForms, ref forward, ref format, ref missing,
                        ref missing, ref regEx, ref replaceTrans, ref replaceOption,
                        ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchControl);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the search text in the message and the original
                // exception inside. In the chunked path a failure can therefore be wrapped more
                // than once.
                throw new Exception("Fehler beim Ersetzen des Templates [search = '" + search + "']", ex);
            }
        }

        /// <summary>
        /// Replaces text in Document
        /// </summary>
        /// <param name="search">Text to search</param>
        /// <param name="replace">Text to replace</param>
        /// <param name="finder">Word Find object</param>
        /// <param name="defaultValue">if replace is null, use this</param>
        /// <param name="depth">Do not join tmpLines to big</param>
        public void ReplaceOne(string search, string replace, _Word.Find finder, string defaultValue = "", int depth = 0)
        {
            try
            {
                var tmpLine = new StringBuilder();
                for (int i = 0; i < replace?.Replace(search, "").Length / 200 && depth == 0; i++)
                {
                    tmpLine.Append("[temp" + i + "]");
                }

                // The length test is the same as in Replace, but no chunking happens. The
                // NotSupportedException is caught by the outer handler and reaches the caller as
                // the inner exception of the wrapper.
                if (tmpLine.Length > 0)
                {
                    throw new NotSupportedException("Replacement text is too long for a single replacement.");
                }
                else
                {
                    finder.ClearFormatting();
                    finder.Text = search;
                    finder.Replacement.ClearFormatting();
                    finder.Replacement.Text = replace ?? defaultValue;

                    object regEx, replaceTrans;
                    object matchCase, matchWholeWord, matchAllWordForms;
                    object forward, format, matchKashida, matchDiacritics;
                    object matchAlefHamza, matchControl;
                    object replaceOption;

                    // Replaces only the first match within the finder's range, instead of every
                    // match.
                    replaceOption = _Word.WdReplace.wdReplaceOne;

                    matchCase = missing;
                    matchWholeWord = missing;
                    matchAllWordForms = missing;
                    forward = missing;
                    format = missing;
                    matchKashida = missing;
                    matchDiacritics = missing;
                    matchAlefHamza = missing;
                    matchControl = missing;
                    regEx = missing;
                    replaceTrans = missing;

                    finder.Execute(ref missing, ref matchCase,
                        ref matchWholeWord, ref matchAllWordForms, ref forward, ref format, ref missing,
                        ref missing, ref regEx, ref replaceTrans, ref replaceOption,
                        ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchControl);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Fehler beim Ersetzen des Templates [search = '" + search + "']", ex);
            }
        }

        public void ReplaceWithImage(string search, System.Drawing.Image image, WdWrapType wrapType = WdWrapType.wdWrapInline)
        {
            if (image != null)
            {
                // Always uses the same file name in the temp folder, so each call overwrites the
                // previous image file.
                var filename = System.IO.Path.GetTempPath() + "\\tempImage.png";
                image.Save(filename);

                ReplaceWithImage(search, filename, wrapType);
            }
            else
            {
                // A null image removes the placeholder instead of inserting anything.
                Replace(search, "", "");
            }
        }

        public void ReplaceWithImage(string search, string filename, WdWrapType wrapType = WdWrapType.wdWrapInline)
        {
            var selection = Application.Selection;
            // Spans the whole main text story to test for the placeholder. Headers and footers are
            // not included in this check.
            selection.SetRange(0, Document.Characters.Count);

            if (selection.Text.Contains(search))
            {
                using (ImageTools.FromFile(filename))
                {
                    selection.Find.Text = search;

                    // wdReplaceNone only moves the selection onto the first match. The picture
                    // goes there, so only the first occurrence receives the image.
                    selection.Find.Execute(Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, WdReplace.wdReplaceNone,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing);

                    selection.Range.Select();
                    var newImage = selection.Range.InlineShapes.AddPicture(filename, false, true, Type.Missing);
                    // The inline picture is converted to a floating shape because the wrap type
                    // can only be set on a shape.
                    var nShape = newImage.ConvertToShape();
                    nShape.WrapFormat.Type = wrapType;
                }
                // Removes every remaining occurrence of the placeholder text in the selection's
                // range.
                Replace(search, "", "");
            }
        }

        public Paragraph NewParagraph(string txt)
        {
            // Adds the paragraph at the end of the content. The extra paragraph mark means the
            // next call starts on its own line.
            var paragraph = this.Document.Content.Paragraphs.Add(ref WordDocument.missing);
            paragraph.Range.Text = txt;
            paragraph.Range.InsertParagraphAfter();

            return paragraph;
        }

        public Table GetTable(int index)
        {
            // Word table indexes are 1-based, so GetTable(1) returns the first table.
            return this.Document.Tables[index];
        }

        public void RegisterVariable(string docVar, object obj, string defaultOnNull = "")
        {
            // The first registration of a key wins, and later calls with the same key are ignored.
            if (!Variables.ContainsKey(docVar))
            {
                Variables.Add(docVar, new List<object> { obj, defaultOnNull });
            }
        }

        public void RegisterTable(string tableIterator, List<object> objects)
        {
            // Dictionary.Add throws on a duplicate key, unlike RegisterVariable, which ignores it.
            Tables.Add(tableIterator, objects);
        }

        /// <summary>
        /// Shallow snapshot of Variables taken after the last XML substitution, used to skip work
        /// when nothing has changed.
        /// </summary>
        public Dictionary<string, List<Object>> _LastVariables { get; set; }

        /// <summary>
        /// Captured from the document's WordOpenXML on the first XML substitution and left
        /// unchanged after that.
        /// </summary>
        internal string _TemplateXml;

        /// <summary>
        /// XML-File simulation to give fields substitution abilities to Word
        /// </summary>
        public void SubstituteAllVariables(bool autoSave)
        {
            if (NewSubstitution)
            {
                // Reruns when nothing was substituted yet, or when Variables is non-empty and
                // differs in count, keys or list references. Lists are compared by reference, so
                // changing a registered list in place is not detected. An emptied Variables never
                // triggers a rerun.
                if (_LastVariables == null || ((Variables.Count > 0) && ((Variables.Count != _LastVariables.Count) || Variables.Any(kvp => !_LastVariables.ContainsKey(kvp.Key) || _LastVariables[kvp.Key] != kvp.Value))))
                {
                    _TemplateXml = _TemplateXml ?? Document.WordOpenXML;
                    var wxDoc = new WordXmlDocument(this);
                    wxDoc.SubstituteAllVariables();
                    string tmp = wxDoc.SaveToTemp();

                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                    // The open document is closed without saving before the generated temporary
                    // file is loaded in its place.
                    Document.Close(ref saveChanges, ref missing, ref missing);

                    this.Load(tmp);

                    if (autoSave)
                    {
                        this.Save();
                    }

                    // Copies the dictionary but not the lists, so the snapshot shares list objects
                    // with Variables.
                    _LastVariables = new Dictionary<string, List<Object>>(Variables);
                }
            }
            else
            {
                if (Variables.Any() || Tables.Any())
                {
                    // Tables are searched first and again as part of their section's body. A
                    // placeholder replaced in the first pass no longer matches in the second.
                    foreach (Table table in Document.Tables)
                    {
                        SubstituteVariables(table.Range);
                    }

                    foreach (Section sec in Document.Sections)
                    {
                        SubstituteVariables(sec.Range);
                        SubstituteVariables(sec.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
                        SubstituteVariables(sec.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
                    }
                }

                // Runs whether or not anything is registered, so `@foreach` rows are processed on
                // every in-place substitution.
                SubstituteTables();
            }
        }

        public int GetEndPage(_Word.Range r)
        {
            // Word returns Information as an object; the dynamic conversion makes it the int page
            // number on which the range ends.
            return (dynamic)r.Information[WdInformation.wdActiveEndPageNumber];
        }

        private void SubstituteTables()
        {
            foreach (Table t in Document.Tables)
            {
                int i = 1;
                bool expanding = false;
                try
                {
                    foreach (_Word.Row r in t.Rows)
                    {
                        string cmd = r.Cells[1].Range?.Text;

                        string @var = null;
                        System.Collections.IEnumerable collection = null;

                        // Each "@end" marker row is deleted when the walk reaches it, after its
                        // block has been expanded.
                        if (cmd.StartsWith("@end"))
                        {
                            r.Delete();
                        }

                        if (cmd.StartsWith("@foreach"))
                        {
                            expanding = true;
                            string args = cmd.SplitFirst('(')[1].SplitLast(')')[0];
                            var split = args.Split(new[] { " as " }, StringSplitOptions.None);

                            string[] parts = split[0].Trim().Split('.');

                            // diff counts the template rows between the `@foreach` row (index i)
                            // and the first "@end" row, found by rescanning the table from the
                            // top.
                            int lastIndex = 1, diff = 0;
                            if (parts.Length == 1)
                            {
                                // A one-part source such as `orders` is looked up in Tables. A
                                // two-part source such as `customer.Orders` resolves the property
                                // on the object registered under `customer`.
                                collection = (System.Collections.IEnumerable)Tables[parts[0]];
                            }
                            else if (parts.Length == 2)
                            {
                                var name = parts[0];
                                var prop = parts[1];

                                collection = (System.Collections.IEnumerable)Variables[name][0].Resolve(prop);
                            }
                            else
                            {
                                throw new NotSupportedException("Only one property level is supported in @foreach.");
                            }


                            // The text after " as " is the loop variable name, used in
                            // `${item.prop}` placeholders inside the template rows.
                            @var = split[1].Trim();
                            foreach (_Word.Row row in t.Rows)
                            {
                                string param = row.Cells[1].Range?.Text;
                                if (param.StartsWith("@end")) { break; }

                                if (lastIndex > i) { diff++; }
                                lastIndex++;
                            }

                            int colCount = 0;
                            foreach (var o in collection) { colCount++; }

                            // For each template row, one copy per item is inserted above it. For
                            // example, with `@foreach` in row 1, one template row and items A and
                            // B, new rows 2 and 3 are filled for A and B, the template moves to
                            // row 4 and is deleted below as row 1 + 1·2 + 1 = 4, and then the
                            // `@foreach` row itself is deleted.
                            for (int j = 1; j <= diff; j++)
                            {
                                int iterator = 1;
                                foreach (var o in collection)
                                {
                                    int offset = (i + (j - 1) * colCount);

                                    object beforeRow = t.Rows[offset + j + (iterator - 1)];
                                    Row newRow = t.Rows.Add(ref beforeRow);
                                    foreach (Cell c in t.Rows[offset + j].Cells)
                                    {
                                        var sourceRange = t.Rows[offset + j + iterator].Cells[c.ColumnIndex].Range;
                                        // The cell range ends with Word's end-of-cell mark, which
                                        // is left out so that only the cell content is copied.
                                        sourceRange.MoveEnd(WdUnits.wdCharacter, -1);
                                        newRow.Cells[c.ColumnIndex].Range.FormattedText = sourceRange.FormattedText;
                                        SubstituteVar(newRow.Cells[c.ColumnIndex].Range, @var, o);
                                    }

                                    iterator++;
                                }
                            }

                            for (int j = 1; j <= diff; j++)
                            {
                                int offset = i + (j * colCount) + 1;
                                t.Rows[offset].Delete();
                            }

                            r.Delete();
                        }

                        // i tracks the 1-based position of the current row, which drives the
                        // offset arithmetic above.
                        i++;
                    }
                }
                catch (Exception ex)
                {
                    // A table without @foreach whose rows cannot be walked is left as it is; a
                    // failed expansion is reported, with the original exception inside.
                    if (expanding)
                    {
                        throw new Exception("Fehler beim Erweitern der Tabelle [row = " + i + "]", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Transforms the key before it is placed into the placeholder regex. The key is inserted
        /// as raw pattern text, so regex metacharacters in it act as pattern syntax.
        /// </summary>
        public Func<string, string> PreprocessVarFunc { get; set; } = (var) => var;
        public Func<Object, string, object> ResolveFunc { get; set; } = (obj, prop) => obj.Resolve(prop);

        private void SubstituteVar(_Word.Range range, string key, object obj)
        {
            var txt = range.Text;
            string docVar = "";

            Regex r;
            if (!TestMode)
            {
                // Matches `${key.path}` or `${key.path[arg]}`. Group 1 is "key.path" and group 2
                // is the bracket text. Outside test mode, path characters are \w and '.', and any
                // match is limited to ten seconds.
                r = new Regex(@"\${(" + (PreprocessVarFunc?.Invoke(key) ?? key) + @"\.[\w.]*)(?:\[([^\}]*)\])?}", RegexOptions.IgnoreCase, new TimeSpan(0, 0, 10));
            }
            else
            {
                r = new Regex(@"\${(" + (PreprocessVarFunc?.Invoke(key) ?? key) + @"\.[a-zA-Z.]*)(?:\[([^\}]*)\])?}", RegexOptions.IgnoreCase, new TimeSpan(0, 0, 10));
            }
            for (Match m = r.Match(txt); m.Success; m = m.NextMatch())
            {
                // Strips every "key." occurrence. For example, with key "o", "o.Address.City"
                // becomes "Address.City".
                docVar = m.Groups[1].Value.Replace(key + ".", "");

                object repl;
                try
                {
                    repl = ResolveFunc?.Invoke(obj, docVar);
                    if (repl != null)
                    {
                        // Asks InvokeMethod for "ToString", passing the bracket text as the one
                        // argument when present and no arguments otherwise. For example,
                        // `${o.Price[N2]}` passes "N2".
                        repl = repl.InvokeMethod("ToString", string.IsNullOrEmpty(m.Groups[2].Value) ? new Object[0] : new Object[1] { m.Groups[2].Value });
                    }
                }
                catch (Exception ex)
                {
                    // A resolution or formatting failure puts the exception message into the
                    // document in place of the placeholder.
                    repl = ex.Message;
                }
                if (repl != null)
                {
                    // All newline forms become char 0xB, Word's manual line break, so a multi-line
                    // value stays in one paragraph or table cell. "\r\n" is converted first so
                    // that it yields one break, not two.
                    var fixedStr = ((string)repl).Replace("\r\n", $"{(char)0xb}").Replace("\n", $"{(char)0xb}").Replace("\r", $"{(char)0xb}");

                    // Replace uses wdReplaceAll, so all identical placeholders in the range change
                    // at once. Later matches in this loop, taken from the text read before any
                    // replacement, then find nothing.
                    Replace(m.Value, fixedStr, range.Find);
                }
                else
                {
                    Replace(m.Value, null, range.Find);
                }
            }
        }

        public void SubstituteVariables(_Word.Range range)
        {
            var txt = range.Text;
            // A cheap substring check keeps only keys whose text appears somewhere in the range,
            // before any regex is built.
            var varList = Variables.Keys.Where(v => txt.Contains(v)).ToList();

            foreach (var kvp in Variables.Where(v => varList.Contains(v.Key)))
            {
                string key = kvp.Key;
                string docVar = "";

                Regex r;
                if (!TestMode)
                {
                    r = new Regex(@"\${(" + (PreprocessVarFunc?.Invoke(key) ?? key) + @"\.[\w.]*)(?:\[([^\}]*)\])?}", RegexOptions.IgnoreCase, new TimeSpan(0, 0, 10));
                }
                else
                {
                    // In test mode the path may contain letters, digits, '.' and '|', which the
                    // character class lists literally.
                    r = new Regex(@"\${(" + (PreprocessVarFunc?.Invoke(key) ?? key) + @"\.[a-z|A-Z|0-9.]*)(?:\[([^\}]*)\])?}", RegexOptions.IgnoreCase, new TimeSpan(0, 0, 10));
                }

                Match m = r.Match(txt);
                try
                {
                    for (; m.Success; m = m.NextMatch())
                    {
                        docVar = m.Groups[1].Value.Replace(key + ".", "");

                        object repl;
                        try
                        {
                            // A null registered object skips resolution, so the registered default
                            // is used.
                            repl = (kvp.Value[0] == null) ? null : ResolveFunc?.Invoke(kvp.Value[0], docVar);
                            if (repl != null)
                            {
                                repl = repl.InvokeMethod("ToString", string.IsNullOrEmpty(m.Groups[2].Value) ? new Object[0] : new Object[1] { m.Groups[2].Value });
                            }
                        }
                        catch (Exception ex)
                        {
                            repl = ex.Message;
                        }

                        // Falls back to the registered default string (index 1) when resolution
                        // yields null.
                        Replace(m.Value, (repl == null ? (string)kvp.Value[1] : (string)repl), range.Find);
                    }
                }
                catch { } // does not Match -> Nevermind

                if (!TestMode)
                {
                    // "^p" is Word's Find code for a paragraph mark. "$key" at the end of a
                    // paragraph is replaced, mark included, by the default. With an empty default
                    // the line is removed and the text joins the next paragraph.
                    Replace("$" + key + "^p", (string)kvp.Value[1], range.Find);
                }
            }
        }
    }
}
