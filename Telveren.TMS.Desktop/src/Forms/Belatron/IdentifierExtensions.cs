using System.Linq;
using System.Text;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    internal static class IdentifierExtensions
    {
        /// <summary>
        /// The text as the charger takes a name: without control characters and cut to at most maxBytes
        /// UTF-8 bytes (a character is kept whole or not at all).
        /// </summary>
        public static string GetValidIdentifier(this string text, int maxBytes)
        {
            var result = new StringBuilder();
            foreach (char c in (text ?? "").Where(c => !char.IsControl(c)))
            {
                if (Encoding.UTF8.GetByteCount(result.ToString() + c) > maxBytes)
                    break;
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
