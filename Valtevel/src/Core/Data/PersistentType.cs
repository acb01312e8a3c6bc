/*
 * Builds and holds the mapping of one persistent class: its table from the DbTable attribute, and
 * its columns, references, lists and plain properties from attributes on its properties. The
 * constructor runs InitType, which walks the class and its base classes once. AddORType later
 * merges the declared properties of further subclasses into the same maps. When ORM mode is on,
 * GetDbColumns, GetDbReferences and GetDbLists narrow those maps to what one concrete type (and,
 * for columns and references, one DataManager's version) can reach, caching each result in static
 * dictionaries shared by every instance. GetPOSetter keeps one POSetter per concrete type.
 */
using System;
using Valtevel.Extensions;
using System.Reflection;
using System.Collections.Generic;
using Valtevel.Gui.Forms;
using System.Linq;

namespace Valtevel.Core.Data
{
    public class PersistentType
    {
        public static PersistentType Get<T>()
        {
            return PersistentObject.GetPersistentType(typeof(T));
        }

        public static PersistentType Get(Type t)
        {
            return PersistentObject.GetPersistentType(t);
        }

        public Type Type { get; private set; } 
        public DbTable DbTable { get; private set; }
        public string Table { get; private set; } 
        /// <summary>
        /// Set to true by InitType when any DbColumn on the class or its walked base classes has
        /// IsGeneratedKey.
        /// </summary>
        public bool IsAutoIncrement { get; set; } = false;
        /// <summary>
        /// The key is lowercased to match Fields, whose keys InitType stores in lower case, so
        /// "CustomerNo" and "customerno" find the same entry.
        /// </summary>
        public bool HasField(string key) => Fields.ContainsKey(key.ToLower());
        /// <summary>
        /// Keyed by property name, so the first property found with a name wins; a property is left
        /// out when its attribute loop ends with fviz false.
        /// </summary>
        public Dictionary<string, PropertyInfo> Properties { get; private set; } = new Dictionary<string, PropertyInfo>();
        public Dictionary<PropertyInfo, DbColumn> DbColumns { get; set; } = new Dictionary<PropertyInfo, DbColumn>();
        public Dictionary<PropertyInfo, DbReference> DbReferences { get; set; } = new Dictionary<PropertyInfo, DbReference>();
        public Dictionary<PropertyInfo, DbList> DbLists { get; set; } = new Dictionary<PropertyInfo, DbList>();
        /// <summary>
        /// Subsets of DbColumns and DbReferences whose attribute has IsPrimaryKey; InitType checks
        /// them when it finishes.
        /// </summary>
        public Dictionary<PropertyInfo, DbColumn> PrimeColumns { get; private set; } = new Dictionary<PropertyInfo, DbColumn>();
        public Dictionary<PropertyInfo, DbReference> PrimeRefs { get; private set; } = new Dictionary<PropertyInfo, DbReference>();
        /// <summary>
        /// Keyed by lowercased column name (DbColumn.Name, else the property name) or by a
        /// reference's MyField; a later entry under the same key overwrites the earlier one.
        /// </summary>
        public Dictionary<string, Attribute> Fields { get; set; } = new Dictionary<string, Attribute>();
        /// <summary>
        /// Static and shared by all PersistentType instances, keyed by DataManager and then by
        /// concrete type; filled lazily by GetDbColumns and never cleared here.
        /// </summary>
        internal static Dictionary<DataManager, Dictionary<Type, Dictionary<PropertyInfo, DbColumn>>> TypeDbColumns = new Dictionary<DataManager, Dictionary<Type, Dictionary<PropertyInfo, DbColumn>>>();
        internal static Dictionary<DataManager, Dictionary<Type, Dictionary<PropertyInfo, DbReference>>> TypeDbReferences = new Dictionary<DataManager, Dictionary<Type, Dictionary<PropertyInfo, DbReference>>>();
        /// <summary>
        /// Keyed by type only, because GetDbLists does no version filtering.
        /// </summary>
        internal static Dictionary<Type, Dictionary<PropertyInfo, DbList>> TypeDbLists = new Dictionary<Type, Dictionary<PropertyInfo, DbList>>();
        /// <summary>
        /// Types whose properties are already merged; it starts with Type and serves as the visited
        /// set for AddORType.
        /// </summary>
        public List<Type> OrTypes { get; private set; } = new List<Type>();

        /// <summary>
        /// InitType runs before Type is added to OrTypes; it throws MissingFieldException for a
        /// class without DbTable, so no instance exists for such a class.
        /// </summary>
        public PersistentType(Type type)
        {
            this.Type = type;
            InitType();
            OrTypes.Add(type);
        }

        public Dictionary<PropertyInfo, DbColumn> GetDbColumns(Type t, DataManager dm)
        {
            // With no concrete type or with ORM off, an unversioned manager gets the live
            // DbColumns dictionary itself; any other version gets a new dictionary holding only
            // columns whose IsDefined(dm) is true.
            if (t == null || !PersistentObject.EnableORM)
            {
                if (dm.Version == Version.Unversioned) return DbColumns;
                else return DbColumns.Where(c => c.Value.IsDefined(dm)).ToDictionary(k => k.Key, v => v.Value);
            }
            else
            {
                if (!TypeDbColumns.ContainsKey(dm))
                {
                    TypeDbColumns[dm] = new Dictionary<Type, Dictionary<PropertyInfo, DbColumn>>();
                }
                // Built once per (manager, type) pair and reused after that, so columns that
                // AddORType adds later don't reach an entry that already exists.
                if (!TypeDbColumns[dm].ContainsKey(t))
                {
                    TypeDbColumns[dm][t] = new Dictionary<PropertyInfo, DbColumn>();
                    foreach (var p in DbColumns)
                    {
                        if (p.Value.IsDefined(dm))
                        {
                            // A column is kept when t can reach a property of that name: declared
                            // on t, inherited and visible to t, or private in an ancestor. The
                            // base-type walk is needed because GetProperty on t doesn't return
                            // private properties of base classes. Matching is by name only.
                            if (t.GetProperty(p.Key.Name, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                            {
                                TypeDbColumns[dm][t].Add(p.Key, p.Value);
                            }
                            else if (t.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                            {
                                TypeDbColumns[dm][t].Add(p.Key, p.Value);
                            }
                            else if (t.BaseType != null)
                            {
                                for (var b = t.BaseType; b != null; b = b.BaseType)
                                {
                                    if (b.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                                    {
                                        TypeDbColumns[dm][t].Add(p.Key, p.Value);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return TypeDbColumns[dm][t];
            }
        }
        
        public Dictionary<PropertyInfo, DbReference> GetDbReferences(Type t, DataManager dm)
        {
            // Works the same way as GetDbColumns, but for references: the live map or a
            // version-filtered copy without ORM, else a per-manager, per-type cached subset.
            if (t == null || !PersistentObject.EnableORM)
            {
                if (dm.Version == Version.Unversioned) return DbReferences;
                else return DbReferences.Where(c => c.Value.IsDefined(dm)).ToDictionary(k => k.Key, v => v.Value);
            }
            else
            {
                if (!TypeDbReferences.ContainsKey(dm))
                {
                    TypeDbReferences[dm] = new Dictionary<Type, Dictionary<PropertyInfo, DbReference>>();
                }
                if (!TypeDbReferences[dm].ContainsKey(t))
                {
                    TypeDbReferences[dm][t] = new Dictionary<PropertyInfo, DbReference>();
                    foreach (var p in DbReferences)
                    {
                        if (p.Value.IsDefined(dm))
                        {
                            if (t.GetProperty(p.Key.Name, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                            {
                                TypeDbReferences[dm][t].Add(p.Key, p.Value);
                            }
                            else if (t.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                            {
                                TypeDbReferences[dm][t].Add(p.Key, p.Value);
                            }
                            else if (t.BaseType != null)
                            {
                                for (var b = t.BaseType; b != null; b = b.BaseType)
                                {
                                    if (b.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                                    {
                                        TypeDbReferences[dm][t].Add(p.Key, p.Value);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return TypeDbReferences[dm][t];
            }
        }

        /// <summary>
        /// Same name-reachability filter as GetDbColumns, but with no DataManager or version check;
        /// with the default null type, all lists come back.
        /// </summary>
        public Dictionary<PropertyInfo, DbList> GetDbLists(Type t = null)
        {
            if (t == null || !PersistentObject.EnableORM)
            {
                return DbLists;
            }
            else
            {
                if (!TypeDbLists.ContainsKey(t))
                {
                    TypeDbLists[t] = new Dictionary<PropertyInfo, DbList>();
                    foreach (var p in DbLists)
                    {
                        if (t.GetProperty(p.Key.Name, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                        {
                            TypeDbLists[t].Add(p.Key, p.Value);
                        }
                        else if (t.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                        {
                            TypeDbLists[t].Add(p.Key, p.Value);
                        }
                        else if (t.BaseType != null)
                        {
                            for (var b = t.BaseType; b != null; b = b.BaseType)
                            {
                                if (b.GetProperty(p.Key.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                                {
                                    TypeDbLists[t].Add(p.Key, p.Value);
                                    break;
                                }
                            }
                        }
                    }
                }
                return TypeDbLists[t];
            }
        }

        /// <summary>
        /// Merges the properties declared directly on t into the maps, then recurses to t's base
        /// type until the parent is Type. For example, with Type = Person and Manager : Employee :
        /// Person, AddORType(Manager) merges Manager, then Employee, and stops because Employee's
        /// base is Person. The OrTypes check keeps a type from being merged twice.
        /// </summary>
        public void AddORType(Type t)
        {
            if (!OrTypes.Contains(t))
            {
                var properties = t.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                foreach (PropertyInfo prop in properties)
                {
                    bool fviz = true;
                    foreach (var a in prop.GetCustomAttributes(true))
                    {
                        if (a is DbColumn)
                        {
                            // Dictionary.Add throws ArgumentException if the same PropertyInfo is
                            // already mapped.
                            this.DbColumns.Add(prop, (DbColumn)a);
                            if (((DbColumn)a).IsPrimaryKey) this.PrimeColumns.Add(prop, (DbColumn)a);
                        }
                        else if (a is DbReference)
                        {
                            DbReference dr = (DbReference)a;
                            // Defaults apply only when both fields are unset, e.g. property Owner
                            // gets MyField "OwnerId" and ToField "id"; if either is set, both are
                            // left as they are.
                            if (dr.MyField == null && dr.ToField == null)
                            {
                                dr.MyField = prop.Name + "Id";
                                dr.ToField = "id";
                            }
                            this.DbReferences.Add(prop, (DbReference)a);
                            if (((DbReference)a).IsPrimaryKey) this.PrimeRefs.Add(prop, (DbReference)a);
                        }
                        else if (a is DbList)
                        {
                            DbList dr = (DbList)a;
                            if (dr.MyField == null && dr.ToField == null)
                            {
                                dr.MyField = "id";
                                // ReflectedType is t here, because the properties came from
                                // t.GetProperties, so a list on Order points to "OrderId".
                                dr.ToField = prop.ReflectedType.Name + "Id";
                            }
                            this.DbLists.Add(prop, (DbList)a);
                        }
                        else if (a is DbJoinList)
                        {
                            DbJoinList l = (DbJoinList)a;
                            l.MyField = "id";
                            l.ToField = prop.ReflectedType.Name + "Id";
                            l.Over = "";
                            l.OverTo = "";
                            l.OverFrom = "";
                        }
                        else if (a is PanInfoProperty)
                        {
                            // fviz false keeps the property out of Properties; the attribute loop
                            // keeps running, and any later unrecognised attribute sets fviz back
                            // to true.
                            fviz = !((PanInfoProperty)a).DisableCache;
                        }
                        else
                        {
                            fviz = true;
                        }
                    }
                    if (fviz && !this.Properties.ContainsKey(prop.Name)) this.Properties.Add(prop.Name, prop);
                }
                OrTypes.Add(t);
                // Stops once the parent is the mapped class itself, whose properties InitType
                // already read.
                if (t.BaseType != Type)
                {
                    AddORType(t.BaseType);
                }
            }
        }

        private void InitType()
        {
            var tname = Type.Name;

            foreach (var a in Type.GetCustomAttributes(true))
            {
                var dt = (a as DbTable);
                if (dt != null)
                {
                    // A missing name defaults to the class name plus "s", e.g. Customer maps to
                    // table "Customers"; the attribute instance itself is changed.
                    if (dt.Name == null) dt.Name = tname + "s";
                    this.Table = dt.Name;
                    this.DbTable = dt;
                }
            }

            if (Table == null) throw new System.MissingFieldException("No DbTable has been set for class " + Type.Name + "!");

            int c = 0;
            // Walks from the class upward and stops before PersistentObject or after eleven levels
            // (c from 0 to 10), whichever comes first.
            for (var type = Type; type != null && type != typeof(PersistentObject) && c <= 10; type = type.BaseType)
            {
                BindingFlags bf = BindingFlags.Default;
                if (c == 0)
                {
                    // Public members are read only on the class itself. GetProperties on the class
                    // already returns inherited public and non-private members, so base classes
                    // add only their private ones.
                    bf = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                }
                else
                {
                    bf = BindingFlags.NonPublic | BindingFlags.Instance;
                }
                var properties = type.GetProperties(bf);
                // On a base class, GetProperties with NonPublic also returns protected and
                // internal properties that level 0 already saw, so only properties whose accessors
                // are all private are kept.
                if (c > 0) properties = properties.Where(p => p.GetAccessors(true).All(m => m.IsPrivate)).ToArray();
                for (var i = 0; i < properties.Length; i++)
                {
                    PropertyInfo prop = properties[i];

                    try
                    {
                        bool fviz = true;
                        foreach (var a in prop.GetCustomAttributes(true))
                        {
                            var dc = (a as DbColumn);
                            if (dc != null)
                            {
                                this.DbColumns.Add(prop, dc);
                                if (((DbColumn)a).IsPrimaryKey) this.PrimeColumns.Add(prop, dc);
                                if (dc.IsGeneratedKey) this.IsAutoIncrement = true;
                                // dc is never null here, so the key is dc.Name lowercased, or the
                                // property name when Name is unset; a column named CustomerNo is
                                // stored as "customerno".
                                this.Fields[(dc?.Name ?? prop.Name).ToLower()] = dc;
                            }
                            else
                            {
                                var dr = (a as DbReference);
                                if (dr != null)
                                {
                                    // Each end defaults on its own, unlike AddORType: property
                                    // Owner with only ToField set still gets MyField "OwnerId".
                                    if (dr.MyField == null) dr.MyField = prop.Name + "Id";
                                    if (dr.ToField == null) dr.ToField = "id";
                                    // At level 0 Add runs unconditionally and throws on a
                                    // duplicate; on base levels an already-mapped property is
                                    // skipped.
                                    if (c == 0 || !this.DbReferences.ContainsKey(prop)) this.DbReferences.Add(prop, dr);
                                    if (((DbReference)a).IsPrimaryKey) this.PrimeRefs.Add(prop, (DbReference)a);
                                    // Keyed by the reference's own column, so a DbColumn with the
                                    // same lowercased name ends up sharing or overwriting this
                                    // entry.
                                    this.Fields[dr.MyField.ToLower()] = dr;
                                }
                                else if (a is DbList)
                                {
                                    if (c == 0 || !this.DbLists.ContainsKey(prop))
                                    {
                                        var dl = (DbList)a;
                                        if (dl.MyField == null) dl.MyField = "id";
                                        // ReflectedType is the class of the current level, so a
                                        // private list found on a base class points to that base
                                        // class's name plus "Id".
                                        if (dl.ToField == null) dl.ToField = prop.ReflectedType.Name + "Id";
                                        // Only the first list with a given property name is
                                        // mapped, so a subclass list shadows a same-named private
                                        // one on a base class.
                                        if (this.DbLists.Keys.Count(p => p.Name == prop.Name) == 0) this.DbLists.Add(prop, (DbList)a);
                                        if (a is DbJoinList)
                                        {
                                            // For a generic property such as List<Tag> on Article,
                                            // this gives Over "Tag2Article", OverTo "TagId" and
                                            // OverFrom "ArticleId". Over uses the mapped class's
                                            // name even at base levels, while OverFrom uses the
                                            // current level's name. A non-generic property type
                                            // makes index 0 throw, which the catch below wraps.
                                            string s = prop.PropertyType.GetGenericArguments()[0].Name;
                                            dl.MyField = dl.MyField ?? "id";
                                            dl.ToField = dl.ToField ?? "id";
                                            dl.OverFrom = dl.OverFrom ?? prop.ReflectedType.Name + "Id";
                                            dl.Over = dl.Over ?? prop.PropertyType.GetGenericArguments()[0].Name + "2" + Type.Name;
                                            dl.OverTo = dl.OverTo ?? s + "Id";
                                        }
                                    }
                                }
                                else if (a is PanInfoProperty)
                                {
                                    fviz = !((PanInfoProperty)a).DisableCache;
                                }
                                else
                                {
                                    fviz = true;
                                }
                            }
                        }
                        if (fviz && !this.Properties.ContainsKey(prop.Name)) this.Properties.Add(prop.Name, prop);
                    }
                    catch (Exception e)
                    {
                        // Any failure while reading a property is rethrown with a translated
                        // message naming it, and the original exception is kept as the inner
                        // exception.
                        throw new Exception(Globals.Translator.Translate("Unable to parse property ${prop}!", new Dictionary<string, object> { { "prop", prop.Name } }), e);
                    }

                }
                c++;
            }
            // A missing primary key doesn't stop construction: for a cachable table it only shows
            // an error dialog, and the type is still built.
            if (this.PrimeColumns.Count == 0 && this.PrimeRefs.Count == 0 && this.DbTable.Cachable) ErrorForm.ShowError(Globals.Translator.Translate("No primary key specified for " + Type.Name + "!"), Globals.Translator.Translate("You need to specify a primary key! Else you may run into several errors when using the PersistentObject's Persistence-Engine. Please set the isPrimaryKey field in your DbField annotation for at least one property, identifying an unique instance or disable caching within the DbTable annotation."), null);
        }

        public bool IsPOSetterDisabled { get; set; }

        public Dictionary<Type, POSetter> POSetters { get; set; } = new Dictionary<Type, POSetter>();
        /// <summary>
        /// One setter is kept per concrete type in POSetters. The factory passes POSetter.BuildType
        /// this manager and mapping for t, so the setter's build depends on the dm given at that
        /// first request.
        /// </summary>
        public POSetter GetPOSetter(DataManager dm, Type t)
        {
            return POSetters.TryGetValueOrCreate(t, () => POSetter.BuildType(dm, this, t));
        }
    }
}
