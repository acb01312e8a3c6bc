using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls.Preview
{
    /// <summary>
    /// Last resort for any file: its icon, name, size and date, with a button that opens it in
    /// the program the system associates with it.
    /// </summary>
    public class ShellPreview : IPreview
    {
        public bool CanGeneratePreview(File file) => true;

        public bool CanGeneratePreview(string fileName) => System.IO.File.Exists(fileName);

        public Control GeneratePreview(File file)
        {
            file.SaveToFS(null);
            return GeneratePreview(file.FileAndPath);
        }

        public Control GeneratePreview(byte[] file)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.File.WriteAllBytes(path, file);
            return GeneratePreview(path);
        }

        public Control GeneratePreview(string fileName)
        {
            var info = new FileInfo(fileName);
            var panel = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            Icon icon = null;
            try { icon = Icon.ExtractAssociatedIcon(fileName); }
            catch (Exception) { } // no associated icon on this system
            if (icon != null)
                panel.Controls.Add(new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Top, Height = 48 });
            panel.Controls.Add(new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = info.Name + Environment.NewLine + (info.Exists ? info.Length.ToString("#,##0") + " Bytes, " + info.LastWriteTime.ToString("g") : "")
            });
            var open = new Button { Text = "Öffnen", Dock = DockStyle.Top };
            open.Click += (o, e) => System.Diagnostics.Process.Start(fileName);
            panel.Controls.Add(open);
            foreach (Control c in panel.Controls) c.BringToFront();
            return panel;
        }

        public void Dispose(Control control)
        {
            if (!control.IsDisposed)
                control.Dispose();
        }
    }
}
