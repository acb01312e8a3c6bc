/*
 * Static helpers for splitting, joining, padding, parsing, normalizing and hashing strings, along
 * with a few address, phone and HTML conversions. Several methods build on each other: QuoteString
 * splits with Split and rejoins with Array2String, GetStreetNumber subtracts the result of
 * GetStreetWithoutNumber, ExtractInt goes through ExtractDecimal and TryParseDecimal, and both
 * Encrypt/Decrypt pairs run through XorBytes. The one piece of shared state is the static MD5
 * instance, and every hash call locks on it. No method depends on another being called first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Valtevel;

namespace Valtevel.Tools
{
    /// <summary>
    /// Every member is static, so the class is used only through its type name and holds no
    /// per-instance data.
    /// </summary>
    public class StringTools
    {

        /// <summary>
        /// Quote characters (") in the input are removed while splitting, and each piece is then
        /// wrapped in the given quote. For example, a,"b,c" with separator "," and quote "'"
        /// becomes 'a','b,c', because the comma inside the double quotes does not split.
        /// </summary>
        public static string QuoteString(string str, string seperator, string quote)
        {
            var strings = Split(str, seperator, '\"');
            return Array2String(strings, seperator, quote);
        }

        public static string Join(List<string> strings, string separator)
        {
            // Joined by repeated concatenation. An empty list gives "", and the separator goes
            // only between elements, so ["a","b"] with "-" gives "a-b".
            string joined = "";
            bool first = true;
            foreach (string str in strings)
            {
                if (!first) joined += separator;
                else first = false;
                joined += str;
            }
            return joined;            
        }

        public static string Join(List<object> list, string separator, string defaultValue)
        {
            string joined = "";
            bool first = true;
            foreach (var element in list)
            {
                if (!first) joined += separator;
                else first = false;
                // Casting a non-string element throws InvalidCastException, and the catch falls
                // back to ToString. Null elements never reach the catch because they take
                // defaultValue.
                try
                {
                    joined += element != null ? (string)element : defaultValue;
                }
                catch (Exception)
                {
                    joined += element.ToString();                               
                }
            }
            return joined;
        }

        /// <summary>
        /// Drops the house number from a street line. The first word is always kept, even if it
        /// contains digits. From the first later word that contains a digit, that word and every
        /// word after it are removed. "7th Avenue 3" gives "7th Avenue", and "Main St. 12a" gives
        /// "Main St.". Null or blank input gives null.
        /// </summary>
        public static string GetStreetWithoutNumber(string street)
        {
            street = street?.Trim();

            string result = null;
            bool found = false;
            if (!string.IsNullOrEmpty(street))
            {
                result = string.Copy(street);
                // Splitting on both ' ' and '.' can produce empty parts, for example between "St."
                // and its following space. Those parts are skipped by the Length check.
                foreach (string part in street.Split(' ', '.').Skip(1))
                {
                    if (part.Length > 0 && (part.Any(c => char.IsDigit(c)) || found))
                    {
                        result = result.Replace(part, "");
                        found = true;
                    }
                }
            }

            return result?.Trim();
        }

        public static string GetStreetNumber(string street)
        {
            // Returns null when there is no street name left to subtract. Otherwise the street
            // part is removed from the untrimmed original and the rest is trimmed, so "Main St.
            // 12a" gives "12a".
            if (string.IsNullOrEmpty(street) || string.IsNullOrEmpty(GetStreetWithoutNumber(street))) return null;

            return street.Replace(GetStreetWithoutNumber(street), "").Trim();
        }

        /// <summary>
        /// Calls T's static Parse(string) with value as the first argument, followed by any extra
        /// parameters. A missing Parse method throws straight away. Any failure during the call
        /// itself yields onDefault instead.
        /// </summary>
        public static T Parse<T>(string value, T onDefault = default(T), params object[] parameters)
        {
            T result = onDefault;
            // Nullable types such as int? have no Parse of their own, so the check falls back to
            // the underlying type's method.
            if (typeof(T).GetMethod("Parse", new Type[] { typeof(string) }) == null &&
                Nullable.GetUnderlyingType(typeof(T))?.GetMethod("Parse", new Type[] { typeof(string) }) == null)
            {
                throw new Exception("Type " + typeof(T).Name + " has no method called Parse.");
            }

            try
            {
                List<object> parameterList = parameters.ToList();
                parameterList.Insert(0, value);


                result = (T)ClassTools.InvokeStaticMethod<T>("Parse", parameterList.ToArray());
            }
            catch
            {
                result = onDefault;
            }
            return result;
        }

        public static string Array2String(IEnumerable<string> array, string seperator)
        {
            return Array2String(array, seperator, "");
        }
        public static string GUID()
        {
            // The "N" format gives 32 hex digits with no hyphens or braces.
            return System.Guid.NewGuid().ToString("N");
        }
        public static string Reverse(string str)
        {
            char[] charArray = str.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        /// <summary>
        /// Strings shorter than maxLength are returned unchanged. Otherwise the result is cut so
        /// that the text plus the suffix is maxLength long, so ("abcdef", 4, "..") gives "ab..".
        /// </summary>
        public static string MaxLength(string str, int maxLength, string suffix = "")
        {
            if (str == null) return null;
            return (str.Length < maxLength) ? str : str.Substring(0, maxLength - suffix.Length) + suffix;
        }

        public static bool Matches(string str, string regex)
        {
            var m = Regex.Match(str, regex);
            return m.Success;
        }

  
         /// <summary>
         /// Keeps only ASCII digits, '.' and ','. All other characters, including a minus sign, are
         /// dropped, so "-1.234,5 EUR" gives "1.234,5".
         /// </summary>
         public static string NormalizeNumber(string str)
        {
            string result = "";
            for (int i = 0; i < str.Length; i++)
            {
                if((str[i] >= '0' && str[i] <= '9') || str[i] == '.' || str[i] == ',')
                {
                    result += str[i];
                }
            }
            return result;
            
        }


        public static List<string> Find(string str, string regex)
        {
            List<string> result = new List<string>();
            MatchCollection matches = Regex.Matches(str, regex);
            foreach (Match match in matches)
            {
                result.Add(match.Value);
            }
            return result;
        }

        public static string ToLines(string str, int lines)
        {
            string result = str;

            if(str != null)
            {
                
                for (int i = str.Split('\n').Length;  i <= lines; i++)
                {
                    result += "\n";
                }
            }
            return result;
        }

        /// <summary>
        /// Compares the exact, case-sensitive enum name. When no name matches, it returns
        /// default(T), which is the enum value 0.
        /// </summary>
        public static T ToEnum<T>(string str) where T : IConvertible
        {
            var result = default(T);
            if (!typeof(T).IsEnum) throw new Exception("The given type is no enum.");

            foreach (T type in Enum.GetValues(typeof(T)))
            {
                if (type.ToString() == str)
                {
                    result = type;
                    break;
                }
            }
            return result;
        }

        public static string Array2String(IEnumerable<string> array, string seperator, string quote)
        {
            string result = "";
            int count = 0;
            foreach (string entry in array)
            {
                if (count > 0) result += seperator;
                // Every entry is wrapped in quote on both sides. ["a","b"] with "," and "'" gives
                // "'a','b'", and an empty input gives "".
                result += quote + entry + quote;
                count++;
            }
            return result;
        }

        public static string Array2String<T>(IEnumerable<T> array, string parameter, string seperator = ", ", string quote = "")
        {
            
            string result = "";
            int count = 0;
            foreach (T entry in array)
            {
                if (count > 0) result += seperator;
                // Each entry is turned into text by resolving parameter on it through
                // ClassTools.Resolve and calling ToString on what comes back.
                string entryString = ClassTools.Resolve(entry, parameter).ToString();
                result += quote + entryString + quote;
                count++;
            }
            return result;
        }

        public static string RemoveAll(string str, List<string> search)
        {
            string result = str;
            foreach (var s in search)
            {
                // Replacements run in list order, so text exposed by removing one search string
                // can be matched by a later one.
                result = result.Replace(s, "");
            }
            return result;
        }

        public static bool IsEmpty(string str)
        {
            return str == null || str.Trim() == "";
        }
        public static bool IsInt(string str)
        {
            bool result = true;
            int value = 0;
            try
            {
                // int.TryParse reports failure through its return value, so null or non-numeric
                // input gives false.
                result = int.TryParse(str, out value);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public static bool IsDecimal(string str)
        {
            bool result = true;
            try
            {
                // decimal.Parse follows the current culture's separators. A null, empty or
                // malformed string throws, and the catch turns that into false.
                decimal value = decimal.Parse(str);
            }
            catch
            {
                result = false;
            }
            return result;


        }

        /// <summary>
        /// Builds the decimal digits from least significant upward and puts a '.' in front of every
        /// third digit. 1234567 gives "1.234.567". Zero never enters the loop and gives "0", and
        /// negative values get a leading "-".
        /// </summary>
        public static string CreateIntString(int i)
        {
            string result = "";
            int number = 0;
            // Math.Abs works on a double here, so int.MinValue has no overflow.
            while (Math.Pow(10, number) <= Math.Abs((double)i))
            {
                if (number != 0 && number % 3 == 0)
                {
                    result = "." + result;
                }
                result = (int)((Math.Abs((double)i) / Math.Pow(10, number)) % 10) + result;
                number++;
            }
            return (i < 0 ? "-" : "") + (result == "" ? "0" : result);
        }
        /// <summary>
        /// Wraps at word boundaries: once more than length characters have passed since the last
        /// break, the next space is replaced by "\r\n". Existing '\n' characters are kept and
        /// restart the count.
        /// </summary>
        public static string injectNewlines(string str, int length)
        {
            string result = "";
            int lastLine = 0;
            int i = 0;
            while (i < str.Length)
            {
                char character = str[i];
                if (character == '\n')
                {
                    result += character;
                    lastLine = 0;
                }
                else if (lastLine > length && character == ' ')
                {
                    result += "\r\n";
                    lastLine = 0;
                }
                else
                {
                    result += character;
                }
                // This also runs right after a break, so each new line starts counting at 1 rather
                // than 0.
                lastLine++;
                i++;
            }
            return result;
        }
        /// <summary>
        /// Splits on a multi-character separator and ignores separators inside quote characters.
        /// The quote characters themselves are dropped. The separator must have at least one
        /// character because its first char is read. "a;;b;" with ";;" gives ["a","b;"]. A trailing
        /// empty piece is not added, but empty pieces in the middle are kept.
        /// </summary>
        public static string[] Split(string str, string separator, char? quote = null)
        {
            List<string> elements = new List<string>();
            int position = 0;
            bool inQuote = false;
            StringBuilder current = new StringBuilder();
            while (position < str.Length)
            {
                char currentChar = str[position];
                bool isSeparetor = false;

                // The first character is a cheap test before the full separator is compared
                // character by character. A separator that would run past the end does not count.
                if (!inQuote && currentChar == separator[0])
                {
                    isSeparetor = true;
                    for (int i = 0; i < separator.Length; i++)
                    {
                        if (position + i >= str.Length || str[position + i] != separator[i])
                        {
                            isSeparetor = false;
                            break;
                        }
                    }
                }
                // With a null quote the nullable comparison is always false, so quoting is
                // switched off.
                if (currentChar == quote)
                {
                    inQuote = !inQuote;
                }
                else if (!inQuote && isSeparetor)
                {
                    elements.Add(current.ToString());
                    // This jumps over the rest of a multi-character separator. The position++ at
                    // the bottom of the loop then moves past its last character.
                    position += separator.Length - 1;
                    current = new StringBuilder();
                }
                else
                {
                    current.Append(currentChar);
                }
                position++;
            }
            if (current.Length > 0)
                elements.Add(current.ToString());
            return elements.ToArray();
        }

        /// <summary>
        /// Splits on a single character and honours quotes and backslash escapes. An escaped quote
        /// is kept as a literal character and does not toggle quoting. The last element is always
        /// added, so "a," gives ["a",""] and "" gives [""].
        /// </summary>
        public static string[] Split(string str, char separator, char quote, bool removeQuotes = true, bool removeEscapes = true)
        {
            List<string> elements = new List<string>();
            int position = 0;
            bool inQuote = false;
            bool escaped = false;
            StringBuilder current = new StringBuilder();
            while (position < str.Length)
            {
                char currentChar = str[position];

                // The escaped flag only ever suppresses a quote toggle. After any other character
                // it is cleared again.
                if (currentChar == quote && escaped == false)
                {
                    inQuote = !inQuote;
                    escaped = false;
                    if (!removeQuotes)
                    {
                        current.Append(currentChar);
                    }
                }
                else if (!inQuote && currentChar == separator)
                {
                    elements.Add(current.ToString());
                    current = new StringBuilder();
                    escaped = false;
                }
                else if (currentChar == '\\')
                {
                    escaped = true;
                    if (!removeEscapes)
                    {
                        current.Append(currentChar);
                    }
                }
                else
                {
                    current.Append(currentChar);
                    escaped = false;
                }
                position++;
            }
            elements.Add(current.ToString());

            return elements.ToArray();
        }

        /// <summary>
        /// Cuts the string into fixed-size chunks from the left, so "abcdefg" with 3 gives
        /// ["abc","def","g"]. An empty string gives an empty array.
        /// </summary>
        public static string[] SplitLength(string str, int length)
        {
            List<string> elements = new List<string>();
            while (str.Length > length)
            {
                elements.Add(str.Substring(0, length));
                str = str.Substring(length);
            }
            if (str.Length > 0) elements.Add(str);
            return elements.ToArray();
        }
        /// <summary>
        /// Splits at the last separator. "a.b.c" with '.' gives ["a.b","c"]. Without a separator,
        /// the whole string goes into [0] and [1] is "".
        /// </summary>
        public static string[] SplitLast(string str, char separator)
        {
            string[] elements = str.Split(separator);
            string[] result = new string[2] { "", "" };
            for (int i = 0; i < elements.Length; i++)
            {
                if (i == 0)
                {
                    result[0] += elements[i];
                }
                else if (i == (elements.Length - 1))
                {
                    result[1] += elements[i];
                }
                else
                {
                    result[0] += separator + elements[i];
                }
            }
            return result;
        }
        /// <summary>
        /// Splits at the first separator and rejoins the rest with the separator, so "a.b.c" gives
        /// ["a","b.c"]. Without a separator, [1] is "".
        /// </summary>
        public static string[] SplitFirst(string str, char separator)
        {
            string[] elements = str.Split(separator);
            string[] result = new string[2] { "", "" };
            bool first = true;
            for (int i = 0; i < elements.Length; i++)
            {
                if (i == 0)
                {
                    result[0] += elements[i];
                }
                else
                {
                    result[1] += (first ? "" : separator.ToString()) + elements[i];
                    first = false;
                }
            }
            return result;
        }
        public static string GetNullOrString(string input)
        {
            if (string.IsNullOrEmpty(input)) return null;
            return input;
        }
        public static string Substitute(string input, params object[] parameters)
        {
            int counter = 1;
            foreach (var parameter in parameters)
            {
                input = input.Replace("@" + counter, parameter.ToString());
                counter++;
            }
            return input;
        }

        /// <summary>
        /// Placeholders take the form ${key}. A key with no matching placeholder in the input
        /// leaves the text unchanged.
        /// </summary>
        public static string Substitute(string input, Dictionary<string, string> parameters)
        {
            foreach (var pair in parameters)
            {
                input = input.Replace("${" + pair.Key + "}", pair.Value);
            }
            return input;
        }


        /// <summary>
        /// Pads on the left after trimming, so ("42", 5, '0') gives "00042". Null or empty input is
        /// treated as "" and becomes all padding. Longer input is not truncated.
        /// </summary>
        public static string FormatNumber(string nr, int length, char prefix)
        {
            string result = string.IsNullOrEmpty(nr) ? "" : nr.Trim();
            while (result.Length < length)
            {
                result = prefix + result;
            }
            return result;

        }

        /// <summary>
        /// Pads on the right without trimming, so ("7", 3, ' ') gives "7  ". Input at or beyond
        /// length is returned unchanged.
        /// </summary>
        public static string FormatNumberAppend(string number, int length, char suffix)
        {
            while (number.Length < length)
            {
                number = number + suffix;
            }
            return number;
        }

        /// <summary>
        /// Every character other than '+', '-' and digits is removed before int.Parse. So "Nr.
        /// 1.234" gives 1234, while input with no digits makes int.Parse throw.
        /// </summary>
        public static int ToNumber(string number)
        {
            Regex rgx = new Regex(@"[^\+\-\d]");
            number = rgx.Replace(number, "");
            return int.Parse(number);
        }

        /// <summary>
        /// Null or empty input and unparseable input both yield null rather than throwing.
        /// </summary>
        public static int? TryParseInt(string str)
        {
            int? result = default(int?);
            if (!string.IsNullOrEmpty(str))
            {
                int value = 0;
                if (int.TryParse(str, out value))
                    result = value;
            }
            
            return result;
        }

        public static decimal? TryParseDecimal(string str)
        {
            decimal? result = default(decimal?);
            if (!string.IsNullOrEmpty(str))
            {
                decimal value = 0;
                if (decimal.TryParse(str, out value))
                    result = value;
            }

            return result;
        }
        /// <summary>
        /// Keeps only ASCII digits and Globals.DecimalSeparator, then parses with the current
        /// culture. "ab12x5" gives 125, and input with no digits gives null. Minus signs are
        /// removed, so the result is never negative.
        /// </summary>
        public static decimal? ExtractDecimal(string str)
        {
            var result = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == Globals.DecimalSeparator)
                {
                    result.Append(Globals.DecimalSeparator);
                }
                else if (str[i] >= '0' && str[i] <= '9')
                {
                    result.Append(str[i]);
                }
            }
            return TryParseDecimal(result.ToString());
        }
        public static int? ExtractInt(string str)
        {
            decimal? value = ExtractDecimal(str);
            // The cast to int truncates the fractional part.
            return value.HasValue ? (int?)(int)value.Value : null;
        }

        public static string ToPhoneNumber(string number)
        {
            // The negated character class deletes everything except digits, '+', '(', ')', '|' and
            // '\'. The "(0)" trunk marker therefore survives long enough to be removed as a whole
            // in the next step.
            Regex rgx = new Regex(@"[^(\\+|\d)]");
            number = rgx.Replace(number, "");
            if (number.Contains("(0)"))
            {
                number = number.Replace("(0)", "");
            }
            // A "00" international prefix is rewritten to "+", and a following "+49" is then
            // turned into a leading "0". So "0049 (0)30 123" becomes "030123".
            if (number.StartsWith("00"))
            {
                number = "+" + number.Substring(2);

            }
            if (number.StartsWith("+49"))
            {
                number = "0" + number.Substring(3);
            }
            number = number.Replace("(", "");
            number = number.Replace(")", "");

            return number;
        }

        /// <summary>
        /// Removes linebreaks from a string. 
        /// </summary>
        /// <param name="s">The string</param>
        /// <returns></returns>
        public static string RemoveCarriageReturn(string s)
        {
            // Each "\r\n", lone "\r" or "\n" becomes a space. The result is then trimmed of spaces
            // and runs of spaces are collapsed, so "a\r\n\nb " gives "a b".
            return (s == null) ? s : Regex.Replace(Regex.Replace(s, @"\r\n?|\n", " ").Trim(' '), @"[ ]+", " ");
        }

        /// <summary>
        /// Normalizes a string to lower writed ascii chars.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string Normalize(string s)
        {
            // Null gives "" rather than null, so callers can compare results directly. "Müller
            // Str" gives "muellerstr".
            if (s == null) return "";

            s = s.ToLower();
            if (s.StartsWith("v.")) s = s.Replace("v.", "");
            if (s.StartsWith("von")) s = s.Replace("von", "");

            s = s.Replace("ä", "ae");
            s = s.Replace("ö", "oe");
            s = s.Replace("ü", "ue");
            s = s.Replace("ß", "ss");
            s = s.Replace(" ", "");
            return s;
        }

        public static string Normalize(string s, int maxLength)
        {
            if (s == null) return "";

            s = s.ToLower();
            if (s.StartsWith("v.")) s = s.Replace("v.", "");
            if (s.StartsWith("von")) s = s.Replace("von", "");

            s = s.Replace("ä", "ae");
            s = s.Replace("ö", "oe");
            s = s.Replace("ü", "ue");
            s = s.Replace("ß", "ss");
            s = s.Replace(" ", "");
            // Applies the same steps as the single-argument overload, then cuts the result to
            // maxLength characters.
            return s.Length > maxLength ? s.Substring(0, maxLength) : s;

        }

        /// <summary>
        /// Relies on the MailAddress constructor to reject bad input. Null and empty addresses
        /// raise ArgumentException subclasses and also give false.
        /// </summary>
        public static bool IsValidEmail(string emailaddress)
        {
            try
            {
                MailAddress m = new MailAddress(emailaddress);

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
        /// Counts the minimum number of single-character insertions, deletions and substitutions
        /// needed to turn one string into the other. d[i, j] holds the distance between the first i
        /// characters of s and the first j of t, so "kitten" and "sitting" give 3.
        /// </summary>
        public static int LevenshteinDistance(string s, string t)
        {
            var n = s.Length;
            var m = t.Length;
            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }

            // step 1
            var d = new int[n + 1, m + 1];
            int i;
            int j;
            for (i = 0; i <= n; d[i, 0] = i++)
            {
            } // fill first column with 0..n

            for (j = 0; j <= m; d[0, j] = j++)
            {
            } // fill first row with 0..m

            // step 2
            for (i = 1; i <= n; i++)
            {
                // step 3
                for (j = 1; j <= m; j++)
                {
                    // step 4
                    var cost = (t[j - 1] == s[i - 1]) ? 0 : 1; // If equal then 0 else 1

                    // step 5
                    d[i, j] = Math.Min(Math.Min(
                        d[i - 1, j] + 1        // Deletion
                        , d[i, j - 1] + 1)     // Insertion
                        , d[i - 1, j - 1] + cost);        // Substitustion
                }
            }

            // step 7
            return d[n, m];
        }

        /// <summary>
        /// Returns a new array and leaves the input untouched. A null element throws.
        /// </summary>
        public static string[] Trim(string[] a)
        {
            string[] result = new string[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                result[i] = a[i].Trim();
            }
            return result;
        }
        /// <summary>
        /// XORs each input byte with the key bytes, repeating the key as needed. Applying it twice
        /// with the same key restores the input, which is why Encrypt and Decrypt both call it.
        /// </summary>
        static byte[] XorBytes(byte[] inBytes, string salt)
        {
            var saltBytes = Encoding.Default.GetBytes(salt);
            var outBytes = new byte[inBytes.Length];

            int currentSalt = 0;

            foreach (var inByte in inBytes)
            {
                // The key index wraps with %, so a 3-byte key is applied as k0 k1 k2 k0 k1 and so
                // on over the input.
                outBytes[currentSalt] = (byte)(inBytes[currentSalt] ^ saltBytes[currentSalt % saltBytes.Length]);
                currentSalt++;
            }

            return outBytes;
        }
        /// <summary>
        /// Standard Encrypt method.
        /// </summary>
        /// <param name="str">String to encrypt</param>
        /// <returns></returns>
        public static byte[] Encrypt(string str)
        {
            return Encrypt(str, "PUBLIC_KEY_PLACEHOLDER", "PRIVATE_KEY_PLACEHOLDER");
        }
        /// <summary>
        /// Decrypts an byte array.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string Decrypt(byte[] bytes)
        {
            return Decrypt(bytes, "PUBLIC_KEY_PLACEHOLDER", "PRIVATE_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Encrypts a string using the given keys.
        /// </summary>
        /// <param name="str">String to encrypt</param>
        /// <param name="publicKey">Public key</param>
        /// <param name="privateKey">Private key</param>
        /// <returns></returns>
        public static byte[] Encrypt(string str, string publicKey, string privateKey)
        {
            if (str == null) return null;

            // The key string is publicKey + "#" + privateKey, so it is never empty. Both sides use
            // Encoding.Default, so a round trip needs the same default encoding.
            return XorBytes(Encoding.Default.GetBytes(str), publicKey + "#" + privateKey);
        }


        /// <summary>
        /// Decrypts an byte array using the given keys.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="publicKey"></param>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static string Decrypt(byte[] bytes, string publicKey, string privateKey)
        {
            if (bytes == null) return null;
            return Encoding.Default.GetString(XorBytes(bytes, publicKey + "#" + privateKey));

        }

        /// <summary>
        /// Copies the string into a SecureString one character at a time. A null string throws.
        /// </summary>
        public static SecureString ToSecureString(string str)
        {
            SecureString result = new SecureString();
            string characters = str;
            for (int i = 0; i < characters.Length; i++)
            {
                char c = characters[i];
                result.AppendChar(c);
            }
            return result;
        }
        /// <summary>
        /// Each random byte is reduced to a single hex digit, so the result has exactly max(length,
        /// 0) lowercase hex characters.
        /// </summary>
        public static string RandomHash(int length)
        {
            byte[] random = new byte[Math.Max(length, 0)];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(random);
            }
            string result = "";
            for (int i = 0; i < random.Length; i++)
            {
                int number = random[i] % 16;
                result += number.ToString("x");
            }
            return result;
        }

        /// <summary>
        /// Each non-zero random byte (1 to 255) picks chars[b % chars.Length]. The result is always
        /// passLenght characters long.
        /// </summary>
        public static string GetKey(int passLenght, string chars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ1234567890")
        {
            byte[] random = new byte[1];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetNonZeroBytes(random);

            random = new byte[passLenght];
            rng.GetNonZeroBytes(random);

            StringBuilder res = new StringBuilder(passLenght);
            foreach (byte b in random)
            {
                res.Append(chars[b % chars.Length]);
            }
            return (res.ToString());
        }
        /// <summary>
        /// This instance is shared by every call to MD5 below. Hash algorithm objects are not safe
        /// for concurrent use, so access is locked.
        /// </summary>
        private static MD5 MD5Builder = System.Security.Cryptography.MD5.Create();

        /// <summary>
        /// Only '\n' is replaced, so "\r\n" becomes "\r&lt;br /&gt;". No other character is
        /// changed, and null gives "".
        /// </summary>
        public static string ToHtml(object obj)
        {
            string result = "";
            if (obj != null)
            {
                result = obj.ToString();
                result = result.Replace("\n", "<br />");
            }
            return result;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes and writes each of the 16 bytes as two lowercase hex digits,
        /// giving 32 characters.
        /// </summary>
        public static string MD5(string str)
        {
            byte[] result;
            lock (MD5Builder)
            {
                result = MD5Builder.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));
            }
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                s.Append(result[i].ToString("x2"));
            }

            return s.ToString();
        }
        /// <summary>
        /// Encodes with from, converts the bytes to to, then decodes with to. Characters that to
        /// cannot represent follow that encoding's fallback behaviour.
        /// </summary>
        public static string ConvertEncoding(string str, Encoding from, Encoding to)
        {
            byte[] i = from.GetBytes(str);
            byte[] realOutput = Encoding.Convert(from, to, i);
            string realOutputString = to.GetString(realOutput);

            return realOutputString;
        }
        /// <summary>
        /// Sorts the caller's list in place. After sorting, the common prefix of the first and last
        /// strings is shared by all of them, so ["flower","flow","flight"] gives "fl". An empty or
        /// null list gives "".
        /// </summary>
        public static string LongestCommonPrefix(List<string> strings)
        {
            string result = "";
            if (strings == null || !strings.Any()) result = "";
            else if (strings.Count == 1) result = strings.First();
            else
            {
                strings.Sort();
                string firstWord = strings.First();
                string lastWord = strings.Last();
                int i = 0;
                while (i < firstWord.Length && i < lastWord.Length && firstWord[i] == lastWord[i])
                {
                    i++;
                }
                result = firstWord.Substring(0, i);
            }

            return result;
        }

        public static class Html
        {
            /// <summary>
            /// Puts each string inside &lt;li&gt; tags within a single &lt;ul&gt; element. The
            /// strings are appended as they are.
            /// </summary>
            public static string ToUL(List<string> strings)
            {
                StringBuilder result = new StringBuilder();
                result.Append("<ul>");
                foreach (string str in strings)
                {
                    result.Append("<li>");
                    result.Append(str);
                    result.Append("</li>");
                }
                result.Append("</ul>");
                return result.ToString();
            }
        }
    }
}
