/*
 * Reflection helpers that read and write values along dotted property paths such as
 * "Lines[1].Product.Name()", convert between invariant strings and typed values, and look up and
 * invoke methods and constructors by name and argument types. They also scan loaded assemblies for
 * subtypes, clear or fire WinForms control events through Control's internal handler list,
 * binary-serialize objects with pre and post hooks, and build untyped getter and setter delegates
 * for fast property access. IsInstanceOf is the shared type test behind SetProperty,
 * GetImplementationsOf and CloneProperties. Some methods catch failures, show them through
 * ErrorForm.ShowError and return null or nothing, while others let exceptions propagate to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.ServiceProcess;
using System.ComponentModel;
using System.Data;

namespace Valtevel.Tools
{
    /// <summary>
    /// Stateless collection of static helpers; no instance members are used, so every call depends
    /// only on its arguments and the loaded assemblies.
    /// </summary>
    public class ClassTools
    {
        #region GetProperties of String for generic user

        /// <summary>
        /// Walks a dotted path from obj, replacing the current value at each segment. For example,
        /// "Lines[1].Product.Name" reads Lines, takes element 1 of that list, then reads Product
        /// and Name. A null value part way along ends the walk and returns null instead of
        /// throwing.
        /// </summary>
        public static object Resolve(object obj, string key)
        {
            // No escaping is supported, so a dot inside brackets or parentheses would split the
            // segment.
            string[] keys = key.Split('.');
            object o = obj;
            foreach (var k in keys)
            {
                var type = o.GetType();
                PropertyInfo prop = null;
                int? index = null;
                // Indexed segment: "Lines[1]" splits into "Lines" and "1]", giving index 1. Only
                // the first bracket pair of a segment is read.
                if (k.Contains('['))
                {
                    string[] frag = k.Split('[');
                    string k2 = frag[0];
                    // int.Parse throws on a non-numeric or empty index.
                    index = int.Parse(frag[1].Replace("]", "").Trim());
                    prop = type.GetProperty(k2);
                }
                else if (k.Contains('('))
                {
                    // Only parameterless calls such as "Count()" are handled; any other text with
                    // a parenthesis throws NotImplementedException.
                    if (k.EndsWith("()"))
                    {
                        // If the method is missing, InvokeMethod returns its not-found message
                        // string, and that string becomes the current value for the next segment.
                        o = InvokeMethod(o, k.Replace("()", ""));
                        if (o == null)
                            break;
                        continue;
                    }
                    else
                        throw new NotImplementedException();
                }

                else
                {
                    // Public properties are tried first, then non-public instance properties of
                    // the same runtime type.
                    prop = type.GetProperty(k);
                    if (prop == null)
                        prop = type.GetProperty(k, BindingFlags.Instance | BindingFlags.NonPublic);

                }

                if (prop == null)
                {
                    // The message names the full path, the starting class, the failing segment and
                    // the class where lookup failed.
                    throw new Exception(Globals.Translator.Translate("Unable to resolve property ${key} from ${srcClass}: Property ${field} no member of class ${class}", new Dictionary<string, object> { { "key", key}, {"srcClass", obj.GetType().Name}, {"field", k}, {"class", type.Name} }));

                }
                 
                // Indexed properties cannot be read here because no index arguments are passed.
                o = prop.GetValue(o, null);
                if (o == null)
                    break;

               

                // The index is applied only after the property value is read, and only to values
                // implementing IList.
                if (index != null)
                {
                    if (o is System.Collections.IList)
                    {
                        System.Collections.IList l = (System.Collections.IList) o;

                        // An index past the end yields null rather than an exception. For example,
                        // index 3 on a list of 3 items returns null.
                        if (l.Count <= index)
                            return null;

                        o = l[(int) index];
                    }
                    else
                        throw new NotImplementedException("Unable to access instance of " + o.GetType() + " with []-Operator");

                }

            }
            return o;
        }

        

        /// <summary>
        /// Converts a string to T through its TypeDescriptor converter using the invariant culture.
        /// For example, Parse("1.5", 0.0) gives 1.5 regardless of the current culture. A null key
        /// returns defValue, but an unparsable string throws.
        /// </summary>
        public static T Parse<T>(string key, T defValue)
        {

            T val = defValue;
            if (key != null)
            {
                // The converter result is cast to T, so a converter returning another type throws
                // InvalidCastException.
                val = (T) TypeDescriptor.GetConverter(typeof (T)).ConvertFromInvariantString(key);
            }
            return val;

        }

        /// <summary>
        /// Non-generic form of Parse for types known only at run time; a null value yields null
        /// instead of a default.
        /// </summary>
        public static object ParseType(Type type, string value)
        {

            object val = null;
            if (value != null)
            {
                val = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
            }
            return val;

        }

        /// <summary>
        /// The runtime type of value selects the converter, so value must not be null. The result
        /// is the invariant-culture text that Parse and ParseType read back.
        /// </summary>
        public static string ToString(object value)
        {
            return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }

        #endregion

        /// <summary>
        /// Loads an assembly by display name and returns null after showing an error form if
        /// loading fails.
        /// </summary>
        public static Assembly LoadAssembly(string name)
        {
            Assembly a = null;
            try
            {
                a = Assembly.Load(name);
            }
            catch (Exception ex)
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError("Assembly " + name + " konnte nicht geladen werden!", ex);
            }
            return a;
        }

        /// <summary>
        /// Same path walk as Resolve, but lookups use the caller's binding flags and, for plain
        /// segments, also search up the base types. Non-public members declared on a base class are
        /// not returned by GetProperty on the derived type, so this climb is what finds them.
        /// </summary>
        public static object Resolve(object obj, string key, BindingFlags flags)
        {
            string[] keys = key.Split('.');
            object o = obj;
            foreach (var k in keys)
            {
                var type = o.GetType();
                PropertyInfo prop = null;
                int? index = null;
                if (k.Contains('['))
                {
                    string[] frag = k.Split('[');
                    string k2 = frag[0];
                    index = Int32.Parse(frag[1].Replace("]", "").Trim());
                    prop = type.GetProperty(k2, flags);
                }
                else if (k.Contains('('))
                {
                    if (k.EndsWith("()"))
                    {
                        o = InvokeMethod(o, k.Replace("()", ""));
                        if (o == null)
                            break;
                        continue;
                    }
                    else
                        throw new NotImplementedException();
                }
                else
                {
                    // The climb stops before System.Object, or after 11 extra levels (cnt from 0
                    // to 10). Indexed segments do not climb.
                    int cnt = 0;

                    prop = type.GetProperty(k, flags);
                    while (prop == null && type != null && type.BaseType != typeof(object) && cnt <= 10)
                    {
                        type = type.BaseType;
                        prop = type.GetProperty(k, flags);
                        cnt++;
                    }

                }

                if (prop == null)
                {
                    // type may by now be a base class, so the message names the last class
                    // searched.
                    throw new Exception(
                        Globals.Translator.Translate(
                            "Unable to resolve property ${key} from ${srcClass}: Property ${field} no member of class ${class}",
                            new Dictionary<string, object>
                            {{"key", key}, {"srcClass", obj.GetType().Name}, {"field", k}, {"class", type.Name}}));
                }

                o = prop.GetValue(o, null);
                if (o == null)
                    break;

                if (index != null)
                {
                    if (o is System.Collections.IList)
                    {
                        System.Collections.IList l = (System.Collections.IList) o;

                        if (l.Count <= index)
                            return null;

                        o = l[(Int32) index];
                    }
                    else
                        throw new NotImplementedException("Unable to access instance of " + o.GetType() +
                                                          " with []-Operator");
                }
            }
            return o;
        }

        /// <summary>
        /// Resolves a dotted path on types alone, with no instance, and returns the PropertyInfo of
        /// the last segment.
        /// </summary>
        public static PropertyInfo ResolveProperty(Type type, string key)
        {
            Type t = type;

            string[] keys = key.Split('.');

            PropertyInfo prop = null;

            foreach (var k in keys)
            {
                if (k.Contains('['))
                {
                    string[] frag = k.Split('[');
                    string k2 = frag[0];
                    prop = t.GetProperty(k2);
                    // For "Lines[0]", lookup continues in the first generic argument of the
                    // property type, e.g. Line for List<Line>. If the path ends on a bracketed
                    // segment, the list property itself is returned.
                    t = GetGenericType(prop.PropertyType);
                    continue;
                }

                prop = t.GetProperty(k);

                if (prop == null)
                {
                    // This Translate overload fills positional placeholders $1 to $4 from the
                    // array.
                    throw new Exception(
                        Globals.Translator.Translate(
                            "Unable to resolve property $1 from $2: Property $3 no member of class $4",
                            new object[] {key, t.Name, k, t.Name}));
                }

                t = prop.PropertyType;
            }
            return prop;
        }

        /// <summary>
        /// Assigns value to the property at the end of a dotted path. obj is moved down the path,
        /// and t tracks the declared type used for each lookup. Every exception is caught and shown
        /// in an error form, so callers are never told of failure.
        /// </summary>
        public static void SetProperty(object obj, string key, object value)
        {
            try
            {
                Type t = obj.GetType();
                int cnt = 1;
                string[] keys = key.Split('.');

                PropertyInfo prop = null;

                foreach (var k in keys)
                {
                    int? index = null;

                    if (k.Contains('['))
                    {
                        string[] frag = k.Split('[');
                        string k2 = frag[0];
                        index = Int32.Parse(frag[1].Replace("]", "").Trim());
                        prop = t.GetProperty(k2);
                        // The element type is taken as the first generic argument of the list
                        // property, so non-generic lists give no element type.
                        t = GetGenericType(prop.PropertyType);
                    }

                    else
                    {
                        prop = t.GetProperty(k);
                        // When the declared type lacks the property, for example because it is a
                        // base class or interface, lookup retries on the runtime type of the
                        // current object.
                        if (prop == null)
                        {
                            t = obj.GetType();
                            prop = t.GetProperty(k);

                        }
                        t = prop.PropertyType;
                    }

                    // Assignment happens only on the last segment. If the last property has no
                    // public setter, the loop reads it instead and ends without assigning
                    // anything.
                    if (cnt == keys.Length && prop.GetSetMethod() != null)
                    {
                        // A null value, or one whose runtime type equals the property type
                        // exactly, is assigned directly in the else branch below.
                        if (value != null && prop.PropertyType != value.GetType())
                        {
                            if (IsInstanceOf(value.GetType(), prop.PropertyType))
                            {
                                prop.SetValue(obj, value, null);
                            }

                            else if (Nullable.GetUnderlyingType(prop.PropertyType) != null)
                            {
                                // For a Nullable<T> target, DBNull or empty text clears the
                                // property. Other values are converted to T, e.g. "5" into an int?
                                // property stores 5.
                                if (value == null || value is DBNull || value.ToString() == "")
                                {
                                    prop.SetValue(obj, null, null);
                                }
                                else
                                {
                                    object val = Convert.ChangeType(value, Nullable.GetUnderlyingType(prop.PropertyType));
                                    prop.SetValue(obj, val, null);
                                }
                            }
                            else
                            {
                                object val = Convert.ChangeType(value, prop.PropertyType);
                                prop.SetValue(obj, val, null);
                            }

                        }
                        else
                        {
                            prop.SetValue(obj, value, null);
                        }
                        break;

                    }
                    // For intermediate segments, the object to assign on becomes the value of this
                    // property.
                    obj = prop.GetValue(obj, null);

                    // Unlike Resolve, there is no count check here; an out-of-range index throws
                    // and is reported by the catch.
                    if (index != null)
                    {
                        if (obj is System.Collections.IList)
                        {
                            obj = ((System.Collections.IList) obj)[(Int32) index];
                        }
                        else
                            throw new NotImplementedException("Unable to access instance of " + value.GetType() +
                                                              " with []-Operator");
                    }
                    // A null intermediate object ends the walk silently without assigning.
                    if (obj == null)
                        break;

                    cnt++;
                }
            }
            catch (Exception ex)
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError("Unable to set property " + key + " to '" + value + "'!", ex);
            }
        }

        /// <summary>
        /// Collects every type in all loaded assemblies, ordered by assembly name, that
        /// IsInstanceOf accepts for filterType. The result includes filterType itself when its
        /// assembly is loaded.
        /// </summary>
        public static List<Type> GetImplementationsOf(Type filterType)
        {
            List<Type> ret = new List<Type>();
            // GetTypes throws ReflectionTypeLoadException when an assembly contains types that
            // cannot be loaded.
            foreach (var assamblie in AppDomain.CurrentDomain.GetAssemblies().OrderBy(key => key.GetName().Name))
            {
                foreach (Type t in assamblie.GetTypes())
                {
                    if (IsInstanceOf(t, filterType))
                        ret.Add(t);
                }
            }
            return ret;
        }

        /// <summary>
        /// Tests the runtime type of instance, so instance must not be null.
        /// </summary>
        public static bool IsInstanceOf(object instance, Type t)
        {
            Type type = instance.GetType();
            return IsInstanceOf(type, t);
        }

        /// <summary>
        /// True when objType implements t directly as one of its interfaces, or when t is objType
        /// or one of its base classes.
        /// </summary>
        public static bool IsInstanceOf(Type objType, Type t)
        {
            // Interfaces are compared by exact equality, so an open generic interface definition
            // does not match its constructed forms here.
            var inters = objType.GetInterfaces();
            foreach (var inter in inters)
            {
                if (inter == t)
                {
                    return true;
                }
            }
            while (objType != null)
            {
                // For a generic t, a base class built from that definition also matches, e.g.
                // objType List<int> with t typeof(List<>).
                if (t.IsGenericType)
                {
                    if (objType == t || (objType.IsGenericType && objType.GetGenericTypeDefinition() == t))
                    {
                        return true;
                    }
                }
                else
                {
                    if (objType == t)
                    {
                        return true;
                    }
                }

                objType = objType.BaseType;
            }
            return false;
        }
    
        /// <summary>
        /// Typed wrapper that casts the result of the params overload to T.
        /// </summary>
        public static T InvokeMethod<T>(object obj, string method, params object[] parameters)
        {
            return (T) InvokeMethod(obj, method, parameters);
        }
        /// <summary>
        /// Looks up a public parameterless instance method; Resolve uses this for segments ending
        /// in "()".
        /// </summary>
        public static object InvokeMethod(object obj, string method)
        {
            return InvokeMethod(obj, method, new Type[] {}, new object[] {});
        }
        /// <summary>
        /// Copies every public property of the source's runtime type that has both a getter and a
        /// setter onto to. The value read is assigned as is. to must be of the same type as from or
        /// derive from it, otherwise NotImplementedException is thrown.
        /// </summary>
        public static void CloneProperties(object from, object to)
        {
            Type tFrom = from.GetType();

            if (IsInstanceOf(to, tFrom))
            {

                foreach (PropertyInfo prop in tFrom.GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                    {
                        object value = prop.GetValue(from, null);
                        prop.SetValue(to, value, null);
                    }
                }
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Argument types are taken from the runtime type of each argument, so every argument must
        /// be non-null, and the overload is chosen by those types.
        /// </summary>
        public static object InvokeMethod(object obj, string method, params object[] parameters)
        {
            Type[] types = new Type[parameters.Length];
            object[] objs = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                types[i] = parameters[i].GetType();
                objs[i] = parameters[i];
            }
            return InvokeMethod(obj, method, types, parameters);
        }
        /// <summary>
        /// Returns the method's result. When no public instance method matches name and types, it
        /// returns a text message instead of throwing.
        /// </summary>
        public static object InvokeMethod(object obj, string method, Type[] types, object[] parameters)
        {
            MethodInfo m = obj.GetType().GetMethod(method, types);
            object ret = null;
            if (m != null)
            {

                if (obj != null)
                {
                    ret = m.Invoke(obj, parameters);
                }
            }
            else
            {
                // For types [Int32, String], pars becomes "Int32, String", giving "Method
                // Foo(Int32, String) not found for Type Bar".
                string par = "Method " + method + "(@PARAMS@) not found for Type " + obj.GetType().Name;
                string pars = "";
                foreach (var t in types)
                {
                    pars += pars == "" ? "" : ", ";
                    pars += t.Name;
                }
                ret = par.Replace("@PARAMS@", pars);
            }
            return ret;
        }

        /// <summary>
        /// Calls a public static method on T, choosing the overload by the runtime types of the
        /// arguments.
        /// </summary>
        public static object InvokeStaticMethod<T>(string method, params object[] parameters)
        {
            MethodInfo m = typeof(T).GetMethod(method, parameters.Select(p => p.GetType()).ToArray());
            // For a Nullable type, the search falls back to the underlying type. For example, T =
            // int? with "Parse" and one string argument resolves to Int32.Parse.
            if (m == null)
                m = Nullable.GetUnderlyingType(typeof(T)).GetMethod(method, parameters.Select(p => p.GetType()).ToArray());


         return m.Invoke(null, parameters);

        }

        /// <summary>
        /// Finds an instance method by name, public or not, closes it over genericType and invokes
        /// it. Errors during the call are shown in an error form and return null.
        /// </summary>
        public static object GenericInvoke(Object obj, string method, Type genericType, params object[] parameters)
        {
            
            // The lookup is by name alone, so it throws AmbiguousMatchException if several
            // overloads share the name.
            MethodInfo m = obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic  );
            
            MethodInfo generic = m.MakeGenericMethod(genericType);
            object ret = null;
            try
            {
                ret = generic.Invoke(obj, parameters);
            }
            catch (Exception ex)
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError(Globals.Translator.Translate("Internal error!"), ex);
            }
            return ret;

        }

        /// <summary>
        /// Picks among public overloads by comparing parameter type names, then closes the chosen
        /// method over genericType and invokes it.
        /// </summary>
        public static object GenericInvoke(Object obj, string method, Type[] types, Type genericType, params object[] parameters)
        {
            object ret = null;
            var mths = obj.GetType().GetMethods().Where(m => m.Name == method).ToList();
            MethodInfo m = null;
            foreach (var _m in mths)
            {
                bool fnd = true ;
                // A candidate must have exactly as many parameters as types are given.
                if (_m.GetParameters().Count() == types.Count())
                {
                    for (int i = 0; i < _m.GetParameters().Count(); i++)
                    {
                        // Matching is by substring of the type name. For example, a parameter of
                        // type List<T> (name "List`1") matches typeof(List<>), and "IList`1" would
                        // also contain "List`1".
                        if (_m.GetParameters()[i].ParameterType.Name.Contains(types[i].Name) == false)
                        {
                            fnd = false;
                            break;
                        }
                    }
                }
                else
                    fnd = false;

                if (fnd)
                {
                    m = _m;
                    break;
                }
            }

            // If no candidate matched, m is null and the failure occurs inside this try, so it is
            // shown in the error form and null is returned.
            try
            {
                MethodInfo generic = m.MakeGenericMethod(genericType);
                ret = generic.Invoke(obj, parameters);
            }
            catch (Exception ex)
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError("Error invoking Method " + method + " of generic Type " + genericType.Name, ex);
            }
            return ret;
        }


        /// <summary>
        /// Returns the first generic argument, e.g. Line for List&lt;Line&gt;.
        /// </summary>
        public static Type GetGenericType(Type t)
        {
            return GetGenericType(t, 0);
        }

        /// <summary>
        /// If the plain name is not found, tries it as an assembly-qualified name with growing
        /// dotted prefixes as the assembly. For "A.B.C" it tries "A.B.C, A", then "A.B.C, A.B",
        /// then "A.B.C, A.B.C", and returns null if none resolves.
        /// </summary>
        public static Type GetTypeByName(string name)
        {
            Type t = Type.GetType(name);
            if (t == null)
            {
                var frag = name.Split('.');
                string name2 = "";
                int i = 0;
                while (t == null && i< frag.Length)
                {
                    name2 += name2 == "" ? "" : ".";
                    name2 += frag[i];
                    t = Type.GetType(name + ", " + name2);
                    i++;
                     
                }
            }
            return t;
        }

        /// <summary>
        /// For Dictionary&lt;string, int&gt;, index 1 gives Int32. A non-generic type has no
        /// arguments, so any index throws.
        /// </summary>
        public static Type GetGenericType(Type t, int index)
        {
            var gen = t.GetGenericArguments();
            return gen[index];
        }

        /// <summary>
        /// Uses the public parameterless constructor of T.
        /// </summary>
        public static object NewInstance<T>()
        {
            Type t = typeof(T);
            return t.GetConstructor(new Type[] { }).Invoke(new object[] { });
        }

        public static object NewInstance(Type t)
        {
            return t.GetConstructor(new Type[] {}).Invoke(new object[] {});
        }

        /// <summary>
        /// The constructor is chosen by the runtime types of the arguments, so none may be null.
        /// </summary>
        public static object NewInstance(Type t, params object[] p)
        {
            Type[] types = new Type[p.Length];
            object[] predefinedParams = new object[p.Length];
            int i = 0;
            foreach (var param in p)
            {
                types[i] = param.GetType();
                predefinedParams[i] = param;
                i++;
            }

            return t.GetConstructor(types).Invoke(predefinedParams);
        }

        public static object NewInstance(Assembly assembly, string typeName, params object[] p)
        {
            Type t = assembly.GetType(typeName);
            
            return NewInstance(t, p);
        }

        /// <summary>
        /// Creates an instance through the public parameterless constructor of a type in an
        /// assembly loaded by name.
        /// </summary>
        public static object NewInstance(string assembly, string typename)
        {
            object o = NewInstance(assembly, typename, new Type[] {}, new object[] {}); 
            return o;
        }


        /// <summary>
        /// Assembly.Load throws if the assembly cannot be found. A missing type raises PanException
        /// with the type name.
        /// </summary>
        public static object NewInstance(string assembly, string typename, Type[] types, object[] parameters)
        {
            Assembly a = Assembly.Load(assembly);
            
            Type t = a.GetType(typename);
            object ret = null;
            if (t == null)
            {
                throw new PanException("Type " + typename + " not found!");
            }
            var constructor = t.GetConstructor(types);

            ret = constructor.Invoke(parameters);

            return ret;

        }

        #region events

        /// <summary>
        /// Detaches all handlers of a Control event at once. For eventName "Click" it reads
        /// Control's private static key field "EventClick" and removes the combined delegate stored
        /// under that key in the control's Events list. Only events stored in Control's list under
        /// this naming scheme are affected.
        /// </summary>
        public static void ClearEvents(object _obj, string eventName)
        {

            FieldInfo _Event = typeof(Control).GetField("Event" + eventName,
                            BindingFlags.NonPublic | BindingFlags.Static);

            object _eventValue = _Event.GetValue(_obj);

            PropertyInfo _Events = _obj.GetType().GetProperty("Events",
                                   BindingFlags.NonPublic | BindingFlags.Instance);

            EventHandlerList _handlerList = (EventHandlerList)_Events.GetValue(_obj, null);

            // The stored delegate already combines every handler, so removing it leaves no handler
            // for the key.
            _handlerList.RemoveHandler(_eventValue, _handlerList[_eventValue]);

        }

        /// <summary>
        /// Raises a Control event by calling each attached handler with eventParams. The same key
        /// lookup as ClearEvents is used, so the same naming rule applies.
        /// </summary>
        public static void InvokeEvents(object obj, string eventName, object[] eventParams)
        {
            FieldInfo field = typeof(Control).GetField("Event" + eventName, BindingFlags.NonPublic | BindingFlags.Static);

            object key = field.GetValue(obj);

            PropertyInfo propertyInfo = obj.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);

            EventHandlerList propertyValue = (EventHandlerList)propertyInfo.GetValue(obj, null);

            // An exception from any handler ends the loop and is discarded, so later handlers in
            // the invocation list are not called.
            try
            {
                if (propertyValue[key] != null)
                {

                    foreach (Delegate prop in propertyValue[key].GetInvocationList())
                    {
                        prop.DynamicInvoke(eventParams);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        public static string ToJson(System.Collections.IDictionary dict)
        {
            return "{}";
        }
        /// <summary>
        /// Produces a BinaryFormatter byte array for obj. A PersistentObject is replaced by its
        /// SerializationItem, and a PanResponse is prepared before writing. Deserialize reverses
        /// this.
        /// </summary>
        public static byte[] Serialize(Object obj)
        {
            if (obj is Core.Data.PersistentObject)
            {
                return Serialize(((Core.Data.PersistentObject)obj).SerializationItem);
            }
            // Preparation changes the response object itself before it is written.
            if (obj is Valtevel.Net.PanResponse)
                ((Valtevel.Net.PanResponse)obj).PrepareForSerialzation();

            byte[] bytes;
            using (Stream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // The stream is rewound so the whole written content can be read into an array of
                // its length. The int cast limits this to streams under 2 GB.
                ms.Position = 0;
                bytes = new byte[ms.Length];
                ms.Read(bytes, 0, (int)ms.Length);
            }

            return bytes;
        }

        /// <summary>
        /// Reads one object graph written by Serialize. A PanResponse gets its post-deserialization
        /// hook before it is returned.
        /// </summary>
        public static object Deserialize(byte[] bytes)
        {
            object obj = null;
            using (Stream ms = new MemoryStream(bytes))
            {
                BinaryFormatter bf = new BinaryFormatter();
                obj = bf.Deserialize(ms);
            }
            if (obj is Valtevel.Net.PanResponse)
                ((Valtevel.Net.PanResponse)obj).AfterDeserialization();
            return obj;
        }


        /// <summary>
        /// Casts the deserialized object to T, so a wrong T throws InvalidCastException.
        /// </summary>
        public static T Deserialize<T>(byte[] bytes)
        {
            return (T)Deserialize(bytes);
        }

        /// <summary>
        /// Lists the public instance properties declared directly on the runtime type, sorted by
        /// name, one "Name = value" per CRLF-terminated line, e.g. "Age = 42\r\nName = NULL\r\n".
        /// </summary>
        public static string ObjDump(object obj)
        {
            string ret = "";
            Type t = obj.GetType();
            foreach (var p in t.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).OrderBy(key => key.Name))
            {
                try
                {
                    object value = p.GetValue(obj, null);
                    ret += p.Name + " = " + (value == null ? "NULL" : value.ToString());
                }
                catch (Exception ex)
                {
                    // A getter that throws, or an indexer read without an index, is listed with
                    // the exception message as its value.
                    ret += p.Name + " = " + ex.Message;
                }
                ret += "\r\n";

            }
            return ret;
        }
        public static MemberInfo GetMember<T>(
          Expression<Func<T, object>> ex)
        {

            // Casting a value-type member to object adds a Convert node, e.g. x => x.Age with an
            // int Age. The loop strips such unary nodes to reach the member access. A body that is
            // not a member access causes a NullReferenceException.
            Expression body = ex.Body;

            UnaryExpression ue;
            while ((ue = body as UnaryExpression) != null) body = ue.Operand;
            return (body as MemberExpression).Member;

        }

        /// <summary>
        /// Returns null when the expression names a property rather than a field.
        /// </summary>
        public static FieldInfo GetField<T>(Expression<Func<T, object>> ex)
        {
            return GetMember<T>(ex) as FieldInfo;
        }

        /// <summary>
        /// Returns null when the expression names a field rather than a property.
        /// </summary>
        public static PropertyInfo GetProperty<T>(Expression<Func<T, object>> ex)
        {
            return GetMember<T>(ex) as PropertyInfo;
        }

        /// <summary>
        /// Returns an untyped delegate that represents the property's get method for the
        ///    specified target object. The delegate assumes that the property value's static
        ///    type matches the property's static type.
        /// </summary>
        /// <param name="method">The get method of the property to create a delegate for.</param>
        /// <returns>An untyped delegate which assumes the return type matches the property value's
        ///    static type.</returns>
        public static GetValueDelegate CreateGetValueDelegate<TTarget, TReturn>(MethodInfo method)
        {
            // Turn the MethodInfo into a delegate we can call.  This assumes the property's value is
            //    actually defined in this class or a base class.
            Func<TTarget, TReturn> func = (Func<TTarget, TReturn>)Delegate.CreateDelegate(typeof(Func<TTarget, TReturn>), method);

            // Create and return a delegate over the following lambda expression.  When the
            //    expression (delegate) is invoked, it simply forwards the call to the MethodInfo
            //    we have.
            return target => func((TTarget)target);
        }


        /// <summary>
        /// Returns an untyped delegate that represents the property's get method for the
        ///    specified target object. The delegate assumes that the property value's static
        ///    type matches the property's static type.
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns>An untyped delegate which assumes the return type matches the property value's
        ///    static type.</returns>
        public static GetValueDelegate CreateGetValueDelegate(PropertyInfo propertyInfo)
        {
            // Get this class's CreateGetValueDelegate method, which is generic.
            MethodInfo method = typeof(ClassTools).GetMethod("CreateGetValueDelegate", new Type[] { typeof(MethodInfo) });

            // Call the generic method using the specific types provided.
            MethodInfo genericMethod = method.MakeGenericMethod(propertyInfo.ReflectedType, propertyInfo.PropertyType);

            // GetGetMethod(true) also returns a non-public getter. Because the generic method is
            // called through Invoke, its exceptions arrive wrapped in TargetInvocationException.
            return (GetValueDelegate)genericMethod.Invoke(null, new object[] { propertyInfo.GetGetMethod(true) });
        }

        /// <summary>
        /// Returns an untyped delegate that represents the property's set method for the
        ///    specified target object. The delegate assumes that the property value's static
        ///    type matches the property's static type.
        /// </summary>
        /// <typeparam name="TTarget">The type of the target to create the delegate for.</typeparam>
        /// <typeparam name="TParam">The property's static .NET type.</typeparam>
        /// <param name="method">The set method of the property to create a delegate for.</param>
        /// <returns>An untyped delegate which assumes the value specified's static type
        ///    matches the property value's static type.</returns>
        public static SetValueDelegate CreateSetValueDelegate<TTarget, TParam>(MethodInfo method)
            where TTarget : class
        {
            // Turn the MethodInfo into a delegate we can call.  This assumes the property's value is
            //    actually defined in this class or a base class.
            Action<TTarget, TParam> action = (Action<TTarget, TParam>)Delegate.CreateDelegate(typeof(Action<TTarget, TParam>), method);

            // Create and return a delegate over the following lambda expression.  When the
            //    expression (delegate) is invoked, it simply forwards the call to the MethodInfo
            //    we have.  A null value is passed on as the default of the property's type.
            if (Nullable.GetUnderlyingType(typeof (TParam)) != null)
            {
                // For a Nullable<T> parameter, casting null already yields an empty nullable, so
                // null needs no substitution.
                return (target, param) => action((TTarget)target, (TParam)param);
            }
            else
            {
                // For a value type, a non-null value must box exactly TParam; for example, a boxed
                // long cast to an int parameter throws InvalidCastException.
                return (target, param) => action((TTarget)target, param == null ? default(TParam) : (TParam)param);
            }
        }

        /// <summary>
        /// Returns an untyped delegate that represents the property's set method for the
        ///    specified target object. The delegate assumes that the property value's static
        ///    type matches the property's static type.
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns>An untyped delegate which assumes the value specified's static type
        ///    matches the property value's static type.</returns>
        public static SetValueDelegate CreateSetValueDelegate(PropertyInfo propertyInfo)
        {
            // Get this class's CreateSetValueDelegate method, which is generic.
            MethodInfo method = typeof(ClassTools).GetMethod("CreateSetValueDelegate", new Type[] { typeof(MethodInfo) });

            // Call the generic method using the specific types provided.
            MethodInfo genericMethod = method.MakeGenericMethod(propertyInfo.ReflectedType, propertyInfo.PropertyType);

            // The class constraint on TTarget makes MakeGenericMethod throw ArgumentException when
            // the property's ReflectedType is a struct.
            return (SetValueDelegate)genericMethod.Invoke(null, new object[] { propertyInfo.GetSetMethod(true) });
        }

        /// <summary>
        /// Untyped signatures returned by the delegate factories above, so callers need not know
        /// the target or property type at compile time.
        /// </summary>
        public delegate object GetValueDelegate(object target);
        public delegate void SetValueDelegate(object target, object value);

    }
}
