/*
 * Encodes strings as text for barcode fonts and validates EAN numbers. Code 39 only wraps the
 * input in asterisk delimiters. Code 128 builds a character string that starts in code set A,
 * switches to set C (two digits per symbol) for runs of digits, and ends with a weighted
 * modulo-103 check character and a stop character. The EAN methods compute and check the last
 * digit with alternating weights 1 and 3.
 */
using System.Linq;

namespace Valtevel.Core.Tools
{
    public class Barcode
    {
        #region Code39
        public static string ToCode39(string str) => $"*{str}*";
        #endregion

        #region Code128
        public static string ToCode128(string str) => BarcodeConverter128.StringToBarcode(str);

        private static class BarcodeConverter128
        {
            /// <summary>
            /// Walks the input with one index, appending either one character in set A or one
            /// symbol per digit pair in set C, and only then derives the checksum from the finished
            /// string.
            /// </summary>
            public static string StringToBarcode(string value)
            {
                int index = 0;
                int checkCode;
                int charValue;
                int minCharPos;
                bool useCodeA = true;
                string result = string.Empty;

                while (index < value.Length)
                {
                    if (useCodeA)
                    {
                        // Run length needed to enter set C: 4 digits at the start or when exactly
                        // 4 characters remain, 6 elsewhere.
                        if (index == 0 || index + 4 == value.Length)
                            minCharPos = 4;
                        else
                            minCharPos = 6;

                        // A negative result means the whole run is digits; for example "123456" at
                        // index 0 checks "1234", gets -1 and starts directly in set C.
                        minCharPos = IsNumber(value, index, minCharPos);
                        if (minCharPos < 0)
                        {
                            if (index == 0)
                            {
                                result = 'Í'.ToString();  // START
                            }
                            else
                            {
                                result = result + 'Ç'.ToString();  // C
                            }
                            useCodeA = false;
                        }
                        else
                        {
                            if (index == 0)
                            {
                                result = char.ConvertFromUtf32(204);  // START
                            }
                        }
                    }

                    // In set C a pair is consumed while the next two characters are digits;
                    // otherwise the A switch is written, and the same iteration falls through to
                    // emit one character in set A.
                    if (!useCodeA)
                    {
                        minCharPos = 2;
                        minCharPos = IsNumber(value, index, minCharPos);
                        if (minCharPos < 0)
                        {
                            checkCode = int.Parse(value.Substring(index, 2));
                            // Pair values become characters by adding 32 below 95 and 100 from 95
                            // on, so "12" becomes character 44.
                            checkCode = checkCode < 95 ? checkCode + 32 : checkCode + 100;
                            result = result + ((char)checkCode).ToString();
                            index += 2;
                        }
                        else
                        {
                            result = result + 'È'.ToString();  // A
                            useCodeA = true;
                        }
                    }

                    if (useCodeA)
                    {
                        result = result + value.Substring(index, 1);
                        index++;
                    }
                }

                checkCode = 0;
                for (int i = 0; i < result.Length; i++)
                {
                    // Inverts that mapping (minus 32 below 127, minus 100 otherwise); the first
                    // symbol has weight 1 and each later symbol is weighted by its position, with
                    // the sum kept modulo 103.
                    charValue = char.Parse(result.Substring(i, 1));
                    charValue = charValue < 127 ? charValue - 32 : charValue - 100;

                    if (i == 0) checkCode = charValue;
                    else checkCode = (checkCode + i * charValue) % 103;
                }

                // Example: symbol values 50 then 12 give (50 + 1 * 12) % 103 = 62, which is below
                // 95 and is written as character 94.
                checkCode = checkCode < 95 ? checkCode + 32 : checkCode + 100;
                result = result + ((char)checkCode).ToString() + 'Î'.ToString(); // CHECKSUM + STOP
                return result;
            }

            /// <summary>
            /// Checks the MinCharPos characters starting at CharPos, from the last one backwards,
            /// and returns -1 when all are digits. Otherwise it returns a non-negative offset, and
            /// this also happens without any check when the run would pass the end of the string.
            /// </summary>
            private static int IsNumber(string InputValue, int CharPos, int MinCharPos)
            {
                MinCharPos--;
                if (CharPos + MinCharPos < InputValue.Length)
                {
                    while (MinCharPos >= 0)
                    {
                        if (char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) < '0' ||
                            char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) > '9')
                        {
                            break;
                        }
                        MinCharPos--;
                    }
                }
                return MinCharPos;
            }
        }
        #endregion Code128

        #region EAN

        /// <summary>
        /// A non-digit character makes int.Parse throw, and the catch turns that into false.
        /// </summary>
        public static bool IsValidEan(string ean, int length)
        {
            if (ean.Length != length)
                return false;

            bool result = false;
            try
            {
                var digits = ean.Select(c => int.Parse(c.ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray();
                // The weights make the digit just before the check digit get weight 3: odd lengths
                // such as 13 start at 1, and even lengths such as 8 start at 3.
                var startValue = length % 2 == 0 ? 3 : 1;
                var otherValue = startValue == 3 ? 1 : 3;
                // Example: for 4006381333931 the first twelve digits weigh to 89, so the expected
                // digit is (10 - 9) % 10 = 1, which matches.
                result = digits.Last() == (10 - digits.Take(length - 1).Select((c, ci) => c * (ci % 2 == 0 ? startValue : otherValue)).Sum() % 10) % 10;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Only a 12-character input gets a check digit appended; any other length is returned
        /// unchanged.
        /// </summary>
        public static string ToEan13(string ean) =>
            ean.Length == 12 ? $"{ean}{Check13(ean)}" : ean;

        /// <summary>
        /// Reads only the first 12 digits with weights 1 and 3, so fewer than 12 characters throw
        /// and extra characters are ignored; non-digits make int.Parse throw.
        /// </summary>
        public static int Check13(string ean)
        {
            int length = ean.Length;
            var digits = ean.Select(c => int.Parse(c.ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray();

            var sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += digits[i] * (i % 2 == 0 ? 1 : 3);
            }
            int checkDigit = (10 - (sum % 10)) % 10;
            return checkDigit;
        }

        public static bool IsValidEan13(string ean) => IsValidEan(ean, 13);

        public static bool IsValidEan8(string ean) => IsValidEan(ean, 8);
        #endregion
    }
}
