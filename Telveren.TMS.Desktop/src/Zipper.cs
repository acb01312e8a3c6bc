using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Telveren.TMS.Desktop
{
    /// <summary>
    /// Password-protected zip archives (SharpZipLib) for the export and settings files.
    /// </summary>
    public static class Zipper
    {
        public static bool Contains(string pathToFile, string entryName)
        {
            using (var zip = new ZipFile(pathToFile))
            {
                return zip.FindEntry(entryName, true) != -1;
            }
        }

        public static void ExtractFile(string pathToFile, string entryName, string destination, string password)
        {
            using (var input = File.OpenRead(pathToFile))
            using (var output = File.Create(destination))
            {
                Extract(input, output, entryName, password);
            }
        }

        /// <summary>
        /// Copies the entry's content into output. A missing entry throws FileNotFoundException.
        /// </summary>
        public static void Extract(Stream input, Stream output, string entryName, string password)
        {
            var zip = new ZipFile(input) { IsStreamOwner = false, Password = password };
            try
            {
                var entry = zip.GetEntry(entryName) ?? throw new FileNotFoundException(entryName);
                using (var stream = zip.GetInputStream(entry))
                {
                    stream.CopyTo(output);
                }
            }
            finally
            {
                zip.Close();
            }
        }

        /// <summary>
        /// Writes input into output as an archive with a single entry named License.DataFile,
        /// the entry Extract is asked for when the file is read back.
        /// </summary>
        public static void Zip(Stream input, Stream output, string password)
        {
            using (var zip = new ZipOutputStream(output) { IsStreamOwner = false })
            {
                zip.Password = password;
                zip.PutNextEntry(new ZipEntry(License.DataFile));
                input.CopyTo(zip);
                zip.CloseEntry();
                zip.Finish();
            }
        }
    }
}
