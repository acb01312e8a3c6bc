using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Valtevel.Core.Tools.Office
{
    /// <summary>
    /// Reads files dragged out of Outlook (mails, attachments): "FileGroupDescriptor" gives
    /// their names, "FileContents" one stream per file. Other formats come from the data as is.
    /// </summary>
    public class OutlookDataObject
    {
        private readonly IDataObject _Data;

        public OutlookDataObject(IDataObject data)
        {
            _Data = data;
        }

        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptor":
                    return ReadFileNames((MemoryStream)_Data.GetData("FileGroupDescriptor"), false);
                case "FileGroupDescriptorW":
                    return ReadFileNames((MemoryStream)_Data.GetData("FileGroupDescriptorW"), true);
                case "FileContents":
                    string[] names = (string[])GetData("FileGroupDescriptor");
                    MemoryStream[] streams = new MemoryStream[names.Length];
                    for (int i = 0; i < names.Length; i++)
                        streams[i] = ReadFileContents(i);
                    return streams;
                default:
                    return _Data.GetData(format);
            }
        }

        /// <summary>
        /// FILEGROUPDESCRIPTOR: a count, then one FILEDESCRIPTOR per file, whose name (260
        /// characters) closes the record.
        /// </summary>
        private static string[] ReadFileNames(MemoryStream stream, bool unicode)
        {
            byte[] bytes = stream.ToArray();
            int count = BitConverter.ToInt32(bytes, 0);
            int charSize = unicode ? 2 : 1;
            int nameOffset = 72;
            int recordSize = nameOffset + 260 * charSize;
            Encoding encoding = unicode ? Encoding.Unicode : Encoding.Default;
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                string name = encoding.GetString(bytes, 4 + i * recordSize + nameOffset, 260 * charSize);
                names[i] = name.Substring(0, Math.Max(0, name.IndexOf('\0') == -1 ? name.Length : name.IndexOf('\0')));
            }
            return names;
        }

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref ComTypes.STGMEDIUM medium);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr handle);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr handle);

        [DllImport("kernel32.dll")]
        private static extern UIntPtr GlobalSize(IntPtr handle);

        /// <summary>
        /// The content of file number index, asked from the COM data object (as a stream or a
        /// memory block).
        /// </summary>
        private MemoryStream ReadFileContents(int index)
        {
            ComTypes.IDataObject com = (ComTypes.IDataObject)_Data;
            ComTypes.FORMATETC format = new ComTypes.FORMATETC
            {
                cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                dwAspect = ComTypes.DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                ptd = IntPtr.Zero,
                tymed = ComTypes.TYMED.TYMED_ISTREAM | ComTypes.TYMED.TYMED_HGLOBAL
            };
            com.GetData(ref format, out ComTypes.STGMEDIUM medium);
            try
            {
                MemoryStream result = new MemoryStream();
                if (medium.tymed == ComTypes.TYMED.TYMED_ISTREAM)
                {
                    ComTypes.IStream stream = (ComTypes.IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                    stream.Stat(out ComTypes.STATSTG stat, 1);
                    byte[] buffer = new byte[stat.cbSize];
                    stream.Read(buffer, buffer.Length, IntPtr.Zero);
                    result.Write(buffer, 0, buffer.Length);
                    Marshal.ReleaseComObject(stream);
                }
                else
                {
                    IntPtr pointer = GlobalLock(medium.unionmember);
                    byte[] buffer = new byte[(int)GlobalSize(medium.unionmember)];
                    Marshal.Copy(pointer, buffer, 0, buffer.Length);
                    GlobalUnlock(medium.unionmember);
                    result.Write(buffer, 0, buffer.Length);
                }
                result.Position = 0;
                return result;
            }
            finally
            {
                ReleaseStgMedium(ref medium);
            }
        }
    }
}
