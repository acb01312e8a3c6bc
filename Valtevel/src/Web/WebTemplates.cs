/*
 * Turns template files into compiled page classes and renders them. GenerateCode scans a template
 * character by character in modes for markup, code blocks, variables, translations, class members
 * and head code, and emits a C# class derived from the owner's page type whose RenderContent
 * replays the template through echo calls. Compile compiles that source through PanCompiler,
 * caches the assembly per owner and template, and returns a new instance extended with the owner.
 * Render wraps Compile and turns failures into an HTML error block. CheckPages and CheckTemplates
 * set IsCheckMode while they compile in bulk.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Tools;
using System.Linq;

namespace Valtevel.Web {

public class WebTemplates {
    /// <summary>
    /// Keeps the generated source beside the assembly so that debug mode can attach it to each page
    /// created from the entry.
    /// </summary>
    public class CacheEntry {
        public Assembly Assembly { get; set; }
        public string Code { get; set; }
    }


    public static bool IsCheckMode { get; set; } = false;

    /// <summary>
    /// Keyed by the normalized owner type name plus class name. On a concurrent miss, two threads
    /// can both compile the same template, and the later store wins.
    /// </summary>
    private static ConcurrentDictionary<string, CacheEntry> Cache { get; set; } = new ConcurrentDictionary<string, CacheEntry>();


    /// <summary>
    /// Keyed by template path; Compile resets a template's list to empty before compiling it, and
    /// CompilerErrorsCount sums all the lists.
    /// </summary>
    public static ConcurrentDictionary<string, List<CompilerError>> CompilerErrors { get; set; } = new ConcurrentDictionary<string, List<CompilerError>>();


    [Obsolete("Use PanConfig.Web.TemplateCacheEnabled! This Property will be routet to it.")]
    public static bool Caching {
        get => PanConfig.Web.TemplateCacheEnabled;
        set => PanConfig.Web.TemplateCacheEnabled = value;
    }
    /// <summary>
    /// The fallback used by Render when no page exists to supply its own setting.
    /// </summary>
    public static bool SuppressExceptions { get; set; } = true;
    public static bool IncludeDebugInfo { get; set; } = true;

    public static string CompilerVersion { get => PanCompiler.CompilerVersion; set => PanCompiler.CompilerVersion = value; }


    /// <summary>
    /// The first debug marker number in every generated template; each call to GenerateCode
    /// restarts numbering from it.
    /// </summary>
    public static int StartSymbol { get; }

    public static int CompilerErrorsCount {
        get {
            int c = 0;
            foreach (List<CompilerError> list in CompilerErrors.Values) {
                c += list.Count;
            }
            return c;
        }
    }


    static WebTemplates() {
        StartSymbol = 0x1BADC0DE;
    }


    /// <summary>
    /// Removing entries only forces regeneration on the next Compile; pages already created are
    /// separate objects and stay unaffected.
    /// </summary>
    public static void ClearCache() {
        foreach (var entry in Cache.Keys) {
            Assembly assembly = Cache[entry].Assembly;
        }
        Cache.Clear();
    }

    /// <summary>
    /// Compiles and renders every implementation of baseClass, skipping baseClass itself unless
    /// includeBaseClass is set. Compile and render errors are logged as warnings so the run
    /// continues, but the instance creation and cast sit outside the try.
    /// </summary>
    public static void CheckPages(Type baseClass, Session session = null, bool includeBaseClass = false) {
        IsCheckMode = true;

        List<Type> templates = ClassTools.GetImplementationsOf(baseClass);
        foreach (var template in templates) {

            if (includeBaseClass || template != baseClass) {

                Globals.Logger.Info("Checking TemplatePage " + template.Name + " (" + template.FullName + ")");
                TemplatePage tp = (TemplatePage)ClassTools.NewInstance(template);
                tp.Session = session;
                try {
                    tp.Compile();
                    tp.Render();
                }
                catch (Exception e) {
                    Globals.Logger.Warn("Fehler: " + e.Message);
                }
            }

        }

        IsCheckMode = false;


    }

    /// <summary>
    /// Creates a fresh instance of t for each file under baseDir and compiles that file against it
    /// without rendering; compile exceptions propagate to the caller.
    /// </summary>
    public static void CheckTemplates(Type t, string baseDir) {
        IsCheckMode = true;

        int c = 0;
        var files = FileTools.GetAllFiles(baseDir, "*");
        foreach (var f in files) {
            TemplatePage tp = (TemplatePage)ClassTools.NewInstance(t);
            IWebPage page = Compile(tp, f);
            c++;
        }

        IsCheckMode = false;
    }

    private static List<string> AdditionalHeaders = new List<string>();

    /// <summary>
    /// Each distinct namespace becomes a using directive in every class generated afterwards;
    /// templates already in the cache keep the directives they were compiled with.
    /// </summary>
    public static void AddAdditionalHeader(string header) {
        if (!AdditionalHeaders.Contains(header)) {
            AdditionalHeaders.Add(header);
        }
    }

    /// <summary>
    /// Classes generated here set IsGeneric in their constructor, so when a generated page renders
    /// another template, that template compiles against the page class it came from rather than
    /// against the generated class.
    /// </summary>
    public static string Render(TemplatePage owner, string template, bool forceRecompile = false) {
        if (owner.IsGeneric) {
            return Render(owner, owner.GetType().BaseType.FullName, template, forceRecompile);
        }
        else {
            return Render(owner, owner.GetType().FullName, template, forceRecompile);
        }
    }

    public static IWebPage Compile(TemplatePage owner, string template, bool forceRecompile = false) {
        if (owner.IsGeneric) {
            return Compile(owner, owner.GetType().BaseType.FullName, template, forceRecompile);
        }
        else {
            return Compile(owner, owner.GetType().FullName, template, forceRecompile);
        }
    }

    public static string Render(TemplatePage owner, string baseClass, string template, bool forceRecompile = false) {
        IWebPage page = null;
        try {
            page = Compile(owner, baseClass, template, forceRecompile);

            return page.Render();

        }
        catch (Exception e) {

                   
            StringBuilder html = new StringBuilder();
            html.Append("<div style=\"margin: 150px 10px;\">");

            // In development builds, each compiler exception inside an aggregate contributes its
            // HTML debug info; other inner exceptions add exception text in a pre block.
            if (Globals.IsDevelop && e is AggregateException && ((AggregateException)e).InnerExceptions.Any()) {
                foreach (Exception ex in ((AggregateException)e).InnerExceptions) {
                    if (ex is PanCompilerException pex) {
                        html.AppendLine(pex.HTMLDebugInfo);
                    } else {
                        html.AppendLine("<pre><code>" + e.ToString() + "</code></pre>");
                    }
                }
            }
            else {

                bool suppressExceptions = WebTemplates.SuppressExceptions;

                try {
                    // The page's own setting overrides the static default; if Compile failed, page
                    // is null and the default stands.
                    suppressExceptions = (page as TemplatePage)?.SuppressExceptions ?? suppressExceptions;
                }
                catch { }


                if (suppressExceptions) {
                    html.AppendLine("Es ist ein Fehler aufgetreten.");
                    Globals.Logger.LogException("Web", e);
                } else {
                    html.AppendLine("<pre><code>" + e.ToString() + "</code></pre>");
                }
            }
            html.Append("</div>");

            return html.ToString();

        }
    }


    /// <summary>
    /// Maps path and type separators to underscores to form an identifier; the final replace makes
    /// one pass only, so "a - b" becomes "a___b" and then "a__b", while "Views/home.tpl" becomes
    /// "Views_home_tpl".
    /// </summary>
    public static string Normalize(string strToNormalize) {
        string normalized = strToNormalize;
        normalized = normalized.Replace(" ", "_");
        normalized = normalized.Replace("-", "_");
        normalized = normalized.Replace("/", "_");
        normalized = normalized.Replace("\\", "_");
        normalized = normalized.Replace(".", "_");
        normalized = normalized.Replace(":", "_");
        normalized = normalized.Replace("+", "_");
        normalized = normalized.Replace("__", "_");

        return normalized;
    }


    /// <summary>
    /// Formats the symbol as eight uppercase hex digits, so 255 yields debug(@"0x000000FF");.
    /// </summary>
    public static string GenerateDebugInfo(int symbol) {
        if (IncludeDebugInfo) {
            return "debug(@\"0x" + String.Format("{0:X8}", symbol) + "\");\r\n";
        } else {
            return "";
        }
    }

    public static string GenerateCode(TemplatePage owner, string baseClass, string template) {
        string ns = owner.GetType().Namespace;
        // The template path is part of the class name, so the same file compiled under different
        // root owners yields different classes; Compile computes the name the same way, and the
        // two must stay in step.
        string className = owner.RootOwner.GetType().FullName + "_" + template;
        FileInfo tmplFile = new FileInfo(template);

        int brc = 0;

        string htm = "";

        var ownerType = owner.GetType();

        bool genericClass = ownerType.IsGenericType;
        int indentation = 2;
        // A generic owner's base class is rebuilt from the name before the backtick and the names
        // of its generic arguments, so those argument types must be reachable through the
        // generated usings.
        if (genericClass) {
            string[] nameParts = ownerType.Name.Split('`');
            string name = nameParts[0];
            int.TryParse(nameParts[1], out int args);

            baseClass = name + "<" + StringTools.Array2String(ownerType.GetGenericArguments(), "Name", ", ", "") + ">";
        }

        className = Normalize(className);
        // Reflection separates nested types with '+', but C# source needs '.', so "Outer+Inner"
        // becomes "Outer.Inner".
        baseClass = baseClass.Replace("+", ".");

        StringBuilder code = new StringBuilder();
        StringBuilder html = new StringBuilder();
        StringBuilder echo = new StringBuilder();
        StringBuilder classCode = new StringBuilder();
        StringBuilder headCode = new StringBuilder();

        // Modes: HTML is plain text; "<%" to "%>" is raw code (PAN); "${" to "}" is an echoed
        // expression (VAR); "T(" or "TC(" up to the matching ")" is a translation; "<*" to "*>"
        // holds class members (CLASS); "<H " to "H>" holds code placed before the namespace
        // (HEAD).
        string mode = "HTML";

        string content = File.ReadAllText(template);

        int symbol = StartSymbol;

        code.Append(new string('\t', indentation));
        code.Append(GenerateDebugInfo(symbol++));

        for (int i = 0; i < content.Length; i++) {
            try {
                var c = content[i];
                var cn = i < content.Length - 1 ? content[i + 1] : '\0';
                var cnn = i < content.Length - 2 ? content[i + 2] : '\0';

                if (mode == "HTML" && c == '<' && cn == '%') {

                    // Pending text is flushed only if it holds more than whitespace, so whitespace
                    // between blocks is dropped.
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        // Quotes are doubled for the verbatim literal: He said "hi" becomes
                        // echo(@"He said ""hi""");.
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    mode = "PAN";
                    i++;
                }
                else if (mode == "HTML" && c == '$' && cn == '{') {
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    if(owner.VarCatchBlock != null) {
                        echo.Append("try {");
                    }
                    echo.Append(new string('\t', indentation));
                    echo.Append("echo(");
                    echo.Append(owner.VarPrefix);
                    mode = "VAR";

                    i++;
                }
                else if (mode == "HTML" && c == 'T' && cn == '(') {
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    echo.Append(new string('\t', indentation));
                    // T("Save") yields echo(this.Translator.Translate("Save"));; brc counts nested
                    // parentheses, so in T(Fmt(a)) only the outer ")" closes the call.
                    echo.Append("echo(this.Translator.Translate(");
                    mode = "TRANSLATE";

                    i++;
                }
                else if (mode == "HTML" && c == 'T' && cn == 'C' && cnn == '(') {
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    echo.Append(new string('\t', indentation));
                    echo.Append("echo(this.Translator.TranslateC(");
                    mode = "TRANSLATE";

                    i += 2;
                }
                else if (mode == "HTML" && c == '<' && cn == '*') {
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    mode = "CLASS";
                    i++;
                }
                else if (mode == "HTML" && c == '<' && cn == 'H' && cnn == ' ') {
                    if (html.Length > 0 && html.ToString().Trim() != "") {
                        code.Append(GenerateDebugInfo(symbol++));
                        code.Append(new string('\t', indentation));
                        code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                    }
                    html = new StringBuilder();
                    mode = "HEAD";
                    i++;
                }
                else if (mode == "PAN" && c == '%' && cn == '>') {
                    mode = "HTML";
                    // Indentation is lowered by the block's "}" count before it is written and
                    // raised by its "{" count afterwards, never below zero, so "<% } else { %>" is
                    // dedented and then re-indented; braces inside strings count too.
                    indentation = Math.Max(0, indentation - echo.ToString().Count(v => v == '}'));
                    code.Append(new string('\t', indentation));
                    code.Append(echo.ToString().Trim() + "\r\n");
                    indentation = Math.Max(0, indentation + echo.ToString().Count(v => v == '{'));
                    echo = new StringBuilder();
                    i++;
                }
                else if (mode == "VAR" && c != '\\' && cn == '}') {
                    echo.Append(c);
                    echo.Append(owner.VarSuffix);
                    echo.Append(");");
                    if(owner.VarCatchBlock != null) {
                        echo.Append("} catch (Exception varException) { " + owner.VarCatchBlock + " }");
                    }
                    code.Append(echo.ToString().Trim() + "\r\n");
                    echo = new StringBuilder();
                    mode = "HTML";
                    i++;
                }
                else if (mode == "VAR" && c == '\\' && cn == '}') {
                    echo.Append(cn);
                    i++;
                }
                else if (mode == "TRANSLATE" && c == ')') {
                    if (brc == 0) {
                        echo.Append("));");
                        code.Append(echo.ToString().Trim() + "\r\n");
                        echo = new StringBuilder();
                        mode = "HTML";
                    }
                    else {
                        brc--;
                        echo.Append(c);
                    }
                }
                else if (mode == "TRANSLATE" && c == '(') {
                    brc++;
                    echo.Append(c);
                }
                else if (mode == "CLASS" && c == '*' && cn == '>') {
                    mode = "HTML";
                    i++;
                }
                else if (mode == "HEAD" && c == 'H' && cn == '>') {
                    mode = "HTML";
                    i++;
                } 
                else if (mode == "HTML") {

                    // Each markup line becomes its own echo; blank lines are skipped when
                    // RemoveEmptyLines is set, and the newline is kept only when ShowNewLines is
                    // set.
                    if (c == '\n') {
                        if (html.ToString().Trim() != "" || owner.RemoveEmptyLines == false) {
                            if (owner.ShowNewLines) {
                                html.Append(c);
                            }
                            code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
                        }
                        html = new StringBuilder();
                    } else {
                        html.Append(c);
                    }
                }
                else if (mode == "PAN") {
                    echo.Append(c);
                }
                else if (mode == "VAR") {
                    echo.Append(c);
                }
                else if (mode == "TRANSLATE") {
                    echo.Append(c);
                }
                else if (mode == "CLASS") {
                    classCode.Append(c);
                } else if (mode == "HEAD") {
                    headCode.Append(c);
                }
            }
            catch (Exception e) {
                throw new WebException(500, e.Message, e);
            }
        }

        // Only trailing markup is flushed; text collected in a block that is never closed is
        // discarded.
        if (mode == "HTML") {
            if (html.ToString().Trim() != "") {
                code.Append(GenerateDebugInfo(symbol++));
                code.Append(new string('\t', indentation));
                code.Append("echo(@\"" + html?.Replace("\"", "\"\"") + "\");\r\n");
            }
        }

        code.Append(GenerateDebugInfo(symbol++));
        string headFolder = "";
        foreach (var header in AdditionalHeaders) {
            headFolder += "using " + header + ";\n";
        }

        // The generated Render resets Html and calls RenderContent. On failure it records the
        // exception, then renders the owner's ErrorFile unless the failing template is that file
        // itself, which keeps it from recursing; otherwise it returns a fixed message, or the
        // template name with the exception text when SuppressExceptions is off.
        string result = @"using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Valtevel;
using Valtevel.Web;
" + headFolder + @"
" + headCode.ToString() + @"
namespace " + ns + @" {
public class " + className + @" : " + baseClass + @" {
    public " + className + @"() : base() {
        this.IsGeneric = true;
    }
    " + classCode.ToString() + @"
    public override string Render() {
        try {
            this.InitTemplate();
            this.Html = new StringBuilder();
            this.RenderContent();
            return this.Html.ToString();
        }
        catch (Exception ex) {
            Globals.HandleWebException(ex, this);            
            this.RenderingException = ex;
            try {
                if ((this.Owner != null) && (this.Owner is TemplatePage) && !string.IsNullOrWhiteSpace(((TemplatePage)this.Owner).ErrorFile) && (@""" + template + @""" != (((TemplatePage)this.Owner).TemplateDir + ""/"" + ((TemplatePage)this.Owner).ErrorFile))) {
                    return WebTemplates.Render((TemplatePage)this.Owner, """ + baseClass + @""", ((TemplatePage)this.Owner).TemplateDir + ""/"" + ((TemplatePage)this.Owner).ErrorFile);
                }
            }
            catch { }
            return this.SuppressExceptions ? ""Es ist ein Fehler aufgetreten."" : ""Fehler in Template " + tmplFile.Name.Replace('\\', '/') + @":\r\n"" + ex.ToString();
        }
    }
    public void RenderContent() {
" + code.ToString() + @"
    }
}
}
";


        return result;
    }




    /// <summary>
    /// The cache key joins the owner type and class name: owner Site.Home with template "t/a.tpl"
    /// gives "Site_Home|Site_Home_t_a_tpl", because Normalize leaves "|" alone.
    /// </summary>
    public static IWebPage Compile(TemplatePage owner, string baseClass, string template, bool forceRecompile = false) {

        string ns = owner.GetType().Namespace;
        string className = owner.RootOwner.GetType().FullName + "_" + template;
        string cacheKey = owner.GetType().FullName + "|" + className;

        var ownerType = owner.GetType();

        if(ownerType.IsGenericType) {
            string[] nameParts = ownerType.Name.Split('`');
            string name = nameParts[0];
            int.TryParse(nameParts[1], out int args);

            baseClass = name + "<" + StringTools.Array2String(ownerType.GetGenericArguments(), "Name", ", ", "") + ">";
        }

        className = Normalize(className);
        baseClass = baseClass.Replace("+", ".");

        cacheKey = Normalize(cacheKey);

        CacheEntry entry = null;
        // With caching off or forceRecompile set, the template is regenerated even on a hit, and
        // the fresh entry still replaces the cached one.
        if(!PanConfig.Web.TemplateCacheEnabled || forceRecompile || !Cache.TryGetValue(cacheKey, out entry)) {

            string code = GenerateCode(owner, baseClass, template);
            CompilerErrors[template] = new List<CompilerError>();

            try {
                entry = new CacheEntry { Code = code,
                    Assembly = PanCompiler.CompileCode(template, code, true)                
                };
                Cache[cacheKey] = entry;
            }
            catch (Exception e) {
                throw e;
            }

        }

        var assembly = entry.Assembly;
        // The type name must match the namespace and normalized class name that GenerateCode
        // declared.
        TemplatePage page = (TemplatePage)assembly.CreateInstance(ns + "." + className);

        if (PanConfig.DebugMode) {
            // Generated source is attached only in debug mode.
            page.TemplateSourceCode = entry.Code;
        }

        page.Extend(owner);

        return page;
    }


}
}
