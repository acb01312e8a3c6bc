/*
 * Feeds the base reader's buffer from a TextReader, in chunks of up to 10240 characters, whenever
 * a look-ahead reaches past the appended text.
 */
using System.IO;

namespace Valtevel.Tools
{
    public class StreamBufferedReader : BufferedReader
    {
        protected TextReader Reader { get; set; }
        char[] _ReadBuffer = new char[10240];
        public StreamBufferedReader(TextReader sr)
        {
            Reader = sr;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Reader?.Dispose();
                Reader = null;
            }
        }
        /// <summary>
        /// Requests just enough characters to cover the offset; for example, with 2 available,
        /// Ensure(5) asks FillBuffer for 5 - 1 = 4.
        /// </summary>
        protected override bool Ensure(int position)
        {
            bool success = true;
            if (position >= AvailableSize)
            {
                success = FillBuffer(position - (int)(AvailableSize - 1));
            }
            return success;
        }
        /// <summary>
        /// c counts requested capacity rather than characters received, so the loop ends after
        /// enough Read calls even when they return less. Success means made reached minSize, and a
        /// Read that returns 0 at the end appends nothing.
        /// </summary>
        protected override bool FillBuffer(int minSize = 1)
        {
            int made = 0;
            int c = 0;
            while (c < minSize)
            {
                int gotten = Reader.Read(_ReadBuffer, 0, _ReadBuffer.Length);
                Buf(_ReadBuffer, 0, gotten);
                made += gotten;
                c += _ReadBuffer.Length;
            }
            return made >= minSize;
        }

        public override void Close()
        {
            Reader.Close();
        }
    }
}
