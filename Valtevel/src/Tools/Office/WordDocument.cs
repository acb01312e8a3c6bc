/*
 * Wraps a Word document driven through Office interop. It loads a file, fills registered template
 * placeholders, translates marked text, and then shows, prints or saves the result. Show,
 * Print(string, bool), SaveToFS and SaveAsPdf each call SubstituteAllVariables first. That pass
 * goes through every section's body, primary header and primary footer, resolves ${key...}
 * placeholders by reflection through ClassTools and writes values back with Word's Find/Replace.
 * The class has no constructor, so the caller must set Application and Variables before calling
 * Load or RegisterVariable.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using System.IO;
using Valtevel.Core.Language;
using System.Text.RegularExpressions;
using Valtevel.Gui.Forms;

namespace Valtevel.Tools.Office
{
    public class WordDocument
    {
        /// <summary>
        /// Passed by reference for every optional COM argument that is not given, so Word applies
        /// its own default for it.
        /// </summary>
        public static object missing = Missing.Value;
        /// <summary>
        /// Name of Word's predefined bookmark that marks the end of the document.
        /// </summary>
        public static object EndOfDoc = @"\endofdoc";
        public event WordDocumentHandler OnSave;
        public delegate void WordDocumentHandler(object sender, WordDocument doc);
        public Microsoft.Office.Interop.Word.Application Application { get; set; } 
        public Microsoft.Office.Interop.Word.Document Document { get; set; }

        /// <summary>
        /// Maps a placeholder key to a two-item list. Index 0 is the object that placeholder paths
        /// are resolved against, and index 1 is the fallback string used when resolution yields
        /// null.
        /// </summary>
        public Dictionary<string, List<object>> Variables { get; set; } 

        /// <summary>
        /// Joins the text of every paragraph, each preceded by " \r\n ". Word's Paragraphs
        /// collection is 1-based, which is why index i + 1 is read; an empty document gives an
        /// empty string.
        /// </summary>
        public string Text
        {
            get {
                System.Text.StringBuilder strBib = new System.Text.StringBuilder();

                for (int i = 0; i < this.Document.Paragraphs.Count; i++)
                    strBib.Append(" \r\n " + this.Document.Paragraphs[i + 1].Range.Text.ToString());

                return strBib.ToString();
            }
        }

        /// <summary>
        /// Matches Word's DocumentBeforeSave signature and raises OnSave with this wrapper as both
        /// sender and document. SaveAsUI and Cancel are left untouched, so the save goes ahead.
        /// </summary>
        void Application_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            if (OnSave != null)
                OnSave(this, this);
        }

        /// <summary>
        /// Opens the file without Word's repair dialog, with all other options at their defaults,
        /// and replaces the current Document reference.
        /// </summary>
        public void Load(object filename)
        {
            this.Document = this.Application.Documents.OpenNoRepairDialog(
            ref filename,
            ref missing, 
            ref missing, //readOnly
            ref missing, //addToRecentFiles
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing,
            ref missing);
        }

        /// <summary>
        /// Placeholders are filled before Word is made visible, so the user first sees the
        /// completed document.
        /// </summary>
        public void Show()
        {
            SubstituteAllVariables();
            this.Application.Visible = true;
            this.Document.Activate();
            this.Application.ShowMe();
        }

        public void Close()
        {
            // The same "do not save" option applies to the document and to quitting Word, so any
            // other document open in that Word instance is also closed unsaved.
            object save = WdSaveOptions.wdDoNotSaveChanges;
            this.Document.Close(ref save, ref missing, ref missing);
            this.Application.Quit(ref save, ref missing, ref missing);
        }

        public void Print()
        {
            Print(Globals.DefaultPrinter);
        }

        public void Print(string printer)
        {
            Print(printer, false);
        }

        /// <summary>
        /// PrintOut takes no printer argument, so the active printer is swapped for the call and
        /// then restored. One collated copy of the whole document is printed with background
        /// printing off. autoClose quits Word without saving.
        /// </summary>
        public void Print(string printer, bool autoClose)
        {
            SubstituteAllVariables();
            object numCopies = "1";
            object pageType = "";
            object pageRange = WdPrintOutRange.wdPrintAllDocument;
            object printWhat = WdPrintOutItem.wdPrintDocumentContent;
            object pages = WdPrintOutPages.wdPrintAllPages;
            object background = (bool)false;
            object append = (bool)false;
            object collate = (bool)true;
            object prToFile = (bool)false;
            object manDup = (bool)false;
            string oldPrinter = this.Application.ActivePrinter;
            this.Application.ActivePrinter = printer;
            this.Document.PrintOut(ref background, ref append, ref pageRange,
                ref missing, ref missing, ref missing, ref printWhat, ref numCopies,
                ref pageType, ref pages, ref prToFile, ref collate, ref missing, ref manDup,
                ref missing, ref missing, ref missing, ref missing);
            this.Application.ActivePrinter = oldPrinter;
            if (autoClose) this.Application.Quit(false, ref missing, ref missing);
        }

        /// <summary>
        /// Any existing file is deleted first so SaveAs writes a fresh file; the format is left to
        /// Word's default.
        /// </summary>
        public void SaveToFS(string filename, bool autoClose = false)
        {
            SubstituteAllVariables();
            if (File.Exists(filename)) File.Delete(filename);
            
            this.Document.SaveAs(filename, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
        }

        /// <summary>
        /// Saves in PDF format after substitution; with autoClose, Close quits the whole Word
        /// application.
        /// </summary>
        public void SaveAsPdf(string filename, bool autoClose = false)
        {
            SubstituteAllVariables();
            object oFileName = filename; object oFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
            if (File.Exists(filename)) File.Delete(filename);
            this.Document.SaveAs(ref oFileName, ref oFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            if (autoClose) Close();
        }

        public void Replace(string search ,string replace, string defaultValue = "")
        {
            // Collapsing the selection stops the replace from being confined to text that happened
            // to be selected earlier.
            Application.Selection.Collapse(ref missing);
            Microsoft.Office.Interop.Word.Find finder = Application.Selection.Find;
            Replace(search, replace, finder, defaultValue);
        }

        /// <summary>
        /// Values whose length, minus any copies of the search text, is 200 or more are written in
        /// pieces. At depth 0 the placeholder is first replaced by markers [temp0]..[tempN], then
        /// each marker is replaced by its slice at depth 1, which stops further splitting. Example:
        /// 450 characters gives [temp0][temp1][temp2], filled with characters 0-199, 200-399 and
        /// the last 50.
        /// </summary>
        private void Replace(string search, string replace, Microsoft.Office.Interop.Word.Find finder, string defaultValue = "", int depth = 0)
        {
            try
            {
                System.Text.StringBuilder filler = new System.Text.StringBuilder();

                // Adds one marker per full 200 characters (450 / 200 = 2 gives [temp0] and
                // [temp1]). A null value or any nested call produces no markers.
                for (int i = 0; replace != null && i <  replace.Replace(search, "").Length / 200 && depth == 0; i++)
                    filler.Append("[temp" + i + "]");

                if (filler.Length > 0)
                {
                    // Strips the search text from the value, so no slice can contain the
                    // placeholder again.
                    replace = replace.Replace(search, "");
                    // The last marker takes the remainder; at exactly 400 characters this is
                    // [temp2], which is filled with an empty string.
                    filler.Append("[temp" + (replace.Replace(search, "").Length / 200) + "]");
                    Replace(search, filler.ToString(), finder, "", 1);
                    for (int i = 0; i <= replace.Replace(search, "").Length / 200; i++)
                        if (i != replace.Replace(search, "").Length / 200)
                            Replace("[temp" + i + "]", replace.Substring( i * 200, 200), finder, "", 1);
                        else
                            Replace("[temp" + i + "]", replace.Substring(i * 200), finder, "", 1);
                }
                else
                {
                    // Short values take a single replace-all; a null value is replaced by
                    // defaultValue.
                    finder.ClearFormatting();
                    finder.Text = search;
                    finder.Replacement.ClearFormatting();
                    finder.Replacement.Text = replace ?? defaultValue;
                    object replaceAll = WdReplace.wdReplaceAll;
                    finder.Execute(ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref replaceAll, ref missing, ref missing, ref missing, ref missing);
                }
            }
            catch (Exception e)
            {
                // Errors are shown to the user instead of thrown, so substitution continues with
                // the next placeholder.
                ErrorForm.ShowError("Fehler beim Ersetzen des Templates", e);
            }
        }

        /// <summary>
        /// The image is saved to a fixed temp path, which each call overwrites. A null image only
        /// removes the placeholder text.
        /// </summary>
        public void ReplaceWithImage(string search, System.Drawing.Image image, WdWrapType wrapType = Microsoft.Office.Interop.Word.WdWrapType.wdWrapInline)
        {
            if (image != null)
            {
                String tempFilePath = Globals.TempDir + "\\tempImage.png";
                image.Save(Globals.TempDir + "\\tempImage.png");
                ReplaceWithImage(search, tempFilePath, wrapType);
            }
            else
                Replace(search, "", "");
        }

        public void ReplaceWithImage(string search, string filename, WdWrapType wrapType = Microsoft.Office.Interop.Word.WdWrapType.wdWrapInline)
        {
            System.Drawing.Image img = System.Drawing.Image.FromFile(filename);
            Selection finder = this.Application.Selection;
            // The search covers the whole main text. When it fails, the selection is collapsed to
            // its start and the picture is added there instead.
            finder.SetRange(0, Document.Characters.Count);
            finder.Find.Text = search;
            finder.Find.Execute(
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                ref missing,
                WdReplace.wdReplaceNone,
                ref missing,
                ref missing,
                ref missing,
                ref missing);
            if (!finder.Find.Found) finder.Collapse(ref missing);
            finder.Range.Select();
            // The picture is embedded (not linked) at the found text, or at the collapsed start,
            // then turned into a floating shape so the requested wrap type can apply.
            InlineShape shape = finder.Range.InlineShapes.AddPicture(filename, false, true, ref missing);

            Shape newShape = shape.ConvertToShape();
            newShape.WrapFormat.Type = wrapType;
            img.Dispose();
            // Removes every occurrence of the placeholder text, although only one picture was
            // inserted.
            Replace(search, "", "");
                
        }

        /// <summary>
        /// Appends a paragraph at the end of the content, sets its text, then adds a paragraph mark
        /// after it so the next call lands in a new paragraph.
        /// </summary>
        public Microsoft.Office.Interop.Word.Paragraph NewParagraph(string txt)
        {
            Microsoft.Office.Interop.Word.Paragraph p = Document.Content.Paragraphs.Add(ref missing);
            p.Range.Text = txt;
            p.Range.InsertParagraphAfter();
            return p;
        }

        public Microsoft.Office.Interop.Word.Table GetTable(int index)
        {
            // Word's Tables collection is 1-based.
            return Document.Tables[index];
        }

        public void RegisterVariable(string docVar, object obj, string defaultOnNull = "")
        {
            // Dictionary.Add throws on a duplicate key, so each key can be registered only once.
            this.Variables.Add(docVar,new List<object>() {obj,defaultOnNull});
        }

        /// <summary>
        /// Whole-document variant: it scans Text and replaces through the Selection's Find. It is
        /// not called from SubstituteAllVariables.
        /// </summary>
        void SubstituteVariables()
        {
            foreach (KeyValuePair<string, List<object>> docVar in this.Variables)
            {
                string key = docVar.Key;
                string field = "";
                object val = null;
                // The key is inserted into the pattern unescaped. The pattern matches ${key} or
                // ${key.path} with an optional [format]. The \b stops ${keyX} from matching key.
                // Example: ${order.Date[dd.MM.yyyy]} captures order.Date and dd.MM.yyyy.
                Regex hlMatch = new Regex(@"\${(" + key + @"\b[\w.]*)(?:\[([^\]]*)\])?}", RegexOptions.IgnoreCase);
                // Matches come from one snapshot of the text. Each replace-all also clears later
                // duplicates, which then find nothing.
                for (Match m = hlMatch.Match(this.Text); m.Success; m = m.NextMatch())
                {
                    // Strips the "key." prefix, so order.Date becomes Date; a bare ${order} leaves
                    // the field as "order".
                    field = m.Groups[1].Value.Replace(key + ".", "");
                    try
                    {
                        val = ClassTools.Resolve(docVar.Value[0], field);
                        // When a format was captured it is passed to ToString, for example
                        // ToString("dd.MM.yyyy"); otherwise the parameterless ToString is called.
                        if(val != null) val = ClassTools.InvokeMethod(val, "ToString", string.IsNullOrEmpty(m.Groups[2].Value) ? new object[] { } : new object[] { m.Groups[2].Value });
                    }
                    catch (Exception exc)
                    {
                        // A failed lookup writes the exception message into the document instead
                        // of the value.
                        val = exc.Message;
                    }
                    Replace(m.Value, val != null ? (string) val : (string) docVar.Value[1], "");
                }
                // ^p is Word's Find code for a paragraph mark, so a "$key" at the end of a
                // paragraph is replaced, together with that mark, by the fallback.
                Replace("$" + key + "^p", (string) docVar.Value[1], "");
            }
        }

        public void SubstituteAllVariables()
        {
            // Without variables, Word is not queried at all. Only primary headers and footers are
            // visited, not first-page or even-page ones.
            if (this.Variables.Count <= 0) return;
            foreach (Section wordSection in this.Document.Sections)
            {
                SubstituteVariables(wordSection.Range);
                SubstituteVariables(wordSection.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
                SubstituteVariables(wordSection.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
            }
        }

        /// <summary>
        /// Same matching as above, but reads range.Text and replaces through range.Find, so changes
        /// stay within that range.
        /// </summary>
        public void SubstituteVariables(Microsoft.Office.Interop.Word.Range range)
        {
            foreach (KeyValuePair<string, List<object>> docVar in this.Variables)
            {
                string key = docVar.Key;
                string field = "";
                object val = null;
                Regex hlMatch = new Regex(@"\${(" + key + @"\b[\w.]*)(?:\[([^\]]*)\])?}", RegexOptions.IgnoreCase);
                for (Match m = hlMatch.Match(range.Text); m.Success; m = m.NextMatch())
                {
                    field = m.Groups[1].Value.Replace(key + ".", "");
                    try
                    {
                        val = ClassTools.Resolve(docVar.Value[0], field);
                        if (val != null) val = ClassTools.InvokeMethod(val, "ToString",
                            string.IsNullOrEmpty(m.Groups[2].Value) ? new object[] {} : new object[] {m.Groups[2].Value});
                    }
                    catch (Exception exc)
                    {
                        val = exc.Message;
                    }
                    Replace(m.Value, val != null ? (string) val : (string) docVar.Value[1], range.Find);
                }
                Replace("$" + key + "^p", (string)docVar.Value[1], range.Find);
            }
        }

        /// <summary>
        /// Visits every section's body, primary header and primary footer, the same ranges
        /// SubstituteAllVariables covers.
        /// </summary>
        public void Translate(ITranslator t)
        {
            foreach (Section wordSection in this.Document.Sections)
            {
                TranslateRange(t, wordSection.Range);
                TranslateRange(t, wordSection.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
                TranslateRange(t, wordSection.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
            }
        }

        public void TranslateRange(ITranslator t, Microsoft.Office.Interop.Word.Range r)
        {
            Microsoft.Office.Interop.Word.Range rangeFound = r.Duplicate;
            // A Word wildcard pattern: an escaped "T(", any text, then an escaped ")".
            object search = @"T\(*\)";

            rangeFound.Find.MatchWildcards = true;
            rangeFound.Find.Execute(ref search, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            while (rangeFound.Find.Found)
            {
                string replace = rangeFound.Text;
                try
                {
                    // Takes the text between "T(" and the closing ")". For T(Hello), length 8,
                    // Substring(2, 5) gives Hello; T() gives an empty string, which is written as
                    // nothing.
                    string word = replace.Substring(2, replace.Length - 3);
                    Replace(replace, (string.IsNullOrEmpty(word) ? "" : t.Translate(word.ToString())), r.Find);
                }
                catch (Exception e)
                {
                    // Writing the error message still removes the marker, so the loop can move on.
                    Replace(replace, e.Message, r.Find);
                }
                // Each pass searches again from the start of the range. Replacing every copy of
                // the found marker lets the loop end once no T(...) remains.
                rangeFound = r.Duplicate;
                rangeFound.Start = 0;
                rangeFound.Find.MatchWildcards = true;
                rangeFound.Find.Execute(ref search, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }

        }
    }//class
}
