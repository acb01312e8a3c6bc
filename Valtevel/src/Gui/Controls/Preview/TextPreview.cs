/*
 * A text previewer that builds a TextBoxX filled with file content, taken from a model file, a
 * path or raw bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Valtevel.Core.Model.FileSystem;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls.Preview
{
    public class TextPreview : IPreview
    {
        /// <summary>
        /// The model-file check accepts only .txt, while the path check below also accepts .csv.
        /// </summary>
        public bool CanGeneratePreview(File file) => file.Filetype.Shortname.ToLower() == ".txt";

        public Control GeneratePreview(File file)
        {
            var res = new TextBoxX();
            // The content is read back from FileAndPath, so SaveToFS is called before the read.
            file.SaveToFS(null);
            // Unlike the path overloads, this read and the byte overload decode with
            // Encoding.Default instead of letting ReadAllText detect a byte order mark.
            res.Text = System.IO.File.ReadAllText(file.FileAndPath, Encoding.Default);
            return res;
        }

        public Control GeneratePreview(string fileName)
        {
            var res = new TextBoxX();
            res.Text = System.IO.File.ReadAllText(fileName);
            return res;
        }

        public void Dispose(Control control)
        {
            if (!control.IsDisposed)
                control.Dispose();
        }

        public bool CanGeneratePreview(string file)
        {
            return Path.GetExtension(file).ToLower() == ".txt" || Path.GetExtension(file).ToLower() == ".csv";
        }

        public Control GeneratePreview(byte[] file)
        {
            var res = new TextBoxX();
            res.Text = Encoding.Default.GetString(file);
            return res;
        }

        /// <summary>
        /// This gives the same result as GeneratePreview(string).
        /// </summary>
        public Control GeneratePreview2(string fileName)
        {
            var res = new TextBoxX();
            res.Text = System.IO.File.ReadAllText(fileName);
            return res;
        }
    }
}
