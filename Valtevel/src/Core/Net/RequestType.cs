/*
 * Kinds of network request; numbering starts at 1, so the default 0 matches neither.
 */
namespace Valtevel.Core.Net
{
    public enum RequestType
    {
        PanCommand = 1,
        ByteArray = 2
    }
}
