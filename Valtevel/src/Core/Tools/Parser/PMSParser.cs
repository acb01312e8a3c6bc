/*
 * Obsolete parser whose RTF conversion returns the input string unchanged.
 */
using System;

namespace Valtevel.Core.Tools.Parser
{
    [Obsolete]
    public class PMSParser : AbstractParser
    {
        public override string ToRTF(string str)
        {
            return str;
        }
    }
}
