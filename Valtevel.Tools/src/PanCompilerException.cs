/*
 * Carries one compiler diagnostic together with the source text it refers to and the template file
 * it came from, and renders that source for display. Message takes the diagnostic's text.
 * DebugInfo gives a plain listing with a marker line above the failing line. HTMLDebugInfo gives a
 * styled HTML table that shows only lines near the error and highlights the failing token. Both
 * renderings split Code on CRLF, CR or LF and count lines from 1 to match Error.Line.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using System.Web;

namespace Valtevel.Tools
{
    public class PanCompilerException : Exception
    {
        /// <summary>
        /// Shown as the file name when set, in preference to Error.FileName.
        /// </summary>
        public string TplFile { get; set; }

        public string Code { get; set; }
        public CompilerError Error { get; set; }   

        public PanCompilerException(string tplFile, string code, CompilerError error)
        {
            TplFile = tplFile;
            Code = code;
            Error = error;
        }

        public override string Message
        {
            // Empty when the compiler gave no text; a null Error makes this throw.
            get { return Error.ErrorText ?? ""; }
        }

        public string DebugInfo
        {
            get
            {                
                var sb = new StringBuilder();

                int p = 0;                    
                            
                sb.AppendLine("// File: " + (TplFile ?? Error.FileName));
                
                foreach (var codeLine in Code.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None))
                {
                    p++;

                    // The marker is written before the source line, so it appears directly above
                    // the line it points at.
                    if (Error.Line == p)
                    {
                        string message = "";

                        if (Error.Column == 0)
                        {
                            message = "#NO COLUMN INFO# - " + (Error.IsWarning ? "Warning" : "ERROR") + ": '" + Error.ErrorText + "'";
                        }
                        else
                        {
                            // Column is 1-based: Column 5 gives four ═ and puts ╤ at position 5,
                            // right above the fifth character. Column 0 means no position is
                            // known.
                            message = new string('═', Error.Column - 1) + "╤═╡ " + (Error.IsWarning ? "Warning" : "ERROR") + ": '" + Error.ErrorText + "'";
                        }
                        
                        sb.AppendLine(message);
                    }

                    sb.AppendLine(codeLine);                    
                }

                return sb.ToString();


            }
        }

        public string HTMLDebugInfo
        {
            get
            {
                var sb = new StringBuilder();

                var lines = 0;
                
                sb.Append("<div style='margin: 60px 10px; box-shadow: 0 10px 16px 0 rgba(0,0,0,0.2),0 6px 20px 0 rgba(0,0,0,0.19) !important;'>");
                sb.Append("<div style='margin: 5px 10px;'><br />");

                sb.Append("<h3 style='font-size: 1.17em;'><i>(" + (Error.IsWarning ? "Warning" : "Error") + ")</i> File: " + (TplFile ?? Error.FileName) + "</h3>");
                sb.Append("<h5 style='font-size: .83em; background-color: #cfd8dc; padding: 5px 15px;'>" + HttpUtility.HtmlEncode(Error.ErrorText) + "</h5>");


                sb.Append("<div style='margin: 25px 0 0 0;'><pre style='width: 100%; tab-size: 4; -moz-tab-size: 4; -o-tab-size: 4; display: block;'><code><table><tbody>");

                var codeLines = Code.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                // Sets the width of the line-number box: 1234 lines have 4 digits, giving 40
                // pixels.
                var lineCountMaxDigits = codeLines.Length.ToString().Length;

                foreach (var codeLine in codeLines)
                {
                    try
                    {
                        lines++;
                        var isErrorLine = lines == Error.Line;

                        sb.Append("<tr style='display: " + (lines >= Error.Line - 10 && lines <= Error.Line + 10 ? "block" : "none") + "; background-color: " + (isErrorLine ? (Error.IsWarning ? "rgba(255, 224, 178," : "rgba(255, 205, 201,") + (Error.Column == 0 ? " 1)" : " 0.2)") : "transparent") + ";' title='" + (isErrorLine ? HttpUtility.HtmlEncode(Error.ErrorText) : "") + "' alt='" + (isErrorLine ? HttpUtility.HtmlEncode(Error.ErrorText) : "") + "'>");
                        sb.Append(string.Format("<td style='padding-right: 5px;'><input type='text' style='padding: 0; border-style: none; background-color: transparent; text-align: right; width: {0}px;' value='{1}' disabled/></td>", lineCountMaxDigits * 10, lines));
                        
                        sb.Append("<td>");

                        // Highlights from the error column to the next whitespace. In 'int x =
                        // foo(;' with Column 9, start is 8 and the highlighted part is 'foo(;'. A
                        // column past the line end leaves the whole line in leftPart and gives an
                        // empty highlight.
                        if (isErrorLine && Error.Column != 0)
                        {
                            int start = Math.Min(Error.Column - 1, codeLine.Length);
                            string leftPart = codeLine.Substring(0, start);

                            var p = Error.Column;

                            for (; p < codeLine.Length; p++)
                            {
                                if (Char.IsWhiteSpace(codeLine[p]))
                                {
                                    break;
                                }
                            }

                            // p starts at Column, one past the error character, so the highlight
                            // includes that one character whenever it exists on the line.
                            string middlePart = codeLine.Substring(start, Math.Min(p, codeLine.Length) - start);

                            string rightPart = p < codeLine.Length ? codeLine.Substring(p) : "";

                            sb.Append(HttpUtility.HtmlEncode(leftPart));
                            sb.Append("<span style='background-color: " + (Error.IsWarning ? "rgba(255, 224, 178, 1)" : "rgba(255, 205, 201, 1)") + ";'>" + HttpUtility.HtmlEncode(middlePart) + "</span>");
                            sb.Append(HttpUtility.HtmlEncode(rightPart));
                        }
                        else
                        {
                            sb.Append(HttpUtility.HtmlEncode(codeLine));
                        }

                        sb.Append("</td>");
                        sb.Append("</tr>");
                    }
                    catch
                    {

                    }
                }

                sb.Append("</tbody></table></code></pre></div></div></div>");

                return sb.ToString();
                
            }
        }
    }
}
