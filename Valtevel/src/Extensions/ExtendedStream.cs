/*
 * Stream helpers: copying a stream into a rewound MemoryStream, and building an Image through
 * ImageTools.
 */
using System.Drawing;
using System.IO;

namespace Valtevel.Extensions
{
    public static class ExtendedStream
    {
        public static MemoryStream CopyToMS(this Stream stream)
        {
            // Copies from the current position to the end. A seekable source is put back where it
            // was, while a non-seekable one stays consumed.
            var lastPosition = stream.CanSeek ? (long?)stream.Position : null;

            MemoryStream ret = new MemoryStream();
            stream.CopyTo(ret);
            ret.Position = 0;

            if (lastPosition != null)
                stream.Position = lastPosition.Value;

            return ret;
        }

        public static Image CreateImage(this Stream stream, bool dispose = false)
            => Valtevel.Tools.ImageTools.FromStream(stream, dispose);
    }
}
