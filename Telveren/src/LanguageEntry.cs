/*
 * Represents a language as an index and a two-letter code, given either directly or decoded from a
 * byte payload. ToString adds the culture's display name when the platform recognises the code.
 */
using System;
using System.Globalization;
using System.Text;

namespace Telveren
{
   public class LanguageEntry
   {
      public ushort Index { get; set; }
      public string Alpha2 { get; } = string.Empty;

      public LanguageEntry(ushort index, string alpha2)
      {
         Index = index;
         Alpha2 = alpha2;
      }

      internal LanguageEntry(byte[] data) : this(data, 0) { }
      internal LanguageEntry(byte[] data, int index)
      {
         const int bytesOffSet = 2;
         if(bytesOffSet + index > data.Length)
         {
            throw new FormatException("EndOfChargeEntry: byte array to small");
         }
         UnicodeEncoding encoding = new UnicodeEncoding();
         // Reads 4 bytes as little-endian UTF-16, which gives two characters; this constructor
         // does not set Index, so it stays 0 until set through the property.
         Alpha2 = encoding.GetString(data, index, 4);
      }

      public static LanguageEntry GetLanguageEntry(byte[] payload)
      {
         return new LanguageEntry(payload);
      }

      public override string ToString()
      {
         string name = string.Format("{0} - \"{1}\"", Index, Alpha2);
         // An unrecognised code makes CultureInfo throw, and the plain form, such as 3 - "xx", is
         // returned instead.
         try
         {
            CultureInfo info = new CultureInfo(Alpha2, false);
            name = string.Format("{0} - {1} (\"{2}\")", Index, info.DisplayName, Alpha2);
         }
         catch(Exception)
         { }
         return name;
      }

   }
}
