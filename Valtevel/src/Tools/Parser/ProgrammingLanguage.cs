/*
 * Pairs a language with its parser and keeps a static registry, All, to which the static
 * constructor adds PanMultiScript; field initializers run first, so neither is null then.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Valtevel.Tools.Parser
{
    public class ProgrammingLanguage
    {
        public IParser Parser { get; set; }
        public static ProgrammingLanguage PanMultiScript = new ProgrammingLanguage(new PMSParser());

        public static List<ProgrammingLanguage> All { get; set; } = new List<ProgrammingLanguage>();
        static ProgrammingLanguage()
        {
            All.Add(PanMultiScript);
        }

        public ProgrammingLanguage(IParser parser)
        {
            this.Parser = parser;
        }

        /// <summary>
        /// Copies the text character by character without using Parser, so the result equals the
        /// input; null input throws.
        /// </summary>
        public string ToRTF(string rtf)
        {
            StringBuilder builder = new StringBuilder();
            for(var i = 0; i < rtf.Length; i++)
            {
                var c = rtf[i];
                builder.Append(c);
            }
            return builder.ToString();
        }
    }
}
