using System;

namespace Valtevel.Core.Tools.Parser
{
    /// <summary>
    /// Kept only as a marker type for the parsers below.
    /// </summary>
    [Obsolete]
    public interface IParser { 
    }

    /// <summary>
    /// Base for parsers that turn a code string into RTF.
    /// </summary>
    [Obsolete]
    public abstract class AbstractParser : IParser
    {
        /// <summary>
        /// Parst einen Code String in rtf
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public abstract string ToRTF(string str);
    }
}
