/*
 * Adds translation and storage helpers to a Word document wrapper. Translate sends each section's
 * body, primary header and primary footer through TranslateRange, which keeps searching for T(key)
 * placeholders and replacing them with translations. SaveToVFS and SavePdfToVFS write the document
 * to a local temporary file and hand it to the virtual file system. They then optionally close the
 * document and delete the temporary file.
 */
using Microsoft.Office.Interop.Word;
using Valtevel.Core.Language;

namespace Valtevel.Core.Tools.Office
{
	public class WordDocument : Valtevel.Tools.Office.WordDocument
	{
		#region Constructor
		public WordDocument(Application app = null)
			: base(app)
		{
		}

        public WordDocument(string filename)
            : base(filename)
		{
		}

        public void Print()
        {
            // The parameterless form prints to the printer held in
            // Valtevel.Globals.DefaultPrinter.
            Print(Valtevel.Globals.DefaultPrinter);
        }
        #endregion

        public void Translate(ITranslator t)
        {
            // Only the primary header and footer of each section are passed on; other header and
            // footer variants are not searched.
            foreach (Section s in Document.Sections)
            {
                TranslateRange(t, s.Range);
                TranslateRange(t, s.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
                TranslateRange(t, s.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range);
            }
        }

        /// <summary>
        /// Save the document in the virtual file system
        /// </summary>
        public Valtevel.Core.Model.FileSystem.File SaveToVFS(Valtevel.Core.Model.FileSystem.Directory directory, string filename, bool autoclose = true)
        {
            // GetTempFileName creates an empty, uniquely named file, and that path becomes the
            // target for SaveToFS.
            string pdfTemp = System.IO.Path.GetTempFileName();
            SaveToFS(pdfTemp, false);

            Valtevel.Core.Model.FileSystem.File f;

            var fi = new System.IO.FileInfo(pdfTemp);

            // The file-system record is created before cleanup. A failure while closing or
            // deleting is shown to the user, but the stored file is still returned.
            f = Valtevel.Core.Model.FileSystem.File.Save(directory, fi, filename);
            try
            {
                if (autoclose)
                    Close();
                fi.Delete();
            }
            catch (System.Exception ex1)
            {
                Valtevel.Globals.ShowError(ex1);
            }

            return f;
        }

        /// <summary>
        /// Save as pdf in the virtual file system
        /// </summary>
        /// <param name="filename">Name like: XY.pdf</param>
        public Valtevel.Core.Model.FileSystem.File SavePdfToVFS(Valtevel.Core.Model.FileSystem.Directory directory, string filename, bool autoclose = true)
        {
            // The temporary path reuses the caller's filename under Globals.TempDir, so the local
            // file passed to AddFile carries that same name.
            string pdfTemp = Valtevel.Globals.TempDir + "/" + filename;
            Valtevel.Core.Model.FileSystem.File f = null;
            SaveAsPdf(pdfTemp, false);

            f = directory.AddFile(pdfTemp);
            try
            {
                if (autoclose)
                    Close();
                System.IO.File.Delete(pdfTemp);
            }
            catch { }

            return f;
        }

        public void TranslateRange(ITranslator t, Range r)
        {
            // The search runs on a copy so that r keeps its bounds while each Find moves r2.
            Range r2 = r.Duplicate;

            // Word wildcard pattern: a literal T(, any characters, then a literal ). For example,
            // T(title) is found and title becomes the key.
            string strRegEx = @"T\(*\)";

            r2.Find.MatchWildcards = true;
            r2.Find.Execute(strRegEx);

            //Replace the found patterns by their translations
            while (r2.Find.Found)
            {
                string s = r2.Text;
                try
                {
                    // Strips T( and the closing ). T() gives an empty key, so the placeholder is
                    // replaced by nothing.
                    string subS = s.Substring(2, s.Length - 3);
                    Replace(s, string.IsNullOrEmpty(subS) ? "" : t.Translate(subS.ToString()), r.Find);
                }
                catch (System.Exception ex2)
                {
                    // If translating throws, the exception message takes the placeholder's place,
                    // so that placeholder is not found again.
                    Replace(s, ex2.Message, r.Find);
                }
                // Each pass starts again on a fresh copy whose start is moved to position 0. The
                // loop ends once Find no longer reports a match.
                r2 = r.Duplicate;
                r2.Start = 0;
                r2.Find.MatchWildcards = true;
                r2.Find.Execute(strRegEx);
            }
        }
    }
}
