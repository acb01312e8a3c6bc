/*
 * Collects static string helpers used across the program. They cover HTML list conversion, joining
 * and quote-aware splitting, padding and truncation, and lenient parsing into numbers, dates,
 * booleans and enums. Others handle street and phone cleanup, SI and binary unit prefixes, edit
 * distance and common-substring search, random tokens, hashing and a repeating-key XOR transform.
 * Most methods are stateless; shared state is limited to a per-thread StringBuilder handed out by
 * CachedBuidler and one MD5 instance that MD5 locks around each use. Several helpers build on each
 * other: QuoteString runs Split into Array2String, GetStreetNumber reuses GetStreetWithoutNumber,
 * ExtractInt goes through ExtractDecimal and TryParseDecimal, and the out-parameter
 * TilFirst/FromLast forms wrap the nullOnMissing variants.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace Valtevel.Tools
{
    public class StringTools
    {
        /// <summary>
        /// ThreadStatic gives every thread its own slot, so the builder handed out by CachedBuidler
        /// is never shared across threads; each thread starts with null and creates its builder
        /// lazily on first access.
        /// </summary>
        [ThreadStatic]
        private static StringBuilder _CachedBuilder = null;

        /// <summary>
        /// One hash object serves all callers of MD5(string); a HashAlgorithm instance keeps state
        /// during ComputeHash, which is why every use of it is wrapped in a lock.
        /// </summary>
        private static MD5 MD5Builder = System.Security.Cryptography.MD5.Create();

        /// <summary>
        /// Converts between plain text or string lists and a flat ul/li list; only these exact
        /// lowercase tags are recognized, and item text is never HTML-encoded.
        /// </summary>
        public static class Html
        {
            /// <summary>
            /// Each non-empty line of rawTxt becomes one indented li item, with \r\n line endings
            /// between tags.
            /// </summary>
            public static string ToUL(string rawTxt)
            {
                StringBuilder builder = new StringBuilder();

                string txt = rawTxt;
                // Existing list tags are stripped first, so feeding ToUL its own output rebuilds
                // the same list instead of nesting one list inside another.
                txt =
                    txt.Replace("<ul>\r\n", "").Replace("<ul>", "")
                    .Replace("</ul>\r\n", "").Replace("</ul>", "")
                    .Replace("<li>", "").Replace("</li>", "");

                builder.Append("<ul>\r\n");
                // Splitting on \n alone leaves \r at line ends; those are removed below. Only
                // truly empty pieces are skipped: a piece holding just \r or spaces still yields
                // an empty li element after trimming, e.g. "a\r\n\r\nb" gives items a, empty and
                // b.
                foreach (var line in txt.Split(new char[] { '\n' }))
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        builder.Append("  <li>");
                        // Tabs are dropped anywhere in the line, not just at the ends, before the
                        // surrounding whitespace is trimmed.
                        builder.Append(line.Replace("\r", "").Replace("\t", "").Trim());
                        builder.Append("</li>\r\n");

                    }
                }
                builder.Append("</ul>\r\n");
                return builder.ToString();
            }


            /// <summary>
            /// Compact form with no line breaks or indentation; items are appended verbatim, and an
            /// empty list yields "&lt;ul&gt;&lt;/ul&gt;".
            /// </summary>
            public static string ToUL(List<string> strings)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("<ul>");
                foreach (var str in strings)
                {
                    builder.Append("<li>");
                    builder.Append(str);
                    builder.Append("</li>");
                }
                builder.Append("</ul>");
                return builder.ToString();
            }

            /// <summary>
            /// Reverses ToUL by removing the ul tags and the li opening tags, then splitting on
            /// &lt;/li&gt;. Each piece is trimmed of \r, \n and spaces, and blank pieces are
            /// dropped. A null html yields an empty list through the final ?? fallback. Example:
            /// "&lt;ul&gt;&lt;li&gt; a &lt;/li&gt;&lt;li&gt;&lt;/li&gt;&lt;/ul&gt;" gives ["a"].
            /// </summary>
            public static List<string> FromUL(string html)
            {
                return html
                    ?.Replace("<ul>\r\n", "").Replace("<ul>", "")
                    .Replace("</ul>\r\n", "").Replace("</ul>", "")
                    .Replace("<li>", "")
                    .Split(new string[] { "</li>" }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim(new char[] { '\r', '\n', ' ' }))
                    .Where(s => !string.IsNullOrWhiteSpace(s))?.ToList() ?? new List<string>();
            }
        }

        /// <summary>
        /// Maps any zero value, including 0.00m, to null; every other value, and null itself,
        /// passes through unchanged.
        /// </summary>
        public static decimal? Empty2Null(decimal? d)
        {
            return d == 0 ? null : d;
        }

        /// <summary>
        /// Splits str on separator, treating double-quoted runs as one field and dropping their
        /// quote marks, then rejoins the fields with each one wrapped in quote. Example: with
        /// separator "," and quote "'", the text a,"b,c" becomes 'a','b,c'.
        /// </summary>
        public static string QuoteString(string str, string separator, string quote)
        {
            string[] split = Split(str, separator, '"');
            return Array2String(split, separator, quote);
        }

        /// <summary>
        /// Divides by 1000 with integer division while the value is above 1000, at most four times,
        /// so the fraction is gone before rounding. Example: 2,500,000 becomes 2500 kB, then 2 MB,
        /// printed as "2 MB". Exactly 1000 stays "1000 B" because each test is strictly greater.
        /// </summary>
        [Obsolete("Use PrefixBinary")]
        public static string ToFileSize(long bytes, int decimals = 2)
        {
            string suffix = "B";

            if (bytes > 1000)
            {
                bytes = bytes / 1000;
                suffix = "kB";
            }
            if (bytes > 1000)
            {
                bytes = bytes / 1000;
                suffix = "MB";
            }
            if (bytes > 1000)
            {
                bytes = bytes / 1000;
                suffix = "GB";
            }
            if (bytes > 1000)
            {
                bytes = bytes / 1000;
                suffix = "TB";
            }
            return Math.Round((double)bytes, decimals, MidpointRounding.AwayFromZero).ToString() + " " + suffix;
        }

        /// <summary>
        /// A null s throws from Any; any Unicode decimal digit counts, not only ASCII 0 to 9.
        /// </summary>
        public static bool ContainsNumber(string s)
        {
            return s.Any(c => char.IsDigit(c));
        }

        /// <summary>
        /// Formats each integer with its default ToString under the current culture, then delegates
        /// to the string overload.
        /// </summary>
        public static string Join(IEnumerable<int> numbers, string separator)
        {
            return Join(numbers.Select(n => n.ToString()), separator);
        }

        /// <summary>
        /// Puts separator only between items, so an empty sequence gives "" and a single item comes
        /// back alone; a null item adds nothing, because concatenating null appends an empty
        /// string.
        /// </summary>
        public static string Join(IEnumerable<string> strings, string separator)
        {
            string ret = "";
            bool first = true;
            foreach (string str in strings)
            {
                if (!first)
                {
                    ret += separator;
                }
                else
                {
                    first = false;
                }
                ret += str;
            }
            return ret;
        }

        public static string Join(IEnumerable<Object> list, string separator, String defaultValue)
        {
            string ret = "";
            bool first = true;
            foreach (Object obj in list)
            {
                if (!first)
                {
                    ret += separator;
                }
                else
                {
                    first = false;
                }
                // The cast succeeds only for string items; any other non-null object makes it
                // throw InvalidCastException, and the catch falls back to ToString(). Null items
                // take defaultValue. Example: ["a", 5, null] with "," and "-" gives "a,5,-".
                try
                {
                    ret += obj != null ? (string)obj : defaultValue;
                }
                catch (Exception)
                {
                    ret += obj.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the street name by splitting on spaces and dots and scanning from the second
        /// token. The first token containing a digit, and every later non-empty token, is removed
        /// from the text. Example: "Elm Road 7b" gives tokens Elm, Road and 7b; removing 7b leaves
        /// "Elm Road" after the final trim. The first token is never examined, so a leading number
        /// stays in place. A null street throws at Trim.
        /// </summary>
        public static string GetStreetWithoutNumber(string street)
        {
            street = street.Trim();
            string streetWithoutNumber = null;
            bool foundNumber = false;

            // After trimming, an empty string leaves the result null, so whitespace-only input
            // returns null.
            if (!string.IsNullOrEmpty(street))
            {
                string[] substrings = street.Split(' ', '.');
                var parts = substrings.Skip(1);

                // Removal is done with Replace on this copy, so a matched token disappears at
                // every place it occurs in the string, not only at its own position.
                streetWithoutNumber = string.Copy(street);
                foreach (string part in parts)
                {
                    // Once a digit-bearing token is seen, foundNumber makes every following
                    // non-empty token go too, e.g. a letter suffix written after the house number.
                    if (part.Length > 0 && (part.Any(c => char.IsDigit(c)) || foundNumber))
                    {
                        streetWithoutNumber = streetWithoutNumber.Replace(part, "");
                        foundNumber = true;
                    }
                }
            }

            return streetWithoutNumber?.Trim();
        }

        /// <summary>
        /// Left-pads with prefix up to length; text already at or over length is returned unchanged
        /// and never truncated. Example: ("7", 3, '0') gives "007".
        /// </summary>
        public static string FillLeft(string str, int length, char prefix)
        {
            if (str.Length < length)
            {
                StringBuilder ret = new StringBuilder();
                for (int i = str.Length; i < length; i++)
                {
                    ret.Append(prefix);
                }
                ret.Append(str);
                return ret.ToString();
            }
            else
            {
                return str;
            }
        }


        /// <summary>
        /// Mirror of FillLeft; despite its name, prefix is appended after the text until length is
        /// reached.
        /// </summary>
        public static string FillRight(string str, int length, char prefix)
        {
            if (str.Length < length)
            {
                StringBuilder ret = new StringBuilder();
                ret.Append(str);
                for (int i = str.Length; i < length; i++)
                {
                    ret.Append(prefix);
                }
                return ret.ToString();
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, underscore and dot; spaces, umlauts, hyphens and
        /// everything else are removed. Example: "a-b c.txt" gives "abc.txt".
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
        }

        /// <summary>
        /// Deletes the street name found by GetStreetWithoutNumber from the input and returns the
        /// trimmed rest, so "Elm Road 7b" gives "7b". Null or empty input, and input where no
        /// street name is found, such as whitespace only, return null instead.
        /// </summary>
        public static string GetStreetNumber(string street)
        {
            return !String.IsNullOrEmpty(street) && !String.IsNullOrEmpty(GetStreetWithoutNumber(street)) ? street.Replace(GetStreetWithoutNumber(street), "").Trim() : null;
        }

        /// <summary>
        /// Parses value by calling a static Parse method on T through
        /// ClassTools.InvokeStaticMethod&lt;T&gt;. The value goes first, followed by any extra
        /// parameters. Any exception from that call or from the cast to T returns onDefault.
        /// </summary>
        public static T Parse<T>(string value, T onDefault = default(T), params object[] parameters)
        {
            T mainObject = onDefault;

            // For a type like int? the Nullable<T> itself has no Parse(string), so the underlying
            // type is checked instead; this check sits outside the try, so its exception reaches
            // the caller.
            if (typeof(T).GetMethod("Parse", new[] { typeof(string) }) == null && Nullable.GetUnderlyingType(typeof(T))?.GetMethod("Parse", new[] { typeof(string) }) == null)
            {
                throw new Exception("Type " + typeof(T).Name + " has no method called Parse.");
            }

            try
            {
                // The value is inserted at index 0 so it lines up with the string argument that
                // every Parse overload takes first.
                var objects = parameters.ToList();
                objects.Insert(0, value);

                mainObject = (T)ClassTools.InvokeStaticMethod<T>("Parse", objects.ToArray());
            }
            catch
            {
                mainObject = onDefault;
            }

            return mainObject;
        }

        /// <summary>
        /// Joins with no quote characters by forwarding an empty quote to the three-argument string
        /// overload.
        /// </summary>
        public static string Array2String(IEnumerable<string> array, string seperator)
        {
            return Array2String(array, seperator, "");
        }

        /// <summary>
        /// Returns 32 lowercase hex digits without hyphens or braces, as the "N" format produces.
        /// </summary>
        public static string GUID()
        {
            return System.Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Reverses UTF-16 code units, so surrogate pairs and combining marks are reversed along
        /// with everything else; null returns null.
        /// </summary>
        public static string Reverse(string str)
        {
            if (str != null)
            {
                char[] charArray = str.ToCharArray();
                Array.Reverse(charArray);
                return new String(charArray);
            }
            return null;
        }

        /// <summary>
        /// Text shorter than maxLength is returned as is. Otherwise it is cut to maxLength minus
        /// the suffix length and suffix is appended, so the result is exactly maxLength long.
        /// Example: ("abcdefgh", 6, "...") gives "abc...". Text of exactly maxLength also takes the
        /// cut branch, and comes back unchanged only when suffix is empty.
        /// </summary>
        public static string MaxLength(string str, int maxLength, string suffix = "")
        {
            if (str == null)
            {
                return null;
            }
            return str.Length < maxLength ? str : str.Substring(0, maxLength - suffix.Length) + suffix;
        }

        /// <summary>
        /// Forces exactly length characters: longer text is cut, shorter text is right-padded with
        /// possibleSuffix, and null becomes pure padding. Example: ("ab", 4, '.') gives "ab..".
        /// </summary>
        public static string SpecificLength(string str, int length, char possibleSuffix = ' ')
        {
            if (str != null && str.Length > length)
            {
                str = str.Substring(0, length);
            }
            else if (str != null && str.Length < length)
            {
                str = str.PadRight(length, possibleSuffix);
            }
            else if (str == null)
            {
                str = "".PadRight(length, possibleSuffix);
            }
            return str;
        }

        /// <summary>
        /// The pattern may match anywhere unless it is anchored, so "a1b" matches "\d"; a null str
        /// or regex throws.
        /// </summary>
        public static bool Matches(string str, string regex)
        {
            Match match = Regex.Match(str, regex);
            return match.Success;
        }


        /// <summary>
        /// Keeps only ASCII digits, dots and commas in their original order and leaves interpreting
        /// the separators to the caller. Example: "EUR 1.234,50" gives "1.234,50". A null str
        /// throws.
        /// </summary>
        public static string NormalizeNumber(string str)
        {
            string normalize = "";

            for (int i = 0; i < str.Length; i++)
            {
                if ((str[i] >= '0' && str[i] <= '9') || str[i] == '.' || str[i] == ',')
                {
                    normalize += str[i].ToString();
                }
            }

            return normalize;
        }

        /// <summary>
        /// Collects the text of each non-overlapping match in order; with no match the list is
        /// empty.
        /// </summary>
        public static List<string> Find(string str, string regex)
        {
            List<string> matches = new List<string>();
            MatchCollection collection = Regex.Matches(str, regex);

            foreach (Match match in collection)
            {
                matches.Add(match.Value);
            }

            return matches;
        }


        public static string ToLines(string str, int lines)
        {
            string ret = str;
            if (str != null)
            {
                int currentLines = str.Split(new char[] { '\n' }).Length;
                while (currentLines <= lines)
                {
                    ret += "\n";
                    ++currentLines;
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts from Activator.CreateInstance(type), which is the zero value for an enum. It is
        /// replaced by the first member whose ToString equals str exactly, case-sensitive, so
        /// unknown names yield the zero value rather than an error. A non-enum type makes
        /// Enum.GetValues throw.
        /// </summary>
        public static object ToEnum(Type type, string str)
        {
            object ret = Activator.CreateInstance(type);

            foreach (object obj in Enum.GetValues(type))
            {
                if (obj.ToString() == str)
                {
                    ret = obj;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same exact, case-sensitive name lookup as the Type overload, falling back to default(T).
        /// The IConvertible constraint also admits non-enum types, so the IsEnum check is what
        /// rejects them.
        /// </summary>
        public static T ToEnum<T>(string str) where T : IConvertible
        {
            T ret = default(T);

            if (typeof(T).IsEnum == false)
            {
                throw new Exception("The given type is no enum.");
            }

            foreach (T obj in Enum.GetValues(typeof(T)))
            {
                if (obj.ToString() == str)
                {
                    ret = obj;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Joins each item's ToString with seperator, each wrapped in quote; null items print as
        /// NULL. Example: [1, null] with ", " and "'" gives "'1', 'NULL'".
        /// </summary>
        public static string Array2String(IEnumerable<object> array, string seperator = ", ", string quote = "")
        {
            string str = "";
            int n = 0;
            foreach (object s in array)
            {
                if (n > 0)
                {
                    str += seperator;
                }
                str += quote + (s?.ToString() ?? "NULL") + quote;
                n++;
            }
            return str;
        }

        /// <summary>
        /// Unlike the object overload, a null item becomes an empty quoted field, because
        /// concatenating null adds nothing. Example: ["a", null] with ";" and "'" gives "'a';''".
        /// </summary>
        public static string Array2String(IEnumerable<string> array, string seperator, string quote)
        {
            string str = "";
            int n = 0;
            foreach (string s in array)
            {
                if (n > 0)
                {
                    str += seperator;
                }
                str += quote + s + quote;
                n++;
            }
            return str;
        }

        /// <summary>
        /// Only colons are removed; every other character passes through.
        /// </summary>
        public static string ToValidFilename(string name)
        {
            return name.Replace(":", "");
        }

        /// <summary>
        /// Each item is passed with parameter to ClassTools.Resolve; the result's ToString is
        /// quoted, and a null result becomes an empty quoted field. Items are joined with
        /// seperator.
        /// </summary>
        public static string Array2String<T>(IEnumerable<T> array, string parameter, string seperator = ", ", string quote = "")
        {
            string str = "";
            int n = 0;
            foreach (T item in array)
            {

                if (n > 0)
                {
                    str += seperator;
                }
                string s = ClassTools.Resolve(item, parameter)?.ToString();
                str = str + quote + s + quote;
                n++;

            }
            return str;
        }

        /// <summary>
        /// Applies the removals in list order, each to the result of the previous one, so one
        /// removal can join text into a match for a later entry. Example: "abbc" with ["b", "ac"]
        /// first becomes "ac" and then "".
        /// </summary>
        public static string RemoveAll(string str, List<string> search)
        {
            string ret = str;
            foreach (string s in search)
            {
                ret = ret.Replace(s, "");
            }
            return ret;
        }

        /// <summary>
        /// Treats search as a set of single characters, not as one substring. Example: "a-b_c" with
        /// "-_" gives "abc".
        /// </summary>
        public static string RemoveAll(string str, string search)
        {
            string ret = str;
            foreach (char c in search)
            {
                ret = ret.Replace(c.ToString(), "");
            }
            return ret;
        }

        /// <summary>
        /// An n of zero or less gives an empty string.
        /// </summary>
        public static string Repeat(string str, int n)
        {
            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < n; i++)
            {
                ret.Append(str);
            }
            return ret.ToString();
        }
        /// <summary>
        /// True for null, for empty text, and for any text that Trim reduces to nothing.
        /// </summary>
        [Obsolete("Use string.IsNullOrWhiteSpace(...);")]
        public static bool IsEmpty(string str)
        {
            return str == null || str.Trim() == "";
        }

        /// <summary>
        /// TryParse reports failure through its return value, so the catch only covers anything
        /// else thrown. Parsing uses the current culture and allows surrounding whitespace and a
        /// sign: " -12 " is accepted, while "1.5" and "1,000" are not.
        /// </summary>
        public static bool IsInt(string str)
        {
            bool ret = true;
            int i = 0;
            try
            {
                ret = Int32.TryParse(str, out i);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// The answer is whether decimal.Parse throws under the current culture. Null counts as not
        /// decimal because Parse throws ArgumentNullException.
        /// </summary>
        public static bool IsDecimal(string str)
        {
            bool ret = true;
            try
            {
                decimal.Parse(str);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds the digits of |i| from the lowest up. Digit n is floor(|i| / 10^n) mod 10, taken
        /// while 10^n does not exceed |i|, and a dot is inserted before every third digit as
        /// thousands separator. Example: 1000 produces 0, 00, 000, then .000 and 1.000. Negative
        /// input gets a leading minus, and zero skips the loop and prints "0".
        /// </summary>
        public static string CreateIntString(int i)
        {
            string ret = "";
            int n = 0;
            while (Math.Pow(10, n) <= Math.Abs((double)i))
            {
                if (n != 0 && n % 3 == 0)
                {
                    ret = "." + ret;
                }
                ret = ((int)(Math.Abs((double)i) / Math.Pow(10, n)) % 10) + ret;
                n++;
            }
            return (i < 0 ? "-" : "") + (ret == "" ? "0" : ret);
        }

        /// <summary>
        /// Wraps words by turning the first space met after a line passes length characters into
        /// \r\n; words are never split, so a line runs past length until the next space. An
        /// existing \n restarts the count. Example: with length 3, "aaaa bb" becomes "aaaa\r\nbb".
        /// </summary>
        public static string injectNewlines(string str, int length)
        {
            string ret = "";
            int lineCounter = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c == '\n')
                {
                    ret += c;
                    lineCounter = 0;
                }
                else if (lineCounter > length && c == ' ')
                {
                    ret += "\r\n";
                    lineCounter = 0;
                }
                else
                {
                    ret += c;
                }
                lineCounter++;
            }
            return ret;
        }

        /// <summary>
        /// Splits on a multi-character separator, ignoring separators inside quote pairs and
        /// dropping the quote characters. With quote null, c == quote is never true and no quoting
        /// applies. The last piece is added only when non-empty, so "a,b," gives [a, b] while ",a"
        /// gives ["", a]. An empty separator throws at separator[0] once any character is read.
        /// </summary>
        public static string[] Split(string str, string separator, char? quote = null)
        {
            List<string> list = new List<string>();
            int pos = 0;
            bool isOpen = false;
            StringBuilder builder = new StringBuilder();
            while (pos < str.Length)
            {
                char c = str[pos];

                //Separator detection
                bool isSeparator = false;

                // The bound keeps the full-separator comparison inside the string, so a partial
                // separator at the very end is kept as ordinary text.
                if (!isOpen && c == separator[0] && pos <= str.Length - separator.Length)
                {
                    isSeparator = true;
                    //check if whole separator match
                    for (int i = 0; i < separator.Length; i++)
                    {
                        if (str[pos + i] != separator[i])
                        {
                            isSeparator = false;
                            break;
                        }
                    }
                }

                // The quote test comes first, so a quote character never lands in a field and
                // toggles quoting even in the middle of one.
                if (c == quote)
                {
                    isOpen = !isOpen;
                }
                else if (!isOpen && isSeparator)
                {
                    list.Add(builder.ToString());
                    // Moves to the separator's last character; the pos++ below then steps past it.
                    pos += separator.Length - 1;
                    builder = new StringBuilder();
                }
                else
                {
                    builder.Append(c);
                }
                pos++;
            }
            if (builder.Length > 0)
            {
                list.Add(builder.ToString());
            }
            return list.ToArray();
        }

        /// <summary>
        /// Splits on one separator character outside quotes and supports backslash escapes. A quote
        /// right after a backslash is kept as text instead of toggling quoting. removeQuotes and
        /// removeEscapes decide whether quote and backslash characters stay in the fields. Unlike
        /// the string overload, the last field is always added, so "a," gives [a, ""] and empty
        /// input gives one empty field.
        /// </summary>
        public static string[] Split(string str, char separator, char quote, bool removeQuotes = true, bool removeEscapes = true)
        {
            List<string> list = new List<string>();
            int pos = 0;
            bool isOpen = false;

            bool escape = false;
            StringBuilder builder = new StringBuilder();
            while (pos < str.Length)
            {
                char c = str[pos];

                // With default flags and quote '"', the text a,"b,c",\"d gives a, b,c and "d. The
                // escaped quote falls through to the else branch, which appends it and clears
                // escape.
                if (c == quote && escape == false)
                {
                    isOpen = !isOpen;
                    escape = false;

                    if (!removeQuotes)
                    {
                        builder.Append(c);
                    }
                }
                else if (!isOpen && c == separator)
                {
                    list.Add(builder.ToString());
                    builder = new StringBuilder();
                    escape = false;
                }
                else if (c == '\\')
                {
                    escape = true;

                    if (!removeEscapes)
                    {
                        builder.Append(c);
                    }
                }
                else
                {
                    builder.Append(c);
                    escape = false;
                }
                pos++;
            }
            list.Add(builder.ToString());

            return list.ToArray();
        }
        /// <summary>
        /// Cuts str into consecutive pieces of length characters, with any shorter remainder last.
        /// Example: "abcdefg" with 3 gives abc, def and g; empty input gives an empty array.
        /// </summary>
        public static string[] SplitLength(string str, int length)
        {
            List<string> list = new List<string>();
            while (str.Length > length)
            {
                list.Add(str.Substring(0, length));
                str = str.Substring(length);
            }
            if (str.Length > 0)
            {
                list.Add(str);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Splits at the last separator into before and after, rejoining the middle pieces with the
        /// separator. Example: "a.b.c" with '.' gives ["a.b", "c"]. Without a separator, the whole
        /// text goes into the first element and the second is "".
        /// </summary>
        public static string[] SplitLast(string str, char separator)
        {
            string[] splitted = str.Split(separator);
            string[] ret = new string[] { "", "" };
            for (int i = 0; i < splitted.Length; i++)
            {
                if (i == 0)
                {
                    ret[0] += splitted[i];
                }
                else if (i == splitted.Length - 1)
                {
                    ret[1] += splitted[i];
                }
                else
                {
                    ret[0] += separator.ToString() + splitted[i];
                }
            }
            return ret;
        }
        /// <summary>
        /// Splits at the first separator, restoring later separators between the remaining pieces.
        /// Example: "a.b.c" gives ["a", "b.c"]. Without a separator the second element is "".
        /// </summary>
        public static string[] SplitFirst(string str, char separator)
        {
            string[] splitted = str.Split(separator);
            string[] ret = new string[] { "", "" };
            bool first = true;
            for (int i = 0; i < splitted.Length; i++)
            {
                if (i == 0)
                {
                    ret[0] += splitted[i];
                }
                else
                {
                    ret[1] += (first ? "" : separator.ToString()) + splitted[i];
                    first = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Turns null, empty and whitespace-only text into null; anything else is returned
        /// untouched, not trimmed.
        /// </summary>
        public static string GetNullOrString(string input) => string.IsNullOrWhiteSpace(input) ? null : input;

        public static string Substitute(string input, params object[] parameters)
        {
            int param = 1;
            foreach (object o in parameters)
            {
                input = input.Replace("@" + param, o.ToString());
                param++;
            }
            return input;
        }

        /// <summary>
        /// Replaces each ${key} with its value in dictionary enumeration order; placeholders with
        /// no entry are left in the text.
        /// </summary>
        public static string Substitute(string input, Dictionary<string, string> parameters)
        {
            foreach (var item in parameters)
            {
                input = input.Replace("${" + item.Key + "}", item.Value);
            }

            return input;
        }

        /// <summary>
        /// Like FillLeft, but trims first and treats null or empty as "". Example: (" 42", 5, '0')
        /// gives "00042".
        /// </summary>
        public static string FormatNumber(string nr, int length, char prefix)
        {
            string ret = string.IsNullOrEmpty(nr) ? "" : nr.Trim();
            while (ret.Length < length)
            {
                ret = prefix + ret;
            }
            return ret;
        }

        /// <summary>
        /// Right-pads with suffix up to length; unlike FormatNumber it does not trim and throws on
        /// null.
        /// </summary>
        public static string FormatNumberAppend(string number, int length, char suffix)
        {
            while (number.Length < length)
            {
                number += suffix;
            }
            return number;
        }

        /// <summary>
        /// Builds the first run of ASCII digits and stops at the first non-digit after it. No
        /// digits yield 0, signs are ignored, and a very long run overflows without error under
        /// default unchecked int arithmetic. Example: "abc12d34" gives 12.
        /// </summary>
        public static int GetFirstInt(string str)
        {
            int number = 0;
            bool found = false;
            foreach (char c in str)
            {
                if (c >= '0' && c <= '9')
                {
                    number = number * 10 + c - '0';
                    found = true;
                }
                else
                {
                    if (found)
                    {
                        break;
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// Matches an optionally negative integer or dot-decimal, or a bare fraction like .5, and
        /// parses each match with formatProvider. The minus sign belongs only to the first
        /// alternative, so "-.5" yields 0.5. Example: "-3 and 4.5" gives -3 and 4.5 with a provider
        /// that uses '.' as decimal point.
        /// </summary>
        public static List<decimal> GetNumbers(string str, IFormatProvider formatProvider)
        {
            List<decimal> ret = new List<decimal>();

            Regex regex = new Regex(@"-?(\d+(\.\d+)?)|(\.\d+)");
            foreach (Match item in regex.Matches(str))
            {
                if (!String.IsNullOrWhiteSpace(item.Value))
                {
                    var number = Decimal.Parse(item.Value, formatProvider);
                    ret.Add(number);
                }
            }
            return ret;
        }


        /// <summary>
        /// Strips everything except digits, plus and minus before calling int.Parse, so "Nr. -1
        /// 234" gives -1234. An empty result, a sign in the middle, or a value outside int range
        /// makes int.Parse throw.
        /// </summary>
        public static int ToNumber(string number)
        {
            Regex regex = new Regex(@"[^\+\-\d]");
            number = regex.Replace(number, "");
            return int.Parse(number);
        }

        /// <summary>
        /// Null and empty give null without calling TryParse, as does any text int.TryParse rejects
        /// under the current culture.
        /// </summary>
        public static int? TryParseInt(string str)
        {
            int? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                int temp = 0;
                if (int.TryParse(str, out temp))
                    ret = temp;
            }
            return ret;
        }

        /// <summary>
        /// NumberStyles.Number allows thousands separators, a sign and a decimal point, but an int
        /// parse still rejects a nonzero fraction. Example: "1,000" with an invariant provider
        /// gives 1000.
        /// </summary>
        public static int? TryParseInt(string str, IFormatProvider provider, NumberStyles style = NumberStyles.Number)
        {
            int? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                int temp;
                if (Int32.TryParse(str, style, provider, out temp))
                {
                    ret = temp;
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses decimal.TryParse with the current culture; null, empty and unparsable text all give
        /// null.
        /// </summary>
        public static decimal? TryParseDecimal(string str)
        {
            decimal? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                decimal temp = 0;
                if (decimal.TryParse(str, out temp))
                    ret = temp;
            }
            return ret;
        }
        /// <summary>
        /// The TryParse result is not checked, so any non-empty text yields a value. Unparsable
        /// text gives 0, because TryParse sets temp to 0 when it fails; only null or empty gives
        /// null.
        /// </summary>
        public static double? TryParseDouble(string str)
        {
            double? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                double temp = 0;
                double.TryParse(str, out temp);
                ret = temp;
            }
            return ret;
        }
        /// <summary>
        /// Culture-specific variant: with NumberStyles.Number, the provider's sign, group and
        /// decimal separators are accepted, but currency symbols and exponents are not.
        /// </summary>
        public static decimal? TryParseDecimal(string str, IFormatProvider provider, NumberStyles style = NumberStyles.Number)
        {
            decimal? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                decimal temp;
                if (Decimal.TryParse(str, style, provider, out temp))
                {
                    ret = temp;
                }
            }
            return ret;
        }
        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace.
        /// The exact text "1" is also taken as true. Everything else, including null, "0" and
        /// "yes", gives false.
        /// </summary>
        public static bool TryParseBoolean(string str)
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(str))
            {
                bool.TryParse(str, out ret);
                if (!ret && str == "1")
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses the current culture, so a numeric slash-separated date is read day-first or
        /// month-first depending on the thread's culture; failure and empty input give null.
        /// </summary>
        public static DateTime? TryParseDate(string str)
        {
            DateTime? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                DateTime temp;
                if (DateTime.TryParse(str, out temp))
                {
                    ret = temp;
                }
            }
            return ret;
        }

        /// <summary>
        /// Must match format exactly under the current culture (null provider), and
        /// DateTimeStyles.None allows no surrounding whitespace.
        /// </summary>
        public static DateTime? TryParseDate(string str, string format)
        {
            DateTime? ret = null;
            if (!string.IsNullOrEmpty(str))
            {
                DateTime temp;
                if (DateTime.TryParseExact(str, format, null, System.Globalization.DateTimeStyles.None, out temp))
                {
                    ret = temp;
                }
            }
            return ret;
        }

        /// <summary>
        /// Keeps only ASCII digits and decimalSeparator, then parses through TryParseDecimal under
        /// the current culture. The kept character is therefore read as a decimal point only when
        /// the culture uses it as one. Signs are dropped, so "-4.5" gives 4.5 under a culture using
        /// '.'. Null or digitless input gives null.
        /// </summary>
        public static decimal? ExtractDecimal(string str, char decimalSeparator)
        {
            StringBuilder builder = new StringBuilder();

            if (str != null)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == decimalSeparator)
                    {
                        builder.Append(decimalSeparator);
                    }
                    else if (str[i] >= '0' && str[i] <= '9')
                    {
                        builder.Append(str[i]);
                    }
                }
            }
            return TryParseDecimal(builder.ToString());
        }

        /// <summary>
        /// Goes through ExtractDecimal with '.'. The cast to int truncates toward zero, so "12.9
        /// kg" gives 12 under a culture using '.'. A value outside int range makes the cast throw
        /// OverflowException.
        /// </summary>
        public static int? ExtractInt(string str)
        {
            decimal? d = ExtractDecimal(str, '.');
            return d != null ? (int?)d : null;
        }

        /// <summary>
        /// The part after the first c ("asdfhjkl", 'h' gives "jkl"); the whole text without c.
        /// </summary>
        public static string QuickSplit(string val, char c)
        {
            // A null val leaves pos at -1 and is returned as null.
            int pos = val?.IndexOf(c) ?? -1;
            return pos == -1 ? val : val.Substring(pos + 1);
        }

        /// <summary>
        /// True when either text contains the other, compared after ToLower under the current
        /// culture; null or whitespace on either side gives false. Example: "Main" and "main
        /// street" gives true.
        /// </summary>
        public static bool ContainsViceVersa(string first, string second)
        {
            return
                !string.IsNullOrWhiteSpace(first) &&
                !string.IsNullOrWhiteSpace(second) &&
                (first.ToLower().Contains(second.ToLower()) || second.ToLower().Contains(first.ToLower()));

        }

        /// <summary>
        /// The character class keeps digits and the characters ( \ + | ), removing everything else,
        /// such as spaces, dashes and slashes.
        /// </summary>
        public static string ToPhoneNumber(string number)
        {
            Regex regex = new Regex(@"[^(\\+|\d)]");
            number = regex.Replace(number, "");

            if (number.Contains("(0)"))
            {
                number = number.Replace("(0)", "");
            }

            // Order matters: (0) is removed first, then a leading 00 becomes +, and only then is a
            // leading +49 replaced by 0. Example: "0049 (0)30 1234" becomes "0049(0)301234", then
            // "0049301234", then "+49301234", and finally "0301234".
            if (number.StartsWith("00"))
            {
                number = "+" + number.Substring(2);
            }

            if (number.StartsWith("+49"))
            {
                number = "0" + number.Substring(3);
            }
            number = number.Replace("(", "").Replace(")", "");
            return number;
        }

        /// <summary>
        /// Zero gives ""; a negative amount makes the string constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GenerateWhiteSpaces(int amount)
        {
            return new string(' ', amount);
        }



        /// <summary>
        /// Turns each line break (\r\n, a lone \r, or \n) into a space, trims spaces at both ends
        /// and collapses runs of spaces into one; tabs are left alone. Example: " a\r\n\n b " gives
        /// "a b".
        /// </summary>
        public static string RemoveCarriageReturn(string s)
        {
            return
                s == null ?
                s :
                Regex.Replace(
                    Regex.Replace(s, @"\r\n?|\n", " ")
                    .Trim(' '),
                    "[ ]+",
                    " ");
        }

        /// <summary>
        /// Replaces only the first occurrence, found with culture-sensitive IndexOf; text without
        /// search comes back unchanged. An empty search is found at 0, so replace is put in front.
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /// <summary>
        /// Builds a comparison key: lowercases, strips a "v." or "von" prefix, spells out ä, ö, ü
        /// and ß as ae, oe, ue and ss, and removes spaces. Uppercase umlauts are covered because
        /// lowering happens first. Null becomes "". Example: "von Müller" gives "mueller".
        /// </summary>
        public static string Normalize(string s)
        {
            if (s == null)
            {
                return "";
            }

            s = s.ToLower();
            // The prefix test only decides whether the step runs; Replace then removes every
            // occurrence of the prefix text, not just the leading one.
            if (s.StartsWith("v."))
            {
                s = s.Replace("v.", "");
            }
            if (s.StartsWith("von"))
            {
                s = s.Replace("von", "");
            }

            s = s.Replace("ä", "ae");
            s = s.Replace("ö", "oe");
            s = s.Replace("ü", "ue");
            s = s.Replace("ß", "ss");
            s = s.Replace(" ", "");
            return s;
        }

        /// <summary>
        /// Produces the same key as Normalize(string), then cuts it to at most maxLength
        /// characters; expansions such as ü to ue count toward the limit.
        /// </summary>
        public static string Normalize(string s, int maxLength)
        {
            if (s == null)
            {
                return "";
            }

            s = s.ToLower();
            if (s.StartsWith("v."))
            {
                s = s.Replace("v.", "");
            }
            if (s.StartsWith("von"))
            {
                s = s.Replace("von", "");
            }

            s = s.Replace("ä", "ae");
            s = s.Replace("ö", "oe");
            s = s.Replace("ü", "ue");
            s = s.Replace("ß", "ss");
            s = s.Replace(" ", "");
            return s.Length > maxLength ? s.Substring(0, maxLength) : s;
        }

        /// <summary>
        /// Valid means the MailAddress constructor accepts the text. FormatException, and
        /// ArgumentException for null or empty input, give false. The constructor also accepts a
        /// display name followed by an address in angle brackets, so such text counts as valid.
        /// </summary>
        public static bool IsValidEmail(string emailaddress)
        {
            try
            {
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(emailaddress);

                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }


        /// <summary>
        /// Compute the distance between two strings.
        /// </summary>
        public static int LevenshteinDistance(string s, string t)
        {
            // Fills a table in which d[i, j] is the number of edits between the first i characters
            // of s and the first j of t. Each insertion, deletion and substitution costs 1.
            // Example: "kitten" and "sitting" give 3. A null argument throws on Length.
            int n = s.Length;
            int m = t.Length;
            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }

            // initialize the top and left of the table to 0, 1, 2, ...
            int[,] d = new int[n + 1, m + 1];
            for (int i = 0; i <= n; d[i, 0] = i++)
                ;
            for (int j = 0; j <= m; d[0, j] = j++)
                ;

            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    // cost is 0 when the current characters match. d[i, j] takes the cheapest of:
                    // deleting from s (above), inserting into s (left), or the diagonal plus cost.
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;
                    d[i, j] = Math.Min(
                        Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                        d[i - 1, j - 1] + cost);
                }
            }
            return d[n, m];
        }

        /// <summary>
        /// Returns a new array of trimmed strings and leaves the input array unchanged; a null
        /// element throws.
        /// </summary>
        public static string[] Trim(string[] a)
        {
            string[] ret = new string[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                ret[i] = a[i].Trim();
            }
            return ret;
        }

        /// <summary>
        /// XORs each input byte with the salt's code page 1252 bytes, cycling through the salt:
        /// byte c uses salt byte c mod salt length. XOR with the same salt twice restores the
        /// input, so Encrypt and Decrypt both use this one routine.
        /// </summary>
        private static byte[] XorBytes(byte[] inBytes, string salt)
        {
            byte[] saltBytes = Encoding.GetEncoding(1252).GetBytes(salt);
            byte[] outBytes = new byte[inBytes.Length];
            int c = 0;
            foreach (byte b in inBytes)
            {
                outBytes[c] = (byte)(inBytes[c] ^ saltBytes[c % saltBytes.Length]);
                c++;
            }
            return outBytes;
        }

        /// <summary>
        /// Uses a built-in key pair; the parameterless Decrypt passes the same pair and so reverses
        /// this output.
        /// </summary>
        public static byte[] Encrypt(string str)
        {
            return Encrypt(str, "PUBLIC_KEY_PLACEHOLDER", "PRIVATE_KEY_PLACEHOLDER");
        }

        public static string Decrypt(byte[] bytes)
        {
            return Decrypt(bytes, "PUBLIC_KEY_PLACEHOLDER", "PRIVATE_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Encodes str with code page 1252, where characters the code page cannot represent are
        /// replaced, and uses publicKey + "#" + privateKey as the repeating salt. Null in gives
        /// null out.
        /// </summary>
        public static byte[] Encrypt(string str, string publicKey, string privateKey)
        {
            return str == null ? null : XorBytes(Encoding.GetEncoding(1252).GetBytes(str), publicKey + "#" + privateKey);
        }

        /// <summary>
        /// Mirror of Encrypt: the salt is built from the same two strings, and the XORed bytes are
        /// decoded with code page 1252.
        /// </summary>
        public static string Decrypt(byte[] bytes, string publicKey, string privateKey)
        {
            return bytes == null ? null : Encoding.GetEncoding(1252).GetString(XorBytes(bytes, publicKey + "#" + privateKey));
        }

        /// <summary>
        /// Copies each character into a new, still writable SecureString that the caller owns and
        /// should dispose; a null str throws.
        /// </summary>
        public static System.Security.SecureString ToSecureString(string str)
        {
            System.Security.SecureString secureStr = new System.Security.SecureString();
            foreach (char c in str)
            {
                secureStr.AppendChar(c);
            }
            return secureStr;
        }

        /// <summary>
        /// Draws one random byte per character and keeps its value mod 16 as a lowercase hex digit;
        /// 256 is a multiple of 16, so each digit is equally likely. A length of zero gives "".
        /// </summary>
        public static string RandomHash(int length)
        {
            using (var rand = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[1];
                string ret = "";
                for (int i = 0; i < length; i++)
                {
                    rand.GetBytes(buffer);
                    int v = buffer[0] % 16;
                    ret += v.ToString("x");
                }
                return ret;
            }

        }
        /// <summary>
        /// Each character picks from the 62 letters and digits using a random 32-bit value mod 62.
        /// </summary>
        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            var stringChars = new char[length];
            using (var random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];

                for (int i = 0; i < stringChars.Length; i++)
                {
                    random.GetBytes(buffer);
                    stringChars[i] = chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
                }
            }

            return new string(stringChars);
        }

        /// <summary>
        /// Picks each character as chars[b mod chars.Length] from a non-zero random byte b; the
        /// default set omits lowercase l and uppercase I.
        /// </summary>
        public static string GetKey(int passwordLength, string chars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ1234567890")
        {
            byte[] ck = new byte[1];
            var crypto = new RNGCryptoServiceProvider();
            crypto.GetNonZeroBytes(ck);
            ck = new byte[passwordLength];
            crypto.GetNonZeroBytes(ck);
            var res = new StringBuilder(passwordLength);
            foreach (byte b in ck)
                res.Append(chars[b % chars.Length]);
            return res.ToString();
        }

        /// <summary>
        /// Returns obj's ToString with each \n replaced by a br tag; \r stays and nothing is
        /// HTML-encoded. Null gives "".
        /// </summary>
        public static string ToHtml(object obj)
        {
            string ret = "";
            if (obj != null)
            {
                ret = obj.ToString();
                ret = ret.Replace("\n", "<br />");
            }
            return ret;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of str under a lock on the shared MD5Builder, then writes the 16
        /// digest bytes as 32 lowercase hex digits. A null str throws.
        /// </summary>
        public static string MD5(string str)
        {
            byte[] res;
            lock (MD5Builder)
            {
                res = MD5Builder.ComputeHash(Encoding.UTF8.GetBytes(str));
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < res.Length; i++)
            {
                builder.Append(res[i].ToString("x2"));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Encodes str with from, converts the bytes to to, and decodes them with to, returning the
        /// text as it survives a trip through to. Characters to cannot represent are replaced
        /// according to its fallback.
        /// </summary>
        public static string ConvertEncoding(string str, Encoding from, Encoding to)
        {
            byte[] fromBytes = from.GetBytes(str);
            byte[] toBytes = Encoding.Convert(from, to, fromBytes);
            return to.GetString(toBytes);
        }

        /// <summary>
        /// Sorts the list in place, so the caller's order changes, then compares only the first and
        /// last entries of the sorted list. Null or empty input gives ""; a single entry is
        /// returned whole. Example: flower, flow and flight sort with flight first and flower last,
        /// giving "fl".
        /// </summary>
        public static string LongestCommonPrefix(List<string> strings)
        {
            string ret = "";
            if (strings == null || strings.Any() == false)
            {
                ret = "";
            }
            else if (strings.Count == 1)
            {
                ret = strings.First();
            }
            else
            {
                strings.Sort();

                var first = strings.First();
                var last = strings.Last();

                int i = 0;
                while (i < first.Length && i < last.Length && first[i] == last[i])
                {
                    ++i;
                }

                ret = first.Substring(0, i);
            }
            return ret;
        }

        /// <summary>
        /// Converts backslashes to slashes in a new list, takes the common prefix, and cuts it back
        /// to its last '/' while keeping the slash, so a shared partial name is dropped. Example:
        /// a/bc/x and a/bd/y give "a/". Without any '/', the raw prefix is returned.
        /// </summary>
        public static string LongestCommonPath(List<string> files)
        {
            var path = StringTools.LongestCommonPrefix(files.Select(f => f.Replace('\\', '/')).ToList());

            int n = path.LastIndexOf("/");
            if (n != -1)
            {
                path = path.Substring(0, n + 1);
            }

            return path;
        }
        /// <summary>
        /// Steps factor up by 1000 while factor * 1000 is below |value|, up to the E step. The
        /// result shows up to precision decimals, or exactly precision when showZero is set.
        /// Example: 1234567 with precision 1 gives "1.2 M" in a culture using '.'. Exactly 1000
        /// stays "1000 " because the test is strict.
        /// </summary>
        public static string Prefix(long value, int precision = 0, bool align = false, bool showZero = false)
        {
            string[] suffix = { " ", " k", " M", " G", " T", " P", " E" };
            int index = 0;
            long factor = 1;
            long absolute = Math.Abs(value);
            while (factor * 1000 < absolute && index < suffix.Length - 1)
            {
                factor *= 1000;
                ++index;
            }

            double val = value / (double)factor;

            // With align, figure spaces (U+2007, the width of a digit) pad the rounded integer
            // part to four characters so values line up in a column.
            string ret =
                (align ? new string('\u2007', 4 - (val).ToString("0.").Length) : "") +
                (val).ToString("0." + new string(showZero ? '0' : '#', precision)) +
                suffix[index];

            return ret;
        }
        /// <summary>
        /// Same scheme as Prefix(long), but with steps of 1024 and IEC suffixes, and align pads to
        /// five characters instead of four. Example: 1536 with precision 1 gives "1.5 Ki".
        /// </summary>
        public static string PrefixBinary(long value, int precision = 0, bool align = false, bool showZero = false)
        {
            string[] suffix = { " ", " Ki", " Mi", " Gi", " Ti", " Pi", " Ei" };
            int index = 0;
            long factor = 1;
            long absolute = Math.Abs(value);
            while (factor * 1024 < absolute && index < suffix.Length - 1)
            {
                factor *= 1024;
                ++index;
            }

            double val = value / (double)factor;

            string ret =
                (align ? new string('\u2007', 5 - val.ToString("0.").Length) : "") +
                val.ToString("0." + new string(showZero ? '0' : '#', precision)) +
                suffix[index];

            return ret;
        }

        /// <summary>
        /// Starts at the unit step, index 8. It moves down by 1000 while factor exceeds |value|,
        /// then up by 1000 while factor * 1000 is below it, stopping at either end of the table;
        /// zero stays unscaled. Example: 0.0042 steps down once to 0.001 and prints "4.2 m" with
        /// precision 1.
        /// </summary>
        public static string Prefix(double value, int precision = 0, bool align = false, bool showZero = false)
        {
            string[] suffix = { " y", " z", " a", " f", " p", " n", " µ", " m", " ", " k", " M", " G", " T", " P", " E", "Z", "Y" };
            int index = 8;
            double factor = 1;
            double absolute = Math.Abs(value);

            if (absolute != 0)
            {
                while (factor > absolute && index > 0)
                {
                    factor /= 1000;
                    --index;
                }
                while (factor * 1000 < absolute && index < suffix.Length - 1)
                {
                    factor *= 1000;
                    ++index;
                }
            }

            var val = value / factor;

            string ret =
                (align ? new string('\u2007', 4 - val.ToString("0.").Length) : "") +
                (value / factor).ToString("0." + new string(showZero ? '0' : '#', precision)) +
                suffix[index];

            return ret;
        }

        /// <summary>
        /// Returns the aspirant sharing the longest common substring with value, as measured by
        /// LCSubStr. On a tie the earlier aspirant is kept. Null is returned when the list is empty
        /// or no aspirant shares a single character with value.
        /// </summary>
        public static string LongestCommonSubstring(List<string> aspirants, string value)
        {
            int max = 0;
            string ret = null;
            foreach (var aspirant in aspirants)
            {
                int maxLength, xPos, yPos;
                LCSubStr(aspirant, value, out maxLength, out xPos, out yPos);

                if (maxLength > max)
                {
                    ret = aspirant;
                    max = maxLength;
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds the longest run of equal characters between x and y by walking the diagonals of
        /// the comparison grid, with i and j advancing together. maxLength is the run length, and
        /// maxXPos and maxYPos are its start indexes in x and y; all stay 0 when nothing matches.
        /// Example: "abcde" and "xbcdy" give length 3 at positions 1 and 1.
        /// </summary>
        public static void LCSubStr(string x, string y, out int maxLength, out int maxXPos, out int maxYPos)
        {
            int i = 0, j = 0;
            int n = x.Length, m = y.Length;
            int length = 0;
            int endX = n, endY = m, startX = 0, startY = 0;
            int maxSize = Math.Max(x.Length, y.Length);
            int temp = 0, step = 1;
            maxLength = 0;
            maxXPos = 0;
            maxYPos = 0;
            while (i < maxSize && j < maxSize)
            {
                while (i < endX && j < endY)
                {
                    if (x[i] == y[j])
                    {
                        ++i;
                        ++j;
                        length = 1;
                        while ((i < n) && (j < m) && x[i] == y[j])
                        {
                            ++length; ++i; ++j;
                        }
                        if (maxLength < length)
                        {
                            maxLength = length;
                            maxXPos = i - maxLength;
                            maxYPos = j - maxLength;
                        }
                        // A run that starts at or after n - maxLength in x, or m - maxLength in y,
                        // cannot be longer than the best so far, so later diagonal walks stop
                        // there.
                        endX = n - maxLength;
                        endY = m - maxLength;
                        --i; --j;
                    }
                    ++i; ++j;
                }
                // Moves to the next diagonal. The start pair alternates between offsets in y and
                // offsets in x, and the offset grows by one every two steps: (0,0), (0,1), (1,0),
                // (0,2), (2,0), and so on.
                temp = startX;
                i = startX = startY;
                j = startY = temp + (step & 0x01);
                ++step;
            }
        }

        /// <summary>
        /// Groups the characters into blocks of four separated by spacer. n counts the position mod
        /// 4 through &amp; 0x3, and starts at 4 so that no spacer comes before the first character.
        /// Example: "ABCDEFGHIJ" gives "ABCD EFGH IJ". Existing spaces in iban are kept as
        /// characters.
        /// </summary>
        public static string BlockedIban(string iban, string spacer = " ")
        {
            string ret = "";
            int n = 4;
            foreach (char c in iban)
            {
                if (n == 0)
                {
                    ret += spacer;
                }
                ret += c;
                n = (n + 1) & 0x3;
            }
            return ret;
        }

        /// <summary>
        /// Returns the index of the first differing character. When one string is a prefix of the
        /// other it returns the shorter length, and -1 when both are equal. Examples: "abc" and
        /// "abd" give 2; "ab" and "abc" also give 2.
        /// </summary>
        public static int FirstIndexNotEqual(string a, string b)
        {
            int ret = -1;
            int n = 0;
            while (a.Length > n && b.Length > n)
            {
                if (a[n] != b[n])
                {
                    ret = n;
                    break;
                }
                n++;
            }
            if (ret == -1 && a.Length != b.Length)
            {
                ret = Math.Min(a.Length, b.Length);
            }
            return ret;
        }


        /// <summary>
        /// Returns the text before the first c. When c is missing it returns the whole val, or null
        /// if nullOnMissing is set. The siblings vary this: Til keeps the text before the match,
        /// From keeps the text after it, and First or Last picks IndexOf or LastIndexOf. Example:
        /// FromLast("a/b/c", '/') gives "c" and TilLast gives "a/b". A null val throws.
        /// </summary>
        public static string TilFirst(string val, char c, bool nullOnMissing = false) { int n; return (n = val.IndexOf(c)) != -1 ? val.Substring(0, n) : (nullOnMissing ? null : val); }
        public static string TilLast(string val, char c, bool nullOnMissing = false) { int n; return (n = val.LastIndexOf(c)) != -1 ? val.Substring(0, n) : (nullOnMissing ? null : val); }
        public static string FromFirst(string val, char c, bool nullOnMissing = false) { int n; return (n = val.IndexOf(c)) != -1 ? val.Substring(n + 1) : (nullOnMissing ? null : val); }
        public static string FromLast(string val, char c, bool nullOnMissing = false) { int n; return (n = val.LastIndexOf(c)) != -1 ? val.Substring(n + 1) : (nullOnMissing ? null : val); }
        /// <summary>
        /// The string forms search with culture-sensitive IndexOf or LastIndexOf, and the From
        /// variants skip str.Length characters past the match.
        /// </summary>
        public static string TilFirst(string val, string str, bool nullOnMissing = false) { int n; return (n = val.IndexOf(str)) != -1 ? val.Substring(0, n) : (nullOnMissing ? null : val); }
        public static string TilLast(string val, string str, bool nullOnMissing = false) { int n; return (n = val.LastIndexOf(str)) != -1 ? val.Substring(0, n) : (nullOnMissing ? null : val); }
        public static string FromFirst(string val, string str, bool nullOnMissing = false) { int n; return (n = val.IndexOf(str)) != -1 ? val.Substring(n + str.Length) : (nullOnMissing ? null : val); }
        public static string FromLast(string val, string str, bool nullOnMissing = false) { int n; return (n = val.LastIndexOf(str)) != -1 ? val.Substring(n + str.Length) : (nullOnMissing ? null : val); }

        /// <summary>
        /// Try-style forms: each calls the nullOnMissing variant and returns whether the delimiter
        /// was found, leaving result null when it was not.
        /// </summary>
        public static bool TilFirst(string val, char c, out string result) => (result = TilFirst(val, c, true)) != null;
        public static bool TilLast(string val, char c, out string result) => (result = TilLast(val, c, true)) != null;
        public static bool FromFirst(string val, char c, out string result) => (result = FromFirst(val, c, true)) != null;
        public static bool FromLast(string val, char c, out string result) => (result = FromLast(val, c, true)) != null;
        public static bool TilFirst(string val, string str, out string result) => (result = TilFirst(val, str, true)) != null;
        public static bool TilLast(string val, string str, out string result) => (result = TilLast(val, str, true)) != null;
        public static bool FromFirst(string val, string str, out string result) => (result = FromFirst(val, str, true)) != null;
        public static bool FromLast(string val, string str, out string result) => (result = FromLast(val, str, true)) != null;

        /// <summary>
        /// Returns the text between the first startChar and the last endChar after it; a missing
        /// delimiter leaves that side untouched. Example: ("f(a(b))", '(', ')') gives "a(b)".
        /// </summary>
        public static string Unwrap(string val, char startChar, char endChar) => TilLast(FromFirst(val, startChar), endChar);

        /// <summary>
        /// Returns this thread's StringBuilder, cleared on each access, so callers avoid allocating
        /// a new one. A caller must finish with it, for example by calling ToString, before
        /// anything on the same thread reads the property again, because the next access clears the
        /// same instance.
        /// </summary>
        public static StringBuilder CachedBuidler
        {
            get
            {
                var builder = _CachedBuilder;
                if (builder == null)
                {
                    builder = new StringBuilder();
                    _CachedBuilder = builder;
                }
                else
                {
                    builder.Clear();
                }

                return builder;
            }
        }

        /// <summary>
        /// Throws instead of returning false. The MailAddress constructor rejects malformed text
        /// first; then the address must contain '@' and a '.' somewhere after it. Example: a@b
        /// always throws, from one check or the other.
        /// </summary>
        public static void VerifyEMail(string address)
        {
            var mail = new System.Net.Mail.MailAddress(address);

            var at = address.IndexOf('@');
            if (at == -1)
            {
                throw new Exception("The address does not contain @ sign");
            }
            // The dot search starts at the '@', so dots before it, as in first.last, do not count.
            at = address.IndexOf('.', at);

            if (at == -1)
            {
                throw new Exception("The address does not contain a dot character after @ sign");
            }
        }

    }
}
