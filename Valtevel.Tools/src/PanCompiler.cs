/*
 * Compiles C# source text at run time with the CodeDOM C# provider and hands back assemblies,
 * instances or reflected methods. The two Eval overloads wrap a member snippet in a generated
 * namespace and class. They compile it once through CompileCode, keep the assembly and a created
 * instance in one shared static cache, and pass that instance on to ClassTools.InvokeMethod.
 * CompileCode turns compiler diagnostics into an AggregateException of PanCompilerException items,
 * and ToFunc builds on ToMethod to turn a one-parameter lambda string into a delegate.
 * AdditionalUsings and CompilerVersion are read at each compile, so changing them affects only
 * code not yet cached.
 */
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Text;

namespace Valtevel.Tools
{
    public class PanCompiler
    {
        public static bool SilentMode { get; set; } = false;

        public static string AdditionalUsings { get; set; } = "";

        /// <summary>
        /// Maps a cache key to a two-item list: index 0 holds the compiled Assembly and index 1 the
        /// created instance. The first Eval overload keys it by ident, the second by the function
        /// source text, and both overloads share the same dictionary.
        /// </summary>
        private static Dictionary<string, List<object>> _compilationCache = new Dictionary<string, List<object>>();

        /// <summary>
        /// Compiles function only the first time a given ident is seen; later calls with the same
        /// ident reuse the cached instance even if name or function differ. For name "Sum" the
        /// source gets namespace Valtevel.Runtime.Fkt_Sum and class SumClass, and function is
        /// pasted in as the class body, so it must consist of complete member declarations.
        /// </summary>
        public static object Eval(string ident, string name, string function, params object[] parameters)
        {
            Assembly asm = null;
            object instance = null;

            if (!_compilationCache.ContainsKey(ident))
            {
                var @namespace = "Valtevel.Runtime.Fkt_" + name;
                var @class = name + "Class";
                string rule = @"
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
" + AdditionalUsings + @"

namespace " + @namespace + @" {

    public class " + @class + @" {
        " + function + @"
    }

}";
                // The label passed as file is used only in the error messages built by
                // CompileCode.
                asm = CompileCode(@class + "." + function, rule, true);
                instance = asm.CreateInstance(@namespace + "." + @class);

                // The entry is stored only after compilation and instance creation succeed, so a
                // failed compile throws, leaves no entry, and the next call with this ident tries
                // again.
                _compilationCache[ident] = new List<object>() { asm, instance };
            }
            else
            {
                asm = (Assembly)_compilationCache[ident][0];
                instance = _compilationCache[ident][1];
            }

            return ClassTools.InvokeMethod(instance, name, parameters);
        }


        /// <summary>
        /// Uses the same wrapping as the overload above, but the cache key is the function text
        /// itself. Two calls with identical source therefore share one compiled instance, whatever
        /// name they pass. The source string is built on every call, even when the cache already
        /// holds the entry.
        /// </summary>
        public static object Eval(string name, string function, params object[] parameters)
        {
            var @namespace = "Valtevel.Runtime.Fkt_" + name;
            var @class = name + "Class";
            string rule = @"
                using System;
                using System.Collections.Generic;
                using System.Text;
                using System.Text.RegularExpressions;
                " + AdditionalUsings + @"

                namespace " + @namespace + @" {

                    public class " + @class + @" {
                        " + function + @"
                    }

                }";


            Assembly asm = null;
            object instance = null;

            if (!_compilationCache.ContainsKey(function))
            {
                asm = CompileCode(@class + "." + function, rule, true);
                instance = asm.CreateInstance(@namespace + "." + @class);

                // Add is used rather than the indexer because the ContainsKey check just above
                // guarantees the key is new here.
                _compilationCache.Add(function, new List<object>() { asm, instance });
            }
            else
            {
                asm = (Assembly)_compilationCache[function][0];
                instance = _compilationCache[function][1];
            }

            return ClassTools.InvokeMethod(instance, name, parameters);
        }


        public static List<CompilerError> CompilerErrors { get; private set; }

        public static string CompilerVersion { get; set; } = "v4.0";


        /// <summary>
        /// Throws AggregateException with one PanCompilerException per diagnostic, errors first and
        /// then by line and column. Warnings are listed with errors; a warning alone does not fail.
        /// </summary>
        public static Assembly CompileCode(string file, string code, bool generateInMemory = true)
        {
            CSharpCodeProvider cpr = new CSharpCodeProvider(new Dictionary<string, string>() { { "CompilerVersion", CompilerVersion } });
            CompilerParameters parameters = new CompilerParameters();

            // References every loaded assembly whose manifest module name ends in .dll or .exe, by
            // file path, so generated code can use any type the running process has already
            // loaded.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.ManifestModule.Name.EndsWith(".dll") || a.ManifestModule.Name.EndsWith(".exe")))
            {
                parameters.ReferencedAssemblies.Add(assembly.Location);
            }


            // /nostdlib stops the compiler from adding mscorlib on its own; the core library
            // reaches the compile through the loaded-assembly list above.
            parameters.CompilerOptions = "-t:library /nostdlib";
            parameters.GenerateInMemory = generateInMemory;
            parameters.IncludeDebugInformation = false;

            CompilerResults res = cpr.CompileAssemblyFromSource(parameters, code);
            if (res.Errors.HasErrors)
            {
                List<Exception> exceptions = new List<Exception>();
                foreach (CompilerError error in res.Errors.Cast<CompilerError>().OrderBy(e => e.IsWarning).ThenBy(e => e.Line).ThenBy(e => e.Column))
                {
                    exceptions.Add(new PanCompilerException(@file, code, error));
                }
                throw new AggregateException("Cannot compile file " + (@file ?? "#NULL#"), exceptions);
            }
            else
            {
                Debug.WriteLine(res.CompiledAssembly.Location);
                return res.CompiledAssembly;
            }
        }

        /// <summary>
        /// Writes each source in codes to its own temp file and compiles them all into one
        /// in-memory assembly. Files and codes are paired by position, and Zip drops any extra
        /// items from the longer array.
        /// </summary>
        public static Assembly CompileCode(string[] files, string[] codes)
        {

            CSharpCodeProvider cpr = new CSharpCodeProvider(new Dictionary<string, string>() { { "CompilerVersion", CompilerVersion } });
            CompilerParameters parameters = new CompilerParameters();


            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.ManifestModule.Name.EndsWith(".dll") || a.ManifestModule.Name.EndsWith(".exe")))
            {
                parameters.ReferencedAssemblies.Add(assembly.Location);
            }


            parameters.CompilerOptions = "-t:library /nostdlib";
            parameters.GenerateInMemory = true;
            parameters.IncludeDebugInformation = false;

            // Temp file paths are lower-cased as keys so that error.FileName, also lower-cased
            // below, finds its pair and each error is reported with the caller's file name and
            // source.
            var mapping = files.Zip(codes, (file, code) => new Tuple<string, string>(file, code)).ToDictionary(t => Path.GetTempFileName().ToLower(), t => t);
            foreach (var f in mapping)
            {
                File.WriteAllText(f.Key, f.Value.Item2);
            }


            CompilerResults res = cpr.CompileAssemblyFromFile(parameters, mapping.Keys.ToArray());
            if (res.Errors.HasErrors)
            {
                List<Exception> exceptions = new List<Exception>();
                foreach (CompilerError error in res.Errors.Cast<CompilerError>().OrderBy(e => e.IsWarning).ThenBy(e => e.Line).ThenBy(e => e.Column))
                {
                    var t = mapping[error.FileName.ToLower()];
                    exceptions.Add(new PanCompilerException(t.Item1, t.Item2, error));
                }

                throw new AggregateException("Cannot compile file(s)", exceptions);
            }
            else
            {
                foreach (string s in mapping.Keys)
                {
                    File.Delete(s);
                }

                return res.CompiledAssembly;
            }
        }


        /// <summary>
        /// Format template for ToMethod: {0} is the result type, {1} the parameter list and {2} the
        /// returned expression. The doubled braces come out of string.Format as single braces.
        /// </summary>
        public static string code = @"public static class __CompiledExpr__
        {{
            public static {0} Run({1})
            {{
                return {2};
            }}
        }}";

        /// <summary>
        /// Builds a static Run method around expr. For expr "x * 2", argTypes {typeof(int)},
        /// argNames {"x"} and resultType typeof(int), the source becomes public static System.Int32
        /// Run(System.Int32 x) { return x * 2; }. argNames needs at least as many items as
        /// argTypes. This method references only mscorlib and this assembly, and it compiles again
        /// on every call.
        /// </summary>
        public static MethodInfo ToMethod(string expr, Type[] argTypes, string[] argNames, Type resultType)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < argTypes.Length; i++)
            {
                if (i != 0) sb.Append(", ");
                sb.AppendFormat("{0} {1}", argTypes[i].FullName, argNames[i]);
            }

            string src = string.Format(code, resultType != null ? resultType.FullName : "void", sb, expr);

            var compilerOptions = new CompilerParameters();
            compilerOptions.ReferencedAssemblies.Add("mscorlib.dll");
            compilerOptions.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
            compilerOptions.GenerateInMemory = true;

            var codeProvider = new CSharpCodeProvider();
            var results = codeProvider.CompileAssemblyFromSource(compilerOptions, src);

            var assembly = results.CompiledAssembly;
            var mainProgram = assembly.GetType("__CompiledExpr__");
            return mainProgram.GetMethod("Run");
        }

        /// <summary>
        /// Splits expr at "=&gt;" into a parameter name and a body: "x =&gt; x + 1" gives args "x"
        /// and body "x + 1". The returned delegate calls the compiled method through reflection
        /// each time and casts the result to TResult.
        /// </summary>
        public static Func<T, TResult> ToFunc<T, TResult>(string expr)
        {
            string[] parts = StringTools.Split(expr, "=>", default(char?));
            string body = parts[1].Trim();
            string args = parts[0].Trim();

            var method = ToMethod(body, new[] { typeof(T) }, new string[] { args }, typeof(TResult));

            return (T arg1) => (TResult)method.Invoke(null, new object[] { arg1 });
        }

    }
}
