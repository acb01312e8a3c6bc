/*
 * Base for parsers, each supplying its own text-to-RTF conversion.
 */
using System.CodeDom;
using System.Windows.Forms;

namespace Valtevel.Tools.Parser
{
    public abstract class AbstractParser : IParser
    {
        public abstract string ToRTF(string str);
    }
}
