/*
 * Contract for turning an input string into RTF text through one method.
 */
namespace Valtevel.Tools.Parser
{
    public interface IParser
    {
        string ToRTF(string str);
    }
}
