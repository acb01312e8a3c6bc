/*
 * Holds an uploaded file in memory and writes it to disk, by default into a FileUploads folder
 * under the temp directory, returning the path it wrote to.
 */
using Valtevel.Tools;
using System;
using System.IO;

namespace Valtevel.Web
{
    public class FileUpload
    {
        public string Filename { get; set; }
        public string MimeType { get; set; }
        public byte[] Bytes { get; set; }

        public FileUpload(string filename, string type, byte[] content)
        {
            this.Filename = filename;
            this.MimeType = type;
            this.Bytes = content;
        }

        public string Save(string path = null)
        {
            string basedir = string.IsNullOrEmpty(path) ? FileTools.GetOrCreateDir(Globals.TempDir + @"\FileUploads") : path;
            string destPath = basedir + @"\" + Filename;
            string fullBase = Path.GetFullPath(basedir).TrimEnd('\\', '/') + @"\";
            string fullDest = Path.GetFullPath(destPath);
            // Both paths are resolved to absolute form, so a name such as "..\other.txt" that
            // points outside basedir is rejected before anything is written. The appended
            // separator stops a sibling folder like "FileUploadsX" from passing the prefix test.
            if (!fullDest.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The file name must refer to a location inside the upload directory.", nameof(Filename));
            // An existing file with the same name is replaced.
            if (File.Exists(destPath))
                File.Delete(destPath);
            File.WriteAllBytes(destPath, Bytes);
            return destPath;
        }
    }
}
