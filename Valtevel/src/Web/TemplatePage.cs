using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Valtevel.Tools;

namespace Valtevel.Web
{
    /// <summary>
    /// This class respresents a Page that is written as a Template (i.e. like PHP)
    /// </summary>
    public class TemplatePage: AbstractWebPage
    {
        /// <summary>
        /// All Templates that were rendered in the Session, used for caching
        /// </summary>
        public static ConcurrentDictionary<String, DateTime> LastRendering { get; set; } = new ConcurrentDictionary<string, DateTime>();

        private static int _objId = 0;

        /// <summary>
        /// Returns a COunter, that can be used to guarantee a uniq element id
        /// </summary>
        public static int NewObjId
        {
            get
            {
                // The counter is incremented before it is returned, so the first id is 1.
                _objId++;
                return _objId;
            }
        }

        /// <summary>
        /// The top level dir where the template file can be found
        /// </summary>
        public String TemplateDir { get; set; }

        /// <summary>
        /// The template file to render
        /// </summary>
        public String TemplateFile { get; set; }

        /// <summary>
        /// Where to redirect, if an error occured when evaluating stuff
        /// </summary>
        public string ErrorFile { get; set; }

        /// <summary>
        /// .Net Source Code of the Template (for advanced error debugging)
        /// </summary>
        public String TemplateSourceCode { get; set; }

        /// <summary>
        /// If True, this is a generic TemplatePage instance, without specific templatefile to render.
        /// </summary>
        public bool IsGeneric { get; set; }

        /// <summary>
        /// The Exception a TemplatePage may generate
        /// </summary>
        public Exception RenderingException { get; set; }

        /// <summary>
        /// Template render strings substitution
        /// </summary>
        public Dictionary<String, String> SubTemplates = new Dictionary<string, string>();

        /// <summary>
        /// Override this and return true, if all exceptions inside the Template should be caught before they reach the outside world
        /// </summary>
        public virtual bool SuppressExceptions { get { return WebTemplates.SuppressExceptions; } }

        /// <summary>
        /// Contains all HTML that was genereated by the template
        /// </summary>
        public StringBuilder Html { get; set; }

        /// <summary>
        /// If you use a class/object that is a WebPage, and you want to render it with a specific method name and not .Render(), set this methodname here! This way, one PageLogic can have multiple RenderMethods
        /// </summary>
        public string RenderMethod { get; set; }

        public override bool HasAccess
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A current debug symbol, e.g. 0x20
        /// </summary>
        public String CurrentSymbol { get; set; }

        /// <summary>
        /// True, the Cook inserts all generated newlines to the Html
        /// </summary>
        public bool ShowNewLines { get; set; } = true;

        /// <summary>
        /// Set this property in your derived class, to generate an additional prefix in front of EVERY variable. Can be used, to generate HTML Form Field Names (e.g. set to "user" will generate names like "user[firstname]")
        /// </summary>
        public String VarPrefix { get; set; } = "";

        /// <summary>
        /// Set this property in your derived class, to generate an additional suffix after of EVERY variable. Can be used, to generate HTML Form Field Names (e.g. set to "user" will generate names like "user[firstname]")
        /// </summary>
        public String VarSuffix { get; set; } = "";

        /// <summary>
        /// Set Code, that will be injected before every call to any Model.* Variable to catch errors like null access in $x.MethodName, where $x is null
        /// </summary>
        public String VarCatchBlock { get; set; } = null;

        /// <summary>
        /// If true, no empty lines are rendered
        /// </summary>
        public bool RemoveEmptyLines { get; set; } = true;

        /// <summary>
        /// Creates the RenderObject, but does not do more work
        /// </summary>
        public TemplatePage()
        {
            TemplateDir = "";
            TemplateFile = "";
            IsGeneric = false;
        }

        /// <summary>
        /// Creates the RenderObject, but does not do more work : Directory NEEDS to be TemplateDirectory
        /// </summary>
        [Obsolete("Dir set by this.WebApplication.TemplateDir! Use TemplatePage(string templateFile) instead!")]
        public TemplatePage(String templateDir, String templateFile)
        {
            this.TemplateDir = templateDir;
            this.TemplateFile = templateFile;
            IsGeneric = false;
        }

        /// <summary>
        /// Creates the RenderObject, but does not do more work! Uses the $this.WebApplication.TemplateDir as Templatedirectory
        /// </summary>
        public TemplatePage(String templateFile)
        {
            this.TemplateFile = templateFile;
            IsGeneric = false;
        }

        /// <summary>
        /// Renders a Css container containing all files
        /// </summary>
        public void RenderCssContainer(String name, params String[] cssFiles)
        {
            var fileName = "/" + name;
            // Each container name is built only once per server. Later calls, even with a
            // different file list, only emit the link. Without a Server nothing is cached, but the
            // link is still written.
            if (Server != null && Server.CssCache.ContainsKey(fileName) == false)
            {
                StringBuilder buff = new StringBuilder();
                foreach (String file in cssFiles)
                {
                    buff.Append("/* rendering " + file + " */\r\n");
                    // Files are looked up in this order: a path inside the public directory, then
                    // a URL starting with "http", then a path as given. A missing file leaves a
                    // marker comment instead of failing the whole bundle.
                    if (File.Exists(WebApplication.PublicDir + "/" + file))
                    {
                        buff.Append(File.ReadAllText(WebApplication.PublicDir + "/" + file));
                    }
                    else if (file.StartsWith("http"))
                    {
                        buff.Append(FileTools.DownloadContent(file));
                    }
                    else if (File.Exists(file))
                    {
                        buff.Append(File.ReadAllText(file));
                    }
                    else
                    {
                        buff.Append("/* File " + file + " not found */\r\n");
                    }
                }
                Server.CssCache[fileName] = buff.ToString();
            }
            echo("<link type=\"text/css\" rel=\"stylesheet\" href=\"" + name + "\" />\n");
        }

        /// <summary>
        /// Renders a Javascript container containing all files
        /// </summary>
        public void RenderJsContainer(String name, params String[] jsFiles)
        {
            var fileName = "/" + name;
            // This follows the same one-time build and lookup order as the CSS container, keyed by
            // "/" plus the name.
            if (Server != null && Server.JsCache.ContainsKey(fileName) == false)
            {
                StringBuilder buff = new StringBuilder();
                foreach (String file in jsFiles)
                {
                    buff.Append("/* rendering " + file + " */\r\n");
                    if (File.Exists(WebApplication.PublicDir + "/" + file))
                    {
                        buff.Append(File.ReadAllText(WebApplication.PublicDir + "/" + file));
                    }
                    else if (file.StartsWith("http"))
                    {
                        buff.Append(FileTools.DownloadContent(file));
                    }
                    else if (File.Exists(file))
                    {
                        buff.Append(File.ReadAllText(file));
                    }
                    else
                    {
                        buff.Append("/* File " + file + " not found */\r\n");
                    }
                }
                Server.JsCache[fileName] = buff.ToString();
            }
            echo("<script src=\"" + name + "\"></script>\n");
        }

        public override void Prepare()
        {
            base.Prepare();

            // The single-argument constructor leaves TemplateDir unset, and the default
            // constructor sets it to "". In both cases it falls back to the application's template
            // directory here, before rendering.
            if (String.IsNullOrEmpty(TemplateDir))
            {
                TemplateDir = WebApplication.TemplateDir;
            }
        }

        public override void HandleActions()
        {

        }

        public override string Render()
        {
            PerformanceTools.Start("Render TemplatePage " + TemplateDir + " / " + TemplateFile);
            String html;

            // Without a RenderMethod the template file is rendered. Otherwise the named method on
            // this object produces the HTML.
            if (String.IsNullOrEmpty(RenderMethod))
            {
                html = RenderTemplate(TemplateDir + "/" + TemplateFile);
            }
            else
            {
                try
                {
                    html = ClassTools.InvokeMethod<string>(this, RenderMethod);
                }
                catch (Exception ex)
                {
                    // The timer is stopped with the error flag before the exception is handled and
                    // rethrown, so the measurement is closed on failure too.
                    PerformanceTools.Stop("Render TemplatePage " + TemplateDir + " / " + TemplateFile, true);

                    Globals.HandleWebException(ex, this);

                    // The rethrown exception names the render method and keeps the original as
                    // InnerException.
                    throw new Exception("RenderMethod " + RenderMethod + ": " + ex.Message, ex);
                }
            }            
            PerformanceTools.Stop("Render TemplatePage " + TemplateDir + " / " + TemplateFile, false);
            return html;
        }

        public IWebPage Compile()
        {
            return WebTemplates.Compile(this, TemplateDir + "/" + TemplateFile, false);
        }

        public virtual void InitTemplate()
        {

        }

        /// <summary>
        /// Renders a template, and respects the config setting
        /// </summary>
        public virtual String RenderTemplate(String templateFile)
        {
            // With the cache disabled in the config, every render is dirty and the template is
            // rebuilt each time.
            var isDirty = PanConfig.Web.TemplateCacheEnabled == false;
            if (!isDirty)
            {
                var file = new FileInfo(templateFile);
                var dt = LastRendering.TryGetValue(templateFile, out var ct) ? ct : DateTime.MinValue;
                // A template that was never rendered gets DateTime.MinValue, so its first render
                // is always dirty. After that it is dirty again only when the file was written at
                // or after the recorded time.
                isDirty = dt <= file.LastWriteTime;
                if (isDirty)
                {
                    // Recording the current time here means later renders reuse the cached result
                    // until the file changes. If the file does not exist, FileInfo reports a very
                    // early write time, so the template is not marked dirty again after the first
                    // render.
                    LastRendering[templateFile] = DateTime.Now; //set rendering time to now to flush cache 
                }
            }

            try
            {
                return WebTemplates.Render(this, templateFile, isDirty);
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so the real cause stays
                // available to error handlers.
                throw new Exception("Fehler beim Rendern", ex);
            }
        }

        /// <summary>
        /// Generates a String containing information about the position of the programm counter
        /// </summary>
        public String GenerateAdvancedDebugInfos()
        {
            String info = "";
            // Debug info is built while an error is already being reported, so any failure here is
            // swallowed and that section is left out. The method then returns whatever was
            // collected.
            try
            {
                if (!String.IsNullOrEmpty(CurrentSymbol) && !String.IsNullOrEmpty(TemplateSourceCode))
                {
                    int start = TemplateSourceCode.IndexOf(CurrentSymbol);
                    String debugText = "";
                    // A result of -1 means the symbol was not found, and no excerpt is shown. A
                    // match at position 0 is also skipped, because a marker is always preceded by
                    // `debug(@"`.
                    if (start > 0)
                    {
                        // CurrentSymbol has the form "0x" plus eight hex digits, 10 characters.
                        // IndexOf lands on its "0x", and adding 13 skips those 10 characters plus
                        // the closing `");` of the debug call, so the excerpt starts at the
                        // template code that follows the marker.
                        start += 13;
                        // This drops the "0x" and parses the rest as hex so the next marker can be
                        // built. For example, 0x0000001F gives 31, and the next marker is
                        // debug(@"0x00000020");.
                        int nr = int.Parse(CurrentSymbol.Substring(2), System.Globalization.NumberStyles.HexNumber);
                        String nextSymbol = "debug(@\"0x" + String.Format("{0:X8}", nr + 1) + "\");";
                        int end = TemplateSourceCode.IndexOf(nextSymbol);
                        // The text between this marker and the next one is the code that ran after
                        // the last recorded position. The excerpt is only cut that way if the next
                        // marker lies after the start.
                        if (end > start)
                        {
                            debugText = TemplateSourceCode.Substring(start, end - start);
                        }
                        else
                        {
                            // Without a following marker, for example on the last section, the
                            // excerpt is capped at 250 characters or the rest of the source,
                            // whichever is shorter.
                            debugText = TemplateSourceCode.Substring(start, Math.Min(250, TemplateSourceCode.Length - start));
                        }
                        info += Environment.NewLine + Environment.NewLine + "<h5>The error occurred near this section:</h5>" + WebUtility.HtmlEncode(debugText);
                    }
                }
            }
            catch
            {

            }
            try
            {
                // If Html was never set, the "last content" section is left out.
                var h = Html?.ToString();
                if (h != null)
                {
                    // The split handles all three newline styles, so mixed line endings in the
                    // output still count as separate lines.
                    var lines = h.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                    var lineCount = lines.Count();
                    if (lineCount > 0)
                    {
                        info += Environment.NewLine + Environment.NewLine + "<h5>The last content created was:</h5>" + Environment.NewLine;
                        if (lineCount == 1)
                        {
                            // A single line may be very long, so only its last 250 characters are
                            // shown, or the whole line if it is shorter.
                            info += WebUtility.HtmlEncode(lines[0].Substring(Math.Max(0, lines[0].Length - 250)));
                        }
                        else
                        {
                            // Reverse, Take and Reverse keep the last five lines in their original
                            // order.
                            foreach (String l in Enumerable.Reverse(lines).Take(5).Reverse())
                            {
                                info += WebUtility.HtmlEncode(l) + Environment.NewLine;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return info;
        }

        /// <summary>
        /// Set the curent position (internal used, after each line is executed, and appended to the template "codeStack"
        /// </summary>
        public void debug(String text)
        {
            CurrentSymbol = text;
        }

        /// <summary>
        /// Includes another template inside the current template
        /// </summary>
        public void include(String template)
        {
            // Included templates are resolved against the application's template directory, not
            // this page's TemplateDir. The output is appended to the same Html buffer.
            Html.Append(RenderTemplate(WebApplication?.TemplateDir + "/" + template));
        }

        /// <summary>
        /// Appends text to the content output of the window
        /// </summary>
        public virtual void echo(Object msg)
        {
            // A null message appends nothing rather than the text "null".
            Html.Append(msg == null ? "" : msg.ToString());
        }

        /// <summary>
        /// Calls .ToHtml, performs a null coalescing and generates compatible code
        /// </summary>
        public void ToHtml(Object obj)
        {
            echo(StringTools.ToHtml(obj));
        }

        /// <summary>
        /// Renders a HTML Combobox with number values
        /// </summary>
        public void numberSelect(string name, string css, int min, int max, int? selected, bool allowEmpty = false, string emptyStr = "", int? tabIndex = null)
        {
            echo("<select " + (tabIndex == null ? "" : "tabIndex='" + tabIndex + "'") + " name='" + name + "' class='" + css + "'>");
            if (allowEmpty)
            {
                echo("<option value=''" + (selected == null ? " selected='selected'" : "") + ">" + emptyStr + "</option>");
            }
            // Both bounds are inclusive. For example, min 1 and max 3 gives options 1, 2 and 3. If
            // min is greater than max, only the empty option, if any, is written.
            for (int i = min; i <= max; i++)
            {
                echo("<option value='" + i + "'" + (selected == i ? " selected='selected'" :"") + ">" + i + "</option>");
            }
            echo("</select>");
        }

        /// <summary>
        /// Renders a HTML Combobox with number values using tabIndex
        /// </summary>
        public void comboBoxTabIndex(int tabIndex, string name, string css, IEnumerable options, object selected, string valueMember, string displayMemeber = null, bool allowEmpty = false, string emptyStr = "", bool addMissingSelection = false)
        {
            comboBox(name, css, options, selected, valueMember, displayMemeber, allowEmpty, emptyStr, addMissingSelection, tabIndex);
        }

        /// <summary>
        /// Renders a HTML Combobox with number values using tabIndex
        /// </summary>
        public void comboBox(string name, string css, IEnumerable options, object selected, string valueMember, string displayMemeber = null, bool allowEmpty = false, string emptyStr = "", bool addMissingSelection = false, int? tabIndex = null)
        {
            bool selectionFound = false;
            echo("<select "+ (tabIndex == null? "" : "tabIndex='"+ tabIndex + "'") +" name='" + name + "' class='" + css + "'>");
            if (allowEmpty)
            {
                echo("<option value=''" + (selected == null ? " selected='selected'" : "") + ">" + emptyStr + "</option>");
            }
            foreach (Object obj in options)
            {
                // Null entries in the options are skipped and produce no option.
                if (obj != null)
                {
                    var value = ClassTools.Resolve(obj, valueMember);
                    // Without a display member, the option text is the object's ToString().
                    var display = displayMemeber == null ? obj.ToString() : ClassTools.Resolve(obj, displayMemeber);

                    // Reference equality is checked first, then Equals, so either the same
                    // instance or an equal value marks the option as selected.
                    if (obj == selected)
                    {
                        echo("<option value='" + WebUtility.HtmlEncode(value?.ToString()) + "' selected='selected'>");
                        selectionFound = true;
                    }                        
                    else if (obj.Equals(selected))
                    {
                        echo("<option value='" + WebUtility.HtmlEncode(value?.ToString()) + "' selected='selected'>");
                        selectionFound = true;
                    }
                    else
                    {
                        echo("<option value='" + WebUtility.HtmlEncode(value?.ToString()) + "'>");
                    }
                    echo(WebUtility.HtmlEncode(display?.ToString()));
                    echo("</option>");
                }
            }
            // maybe the combobox was generated with a different value above, but the actual value is not found?
            if (addMissingSelection && !selectionFound && selected != null)
            {
                // The extra option is appended after the list, so the current value is still shown
                // and submitted even when the list does not contain it.
                var value = ClassTools.Resolve(selected, valueMember);
                var display = displayMemeber == null ? selected.ToString() : ClassTools.Resolve(selected, displayMemeber);
                echo("<option value='" + WebUtility.HtmlEncode(value?.ToString()) + "' selected='selected'>");
                echo(WebUtility.HtmlEncode(display?.ToString()));
                echo("</option>");
            }
            echo("</select>");
        }

        /// <summary>
        /// Creates a input with autocomplete based on options list
        /// </summary>
        public void comboBoxWithFreeText(string name, IEnumerable options, object selected, int? tabIndex = null)
        {
            var id = NewObjId;
            StringBuilder buff = new StringBuilder();

            bool first = true;
            // The id links the input to its autocomplete script. The current value is HTML encoded
            // into the value attribute.
            echo("<input " + (tabIndex == null ? "" : "tabIndex='" + tabIndex.ToString() + "' ") + "id='input_" + id + "' name='" + name + "' value='" + WebUtility.HtmlEncode(selected?.ToString()) + "' />");
            buff.Append("var tags_" + id + " = [");
            foreach (object obj in options)
            {
                // Null entries in the options are skipped, as in comboBox.
                if (obj == null)
                {
                    continue;
                }
                // A separator is written before every entry except the first, so the array literal
                // has no trailing comma.
                buff.Append(first ? "" : ", ");
                buff.Append("\"");
                buff.Append(JsStringContent(obj.ToString()));
                buff.Append("\"");
                first = false;
            }
            buff.Append("];\n");

            echo("<script type=\"text/javascript\">");
            echo(buff.ToString());
            // minLength 0 and delay 0 make the suggestion list open at once, even for an empty
            // input.
            echo("$(\"#input_" + id + "\").autocomplete({source: tags_" + id + ", autoFocus: true, minLength: 0, delay: 0});");
            echo("</script>");
        }

        /// <summary>
        /// Escapes text for use inside a double quoted javascript string literal within a script block
        /// </summary>
        private static string JsStringContent(string s)
        {
            // A null string gives an empty result.
            var sb = new StringBuilder(s?.Length ?? 0);
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '"' || c == '\'' || c < 0x20 || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
