/*
 * Turns one GDI+ image property item into a display pair. The constructor first decodes the item's
 * raw little-endian bytes into Value according to its TIFF/EXIF type code, then maps a fixed set
 * of tag IDs to a Key label. Unknown tags fall back to a hex label. Orientation is the only tag
 * that also replaces the decoded Value, which becomes the nested enum. ToString shows only Value.
 */
using System;
using System.Drawing.Imaging;
using System.Text;

namespace Valtevel.Tools
{
    public class Exif
    {
        public PropertyItem Item { get; set; }
        public string Key { get; set; }
        public object Value { get; set; }



        public Exif(PropertyItem item)
        {
            Item = item;
            // Type 1 is a byte value; only the first byte of the array is used, so later entries
            // of a multi-byte item are ignored.
            if (item.Type == 1)
            {
                Value = item.Value[0];
            }
            else if (item.Type == 2)
            {
                // Type 2 is ASCII text; every byte of the array is decoded, so a terminating zero
                // byte, if present, stays in the string.
                Value = Encoding.ASCII.GetString(item.Value);
            }
            else if (item.Type == 3)
            {
                // Type 3 is a 16-bit value stored low byte first, e.g. bytes {0x10, 0x02} give
                // 2*256 + 16 = 528.
                Value = item.Value[1] * 256 + item.Value[0];
            }
            else if (item.Type == 4)
            {
                // Type 4 is a 32-bit value built the same way from the first four bytes, lowest
                // byte first.
                Value = item.Value[3] * 256 * 256 * 256 + item.Value[2] * 256 * 256 + item.Value[1] * 256 + item.Value[0];
            }
            else if (item.Type == 5)
            {
                // Type 5 is a rational: the numerator comes from bytes 0-3 and the denominator
                // from bytes 4-7. For example, 1 and 250 give 0.004, and a zero denominator gives
                // null instead of a division.
                var zaehler = item.Value[3] * 256 * 256 * 256 + item.Value[2] * 256 * 256 + item.Value[1] * 256 + item.Value[0];
                var nenner = item.Value[7] * 256 * 256 * 256 + item.Value[6] * 256 * 256 + item.Value[5] * 256 + item.Value[4];
                Value = (nenner == 0 ? null : (double?)((double)zaehler / nenner));
            }
            else
            {
                // Any other type keeps the raw byte array as its value.
                Value = item.Value;
            }

            switch (item.Id)
            {
                // Orientation overwrites the decoded number with the enum cast from the low byte,
                // which for a 16-bit value between 1 and 8 is the whole value.
                case 274: //orientation
                    Key = "Orientation";
                    Value = (Orientation)item.Value[0];
                    break;
                //Document Name
                case 50:
                    Key = "Titel";
                    break;
                //Manufacturer
                case 271:
                    Key = "Gerätehersteller";
                    break;
                //ImageDescription
                case 270:
                    Key = "Titel des Bildes";
                    break;
                //Author/Artist
                case 315:
                    Key = "Ersteller/Photograph";
                    break;
                //Device Model
                case 272:
                    Key = "Gerätemodell";
                    break;
                //ExposureTime
                case 33434:
                    Key = "Belichtungszeit";
                    break;
                //FNumber
                case 33437:
                    Key = "Blendenzahl";
                    break;
                //Copyright
                case 33432:
                    Key = "Urheberrechts-Information";
                    break;
                //ISOSpeedRatings
                case 34867:
                    Key = "Empfindlichkeit des Bildsensors";
                    break;
                //FocalLength
                case 37386:
                    Key = "Brennweite";
                    break;
                //UserComment
                case 37510:
                    Key = "Kommentar";
                    break;
                //DateTimeOriginal
                case 36867:
                    Key = "Aufnahmedatum";
                    break;
                default:
                    // Unlisted tags are labelled with their ID in four uppercase hex digits, e.g.
                    // 41728 becomes "0xA300".
                    Key = "0x" + item.Id.ToString("X4");
                    break;

            }
        }
        public override string ToString() => Value.ToString();
        /// <summary>
        /// How to turn the picture.
        /// </summary>
        public enum Orientation : int {
            Horizontal = 1, MirrorHorizontal = 2, Rotate180 = 3, MirrorVertical = 4, MirrorHorizontalAndRotate270 = 5,
            Rotate90 = 6, MirrorHorizontalAndRotate90 = 7, Rotate270 = 8
        }


    }
}
