/*
 * Reads, writes and converts object members by name, and builds instances and type names at
 * runtime. Dotted path strings such as "Order.Lines[0].Name" are split into segments and walked
 * one step at a time. Resolve and SetProperty do this walk directly, while the PropertyAccess
 * resolvers return a handle that can read and write the final member later. String conversions go
 * through TypeDescriptor converters with the invariant culture; SetProperty falls back to
 * Enum.Parse and Convert.ChangeType. The remaining helpers invoke methods by name, list members,
 * build fast getter and setter delegates and format type names, and no static fields are kept
 * between calls.
 */
namespace Valtevel.Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Holds the helpers as static members; only the nested PropertyAccess carries instance state.
    /// </summary>
    public class ClassTools
    {
        #region reflection and types

        /// <summary>
        /// Handle to one member reached through a path: either a property on Obj (PropertyInfo set)
        /// or an entry of the dictionary Obj under Index (PropertyInfo null). Every read and write
        /// goes to the underlying object at the time of the call, so the handle reflects later
        /// changes to it.
        /// </summary>
        public class PropertyAccess
        {
            /// <summary>
            /// gibt den Index bei IDictionary oder IList an
            /// wenn kein Index vorhanden, dann null
            /// </summary>
            public object Index { get; set; }
            public PropertyInfo PropertyInfo { get; set; }
            /// <summary>
            /// Owner of the member: the instance whose property is read, or the IDictionary that
            /// Index is looked up in.
            /// </summary>
            public object Obj { get; set; }
            /// <summary>
            /// Writes through the property when one is set; otherwise Obj is cast to IDictionary
            /// and the entry at Index is assigned, which adds the key when it is absent. A
            /// non-dictionary Obj makes the cast yield null and the assignment throw.
            /// </summary>
            public void SetValue(object value)
            {
                if(PropertyInfo != null)
                    PropertyInfo.SetValue(Obj, value);
                else (Obj as IDictionary)[Index] = value;
            }

            /// <summary>
            /// The dictionary lookup is also tried when a property exists but returns null, so on
            /// an Obj that is itself an IDictionary a null property value falls through to the
            /// entry at Index; any other Obj just yields null.
            /// </summary>
            public object GetValue()
            {
                object value = PropertyInfo?.GetValue(Obj);
                if(value == null)
                    value = (Obj as IDictionary)?[Index];
                return value;
            }

            /// <summary>
            /// Same reads and writes as GetValue and SetValue, offered as a property for callers
            /// that bind to one.
            /// </summary>
            public object Value { get { return GetValue(); } set { SetValue(value); } }

            /// <summary>
            /// Prefers the runtime type of the current value, so a property declared as object that
            /// holds a string reports String. The declared property type is used only when the
            /// value is null, and a null dictionary entry gives null.
            /// </summary>
            public Type PropertyType { get { Type t = null; object o = GetValue(); if(o != null) t = o.GetType(); if(t == null)t = PropertyInfo?.PropertyType; return t; } }

            /// <summary>
            /// Eltern-Zugriff
            /// </summary>
            /// <value>The parent.</value>
            public PropertyAccess Parent { get; set; }
        }

        /// <summary>
        /// Follows a dotted path from obj and returns the value at its end. Each segment is a
        /// property name (public first, then non-public instance), a name with one list index such
        /// as "Lines[2]", or a parameterless call "Name()". A null obj is returned as is. A null
        /// value part way, or an index at or past the list's Count, ends the walk with null. Trace
        /// for "Order.Lines[2].Total": Order is read, then Lines, then element 2 of it, then Total
        /// on that element.
        /// </summary>
        public static object Resolve(object obj, string propertyName)
        {
            object o = obj;
            if(obj != null)
            {
                // resolve sub properties
                string[] props = propertyName?.Split('.');
                Type type = null;
                foreach(var prop in props)
                {
                    // Check if array or list
                    type = o.GetType();
                    PropertyInfo info = null;
                    int? arrayIndex = null;
                    // Array
                    if(prop.Contains('['))
                    {
                        // For "Lines[2]", splitting on '[' gives "Lines" and "2]", and removing
                        // the bracket leaves "2". Only the first index of a segment is read, and a
                        // non-numeric index makes int.Parse throw.
                        string[] indexparts = prop.Split('[');
                        string arrayprop = indexparts[0];
                        arrayIndex = int.Parse(indexparts[1].Replace("]", "").Trim());
                        info = type.GetProperty(arrayprop);
                    }
                    // invoke method
                    else if(prop.Contains('('))
                    {
                        // The method is invoked on the value reached so far; its result becomes
                        // the current value and the property lookup below is skipped.
                        if(prop.EndsWith("()"))
                        {
                            // When the type has no matching parameterless method, InvokeMethod
                            // returns a message string instead of throwing, and that string
                            // becomes the value the next segment is resolved on.
                            o = InvokeMethod(o, prop.Replace("()", ""));
                            if(o == null)
                                break;
                            continue;
                        }
                        else throw new NotImplementedException();
                    }
                    else
                    {
                        info = type.GetProperty(prop);
                        if(info == null)
                            info = type.GetProperty(prop, BindingFlags.Instance | BindingFlags.NonPublic);
                    }
                    // The message names the type of the value currently being walked as well as
                    // the root type, so a failure deep in the path points at the class that lacks
                    // the member.
                    if(info == null)
                        throw new Exception("Unable to resolve property " + propertyName + " from " + obj.GetType().Name + ": Property " + prop + " no member of class " + type.Name);
                    o = info.GetValue(o);
                    // A null value stops the walk and returns null, even when segments remain.
                    if(o == null)
                        break;
                    if(arrayIndex != null)
                    {
                        // Only IList values can be indexed. Arrays implement IList; dictionaries
                        // and other enumerables raise NotImplementedException.
                        if(o is System.Collections.IList)
                        {
                            System.Collections.IList l = (System.Collections.IList)o;
                            if(l.Count <= arrayIndex.Value)
                                return null;
                            o = l[arrayIndex.Value];
                        }
                        else
                            throw new NotImplementedException("Unable to access instance of " + o.GetType() + " with []-Operator");
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// Same path walk as the overload above, but named properties are looked up with the
        /// caller's flags and, when not found, on base classes too. obj and propertyName are used
        /// without null checks, so both must be set. Method segments ignore the flags and go
        /// through InvokeMethod as before.
        /// </summary>
        public static object Resolve(object obj, string propertyName, BindingFlags flags)
        {
            string[] props = propertyName.Split('.');
            object o = obj;
            foreach(var prop in props)
            {
                // Check if array or list
                Type type = o.GetType();
                PropertyInfo info = null;
                int? arrayIndex = null;
                if(prop.Contains('['))
                {
                    string[] indexparts = prop.Split('[');
                    string arrayprop = indexparts[0];
                    arrayIndex = int.Parse(indexparts[1].Replace("]", "").Trim());
                    info = type.GetProperty(arrayprop, flags);
                }
                else if(prop.Contains('('))
                {
                    if(prop.EndsWith("()"))
                    {
                        o = InvokeMethod(o, prop.Replace("()", ""));
                        if(o == null)
                            break;
                        continue;
                    }
                    else throw new NotImplementedException();
                }
                else
                {
                    int i = 0;
                    info = type.GetProperty(prop, flags);
                    // Climbs at most eleven base classes (i runs from 0 to 10) and stops once the
                    // next base would be object. This matters for flags such as NonPublic, because
                    // GetProperty does not return private properties declared in base classes.
                    while(info == null && type != null && type.BaseType != typeof(object) && i <= 10)
                    {
                        type = type.BaseType;
                        info = type.GetProperty(prop, flags);
                        i++;
                    }
                }
                // By now type may be a base class, so the message names the last type searched
                // rather than the value's own type.
                if(info == null)
                    throw new Exception("Unable to resolve property " + propertyName + " from " + obj.GetType().Name + ": Property " + prop + " no member of class " + type.Name);
                o = info.GetValue(o);
                if(o == null)
                    break;
                if(arrayIndex != null)
                {
                    if(o is System.Collections.IList)
                    {
                        System.Collections.IList l = (System.Collections.IList)o;
                        if(l.Count <= arrayIndex.Value)
                            return null;
                        o = l[arrayIndex.Value];
                    }
                    else
                        throw new NotImplementedException("Unable to access instance of " + o.GetType() + " with []-Operator");
                }
            }
            return o;
        }

        /// <summary>
        /// Converts obj to T. Strings are parsed invariantly through Parse, other non-null values
        /// go through Convert.ChangeType, and null returns defValue. Examples:
        /// CastTo&lt;decimal&gt;("2,5") gives 2.5, CastTo&lt;int&gt;(7L) gives 7 and
        /// CastTo&lt;int&gt;(null, -1) gives -1. defValue covers only null; a string that cannot be
        /// parsed is not caught here.
        /// </summary>
        public static T CastTo<T>(object obj, T defValue = default(T))
        {
            Type t = typeof(T);
            T res = defValue;
            if(obj is string)
            {
                if(t == typeof(decimal) || t == typeof(decimal?))
                {
                    // Both separators are mapped to the invariant decimal point that Parse expects, so
                    // "1.5" and "1,5" both become 1.5; thousands separators are not supported this
                    // way.
                    res = Parse<T>((obj as string).Replace(",", "."), default(T));
                }
                else res = Parse<T>(obj as string, default(T));
            }
            else if(obj != null)
                res = (T)System.Convert.ChangeType(obj, t);

            return res;
        }

        /// <summary>
        /// Parst einen nicht typisierten String in einen typisierten Wert
        /// </summary>
        /// <typeparam name="T">Der Datentyp des Rückgabewertes</typeparam>
        /// <param name="key">Der String, der geparst werden soll</param>
        /// <param name="defValue">Der Default-Wert falls der String null ist</param>
        /// <returns>Der geparste Wert oder der Default-Wert</returns>
        public static T Parse<T>(string key, T defValue = default(T))
        {
            T res = defValue;
            if(key != null)
            {
                // Uses the TypeDescriptor converter for T with the invariant culture, so "1.5" is
                // read with a dot whatever the current culture. Only a null key returns defValue;
                // empty or malformed strings are handed to the converter as they are.
                res = (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(key);
            }
            return res;
        }

        /// <summary>
        /// Parst einen string in einen typisierten wert
        /// </summary>
        /// <param name="type">Datentyp des Ziels</param>
        /// <param name="value">Nicht typisierter wert als String</param>
        /// <returns>Typisierter Wert oder null wenn der String null ist</returns>
        public static object ParseType(Type type, String value)
        {
            object res = null;
            if(value != null)
            {
                // Non-generic counterpart of Parse for a type known only at runtime; a null string
                // gives null rather than a type default.
                res = System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
            }
            return res;
        }

        /// <summary>
        /// Wandelt einen Wert Invariant in einen Text
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToString(object value)
        {
            // Inverse of ParseType: formats value with its type's converter in the invariant
            // culture, so 2.5m becomes "2.5". value must not be null, since its runtime type
            // selects the converter.
            return System.ComponentModel.TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }

        /// <summary>
        /// Checks if is property.
        /// </summary>
        /// <returns><c>true</c>, if the object has the public property, <c>false</c> otherwise.</returns>
        /// <param name="o">Object.</param>
        /// <param name="property">Property.</param>
        public static bool HasProperty(object o, string property)
        {
            // Checks public properties only, inherited ones included; a null o gives false.
            return o?.GetType().GetProperty(property) != null;
        }

        /// <summary>
        /// Lädt ein Assembly
        /// </summary>
        /// <param name="name">Name des Assemblies</param>
        /// <returns>Assembly-Instanz mit Typen</returns>
        public static Assembly LoadAssembly(string name)
        {
            Assembly asm = null;
            try
            {
                asm = Assembly.Load(name);
            }
            catch(Exception e)
            {
                // A load failure is rethrown with the assembly name in the message and the
                // original exception as inner exception.
                throw new Exception("Assembly " + name + " konnte nicht geladen werden!", e);
            }
            return asm;
        }

        /// <summary>
        /// Type-level twin of Resolve: walks the path over declared property types instead of
        /// values and returns the PropertyInfo of the last segment, so no instance is needed. For
        /// "Lines[0].Name" on an order type, Lines is found, its element type taken, and Name
        /// looked up on that element type. The index number itself is never read.
        /// </summary>
        public static PropertyInfo ResolveProperty(Type type, string propertyName)
        {
            Type t = type;
            // resolve sub properties
            string[] props = propertyName.Split('.');
            PropertyInfo pi = null;
            foreach(var prop in props)
            {
                // Check if array or list
                if(prop.Contains('['))
                {
                    string[] indexparts = prop.Split('[');
                    string arrayprop = indexparts[0];
                    pi = t.GetProperty(arrayprop);
                    // The next type is the array element type or, for other collections, the first
                    // generic argument, so both List<OrderLine> and OrderLine[] continue with
                    // OrderLine.
                    t = pi.PropertyType.IsArray ? pi.PropertyType.GetElementType() : GetGenericType(pi.PropertyType);
                }
                else
                {
                    pi = t.GetProperty(prop);
                    if(pi == null)
                        pi = t.GetProperty(prop, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if(pi == null)
                        throw new Exception("Unable to resolve property " + propertyName + " from " + t.Name + ": Property " + prop + " no member of class " + t.Name);
                    t = pi.PropertyType;
                }
            }
            return pi;
        }

        /// <summary>
        /// Reads a public static property by name, passing null as the target.
        /// </summary>
        public static object ResolveStaticProperty(Type t, string propertyName)
        {
            return t.GetProperty(propertyName).GetValue(null);
        }

        public static object ResolveStaticProperty<T>(string propertyName) { return ResolveStaticProperty(typeof(T), propertyName); }

        /// <summary>
        /// Resolves a dotted path to a PropertyAccess for its last property, recursing once per
        /// segment. The value of the current segment becomes obj for the rest of the key. The
        /// returned handle has Obj set to the object that owns the final property, so writes
        /// through it change that object. A null obj, or a null value reached part way, returns
        /// null.
        /// </summary>
        public static PropertyAccess ResolvePropertyAccess(object obj, string key)
        {
            PropertyAccess res = null;
            if(obj != null)
            {
                Type type = obj.GetType();
                // Only the first dot splits the key; everything after it, further dots included,
                // goes to the recursive call.
                int index = key.IndexOf('.');
                string currentKey = null;
                string nextKey = null;
                if(index != -1)
                {
                    currentKey = key.Substring(0, index);
                    nextKey = key.Substring(index + 1);
                }
                else
                    currentKey = key;
                PropertyInfo pi = null;
                string indexText = null;

                // Pruefen ob Index-Property
                if(currentKey.Contains('['))
                {
                    // Array or List
                    string[] indexparts = currentKey.Split('[');
                    string arrayprop = indexparts[0];
                    indexText = indexparts[1].Replace("]", "").Trim();
                    pi = type.GetProperty(arrayprop);
                }
                else
                {
                    // public
                    pi = type.GetProperty(currentKey);
                }
                // Only public properties are found here, and a missing one throws, unlike in
                // TryResolvePropertyAccess.
                if(pi == null)
                    throw new Exception("Unable to resolve property " + key + ": property not found!");

                if(nextKey != null)
                {
                    object value = pi.GetValue(obj);
                    // The index is applied only when more segments follow and the value is an
                    // IList. A last segment such as "Lines[1]" gives a handle for the whole Lines
                    // property, and a non-list value is walked on without indexing.
                    if(indexText != null && value is IList)
                        value = (value as IList)[int.Parse(indexText)];
                    res = ResolvePropertyAccess(value, nextKey);
                    // Parent is set on the same leaf handle at each recursion level on the way
                    // back out. Each outer level replaces the value set inside it, so the caller
                    // receives a leaf whose Parent describes the first segment on the original
                    // obj.
                    if(res != null)
                        res.Parent = new PropertyAccess { Obj = obj, PropertyInfo = pi };
                }
                else
                    res = new PropertyAccess { Obj = obj, PropertyInfo = pi };
            }
            return res;
        }

        /// <summary>
        /// Lenient variant of ResolvePropertyAccess that also walks IDictionary entries written as
        /// "[key]" and does not throw for unknown names. A missing property leaves PropertyInfo
        /// null, and the rest of the path is then resolved on null, which yields null. A missing
        /// final segment still returns a handle, with PropertyInfo and Index both null.
        /// </summary>
        public static PropertyAccess TryResolvePropertyAccess(object obj, string key)
        {
            PropertyAccess res = null;
            if(obj != null)
            {
                Type type = obj.GetType();
                int index = key.IndexOf('.');
                string currentKey = null;
                string nextKey = null;
                if(index != -1)
                {
                    currentKey = key.Substring(0, index);
                    nextKey = key.Substring(index + 1);
                }
                else
                    currentKey = key;
                object indexObj = null;
                object currentObj = null;
                PropertyInfo pi = null;
                // Pruefen ob Index-Property
                if(currentKey.Contains('['))
                {
                    // Array or List oder IDictionary
                    string[] indexparts = currentKey.Split('[');
                    string arrayprop = indexparts[0];
                    // With a name before the bracket, the collection property is read here and the
                    // bracket part is passed on. Dictionary lookups happen only in the branch
                    // below, for a key that starts with '['.
                    if(!String.IsNullOrWhiteSpace(arrayprop))
                    {
                        pi = type.GetProperty(arrayprop);
                        if(nextKey == null)
                            nextKey = "";
                        // The index part stays at the front of the remaining key, with its dot
                        // ("Items[key].Name" continues as "[key].Name"), so the next call sees an
                        // empty property name and reads it as a dictionary key on the collection
                        // value.
                        nextKey = currentKey.Substring(arrayprop.Length) + (nextKey.Length > 0 ? "." + nextKey : "");
                        currentObj = pi?.GetValue(obj);
                    }
                    else
                    {
                        // IDictionary
                        string[] indexDictParts = currentKey.Split(']');
                        // Substring(1) drops the opening bracket, so "[en]" gives the key "en".
                        // Keys are always looked up as strings, and a key containing a dot has
                        // already been cut at that dot before reaching this point.
                        string part = indexDictParts[0].Substring(1);
                        // Anything after the closing bracket (a further "[..]") is carried into
                        // nextKey; for "[a][b]" part is "a" and nextKey becomes "[b]", for
                        // "[a][b].Name" it becomes "[b].Name".
                        if(part.Length + 2 < currentKey.Length)
                        {
                            if(nextKey == null)
                                nextKey = "";
                            // Substring starts at part.Length + 2, past "[", the key and this
                            // index's closing ']'.
                            nextKey = currentKey.Substring(part.Length + 2) + (nextKey.Length > 0 ? "." + nextKey : "");
                        }

                        // On a non-dictionary obj, lists included, currentObj stays null, so list
                        // indices such as "[0]" resolve to nothing in this method.
                        IDictionary dict = obj as IDictionary;
                        if(dict != null)
                        {
                            currentObj = dict[part];
                            indexObj = part;
                        }
                    }
                }
                else
                {
                    // public
                    pi = type.GetProperty(currentKey);
                    // As in ResolvePropertyAccess only public properties are found, but an unknown
                    // name gives null instead of an exception.
                    currentObj = pi?.GetValue(obj);
                }

                // Parent also carries Index, so a handle reached through a dictionary entry
                // records the key that led to it. As in ResolvePropertyAccess, outer levels
                // overwrite Parent on the way back.
                if(nextKey != null)
                {
                    res = TryResolvePropertyAccess(currentObj, nextKey);
                    if(res != null)
                        res.Parent = new PropertyAccess { Obj = obj, PropertyInfo = pi, Index = indexObj };
                }
                else
                    res = new PropertyAccess { Obj = obj, PropertyInfo = pi, Index = indexObj };
            }
            return res;
        }

        /// <summary>
        /// Sets the property.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="propertyName">Property name.</param>
        /// <param name="value">Value.</param>
        public static void SetProperty(object obj, string propertyName, object value)
        {
            // Walks propertyName as Resolve does and writes value at its end, converting it to the
            // property type where needed. type tracks the declared type of the next segment while
            // obj is advanced to the current value, and segmentNumber tells the last segment
            // apart. Any failure, a missing property included, is rethrown wrapped with the path
            // and value in the message. A null value reached before the end stops the walk without
            // writing.
            try
            {
                Type type = obj.GetType();
                // resolve sub properties
                int segmentNumber = 1;
                string[] props = propertyName.Split('.');
                PropertyInfo pi = null;
                foreach(var prop in props)
                {
                    int? arrayIndex = null;
                    // Array or List
                    if(prop.Contains('['))
                    {
                        string[] indexparts = prop.Split('[');
                        string arrayprop = indexparts[0];
                        arrayIndex = Int32.Parse(indexparts[1].Replace("]", "").Trim());
                        pi = type.GetProperty(arrayprop);
                        // Same element-type rule as in ResolveProperty: the array element type or
                        // the first generic argument becomes the type for the next segment.
                        type = pi.PropertyType.IsArray ? pi.PropertyType.GetElementType() : GetGenericType(pi.PropertyType);
                    }
                    else
                    {
                        pi = type.GetProperty(prop);
                        if(pi == null)
                        {
                            // Retries on the runtime type of the current object. This finds
                            // properties that the declared type, such as an interface or a base
                            // class, does not have.
                            type = obj.GetType();
                            pi = type.GetProperty(prop);
                        }
                        if(pi == null)
                        {
                            // Next come non-public instance properties, then each base class in
                            // turn, so private properties declared higher in the hierarchy can
                            // still be set.
                            pi = type.GetProperty(prop, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            if(pi == null)
                            {
                                while(type.BaseType != null && pi == null)
                                {
                                    type = type.BaseType;
                                    pi = type.GetProperty(prop, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                }
                            }
                        }
                        type = pi.PropertyType;
                    }
                    // segmentNumber counts from 1, so the value is written only on the last path
                    // segment: into the element for an indexed segment, else only if that
                    // property has any setter, private included;
                    // otherwise nothing is written and no error is raised.
                    if(arrayIndex == null && segmentNumber == props.Length && pi.GetSetMethod(true) != null)
                    {
                        // A null value, or one whose runtime type equals the property type, is
                        // assigned directly in the else branch below.
                        if(value != null && pi.PropertyType != value.GetType())
                        {
                            // Subclasses and interface implementations are assigned without
                            // conversion.
                            if(IsInstanceOf(value.GetType(), pi.PropertyType))
                            {
                                pi.SetValue(obj, value);
                            }
                            else if(Nullable.GetUnderlyingType(pi.PropertyType) != null)
                            {
                                // For a nullable target, DBNull and any value whose text is empty
                                // clear the property, so a blank database or form value becomes
                                // null instead of failing conversion.
                                if(value == null || value is System.DBNull || value.ToString() == "")
                                {
                                    pi.SetValue(obj, null);
                                }
                                else
                                {
                                    // Enum names are matched with Enum.Parse, so "Red" sets a
                                    // Color? property. Enum.Parse is case-sensitive here and also
                                    // accepts numeric strings.
                                    if(Nullable.GetUnderlyingType(pi.PropertyType).IsEnum && value is string)
                                    {
                                        pi.SetValue(obj, Enum.Parse(Nullable.GetUnderlyingType(pi.PropertyType), value as string));
                                    }
                                    else
                                    {
                                        // Other values are converted to the underlying type, so
                                        // "42" written to an int? property stores 42.
                                        var v = Convert.ChangeType(value, Nullable.GetUnderlyingType(pi.PropertyType));
                                        pi.SetValue(obj, v);
                                    }
                                }
                            }
                            else
                            {
                                // For a non-nullable target the same order applies: assignable
                                // values directly, enum names through Enum.Parse, everything else
                                // through Convert.ChangeType. Convert.ChangeType throws where no
                                // conversion exists, for example from a string to a Guid.
                                if(pi.PropertyType.IsInstanceOfType(value)) pi.SetValue(obj, value);
                                else
                                    // Type casting
                                    if(pi.PropertyType.IsEnum && value is string)
                                    {
                                        pi.SetValue(obj, Enum.Parse(pi.PropertyType, value as string));
                                    }
                                    else
                                    {
                                        pi.SetValue(obj, Convert.ChangeType(value, pi.PropertyType));
                                    }
                            }
                        }
                        else
                        {
                            pi.SetValue(obj, value);
                        }
                    }
                    else
                    {
                        // Not the writable end of the path: the walk descends into the property's
                        // value. For an indexed segment the element is then taken or, on the last
                        // segment, replaced in the list.
                        obj = pi.GetValue(obj);
                        if(arrayIndex != null)
                        {
                            if(obj is System.Collections.IList)
                            {
                                // The IList indexer replaces an existing element; an index at or
                                // past Count throws and surfaces through the wrapped exception.
                                if(segmentNumber == props.Length)
                                    (obj as System.Collections.IList)[arrayIndex.Value] = value;
                                else
                                    obj = (obj as System.Collections.IList)[arrayIndex.Value];
                            }
                            else
                                throw new NotImplementedException("Unable to access instance of " + value.GetType() + " with []-Operator");
                        }
                    }
                    if(obj == null)
                        break;
                    segmentNumber++;
                }
            }
            catch(Exception ex)
            {
                throw new Exception("Unable to set property " + propertyName + " to '" + value + "'!", ex);
            }
        }

        /// <summary>
        /// Kopiert Properties von einem zum anderen Objekt
        /// </summary>
        /// <param name="from">Quelle</param>
        /// <param name="to">Ziel</param>
        [Obsolete("Use ClassTools.CopyProperties")]
        public static void CopyProps(object from, object to)
        {
            CopyProperties(from, to);
        }

        /// <summary>
        /// Kopiert Properties von einem zum anderen Objekt
        /// </summary>
        /// <param name="from">Quelle</param>
        /// <param name="to">Ziel</param>
        public static void CopyProperties(object from, object to)
        {
            // Copies each public property of from onto the public property of the same name on to,
            // matching by name only. Reference-type values are shared between both objects, not
            // cloned. A target property without a setter or of an incompatible type makes SetValue
            // throw, and properties copied before that point stay copied.
            Type totype = to.GetType();
            foreach(var pi in from.GetType().GetProperties())
            {
                PropertyInfo targetinfo = totype.GetProperty(pi.Name);
                if(targetinfo != null)
                {
                    targetinfo.SetValue(to, pi.GetValue(from));
                }
            }
        }

        /// <summary>
        /// Gibt Typen die das Interface implementieren oder von der Klasse ableiten
        /// </summary>
        /// <param name="filterType">filter type</param>
        /// <returns></returns>
        public static List<Type> GetImplementationsOf(Type filterType)
        {
            // Returns every type in the loaded assemblies that implements the interface
            // filterType, equals it or derives from it, so filterType itself is included.
            // Assemblies are visited in order of their simple name. Only assemblies already loaded
            // into the current AppDomain are searched.
            List<Type> types = new List<Type>();
            var asmTypes = AppDomain.CurrentDomain.GetAssemblies().OrderBy(key => key.GetName().Name);
            foreach(var asm in asmTypes)
            {
                // An assembly whose GetTypes throws, for example because some of its types cannot
                // be loaded, contributes no types at all, not even the ones that did load.
                try
                {
                    foreach(var item in asm.GetTypes())
                    {
                        if(IsInstanceOf(item, filterType))
                            types.Add(item);
                    }
                }
                catch { } // Hack wenn Typen in Assembly nicht laden
            }
            return types;
        }

        /// <summary>
        /// instance must not be null; its runtime type is what gets checked.
        /// </summary>
        public static bool IsInstanceOf(object instance, Type t)
        {
            Type type = instance.GetType();
            return IsInstanceOf(type, t);
        }

        /// <summary>
        /// True when objType implements t, equals t or derives from t. Interfaces are compared
        /// exactly: a closed interface such as IList&lt;int&gt; matches, but its open definition
        /// IList&lt;&gt; is never found by the interface loop.
        /// </summary>
        public static bool IsInstanceOf(Type objType, Type t)
        {
            foreach(Type i in objType.GetInterfaces())
            {
                if(i == t)
                    return true;
            }
            // For a generic t a base type matches when it equals t or, for an open generic
            // definition t, when its own definition is t.
            while(objType != null)
            {
                if(t.IsGenericType)
                {
                    // This compares objType and objType's definition with t.
                    if(objType == t || (objType.IsGenericType && objType.GetGenericTypeDefinition() == t))
                        return true;
                }
                else
                {
                    if(objType == t)
                        return true;
                }
                // BaseType leads up to object and then to null, which ends the loop.
                objType = objType.BaseType;
            }
            return false;
        }

        /// <summary>
        /// Casts the result of the call to T. When the method is missing, the message string
        /// returned by the core overload makes this cast throw unless T accepts a string.
        /// </summary>
        public static T InvokeMethod<T>(object obj, string method, params object[] parameters)
        {
            return (T)InvokeMethod(obj, method, parameters);
        }

        /// <summary>
        /// Parameterless form; the empty type array makes GetMethod choose the overload without
        /// parameters.
        /// </summary>
        public static object InvokeMethod(object obj, string method)
        {
            return InvokeMethod(obj, method, new Type[] { }, new object[] { });
        }

        public static object InvokeMethod(object obj, string method, params object[] parameters)
        {
            Type[] types = new Type[parameters.Length];
            object[] args = new object[parameters.Length];
            for(int i = 0; i < parameters.Length; i++)
            {
                // Parameter types are taken from the runtime types of the values, so overloads are
                // chosen by what is passed: a boxed long selects Foo(long), not Foo(int). A null
                // argument has no runtime type and throws here.
                types[i] = parameters[i].GetType();
                args[i] = parameters[i];
            }
            return InvokeMethod(obj, method, types, parameters);
        }

        /// <summary>
        /// Looks up a public method on the runtime type of obj by the given parameter types and
        /// invokes it with parameters. When none matches, it returns a message string instead of
        /// throwing, for example "Method Save(Int32, String) not found for Type Order", and callers
        /// receive that string as the result.
        /// </summary>
        public static object InvokeMethod(object obj, string method, Type[] types, object[] parameters)
        {
            var mi = obj.GetType().GetMethod(method, types);
            object res = null;

            if(mi == null)
            {
                string msg = "Method " + method + "(@PARAMS@) not found for Type " + obj.GetType().Name;
                string paramList = "";
                foreach(var t in types)
                {
                    // Joins the short type names with ", " to fill the @PARAMS@ placeholder.
                    paramList += (paramList == "" ? "" : ", ") + t.Name;
                }
                res = msg.Replace("@PARAMS@", paramList);
            }
            else
            {
                if(obj != null)
                {
                    res = mi.Invoke(obj, parameters);
                }
            }
            return res;
        }
        public static object InvokeStaticMethod<T>(string method, params object[] parameters) => InvokeStaticMethod(typeof(T), method, parameters);
        /// <summary>
        /// Looks the method up by the runtime types of the arguments in three places, and the first
        /// non-null MethodInfo wins. The last place is t itself; for a Nullable t the underlying
        /// type is searched before that, so a static method of int can be reached through
        /// typeof(int?). The call passes no instance, so the method must be static.
        /// </summary>
        public static object InvokeStaticMethod(Type t, string method, params object[] parameters)
        {
            var mi = t.GetType().GetMethod(
                method,
                parameters.Select(p => p?.GetType()).ToArray()
            ) ?? Nullable.GetUnderlyingType(t)?.GetMethod(
                method,
                parameters.Select(p => p?.GetType()).ToArray()
            ) ?? t.GetMethod(
                method,
                parameters.Select(p => p?.GetType()).ToArray()
            );
            return mi.Invoke(null, parameters);
        }

        /// <summary>
        /// Finds an instance method by name among public and non-public members, closes its single
        /// generic parameter with genericType and invokes it. The name must be unique on the type,
        /// because an overloaded name makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        public static object GenericInvoke(object obj, string method, Type genericType, params object[] parameters)
        {
            MethodInfo method1 = obj.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo method2 = method1.MakeGenericMethod(genericType);
            object val = null;
            try
            {
                // Invoke wraps an exception from the called method in a TargetInvocationException,
                // and this catch wraps that again, so the original cause is two InnerException
                // levels down.
                val = method2.Invoke(obj, parameters);
            }
            catch(Exception e)
            {
                throw new Exception("Internal Error", e);
            }
            return val;
        }

        /// <summary>
        /// Picks among public overloads by comparing parameter type names, then closes the chosen
        /// method with genericType and invokes it. The comparison is a substring test on the name:
        /// a parameter declared IEnumerable&lt;T&gt; has the Name "IEnumerable`1", which contains
        /// the Name of any IEnumerable&lt;X&gt; given in types, so generic parameters match their
        /// closed forms.
        /// </summary>
        public static object GenericInvoke(object obj, string method, Type[] types, Type genericType, params object[] parameters)
        {
            object res = null;
            List<MethodInfo> methodList = obj.GetType().GetMethods().Where(m => m.Name == method).ToList();
            MethodInfo mi = null;
            foreach(var m in methodList)
            {
                bool sameParameters = true;
                // Overloads with a different parameter count are rejected before any names are
                // compared. The first overload that passes wins, in the order GetMethods returns
                // them.
                if(m.GetParameters().Count() == types.Count())
                {
                    for(var i = 0; i < m.GetParameters().Count(); i++)
                    {
                        if(!m.GetParameters()[i].ParameterType.Name.Contains(types[i].Name)) // IEnumerable<SpartenDirectory> interpretiert als IEnumerable`1 -> ab erstem Vorkommen von SameType.Name checken
                        {
                            sameParameters = false;
                            break;
                        }
                    }
                }
                else sameParameters = false;
                if(sameParameters)
                {
                    mi = m;
                    break;
                }
            }
            try
            {
                // If no overload matched, mi is null, and the resulting failure is reported
                // through the same wrapped exception as a failing call.
                res = mi.MakeGenericMethod(genericType).Invoke(obj, parameters);
            }
            catch(Exception e)
            {
                throw new Exception("Error invoking Method " + method + " of generic Type " + genericType.Name, e);
            }
            return res;
        }

        /// <summary>
        /// Copies each public read-write property of source's runtime type onto destination, which
        /// must be of that type or derive from it; any other destination raises
        /// NotImplementedException. Properties that only a derived destination has are left
        /// untouched, because only sourceType's properties are enumerated.
        /// </summary>
        public static void CloneProperties(object source, object destination)
        {
            Type sourceType = source.GetType();
            if(IsInstanceOf(destination, sourceType))
            {
                foreach(var pi in sourceType.GetProperties())
                {
                    if(pi.CanRead && pi.CanWrite)
                    {
                        object val = pi.GetValue(source, null);
                        pi.SetValue(destination, val, null);
                    }
                }
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Gibt den generischen Typ zurück
        /// </summary>
        /// <param name="t">Ein Typ mit Generic-Parametern</param>
        /// <returns>Typ des ersten Generischen Parameters</returns>
        public static Type GetGenericType(Type t)
        {
            // Shorthand for the first generic argument, for example Int32 for List<Int32>. A
            // non-generic type has no arguments, so the index lookup throws.
            return GetGenericType(t, 0);
        }
        /// <summary>
        /// Gibt den generischen Typ zurück
        /// </summary>
        /// <param name="t">Ein Typ mit Generic-Parametern</param>
        /// <param name="index">Index des Generischen Parameters</param>
        /// <returns>Typ des generischen Parameters</returns>
        public static Type GetGenericType(Type t, int index)
        {
            // For Dictionary<String, Int32>, index 0 gives String and index 1 gives Int32; an
            // index outside the argument count throws IndexOutOfRangeException.
            var list = t.GetGenericArguments();
            return list[index];
        }

        /// <summary>
        /// Holt einen Typen z.B. <Views.TestView, Views>
        /// Es wird "Views.TestView, Assembly-CSharp" als möglicher
        /// Name von "Views.TestView, Views" unterstützt.
        /// </summary>
        /// <returns>Der Typ oder null</returns>
        /// <param name="name">Typname mit Assembly-Name</param>
        public static Type GetTypeByName(string name)
        {
            Type t = null;
            if(!string.IsNullOrEmpty(name))
            {
                // First tries the name as given, which covers assembly-qualified names and types
                // in the calling assembly or the core library.
                t = Type.GetType(name);
                if(t == null)
                {
                    // Then tries growing dot-separated prefixes of the name as the assembly name.
                    // For "Views.TestView" it tries "Views.TestView, Views" and then
                    // "Views.TestView, Views.TestView", stopping at the first hit and leaving null
                    // if none resolves.
                    var parts = name.Split('.');
                    string assembly = "";
                    int i = 0;
                    while(t == null && i < parts.Length)
                    {
                        assembly += (assembly == "" ? "" : ".") + parts[i];
                        t = Type.GetType(name + ", " + assembly);
                        i++;
                    }
                }
            }
            return t;
        }

        public static T NewInstance<T>()
        {
            Type type = typeof(T);
            // Calls the public parameterless constructor; for a type without one GetConstructor
            // returns null and the call fails.
            return (T)type.GetConstructor(new Type[] { }).Invoke(new object[] { });
        }

        /// <summary>
        /// Goes through the constructor lookup by argument runtime types below.
        /// </summary>
        public static T NewInstance<T>(params object[] p) => (T)NewInstance(typeof(T), p);

        public static object NewInstance(Type t)
        {
            return t.GetConstructor(new Type[] { }).Invoke(new object[] { });
        }

        public static object NewInstance(Type t, params object[] p)
        {
            Type[] types = new Type[p.Length];
            object[] parameter = new object[p.Length];
            int i = 0;
            foreach(var param in p)
            {
                // Constructor overloads are chosen by the runtime types of the arguments, so every
                // argument must be non-null.
                types[i] = param.GetType();
                parameter[i] = param;
                i++;
            }
            return t.GetConstructor(types).Invoke(parameter);
        }

        /// <summary>
        /// Loads the assembly by name and uses the type's public parameterless constructor.
        /// </summary>
        public static object NewInstance(string assembly, string typename)
        {
            return NewInstance(assembly, typename, new Type[] { }, new object[] { });
        }

        /// <summary>
        /// Closes the generic definition found under typename with genericTypes and creates it
        /// through its parameterless constructor. typename needs the arity suffix, for example
        /// "System.Collections.Generic.List`1", because Assembly.GetType expects the metadata name.
        /// </summary>
        public static object NewGenericInstance(string assembly, string typename, Type[] genericTypes)
        {
            Assembly asm = Assembly.Load(assembly);
            Type type = asm.GetType(typename);
            Type genType = type.MakeGenericType(genericTypes);
            return NewInstance(genType);
        }

        /// <summary>
        /// Closes t with genericTypes, then picks the constructor by the runtime types of p.
        /// </summary>
        public static object NewGenericInstance(Type t, Type[] genericTypes, params object[] p)
        {
            var genType = t.MakeGenericType(genericTypes);
            return NewInstance(genType, p);
        }

        public static object NewInstance(System.Reflection.Assembly assembly, string typeName, params object[] p)
        {
            var type = assembly.GetType(typeName);
            return NewInstance(type, p);
        }

        public static object NewInstance(string assembly, string typename, Type[] types, object[] parameters)
        {
            Assembly asm = Assembly.Load(assembly);
            Type type = asm.GetType(typename);
            object res = null;
            if(type == null)
            {
                throw new Exception("Type " + typename + " not found!");
            }
            // The constructor is chosen by the given types, which can be wider than the runtime
            // types of parameters, for example object for a string argument.
            ConstructorInfo ctor = type.GetConstructor(types);
            res = ctor.Invoke(parameters);
            return res;
        }

        /// <summary>
        /// Dict to Json.
        /// </summary>
        /// <param name="dict">Dictionary.</param>
        public static string ToJson(System.Collections.IDictionary dict)
        {
            return "{}";
        }

        /// <summary>
        /// Lists the public instance properties declared directly on obj's runtime type, sorted by
        /// name, as "Name = value" lines ending in CRLF, with "NULL" for null values. DeclaredOnly
        /// leaves inherited properties out.
        /// </summary>
        public static string ObjDump(object obj)
        {
            string res = "";
            var t = obj.GetType();
            foreach(var pi in t.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).OrderBy(key => key.Name))
            {
                try
                {
                    var val = pi.GetValue(obj, null);
                    res += pi.Name + " = " + (val == null ? "NULL" : val.ToString());
                }
                catch(Exception e)
                {
                    // A getter that throws, including an indexer read without an index, puts its
                    // exception message in place of the value instead of aborting the dump.
                    res += pi.Name + " = " + e.Message;
                }
                res += "\r\n";
            }
            return res;
        }
        #endregion

        #region GetInfos von Membern

        /// <summary>
        /// Returns the member read by a lambda such as x =&gt; x.Name. For a value-type member the
        /// compiler wraps the access in a conversion to object; the loop strips it, so x =&gt;
        /// x.Age works too. The member is then looked up by name on the static type of the
        /// expression it is read from, among instance, static, public and non-public members, with
        /// the expression's own Member as fallback. Any other body, such as a method call, gives
        /// null.
        /// </summary>
        public static MemberInfo GetMember<T>(System.Linq.Expressions.Expression<Func<T, object>> ex)
        {
            var expression = ex.Body;
            while(expression is System.Linq.Expressions.UnaryExpression ue)
            {
                expression = ue.Operand;
            }
            var memberExpression = expression as System.Linq.Expressions.MemberExpression;
            return memberExpression?.Member?.Name == null
                ? null
                : memberExpression?.Expression?.Type?
                .GetMember(memberExpression.Member.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?
                .FirstOrDefault()
                ?? memberExpression?.Member;
        }

        /// <summary>
        /// Null when the lambda reads a property rather than a field.
        /// </summary>
        public static FieldInfo GetField<T>(System.Linq.Expressions.Expression<Func<T, object>> ex)
        {
            return GetMember<T>(ex) as System.Reflection.FieldInfo;
        }

        /// <summary>
        /// Instance properties of the runtime type, public and non-public; GetProperties does not
        /// return private properties declared in base classes.
        /// </summary>
        public static List<PropertyInfo> GetAllProperties(object obj)
        {
            var t = obj.GetType();
            var infos = new List<PropertyInfo>();
            foreach(var prop in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                infos.Add(prop);
            }
            return infos;
        }

        /// <summary>
        /// Null when the lambda reads a field rather than a property.
        /// </summary>
        public static PropertyInfo GetProperty<T>(System.Linq.Expressions.Expression<Func<T, object>> ex)
        {
            return GetMember<T>(ex) as System.Reflection.PropertyInfo;
        }

        /// <summary>
        /// Instance methods of the runtime type, public and non-public, including property and
        /// event accessors; private methods of base classes are not returned.
        /// </summary>
        public static List<MethodInfo> GetAllMethods(object obj)
        {
            var t = obj.GetType();
            var infos = new List<MethodInfo>();

            BindingFlags instance =  BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach(var method in t.GetMethods(instance))
            {
                infos.Add(method);
            }
            return infos;
        }
        #endregion

        #region FAST METHODS

        /// <summary>
        /// Untyped accessor shapes produced below, which call a property's accessor through a bound
        /// delegate instead of PropertyInfo.GetValue or SetValue.
        /// </summary>
        public delegate object GetValueDelegate(object target);
        public delegate void SetValueDelegate(object target, object value);

        /// <summary>
        /// Binds the getter as an open instance delegate, so the target arrives with each call as
        /// the first argument. The target is cast to TTarget and the result is boxed to object, so
        /// an int property returns a boxed Int32. For a struct TTarget the delegate cannot be
        /// bound.
        /// </summary>
        public static GetValueDelegate CreateGetValueDelegate<TTarget, TReturn>(MethodInfo method)
        {
            Func<TTarget, TReturn> getter =
               (Func<TTarget, TReturn>)Delegate.CreateDelegate(typeof(Func<TTarget, TReturn>), method);
            return target => getter((TTarget)target);
        }

        public static GetValueDelegate CreateGetValueDelegate(PropertyInfo propertyInfo)
        {
            // Reflection on ClassTools finds the generic overload above, the only one taking a
            // MethodInfo, and closes it at runtime so a typed delegate can be built for a
            // PropertyInfo known only at runtime. GetGetMethod(true) also returns private getters.
            MethodInfo method = typeof(ClassTools).GetMethod("CreateGetValueDelegate", new Type[] { typeof(MethodInfo) });
            // ReflectedType is the type the PropertyInfo was obtained from, which may be a
            // subclass of the declaring type.
            MethodInfo genericMethod = method.MakeGenericMethod(propertyInfo.ReflectedType, propertyInfo.PropertyType);
            return (GetValueDelegate)genericMethod.Invoke(null, new object[] { propertyInfo.GetGetMethod(true) });
        }

        /// <summary>
        /// Setter counterpart of the getter binding above. The class constraint makes closing this
        /// method with a struct target fail in CreateSetValueDelegate.
        /// </summary>
        public static SetValueDelegate CreateSetValueDelegate<TTarget, TParam>(MethodInfo method) where TTarget : class
        {
            var setter = (Action<TTarget, TParam>)Delegate.CreateDelegate(typeof(Action<TTarget, TParam>), method);
            if(Nullable.GetUnderlyingType(typeof(TParam)) != null)
            {
                // Nullable
                return (target, param) => setter((TTarget)target, (TParam)param);
            }
            else
            {
                // For a non-nullable TParam, null becomes default(TParam), so null written to an
                // int property stores 0 while a string property receives null. (TParam)param
                // unboxes exactly, so a boxed long passed to an int property throws
                // InvalidCastException; no conversion takes place.
                return (target, param) => setter((TTarget)target, param == null ? default(TParam) : (TParam)param);
            }
        }

        public static SetValueDelegate CreateSetValueDelegate(PropertyInfo propertyInfo)
        {
            // Same runtime closing as for the getter; GetSetMethod(true) also returns private
            // setters.
            MethodInfo method = typeof(ClassTools).GetMethod("CreateSetValueDelegate", new Type[] { typeof(MethodInfo) });
            MethodInfo genericMethod = method.MakeGenericMethod(propertyInfo.ReflectedType, propertyInfo.PropertyType);
            return (SetValueDelegate)genericMethod.Invoke(null, new object[] { propertyInfo.GetSetMethod(true) });
        }

        #endregion

        #region c# Type-String

        /// <summary>
        /// Builds an assembly-qualified name that carries only the assembly's simple name, without
        /// version, culture or key token, so the string does not depend on a specific assembly
        /// version. Generic arguments are rebuilt recursively in the same form. Example:
        /// List&lt;int&gt; gives "System.Collections.Generic.List`1[[System.Int32, X]], X", where X
        /// is the simple name of the core library assembly.
        /// </summary>
        public static string FullNameWithoutVersion(Type t)
        {
            string name;
            int index;
            if((index = t.FullName.IndexOf('`')) != -1)
            {
                // index + 2 keeps the backtick and one arity digit, for example "List`1", and
                // drops the argument list that FullName appends with versions.
                name = t.FullName.Substring(0, index + 2);
                name += "[";
                bool first = true;
                foreach(var genType in t.GetGenericArguments())
                {
                    if(first)
                        first = false;
                    else
                        name += ", ";
                    name += "[" + FullNameWithoutVersion(genType) + "]";
                }
                name += "], " + t.Assembly.GetName().Name;
            }
            else
                name = t.FullName + ", " + t.Assembly.GetName().Name;
            return name;
        }

        /// <summary>
        /// Gibt den Namen des Types so wie in C# üblich zurück
        /// </summary>
        /// <param name="type">Typ</param>
        public static string GetCSharpName(Type type, bool addNamespace = false)
        {
            // Builds a readable name. Nullable types get "?", arrays "[]", pointers "*", and
            // generic types angle brackets, for example Dictionary<String, Int32>. The listed
            // primitives use their CLR names (Boolean, Int32, Decimal, String, Object) rather than
            // C# keywords. Other non-generic types use FullName, or Name when FullName is empty,
            // as it is for generic parameters.
            string str;
            if(Nullable.GetUnderlyingType(type) is Type nullableT)
                str = GetCSharpName(nullableT) + "?";
            else if(type.IsArray)
                str = GetCSharpName(type.GetElementType()) + "[]";
            else if(type.IsPointer)
                str = GetCSharpName(type.GetElementType()) + "*";
            else if(type == typeof(void))
                str = "void";
            else if(type == typeof(bool) || type == typeof(Boolean))
                str = "Boolean";
            else if(type == typeof(int) || type == typeof(Int32))
                str = "Int32";
            else if(type == typeof(decimal) || type == typeof(Decimal))
                str = "Decimal";
            else if(type == typeof(string) || type == typeof(String))
                str = "String";
            else if(type == typeof(object) || type == typeof(Object))
                str = "Object";
            else if(type.IsGenericType && type.Name.Contains('`'))
            {
                int index;
                if((index = type.Name.IndexOf('`')) != -1)
                {
                    // Name is used here, not FullName, so generic types come out without a
                    // namespace unless addNamespace adds one. The nested calls never pass
                    // addNamespace on.
                    str = type.Name.Substring(0, index);
                    str += "<";
                    bool first = true;
                    foreach(var genType in type.GetGenericArguments())
                    {
                        if(first)
                            first = false;
                        else
                            str += ", ";
                        str += GetCSharpName(genType);
                    }
                    str += ">";
                }
                else
                    str = type.Name;
            }
            else
                str = String.IsNullOrWhiteSpace(type.FullName) ? type.Name : type.FullName;
            // Prefixes the namespace unless the type is primitive or the name already starts with
            // it. Traced: int stays "Int32", string becomes "System.String", int? becomes
            // "System.Int32?" because Nullable is not primitive, and List<int> becomes
            // "System.Collections.Generic.List<Int32>".
            if(addNamespace && !type.IsPrimitive && !str.StartsWith(type.Namespace))
                str = type.Namespace + "." + str;
            return str;
        }

        #endregion

        /// <summary>
        /// Maps an event accessor back to its event: a special-name method "add_Changed" or
        /// "remove_Changed" yields the event Changed declared on the same type. The lookup searches
        /// static or instance members to match the accessor. Any other method, or null, gives null.
        /// </summary>
        public static EventInfo GetEventInfo(MethodBase method)
        {
            EventInfo res = null;
            if(method != null && method.IsSpecialName)
            {
                if(method.Name.StartsWith("add_"))
                {
                    res = method.DeclaringType
                            .GetEvent(
                                method.Name.Substring("add_".Length),
                                (method.IsStatic ? BindingFlags.Static : BindingFlags.Instance)
                                | BindingFlags.DeclaredOnly
                                | BindingFlags.Public
                                | BindingFlags.NonPublic
                            );
                }
                else if(method.Name.StartsWith("remove_"))
                {
                    res = method.DeclaringType
                            .GetEvent(
                                method.Name.Substring("remove_".Length),
                                (method.IsStatic ? BindingFlags.Static : BindingFlags.Instance)
                                | BindingFlags.DeclaredOnly
                                | BindingFlags.Public
                                | BindingFlags.NonPublic
                            );
                }

            }
            return res;
        }

        /// <summary>
        /// Maps a property accessor back to its property, using the accessor's signature so that
        /// overloaded indexers are told apart. For get_ the return type is the property type and
        /// every parameter is an index. For set_ the last parameter is the value, so set_Item(int,
        /// string) finds the indexer Item of type String with one Int32 index.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(MethodBase method)
        {
            PropertyInfo res = null;
            if(method != null && method.IsSpecialName)
            {
                if(method.Name.StartsWith("get_"))
                {
                    res = method.DeclaringType.GetProperty(
                                method.Name.Substring("get_".Length),
                                (method.IsStatic ? BindingFlags.Static : BindingFlags.Instance)
                                | BindingFlags.DeclaredOnly
                                | BindingFlags.Public
                                | BindingFlags.NonPublic,
                                null,
                                ((MethodInfo)method).ReturnType,
                                method.GetParameters().Select(p => p.ParameterType).ToArray(),
                                null
                            );
                }
                else if(method.Name.StartsWith("set_"))
                {
                    res = method.DeclaringType.GetProperty(
                                method.Name.Substring("set_".Length),
                                (method.IsStatic ? BindingFlags.Static : BindingFlags.Instance)
                                | BindingFlags.DeclaredOnly
                                | BindingFlags.Public
                                | BindingFlags.NonPublic,
                                null,
                                method.GetParameters().Select(p => p.ParameterType).LastOrDefault(),
                                method.GetParameters().Take(method.GetParameters().Length - 1).Select(p => p.ParameterType).ToArray(),
                                null
                            );
                }
            }
            return res;
        }

        public static System.Diagnostics.StackTrace GetStackTrace()
        {
            // Skipping one frame drops GetStackTrace itself, so the trace starts at its caller.
            return new System.Diagnostics.StackTrace(1);
        }
        /// <summary>
        /// Determines whether the specified value is number.
        /// </summary>
        /// <returns><c>true</c> if the specified value is number; otherwise, <c>false</c>.</returns>
        /// <param name="value">Value.</param>
        public static bool IsNumber(object value)
        {
            // True only for boxed built-in numeric types; char, bool, numeric strings and null
            // give false. A nullable number that has a value counts, since it is boxed as its
            // underlying type.
            return value is sbyte
                    || value is byte
                    || value is short
                    || value is ushort
                    || value is int
                    || value is uint
                    || value is long
                    || value is ulong
                    || value is float
                    || value is double
                    || value is decimal;
        }
    }

}
