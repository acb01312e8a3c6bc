/*
 * Gathers general extension methods for any object: wrapping a value into a one-element list or
 * array, membership tests, walking chains and trees, listing placeholder attributes by reflection,
 * and evaluating C# template code against an object. EvalString is the stateful path. Under the
 * shared Mutex it gets a key for the code from CalcCodeKey, writes the rewritten code to a temp
 * template file named with that key, and compiles it through WebTemplates into an ObjectEvaluator.
 * It then points Entity at the object and renders. CodeCache and CodeKeys are the shared state
 * that keeps those keys unique and repeatable across calls.
 */
using Valtevel.Core;
using Valtevel.Tools;
using Valtevel.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Extensions
{
    public static class ExtendedObject
    {
        /// <summary>
        /// Wraps the single value, even null, as the only element of a new list; AsArray below does
        /// the same for an array.
        /// </summary>
        public static List<T> AsList<T>(this T obj)
            => new List<T> { obj };

        public static T[] AsArray<T>(this T obj)
            => new[]{obj};

        /// <summary>
        /// Random-Generator
        /// </summary>
        static Random Random = new Random();

        /// <summary>
        /// Thread-Mutex-Object
        /// </summary>
        public static object Mutex { get; set; } = new object();
        
        /// <summary>
        /// Code -> Key Cache (mut: Mutex)
        /// </summary>
        public static Dictionary<string, string> CodeCache { get; set; } = new Dictionary<string, string>();
        
        /// <summary>
        /// Codes -> Keys Cache (mut: Mutex)
        /// </summary>
        public static HashSet<string> CodeKeys { get; set; } = new HashSet<string>();

        /// <summary>
        /// Template page whose Entity holds the object being evaluated. EvalString rewrites every
        /// "this." in the code into a cast of Entity to the object's runtime type, so the compiled
        /// template reaches the object's members through this property.
        /// </summary>
        public class ObjectEvaluator : TemplatePage
        {
            public object Entity { get; set; }

            public ObjectEvaluator() : base()
            {
                ExtendProperties = true;
                ShowNewLines = true;
                VarCatchBlock = "/* ignore */";
                RemoveEmptyLines = false;
            }
        }

        /// <summary>
        /// the source of the code
        /// </summary>
        /// <param name="obj">the root-object</param>
        /// <param name="code">the c#-template code</param>
        /// <returns></returns>
        public static string EvalString(this object obj, string code, bool recompile = true)
        {
            // Null or empty code skips evaluation and returns null. An AggregateException becomes
            // a message listing each inner error's message, and any other exception returns its
            // full ToString text, so failures come back as text rather than as thrown exceptions.
            string result = null;

            if (!string.IsNullOrEmpty(code))
            {
                try
                {
                    // Holding Mutex serialises the temp-file write, compile and render, and covers
                    // the CodeCache and CodeKeys updates done inside CalcCodeKey.
                    lock (Mutex)
                    {
                        var ctx = new ObjectEvaluator();
                        // CalcCodeKey returns the same key for the same code string, so repeating
                        // a code string reuses the same temp file name.
                        string tempFile = Globals.TempDir + "\\object_evaluator_" + CalcCodeKey(code) + ".tpl";
                        // Example: for an obj of type App.Order, "this.Total" is written as
                        // "((App.Order)this.Entity).Total". The replacement is plain text, so a
                        // "this." inside a string literal in the code is rewritten as well.
                        System.IO.File.WriteAllText(tempFile, code.Replace("this.", "((" + obj.GetType().FullName + ")this.Entity)."));
                        
                        var cr = (ObjectEvaluator)WebTemplates.Compile(ctx, tempFile, recompile);
                        // Entity has to be set after compiling and before Render, because the
                        // rewritten code reads it.
                        cr.Entity = obj;
                        result = cr.Render();
                        // When rendering recorded an exception, the generated template source is
                        // appended under a German heading meaning "generated source code", so the
                        // failing code can be inspected.
                        if(cr.RenderingException != null)
                        {
                            result += "\r\n\r\n";
                            result += "Generierter Source-Code: \r\n";
                            result += "========================\r\n";
                            result += cr.TemplateSourceCode;
                        }
                        try
                        {
                            // A failed delete is ignored; the next call with the same code writes
                            // to the same file name again.
                            System.IO.File.Delete(tempFile);
                        }
                        catch { }
                    }
                }
                catch (AggregateException ae)
                {
                    result = "Unable to compile code: \r\n";
                    result += "\r\n";
                    foreach (var ex in ae.InnerExceptions)
                        result += ex.Message + "\r\n";
                }
                catch (Exception e)
                {
                    result = e.ToString();
                }
            }

            return result;
        }
        /// <summary>
        /// checks if this object is the same as one of the given objects
        /// </summary>
        public static bool In(this object obj, params object[] parameters)
        {
            // Returns true at the first parameter that is the same reference as the object or that
            // the object Equals; an empty parameter list gives false.
            bool result = false;
            foreach (var o in parameters)
                if (obj == o || obj.Equals(o))
                { result = true; break; }
            return result;
        }
        
        /// <summary>
        /// gets all available place-holders for the given object/type
        /// </summary>
        public static Dictionary<string, string> GetPlaceholders(this object obj)
        {
            // Maps each placeholder key to a member path. Passing a Type walks declared member
            // types without reading any values. Passing an instance reads current values, which
            // also lets indexed properties list their actual elements.
            var result = new Dictionary<string, string>();
            var type = obj.GetType();
            bool inst = true;

            if (obj is Type)
            {
                type = (Type)obj;
                inst = false;
            }

            foreach (var member in type.GetMembers(BindingFlags.Instance | BindingFlags.Public))
            {
                var ph = member.GetCustomAttribute<Placeholder>();
                if (ph != null)
                {
                    string key = ph.Key ?? member.Name;
                    key = key.TranslateC("EvalMember");
                    string value = member.Name;

                    // A non-empty Value on the attribute wins over any path derived from the
                    // member, and the member is not recursed into.
                    if (!string.IsNullOrEmpty(ph.Value))
                        result[key] = ph.Value;
                    else if (member is PropertyInfo)
                    {
                        var pi = (PropertyInfo) member;

                        var ipi = pi.GetIndexParameters();

                        // Indexed properties are expanded only for instances. The collection named
                        // by ph.Elements, looked up first as a public property and then as a
                        // public field, supplies the index values.
                        if (ipi.Length > 0)
                        {
                            if (inst)
                            {
                                var indexable = (System.Collections.IEnumerable)(type.GetProperty(ph.Elements, BindingFlags.Public | BindingFlags.Instance)?.GetValue(obj) ??
                                                type.GetField(ph.Elements, BindingFlags.Public | BindingFlags.Instance)?.GetValue(obj));
                                // Index values are quoted by the indexer's first parameter type:
                                // string gives ["a"], char gives ['a'], and anything else, such as
                                // int, gives [3]. Each non-null element's ToString text becomes
                                // its own key.
                                string endChar = ipi[0].ParameterType == typeof(string) ? "\"" : (ipi[0].ParameterType == typeof(char) ? "'" : "");
                                foreach (var ind in indexable)
                                    if(ind != null)
                                        result[ind.ToString()] = "["+endChar+ind+endChar+"]";
                            }
                        }
                        else
                        {
                            // A non-indexed property recurses into its value, or into its declared
                            // type when walking a Type, and prefixes each child path with this
                            // member's name. Example: a property Customer whose type has
                            // placeholder Name yields result["Name"] = "Customer.Name". A child
                            // path starting with '[' is joined without a dot, giving Items["x"].
                            object getWith = inst ? pi.GetValue(obj) : pi.PropertyType;

                            if (getWith != null)
                                foreach (var child in GetPlaceholders(getWith))
                                    result[child.Key] = value + (child.Value.StartsWith("[") ? "" : ".") + child.Value;

                            // Keys are not namespaced, so a child key equal to an earlier key
                            // overwrites it. Because this line runs after the children, the
                            // member's own entry wins over a child with the same key.
                            result[key] = value;
                        }
                    }
                    else if (member is FieldInfo)
                    {
                        // Fields follow the same recursion as non-indexed properties: the current
                        // value for instances, the declared field type for Types.
                        var fi = (FieldInfo) member;
                        object getWith = inst ? fi.GetValue(obj) : fi.FieldType;

                        if (getWith != null)
                            foreach (var child in GetPlaceholders(getWith))
                                result[child.Key] = value + (child.Value.StartsWith("[") ? "" : ".") + child.Value;

                        result[key] = value;
                    }
                    else
                        result[key] = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps the single item in a one-element sequence and delegates to
        /// ExtendedIEnumerable.SelfAndChildren; SelfAndAll below does the same with
        /// ExtendedIEnumerable.SelfAndAll.
        /// </summary>
        public static IEnumerable<T> SelfAndChildren<T>(this T source,
                                                  Func<T, IEnumerable<T>> childrenFunc)
            => ExtendedIEnumerable.SelfAndChildren(Enumerable.Repeat(source, 1), childrenFunc);
        
        public static IEnumerable<T> SelfAndAll<T>(this T source,
                                                  Func<T, IEnumerable<T>> childrenFunc)
            => ExtendedIEnumerable.SelfAndAll(Enumerable.Repeat(source, 1), childrenFunc);

        /// <summary>
        /// Lazily yields source, func(source), func(func(source)) and so on, stopping before the
        /// first value equal to til. With til left at default, this walks for example a Parent
        /// chain until null. If source already equals til, nothing is yielded, and a chain that
        /// never reaches til never ends.
        /// </summary>
        public static IEnumerable<T> Traverse<T>(this T source, Func<T, T> func,
                                                T til = default(T),
                                                EqualityComparer<T> comparer = null)
        {
            var c = source;
            while (!(comparer ?? EqualityComparer<T>.Default).Equals(c, til))
            {
                yield return c;
                c = func(c);
            }
        }
        
        /// <summary>
        /// checks the string is a valid number
        /// </summary>
        public static bool IsNumber(this object value)
            => ClassTools.IsNumber(value);

        /// <summary>
        /// Returns the cached key for a code string seen before. Otherwise it draws 16 characters
        /// from the 36-character uppercase-letter-and-digit alphabet, retries while the key is
        /// already in CodeKeys, and records the key in both collections. Entries are never removed,
        /// so both collections grow with each distinct code string. The method takes no lock
        /// itself; EvalString calls it while holding Mutex.
        /// </summary>
        public static string CalcCodeKey(string code)
        {
            string key;
            if (!CodeCache.TryGetValue(code, out key))
            {
                // not existing RND key
                do
                {
                    key = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 16)
                        .Select(s => s[Random.Next(s.Length)]).ToArray());
                } while (CodeKeys.Contains(key));

                CodeKeys.Add(key);
                CodeCache[code] = key;
            }

            return key;
        }
    }
}
