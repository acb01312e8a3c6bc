using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls.Preview
{
    /// <summary>
    /// Shows a picture file zoomed to fit.
    /// </summary>
    public class ImagePreview : IPreview
    {
        private static readonly string[] Extensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico" };

        public bool CanGeneratePreview(File file) => file.IsImage || CanGeneratePreview(file.Name ?? "");

        public bool CanGeneratePreview(string fileName) => Extensions.Contains(Path.GetExtension(fileName).ToLower());

        public Control GeneratePreview(File file)
        {
            file.SaveToFS(null);
            return GeneratePreview(file.FileAndPath);
        }

        public Control GeneratePreview(byte[] file)
        {
            using (var stream = new MemoryStream(file))
                return Show(new Bitmap(stream));
        }

        public Control GeneratePreview(string fileName)
        {
            // Copied so the file is not kept locked while shown.
            using (var image = Image.FromFile(fileName))
                return Show(new Bitmap(image));
        }

        private static Control Show(Image image) => new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill };

        public void Dispose(Control control)
        {
            (control as PictureBox)?.Image?.Dispose();
            if (!control.IsDisposed)
                control.Dispose();
        }
    }
}
