/*
 * Holds static, settable descriptive strings for the library: author, contact, version and a
 * quote, each with a default set by its initializer.
 */
namespace Zaldavex.Base
{
    public class LibraryInfo
    {
        public static string Author { get; set; } = "Sample Author";
        public static string EMail { get; set; } = "author@mail.example";
        public static string Version { get; set; } = "0.8.0";
        public static string Quote { get; set; } = "\"Life moves pretty fast. If you don’t stop and look around once in awhile, you could miss it.\" - FERRIS BUELLER’S DAY OFF";
    }
}
