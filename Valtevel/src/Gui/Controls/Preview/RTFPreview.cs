using System.IO;
using System.Text;
using System.Windows.Forms;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls.Preview
{
    /// <summary>
    /// Shows an RTF document read-only.
    /// </summary>
    public class RTFPreview : IPreview
    {
        public bool CanGeneratePreview(File file) => CanGeneratePreview(file.Name ?? "");

        public bool CanGeneratePreview(string fileName) => Path.GetExtension(fileName).ToLower() == ".rtf";

        public Control GeneratePreview(File file)
        {
            file.SaveToFS(null);
            return GeneratePreview(file.FileAndPath);
        }

        public Control GeneratePreview(byte[] file) => Show(Encoding.Default.GetString(file));

        public Control GeneratePreview(string fileName) => Show(System.IO.File.ReadAllText(fileName, Encoding.Default));

        private static Control Show(string rtf)
        {
            var box = new RichTextBox { ReadOnly = true, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            box.Rtf = rtf;
            return box;
        }

        public void Dispose(Control control)
        {
            if (!control.IsDisposed)
                control.Dispose();
        }
    }
}
