using System;

namespace Valtevel.Core.Tools.Parser
{
    /// <summary>
    /// Interface of a parser, which converts a string to RTF
    /// </summary>
    [Obsolete]
    public interface IParser
    {
        /// <summary>
        /// Turns plain text into RTF.
        /// </summary>
        string ToRTF(string str);
    }
}
