/*
 * Fills Excel templates by swapping T(key) placeholders for translations from an ITranslator,
 * either in worksheet cells or in plain strings. RefactorDocument walks every used cell of every
 * worksheet and, on each cell, runs translation, then variable substitution, then table inclusion.
 * Show does that pass before displaying the workbook.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;
using Valtevel.Core.Language;

namespace Valtevel.Core.Tools.Excel
{
	public class ExcelDocument : Valtevel.Tools.Excel.ExcelDocument
	{
        public ExcelDocument(string fileName)
            : base(fileName)
		{
            
        }

        public void RefactorDocument(ITranslator t)
        {
            // Matches T(, then any run of characters other than ), then ). So T(a(b)) yields the
            // match T(a(b) and a key cannot contain ). One compiled instance is shared by every
            // cell.
            string pattern = @"T\(([^)]*)\)";
            Regex regex = new Regex(pattern, RegexOptions.Compiled);

            foreach (Worksheet worksheet in Workbook.Worksheets)
            {
                foreach (Range r in worksheet.UsedRange.Rows)
                {
                    foreach (Range c in r.Columns)
                    {

                        TranslateCell(t, c, regex);
                        SubstituteVariables(c);
                        IncludeTable(c);
                    }
                }
            }
        }

        public void Show(ITranslator t)
        {
            RefactorDocument(t);
            Show();
        }

        /// <summary>
        /// The default pattern stops at the first ")", the same as the one RefactorDocument uses.
        /// </summary>
        public void TranslateCell(ITranslator t, Range r, Regex regex = null)
        {
            // Without a regex, a new uncompiled one with the same pattern is built on every call.
            if (regex == null)
            {
                string pattern = @"T\(([^)]*)\)";
                regex =  new Regex(pattern);
            }

            // Text is the displayed value, so a formula cell holding a placeholder is written back as its shown text.
            object text = r.Text;
            string val = text == null ? null : text.ToString();
            // Cells with no placeholder are never written, so their formulas and values stay as
            // they were.
            if (!string.IsNullOrEmpty(val) && regex.IsMatch(val))
            {
                for (Match m = regex.Match(val); m.Success; m = m.NextMatch())
                {
                    string err = m.Value;
                    // Strips the leading T( and the trailing ). For T(sum) the key is sum; T()
                    // gives an empty key, and the placeholder is simply removed.
                    string subS = err.Substring(2, err.Length - 3);
                    // Replace changes every copy of this placeholder at once, so a later match
                    // with the same text finds nothing left to replace.
                    val = val.Replace(err, string.IsNullOrEmpty(subS) ? "" : t.Translate(subS.ToString()));
                }
                r.Value2 = val;
            }
        }

        /// <summary>
        /// Same substitution as TranslateCell, but the result is returned instead of written to a
        /// cell. For example, Total T(sum) becomes Total followed by the translation of sum.
        /// </summary>
        public string TranslateString(ITranslator t,string content, Regex regex = null)
        {
            if (regex == null)
            {
                string pattern = @"T\(([^)]*)\)";
                regex = new Regex(pattern);
            }

            string val = content;
            // Null or empty content is returned as given, without calling the translator.
            if (!string.IsNullOrEmpty(val))
            {
                for (Match m = regex.Match(val); m.Success; m = m.NextMatch())
                {
                    string err = m.Value;
                    string subS = err.Substring(2, err.Length - 3);
                    val = val.Replace(err, string.IsNullOrEmpty(subS) ? "" : t.Translate(subS.ToString()));
                }
            }
            return val;
        }
    }
}
