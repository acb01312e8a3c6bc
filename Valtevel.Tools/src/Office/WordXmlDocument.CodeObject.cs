using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Valtevel.Tools.Xml;

namespace Valtevel.Tools.Office
{
    public partial class WordXmlDocument
    {
        /// <summary>
        /// The document's @if conditions, @script blocks and @var declarations compiled into one
        /// class; made before substitution, so an error in them shows before the text changes.
        /// </summary>
        public WordCodeScript CodeObject { get; private set; }

        public void CreateCodeObject(XmlTag root)
        {
            string text = new Index(new List<XmlTag> { root }).Text;
            CodeObject = WordCodeScript.Compile(
                RegexCondition.Matches(text).Cast<Match>().Select(m => m.Groups["condition"].Value).ToList(),
                RegexScript.Matches(text).Cast<Match>().Select(m => m.Groups["script"].Value).ToList(),
                RegexClassVar.Matches(text).Cast<Match>().Select(m => m.Groups["variable"].Value).ToList(),
                this);
        }
    }
}
