/*
 * Serves REST calls for one persistent class through a DataManager. GET either searches with a
 * where-clause built from the query parameters or walks a dotted path from one object into its
 * annotated members; PUT updates or creates, POST creates, and DELETE removes. The constructor
 * gathers the type's ApiProperty, ApiReference and ApiList properties once, and Fill and
 * ResolveParameterQuery match JSON keys and parameters against those lists without regard to case.
 * Storage calls go through DataManager.GenericInvoke with method names such as Get, GetWhere and
 * Create, using Type as the generic argument.
 */
using System;
using Valtevel.Core.Data;
using System.Reflection;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Valtevel.Extensions;
using Valtevel.Tools;
using Valtevel.Tools.Json;

namespace Valtevel.Web.Rest
{
    public class PersistentObjectHandler : AbstractRestHandler
    {
        public DataManager DataManager { get; set; }
        public Type Type { get; set; }

        /// <summary>
        /// Each search starts from this condition, and every parameter condition is appended with "
        /// AND ". With the default "1=1", a search with no usable parameters passes just "1=1" to
        /// GetWhere.
        /// </summary>
        public string SQLFilter { get; set; } = "1=1";
        
        /// <summary>
        /// Upper bound on the number of dot-separated segments in a GET id, counting the first one;
        /// null means no bound. For example, with 3, "x.5.items" is resolved but "x.5.items.0"
        /// makes Get return null.
        /// </summary>
        public int? AllowedPathLength { get; set; } = null;
        /// <summary>
        /// When true, a PUT to an id with no stored object creates a new object instead of
        /// answering 404.
        /// </summary>
        public bool CreateOnPut { get; set; } = true;
        /// <summary>
        /// Lets a search value start with "<" or ">" to compare instead of LIKE.
        /// </summary>
        public bool AllowCustomOperator { get; set; } = false;

        public ApiClass ApiClass { get; set; }

        /// <summary>
        /// These three lists are filled once in the constructor from instance properties, public or
        /// not. Fill searches them in the order properties, references, lists.
        /// </summary>
        public List<PropertyInfo> ApiProperties { get; set; }
        public List<PropertyInfo> ApiReferences { get; set; }
        public List<PropertyInfo> ApiLists { get; set; }

        public PersistentObjectHandler(DataManager dataManager, Type type)
        {
            this.DataManager = dataManager;
            this.Type = type;
            ApiClass = type.GetCustomAttribute<ApiClass>();
            ApiProperties = type.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.GetCustomAttribute(typeof (ApiProperty)) != null)
                .ToList();
            ApiReferences = type.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.GetCustomAttribute(typeof (ApiReference)) != null)
                .ToList();
            ApiLists = type.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.GetCustomAttribute(typeof (ApiList)) != null)
                .ToList();
        }


        /// <summary>
        /// One segment means a search; more segments address one object and then a path inside it.
        /// For example, "orders.12.items.0.product" loads object 12, then takes its "items" member,
        /// then element 0 of that list, then that element's "product" member.
        /// </summary>
        public override object Get(IWebPage owner, string ressourceId)
        {
            string[] split = ressourceId.Split('.');
            
            if (split.Length == 1)
            {
                // SEARCH
                string sql = this.SQLFilter;
                // Parameters with blank keys are skipped. An empty condition, such as one for a
                // key that cannot be resolved, adds nothing to the SQL.
                foreach (var kvp in owner.Parameters.Where(p => !string.IsNullOrWhiteSpace(p.Key)))
                {
                    var condition = ResolveParameterQuery(kvp.Key, kvp.Value);
                    sql += String.IsNullOrWhiteSpace(condition) ? "" : " AND " + condition;
                }
    
                return DataManager.GenericInvoke("GetWhere", Type, sql);
            }
            else if (AllowedPathLength == null || split.Length <= AllowedPathLength)
            {
                // The first segment is never read. The second must parse as an int, or int.Parse
                // throws FormatException.
                object current = DataManager.GenericInvoke("Get", Type, int.Parse(split[1]));

                for (int i = 2; i < split.Length; i++)
                {
                    string part = split[i];
                    // Any enumerable current value, a string included, is indexed by position. A
                    // non-numeric segment throws, and an index past the end throws from ElementAt.
                    if (current is IEnumerable listValues)
                    {
                        int index = Int32.Parse(part); 
                        current = listValues.Cast<object>().ElementAt(index);  
                    }
                    else 
                    {
                        // The segment is compared, ignoring case, with the ApiReference name when
                        // one is set and otherwise with the property name. ApiProperty and ApiList
                        // names are not used here, unlike in Fill.
                        var next = current.GetType().GetProperties(
                            BindingFlags.Instance 
                            | BindingFlags.Public
                            | BindingFlags.NonPublic)
                            .Where(p => p.GetCustomAttribute<ApiReference>() != null
                                || p.GetCustomAttribute<ApiProperty>() != null
                                || p.GetCustomAttribute<ApiList>() != null)
                            .FirstOrDefault(p => ((p.GetCustomAttribute<ApiReference>()?.Name?.ToLower()
                            ?? p.Name.ToLower()) == part.ToLower()));
                            
                        if (next != null)
                        {
                            current = next.GetValue(current);
                        }
                        else
                        {
                            throw new Exception("Ressource " + ressourceId + " not found!");
                        }
                    }
                }

                return current;
            }

            // Reached only when the path has more segments than AllowedPathLength.
            return null;
        }

        public override object Put(IWebPage owner, string ressourceId)
        {
            var json = "";
            
            // The id is passed to Get as the raw string, whereas Get(owner, id) parses it as an
            // int.
            var persistentObject = (PersistentObject)DataManager.GenericInvoke(
                "Get", Type, ressourceId);
            if (persistentObject != null)
            {
                try
                {
                    Fill(persistentObject, new JsonObject(owner.RequestBody));
                    persistentObject.Save(0);
                    owner.Response.StatusCode = 200;
                    json = "{ \"result\":\"success\"}";
                }
                catch (Exception e)
                {
                    // Fill may already have set some properties before it failed, so the object is
                    // refreshed before the exception leaves.
                    persistentObject.Refresh(true);
                    throw e;
                }
            }
            else if (CreateOnPut)
            {
                try
                {
                    persistentObject = Create(this.DataManager, this.Type);
                    Fill(persistentObject, new JsonObject(owner.RequestBody));
                    persistentObject.Save(0);
                    owner.Response.StatusCode = 200;
                    // The result is the new object's location. For example, location "42" gives
                    // {"result": 42}, while "Year=2020&Customer=3" is written as a JSON string.
                    json = "{ \"result\": " + ToJsonValue(this.CreateLocation(persistentObject)) + "}";
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else
            {
                // The status is set before the throw, so it is already on the response when the
                // exception propagates.
                owner.Response.StatusCode = 404;
                throw new WebException(WebException.Status.NotFound, "No Object under Id: " + ressourceId);
            }
            return json;
        }

        /// <summary>
        /// Unlike Put, this returns the bare location string rather than a JSON wrapper.
        /// </summary>
        public override object Post(IWebPage owner)
        {
            var persistentObject = Create(DataManager, Type);

            Fill(persistentObject, new JsonObject(owner.RequestBody));

            persistentObject.Save(0);

            return this.CreateLocation(persistentObject);
        }

        public override object Delete(IWebPage owner, string ressourceId)
        {
            var persistentObject = (PersistentObject)DataManager.GenericInvoke(
                "Get", Type, ressourceId);
            if (persistentObject != null)
            {
                persistentObject.Delete();
            }
            else
            {
                owner.Response.StatusCode = 404;
                throw new WebException(WebException.Status.NotFound, "Element not found");
            }

            return null;
        }


        /// <summary>
        /// Selects the Create overload whose single parameter is a bool and calls it with false.
        /// </summary>
        public PersistentObject Create(DataManager dataManager, Type type)
        {
            return (PersistentObject) dataManager.GenericInvoke(
                "Create", new [] { typeof(bool) }, type, false);
        }
        
        public string ToLocation(object value)
        {
            return  value.ToString();
        }

        /// <summary>
        /// Matches an optional minus sign followed by an integer with no leading zero. So "-7"
        /// stays bare, but "007" or "1.5" goes through StringTools.ToJsonValue.
        /// </summary>
        private static string ToJsonValue(string location)
        {
            if (Regex.IsMatch(location, @"^-?(0|[1-9][0-9]*)$"))
            {
                return location;
            }
            return Core.Tools.StringTools.ToJsonValue(location);
        }

        /// <summary>
        /// Key columns come first, then key references. A single key gives just its value; more
        /// keys give name=value pairs joined by "&amp;". For example, Id=7 gives "7", and key
        /// Year=2020 plus reference field Customer=3 gives "Year=2020&amp;Customer=3".
        /// </summary>
        public string CreateLocation(PersistentObject obj)
        {
            var resources = new List<KeyValuePair<String, String>>();

            var type = obj.PersistentType;
            foreach (var primeCol in type.PrimeColumns)
            {
                var prop = primeCol.Key;
                var dbc = primeCol.Value;
                var value = prop.GetValue(obj, null);
                // The DbColumn name is used when set; otherwise the property name is used.
                string name = (dbc.Name == null ? prop.Name : dbc.Name);
                resources.Add(new KeyValuePair<string, string>(name, ToLocation(value)));
            }
            foreach (var primeRef in type.PrimeRefs.Values)
            {
                object value = PersistentObject.GetValue(obj.DataManager, obj, primeRef.MyField);
                string name = primeRef.MyField;
                resources.Add(new KeyValuePair<string, string>(name, ToLocation(value)));
            }

            string location = "";
            if (resources.Count == 1)
            {
                location = resources[0].Value;
            }
            else
            {
                bool first = true;
                foreach (var kvp in resources)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        location += "&";
                    }
                    location += kvp.Key + "=" + kvp.Value;
                }
            }

            return location;
        }

        #region fill
        

        /// <summary>
        /// For each JSON key, the property is looked up in ApiProperties, then ApiReferences, then
        /// ApiLists, matching attribute name or property name without case. As a last step, any
        /// instance property of that exact name is used. Keys with no match are ignored.
        /// </summary>
        public void Fill(PersistentObject obj, JsonObject json)
        {
            if (obj != null)
            {
                Type type = obj.GetType();
                foreach (KeyValuePair<string, object> kvp in json)
                {
                    var property = ApiProperties.FirstOrDefault(p =>
                        p.GetCustomAttribute<ApiProperty>().Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true
                        || p.Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true);

                    property = property ?? ApiReferences.FirstOrDefault(p =>
                        p.GetCustomAttribute<ApiReference>().Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true
                        || p.Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true);
                    
                    property = property ?? ApiLists.FirstOrDefault(p =>
                        p.GetCustomAttribute<ApiList>().Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true
                        || p.Name?.Equals(kvp.Key, StringComparison.InvariantCultureIgnoreCase) == true);

                    // GetProperty without IgnoreCase matches the name case-sensitively. A property
                    // found only this way has no ApiProperty, so a scalar value does not reach any
                    // setter branch below.
                    property = property ?? type.GetProperty(kvp.Key,
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    
                    if (property != null)
                    {
                        ApiProperty apiProp = property.GetCustomAttribute<ApiProperty>();
                        ApiReference apiReference = property.GetCustomAttribute<ApiReference>();
                        ApiList apiList = property.GetCustomAttribute<ApiList>();

                        // A nested object is accepted only for references. It is expected in the
                        // form {"class": {"name", optional "datamanager", optional
                        // "primarywhere"}, ...fields}. Without primarywhere, nothing is assigned.
                        if (kvp.Value is IDictionary)
                        {
                            if (apiReference != null)
                            {
                                var dataManager = obj.DataManager;
                                // The class named in the JSON must resolve and be assignable to
                                // the property's type; otherwise the whole Fill fails.
                                var otherType = ClassTools.GetTypeByName((string)json[kvp.Key]["class"]["name"]);
                                if (otherType == null || !property.PropertyType.IsAssignableFrom(otherType))
                                {
                                    throw new Exception("Invalid class for " + kvp.Key);
                                }
                                string dmName = (string)json[kvp.Key]["class"]["datamanager"];
                                if (dmName != null)
                                {
                                    // A datamanager name in the JSON replaces the owning object's
                                    // DataManager for loading, creating and saving the referenced
                                    // object.
                                    dataManager = DataManager.GetInstance(dmName);
                                }
                                var baseOtherType = dataManager.GetBaseType(otherType);
                                string where = (string)json[kvp.Key]["class"]["primarywhere"];
                                if (where != null)
                                {   
                                    // The where is taken only in the form PrimaryWhere writes for the
                                    // class's key: each key column compared with a number, hex or quoted
                                    // text, joined by AND, so no other text of the request is queried.
                                    var otherKey = PersistentType.Get(baseOtherType);
                                    // The pattern is anchored at both ends, and the pieces must
                                    // come in key order: key columns first, then key references.
                                    // With two keys, "A = 1 AND B = 'x'" matches but "B = 'x' AND
                                    // A = 1" does not.
                                    if (!Regex.IsMatch(where, "^" + string.Join(" AND ", otherKey.PrimeColumns.Select(c => c.Value.Name ?? c.Key.Name)
                                        .Concat(otherKey.PrimeRefs.Values.Select(r => r.MyField))
                                        .Select(n => Regex.Escape(dataManager.Quote(n)) + @"(?: IS NULL| = (?:-?[0-9.]+|0x[0-9a-f]*|'(?:[^'\\]|''|\\\\)*'))")) + @"\z"))
                                    {
                                        throw new Exception("Invalid primarywhere for " + kvp.Key);
                                    }
                                    var val = (PersistentObject) dataManager.GenericInvoke(
                                        "GetEntityWhere",
                                        otherType,
                                        where);
                                    // When no stored row matches, a new instance is created,
                                    // filled from the same nested JSON and saved.
                                    if (val == null)
                                    {
                                        val = Create(dataManager, otherType);
                                    }
                                    // The nested JSON, including its "class" entry, is passed to
                                    // Fill for the referenced object before it is saved and
                                    // assigned.
                                    Fill(val, json[kvp.Key].AsJsonObject());
                                    val.Save(0);
                                    // GetSetMethod() returns only a public setter. If there is
                                    // none, the value is not assigned, and no error is raised.
                                    property.GetSetMethod()?.Invoke(obj, new object[] {val});
                                }
                            }
                            else
                            {
                                throw new NotImplementedException("Assigning " + kvp.Key + " with a Dictionary is not implemented yet");
                            }
                        }
                        else if (kvp.Value is IEnumerable && !(kvp.Value is string))
                        {
                            throw new NotImplementedException("Assigning " + kvp.Key + " with a List is not implemented yet");
                        }
                        else if (apiProp != null)
                        {
                            
                            // The steps run in order until one assigns a value: null handling, the
                            // AssignFunction, lookup of a persistent object by id, and finally
                            // direct assignment or conversion.
                            bool done = false;
                            if (kvp.Value == null)
                            {
                                if (property.PropertyType.IsNullable())
                                {
                                    property.GetSetMethod()?.Invoke(obj, new object[] {null});
                                    done = true;
                                }
                                else
                                {
                                    throw new Exception("Target ist not nullable");
                                }

                            }
                            
                            if (!done && !string.IsNullOrEmpty(apiProp.AssignFunction))
                            {
                                // Calls the static method named by AssignFunction on the
                                // property's type with the raw JSON value. A null result falls
                                // through to the later steps.
                                var result = property.PropertyType.InvokeStaticMethod(apiProp.AssignFunction, kvp.Value);
                                if (result != null)
                                {
                                    property.GetSetMethod()?.Invoke(obj, new [] {result});
                                    done = true;
                                }
                            }
                            // For a property of a persistent type, the JSON value is treated as an
                            // id and loaded with Get. An unknown id raises instead of assigning
                            // null.
                            if (!done && property.PropertyType.IsSubclassOf(typeof(PersistentObject)))
                            {
                                DataManager dataManager = obj.DataManager;
                                var val = (PersistentObject) dataManager.GenericInvoke(
                                    "Get",
                                    property.PropertyType,
                                    kvp.Value);
                                if (val != null)
                                {
                                    property.GetSetMethod()?.Invoke(obj, new[] { val });
                                    done = true;
                                }
                                else
                                {
                                    throw new Exception(
                                        $"Invalid Value: {kvp.Value}. Can't assign '{kvp.Value}' to '{obj}'");
                                }
                            }
                            
                            if (!done)
                            {
                                // The value is used as it is when its runtime type fits. Otherwise
                                // it is converted: for example, a long value for an int? property
                                // becomes an int through the nullable branch.
                                if (property.PropertyType.IsAssignableFrom(
                                    kvp.Value.GetType()))
                                {
                                    property.GetSetMethod()?.Invoke(obj, new [] {kvp.Value});
                                }
                                else if (Nullable.GetUnderlyingType(property.PropertyType) != null)
                                {
                                    try
                                    {      
                                        var conv = new[] { System.Convert.ChangeType(
                                                kvp.Value,
                                                Nullable.GetUnderlyingType(property.PropertyType)) };
                                        if (conv != null)
                                        {
                                            property.GetSetMethod()?.Invoke(obj, conv);
                                        } 
                                    }
                                    catch
                                    {
                                        // Conversion errors for nullable targets are rethrown as
                                        // this message, while the branch below lets ChangeType's
                                        // own exception through.
                                        throw new Exception($"Invalid Value: {kvp.Value}. Can't assign '{kvp.Value}' to '{obj}'");
                                    }
                                }
                                else 
                                {
                                    property.GetSetMethod()?.Invoke(obj, new[] { 
                                        System.Convert.ChangeType(kvp.Value, property.PropertyType) });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns one query parameter into a SQL condition, or returns "" when the key is not
        /// identifier-like and matches no known property. For example, key "name" with value "Jo*"
        /// and no matching property gives "name LIKE " plus ToSql("Jo%").
        /// </summary>
        public string ResolveParameterQuery(string key, string value)
        {
            string sql = "";
            string op = null;
            // "*" becomes the LIKE wildcard "%". This happens before any operator is taken off, so
            // it also applies to "<" and ">" comparisons.
            value = value.Replace("*", "%");
            var lowerKey = key.ToLower();
            var prop = this.ApiProperties.FirstOrDefault(p => p.GetCustomAttribute<ApiProperty>()?.Name?.ToLower() 
                == lowerKey
                || p.Name.ToLower() == lowerKey);
                
            var apiProp = prop != null ? prop.GetCustomAttribute<ApiProperty>() : null;
            // The field name is chosen in this order: ApiProperty.DbName, then the DbColumn name,
            // then the DbReference field, then the property name when a DbColumn is present.
            string field = (!string.IsNullOrWhiteSpace(apiProp?.DbName) ? apiProp?.DbName
                : prop?.GetCustomAttribute<DbColumn>()?.Name ?? prop?.GetCustomAttribute<DbReference>()?.MyField);
                
            if (field == null && prop?.GetCustomAttribute<DbColumn>() != null)
            {
                field = prop.Name;
            }
            // An unknown key is used as the field only if it looks like an identifier, possibly
            // dotted, such as "a.b_c". Other keys add no condition.
            if (field == null && !Regex.IsMatch(key, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                return "";
            }
            field = field ?? key;



            var customOp = this.AllowCustomOperator;

            // Only one leading character is taken as the operator, and a value that is just "<" or
            // ">" stays a LIKE search. For example, "<=5" gives op "<" and value "=5".
            if(customOp && value.Length > 1 && value[0].In('<', '>'))
            {
                op = value[0] + "";
				value = value.Substring(1);
            }

            if(apiProp != null && !string.IsNullOrWhiteSpace(apiProp.SearchQuery))
            {
                // A SearchQuery template replaces {key} with the field and {value} with the SQL
                // form of the value. It takes precedence over the operator and LIKE forms.
                sql = apiProp.SearchQuery.Replace("{key}", field)
					.Replace("{value}", DataManager.ToSql(value, null)) ?? "";
            }
            else if(op != null && customOp)
            {
                sql = field + " " + op + " " + DataManager.ToSql(value, null);
            }
            else
            {
                sql = field + " LIKE " + DataManager.ToSql(value, null);
            }

            return sql;
        }
        #endregion
    }


}
