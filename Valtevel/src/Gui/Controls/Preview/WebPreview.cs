/*
 * An XML previewer that shows content in a WebBrowser by navigating to a path. It first saves the
 * model file, or writes raw bytes to a temporary file.
 */
using Valtevel.Tools;
using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Preview
{
    public class WebPreview : IPreview
    {
        public bool CanGeneratePreview(Valtevel.Core.Model.FileSystem.File file) => file.Filetype.Shortname.ToLower() == ".xml";

        public Control GeneratePreview(Valtevel.Core.Model.FileSystem.File file)
        {
            var res = new WebBrowser();
            file.SaveToFS(null);
            res.Navigate(file.FileAndPath);
            return res;
        }

        public void Dispose(Control control)
        {
            if (!control.IsDisposed)
                control.Dispose();
        }

        public bool CanGeneratePreview(string file)
        {
            // GetExtension keeps the leading dot and the comparison ignores case, so "A.XML"
            // matches.
            return string.Equals(System.IO.Path.GetExtension(file), ".xml", StringComparison.OrdinalIgnoreCase);
        }

        public Control GeneratePreview(byte[] file)
        {
            var res = new WebBrowser();
            // Navigate takes a location, so the bytes are written through FileTools to a temporary
            // file with an .xml extension, and that file's path is opened.
            res.Navigate(FileTools.CreateTemporaryFile(file, ".xml"));
            return res;
        }

        public Control GeneratePreview(string fileName)
        {
            var res = new WebBrowser();
            res.Navigate(fileName);
            return res;
        }
    }
}
