/*
 * Holds a static registry of languages, each wrapping an IParser; the static constructor creates
 * PanMultiScript with a PMSParser and adds it to All.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Valtevel.Core.Tools.Parser
{
    [Obsolete]
    public class ProgrammingLanguage
    {
        public static ProgrammingLanguage PanMultiScript;

        public static List<ProgrammingLanguage> All { get; set; } = new List<ProgrammingLanguage>();


        static ProgrammingLanguage()
        {
            PanMultiScript = new ProgrammingLanguage(new PMSParser());
            All.Add(PanMultiScript);
        }

        public IParser Parser { get; set; }
        public ProgrammingLanguage(IParser parser)
        {
            this.Parser = parser;
        }


        public string ToRTF(string rtf)
        {
            StringBuilder buffer = new StringBuilder();


            // Copies rtf one character at a time, so the result equals the input; a null argument
            // throws at rtf.Length.
            for (int i = 0; i < rtf.Length; i++)
            {
                var c = rtf[i];

                buffer.Append(c);

            }


            return buffer.ToString();
        }
    }
}
