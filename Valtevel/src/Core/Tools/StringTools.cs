/*
 * Serializes values to JSON text by hand and describes API types as JSON. ToJsonValue picks a
 * rendering by runtime type, recursing into list elements and into properties marked ApiProperty,
 * and hands Type values to ToJsonDocumentary. Which properties, references and lists appear
 * depends on each attribute's Role and on the optional ISecurityContext, which is passed unchanged
 * through every recursive call. ToJson wraps one value under a key, and GetPropertyName supplies
 * the type names shown in the documentation.
 */
using Valtevel.Core.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Valtevel.Core.Tools
{
    public class StringTools : Valtevel.Tools.StringTools
    {
        /// <summary>
        /// Converts the given object to a json string
        /// </summary>
        /// <param name="o">Object</param>
        /// <param name="securityContext">SecurityContext</param>
        /// <returns></returns>
        public static string ToJsonValue(object o, ISecurityContext securityContext = null)
        {
            
            // Simple types
            if (o == null || o is DBNull)
            {
                return "null";
            }
            else if (o is byte[])
            {
                var barr = (byte[])o;
                // Capacity is two characters per byte; for the bytes 0x0A and 0xFF the loop writes
                // 0aff and the method returns 0x0aff, without quotes.
                var hex = new System.Text.StringBuilder(barr.Length * 2);
                foreach (byte b in barr) hex.AppendFormat("{0:x2}", b);
                return "0x" + hex.ToString();
            }
            else if (o is bool)
            {
                return ((bool)o) ? "true" : "false";
            }
            else if (o is double || o is decimal || o is float)
            {
                // ToString follows the current culture, so a decimal comma is turned into a point:
                // 1,5 becomes 1.5.
                return o.ToString().Replace(',', '.');
            }
            else if (o is int || o is long || o is short)
            {
                return o.ToString();
            }
            else if (o.GetType().IsEnum)
            {
                // An enum is rendered as the number of its underlying type.
                return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())) + "";
            }
            else if (o is DateTime)
            {
                // Dates are quoted and formatted with the translator's DateTimeFormat, so the text
                // depends on that setting.
                return "\"" + ((DateTime)o).ToString(Globals.Translator.DateTimeFormat) + "\"";
            }
            else if (o is String)
            {
                // Backslashes are doubled before quotes are escaped; the other order would also
                // double the backslash added for each quote. Input a"b\ becomes "a\"b\\" including
                // the surrounding quotes.
                return "\"" + ((string)o).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            }
            // Type (documentary)
            else if (o is Type)
            {
                // A Type value is not serialized as an object but replaced by its API
                // documentation.
                return ToJsonDocumentary((Type)o, securityContext);
            }
            else
            {
                // List
                var enumerable = o as IEnumerable;
                // This test must stay after the string and byte[] branches because both are
                // IEnumerable and would otherwise be written element by element; each element is
                // serialized recursively and joined with a comma and a space.
                if (enumerable != null)
                {
                    return "[" + string.Join(", ", enumerable.Cast<object>().Select((obj) => ToJsonValue(obj, securityContext))) + "]";
                }
                // Objects
                else
                {

                    var type = o.GetType();
                    var buffer = new StringBuilder();
                    // Values are collected per output name before writing, so two properties
                    // mapped to the same name keep only the last one, and the output is sorted by
                    // name rather than by reflection order.
                    var buffer2 = new Dictionary<string, string>();
                    // NonPublic is included, so attributed non-public instance properties are
                    // serialized too.
                    var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    bool first = true;

                    // The optional class block, switched on by
                    // PanConfig.Json.ShowClassDescription, is written first with the full type
                    // name and, for persistent objects, the data manager name and PrimaryWhere.
                    buffer.Append("{");

                    // Class Descriptiv
                    if (PanConfig.Json.ShowClassDescription)
                    {

                        // Class properties
                        buffer.Append("\"class\": {");
                        buffer.Append("\"name\": \"" + type.FullName + "\", ");
                        if (o is PersistentObject)
                        {
                            var persistentObject = o as PersistentObject;
                            buffer.Append("\"datamanager\": \"" + persistentObject.DataManager.Name + "\", ");
                            buffer.Append("\"primarywhere\": \"" + persistentObject.PrimaryWhere + "\", ");
                        }
                        
                        // References
                        buffer.Append("\"references\": {");
                        // References are written in property-name order; each maps its output name
                        // to a slash plus the lowercased name, or to null when the property
                        // currently holds null, e.g. a set property Customer with no attribute
                        // name gives "Customer": "/customer".
                        foreach (var p in type.GetProperties(flags).Where(p => p.GetCustomAttribute<ApiReference>() != null).OrderBy(p => p.Name))
                        {
                            var reference = p.GetCustomAttribute<ApiReference>();

                            // A Role here is checked as one role name; with no security context
                            // the null-conditional call yields null, which is not true, so the
                            // reference is hidden.
                            bool hasRight = string.IsNullOrEmpty(reference.Role) || securityContext?.HasRole(reference.Role) == true;
                            if (hasRight)
                            {
                                string name = string.IsNullOrEmpty(reference.Name) ? p.Name : reference.Name;

                                var propValue = p.GetValue(o);
                                buffer.Append((first ? "" : ", ") + "\"" + name + "\": " + (propValue == null ? "null" : "\"/" + name.ToLower() + "\""));

                                first = false;
                            }
                        }
                        buffer.Append("}, ");

                        
                        // Lists
                        first = true;
                        buffer.Append("\"lists\": {");
                        // Lists always get a link whatever the property holds, and their Role is
                        // likewise checked as a single name, not split at commas.
                        foreach (var p in type.GetProperties(flags).Where(p => p.GetCustomAttribute<ApiList>() != null).OrderBy(p => p.Name))
                        {
                            var list = p.GetCustomAttribute<ApiList>();

                            bool hasRight = string.IsNullOrEmpty(list.Role) || securityContext?.HasRole(list.Role) == true;
                            if (hasRight)
                            {
                                string name = string.IsNullOrEmpty(list.Name) ? p.Name : list.Name;
                                buffer.Append((first ? "" : ", ") + "\"" + name + "\": \"/" + name.ToLower() + "\"");

                                first = false;
                            }
                        }
                        buffer.Append("}");

                        buffer.Append("}");
                        // Set so the first serialized property gets a leading comma after the
                        // class block.
                        first = false;

                    }


                    // Properties
                    foreach (var p in type.GetProperties(flags).Where(p =>
                    {
                        return p.GetCustomAttribute<ApiProperty>() != null;
                    }))
                    {
                        var prop = p.GetCustomAttribute<ApiProperty>();


                        // Property roles may be comma-separated and any one of them is enough:
                        // Role "Admin, Sales" is split, trimmed and grants access to a holder of
                        // Sales. Without a security context every check fails.
                        bool hasRight = string.IsNullOrEmpty(prop.Role);
                        if(!hasRight)
                        {
                            var roles = prop.Role.Split(',');
                            foreach(var role in roles)
                            {
                                hasRight |= securityContext?.HasRole(role.Trim()) == true;
                            }
                        }

                        if (hasRight)
                        {
                            string name = string.IsNullOrEmpty(prop.Name) ? p.Name : prop.Name;
                            var propValue = p.GetValue(o);

                            // Values anders auflösen?
                            if (!string.IsNullOrEmpty(prop.Resolve) && propValue != null)
                            {
                                // When Resolve is set, the value is replaced by the result of
                                // ClassTools.Resolve before serialization; null values skip this
                                // step.
                                propValue = Valtevel.Tools.ClassTools.Resolve(propValue, prop.Resolve);
                            }


                            // Recursion carries the same security context, so nested objects are
                            // filtered by the same roles.
                            buffer2[name] = ToJsonValue(propValue, securityContext);
                        }
                    }

                    foreach (var kv in buffer2.OrderBy(p => p.Key))
                    {
                        buffer.Append((first ? "" : ",") + "\"" + kv.Key + "\": " + kv.Value);
                        first = false;
                    }

                    buffer.Append("}");
                    return buffer.ToString();
                }
            }
        }

        /// <summary>
        /// Converts the given key and object to a json string
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="obj">Object</param>
        /// <returns>Json</returns>
        public static string ToJson(string key, object obj, ISecurityContext securityContext = null)
        {
            var buffer = new StringBuilder();
            buffer.Append("{");
            // Wraps one value as a single-member object: key user with value 5 gives {"user": 5}.
            buffer.Append("\"" + key + "\": " + ToJsonValue(obj, securityContext));
            buffer.Append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Gets the json documentation for the given type
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="securityContext">SecurityContext</param>
        /// <returns>Json documentary</returns>
        public static string ToJsonDocumentary(Type type, ISecurityContext securityContext = null)
        {
            // Builds an object with the members class, Properties, References and Lists; each
            // section keys properties by their CLR name, not the attribute name, and gives their
            // type from GetPropertyName.
            var buffer = new StringBuilder();
            var dict = new Dictionary<string, string>();
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            bool first = true;
            // Only properties with at least one of the three API attributes are considered; a
            // property carrying several of them appears in each matching section.
            var props = type.GetProperties(flags).Where(p => p.GetCustomAttribute<ApiProperty>() != null || p.GetCustomAttribute<ApiReference>() != null || p.GetCustomAttribute<ApiList>() != null);
            buffer.Append("{");

            // Class properties
            buffer.Append("\"class\" : {");
            // Without an ApiClass attribute only the type's own name is written, with no
            // Description.
            var cAttr = type.GetCustomAttribute<ApiClass>();
            if (cAttr != null)
            {
                buffer.Append("\"Name\" :\"" + cAttr.Name + "\",");
                buffer.Append("\"Description\" :\"" + cAttr.Description + "\"");
            }
            else
            {
                buffer.Append("\"Name\" :\"" + type.Name + "\"");
            }
            buffer.Append("},");

            // Properties
            buffer.Append("\"Properties\" : {");
            foreach (var p in props.Where(p => p.GetCustomAttribute<ApiProperty>() != null))
            {
                var pAttr = p.GetCustomAttribute<ApiProperty>();
                var rAttr = p.GetCustomAttribute<ApiReference>();
                buffer.Append((first ? "" : ",") + "\"" + p.Name + "\": ");
                buffer.Append("{");

                // For generic properties the first generic argument is shown, so a List<Order>
                // property is documented as Order.
                buffer.Append("\"Type\" :\"" + GetPropertyName(p) + "\",");

                if (pAttr != null)
                {
                    buffer.Append("\"Name\" :\"" + pAttr.Name + "\",");
                    buffer.Append("\"Description\" :\"" + pAttr.Description + "\"");
                }
                else if (rAttr != null)
                {
                    buffer.Append("\"Name\" :\"" + rAttr.Name + "\",");
                    buffer.Append("\"Description\" :\"" + rAttr.Description + "\"");
                }

                buffer.Append("}");
                first = false;
            }
            buffer.Append("},");


            first = true;
            // References
            buffer.Append("\"References\" : {");
            foreach (var p in props.Where(p => p.GetCustomAttribute<ApiReference>() != null))
            {
                var pAttr = p.GetCustomAttribute<ApiReference>();
                buffer.Append((first ? "" : ",") + "\"" + p.Name + "\": ");
                buffer.Append("{");

                buffer.Append("\"Type\" :\"" + GetPropertyName(p) + "\",");

                if (pAttr != null)
                {
                    buffer.Append("\"Name\" :\"" + pAttr.Name + "\",");
                    buffer.Append("\"Description\" :\"" + pAttr.Description + "\"");
                }

                buffer.Append("}");
                first = false;
            }
            buffer.Append("},");

            buffer.Append("\"Lists\" : {");
            first = true;
            // Lists
            foreach (var p in props.Where(p => p.GetCustomAttribute<ApiList>() != null))
            {
                var pAttr = p.GetCustomAttribute<ApiList>();
                buffer.Append((first ? "" : ",") + "\"" + p.Name + "\": ");
                buffer.Append("{");

                buffer.Append("\"Type\" :\"" + GetPropertyName(p) + "\",");

                if (pAttr != null)
                {
                    // List entries carry only Type and Name, no Description.
                    buffer.Append("\"Name\" :\"" + pAttr.Name + "\"");
                    buffer.Append("}");
                }

                first = false;
            }
            buffer.Append("}");


            buffer.Append("}");


            var str = buffer.ToString();

            return str;
        }

        /// <summary>
        /// Returns the first generic argument's name for generic types, otherwise the type's own
        /// name: Nullable&lt;int&gt; gives Int32, Dictionary&lt;string,int&gt; gives String, and an
        /// Order[] array, not being generic, gives Order[].
        /// </summary>
        public static string GetPropertyName(PropertyInfo info)
        {
            string name = "";
            if(info.PropertyType.IsGenericType)
            {
                name = info.PropertyType.GetGenericArguments()[0].Name;
            }
            else
            {
                name = info.PropertyType.Name;
            }

            return name;
        }

    }
}
