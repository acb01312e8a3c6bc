/*
 * Parser whose RTF conversion hands back the input unchanged.
 */
using System.Windows.Forms;

namespace Valtevel.Tools.Parser
{
    public class PMSParser : AbstractParser
    {
        public override string ToRTF(string str)
        {
            return str;
        }
    }
}
