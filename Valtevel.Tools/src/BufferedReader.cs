/*
 * Holds text in a StringBuilder so a parser can peek and read characters any distance ahead of a
 * read position, and can step back over text that is still held. Three counters describe the text.
 * TotalSize counts every character ever appended, UnbufferedSize counts those dropped from the
 * front by UnBuf, and BufferedSize counts those still held, so a position maps to a Buffer index
 * by subtracting UnbufferedSize. Ensure and FillBuffer are the hooks that subclasses override to
 * pull in more text, and the base versions add none. The Expect methods throw ParseException on
 * short or mismatched input, while the Try methods, Read(int) and ReadUntilOrEnd return false or a
 * shorter string instead.
 */
using Valtevel.Tools.Syntax;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Valtevel.Tools
{
    public class BufferedReader : TextReader
    {
        StringBuilder Buffer = new StringBuilder();
        long UnbufferedSize = 0;
        long BufferedSize = 0;
        long TotalSize = 0;
        long _Position = 0;



        /// <summary>
        /// Result blocks until the whole body has been read into one string, which is then wrapped
        /// as a fixed reader.
        /// </summary>
        public static implicit operator BufferedReader(HttpContent content)
        {
            using (var task = content.ReadAsStringAsync())
            {
                return Create(task.Result);
            }
        }


        /// <summary>
        /// Create(string) returns a reader that holds all of its text from the start, while
        /// Create(TextReader) pulls text on demand through the overridden Ensure and FillBuffer.
        /// </summary>
        public static BufferedReader Create(string text) => new FixedBufferedReader(text);

        public static BufferedReader Create(TextReader sr) => new StreamBufferedReader(sr);






        /// <summary>
        /// Characters appended but not yet passed by the read position; for example, TotalSize 10
        /// and position 4 leave 6.
        /// </summary>
        public long AvailableSize { get { return TotalSize - _Position; } }
        public long Position
        {
            get
            {
                return _Position;
            }
            // The check is made on the current position, not on the new value. A value at or past
            // TotalSize first asks Ensure for more text and throws if it cannot be had. ReadUntil
            // and ReadUntilOrEnd step back by one through this setter.
            set
            {
                if (UnbufferedSize <= _Position)
                {
                    long Target = value + 1 - TotalSize; // Target count
                    if (Target > 0 && !Ensure((int)(AvailableSize + Target)))
                        throw new Exception("Position can not be buffered");
                    _Position = value;
                }
                else
                    throw new Exception("Position is not in buffered area");
            }
        }
        /// <summary>
        /// Reports whether the character at offset position from the read position is already
        /// appended, so callers pass length - 1 to test for length characters. For example, with
        /// AvailableSize 3, Ensure(2) is true and Ensure(3) is false. This base version never
        /// fetches more text.
        /// </summary>
        protected virtual bool Ensure(int position)
        {
            bool success = true;
            if (position >= AvailableSize)
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Base hook that appends nothing and reports failure; the scanning methods call it with
        /// 1000 when they reach the end of the appended text.
        /// </summary>
        protected virtual bool FillBuffer(int minSize = 1) { return false; }

        /// <summary>
        /// Drops length characters from the front of Buffer while keeping positions absolute
        /// through the counters. It throws if the drop would reach past the read position, and text
        /// dropped here can no longer be reached by stepping back.
        /// </summary>
        public void UnBuf(int length)
        {
            if (UnbufferedSize + length > Position)
                throw new Exception("Read pointer is in UnBuf area");

            Buffer.Remove(0, length);
            UnbufferedSize += length;
            BufferedSize -= length;
        }

        /// <summary>
        /// Appends at the end; TotalSize and BufferedSize grow together and the read position does
        /// not move.
        /// </summary>
        public void Buf(string val)
        {
            Buffer.Append(val);
            BufferedSize += val.Length;
            TotalSize += val.Length;
        }

        public void Buf(char[] arr, int index, int length)
        {
            Buffer.Append(arr, index, length);
            BufferedSize += length;
            TotalSize += length;
        }


        /// <summary>
        /// Index into Buffer of the read position. For example, position 150 after 100 characters
        /// were dropped gives index 50.
        /// </summary>
        private long CurrentPosition
        {
            get
            {
                return Position - UnbufferedSize;
            }
        }


        public override int Peek()
        {
            return this[0];
        }

        public override int Read()
        {
            int e = this[0];
            if (e != -1)
                _Position++;
            return e;
        }

        /// <summary>
        /// Asks for count characters ahead and then copies only what is actually there, so it may
        /// return fewer than count, and zero at the end of input.
        /// </summary>
        public override int Read(char[] buffer, int index, int count)
        {
            Ensure(count - 1);
            count = Math.Min(count, (int)AvailableSize);
            for (int i = 0; i < count; i++)
                buffer[index + i] = Buffer[(int)CurrentPosition + i];
            _Position += count;
            return count;
        }


        /// <summary>
        /// Behaves exactly like Read(char[], int, int): it makes one Ensure request and copies
        /// whatever that made available.
        /// </summary>
        public override int ReadBlock(char[] buffer, int index, int count)
        {
            Ensure(count - 1);
            count = Math.Min(count, (int)AvailableSize);
            for (int i = 0; i < count; i++)
                buffer[index + i] = Buffer[(int)CurrentPosition + i];
            _Position += count;
            return count;
        }

        public char ExpectRead()
        {
            int peek = Read();
            if (peek == -1) throw new ParseException(this, "Unexpected end");
            return (char)peek;
        }

        public void ExpectRead(char value)
        {
            char peek = ExpectRead();
            if (peek != value)
                throw new ParseException(this, $"The character did not correspond to the expected(got: {peek}, expected: {value})");
        }

        public char ExpectPeek()
        {
            int peek = Peek();
            if (peek == -1) throw new ParseException(this, "Unexpected end");
            return (char)peek;
        }

        public char ExpectPeek(int pos)
        {
            int peek = this[pos];
            if (peek == -1) throw new ParseException(this, "Unexpected end");
            return (char)peek;
        }


        /// <summary>
        /// Consumes value only on an ordinal match; on a mismatch the position is unchanged when
        /// the exception is thrown.
        /// </summary>
        public void ExpectRead(string value)
        {
            if (StartsWith(value))
                _Position += value.Length;
            else
                throw new ParseException(this, "The string did not correspond to the expected");
        }

        /// <summary>
        /// Unlike Read(int), which returns a shorter string at the end, this throws when fewer than
        /// length characters can be had.
        /// </summary>
        public string ExpectRead(int length)
        {
            string res;
            if (Ensure(length - 1))
            {
                res = Substring(0, length);
                _Position += length;
            }
            else
            {
                throw new ParseException(this, $"The buffer could not be filled with length {length}");
            }
            return res;
        }

        /// <summary>
        /// Scans forward to the first value, consumes it, and returns the text before it. For
        /// example, from position 0 over "ab;", the scan stops at index 2 and the position ends at
        /// 3, so len is 3 and Substring(-3, 2) gives "ab".
        /// </summary>
        public string ExpectReadUntil(char value)
        {
            long start = _Position;
            if (!Ensure(0))
                throw new ParseException(this, "Unexpected end");
            while (Buffer[(int)CurrentPosition] != value)
            {
                _Position++;
                // FillBuffer can report failure after appending a partial chunk, so the size is
                // tested again before throwing.
                if (TotalSize <= _Position && !FillBuffer(1000))
                {
                    if (TotalSize <= _Position)
                        throw new ParseException(this, "Unexpected end");
                }
            }
            _Position++;

            int len = (int)(Position - start);
            return Substring(-len, len - 1);
        }

        /// <summary>
        /// Finds value by scanning to its last character and then comparing the characters before
        /// it backwards. On a mismatch, the outer loop resumes scanning after that character. The
        /// returned text excludes value, which is consumed.
        /// </summary>
        public string ExpectReadUntil(string value)
        {
            char end = value.Last();
            long start = _Position;
            bool found = false;

            while (!found)
            {
                if (TotalSize <= _Position && !FillBuffer(1000))
                {
                    if (TotalSize <= _Position)
                        throw new ParseException(this, "Unexpected end");
                }

                while (Buffer[(int)CurrentPosition] != end)
                {
                    _Position++;
                    if (TotalSize <= _Position && !FillBuffer(1000))
                    {
                        if (TotalSize <= _Position)
                            throw new ParseException(this, "Unexpected end");
                    }
                }
                _Position++;
                // A match can end here only once at least value.Length characters have been
                // consumed. For example, value "-->" over "a-->" stops at position 4 and compares
                // buffer indexes 1 and 2 with value[0] and value[1]; the final character has
                // already matched.
                if (value.Length <= _Position - start)
                {
                    int offset = -value.Length;
                    found = true;
                    while (offset < -1)
                    {
                        if (Buffer[(int)CurrentPosition + offset] != value[offset + value.Length])
                        {
                            found = false;
                            break;
                        }
                        offset++;
                    }
                }
            }

            // In that example, length is 4 and Substring(-4, 1) returns "a".
            int length = (int)(Position - start);
            return Substring(-length, length - value.Length);
        }

        /// <summary>
        /// Advances while til returns true for the current character and the reader, which lets til
        /// look further ahead through the indexer. The character on which til returns false is left
        /// unconsumed, and reaching the end of input first throws.
        /// </summary>
        public string ExpectReadUntil(Func<char, BufferedReader, bool> til)
        {
            long start = Position;
            if (TotalSize <= _Position && !FillBuffer(1000))
            {
                if (TotalSize <= _Position)
                    throw new ParseException(this, "Unexpected end");
            }
            while (til(Buffer[(int)CurrentPosition], this))
            {
                _Position++;
                if (TotalSize <= _Position && !FillBuffer(1000))
                {
                    if (TotalSize <= _Position)
                        throw new ParseException(this, "Unexpected end");
                }
            }

            int length = (int)(_Position - start);
            return Substring(-length, length);
        }


        /// <summary>
        /// Returns the character index places ahead of the read position, or -1 when Ensure cannot
        /// make it available; Peek, Read and ExpectPeek build on this.
        /// </summary>
        public int this[int index]
        {
            get
            {
                int peek = -1;
                if (Ensure(index))
                    peek = Buffer[(int)CurrentPosition + index];
                return peek;
            }
        }



        /// <summary>
        /// Returns false instead of throwing when fewer than val.Length characters remain, and
        /// never consumes anything.
        /// </summary>
        public bool StartsWith(string val, StringComparison comparison = StringComparison.Ordinal)
        {
            bool matches = false;
            if (Ensure(val.Length - 1))
            {
                matches = val.Equals(Substring(0, val.Length), comparison);
            }
            return matches;
        }

        public bool StartsWith(char val, bool ignoreCase = false)
        {
            bool matches = false;
            if (Ensure(0))
            {
                // With ignoreCase, both characters are lowered with the invariant culture before
                // they are compared.
                matches = (!ignoreCase && val == (char)this[0]) || (ignoreCase && char.ToLower(val, CultureInfo.InvariantCulture) == char.ToLower((char)this[0], CultureInfo.InvariantCulture));
            }
            return matches;
        }

        /// <summary>
        /// Near the end of input, returns whatever remains, which may be empty, and moves the
        /// position to TotalSize.
        /// </summary>
        public string Read(int length)
        {
            string res;
            if (Ensure(length - 1))
            {
                res = Substring(0, length);
                _Position += length;
            }
            else
            {
                res = Substring(0, (int)AvailableSize);
                _Position += AvailableSize;
            }
            return res;
        }

        /// <summary>
        /// Reads up to end and then steps back one, so end remains the next character to read. If
        /// end never appears, ExpectRead throws.
        /// </summary>
        public string ReadUntil(char end)
        {
            string res = "";
            char b = ExpectRead();
            while (b != end)
            {
                res += b.ToString();
                b = ExpectRead();
            }
            Position -= 1;
            return res;
        }

        /// <summary>
        /// Stops quietly at the end of input instead of throwing. It fetches 1000 more characters
        /// only when the position has caught up with TotalSize, and re-tests the size because a
        /// failed fill may still have appended text.
        /// </summary>
        public string ReadUntil(Func<char, BufferedReader, bool> til)
        {
            long start = Position;
            while ((TotalSize > _Position || FillBuffer(1000) || TotalSize > _Position) && til(Buffer[(int)CurrentPosition], this))
                _Position++;

            int len = (int)(_Position - start);
            return Substring(-len, len);
        }

        /// <summary>
        /// Counts the escape characters directly before the character at index, and an odd run
        /// means it is escaped. For example, one backslash before it ends with c at 2 and returns
        /// true, while two end with c at 3 and return false.
        /// </summary>
        public bool IsEscaped(char escapeChar = '\\', int index = 0)
        {
            int c = 1;
            while (Buffer[(int)CurrentPosition + index - c] == escapeChar)
            {
                c++;
            }
            return (c & 1) == 0;
        }

        /// <summary>
        /// Steps back only when end was read, leaving it unconsumed; at the end of input the whole
        /// remainder is returned.
        /// </summary>
        public string ReadUntilOrEnd(char end)
        {
            string res = "";
            int peek = Read();
            while (peek != -1 && peek != end)
            {
                res += ((char)peek).ToString();
                peek = Read();
            }
            if (peek != -1)
                Position -= 1;
            return res;
        }

        /// <summary>
        /// pos is relative to the read position and may be negative to reach text already passed,
        /// which is how the ExpectReadUntil and ReadUntil methods return what they consumed.
        /// </summary>
        public string Substring(int pos, int length)
        {
            return Buffer.ToString((int)(CurrentPosition + pos), length);
        }

        /// <summary>
        /// At the end of input, returns false with '\0' instead of -1 or an exception.
        /// </summary>
        public bool TryRead(out char c)
        {
            bool res = true;
            if (TotalSize > _Position || FillBuffer(1000) || TotalSize > _Position)
            {
                c = Buffer[(int)CurrentPosition];
                _Position++;
            }
            else
            {
                c = '\0';
                res = false;
            }
            return res;
        }

        public bool TryPeek(out char c)
        {
            bool res = true;
            if (TotalSize > _Position || FillBuffer(1000) || TotalSize > _Position)
            {
                c = Buffer[(int)CurrentPosition];
            }
            else
            {
                c = '\0';
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Looks delta characters ahead without moving, and widens the fill request by delta.
        /// </summary>
        public bool TryPeek(out char c, uint delta)
        {
            bool res = true;
            if (TotalSize > _Position + delta || FillBuffer(1000 + (int)delta) || TotalSize > _Position + delta)
            {
                c = Buffer[(int)(CurrentPosition + delta)];
            }
            else
            {
                c = '\0';
                res = false;
            }
            return res;
        }



        /// <summary>
        /// Debug view of the counters followed by up to 20 characters just before the read
        /// position, or #EMPTY# when the position has not passed the dropped prefix.
        /// </summary>
        public override string ToString()
        {
            return $"[B: {BufferedSize} / U: {UnbufferedSize} / P: {Position}] " + (Position > UnbufferedSize ? Buffer.ToString((int)Math.Max(CurrentPosition - 20, 0), (int)(Math.Min(BufferedSize, CurrentPosition) - Math.Max(CurrentPosition - 20, 0))) : "#EMPTY#");
        }
    }
}
