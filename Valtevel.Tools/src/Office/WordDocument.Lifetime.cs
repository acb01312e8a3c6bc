using System.Collections.Generic;
using _Word = Microsoft.Office.Interop.Word;

namespace Valtevel.Tools.Office
{
    public partial class WordDocument
    {
        /// <summary>
        /// Works in the given Word instance, else in the shared one (started on first use).
        /// </summary>
        public WordDocument(_Word.Application app = null)
        {
            Application = app ?? WordApplication ?? (WordApplication = new _Word.Application());
            Variables = new Dictionary<string, List<object>>();
            Tables = new Dictionary<string, List<object>>();
            Application.DocumentBeforeSave += Application_DocumentBeforeSave;
        }

        public WordDocument(string filename, _Word.Application app = null) : this(app)
        {
            Load(filename);
        }

        /// <summary>
        /// Closes the document without saving; with AutoCloseApp Word is quit too.
        /// </summary>
        public void Close()
        {
            if (_IsClosed)
                return;
            _IsClosed = true;
            object save = _Word.WdSaveOptions.wdDoNotSaveChanges;
            Document?.Close(ref save, ref missing, ref missing);
            if (AutoCloseApp)
                Application.Quit(ref save, ref missing, ref missing);
        }
    }
}
