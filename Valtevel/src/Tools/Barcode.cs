/*
 * Turns text into strings meant to be drawn with a barcode font, and checks EAN check digits. Code
 * 39 only gets asterisk delimiters. Code 128 goes through the nested converter, which switches
 * between copying single characters and packing digit pairs, then appends a modulo-103 check
 * character and a stop character. The EAN checks recompute the last digit from the others and
 * compare.
 */
using System.Linq;

namespace Valtevel.Tools {
    public class Barcode {

        public static string ToCode39(string str) {
            // Wraps the text in the asterisks Code 39 uses as start and stop characters; the text
            // itself is passed through unchanged.
            return "*" + str + "*";
        }

        public static string ToCode128(string str) {
            return BarcodeConverter128.StringToBarcode(str);
        }

        public static bool IsValidEan(string ean, int length) {
            if (ean.Length != length) {
                return false;
            }

            // Every character must be a decimal digit; any other character makes int.Parse throw a
            // FormatException instead of returning false.
            int[] eanCharArray = ean.Select(c => int.Parse(c.ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray();
            // Weights alternate from the left so the digit just before the check digit always gets
            // weight 3: for odd lengths (EAN-13) they run 1,3,1,3…, for even lengths (EAN-8)
            // 3,1,3,1….
            int oddMultiplier = length % 2 == 0 ? 3 : 1;
            int evenMultiplier = oddMultiplier == 3 ? 1 : 3;

            // Example for 96385074: 9·3+6+3·3+8+5·3+0+7·3 = 86, and (10 − 86 % 10) % 10 = 4
            // matches the last digit, so the result is true; the outer % 10 turns a sum ending in
            // 0 into check digit 0.
            return eanCharArray.Last() == (10 - ((eanCharArray.Take(length - 1).Select( (c, ci) => c * ((ci % 2 == 0) ? oddMultiplier : evenMultiplier) )).Sum() % 10)) % 10;
        }

        public static bool IsValidEan13(string ean) => IsValidEan(ean, 13);

        public static bool IsValidEan8(string ean) => IsValidEan(ean, 8);

        private static class BarcodeConverter128 {
            public static string StringToBarcode(string value) {
                int iIndex;
                int iCheck;
                int iPos;
                // True means characters are copied one at a time; false means pairs of digits are
                // packed into one character.
                bool bCType = true;
                string sBarcode = string.Empty;

                //BarcodeFont.ttf Font brauch noch einen Start / Stop Code
                //Digit Pairs zusammenfassen für C128 Set
                //128A -> 103 StartCode; 128B -> 104 StartCode; 128C -> 105 StartCode
                //chr(201) = FNC1; chr(202) = FNC2; chr(203) = FNC3; chr(204) = FNC4
                iIndex = 0;
                while (iIndex < value.Length) {
                    //Codesatz bestimmen
                    if (bCType) {
                        // At the very start, or when exactly four characters remain, a run of four
                        // digits is enough to switch to pair mode; elsewhere six are needed.
                        if (iIndex == 0 || iIndex + 4 == value.Length)
                            iPos = 4;
                        else
                            iPos = 6;

                        // IsNumber returns −1 only when all iPos characters from iIndex are
                        // digits.
                        iPos = IsNumber(value, iIndex, iPos);

                        if (iPos < 0) {
                            if (iIndex == 0) {
                                sBarcode = ((char)205).ToString();
                            } else {
                                sBarcode = sBarcode + ((char)199).ToString();
                            }
                            bCType = false;
                        } else {
                            if (iIndex == 0) {
                                sBarcode = char.ConvertFromUtf32(204);
                            }
                        }
                    }
                    if (!bCType) {
                        //Studiert wie viele im C128 Set sind
                        iPos = 2;
                        iPos = IsNumber(value, iIndex, iPos);
                        if (iPos < 0) {
                            iCheck = int.Parse(value.Substring(iIndex, 2));
                            // Maps the pair value 0–99 onto the font's character range: below 95
                            // add 32, otherwise add 100, so "12" becomes char 44.
                            iCheck = iCheck < 95 ? iCheck + 32 : iCheck + 100;
                            sBarcode += ((char)iCheck).ToString();
                            iIndex += 2;
                        } else {
                            sBarcode += ((char)200).ToString();
                            bCType = true;
                        }
                    }
                    if (bCType) {
                        sBarcode += value.Substring(iIndex, 1);
                        iIndex += 1;
                    }
                }
                //Prüfsumme generieren
                iCheck = 0;
                for (int i = 0; i < sBarcode.Length; i++) {
                    iPos = char.Parse(sBarcode.Substring(i, 1));
                    iPos = iPos < 127 ? iPos - 32 : iPos - 100;
                    // The first (start) value is taken as is and each later value is weighted by
                    // its position. Example "1234": 205→105, 44→12 gives (105+12)%103 = 14, 66→34
                    // gives (14+68)%103 = 82, written as char 114.
                    if (i == 0) iCheck = iPos; else iCheck = (iCheck + (i * iPos)) % 103;
                }
                // Prüfsumme größe anpassen
                iCheck = iCheck < 95 ? iCheck + 32 : iCheck + 100;
                //Stop Zeichen
                sBarcode = sBarcode + ((char)iCheck).ToString() + ((char)206).ToString();

                return sBarcode;
            }

            /// <summary>
            /// Scans MinCharPos characters from CharPos backwards. Returns −1 if all are '0'–'9',
            /// else the offset of the rightmost non-digit; if fewer characters remain it returns
            /// MinCharPos − 1, so a short tail never counts as a digit run.
            /// </summary>
            private static int IsNumber(string InputValue, int CharPos, int MinCharPos) {
                MinCharPos = MinCharPos - 1;
                if ((CharPos + MinCharPos) < InputValue.Length) {
                    while (MinCharPos >= 0) {
                        if (char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) >= 48 && char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) <= 57) {
                            MinCharPos = MinCharPos - 1;
                        } else {
                            break;
                        }
                    }
                }

                return MinCharPos;
            }
        }
    }
}
