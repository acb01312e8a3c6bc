/*
 * Reads the clipboard and returns file paths. A file drop yields its files, with each dropped
 * directory expanded through FileTools.GetAllFiles using the "*" pattern. An image is written as a
 * PNG to a randomly named file in the temp folder and returned as a one-item list. Any other
 * content, or an empty drop, gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Extensions {
    public class ExtendedClipboard {
        public static List<string> GetFiles() {
            var list = new List<string>();

            if (System.Windows.Forms.Clipboard.ContainsData(System.Windows.Forms.DataFormats.FileDrop)) {
                var files = ((string[])System.Windows.Forms.Clipboard.GetData(System.Windows.Forms.DataFormats.FileDrop))?.ToList() ?? new List<string>();

                if (files.Count > 0) {
                    foreach (string file in files) {
                        if (System.IO.File.GetAttributes(file).HasFlag(System.IO.FileAttributes.Directory)) {
                            list.AddRange(Tools.FileTools.GetAllFiles(file, "*"));
                        }
                        else {
                            list.Add(file);
                        }
                    }
                }
            }
            else if (System.Windows.Forms.Clipboard.ContainsImage()) {
                var image = System.Windows.Forms.Clipboard.GetImage();

                if (image != null) {
                    string tempFile = System.IO.Path.GetTempPath() + System.IO.Path.GetRandomFileName() + ".png";

                    Tools.ImageTools.Save(image, tempFile, System.Drawing.Imaging.ImageFormat.Png);

                    list = tempFile.AsList();

                    // The clipboard image is disposed once saved, while the temp file stays on
                    // disk for the caller.
                    image.Dispose();
                }
            }

            return list;
        }
    }
}
