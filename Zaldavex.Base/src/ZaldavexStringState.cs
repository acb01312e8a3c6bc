/*
 * Holds the input string and a read cursor, Offset, with helpers that all work relative to that
 * cursor. Converters can therefore look at the next characters without index arithmetic, and they
 * advance Offset as they consume input.
 */
using System;

namespace Zaldavex.Base
{
    public class ZaldavexStringState : State
    {
        public string String;
        public int Offset;

        public int Length
        {
            get
            {
                return String.Length;
            }
        }

        /// <summary>
        /// Characters left after the cursor; converters compare this with the length they need
        /// before reading.
        /// </summary>
        public int PartialLength
        {
            get
            {
                return String.Length - Offset;
            }
        }

        public char this[int index]
        {
            get
            {
                // Index 0 is the character at Offset. Reading past the end throws from the string
                // indexer rather than returning a sentinel.
                return String[index + Offset];
            }
        }

        public string CurrentPos
        {
            get
            {
                return String.Substring(Offset);
            }
        }

        public bool StartsWith(char value)
        {
            return (String.Length - Offset) > 0 && (value == this[0]);
        }

        public bool StartsWith(string value)
        {
            // Length is checked first so the ordinal comparison never runs past the end.
            return value.Length <= (String.Length - Offset) && string.Compare(value, 0, String, Offset, value.Length, StringComparison.Ordinal) == 0;
        }

        public int IndexOf(char value)
        {
            return String.IndexOf(value, Offset) - Offset;
        }

        /// <summary>
        /// The result is relative to Offset: with String "ab\"cd" and Offset 1, IndexOf("\"") gives
        /// 1. When the value is absent, String.IndexOf gives -1, so this returns -1 minus Offset.
        /// The string overloads use the culture-sensitive default of String.IndexOf, unlike
        /// StartsWith.
        /// </summary>
        public int IndexOf(string value)
        {
            return String.IndexOf(value, Offset) - Offset;
        }

        public int IndexOf(char value, int startIndex)
        {
            return String.IndexOf(value, Offset + startIndex) - Offset;
        }

        public int IndexOf(string value, int startIndex)
        {
            return String.IndexOf(value, Offset + startIndex) - Offset;
        }

        /// <summary>
        /// Checks whether value begins the given number of characters after the cursor, using an
        /// ordinal, bounds-checked comparison like StartsWith.
        /// </summary>
        public bool IsAtPosition(string value, int position)
        {
            return (value.Length + position) <= (String.Length - Offset) && string.Compare(value, 0, String, Offset + position, value.Length, StringComparison.Ordinal) == 0;
        }

        public string Substring(int startIndex, int length)
        {
            return String.Substring(startIndex + Offset, length);
        }

        public string Substring(int startIndex)
        {
            return String.Substring(startIndex + Offset);
        }
    }
}
