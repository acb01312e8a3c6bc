using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Valtevel.Tools;

namespace Valtevel.Extensions {
    /// <summary>
    /// String extensions: translation shortcuts that forward to Globals.Translator, phonetic
    /// spelling, case changes, position searches, length helpers, and wrappers around StringTools.
    /// </summary>
    public static class ExtendedString {

        /// <summary>
        /// The string itself is the lookup key, so changing its wording changes which translation
        /// is found.
        /// </summary>
        public static string Translate(this string key) {
            return Globals.Translator.Translate(key);
        }

        /// <summary>
        /// The dictionary entry names must match the ${name} placeholders in the key, as
        /// ExtendedTimeSpan does with "${days} Tagen".
        /// </summary>
        public static string Translate(this string key, Dictionary<string, object> parameters) {
            return Globals.Translator.Translate(key, parameters);
        }

        /// <summary>
        /// Substitutions are passed on positionally, unlike the named dictionary overload.
        /// </summary>
        public static string Translate(this string key, params object[] substitutions) {
            return Globals.Translator.Translate(key, substitutions);
        }

        /// <summary>
        /// The translator takes the category first, so key and category are passed in the reverse
        /// order of this signature.
        /// </summary>
        public static string TranslateC(this string key, string category) {
            return Globals.Translator.TranslateC(category, key);
        }

        public static string TranslateC(this string key, string category, Dictionary<string, object> parameters) {
            return Globals.Translator.TranslateC(category, key, parameters);
        }

        public static string TranslateC(this string key, string category, params object[] substitutions) {
            return Globals.Translator.TranslateC(category, key, substitutions);
        }

        /// <summary>
        /// Short alias for Translate with the same translator call, so both spellings give the same
        /// result.
        /// </summary>
        public static string _(this string key) {
            return Globals.Translator.Translate(key);
        }

        public static string _(this string key, Dictionary<string, object> parameters) {
            return Globals.Translator.Translate(key, parameters);
        }

        public static string _(this string key, params object[] substitutions) {
            return Globals.Translator.Translate(key, substitutions);
        }

        /// <summary>
        /// Short alias for TranslateC; the category again goes first to the translator.
        /// </summary>
        public static string _C(this string key, string category) {
            return Globals.Translator.TranslateC(category, key);
        }

        public static string _C(this string key, string category, Dictionary<string, object> parameters) {
            return Globals.Translator.TranslateC(category, key, parameters);
        }

        public static string _C(this string key, string category, params object[] substitutions) {
            return Globals.Translator.TranslateC(category, key, substitutions);
        }

        /// <summary>
        /// Keys are upper-case only, because ToPhonetic looks letters up with char.ToUpper. The
        /// setter replaces the table for every caller of ToPhonetic. Characters without a key, such
        /// as digits, are copied unchanged.
        /// </summary>
        public static Dictionary<char, string> Phonetics { get; set; } = new Dictionary<char, string> {
            { 'A', "Anton" },
            { 'Ä', "Ärger" },
            { 'B', "Berta" },
            { 'C', "Cäsar" },
            { 'D', "Dora" },
            { 'E', "Emil" },
            { 'F', "Friedrich" },
            { 'G', "Gustav" },
            { 'H', "Heinrich" },
            { 'I', "Ida" },
            { 'J', "Julius" },
            { 'K', "Kaufmann" },
            { 'L', "Ludwig" },
            { 'M', "Martha" },
            { 'N', "Nordpol" },
            { 'O', "Otto" },
            { 'Ö', "Ökonom" },
            { 'P', "Paula" },
            { 'Q', "Quelle" },
            { 'R', "Richard" },
            { 'S', "Samuel" },
            { 'T', "Theodor" },
            { 'U', "Ulrich" },
            { 'Ü', "Übermut" },
            { 'V', "Viktor" },
            { 'W', "Wilhelm" },
            { 'X', "Xaver" },
            { 'Y', "Ypsilon" },
            { 'Z', "Zacharias" }
        };

        /// <summary>
        /// Null and empty input come back unchanged. ToUpper uses the current culture. Example:
        /// "hallo" gives "Hallo".
        /// </summary>
        public static string FirstCharToUpper(this string input) {
            return input?.Length > 0 ? input.First().ToString().ToUpper() + input.Substring(1) : input;
        }

        /// <summary>
        /// Same as FirstCharToUpper, but the rest is also lower-cased. Example: "hELLO wELT" gives
        /// "Hello welt".
        /// </summary>
        public static string OnlyFirstCharToUpper(this string input) {
            return input?.Length > 0 ? input.First().ToString().ToUpper() + input.Substring(1).ToLower() : input;
        }

        /// <summary>
        /// Upper-cases the first character and each character after a separator. With forceLower
        /// every other character is lower-cased. Example: "anna-lena MÜLLER" gives "Anna-Lena
        /// Müller".
        /// </summary>
        public static string WordStartToUpper(this string input, char[] wordSeperators = null, bool forceLower = true) {
            char[] array = input.ToCharArray();
            wordSeperators = wordSeperators ?? new[] { ' ', '-'}; // if we got no word seperators, use the default. Cannot use static initializer, because its not a compile time constant
            bool startChar = true;
            for (int i = 0; i < array.Length; i++) {
                if (startChar) {
                    array[i] = char.ToUpper(array[i]);
                    startChar = false;
                }
                else if (wordSeperators.Contains(array[i])) {
                    startChar = true;
                }
                else if (forceLower) {
                    array[i] = char.ToLower(array[i]);
                }
            }

            return new string(array);
        }

        /// <summary>
        /// Empty input is returned unchanged.
        /// </summary>
        public static string FirstCharToLower(this string input) {
            return input.Length > 0 ? input.First().ToString().ToLower() + input.Substring(1) : input;
        }

        /// <summary>
        /// Case-insensitive because both strings are lower-cased with the current culture before
        /// comparing. Example: "Hallo Welt" contains "WELT".
        /// </summary>
        public static bool ContainsInvariant(this string input, string aspirant) {
            var lowerInput = input.ToLower();
            var lowerAspirant = aspirant.ToLower();

            return lowerInput.Contains(lowerAspirant);
        }

        /// <summary>
        /// Returns the 1-based position of the first differing character. Example: "abcd" and
        /// "abxd" match on 2 characters, so the result is 3. Zip stops at the shorter string, so
        /// "abc" and "abcde" give 4, and equal strings give their length plus 1.
        /// </summary>
        public static int FirstDifferentPosition(this string me, string other) {
            return me
                .Zip(other, (c1, c2) => c1 == c2)
                .TakeWhile(b => b)
                .Count() + 1;
        }

        /// <summary>
        /// Same count taken from the end, so the result is a 1-based position counted backwards.
        /// Example: "abcd" and "axcd" share "cd", giving 3. The strings are reversed by text
        /// element so combining marks stay with their base character.
        /// </summary>
        public static int LastDifferentPosition(this string me, string other) {
            return ReverseString(me)
                .Zip(ReverseString(other), (c1, c2) => c1 == c2)
                .TakeWhile(b => b)
                .Count() + 1;
        }

        /// <summary>
        /// Returns -1 when no non-white-space character follows start, including when start is at
        /// or past the end. Start must not be negative.
        /// </summary>
        public static int IndexOfNonWhiteSpace(this string me, int start = 0) {
            int index = -1;
            for (; start < me.Length; start++) {
                if (!char.IsWhiteSpace(me[start])) {
                    index = start;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Any negative start means "from the last character". A start at or past Length indexes
        /// out of range.
        /// </summary>
        public static int LastIndexOfNonWhiteSpace(this string me, int start = -1) {
            int index = -1;

            if (start < 0)
                start = me.Length - 1;

            for (; start >= 0; start--) {
                if (!char.IsWhiteSpace(me[start])) {
                    index = start;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns -1 when there is no white space from start onwards.
        /// </summary>
        public static int IndexOfWhiteSpace(this string me, int start = 0) {
            int index = -1;
            for (; start < me.Length; start++) {
                if (char.IsWhiteSpace(me[start])) {
                    index = start;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Any negative start means "from the last character". Returns -1 when there is no white
        /// space up to start.
        /// </summary>
        public static int LastIndexOfWhiteSpace(this string me, int start = -1) {
            int index = -1;

            if (start < 0)
                start = me.Length - 1;

            for (; start >= 0; start--) {
                if (char.IsWhiteSpace(me[start])) {
                    index = start;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns the index of the first character from start that passes test, or -1 if none
        /// does.
        /// </summary>
        public static int IndexOf(this string me, Func<char, bool> test, int start = 0) {
            int index = -1;
            for (; start < me.Length; start++) {
                if (test(me[start])) {
                    index = start;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Yields whole text elements, so a base character with its combining marks, or a surrogate
        /// pair, stays one piece.
        /// </summary>
        private static IEnumerable<string> GraphemeClusters(this string s) {
            var enumerator = StringInfo.GetTextElementEnumerator(s);
            while (enumerator.MoveNext()) {
                yield return (string)enumerator.Current;
                }
            }
        /// <summary>
        /// Reversing text elements instead of single chars keeps combining marks after their base
        /// character and surrogate pairs unbroken.
        /// </summary>
        private static string ReverseString(this string s) {
            return string.Join("", GraphemeClusters(s).Reverse().ToArray());
        }
        public static string HtmlEncode(this string value) => WebUtility.HtmlEncode(value);
        public static string HtmlDecode(this string value) => WebUtility.HtmlDecode(value);
        public static string UrlEncode(this string value) => WebUtility.UrlEncode(value);
        public static string UrlDecode(this string value) => WebUtility.UrlDecode(value);

        /// <summary>
        /// "\r\n" is listed first because Split matches separators in array order. Putting it later
        /// would turn each Windows line ending into two breaks with an empty line between. Empty
        /// lines are kept: "a\r\nb\n" gives "a", "b", "".
        /// </summary>
        public static string[] SplitLines(this string value) => value.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);

        /// <summary>
        /// This function performs a substring operation, including protection against errors that are thrown when the string length is exceeded.
        /// </summary>
        /// <param name="value">The string this function should operate on.</param>
        /// <param name="max">The maximum length the string should have. 
        /// If <code>max</code> is positive, the method returns a substring that starts at the beginning of the input string. 
        /// If <code>max</code> is negative, the method returns the input string with <code>-max</code> characters removed from its end. If the input string is not longer than that, an empty string is returned.
        /// </param>
        /// <returns>A string truncated to <code>max</code> length</returns>
        public static string LimitLength(this string value, int max) {
            // A max of 0 gives an empty string.
            if (max >= 0) {
                return value.Length <= max ? value : value.Substring(0, max);
            }
            else {
                // Example: "abcdef" with max -2 gives "abcd". With max -6 or lower, the length
                // would be 0 or less, so "" is returned instead of calling Substring.
                return (value.Length + max) > 0 ? value.Substring(0, value.Length + max) : "";
            }
        }

        /// <summary>
        /// Tests whether a string containes another string at a given position
        /// </summary>
        /// <param name="me">The string this function should operate on.</param>
        /// <param name="value">The string that should possibly be contained.</param>
        /// <param name="pos">The position where the string should be contained.</param>
        /// <returns>True if the string contains <code>value</code> at position <code>pos</code>, otherwise false. Returns false immediately if the remainder of the string is shorter than <code>value</code></returns>
        public static bool IsAt(this string me, string value, int pos) {
            // This guard keeps pos plus value.Length within me, so the loop index never runs past
            // the end. Example: "Hallo", "lo", 3 passes because 5 - 2 >= 3. An empty value is
            // found at any pos up to Length.
            if ((me.Length - value.Length) >= pos) {
                var i = 0;
                foreach (var c2 in value) {
                    if (me[pos + i++] != c2) {
                        return false;
                    }
                }

                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Spell out a string using the phonetic alphabet
        /// </summary>
        /// <param name="input">The input string to spell out</param>
        /// <returns>The phonetically spelled string</returns>
        public static string ToPhonetic(this string input) {
            // Each word or kept character is followed by a space, so a non-empty result ends with
            // a space. Spaces in the input are dropped. The case of each letter chooses an
            // all-upper or all-lower word. Example: "Kö 1" gives "KAUFMANN ökonom 1 ".
            var result = "";
            foreach (var c in input) {
                string phonetic;
                if (Phonetics.TryGetValue(char.ToUpper(c), out phonetic)) {
                    result += (char.IsUpper(c) ? phonetic.ToUpper() : phonetic.ToLower()) + " ";
                }
                else if (c != ' ') {
                    result += c + " ";
                }
            }

            return result;
        }

        /// <summary>
        /// Writes with Encoding.Default. leaveOpen is true, so disposing the writer flushes it
        /// without closing the stream. The position is left after the written text, so readers must
        /// rewind first. A reused stream is written at its current position.
        /// </summary>
        public static Stream CreateStream(this string text, Stream reuse = null) {
            var stream = reuse ?? new MemoryStream();
            using (var sw = new StreamWriter(stream, Encoding.Default, 1024, true)) {
                sw.Write(text);
            }

            return stream;
        }

        /// <summary>
        /// Yields pieces lazily. The last piece may be shorter. Example: "abcdefg" with 3 gives
        /// "abc", "def", "g". Empty input yields nothing.
        /// </summary>
        public static IEnumerable<string> SplitOnLength(this string input, int length) {
            var index = 0;
            while (index < input.Length) {
                if (index + length < input.Length)
                    yield return input.Substring(index, length);
                else
                    yield return input.Substring(index);

                index += length;
            }
        }

        #region StringTools wrapper
        /// <summary>
        /// Get the substring of a string before the first instance of a character.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string TilFirst(this string val, char c, bool nullOnMissing = false) {
            return StringTools.TilFirst(val, c, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string before the last instance of a character.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string TilLast(this string val, char c, bool nullOnMissing = false) {
            return StringTools.TilLast(val, c, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string after the first instance of a character. This should not be confused with TthenTil. This method works 
        /// just like those above, except it does not return the character at which it matches.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string FromFirst(this string val, char c, bool nullOnMissing = false) {
            return StringTools.FromFirst(val, c, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string after the last instance of a character.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string FromLast(this string val, char c, bool nullOnMissing = false) {
            return StringTools.FromLast(val, c, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string before the first instance of a string.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string TilFirst(this string val, string str, bool nullOnMissing = false) {
            return StringTools.TilFirst(val, str, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string before the last instance of a string.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string TilLast(this string val, string str, bool nullOnMissing = false) {
            return StringTools.TilLast(val, str, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string after the first instance of a string. 
        /// This should not be confused with TthenTil. This method works just like those above, except it does not return the character at which it matches.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string FromFirst(this string val, string str, bool nullOnMissing = false) {
            return StringTools.FromFirst(val, str, nullOnMissing);
        }

        /// <summary>
        /// Get the substring of a string after the last instance of a string.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="nullOnMissing">Should this method return null if the input character is not found?</param>
        /// <returns>The first part of the input string.</returns>
        public static string FromLast(this string val, string str, bool nullOnMissing = false) {
            return StringTools.FromLast(val, str, nullOnMissing);
        }

        /// <summary>
        /// This method will try to assign the substring of a string before the first instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool TilFirst(this string val, char c, out string result) {
            return StringTools.TilFirst(val, c, out result);
        }
        /// <summary>
        /// This method will try to assign the substring of a string before the last instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool TilLast(this string val, char c, out string result) {
            return StringTools.TilLast(val, c, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string after the first instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool FromFirst(this string val, char c, out string result) {
            return StringTools.FromFirst(val, c, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string after the last instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="c">The target character</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool FromLast(this string val, char c, out string result) {
            return StringTools.FromLast(val, c, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string before the first instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool TilFirst(this string val, string str, out string result) {
            return StringTools.TilFirst(val, str, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string before the last instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool TilLast(this string val, string str, out string result) {
            return StringTools.TilLast(val, str, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string after the first instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool FromFirst(this string val, string str, out string result) {
            return StringTools.FromFirst(val, str, out result);
        }

        /// <summary>
        /// This method will try to assign the substring of a string after the last instance of a character to a variable, and return true. If it can't find that character, it will return false.
        /// </summary>
        /// <param name="val">The input string</param>
        /// <param name="str">The target string</param>
        /// <param name="result">The outoput string result</param>
        /// <returns>Result of substring operation.</returns>
        public static bool FromLast(this string val, string str, out string result) {
            return StringTools.FromLast(val, str, out result);
        }

        /// <summary>
        /// Split the string off after the defined character. This method will
        /// only split the input string after the first instance of the input character (QuickSplit("asdfhjkl", 'h') returns "jkl").
        /// </summary>
        /// <param name="val">The input string to split</param>
        /// <param name="c">The splitting character</param>
        /// <returns>The split string</returns>
        public static string QuickSplit(this string val, char c) {
            return StringTools.QuickSplit(val, c);
        }

        /// <summary>
        /// Handy way to remove extra characters from around a string. 
        /// For unwrap('"abc"', '"', '"') returns 'abc' and unwrap('/abc/', '/') returns 'abc'.
        /// </summary>
        /// <param name="input">The input string to unwrap</param>
        /// <param name="startChar">The character(s) at the beginning of the string. This is not just one instance of one character, but may be multiple occurences of multiple characters; both "///" and "/" would work as startChar to remove a string like "////hello/".</param>
        /// <param name="endChar">The character(s) at the end of the string. Like startChar, this can occur any number of times.</param>
        /// <returns>The unwrapped string</returns>
        public static string Unwrap(this string input, char startChar, char endChar) {
            return StringTools.Unwrap(input, startChar, endChar);
        }
        /// <summary>
        /// Replaces the first occurence of a substring in a string
        /// </summary>
        /// <param name="text">The input string</param>
        /// <param name="search">The substring that should be searched for</param>
        /// <param name="replacement">The substring that the found string should be replaced with</param>
        /// <returns>The string with the first occurence of <code>search</code> replaced with <code>replacement</code></returns>
        public static string ReplaceFirst(this string text, string search, string replacement) {
            return StringTools.ReplaceFirst(text, search, replacement);
        }
        #endregion
    }
}
