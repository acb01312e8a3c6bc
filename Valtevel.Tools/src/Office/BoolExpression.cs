/*
 * Turns a C# boolean expression over a WordXmlDocument's variables into a compiled, reusable
 * evaluator. Compile rewrites the expression and generates one typed property per variable. It
 * wraps both in a BoolExpression subclass whose Evalute returns the expression, and compiles that
 * subclass at runtime, caching the type. The new instance is bound to the document with SetDoc.
 * Each property reads through GetVar while Evalute runs, so current document values are used every
 * time.
 */
using Valtevel;
using Valtevel.Tools.Office;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Valtevel.Tools.Office
{
    public abstract class BoolExpression
    {
        private static ConcurrentDictionary<Tuple<string, string>, Type> BoolExpressionCache { get; set; } = new ConcurrentDictionary<Tuple<string, string>, Type>();
        public static int Counter = 0;
        public static BoolExpression Compile(string expression, WordXmlDocument doc)
        {
            BoolExpression result = null;
            string returnType = "";
            int index = 0;
            // Replaces each standalone word this with this_, because this is a C# keyword and the
            // variable named this is exposed as property this_. A match counts only if no letter,
            // digit or underscore touches it, so "this.Name == x" becomes "this_.Name == x" while
            // "thisValue" stays.
            while ((index = expression.IndexOf("this", index)) != -1)
            {
                if ((index <= 0 || (!char.IsDigit(expression[index - 1]) && !char.IsLetter(expression[index - 1]) && expression[index - 1] != '_'))
                    && (index + 4 >= expression.Length || (!char.IsDigit(expression[index + 4]) && !char.IsLetter(expression[index + 4]) && expression[index + 4] != '_')))
                {
                    expression = expression.Substring(0, index) + "this_" + expression.Substring(index + 4);
                }
                index++;
            }
            foreach (KeyValuePair<string, List<object>> kv in doc.Variables)
            {
                // The property type is the runtime type of the variable's first value, or object
                // when that value is null. It is moved up to the nearest public base because the
                // generated class is compiled separately and can only name public types; nested
                // types are not IsPublic and are also passed over.
                Type t = kv.Value[0]?.GetType() ?? typeof(object);
                while (!t.IsPublic) t = t.BaseType;
                string type = t.FullName;
                string name = kv.Key == "this" ? "this_" : kv.Key;
                type = t.GetCSharpName(true);
                // Type names containing + get no property, so the expression cannot use those
                // variables by name.
                if (!type.Contains("+"))
                {
                    returnType += "\tpublic " + type + " " + name + " { get { return (" + type + ")this.GetVar(\"" + kv.Key + "\"); } } " + Environment.NewLine;
                }
            }
            // The cache key pairs the property block with the rewritten expression, so documents
            // whose variables have the same names and types reuse one compiled class.
            Type compiled = BoolExpressionCache.GetOrAdd(new Tuple<string, string>(returnType, expression), (tuple) =>
               {
                   Type compiledType = null;
                   string className = $"BoolExpression_{Counter++}";
                   string code = @"using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Valtevel;
using Valtevel.Tools.Office;

namespace Valtevel.Tools.Office.BoolExpressions {
    public class " + className + @" : BoolExpression {
    
" + tuple.Item1 + @"    

        public override bool Evalute() {
            return " + tuple.Item2 + @";
        }
    }
}
";
                   var f = Path.GetTempFileName();
                   File.WriteAllText(f, code);
                   try
                   {
                       Assembly asm = PanCompiler.CompileCode(f, code, true);
                       compiledType = asm.GetType("Valtevel.Tools.Office.BoolExpressions." + className);
                   }
                   finally
                   {
                       // The temporary source file is removed whether or not compilation succeeds.
                       File.Delete(f);
                   }
                   return compiledType;
               });
            result = (BoolExpression)Activator.CreateInstance(compiled);
            result.SetDoc(doc);
            return result;
        }
        public abstract bool Evalute();

        private WordXmlDocument Doc { get; set; }
        public void SetDoc(WordXmlDocument doc)
        {
            Doc = doc;
        }
        public object GetVar(string name)
        {
            return Doc.Variables[name][0];
        }
        
    }
}
