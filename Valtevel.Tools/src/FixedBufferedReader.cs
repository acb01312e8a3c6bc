/*
 * Reader whose whole text is appended once at construction, so the base Ensure never needs more.
 */
namespace Valtevel.Tools
{
    public class FixedBufferedReader : BufferedReader
    {
        public FixedBufferedReader(string text)
        {
            Buf(text);
        }
    }
}
